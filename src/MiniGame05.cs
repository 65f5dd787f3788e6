using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame05 : MonoBehaviour
{
    /// <summary>
    /// Static, so the value is shared by every instance of this component and outlives scene
    /// reloads.
    /// </summary>
    public static string docpath;

    // slike sa slova
    public GameObject slikaZaOstaleTextoveULevelu;

    // tekst score
    public Text textScore;

    // tekst time
    public Text textTime;

    // slika za tekst level completed
    public GameObject slikaZaTextLevelCompleted;

    // tekst level completed
    public Text textLevelCompleted;

    // slika za meni (pause meni i meni kada je nivo zavrsen)
    public GameObject slikaZaMenijeULevelu;

    /// <summary>
    /// Image components used by this mini-game, assigned in the Inspector.
    /// </summary>
    public Image[] images;

    /// <summary>
    /// Buffer for 2D raycast results. It is kept as a field rather than a local.
    /// </summary>
    RaycastHit2D[] hits;

    // broj bajtova koji cuvaju podatke o progresu igraca za igranje kada je level u timed ili relaxed modu
    const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;

    // visina kamere 
    const int VISINA_KAMERE = 1152;

    // sirina kamere 
    const int SIRINA_KAMERE = 2048;

    // ukupan broj svih nivoa u igrici
    const int UKUPAN_BROJ_NIVOA = 120;

    // ukupan broj redova u meniju
    const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

    // string za lokalizaciju hiljada
    public string stringZaLokalizacijuHiljada;

    // string za lokalizaciju time:  :  (dve tacke)
    public string stringTimeDveTacke;

    // string za lokalizaciju za RELAXED
    public string stringRELAXED;

    // pozadina
    private const int POZADINA_KOORDINATA_X = 0;
    /// <summary>
    /// Coordinates here are in a camera space of 2048 x 1152 centred on the origin, so the visible
    /// x range is -1024 to 1024 and the y range is -576 to 576.
    /// </summary>
    private const int POZADINA_KOORDINATA_Y = 0;

    // back to main menu
    private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
    /// <summary>
    /// Bottom-right corner, 96 units in from the right edge (1024 - 928) and 32 units up from the
    /// bottom edge (576 - 544).
    /// </summary>
    private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;

    // Score
    private const int SCORE_KOORDINATA_X = -889;
    /// <summary>
    /// Top-left corner, mirrored by the time display at +889 on the same row.
    /// </summary>
    private const int SCORE_KOORDINATA_Y = 544;

    // Time
    private const int TIME_KOORDINATA_X = 889;
    /// <summary>
    /// Top-right corner, mirroring the score display at -889.
    /// </summary>
    private const int TIME_KOORDINATA_Y = 544;

    // skip
    private const int SKIP_KOORDINATA_X = 0;
    /// <summary>
    /// Top centre, on the same row as score and time.
    /// </summary>
    private const int SKIP_KOORDINATA_Y = 544;

    // krajnja koordinata pozicije prikaza poena sa kojeg se dobija score igraca i prikazuje u odgovarajucem tekstualnom polju datog u zvezdici koja ide po putanji tackast
    private const int KRAJNJA_KOORDINATA_X_PRIKAZ_POENA = -889;
    /// <summary>
    /// The flying point display ends 20 units below the score position (544 - 20 = 524) at the same
    /// x of -889. The gap matches UKUPAN_POMERAJ_POENA, so the two should be changed together.
    /// </summary>
    private const int KRAJNJA_KOORDINATA_Y_PRIKAZ_POENA = 524;

    // skorasnji player broj osvojenih poena na trenutnom nivou (timed mode)
    public int currentPlayerBrojPoena;

    // skorasnje player vreme za zavrsetak trenutnog nivoa (timed mode) u sekundama
    public int currentPlayerPreostaloVreme;

    // skorasnje player vreme za zavrsetak trenutnog nivoa  (timed mode), ali koje moze da bude i realan broj 
    private float currentPlayerFloatPreostaloVreme;

    // skorasnje player vreme za zavrsetak trenutnog nivoa (relaxed mode) u sekundama
    public int currentPlayerTimedRelaxedMode;

    // skorasni player broj osvojenih zvezdica na trenutnom nivou (score mode)
    private int currentPlayerOsvojenBrojZvezdica;

    // broj zvezdica na trenutnom nivou (timed mode) ili (relaxed mode)
    private int brojZvezdica;

    // ukupno vreme animiranja
    private const float TOTAL_TIME_OF_ANIMATION = 0.25f;

    // ukupno vreme animiranja fade in
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;

    // vreme animiranja fade in
    private float timeOfAnimationFadeIn;

    /// <summary>
    /// Number of distinct colours the player can choose from. With the spacing below, the six
    /// picking slots run in x from -700 to -700 + 5 * 170 = 150.
    /// </summary>
    const int MAX_BROJ_RAZLICITIH_ELEMENATA = 6;
    /// <summary>
    /// Slots in one guess row. It is one factor of BROJ_ELEMENATA, which must be updated along with
    /// it.
    /// </summary>
    const int BROJ_ELEMENATA_JEDNOG_POKUSAJA = 4;
    /// <summary>
    /// Number of guess rows a level offers. It is the other factor of BROJ_ELEMENATA.
    /// </summary>
    const int BROJ_POKUSAJA = 8;
    /// <summary>
    /// Must stay equal to BROJ_POKUSAJA times BROJ_ELEMENATA_JEDNOG_POKUSAJA, so 8 attempts of 4
    /// slots give 32 elements; changing either count without this one leaves the total out of step.
    /// </summary>
    const int BROJ_ELEMENATA = 32;

    // krajnje koordinate i debljina polja aktivni pokusaj
    const float KRAJNJA_POZICIJA_X_AKTIVNOG_POKUSAJA_NULTOG_ELEMENTA = -673;
    /// <summary>
    /// Position of the first slot of the row currently being filled. It sits 128 units above the
    /// first slot of the earlier rows (263 - 135).
    /// </summary>
    const float KRAJNJA_POZICIJA_Y_AKTIVNOG_POKUSAJA_NULTOG_ELEMENTA = 263;

    // krajnje koordinate i debljina polja ranijih pokusaja
    const float KRAJNJA_POZICIJA_X_RANIJIH_POKUSAJA_NULTOG_ELEMENTA = -673;
    /// <summary>
    /// Same x as the active row, so earlier guesses line up under the slots they were dragged into.
    /// </summary>
    const float KRAJNJA_POZICIJA_Y_RANIJIH_POKUSAJA_NULTOG_ELEMENTA = 135;

    // krajnje koordinate i debljina polja uspesnosti pokusaja
    const float KRAJNJA_POZICIJA_X_USPESNOSTI_POKUSAJA_NULTOG_ELEMENTA = 440;
    /// <summary>
    /// Feedback column for earlier guesses, to the right of the guess slots on the same row height.
    /// </summary>
    const float KRAJNJA_POZICIJA_Y_USPESNOSTI_POKUSAJA_NULTOG_ELEMENTA = 135;

    // krajnje koordinate i debljina polja elemenata koje uzimamo da ih ubacimo u pokusaj
    const float KRAJNJA_POZICIJA_X_ELEMENATA_KOJE_UZIMAMO_NULTOG_ELEMENTA = -700;
    /// <summary>
    /// First slot of the strip the player drags colours from, near the bottom edge of the screen.
    /// </summary>
    const float KRAJNJA_POZICIJA_Y_ELEMENATA_KOJE_UZIMAMO_NULTOG_ELEMENTA = -470;
    /// <summary>
    /// Horizontal step between neighbouring picking slots. The slot with index i sits at -700 + i *
    /// 170, so slot 2 is at -360.
    /// </summary>
    const float RAZMAK_IZMEDJU_ELEMENATA_KOJE_UZIMAMO = 170;

    // sirina i visina polja aktivni pokusaj
    const float SIRINA_POLJA_AKTIVNI_POKUSAJ = 151;
    /// <summary>
    /// Size of one slot of the active row. It is larger than an earlier row slot (150 x 66),
    /// presumably as a drop target.
    /// </summary>
    const float VISINA_POLJA_AKTIVNI_POKUSAJ = 190;

    // sirina i visina polja ranijih pokusaja
    const float SIRINA_POLJA_RANIJI_POKUSAJI = 150;
    /// <summary>
    /// Earlier rows are much flatter than the active row (66 against 190).
    /// </summary>
    const float VISINA_POLJA_RANIJI_POKUSAJI = 66;

    // sirina i visina polja uspesnost pokusaja
    const float SIRINA_POLJA_USPESNOST = 88;
    /// <summary>
    /// The feedback field has the same height as an earlier row, so both stay on one line.
    /// </summary>
    const float VISINA_POLJA_USPESNOST = 66;

    // pomeraj za ranije pokusaje
    private const float POMERAJ_Y_RANIJIH_POKUSAJA = 100;

    // pomeraj uspesnosti pokusaja
    private const float POMERAJ_X_USPESNOST_POKUSAJA = 600;

    // pomeraj za senku aktivnog elementa
    private const float POMERAJ_SENKE_AKTIVAN_ELEMENT_X_KOORDINATA = 5;
    /// <summary>
    /// The shadow is drawn 5 units right and 5 units down from the dragged element.
    /// </summary>
    private const float POMERAJ_SENKE_AKTIVAN_ELEMENT_Y_KOORDINATA = -5;

    // index aktivnog elementa
    int indexAktivnogElementa;

    // bool promenljiva koja nam govori da li je postojeci element aktivni (neispravnim dovlacenjem elemenata u slot pokusaja)
    bool aktivniElementPostoji;

    // pozicija odakle je uzet element u slot za pokusaj
    int odakleJeUzetElement;

    // ukupan broj pokusaja (uzimanje elemenata koji im je na dnu)
    int ukupanBrojPokusaja;

    // trenutna pozicija aktivnog elementa
    float trenutnaPozicijaXAktivniElement;
    /// <summary>
    /// Updated while the element is dragged and while it animates back.
    /// </summary>
    float trenutnaPozicijaYAktivniElement;

    // pocetna pozicija aktivnog elemenata
    float pocetnaPozicijaXAktivniElement;
    /// <summary>
    /// Place the element was taken from. A drop that misses a valid slot animates back to it.
    /// </summary>
    float pocetnaPozicijaYAktivniElement;

    // krajnja pozicija aktivnog elemenata
    float krajnjaPozicijaXAktivniElement;
    /// <summary>
    /// Target of the return animation.
    /// </summary>
    float krajnjaPozicijaYAktivniElement;

    // brzina animiranja aktivnog elemenata
    const float BRZINA_VRACANJA_AKTIVNOG_ELEMENTA_NA_POCETNI_POLOZAJ = 2000;

    // vreme animiranja vracanja aktivnog elementa
    float timeOfAnimationVracanjaElementaNaPocetniPolozaj;
    /// <summary>
    /// Return time is derived from the distance at a speed of
    /// BRZINA_VRACANJA_AKTIVNOG_ELEMENTA_NA_POCETNI_POLOZAJ. For example, 500 units at 2000 units
    /// per second takes 0.25 s.
    /// </summary>
    float ukupnoVremeVracanjaAktivnogElementaNaPocetniPolozaj;

    // ukupno vreme animiranja pomeranja 
    const float UKUPNO_VREME_ANIMIRANJA_POMERANJA = 0.5f;

    // ukupno vreme animiranja fade in pokusaja
    const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_POKUSAJA = 0.5f;

    // ukupno vreme animiranja ispustanja aktivnog elementa na pocetni polozaj
    const float UKUPNO_VREME_ANIMIRANJA_VRACANJA_NA_POCETNI_POLOZAJ = 0.75f;

    // animiranje pomeranja ranijih pokusaja i fade in
    public float timeOfAnimationPomeranjaRanijihPokusaja;
    /// <summary>
    /// Counts up toward UKUPNO_VREME_ANIMIRANJA_FADE_IN_POKUSAJA (0.5 s).
    /// </summary>
    float timeOfAnimationFadeInPokusaja;

    // dohvatanje pozicije misa
    float mousePosX;
    /// <summary>
    /// Current pointer position, converted into the same coordinate space as the constants above.
    /// </summary>
    float mousePosY;

    // pomeraj misa po x i y
    float oldMousePosX;
    /// <summary>
    /// Pointer position from the previous frame, kept so the per-frame movement can be taken.
    /// </summary>
    float oldMousePosY;
    /// <summary>
    /// Pointer movement since the previous frame, added to the dragged element's position so it
    /// keeps its grab offset.
    /// </summary>
    float deltaMousePosX;
    float deltaMousePosY;

    // velicina fonta za score
    private const int SCORE_VELICINA_FONTA = 40;

    // velicina fonta za time
    private const int TIME_VELICINA_FONTA = 40;

    // koordinate pomeraja textova za score
    private const int SCORE_TEXT_POMERAJ_X = 190;
    /// <summary>
    /// Offset of the score text from the score image's position.
    /// </summary>
    private const int SCORE_TEXT_POMERAJ_Y = 53;

    // koordinate pomeraja textova za time
    private const int TIME_TEXT_POMERAJ_X = 110;
    /// <summary>
    /// The time text has a smaller x offset than the score text (110 against 190), while the y
    /// offset is the same.
    /// </summary>
    private const int TIME_TEXT_POMERAJ_Y = 53;

    // ukupno vreme animiranja scorea  
    private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;

    // ukupno vreme animiranja poena
    private const float UKUPNO_VREME_ANIMIRANJA_POEN = 1;

    // ukupan pomeraj poena
    private const float UKUPAN_POMERAJ_POENA = 20;

    // informacija da li se animira poen
    public bool animiranjePoena;

    // informacija da li se animira score
    public bool animiranjeScore;

    // vreme animiranja scorea
    private float timeOfAnimationScore;

    // mustra za prikaz poena na svakom koraku azuriranja prikaza
    public GameObject mustraPrikazPoena;

    // pozadina koordinate 
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0;
    /// <summary>
    /// Menu positions are relative to the centre of the camera space.
    /// </summary>
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0;

    // koordinate za yes 
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135;
    /// <summary>
    /// Yes and No are mirrored about x = 0.
    /// </summary>
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160;

    // koordinate za no 
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135;
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160;

    // koordinate za meni naslov 
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0;
    /// <summary>
    /// Title above two text rows at +30 and -30, which are symmetric about the menu centre.
    /// </summary>
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150;

    // koordinate za meni prvi red
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30;

    // koordinate za meni drugi red
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30;

    // ukupno vreme trajanja animacije
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;

    // vreme animiranja
    private float timeOfAnimationLeaveCurrentLevel;

    // pozadina je duplo veca od pozadine igrice
    // koordinate meni TimesUp
    private const float TIMES_UP_POZADINA_KOORDINATA_X = 0;
    /// <summary>
    /// The time-up menu is centred on the screen.
    /// </summary>
    private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0;

    // koordinate za TIMES_UP_TRY_AGAIN
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0;
    /// <summary>
    /// Single button below the two text rows.
    /// </summary>
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -170;

    // koordinate za meni TIMES_UP_MENI_NASLOV
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 180;

    // koordinate za TIMES_UP_MENI_PRVI_RED
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 60;

    // koordinate za TIMES_UP_MENI_DRUGI_RED
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = -20;

    // ukupno vreme trajanja animacije
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;

    // vreme animiranja
    private float timeOfAnimationTimesUp;

    // koordinate meni levelFinished
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0;
    /// <summary>
    /// The level-finished menu is centred on the screen.
    /// </summary>
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0;

    // koordinate za dugme LEVEL_FINISHED_CONTINUE
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;

    // koordinate za meni naslov 
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200;

    // koordinate za meni prvi red 
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160;
    /// <summary>
    /// The first row is shifted left to -160, leaving room for the level-completed text at +130 on
    /// the same height (115).
    /// </summary>
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115;

    // ukupno vreme trajanja animacije
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;

    // vreme animiranja
    private float timeOfAnimationLevelFinished;

    // koordinate meni WatchOut
    private const float WATCH_OUT_POZADINA_KOORDINATA_X = 657;
    /// <summary>
    /// The warning sits on the right half of the screen (x 657) so the time display it points at
    /// stays visible.
    /// </summary>
    private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50;

    // koordinate za OK
    private const float WATCH_OUT_OK_KOORDINATA_X = 657;
    private const float WATCH_OUT_OK_KOORDINATA_Y = -140;

    // koordinate za strelicu
    private const float WATCH_OUT_STRELICA_KOORDINATA_X = 889;
    /// <summary>
    /// The arrow starts at the time display's x (889), just below it at y 420.
    /// </summary>
    private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;

    // brzina strelice
    private const float WATCH_OUT_BRZINA_STRELICE = 10;

    // amplituda strelice
    private const float AMPLITUDA_STRELICE = 20;

    // trenutne pozicije strelice
    private float trenutnaPozicijaXWatchOutStrelica;
    /// <summary>
    /// Recomputed each frame from timeOfAnimationStrelica, WATCH_OUT_BRZINA_STRELICE and
    /// AMPLITUDA_STRELICE, so the arrow oscillates by up to 20 units around its base.
    /// </summary>
    private float trenutnaPozicijaYWatchOutStrelica;

    // timeOfAnimationStrelica
    private float timeOfAnimationStrelica;

    // koordinate za meni naslov
    private const float WATCH_OUT_NASLOV_KOORDINATA_X = 657;
    private const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240;

    // koordinate za meni prvi red
    private const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 657;
    private const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 140;

    // koordinate za meni drugi red
    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 657;
    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 60;

    // koordinate za meni treci red
    private const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 657;
    private const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 0;

    // ukupno vreme trajanja animacije
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;

    // vreme animiranja
    private float timeOfAnimationWatchOut;

    // da li je watch out aktiviran
    public bool watchOutJeAktiviran;


    // koordinate meni RelaxedMode
    private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 587;
    /// <summary>
    /// The relaxed-mode menu sits on the right side at x 587, and its toggle is 100 units to the
    /// left of that.
    /// </summary>
    private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50;

    // koordinate za RelaxedMode OK
    private const float RELAXED_MODE_OK_KOORDINATA_X = 587;
    private const float RELAXED_MODE_OK_KOORDINATA_Y = -200;

    // koordinate za RELAXED_MODE_TOGLE
    private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 487;
    /// <summary>
    /// Toggle row. Its state is read through levelTimedRelaxedModeToggle.
    /// </summary>
    private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -120;

    // koordinate za meni naslov RelaxedMode
    private const float RELAXED_MODE_NASLOV_KOORDINATA_X = 587;
    private const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290;

    // koordinate za meni prvi red RelaxedMode
    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 587;
    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200;

    // koordinate za meni drugi red RelaxedMode
    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 587;
    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140;

    // koordinate za meni treci red RelaxedMode
    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 587;
    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60;

    // koordinate za meni cetvrti red RelaxedMode
    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 587;
    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0;

    // koordinate za meni peti red RelaxedMode
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 647;
    /// <summary>
    /// The last row is shifted right by 60 (647 against 587), beside the toggle placed at 487.
    /// </summary>
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80;

    // ukupno vreme trajanja animacije
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;

    // vreme animiranja
    private float timeOfAnimationRelaxedMode;

    // koordinate meni Skip
    private const float SKIP_POZADINA_KOORDINATA_X = 0;
    /// <summary>
    /// The skip menu is centred on the screen.
    /// </summary>
    private const float SKIP_POZADINA_KOORDINATA_Y = 0;

    // koordinate za Skip SKIP
    private const float SKIP_SKIP_KOORDINATA_X = 0;
    private const float SKIP_SKIP_KOORDINATA_Y = -100;

    // koordinate za Skip RESUME
    private const float SKIP_RESUME_KOORDINATA_X = 0;
    /// <summary>
    /// Resume sits 120 units under Skip.
    /// </summary>
    private const float SKIP_RESUME_KOORDINATA_Y = -220;

    // koordinate za meni naslov
    private const float SKIP_MENI_NASLOV_KOORDINATA_X = 0;
    private const float SKIP_MENI_NASLOV_KOORDINATA_Y = 220;

    // koordinate za meni prvi red
    private const float SKIP_MENI_PRVI_RED_KOORDINATA_X = 0;
    private const float SKIP_MENI_PRVI_RED_KOORDINATA_Y = 130;

    // koordinate za meni drugi red
    private const float SKIP_MENI_DRUGI_RED_KOORDINATA_X = 0;
    private const float SKIP_MENI_DRUGI_RED_KOORDINATA_Y = 70;

    // koordinate za meni treci red
    private const float SKIP_MENI_TRECI_RED_KOORDINATA_X = 0;
    private const float SKIP_MENI_TRECI_RED_KOORDINATA_Y = 10;

    // ukupno vreme trajanja animacije
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_SKIP = 0.25f;

    // vreme animiranja
    private float timeOfAnimationSkip;

    // koordinate za zvezdice kod prikaza nivo zavrsen (score i time)
    const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
    /// <summary>
    /// The three stars are arranged in an arc: the outer stars are 40 units lower than the middle
    /// one and 170 units to each side of it.
    /// </summary>
    const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;

    const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
    /// <summary>
    /// The middle star is at the menu origin.
    /// </summary>
    const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;

    const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
    /// <summary>
    /// Mirrors the first star.
    /// </summary>
    const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;

    // koordinate za text level completed
    const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
    /// <summary>
    /// Sits on the same row as the first text row of the level-finished menu (115) and to its
    /// right.
    /// </summary>
    const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;

    // minimalna alpha zvezdice
    const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;

    // amplituda putanje zvezdice
    const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500;

    // ukupno vreme animiranja jedne zvezdice u scoreLevelCompleted ili u TimeLevelCompleted
    const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;

    // vreme izmedju susednih zvezdica
    const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;

    // broj poena koji je potrebana da se skupi da bi se dobila jedna zvezdica
    const int BROJ_POENA_JEDNA_ZVEZDICA = 1500;

    // broj poena koji se skida po jednoj sekundi u timed modu
    const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;

    // vreme koje se skida po jednoj sekundi u timed modu
    const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
    /// <summary>
    /// Paired with BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU (4000). Both are used when remaining
    /// time is turned into points at level end.
    /// </summary>
    const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

    // za tampm levelCompleted prikaza zvezdica
    const float UVECANJE_ZVEZDICE123 = 1.1f;

    // minimalna alpha zvezdice
    const float MIN_ALPHA_ZVEZDICE123 = 0.5f;

    // ukupno vreme animiranja jedne zvezdice
    const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;

    // flegovi za to da li su postavljene zvezdice levelCompleted prikaza
    bool postavljenaZvezdica1;
    /// <summary>
    /// Each flag is set once its star has been shown, so the star is not placed again in later
    /// frames.
    /// </summary>
    bool postavljenaZvezdica2;
    bool postavljenaZvezdica3;

    // da li se puni zvezdica u levelCompleted prikazu
    bool animiranjeZvezdice1UToku;
    /// <summary>
    /// True while the fill animation of that star runs, lasting UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123
    /// (0.5 s).
    /// </summary>
    bool animiranjeZvezdice2UToku;
    bool animiranjeZvezdice3UToku;

    // timeOfAnimationZvezdica
    float timeOfAnimationZvezdica1;
    /// <summary>
    /// Per-star timers, so stars started one after another can animate at the same time.
    /// </summary>
    float timeOfAnimationZvezdica2;
    float timeOfAnimationZvezdica3;

    // broj poena igraca levelCompleted u timed modu
    int brojPoenaIgracaLevelCompleted;

    // broj poena igraca levelCompleted iz timed moda
    int brojPoenaIgracaLevelCompletedIzTimedMode;

    // broj poena igraca levelCompleted iz relaxed moda
    int brojPoenaIgracaLevelCompletedIzRelaxedMode;

    // ukupan broj prebacenih poena u score ili u time
    int ukupanPrebaceniBrojPoena;

    // broj poena koji se prikazuju u score
    int brojPoenaKojiSePrikazujuUScore;

    // vreme koje se prikazuje u time
    int vremeKojeSePrikazujeUTime;

    // broj poena igraca u score
    int brojPoenaIgracaIzScore;

    // broj poena igraca u time
    int brojPoenaIgracaIzTime;

    // minimalno proteklo vreme da bi se obradilo novo prebacivanje poena u score ili time
    const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;

    // ukupno proteklo vreme od prethodnog prebacivanja poena u score ili time
    float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

    // index poslednje ispustene zvezdice u prikaz u score ili time
    int indexPoslednjeIspusteneZvezdiceScore;
    /// <summary>
    /// Index into the stars released from the time display, capped by
    /// MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED (1000).
    /// </summary>
    int indexPoslednjeIspusteneZvezdiceTime;

    // informacija da li se animira prebacivanje u score ili u time
    bool animiranjeUTokuIzScore;
    /// <summary>
    /// True while the transfer from the time display is animating.
    /// </summary>
    bool animiranjeUTokuIzTime;

    // da li smo na prikazu poena
    bool cekamoPrikazPoena;

    // preostalo vreme do izpustanja nove zvezdice u prikaz u time
    float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;

    // maximalan broj zvezdica iz score na levelCompleted (u slucaju da dugmici nisu ukljuceni u Level_time_timedRelaxed_mode attributu)
    const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;

    // pocetna pozicija zvezdice iz score u levelCompleted pri prelasku u time
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -889;
    /// <summary>
    /// Stars from the score display start at the score position (-889, 544).
    /// </summary>
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;

    // maximalan broj zvezdica iz time na levelCompleted (u slucaju da dugmici nisu ukljuceni u Level_time_timedRelaxed_mode attributu)
    const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;

    // pocetna pozicija zvezdice iz time u levelCompleted pri prelasku u time
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = +889;
    /// <summary>
    /// Stars from the time display start at the time position (+889, 544).
    /// </summary>
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;

    // max broj frejmova koje se cekaju
    const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;

    // index za frejmove koje se cekaju
    int indexZaCekanje;


    // pozadina
    public GameObject mustraPozadina;

    // admin mustra za mini game
    public GameObject[] mustraMiniGameAktivniPokusaj;

    // admin mustra za mini game
    public GameObject[] mustraMiniGameRanijiPokusaji;

    // admin mustra za mini game
    public GameObject[] mustraMiniGameUspesnostRanijiPokusaji;

    // admin mustra za mini game
    public GameObject[] mustraMiniGameElementiKojiSeUzimaju;

    // admin mustra za mini game
    public GameObject[] mustraMiniGameAktivniElement;

    // senke aktivnog elementa
    public GameObject[] mustraMiniGameSenkaAktivnogElementa;

    // back to main menu
    public GameObject[] mustraBackToMainMenu;

    // Score
    public GameObject mustraScore;

    // Time
    public GameObject mustraTime;

    // mustra za skip
    public GameObject[] mustraSkip;

    // mustra za pozadinu LeaveCurrentLevel
    public GameObject mustraLeaveCurrentLevelPozadina;

    // mustra za dugme LeaveCurrentLevelYes
    public GameObject[] mustraLeaveCurrentLevelYes;

    // mustra za dugme LeaveCurrentLevelNo
    public GameObject[] mustraLeaveCurrentLevelNo;

    // mustra za pozadinu TimesUp
    public GameObject mustraTimesUpPozadina;

    // mustra za dugme TimesUpTryAgain
    public GameObject[] mustraTimesUpTryAgain;

    // mustra za pozadinu LevelFinished
    public GameObject mustraLevelFinishedPozadina;

    // mustra za dugme LevelFinishedContinue
    public GameObject[] mustraLevelFinishedContinue;

    // mustra za pozadinu WatchOut
    public GameObject mustraWatchOutPozadina;

    // mustra za dugme WatchOutOK
    public GameObject[] mustraWatchOutOK;

    // mustra za slikicu WatchOutStrelica
    public GameObject mustraWatchOutStrelica;

    // mustra za pozadinu RelaxedMode
    public GameObject mustraRelaxedModePozadina;

    // mustra za dugme RelaxedModeOK
    public GameObject[] mustraRelaxedModeOK;

    // mustra za pozadinu Skip
    public GameObject mustraSkipPozadina;

    // mustra za dugme SkipSkip
    public GameObject[] mustraSkipSkip;

    // mustra za dugme SkipSkipResume
    public GameObject[] mustraSkipResume;

    // zvezdice pored poena u levelCompleted prikazu
    public GameObject mustraZvezdicaVelika;
    /// <summary>
    /// Ghost variant, shown in a star's place before that star is earned.
    /// </summary>
    public GameObject mustraZvezdicaVelikaGhost;

    // zvezdice u scorelevelCompleted
    public GameObject mustraZvezdicaScore;

    // zvezdice u timeLevelCompleted
    public GameObject mustraZvezdicaTime;

    // pozadina
    GameObject pozadina;

    // aktivni element
    GameObject aktivniElement;

    // senka aktivnog elementa
    GameObject senkaAktivnogElementa;

    // back to main menu
    GameObject backToMainMenu;

    // Score
    GameObject score;

    // Time
    GameObject time;

    // skip
    GameObject skip;

    // LeaveCurrentLevelPozadina
    GameObject leaveCurrentLevelPozadina;

    // LeaveCurrentLevelYes
    GameObject leaveCurrentLevelYes;

    // LeaveCurrentLevelNo
    GameObject leaveCurrentLevelNo;

    // TimesUpPozadina
    GameObject timesUpPozadina;

    // TimesUpTryAgain
    GameObject timesUpTryAgain;

    // LevelFinishedPozadina
    GameObject levelFinishedPozadina;

    // LevelFinishedContinue
    GameObject levelFinishedContinue;

    // WatchOutPozadina
    GameObject watchOutPozadina;

    // WatchOutOK
    GameObject watchOutOK;

    // WatchOutStrelica
    GameObject watchOutStrelica;

    // RelaxedModePozadina
    GameObject relaxedModePozadina;

    // RelaxedModeOK
    GameObject relaxedModeOK;

    // SkipPozadina
    GameObject skipPozadina;

    // SkipSkip
    GameObject skipSkip;

    // SkipResume
    GameObject skipResume;
    /// <summary>
    /// Panel for the timed/relaxed mode choice, assigned in the Inspector.
    /// </summary>
    public GameObject slikaZaLevelTimedRelaxedMode;
    /// <summary>
    /// Toggle that switches the level between timed and relaxed mode.
    /// </summary>
    public Toggle levelTimedRelaxedModeToggle;
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

    // zvezdica pored poena
    GameObject zvezdica1Velika;
    /// <summary>
    /// Created from mustraZvezdicaVelika, one per star position.
    /// </summary>
    GameObject zvezdica2Velika;
    GameObject zvezdica3Velika;
    /// <summary>
    /// Created from mustraZvezdicaVelikaGhost, one per star position.
    /// </summary>
    GameObject zvezdica1VelikaGhost;
    GameObject zvezdica2VelikaGhost;
    GameObject zvezdica3VelikaGhost;

    // koordinate za objasnjenje prvog nivoa
    const float OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_X = 390;
    /// <summary>
    /// The first-level help panel sits right of centre at x 390, and its text rows share that x.
    /// </summary>
    const float OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_Y = 0;

    const float OBJASNJENJE_PRVI_NIVO_SLICICA_KOORDINATA_X = 390;
    /// <summary>
    /// The picture sits at the top of the help panel, under the title at 360.
    /// </summary>
    const float OBJASNJENJE_PRVI_NIVO_SLICICA_KOORDINATA_Y = 240;

    const float OBJASNJENJE_PRVI_NIVO_ELEMENT_TACNO_KOORDINATA_X = 10;
    /// <summary>
    /// The three icons are at x 10, left of the panel. Their heights (-110, -170, -230) match the
    /// fourth, fifth and sixth text rows, each icon beside its row.
    /// </summary>
    const float OBJASNJENJE_PRVI_NIVO_ELEMENT_TACNO_KOORDINATA_Y = -110;

    const float OBJASNJENJE_PRVI_NIVO_ELEMENT_ZNAK_PITANJA_KOORDINATA_X = 10;
    /// <summary>
    /// Middle icon, 60 units under the first.
    /// </summary>
    const float OBJASNJENJE_PRVI_NIVO_ELEMENT_ZNAK_PITANJA_KOORDINATA_Y = -170;

    const float OBJASNJENJE_PRVI_NIVO_ELEMENT_NIJE_PRISUTAN_KOORDINATA_X = 10;
    /// <summary>
    /// Last icon, 60 units under the second.
    /// </summary>
    const float OBJASNJENJE_PRVI_NIVO_ELEMENT_NIJE_PRISUTAN_KOORDINATA_Y = -230;

    const float OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_X = 390;
    /// <summary>
    /// OK sits at the bottom of the help panel, below all the rows.
    /// </summary>
    const float OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_Y = -340;

    // koordinate meni za objasnjenje
    const float OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_X = 390;
    const float OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_Y = 360;

    // koordinate za meni prvi red 
    const float OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_X = 390;
    const float OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_Y = 110;

    // koordinate za meni drugi red
    const float OBJASNJENJE_PRVI_NIVO_DRUGI_RED_KOORDINATA_X = 390;
    const float OBJASNJENJE_PRVI_NIVO_DRUGI_RED_KOORDINATA_Y = 50;

    // koordinate za meni treci red 
    const float OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_X = 390;
    const float OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_Y = -30;

    // koordinate za meni cetvrti red 
    const float OBJASNJENJE_PRVI_NIVO_CETVRTI_RED_KOORDINATA_X = 338;
    /// <summary>
    /// Rows four to six use different x values (338, 400, 315) so that each text line sits next to
    /// its icon.
    /// </summary>
    const float OBJASNJENJE_PRVI_NIVO_CETVRTI_RED_KOORDINATA_Y = -110;

    // koordinate za meni peti red
    const float OBJASNJENJE_PRVI_NIVO_PETI_RED_KOORDINATA_X = 400;
    const float OBJASNJENJE_PRVI_NIVO_PETI_RED_KOORDINATA_Y = -170;

    // koordinate za meni sesti red 
    const float OBJASNJENJE_PRVI_NIVO_SESTI_RED_KOORDINATA_X = 315;
    const float OBJASNJENJE_PRVI_NIVO_SESTI_RED_KOORDINATA_Y = -230;

    // ukupno vreme trajanja animacije
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_OBJASNJENJE_PRVI_NIVO = 0.25f;

    // vreme animiranja
    private float timeOfAnimationObjasnjenjePrviNivo;

    // da li je objasnjenje prvog nivoa aktivirano
    public bool objasnjenjePrviNivoJeAktiviran;

    // mustra pozadine
    public GameObject mustraObjasnjenjePrviNivoPozadina;

    // mustra za sliku u meniju
    public GameObject mustraObjasnjenjePrviNivoSlicica;

    // mustraObjasnjenjePrviNivoElemenTacno
    public GameObject mustraObjasnjenjePrviNivoElementTacno;

    // mustraObjasnjenjePrviNivoElementZnakPitanja
    public GameObject mustraObjasnjenjePrviNivoElementZnakPitanja;

    // mustraObjasnjenjePrviNivoElementNijePrisutan
    public GameObject mustraObjasnjenjePrviNivoElementNijePrisutan;

    // mustra za dugme je ok
    public GameObject[] mustraObjasnjenjePrviNivoOK;

    // pozadina
    GameObject objasnjenjePrviNivoPozadina;

    // elementPrviNivoSlicica
    GameObject objasnjenjePrviNivoSlicica;

    // element tacno
    GameObject objasnjenjePrviNivoElementTacno;

    // element znak pitanja
    GameObject objasnjenjePrviNivoZnakPitanja;

    // element nije prisutan
    GameObject objasnjenjePrviNivoElementNijePrisutan;

    // dugme ok
    GameObject objasnjenjePrviNivoOK;
}
