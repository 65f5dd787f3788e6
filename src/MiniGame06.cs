/*
 * Runs one level of a tile-rotation puzzle: 28 sprites on a 7 by 4 grid each hold a quarter-turn
 * count from 0 to 3, ZarotirajElementZa90Stepeni advances a count, and LevelCompleted turns true
 * once every count is 0. GamePlayUcitaj instantiates all objects, LevelAktiviraj and
 * LevelDeaktiviraj show and hide them, and the Zatamni, SetTimeOfAnimation...ToZero and fade
 * methods step the level and each overlay panel by Time.deltaTime, with every panel sharing the
 * ten textUMeniju lines. After a win, LevelFinishedAnimirajPrebacivanjePoena turns score and
 * leftover seconds into a total and up to three awarded zvezdica*Velika objects. Progress lives at
 * fixed character offsets in a per-player text file.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;

public class MiniGame06 : MonoBehaviour, IMiniGame, IMiniGameObjasnjenjePrviNivo {
    /// <summary>
    /// Static, so every instance shares it. Each file method reassigns it from
    /// Application.persistentDataPath just before building the path docpath + "/Player" +
    /// (activePlayerIndex + 1) + ".text". Its value is therefore whatever the most recent file call
    /// stored.
    /// </summary>
    public static string docpath;

    /// <summary>
    /// Container for the HUD text; LevelAktiviraj shows it and LevelDeaktiviraj hides it, together
    /// with the score, time and skip sprites.
    /// </summary>
    public GameObject slikaZaOstaleTextoveULevelu;
    public Text textScore;
    public Text textTime;

    /// <summary>
    /// Shown by AktivirajLevelFinished and hidden by DeaktivirajLevelFinished and LevelDeaktiviraj.
    /// textLevelCompleted shows the running total that LevelFinishedAnimirajPrebacivanjePoena
    /// builds, formatted with the thousands separator once it passes 999.
    /// </summary>
    public GameObject slikaZaTextLevelCompleted;
    public Text textLevelCompleted;

    /// <summary>
    /// Every Aktiviraj... panel method shows this container and every Deaktiviraj... method hides
    /// it. Deactivating one panel therefore hides the shared menu text even if another panel was
    /// activated after it.
    /// </summary>
    public GameObject slikaZaMenijeULevelu;

    /// <summary>
    /// The ten Text lines shared by every overlay panel. Index 0 gets the title font size and title
    /// colour, indexes 1 to 9 get the body size and colour. Each Aktiviraj... call overwrites text,
    /// sizes and positions, so when two panels are activated in a row only the later call's text
    /// remains.
    /// </summary>
    public Text[] textUMeniju = new Text[10];

    public Image[] images;

    RaycastHit2D[] hits;
    /// <summary>
    /// Set from 0 to 9 by PostaviBrojLevelaIOstaleParametre. It selects a block of 28 prefabs in
    /// mustraMiniGameElementi starting at 28 * redniBrojMiniGame. For example, value 9 reads
    /// indexes 252 to 279, so the array needs at least 280 entries for that level.
    /// </summary>
    public int redniBrojMiniGame;
    /// <summary>
    /// One-based level number. The file stores it as three digits (108 becomes "108"), and the star
    /// section is indexed at 300 + brojLevela - 1.
    /// </summary>
    public int brojLevela = 12;
    /// <summary>
    /// Stays -1 until ProslediIndexAktivnogIgraca, or a file method that takes an index, assigns
    /// it. The file name uses activePlayerIndex + 1, so index 0 maps to Player1.text; methods that
    /// do not take an index read whatever was stored last.
    /// </summary>
    int activePlayerIndex = -1;

    const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
    const int VISINA_KAMERE = 1152;
    const int SIRINA_KAMERE = 2048;

    /// <summary>
    /// 120 levels give the 120 one-digit star slots at offsets 300 to 419 and the 120 ten-character
    /// best-score slots at offsets 1000 to 2199 of the player file.
    /// </summary>
    const int UKUPAN_BROJ_NIVOA = 120;
    /// <summary>
    /// Number of textUMeniju lines walked by every panel fade and activation loop; it must not
    /// exceed the length of textUMeniju.
    /// </summary>
    const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

    /// <summary>
    /// Countdown length in seconds for timed mode. PostaviBrojLevelaIOstaleParametre overwrites it
    /// per level, from 600 down to 240. It seeds a fresh level and is written back as the stored
    /// time after a completed or skipped level.
    /// </summary>
    int UKUPNO_VREME_IGRANJA_TIMED_MODE = 10 * 60;

    /// <summary>
    /// stringZaLokalizacijuHiljada is placed between the thousands and the last three digits of a
    /// score. stringTimeDveTacke prefixes the mm:ss clock and is shown alone right after
    /// GamePlayUcitaj. stringRELAXED replaces the clock whenever the mode value is 1.
    /// </summary>
    public string stringZaLokalizacijuHiljada;
    public string stringTimeDveTacke;
    public string stringRELAXED;

    const float POZADINA_KOORDINATA_X = 0f;
    const float POZADINA_KOORDINATA_Y = 0f;
    const float BACK_TO_MAIN_MENU_KOORDINATA_X = 928f;
    const float BACK_TO_MAIN_MENU_KOORDINATA_Y = -544f;
    const float SCORE_KOORDINATA_X = -889f;
    const float SCORE_KOORDINATA_Y = 544f;
    const float TIME_KOORDINATA_X = 889f;
    const float TIME_KOORDINATA_Y = 544f;
    const float SKIP_KOORDINATA_X = 0f;
    const float SKIP_KOORDINATA_Y = 544f;

    const float KRAJNJA_KOORDINATA_X_PRIKAZ_POENA = -889f;
    const float KRAJNJA_KOORDINATA_Y_PRIKAZ_POENA = 544f - 20f;

    /// <summary>
    /// Centre coordinates of the 28 tiles, indexed row by row as row * 7 + column. They stay 0
    /// until PostaviPocetnePozicijaElemenataPuzzle fills them.
    /// </summary>
    float[] POZICIJA_ELEMENTA_KOORDINATA_X = new float[28];
    float[] POZICIJA_ELEMENTA_KOORDINATA_Y = new float[28];

    /// <summary>
    /// Clockwise quarter-turn count per tile, kept in the range 0 to 3. The sprite angle is -90
    /// times this value, and 0 is the orientation LevelCompleted checks for. The values are also
    /// persisted as digits at offsets 3000 to 3027.
    /// </summary>
    int[] rotacijaElementa = new int[28];

    /// <summary>
    /// Per-tile state of the rising points popups: start x and y, target y (start +
    /// UKUPAN_POMERAJ_POENA), current y and elapsed time. animacijaUTokuPoeni marks which popups
    /// are still moving.
    /// </summary>
    float[] pocetnaPozicijaXPoen = new float[28];
    float[] pocetnaPozicijaYPoen = new float[28];
    float[] krajnjaPozicijaYPoen = new float[28];
    float[] trenutnaPozicijaYPoen = new float[28];
    float[] timeOfAnimationPoeni = new float[28];

    bool[] animacijaUTokuPoeni = new bool[28];

    /// <summary>
    /// currentPlayerPreostaloVreme is whole seconds, truncated from
    /// currentPlayerFloatPreostaloVreme, which is the value actually decremented.
    /// currentPlayerTimedRelaxedMode is 0 when the clock counts down and 1 when stringRELAXED is
    /// shown instead; it comes from the file digit at offset 37.
    /// </summary>
    public int currentPlayerBrojPoena;
    public int currentPlayerPreostaloVreme;
    float currentPlayerFloatPreostaloVreme;
    public int currentPlayerTimedRelaxedMode;
    int currentPlayerOsvojenBrojZvezdica;

    /// <summary>
    /// Raised to 1, 2 or 3 as LevelFinishedAnimirajPrebacivanjePoena reaches each threshold; copied
    /// into currentPlayerOsvojenBrojZvezdica once that animation settles.
    /// </summary>
    int brojZvezdica;
    
    /// <summary>
    /// Default second and third thresholds, replaced per level by
    /// PostaviBrojLevelaIOstaleParametre; the first threshold is the constant
    /// BROJ_POENA_JEDNA_ZVEZDICA (2200). For level 12 the three thresholds are 2200, 6000 and 8700.
    /// </summary>
    int BROJ_POENA_DVE_ZVEZDICE = 2 * 2000;
    int BROJ_POENA_TRI_ZVEZDICE = 7 * 1000;

    const float TOTAL_TIME_OF_ANIMATION = 0.25f;

    /// <summary>
    /// timeOfAnimationFadeIn is shared by LevelFadeIn and LevelFadeOut.
    /// SetTimeOfAnimationFadeInToZero must run before each fade, or the next fade starts already
    /// past its end and finishes on its first call.
    /// </summary>
    const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    float timeOfAnimationFadeIn = 0f;

    /// <summary>
    /// 7 columns times 4 rows gives the 28 tiles; every per-tile array in this class is sized 28 to
    /// match. Tiles sit 230 units apart in both directions.
    /// </summary>
    const int BROJ_KOLONA = 7;
    const int BROJ_REDOVA = 4;
    const int BROJ_ELEMENATA = BROJ_KOLONA * BROJ_REDOVA;
    const float SIRINA_VISINA_ELEMENTA = 230f;

    /// <summary>
    /// Base font size for the score and time text. AnimirajScore scales the score size up to 1.5
    /// times this value and restores it when the pulse ends.
    /// </summary>
    const int SCORE_VELICINA_FONTA = 40;
    const int TIME_VELICINA_FONTA = 40;

    /// <summary>
    /// The score text sits left of and below the score sprite: x = -889 - 190 = -1079, y = 544 - 53
    /// = 491. The time text is offset by 110 and 53 from its sprite in the same way.
    /// </summary>
    const int SCORE_TEXT_POMERAJ_X = 190;
    const int SCORE_TEXT_POMERAJ_Y = 53;

    const int TIME_TEXT_POMERAJ_X = 110;
    const int TIME_TEXT_POMERAJ_Y = 53;

    /// <summary>
    /// The score pulse lasts 0.5 s. Each points popup lasts 1 s and rises 20 units while fading
    /// out.
    /// </summary>
    const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
    const float UKUPNO_VREME_ANIMIRANJA_POEN = 1.0f;
    const float UKUPAN_POMERAJ_POENA = 20f;

    /// <summary>
    /// animiranjePoena is true while any popup is still rising; AnimirajPoene recomputes it at the
    /// end of every call. poeniSuPrikazani is set by InicirajPrikazPoenaIScore.
    /// </summary>
    public bool animiranjePoena = false;
    public bool animiranjeScore = false;
    public bool poeniSuPrikazani = false;
    float timeOfAnimationScore = 0f;

    public GameObject mustraPrikazPoena;
    /// <summary>
    /// One popup object per tile, created once in GamePlayUcitaj and reused: it is moved and shown
    /// when started and hidden when its animation ends.
    /// </summary>
    GameObject[] prikazPoena = new GameObject[28];

    const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0f;
    const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0f;
    const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135f;
    const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -1.0f * 160f;
    const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135f;
    const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -1.0f * 160f;
    const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0f;
    const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150f;
    const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0f;
    const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30f;
    const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0f;
    const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30f;

    /// <summary>
    /// Each panel has its own elapsed-time field, cleared by its SetTimeOfAnimation...ToZero
    /// method. The panel's fade-in and fade-out share it, so it has to be cleared before each
    /// direction.
    /// </summary>
    float timeOfAnimationLeaveCurrentLevel = 0f;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;

    /// <summary>
    /// Layout of the times-up panel: one centred button at y = -170 and text rows at y = 180, 60
    /// and -20.
    /// </summary>
    const float TIMES_UP_POZADINA_KOORDINATA_X = 0f;
    const float TIMES_UP_POZADINA_KOORDINATA_Y = 0f;
    const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0f;
    const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -1.0f * 170f;
    const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0f;
    const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 180f;
    const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0f;
    const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 60f;
    const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0f;
    const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = -20f;

    float timeOfAnimationTimesUp = 0f;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;

    /// <summary>
    /// Layout of the level-finished panel. Its first body line at x = -160, y = 115 shares a row
    /// with textLevelCompleted at x = 130, y = 115, so the label and the running total read side by
    /// side.
    /// </summary>
    const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0f;
    const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0f;
    const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0f;
    const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -1.0f * 190f;
    const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0f;
    const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200f;
    const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160f;
    const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115f;

    float timeOfAnimationLevelFinished = 0f;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;

    /// <summary>
    /// Layout of the watch-out panel, centred at x = 657. Its arrow sits at x = 889, the same x as
    /// the time sprite, and at y = 420, below the time sprite's y of 544.
    /// </summary>
    const float WATCH_OUT_POZADINA_KOORDINATA_X = 657f;
    const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50f;
    const float WATCH_OUT_OK_KOORDINATA_X = 657f;
    const float WATCH_OUT_OK_KOORDINATA_Y = -1.0f * 140f;
    const float WATCH_OUT_STRELICA_KOORDINATA_X = 889f;
    const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420f;
    /// <summary>
    /// The arrow bobs vertically as y = 420 + 20 * sin(10 * t), which is one full cycle about every
    /// 0.63 s, with t taken from timeOfAnimationStrelica.
    /// </summary>
    const float WATCH_OUT_BRZINA_STRELICE = 10f;
    const float AMPLITUDA_STRELICE = 20f;
    float trenutnaPozicijaXWatchOutStrelica;
    float trenutnaPozicijaYWatchOutStrelica;
    float timeOfAnimationStrelica = 0f;
    const float WATCH_OUT_NASLOV_KOORDINATA_X = 657f;
    const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240f;
    const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 657f;
    const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 140f;
    const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 657f;
    const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 60f;
    const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 657f;
    const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 0f;

    float timeOfAnimationWatchOut = 0f;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;
    /// <summary>
    /// LevelAktiviraj resets this to false on every activation.
    /// </summary>
    public bool watchOutJeAktiviran = false;

    /// <summary>
    /// Layout of the relaxed-mode panel, centred at x = 587. The toggle sits 100 units left of the
    /// OK button's column, and the fifth body line is shifted 60 units right of the others.
    /// </summary>
    const float RELAXED_MODE_POZADINA_KOORDINATA_X = 587f;
    const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50f;
    const float RELAXED_MODE_OK_KOORDINATA_X = 587f;
    const float RELAXED_MODE_OK_KOORDINATA_Y = -1.0f * 200f;
    const float RELAXED_MODE_TOGLE_KOORDINATA_X = 487f;
    const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -1.0f * 120f;
    const float RELAXED_MODE_NASLOV_KOORDINATA_X = 587f;
    const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290f;
    const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 587f;
    const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200f;
    const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 587f;
    const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140f;
    const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 587f;
    const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60f;
    const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 587f;
    const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0f;
    const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 587f + 60f;
    const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -1.0f * 80f;

    float timeOfAnimationRelaxedMode = 0f;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;

    /// <summary>
    /// Layout of the skip panel: the skip button at y = -100, the resume button at y = -220 and the
    /// title plus three body rows above them.
    /// </summary>
    const float SKIP_POZADINA_KOORDINATA_X = 0f;
    const float SKIP_POZADINA_KOORDINATA_Y = 0f;
    const float SKIP_SKIP_KOORDINATA_X = 0f;
    const float SKIP_SKIP_KOORDINATA_Y = -1.0f * 100f;
    const float SKIP_RESUME_KOORDINATA_X = 0f;
    const float SKIP_RESUME_KOORDINATA_Y = -1.0f * 220f;
    const float SKIP_MENI_NASLOV_KOORDINATA_X = 0f;
    const float SKIP_MENI_NASLOV_KOORDINATA_Y = 220f;
    const float SKIP_MENI_PRVI_RED_KOORDINATA_X = 0f;
    const float SKIP_MENI_PRVI_RED_KOORDINATA_Y = 130f;
    const float SKIP_MENI_DRUGI_RED_KOORDINATA_X = 0f;
    const float SKIP_MENI_DRUGI_RED_KOORDINATA_Y = 70f;
    const float SKIP_MENI_TRECI_RED_KOORDINATA_X = 0f;
    const float SKIP_MENI_TRECI_RED_KOORDINATA_Y = 10f;

    float timeOfAnimationSkip = 0f;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_SKIP = 0.25f;

    /// <summary>
    /// Final slots of the three zvezdica*Velika objects: left at -170,-40, middle at 0,0, right at
    /// 170,-40. The flying score and time objects aim at these same points.
    /// </summary>
    const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170f;
    const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40f;
    const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0f;
    const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0f;
    const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170f;
    const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40f;
    const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130f;
    const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115f;

    /// <summary>
    /// postavljenaZvezdicaN becomes true once its grow animation has finished, and
    /// animiranjeZvezdiceNUToku is true while it grows. SetNaInicijalnoParametreVelikihZvezdica
    /// clears all of them, and nothing else here sets postavljena back to false.
    /// </summary>
    bool postavljenaZvezdica1 = false;
    bool postavljenaZvezdica2 = false;
    bool postavljenaZvezdica3 = false;
    bool animiranjeZvezdice1UToku = false;
    bool animiranjeZvezdice2UToku = false;
    bool animiranjeZvezdice3UToku = false;

    float timeOfAnimationZvezdica1 = 0f;
    float timeOfAnimationZvezdica2 = 0f;
    float timeOfAnimationZvezdica3 = 0f;

    /// <summary>
    /// Current scale and alpha of the three zvezdica*Velika objects while they grow. Scale runs
    /// from 0 to UVECANJE_ZVEZDICE123, and alpha runs from MIN_ALPHA_ZVEZDICE123 to 1.
    /// </summary>
    float sizeZvezdice1 = 1f;
    float sizeZvezdice2 = 1f;
    float sizeZvezdice3 = 1f;
    float alphaZvezdice1 = 1f;
    float alphaZvezdice2 = 1f;
    float alphaZvezdice3 = 1f;

    /// <summary>
    /// brojPoenaIgracaLevelCompleted is the total shown in textLevelCompleted. The IzRelaxedMode
    /// field holds the score part and the IzTimedMode field holds the seconds bonus (remaining
    /// seconds times 15). ukupanPrebaceniBrojPoena counts everything drained so far and decides
    /// where each released object flies.
    /// </summary>
    int brojPoenaIgracaLevelCompleted;
    int brojPoenaIgracaLevelCompletedIzTimedMode;
    int brojPoenaIgracaLevelCompletedIzRelaxedMode;
    int ukupanPrebaceniBrojPoena;
    /// <summary>
    /// Per-object state for up to 300 score-side flyers: target, current position, alpha and
    /// elapsed time. They all start from the score sprite's coordinates.
    /// </summary>
    float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
    float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[300];
    float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
    float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[300];
    /// <summary>
    /// Values shown in the score and time HUD while they drain toward zero during the
    /// level-finished animation.
    /// </summary>
    int brojPoenaKojiSePrikazujuUScore;
    int vremeKojeSePrikazujeUTime;
    int brojPoenaIgracaIzScore;
    int brojPoenaIgracaIzTime;
    float[] alphaZvezdiceIzScore = new float[300];
    float[] timeOfAnimationZvezdicaIzScore = new float[300];
    /// <summary>
    /// Per-object state for up to 1000 time-side flyers, laid out like the score-side arrays.
    /// </summary>
    float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
    float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
    float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
    float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
    float[] alphaZvezdiceIzTime = new float[1000];
    float[] timeOfAnimationZvezdicaIzTime = new float[1000];
    /// <summary>
    /// Marks which pooled flyers are in flight; the finish check needs every entry to be false.
    /// </summary>
    bool[] animacijaUTokuScoreLevelCompleted = new bool[300];
    bool[] animacijaUTokuTimeLevelCompleted = new bool[1000];
    /// <summary>
    /// Delay queue. Each processing tick that moves points appends one entry holding the chunk
    /// size, a wait time and an active flag at indexZaCekanje. An expired entry adds its chunk to
    /// the displayed total, so the total grows as flyers land rather than when points leave the
    /// HUD.
    /// </summary>
    int[] brojPoenaKojiPrebacujemoUFrame = new int[20000];
    bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[20000];
    float[] vremeCekanjaZaPrikazPoena = new float[20000];
    /// <summary>
    /// Processing runs only once at least 0.01 s has accumulated, so each tick moves at least 40
    /// points (4000 * 0.01) or 4 seconds (400 * 0.01).
    /// </summary>
    const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;
    float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
    /// <summary>
    /// indexPoslednjeIspusteneZvezdiceScore is the last score flyer released (0 is released by the
    /// setup method). indexPoslednjeIspusteneZvezdiceTime is the next time flyer to release.
    /// </summary>
    int indexPoslednjeIspusteneZvezdiceScore;
    int indexPoslednjeIspusteneZvezdiceTime;
    bool animiranjeUTokuIzScore;
    bool animiranjeUTokuIzTime;
    /// <summary>
    /// Recomputed on each processing tick: true while any queue entry is still waiting.
    /// </summary>
    bool cekamoPrikazPoena;
    /// <summary>
    /// One countdown paces both streams: a new flyer leaves every VREME_IZMEDJU_SUSEDNIH_ZVEZDICA
    /// (0.1 s).
    /// </summary>
    float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;
    /// <summary>
    /// The flyers start exactly on the score and time sprites, because these constants reuse the
    /// HUD coordinates.
    /// </summary>
    const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = SCORE_KOORDINATA_X;
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = SCORE_KOORDINATA_Y;
    const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = TIME_KOORDINATA_X;
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = TIME_KOORDINATA_Y;
    /// <summary>
    /// Length of the delay queue arrays; the setup method clears all of these slots.
    /// </summary>
    const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;
    int indexZaCekanje;

    /// <summary>
    /// Flyer alpha falls from 1 to 0.5 over the 1.5 s flight, and the big objects start at 0.5. A
    /// release follows every 0.1 s, a big object grows for 0.5 s to a final scale of 1.1, and
    /// flight paths bow sideways by up to 500 units.
    /// </summary>
    const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
    const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
    const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
    const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
    const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;
    const float UVECANJE_ZVEZDICE123 = 1.1f;
    const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500f;
    /// <summary>
    /// 2200 points earn the first award. Each leftover second is worth 15 points. The score drains
    /// at 4000 points per second and the clock at 400 seconds per second; for example, 2800 points
    /// take 0.7 s and 300 seconds take 0.75 s.
    /// </summary>
    const int BROJ_POENA_JEDNA_ZVEZDICA = 2200;
    const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
    const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 10 * 400;
    const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

    /// <summary>
    /// Prefabs instantiated by GamePlayUcitaj. In each button array, element 0 supplies the normal
    /// sprite and element 1 the hover sprite that the MouseOver methods swap in.
    /// </summary>
    public GameObject mustraPozadina;
    public GameObject[] mustraMiniGameElementi;
    public GameObject[] mustraBackToMainMenu;
    public GameObject mustraScore;
    public GameObject mustraTime;
    public GameObject[] mustraSkip;

    public GameObject mustraLeaveCurrentLevelPozadina;
    public GameObject[] mustraLeaveCurrentLevelYes;
    public GameObject[] mustraLeaveCurrentLevelNo;

    public GameObject mustraTimesUpPozadina;
    public GameObject[] mustraTimesUpTryAgain;

    public GameObject mustraLevelFinishedPozadina;
    public GameObject[] mustraLevelFinishedContinue;

    public GameObject mustraWatchOutPozadina;
    public GameObject[] mustraWatchOutOK;
    public GameObject mustraWatchOutStrelica;

    public GameObject mustraRelaxedModePozadina;
    public GameObject[] mustraRelaxedModeOK;

    public GameObject mustraSkipPozadina;
    public GameObject[] mustraSkipSkip;
    public GameObject[] mustraSkipResume;

    /// <summary>
    /// Prefabs for the three large award objects, their faint placeholders, and the small flyers
    /// that leave the score and the time sprites.
    /// </summary>
    public GameObject mustraZvezdicaVelika;
    public GameObject mustraZvezdicaVelikaGhost;
    public GameObject mustraZvezdicaScore;
    public GameObject mustraZvezdicaTime;

    /// <summary>
    /// Live instances created once by GamePlayUcitaj; every other method only toggles, moves or
    /// recolours them.
    /// </summary>
    GameObject pozadina;
    GameObject backToMainMenu;
    GameObject score, time, skip;
    GameObject leaveCurrentLevelPozadina, leaveCurrentLevelYes, leaveCurrentLevelNo;
    GameObject timesUpPozadina, timesUpTryAgain;
    GameObject levelFinishedPozadina, levelFinishedContinue;
    GameObject watchOutPozadina, watchOutOK, watchOutStrelica;
    GameObject relaxedModePozadina, relaxedModeOK;
    GameObject skipPozadina, skipSkip, skipResume;

    GameObject[] miniGameElementi = new GameObject[28];
    /// <summary>
    /// The relaxed-mode container and its Toggle. LevelFadeInRelaxedMode fades every Image under
    /// the container, and CurrentPlayerTimedRelaxedModeUpdate reads the toggle only while
    /// levelTimedRelaxedModeScript.submitted is true.
    /// </summary>
    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

    /// <summary>
    /// The three award objects and their faint placeholders, each at its fixed slot. The pools of
    /// 300 score flyers and 1000 time flyers are also created up front and only toggled afterwards.
    /// </summary>
    GameObject zvezdica1Velika, zvezdica2Velika, zvezdica3Velika;
    GameObject zvezdica1VelikaGhost, zvezdica2VelikaGhost, zvezdica3VelikaGhost;
    GameObject[] zvezdicaScore = new GameObject[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    GameObject[] zvezdicaTime = new GameObject[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];

    /// <summary>
    /// Layout of the first-level explanation panel: a picture at y = 90, an OK button at y = -210,
    /// the title at 230 and two body lines below the picture.
    /// </summary>
    const float OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_X = 0f;
    const float OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_Y = 0f;
    const float OBJASNJENJE_PRVI_NIVO_SLICICA_KOORDINATA_X = 0f;
    const float OBJASNJENJE_PRVI_NIVO_SLICICA_KOORDINATA_Y = 90f;
    const float OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_X = 0f;
    const float OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_Y = -1.0f * 210f;
    const float OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_X = 0f;
    const float OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_Y = 230f;
    const float OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_X = 0f;
    const float OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_Y = -1.0f * 50f;
    const float OBJASNJENJE_PRVI_NIVO_DRUGI_RED_KOORDINATA_X = 0f;
    const float OBJASNJENJE_PRVI_NIVO_DRUGI_RED_KOORDINATA_Y = -1.0f * 110f;

    float timeOfAnimationObjasnjenjePrviNivo = 0f;
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_OBJASNJENJE_PRVI_NIVO = 0.25f;
    /// <summary>
    /// ObjasnjenoUputstvoZaPrviNivo reads the stored flag for this panel from offset 11 of the
    /// player file, and PostaviUFajluDaJeObjasnjenPrviNivo sets it.
    /// </summary>
    public bool objasnjenjePrviNivoJeAktiviran = false;

    public GameObject mustraObjasnjenjePrviNivoPozadina;
    public GameObject mustraObjasnjenjePrviNivoSlicica;
    public GameObject[] mustraObjasnjenjePrviNivoOK;

    GameObject objasnjenjePrviNivoPozadina, objasnjenjePrviNivoSlicica, objasnjenjePrviNivoOK;

    /// <summary>
    /// Only the exact values 12, 24, ..., 108, 120 change redniBrojMiniGame, the countdown and the
    /// award thresholds; any other number only sets brojLevela and keeps the previous settings. For
    /// example, 60 selects sprite block 4, a 360 s clock and thresholds of 4200 and 6000 points.
    /// </summary>
    public void PostaviBrojLevelaIOstaleParametre(int brLevela) {
        brojLevela = brLevela;
        
        if (brLevela == 1 * 12) {
            brojLevela = 1 * 12;
            redniBrojMiniGame = 0;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 10 * 60;
            BROJ_POENA_DVE_ZVEZDICE = 3 * 2000;
            BROJ_POENA_TRI_ZVEZDICE = 8700;
        }
        if (brLevela == 2 * 12) {
            brojLevela = 2 * 12;
            redniBrojMiniGame = 1;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 9 * 60;
            BROJ_POENA_DVE_ZVEZDICE = 5100;
            BROJ_POENA_TRI_ZVEZDICE = 7800;
        }
        if (brLevela == 3 * 12) {
            brojLevela = 3 * 12;
            redniBrojMiniGame = 2;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 8 * 60;
            BROJ_POENA_DVE_ZVEZDICE = 3 * 2000;
            BROJ_POENA_TRI_ZVEZDICE = 7800;
        }
        if (brLevela == 4 * 12) {
            brojLevela = 4 * 12;
            redniBrojMiniGame = 3;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 7 * 60;
            BROJ_POENA_DVE_ZVEZDICE = 5100;
            BROJ_POENA_TRI_ZVEZDICE = 6900;
        }
        if (brLevela == 5 * 12) {
            brojLevela = 5 * 12;
            redniBrojMiniGame = 4;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 6 * 60;
            BROJ_POENA_DVE_ZVEZDICE = 4200;
            BROJ_POENA_TRI_ZVEZDICE = 6 * 1000;
        }
        if (brLevela == 6 * 12) {
            brojLevela = 6 * 12;
            redniBrojMiniGame = 5;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 5 * 60;
            BROJ_POENA_DVE_ZVEZDICE = 4200;
            BROJ_POENA_TRI_ZVEZDICE = 5550;
        }
        if (brLevela == 7 * 12) {
            brojLevela = 7 * 12;
            redniBrojMiniGame = 6;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 4 * 60;
            BROJ_POENA_DVE_ZVEZDICE = 3 * 1250;
            BROJ_POENA_TRI_ZVEZDICE = 3 * 1625;
        }
        if (brLevela == 8 * 12) {
            brojLevela = 8 * 12;
            redniBrojMiniGame = 7;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 4 * 60;
            BROJ_POENA_DVE_ZVEZDICE = 3 * 1250;
            BROJ_POENA_TRI_ZVEZDICE = 3 * 1625;
        }
        if (brLevela == 9 * 12) {
            brojLevela = 9 * 12;
            redniBrojMiniGame = 8;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 4 * 60;
            BROJ_POENA_DVE_ZVEZDICE = 3 * 1250;
            BROJ_POENA_TRI_ZVEZDICE = 3 * 1625;
        }
        if (brLevela == UKUPAN_BROJ_NIVOA) {
            brojLevela = UKUPAN_BROJ_NIVOA;
            redniBrojMiniGame = 9;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 4 * 60;
            BROJ_POENA_DVE_ZVEZDICE = 3 * 1250;
            BROJ_POENA_TRI_ZVEZDICE = 3 * 1625;
        }
    }
    
    /// <summary>
    /// Loads the level's objects by delegating to GamePlayUcitaj.
    /// </summary>
    public void InitLevel() {
        GamePlayUcitaj();
    }
    
    /// <summary>
    /// Instantiates every object the level and its panels use and keeps the references in fields.
    /// Each call creates a fresh set and replaces the stored references. Whether the objects start
    /// visible depends on the prefabs; LevelDeaktiviraj is what hides them all.
    /// </summary>
    public void GamePlayUcitaj() {    
        pozadina = Instantiate(mustraPozadina, new Vector3(POZADINA_KOORDINATA_X, POZADINA_KOORDINATA_Y, 0), Quaternion.identity);        
        backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(BACK_TO_MAIN_MENU_KOORDINATA_X, BACK_TO_MAIN_MENU_KOORDINATA_Y, 0), Quaternion.identity);
        // The score sprite is placed at the flyers' start point, which equals
        // SCORE_KOORDINATA_X/Y, so flyers appear to leave the sprite itself.
        score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y, 0), Quaternion.identity);
        textScore.transform.localPosition = new Vector3(SCORE_KOORDINATA_X - SCORE_TEXT_POMERAJ_X, SCORE_KOORDINATA_Y - SCORE_TEXT_POMERAJ_Y , 0);
        time = Instantiate(mustraTime, new Vector3(TIME_KOORDINATA_X, TIME_KOORDINATA_Y, 0), Quaternion.identity);
        textTime.transform.localPosition = new Vector3(TIME_KOORDINATA_X - TIME_TEXT_POMERAJ_X, TIME_KOORDINATA_Y - TIME_TEXT_POMERAJ_Y, 0);
        skip = Instantiate(mustraSkip[0], new Vector3(SKIP_KOORDINATA_X, SKIP_KOORDINATA_Y, 0), Quaternion.identity);
        textScore.text = string.Empty;
        textTime.text = stringTimeDveTacke;

        // mini game elementi
        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            // The position arrays are still zero here unless PostaviPocetnePozicijaElemenataPuzzle
            // ran earlier. PostaviElementeNaPreracunatimPozicijama later sets the real positions,
            // sprites and angles.
            miniGameElementi[i] = Instantiate(mustraMiniGameElementi[i], new Vector3(POZICIJA_ELEMENTA_KOORDINATA_X[i], POZICIJA_ELEMENTA_KOORDINATA_Y[i], 0), Quaternion.identity);           
        }

        leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X, LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y, 0), Quaternion.identity);
        leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y, 0), Quaternion.identity);
        leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y, 0), Quaternion.identity);

        timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(TIMES_UP_POZADINA_KOORDINATA_X, TIMES_UP_POZADINA_KOORDINATA_Y, 0), Quaternion.identity);
        timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(TIMES_UP_TRY_AGAIN_KOORDINATA_X, TIMES_UP_TRY_AGAIN_KOORDINATA_Y, 0), Quaternion.identity);

        levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(LEVEL_FINISHED_POZADINA_KOORDINATA_X, LEVEL_FINISHED_POZADINA_KOORDINATA_Y, 0), Quaternion.identity);
        levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(LEVEL_FINISHED_CONTINUE_KOORDINATA_X, LEVEL_FINISHED_CONTINUE_KOORDINATA_Y, 0), Quaternion.identity);

        watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(WATCH_OUT_POZADINA_KOORDINATA_X, WATCH_OUT_POZADINA_KOORDINATA_Y, 0), Quaternion.identity);
        watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(WATCH_OUT_OK_KOORDINATA_X, WATCH_OUT_OK_KOORDINATA_Y, 0), Quaternion.identity);
        watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(WATCH_OUT_STRELICA_KOORDINATA_X, WATCH_OUT_STRELICA_KOORDINATA_Y, 0), Quaternion.identity);
        // Rotated 180 degrees about z, so the arrow points the opposite way from its prefab.
        watchOutStrelica.transform.localEulerAngles = new Vector3(0f, 0f, 180f);

        relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(RELAXED_MODE_POZADINA_KOORDINATA_X, RELAXED_MODE_POZADINA_KOORDINATA_Y, 0), Quaternion.identity);
        relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(RELAXED_MODE_OK_KOORDINATA_X, RELAXED_MODE_OK_KOORDINATA_Y, 0), Quaternion.identity);

        skipPozadina = Instantiate(mustraSkipPozadina, new Vector3(SKIP_POZADINA_KOORDINATA_X, SKIP_POZADINA_KOORDINATA_Y, 0), Quaternion.identity);
        skipSkip = Instantiate(mustraSkipSkip[0], new Vector3(SKIP_SKIP_KOORDINATA_X, SKIP_SKIP_KOORDINATA_Y, 0), Quaternion.identity);
        skipResume = Instantiate(mustraSkipResume[0], new Vector3(SKIP_RESUME_KOORDINATA_X, SKIP_RESUME_KOORDINATA_Y, 0), Quaternion.identity);

        objasnjenjePrviNivoPozadina = Instantiate(mustraObjasnjenjePrviNivoPozadina, new Vector3(OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_Y, 0), Quaternion.identity);
        objasnjenjePrviNivoSlicica = Instantiate(mustraObjasnjenjePrviNivoSlicica, new Vector3(OBJASNJENJE_PRVI_NIVO_SLICICA_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_SLICICA_KOORDINATA_Y, 0), Quaternion.identity);
        objasnjenjePrviNivoOK = Instantiate(mustraObjasnjenjePrviNivoOK[0], new Vector3(OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_Y, 0), Quaternion.identity);

        // Moves the toggle into the relaxed-mode panel and syncs its state with the mode value
        // currently held in the field.
        levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0);
        if (currentPlayerTimedRelaxedMode == 0) {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else {
            levelTimedRelaxedModeToggle.isOn = true;
        }

        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            // Popups start at the origin; PostaviParametreZaPocetakAnimacijePoena moves each one
            // onto its tile before showing it.
            prikazPoena[i] = Instantiate(mustraPrikazPoena, new Vector3(0, 0, 0), Quaternion.identity);            
        }

        zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y, 0), Quaternion.identity);
        zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X, ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y, 0), Quaternion.identity);
        zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y, 0), Quaternion.identity);
        zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y, 0), Quaternion.identity);
        zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X, ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y, 0), Quaternion.identity);
        zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y, 0), Quaternion.identity);
        // The outer award objects and their placeholders are tilted 20 degrees outward on each
        // side; the middle one stays upright.
        zvezdica1Velika.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0f, 0f, -20f);
        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(0f, 0f, -20f);

        // Pre-creates the full pools of flyers so that the level-finished animation only toggles
        // and moves them.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y, 0), Quaternion.identity);
        }

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
            zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X, POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y, 0), Quaternion.identity);
        }

        textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, TEXT_LEVEL_COMPLETED_KOORDINATA_Y, 0);
    }

    /// <summary>
    /// Prepares and shows the level. It reads the mode flag first. When continuing, it computes
    /// grid positions and then loads score, time, mode, rotations and earned awards from the file;
    /// otherwise it starts fresh with a full clock, zero score and random rotations. GamePlayUcitaj
    /// and ProslediIndexAktivnogIgraca must have run before this.
    /// </summary>
    public void LevelAktiviraj(bool nastavljamPostojecuIgru) {
        textScore.transform.localPosition = new Vector3(SCORE_KOORDINATA_X - SCORE_TEXT_POMERAJ_X, SCORE_KOORDINATA_Y - SCORE_TEXT_POMERAJ_Y, 0);
        textTime.transform.localPosition = new Vector3(TIME_KOORDINATA_X - TIME_TEXT_POMERAJ_X, TIME_KOORDINATA_Y - TIME_TEXT_POMERAJ_Y, 0);

        bool ocitajPodatkePostojecegIgraca = nastavljamPostojecuIgru;

        // Runs before the branch so that both paths use the stored mode; the continuing path reads
        // it again inside UzmiPodatkeOProgresuIgracaIzFajla.
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
        if (ocitajPodatkePostojecegIgraca) {
            // Positions must be computed here as well, because UzmiPodatkeOProgresuIgracaIzFajla
            // restores only rotations and not coordinates.
            PostaviPocetnePozicijaElemenataPuzzle();

            UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
        }
        else {
            // pocetni parametri      
            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
            currentPlayerBrojPoena = 0;
            currentPlayerOsvojenBrojZvezdica = 0;

            brojZvezdica = 0;

            // kordinate centara elemenata
            PostaviPocetnePozicijaElemenataPuzzle();

            PreracunajSlucajnuPocetnuRotaciju();
        }
        // Applies the sprite block for redniBrojMiniGame, the positions and the rotation angles to
        // all 28 tiles; the argument itself is not read by that method.
        PostaviElementeNaPreracunatimPozicijama(brojLevela);

        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            miniGameElementi[i].SetActive(true);
        }
        pozadina.SetActive(true);
        backToMainMenu.SetActive(true);
        score.SetActive(true);
        time.SetActive(true);
        slikaZaOstaleTextoveULevelu.SetActive(true);
        skip.SetActive(true);
        watchOutJeAktiviran = false;

        // Formats the clock as two-digit minutes and two-digit seconds. For example, 545 s gives 9
        // minutes and 5 seconds, shown as stringTimeDveTacke + "09:05".
        if (currentPlayerTimedRelaxedMode == 0) {
            int preostaliSati = currentPlayerPreostaloVreme / 60;
            int preostaleSekundeSveUkupno = currentPlayerPreostaloVreme % 60;
            int prviCifraSekundi = preostaleSekundeSveUkupno % 10;
            int drugaCifraSekundi = preostaleSekundeSveUkupno / 10;

            int prviCifraMinuta = preostaliSati % 10;
            int drugaCifraMinuta = preostaliSati / 10;
            textTime.text = stringTimeDveTacke + Convert.ToString(drugaCifraMinuta) + Convert.ToString(prviCifraMinuta) + ":" + Convert.ToString(drugaCifraSekundi) + Convert.ToString(prviCifraSekundi);
        }
        else {
            textTime.text = stringRELAXED;
        }
        // Sets the plain number first; LokalizujPrikazTextScore overwrites it with the separator
        // form only when the score exceeds 999.
        textScore.text = Convert.ToString(currentPlayerBrojPoena);
        LokalizujPrikazTextScore(currentPlayerBrojPoena);
    }

    /// <summary>
    /// Hides the HUD, the tiles, the popups, every panel, the award objects and both flyer pools
    /// without destroying anything, so a later LevelAktiviraj can reuse the same objects.
    /// </summary>
    public void LevelDeaktiviraj() {
        pozadina.SetActive(false);
        backToMainMenu.SetActive(false);
        score.SetActive(false);
        time.SetActive(false);
        skip.SetActive(false);

        slikaZaOstaleTextoveULevelu.SetActive(false);

        // mini game elementi
        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            miniGameElementi[i].SetActive(false);
        }

        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            prikazPoena[i].SetActive(false);
        }

        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);

        timesUpPozadina.SetActive(false);
        timesUpTryAgain.SetActive(false);

        levelFinishedPozadina.SetActive(false);
        levelFinishedContinue.SetActive(false);

        watchOutPozadina.SetActive(false);
        watchOutOK.SetActive(false);
        watchOutStrelica.SetActive(false);

        relaxedModePozadina.SetActive(false);
        relaxedModeOK.SetActive(false);

        skipPozadina.SetActive(false);
        skipSkip.SetActive(false);
        skipResume.SetActive(false);

        slikaZaLevelTimedRelaxedMode.SetActive(false);

        objasnjenjePrviNivoPozadina.SetActive(false);
        objasnjenjePrviNivoSlicica.SetActive(false);
        objasnjenjePrviNivoOK.SetActive(false);

        zvezdica1Velika.SetActive(false);
        zvezdica2Velika.SetActive(false);
        zvezdica3Velika.SetActive(false);
        zvezdica1VelikaGhost.SetActive(false);
        zvezdica2VelikaGhost.SetActive(false);
        zvezdica3VelikaGhost.SetActive(false);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            zvezdicaScore[i].SetActive(false);
        }

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
            zvezdicaTime[i].SetActive(false);
        }

        slikaZaTextLevelCompleted.SetActive(false);
    }
    
    public void SetTimeOfAnimationFadeInToZero() {
        timeOfAnimationFadeIn = 0;
    }

    /// <summary>
    /// Sets the HUD, background and tiles to fully transparent black, so that a following
    /// LevelFadeIn starting from 0 grows from invisible instead of flashing at full colour.
    /// </summary>
    public void LevelZatamni() {
        // pozadina, miniGameElemnti
        pozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        backToMainMenu.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        score.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        time.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        skip.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        // mini game elementi
        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            miniGameElementi[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        }

        textScore.color = new Color(0f, 0f, 0f, 0f);
        textTime.color = new Color(0f, 0f, 0f, 0f);
    }

    /// <summary>
    /// Fades the HUD, background and tiles in, one step per call. With start d and end e the level
    /// is c = d + (e - d) * t / 0.25, capped at 1; for d = 0, e = 1 and t = 0.1 it gives c = 0.4.
    /// The method returns true once more than 0.25 s have passed, and the caller keeps calling it
    /// until then.
    /// </summary>
    public bool LevelFadeIn(float pocetnaVrednost, float krajnjaVrednost) {
        bool fadeInTaken = false;

        float c, alpha;
        float d = pocetnaVrednost;
        float e = krajnjaVrednost;
        // The timer is shared with LevelFadeOut and is only cleared by
        // SetTimeOfAnimationFadeInToZero.
        timeOfAnimationFadeIn += Time.deltaTime;
        c = d + ((e - d) * timeOfAnimationFadeIn / UKUPNO_VREME_ANIMIRANJA_FADE_IN);
        if (c > 1) {
            c = 1;
        }

        alpha = c;

        if (timeOfAnimationFadeIn > UKUPNO_VREME_ANIMIRANJA_FADE_IN) {
            fadeInTaken = true;
        }

        pozadina.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        score.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        time.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        skip.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);

        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            miniGameElementi[i].GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        }

        // The HUD texts stay white and only their alpha follows the fade, while sprites also
        // darken through the grey level c.
        textScore.color = new Color(1f, 1f, 1f, alpha);
        textTime.color = new Color(1f, 1f, 1f, alpha);

        return fadeInTaken;
    }

    /// <summary>
    /// Darkens from start d toward end e, one step per call: c = d - (d - e) * t / 0.25, clamped at
    /// e and at 0. For d = 1 and e = 0.3, t = 0.1 gives 0.72, and c holds at 0.3 from about 0.25 s.
    /// The method returns true after 0.25 s.
    /// </summary>
    public bool LevelFadeOut(float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja) {
        bool fadeOutTaken = false;

        float c, alpha;
        float d = pocetnaVrednostZatamnjenja;
        float e = krajnjaVrednostZatamnjenja;
        timeOfAnimationFadeIn += Time.deltaTime;
        c = d - ((d - e) * timeOfAnimationFadeIn / UKUPNO_VREME_ANIMIRANJA_FADE_IN);
        if (c < e) {
            c = e;
        }
        if (c < 0) {
            c = 0f;
        }

        alpha = c;

        if (timeOfAnimationFadeIn > UKUPNO_VREME_ANIMIRANJA_FADE_IN) {
            fadeOutTaken = true;
        }

        pozadina.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        score.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        time.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        skip.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);

        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            miniGameElementi[i].GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        }

        textScore.color = new Color(1f, 1f, 1f, alpha);
        textTime.color = new Color(1f, 1f, 1f, alpha);

        return fadeOutTaken;
    }

    /// <summary>
    /// Hover handling for the two HUD buttons: the hovered one gets its element-1 sprite and the
    /// other is forced back to element 0. The method returns false when neither is hit, and the
    /// caller then uses MouseNotOver.
    /// </summary>
    public bool MouseOver(GameObject pogodjeniObjekat) {
        bool mouseOverButton = false;
        if (backToMainMenu == pogodjeniObjekat) {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[0].GetComponent<SpriteRenderer>().sprite;
            mouseOverButton = true;
        }

        if (skip == pogodjeniObjekat) {
            skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            mouseOverButton = true;
        }

        return mouseOverButton;
    }

    /// <summary>
    /// Restores the normal sprite on both HUD buttons.
    /// </summary>
    public void MouseNotOver() {
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Maps a hit object to a code: 109 for the back button, 102 for skip, 0 to 27 for a tile, and
    /// -10 for anything else. Tile indexes stay below 28, so they cannot collide with the button
    /// codes.
    /// </summary>
    public int PritisnutoDugme(GameObject pogodjeniObjekat) {
        int whichButton = -10;
        if (backToMainMenu == pogodjeniObjekat) {
            whichButton = 109;
        }

        if (skip == pogodjeniObjekat) {
            whichButton = 102;
        }

        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            if (miniGameElementi[i] == pogodjeniObjekat) {
                whichButton = i;
            }
        }

        return whichButton;
    }
    
    /// <summary>
    /// Starts the score font pulse from t = 0; AnimirajScore then advances it every frame.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijeScore() {
        animiranjeScore = true;
        timeOfAnimationScore = 0f;
    }
    
    /// <summary>
    /// While active, the font size follows 40 * (1 + 0.5 * sin(3.14 * t / 0.5)): 40 at the start,
    /// about 60 at t = 0.25 and back near 40 at the end. After 0.5 s the size resets to exactly 40
    /// and the flag clears.
    /// </summary>
    public void AnimirajScore() {
        if (animiranjeScore) {
            timeOfAnimationScore += Time.deltaTime;
            if (timeOfAnimationScore > UKUPNO_VREME_ANIMIRANJA_SCORE) {
                timeOfAnimationScore = 0f;
                animiranjeScore = false;
                textScore.fontSize = SCORE_VELICINA_FONTA;
            }
            else {
                float sizeKvadrata = 1f + (0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / UKUPNO_VREME_ANIMIRANJA_SCORE));
                textScore.fontSize = (int)(sizeKvadrata * SCORE_VELICINA_FONTA);
            }           
        }
    }

    /// <summary>
    /// In relaxed mode it only keeps stringRELAXED on screen. In timed mode, and only while the
    /// puzzle is unsolved, it subtracts this frame's time from the float clock, truncates it to
    /// whole seconds and redraws mm:ss. For example, 61.5 s becomes 61 and shows "01:01".
    /// </summary>
    public void SmanjujVreme() {
        if (currentPlayerTimedRelaxedMode == 1) {
            textTime.text = stringRELAXED;
        }
        else {
            if (!LevelCompleted()) {
                currentPlayerFloatPreostaloVreme -= Time.deltaTime;
                currentPlayerPreostaloVreme = (int)(currentPlayerFloatPreostaloVreme);

                int preostaliSati = currentPlayerPreostaloVreme / 60;
                int preostaleSekundeSveUkupno = currentPlayerPreostaloVreme % 60;
                int prviCifraSekundi = preostaleSekundeSveUkupno % 10;
                int drugaCifraSekundi = preostaleSekundeSveUkupno / 10;

                int prviCifraMinuta = preostaliSati % 10;
                int drugaCifraMinuta = preostaliSati / 10;
                textTime.text = stringTimeDveTacke + Convert.ToString(drugaCifraMinuta) + Convert.ToString(prviCifraMinuta) + ":" + Convert.ToString(drugaCifraSekundi) + Convert.ToString(prviCifraSekundi);
            }
        }

    }
    
    /// <summary>
    /// The level is complete only when every tile's count is 0; a single tile at 1, 2 or 3 makes
    /// the result false.
    /// </summary>
    public bool LevelCompleted() {
        bool result = true;

        // mini game elementi
        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            if (rotacijaElementa[i] != 0) {
                result = false;
            }
        }

        return result;
    }

    /// <summary>
    /// Applies the same all-zero test as LevelCompleted.
    /// </summary>
    public bool LevelJeZavrsen() {
        bool result = true;

        // mini game elementi
        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            if (rotacijaElementa[i] != 0) {
                result = false;
            }
        }

        return result;
    }

    /// <summary>
    /// Starts a popup on each of the 28 tiles, pulses the score and adds 28 * 100 = 2800 points,
    /// which are displayed at once with the separator applied.
    /// </summary>
    public void InicirajPrikazPoenaIScore() {
        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            PostaviParametreZaPocetakAnimacijePoena(i);
        }

        PostaviParametreZaPocetakAnimacijeScore();

        currentPlayerBrojPoena += (BROJ_ELEMENATA * 100);
        textScore.text = Convert.ToString(currentPlayerBrojPoena);
        LokalizujPrikazTextScore(currentPlayerBrojPoena);
        poeniSuPrikazani = true;
    }
    
    /// <summary>
    /// Fills the grid centres. Column j and row k give x = -690 + 230 * j and y = 345 - 230 * k,
    /// stored at index k * 7 + j. For example, index 10 (row 1, column 3) is at 0, 115, and index
    /// 27 is at 690, -345.
    /// </summary>
    public void PostaviPocetnePozicijaElemenataPuzzle() {
        float skrajnaLevaKoordinata = -3 * SIRINA_VISINA_ELEMENTA;
        float gornjaKoordinata = 1.5f * SIRINA_VISINA_ELEMENTA;

        for (int j = 0; j < BROJ_KOLONA; j++) {
            for (int k = 0; k < BROJ_REDOVA; k++) {
                POZICIJA_ELEMENTA_KOORDINATA_X[k * BROJ_KOLONA + j] = skrajnaLevaKoordinata + (float)j * SIRINA_VISINA_ELEMENTA;
                POZICIJA_ELEMENTA_KOORDINATA_Y[k * BROJ_KOLONA + j] = gornjaKoordinata - (float)k * SIRINA_VISINA_ELEMENTA;
            }
        }
    }
    
    /// <summary>
    /// UnityEngine.Random.Range with integer arguments excludes the upper bound, so each tile
    /// receives 1, 2 or 3 and starts turned away from its solved orientation.
    /// </summary>
    public void PreracunajSlucajnuPocetnuRotaciju() {
        // inicijalizuju se rotacije elemenata
        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            rotacijaElementa[i] = UnityEngine.Random.Range(1, 4);
        }

        // prolazi se kroz niz rotacija
        bool sveSuCentralizovane = true;
        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            if (rotacijaElementa[i] != 0) {
                sveSuCentralizovane = false;
            }
        }

        // sve je centralizovano
        if (sveSuCentralizovane) {
            rotacijaElementa[2] = 1;
            rotacijaElementa[3] = 3;
            rotacijaElementa[6] = 2;
            rotacijaElementa[12] = 1;
            rotacijaElementa[16] = 2;
            rotacijaElementa[22] = 3;
            rotacijaElementa[25] = 1;
        }
    }
    
    /// <summary>
    /// Gives each tile its sprite from the block at 28 * redniBrojMiniGame, its grid position at z
    /// = 1 and an angle of -90 times its count. For example, count 3 gives -270 degrees.
    /// </summary>
    public void PostaviElementeNaPreracunatimPozicijama(int brLevela) {
        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            miniGameElementi[i].GetComponent<SpriteRenderer>().sprite = mustraMiniGameElementi[BROJ_ELEMENATA * redniBrojMiniGame + i].GetComponent<SpriteRenderer>().sprite;
            miniGameElementi[i].transform.localPosition = new Vector3(POZICIJA_ELEMENTA_KOORDINATA_X[i], POZICIJA_ELEMENTA_KOORDINATA_Y[i], 1f);
            miniGameElementi[i].transform.localEulerAngles = new Vector3(0f, 0f, (-1) * 90 * rotacijaElementa[i]);
        }
    }
    
    /// <summary>
    /// Advances one tile clockwise by a quarter turn and wraps 3 back to 0, so four clicks restore
    /// the original angle. The angle is rewritten from the count, not accumulated.
    /// </summary>
    public void ZarotirajElementZa90Stepeni(int i) {
        rotacijaElementa[i]++;
        if (rotacijaElementa[i] > 3) {
            rotacijaElementa[i] = 0;
        }

        miniGameElementi[i].transform.localEulerAngles = new Vector3(0f, 0f, (-1) * 90 * rotacijaElementa[i]);
    }
    
    /// <summary>
    /// Starts tile index's popup from the tile centre, aimed 20 units higher, and shows it;
    /// AnimirajPoene moves it on later frames.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijePoena(int index) {
        animiranjePoena = true;

        timeOfAnimationPoeni[index] = 0f;
        animacijaUTokuPoeni[index] = true;
        prikazPoena[index].SetActive(true);

        pocetnaPozicijaXPoen[index] = POZICIJA_ELEMENTA_KOORDINATA_X[index];
        pocetnaPozicijaYPoen[index] = POZICIJA_ELEMENTA_KOORDINATA_Y[index];
        krajnjaPozicijaYPoen[index] = pocetnaPozicijaYPoen[index] + UKUPAN_POMERAJ_POENA;
        prikazPoena[index].transform.localPosition = new Vector3(pocetnaPozicijaXPoen[index], pocetnaPozicijaYPoen[index], 1f);
    }
    
    /// <summary>
    /// Moves each active popup linearly upward and fades its alpha from 1 to 0 over 1 s. Once past
    /// 1 s, it is hidden and marked idle. For example, at t = 0.25 a popup is 5 units up with alpha
    /// 0.75.
    /// </summary>
    public void AnimirajPoene() {
        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            if (animacijaUTokuPoeni[i] == true) {
                timeOfAnimationPoeni[i] += Time.deltaTime;

                if (timeOfAnimationPoeni[i] > UKUPNO_VREME_ANIMIRANJA_POEN) {
                    trenutnaPozicijaYPoen[i] = krajnjaPozicijaYPoen[i];
                    animacijaUTokuPoeni[i] = false;
                    timeOfAnimationPoeni[i] = 0f;
                    prikazPoena[i].SetActive(false);
                }
                else {
                    trenutnaPozicijaYPoen[i] = pocetnaPozicijaYPoen[i] + (krajnjaPozicijaYPoen[i] - pocetnaPozicijaYPoen[i]) * timeOfAnimationPoeni[i] / UKUPNO_VREME_ANIMIRANJA_POEN;
                    float alpha = 1 - (timeOfAnimationPoeni[i] / UKUPNO_VREME_ANIMIRANJA_POEN);
                    if (alpha < 0) {
                        alpha = 0;
                    }

                    prikazPoena[i].transform.localPosition = new Vector3(pocetnaPozicijaXPoen[i], trenutnaPozicijaYPoen[i], 1f);
                    prikazPoena[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alpha);
                }
            }
        }

        // Recomputed after the update, so the flag turns false only on the frame the last popup
        // finishes.
        animiranjePoena = false;
        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            if (animacijaUTokuPoeni[i] == true) {
                animiranjePoena = true;
            }
        }
    }

    /// <summary>
    /// Rebuilds the whole player file as a new string and writes it back. levelZavrsen = 1 records
    /// a finished level: it raises the highest finished level, clears the in-progress fields, keeps
    /// the larger award count and stores a new best score. Any other value saves the current
    /// level's score, time and rotations for resuming.
    /// </summary>
    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen) {
        int levelCompleted = levelZavrsen;
        string textZaUpis;
        // The rebuilt text starts with the literal "A2" in place of characters 0 and 1; characters
        // 2 to 19 are then copied unchanged.
        string textZaRead = "A2";
        docpath = Application.persistentDataPath;
        // The path uses activePlayerIndex. The method reads fixed indexes up to 2999, so a file
        // shorter than 3000 characters makes the string indexing throw.
        textZaUpis = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

        int q;
        for (q = 2; q < 20; q++) {
            textZaRead += textZaUpis[q];
        }

        // zavrseni nivo

        int temp1 = brojLevela;
        // Splits the level into three decimal digits. For example, 108 gives 1, 0 and 8, and 12
        // gives 0, 1 and 2.
        int ch1 = temp1 / 100;
        temp1 = temp1 % 100;
        int ch2 = temp1 / 10;
        temp1 = temp1 % 10;
        int ch3 = temp1;

        // Offsets 20 to 22 hold the highest finished level. On completion the stored value stays
        // if it is larger; otherwise this level is written (an equal value is rewritten
        // unchanged). The conversion subtracts 48 from each character, the code of '0'.
        if (levelCompleted == 1) {
            int zavrseniNivo = (textZaUpis[20] - 48) * 100 + (textZaUpis[21] - 48) * 10 + (textZaUpis[22] - 48);
            if (zavrseniNivo > brojLevela) {
                textZaRead += textZaUpis[20];
                textZaRead += textZaUpis[21];
                textZaRead += textZaUpis[22];
            }
            else {
                textZaRead += Convert.ToString(ch1);
                textZaRead += Convert.ToString(ch2);
                textZaRead += Convert.ToString(ch3);
            }
        }
        else {
            textZaRead += textZaUpis[20];
            textZaRead += textZaUpis[21];
            textZaRead += textZaUpis[22];
        }

        // trenutni nivo

        temp1 = brojLevela;
        ch1 = temp1 / 100;
        temp1 = temp1 % 100;
        ch2 = temp1 / 10;
        temp1 = temp1 % 10;
        ch3 = temp1;

        // Offsets 23 to 25 hold the level in progress: "000" after completion, otherwise this
        // level's three digits.
        if (levelCompleted == 1) {
            textZaRead += "0";
            textZaRead += "0";
            textZaRead += "0";
        }
        else {
            textZaRead += Convert.ToString(ch1);
            textZaRead += Convert.ToString(ch2);
            textZaRead += Convert.ToString(ch3);
        }
        
        // punjenje poena

        temp1 = currentPlayerBrojPoena;

        // Splits the score into seven digits, from millions down to units. For example, 8700
        // becomes 0, 0, 0, 8, 7, 0, 0, written as "0008700".
        int ostatakPoenaSet1 = temp1;

        int ch1balance = ostatakPoenaSet1 / (10 * 10 * 10 * 10 * 10 * 10);
        ostatakPoenaSet1 = ostatakPoenaSet1 % (10 * 10 * 10 * 10 * 10 * 10);

        int ch2balance = ostatakPoenaSet1 / (10 * 10 * 10 * 10 * 10);
        ostatakPoenaSet1 = ostatakPoenaSet1 % (10 * 10 * 10 * 10 * 10);

        int ch3balance = ostatakPoenaSet1 / (10 * 10 * 10 * 10);
        ostatakPoenaSet1 = ostatakPoenaSet1 % (10 * 10 * 10 * 10);

        int ch4balance = ostatakPoenaSet1 / (1000);
        ostatakPoenaSet1 = ostatakPoenaSet1 % (1000);

        int ch5balance = ostatakPoenaSet1 / (100);
        ostatakPoenaSet1 = ostatakPoenaSet1 % (100);

        int ch6balance = ostatakPoenaSet1 / (10);
        ostatakPoenaSet1 = ostatakPoenaSet1 % (10);

        int ch7balance = ostatakPoenaSet1;

        // Offsets 26 to 32 hold the in-progress score: zeros after a completion, otherwise the
        // seven digits computed above.
        if (levelCompleted == 1) {
            textZaRead += "0000000";
        }
        else {
            textZaRead += Convert.ToString(ch1balance);
            textZaRead += Convert.ToString(ch2balance);
            textZaRead += Convert.ToString(ch3balance);
            textZaRead += Convert.ToString(ch4balance);
            textZaRead += Convert.ToString(ch5balance);
            textZaRead += Convert.ToString(ch6balance);
            textZaRead += Convert.ToString(ch7balance);
        }

        // vreme

        if (levelCompleted == 1) {
            temp1 = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        }
        else {
            temp1 = currentPlayerPreostaloVreme;
        }

        int preostaleSekunde = temp1 % 60;
        int preostaliMinuti = temp1 / 60;
        int drugaCifraMinuta = preostaliMinuti / 10;
        int prviCifraMinuta = preostaliMinuti % 10;
        int drugaCifraSekundi = preostaleSekunde / 10;
        int prviCifraSekundi = preostaleSekunde % 10;

        textZaRead += Convert.ToString(drugaCifraMinuta);
        textZaRead += Convert.ToString(prviCifraMinuta);
        textZaRead += Convert.ToString(drugaCifraSekundi);
        textZaRead += Convert.ToString(prviCifraSekundi);

        // punjenje timed relaxed mode

        temp1 = currentPlayerTimedRelaxedMode;
        textZaRead += Convert.ToString(temp1);

        // preskakanje padding zone

        textZaRead += textZaUpis[38];
        textZaRead += textZaUpis[39];
        textZaRead += textZaUpis[40];

        // punjenje nastavka igre iz glavnog menija

        temp1 = brojLevela;
        ch1 = temp1 / 100;
        temp1 = temp1 % 100;
        ch2 = temp1 / 10;
        temp1 = temp1 % 10;
        ch3 = temp1;

        textZaRead += Convert.ToString(ch1);
        textZaRead += Convert.ToString(ch2);
        textZaRead += Convert.ToString(ch3);

        // Offsets 44 to 299 are carried over unchanged, in two runs.
        for (int i = 44; i < 100; i++) {
            textZaRead += textZaUpis[i];
        }

        for (int i = 100; i < 300; i++) {
            textZaRead += textZaUpis[i];
        }

        // punjenje osvojenih zvezdica od strane ovog igraca

        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++) {
            if (i == brojLevela - 1) {
                if (levelCompleted == 1) {
                    int zvezdice = (int)(textZaUpis[300 + i] - 48);
                    if (currentPlayerOsvojenBrojZvezdica > zvezdice) {
                        textZaRead += Convert.ToString(currentPlayerOsvojenBrojZvezdica);
                    }
                    else {
                        textZaRead += textZaUpis[300 + i];
                    }
                }
                else {
                    textZaRead += textZaUpis[300 + i];
                }
            }
            else {
                textZaRead += textZaUpis[300 + i];
            }
        }

        // Offsets 420 to 999 are copied unchanged.
        for (int i = 420; i < 1000; i++) {
            textZaRead += textZaUpis[i];
        }

        // najbolji rezultat po nivou
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++) {
            if (i == brojLevela - 1 && levelCompleted == 1) {
                int vremeID = (int)(textZaUpis[1000 + 10 * i] - 48) * 1000000 +
                    (int)(textZaUpis[1000 + 10 * i + 1] - 48) * 100000 +
                    (int)(textZaUpis[1000 + 10 * i + 2] - 48) * 10000 +
                    (int)(textZaUpis[1000 + 10 * i + 3] - 48) * 1000 +
                    (int)(textZaUpis[1000 + 10 * i + 4] - 48) * 100 +
                    (int)(textZaUpis[1000 + 10 * i + 5] - 48) * 10 +
                    (int)(textZaUpis[1000 + 10 * i + 6] - 48);

                // Only a strictly higher score replaces the stored best. It is written as seven
                // digits followed by "000" to keep the slot ten characters wide; otherwise all ten
                // old characters are kept.
                if (currentPlayerBrojPoena > vremeID) {

                    temp1 = currentPlayerBrojPoena;

                    ostatakPoenaSet1 = temp1;

                    ch1balance = ostatakPoenaSet1 / (10 * 10 * 10 * 10 * 10 * 10);
                    ostatakPoenaSet1 = ostatakPoenaSet1 % (10 * 10 * 10 * 10 * 10 * 10);

                    ch2balance = ostatakPoenaSet1 / (10 * 10 * 10 * 10 * 10);
                    ostatakPoenaSet1 = ostatakPoenaSet1 % (10 * 10 * 10 * 10 * 10);

                    ch3balance = ostatakPoenaSet1 / (10 * 10 * 10 * 10);
                    ostatakPoenaSet1 = ostatakPoenaSet1 % (10 * 10 * 10 * 10);

                    ch4balance = ostatakPoenaSet1 / (1000);
                    ostatakPoenaSet1 = ostatakPoenaSet1 % (1000);

                    ch5balance = ostatakPoenaSet1 / (100);
                    ostatakPoenaSet1 = ostatakPoenaSet1 % (100);

                    ch6balance = ostatakPoenaSet1 / (10);
                    ostatakPoenaSet1 = ostatakPoenaSet1 % (10);

                    ch7balance = ostatakPoenaSet1;

                    textZaRead += Convert.ToString(ch1balance);
                    textZaRead += Convert.ToString(ch2balance);
                    textZaRead += Convert.ToString(ch3balance);
                    textZaRead += Convert.ToString(ch4balance);
                    textZaRead += Convert.ToString(ch5balance);
                    textZaRead += Convert.ToString(ch6balance);
                    textZaRead += Convert.ToString(ch7balance);

                    textZaRead += "000";
                }
                else {
                    textZaRead += textZaUpis[1000 + 10 * i];
                    textZaRead += textZaUpis[1000 + 10 * i + 1];
                    textZaRead += textZaUpis[1000 + 10 * i + 2];
                    textZaRead += textZaUpis[1000 + 10 * i + 3];
                    textZaRead += textZaUpis[1000 + 10 * i + 4];
                    textZaRead += textZaUpis[1000 + 10 * i + 5];
                    textZaRead += textZaUpis[1000 + 10 * i + 6];
                    textZaRead += textZaUpis[1000 + 10 * i + 7];
                    textZaRead += textZaUpis[1000 + 10 * i + 8];
                    textZaRead += textZaUpis[1000 + 10 * i + 9];
                }
            }
            else {
                textZaRead += textZaUpis[1000 + 10 * i];
                textZaRead += textZaUpis[1000 + 10 * i + 1];
                textZaRead += textZaUpis[1000 + 10 * i + 2];
                textZaRead += textZaUpis[1000 + 10 * i + 3];
                textZaRead += textZaUpis[1000 + 10 * i + 4];
                textZaRead += textZaUpis[1000 + 10 * i + 5];
                textZaRead += textZaUpis[1000 + 10 * i + 6];
                textZaRead += textZaUpis[1000 + 10 * i + 7];
                textZaRead += textZaUpis[1000 + 10 * i + 8];
                textZaRead += textZaUpis[1000 + 10 * i + 9];
            }
        }

        // punjenje od poslednje ostale 2200
        for (int i = 2200; i < 3000; i++) {
            textZaRead += textZaUpis[i];
        }

        // punjenje rotacija
        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            if (levelCompleted == 1) {
                textZaRead += "0";
            }
            else {
                temp1 = rotacijaElementa[i];
                textZaRead += Convert.ToString(temp1);
            }
        }

        // punjenje do kraja file-a
        for (int i = 3000 + BROJ_ELEMENATA; i < textZaUpis.Length; i++) {
            textZaRead += textZaUpis[i];
        }
        // WriteAllText replaces the entire file with the rebuilt string.
        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", textZaRead);
    }
    
    /// <summary>
    /// Records a skipped level. It raises the highest finished level exactly as a completion does,
    /// clears the in-progress level and score, stores the full time allowance and the current mode,
    /// and points offsets 41 to 43 at this level. Awards, best scores and the stored rotations are
    /// copied unchanged.
    /// </summary>
    public void UpdateFileOAktivnomIgracuSkip(int index) {
        string textZaUpis;
        string textZaRead = "A2";
        docpath = Application.persistentDataPath;
        textZaUpis = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        int q;
        for (q = 2; q < 20; q++) {
            textZaRead += textZaUpis[q];
        }

        int temp1 = brojLevela;

        // zavrseni nivo

        int ch1 = temp1 / 100;
        temp1 = temp1 % 100;
        int ch2 = temp1 / 10;
        temp1 = temp1 % 10;
        int ch3 = temp1;

        // The same highest-level rule as in UpdateFileOAktivnomIgracu: the stored number stays
        // only if it is greater than this level.
        int zavrseniNivo = (textZaUpis[20] - 48) * 100 + (textZaUpis[21] - 48) * 10 + (textZaUpis[22] - 48);
        if (zavrseniNivo > brojLevela) {
            textZaRead += textZaUpis[20];
            textZaRead += textZaUpis[21];
            textZaRead += textZaUpis[22];
        }
        else {
            textZaRead += Convert.ToString(ch1);
            textZaRead += Convert.ToString(ch2);
            textZaRead += Convert.ToString(ch3);
        }

        // trenutni nivo

        temp1 = brojLevela;
        ch1 = temp1 / 100;
        temp1 = temp1 % 100;
        ch2 = temp1 / 10;
        temp1 = temp1 % 10;
        ch3 = temp1;

        // The in-progress level and the seven-digit score are zeroed. The three digits computed
        // just above are not used here.
        textZaRead += "0";
        textZaRead += "0";
        textZaRead += "0";

        textZaRead += "0000000";

        // vreme

        temp1 = UKUPNO_VREME_IGRANJA_TIMED_MODE;

        int preostaleSekunde = temp1 % 60;
        int preostaliMinuti = temp1 / 60;
        int drugaCifraMinuta = preostaliMinuti / 10;
        int prviCifraMinuta = preostaliMinuti % 10;
        int drugaCifraSekundi = preostaleSekunde / 10;
        int prviCifraSekundi = preostaleSekunde % 10;

        textZaRead += Convert.ToString(drugaCifraMinuta);
        textZaRead += Convert.ToString(prviCifraMinuta);
        textZaRead += Convert.ToString(drugaCifraSekundi);
        textZaRead += Convert.ToString(prviCifraSekundi);

        // punjenje timed relaxed mode

        temp1 = currentPlayerTimedRelaxedMode;
        textZaRead += Convert.ToString(temp1);

        // preskakanje padding zone

        textZaRead += textZaUpis[38];
        textZaRead += textZaUpis[39];
        textZaRead += textZaUpis[40];

        // punjenje nastavka igre iz glavnog menija

        temp1 = brojLevela;
        ch1 = temp1 / 100;
        temp1 = temp1 % 100;
        ch2 = temp1 / 10;
        temp1 = temp1 % 10;
        ch3 = temp1;

        textZaRead += Convert.ToString(ch1);
        textZaRead += Convert.ToString(ch2);
        textZaRead += Convert.ToString(ch3);

        for (int i = 44; i < 100; i++) {
            textZaRead += textZaUpis[i];
        }

        for (int i = 100; i < 300; i++) {
            textZaRead += textZaUpis[i];
        }

        // The award digits are copied without change, so skipping never records an award for this
        // level.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++) {
            textZaRead += textZaUpis[300 + i];
        }

        for (int i = 420; i < 1000; i++) {
            textZaRead += textZaUpis[i];
        }

        // najbolji rezultat po nivou
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++) {
            textZaRead += textZaUpis[1000 + 10 * i];
            textZaRead += textZaUpis[1000 + 10 * i + 1];
            textZaRead += textZaUpis[1000 + 10 * i + 2];
            textZaRead += textZaUpis[1000 + 10 * i + 3];
            textZaRead += textZaUpis[1000 + 10 * i + 4];
            textZaRead += textZaUpis[1000 + 10 * i + 5];
            textZaRead += textZaUpis[1000 + 10 * i + 6];
            textZaRead += textZaUpis[1000 + 10 * i + 7];
            textZaRead += textZaUpis[1000 + 10 * i + 8];
            textZaRead += textZaUpis[1000 + 10 * i + 9];
        }

        // punjenje od poslednje ostale 2200
        for (int i = 2200; i < 3000; i++) {
            textZaRead += textZaUpis[i];
        }
        
        // punjenje do kraja file-a
        for (int i = 3000; i < textZaUpis.Length; i++) {
            textZaRead += textZaUpis[i];
        }

        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", textZaRead);
    }
    
    /// <summary>
    /// Loads a resumable state. Score comes from offsets 26 to 32, the clock from 33 to 36, the
    /// mode from 37 (also applied to the toggle), the 28 rotations from 3000 to 3027 and this
    /// level's award digit from 300 + brojLevela - 1. Every value is parsed by subtracting 48, the
    /// code of '0', from each character.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index) {
        docpath = Application.persistentDataPath;
        string textZaRead = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

        // currentPlayerBrojPoena
        currentPlayerBrojPoena = (textZaRead[26] - 48) * 1000000 + (textZaRead[27] - 48) * 100000 + (textZaRead[28] - 48) * 10000 + (textZaRead[29] - 48) * 1000 + (textZaRead[30] - 48) * 100 + (textZaRead[31] - 48) * 10 + (textZaRead[32] - 48);

        // currentPlayerPreostaloVreme
        currentPlayerPreostaloVreme = (textZaRead[33] - 48) * 600 + (textZaRead[34] - 48) * 60 + (textZaRead[35] - 48) * 10 + (textZaRead[36] - 48);
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

        // currentPlayerTimedRelaxedMode
        currentPlayerTimedRelaxedMode = textZaRead[37] - 48;
        if (currentPlayerTimedRelaxedMode == 0) {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else {
            levelTimedRelaxedModeToggle.isOn = true;
        }

        // rotacijeElemenata
        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            // The stored digits become rotation counts directly and are expected to be 0 to 3; the
            // angles themselves are applied later by PostaviElementeNaPreracunatimPozicijama.
            rotacijaElementa[i] = (int)(textZaRead[3000 + i] - 48);
        }

        // currentPlayerOsvojenBrojZvezdica
        currentPlayerOsvojenBrojZvezdica = textZaRead[300 + brojLevela - 1] - 48;
    }

    /// <summary>
    /// Reads only the mode digit at offset 37 and syncs the toggle with it.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index) {
        docpath = Application.persistentDataPath;
        string textZaRead = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

        // currentPlayerTimedRelaxedMode
        currentPlayerTimedRelaxedMode = textZaRead[37] - 48;
        if (currentPlayerTimedRelaxedMode == 0) {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else {
            levelTimedRelaxedModeToggle.isOn = true;
        }
    }

    /// <summary>
    /// Stores the player index that every later file path uses, as index + 1 in the file name.
    /// </summary>
    public void ProslediIndexAktivnogIgraca(int ind) {
        activePlayerIndex = ind;
    }

    /// <summary>
    /// Hover for the leave panel. Hitting Yes or No lights that button and resets the other; the
    /// method returns false when neither is hit.
    /// </summary>
    public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat) {
        bool mouseOverButton = false;

        if (leaveCurrentLevelYes == pogodjeniObjekat) {
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            mouseOverButton = true;
        }
        if (leaveCurrentLevelNo == pogodjeniObjekat) {
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
            mouseOverButton = true;
        }

        return mouseOverButton;
    }

    public void MouseNotOverLeaveCurrentLevel() {
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 for Yes, 2 for No and 0 for anything else.
    /// </summary>
    public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat) {
        int whichButton = 0;

        if (leaveCurrentLevelYes == pogodjeniObjekat) {
            whichButton = 1;
        }
        if (leaveCurrentLevelNo == pogodjeniObjekat) {
            whichButton = 2;
        }

        return whichButton;
    }

    public void SetTimeOfAnimationLeaveCurrentLevelToZero() {
        timeOfAnimationLeaveCurrentLevel = 0f;
    }
    
    /// <summary>
    /// Fades the leave panel in: c = t / 0.25, capped at 1, sets grey level and alpha for the
    /// sprites. Text colours are the caller's target colours multiplied by c. For example, a title
    /// target of (1, 0.8, 0, 1) at t = 0.125 becomes (0.5, 0.4, 0, 0.5). The method returns true
    /// after 0.25 s.
    /// </summary>
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool fadeInTaken = false;

        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
        float c = timeOfAnimationLeaveCurrentLevel / UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL;
        if (c > 1) {
            c = 1;
        }
        float alpha = c;

        if (timeOfAnimationLeaveCurrentLevel > UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL) {
            fadeInTaken = true;
        }

        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);

        // meni
        float d = zavrsniColorNaslov.r * c;
        float e = zavrsniColorNaslov.g * c;
        float f = zavrsniColorNaslov.b * c;
        float g = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(d, e, f, g);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            d = zavrsniKolorText.r * c;
            e = zavrsniKolorText.g * c;
            f = zavrsniKolorText.b * c;
            g = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(d, e, f, g);
        }
        return fadeInTaken;
    }

    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool fadeOutTaken = false;

        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
        // Runs the same ramp in reverse: c = 1 - t / 0.25, floored at 0. For example, t = 0.1
        // gives 0.6.
        float c = 1f - timeOfAnimationLeaveCurrentLevel / UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL;
        if (c < 0) {
            c = 0;
        }
        float alpha = c;

        if (timeOfAnimationLeaveCurrentLevel > UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL) {
            fadeOutTaken = true;
        }

        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);

        // meni
        textUMeniju[0].color = new Color(c, 0, 0, alpha);
        for (int l = 1; l < UKUPAN_BROJ_REDOVA_U_MENIJU; l++) {
            textUMeniju[l].color = new Color(c, c, c, alpha);
        }

        // The colours assigned last, the targets scaled by c, are the ones the texts keep on this
        // call.
        float d = zavrsniColorNaslov.r * c;
        float e = zavrsniColorNaslov.g * c;
        float f = zavrsniColorNaslov.b * c;
        float g = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(d, e, f, g);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            d = zavrsniKolorText.r * c;
            e = zavrsniKolorText.g * c;
            f = zavrsniKolorText.b * c;
            g = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(d, e, f, g);
        }
        return fadeOutTaken;
    }

    public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText) {
        leaveCurrentLevelPozadina.SetActive(true);
        leaveCurrentLevelYes.SetActive(true);
        leaveCurrentLevelNo.SetActive(true);

        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].text = stringoviZaLeaveCurrentLevel[i];
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        textUMeniju[0].transform.localPosition = new Vector3(LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X, LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y, 1);
        textUMeniju[1].transform.localPosition = new Vector3(LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1);
        textUMeniju[2].transform.localPosition = new Vector3(LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1);
        textUMeniju[3].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[4].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1);
    }

    /// <summary>
    /// Hides the leave panel's sprites and the shared menu container; the text contents remain for
    /// the next Aktiviraj call to overwrite.
    /// </summary>
    public void DeaktivirajLeaveCurrentLevel() {
        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets the panel sprites and all ten menu lines to transparent black as the starting point for
    /// LevelFadeInLeaveCurrentLevel.
    /// </summary>
    public void ZatamniLeaveCurrentLevel() {
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        // meni
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Hover for the single times-up button; no other sprite needs resetting.
    /// </summary>
    public bool MouseOverTimesUp(GameObject pogodjeniObjekat) {
        bool mouseOverButton = false;

        if (timesUpTryAgain == pogodjeniObjekat) {
            timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            mouseOverButton = true;
        }

        return mouseOverButton;
    }

    public void MouseNotOverTimesUp() {
        timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when Try Again is hit and 0 otherwise.
    /// </summary>
    public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat) {
        int whichButton = 0;

        if (timesUpTryAgain == pogodjeniObjekat) {
            whichButton = 1;
        }

        return whichButton;
    }

    public void SetTimeOfAnimationTimesUpToZero() {
        timeOfAnimationTimesUp = 0f;
    }

    /// <summary>
    /// Uses the same 0.25 s linear fade-in as the other panels. Here the text alpha is also scaled
    /// by c, which equals alpha, so the result matches the other fades.
    /// </summary>
    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool fadeInTaken = false;

        timeOfAnimationTimesUp += Time.deltaTime;
        float c = timeOfAnimationTimesUp / UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP;
        if (c > 1) {
            c = 1;
        }
        float alpha = c;

        if (timeOfAnimationTimesUp > UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP) {
            fadeInTaken = true;
        }

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);

        // meni
        float d = zavrsniColorNaslov.r * c;
        float e = zavrsniColorNaslov.g * c;
        float f = zavrsniColorNaslov.b * c;
        float g = zavrsniColorNaslov.a * c;
        textUMeniju[0].color = new Color(d, e, f, g);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            d = zavrsniKolorText.r * c;
            e = zavrsniKolorText.g * c;
            f = zavrsniKolorText.b * c;
            g = zavrsniKolorText.a * c;
            textUMeniju[i].color = new Color(d, e, f, g);
        }
        return fadeInTaken;
    }

    /// <summary>
    /// Mirror of the times-up fade-in, with c falling from 1 to 0 over 0.25 s.
    /// </summary>
    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool fadeOutTaken = false;

        timeOfAnimationTimesUp += Time.deltaTime;
        float c = 1f - timeOfAnimationTimesUp / UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP;
        if (c < 0) {
            c = 0;
        }
        float alpha = c;

        if (timeOfAnimationTimesUp > UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP) {
            fadeOutTaken = true;
        }

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);

        // meni
        float d = zavrsniColorNaslov.r * c;
        float e = zavrsniColorNaslov.g * c;
        float f = zavrsniColorNaslov.b * c;
        float g = zavrsniColorNaslov.a * c;
        textUMeniju[0].color = new Color(d, e, f, g);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            d = zavrsniKolorText.r * c;
            e = zavrsniKolorText.g * c;
            f = zavrsniKolorText.b * c;
            g = zavrsniKolorText.a * c;
            textUMeniju[i].color = new Color(d, e, f, g);
        }
        return fadeOutTaken;
    }

    /// <summary>
    /// Shows the times-up panel, fills all ten menu lines and places the title and two body rows;
    /// it needs at least ten strings.
    /// </summary>
    public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText) {
        timesUpPozadina.SetActive(true);
        timesUpTryAgain.SetActive(true);

        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].text = stringoviZaTimesUp[i];
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }
        textUMeniju[0].transform.localPosition = new Vector3(TIMES_UP_MENI_NASLOV_KOORDINATA_X, TIMES_UP_MENI_NASLOV_KOORDINATA_Y, 1);
        textUMeniju[1].transform.localPosition = new Vector3(TIMES_UP_MENI_PRVI_RED_KOORDINATA_X, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1);
        textUMeniju[2].transform.localPosition = new Vector3(TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X, TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y, 1);
        textUMeniju[3].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[4].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1);
    }

    public void DeaktivirajTimesUp() {
        timesUpPozadina.SetActive(false);
        timesUpTryAgain.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
    }

    public void ZatamniTimesUp() {
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        // meni
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Hover for the Continue button of the level-finished panel.
    /// </summary>
    public bool MouseOverLevelFinished(GameObject pogodjeniObjekat) {
        bool mouseOverButton = false;

        if (levelFinishedContinue == pogodjeniObjekat) {
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            mouseOverButton = true;
        }

        return mouseOverButton;
    }

    public void MouseNotOverLevelFinished() {
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when Continue is hit and 0 otherwise.
    /// </summary>
    public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat) {
        int whichButton = 0;

        if (levelFinishedContinue == pogodjeniObjekat) {
            whichButton = 1;
        }

        return whichButton;
    }

    public void SetTimeOfAnimationLevelFinishedToZero() {
        timeOfAnimationLevelFinished = 0f;
    }
    
    /// <summary>
    /// Fades in the panel, the three placeholders, textLevelCompleted and the menu text, but not
    /// the Continue button. LevelFadeInLevelFinishedContinueButton handles the button with the same
    /// timer, so the timer has to be cleared between the two.
    /// </summary>
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool fadeInTaken = false;

        timeOfAnimationLevelFinished += Time.deltaTime;
        float c = timeOfAnimationLevelFinished / UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED;
        if (c > 1) {
            c = 1;
        }
        float alpha = c;

        if (timeOfAnimationLevelFinished > UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED) {
            fadeInTaken = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        textLevelCompleted.color = new Color(c, c, c, alpha);

        // meni
        float d = zavrsniColorNaslov.r * c;
        float e = zavrsniColorNaslov.g * c;
        float f = zavrsniColorNaslov.b * c;
        float g = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(d, e, f, g);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            d = zavrsniKolorText.r * c;
            e = zavrsniKolorText.g * c;
            f = zavrsniKolorText.b * c;
            g = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(d, e, f, g);
        }
        return fadeInTaken;
    }

    /// <summary>
    /// Fades only the Continue button in over 0.25 s and returns true when done; it advances
    /// timeOfAnimationLevelFinished, which the other level-finished fades also use.
    /// </summary>
    public bool LevelFadeInLevelFinishedContinueButton() {
        bool fadeInTaken = false;

        timeOfAnimationLevelFinished += Time.deltaTime;
        float c = timeOfAnimationLevelFinished / UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED;
        if (c > 1) {
            c = 1;
        }
        float alpha = c;

        if (timeOfAnimationLevelFinished > UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED) {
            fadeInTaken = true;
        }

        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);

        return fadeInTaken;
    }

    /// <summary>
    /// Fades out everything on the level-finished panel, including the earned award objects and the
    /// Continue button, over 0.25 s.
    /// </summary>
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool fadeOutTaken = false;

        timeOfAnimationLevelFinished += Time.deltaTime;
        float c = 1f - timeOfAnimationLevelFinished / UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED;
        if (c < 0) {
            c = 0;
        }
        float alpha = c;

        if (timeOfAnimationLevelFinished > UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED) {
            fadeOutTaken = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        textLevelCompleted.color = new Color(c, c, c, alpha);

        // meni
        float d = zavrsniColorNaslov.r * c;
        float e = zavrsniColorNaslov.g * c;
        float f = zavrsniColorNaslov.b * c;
        float g = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(d, e, f, g);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            d = zavrsniKolorText.r * c;
            e = zavrsniKolorText.g * c;
            f = zavrsniKolorText.b * c;
            g = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(d, e, f, g);
        }
        return fadeOutTaken;
    }

    /// <summary>
    /// Shows the panel, the placeholders and a total of "0". The award objects stay hidden;
    /// LevelFinishedAnimirajPrebacivanjePoena activates each one when its threshold is reached. The
    /// strings array needs at least ten entries.
    /// </summary>
    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText) {
        levelFinishedPozadina.SetActive(true);
        levelFinishedContinue.SetActive(true);
        zvezdica1VelikaGhost.SetActive(true);
        zvezdica2VelikaGhost.SetActive(true);
        zvezdica3VelikaGhost.SetActive(true);
        textLevelCompleted.text = "0";

        slikaZaTextLevelCompleted.SetActive(true);

        slikaZaMenijeULevelu.SetActive(true);
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].text = stringoviZaLevelFinished[i];
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }
        textUMeniju[0].transform.localPosition = new Vector3(LEVEL_FINISHED_NASLOV_KOORDINATA_X, LEVEL_FINISHED_NASLOV_KOORDINATA_Y, 1);
        textUMeniju[1].transform.localPosition = new Vector3(LEVEL_FINISHED_PRVI_RED_KOORDINATA_X, LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y, 1);
        textUMeniju[2].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[3].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[4].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1);
    }

    /// <summary>
    /// Hides the panel, all six award objects, both flyer pools and the two text containers.
    /// </summary>
    public void DeaktivirajLevelFinished() {
        levelFinishedPozadina.SetActive(false);
        levelFinishedContinue.SetActive(false);
        zvezdica1Velika.SetActive(false);
        zvezdica2Velika.SetActive(false);
        zvezdica3Velika.SetActive(false);
        zvezdica1VelikaGhost.SetActive(false);
        zvezdica2VelikaGhost.SetActive(false);
        zvezdica3VelikaGhost.SetActive(false);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            zvezdicaScore[i].SetActive(false);
        }

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
            zvezdicaTime[i].SetActive(false);
        }

        slikaZaTextLevelCompleted.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Zeroes the panel sprites, textLevelCompleted, the menu lines and all six award objects to
    /// transparent black before a fade-in.
    /// </summary>
    public void ZatamniLevelFinished() {      
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        textLevelCompleted.color = new Color(0f, 0f, 0f, 0f);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        // meni
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }

        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        textLevelCompleted.color = new Color(0f, 0f, 0f, 0f);
    }

    /// <summary>
    /// Prepares a fresh run of LevelFinishedAnimirajPrebacivanjePoena. It clears the queue and
    /// flyer state, copies score and time into the draining displays and splits the final total
    /// into score and time bonus. For example, 2800 points and 300 s left in timed mode give 2800 +
    /// 300 * 15 = 7300. The award flags are cleared separately by
    /// SetNaInicijalnoParametreVelikihZvezdica.
    /// </summary>
    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished() {
        animiranjeUTokuIzScore = true;
        animiranjeUTokuIzTime = false;
        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0;
        brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
        vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
        brojPoenaIgracaLevelCompleted = 0;

        brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;
        brojPoenaIgracaLevelCompletedIzTimedMode = 0;
        if (currentPlayerTimedRelaxedMode == 0) {
            // In relaxed mode the bonus stays 0, so the final total equals the score.
            brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme * BROJ_POENA_ZA_JEDNU_SEKUNDU;
        }

        ukupanPrebaceniBrojPoena = 0;

        indexZaCekanje = 0;
        indexPoslednjeIspusteneZvezdiceScore = 0;
        indexPoslednjeIspusteneZvezdiceTime = 0;

        // inicijalizovanje niza koji kontrolise kasnjenje prikaza prebacivanje dela poena
        for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
            vremeCekanjaZaPrikazPoena[i] = 0;
            uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
            brojPoenaKojiPrebacujemoUFrame[i] = 0;
        }

        // inicijalizacija zvezdica u score levelu 
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            animacijaUTokuScoreLevelCompleted[i] = false;
            alphaZvezdiceIzScore[i] = 1f;
            timeOfAnimationZvezdicaIzScore[i] = 0f;
            trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y;
        }
        // Score flyer 0 leaves at once toward the first slot, and the next release waits 0.1 s;
        // this is why the score stream below increments its index before using it.
        zvezdicaScore[0].SetActive(true);
        animacijaUTokuScoreLevelCompleted[0] = true;
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = VREME_IZMEDJU_SUSEDNIH_ZVEZDICA;
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y;

        // inicijalizacija zvezdica u time levelu
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            animacijaUTokuTimeLevelCompleted[i] = false;
            alphaZvezdiceIzTime[i] = 1.0f;
            timeOfAnimationZvezdicaIzTime[i] = 0f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y;
        }
    }

    /// <summary>
    /// Advances the level-finished transfer and returns true on the processing tick where
    /// everything has settled, after it stores the final score and award count. Frames shorter than
    /// the 0.01 s step only accumulate time and return false. Run
    /// PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished and
    /// SetNaInicijalnoParametreVelikihZvezdica first, then call this every frame until it returns
    /// true.
    /// </summary>
    public bool LevelFinishedAnimirajPrebacivanjePoena() {
        bool result = false;

        // Elapsed time collects across frames and is cleared at the end of each processing tick,
        // so all movement below uses the time since the previous tick.
        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena += Time.deltaTime;

        // kako bismo optimizovali frejmove ovo radimo samo na svakih 0.01 sekunde
        if (ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA) {

            // prebacivanje poena iz score levela
            int brojPoenaKojiPrebacujemo = ((int)(BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena));
            if (brojPoenaKojiPrebacujemo > brojPoenaKojiSePrikazujuUScore) {
                brojPoenaKojiPrebacujemo = brojPoenaKojiSePrikazujuUScore;
            }
            brojPoenaKojiSePrikazujuUScore -= brojPoenaKojiPrebacujemo;
            ukupanPrebaceniBrojPoena += brojPoenaKojiPrebacujemo;
            if (brojPoenaKojiPrebacujemo > 0) {
                // The wait is 1.5 s plus this tick's elapsed time. The countdown loop below
                // subtracts that elapsed time on this same tick, which leaves exactly the 1.5 s
                // flight, so the chunk reaches the total as its flyer lands.
                vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiPrebacujemo;
                uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                indexZaCekanje++;
            }
            // prebacivanje poena iz time levela
            else if (currentPlayerTimedRelaxedMode == 0) {
                vremeCekanjaZaPrikazPoena[indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

                // Seconds drain at 400 per second of elapsed time, clamped to what is left. For
                // example, a 0.01 s tick removes 4 s, worth 4 * 15 = 60 points.
                int vremeKojeSkidamoZaOveFrejmove = (int)(VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
                if (vremeKojeSkidamoZaOveFrejmove > vremeKojeSePrikazujeUTime) {
                    vremeKojeSkidamoZaOveFrejmove = vremeKojeSePrikazujeUTime;
                }
                vremeKojeSePrikazujeUTime -= vremeKojeSkidamoZaOveFrejmove;

                // A chunk is queued only while time remains after the subtraction, so the chunk
                // that brings the clock to 0 is not added here. The assignment after the queue
                // check later supplies the exact total.
                if (vremeKojeSePrikazujeUTime > 0) {
                    brojPoenaKojiPrebacujemo = vremeKojeSkidamoZaOveFrejmove * BROJ_POENA_ZA_JEDNU_SEKUNDU;
                    ukupanPrebaceniBrojPoena += brojPoenaKojiPrebacujemo;

                    brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiPrebacujemo;
                    uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
                    indexZaCekanje++;
                }
            }

            // provera da li je proteklo vreme da se prikaza sledece uvecanje poena
            for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
                if (uTokuVremeZaCekanjeZaPrikazPoena[i] == true) {
                    vremeCekanjaZaPrikazPoena[i] -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                    if (vremeCekanjaZaPrikazPoena[i] < 0) {
                        vremeCekanjaZaPrikazPoena[i] = 0;
                        uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
                        brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[i];
                        brojPoenaKojiPrebacujemoUFrame[i] = 0;
                    }
                }
            }

            // ispustanje zvezdica iz time moda
            preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

            // ako je preostalo poena iz score moda
            if (brojPoenaKojiSePrikazujuUScore > 0) {
                if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0) {
                    preostaloVremeDoIzpustanjaSledeceZvezdiceTime = VREME_IZMEDJU_SUSEDNIH_ZVEZDICA;

                    indexPoslednjeIspusteneZvezdiceScore++;
                    animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
                    zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);

                    if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y;
                    }

                    if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE) {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y;
                    }

                    if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
                        krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                        krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y;
                    }

                }
            }
            else {
                // ako je ostalo vreme u time modu
                if (currentPlayerTimedRelaxedMode == 0 && vremeKojeSePrikazujeUTime > 0) {
                    if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0) {
                        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = VREME_IZMEDJU_SUSEDNIH_ZVEZDICA;

                        animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
                        zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);

                        if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
                            krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
                            krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y;
                        }

                        if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE) {
                            krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X;
                            krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y;
                        }

                        if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
                            krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
                            krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y;
                        }

                        indexPoslednjeIspusteneZvezdiceTime++;
                    }
                }
            }


            // setuju se parametri animacije za score zvezdice            
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
                if (animacijaUTokuScoreLevelCompleted[i] == true) {
                    timeOfAnimationZvezdicaIzScore[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

                    if (timeOfAnimationZvezdicaIzScore[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME) {
                        animacijaUTokuScoreLevelCompleted[i] = false;
                        timeOfAnimationZvezdicaIzScore[i] = 0f;
                        zvezdicaScore[i].SetActive(false);
                    }
                    else {
                        float krivina = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                        trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-krivina + krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y) * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i], trenutnaPozicijaZvezdiceIzScoreKoordinataY[i], 0f);

                        // Alpha falls linearly from 1 to 0.5 over the flight; the guard against
                        // values below 0 never applies within 1.5 s.
                        alphaZvezdiceIzScore[i] = 1f - MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME * timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        if (alphaZvezdiceIzScore[i] < 0) {
                            alphaZvezdiceIzScore[i] = 0;
                        }
                        zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceIzScore[i]);
                    }
                }
            }

            // setuju se parametri animacije za time zvezdice            
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
                if (animacijaUTokuTimeLevelCompleted[i] == true) {
                    timeOfAnimationZvezdicaIzTime[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

                    if (timeOfAnimationZvezdicaIzTime[i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME) {
                        animacijaUTokuTimeLevelCompleted[i] = false;
                        timeOfAnimationZvezdicaIzTime[i] = 0f;
                        zvezdicaTime[i].SetActive(false);
                    }
                    else {
                        float krivina = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin(3.14f * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
                        trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X + (krivina + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X) * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y) * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i], trenutnaPozicijaZvezdiceIzTimeKoordinataY[i], 0f);

                        alphaZvezdiceIzTime[i] = 1f - MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME * timeOfAnimationZvezdicaIzTime[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
                        if (alphaZvezdiceIzTime[i] < 0) {
                            alphaZvezdiceIzTime[i] = 0;
                        }
                        zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceIzTime[i]);
                    }
                }
            }

            // While nothing waits in the queue, the total is set to score part + time bonus. This
            // absorbs the unqueued last time chunk and any rounding, so the final number is exact.
            cekamoPrikazPoena = false;
            for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
                if (uTokuVremeZaCekanjeZaPrikazPoena[i] == true) {
                    cekamoPrikazPoena = true;
                }
            }
            if (cekamoPrikazPoena == false) {
                brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
            }

            // animacija zvezdica123
            if (!postavljenaZvezdica1 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && !animiranjeZvezdice1UToku) {
                brojZvezdica = 1;
                zvezdica1Velika.SetActive(true);
                timeOfAnimationZvezdica1 = 0f;
                sizeZvezdice1 = 0;
                alphaZvezdice1 = MIN_ALPHA_ZVEZDICE123;
                animiranjeZvezdice1UToku = true;
            }
            if (!postavljenaZvezdica1 && animiranjeZvezdice1UToku == true) {
                timeOfAnimationZvezdica1 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                if (timeOfAnimationZvezdica1 <= UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123) {
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123;
                    if (sizeZvezdice1 > UVECANJE_ZVEZDICE123) {
                        sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                    }
                    alphaZvezdice1 = MIN_ALPHA_ZVEZDICE123 + (1 - MIN_ALPHA_ZVEZDICE123) * timeOfAnimationZvezdica1 / UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123;
                    if (alphaZvezdice1 > 1) {
                        alphaZvezdice1 = 1;
                    }
                }
                else {
                    // After 0.5 s the object is pinned at its final scale and full alpha, and the
                    // placed flag stops any further updates to it.
                    postavljenaZvezdica1 = true;
                    sizeZvezdice1 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice1 = 1f;
                    animiranjeZvezdice1UToku = false;
                }
                zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice1);
                zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1, sizeZvezdice1, 1f);
            }

            // The second award starts at BROJ_POENA_DVE_ZVEZDICE, with the same growth as the
            // first.
            if (!postavljenaZvezdica2 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && !animiranjeZvezdice2UToku) {
                brojZvezdica = 2;
                zvezdica2Velika.SetActive(true);
                timeOfAnimationZvezdica2 = 0f;
                sizeZvezdice2 = 0;
                alphaZvezdice2 = MIN_ALPHA_ZVEZDICE123;
                animiranjeZvezdice2UToku = true;
            }
            if (!postavljenaZvezdica2 && animiranjeZvezdice2UToku == true) {
                timeOfAnimationZvezdica2 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                if (timeOfAnimationZvezdica2 <= UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123) {
                    sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123;
                    if (sizeZvezdice2 > UVECANJE_ZVEZDICE123) {
                        sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                    }
                    alphaZvezdice2 = MIN_ALPHA_ZVEZDICE123 + (1 - MIN_ALPHA_ZVEZDICE123) * timeOfAnimationZvezdica2 / UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123;
                    if (alphaZvezdice2 > 1) {
                        alphaZvezdice2 = 1;
                    }
                }
                else {
                    postavljenaZvezdica2 = true;
                    sizeZvezdice2 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice2 = 1f;
                    animiranjeZvezdice2UToku = false;
                }
                zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice2);
                zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2, sizeZvezdice2, 1f);
            }

            // The third award starts at BROJ_POENA_TRI_ZVEZDICE. Because the total only rises, the
            // awards always appear in the order 1, 2, 3.
            if (!postavljenaZvezdica3 && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && !animiranjeZvezdice3UToku) {
                brojZvezdica = 3;
                zvezdica3Velika.SetActive(true);
                timeOfAnimationZvezdica3 = 0f;
                sizeZvezdice3 = 0;
                alphaZvezdice3 = MIN_ALPHA_ZVEZDICE123;
                animiranjeZvezdice3UToku = true;
            }
            if (!postavljenaZvezdica3 && animiranjeZvezdice3UToku == true) {
                timeOfAnimationZvezdica3 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
                if (timeOfAnimationZvezdica3 <= UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123) {
                    sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123;
                    if (sizeZvezdice3 > UVECANJE_ZVEZDICE123) {
                        sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                    }
                    alphaZvezdice3 = MIN_ALPHA_ZVEZDICE123 + (1 - MIN_ALPHA_ZVEZDICE123) * timeOfAnimationZvezdica3 / UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123;
                    if (alphaZvezdice3 > 1) {
                        alphaZvezdice3 = 1;
                    }
                }
                else {
                    postavljenaZvezdica3 = true;
                    sizeZvezdice3 = UVECANJE_ZVEZDICE123;
                    alphaZvezdice3 = 1f;
                    animiranjeZvezdice3UToku = false;
                }
                zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdice3);
                zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3, sizeZvezdice3, 1f);
            }


            // provera da li je animacija u toku
            animiranjeUTokuIzScore = false;
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
                if (animacijaUTokuScoreLevelCompleted[i] == true) {
                    animiranjeUTokuIzScore = true;
                }
            }

            animiranjeUTokuIzTime = false;
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
                if (animacijaUTokuTimeLevelCompleted[i] == true) {
                    animiranjeUTokuIzTime = true;
                }
            }

            // Shows the remaining score and the growing total, each with the thousands separator
            // once above 999.
            textScore.text = Convert.ToString(brojPoenaKojiSePrikazujuUScore);
            LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);

            textLevelCompleted.text = Convert.ToString(brojPoenaIgracaLevelCompleted);
            LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);

            // The clock is redrawn as mm:ss from the draining seconds, and only in timed mode, so
            // relaxed mode keeps stringRELAXED.
            int preostaliSati = vremeKojeSePrikazujeUTime / 60;
            int preostaleSekundeSveUkupno = vremeKojeSePrikazujeUTime % 60;
            int prviCifraSekundi = preostaleSekundeSveUkupno % 10;
            int drugaCifraSekundi = preostaleSekundeSveUkupno / 10;

            int prviCifraMinuta = preostaliSati % 10;
            int drugaCifraMinuta = preostaliSati / 10;

            if (currentPlayerTimedRelaxedMode == 0) {
                textTime.text = stringTimeDveTacke + Convert.ToString(drugaCifraMinuta) + Convert.ToString(prviCifraMinuta) + ":" + Convert.ToString(drugaCifraSekundi) + Convert.ToString(prviCifraSekundi);
            }

            // The run finishes only when no flyer is moving, no chunk is waiting and no award is
            // growing. At that point the total becomes the player's score and the highest award
            // reached becomes the earned count.
            if (!animiranjeUTokuIzScore && !animiranjeUTokuIzTime && !cekamoPrikazPoena && !animiranjeZvezdice1UToku && !animiranjeZvezdice2UToku && !animiranjeZvezdice3UToku) {
                result = true;
                currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
                currentPlayerOsvojenBrojZvezdica = brojZvezdica;
            }
            else {
                result = false;
            }

            // Clears the accumulator so the next tick measures only fresh time.
            ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0;
        }
        return result;
    }

    /// <summary>
    /// Clears the placed and growing flags, timers, sizes and alphas of the three awards. Run it
    /// before each level-finished animation, because placed flags that stay true would stop those
    /// awards from triggering again.
    /// </summary>
    public void SetNaInicijalnoParametreVelikihZvezdica() {
        postavljenaZvezdica1 = false;
        postavljenaZvezdica2 = false;
        postavljenaZvezdica3 = false;
        animiranjeZvezdice1UToku = false;
        animiranjeZvezdice2UToku = false;
        animiranjeZvezdice3UToku = false;
        timeOfAnimationZvezdica1 = 0f;
        timeOfAnimationZvezdica2 = 0f;
        timeOfAnimationZvezdica3 = 0f;

        sizeZvezdice1 = 1f;
        sizeZvezdice2 = 1f;
        sizeZvezdice3 = 1f;
        alphaZvezdice1 = 1f;
        alphaZvezdice2 = 1f;
        alphaZvezdice3 = 1f;
    }

    /// <summary>
    /// Hover for the watch-out OK button.
    /// </summary>
    public bool MouseOverWatchOut(GameObject pogodjeniObjekat) {
        bool mouseOverButton = false;

        if (watchOutOK == pogodjeniObjekat) {
            watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
            mouseOverButton = true;
        }

        return mouseOverButton;
    }

    public void MouseNotOverWatchOut() {
        watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when OK is hit and 0 otherwise.
    /// </summary>
    public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat) {
        int whichButton = 0;

        if (watchOutOK == pogodjeniObjekat) {
            whichButton = 1;
        }

        return whichButton;
    }

    public void SetTimeOfAnimationWatchOutToZero() {
        timeOfAnimationWatchOut = 0f;
    }

    /// <summary>
    /// Restarts the arrow bob from sin(0), at the base height of 420.
    /// </summary>
    public void SetTimeOfAnimationStrelicaToZero() {
        timeOfAnimationStrelica = 0f;
    }

    /// <summary>
    /// Fades the watch-out panel in over 0.25 s like the other panels, while the arrow keeps
    /// bobbing on its own timer, which is independent of the fade timer.
    /// </summary>
    public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText) {        
        bool fadeInTaken = false;

        timeOfAnimationWatchOut += Time.deltaTime;
        timeOfAnimationStrelica += Time.deltaTime;
        float c = timeOfAnimationWatchOut / UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT;
        if (c > 1) {
            c = 1;
        }
        float alpha = c;

        if (timeOfAnimationWatchOut > UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT) {
            fadeInTaken = true;
        }

        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);

        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);

        trenutnaPozicijaXWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_X;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + AMPLITUDA_STRELICE * Mathf.Sin(WATCH_OUT_BRZINA_STRELICE * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);

        // meni
        float d = zavrsniColorNaslov.r * c;
        float e = zavrsniColorNaslov.g * c;
        float f = zavrsniColorNaslov.b * c;
        float g = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(d, e, f, g);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            d = zavrsniKolorText.r * c;
            e = zavrsniKolorText.g * c;
            f = zavrsniKolorText.b * c;
            g = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(d, e, f, g);
        }
        return fadeInTaken;
    }

    /// <summary>
    /// Fades the watch-out panel out over 0.25 s; the arrow continues bobbing as it fades.
    /// </summary>
    public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool fadeOutTaken = false;

        timeOfAnimationWatchOut += Time.deltaTime;
        timeOfAnimationStrelica += Time.deltaTime;
        float c = 1f - timeOfAnimationWatchOut / UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT;
        if (c < 0) {
            c = 0;
        }
        float alpha = c;

        if (timeOfAnimationWatchOut > UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT) {
            fadeOutTaken = true;
        }

        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);

        trenutnaPozicijaXWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_X;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + AMPLITUDA_STRELICE * Mathf.Sin(WATCH_OUT_BRZINA_STRELICE * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);

        // meni
        float d = zavrsniColorNaslov.r * c;
        float e = zavrsniColorNaslov.g * c;
        float f = zavrsniColorNaslov.b * c;
        float g = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(d, e, f, g);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            d = zavrsniKolorText.r * c;
            e = zavrsniKolorText.g * c;
            f = zavrsniKolorText.b * c;
            g = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(d, e, f, g);
        }

        return fadeOutTaken;
    }

    /// <summary>
    /// Shows the panel and the arrow and places the title and three body rows; it needs at least
    /// ten strings.
    /// </summary>
    public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText) {
        watchOutPozadina.SetActive(true);
        watchOutOK.SetActive(true);
        watchOutStrelica.SetActive(true);

        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].text = stringoviZaWatchOut[i];
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        textUMeniju[0].transform.localPosition = new Vector3(WATCH_OUT_NASLOV_KOORDINATA_X, WATCH_OUT_NASLOV_KOORDINATA_Y, 1);
        textUMeniju[1].transform.localPosition = new Vector3(WATCH_OUT_PRVI_RED_KOORDINATA_X, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1);
        textUMeniju[2].transform.localPosition = new Vector3(WATCH_OUT_DRUGI_RED_KOORDINATA_X, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1);
        textUMeniju[3].transform.localPosition = new Vector3(WATCH_OUT_TRECI_RED_KOORDINATA_X, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1);
        textUMeniju[4].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1);
    }

    /// <summary>
    /// Hides the watch-out sprites, the arrow and the shared menu container.
    /// </summary>
    public void DeaktivirajWatchOut() {
        watchOutPozadina.SetActive(false);
        watchOutOK.SetActive(false);
        watchOutStrelica.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Zeroes the panel, the arrow and the menu text to transparent black before a fade-in.
    /// </summary>
    public void ZatamniWatchOut() {
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        watchOutOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        // meni
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Keeps the arrow bobbing between fades by advancing only the arrow timer: y = 420 + 20 *
    /// sin(10 * t), x fixed at 889.
    /// </summary>
    public void AnimirajStrelicuWatchOut() {
        timeOfAnimationStrelica += Time.deltaTime;

        trenutnaPozicijaXWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_X;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + AMPLITUDA_STRELICE * Mathf.Sin(WATCH_OUT_BRZINA_STRELICE * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);
    }

    /// <summary>
    /// Hover for the relaxed-mode OK button.
    /// </summary>
    public bool MouseOverRelaxedMode(GameObject pogodjeniObjekat) {
        bool mouseOverButton = false;

        if (relaxedModeOK == pogodjeniObjekat) {
            relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
            mouseOverButton = true;
        }

        return mouseOverButton;
    }

    public void MouseNotOverRelaxedMode() {
        relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when OK is hit and 0 otherwise.
    /// </summary>
    public int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat) {
        int whichButton = 0;

        if (relaxedModeOK == pogodjeniObjekat) {
            whichButton = 1;
        }

        return whichButton;
    }

    public void SetTimeOfAnimationRelaxedModeToZero() {
        timeOfAnimationRelaxedMode = 0f;
    }
    
    /// <summary>
    /// Fades in the relaxed panel over 0.25 s. It also sets every UI Image under
    /// slikaZaLevelTimedRelaxedMode to grey level and alpha c, looking them up again on each call
    /// and storing them in images.
    /// </summary>
    public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool fadeInTaken = false;

        timeOfAnimationRelaxedMode += Time.deltaTime;
        float c = timeOfAnimationRelaxedMode / UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE;
        if (c > 1) {
            c = 1;
        }
        float alpha = c;

        if (timeOfAnimationRelaxedMode > UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE) {
            fadeInTaken = true;
        }

        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);

        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images) {
            image.color = new Color(c, c, c, alpha);
        }
        // meni
        float d = zavrsniColorNaslov.r * c;
        float e = zavrsniColorNaslov.g * c;
        float f = zavrsniColorNaslov.b * c;
        float g = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(d, e, f, g);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            d = zavrsniKolorText.r * c;
            e = zavrsniKolorText.g * c;
            f = zavrsniKolorText.b * c;
            g = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(d, e, f, g);
        }

        return fadeInTaken;
    }

    /// <summary>
    /// Mirror fade-out, which also darkens every Image under the relaxed container.
    /// </summary>
    public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool fadeOutTaken = false;

        timeOfAnimationRelaxedMode += Time.deltaTime;
        float c = 1f - timeOfAnimationRelaxedMode / UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE;
        if (c < 0) {
            c = 0;
        }
        float alpha = c;

        if (timeOfAnimationRelaxedMode > UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE) {
            fadeOutTaken = true;
        }

        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);

        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images) {
            image.color = new Color(c, c, c, alpha);
        }

        // meni
        float d = zavrsniColorNaslov.r * c;
        float e = zavrsniColorNaslov.g * c;
        float f = zavrsniColorNaslov.b * c;
        float g = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(d, e, f, g);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            d = zavrsniKolorText.r * c;
            e = zavrsniKolorText.g * c;
            f = zavrsniKolorText.b * c;
            g = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(d, e, f, g);
        }

        return fadeOutTaken;
    }

    /// <summary>
    /// Shows the relaxed panel, the toggle container and the menu, and places the title plus five
    /// body rows, the fifth shifted 60 units right. It needs at least ten strings.
    /// </summary>
    public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText) {
        relaxedModePozadina.SetActive(true);
        relaxedModeOK.SetActive(true);
        slikaZaLevelTimedRelaxedMode.SetActive(true);

        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].text = stringoviRelaxedMode[i];
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        textUMeniju[0].transform.localPosition = new Vector3(RELAXED_MODE_NASLOV_KOORDINATA_X, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1);
        textUMeniju[1].transform.localPosition = new Vector3(RELAXED_MODE_PRVI_RED_KOORDINATA_X, RELAXED_MODE_PRVI_RED_KOORDINATA_Y, 1);
        textUMeniju[2].transform.localPosition = new Vector3(RELAXED_MODE_DRUGI_RED_KOORDINATA_X, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y, 1);
        textUMeniju[3].transform.localPosition = new Vector3(RELAXED_MODE_TRECI_RED_KOORDINATA_X, RELAXED_MODE_TRECI_RED_KOORDINATA_Y, 1);
        textUMeniju[4].transform.localPosition = new Vector3(RELAXED_MODE_CETVRTI_RED_KOORDINATA_X, RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y, 1);
        textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, RELAXED_MODE_PETI_RED_KOORDINATA_Y, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1);
    }

    /// <summary>
    /// Hides the relaxed panel, the toggle container and the shared menu container.
    /// </summary>
    public void DeaktivirajRelaxedMode() {
        relaxedModePozadina.SetActive(false);
        relaxedModeOK.SetActive(false);
        slikaZaLevelTimedRelaxedMode.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Zeroes the relaxed panel, every Image under its container and the menu text before a
    /// fade-in.
    /// </summary>
    public void ZatamniRelaxedMode() {
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image image in images) {
            image.color = new Color(0f, 0f, 0f, 0f);
        }

        // meni
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }
    
    /// <summary>
    /// Copies the toggle into the mode field, on = 1 and off = 0, but only while the toggle
    /// script's submitted flag is true; otherwise the field keeps its value.
    /// UpisiUFilePromenuModaTimedRelaxedMode persists the result.
    /// </summary>
    public void CurrentPlayerTimedRelaxedModeUpdate() {
        if (levelTimedRelaxedModeScript.submitted) {        
            if (levelTimedRelaxedModeToggle.isOn) {
                currentPlayerTimedRelaxedMode = 1;
            }
            else {
                currentPlayerTimedRelaxedMode = 0;
            }
        }        
    }

    /// <summary>
    /// Hover for the skip panel: hitting Skip or Resume lights that button and resets the other.
    /// </summary>
    public bool MouseOverSkip(GameObject pogodjeniObjekat) {
        bool mouseOverButton = false;

        if (skipSkip == pogodjeniObjekat) {
            skipSkip.GetComponent<SpriteRenderer>().sprite = mustraSkipSkip[1].GetComponent<SpriteRenderer>().sprite;
            skipResume.GetComponent<SpriteRenderer>().sprite = mustraSkipResume[0].GetComponent<SpriteRenderer>().sprite;
            mouseOverButton = true;
        }
        if (skipResume == pogodjeniObjekat) {
            skipSkip.GetComponent<SpriteRenderer>().sprite = mustraSkipSkip[0].GetComponent<SpriteRenderer>().sprite;
            skipResume.GetComponent<SpriteRenderer>().sprite = mustraSkipResume[1].GetComponent<SpriteRenderer>().sprite;
            mouseOverButton = true;
        }

        return mouseOverButton;
    }

    public void MouseNotOverSkip() {
        skipSkip.GetComponent<SpriteRenderer>().sprite = mustraSkipSkip[0].GetComponent<SpriteRenderer>().sprite;
        skipResume.GetComponent<SpriteRenderer>().sprite = mustraSkipResume[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 for Skip, 2 for Resume and 0 for anything else.
    /// </summary>
    public int PritisnutoDugmeSkip(GameObject pogodjeniObjekat) {
        int whichButton = 0;

        if (skipSkip == pogodjeniObjekat) {
            whichButton = 1;
        }
        if (skipResume == pogodjeniObjekat) {
            whichButton = 2;
        }

        return whichButton;
    }

    public void SetTimeOfAnimationSkipToZero() {
        timeOfAnimationSkip = 0f;
    }

    /// <summary>
    /// Fades the skip panel in over 0.25 s in the same way as the other panels.
    /// </summary>
    public bool LevelFadeInSkip(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool fadeInTaken = false;

        timeOfAnimationSkip += Time.deltaTime;
        float c = timeOfAnimationSkip / UKUPNO_VREME_TRAJANJA_ANIMACIJE_SKIP;
        if (c > 1) {
            c = 1;
        }
        float alpha = c;

        if (timeOfAnimationSkip > UKUPNO_VREME_TRAJANJA_ANIMACIJE_SKIP) {
            fadeInTaken = true;
        }

        skipPozadina.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        skipSkip.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        skipResume.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);

        // meni
        float d = zavrsniColorNaslov.r * c;
        float e = zavrsniColorNaslov.g * c;
        float f = zavrsniColorNaslov.b * c;
        float g = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(d, e, f, g);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            d = zavrsniKolorText.r * c;
            e = zavrsniKolorText.g * c;
            f = zavrsniKolorText.b * c;
            g = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(d, e, f, g);
        }

        return fadeInTaken;
    }

    /// <summary>
    /// Mirror fade-out of the skip panel.
    /// </summary>
    public bool LevelFadeOutSkip(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool fadeOutTaken = false;

        timeOfAnimationSkip += Time.deltaTime;
        float c = 1f - timeOfAnimationSkip / UKUPNO_VREME_TRAJANJA_ANIMACIJE_SKIP;
        if (c < 0) {
            c = 0;
        }
        float alpha = c;

        if (timeOfAnimationSkip > UKUPNO_VREME_TRAJANJA_ANIMACIJE_SKIP) {
            fadeOutTaken = true;
        }

        skipPozadina.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        skipSkip.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        skipResume.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);

        // meni
        float d = zavrsniColorNaslov.r * c;
        float e = zavrsniColorNaslov.g * c;
        float f = zavrsniColorNaslov.b * c;
        float g = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(d, e, f, g);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            d = zavrsniKolorText.r * c;
            e = zavrsniKolorText.g * c;
            f = zavrsniKolorText.b * c;
            g = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(d, e, f, g);
        }

        return fadeOutTaken;
    }

    /// <summary>
    /// Shows the skip panel, fills the ten menu lines from the array and places the title plus
    /// three body rows; it needs at least ten strings.
    /// </summary>
    public void AktivirajSkip(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText) {
        skipPozadina.SetActive(true);
        skipSkip.SetActive(true);
        skipResume.SetActive(true);

        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].text = stringoviZaTimesUp[i];
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        textUMeniju[0].transform.localPosition = new Vector3(SKIP_MENI_NASLOV_KOORDINATA_X, SKIP_MENI_NASLOV_KOORDINATA_Y, 1);
        textUMeniju[1].transform.localPosition = new Vector3(SKIP_MENI_PRVI_RED_KOORDINATA_X, SKIP_MENI_PRVI_RED_KOORDINATA_Y, 1);
        textUMeniju[2].transform.localPosition = new Vector3(SKIP_MENI_DRUGI_RED_KOORDINATA_X, SKIP_MENI_DRUGI_RED_KOORDINATA_Y, 1);
        textUMeniju[3].transform.localPosition = new Vector3(SKIP_MENI_TRECI_RED_KOORDINATA_X, SKIP_MENI_TRECI_RED_KOORDINATA_Y, 1);
        textUMeniju[4].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1);
    }

    /// <summary>
    /// Hides the skip panel's sprites and the shared menu container.
    /// </summary>
    public void DeaktivirajSkip() {
        skipPozadina.SetActive(false);
        skipSkip.SetActive(false);
        skipResume.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Zeroes the skip panel and the menu text to transparent black before a fade-in.
    /// </summary>
    public void ZatamniSkip() {
        skipPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        skipSkip.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        skipResume.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        // meni
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }
    
    /// <summary>
    /// Rewrites only offset 37 of the player file, with '0' or '1' from the mode field, and copies
    /// every other character. The file must be at least 38 characters long. It also sets
    /// activePlayerIndex.
    /// </summary>
    public void UpisiUFilePromenuModaTimedRelaxedMode(int index) {
        activePlayerIndex = index;

        docpath = Application.persistentDataPath;
        string textZaUpis = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        string textZaRead = string.Empty;

        for (int i = 0; i < 37; i++) {
            textZaRead += textZaUpis[i];
        }
        if (currentPlayerTimedRelaxedMode == 0) {
            textZaRead += '0';
        }
        else {
            textZaRead += '1';
        }
        for (int i = 38; i < textZaUpis.Length; i++) {
            textZaRead += textZaUpis[i];
        }

        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", textZaRead);
    }

    /// <summary>
    /// Above 999 it rebuilds the score text as thousands + separator + three digits, which keeps
    /// zeros after the separator: 12345 becomes "12" + separator + "345", and 1005 becomes "1" +
    /// separator + "005". At 999 or below it leaves whatever text the caller already set.
    /// </summary>
    public void LokalizujPrikazTextScore(int brojPoena) {
        if (brojPoena > 999) {
            int ch1 = brojPoena / 1000;
            brojPoena %= 1000;
            int ch2 = brojPoena / 100;
            brojPoena %= 100;
            int ch3 = brojPoena / 10;
            brojPoena %= 10;
            int ch4 = brojPoena;
            textScore.text = Convert.ToString(ch1) + stringZaLokalizacijuHiljada + Convert.ToString(ch2) + Convert.ToString(ch3) + Convert.ToString(ch4);
        }
    }

    /// <summary>
    /// Applies the same separator formatting to textLevelCompleted; values of 999 or less keep the
    /// caller's plain text.
    /// </summary>
    public void LokalizujPrikazTextLevelCompleted(int brojPoena) {
        if (brojPoena > 999) {
            int ch1 = brojPoena / 1000;
            brojPoena %= 1000;
            int ch2 = brojPoena / 100;
            brojPoena %= 100;
            int ch3 = brojPoena / 10;
            brojPoena %= 10;
            int ch4 = brojPoena;
            textLevelCompleted.text = Convert.ToString(ch1) + stringZaLokalizacijuHiljada + Convert.ToString(ch2) + Convert.ToString(ch3) + Convert.ToString(ch4);
        }
    }

    /// <summary>
    /// Checks the flag at offset 11 of the player file: '0' returns false and any other character
    /// returns true. It also sets activePlayerIndex.
    /// </summary>
    public bool ObjasnjenoUputstvoZaPrviNivo(int index) {
        bool result = false;
        activePlayerIndex = index;

        docpath = Application.persistentDataPath;
        string textZaRead = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

        if (textZaRead[11] == '0') {
            result = false;
        }
        else {
            result = true;
        }
         
        return result;
    }

    /// <summary>
    /// Hover for the OK button of the first-level explanation panel.
    /// </summary>
    public bool MouseOverObjasnjenjePrviNivo(GameObject pogodjeniObjekat) {
        bool mouseOverButton = false;

        if (objasnjenjePrviNivoOK == pogodjeniObjekat) {
            objasnjenjePrviNivoOK.GetComponent<SpriteRenderer>().sprite = mustraObjasnjenjePrviNivoOK[1].GetComponent<SpriteRenderer>().sprite;
            mouseOverButton = true;
        }

        return mouseOverButton;
    }

    public void MouseNotOverObjasnjenjePrviNivo() {
        objasnjenjePrviNivoOK.GetComponent<SpriteRenderer>().sprite = mustraObjasnjenjePrviNivoOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when OK is hit and 0 otherwise.
    /// </summary>
    public int PritisnutoDugmeObjasnjenjePrviNivo(GameObject pogodjeniObjekat) {
        int whichButton = 0;

        if (objasnjenjePrviNivoOK == pogodjeniObjekat) {
            whichButton = 1;
        }

        return whichButton;
    }

    public void SetTimeOfAnimationObjasnjenjePrviNivoToZero() {
        timeOfAnimationObjasnjenjePrviNivo = 0f;
    }

    /// <summary>
    /// Fades the explanation panel in, including its picture, over 0.25 s.
    /// </summary>
    public bool LevelFadeInObjasnjenjePrviNivo(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool fadeInTaken = false;

        timeOfAnimationObjasnjenjePrviNivo += Time.deltaTime;
        float c = timeOfAnimationObjasnjenjePrviNivo / UKUPNO_VREME_TRAJANJA_ANIMACIJE_OBJASNJENJE_PRVI_NIVO;
        if (c > 1) {
            c = 1;
        }
        float alpha = c;

        if (timeOfAnimationObjasnjenjePrviNivo > UKUPNO_VREME_TRAJANJA_ANIMACIJE_OBJASNJENJE_PRVI_NIVO) {
            fadeInTaken = true;
        }

        objasnjenjePrviNivoPozadina.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        objasnjenjePrviNivoSlicica.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        objasnjenjePrviNivoOK.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);

        // meni
        float d = zavrsniColorNaslov.r * c;
        float e = zavrsniColorNaslov.g * c;
        float f = zavrsniColorNaslov.b * c;
        float g = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(d, e, f, g);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            d = zavrsniKolorText.r * c;
            e = zavrsniKolorText.g * c;
            f = zavrsniKolorText.b * c;
            g = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(d, e, f, g);
        }

        return fadeInTaken;
    }

    /// <summary>
    /// Mirror fade-out of the explanation panel and its picture.
    /// </summary>
    public bool LevelFadeOutObjasnjenjePrviNivo(Color zavrsniColorNaslov, Color zavrsniKolorText) {
        bool fadeOutTaken = false;

        timeOfAnimationObjasnjenjePrviNivo += Time.deltaTime;
        float c = 1f - timeOfAnimationObjasnjenjePrviNivo / UKUPNO_VREME_TRAJANJA_ANIMACIJE_OBJASNJENJE_PRVI_NIVO;
        if (c < 0) {
            c = 0;
        }
        float alpha = c;

        if (timeOfAnimationObjasnjenjePrviNivo > UKUPNO_VREME_TRAJANJA_ANIMACIJE_OBJASNJENJE_PRVI_NIVO) {
            fadeOutTaken = true;
        }

        objasnjenjePrviNivoPozadina.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        objasnjenjePrviNivoSlicica.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);
        objasnjenjePrviNivoOK.GetComponent<Renderer>().material.color = new Color(c, c, c, alpha);

        // meni
        float d = zavrsniColorNaslov.r * c;
        float e = zavrsniColorNaslov.g * c;
        float f = zavrsniColorNaslov.b * c;
        float g = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(d, e, f, g);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            d = zavrsniKolorText.r * c;
            e = zavrsniKolorText.g * c;
            f = zavrsniKolorText.b * c;
            g = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(d, e, f, g);
        }

        return fadeOutTaken;
    }
    /// <summary>
    /// Shows the explanation panel and its picture and places the title and two body lines below
    /// the picture; it needs at least ten strings.
    /// </summary>
    public void AktivirajObjasnjenjePrviNivo(string[] stringoviZaObjasnjenjePrviNivo, int fontSizeNaslov, int fontSizeText) {
        objasnjenjePrviNivoPozadina.SetActive(true);
        objasnjenjePrviNivoSlicica.SetActive(true);
        objasnjenjePrviNivoOK.SetActive(true);

        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].text = stringoviZaObjasnjenjePrviNivo[i];
            if (i == 0) {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        textUMeniju[0].transform.localPosition = new Vector3(OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_Y, 1);
        textUMeniju[1].transform.localPosition = new Vector3(OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_Y, 1);
        textUMeniju[2].transform.localPosition = new Vector3(OBJASNJENJE_PRVI_NIVO_DRUGI_RED_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_DRUGI_RED_KOORDINATA_Y, 1);
        textUMeniju[3].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[4].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1);
    }


    /// <summary>
    /// Hides the explanation sprites and the shared menu container.
    /// </summary>
    public void DeaktivirajObjasnjenjePrviNivo() {
        objasnjenjePrviNivoPozadina.SetActive(false);
        objasnjenjePrviNivoSlicica.SetActive(false);
        objasnjenjePrviNivoOK.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Zeroes the explanation sprites and the menu text to transparent black before a fade-in.
    /// </summary>
    public void ZatamniObjasnjenjePrviNivo() {
        objasnjenjePrviNivoPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        objasnjenjePrviNivoSlicica.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        objasnjenjePrviNivoOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        // meni
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Stores '1' at offset 11 of the player file, so ObjasnjenoUputstvoZaPrviNivo returns true
    /// from then on. Characters 0 to 10 and everything from 12 onward are copied unchanged.
    /// </summary>
    public void PostaviUFajluDaJeObjasnjenPrviNivo(int index) {
        activePlayerIndex = index;

        docpath = Application.persistentDataPath;
        string textZaUpis = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        string textZaRead = string.Empty;

        textZaRead += textZaUpis[0];
        textZaRead += textZaUpis[1];
        textZaRead += textZaUpis[2];
        textZaRead += textZaUpis[3];
        textZaRead += textZaUpis[4];
        textZaRead += textZaUpis[5];
        textZaRead += textZaUpis[6];
        textZaRead += textZaUpis[7];
        textZaRead += textZaUpis[8];
        textZaRead += textZaUpis[9];
        textZaRead += textZaUpis[10];
        textZaRead += '1';
        for (int i = 12; i < textZaUpis.Length; i++) {
            textZaRead += textZaUpis[i];
        }

        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", textZaRead);
    }
}
