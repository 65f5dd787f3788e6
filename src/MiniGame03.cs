/*
 * Declares the fields and compile-time constants of a Unity MonoBehaviour for a tile-grid mini
 * game. The class implements IMiniGame and IMiniGameObjasnjenjePrviNivo. The constants place every
 * on-screen item in a 2048 by 1152 camera space whose origin is the center. They also fix a 12 by
 * 7 grid and set animation durations, speeds and point amounts. Public GameObject fields, whose
 * names begin with mustra, are set through the Inspector. Private GameObject fields with matching
 * names start as null, and the methods of this partial class share them as state with the timers
 * and flags.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame03 : MonoBehaviour, IMiniGame, IMiniGameObjasnjenjePrviNivo {

	/// <summary>
	/// Because this field is static, one value is shared by every MiniGame03 instance. It also
	/// outlives the destruction of any single component.
	/// </summary>
	public  static string docpath;

	//snapshoting screena

	public GameObject slikaZaOstaleTextoveULevelu;

	public Text textScore;
	public Text textTime;
	
	public GameObject slikaZaTextLevelCompleted;
	
	public Text textLevelCompleted;

	public GameObject slikaZaMenijeULevelu;

	public Image[] images;

	//kraj snapshotinga screena


	private RaycastHit2D[] hits;

	public int redniBrojMiniGame;

	const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;

	/// <summary>
	/// Every position below is an offset from the screen center. Half of these values, 1024 and
	/// 576, are the right and top edges, so the visible area runs from -1024 to 1024 horizontally
	/// and from -576 to 576 vertically.
	/// </summary>
	const int VISINA_KAMERE = 1152;
	const int SIRINA_KAMERE = 2048;
	const int UKUPAN_BROJ_NIVOA = 120;
	const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

	public string stringZaLokalizacijuHiljada; 
	public string stringTimeDveTacke;
	public string stringRELAXED;

	const int POZADINA_KOORDINATA_X = 0;
	const int POZADINA_KOORDINATA_Y = 0;

	/// <summary>
	/// Worked: X is 1024 - 64 - 32 = 928 and Y is -576 + 64 - 32 = -544, which puts this item near
	/// the lower-right corner.
	/// </summary>
	const int BACK_TO_MAIN_MENU_KOORDINATA_X = SIRINA_KAMERE / 2 - 64 - 32;
	const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -VISINA_KAMERE / 2 + 64 - 32;

	/// <summary>
	/// Score sits at (-1024 + 135, 576 - 64 + 32) = (-889, 544). Time mirrors it at (889, 544), and
	/// skip is centered at (0, 544), so all three share one top row.
	/// </summary>
	const int SCORE_KOORDINATA_X = -SIRINA_KAMERE / 2 + 135;
	const int SCORE_KOORDINATA_Y = VISINA_KAMERE/2 - 64 + 32;
	const int TIME_KOORDINATA_X = 	SIRINA_KAMERE / 2 - 135;
	const int TIME_KOORDINATA_Y=  VISINA_KAMERE/2 - 64 + 32;


	const int SKIP_KOORDINATA_X=  0;
	const int SKIP_KOORDINATA_Y=  VISINA_KAMERE/2 - 64 + 32;


	/// <summary>
	/// Resolves to (-889, 524): the score's X, and 20 units below the score's Y of 544.
	/// </summary>
	const int KRAJNJA_KOORDINATA_X_PRIKAZ_POENA = -SIRINA_KAMERE / 2 + 135;	
	const int KRAJNJA_KOORDINATA_Y_PRIKAZ_POENA= VISINA_KAMERE/2 - 64 + 32 - 20;
	
	int currentPlayerBrojPoena;

	public int currentPlayerPreostaloVreme;
	/// <summary>
	/// The comment marks this value as seconds. The public int above is a separate field, so
	/// nothing here keeps the two equal.
	/// </summary>
	float currentPlayerFloatPreostaloVreme; //u sekundama

	public int currentPlayerTimedRelaxedMode;

	int currentPlayerOsvojenBrojZvezdica;
	int brojZvezdica;

	const float TOTAL_TIME_OF_ANIMATION = 0.25f;
	const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;


	float timeOfAnimationFadeIn;

	
	/// <summary>
	/// BROJ_ELEMENATA is computed from the two counts, 12 * 7 = 84. Editing either count updates it
	/// at compile time.
	/// </summary>
	const int BROJ_KOLONA = 12;
	const int BROJ_REDOVA = 7;
	const int BROJ_ELEMENATA = BROJ_KOLONA * BROJ_REDOVA;

	const int BROJ_PARTICLE = 5;

	/// <summary>
	/// At 128 units per column and per row, the 12 by 7 grid would span 1536 by 896. That fits
	/// inside the 2048 by 1152 camera area.
	/// </summary>
	const int SIRINA_PODLOGE = 128;
	const int VISINA_PODLOGE = 128;

	const int SIRINA_OKVIRA = 6;

	/// <summary>
	/// There are five offset pairs, one for each of the BROJ_PARTICLE = 5 particles. Pairs 1 and 2,
	/// and pairs 3 and 4, are mirror images across the vertical axis.
	/// </summary>
	const float OFFSET_X_PARTICLE_1 = -18;
	const float OFFSET_Y_PARTICLE_1 = +26;

	const float OFFSET_X_PARTICLE_2= +18;
	const float OFFSET_Y_PARTICLE_2=+26;

	const float OFFSET_X_PARTICLE_3= -24;
	const float OFFSET_Y_PARTICLE_3= -28;

	const float OFFSET_X_PARTICLE_4= +24;
	const float OFFSET_Y_PARTICLE_4= -28;

	const float OFFSET_X_PARTICLE_5= -10;
	const float OFFSET_Y_PARTICLE_5= -5;

	/// <summary>
	/// This Y of -800 is 224 units below the bottom edge at -576, so a particle falling past it can
	/// no longer be seen.
	/// </summary>
	const float PARTICLE_IZASAO_VAN_EKRANA_KOORDINATA_Y = -800;
	const float BRZINA_PARTICLES = 600;
	const float GRAVITACIJA_PARTICLES = 1000;
	
	const float UBRZANJE_VREMENA = 2;
	
	const float VEROVATNOCA_POWER_2 = 0.02f;
	const float VEROVATNOCA_POWER_4 = 0.01f;

	const float BRZINA_SPUSTANJA_ELEMENATA = 800;
	
	const float UKUPNO_VREME_ANIMIRANJA_MOGUCEG_POTEZA = 2;
	const int UGAO_POMERAJA_MOGUCEG_POTEZA = 10;
	const int UBRZANJE_ANIMIRANJA_MOGUCEG_POTEZA = 70;
	bool animiranjeMogucegPotezaUToku;
	int ukupanBrojMogucihPoteza;
	int indexElementaKojeAnimiramo;
	int ukupanBrojVezanihElemenataKojeAnimiramo;
	float ukupnoVremeAnimiranjaMogucegPoteza;
	float ukupnoVremeAnimiranjaMogucegPotezaZaUgao;
	float ugao;
	int pravacUgla;

	const float UKUPNO_VREME_ISCEZAVANJA_ELEMENATA = .75f;
	float timeOfAnimationIscezavanjaElemenata;
	
	/// <summary>
	/// The range is 1 ± AMPLITUDA_POWER_ELEMENATA: 1 - 0.1 = 0.9 and 1 + 0.1 = 1.1. Change the
	/// amplitude together with these bounds, or the limits will no longer match it.
	/// </summary>
	const float MIN_SIZE_POWER_ELEMENATA = 0.9f;
	const float MAX_SIZE_POWER_ELEMENATA = 1.1f;
	const float AMPLITUDA_POWER_ELEMENATA = 0.1f;
	const float BRZINA_PULSIRANJA_POWER_ELEMENATA = 10f;

	const float BRZINA_KRETANJA_POWER_ELEMENATA = 1000f;

	/// <summary>
	/// The four offsets put the particles 20 units left of, above, right of and below the start
	/// point, in that order.
	/// </summary>
	const float OFFSET_X_POWER_PARTICLE1 = -20f;
	const float OFFSET_Y_POWER_PARTICLE1 = 0f;

	const float OFFSET_X_POWER_PARTICLE2 = 0f;
	const float OFFSET_Y_POWER_PARTICLE2 = 20f;

	const float OFFSET_X_POWER_PARTICLE3 = 20f;
	const float OFFSET_Y_POWER_PARTICLE3 = 0f;

	const float OFFSET_X_POWER_PARTICLE4 = 0f;
	const float OFFSET_Y_POWER_PARTICLE4 = -20f;

	/// <summary>
	/// The starting column and row are stored here. Particles 1 and 3 are tracked by column and
	/// particles 2 and 4 by row, which matches the horizontal offsets of 1 and 3 and the vertical
	/// offsets of 2 and 4 above.
	/// </summary>
	int powerParticlePocetnaKolona;
	int powerParticlePocetniRed;
	int powerParticle1StigaoDoKolone;
	int powerParticle2StigaoDoReda;
	int powerParticle3StigaoDoKolone;
	int powerParticle4StigaoDoReda;

	public GameObject mustraPowerElementiParticle;
	
	int indexAktivnogElementa;
	int ukupanBrojVezanihElemenata;
	float timeOfAnimationPomeranjaElemenata;
	
	/// <summary>
	/// A starting size and alpha of 0 mean this feedback starts invisible and at zero scale. From
	/// there it has 0.4 seconds to reach its final look.
	/// </summary>
	const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
	const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0f;
	const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;
	float klikUPraznoKoordinataX;
	float klikUPraznoKoordinataY;
	float timeOfAnimationKlikUPrazno;
	bool animacijaUTokuKlikUPrazno;

	const int SCORE_VELICINA_FONTA= 40;
	const int TIME_VELICINA_FONTA= 40;

	const int SCORE_TEXT_POMERAJ_X = 190;
	const int SCORE_TEXT_POMERAJ_Y = 53;


	const int TIME_TEXT_POMERAJ_X = 110;
	const int TIME_TEXT_POMERAJ_Y = 53;

	const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
	const float UKUPNO_VREME_ANIMIRANJA_POEN = 1f;
	
	const float UKUPAN_POMERAJ_POENA = 120f;
	
	public bool animiranjePoena;

	public bool animiranjeScore;
	float timeOfAnimationScore;
	
	public GameObject mustraPrikazPoena;

	const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0f;
	const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0f;
	
	/// <summary>
	/// Yes and No sit at X = -135 and X = 135 on the same row, Y = -160, so they are symmetric
	/// about the center.
	/// </summary>
	const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = 0f - 135;
	const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = - 160;
	
	const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 0f + 135;
	const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = - 160;
	
	const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0f;
	const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = + 150;
	
	const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0f;
	const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = + 30;
	
	const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0f;
	const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = - 30;

	const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;

	float timeOfAnimationLeaveCurrentLevel;
	


	const float TIMES_UP_POZADINA_KOORDINATA_X = 0f;
	const float TIMES_UP_POZADINA_KOORDINATA_Y = 0f;
	
	const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0f;
	const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -170f;
	
	const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0f;
	const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 180f;
	
	const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0f;
	const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 60f;
	
	const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0f;
	const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = -20f;

	const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;

	float timeOfAnimationTimesUp;
	
	const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0f;
	const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0f;

	const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0f;
	const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190f;

	const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0f;
	const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y= 200f;

	const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160f;
	const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y= 115f;


	const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;

	float timeOfAnimationLevelFinished;
	
	/// <summary>
	/// The watch-out panel and its text sit at X = 657, right of center. The arrow's X of 889
	/// equals TIME_KOORDINATA_X, so the arrow lines up with the time display, and its Y of 420 is
	/// just below that display's Y of 544.
	/// </summary>
	const float WATCH_OUT_POZADINA_KOORDINATA_X = 657f;
	const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50f;
	
	const float WATCH_OUT_OK_KOORDINATA_X = 657f;
	const float WATCH_OUT_OK_KOORDINATA_Y = -140f;
	
	const float WATCH_OUT_STRELICA_KOORDINATA_X = 889f;
	const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420f;

	/// <summary>
	/// The arrow moves at speed 10 and with an amplitude of 20 units. The current position fields
	/// below hold its changing coordinates, and timeOfAnimationStrelica holds its elapsed time.
	/// </summary>
	const float WATCH_OUT_BRZINA_STRELICE = 10f;
	const float AMPLITUDA_STRELICE = 20f;

	float trenutnaPozicijaXWatchOutStrelica;
	float trenutnaPozicijaYWatchOutStrelica;

	float timeOfAnimationStrelica;
	
	const float WATCH_OUT_NASLOV_KOORDINATA_X = 657f;
	const float WATCH_OUT_NASLOV_KOORDINATA_Y= 240f;
	
	const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 657f;
	const float WATCH_OUT_PRVI_RED_KOORDINATA_Y= 140f;
	
	const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 657f;
	const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y= 60f;
	
	const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 657f;
	const float WATCH_OUT_TRECI_RED_KOORDINATA_Y= 0f;

	const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;

	float timeOfAnimationWatchOut;

	public bool watchOutJeAktiviran;
	
	/// <summary>
	/// The relaxed-mode panel is centered at X = 587. The toggle is 100 units left of that, at 487.
	/// The fifth row is shifted to (587 + 60, -60 - 20) = (647, -80).
	/// </summary>
	const float RELAXED_MODE_POZADINA_KOORDINATA_X = 587f;
	const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50f;

	const float RELAXED_MODE_OK_KOORDINATA_X = 587f;
	const float RELAXED_MODE_OK_KOORDINATA_Y = -200f;

	const float RELAXED_MODE_TOGLE_KOORDINATA_X = 487f;
	const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -120f;
	
	const float RELAXED_MODE_NASLOV_KOORDINATA_X = 587f;
	const float RELAXED_MODE_NASLOV_KOORDINATA_Y= 290f;
	
	const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 587f;
	const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y= 200f;

	const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 587f;
	const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y= 140f;

	const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 587f;
	const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y= 60f;

	const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 587f;
	const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y= 0f;

	const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 587f + 60f;
	const float RELAXED_MODE_PETI_RED_KOORDINATA_Y= -60f - 20f;

	const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;

	float timeOfAnimationRelaxedMode;
	
	/// <summary>
	/// Worked Y values for the skip panel: skip button -100, resume -220, title 220, then text rows
	/// at 130, 70 and 10 from top to bottom.
	/// </summary>
	const float SKIP_POZADINA_KOORDINATA_X = 0f;
	const float SKIP_POZADINA_KOORDINATA_Y = 0f;
	
	const float SKIP_SKIP_KOORDINATA_X = 0f;
	const float SKIP_SKIP_KOORDINATA_Y = -80 - 20;
	
	const float SKIP_RESUME_KOORDINATA_X = 0f;
	const float SKIP_RESUME_KOORDINATA_Y = -60 - 160;
	
	const float SKIP_MENI_NASLOV_KOORDINATA_X = 0f;
	const float SKIP_MENI_NASLOV_KOORDINATA_Y = 80 + 140;
	
	const float SKIP_MENI_PRVI_RED_KOORDINATA_X = 0f;
	const float SKIP_MENI_PRVI_RED_KOORDINATA_Y = 60 + 70;
	
	const float SKIP_MENI_DRUGI_RED_KOORDINATA_X = 0f;
	const float SKIP_MENI_DRUGI_RED_KOORDINATA_Y = 60 + 10;
	
	const float SKIP_MENI_TRECI_RED_KOORDINATA_X = 0f;
	const float SKIP_MENI_TRECI_RED_KOORDINATA_Y = 0 + 10;
	
	const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_SKIP = 0.25f;
	
	float timeOfAnimationSkip;

	/// <summary>
	/// The three big stars land at (-170, -40), (0, 0) and (170, -40). The middle one is 40 units
	/// higher than the two outer ones, which are mirror images.
	/// </summary>
	const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = 0f - 170;
	const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = +40 - 80;

	const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0f + 0f;
	const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 80 - 80;

	const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 0f + 170;
	const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = +40 - 80;

	const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130f;
	const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 80 + 35;

	const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
	/// <summary>
	/// 20 * 5 * 5 = 500 units.
	/// </summary>
	const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 20*5*5;
	const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
	

	const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;

	const int BROJ_POENA_JEDNA_ZVEZDICA = 5500;

	const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;

	/// <summary>
	/// 1000 + 3000 = 4000 points, paired with 400 time units. Both values are compile-time
	/// constants.
	/// </summary>
	const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 1000 + 3000;
	const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;

	/// <summary>
	/// A star scales up by 1.1 and dips to an alpha of 0.5. Its animation lasts 0.5 seconds.
	/// </summary>
	const float UVECANJE_ZVEZDICE123 = 1.1f;
	const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
	const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;

	bool postavljenaZvezdica1;
	bool postavljenaZvezdica2;
	bool postavljenaZvezdica3;

	bool animiranjeZvezdice1UToku;
	bool animiranjeZvezdice2UToku;
	bool animiranjeZvezdice3UToku;

	float timeOfAnimationZvezdica1;
	float timeOfAnimationZvezdica2;
	float timeOfAnimationZvezdica3;

	int brojPoenaIgracaLevelCompleted;
	int brojPoenaIgracaLevelCompletedIzTimedMode;
	int brojPoenaIgracaLevelCompletedIzRelaxedMode;

	int ukupanPrebaceniBrojPoena;

	int brojPoenaKojiSePrikazujuUScore;
	int vremeKojeSePrikazujeUTime;
	int brojPoenaIgracaIzScore;
	int brojPoenaIgracaIzTime;

	/// <summary>
	/// This is a minimum gap of 0.01 seconds. At 60 frames per second a frame lasts about 0.0167
	/// seconds, which already exceeds it, so the gap only matters at frame rates above 100.
	/// </summary>
	const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;
	float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
	int indexPoslednjeIspusteneZvezdiceScore;
	int indexPoslednjeIspusteneZvezdiceTime;

	bool animiranjeUTokuIzScore;
	bool animiranjeUTokuIzTime;

	bool cekamoPrikazPoena;

	float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;

	/// <summary>
	/// The caps are 300 stars from the score and 1000 from the time.
	/// </summary>
	const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;
	/// <summary>
	/// The star start position resolves to (-889, 544), the same point as SCORE_KOORDINATA, so
	/// score stars begin at the score display. The time stars below likewise start at (889, 544),
	/// the time display.
	/// </summary>
	const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -SIRINA_KAMERE / 2 + 135;
	const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = +VISINA_KAMERE / 2 - 32;

	const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;
	const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = SIRINA_KAMERE / 2 - 135;
	const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = +VISINA_KAMERE / 2 - 32;

	/// <summary>
	/// At most 20000 frames, counted through indexZaCekanje.
	/// </summary>
	const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000; 
	
	int indexZaCekanje;
	
	/// <summary>
	/// Unity serializes public fields and sets them in the Inspector. The private GameObject fields
	/// declared after these are not serialized, so each of them is null until code assigns it.
	/// </summary>
	public GameObject mustraPozadina;	
	
	public GameObject[] mustraDestinacija;

	public GameObject mustraDrvenaPodloga;

	public GameObject[] mustraMiniGameElementi;

	public GameObject[] mustraMiniGameParticlesDrvenePodloge;
	
	public GameObject mustraMiniGameOkvirLevoDesno;
	public GameObject mustraMiniGameOkvirGoreDole;

	public GameObject[] mustraBackToMainMenu;

	public GameObject mustraScore;
	public GameObject mustraTime;

	public GameObject[] mustraSkip;

	public GameObject mustraKlikUPrazno;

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
	/// These private fields have the same names as the mustra fields without that prefix. Each
	/// stays null until assigned at runtime.
	/// </summary>
	GameObject pozadina;
	GameObject destinacija;
	
	GameObject backToMainMenu;

	GameObject score;
	GameObject time;

	GameObject skip;

	GameObject klikUPrazno;

	GameObject leaveCurrentLevelPozadina;
	GameObject leaveCurrentLevelYes;
	GameObject leaveCurrentLevelNo;

	GameObject timesUpPozadina;

	GameObject timesUpTryAgain;

	GameObject levelFinishedPozadina;
	GameObject levelFinishedContinue;
	
	GameObject watchOutPozadina;
	GameObject watchOutOK;
	GameObject watchOutStrelica;
	
	GameObject relaxedModePozadina;
	GameObject relaxedModeOK;
	
	GameObject skipPozadina;
	GameObject skipSkip;
	GameObject skipResume;

	public GameObject slikaZaLevelTimedRelaxedMode;
	
	public Toggle levelTimedRelaxedModeToggle;
	
	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;
        
	/// <summary>
	/// There is one object and one ghost object for each of the three star positions.
	/// </summary>
	GameObject zvezdica1Velika;
	GameObject zvezdica2Velika;
	GameObject zvezdica3Velika;
	
	GameObject zvezdica1VelikaGhost;
	GameObject zvezdica2VelikaGhost;
	GameObject zvezdica3VelikaGhost;

	const float OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_X = 0f;
	const float OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_Y = 0f;
	
	const float OBJASNJENJE_PRVI_NIVO_SLICICA_KOORDINATA_X = OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_X;
	const float OBJASNJENJE_PRVI_NIVO_SLICICA_KOORDINATA_Y = 170f;
	
	const float OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_X = OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_X;
	const float OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_Y = -270f;
	
	const float OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_X = OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_X;
	const float OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_Y = 290f;
	
	const float OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_X = OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_X;
	const float OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_Y = 50f;
	
	const float OBJASNJENJE_PRVI_NIVO_DRUGI_RED_KOORDINATA_X = OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_X;
	const float OBJASNJENJE_PRVI_NIVO_DRUGI_RED_KOORDINATA_Y = -10f; 
	
	const float OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_X = OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_X;
	const float OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_Y = -90f;
	
	const float OBJASNJENJE_PRVI_NIVO_CETVRTI_RED_KOORDINATA_X = OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_X;
	const float OBJASNJENJE_PRVI_NIVO_CETVRTI_RED_KOORDINATA_Y = -150f;
	//za power elemnt
	float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_POZADINA_KOORDINATA_X = 4 * 32;
	float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_POZADINA_KOORDINATA_Y = 0f;
	
	float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_OK_KOORDINATA_X = OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_X + 4 * 32;
	
	float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_NASLOV_KOORDINATA_X = OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_X + 4 * 32;
	
	float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_PRVI_RED_KOORDINATA_X = OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_X + 4 * 32;
	
	float OBJASNJENJE_PRVI_NIVO_POWER_ELEMENT_DRUGI_RED_KOORDINATA_X = OBJASNJENJE_PRVI_NIVO_POZADINA_KOORDINATA_X + 4 * 32;
	
	//Za wrong click feedback slicica
	const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_POZADINA_KOORDINATA_X = 0f;
	/// <summary>
	/// Worked Y values for the wrong-click panel: OK button -140, title 160, then text rows at 2 *
	/// 32 + 16 = 80, 20 and -40.
	/// </summary>
	const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_POZADINA_KOORDINATA_Y = 0f;
	
	const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_OK_KOORDINATA_X = 0f;
	const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_OK_KOORDINATA_Y = -140f;
	
	const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_NASLOV_KOORDINATA_X = 0f;
	const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_NASLOV_KOORDINATA_Y = 160f;
	
	const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_PRVI_RED_KOORDINATA_X = 0f;
	const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_PRVI_RED_KOORDINATA_Y = 2 * 32 + 16;
	
	const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_DRUGI_RED_KOORDINATA_X = 0f;
	const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_DRUGI_RED_KOORDINATA_Y = 20f;
	
	const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_TRECI_RED_KOORDINATA_X = 0f;
	const float OBJASNJENJE_PRVI_NIVO_WRONG_CLICK_TRECI_RED_KOORDINATA_Y = -40f;
	
	/// <summary>
	/// This lasts 0.25 seconds, the same as the leave-level, times-up, level-finished, watch-out,
	/// relaxed-mode and skip panel animations.
	/// </summary>
	const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_OBJASNJENJE_PRVI_NIVO = 0.25f;
	
	float timeOfAnimationObjasnjenjePrviNivo;
	


	public GameObject mustraObjasnjenjePrviNivoPozadina;
	
	public GameObject mustraObjasnjenjePrviNivoPozadinaPowerElement;
	
	public GameObject mustraObjasnjenjePrviNivoPozadinaWrongClick;
	
	public GameObject mustraObjasnjenjePrviNivoSlicica;
	
	public GameObject mustraObjasnjenjePrviNivoPowerElementSlicica1;
	
	public GameObject mustraObjasnjenjePrviNivoPowerElementSlicica2;
	
	/// <summary>
	/// Three separate arrays feed the OK button on the three explanation panels: the plain one, the
	/// power-element one and the wrong-click one.
	/// </summary>
	public GameObject[] mustraObjasnjenjePrviNivoOK;
	
	public GameObject[] mustraObjasnjenjePrviNivoOKPowerElement;
	
	public GameObject[] mustraObjasnjenjePrviNivoOKWrongClick;


	/// <summary>
	/// These runtime fields pair one for one with the mustraObjasnjenjePrviNivo prefab fields
	/// above. Each stays null until assigned.
	/// </summary>
	GameObject objasnjenjePrviNivoPozadina;
	
	GameObject objasnjenjePrviNivoPozadinaPowerElement;
	
	GameObject objasnjenjePrviNivoPozadinaWrongClick;
	
	GameObject objasnjenjePrviNivoSlicica;
	
	GameObject objasnjenjePrviNivoPowerElementSlicica1;
	
	GameObject objasnjenjePrviNivoPowerElementSlicica2;
	
	GameObject objasnjenjePrviNivoOK;
	
	GameObject objasnjenjePrviNivoOKPowerElement;
	
	GameObject objasnjenjePrviNivoOKWrongClick;
}
