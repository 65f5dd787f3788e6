/*
 * Runs one level of a drag-and-drop picture puzzle. Twenty-four pieces start at scattered
 * positions, the pointer drags them, and each one snaps into a fixed target slot when dropped
 * close enough, adding 100 points. The class does no scheduling of its own. InitLevel must run
 * before anything that touches the spawned objects, and LevelAktiviraj starts or resumes a
 * session. The Animiraj, Smanjuj and FadeIn/FadeOut methods each advance by Time.deltaTime once
 * per call, so they have to be called once per frame. Every overlay dialog borrows the same ten
 * Text rows in textUMeniju, so two dialogs shown together would overwrite each other's text.
 * Progress, best scores, stars, the timed/relaxed flag and every piece position are stored as
 * decimal digit characters at fixed offsets in a per-player text file under
 * Application.persistentDataPath, and each save rewrites the whole file.
 */
using UnityEngine;
using System.IO;
using System;
using UnityEngine.UI;



/// <summary>
/// A MonoBehaviour whose state lives entirely in plain instance fields. Every visible object is
/// either an instantiated copy of a mustra prefab or a scene UI object assigned in the inspector.
/// The instantiated copies are created once and afterwards only shown, hidden, moved or recolored.
/// </summary>
public class MiniGame02 : MonoBehaviour, IMiniGame, IMiniGameObjasnjenjePrviNivo
{
	/// <summary>
	/// Level number. The save methods match brojLevela - 1 against per-level indices 0 to 119, so
	/// it selects this level's star digit at offset 300 + brojLevela - 1 and its score record at
	/// 1000 + 10 * (brojLevela - 1). PostaviBrojLevelaIOstaleParametre overwrites it.
	/// </summary>
	public int brojLevela = 4;
	/// <summary>
	/// Static, so it is shared across every instance. Each file method reassigns it from
	/// Application.persistentDataPath before building the path Player&lt;N&gt;.text.
	/// </summary>
	public static string docpath;
	private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
	public GameObject slikaZaOstaleTextoveULevelu;
	public Text textScore;
	public Text textTime;
	public GameObject slikaZaTextLevelCompleted;
	public Text textLevelCompleted;
	public GameObject slikaZaMenijeULevelu;
	/// <summary>
	/// Ten shared Text rows used by every overlay dialog. Row 0 is the title and rows 1 to 9 are
	/// body lines. Each Aktiviraj method overwrites their text, font size and position, and the
	/// fade methods color row 0 and rows 1 to 9 separately.
	/// </summary>
	public Text[] textUMeniju = new Text[10];
	public Image[] images;
	private RaycastHit2D[] hits;
	/// <summary>
	/// Zero-based player slot. The save file name uses activePlayerIndex + 1, so slot 0 reads
	/// Player1.text. A player index has to be supplied, by ProslediIndexAktivnogIgraca or by a
	/// method taking one, before the file methods run.
	/// </summary>
	private int activePlayerIndex = -1;
	/// <summary>
	/// Which picture the pieces show. Piece i takes its sprite from mustraMiniGameElementi[24 *
	/// redniBrojMiniGame + i].
	/// </summary>
	public int redniBrojMiniGame;

	/// <summary>
	/// Camera view in world units. AzurirajDaJeOtpustenoDugme clamps a dropped piece to half these
	/// sizes, 576 vertically and 1024 horizontally, plus OFFSET_ELEMENTA_VAN_EKRANA.
	/// </summary>
	private const int VISINA_KAMERE = 1152;
	private const int SIRINA_KAMERE = 2048;
	/// <summary>
	/// Seconds allowed in timed mode. PostaviBrojLevelaIOstaleParametre replaces it per level, and
	/// a finished or skipped level saves this full value as the stored time.
	/// </summary>
	private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 600;
	/// <summary>
	/// Number of per-level slots in the save file: 120 star digits starting at offset 300 and 120
	/// ten-character score records starting at offset 1000.
	/// </summary>
	private const int UKUPAN_BROJ_NIVOA = 120;
	private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
	/// <summary>
	/// Inserted between the thousands and the last three digits by the two Lokaliz methods, so 4375
	/// displays as 4, this string, then 375.
	/// </summary>
	public string stringZaLokalizacijuHiljada;

