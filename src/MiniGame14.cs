/*
 * Holds the layout constants, timing values, Inspector-assigned prefab references and per-instance
 * state arrays for one MonoBehaviour mini-game that also implements IMiniGame. Most array lengths
 * are computed at compile time from a few constants: BROJ_KOLONA, BROJ_REDOVA,
 * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE, BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE and the MAX_BROJ_* limits.
 * Changing any of those resizes several parallel arrays together.
 * PostaviBrojLevelaIOstaleParametre stores the level number and, for two specific levels, replaces
 * the timed-mode duration and two score values. InitLevel does not call it; InitLevel only runs
 * PreracunajPozicijeElemenata and then GamePlayUcitaj, in that order.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame14 : MonoBehaviour, IMiniGame
{
    /// <summary>
    /// Static, so one value is shared by every MiniGame14 instance and persists across instances
    /// for as long as the class stays loaded.
    /// </summary>
    public static string docpath;
    
    //EXTRAS
    public GameObject slikaZaOstaleTextoveULevelu;

    /// <summary>
    /// Public UI Text references are set through the Unity Inspector; they stay null until a scene
    /// or prefab assigns them.
    /// </summary>
    public Text textScore;
    public Text textTime;

    /// <summary>
    /// Paired with textLevelCompleted below, keeping a GameObject and a Text reference for that
    /// part of the UI.
    /// </summary>
    public GameObject slikaZaTextLevelCompleted;
    public Text textLevelCompleted;

    public GameObject slikaZaMenijeULevelu;
    //ostali spriteovi

    public Image[] images;
    /// <summary>
    /// Left unassigned here, so it is null until some other code stores a result array in it.
    /// </summary>
    RaycastHit2D[] hits;

    /// <summary>
    /// Declared const, so the value is fixed at compile time and every use of it is inlined.
    /// </summary>
    private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;

    /// <summary>
    /// Height 1152 and width 2048 give a 16:9 aspect ratio, since 2048 / 1152 = 16 / 9.
    /// </summary>
    private const int VISINA_KAMERE = 1152;
    private const int SIRINA_KAMERE = 2048;

    #region OSTALE STVARI
    //-------------------------------------------------------------------------------
    //OSTALE STVARI - COMMON ZA SVE MINIGAMEOVE
    //------------------------------------------------------------------------------- 
    //lokalizacija za stringove

    private const int UKUPAN_BROJ_NIVOA = 120;
    /// <summary>
    /// Sets the length of the textUMeniju array, so ten Text slots exist before the Inspector
    /// supplies its own array.
    /// </summary>
    private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
    /// <summary>
    /// These public strings are serialized by Unity, so their contents come from the Inspector
    /// rather than from code in this declaration.
    /// </summary>
    public string stringZaLokalizacijuHiljada;
    public string stringTimeDveTacke;
    public string stringRELAXED;

    /// <summary>
    /// The paired X/Y constants that follow are fixed offsets; score and time use X of -889 and
    /// +889, mirror images about zero at the same Y of 544.
    /// </summary>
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
    /// <summary>
    /// Same X as SCORE_KOORDINATA_X but 20 lower in Y (524 against 544), which matches
    /// UKUPAN_POMERAJ_POENA = 20 below.
    /// </summary>
    private const int KRAJNJA_KOORDINATA_X_PRIKAZ_POENA = -889;
    private const int KRAJNJA_KOORDINATA_Y_PRIKAZ_POENA = 524;

    //lokalni parametri procitani
    public int currentPlayerBrojPoena;
    /// <summary>
    /// The int is the public value, while the private float beside it keeps the fractional part
    /// that an int would drop.
    /// </summary>
    public int currentPlayerPreostaloVreme;
    private float currentPlayerFloatPreostaloVreme; //za cuvanje precizne vrednosti za preostalo vreme - float
    /// <summary>
    /// Stored as an int rather than a bool, so it can hold more than two values.
    /// </summary>
    public int currentPlayerTimedRelaxedMode;
    /// <summary>
    /// Both counters start at zero explicitly; each new instance begins with none counted.
    /// </summary>
    private int currentPlayerOsvojenBrojZvezdica = 0;
    private int brojZvezdica = 0; //za ovaj konkretni miniGame
    //TOKENI

    //parametri za animacije
    private const float TOTAL_TIME_OF_ANIMATION = 0.25f;
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    /// <summary>
    /// Accumulates elapsed time for the fade; it starts at 0 so the animation begins from its first
    /// frame.
    /// </summary>
    private float timeOfAnimationFadeIn = 0; //vazno

    //TABLA LEVELA 1 - PARAMETRI NIVOA

    //PARAMETRI KORISCENI ZA GENERISANJE VALIDNIH TEST PODATAKA

    private const int BROJ_RAZLICITIH_ELEMENATA = 15; //bitan parametar za LEVEL1
    /// <summary>
    /// With 9 columns and 9 rows, BROJ_ELEMENATA below evaluates to 81, the length of every
    /// per-cell array in the class.
    /// </summary>
    private const int BROJ_KOLONA = 9; //bitan parametar za LEVEL1 - moze da bude [2, 9] - max mora uvek biti kao u postavljanju
    private const int BROJ_REDOVA = 9; //bitan parametar za LEVEL1 - moze da bude [2, 7]  - max mora uvek biti kao u postavljanju
    /// <summary>
    /// The minimum 4 and maximum 7 bound each sequence's length, and the maximum of 7 times the 7
    /// sequences gives the 49-slot arrays for sequence elements.
    /// </summary>
    private const int MIN_BROJ_ELEMENATA_KOJI_SE_TRAZE = 4; //bitan parametar za LEVEL1 - LIMITACIJA NA [1,10] JE SAMO ZBOG VELICINE NIZA, ali se parametar moze promeniti i u nizu u kodu
    private const int MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE = 7; //bitan parametar za LEVEL1 - LIMITACIJA NA [1,10] JE SAMO ZBOG VELICINE NIZA, ali se parametar moze promeniti i u nizu u kodu
    private const int BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE = 7; //bitan parametar za LEVEL1 - LIMITACIJA NA [1,10] JE SAMO ZBOG VELICINE NIZA, ali se parametar moze promeniti i u nizu u kodu

    /// <summary>
    /// Both cell dimensions are 100, so cells are square in layout units.
    /// </summary>
    private const int SIRINA_POLJA = 100; //bitan parametar za LEVEL1
    private const int VISINA_POLJA = 100; //bitan parametar za LEVEL1
    /// <summary>
    /// Computed from the two constants above at compile time, so arrays sized with it stay in step
    /// whenever the grid size changes.
    /// </summary>
    private const int BROJ_ELEMENATA = BROJ_KOLONA * BROJ_REDOVA;

    /// <summary>
    /// Alpha values: 0.5 makes a sprite half transparent, 1 fully opaque.
    /// </summary>
    private const float COLOR_ZATAMNJEN = 0.5f; //za sve elemente koji se ne koriste da se promeni na manji alpha    
    private const float COLOR_OSVETLJEN = 1f; //za sve elemente koji se koriste da se promeni da je alpha 1

    /// <summary>
    /// Starting point of the grid in layout coordinates.
    /// </summary>
    private const float KOORDINATA_X_NULTOG_ELEMENTA_MATRICE = +40;
    private const float KOORDINATA_Y_NULTOG_ELEMENTA_MATRICE = +402;

    //parametri koji se koriste u slucaju da se prikazuje niz elemenata koji se traze
    private const float KOORDINATA_X_NULTOG_NIZA_TRAZENIH_ELEMENATA = -775;
    /// <summary>
    /// Elements within one sequence are 75 apart, while neighbouring sequences are 100 apart, so
    /// gaps between rows exceed gaps inside a row.
    /// </summary>
    private const float KOORDINATA_Y_NULTOG_NIZA_TRAZENIH_ELEMENATA = +300;
    private const float RASTOJANJE_SUSEDNIH_ELEMENATA_NIZA_TRAZENIH_ELEMENATA = 75;
    private const float RASTOJANJE_SUSEDNIH_NIZOVA_TRAZENIH_ELEMENATA = 100;

    /// <summary>
    /// The two indices are kept as fields rather than locals, so their values survive between
    /// frames and method calls.
    /// </summary>
    private int indexPrvogAktivnogElementa; //za zatvaranje
    private int indexDrugogAktivnogElementa; //za zatvaranje

    /// <summary>
    /// The following fields hold state for one active selection that is shared across frames: three
    /// angles, three coordinate pairs and one scale, matching the three miniGameAktivniZaokruzeni
    /// objects numbered 1 to 3 further down.
    /// </summary>
    private int pravacZaokruzivanja;
    private float ugaoAktivniZaokruzeni1;
    private float ugaoAktivniZaokruzeni2;
    private float ugaoAktivniZaokruzeni3;
    private int kolonaPAE; //kolona prvogLevelAktivnogElementa
    private int redPAE; //red prvog LevelAktivnogElementa
    private int kolonaIndexa;
    private int redIndexa;
    /// <summary>
    /// Differences between two column or row values; their signs and sizes are what the existing
    /// comment relates to which keys can be pressed.
    /// </summary>
    private int razlikaKolona; //pomocna promenljiva za regulacija tastera koji mogu da se pritisnu
    private int razlikaRedova; //pomocna promenljiva za regulacija tastera koji mogu da se pritisnu
    private int novaKolona;
    private int noviRed;

    /// <summary>
    /// Each coordinate pair below belongs to one of the three circle objects, in the same 1-2-3
    /// order as the angle fields above.
    /// </summary>
    private float koorXPrvogZaokruzenogElementa;
    private float koorYPrvogZaokruzenogElementa;

    private float koorXDrugogZaokruzenogElementa;
    private float koorYDrugogZaokruzenogElementa;

    private float koorXTrecegZaokruzenogElementa;
    private float koorYTrecegZaokruzenogElementa;

    /// <summary>
    /// Only the second element gets a stored scale; the first and third have none here.
    /// </summary>
    private float scaleDrugogAktivnogElementa;

    #endregion

    #region SCORE + TIME + POENI PORED SVAKOG ELEMENTA
    //-------------------------------------------------------------------------------
    //SCORE + TIME + POENI PORED SVAKOG ELEMENTA
    //------------------------------------------------------------------------------- 

    //TABLA2 - PARAMETRI NIVOA - score i time

    private const int SCORE_VELICINA_FONTA = 40;
    /// <summary>
    /// Score and time share font size 40 and Y offset 53 but differ in X offset (190 against 110).
    /// </summary>
    private const int TIME_VELICINA_FONTA = 40;
    private const int SCORE_TEXT_POMERAJ_X = 190;
    private const int SCORE_TEXT_POMERAJ_Y = 53;
    private const int TIME_TEXT_POMERAJ_X = 110;
    private const int TIME_TEXT_POMERAJ_Y = 53;
    /// <summary>
    /// Score animation lasts 0.5 seconds and the per-point animation 1 second, so a point animation
    /// outlasts a score animation by a factor of two.
    /// </summary>
    private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
    private const float UKUPNO_VREME_ANIMIRANJA_POEN = 1f;
    private const float UKUPAN_POMERAJ_POENA = 20f;

    /// <summary>
    /// Public flags, so other scripts and the Inspector can read and set them directly.
    /// </summary>
    public bool animiranjePoena;
    public bool animiranjeScore;

    /// <summary>
    /// Starts at 0 so the score animation begins from its start.
    /// </summary>
    private float timeOfAnimationScore = 0;
    /// <summary>
    /// Template object assigned in the Inspector; the array below holds one reference per grid
    /// cell, 81 in total.
    /// </summary>
    public GameObject mustraPrikazPoena;
    /// <summary>
    /// Allocated at construction with 81 null slots, indexed the same way as the other per-cell
    /// arrays.
    /// </summary>
    private UnityEngine.GameObject[] prikazPoena = new GameObject[BROJ_ELEMENATA];
    #endregion

    #region SPECIJALNI REGIONI
    //-------------------------------------------------------------------------------
    //SPECIJALNI REGIONI
    //------------------------------------------------------------------------------- 


    // PARAMETRI NIVOA

    //parametri leaveCurrentLevelMenija
    //--------------------------------------------
    //PREUZETI IZ KONKRETNOG NIVOA
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0;

    /// <summary>
    /// Yes and No buttons are 270 units apart horizontally and share one row.
    /// </summary>
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135;
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160;

    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = +135;
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160;

    /// <summary>
    /// The title and the two text rows are spaced 120 and then 60 units apart vertically.
    /// </summary>
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = +150;

    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = +30;

    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30;

    //parametri za animaciju
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f; //bitno - kao TOTAL_TIME_OF_ANIMATION
    /// <summary>
    /// Each menu keeps its own elapsed-time counter, so several menu animations can progress
    /// independently.
    /// </summary>
    private float timeOfAnimationLeaveCurrentLevel = 0;


    //timeUp menija
    private const float TIMES_UP_POZADINA_KOORDINATA_X = 0;
    private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0;

    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0;
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -170;

    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = +180;

    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = +60;

    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = -20;

    //parametri za animaciju
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f; //bitno - kao TOTAL_TIME_OF_ANIMATION
    /// <summary>
    /// Separate from the other timers; starts at 0.
    /// </summary>
    private float timeOfAnimationTimesUp = 0;

    //levelFinished menija
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0;

    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;

    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = +200;

    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = +115;

    //parametri za animaciju
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f; //bitno - kao TOTAL_TIME_OF_ANIMATION
    /// <summary>
    /// Own timer for the level-finished animation, starting at 0.
    /// </summary>
    private float timeOfAnimationLevelFinished = 0;

    //watchout menija
    private const float WATCH_OUT_POZADINA_KOORDINATA_X = 657;
    private const float WATCH_OUT_POZADINA_KOORDINATA_Y = +50;

    private const float WATCH_OUT_OK_KOORDINATA_X = 657;
    private const float WATCH_OUT_OK_KOORDINATA_Y = -140;

    /// <summary>
    /// The arrow starts at X +889, the same X as TIME_KOORDINATA_X, with Y at 420.
    /// </summary>
    private const float WATCH_OUT_STRELICA_KOORDINATA_X = +889;
    private const float WATCH_OUT_STRELICA_KOORDINATA_Y = +420;

    /// <summary>
    /// Current arrow position changes over time, so it is stored separately from the fixed start
    /// constants.
    /// </summary>
    private float trenutnaPozicijaXWatchOutStrelica;
    private float trenutnaPozicijaYWatchOutStrelica;

    private const float WATCH_OUT_BRZINA_STRELICE = 10; //za Y
    private const float AMPLITUDA_STRELICE = 20; //za X

    /// <summary>
    /// Timer for the arrow motion, separate from timeOfAnimationWatchOut.
    /// </summary>
    private float timeOfAnimationStrelica = 0;

    /// <summary>
    /// Title, three rows and the OK button all share X = 657 and step down in Y: 240, 140, 60, 0,
    /// then -140 for OK.
    /// </summary>
    private const float WATCH_OUT_NASLOV_KOORDINATA_X = 657;
    private const float WATCH_OUT_NASLOV_KOORDINATA_Y = +240;

    private const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 657;
    private const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = +140;

    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 657;
    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = +60;

    private const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 657;
    private const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = +0;

    //parametri za animaciju
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f; //bitno - kao TOTAL_TIME_OF_ANIMATION
    private float timeOfAnimationWatchOut = 0;

    /// <summary>
    /// Public flag readable by other scripts; it defaults to false for a new instance.
    /// </summary>
    public bool watchOutJeAktiviran;


    //relaxedModeOK menija
    private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 587;
    private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = +50;

    private const float RELAXED_MODE_OK_KOORDINATA_X = 587;
    private const float RELAXED_MODE_OK_KOORDINATA_Y = -200;

    /// <summary>
    /// The toggle sits 100 units left of the panel centre (587 - 100 = 487).
    /// </summary>
    private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 487;
    private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -120;

    private const float RELAXED_MODE_NASLOV_KOORDINATA_X = 587;
    private const float RELAXED_MODE_NASLOV_KOORDINATA_Y = +290;

    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 587;
    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = +200;

    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 587;
    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = +140;

    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 587;
    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = +60;

    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 587;
    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = +0;

    /// <summary>
    /// The fifth row is the only text row offset to the right, by 60 units (647 - 587).
    /// </summary>
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 647;
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80;

    //parametri za animaciju
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f; //bitno - kao TOTAL_TIME_OF_ANIMATION
    /// <summary>
    /// Own timer for the relaxed-mode animation, starting at 0.
    /// </summary>
    private float timeOfAnimationRelaxedMode = 0;

    //skipMenija
    private const float SKIP_POZADINA_KOORDINATA_X = 0;
    private const float SKIP_POZADINA_KOORDINATA_Y = 0;

    private const float SKIP_SKIP_KOORDINATA_X = 0;
    private const float SKIP_SKIP_KOORDINATA_Y = -100;

    private const float SKIP_RESUME_KOORDINATA_X = 0;
    private const float SKIP_RESUME_KOORDINATA_Y = -220;

    private const float SKIP_MENI_NASLOV_KOORDINATA_X = 0;
    private const float SKIP_MENI_NASLOV_KOORDINATA_Y = +220;

    private const float SKIP_MENI_PRVI_RED_KOORDINATA_X = 0;
    private const float SKIP_MENI_PRVI_RED_KOORDINATA_Y = +130;

    private const float SKIP_MENI_DRUGI_RED_KOORDINATA_X = 0;
    private const float SKIP_MENI_DRUGI_RED_KOORDINATA_Y = +70;

    private const float SKIP_MENI_TRECI_RED_KOORDINATA_X = 0;
    private const float SKIP_MENI_TRECI_RED_KOORDINATA_Y = +10;

    //parametri za animaciju
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_SKIP = 0.25f; //bitno - kao TOTAL_TIME_OF_ANIMATION
    /// <summary>
    /// Own timer for the skip-menu animation, starting at 0.
    /// </summary>
    private float timeOfAnimationSkip = 0;


    //leveCompletedMenija - ZVEZDICE
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;

    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;

    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = +170;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;

    /// <summary>
    /// Position of textLevelCompleted relative to the level-completed panel.
    /// </summary>
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;

    /// <summary>
    /// Minimum alpha 0.5, path amplitude 500, 1.5 seconds per item and a 0.1-second gap between
    /// neighbours.
    /// </summary>
    private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
    private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500;
    private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
    private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
    /// <summary>
    /// Declared const, so unlike BROJ_POENA_DVE_ZVEZDICE and BROJ_POENA_TRI_ZVEZDICE it keeps 1600
    /// on every level and cannot be changed by PostaviBrojLevelaIOstaleParametre.
    /// </summary>
    private const int BROJ_POENA_JEDNA_ZVEZDICA = 1600;
    private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
    private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
    private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;


    //parametri za animaciju zvezdica1, zvezdica2, zvezdica3
    private const float UVECANJE_ZVEZDICE123 = 1.1f;
    private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
    private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;

    /// <summary>
    /// Size and alpha start at 1.0, full scale and fully opaque; the bool flags and timers below
    /// default to false and 0.
    /// </summary>
    private float sizeZvezdice1 = 1.0f;
    private float sizeZvezdice2 = 1.0f;
    private float sizeZvezdice3 = 1.0f;
    private float alphaZvezdice1 = 1.0f;
    private float alphaZvezdice2 = 1.0f;
    private float alphaZvezdice3 = 1.0f;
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
    /// Not const, even with an upper-case name, because PostaviBrojLevelaIOstaleParametre reassigns
    /// it (6000 by default, 4600 for levels 32 and 44).
    /// </summary>
    private int BROJ_POENA_DVE_ZVEZDICE = 6000;
    /// <summary>
    /// Likewise mutable: 9000 by default, 6400 for levels 32 and 44.
    /// </summary>
    private int BROJ_POENA_TRI_ZVEZDICE = 9000;
    private int brojPoenaIgracaLevelCompleted;
    private int brojPoenaIgracaLevelCompletedIzTimedMode;
    private int brojPoenaIgracaLevelCompletedIzRelaxedMode;

    /// <summary>
    /// Running totals kept as fields so their values carry over from one frame to the next.
    /// </summary>
    private int ukupanPrebaceniBrojPoena;
    private int brojPoenaKojiSePrikazujuUScore;
    private int vremeKojeSePrikazujeUTime;
    //masa stvari u frejmu - agregatno ovi brojevi
    private int brojPoenaIgracaIzScore;
    private int brojPoenaIgracaIzTime;




    //fiksni parametri za score i time    
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;
    /// <summary>
    /// Score-side items start at (-889, +544), the same point as SCORE_KOORDINATA_X/Y.
    /// </summary>
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -889;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = +544;
    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    /// <summary>
    /// Alpha, timer and running flag are parallel arrays: index i in each describes the same item.
    /// </summary>
    private float[] alphaZvezdiceIzScore = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private float[] timeOfAnimationZvezdicaIzScore = new float[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private bool[] animacijaUTokuScoreLevelCompleted = new bool[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];


    /// <summary>
    /// Time-side arrays are 1000 long, more than three times the score side's 300.
    /// </summary>
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
    private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
    private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;
    /// <summary>
    /// Time-side items start at (+889, +544), the same point as TIME_KOORDINATA_X/Y.
    /// </summary>
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = +889;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = +544;
    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
    private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
    private float[] alphaZvezdiceIzTime = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
    private float[] timeOfAnimationZvezdicaIzTime = new float[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
    private bool[] animacijaUTokuTimeLevelCompleted = new bool[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];


    /// <summary>
    /// Three parallel arrays of 20000 entries each are allocated for every instance at
    /// construction; the int and float arrays alone take 80,000 bytes of element data apiece.
    /// </summary>
    private int[] brojPoenaKojiPrebacujemoUFrame = new int[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    private float[] vremeCekanjaZaPrikazPoena = new float[MAX_BROJ_FREJMOVA_ZA_CEKANJE];
    //privremene
    private float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
    //fiksne
    private int indexPoslednjeIspusteneZvezdiceScore;
    private int indexPoslednjeIspusteneZvezdiceTime;
    private bool animiranjeUTokuIzScore;
    private bool animiranjeUTokuIzTime;

    private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000; //bitan parametar za mobilnu izvedbu
    /// <summary>
    /// 0.01 seconds between processing steps, which allows up to 100 steps per second however fast
    /// frames arrive.
    /// </summary>
    private const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;
    /// <summary>
    /// Index into the three 20000-slot arrays above; it must stay below
    /// MAX_BROJ_FREJMOVA_ZA_CEKANJE.
    /// </summary>
    private int indexZaCekanje;

    private bool cekamoPrikazPoena;

    /// <summary>
    /// Time left before the next time-side item is released.
    /// </summary>
    private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;

    #endregion

    #region GAMEOBJECTS NA OVOM NIVOU
    //-------------------------------------------------------------------------------
    //GAMEOBJECTS NA OVOM NIVOU
    //------------------------------------------------------------------------------- 


    public GameObject mustraPozadina;
    public GameObject[] mustraMiniGameElementi;
    public GameObject mustraMiniGamePrecrtan;
    /// <summary>
    /// Public arrays of templates: their lengths come from the Inspector, not from a constant here.
    /// </summary>
    public GameObject[] mustraMiniGameZaokruzivanjeElemenata;


    //ostala dugmad iz levela
    public GameObject[] mustraBackToMainMenu;

    public GameObject mustraScore;
    public GameObject mustraTime;

    public GameObject[] mustraSkip;

    //objekti za cuvanje referenci

    private GameObject pozadina;
    /// <summary>
    /// 81 slots, one per grid cell, indexed like vrstaElementaMatricaElemenata and the position
    /// arrays.
    /// </summary>
    private GameObject[] miniGameMatricaElemenata = new GameObject[BROJ_ELEMENATA];
    /// <summary>
    /// 49 slots each for target and crossed-out objects: up to 7 elements times 7 sequences.
    /// </summary>
    private GameObject[] miniGameTrazeniNizElemenata = new GameObject[MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE * BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];
    private GameObject[] miniGamePrecrtanNizElemenata = new GameObject[MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE * BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];
    /// <summary>
    /// 21 slots: three per sequence for 7 sequences, matching the three-per-sequence position,
    /// angle and direction arrays further down.
    /// </summary>
    private GameObject[] miniGameZaokruzenNizElemenata = new GameObject[3 * BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];
    /// <summary>
    /// Three single references for the currently active circle objects, matching the three angle
    /// and coordinate fields above.
    /// </summary>
    private GameObject miniGameAktivniZaokruzeni1;
    private GameObject miniGameAktivniZaokruzeni2;
    private GameObject miniGameAktivniZaokruzeni3;


    private GameObject backToMainMenu;
    private GameObject score;
    private GameObject time;
    private GameObject skip;


    /// <summary>
    /// Public, so the toggle and its script component are wired in the Inspector.
    /// </summary>
    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;

    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;


    /// <summary>
    /// Each menu has a background template plus button templates held as arrays, alongside private
    /// single references for the instances in use.
    /// </summary>
    public GameObject mustraLeaveCurrentLevelPozadina;
    public GameObject[] mustraLeaveCurrentLevelYes;
    public GameObject[] mustraLeaveCurrentLevelNo;
    private GameObject leaveCurrentLevelPozadina;
    private GameObject leaveCurrentLevelYes;
    private GameObject leaveCurrentLevelNo;

    public GameObject mustraTimesUpPozadina;
    public GameObject[] mustraTimesUpTryAgain;
    private GameObject timesUpPozadina;
    private GameObject timesUpTryAgain;

    public GameObject mustraLevelFinishedPozadina;
    public GameObject[] mustraLevelFinishedContinue;
    private GameObject levelFinishedPozadina;
    private GameObject levelFinishedContinue;

    public GameObject mustraWatchOutPozadina;
    public GameObject[] mustraWatchOutOK;
    public GameObject mustraWatchOutStrelica;
    private GameObject watchOutPozadina;
    private GameObject watchOutOK;
    private GameObject watchOutStrelica;

    public GameObject mustraRelaxedModePozadina;
    public GameObject[] mustraRelaxedModeOK;
    private GameObject relaxedModePozadina;
    private GameObject relaxedModeOK;

    public GameObject mustraSkipPozadina;
    public GameObject[] mustraSkipSkip;
    public GameObject[] mustraSkipResume;
    private GameObject skipPozadina;
    private GameObject skipSkip;
    private GameObject skipResume;

    //preostali gameObjectovi
    public GameObject mustraZvezdicaVelika;
    public GameObject mustraZvezdicaVelikaGhost;
    private GameObject zvezdica1Velika;
    private GameObject zvezdica2Velika;
    private GameObject zvezdica3Velika;
    private GameObject zvezdica1VelikaGhost;
    private GameObject zvezdica2VelikaGhost;
    private GameObject zvezdica3VelikaGhost;

    public GameObject mustraZvezdicaScore;
    public GameObject mustraZvezdicaTime;
    /// <summary>
    /// Instance arrays sized 300 and 1000 to match the score-side and time-side state arrays index
    /// for index.
    /// </summary>
    private GameObject[] zvezdicaScore = new GameObject[MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED];
    private GameObject[] zvezdicaTime = new GameObject[MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED];
    #endregion

    #region OSTALI PARAMETRI
    //-------------------------------------------------------------------------------
    //OSTALI PARAMETRI
    //------------------------------------------------------------------------------- 

    //Parametri LEVELA

    #region MENI INFORMACIJE ZA TEXT
    public Text[] textUMeniju = new Text[UKUPAN_BROJ_REDOVA_U_MENIJU];

    /// <summary>
    /// -1 lies outside every zero-based index range, so it cannot be mistaken for a real index.
    /// </summary>
    private int activePlayerIndex = -1;
    /// <summary>
    /// Public, so the Inspector can replace 28; PostaviBrojLevelaIOstaleParametre overwrites it on
    /// every call.
    /// </summary>
    public int brojLevela = 28;

    /// <summary>
    /// Mutable, 600 by default, and set to 360 by PostaviBrojLevelaIOstaleParametre for levels 32
    /// and 44.
    /// </summary>
    private int UKUPNO_VREME_IGRANJA_TIMED_MODE = 600; //ovde da bi moglo biti skalirano
    #endregion

    #region PARAMETRI NIVOA
    //PARAMETRI NIVOA

    //PARAMETRI KORISCENI ZA INICIJALIZACIJU ELEMENATA OVOG NIVOA - fiksni su u odnosu na distribuciju elemenata

    private float[] krajnjaPozicijaXMatricaElemenata = new float[BROJ_ELEMENATA];
    private float[] krajnjaPozicijaYMatricaElemenata = new float[BROJ_ELEMENATA];
    private int[] vrstaElementaMatricaElemenata = new int[BROJ_ELEMENATA];

    //parametri koji se koriste u slucaju da se prikazuje niz elemenata koji se traze

    private float[] krajnjaPozicijaXTrazeniNizElemenata = new float[(MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE) * (BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE)];
    private float[] krajnjaPozicijaYTrazeniNizElemenata = new float[(MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE) * (BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE)];
    private int[] vrstaElementaUTrazeniNizElemenata = new int[(MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE) * (BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE)];
    //parametri koji se koriste za svaki nivo ispocetka
    private bool[] nadjenNizElemenataKojiSeTraze = new bool[BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];

    /// <summary>
    /// Three entries per sequence (21 in all), holding position, angle and an integer direction.
    /// </summary>
    private float[] krajnjaPozicijaXNadjenNizElemenata = new float[3 * BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];
    private float[] krajnjaPozicijaYNadjenNizElemenata = new float[3 * BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];
    private float[] ugaoZaokruzivanjaNadjenNizElemenata = new float[3 * BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];
    private int[] pravacZaokruzivanjaNadjenNizElemenata = new int[3 * BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];

    /// <summary>
    /// One entry per sequence (7 each): start column, start row, direction and length, which falls
    /// between MIN_ and MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE.
    /// </summary>
    private int[] pocetnaKolonaNizaElemenata = new int[BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];
    private int[] pocetniRedNizaElemenata = new int[BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];
    private int[] pravacNizaElemenata = new int[BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];
    private int[] duzinaNizaElemenata = new int[BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE];
    /// <summary>
    /// 49 flags parallel to the target-sequence arrays, one per possible element slot.
    /// </summary>
    private bool[] postojiElementUNizuTrazeniNizElemenata = new bool[(MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE) * (BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE)];

    /// <summary>
    /// Per-cell animation state for point displays: start position, end Y, current Y, elapsed time
    /// and a running flag, 81 entries each.
    /// </summary>
    private float[] pocetnaPozicijaXPoen = new float[BROJ_ELEMENATA];
    private float[] pocetnaPozicijaYPoen = new float[BROJ_ELEMENATA];
    private float[] krajnjaPozicijaYPoen = new float[BROJ_ELEMENATA];
    private float[] trenutnaPozicijaYPoen = new float[BROJ_ELEMENATA];
    private float[] timeOfAnimationPoeni = new float[BROJ_ELEMENATA];
    private bool[] animacijaUTokuPoeni = new bool[BROJ_ELEMENATA];
    #endregion

    #endregion



    /// <summary>
    /// Always stores brLevela in brojLevela. Only levels 32 and 44 change the other three fields,
    /// and other values leave them as they already are. For example, level 32 gets 360 for
    /// UKUPNO_VREME_IGRANJA_TIMED_MODE instead of 600, with 4600 and 6400 instead of 6000 and 9000.
    /// </summary>
    public void PostaviBrojLevelaIOstaleParametre(int brLevela)
    {
        brojLevela = brLevela;
        // Level 32 receives the shorter timed mode and lower two-star and three-star values.
        if (brLevela == 32)
        {
            brojLevela = 32;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 360;
            BROJ_POENA_DVE_ZVEZDICE = 4600;
            BROJ_POENA_TRI_ZVEZDICE = 6400;
        }
        // Level 44 receives exactly the same three values as level 32.
        if (brLevela == 44)
        {
            brojLevela = 44;
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 360;
            BROJ_POENA_DVE_ZVEZDICE = 4600;
            BROJ_POENA_TRI_ZVEZDICE = 6400;
        }
    }
    /// <summary>
    /// Runs two steps in fixed order: PreracunajPozicijeElemenata first, then GamePlayUcitaj. It
    /// does not call PostaviBrojLevelaIOstaleParametre and does not reset the level-specific
    /// values.
    /// </summary>
    public void InitLevel()
    {
        PreracunajPozicijeElemenata();
        GamePlayUcitaj();
    }
}