	/// <summary>
	/// Prefix written in front of the MM:SS countdown in the time display.
	/// </summary>
	public string stringTimeDveTacke;
	/// <summary>
	/// Shown in place of the countdown when currentPlayerTimedRelaxedMode is 1.
	/// </summary>
	public string stringRELAXED;
	private const int POZADINA_KOORDINATA_X = 0;
	private const int POZADINA_KOORDINATA_Y = 0;
	private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
	private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;
	private const int SCORE_KOORDINATA_X = -889;
	private const int SCORE_KOORDINATA_Y = 544;
	private const int TIME_KOORDINATA_X = 889;
	private const int TIME_KOORDINATA_Y = 544;
	private const int SKIP_KOORDINATA_X = 0;
	private const int SKIP_KOORDINATA_Y = 544;
	private const int KRAJNJA_KOORDINATA_X_PRIKAZ_POENA = -889;
	private const int KRAJNJA_KOORDINATA_Y_PRIKAZ_POENA = 524;
	/// <summary>
	/// Running score. It is loaded from offsets 26 to 32 when resuming. When the level-finished
	/// tally completes, it is replaced by the final total including the time bonus.
	/// </summary>
	public int currentPlayerBrojPoena;
	/// <summary>
	/// Whole seconds left, the truncated copy of currentPlayerFloatPreostaloVreme. It is saved as
	/// MMSS at offsets 33 to 36 and read back the same way.
	/// </summary>
	public int currentPlayerPreostaloVreme;
	/// <summary>
	/// Fractional countdown, so per-frame subtraction of Time.deltaTime is not lost to integer
	/// truncation. Sixty frames of 0.016 s remove 0.96 s here, although each frame alone would
	/// round to nothing.
	/// </summary>
	private float currentPlayerFloatPreostaloVreme;
	private const float TOTAL_TIME_OF_ANIMATION = 0.25f;
	/// <summary>
	/// 0 selects timed mode, with a countdown and a time bonus at the end; 1 selects relaxed mode.
	/// It is stored in the save file at offset 37 as the character 0 or 1.
	/// </summary>
	public int currentPlayerTimedRelaxedMode;
	/// <summary>
	/// Stars earned on this level. At a finish it is written to the level's star digit only when it
	/// beats the stored value.
	/// </summary>
	private int currentPlayerOsvojenBrojZvezdica;
	/// <summary>
	/// Stars reached during the level-finished tally, raised to 1, 2 or 3 as each threshold is
	/// crossed and copied to currentPlayerOsvojenBrojZvezdica when the tally ends.
	/// </summary>
	private int brojZvezdica;
	private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
	/// <summary>
	/// Shared clock for LevelFadeIn and LevelFadeOut. SetTimeOfAnimationFadeInToZero has to reset
	/// it between the two, or the second one reports done on its first frame.
	/// </summary>
	private float timeOfAnimationFadeIn;
	private const int BROJ_KOLONA = 6;
	private const int BROJ_REDOVA = 4;
	private const int BROJ_ELEMENATA = 24;
	/// <summary>
	/// Per-piece sprite sorting order. A fresh layout uses the even values 2, 4, ..., 48, so each
	/// shadow fits at order - 1 directly under its piece. The dragged piece moves to 48 and a
	/// snapped piece drops to 0. Each value is saved as two digits.
	/// </summary>
	private int[] redosledSortiranjaElemenata = new int[BROJ_ELEMENATA];
	/// <summary>
	/// Indices of unsolved pieces under the pointer at press time.
	/// AzurirajIznadKojihElemenataJePritisnutoDugme fills them from slot 0 and
	/// ukupanBrojElemenataIznadKojihJePritisnutoDugme counts them. Unused slots hold -1 after each
	/// reset.
	/// </summary>
	private int[] indexiElemenataIznadKojihJePritisnutoDugme = new int[BROJ_ELEMENATA];
	/// <summary>
	/// The piece being dragged, or -1. It is meaningful only while aktivniElementPostoji is true.
	/// </summary>
	private int indexAktivnogElementa;
	private bool aktivniElementPostoji;
	private int ukupanBrojElemenataIznadKojihJePritisnutoDugme;
	/// <summary>
	/// Target slot of each piece in layout coordinates, with y growing downward.
	/// PreracunajPozicijeElemenata converts them into world-space targets.
	/// </summary>
	private float[] RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X = new float[BROJ_ELEMENATA];
	private float[] RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y = new float[BROJ_ELEMENATA];
	/// <summary>
	/// Offsets that carry the layout into world space: target x = relative x - 140, and target y =
	/// 270 - relative y.
	/// </summary>
	private const float POMERAJ_X_U_ODNOSU_NA_RELATIVNU_POZICIJU = -140f;
	private const float POMERAJ_Y_U_ODNOSU_NA_RELATIVNU_POZICIJU = 270f;
	/// <summary>
	/// Resting shadow offset. A dragged piece uses the larger 10, -10 offset below instead, so its
	/// shadow sits further away while it moves.
	/// </summary>
	private const float POMERAJ_SENKE_X_KOORDINATA = 5f;
	private const float POMERAJ_SENKE_Y_KOORDINATA = -5f;
	private const float POMERAJ_SENKE_AKTIVAN_ELEMENT_X_KOORDINATA = 10f;
	private const float POMERAJ_SENKE_AKTIVAN_ELEMENT_Y_KOORDINATA = -10f;
	/// <summary>
	/// Z used for pieces, shadows and popups alike. They are layered by sortingOrder rather than by
	/// depth.
	/// </summary>
	private const float POMERAJ_Z_KOORDINATE = 1.0f;
	/// <summary>
	/// Current world positions of the pieces. They are written by the scatter layout, by the save
	/// file or by dragging, and saved with one decimal.
	/// </summary>
	private float[] trenutnaPozicijaXElementa = new float[BROJ_ELEMENATA];
	private float[] trenutnaPozicijaYElementa = new float[BROJ_ELEMENATA];
	/// <summary>
	/// World-space target slots computed by PreracunajPozicijeElemenata. They stay fixed for the
	/// level.
	/// </summary>
	private float[] krajnjaPozicijaXElementa = new float[BROJ_ELEMENATA];
	private float[] krajnjaPozicijaYElementa = new float[BROJ_ELEMENATA];
	/// <summary>
	/// True once a piece has snapped. A solved piece cannot be picked up again, and the level
	/// counts as complete when all 24 flags are true.
	/// </summary>
	private bool[] elementJeResen = new bool[BROJ_ELEMENATA];
	/// <summary>
	/// Snap radius. A dropped piece snaps only when both axis distances, truncated to int, are
	/// below 22, so 21.9 snaps and 22.0 does not.
	/// </summary>
	private int APSOLUTNA_GRESKA_POSTAVLJANJA = 22;
	/// <summary>
	/// World-space pointer positions for this drag frame and the previous one. Their difference
	/// moves the active piece.
	/// </summary>
	private float mousePosX;
	private float mousePosY;
	private float oldMousePosX;
	private float oldMousePosY;
	private float deltaMousePosX;
	private float deltaMousePosY;
	/// <summary>
	/// Margin allowed beyond the camera edge when a dropped piece is clamped back into view.
	/// </summary>
	private int OFFSET_ELEMENTA_VAN_EKRANA;
	private const int SCORE_VELICINA_FONTA = 40;
	private const int TIME_VELICINA_FONTA = 40;
	private const int SCORE_TEXT_POMERAJ_X = 190;
	private const int SCORE_TEXT_POMERAJ_Y = 53;
	private const int TIME_TEXT_POMERAJ_X = 110;
	private const int TIME_TEXT_POMERAJ_Y = 53;
	/// <summary>
	/// Length of the score pulse that follows a snap.
	/// </summary>
	private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
	/// <summary>
	/// Length of the +points popup rise and fade.
	/// </summary>
	private const float UKUPNO_VREME_ANIMIRANJA_POEN = 1.0f;
	/// <summary>
	/// True while at least one point popup is running. AnimirajPoene recomputes it after each step.
	/// </summary>
	public bool animiranjePoena;
	/// <summary>
	/// True while the score text is pulsing. A new snap during a pulse does not restart it.
	/// </summary>
	public bool animiranjeScore;
	private float timeOfAnimationScore;
	/// <summary>
	/// Popup start and end per piece. Each popup starts at its piece's target slot and ends 20
	/// units higher.
	/// </summary>
	private float[] pocetnaPozicijaXPoen = new float[BROJ_ELEMENATA];
	private float[] pocetnaPozicijaYPoen = new float[BROJ_ELEMENATA];
	private float[] krajnjaPozicijaYPoen = new float[BROJ_ELEMENATA];
	private float[] trenutnaPozicijaYPoen = new float[BROJ_ELEMENATA];
	private const float UKUPAN_POMERAJ_POENA = 20.0f;
	public GameObject mustraPrikazPoena;
	private float[] timeOfAnimationPoeni = new float[BROJ_ELEMENATA];
	private bool[] animacijaUTokuPoeni = new bool[BROJ_ELEMENATA];
	private GameObject pozadina;
	private GameObject backToMainMenu;
	private GameObject score;
	private GameObject time;
	private GameObject skip;
	/// <summary>
	/// One popup object per piece, so pieces snapped in quick succession each show their own
	/// +points animation at the same time.
	/// </summary>
	private GameObject[] prikazPoena = new GameObject[BROJ_ELEMENATA];
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0.0f;
	private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0.0f;
	private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135.0f;
	private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160.0f;
	private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135.0f;
	private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160.0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0.0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150.0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0.0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = +30.0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;
	private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30.0f;
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
	/// <summary>
	/// Each dialog below keeps its own animation clock, reset by its SetTimeOfAnimation...ToZero
	/// method, and its own sprites, instantiated once in GamePlayUcitaj.
	/// </summary>
	private float timeOfAnimationLeaveCurrentLevel;
	private GameObject leaveCurrentLevelPozadina;
	private GameObject leaveCurrentLevelYes;
	private GameObject leaveCurrentLevelNo;
	private const float TIMES_UP_POZADINA_KOORDINATA_X = 0.0f;
	private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0.0f;
	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0.0f;
	private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -170.0f;
	private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0.0f;
	private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 180.0f;
	private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0.0f;
	private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = +60.0f;
	private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;
	private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = -20.0f;
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;
	private float timeOfAnimationTimesUp;
	private GameObject timesUpPozadina;
	private GameObject timesUpTryAgain;
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0.0f;
	private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0.0f;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0.0f;
	private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190.0f;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0.0f;
	private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200.0f;
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160.0f;
	private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115.0f;
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
	private float timeOfAnimationLevelFinished;
	private GameObject levelFinishedPozadina;
	private GameObject levelFinishedContinue;
	private const float WATCH_OUT_POZADINA_KOORDINATA_X = 657.0f;
	private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50.0f;
	private const float WATCH_OUT_OK_KOORDINATA_X = 657.0f;
	private const float WATCH_OUT_OK_KOORDINATA_Y = -140.0f;
	/// <summary>
	/// The arrow sits at 889, 420, the same x as the time display at 889, 544. It bobs vertically
	/// around that point.
	/// </summary>
	private const float WATCH_OUT_STRELICA_KOORDINATA_X = 889.0f;
	private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420.0f;
	/// <summary>
	/// Angular speed of the bob. The arrow's y is 420 + 20 * sin(10 * t), so one full cycle takes
	/// about 0.63 s.
	/// </summary>
	private const float WATCH_OUT_BRZINA_STRELICE = 10.0f;
	private const float AMPLITUDA_STRELICE = 20.0f;
	private float trenutnaPozicijaXWatchOutStrelica;
	private float trenutnaPozicijaYWatchOutStrelica;
	/// <summary>
	/// Arrow clock, advanced by both watch-out fade methods and by AnimirajStrelicuWatchOut, so the
	/// bob continues without a jump from one to the next.
	/// </summary>
	private float timeOfAnimationStrelica;
	private const float WATCH_OUT_NASLOV_KOORDINATA_X = 657.0f;
	private const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240.0f;
	private const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 657.0f;
	private const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 140.0f;
	private const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 657.0f;
	private const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 60.0f;
	private const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 657.0f;
	private const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 0.0f;
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;
	private float timeOfAnimationWatchOut;
	private GameObject watchOutPozadina;
	private GameObject watchOutOK;
	private GameObject watchOutStrelica;
	/// <summary>
	/// Public flag that LevelAktiviraj clears each time a level starts.
	/// </summary>
	public bool watchOutJeAktiviran;
	private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 587.0f;
	private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50.0f;
	private const float RELAXED_MODE_OK_KOORDINATA_X = 587.0f;
	private const float RELAXED_MODE_OK_KOORDINATA_Y = -200.0f;
	private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 487.0f;
	private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -120.0f;
	private const float RELAXED_MODE_NASLOV_KOORDINATA_X = 587.0f;
	private const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290.0f;
	private const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 587.0f;
	private const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200.0f;
	private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 587.0f;
	private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140.0f;
	private const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 587.0f;
	private const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60.0f;
	private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 587.0f;
	private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0.0f;
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 647.0f;
	private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80.0f;
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;
	private float timeOfAnimationRelaxedMode;
	private GameObject relaxedModePozadina;
	private GameObject relaxedModeOK;
	private const float SKIP_POZADINA_KOORDINATA_X = 0.0f;
	private const float SKIP_POZADINA_KOORDINATA_Y = 0.0f;
	private const float SKIP_SKIP_KOORDINATA_X = 0.0f;
	private const float SKIP_SKIP_KOORDINATA_Y = -100.0f;
	private const float SKIP_RESUME_KOORDINATA_X = 0.0f;
	private const float SKIP_RESUME_KOORDINATA_Y = -220.0f;
	private const float SKIP_MENI_NASLOV_KOORDINATA_X = 0.0f;
	private const float SKIP_MENI_NASLOV_KOORDINATA_Y = 220.0f;
	private const float SKIP_MENI_PRVI_RED_KOORDINATA_X = 0.0f;
	private const float SKIP_MENI_PRVI_RED_KOORDINATA_Y = 130.0f;
	private const float SKIP_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;
	private const float SKIP_MENI_DRUGI_RED_KOORDINATA_Y = 70.0f;
	private const float SKIP_MENI_TRECI_RED_KOORDINATA_X = 0.0f;
	private const float SKIP_MENI_TRECI_RED_KOORDINATA_Y = 10.0f;
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_SKIP = 0.25f;
	private float timeOfAnimationSkip;
	private GameObject skipPozadina;
	private GameObject skipSkip;
	private GameObject skipResume;
	/// <summary>
	/// Scene panel and toggle for choosing timed or relaxed mode. The toggle is synced from
	/// currentPlayerTimedRelaxedMode whenever the mode is loaded, and
	/// CurrentPlayerTimedRelaxedModeUpdate reads it back.
	/// </summary>
	public GameObject slikaZaLevelTimedRelaxedMode;
	public Toggle levelTimedRelaxedModeToggle;
	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;
	/// <summary>
	/// Positions of the three big result stars. GamePlayUcitaj tilts the outer two by +20 and -20
	/// degrees, and flying stars aim at these points.
	/// </summary>
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170.0f;
	private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40.0f;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0.0f;
	private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0.0f;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170.0f;
	private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40.0f;
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130.0f;
	private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115.0f;
	private GameObject zvezdica1Velika;
	private GameObject zvezdica2Velika;
	private GameObject zvezdica3Velika;
	private GameObject zvezdica1VelikaGhost;
	private GameObject zvezdica2VelikaGhost;
	private GameObject zvezdica3VelikaGhost;
	/// <summary>
	/// Flying stars fade linearly from alpha 1 to 0.5 over their flight.
	/// </summary>
	private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
	/// <summary>
	/// Sideways bow of a flying star's path. The offset is 500 * sin(pi * t / 1.5), which is
	/// largest halfway through the flight.
	/// </summary>
	private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500;
	/// <summary>
	/// Flight time of one flying star. It is also the delay before a drained chunk of points joins
	/// the total, so the number rises as the stars land.
	/// </summary>
	private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
	/// <summary>
	/// A new flying star is released every 0.1 s while points are being transferred.
	/// </summary>
	private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
	/// <summary>
	/// Star thresholds on the tallied total. One star needs 2200 on every level; the two- and
	/// three-star values are replaced per level by PostaviBrojLevelaIOstaleParametre.
	/// </summary>
	private const int BROJ_POENA_JEDNA_ZVEZDICA = 2200;
	private int BROJ_POENA_DVE_ZVEZDICE = 4000; //VARIABLE
	private int BROJ_POENA_TRI_ZVEZDICE = 7000; //VARIABLE
	/// <summary>
	/// In timed mode each remaining second is worth 15 points at the end, so 125 s left adds 1875.
	/// </summary>
	private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
	/// <summary>
	/// Transfer speed for the score: 4000 displayed points are drained per second of animation.
	/// </summary>
	private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
	/// <summary>
	/// Transfer speed for time: 400 displayed seconds are drained per second, each converted at 15
	/// points.
	/// </summary>
	private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;
	/// <summary>
	/// Big stars grow from scale 0 to 1.1 while alpha rises from 0.5 to 1, over 0.5 s.
	/// </summary>
	private const float UVECANJE_ZVEZDICE123 = 1.1f;
	private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
	private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;
	private float sizeZvezdice1 = 1.0f;
	private float sizeZvezdice2 = 1.0f;
	private float sizeZvezdice3 = 1.0f;
	private float alphaZvezdice1 = 1.0f;
	private float alphaZvezdice2 = 1.0f;
	private float alphaZvezdice3 = 1.0f;
	/// <summary>
	/// A postavljena flag marks a big star that has finished popping; an animiranje flag marks one
	/// in the middle of popping. SetNaInicijalnoParametreVelikihZvezdica clears both before a new
	/// tally, or the stars keep their previous state.
	/// </summary>
	private bool postavljenaZvezdica1;
	private bool postavljenaZvezdica2;
	private bool postavljenaZvezdica3;
	private bool animiranjeZvezdice1UToku;
	private bool animiranjeZvezdice2UToku;
	private bool animiranjeZvezdice3UToku;
	private float timeOfAnimationZvezdica1;
	private float timeOfAnimationZvezdica2;
	private float timeOfAnimationZvezdica3;
	/// <summary>
	/// Total shown in the level-finished text. It grows as queued chunks arrive, and once nothing
	/// waits it is set to the exact sum of the two parts below.
	/// </summary>
	private int brojPoenaIgracaLevelCompleted;
	/// <summary>
	/// Time bonus part: remaining seconds * 15 in timed mode, 0 in relaxed mode.
	/// </summary>
	private int brojPoenaIgracaLevelCompletedIzTimedMode;
	/// <summary>
	/// Score part: the running score at the end of the level, set the same way in both modes.
	/// </summary>
	private int brojPoenaIgracaLevelCompletedIzRelaxedMode;
	/// <summary>
	/// Points released so far by the transfer. It decides which big star each newly released flying
	/// star targets.
	/// </summary>
	private int ukupanPrebaceniBrojPoena;
	/// <summary>
	/// Score and time as displayed during the transfer. Both count down to 0 while the total counts
	/// up.
	/// </summary>
	private int brojPoenaKojiSePrikazujuUScore;
	private int vremeKojeSePrikazujeUTime;
	private int brojPoenaIgracaIzScore;
	private int brojPoenaIgracaIzTime;
	/// <summary>
	/// Transfer steps wait until at least 0.01 s has accumulated, so several very short frames are
	/// batched into one step.
	/// </summary>
	private const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;
	/// <summary>
	/// Time accumulated since the last processed transfer step. It is reset to 0 after each step.
	/// </summary>
	private float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
	/// <summary>
	/// Number of flying star objects from the score side.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;
	/// <summary>
	/// Index of the newest released score star. The setup releases star 0 itself, so later releases
	/// start at 1.
	/// </summary>
	private int indexPoslednjeIspusteneZvezdiceScore;
	/// <summary>
	/// Next time star to release. It is incremented after use, so time-star releases start at 0.
	/// </summary>
	private int indexPoslednjeIspusteneZvezdiceTime;
	/// <summary>
	/// Flight state for up to 300 score stars. Each star keeps its own target, position, alpha and
	/// clock.
	/// </summary>
	private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -889.0f;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544.0f;
	private float[] alphaZvezdiceIzScore = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	private float[] timeOfAnimationZvezdicaIzScore = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	private bool[] animacijaUTokuScoreLevelCompleted = new bool[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	private bool animiranjeUTokuIzScore;
	private bool animiranjeUTokuIzTime;
	/// <summary>
	/// Number of flying star objects from the time side.
	/// </summary>
	private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;
	/// <summary>
	/// The same flight state for up to 1000 time stars, which start from the time display.
	/// </summary>
	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
	private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
	private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 889.0f;
	private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544.0f;
	private float[] alphaZvezdiceIzTime = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
	private float[] timeOfAnimationZvezdicaIzTime = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
	private bool[] animacijaUTokuTimeLevelCompleted = new bool[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
	/// <summary>
	/// Slots in the pending-points queue. Each transfer step that drains points takes the next
	/// slot, via indexZaCekanje.
	/// </summary>
	private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;
	/// <summary>
	/// Points carried by each queued chunk, added to the total when its wait ends.
	/// </summary>
	private int[] brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	/// <summary>
	/// True while a chunk is still waiting to be added.
	/// </summary>
	private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	/// <summary>
	/// Remaining wait per chunk. It starts at the 1.5 s star flight plus the current step time.
	/// </summary>
	private float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
	private int indexZaCekanje;
	/// <summary>
	/// True while any chunk still waits. The total is fixed to its exact value, and the tally can
	/// end, only once this is false.
	/// </summary>
	private bool cekamoPrikazPoena;
	/// <summary>
	/// Countdown to the next flying star, shared by score stars and time stars.
	/// </summary>
	private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;
	public GameObject mustraPozadina;
	/// <summary>
	/// Piece templates, 24 per picture. GamePlayUcitaj instantiates the first 24, then each piece's
	/// sprite is swapped to picture redniBrojMiniGame.
	/// </summary>
	public GameObject[] mustraMiniGameElementi;
	private GameObject[] miniGameElementi = new GameObject[BROJ_ELEMENATA];
	public GameObject[] mustraMiniGameSenkaElementa;
	private GameObject[] miniGameSenkaElementa = new GameObject[BROJ_ELEMENATA];
	/// <summary>
	/// Button templates hold two sprites: [0] normal and [1] highlighted. The MouseOver and
	/// MouseNotOver methods swap between them.
	/// </summary>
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
	public GameObject mustraZvezdicaVelika;
	public GameObject mustraZvezdicaVelikaGhost;
	public GameObject mustraZvezdicaScore;
	public GameObject mustraZvezdicaTime;
	/// <summary>
	/// Pools of flying stars, instantiated once and toggled with SetActive instead of being created
	/// for each animation.
	/// </summary>
	private GameObject[] zvezdicaScore = new GameObject[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
	private GameObject[] zvezdicaTime = new GameObject[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
	private const float OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_X = 0.0f;
	private const float OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_Y = 0.0f;
	private const float OBJASNJENJE_PRVI_NIVO_SLICICA_KOORDINATA_X = 0.0f;
	private const float OBJASNJENJE_PRVI_NIVO_SLICICA_KOORDINATA_Y = 210.0f;
	private const float OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_X = 0.0f;
	private const float OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_Y = -310.0f;
	private const float OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_X = 0.0f;
	private const float OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_Y = 340.0f;
	private const float OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_X = 0.0f;
	private const float OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_Y = 70.0f;
	private const float OBJASNJENJE_PRVI_NIVO_DRUGI_RED_KOORDINATA_X = 0.0f;
	private const float OBJASNJENJE_PRVI_NIVO_DRUGI_RED_KOORDINATA_Y = 10.0f;
	private const float OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_X = 0.0f;
	private const float OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_Y = -50.0f;
	private const float OBJASNJENJE_PRVI_NIVO_CETVRTI_RED_KOORDINATA_X = 0.0f;
	private const float OBJASNJENJE_PRVI_NIVO_CETVRTI_RED_KOORDINATA_Y = -130.0f;
	private const float OBJASNJENJE_PRVI_NIVO_PETI_RED_KOORDINATA_X = 0.0f;
	private const float OBJASNJENJE_PRVI_NIVO_PETI_RED_KOORDINATA_Y = -190.0f;
	private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_OBJASNJENJE_PRVI_NIVO = 0.25f;
	private float timeOfAnimationObjasnjenjePrviNivo;
	public bool objasnjenjePrviNivoJeAktiviran;
	//Textures
	public GameObject mustraObjasnjenjePrviNivoPozadina;
	public GameObject mustraObjasnjenjePrviNivoSlicica;
	public GameObject[] mustraObjasnjenjePrviNivoOK;

	private GameObject objasnjenjePrviNivoPozadina;
	private GameObject objasnjenjePrviNivoSlicica;
	private GameObject objasnjenjePrviNivoOK;

	/// <summary>
	/// Configures the level from its number. The numbers handled are 4, 16, 28 and so on up to 112
	/// in steps of 12, mapping to redniBrojMiniGame 0 through 9. For example, 40 selects picture 3,
	/// a 7-minute limit (420 s) and 5100 and 6900 points for two and three stars. Any other number
	/// only sets brojLevela and keeps the previous picture, time and thresholds. It needs to run
	/// before LevelAktiviraj, which reads all of these values.
	/// </summary>
	public void PostaviBrojLevelaIOstaleParametre(int brLevela)
	{
		brojLevela = brLevela;
		if (brLevela == 4) 
		{
			brojLevela = 4;
			redniBrojMiniGame = 0;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 10 * 60; //10 minuta

			//VARIABLE
			BROJ_POENA_DVE_ZVEZDICE = 6000; 
			BROJ_POENA_TRI_ZVEZDICE = 8700; 
		}
		if (brLevela == 16) 
		{
			brojLevela = 16;
			redniBrojMiniGame = 1;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 9 * 60; //9 minuta

			//VARIABLE
			BROJ_POENA_DVE_ZVEZDICE = 5100; 
			BROJ_POENA_TRI_ZVEZDICE = 7800; 
		}
		if (brLevela == 28) 
		{
			brojLevela = 28;
			redniBrojMiniGame = 2;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 8 * 60 ; //8 minuta

			//VARIABLE
			BROJ_POENA_DVE_ZVEZDICE = 6000; 
			BROJ_POENA_TRI_ZVEZDICE = 7800; 
		}
		if (brLevela == 40) 
		{
			brojLevela = 40;
			redniBrojMiniGame = 3;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 7 * 60 ; //7 minuta

			//VARIABLE
			BROJ_POENA_DVE_ZVEZDICE = 5100; 
			BROJ_POENA_TRI_ZVEZDICE = 6900; 
		}
		if (brLevela == 52) 
		{
			brojLevela = 52;
			redniBrojMiniGame = 4;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 6 * 60 ; //6 minuta

			//VARIABLE
			BROJ_POENA_DVE_ZVEZDICE = 4200; 
			BROJ_POENA_TRI_ZVEZDICE = 6000; 
		}
		if (brLevela == 64) 
		{
			brojLevela = 64;	
			redniBrojMiniGame = 5;			
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 5 * 60 ; //5 minuta

			//VARIABLE
			BROJ_POENA_DVE_ZVEZDICE = 4200; 
			BROJ_POENA_TRI_ZVEZDICE = 5550; 
		}
		if (brLevela == 76) 
		{
			brojLevela = 76;	
			redniBrojMiniGame = 6;			
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 4 * 60 ; //4 minuta

			//VARIABLE
			BROJ_POENA_DVE_ZVEZDICE = 3750; 
			BROJ_POENA_TRI_ZVEZDICE = 4875; 
		}
		// Levels 76, 88, 100 and 112 share the same 4-minute limit and the same 3750 and 4875
		// thresholds; they differ only in picture.
		if (brLevela == 88) 
		{
			brojLevela = 88;	
			redniBrojMiniGame = 7;			
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 4 * 60 ; //4 minuta

			//VARIABLE
			BROJ_POENA_DVE_ZVEZDICE = 3750; 
			BROJ_POENA_TRI_ZVEZDICE = 4875; 
		}
		if (brLevela == 100) 
		{
			brojLevela = 100;	
			redniBrojMiniGame = 8;			
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 4 * 60 ; //4 minuta

			//VARIABLE
			BROJ_POENA_DVE_ZVEZDICE = 3750; 
			BROJ_POENA_TRI_ZVEZDICE = 4875; 
		}

		if (brLevela == 112) 
		{
			brojLevela = 112;	
			redniBrojMiniGame = 9;			
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 4 * 60 ; //4 minuta

			//VARIABLE
			BROJ_POENA_DVE_ZVEZDICE = 3750; 
			BROJ_POENA_TRI_ZVEZDICE = 4875; 
		}
	}

	/// <summary>
	/// Computes the target slots first, then instantiates every object. GamePlayUcitaj spawns
	/// pieces at whatever trenutnaPozicija holds, and LevelAktiviraj moves them to their real start
	/// positions later. Each call instantiates a fresh set of objects.
	/// </summary>
	public void InitLevel()
	{
		PreracunajPozicijeElemenata ();
		GamePlayUcitaj ();
	}

	/// <summary>
	/// Instantiates every object the level uses at fixed world positions: the HUD, the 24 pieces
	/// and shadows, each dialog's sprites, 24 point popups, six big stars, and the flying-star
	/// pools of 300 score stars and 1000 time stars. Later code only shows, hides, moves or
	/// recolors these objects.
	/// </summary>
	public void GamePlayUcitaj()
	{
		//DECLARE
		pozadina = (GameObject) Instantiate (mustraPozadina, new Vector3 (POZADINA_KOORDINATA_X, POZADINA_KOORDINATA_Y, 0.0f), Quaternion.identity);	
		backToMainMenu = (GameObject)Instantiate (mustraBackToMainMenu [0], new Vector3 (BACK_TO_MAIN_MENU_KOORDINATA_X, BACK_TO_MAIN_MENU_KOORDINATA_Y, 0.0f), Quaternion.identity) as GameObject;
		score = (GameObject)Instantiate (mustraScore, new Vector3 (SCORE_KOORDINATA_X, SCORE_KOORDINATA_Y, 0.0f), Quaternion.identity) as GameObject;
		// The score text sits 190 units right of and 53 below the score icon. LevelAktiviraj sets
		// the same position again.
		textScore.transform.localPosition = new Vector3 (SCORE_KOORDINATA_X + SCORE_TEXT_POMERAJ_X, SCORE_KOORDINATA_Y - SCORE_TEXT_POMERAJ_Y, 0.0f);
		time = (GameObject)Instantiate (mustraTime, new Vector3 (TIME_KOORDINATA_X, TIME_KOORDINATA_Y, 0.0f), Quaternion.identity) as GameObject;
		// Uses the literal 110, equal to TIME_TEXT_POMERAJ_X, which places the time text left of
		// the time icon.
		textTime.transform.localPosition = new Vector3 (TIME_KOORDINATA_X - 110, TIME_KOORDINATA_Y - TIME_TEXT_POMERAJ_Y, 0.0f);
		skip = (GameObject)Instantiate (mustraSkip [0], new Vector3 (SKIP_KOORDINATA_X, SKIP_KOORDINATA_Y, 0.0f), Quaternion.identity) as GameObject;
		textScore.text = string.Empty;
		textTime.text = stringTimeDveTacke;
		for (int i = 0; i < BROJ_ELEMENATA; i++) 
		{
			// Pieces are created from the first picture's templates.
			// PostaviElementeNaPreracunatimPozicijama later swaps their sprites to the current
			// picture.
			miniGameElementi [i] = (GameObject)Instantiate (mustraMiniGameElementi [i], new Vector3 (trenutnaPozicijaXElementa [i], trenutnaPozicijaYElementa [i], 0.0f), Quaternion.identity);
			miniGameSenkaElementa [i] = (GameObject)Instantiate (mustraMiniGameSenkaElementa [i], new Vector3 (trenutnaPozicijaXElementa [i], trenutnaPozicijaYElementa [i], 0.0f), Quaternion.identity);	
		}

		leaveCurrentLevelPozadina = (GameObject) Instantiate (mustraLeaveCurrentLevelPozadina, new Vector3 (LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X, LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y, 0.0f), Quaternion.identity);
		leaveCurrentLevelYes = (GameObject) Instantiate (mustraLeaveCurrentLevelYes [0], new Vector3 (LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y, 0.0f), Quaternion.identity);	
		leaveCurrentLevelNo = (GameObject) Instantiate (mustraLeaveCurrentLevelNo [0], new Vector3 (LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y, 0.0f), Quaternion.identity);	
	
		timesUpPozadina = (GameObject) Instantiate (mustraTimesUpPozadina, new Vector3 (TIMES_UP_POZADINA_KOORDINATA_X, TIMES_UP_POZADINA_KOORDINATA_Y, 0.0f), Quaternion.identity);	
		timesUpTryAgain = (GameObject) Instantiate (mustraTimesUpTryAgain [0], new Vector3 (TIMES_UP_TRY_AGAIN_KOORDINATA_X, TIMES_UP_TRY_AGAIN_KOORDINATA_Y, 0.0f), Quaternion.identity);	

		levelFinishedPozadina = (GameObject) Instantiate (mustraLevelFinishedPozadina, new Vector3 (LEVEL_FINISHED_POZADINA_KOORDINATA_X, LEVEL_FINISHED_POZADINA_KOORDINATA_Y, 0.0f), Quaternion.identity);	
		levelFinishedContinue = (GameObject) Instantiate (mustraLevelFinishedContinue [0], new Vector3 (LEVEL_FINISHED_CONTINUE_KOORDINATA_X, LEVEL_FINISHED_CONTINUE_KOORDINATA_Y, 0.0f), Quaternion.identity);	

		watchOutPozadina = (GameObject) Instantiate (mustraWatchOutPozadina, new Vector3 (WATCH_OUT_POZADINA_KOORDINATA_X, WATCH_OUT_POZADINA_KOORDINATA_Y, 0.0f), Quaternion.identity);	
		watchOutOK = (GameObject) Instantiate (mustraWatchOutOK [0], new Vector3 (WATCH_OUT_OK_KOORDINATA_X, WATCH_OUT_OK_KOORDINATA_Y, 0.0f), Quaternion.identity);	
		watchOutStrelica = (GameObject) Instantiate (mustraWatchOutStrelica, new Vector3 (WATCH_OUT_STRELICA_KOORDINATA_X, WATCH_OUT_STRELICA_KOORDINATA_Y, 0.0f), Quaternion.identity);	
		// Rotated 180 degrees around z, a rotation it keeps for as long as it exists.
		watchOutStrelica.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 180.0f);

		relaxedModePozadina = (GameObject) Instantiate (mustraRelaxedModePozadina, new Vector3 (RELAXED_MODE_POZADINA_KOORDINATA_X, RELAXED_MODE_POZADINA_KOORDINATA_Y, 0.0f), Quaternion.identity);	
		relaxedModeOK = (GameObject) Instantiate (mustraRelaxedModeOK [0], new Vector3 (RELAXED_MODE_OK_KOORDINATA_X, RELAXED_MODE_OK_KOORDINATA_Y, 0.0f), Quaternion.identity);	


		skipPozadina = (GameObject) Instantiate (mustraSkipPozadina, new Vector3 (SKIP_POZADINA_KOORDINATA_X, SKIP_POZADINA_KOORDINATA_Y, 0.0f), Quaternion.identity);
		skipSkip = (GameObject) Instantiate (mustraSkipSkip [0], new Vector3 (SKIP_SKIP_KOORDINATA_X, SKIP_SKIP_KOORDINATA_Y, 0.0f), Quaternion.identity);	
		skipResume = (GameObject) Instantiate (mustraSkipResume [0], new Vector3 (SKIP_RESUME_KOORDINATA_X, SKIP_RESUME_KOORDINATA_Y, 0.0f), Quaternion.identity);		

		objasnjenjePrviNivoPozadina = (GameObject) Instantiate (mustraObjasnjenjePrviNivoPozadina, new Vector3 (OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_Y, 0.0f), Quaternion.identity);
		objasnjenjePrviNivoSlicica = (GameObject) Instantiate (mustraObjasnjenjePrviNivoSlicica, new Vector3 (OBJASNJENJE_PRVI_NIVO_SLICICA_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_SLICICA_KOORDINATA_Y, 0.0f), Quaternion.identity);
		objasnjenjePrviNivoOK = (GameObject) Instantiate (mustraObjasnjenjePrviNivoOK [0], new Vector3 (OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_Y, 0.0f), Quaternion.identity);

		levelTimedRelaxedModeToggle.transform.localPosition = new Vector3 (RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0.0f);
		// Syncs the toggle with the mode held in memory. LevelAktiviraj syncs it again from the
		// save file.
		if (currentPlayerTimedRelaxedMode == 0) 
		{
			levelTimedRelaxedModeToggle.isOn = false;
		} 
		else 
		{
			levelTimedRelaxedModeToggle.isOn = true;
		}

		for (int i = 0; i < BROJ_ELEMENATA; i++) 
		{
			// Popups start at the origin. PostaviParametreZaPocetakAnimacijePoena moves each one
			// to its piece's target slot before showing it.
			prikazPoena [i] = (GameObject) Instantiate (mustraPrikazPoena, new Vector3 (0.0f, 0.0f, 0.0f), Quaternion.identity);
		}
		//zvezdice
		zvezdica1Velika = (GameObject) Instantiate (mustraZvezdicaVelika, new Vector3 (ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y, 0.0f), Quaternion.identity);
		zvezdica2Velika = (GameObject) Instantiate (mustraZvezdicaVelika, new Vector3 (ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X, ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y, 0.0f), Quaternion.identity);
		zvezdica3Velika = (GameObject) Instantiate (mustraZvezdicaVelika, new Vector3 (ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y, 0.0f), Quaternion.identity);
		zvezdica1VelikaGhost = (GameObject) Instantiate (mustraZvezdicaVelikaGhost, new Vector3 (ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y, 0.0f), Quaternion.identity);
		zvezdica2VelikaGhost = (GameObject) Instantiate (mustraZvezdicaVelikaGhost, new Vector3 (ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X, ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y, 0.0f), Quaternion.identity);
		zvezdica3VelikaGhost = (GameObject) Instantiate (mustraZvezdicaVelikaGhost, new Vector3 (ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y, 0.0f), Quaternion.identity);
		// The outer big stars and their ghost outlines get the same +20 and -20 degree tilts, so
		// each star lines up with its outline.
		zvezdica1Velika.transform.localEulerAngles = new Vector3 (0.0f, 0.0f, 20.0f);
		zvezdica3Velika.transform.localEulerAngles = new Vector3 (0.0f, 0.0f, -20.0f);
		zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3 (0.0f, 0.0f, 20.0f);
		zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3 (-0.0f, 0.0f, -20.0f);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) 
		{
			// All score stars are parked at their launch point on the score display, -889, 544.
			zvezdicaScore [i] = (GameObject)Instantiate (mustraZvezdicaScore, new Vector3 (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y, 0.0f), Quaternion.identity);	
		}
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) 
		{
			// Time stars launch from the time display at 889, 544.
			zvezdicaTime [i] = (GameObject)Instantiate (mustraZvezdicaTime, new Vector3 (POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X, POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y, 0.0f), Quaternion.identity);	
		}
		textLevelCompleted.transform.localPosition = new Vector3 (TEXT_LEVEL_COMPLETED_KOORDINATA_X, TEXT_LEVEL_COMPLETED_KOORDINATA_Y, 0.0f);
	}

	/// <summary>
	/// Starts or resumes play. Solved flags are cleared first, so a fresh game starts with every
	/// piece unsolved, while a resumed game overwrites them from the file. The mode always comes
	/// from the save file. A resumed game loads score, time, piece positions, solved flags and sort
	/// orders. A fresh one uses the full time limit, a score of zero and the fixed scatter layout.
	/// Sprites and positions are then applied, drag state is cleared and the HUD texts are filled.
	/// </summary>
	public void LevelAktiviraj(bool nastavljamPostojecuIgru)
	{
		textScore.transform.localPosition = new Vector3 (SCORE_KOORDINATA_X + SCORE_TEXT_POMERAJ_X, SCORE_KOORDINATA_Y - SCORE_TEXT_POMERAJ_Y, 0.0f);
		textTime.transform.localPosition = new Vector3 (TIME_KOORDINATA_X - TIME_TEXT_POMERAJ_X, TIME_KOORDINATA_Y - TIME_TEXT_POMERAJ_Y, 0.0f);

		for (int i = 0; i < BROJ_ELEMENATA; i++) 
		{
			elementJeResen [i] = false;
		}

		// Reads offset 37, so the mode matches what was last saved, even for a fresh game.
		UzmiPodatkeOTimedRelaxedMode (activePlayerIndex);

		if (nastavljamPostojecuIgru == true) 
		{
			UzmiPodatkeOProgresuIgracaIzFajla (activePlayerIndex);
		} 
		else 
		{
			//postavljanje pocetnih parametara levela
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE; 

			// The float countdown starts from the whole-second limit, for example 600.0 for ten
			// minutes.
			currentPlayerFloatPreostaloVreme = (float)currentPlayerPreostaloVreme; 

			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica = 0;

			// The scatter layout also resets the sort orders to 2 through 48.
			PostaviPocetnePozicijaElemenataPuzzle ();
		}

		PostaviElementeNaPreracunatimPozicijama (brojLevela);

		// Clears any drag left over from a previous session, so the first press starts with an
		// empty hit list.
		indexAktivnogElementa = -1;
		ukupanBrojElemenataIznadKojihJePritisnutoDugme = 0;
		aktivniElementPostoji = false;
		for (int i=0; i<BROJ_ELEMENATA; i++) 
		{
			indexiElemenataIznadKojihJePritisnutoDugme [i] = -1;
		}
		// Every piece is shown, but only unsolved pieces get a visible shadow.
		for (int i=0; i<BROJ_ELEMENATA; i++) 
		{
			miniGameElementi [i].SetActive (true);
			if (!elementJeResen [i]) 
			{
				miniGameSenkaElementa [i].SetActive (true);
			} 
			else 
			{
				miniGameSenkaElementa [i].SetActive (false);
			}
		}

		pozadina.SetActive (true);
		backToMainMenu.SetActive (true);
		score.SetActive (true);
		time.SetActive (true);
		slikaZaOstaleTextoveULevelu.SetActive(true);
		skip.SetActive (true);
		watchOutJeAktiviran = false;

		// Formats whole seconds as MM:SS with two digits each. For 125 s the parts are 0 and 2
		// minutes and 0 and 5 seconds, shown as 02:05; for 600 s the display is 10:00.
		if (currentPlayerTimedRelaxedMode == 0) 
		{
			int ukupanPreostalBrojSekundi = currentPlayerPreostaloVreme;
			int ostatakMinuta = ukupanPreostalBrojSekundi % 60; //0,1,2,3,4,5,6,...,58,59
			int ostatakDeset = ostatakMinuta % 10; //0,1,2,3,4,5,6,7,8,9
			int firstCount = ostatakMinuta / 10; //0,1,2,3,4,5
			int celiBrojMinuta = ukupanPreostalBrojSekundi / 60; //0,1,2, ..., 9, 10
			int ostatakBrojaMinuta = celiBrojMinuta % 10;
			int secondCount = celiBrojMinuta / 10;

			textTime.text = stringTimeDveTacke + Convert.ToString (secondCount) + Convert.ToString (ostatakBrojaMinuta) 
				  + ":" + Convert.ToString(firstCount) + Convert.ToString(ostatakDeset);
		} 
		else 
		{
			textTime.text = stringRELAXED;
		}
		// The plain number is written first. LokalizujPrikazTextScore then replaces it with the
		// separated form only when the score exceeds 999.
		textScore.text = Convert.ToString (currentPlayerBrojPoena);
		LokalizujPrikazTextScore (currentPlayerBrojPoena);

	}

	/// <summary>
	/// Hides every object the level owns, including all dialogs, popups and both flying-star pools,
	/// without destroying them, so LevelAktiviraj can show them again.
	/// </summary>
	public void LevelDeaktiviraj()
	{
		pozadina.SetActive (false);
		backToMainMenu.SetActive (false);
		score.SetActive (false);
		time.SetActive (false);
		skip.SetActive (false);
		slikaZaOstaleTextoveULevelu.SetActive(false);

		for (int i = 0; i < BROJ_ELEMENATA; i++) 
		{
			miniGameElementi [i].SetActive (false);
			miniGameSenkaElementa [i].SetActive (false);
		}
		for (int i = 0; i < BROJ_ELEMENATA; i++) 
		{
			prikazPoena [i].SetActive (false);
		}
		leaveCurrentLevelPozadina.SetActive (false);
		leaveCurrentLevelYes.SetActive (false);
		leaveCurrentLevelNo.SetActive (false);

		timesUpPozadina.SetActive (false);
		timesUpTryAgain.SetActive (false);

		levelFinishedPozadina.SetActive (false);
		levelFinishedContinue.SetActive (false);

		watchOutPozadina.SetActive (false);
		watchOutOK.SetActive (false);
		watchOutStrelica.SetActive (false);

		relaxedModePozadina.SetActive (false);
		relaxedModeOK.SetActive (false);

		skipPozadina.SetActive (false);
		skipSkip.SetActive (false);
		skipResume.SetActive (false);
		slikaZaLevelTimedRelaxedMode.SetActive (false);

		objasnjenjePrviNivoPozadina.SetActive (false);
		objasnjenjePrviNivoSlicica.SetActive (false);
		objasnjenjePrviNivoOK.SetActive (false);

		zvezdica1Velika.SetActive (false);
		zvezdica2Velika.SetActive (false);
		zvezdica3Velika.SetActive (false);
		zvezdica1VelikaGhost.SetActive (false);
		zvezdica2VelikaGhost.SetActive (false);
		zvezdica3VelikaGhost.SetActive (false);
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) 
		{
			zvezdicaScore [i].SetActive (false);		
		}
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) 
		{
			zvezdicaTime [i].SetActive (false);		
		}
		slikaZaTextLevelCompleted.SetActive (false);
	}

	public void SetTimeOfAnimationFadeInToZero()
	{
		timeOfAnimationFadeIn = 0.0f;
	}

	/// <summary>
	/// Sets the level's sprites and the two HUD texts to fully transparent black, the starting
	/// state for LevelFadeIn. Dialogs and popups are left untouched.
	/// </summary>
	public void LevelZatamni()
	{
		//BACKGROUND
		pozadina.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		score.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		time.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		skip.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		for (int i = 0; i < BROJ_ELEMENATA; i++) 
		{	
			miniGameElementi [i].GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
			miniGameSenkaElementa [i].GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}
		textScore.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		textTime.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);

	}

	/// <summary>
	/// Advances the level fade by one frame and returns true once more than 0.25 s has accumulated.
	/// The value moves linearly from pocetnaVrednost toward krajnjaVrednost, is capped at 1, and is
	/// used for both brightness and alpha of the sprites. The score and time texts stay white and
	/// take it only as alpha. Going from 0 to 1 with 0.05 s frames, the value after the third frame
	/// is 0.6.
	/// </summary>
	public bool LevelFadeIn(float pocetnaVrednost, float krajnjaVrednost)
	{
		bool gotovaAnimacijaFadeIn = false;
		float fadeInValue;
		float snapAlphaFadeInValue;

		float pocetnaVrednostZatamnjenja = pocetnaVrednost;
		float krajnjaVrednostZatamnjenja = krajnjaVrednost;
		timeOfAnimationFadeIn += Time.deltaTime;
		fadeInValue = (pocetnaVrednostZatamnjenja + (krajnjaVrednostZatamnjenja - pocetnaVrednostZatamnjenja) * timeOfAnimationFadeIn / UKUPNO_VREME_ANIMIRANJA_FADE_IN);
		if (fadeInValue > 1.0f) 
		{
			fadeInValue = 1.0f;
		}
		snapAlphaFadeInValue = fadeInValue;
		// Completion is judged by elapsed time, not by the value, so the call that returns true
		// has already drawn the capped final value.
		if (timeOfAnimationFadeIn > UKUPNO_VREME_ANIMIRANJA_FADE_IN) 
		{
			gotovaAnimacijaFadeIn = true;
		}

		pozadina.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		score.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		time.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		skip.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		for (int i = 0; i < BROJ_ELEMENATA; i++) 
		{	
			miniGameElementi [i].GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
			miniGameSenkaElementa [i].GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		}
		textScore.color = new Color (1.0f, 1.0f, 1.0f, snapAlphaFadeInValue);
		textTime.color = new Color (1.0f, 1.0f, 1.0f, snapAlphaFadeInValue);

		return gotovaAnimacijaFadeIn;
	}

	/// <summary>
	/// Mirror of LevelFadeIn on the same clock. The value falls linearly from
	/// pocetnaVrednostZatamnjenja toward krajnjaVrednostZatamnjenja over 0.25 s and never goes
	/// below that end value or below 0. Going from 1 to 0.3, it reads 0.72 after 0.1 s and later
	/// holds at 0.3.
	/// </summary>
	public bool LevelFadeOut(float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
	{
		bool gotovaAnimacijaFadeIn = false;
		float fadeInValue;
		float snapAlphaFadeInValue;

		float pocetnaVrednost = pocetnaVrednostZatamnjenja;
		float krajnjaVrednost = krajnjaVrednostZatamnjenja;
		timeOfAnimationFadeIn +=  Time.deltaTime;
		fadeInValue = (pocetnaVrednost - (pocetnaVrednost - krajnjaVrednost) *  timeOfAnimationFadeIn / UKUPNO_VREME_ANIMIRANJA_FADE_IN);
		if (fadeInValue < krajnjaVrednost) 
		{
			fadeInValue = krajnjaVrednost;
		}
		if (fadeInValue < 0.0f) 
		{
			fadeInValue = 0.0f;
		}
		snapAlphaFadeInValue = fadeInValue;
		if (timeOfAnimationFadeIn > UKUPNO_VREME_ANIMIRANJA_FADE_IN) 
		{
			gotovaAnimacijaFadeIn = true;
		}

		pozadina.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		backToMainMenu.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		score.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		time.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		skip.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		for (int i = 0; i < BROJ_ELEMENATA; i++) 
		{	
			miniGameElementi [i].GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
			miniGameSenkaElementa [i].GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		}
		textScore.color = new Color (1.0f, 1.0f, 1.0f, snapAlphaFadeInValue);
		textTime.color = new Color (1.0f, 1.0f, 1.0f, snapAlphaFadeInValue);

		return gotovaAnimacijaFadeIn;

	}

	/// <summary>
	/// Hover handling for the two HUD buttons. It highlights the hovered button, resets the other,
	/// and returns true if the hit object was either of them. Any other object leaves both sprites
	/// as they are; MouseNotOver resets both.
	/// </summary>
	public bool MouseOver(GameObject pogodjeniObjekat)
	{
		bool gotovDodirTastera = false;
		if (backToMainMenu == pogodjeniObjekat) 
		{
			backToMainMenu.GetComponent<SpriteRenderer> ().sprite = mustraBackToMainMenu [1].GetComponent<SpriteRenderer> ().sprite;
			skip.GetComponent<SpriteRenderer> ().sprite = mustraSkip [0].GetComponent<SpriteRenderer> ().sprite;
			gotovDodirTastera = true;
		}

		if (skip == pogodjeniObjekat) 
		{
			skip.GetComponent<SpriteRenderer> ().sprite = mustraSkip [1].GetComponent<SpriteRenderer> ().sprite;
			backToMainMenu.GetComponent<SpriteRenderer> ().sprite = mustraBackToMainMenu [0].GetComponent<SpriteRenderer> ().sprite;
			gotovDodirTastera = true;
		}

		return gotovDodirTastera;
	}

	public void MouseNotOver()
	{
		//back
		backToMainMenu.GetComponent<SpriteRenderer> ().sprite = mustraBackToMainMenu [0].GetComponent<SpriteRenderer> ().sprite;
		skip.GetComponent<SpriteRenderer> ().sprite = mustraSkip [0].GetComponent<SpriteRenderer> ().sprite;
	}

	/// <summary>
	/// Maps a click to a code for the caller: 109 for the back button, 102 for skip, and -10 for
	/// anything else.
	/// </summary>
	public int PritisnutoDugme(GameObject pogodjeniObjekat)
	{
		int evHandled = -10;
		if (backToMainMenu == pogodjeniObjekat) 
		{
			evHandled = 109;
		} 
		if (skip == pogodjeniObjekat) 
		{
			evHandled = 102;
		}
		return evHandled;
	}

	/// <summary>
	/// Takes one hit object per call. If it is an unsolved piece, that piece's index is appended to
	/// the hit list, which NadjiAktivniElement reads. Returns true only for skip or back, never for
	/// a piece. AzurirajDaJeOtpustenoDugme empties the list on release.
	/// </summary>
	public bool AzurirajIznadKojihElemenataJePritisnutoDugme(int index, GameObject pogodjeniObjekat)
	{
		bool evHandled = false;
		for (int i = 0; i < BROJ_ELEMENATA; i++) 
		{
			if (miniGameElementi [i] == pogodjeniObjekat && !elementJeResen [i]) 
			{
				indexiElemenataIznadKojihJePritisnutoDugme[ukupanBrojElemenataIznadKojihJePritisnutoDugme] = i;
				ukupanBrojElemenataIznadKojihJePritisnutoDugme++;	
			}
		}
		if (pogodjeniObjekat == skip || pogodjeniObjekat == backToMainMenu) 
		{
			evHandled = true;
		}

		return evHandled;
	}

	/// <summary>
	/// Handles release of the pointer. It clamps the dragged piece back into the camera view plus
	/// margin, tests the snap, and writes the final position to the piece and to its shadow, which
	/// returns to the resting 5, -5 offset. It then clears the hit list and the drag state. With no
	/// active piece it only clears state.
	/// </summary>
	public void AzurirajDaJeOtpustenoDugme()
	{
		if (aktivniElementPostoji) 
		{
			// Clamps x to the range -1024 - offset to 1024 + offset. A piece dropped at x = 1500
			// comes back to 1024 + offset; y is handled the same way with 576.
			if (trenutnaPozicijaXElementa [indexAktivnogElementa] > SIRINA_KAMERE / 2 + OFFSET_ELEMENTA_VAN_EKRANA) 
			{
				trenutnaPozicijaXElementa [indexAktivnogElementa] = SIRINA_KAMERE / 2 + OFFSET_ELEMENTA_VAN_EKRANA;
			}
			if (trenutnaPozicijaXElementa [indexAktivnogElementa] < -SIRINA_KAMERE / 2 - OFFSET_ELEMENTA_VAN_EKRANA) 
			{
				trenutnaPozicijaXElementa [indexAktivnogElementa] = -SIRINA_KAMERE / 2 - OFFSET_ELEMENTA_VAN_EKRANA;
			}
			if (trenutnaPozicijaYElementa [indexAktivnogElementa] > VISINA_KAMERE / 2 + OFFSET_ELEMENTA_VAN_EKRANA) 
			{
				trenutnaPozicijaYElementa [indexAktivnogElementa] = VISINA_KAMERE / 2 + OFFSET_ELEMENTA_VAN_EKRANA;
			}
			if (trenutnaPozicijaYElementa [indexAktivnogElementa] < -VISINA_KAMERE / 2 - OFFSET_ELEMENTA_VAN_EKRANA) 
			{
				trenutnaPozicijaYElementa [indexAktivnogElementa] = -VISINA_KAMERE / 2 - OFFSET_ELEMENTA_VAN_EKRANA;
			}
			// The snap test runs after clamping, so it sees the position that is actually kept.
			AkoJeElementSpustenUBliziniKrajnjePozicijePostaviGaNaKrajnjuPoziciju();
			miniGameElementi[indexAktivnogElementa].transform.localPosition = new Vector3(trenutnaPozicijaXElementa[indexAktivnogElementa],trenutnaPozicijaYElementa[indexAktivnogElementa],POMERAJ_Z_KOORDINATE);
			miniGameSenkaElementa[indexAktivnogElementa].transform.localPosition = new Vector3(trenutnaPozicijaXElementa[indexAktivnogElementa]  + POMERAJ_SENKE_X_KOORDINATA,
				trenutnaPozicijaYElementa[indexAktivnogElementa] + POMERAJ_SENKE_Y_KOORDINATA,POMERAJ_Z_KOORDINATE);	
		}
		ukupanBrojElemenataIznadKojihJePritisnutoDugme = 0;
		for (int i=0; i<BROJ_ELEMENATA; i++) 
		{
			indexiElemenataIznadKojihJePritisnutoDugme [i] = -1;
		}
		indexAktivnogElementa = -1;
		aktivniElementPostoji = false;

	}

	/// <summary>
	/// Snaps the active piece when it lies within the radius of its own target on both axes. The
	/// piece becomes solved, moves to sort order 0 beneath every unsolved piece, loses its shadow,
	/// and scores 100 with a popup and a score pulse. Only the piece's own target is checked, so it
	/// cannot snap into another piece's slot. It relies on indexAktivnogElementa being valid, which
	/// holds because it is called only while a piece is active.
	/// </summary>
	public void AkoJeElementSpustenUBliziniKrajnjePozicijePostaviGaNaKrajnjuPoziciju()
	{
		// The cast to int truncates toward zero before Abs, so differences of -21.9 and 21.9 both
		// count as 21.
		if (Mathf.Abs ((int)(trenutnaPozicijaXElementa [indexAktivnogElementa] - krajnjaPozicijaXElementa [indexAktivnogElementa])) < APSOLUTNA_GRESKA_POSTAVLJANJA
		    && Mathf.Abs ((int)(trenutnaPozicijaYElementa [indexAktivnogElementa] - krajnjaPozicijaYElementa [indexAktivnogElementa])) < APSOLUTNA_GRESKA_POSTAVLJANJA) 
		{
			elementJeResen [indexAktivnogElementa] = true;
			redosledSortiranjaElemenata [indexAktivnogElementa] = 0;
			trenutnaPozicijaXElementa [indexAktivnogElementa] = krajnjaPozicijaXElementa [indexAktivnogElementa];
			trenutnaPozicijaYElementa [indexAktivnogElementa] = krajnjaPozicijaYElementa [indexAktivnogElementa];
			// Order 0 keeps the solved piece under every piece that can still move; its shadow
			// takes the same order and is then hidden.
			miniGameElementi [indexAktivnogElementa].GetComponent<Renderer> ().sortingOrder = redosledSortiranjaElemenata [indexAktivnogElementa];
			miniGameSenkaElementa [indexAktivnogElementa].GetComponent<Renderer> ().sortingOrder = redosledSortiranjaElemenata [indexAktivnogElementa];
			miniGameSenkaElementa [indexAktivnogElementa].SetActive(false);	



			PostaviParametreZaPocetakAnimacijePoena (indexAktivnogElementa);
			// A fixed 100 points per snapped piece, so a full picture gives 2400 before any time
			// bonus.
			currentPlayerBrojPoena += 100;
			textScore.text = Convert.ToString (currentPlayerBrojPoena);
			LokalizujPrikazTextScore (currentPlayerBrojPoena);
			if(animiranjeScore == false)
			{
				PostaviParametreZaPocetakAnimacijeScore();
			}
		}
	}

	public void PostaviParametreZaPocetakAnimacijeScore()
	{
		animiranjeScore = true;
		timeOfAnimationScore = 0.0f;
	}

	/// <summary>
	/// Call once per frame. It scales the score font by 1 + 0.5 * sin(pi * t / 0.5), from 40 up to
	/// 60 at t = 0.25 s and back down. When the 0.5 s pulse ends it restores exactly 40.
	/// </summary>
	public void AnimirajScore()
	{
		if (animiranjeScore == true) 
		{
			timeOfAnimationScore += Time.deltaTime;
			if (timeOfAnimationScore > UKUPNO_VREME_ANIMIRANJA_SCORE) 
			{
				timeOfAnimationScore = 0.0f;
				animiranjeScore = false;
				textScore.fontSize = SCORE_VELICINA_FONTA;
			} 
			else 
			{
				float velikostScore = 1.0f + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore/UKUPNO_VREME_ANIMIRANJA_SCORE);
				textScore.fontSize = (int)(velikostScore * SCORE_VELICINA_FONTA);
			}
		}
	}

	/// <summary>
	/// Per-frame countdown. Relaxed mode only keeps the label. Timed mode subtracts Time.deltaTime
	/// and redraws MM:SS. The clock freezes once every piece is solved, so the remaining time is
	/// kept for the bonus.
	/// </summary>
	public void SmanjujVreme()
	{
		if (currentPlayerTimedRelaxedMode == 1) 
		{
			textTime.text = stringRELAXED;
		} 
		else 
		{
			if (LevelCompleted () == false) {
				currentPlayerFloatPreostaloVreme -= Time.deltaTime;
				currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;
				int ukupanPreostalBrojSekundi = currentPlayerPreostaloVreme;
				int ostatakMinuta = ukupanPreostalBrojSekundi % 60; //0,1,2,3,4,5,6,...,58,59
				int ostatakDeset = ostatakMinuta % 10; //0,1,2,3,4,5,6,7,8,9
				int firstCount = ostatakMinuta / 10; //0,1,2,3,4,5
				int celiBrojMinuta = ukupanPreostalBrojSekundi / 60; //0,1,2, ..., 9, 10
				int ostatakBrojaMinuta = celiBrojMinuta % 10;
				int secondCount = celiBrojMinuta / 10;

				textTime.text = stringTimeDveTacke + Convert.ToString (secondCount) + Convert.ToString (ostatakBrojaMinuta) 
					+ ":" + Convert.ToString(firstCount) + Convert.ToString(ostatakDeset);
			}
		}

	}

	/// <summary>
	/// True only when all 24 pieces are solved. It scans every piece on each call.
	/// </summary>
	public bool LevelCompleted()
	{
		bool KraenaoPuzzle = true;
		for (int i = 0; i < BROJ_ELEMENATA; i++) 
		{
			if (!elementJeResen [i]) 
			{
				KraenaoPuzzle = false;
			}
		}
		return KraenaoPuzzle;
	}

	/// <summary>
	/// Fills the layout coordinates of the 24 target slots, four rows of six, then converts them to
	/// world targets. Piece 0, at layout position 129.5, 96, ends up at -10.5, 174 in world space.
	/// </summary>
	public void PreracunajPozicijeElemenata()
	{
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [0] = 129.5f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [0] = 96.0f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [1] = 285f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [1] = 129.5f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [2] = 475f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [2] = 96.0f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [3] = 665f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [3] = 129.5f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [4] = 855f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [4] = 96.0f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [5] = 1044f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [5] = 129.5f;

		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [6] = 96f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [6] = 285f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [7] = 285f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [7] = 285f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [8] = 475f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [8] = 285f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [9] = 665f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [9] = 285f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [10] = 855f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [10] = 285f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [11] = 1010.5f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [11] = 285f;

		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [12] = 129.5f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [12] = 475.0f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [13] = 285f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [13] = 475.0f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [14] = 475f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [14] = 475.0f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [15] = 665f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [15] = 475.0f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [16] = 855f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [16] = 475.0f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [17] = 1044f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [17] = 475.0f;

		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [18] = 96f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [18] = 630.5f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [19] = 285f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [19] = 664f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [20] = 475f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [20] = 630.5f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [21] = 665f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [21] = 664f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [22] = 855f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [22] = 630.5f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X [23] = 1010.0f;
		RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [23] = 664.0f;

		// Flips y: layout y grows downward and world y grows upward, so a layout y of 664 becomes
		// a world y of -394.
		for (int i = 0; i < BROJ_ELEMENATA; i++) 
		{
			krajnjaPozicijaXElementa[i]=RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_X[i]+POMERAJ_X_U_ODNOSU_NA_RELATIVNU_POZICIJU;
			krajnjaPozicijaYElementa [i] = - RELATIVNA_POZICIJA_ELEMENTA_KOORDINATA_Y [i] + POMERAJ_Y_U_ODNOSU_NA_RELATIVNU_POZICIJU; 
		} 
	}

	/// <summary>
	/// The fixed scatter layout for a fresh game.
	/// </summary>
	public void PostaviPocetnePozicijaElemenataPuzzle()
	{
		// Every start position is a constant, so a fresh game always starts with the same layout.
		// Six pieces sit in a row at y = 390 spread from x = -850 to 850, and the remaining pieces
		// are placed between x = -880 and -280.
		trenutnaPozicijaXElementa [7] = -850f;	trenutnaPozicijaYElementa [7] = 390f; 
		trenutnaPozicijaXElementa [12] = -530f;	trenutnaPozicijaYElementa [12] = 390f; 
		trenutnaPozicijaXElementa [21] = -200f;	trenutnaPozicijaYElementa [21] = 390f; 
		trenutnaPozicijaXElementa [14] = 150f;		trenutnaPozicijaYElementa [14] = 390f; 
		trenutnaPozicijaXElementa [9] = 500;		trenutnaPozicijaYElementa [9] = 390f; 
		trenutnaPozicijaXElementa [19] = 850f;	trenutnaPozicijaYElementa [19] = 390f; 

		trenutnaPozicijaXElementa [0] = -450f;	trenutnaPozicijaYElementa [0] = -250f; 
		trenutnaPozicijaXElementa [1] = -850f;	trenutnaPozicijaYElementa [1] = 130f; 
		trenutnaPozicijaXElementa [2] = -350f;	trenutnaPozicijaYElementa [2] = -125f; 
		trenutnaPozicijaXElementa [3] = -300f;	trenutnaPozicijaYElementa [3] = -380f; 
		trenutnaPozicijaXElementa [4] = -495f;	trenutnaPozicijaYElementa [4] = 120f; 
		trenutnaPozicijaXElementa [5] = -880f;	trenutnaPozicijaYElementa [5] = 270f; 


		trenutnaPozicijaXElementa [6] = -870f;	trenutnaPozicijaYElementa [6] = -110f; 
		trenutnaPozicijaXElementa [8] = -610f;	trenutnaPozicijaYElementa [8] = 0f; 
		trenutnaPozicijaXElementa [10] = -280f;	trenutnaPozicijaYElementa [10] = 300f; 
		trenutnaPozicijaXElementa [11] = -650f;	trenutnaPozicijaYElementa [11] = 270f; 
		trenutnaPozicijaXElementa [13] = -800f;	trenutnaPozicijaYElementa [13] = 270f; 
		trenutnaPozicijaXElementa [15] = -665f;	trenutnaPozicijaYElementa [15] = -350f; 
		trenutnaPozicijaXElementa [16] = -850f;	trenutnaPozicijaYElementa [16] = -125f; 
		trenutnaPozicijaXElementa [17] = -550f;	trenutnaPozicijaYElementa [17] = -110f; 

		trenutnaPozicijaXElementa [18] = -420f;	trenutnaPozicijaYElementa [18] = 240f; 
		trenutnaPozicijaXElementa [20] = -500f;	trenutnaPozicijaYElementa [20] = -350f; 
		trenutnaPozicijaXElementa [22] = -310f;	trenutnaPozicijaYElementa [22] = 120f; 
		trenutnaPozicijaXElementa [23] = -850f;	trenutnaPozicijaYElementa [23] = -350f; 

		// Fresh sort orders are 2, 4, ..., 48 by index, so piece 23 draws on top. Each gap of 2
		// leaves room for the shadow at order - 1.
		for (int i = 0; i < BROJ_ELEMENATA; i++) 
		{
			redosledSortiranjaElemenata [i] = 2 + 2 * i;
		}
	}

	/// <summary>
	/// Applies the current picture, positions and sort orders to all pieces and shadows. The
	/// picture comes from redniBrojMiniGame, so picture 1 (level 16) uses templates 24 through 47.
	/// </summary>
	public void PostaviElementeNaPreracunatimPozicijama(int brLevela)
	{
		for (int i=0; i<BROJ_ELEMENATA; i++) 
		{
			miniGameElementi [i].GetComponent<SpriteRenderer> ().sprite = mustraMiniGameElementi [BROJ_ELEMENATA * redniBrojMiniGame + i].GetComponent<SpriteRenderer> ().sprite;
			miniGameElementi [i].transform.localPosition = new Vector3 (trenutnaPozicijaXElementa [i], trenutnaPozicijaYElementa [i], POMERAJ_Z_KOORDINATE);
			miniGameSenkaElementa [i].transform.localPosition = new Vector3 (trenutnaPozicijaXElementa [i] + POMERAJ_SENKE_X_KOORDINATA, 
				trenutnaPozicijaYElementa [i] + POMERAJ_SENKE_Y_KOORDINATA, POMERAJ_Z_KOORDINATE);
			miniGameElementi [i].GetComponent<Renderer> ().sortingOrder = redosledSortiranjaElemenata [i];
			// A solved piece at order 0 keeps its previous shadow order. LevelAktiviraj hides that
			// shadow.
			if (redosledSortiranjaElemenata [i] > 0) 
			{
				miniGameSenkaElementa [i].GetComponent<Renderer> ().sortingOrder = redosledSortiranjaElemenata [i] - 1;
			}
		}	
	}

	/// <summary>
	/// Runs after a press has filled the hit list. It picks the hit piece drawn on top, the one
	/// with the highest sort order, and brings it to the front: every piece above it moves down by
	/// 2 and it takes 48, so the orders stay distinct even numbers. Picking a piece at order 10,
	/// for example, turns 12 through 48 into 10 through 46. It then moves the shadow to the
	/// dragging offset and records the pointer position, so the first drag frame moves by 0.
	/// </summary>
	public void NadjiAktivniElement()
	{
		indexAktivnogElementa = -1;

		if (ukupanBrojElemenataIznadKojihJePritisnutoDugme >= 1) 
		{
			indexAktivnogElementa = indexiElemenataIznadKojihJePritisnutoDugme [0];
			// The strict comparison keeps the earlier hit when two hits share an order.
			for (int i = 1; i < ukupanBrojElemenataIznadKojihJePritisnutoDugme; i++) 
			{
				if (redosledSortiranjaElemenata [indexiElemenataIznadKojihJePritisnutoDugme [i]] > redosledSortiranjaElemenata [indexAktivnogElementa]) 
				{
					indexAktivnogElementa = indexiElemenataIznadKojihJePritisnutoDugme [i];
				}
			}
			aktivniElementPostoji = true;
		} 
		else 
		{
			aktivniElementPostoji = false;
		}

		if (aktivniElementPostoji) 
		{
			int indexAktivnogElementaRedosled = redosledSortiranjaElemenata [indexAktivnogElementa];
			int[] pomNizZaSort = new int[BROJ_ELEMENATA];
			for (int i=0; i<BROJ_ELEMENATA; i++) 
			{
				pomNizZaSort [i] = 0;
			}
			for (int i=0; i<BROJ_ELEMENATA; i++) 
			{
				if (i != indexAktivnogElementa) 
				{
					if (redosledSortiranjaElemenata [i] > indexAktivnogElementaRedosled) 
					{
						pomNizZaSort [i] = redosledSortiranjaElemenata [i] - 2;
					} 
					else 
					{
						pomNizZaSort [i] = redosledSortiranjaElemenata [i];
					}
				}
				else 
				{
					// 48 is the top of the 2 to 48 range, so the picked piece renders above all
					// others.
					pomNizZaSort [i] = 48;
				}
			}
			for (int i=0; i<BROJ_ELEMENATA; i++) 
			{
				redosledSortiranjaElemenata [i] = pomNizZaSort [i];
			}
			// The shadow moves to the larger dragging offset at once, before the first drag frame.
			miniGameSenkaElementa[indexAktivnogElementa].transform.localPosition=new Vector3(trenutnaPozicijaXElementa[indexAktivnogElementa]+POMERAJ_SENKE_AKTIVAN_ELEMENT_X_KOORDINATA ,trenutnaPozicijaYElementa[indexAktivnogElementa] + POMERAJ_SENKE_AKTIVAN_ELEMENT_Y_KOORDINATA  ,POMERAJ_Z_KOORDINATE);
			for (int i=0; i<BROJ_ELEMENATA; i++) 
			{
				miniGameElementi [i].GetComponent<Renderer> ().sortingOrder = redosledSortiranjaElemenata [i];
				if (redosledSortiranjaElemenata [i] > 0) 
				{
					miniGameSenkaElementa [i].GetComponent<Renderer> ().sortingOrder = redosledSortiranjaElemenata [i] - 1;
				}
			}

			// ScreenToWorldPoint of the main camera turns the pixel pointer position into the same
			// world units the piece positions use.
			Vector3 movePosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			mousePosX = movePosition.x;
			mousePosY = movePosition.y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
	}

	/// <summary>
	/// Per-frame drag. While the left button is held, the piece moves by the change in the
	/// pointer's world position since the previous frame. Without the button, the old and new
	/// positions are made equal, so the move is 0. Moving by deltas keeps the grab offset, so the
	/// piece does not jump to the pointer.
	/// </summary>
	public void PomerajAktivniElement()
	{
		if (aktivniElementPostoji) 
		{

			if (Input.GetMouseButton (0)) 
			{
				oldMousePosX = mousePosX;
				oldMousePosY = mousePosY;
				Vector3 movePosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				mousePosX = movePosition.x;
				mousePosY = movePosition.y;
			} 
			else 
			{
				Vector3 movePosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				mousePosX = movePosition.x;
				mousePosY = movePosition.y;
				oldMousePosX = mousePosX;
				oldMousePosY = mousePosY;
			}


			deltaMousePosX = mousePosX - oldMousePosX;
			deltaMousePosY = mousePosY - oldMousePosY;
			trenutnaPozicijaXElementa [indexAktivnogElementa] = trenutnaPozicijaXElementa [indexAktivnogElementa] + deltaMousePosX;
			trenutnaPozicijaYElementa [indexAktivnogElementa] = trenutnaPozicijaYElementa [indexAktivnogElementa] + deltaMousePosY;
			miniGameElementi [indexAktivnogElementa].transform.localPosition = new Vector3 (trenutnaPozicijaXElementa [indexAktivnogElementa], trenutnaPozicijaYElementa [indexAktivnogElementa], POMERAJ_Z_KOORDINATE);
			miniGameSenkaElementa [indexAktivnogElementa].transform.localPosition = new Vector3 (trenutnaPozicijaXElementa [indexAktivnogElementa] + POMERAJ_SENKE_AKTIVAN_ELEMENT_X_KOORDINATA, trenutnaPozicijaYElementa [indexAktivnogElementa] + POMERAJ_SENKE_AKTIVAN_ELEMENT_Y_KOORDINATA, POMERAJ_Z_KOORDINATE);
		}
	}

	/// <summary>
	/// Starts the +points popup for one piece at that piece's target slot, set to rise 20 units. It
	/// also sets the group flag, so callers know AnimirajPoene has work to do.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacijePoena(int index)
	{
		animiranjePoena = true;
		timeOfAnimationPoeni[index] = 0.0f;
		animacijaUTokuPoeni[index] = true;
		prikazPoena[index].SetActive(true);

		pocetnaPozicijaXPoen[index] = krajnjaPozicijaXElementa[index];
		pocetnaPozicijaYPoen[index] = krajnjaPozicijaYElementa[index];
		krajnjaPozicijaYPoen [index] = pocetnaPozicijaYPoen [index] + UKUPAN_POMERAJ_POENA;
		prikazPoena [index].transform.localPosition = new Vector3 (pocetnaPozicijaXPoen [index], pocetnaPozicijaYPoen [index], POMERAJ_Z_KOORDINATE);
	}

	/// <summary>
	/// Advances every running popup by one frame. Each rises linearly 20 units over 1 s while its
	/// alpha falls from 1 to 0, then it is hidden. Halfway through, a popup that started at y = 174
	/// is at 184 with alpha 0.5. Afterwards animiranjePoena is recomputed, true if any popup is
	/// still running.
	/// </summary>
	public void AnimirajPoene()
	{
		for (int i = 0; i < BROJ_ELEMENATA; i++) 
		{
			if (animacijaUTokuPoeni [i]) 
			{
				timeOfAnimationPoeni [i] += Time.deltaTime;
				if (timeOfAnimationPoeni [i] > UKUPNO_VREME_ANIMIRANJA_POEN) 
				{
					trenutnaPozicijaYPoen [i] = krajnjaPozicijaYPoen [i];
					animacijaUTokuPoeni [i] = false;	
					timeOfAnimationPoeni [i] = 0.0f;
					prikazPoena [i].SetActive (false);
				} 
				else 
				{
					trenutnaPozicijaYPoen [i] = pocetnaPozicijaYPoen [i] + (krajnjaPozicijaYPoen [i] - pocetnaPozicijaYPoen [i]) * timeOfAnimationPoeni [i] / UKUPNO_VREME_ANIMIRANJA_POEN;
					float snapAlphaFadeInValue = 1.0f - timeOfAnimationPoeni [i] / UKUPNO_VREME_ANIMIRANJA_POEN;
					if (snapAlphaFadeInValue < 0.0f) 
					{
						snapAlphaFadeInValue = 0.0f;
					}
					prikazPoena [i].transform.localPosition = new Vector3 (pocetnaPozicijaXPoen [i], trenutnaPozicijaYPoen [i], POMERAJ_Z_KOORDINATE);
					prikazPoena [i].GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, snapAlphaFadeInValue);
				}
			}
		}
		animiranjePoena = false;
		for (int i = 0; i < BROJ_ELEMENATA; i++) 
		{
			if (animacijaUTokuPoeni[i])
			{
				animiranjePoena = true;
			}
		}
	}

	/// <summary>
	/// Saves level progress by rebuilding the whole player file as a string of digit characters at
	/// fixed offsets and writing it back. levelZavrsen == 1 records a finished level: the stored
	/// level at 20-22 is raised, offsets 23-32 are zeroed, the time is reset to the full limit, the
	/// piece records are zeroed, and the level's star digit and best score change only if beaten.
	/// Any other value stores a resumable game with the current level, score, remaining time and
	/// every piece.
	/// </summary>
	public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
	{
		int tempLevelComplete = levelZavrsen;
		string fileData;
		// The rebuilt string always starts with the two characters A2 in place of the file's first
		// two; offsets 2 to 19 are copied as they are.
		string safeBytes = "A2";
		docpath = Application.persistentDataPath;
		// The file read is Player<activePlayerIndex + 1>.text. Every offset below is read
		// directly, so the file must hold at least 3480 characters.
		fileData=File.ReadAllText(docpath + "/Player"+Convert.ToString(activePlayerIndex+1)+".text");
		for (int i = 2; i < 20; i++) 
		{
			safeBytes = safeBytes + fileData [i];		
		}
		int firstCount, secondCount, thirdCount, fourthCount, fifthCount, sixthCount, seventhCount, remainder;
		// Splits the level into three digits: 16 gives 0, 1 and 6 and is written as the text 016.
		remainder = brojLevela;
		firstCount = remainder / 100;
		remainder = remainder % 100;
		secondCount = remainder / 10;
		remainder = remainder % 10;
		thirdCount = remainder;
		int BrPosl;
		if (tempLevelComplete == 1) 
		{
			// Decodes the stored three digits by subtracting 48, the character code of 0, so the
			// text 028 gives 28. A finish keeps the larger of the stored and the current level.
			BrPosl = 100 * (fileData [20] - 48) + 10 * (fileData [21] - 48) + (fileData [22] - 48);
			if (BrPosl > brojLevela) 
			{
				safeBytes = safeBytes + fileData [20];
				safeBytes = safeBytes + fileData [21];
				safeBytes = safeBytes + fileData [22];
			} 
			else 
			{
				safeBytes = safeBytes + Convert.ToString (firstCount);
				safeBytes = safeBytes + Convert.ToString (secondCount);
				safeBytes = safeBytes + Convert.ToString (thirdCount);
			}
		} 
		else 
		{
			safeBytes = safeBytes + fileData [20];
			safeBytes = safeBytes + fileData [21];
			safeBytes = safeBytes + fileData [22];
		}

		//Last Player Level complete 
		remainder = brojLevela;
		firstCount = remainder / 100;
		remainder = remainder % 100;
		secondCount = remainder / 10;
		remainder = remainder % 10;
		thirdCount = remainder;
		// Offsets 23-25 hold 000 after a finish and the current level while a game is in progress.
		if (tempLevelComplete == 1) //nasa regularna pobeda
		{
			safeBytes = safeBytes + "0";
			safeBytes = safeBytes + "0";
			safeBytes = safeBytes + "0";
		} 
		else //nije nasa pobeda
		{
			safeBytes = safeBytes + Convert.ToString (firstCount);
			safeBytes = safeBytes + Convert.ToString (secondCount);
			safeBytes = safeBytes + Convert.ToString (thirdCount);
		}

		//Last Player Score
		int razlomak;
		int firstCountS, secondCountS, thirdCountS, fourthCountS, fifthCountS, sixthCountS, seventhCountS;
		// Seven digits by repeated division: 8700 becomes 0, 0, 0, 8, 7, 0, 0 and is written as
		// 0008700 at offsets 26-32.
		razlomak = currentPlayerBrojPoena; 
		firstCountS = razlomak / 1000000;
		razlomak = razlomak % 1000000;
		secondCountS = razlomak / 100000;
		razlomak = razlomak % 100000;
		thirdCountS = razlomak / 10000;
		razlomak = razlomak % 10000;
		fourthCountS = razlomak / 1000;
		razlomak = razlomak % 1000;
		fifthCountS = razlomak / 100;
		razlomak = razlomak % 100;
		sixthCountS = razlomak / 10;
		razlomak = razlomak % 10;
		seventhCountS = razlomak;

		//Last Player Score
		if (tempLevelComplete == 1) 
		{
			safeBytes = safeBytes + "0000000";
		} 
		else 
		{
			safeBytes = safeBytes + Convert.ToString (firstCountS);
			safeBytes = safeBytes + Convert.ToString (secondCountS);
			safeBytes = safeBytes + Convert.ToString (thirdCountS);
			safeBytes = safeBytes + Convert.ToString (fourthCountS);
			safeBytes = safeBytes + Convert.ToString (fifthCountS);
			safeBytes = safeBytes + Convert.ToString (sixthCountS);
			safeBytes = safeBytes + Convert.ToString (seventhCountS);
		}

		//Last Player Time
		if (tempLevelComplete == 1) 
		{
			// Time at offsets 33-36 as MMSS. A finish stores the full limit, otherwise the seconds
			// left are stored. 420 s is 7 minutes and 0 seconds, written as 0700.
			razlomak = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		} 
		else 
		{
			razlomak = currentPlayerPreostaloVreme;
		}
		int ostatakRazlomak, pom2, pom3;
		ostatakRazlomak = razlomak % 60;
		razlomak = razlomak / 60; //minuti
		pom2 = razlomak / 10;
		razlomak = razlomak % 10;
		pom3 = razlomak;
		razlomak = ostatakRazlomak / 10;
		ostatakRazlomak = ostatakRazlomak % 10;
		safeBytes = safeBytes + Convert.ToString (pom2);
		safeBytes = safeBytes + Convert.ToString (pom3);
		safeBytes = safeBytes + Convert.ToString (razlomak);
		safeBytes = safeBytes + Convert.ToString (ostatakRazlomak);

		//Last Player TimedRelaxedMode
		razlomak = currentPlayerTimedRelaxedMode;	
		safeBytes = safeBytes + Convert.ToString (razlomak);

		//Third Player Level complete 
		safeBytes = safeBytes + fileData [38];
		safeBytes = safeBytes + fileData [39];
		safeBytes = safeBytes + fileData [40];

		/// DODAO SAM NA KRAJ NOVO //////////////////
		remainder = brojLevela;
		// Offsets 41-43 always receive the current level, whether or not the level was finished.
		firstCount = remainder / 100;
		remainder = remainder % 100;
		secondCount = remainder / 10;
		remainder = remainder % 10;
		thirdCount = remainder;
		safeBytes = safeBytes + Convert.ToString (firstCount);
		safeBytes = safeBytes + Convert.ToString (secondCount);
		safeBytes = safeBytes + Convert.ToString (thirdCount);
		/// DODAO SAM NA KRAJ NOVO //////////////////

		for (int i = 44; i < 100; i++) 
		{
			safeBytes = safeBytes + fileData [i];		
		}
		// Together with the loop above, this copies offsets 44 to 299 unchanged.
		for (int i = 100; i < 300; i++) 
		{
			safeBytes = safeBytes + fileData [i];		
		}
		// Offsets 300-419 hold one star digit per level. Only this level's digit can change, and
		// only on a finish with more stars than stored, so replaying for fewer stars keeps the old
		// value.
		for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++) 
		{
			if (i == brojLevela - 1) 
			{
				if(tempLevelComplete == 1)
				{
					int pom = fileData [300 + i] - 48;
					if (currentPlayerOsvojenBrojZvezdica > pom) 
					{
						safeBytes = safeBytes + Convert.ToString (currentPlayerOsvojenBrojZvezdica);		
					} 
					else 
					{
						safeBytes = safeBytes + fileData [300 + i];		
					}
				} 
				else 
				{
					safeBytes = safeBytes + fileData [300 + i];		
				}
			}
			else 
			{
				safeBytes = safeBytes + fileData [300 + i];		
			}
		}
		// Offsets 420-999 are copied unchanged.
		for(int i = 420; i < 1000; i++)
		{
			safeBytes = safeBytes + fileData[i];
		}

		// Offsets 1000-2199 hold one ten-character record per level: seven score digits followed
		// by three more characters. On a finish with a higher score the record becomes the new
		// score followed by 000; otherwise the whole record is copied.
		for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++) 
		{
			if (i == brojLevela - 1) 
			{
				if(tempLevelComplete == 1)									// 7 cifri 
				{
					// For level 4 the record starts at 1000 + 10 * 3 = 1030, and the seven digits
					// are decoded by subtracting 48 from each.
					int score = 1000000 * (fileData [1000 + 10 * i] - 48) 
						+ 100000 * (fileData [1000 + 10 * i + 1] - 48) 
						+ 10000  * (fileData [1000 + 10 * i + 2] - 48) 
						+ 1000   * (fileData [1000 + 10 * i + 3] - 48) 
						+ 100 	 * (fileData [1000 + 10 * i + 4] - 48)  
						+ 10 	 * (fileData [1000 + 10 * i + 5] - 48) 
						+ 	       (fileData [1000 + 10 * i + 6] - 48);


					if (currentPlayerBrojPoena > score) 
					{
						remainder = currentPlayerBrojPoena; 
						firstCount = remainder / 1000000; 
						remainder = remainder % 1000000;
						secondCount = remainder / 100000;
						remainder = remainder % 100000;
						thirdCount = remainder / 10000;
						remainder = remainder % 10000;
						fourthCount = remainder / 1000;
						remainder = remainder % 1000;
						fifthCount = remainder / 100;
						remainder = remainder % 100;
						sixthCount = remainder / 10;
						remainder = remainder % 10;
						seventhCount = remainder;
						safeBytes = safeBytes + Convert.ToString (firstCount);
						safeBytes = safeBytes + Convert.ToString (secondCount);
						safeBytes = safeBytes + Convert.ToString (thirdCount);
						safeBytes = safeBytes + Convert.ToString (fourthCount);
						safeBytes = safeBytes + Convert.ToString (fifthCount);
						safeBytes = safeBytes + Convert.ToString (sixthCount);
						safeBytes = safeBytes + Convert.ToString (seventhCount);
						safeBytes = safeBytes + "000";
					} 
					else 
					{
						safeBytes = safeBytes + fileData [1000 +10*i];
						safeBytes = safeBytes + fileData [1000 +10*i + 1];
						safeBytes = safeBytes + fileData [1000 +10*i + 2];
						safeBytes = safeBytes + fileData [1000 +10*i + 3];
						safeBytes = safeBytes + fileData [1000 +10*i + 4];
						safeBytes = safeBytes + fileData [1000 +10*i + 5];
						safeBytes = safeBytes + fileData [1000 +10*i + 6];
						safeBytes = safeBytes + fileData [1000 +10*i + 7];
						safeBytes = safeBytes + fileData [1000 +10*i + 8];
						safeBytes = safeBytes + fileData [1000 +10*i + 9];
					}
				}
				else 
				{
					safeBytes = safeBytes + fileData [1000 +10*i];
					safeBytes = safeBytes + fileData [1000 +10*i + 1];
					safeBytes = safeBytes + fileData [1000 +10*i + 2];
					safeBytes = safeBytes + fileData [1000 +10*i + 3];
					safeBytes = safeBytes + fileData [1000 +10*i + 4];
					safeBytes = safeBytes + fileData [1000 +10*i + 5];
					safeBytes = safeBytes + fileData [1000 +10*i + 6];
					safeBytes = safeBytes + fileData [1000 +10*i + 7];
					safeBytes = safeBytes + fileData [1000 +10*i + 8];
					safeBytes = safeBytes + fileData [1000 +10*i + 9];
				}
			}
			else
			{
				safeBytes = safeBytes + fileData [1000 +10*i];
				safeBytes = safeBytes + fileData [1000 +10*i + 1];
				safeBytes = safeBytes + fileData [1000 +10*i + 2];
				safeBytes = safeBytes + fileData [1000 +10*i + 3];
				safeBytes = safeBytes + fileData [1000 +10*i + 4];
				safeBytes = safeBytes + fileData [1000 +10*i + 5];
				safeBytes = safeBytes + fileData [1000 +10*i + 6];
				safeBytes = safeBytes + fileData [1000 +10*i + 7];
				safeBytes = safeBytes + fileData [1000 +10*i + 8];
				safeBytes = safeBytes + fileData [1000 +10*i + 9];
			}
		}
		// Offsets 2200-2999 are copied unchanged.
		for (int i=2200; i < 3000; i++) 
		{
			safeBytes = safeBytes + fileData [i];		
		}

		// Offsets 3000-3479 hold one 20-character record per piece (24 * 20 = 480). After a finish
		// every record is 20 zeros. Otherwise a record holds five digits each for x and y, the
		// solved flag, two sort-order digits, and seven zeros of padding.
		for (int i = 0; i < BROJ_ELEMENATA; i++) 
		{
			if (tempLevelComplete == 1) 
			{safeBytes = safeBytes + "0000000000";safeBytes = safeBytes + "0000000000";} 
			else 
			{
				// A position is stored as 20000 + 10 * x in five digits, which keeps one decimal:
				// x = -850 gives 11500 and x = 390 gives 23900. The (int) cast truncates toward
				// zero, so -850.37 is stored as -850.3.
				razlomak = 20000 + (int)(10 * trenutnaPozicijaXElementa [i]);
				firstCount = razlomak / 10000;
				razlomak = razlomak % 10000;
				secondCount = razlomak / 1000;
				razlomak = razlomak % 1000;
				thirdCount = razlomak / 100;
				razlomak = razlomak % 100;
				fourthCount = razlomak / 10;
				razlomak = razlomak % 10;
				fifthCount = razlomak;

				safeBytes = safeBytes + Convert.ToString (firstCount);
				safeBytes = safeBytes + Convert.ToString (secondCount);
				safeBytes = safeBytes + Convert.ToString (thirdCount);
				safeBytes = safeBytes + Convert.ToString (fourthCount);
				safeBytes = safeBytes + Convert.ToString (fifthCount);

				razlomak = 20000 + (int)(10 * trenutnaPozicijaYElementa [i]);
				firstCount = razlomak / 10000;
				razlomak = razlomak % 10000;
				secondCount = razlomak / 1000;
				razlomak = razlomak % 1000;
				thirdCount = razlomak / 100;
				razlomak = razlomak % 100;
				fourthCount = razlomak / 10;
				razlomak = razlomak % 10;
				fifthCount = razlomak;

				safeBytes = safeBytes + Convert.ToString (firstCount);
				safeBytes = safeBytes + Convert.ToString (secondCount);
				safeBytes = safeBytes + Convert.ToString (thirdCount);
				safeBytes = safeBytes + Convert.ToString (fourthCount);
				safeBytes = safeBytes + Convert.ToString (fifthCount);

				if (elementJeResen [i]) 
				{
					safeBytes = safeBytes + "1";
				} 
				else 
				{
					safeBytes = safeBytes + "0";
				}
				// Sort orders up to 48 fit in two digits.
				razlomak = (int)(redosledSortiranjaElemenata[i]);
				firstCount = razlomak / 10;
				razlomak = razlomak % 10;
				secondCount = razlomak;
				safeBytes = safeBytes + Convert.ToString (firstCount);
				safeBytes = safeBytes + Convert.ToString (secondCount);
				safeBytes = safeBytes + "0000000";
			}
		}

		// Everything after the piece block is copied, so any data past offset 3479 is kept.
		for (int i = 3480; i < fileData.Length; i++) 
		{
			safeBytes = safeBytes + fileData [i];		
		}
		// WriteAllText replaces the file's content with the rebuilt string in a single call.
		File.WriteAllText(docpath + "/Player"+Convert.ToString(activePlayerIndex+1) +".text", safeBytes);
	}

	/// <summary>
	/// Saves the result of skipping a level. Like the finished case of UpdateFileOAktivnomIgracu,
	/// it raises the stored level at 20-22, zeroes offsets 23-32, resets the time to the full
	/// limit, and writes the current level at 41-43. Unlike that case, it copies every star digit,
	/// best score and piece record as stored, from offset 3000 on.
	/// </summary>
	public void UpdateFileOAktivnomIgracuSkip(int index)
	{
		string fileData;
		string safeBytes = "A2";
		docpath = Application.persistentDataPath;
		fileData=File.ReadAllText(docpath + "/Player"+Convert.ToString(activePlayerIndex+1)+".text");
		for (int i = 2; i < 20; i++) 
		{
			safeBytes = safeBytes + fileData [i];		
		}
		int firstCount, secondCount, thirdCount, remainder;
		remainder = brojLevela;
		firstCount = remainder / 100;
		remainder = remainder % 100;
		secondCount = remainder / 10;
		remainder = remainder % 10;
		thirdCount = remainder;
		int BrPosl;
		BrPosl = 100 * (fileData [20] - 48) + 10 * (fileData [21] - 48) + (fileData [22] - 48);
		if (BrPosl > brojLevela) 
		{
			safeBytes = safeBytes + fileData [20];
			safeBytes = safeBytes + fileData [21];
			safeBytes = safeBytes + fileData [22];
		} 
		else 
		{

			safeBytes = safeBytes + Convert.ToString(firstCount);
			safeBytes = safeBytes + Convert.ToString(secondCount);
			safeBytes = safeBytes + Convert.ToString(thirdCount);
		}

		//Last Player Level complete 
		remainder = brojLevela;
		firstCount = remainder / 100;
		remainder = remainder % 100;
		secondCount = remainder / 10;
		remainder = remainder % 10;
		thirdCount = remainder;
		safeBytes = safeBytes + "0";
		safeBytes = safeBytes + "0";
		safeBytes = safeBytes + "0";
		//Last Player Score

		safeBytes = safeBytes + "0000000";
		//Last Player Time
		int razlomak; 
		razlomak = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		int ostatakRazlomak, pom2, pom3;
		ostatakRazlomak = razlomak % 60;
		razlomak = razlomak / 60; //minuti
		pom2 = razlomak/10;
		razlomak = razlomak % 10;
		pom3 = razlomak;
		razlomak = ostatakRazlomak/10;
		ostatakRazlomak = ostatakRazlomak%10;
		safeBytes = safeBytes + Convert.ToString(pom2);
		safeBytes = safeBytes + Convert.ToString(pom3);
		safeBytes = safeBytes + Convert.ToString(razlomak);
		safeBytes = safeBytes + Convert.ToString(ostatakRazlomak);
		//Last Player TimedRelaxedMode
		razlomak = currentPlayerTimedRelaxedMode;
		safeBytes = safeBytes + Convert.ToString(razlomak);
		//Third Player Level complete 
		safeBytes = safeBytes + fileData [38];
		safeBytes = safeBytes + fileData [39];
		safeBytes = safeBytes + fileData [40];

		/// DODAO SAM NA KRAJ NOVO //////////////////
		remainder = brojLevela;
		firstCount = remainder / 100;
		remainder = remainder % 100;
		secondCount = remainder / 10;
		remainder = remainder % 10;
		thirdCount = remainder;
		safeBytes = safeBytes + Convert.ToString (firstCount);
		safeBytes = safeBytes + Convert.ToString (secondCount);
		safeBytes = safeBytes + Convert.ToString (thirdCount);
		/// DODAO SAM NA KRAJ NOVO //////////////////

		for (int i = 44; i < 100; i++) 
		{
			safeBytes = safeBytes + fileData [i];		
		}
		for(int i=100;i<300;i++)
		{
			safeBytes=safeBytes+fileData[i];	
		}
		for(int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
		{
			safeBytes=safeBytes+fileData[300 + i];
		}

		for(int i = 420; i < 1000; i++)
		{
			safeBytes=safeBytes+fileData[i];
		}
		for(int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
		{
			safeBytes=safeBytes+fileData[1000 +10*i];
			safeBytes=safeBytes+fileData[1000 +10*i + 1];
			safeBytes=safeBytes+fileData[1000 +10*i + 2];
			safeBytes=safeBytes+fileData[1000 +10*i + 3];
			safeBytes=safeBytes+fileData[1000 +10*i + 4];
			safeBytes=safeBytes+fileData[1000 +10*i + 5];
			safeBytes=safeBytes+fileData[1000 +10*i + 6];
			safeBytes=safeBytes+fileData[1000 +10*i + 7];
			safeBytes=safeBytes+fileData[1000 +10*i + 8];
			safeBytes=safeBytes+fileData[1000 +10*i + 9];
		}
		for (int i=2200; i < 3000; i++) 
		{
			safeBytes=safeBytes+fileData[i];		
		}

		for (int i = 3000; i < fileData.Length; i++) 
		{
			safeBytes=safeBytes+fileData[i];		
		}
		File.WriteAllText(docpath + "/Player"+Convert.ToString(activePlayerIndex+1) +".text", safeBytes);	
	}

	/// <summary>
	/// Loads a resumable game from the layout UpdateFileOAktivnomIgracu writes: the score from
	/// 26-32, the time from 33-36 as MMSS, the mode from 37, each piece's x, y, solved flag and
	/// sort order from 3000 + 20 * i, and this level's star digit. Time digits 0, 7, 0, 5, for
	/// example, give 10*60*0 + 60*7 + 10*0 + 5 = 425 s.
	/// </summary>
	public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
	{
		docpath = Application.persistentDataPath;
		string fileData = File.ReadAllText (docpath + "/Player" + Convert.ToString (activePlayerIndex + 1) + ".text");
		//currentPlayerBrojPoena - 7 cifri
		currentPlayerBrojPoena = 1000000 * (fileData [26] - 48) 
								+ 100000 * (fileData [27] - 48) 
								+ 10000 * (fileData [28] - 48)
								+ 1000 * (fileData [29] - 48)
								+ 100 * (fileData [30] - 48)
								+ 10 * (fileData [31] - 48)
									 +(fileData [32] - 48);
		currentPlayerPreostaloVreme = 10 * 60 * (fileData [33] - 48) + 
									  60 * (fileData [34] - 48) + 
									  10 * (fileData [35] - 48) + 
										(fileData [36] - 48);
		currentPlayerFloatPreostaloVreme = (float)currentPlayerPreostaloVreme;
		currentPlayerTimedRelaxedMode = fileData [37] - 48;
		if (currentPlayerTimedRelaxedMode == 0) 
		{
			levelTimedRelaxedModeToggle.isOn = false;
		} 
		else 
		{
			levelTimedRelaxedModeToggle.isOn = true;
		}
		for (int i = 0; i < BROJ_ELEMENATA; i++) 
		{
			// Decodes a position as 1000 * (first digit - 2) + 100 * d1 + 10 * d2 + d3 + 0.1 * d4.
			// The digits 1, 1, 5, 0, 0 give -1000 + 150 = -850.
			trenutnaPozicijaXElementa [i] = 1000 * (fileData [3000 + 20 * i] - 48 - 2) + 
											100 * (fileData [3000 + 20 * i + 1] - 48) + 
											10 * (fileData [3000 + 20 * i + 2] - 48) + 
											(fileData [3000 + 20 * i + 3] - 48) +
											0.1f * (fileData [3000 + 20 * i + 4] - 48);
			trenutnaPozicijaYElementa [i] = 1000 * (fileData [3000 + 20 * i + 5] - 48 - 2) + 
											100 * (fileData [3000 + 20 * i + 6] - 48) + 
											10 * (fileData [3000 + 20 * i + 7] - 48) + 
											(fileData [3000 + 20 * i + 8] - 48) +
											0.1f * (fileData [3000 + 20 * i + 9] - 48);
			// A piece counts as solved only for the character 1; any other character counts as
			// unsolved.
			int pom1 = fileData [3000 + 20 * i + 10] - 48;
			if (pom1 == 1) 
			{
				elementJeResen [i] = true;
			} 
			else 
			{
				elementJeResen [i] = false;
			}
			redosledSortiranjaElemenata[i] = 10 * (fileData [3000 + 20 * i + 11] - 48) + 
											 (fileData [3000 + 20 * i + 12] - 48);
		}
		currentPlayerOsvojenBrojZvezdica = fileData [300 + brojLevela - 1] - 48;
	}

	/// <summary>
	/// Reads only the mode character at offset 37 and mirrors it on the toggle.
	/// </summary>
	public void UzmiPodatkeOTimedRelaxedMode(int index)
	{
		docpath = Application.persistentDataPath;
		string fileData = File.ReadAllText (docpath + "/Player" + Convert.ToString (activePlayerIndex + 1) + ".text");
		currentPlayerTimedRelaxedMode = fileData [37] - 48;
		if (currentPlayerTimedRelaxedMode == 0) 
		{
			levelTimedRelaxedModeToggle.isOn = false;
		} 
		else 
		{
			levelTimedRelaxedModeToggle.isOn = true;
		}
	}

	/// <summary>
	/// Sets which Player&lt;N&gt;.text file the save and load methods use, with N = ind + 1.
	/// </summary>
	public void ProslediIndexAktivnogIgraca(int ind)
	{
		activePlayerIndex = ind;
	}

	/// <summary>
	/// Same hover pattern as MouseOver, applied to the Yes and No buttons of the leave dialog.
	/// </summary>
	public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat)
	{
		bool gotovDodirTastera = false;
		if (leaveCurrentLevelYes == pogodjeniObjekat)  
		{
			leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [1].GetComponent<SpriteRenderer> ().sprite;
			leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [0].GetComponent<SpriteRenderer> ().sprite;
			gotovDodirTastera = true;
		}
		if (leaveCurrentLevelNo == pogodjeniObjekat) 
		{
			leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [1].GetComponent<SpriteRenderer> ().sprite;
			leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [0].GetComponent<SpriteRenderer> ().sprite;
			gotovDodirTastera = true;
		}
		return gotovDodirTastera;
	}

	public void MouseNotOverLeaveCurrentLevel()
	{
		leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [0].GetComponent<SpriteRenderer> ().sprite;
		leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [0].GetComponent<SpriteRenderer> ().sprite;
	}

	/// <summary>
	/// Returns 1 for Yes, 2 for No and 0 for anything else.
	/// </summary>
	public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat)
	{
		int evSend = 0;
		if (leaveCurrentLevelYes == pogodjeniObjekat) 
		{
			evSend = 1;
		}
		if (leaveCurrentLevelNo == pogodjeniObjekat) 
		{
			evSend = 2;
		}

		return evSend;
	}

	public void SetTimeOfAnimationLeaveCurrentLevelToZero()
	{
		timeOfAnimationLeaveCurrentLevel = 0.0f;
	}

	/// <summary>
	/// One frame of the leave dialog's 0.25 s fade-in; returns true once it is over. The sprites go
	/// from transparent black to opaque white. The title row scales toward zavrsniColorNaslov and
	/// rows 1-9 toward zavrsniKolorText, each color component multiplied by the fade value. At 0.1
	/// s a red title of 1, 0, 0, 1 is drawn as 0.4, 0, 0, 0.4.
	/// </summary>
	public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool gotovaAnimacijaFadeIn = false;
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		float fadeInValue = timeOfAnimationLeaveCurrentLevel / UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL;
		if (fadeInValue > 1.0f) 
		{
			fadeInValue = 1.0f;
		}
		float snapAlphaFadeInValue = fadeInValue;
		if (timeOfAnimationLeaveCurrentLevel > UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL) 
		{
			gotovaAnimacijaFadeIn = true;
		}
		leaveCurrentLevelPozadina.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		leaveCurrentLevelYes.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		leaveCurrentLevelNo.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);

		//Prvi RED
		float finalColorR = zavrsniColorNaslov.r * fadeInValue;
		float finalColorG = zavrsniColorNaslov.g * fadeInValue;
		float finalColorB = zavrsniColorNaslov.b * fadeInValue;
		float finalColorA = zavrsniColorNaslov.a * snapAlphaFadeInValue;
		textUMeniju [0].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		//Svi ostali RED
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			finalColorR = zavrsniKolorText.r * fadeInValue;
			finalColorG = zavrsniKolorText.g * fadeInValue;
			finalColorB = zavrsniKolorText.b * fadeInValue;
			finalColorA = zavrsniKolorText.a * snapAlphaFadeInValue;
			textUMeniju [i].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		}
		return gotovaAnimacijaFadeIn;
	}

	/// <summary>
	/// Reverse of the fade-in on the same clock. The value is 1 - t / 0.25, floored at 0. The rows
	/// end up at the given colors times that value, so at t = 0.2 s a white row is 0.2, 0.2, 0.2,
	/// 0.2.
	/// </summary>
	public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool gotovaAnimacijaFadeIn = false;
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		float fadeInValue = 1.0f - timeOfAnimationLeaveCurrentLevel / UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL;
		if (fadeInValue < 0.0f) 
		{
			fadeInValue = 0.0f;
		}
		float snapAlphaFadeInValue = fadeInValue;
		if (timeOfAnimationLeaveCurrentLevel > UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL) 
		{
			gotovaAnimacijaFadeIn = true;
		}
		leaveCurrentLevelPozadina.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		leaveCurrentLevelYes.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		leaveCurrentLevelNo.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);

		//Svi ostali redovi
		textUMeniju [0].color = new Color (fadeInValue, 0.0f, 0.0f, snapAlphaFadeInValue);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			textUMeniju [i].color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		}

		//Prvi RED
		float finalColorR = zavrsniColorNaslov.r * fadeInValue;
		float finalColorG = zavrsniColorNaslov.g * fadeInValue;
		float finalColorB = zavrsniColorNaslov.b * fadeInValue;
		float finalColorA = zavrsniColorNaslov.a * snapAlphaFadeInValue;
		textUMeniju [0].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		//Svi ostali RED
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			finalColorR = zavrsniKolorText.r * fadeInValue;
			finalColorG = zavrsniKolorText.g * fadeInValue;
			finalColorB = zavrsniKolorText.b * fadeInValue;
			finalColorA = zavrsniKolorText.a * snapAlphaFadeInValue;
			textUMeniju [i].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		}
		return gotovaAnimacijaFadeIn;
	}

	/// <summary>
	/// Shows the leave dialog and loads its ten rows from stringoviZaLeaveCurrentLevel, which must
	/// hold at least ten entries. Row 0 gets the title size and the rest get the text size. Only
	/// rows 0 to 2 are placed inside the dialog; rows 3 to 9 are parked at the origin.
	/// </summary>
	public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
	{
		leaveCurrentLevelPozadina.SetActive(true);
		leaveCurrentLevelYes.SetActive (true);
		leaveCurrentLevelNo.SetActive (true);

		slikaZaMenijeULevelu.SetActive (true);
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			textUMeniju [i].text = stringoviZaLeaveCurrentLevel [i];
			if (i == 0) 
			{
				textUMeniju [i].fontSize = fontSizeNaslov;
			} 
			else 
			{
				textUMeniju [i].fontSize = fontSizeText;
			}
		}
		textUMeniju [0].transform.localPosition = new Vector3 (LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X, LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y, POMERAJ_Z_KOORDINATE);
		textUMeniju [1].transform.localPosition = new Vector3 (LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, POMERAJ_Z_KOORDINATE);
		textUMeniju [2].transform.localPosition = new Vector3 (LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, POMERAJ_Z_KOORDINATE);
		textUMeniju [3].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [4].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [5].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [6].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [7].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [8].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [9].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
	
	}

	/// <summary>
	/// Hides the dialog sprites and the shared menu panel. The row texts keep their content until
	/// the next dialog overwrites them.
	/// </summary>
	public void DeaktivirajLeaveCurrentLevel()
	{
		leaveCurrentLevelPozadina.SetActive(false);
		leaveCurrentLevelYes.SetActive (false);
		leaveCurrentLevelNo.SetActive (false);

		slikaZaMenijeULevelu.SetActive (false);
	}

	/// <summary>
	/// Transparent black starting state for the leave fade-in, applied to its sprites and to all
	/// ten rows.
	/// </summary>
	public void ZatamniLeaveCurrentLevel()
	{
		leaveCurrentLevelPozadina.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		leaveCurrentLevelYes.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		leaveCurrentLevelNo.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);

		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			textUMeniju [i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}
	}

	/// <summary>
	/// Hover for the single Try again button of the times-up dialog.
	/// </summary>
	public bool MouseOverTimesUp(GameObject pogodjeniObjekat)
	{
		bool gotovDodirTastera = false;
		if (timesUpTryAgain == pogodjeniObjekat) 
		{
			timesUpTryAgain.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain [1].GetComponent<SpriteRenderer> ().sprite;
			gotovDodirTastera = true;
		}
		return gotovDodirTastera;
	}

	public void MouseNotOverTimesUp()
	{
		timesUpTryAgain.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain [0].GetComponent<SpriteRenderer> ().sprite;
	}

	/// <summary>
	/// Returns 1 when Try again was clicked and 0 otherwise.
	/// </summary>
	public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat)
	{
		int evSend = 0;
		if (timesUpTryAgain == pogodjeniObjekat) 
		{
			evSend = 1;
		}
		return evSend;
	}

	public void SetTimeOfAnimationTimesUpToZero()
	{
		timeOfAnimationTimesUp = 0.0f;
	}

	/// <summary>
	/// Times-up fade-in over 0.25 s on its own clock, with the same color scaling as the leave
	/// dialog; returns true once done.
	/// </summary>
	public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool gotovaAnimacijaFadeIn = false;
		//POZADINA
		timeOfAnimationTimesUp += Time.deltaTime;
		float fadeInValue = timeOfAnimationTimesUp / UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP;
		if (fadeInValue > 1.0f) 
		{
			fadeInValue = 1.0f;
		}
		float snapAlphaFadeInValue = fadeInValue;
		if (timeOfAnimationTimesUp > UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP) 
		{
			gotovaAnimacijaFadeIn = true;
		}
		timesUpPozadina.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);
		timesUpTryAgain.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);
		float finalColorR = zavrsniColorNaslov.r * fadeInValue;
		float finalColorG = zavrsniColorNaslov.g * fadeInValue;
		float finalColorB = zavrsniColorNaslov.b * fadeInValue;
		float finalColorA = zavrsniColorNaslov.a * fadeInValue;
		textUMeniju [0].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			finalColorR = zavrsniKolorText.r * fadeInValue;
			finalColorG = zavrsniKolorText.g * fadeInValue;
			finalColorB = zavrsniKolorText.b * fadeInValue;
			finalColorA = zavrsniKolorText.a * fadeInValue;
			textUMeniju [i].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		}
		return gotovaAnimacijaFadeIn;
	}

	/// <summary>
	/// Times-up fade-out: the value is 1 - t / 0.25, floored at 0.
	/// </summary>
	public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool gotovaAnimacijaFadeIn = false;
		//POZADINA
		timeOfAnimationTimesUp += Time.deltaTime;
		float fadeInValue = 1.0f - timeOfAnimationTimesUp / UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP;
		if (fadeInValue < 0.0f) 
		{
			fadeInValue = 0.0f;
		}
		float snapAlphaFadeInValue = fadeInValue;
		if (timeOfAnimationTimesUp > UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP) 
		{
			gotovaAnimacijaFadeIn = true;
		}
		timesUpPozadina.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);
		timesUpTryAgain.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);
		float finalColorR = zavrsniColorNaslov.r * fadeInValue;
		float finalColorG = zavrsniColorNaslov.g * fadeInValue;
		float finalColorB = zavrsniColorNaslov.b * fadeInValue;
		float finalColorA = zavrsniColorNaslov.a * fadeInValue;
		textUMeniju [0].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			finalColorR = zavrsniKolorText.r * fadeInValue;
			finalColorG = zavrsniKolorText.g * fadeInValue;
			finalColorB = zavrsniKolorText.b * fadeInValue;
			finalColorA = zavrsniKolorText.a * fadeInValue;
			textUMeniju [i].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		}
		return gotovaAnimacijaFadeIn;
	}

	/// <summary>
	/// Rows 0 to 2 are placed inside the dialog. Row 1 uses the literal point 0, 60, the same point
	/// as the TIMES_UP_MENI_PRVI_RED constants.
	/// </summary>
	public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
	{
		timesUpPozadina.SetActive(true);
		timesUpTryAgain.SetActive (true);
		slikaZaMenijeULevelu.SetActive (true);
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			textUMeniju [i].text = stringoviZaTimesUp [i];
			if (i == 0) 
			{
				textUMeniju [i].fontSize = fontSizeNaslov;
			} 
			else 
			{
				textUMeniju [i].fontSize = fontSizeText;
			}
		}
		textUMeniju [0].transform.localPosition = new Vector3 (TIMES_UP_MENI_NASLOV_KOORDINATA_X, TIMES_UP_MENI_NASLOV_KOORDINATA_Y, POMERAJ_Z_KOORDINATE);
		textUMeniju [1].transform.localPosition = new Vector3 (0.0f, 60.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [2].transform.localPosition = new Vector3 (TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X, TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y, POMERAJ_Z_KOORDINATE);
		textUMeniju [3].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [4].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [5].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [6].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [7].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [8].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [9].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
	}

	public void DeaktivirajTimesUp()
	{
		timesUpPozadina.SetActive(false);
		timesUpTryAgain.SetActive (false);
		slikaZaMenijeULevelu.SetActive (false);
	}

	public void ZatamniTimesUp()
	{
		timesUpPozadina.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		timesUpTryAgain.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			textUMeniju [i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}
	}

	/// <summary>
	/// Hover for the Continue button of the level-finished panel.
	/// </summary>
	public bool MouseOverLevelFinished(GameObject pogodjeniObjekat)
	{
		bool gotovDodirTastera = false;
		if (levelFinishedContinue == pogodjeniObjekat) 
		{
			levelFinishedContinue.GetComponent<SpriteRenderer> ().sprite = mustraLevelFinishedContinue [1].GetComponent<SpriteRenderer> ().sprite;
			gotovDodirTastera = true;
		}
		return gotovDodirTastera;
	}

	public void MouseNotOverLevelFinished()
	{
		levelFinishedContinue.GetComponent<SpriteRenderer> ().sprite = mustraLevelFinishedContinue [0].GetComponent<SpriteRenderer> ().sprite;
	}

	public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat)
	{
		int evSend = 0;
		if (levelFinishedContinue == pogodjeniObjekat) 
		{
			evSend = 1;
		}
		return evSend;
	}

	public void SetTimeOfAnimationLevelFinishedToZero()
	{
		timeOfAnimationLevelFinished = 0.0f;
	}

	/// <summary>
	/// Fades in the level-finished panel: the background, the three ghost stars, the total text and
	/// the menu rows. The big stars and the Continue button are not faded here; the stars appear
	/// through the tally animation and the button through LevelFadeInLevelFinishedContinueButton.
	/// </summary>
	public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool gotovaAnimacijaFadeIn = false;

		timeOfAnimationLevelFinished += Time.deltaTime;
		float fadeInValue = timeOfAnimationLevelFinished / UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED;
		if (fadeInValue > 1.0f) 
		{
			fadeInValue = 1.0f;
		}
		float snapAlphaFadeInValue = fadeInValue;
		if (timeOfAnimationLevelFinished > UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED) 
		{
			gotovaAnimacijaFadeIn = true;
		}
		levelFinishedPozadina.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);

		//UVEK
		zvezdica1VelikaGhost.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);
		zvezdica2VelikaGhost.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);
		zvezdica3VelikaGhost.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);
		textLevelCompleted.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);
		//Svi tekstovi u Levelu
		float finalColorR = zavrsniColorNaslov.r * fadeInValue;
		float finalColorG = zavrsniColorNaslov.g * fadeInValue;
		float finalColorB = zavrsniColorNaslov.b * fadeInValue;
		float finalColorA = zavrsniColorNaslov.a * snapAlphaFadeInValue;
		textUMeniju [0].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			finalColorR = zavrsniKolorText.r * fadeInValue;
			finalColorG = zavrsniKolorText.g * fadeInValue;
			finalColorB = zavrsniKolorText.b * fadeInValue;
			finalColorA = zavrsniKolorText.a * snapAlphaFadeInValue;
			textUMeniju [i].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		}
		return gotovaAnimacijaFadeIn;
	}

	/// <summary>
	/// Fades in only the Continue button, on the same clock as the panel fade, so
	/// SetTimeOfAnimationLevelFinishedToZero is needed first to get a full 0.25 s fade.
	/// </summary>
	public bool LevelFadeInLevelFinishedContinueButton()
	{
		bool gotovaAnimacijaFadeIn = false;
		timeOfAnimationLevelFinished += Time.deltaTime;
		float fadeInValue = timeOfAnimationLevelFinished / UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED;
		if (fadeInValue > 1.0f) 
		{
			fadeInValue = 1.0f;
		}
		float snapAlphaFadeInValue = fadeInValue;
		if (timeOfAnimationLevelFinished > UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED) 
		{
			gotovaAnimacijaFadeIn = true;
		}
		levelFinishedContinue.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		return gotovaAnimacijaFadeIn;
	}

	/// <summary>
	/// Fades out everything the panel shows, including the big stars and Continue, using 1 - t /
	/// 0.25.
	/// </summary>
	public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool gotovaAnimacijaFadeIn = false;
		//POZADINA
		timeOfAnimationLevelFinished += Time.deltaTime;
		float fadeInValue = 1.0f - timeOfAnimationLevelFinished / UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED;
		if (fadeInValue < 0.0f) 
		{
			fadeInValue = 0.0f;
		}
		float snapAlphaFadeInValue = fadeInValue;
		if (timeOfAnimationLevelFinished > UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED) 
		{
			gotovaAnimacijaFadeIn = true;
		}
		levelFinishedPozadina.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);

		//U ZAVISNOSTI OD REZULTATA
		zvezdica1Velika.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);
		zvezdica2Velika.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);
		zvezdica3Velika.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);
		//UVEK
		zvezdica1VelikaGhost.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);
		zvezdica2VelikaGhost.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);
		zvezdica3VelikaGhost.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);
		levelFinishedContinue.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);
		textLevelCompleted.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);
		//Svi tekstovi u Levelu
		float finalColorR = zavrsniColorNaslov.r * fadeInValue;
		float finalColorG = zavrsniColorNaslov.g * fadeInValue;
		float finalColorB = zavrsniColorNaslov.b * fadeInValue;
		float finalColorA = zavrsniColorNaslov.a * snapAlphaFadeInValue;
		textUMeniju [0].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			finalColorR = zavrsniKolorText.r * fadeInValue;
			finalColorG = zavrsniKolorText.g * fadeInValue;
			finalColorB = zavrsniKolorText.b * fadeInValue;
			finalColorA = zavrsniKolorText.a * snapAlphaFadeInValue;
			textUMeniju [i].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		}
		return gotovaAnimacijaFadeIn;
	}

	/// <summary>
	/// Shows the panel, the three ghost stars and the total text starting at 0, and loads the menu
	/// rows. The big stars stay hidden until the tally reaches their thresholds.
	/// </summary>
	public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
	{
		levelFinishedPozadina.SetActive(true);
		levelFinishedContinue.SetActive (true);

		//UVEK
		zvezdica1VelikaGhost.SetActive (true);
		zvezdica2VelikaGhost.SetActive (true);
		zvezdica3VelikaGhost.SetActive (true);
		// The total starts at 0 and counts up during LevelFinishedAnimirajPrebacivanjePoena.
		textLevelCompleted.text = "0";
		slikaZaTextLevelCompleted.SetActive (true);

		slikaZaMenijeULevelu.SetActive (true);
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			textUMeniju [i].text = stringoviZaLevelFinished [i];
			if (i == 0) 
			{
				textUMeniju [i].fontSize = fontSizeNaslov;
			} 
			else 
			{
				textUMeniju [i].fontSize = fontSizeText;
			}
		}
		textUMeniju [0].transform.localPosition = new Vector3 (LEVEL_FINISHED_NASLOV_KOORDINATA_X, LEVEL_FINISHED_NASLOV_KOORDINATA_Y, POMERAJ_Z_KOORDINATE);
		textUMeniju [1].transform.localPosition = new Vector3 (LEVEL_FINISHED_PRVI_RED_KOORDINATA_X, LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y, POMERAJ_Z_KOORDINATE);
		textUMeniju [2].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [3].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [4].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [5].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [6].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [7].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [8].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [9].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
	}

	/// <summary>
	/// Hides the panel together with both sets of big stars and every flying star.
	/// </summary>
	public void DeaktivirajLevelFinished()
	{
		levelFinishedPozadina.SetActive(false);
		levelFinishedContinue.SetActive (false);

		zvezdica1Velika.SetActive (false);
		zvezdica2Velika.SetActive (false);
		zvezdica3Velika.SetActive (false);
		zvezdica1VelikaGhost.SetActive (false);
		zvezdica2VelikaGhost.SetActive (false);
		zvezdica3VelikaGhost.SetActive (false);
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) 
		{
			zvezdicaScore [i].SetActive (false);		
		}
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) 
		{
			zvezdicaTime [i].SetActive (false);		
		}
		slikaZaTextLevelCompleted.SetActive (false);

		slikaZaMenijeULevelu.SetActive (false);
	}

	/// <summary>
	/// Transparent black starting state for the panel fade-in, including all six big and ghost
	/// stars.
	/// </summary>
	public void ZatamniLevelFinished()
	{
		levelFinishedPozadina.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		textLevelCompleted.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		levelFinishedContinue.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			textUMeniju [i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}
		zvezdica1Velika.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica2Velika.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica3Velika.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica1VelikaGhost.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica2VelikaGhost.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica3VelikaGhost.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		textLevelCompleted.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
	}

	/// <summary>
	/// Prepares the tally. The displayed score and time become the sources, the total starts at 0,
	/// the pending-points queue and the star state are cleared, and the first score star is
	/// launched at once toward the first big star. It must run before the first
	/// LevelFinishedAnimirajPrebacivanjePoena call. With 2400 points and 125 s left in timed mode,
	/// for example, the parts are 2400 and 1875 and the final total is 4275.
	/// </summary>
	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
	{
		animiranjeUTokuIzScore = true;
		animiranjeUTokuIzTime = false;
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;
		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
		brojPoenaIgracaLevelCompleted = 0;
		brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;
		brojPoenaIgracaLevelCompletedIzTimedMode = 0;
		if (currentPlayerTimedRelaxedMode == 0) 
		{
			brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme * BROJ_POENA_ZA_JEDNU_SEKUNDU;
		}
		ukupanPrebaceniBrojPoena = 0;

		indexZaCekanje = 0;
		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;
		// Clears all 20000 queue slots on every call.
		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) 
		{
			vremeCekanjaZaPrikazPoena [i] = 0;
			uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
			brojPoenaKojiPrebacujemoUFrame [i] = 0;
		}

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) 
		{
			animacijaUTokuScoreLevelCompleted [i] = false;				
			alphaZvezdiceIzScore[i]=1.0f;
			timeOfAnimationZvezdicaIzScore[i]=0.0f;
			trenutnaPozicijaZvezdiceIzScoreKoordinataX[i]=POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY[i]=POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y;
		}
		// Star 0 is launched here, so the next score-star release uses index 1.
		zvezdicaScore[0].SetActive(true);
		animacijaUTokuScoreLevelCompleted[0]=true;
		// The next star follows after 0.1 s.
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime=VREME_IZMEDJU_SUSEDNIH_ZVEZDICA;
		krajnjaPozicijaZvezdiceIzScoreKoordinataX[0]=ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY[0]=ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y;

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) 
		{
			animacijaUTokuTimeLevelCompleted [i] = false;				
			alphaZvezdiceIzTime[i]=1.0f;
			timeOfAnimationZvezdicaIzTime[i]=0.0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataX[i]=POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY[i]=POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y;
		}
	}

	/// <summary>
	/// One frame of the end-of-level tally; returns true only once everything has settled. A step
	/// runs whenever at least 0.01 s has accumulated. It drains points from the displayed score,
	/// and once that is empty in timed mode, drains displayed seconds at 15 points each. Each
	/// drained chunk is queued to join the total 1.5 s later, as its flying star lands. Stars are
	/// released every 0.1 s and the flying and big stars are animated. At the end, the exact total
	/// and star count become the player's.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena()
	{
		bool animacijaDovrsena = false;
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena += Time.deltaTime;
		if (ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA) 
		{
			// Points drained this step, at 4000 per second, so a 0.02 s step drains 80. The amount
			// is capped at what is left, so the displayed score stops exactly at 0.
			int potrosenoPoenaUSekundi = (int)(BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
			if (potrosenoPoenaUSekundi > brojPoenaKojiSePrikazujuUScore) 
			{
				//ako smo izasli u minuse na poslednjem delu, do posljednjeg mgnovenja score bude 0
				potrosenoPoenaUSekundi = brojPoenaKojiSePrikazujuUScore;
			}
			brojPoenaKojiSePrikazujuUScore -= potrosenoPoenaUSekundi;
			ukupanPrebaceniBrojPoena += potrosenoPoenaUSekundi;

			//POSTAVLJA SE PRVO ZBIR DELA IZ SCORE I TIME
			if (potrosenoPoenaUSekundi > 0) 
			{
				// Queues the chunk with a wait of the star flight time plus this step. The loop
				// below takes this step off again right away, so the net wait is 1.5 s.
				vremeCekanjaZaPrikazPoena [indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				brojPoenaKojiPrebacujemoUFrame [indexZaCekanje] = potrosenoPoenaUSekundi;
				uTokuVremeZaCekanjeZaPrikazPoena [indexZaCekanje] = true;
				indexZaCekanje++;
			} 
			else if (currentPlayerTimedRelaxedMode == 0) 
			{
				vremeCekanjaZaPrikazPoena [indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				// Time drained this step, at 400 s per second, so a 0.02 s step drains 8 s, worth
				// 120 points. The amount is capped at the displayed time.
				int potrosenoVremeUSekundima = (int)(VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
				if (potrosenoVremeUSekundima > vremeKojeSePrikazujeUTime) 
				{
					potrosenoVremeUSekundima = vremeKojeSePrikazujeUTime;
				}
				vremeKojeSePrikazujeUTime -= potrosenoVremeUSekundima;
				// A chunk is queued only while the displayed time stays above 0. The exact total
				// set once the queue empties includes the whole time bonus either way.
				if (vremeKojeSePrikazujeUTime > 0) 
				{
					potrosenoPoenaUSekundi = potrosenoVremeUSekundima * BROJ_POENA_ZA_JEDNU_SEKUNDU;
					ukupanPrebaceniBrojPoena += potrosenoPoenaUSekundi;
					brojPoenaKojiPrebacujemoUFrame [indexZaCekanje] = potrosenoPoenaUSekundi;
					uTokuVremeZaCekanjeZaPrikazPoena [indexZaCekanje] = true;
					indexZaCekanje++;
				}
			}

			// Counts down every waiting chunk and adds it to the total when its wait runs out,
			// scanning all 20000 slots on each step.
			for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) 
			{
				if (uTokuVremeZaCekanjeZaPrikazPoena [i]) 
				{
					vremeCekanjaZaPrikazPoena [i] -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if (vremeCekanjaZaPrikazPoena [i] < 0.0f) 
					{
						vremeCekanjaZaPrikazPoena [i] = 0.0f;
						uTokuVremeZaCekanjeZaPrikazPoena [i] = false;
						brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame [i];
						brojPoenaKojiPrebacujemoUFrame [i] = 0;
					}
				}
			}

			// The release clock counts down by this step. Score stars are released while score
			// remains; once it reaches 0, time stars take over, in timed mode only.
			preostaloVremeDoIzpustanjaSledeceZvezdiceTime-=ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
			//SCORE ZVEZDICE
			if (brojPoenaKojiSePrikazujuUScore > 0) 
			{
				if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f) 
				{
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime=VREME_IZMEDJU_SUSEDNIH_ZVEZDICA;
					indexPoslednjeIspusteneZvezdiceScore++;
					animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore]=true;
					zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
					// The target depends on the points released so far: up to 2200 the first big
					// star, then up to the two-star threshold the second, and above that the
					// third. The stream of stars therefore moves from left to center to right as
					// the tally grows.
					if(ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
					{
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore]=ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore]=ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y;
					}
					if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE) 
					{
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore]=ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore]=ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y;
					}
					if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) 
					{
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore]=ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore]=ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y;
					}
				}
			}
			else if(currentPlayerTimedRelaxedMode == 0) //TIME ZVEZDICE
			{
				// Time stars need displayed time left. Their index is used before it is
				// incremented, so the first one is star 0.
				if (vremeKojeSePrikazujeUTime > 0 && preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f) 
				{
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime=VREME_IZMEDJU_SUSEDNIH_ZVEZDICA;
					animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime]=true;
					zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
					if(ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA)
					{
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime]=ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime]=ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y;
					}
					if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE) 
					{
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime]=ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime]=ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y;
					}
					if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) 
					{
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime]=ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime]=ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y;
					}
					indexPoslednjeIspusteneZvezdiceTime++;
				}
			}
		
			// Each score star moves at t / 1.5 along a straight line to its target, bent sideways
			// by 500 * sin(pi * t / 1.5). At t = 0.75 s, a star from -889, 544 aimed at -170, -40
			// is at about -779.5, 252. Its alpha falls from 1 to 0.5, and it hides after 1.5 s.
			for(int i=0;i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED;i++)
			{
				if(animacijaUTokuScoreLevelCompleted[i])
				{
					timeOfAnimationZvezdicaIzScore[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if(timeOfAnimationZvezdicaIzScore[i]>UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
					{
						animacijaUTokuScoreLevelCompleted[i]=false;
						timeOfAnimationZvezdicaIzScore[i]=0.0f;
						zvezdicaScore[i].SetActive(false);
					}
					else
					{
						float alphaValueFromFunction = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME*Mathf.Sin(3.14f*timeOfAnimationZvezdicaIzScore[i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
						trenutnaPozicijaZvezdiceIzScoreKoordinataX[i]=POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X+(-alphaValueFromFunction+krajnjaPozicijaZvezdiceIzScoreKoordinataX[i]-POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X)*timeOfAnimationZvezdicaIzScore[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
						trenutnaPozicijaZvezdiceIzScoreKoordinataY[i]=POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y+(krajnjaPozicijaZvezdiceIzScoreKoordinataY[i]-POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y)*timeOfAnimationZvezdicaIzScore[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;		
						zvezdicaScore[i].transform.localPosition=new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i],trenutnaPozicijaZvezdiceIzScoreKoordinataY[i],0.0f);
						alphaZvezdiceIzScore[i]=1.0f-(1.0f-MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME)*timeOfAnimationZvezdicaIzScore[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
						if(alphaZvezdiceIzScore[i]<0.0f)
						{
							alphaZvezdiceIzScore[i]=0.0f;
						}
						zvezdicaScore[i].GetComponent<Renderer>().material.color=new Color(1.0f,1.0f,1.0f,alphaZvezdiceIzScore[i]);
					}
				}
			}

			// The same motion for time stars from 889, 544, with the sideways term added instead
			// of subtracted, so they bow the opposite way.
			for(int i=0;i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED;i++)
			{
				if(animacijaUTokuTimeLevelCompleted[i])
				{
					timeOfAnimationZvezdicaIzTime[i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if(timeOfAnimationZvezdicaIzTime[i]>UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME)
					{
						animacijaUTokuTimeLevelCompleted[i]=false;
						timeOfAnimationZvezdicaIzTime[i]=0.0f;
						zvezdicaTime[i].SetActive(false);
					}
					else
					{
						float alphaValueFromFunction = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME*Mathf.Sin(3.14f*timeOfAnimationZvezdicaIzTime[i] /UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
						trenutnaPozicijaZvezdiceIzTimeKoordinataX[i]=POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X+(alphaValueFromFunction+krajnjaPozicijaZvezdiceIzTimeKoordinataX[i]-POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X)*timeOfAnimationZvezdicaIzTime[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
						trenutnaPozicijaZvezdiceIzTimeKoordinataY[i]=POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y+(krajnjaPozicijaZvezdiceIzTimeKoordinataY[i]-POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y)*timeOfAnimationZvezdicaIzTime[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;		
						zvezdicaTime[i].transform.localPosition=new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i],trenutnaPozicijaZvezdiceIzTimeKoordinataY[i],0.0f);
						alphaZvezdiceIzTime[i]=1.0f-(1.0f-MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME)*timeOfAnimationZvezdicaIzTime[i]/UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
						if(alphaZvezdiceIzTime[i]<0.0f)
						{
							alphaZvezdiceIzTime[i]=0.0f;
						}
						zvezdicaTime[i].GetComponent<Renderer>().material.color=new Color(1.0f,1.0f,1.0f,alphaZvezdiceIzTime[i]);
					}
				}
			}
			cekamoPrikazPoena = false;
			for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) 
			{
				if (uTokuVremeZaCekanjeZaPrikazPoena [i]) 
				{
					cekamoPrikazPoena = true;
				}
			}
			// With nothing queued, the total is set to the exact score part plus time part,
			// replacing the sum of the chunks.
			if(cekamoPrikazPoena == false)
			{
				brojPoenaIgracaLevelCompleted=brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
			}


			// Big star 1 pops once the total reaches 2200: it grows from scale 0 to 1.1 and from
			// alpha 0.5 to 1 over 0.5 s, then stays, and the flags keep it from starting again.
			// Stars 2 and 3 below follow the same steps with their own thresholds.
			if(postavljenaZvezdica1 == false)
			{
				if (brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && animiranjeZvezdice1UToku == false) 
				{
					brojZvezdica = 1;
					zvezdica1Velika.SetActive(true);
					timeOfAnimationZvezdica1 = 0.0f;
					sizeZvezdice1 = 0.0f;
					alphaZvezdice1 = MIN_ALPHA_ZVEZDICE123;
					animiranjeZvezdice1UToku = true;
				}
			}
			if (postavljenaZvezdica1 == false && animiranjeZvezdice1UToku) 
			{
				timeOfAnimationZvezdica1 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				if (timeOfAnimationZvezdica1 <= UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123) 
				{
					// At 0.25 s the star is at scale 0.55 and alpha 0.75.
					sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123;
					if (sizeZvezdice1 > UVECANJE_ZVEZDICE123) 
					{
						sizeZvezdice1 = UVECANJE_ZVEZDICE123;
					}
					alphaZvezdice1 = MIN_ALPHA_ZVEZDICE123 + (1.0f - MIN_ALPHA_ZVEZDICE123) * timeOfAnimationZvezdica1 / UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123;
					if (alphaZvezdice1 > 1.0f) 
					{
						alphaZvezdice1 = 1.0f;
					}
				} 
				else 
				{
					postavljenaZvezdica1 = true;
					sizeZvezdice1 = UVECANJE_ZVEZDICE123;
					alphaZvezdice1 = 1.0f;
					animiranjeZvezdice1UToku = false;
				}
				zvezdica1Velika.GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdice1);
				zvezdica1Velika.transform.localScale = new Vector3 (sizeZvezdice1, sizeZvezdice1, 1.0f);
			}

			if(postavljenaZvezdica2 == false)
			{
				if (brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && animiranjeZvezdice2UToku == false) 
				{
					brojZvezdica = 2;
					zvezdica2Velika.SetActive(true);
					timeOfAnimationZvezdica2 = 0.0f;
					sizeZvezdice2 = 0.0f;
					alphaZvezdice2 = MIN_ALPHA_ZVEZDICE123;
					animiranjeZvezdice2UToku = true;
				}
			}
			if (postavljenaZvezdica2 == false && animiranjeZvezdice2UToku) 
			{
				timeOfAnimationZvezdica2 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				if (timeOfAnimationZvezdica2 <= UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123) 
				{
					sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123;
					if (sizeZvezdice2 > UVECANJE_ZVEZDICE123) 
					{
						sizeZvezdice2 = UVECANJE_ZVEZDICE123;
					}
					alphaZvezdice2 = MIN_ALPHA_ZVEZDICE123 + (1.0f - MIN_ALPHA_ZVEZDICE123) * timeOfAnimationZvezdica2 / UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123;
					if (alphaZvezdice2 > 1.0f) 
					{
						alphaZvezdice2 = 1.0f;
					}
				} 
				else 
				{
					postavljenaZvezdica2 = true;
					sizeZvezdice2 = UVECANJE_ZVEZDICE123;
					alphaZvezdice2 = 1.0f;
					animiranjeZvezdice2UToku = false;
				}
				zvezdica2Velika.GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdice2);
				zvezdica2Velika.transform.localScale = new Vector3 (sizeZvezdice2, sizeZvezdice2, 1.0f);
			}

			if(postavljenaZvezdica3 == false)
			{
				if (brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && animiranjeZvezdice3UToku == false)
				{
					brojZvezdica = 3;
					zvezdica3Velika.SetActive(true);
					timeOfAnimationZvezdica3 = 0.0f;
					sizeZvezdice3 = 0.0f;
					alphaZvezdice3 = MIN_ALPHA_ZVEZDICE123;
					animiranjeZvezdice3UToku = true;
				}
			}
			if (postavljenaZvezdica3 == false && animiranjeZvezdice3UToku) 
			{
				timeOfAnimationZvezdica3 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				if (timeOfAnimationZvezdica3 <= UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123) 
				{
					sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123;
					if (sizeZvezdice3 > UVECANJE_ZVEZDICE123) 
					{
						sizeZvezdice3 = UVECANJE_ZVEZDICE123;
					}
					alphaZvezdice3 = MIN_ALPHA_ZVEZDICE123 + (1.0f - MIN_ALPHA_ZVEZDICE123) * timeOfAnimationZvezdica3 / UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123;
					if (alphaZvezdice3 > 1.0f) 
					{
						alphaZvezdice3 = 1.0f;
					}
				} 
				else 
				{
					postavljenaZvezdica3 = true;
					sizeZvezdice3 = UVECANJE_ZVEZDICE123;
					alphaZvezdice3 = 1.0f;
					animiranjeZvezdice3UToku = false;
				}
				zvezdica3Velika.GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdice3);
				zvezdica3Velika.transform.localScale = new Vector3 (sizeZvezdice3, sizeZvezdice3, 1.0f);
			}

			// PROVERA USLOVA KRAJA ANIMACIJE PRELASKA
			animiranjeUTokuIzScore = false;
			for(int i=0;i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED;i++)
			{
				if(animacijaUTokuScoreLevelCompleted[i])
				{
					animiranjeUTokuIzScore = true;
				}
			}
			animiranjeUTokuIzTime = false;
			for(int i=0;i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED;i++)
			{
				if(animacijaUTokuTimeLevelCompleted[i])
				{
					animiranjeUTokuIzTime = true;
				}
			}

			// Redraws both displays and the total on every step, with the thousands separator once
			// a value exceeds 999.
			textScore.text = Convert.ToString (brojPoenaKojiSePrikazujuUScore);
			LokalizujPrikazTextScore (brojPoenaKojiSePrikazujuUScore);

			textLevelCompleted.text = Convert.ToString (brojPoenaIgracaLevelCompleted);
			LokalizujPrikazTextLevelCompleted (brojPoenaIgracaLevelCompleted);

			// The draining time is shown as MM:SS the same way as the countdown, in timed mode
			// only.
			int ukupanPreostalBrojSekundiZaPrebacivanjePoena = vremeKojeSePrikazujeUTime;
			int ostatakMinutaZaPrebacivanjePoena = ukupanPreostalBrojSekundiZaPrebacivanjePoena % 60; //0,1,2,3,4,5,6,...,58,59
			int ostatakDesetZaPrebacivanjePoena = ostatakMinutaZaPrebacivanjePoena % 10; //0,1,2,3,4,5,6,7,8,9
			int firstCountZaPrebacivanjePoena = ostatakMinutaZaPrebacivanjePoena / 10; //0,1,2,3,4,5
			int celiBrojMinutaZaPrebacivanjePoena = ukupanPreostalBrojSekundiZaPrebacivanjePoena / 60; //0,1,2, ..., 9, 10
			int ostatakBrojaMinutaZaPrebacivanjePoena = celiBrojMinutaZaPrebacivanjePoena % 10;
			int secondCountZaPrebacivanjePoena = celiBrojMinutaZaPrebacivanjePoena / 10;
			if (currentPlayerTimedRelaxedMode == 0) 
			{
				textTime.text = stringTimeDveTacke + Convert.ToString (secondCountZaPrebacivanjePoena) + Convert.ToString (ostatakBrojaMinutaZaPrebacivanjePoena) 
					+ ":" + Convert.ToString(firstCountZaPrebacivanjePoena) + Convert.ToString(ostatakDesetZaPrebacivanjePoena);
			}

			// The tally is finished only when no flying star is in the air, nothing waits in the
			// queue and no big star is mid-pop.
			if (animiranjeUTokuIzScore == false 
				&& animiranjeUTokuIzTime == false 
				&& cekamoPrikazPoena == false 
				&& animiranjeZvezdice1UToku == false
				&& animiranjeZvezdice2UToku == false
				&& animiranjeZvezdice3UToku == false) 
			{
				animacijaDovrsena = true;
				// Commits the tally. The total replaces the running score, so a later
				// UpdateFileOAktivnomIgracu saves the score plus the time bonus.
				currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
				currentPlayerOsvojenBrojZvezdica = brojZvezdica;
			}
			else 
			{
				animacijaDovrsena = false;
			}
			// Resets the accumulator so the next step measures from now. Frames that do not reach
			// 0.01 s leave it growing and return false.
			ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;
		}
		return animacijaDovrsena;
	}

	/// <summary>
	/// Resets the three big stars to not shown and not animating, so they can pop again in the next
	/// tally.
	/// </summary>
	public void SetNaInicijalnoParametreVelikihZvezdica()
	{
		postavljenaZvezdica1 = false;
		postavljenaZvezdica2 = false;
		postavljenaZvezdica3 = false;
		animiranjeZvezdice1UToku = false;
		animiranjeZvezdice2UToku = false;
		animiranjeZvezdice3UToku = false;
		timeOfAnimationZvezdica1 = 0.0f;
		timeOfAnimationZvezdica2 = 0.0f;
		timeOfAnimationZvezdica3 = 0.0f;
		sizeZvezdice1 = 1.0f;
		sizeZvezdice2 = 1.0f;
		sizeZvezdice3 = 1.0f;
		alphaZvezdice1 = 1.0f;
		alphaZvezdice2 = 1.0f;
		alphaZvezdice3 = 1.0f;
	}

	/// <summary>
	/// Hover for the OK button of the watch-out dialog.
	/// </summary>
	public bool MouseOverWatchOut(GameObject pogodjeniObjekat)
	{
		bool gotovDodirTastera = false;
		if (watchOutOK == pogodjeniObjekat) 
		{
			watchOutOK.GetComponent<SpriteRenderer> ().sprite = mustraWatchOutOK [1].GetComponent<SpriteRenderer> ().sprite;
			gotovDodirTastera = true;
		}
		return gotovDodirTastera;
	}

	public void MouseNotOverWatchOut()
	{
		watchOutOK.GetComponent<SpriteRenderer> ().sprite = mustraWatchOutOK [0].GetComponent<SpriteRenderer> ().sprite;
	}

	public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat)
	{
		int evSend = 0;
		if (watchOutOK == pogodjeniObjekat) 
		{
			evSend = 1;
		}
		return evSend;
	}

	public void SetTimeOfAnimationWatchOutToZero()
	{
		timeOfAnimationWatchOut = 0.0f;
	}

	/// <summary>
	/// The arrow clock is separate from the watch-out fade clock; resetting one leaves the other
	/// running.
	/// </summary>
	public void SetTimeOfAnimationStrelicaToZero()
	{
		timeOfAnimationStrelica = 0.0f;
	}
		
	/// <summary>
	/// Watch-out fade-in over 0.25 s that also moves the arrow. The arrow clock keeps counting
	/// after the fade ends.
	/// </summary>
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool gotovaAnimacijaFadeIn = false;
		//POZADINA
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		float fadeInValue = timeOfAnimationWatchOut / UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT;
		if (fadeInValue > 1.0f) 
		{
			fadeInValue = 1.0f;
		}
		float snapAlphaFadeInValue = fadeInValue;
		if (timeOfAnimationWatchOut > UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT) 
		{
			gotovaAnimacijaFadeIn = true;
		}
		watchOutPozadina.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);
		watchOutOK.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);
		watchOutStrelica.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);
		trenutnaPozicijaXWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_X;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + AMPLITUDA_STRELICE * Mathf.Sin(WATCH_OUT_BRZINA_STRELICE*timeOfAnimationStrelica);	
		watchOutStrelica.transform.localPosition=new Vector3(trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,POMERAJ_Z_KOORDINATE);
		float finalColorR = zavrsniColorNaslov.r * fadeInValue;
		float finalColorG = zavrsniColorNaslov.g * fadeInValue;
		float finalColorB = zavrsniColorNaslov.b * fadeInValue;
		float finalColorA = zavrsniColorNaslov.a * snapAlphaFadeInValue;
		textUMeniju [0].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			finalColorR = zavrsniKolorText.r * fadeInValue;
			finalColorG = zavrsniKolorText.g * fadeInValue;
			finalColorB = zavrsniKolorText.b * fadeInValue;
			finalColorA = zavrsniKolorText.a * snapAlphaFadeInValue;
			textUMeniju [i].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		}
		return gotovaAnimacijaFadeIn;
	}
		
	/// <summary>
	/// Watch-out fade-out, 1 - t / 0.25 floored at 0, with the arrow still bobbing.
	/// </summary>
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool gotovaAnimacijaFadeOut = false;
		//POZADINA
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		float fadeInValue = 1.0f - timeOfAnimationWatchOut / UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT;
		if (fadeInValue < 0.0f) 
		{
			fadeInValue = 0.0f;
		}
		float snapAlphaFadeInValue = fadeInValue;
		if (timeOfAnimationWatchOut > UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT) 
		{
			gotovaAnimacijaFadeOut = true;
		}
		watchOutPozadina.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);
		watchOutOK.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);
		watchOutStrelica.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue / 1);
		trenutnaPozicijaXWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_X;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + AMPLITUDA_STRELICE * Mathf.Sin(WATCH_OUT_BRZINA_STRELICE*timeOfAnimationStrelica);	
		watchOutStrelica.transform.localPosition=new Vector3(trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,POMERAJ_Z_KOORDINATE);
		float finalColorR = zavrsniColorNaslov.r * fadeInValue;
		float finalColorG = zavrsniColorNaslov.g * fadeInValue;
		float finalColorB = zavrsniColorNaslov.b * fadeInValue;
		float finalColorA = zavrsniColorNaslov.a * snapAlphaFadeInValue;
		textUMeniju [0].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			finalColorR = zavrsniKolorText.r * fadeInValue;
			finalColorG = zavrsniKolorText.g * fadeInValue;
			finalColorB = zavrsniKolorText.b * fadeInValue;
			finalColorA = zavrsniKolorText.a * snapAlphaFadeInValue;
			textUMeniju [i].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		}
		return gotovaAnimacijaFadeOut;
	}

	/// <summary>
	/// Rows 0 to 3 are placed in the panel at x = 657, and rows 4 to 9 are parked at the origin.
	/// stringoviZaWatchOut must hold at least ten strings.
	/// </summary>
	public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
	{
		watchOutPozadina.SetActive(true);
		watchOutOK.SetActive (true);
		watchOutStrelica.SetActive (true);
		slikaZaMenijeULevelu.SetActive (true);
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			textUMeniju [i].text = stringoviZaWatchOut [i];
			if (i == 0) 
			{
				textUMeniju [i].fontSize = fontSizeNaslov;
			} 
			else 
			{
				textUMeniju [i].fontSize = fontSizeText;
			}
		}
		textUMeniju [0].transform.localPosition = new Vector3 (WATCH_OUT_NASLOV_KOORDINATA_X, WATCH_OUT_NASLOV_KOORDINATA_Y, POMERAJ_Z_KOORDINATE);
		textUMeniju [1].transform.localPosition = new Vector3 (WATCH_OUT_PRVI_RED_KOORDINATA_X, WATCH_OUT_PRVI_RED_KOORDINATA_Y, POMERAJ_Z_KOORDINATE);
		textUMeniju [2].transform.localPosition = new Vector3 (WATCH_OUT_DRUGI_RED_KOORDINATA_X, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, POMERAJ_Z_KOORDINATE);
		textUMeniju [3].transform.localPosition = new Vector3 (WATCH_OUT_TRECI_RED_KOORDINATA_X, WATCH_OUT_TRECI_RED_KOORDINATA_Y, POMERAJ_Z_KOORDINATE);
		textUMeniju [4].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [5].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [6].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [7].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [8].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [9].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
	}
	public void DeaktivirajWatchOut()
	{
		watchOutPozadina.SetActive(false);
		watchOutOK.SetActive (false);
		watchOutStrelica.SetActive (false);

		slikaZaMenijeULevelu.SetActive (false);
	}

	public void ZatamniWatchOut()
	{
		watchOutPozadina.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		watchOutOK.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		watchOutStrelica.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			textUMeniju [i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}
	}

	/// <summary>
	/// Per-frame arrow bob for use while the watch-out dialog stays open between its fades.
	/// </summary>
	public void AnimirajStrelicuWatchOut()
	{
		timeOfAnimationStrelica += Time.deltaTime;
		trenutnaPozicijaXWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_X;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + AMPLITUDA_STRELICE * Mathf.Sin(WATCH_OUT_BRZINA_STRELICE*timeOfAnimationStrelica);	
		watchOutStrelica.transform.localPosition=new Vector3(trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,POMERAJ_Z_KOORDINATE);
	}

	/// <summary>
	/// Hover for the OK button of the relaxed-mode dialog.
	/// </summary>
	public bool MouseOverRelaxedMode(GameObject pogodjeniObjekat)
	{
		bool gotovDodirTastera = false;
		if (relaxedModeOK == pogodjeniObjekat) 
		{
			relaxedModeOK.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeOK [1].GetComponent<SpriteRenderer> ().sprite;
			gotovDodirTastera = true;
		}
		return gotovDodirTastera;
	}

	public void MouseNotOverRelaxedMode()
	{
		relaxedModeOK.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeOK [0].GetComponent<SpriteRenderer> ().sprite;
	}

	public int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat)
	{
		int evSend = 0;
		if (relaxedModeOK == pogodjeniObjekat) 
		{
			evSend = 1;
		}
		return evSend;
	}



	public void SetTimeOfAnimationRelaxedModeToZero()
	{
		timeOfAnimationRelaxedMode = 0.0f;
	}

	/// <summary>
	/// Relaxed-mode fade-in. Besides its own sprites it fades every UI Image under
	/// slikaZaLevelTimedRelaxedMode, fetched again each frame with GetComponentsInChildren.
	/// </summary>
	public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool gotovaAnimacijaFadeIn = false;

		timeOfAnimationRelaxedMode += Time.deltaTime;
		float fadeInValue = timeOfAnimationRelaxedMode / UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE;
		if (fadeInValue > 1.0f) 
		{
			fadeInValue = 1.0f;
		}
		float snapAlphaFadeInValue = fadeInValue;
		if (timeOfAnimationRelaxedMode > UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE) 
		{
			gotovaAnimacijaFadeIn = true;
		}
		relaxedModePozadina.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		relaxedModeOK.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);


		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren< Image >();
		foreach(Image aImage in images)
		{
			aImage.color = new Color(fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		}
			

		//Svi ostali redovi
		float finalColorR = zavrsniColorNaslov.r * fadeInValue;
		float finalColorG = zavrsniColorNaslov.g * fadeInValue;
		float finalColorB = zavrsniColorNaslov.b * fadeInValue;
		float finalColorA = zavrsniColorNaslov.a * snapAlphaFadeInValue;
		textUMeniju [0].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			finalColorR = zavrsniKolorText.r * fadeInValue;
			finalColorG = zavrsniKolorText.g * fadeInValue;
			finalColorB = zavrsniKolorText.b * fadeInValue;
			finalColorA = zavrsniKolorText.a * snapAlphaFadeInValue;
			textUMeniju [i].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		}

		return gotovaAnimacijaFadeIn;
	}

	/// <summary>
	/// Fade-out counterpart, on the same clock and over the same child Images.
	/// </summary>
	public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool gotovaAnimacijaFadeIn = false;

		timeOfAnimationRelaxedMode += Time.deltaTime;
		float fadeInValue = 1.0f - timeOfAnimationRelaxedMode / UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE;
		if (fadeInValue < 0.0f) 
		{
			fadeInValue = 0.0f;
		}
		float snapAlphaFadeInValue = fadeInValue;
		if (timeOfAnimationRelaxedMode > UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE) 
		{
			gotovaAnimacijaFadeIn = true;
		}
		relaxedModePozadina.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		relaxedModeOK.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);


		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren< Image >();
		foreach(Image aImage in images)
		{
			aImage.color = new Color(fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		}

		//Svi ostali redovi
		float finalColorR = zavrsniColorNaslov.r * fadeInValue;
		float finalColorG = zavrsniColorNaslov.g * fadeInValue;
		float finalColorB = zavrsniColorNaslov.b * fadeInValue;
		float finalColorA = zavrsniColorNaslov.a * snapAlphaFadeInValue;
		textUMeniju [0].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			finalColorR = zavrsniKolorText.r * fadeInValue;
			finalColorG = zavrsniKolorText.g * fadeInValue;
			finalColorB = zavrsniKolorText.b * fadeInValue;
			finalColorA = zavrsniKolorText.a * snapAlphaFadeInValue;
			textUMeniju [i].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		}

		return gotovaAnimacijaFadeIn;
	}

	/// <summary>
	/// Shows the relaxed-mode dialog together with the mode toggle panel and places rows 0 to 5.
	/// The toggle itself was placed at 487, -120 in GamePlayUcitaj.
	/// </summary>
	public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText)
	{
		//POZADINA
		relaxedModePozadina.SetActive(true);
		relaxedModeOK.SetActive (true);
		slikaZaLevelTimedRelaxedMode.SetActive (true);
		slikaZaMenijeULevelu.SetActive (true);

		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			textUMeniju [i].text = stringoviRelaxedMode [i];
			if (i == 0) 
			{
				textUMeniju [i].fontSize = fontSizeNaslov;
			} 
			else 
			{
				textUMeniju [i].fontSize = fontSizeText;
			}
		}
			
		textUMeniju [0].transform.localPosition = new Vector3 (RELAXED_MODE_NASLOV_KOORDINATA_X, RELAXED_MODE_NASLOV_KOORDINATA_Y, POMERAJ_Z_KOORDINATE);
		textUMeniju [1].transform.localPosition = new Vector3 (RELAXED_MODE_PRVI_RED_KOORDINATA_X, RELAXED_MODE_PRVI_RED_KOORDINATA_Y, POMERAJ_Z_KOORDINATE);
		textUMeniju [2].transform.localPosition = new Vector3 (RELAXED_MODE_DRUGI_RED_KOORDINATA_X, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y, POMERAJ_Z_KOORDINATE);
		textUMeniju [3].transform.localPosition = new Vector3 (RELAXED_MODE_TRECI_RED_KOORDINATA_X, RELAXED_MODE_TRECI_RED_KOORDINATA_Y, POMERAJ_Z_KOORDINATE);
		textUMeniju [4].transform.localPosition = new Vector3 (RELAXED_MODE_CETVRTI_RED_KOORDINATA_X, RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y, POMERAJ_Z_KOORDINATE);
		textUMeniju [5].transform.localPosition = new Vector3 (RELAXED_MODE_PETI_RED_KOORDINATA_X, RELAXED_MODE_PETI_RED_KOORDINATA_Y, POMERAJ_Z_KOORDINATE);
		textUMeniju [6].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [7].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [8].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [9].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
	
	}

	public void DeaktivirajRelaxedMode()
	{
		relaxedModePozadina.SetActive(false);
		relaxedModeOK.SetActive (false);
		slikaZaLevelTimedRelaxedMode.SetActive (false);
		slikaZaMenijeULevelu.SetActive (false);
	}

	/// <summary>
	/// Transparent black starting state, including every child Image of the toggle panel.
	/// </summary>
	public void ZatamniRelaxedMode()
	{
		relaxedModePozadina.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		relaxedModeOK.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren< Image >();
		foreach(Image aImage in images)
		{
			aImage.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			textUMeniju [i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}
	}

	/// <summary>
	/// Copies the toggle into currentPlayerTimedRelaxedMode only after levelTimedRelaxedModeScript
	/// reports submitted; until then the mode stays as loaded. A checked toggle gives 1, the value
	/// that shows the relaxed label.
	/// </summary>
	public void CurrentPlayerTimedRelaxedModeUpdate()
	{
		if (levelTimedRelaxedModeScript.submitted == true)
		{
			if (levelTimedRelaxedModeToggle.isOn == true) 
			{
				currentPlayerTimedRelaxedMode = 1;
			} 
			else 
			{
				currentPlayerTimedRelaxedMode = 0;
			}
		}
	}

	/// <summary>
	/// Hover for the skip dialog's Skip and Resume buttons; the button not hovered is reset.
	/// </summary>
	public bool MouseOverSkip(GameObject pogodjeniObjekat)
	{
		bool gotovDodirTastera = false;
		if (skipSkip == pogodjeniObjekat) 
		{
			skipSkip.GetComponent<SpriteRenderer> ().sprite = mustraSkipSkip [1].GetComponent<SpriteRenderer> ().sprite;
			skipResume.GetComponent<SpriteRenderer> ().sprite = mustraSkipResume [0].GetComponent<SpriteRenderer> ().sprite;
			gotovDodirTastera = true;
		}
		if (skipResume == pogodjeniObjekat) 
		{
			skipSkip.GetComponent<SpriteRenderer> ().sprite = mustraSkipSkip [0].GetComponent<SpriteRenderer> ().sprite;
			skipResume.GetComponent<SpriteRenderer> ().sprite = mustraSkipResume [1].GetComponent<SpriteRenderer> ().sprite;
			gotovDodirTastera = true;
		}
		return gotovDodirTastera;
	}

	public void MouseNotOverSkip()
	{
		skipSkip.GetComponent<SpriteRenderer> ().sprite = mustraSkipSkip [0].GetComponent<SpriteRenderer> ().sprite;
		skipResume.GetComponent<SpriteRenderer> ().sprite = mustraSkipResume [0].GetComponent<SpriteRenderer> ().sprite;
	}

	/// <summary>
	/// Returns 1 for Skip, 2 for Resume and 0 otherwise.
	/// </summary>
	public int PritisnutoDugmeSkip(GameObject pogodjeniObjekat)
	{
		int evSend = 0;
		if (skipSkip == pogodjeniObjekat) 
		{
			evSend = 1;
		}
		if (skipResume == pogodjeniObjekat) 
		{
			evSend = 2;
		}
		return evSend;
	}

	public void SetTimeOfAnimationSkipToZero()
	{
		timeOfAnimationSkip = 0.0f;
	}

	/// <summary>
	/// Skip dialog fade-in over 0.25 s on its own clock.
	/// </summary>
	public bool LevelFadeInSkip(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool gotovaAnimacijaFadeIn = false;
		//POZADINA
		timeOfAnimationSkip += Time.deltaTime;
		float fadeInValue = timeOfAnimationSkip / UKUPNO_VREME_TRAJANJA_ANIMACIJE_SKIP;
		if (fadeInValue > 1.0f) 
		{
			fadeInValue = 1.0f;
		}
		float snapAlphaFadeInValue = fadeInValue;
		if (timeOfAnimationSkip > UKUPNO_VREME_TRAJANJA_ANIMACIJE_SKIP) 
		{
			gotovaAnimacijaFadeIn = true;
		}
		skipPozadina.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		skipSkip.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		skipResume.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);

		float finalColorR = zavrsniColorNaslov.r * fadeInValue;
		float finalColorG = zavrsniColorNaslov.g * fadeInValue;
		float finalColorB = zavrsniColorNaslov.b * fadeInValue;
		float finalColorA = zavrsniColorNaslov.a * fadeInValue;
		textUMeniju [0].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			finalColorR = zavrsniKolorText.r * fadeInValue;
			finalColorG = zavrsniKolorText.g * fadeInValue;
			finalColorB = zavrsniKolorText.b * fadeInValue;
			finalColorA = zavrsniKolorText.a * fadeInValue;
			textUMeniju [i].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		}
		return gotovaAnimacijaFadeIn;
	}



	/// <summary>
	/// Skip dialog fade-out, 1 - t / 0.25 floored at 0.
	/// </summary>
	public bool LevelFadeOutSkip(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool gotovaAnimacijaFadeIn = false;
		//POZADINA
		timeOfAnimationSkip += Time.deltaTime;
		float fadeInValue = 1.0f - timeOfAnimationSkip / UKUPNO_VREME_TRAJANJA_ANIMACIJE_SKIP;
		if (fadeInValue < 0.0f) 
		{
			fadeInValue = 0.0f;
		}
		float snapAlphaFadeInValue = fadeInValue;
		if (timeOfAnimationSkip > UKUPNO_VREME_TRAJANJA_ANIMACIJE_SKIP) 
		{
			gotovaAnimacijaFadeIn = true;
		}
		skipPozadina.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		skipSkip.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		skipResume.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);

		float finalColorR = zavrsniColorNaslov.r * fadeInValue;
		float finalColorG = zavrsniColorNaslov.g * fadeInValue;
		float finalColorB = zavrsniColorNaslov.b * fadeInValue;
		float finalColorA = zavrsniColorNaslov.a * fadeInValue;
		textUMeniju [0].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			finalColorR = zavrsniKolorText.r * fadeInValue;
			finalColorG = zavrsniKolorText.g * fadeInValue;
			finalColorB = zavrsniKolorText.b * fadeInValue;
			finalColorA = zavrsniKolorText.a * fadeInValue;
			textUMeniju [i].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		}
		return gotovaAnimacijaFadeIn;
	}

	/// <summary>
	/// Loads the ten rows of the skip dialog; the array must hold at least ten strings. Rows 1 to 3
	/// use literal positions equal to the SKIP_MENI row constants.
	/// </summary>
	public void AktivirajSkip(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
	{
		//POZADINA
		skipPozadina.SetActive(true);
		skipSkip.SetActive (true);
		skipResume.SetActive (true);
		slikaZaMenijeULevelu.SetActive (true);
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			textUMeniju [i].text = stringoviZaTimesUp [i];
			if (i == 0) 
			{
				textUMeniju [i].fontSize = fontSizeNaslov;
			} 
			else 
			{
				textUMeniju [i].fontSize = fontSizeText;
			}
		}
		textUMeniju [0].transform.localPosition = new Vector3 (SKIP_MENI_NASLOV_KOORDINATA_X, SKIP_MENI_NASLOV_KOORDINATA_Y, POMERAJ_Z_KOORDINATE);
		textUMeniju [1].transform.localPosition = new Vector3 (0.0f, 130.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [2].transform.localPosition = new Vector3 (0.0f, 70.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [3].transform.localPosition = new Vector3 (0.0f, 10.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [4].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [5].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [6].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [7].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [8].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [9].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
	}

	public void DeaktivirajSkip()
	{
		skipPozadina.SetActive(false);
		skipSkip.SetActive (false);
		skipResume.SetActive (false);

		slikaZaMenijeULevelu.SetActive (false);
	}

	public void ZatamniSkip()
	{
		skipPozadina.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		skipSkip.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		skipResume.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			textUMeniju [i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}
	}

	/// <summary>
	/// Rewrites only offset 37 of the player file with the current mode, copying every other
	/// character, and makes index the active player.
	/// </summary>
	public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
	{
		activePlayerIndex = index;
		docpath = Application.persistentDataPath;
		string fileData = File.ReadAllText (docpath + "/Player" + Convert.ToString (activePlayerIndex + 1) + ".text");
		string safeBytes = string.Empty;
		for (int i = 0; i < 37; i++) 
		{
			safeBytes = safeBytes + fileData [i];		
		}
		if (currentPlayerTimedRelaxedMode == 0) 
		{
			safeBytes = safeBytes + '0';
		} 
		else 
		{
			safeBytes = safeBytes + '1';
		}
		for (int i = 38; i < fileData.Length; i++) 
		{
			safeBytes = safeBytes + fileData [i];		
		}		
		File.WriteAllText (docpath + "/Player" + Convert.ToString (activePlayerIndex + 1) + ".text", safeBytes);
	}

	/// <summary>
	/// For values above 999, rebuilds the text as the thousands, the separator, then exactly three
	/// digits: 12345 gives 12, separator, 345, and 4005 gives 4, separator, 005. Smaller values
	/// keep whatever text the caller wrote, so callers write the plain number first.
	/// </summary>
	public void LokalizujPrikazTextScore(int brojPoena)
	{
		if (brojPoena > 999) 
		{
			int prviCount = brojPoena / 1000;
			brojPoena = brojPoena % 1000;
			int drugiCount = brojPoena / 100;
			brojPoena = brojPoena % 100;
			int treciCount = brojPoena / 10;
			brojPoena = brojPoena % 10;
			int cetvrtiCount = brojPoena;
			textScore.text = Convert.ToString (prviCount) + stringZaLokalizacijuHiljada + Convert.ToString (drugiCount) + Convert.ToString (treciCount) + Convert.ToString (cetvrtiCount);
		} 
	}

	/// <summary>
	/// The same formatting, applied to the level-finished total.
	/// </summary>
	public void LokalizujPrikazTextLevelCompleted(int brojPoena)
	{
		if (brojPoena > 999) 
		{
			int prviCount = brojPoena / 1000;
			brojPoena = brojPoena % 1000;
			int drugiCount = brojPoena / 100;
			brojPoena = brojPoena % 100;
			int treciCount = brojPoena / 10;
			brojPoena = brojPoena % 10;
			int cetvrtiCount = brojPoena;
			textLevelCompleted.text = Convert.ToString (prviCount) + stringZaLokalizacijuHiljada + Convert.ToString (drugiCount) + Convert.ToString (treciCount) + Convert.ToString (cetvrtiCount);
		} 
	}
	/// <summary>
	/// Reads offset 5 of the player's file. The character 0 gives false; any other character, such
	/// as the 1 that PostaviUFajluDaJeObjasnjenPrviNivo writes, gives true.
	/// </summary>
	public bool ObjasnjenoUputstvoZaPrviNivo(int index)
	{
		bool evHandled = false;
		activePlayerIndex = index;
		docpath = Application.persistentDataPath;
		string fileData = File.ReadAllText (docpath + "/Player" + Convert.ToString (activePlayerIndex + 1) + ".text");
		if (fileData [5] == '0') 
		{
			evHandled = false;
		}
		else 
		{
			evHandled = true;
		}
		return evHandled;
	}

	/// <summary>
	/// Hover for the OK button of the first-level explanation dialog.
	/// </summary>
	public bool MouseOverObjasnjenjePrviNivo(GameObject pogodjeniObjekat)
	{
		bool gotovDodirTastera = false;
		if (objasnjenjePrviNivoOK == pogodjeniObjekat) 
		{
			objasnjenjePrviNivoOK.GetComponent<SpriteRenderer> ().sprite = mustraObjasnjenjePrviNivoOK [1].GetComponent<SpriteRenderer> ().sprite;
			gotovDodirTastera = true;
		}
		return gotovDodirTastera;
	}

	public void MouseNotOverObjasnjenjePrviNivo()
	{
		objasnjenjePrviNivoOK.GetComponent<SpriteRenderer> ().sprite = mustraObjasnjenjePrviNivoOK [0].GetComponent<SpriteRenderer> ().sprite;
	}

	public int PritisnutoDugmeObjasnjenjePrviNivo(GameObject pogodjeniObjekat)
	{
		int evSend = 0;
		if (objasnjenjePrviNivoOK == pogodjeniObjekat) 
		{
			evSend = 1;
		}
		return evSend;
	}

	public void SetTimeOfAnimationObjasnjenjePrviNivoToZero()
	{
		timeOfAnimationObjasnjenjePrviNivo = 0.0f;
	}

	/// <summary>
	/// Fade-in of the explanation dialog, including its picture, over 0.25 s on its own clock.
	/// </summary>
	public bool LevelFadeInObjasnjenjePrviNivo(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool gotovaAnimacijaFadeIn = false;
		//POZADINA
		timeOfAnimationObjasnjenjePrviNivo += Time.deltaTime;
		float fadeInValue = timeOfAnimationObjasnjenjePrviNivo / UKUPNO_VREME_TRAJANJA_ANIMACIJE_OBJASNJENJE_PRVI_NIVO;
		if (fadeInValue > 1.0f) 
		{
			fadeInValue = 1.0f;
		}
		float snapAlphaFadeInValue = fadeInValue;
		if (timeOfAnimationObjasnjenjePrviNivo > UKUPNO_VREME_TRAJANJA_ANIMACIJE_OBJASNJENJE_PRVI_NIVO) 
		{
			gotovaAnimacijaFadeIn = true;
		}
		objasnjenjePrviNivoPozadina.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		objasnjenjePrviNivoSlicica.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		objasnjenjePrviNivoOK.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);

		//Svi ostali redovi
		float finalColorR = zavrsniColorNaslov.r * fadeInValue;
		float finalColorG = zavrsniColorNaslov.g * fadeInValue;
		float finalColorB = zavrsniColorNaslov.b * fadeInValue;
		float finalColorA = zavrsniColorNaslov.a * snapAlphaFadeInValue;
		textUMeniju [0].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			finalColorR = zavrsniKolorText.r * fadeInValue;
			finalColorG = zavrsniKolorText.g * fadeInValue;
			finalColorB = zavrsniKolorText.b * fadeInValue;
			finalColorA = zavrsniKolorText.a * snapAlphaFadeInValue;
			textUMeniju [i].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		}

		return gotovaAnimacijaFadeIn;
	}

	/// <summary>
	/// Fade-out of the explanation dialog, 1 - t / 0.25 floored at 0.
	/// </summary>
	public bool LevelFadeOutObjasnjenjePrviNivo(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool gotovaAnimacijaFadeOut = false;
		//POZADINA
		timeOfAnimationObjasnjenjePrviNivo += Time.deltaTime;
		float fadeInValue = 1.0f - timeOfAnimationObjasnjenjePrviNivo / UKUPNO_VREME_TRAJANJA_ANIMACIJE_OBJASNJENJE_PRVI_NIVO;
		if (fadeInValue < 0.0f) 
		{
			fadeInValue = 0.0f;
		}
		float snapAlphaFadeInValue = fadeInValue;
		if (timeOfAnimationObjasnjenjePrviNivo > UKUPNO_VREME_TRAJANJA_ANIMACIJE_OBJASNJENJE_PRVI_NIVO) 
		{
			gotovaAnimacijaFadeOut = true;
		}
		objasnjenjePrviNivoPozadina.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		objasnjenjePrviNivoSlicica.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);
		objasnjenjePrviNivoOK.GetComponent<Renderer> ().material.color = new Color (fadeInValue, fadeInValue, fadeInValue, snapAlphaFadeInValue);

		//Svi ostali redovi
		float finalColorR = zavrsniColorNaslov.r * fadeInValue;
		float finalColorG = zavrsniColorNaslov.g * fadeInValue;
		float finalColorB = zavrsniColorNaslov.b * fadeInValue;
		float finalColorA = zavrsniColorNaslov.a * snapAlphaFadeInValue;
		textUMeniju [0].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			finalColorR = zavrsniKolorText.r * fadeInValue;
			finalColorG = zavrsniKolorText.g * fadeInValue;
			finalColorB = zavrsniKolorText.b * fadeInValue;
			finalColorA = zavrsniKolorText.a * snapAlphaFadeInValue;
			textUMeniju [i].color = new Color (finalColorR, finalColorG, finalColorB, finalColorA);
		}


		return gotovaAnimacijaFadeOut;
	}

	/// <summary>
	/// Shows the explanation dialog with its picture above the text and places rows 0 to 5. Rows 1,
	/// 2 and 5 use literal positions equal to their row constants.
	/// </summary>
	public void AktivirajObjasnjenjePrviNivo(string[] stringoviZaObjasnjenjePrviNivo, int fontSizeNaslov, int fontSizeText)
	{
		objasnjenjePrviNivoPozadina.SetActive(true);
		objasnjenjePrviNivoSlicica.SetActive (true);
		objasnjenjePrviNivoOK.SetActive (true);

		slikaZaMenijeULevelu.SetActive (true);
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			textUMeniju [i].text = stringoviZaObjasnjenjePrviNivo [i];
			if (i == 0) 
			{
				textUMeniju [i].fontSize = fontSizeNaslov;
			} 
			else 
			{
				textUMeniju [i].fontSize = fontSizeText;
			}
		}
		textUMeniju [0].transform.localPosition = new Vector3 (OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_Y, POMERAJ_Z_KOORDINATE);
		textUMeniju [1].transform.localPosition = new Vector3 (0.0f, 70.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [2].transform.localPosition = new Vector3 (0.0f, 10.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [3].transform.localPosition = new Vector3 (OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_Y, POMERAJ_Z_KOORDINATE);
		textUMeniju [4].transform.localPosition = new Vector3 (OBJASNJENJE_PRVI_NIVO_CETVRTI_RED_KOORDINATA_X, OBJASNJENJE_PRVI_NIVO_CETVRTI_RED_KOORDINATA_Y, POMERAJ_Z_KOORDINATE);
		textUMeniju [5].transform.localPosition = new Vector3 (0.0f, -190.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [6].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [7].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [8].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
		textUMeniju [9].transform.localPosition = new Vector3 (0.0f, 0.0f, POMERAJ_Z_KOORDINATE);
	}
	public void DeaktivirajObjasnjenjePrviNivo()
	{
		objasnjenjePrviNivoPozadina.SetActive(false);
		objasnjenjePrviNivoSlicica.SetActive (false);
		objasnjenjePrviNivoOK.SetActive (false);

		slikaZaMenijeULevelu.SetActive (false);
	}

	public void ZatamniObjasnjenjePrviNivo()
	{
		objasnjenjePrviNivoPozadina.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		objasnjenjePrviNivoSlicica.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		objasnjenjePrviNivoOK.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++) 
		{
			textUMeniju [i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}
	}

	/// <summary>
	/// Marks the explanation as seen by writing 1 at offset 5 and copying every other character, so
	/// ObjasnjenoUputstvoZaPrviNivo returns true from then on.
	/// </summary>
	public void PostaviUFajluDaJeObjasnjenPrviNivo(int index)
	{
		activePlayerIndex = index;
		docpath = Application.persistentDataPath;
		string fileData = File.ReadAllText (docpath + "/Player" + Convert.ToString (activePlayerIndex + 1) + ".text");
		string safeBytes = string.Empty;
		safeBytes = safeBytes + fileData [0];
		safeBytes = safeBytes + fileData [1];
		safeBytes = safeBytes + fileData [2];
		safeBytes = safeBytes + fileData [3];
		safeBytes = safeBytes + fileData [4];
		safeBytes = safeBytes + '1';
		for (int i = 6; i < fileData.Length; i++) 
		{
			safeBytes = safeBytes + fileData [i];		
		}	
		File.WriteAllText (docpath + "/Player" + Convert.ToString (activePlayerIndex + 1) + ".text", safeBytes);
	}
}
