/*
 * Runs one mini-game scene as a per-frame state machine held in stanjeIgreGameManager, driving the
 * MiniGame05 component that owns the level, its dialogs and its animations. On entry it copies
 * player data and dialog strings from GameManager's static fields, selects and activates the
 * level, then fades it in. Gameplay frames poll time, finished attempts and mouse input. Each
 * dialog (skip, leave, times up, watch out, relaxed mode, round finished, first-level explanation)
 * goes through setup, fade-in, click handling and fade-out states. Fade and animation calls are
 * polled until they return true, and only then does the state move on; exits write data back to
 * GameManager before loading scene 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

/// <summary>
/// Decides which MiniGame05 calls run in each frame and which state follows; level data, dialogs
/// and animations are reached only through those calls, and GameManager is reached only through its
/// static fields.
/// </summary>
public class MiniGame05ManagerScript : MonoBehaviour
{
	public static string datapath;
	public static string docpath;

	// Ovde dajem ovakav pristup (dosta po uzoru na GameManager).
	public static MiniGame05ManagerScript instance;

	/// <summary>
	/// Both references are overwritten in Awake by GetComponent lookups on this GameObject, so any
	/// Inspector assignment is replaced, and a missing component leaves the field null for
	/// InitGame.
	/// </summary>
	public AdjustScreen adjustScreenScript;
	public MiniGame05 miniGame05Script;

	/// <summary>
	/// Must be assigned in the Inspector: InitGame writes to it, and Update overwrites it every
	/// frame with the current state number.
	/// </summary>
	public Text dbgText;

	/// <summary>
	/// Played through SoundManager.instance: the background clip once in InitGame,
	/// fxMenuPressedButton on every accepted gameplay or dialog button, and fxSubLevelCompleted on
	/// entering the completed state.
	/// </summary>
	public AudioClip backgroundMusicLevel;
	public AudioClip fxMenuPressedButton;
	public AudioClip fxNadjenPredmet;
	public AudioClip fxZoomInZoomOut;

	public AudioClip fxSubLevelCompleted;

	/// <summary>
	/// Sets the length of every dialog string array below and the bound of the copy loop in
	/// UzmiPodatkeIzGameManager, so GameManager's matching arrays need at least this many entries.
	/// </summary>
	private const int MAX_BROJ_REDOVA_MENIJA = 10;
	/// <summary>
	/// Of these, only the leave, times-up, round-finished, watch-out and relaxed-mode pairs are
	/// passed to MiniGame05 in this class; the skip and first-level explanation dialogs receive the
	/// literals 60 and 48 instead.
	/// </summary>
	private const int FONT_SIZE_POD_MENI_ADD_PLAYER_NASLOV = 60;
	private const int FONT_SIZE_POD_MENI_ADD_PLAYER_TEXT = 60;
	private const int FONT_SIZE_POD_MENI_SETTINGS_NASLOV = 90;
	private const int FONT_SIZE_POD_MENI_SETTINGS_TEXT = 72;
	private const int FONT_SIZE_POD_MENI_PLAYERS = 90;
	private const int FONT_SIZE_POD_POD_MENI_ADD_DELETE_PLAYERS_NASLOV = 60;
	private const int FONT_SIZE_POD_POD_MENI_ADD_DELETE_PLAYERS_TEXT = 60;
	private const int FONT_SIZE_POD_POD_MENI_DELETE_PLAYERS_NASLOV = 60;
	private const int FONT_SIZE_POD_POD_MENI_DELETE_PLAYERS_TEXT = 60;
	private const int FONT_SIZE_POD_MENI_CREDITS_NASLOV = 48;
	private const int FONT_SIZE_POD_MENI_CREDITS_TEXT = 48;
	private const int FONT_SIZE_POD_MENI_EXIT_NASLOV = 60;
	private const int FONT_SIZE_POD_MENI_EXIT_TEXT = 60;
	private const int FONT_SIZE_MAPA_NASLOV = 72;
	private const int FONT_SIZE_MAPA_TEXT = 48;
	private const int FONT_SIZE_LEAVE_CURRENT_LEVEL_NASLOV = 60;
	private const int FONT_SIZE_LEAVE_CURRENT_LEVEL_TEXT = 48;
	private const int FONT_SIZE_TIMES_UP_NASLOV = 60;
	private const int FONT_SIZE_TIMES_UP_TEXT = 48;
	private const int FONT_SIZE_ROUND_FINISHED_NASLOV = 60;
	private const int FONT_SIZE_ROUND_FINISHED_TEXT = 48;
	private const int FONT_SIZE_WATCH_OUT_NASLOV = 60;
	private const int FONT_SIZE_WATCH_OUT_TEXT = 48;
	private const int FONT_SIZE_RELAXED_MODE_NASLOV = 60;
	private const int FONT_SIZE_RELAXED_MODE_TEXT = 48;

	/// <summary>
	/// Each array here is filled from GameManager in the init state and handed whole to the
	/// matching Aktiviraj call, together with a title font size and a text font size.
	/// </summary>
	public string[] stringoviZaLeaveCurrentLevel = new string[MAX_BROJ_REDOVA_MENIJA];

	// Ovi stringovi su ispisuju kada vreme istekne.
	public string[] stringoviZaTimesUpMiniGames = new string[MAX_BROJ_REDOVA_MENIJA];

	// Ovi stringovi se ispisuju kada zavrsi da se igra mini game.
	public string[] stringoviZaRoundFinished = new string[MAX_BROJ_REDOVA_MENIJA];

	// Ovi stringovi se ispisuju kada se aktivira watch out mode.
	public string[] stringoviZaWatchOutMiniGames = new string[MAX_BROJ_REDOVA_MENIJA];

	// Ovi stringovi se ispisuju pri aktiviranju relaxed moda.
	public string[] stringoviZaRelaxedMode = new string[MAX_BROJ_REDOVA_MENIJA];

	// Ovi stringovi se ispisuju kad igrac klikne na dugme za skip.
	public string[] stringoviZaSkip = new string[MAX_BROJ_REDOVA_MENIJA];

	// Ovi stringovi se ispisuju da se igracu prezentuje sta je cilj u ovom mini game-u.
	public string[] stringoviZaObjasnjenjeMiniGame05PrviNivo = new string[MAX_BROJ_REDOVA_MENIJA];

	/// <summary>
	/// Public, so Unity serializes them and values set in the Inspector replace these initializers;
	/// both colors are passed to every dialog fade-in and fade-out call.
	/// </summary>
	public Color COLOR_MENI_NASLOV = new Color(0.8f, 0f, 0f, 1f);
	public Color COLOR_MENI_TEXT = new Color(1f, 1f, 1f, 1f);

	// Ni ove velicine ne mogu da se promene.
	public const float MENI_NASLOV_RED = 0.8f;
	public const float MENI_NASLOV_GREEN = 0f;
	public const float MENI_NASLOV_BLUE = 0f;
	public const float MENI_NASLOV_ALPHA = 1f;
	public const float MENI_TEXT_RED = 1f;
	public const float MENI_TEXT_GREEN = 1f;
	public const float MENI_TEXT_BLUE = 1f;
	public const float MENI_TEXT_ALPHA = 1f;

	/// <summary>
	/// cheatOn is copied from GameManager on entry and written back on exit; the entry copy sets
	/// cheatOnSwitch to 0 both here and in GameManager, and the exit copy sets GameManager's to 0
	/// again.
	/// </summary>
	public bool cheatOn;
	public int cheatOnSwitch;

	// Sledeci parametri su prosledjeni iz GameManager-a.
	public int indexAktivnogIgraca;

	/// <summary>
	/// Filled by UzmiPodatkeIzGameManager in the init state. The next-level value goes to
	/// PostaviBrojLevelaIOstaleParametre, and the continue flag goes to LevelAktiviraj on first
	/// start; the times-up restart passes false instead of this flag.
	/// </summary>
	public int currentPlayerNextLevelToPlayFromMap;
	public int currentPlayerStanjeIgre;
	public int currentPlayerTalk;
	public int currentPlayerMaksimalniOdigraniLevel;
	public bool currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame;

	/// <summary>
	/// The default of 41 is replaced from GameManager on entry. Watch-out fires when remaining time
	/// is strictly below it: with 41, a remaining time of 40 fires it, 41 does nothing, and 42
	/// clears watchOutJeAktiviran so it can fire again.
	/// </summary>
	public int CURRENT_PLAYER_VREME_AKTIVIRANJA_WATCH_OUT = 41;

	/// <summary>
	/// Refreshed each frame from Screen.fullScreen; window size tracking in Update only runs while
	/// this is false.
	/// </summary>
	public bool fullscreen;

	private const int UKUPAN_BROJ_PREDMETA_NIVOA = 60;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 45;
	private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_DRUGOJ_SLICI = 15;
	private const int UKUPAN_BROJ_NIVOA = 120;

	private const float SIRINA_SKRIVENE_POZADINE = 1024f;
	private const float VISINA_SKRIVENE_POZADINE = 768f;
	private const float KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE = 0f;
	private const float KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE = 64f;

	/// <summary>
	/// These values only identify cases in the Update switch, so each must be unique and their
	/// order does not matter. InitGame sets the first one with the literal 110000, so changing
	/// STANJE_IGRE_MANAGER_INIT_CELA_IGRA alone would leave Update in the default case.
	/// </summary>
	private const int STANJE_IGRE_MANAGER_INIT_CELA_IGRA = 110000;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN = 110001;
	private const int STANJE_IGRE_MANAGER_MINI_GAME = 110010;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_POCETNE_VREDNOSTI_ZA_VRACANJE_AKTIVNOG_ELEMENTA_NA_POCETNI_POLOZAJ = 110100;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_VRACANJE_AKTIVNOG_ELEMENTA_NA_POCETNI_POLOZAJ = 110101;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_POCETNE_VREDNOSTI_ZA_POMERANJE_PRETHODNIH_POKUSAJA = 110150;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_POMERANJE_PRETHODNIH_POKUSAJA = 110151;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_POCETNE_VREDNOSTI_ZA_PRIKAZ_AKTIVNOG_POKUSAJA = 110152;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_PRIKAZ_AKTIVNOG_POKUSAJA = 110153;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_POCETNE_VREDNOSTI_ZA_VRACANJE_ELEMENATA_KOJI_NISU_NA_SVOJIM_POZICIJAMA = 110154;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_VRACANJE_ELEMENATA_KOJI_NISU_NA_SVOJIM_POZICIJAMA = 110155;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_NOVI_POKUSAJ = 110156;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_POCETAK_ANIMACIJE_POENA = 110160;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ANIMACIJA_POENA = 110161;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_SKIP = 110200;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN_SKIP = 110201;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_SKIP_SA_MENIJA = 110210;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_SKIP = 110211;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_NEVER_MIND = 110221;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED = 110600;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_IN = 110601;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ANIMIRAJ_PREBACIVANJE_POENA = 110602;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_IN_CONTINUE_BUTTON = 110603;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_CONTINUE = 110610;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_OUT = 110611;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_DRUGI = 110612;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP = 110700;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_IN = 110701;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_SA_MENIJA = 110702;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_OUT = 110706;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_DRUGI = 110707;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_PONOVO_POKRENI = 110708;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT = 110800;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_IN = 110801;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_SA_MENIJA = 110810;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_OUT = 110811;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE = 110812;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE_SA_MENIJA = 110820;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE_FADE_OUT = 110821;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_LEAVE_CURRENT_LEVEL = 110900;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_LEAVE_CURRENT_LEVEL_FADE_IN = 110901;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_LEAVE_CURRENT_LEVEL_SA_MENIJA = 110902;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_FADE_OUT = 110950;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_FADE_DRUGI = 110951;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_NEVER_MIND_FADE_OUT = 110955;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN_DOLAZAK_SA_LEAVE_CURRENT_LEVEL = 110956;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO = 110990;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_IN = 110991;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_SA_MENIJA = 110992;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_OUT = 110993;

	/// <summary>
	/// Ids returned by PritisnutoDugme that gameplay compares against; a button counts only when
	/// the id seen on press equals the id seen on release, and then 102 opens the skip dialog and
	/// 109 the leave dialog.
	/// </summary>
	private const int MINI_GAME_SKIP_BAS_DUGME = 102;
	private const int MINI_GAME_LEAVE_CURRENT_LEVEL_BAS_DUGME = 109;

	/// <summary>
	/// Updated only when AdjustScreen reports a size change in windowed mode; count restarts at 0
	/// in that frame, so it holds the number of frames since the last resize or since start.
	/// </summary>
	public int lastScreenWidth;
	public int lastScreenHeight;
	public int count;
	public int countGamePlay;
	public bool h1;
	/// <summary>
	/// The initializer 1 is replaced by 0 and then by the init state within Awake, so the first
	/// Update already runs the init case.
	/// </summary>
	public int stanjeIgreGameManager = 1;

	/// <summary>
	/// Unlike the locals in Update, these survive between frames, carrying the id found on button
	/// down until the release frame compares it; -10 means no button.
	/// </summary>
	public int miniGamePressedButtonDown;
	public int miniGamePressedButtonUp;

	public int podMeniGPBackToMainMenuPressedButtonDown;
	public int podMeniGPBackToMainMenuPressedButtonUp;

	public int podMeniGPLevelCompletePressedButtonDown;
	public int podMeniGPLevelCompletePressedButtonUp;

	public int podMeniGPLevelFailedPressedButtonDown;
	public int podMeniGPLevelFailedPressedButtonUp;

	public int levelPressedButtonDown = -10;
	public int levelPressedButtonUp = -10;

	public int levelPressedButtonDownVanPredmeta = -10;
	public int levelPressedButtonUpVanPredmeta = -10;

	/// <summary>
	/// Each dialog keeps its own press/release pair with 0 meaning no button; both are cleared when
	/// a release hits no button or when a button is accepted.
	/// </summary>
	public int leaveCurrentLevelPressedButtonDown;
	public int leaveCurrentLevelPressedButtonUp; 

	public int watchOutPressedButtonDown;
	public int watchOutPressedButtonUp;

	public int relaxedModePressedButtonDown;
	public int relaxedModePressedButtonUp;

	/// <summary>
	/// Brightness endpoints for LevelFadeIn and LevelFadeOut. Entry fades from 0 to 1. Leave and
	/// times up first go from 1 to 0.3 while the dialog is shown, then from 0.3 to 0 when the scene
	/// ends or the level restarts, or from 0.3 back to 1 after never mind.
	/// </summary>
	private const float MAX_OSVETLJENJE = 1f;
	private const float VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO = 0.3f;
	private const float TOTALNO_ZATAMNJENJE = 0f;

	public int timesUpPressedButtonDown;
	public int timesUpPressedButtonUp;

	public int levelFinishedPressedButtonDown;
	public int levelFinishedPressedButtonUp;

	public int objasnjenjePrviNivoPressedButtonDown;
	public int objasnjenjePrviNivoPressedButtonUp;

	public int skipPressedButtonDown;
	public int skipPressedButtonUp;

	/// <summary>
	/// One buffer reassigned by every RaycastAll in Update: once per frame for hover and again on a
	/// button down or up.
	/// </summary>
	RaycastHit2D[] hits;


	/// <summary>
	/// Unity runs Awake before any Update, so the level is built and the first state set before the
	/// switch ever runs. Destroy on a duplicate takes effect at the end of the frame, so a
	/// duplicate still runs the rest of Awake, including InitGame.
	/// </summary>
	void Awake () 
	{
		// Ovde dajem ovakav pristup (dosta po uzoru na GameManager).
        if (instance == null)
                instance = this;
        else if (instance != this)
                Destroy(gameObject);

		stanjeIgreGameManager = 0;

		// Looked up by type name on this GameObject; the as-cast yields null if the component is
		// absent.
		adjustScreenScript = GetComponent("AdjustScreen") as AdjustScreen;
		miniGame05Script = GetComponent("MiniGame05") as MiniGame05;

		InitGame ();
	}

	/// <summary>
	/// Order matters here: AdjustScreen is initialized before the level, and the level is built
	/// with InitLevel and then deactivated, staying that way until the init state calls
	/// LevelAktiviraj with the player's data.
	/// </summary>
	private void InitGame()
	{
		dbgText.text = " ";
		// The literal equals STANJE_IGRE_MANAGER_INIT_CELA_IGRA and must be kept in step with it.
		stanjeIgreGameManager = 110000;

		SoundManager.instance.PlayBackground (backgroundMusicLevel);

		adjustScreenScript.InicijalizujPodatke ();

		miniGame05Script.InitLevel ();
		miniGame05Script.LevelDeaktiviraj ();
	}

	/// <summary>
	/// Each frame runs at most one case of the state switch, and a new state takes effect on the
	/// next frame, so every multi-step sequence spends at least one frame per state.
	/// </summary>
	void Update () 
	{
		count++;

		fullscreen = Screen.fullScreen;
					
		// Window changes are polled only while windowed; in fullscreen UpdateData is not called
		// and the stored size stays as it was.
		if (!fullscreen)
		{
			bool promenilaSeVelicinaEkrana;
			
			promenilaSeVelicinaEkrana = adjustScreenScript.UpdateData ();

			if(promenilaSeVelicinaEkrana)
			{
				lastScreenWidth = adjustScreenScript.VratiSirinuEkrana ();
				lastScreenHeight = adjustScreenScript.VratiVisinuEkrana ();
				count = 0;
			}
		}

		// Shows the raw state number each frame, which makes the current step visible while
		// testing.
		dbgText.text = System.Convert.ToString (stanjeIgreGameManager);

		switch (stanjeIgreGameManager)
		{
			// Runs once per entry into the scene. UzmiPodatkeIzGameManager must come first,
			// because the level number and player index it copies are passed to the calls that
			// follow. The level is then activated and darkened with LevelZatamni before the
			// fade-in state takes over.
			case STANJE_IGRE_MANAGER_INIT_CELA_IGRA:
				UzmiPodatkeIzGameManager();

				miniGame05Script.PostaviBrojLevelaIOstaleParametre(currentPlayerNextLevelToPlayFromMap);

				miniGame05Script.ProslediIndexAktivnogIgraca(indexAktivnogIgraca);

				// Zeroed before the fade-in state so LevelFadeIn starts its run from the
				// beginning, going from 0 (TOTALNO_ZATAMNJENJE) to 1 (MAX_OSVETLJENJE).
				miniGame05Script.SetTimeOfAnimationFadeInToZero ();
				miniGame05Script.LevelAktiviraj (currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame);
				miniGame05Script.LevelZatamni ();
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN;
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN:
				bool fadeInGameplayLevelZavrsen;			
				
				// Polled each frame until it returns true; the timer is zeroed again on completion
				// so the next fade that uses it starts fresh.
				fadeInGameplayLevelZavrsen = miniGame05Script.LevelFadeIn(TOTALNO_ZATAMNJENJE, MAX_OSVETLJENJE);
				
				if(fadeInGameplayLevelZavrsen)
				{
					miniGame05Script.SetTimeOfAnimationFadeInToZero ();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME;
				}
				break;

			// Several checks below can assign the state in one frame, and the last assignment
			// wins. In order they are: completion, the first-level explanation, a finished
			// attempt, times up, watch-out, a release that returns the active element, then the
			// skip and leave buttons. The rest of this case still runs in the frame a transition
			// is chosen.
			case STANJE_IGRE_MANAGER_MINI_GAME:
				// Completion is accepted only once both the point and score animations have
				// stopped, so a level finished mid-animation stays here until both flags clear.
				if (miniGame05Script.LevelCompleted () && !miniGame05Script.animiranjePoena && !miniGame05Script.animiranjeScore)
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED;
				}

				// Whenever ObjasnjenoUputstvoZaPrviNivo returns false for the active player, this
				// overrides the completion check above and opens the explanation dialog.
				if (!miniGame05Script.ObjasnjenoUputstvoZaPrviNivo(indexAktivnogIgraca))
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO;
				}
				
				// These four calls run on every gameplay frame, before any mouse input is read,
				// including the frame in which a transition is chosen.
				miniGame05Script.SmanjujVreme ();
				miniGame05Script.PomerajAktivniElement ();
				miniGame05Script.AnimirajPoene ();
				miniGame05Script.AnimirajScore ();

				// A finished attempt starts the chain of paired setup and animation states that
				// ends in NOVI_POKUSAJ, where the code decides between another attempt and the end
				// of the level.
				if(miniGame05Script.ZavrsenPokusaj()) 
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_POCETNE_VREDNOSTI_ZA_POMERANJE_PRETHODNIH_POKUSAJA;
				}

				// Time limits are skipped once the level is complete, so neither times up nor
				// watch-out can interrupt a finished level.
				if(!miniGame05Script.LevelCompleted ())
				{
					// Zero or negative time selects times up, but the watch-out test below also
					// matches in that case and, being later, wins. Example: time 0, watch-out not
					// yet active and currentPlayerTimedRelaxedMode 0 leaves the state at
					// AKTIVIRAJ_WATCH_OUT.
					if(miniGame05Script.currentPlayerPreostaloVreme <= 0)
					{
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP;
					}

					// Watch-out fires once per drop below the threshold: watchOutJeAktiviran is
					// set when its dialog opens and cleared only when time rises above the
					// threshold again. It never fires while currentPlayerTimedRelaxedMode is
					// non-zero.
					if(miniGame05Script.currentPlayerPreostaloVreme < CURRENT_PLAYER_VREME_AKTIVIRANJA_WATCH_OUT && !miniGame05Script.watchOutJeAktiviran && (miniGame05Script.currentPlayerTimedRelaxedMode == 0))
					{
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT;
					}
					else if(miniGame05Script.currentPlayerPreostaloVreme > CURRENT_PLAYER_VREME_AKTIVIRANJA_WATCH_OUT)
					{
						miniGame05Script.watchOutJeAktiviran = false;
					}
				}

				// A ray with a zero direction returns every 2D collider under the cursor's world
				// position. MouseOver is asked about each hit until one reports a hover, and
				// MouseNotOver runs only when none does.
				hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
				bool jaOverSomeGameObjectsLocal;

				jaOverSomeGameObjectsLocal = false;
				for (int i = 0; i < hits.Length; i++) 
				{
					if(!jaOverSomeGameObjectsLocal && hits[i].collider != null)
						jaOverSomeGameObjectsLocal =  miniGame05Script.MouseOver (hits[i].collider.gameObject);
				}

				if (!jaOverSomeGameObjectsLocal)
				{
					miniGame05Script.MouseNotOver ();
				}

				// Per-frame locals: -10 means no button found, and -100 in the temp value means
				// there was no matching press and release, so neither button check at the end of
				// this case can fire.
				int miniGamePressedButtonDownLocal = -10;
				int miniGamePressedButtonUpLocal = -10;

				int miniGamePressedButtonUpTemp = -100;

				// On press, each hit goes to PritisnutoDugme and to
				// AzurirajIznadKojihElemenataJePritisnutoDugme until a button id other than -10
				// comes back or the update reports success. When no hit succeeds, including when
				// nothing is under the cursor, NadjiAktivniElement runs instead.
				if (Input.GetMouseButtonDown(0)) // Left-click.
				{
					hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
					bool desio = false;

					for (int i = 0; i < hits.Length; i++) 
					{
						if(!desio && miniGamePressedButtonDownLocal == -10)
						{
							miniGamePressedButtonDownLocal = miniGame05Script.PritisnutoDugme(hits[i].collider.gameObject);
							miniGamePressedButtonDown = miniGamePressedButtonDownLocal;

							desio = miniGame05Script.AzurirajIznadKojihElemenataJePritisnutoDugme(i, hits[i].collider.gameObject);
						}
					}

					if(!desio)
						miniGame05Script.NadjiAktivniElement();
				}

				// On release, the first hit for which PritisnutoDugme returns something other than
				// -10 sets the up id, and only if it equals the stored press id does it reach the
				// temp value. Example: a press and release on 102 give 102 and open skip; a press
				// on 102 and release on 109 leave -100, so nothing fires.
				if (Input.GetMouseButtonUp(0)) // Left-click.
				{
					hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

					for (int i = 0; i < hits.Length; i++) 
					{

						if(miniGamePressedButtonUpLocal == -10)
						{
							miniGamePressedButtonUpLocal = miniGame05Script.PritisnutoDugme(hits[i].collider.gameObject);
							miniGamePressedButtonUp = miniGamePressedButtonUpLocal;
							
							if(miniGamePressedButtonDown == miniGamePressedButtonUp)
							{
								miniGamePressedButtonUpTemp = miniGamePressedButtonUp;
							} 
						}
					}

					int uspeoDaUpisePredmet;

					uspeoDaUpisePredmet = 0;

					// Runs on every release, whether or not a button was hit. A result of 1 starts
					// the return of the active element to its start position, unless a skip or
					// leave match below overrides the state in the same frame.
					uspeoDaUpisePredmet = miniGame05Script.AzurirajDaJeOtpustenoDugme ();

					if(uspeoDaUpisePredmet == 1)
					{
						
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_POCETNE_VREDNOSTI_ZA_VRACANJE_AKTIVNOG_ELEMENTA_NA_POCETNI_POLOZAJ;
					}

					// A release over no button clears the stored press, so a later release cannot
					// pair with an old press.
					if (miniGamePressedButtonUpLocal == -10) 
					{
						miniGamePressedButtonUp = -10;
						miniGamePressedButtonDown = -10;
					}
				}

				// Before the skip dialog opens, the stored ids go back to -10 and the gameplay
				// hover is cleared.
				if (miniGamePressedButtonUpTemp == MINI_GAME_SKIP_BAS_DUGME)
				{
					SoundManager.instance.PlaySingle(fxMenuPressedButton);
					miniGame05Script.MouseNotOver();
					miniGamePressedButtonUp = -10;
					miniGamePressedButtonDown = -10;

					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_SKIP;
				}

				// Leaving does not clear the hover here; the fade timer is zeroed because the next
				// state starts LevelFadeOut on the level.
				if (miniGamePressedButtonUpTemp == MINI_GAME_LEAVE_CURRENT_LEVEL_BAS_DUGME)
				{
					SoundManager.instance.PlaySingle(fxMenuPressedButton);
					miniGamePressedButtonUp = -10;
					miniGamePressedButtonDown = -10;
					
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_LEAVE_CURRENT_LEVEL;

					miniGame05Script.SetTimeOfAnimationFadeInToZero();
				}

				break;

			// One-frame setup before the dialog's fade-in: the skip timer is reset, ZatamniSkip is
			// called, and the dialog is filled from stringoviZaSkip.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_SKIP:
				miniGame05Script.SetTimeOfAnimationSkipToZero();
				miniGame05Script.ZatamniSkip();
				miniGame05Script.AktivirajSkip(stringoviZaSkip, 60, 48);

				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN_SKIP;
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN_SKIP:
				bool levelFadedInSkip;
				
				levelFadedInSkip = miniGame05Script.LevelFadeInSkip(COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
				
				if(levelFadedInSkip)
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_SKIP_SA_MENIJA;
				}
				break;

			// Uses the same press/release matching as gameplay but with 0 meaning no button, and
			// it keeps the press in skipPressedButtonDown between frames. Only ids 1 and 2 do
			// anything; any other matched id leaves the dialog waiting.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_SKIP_SA_MENIJA:
				hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
				bool jaOverSomeGameObjectsLocalSkip;
				
				jaOverSomeGameObjectsLocalSkip = false;
				for (int i = 0; i < hits.Length; i++) 
				{
					if(!jaOverSomeGameObjectsLocalSkip && hits[i].collider != null)
						jaOverSomeGameObjectsLocalSkip =  miniGame05Script.MouseOverSkip (hits[i].collider.gameObject);
				}
				
				if (!jaOverSomeGameObjectsLocalSkip)
				{
					miniGame05Script.MouseNotOverSkip ();
				}
				
				int skipPressedButtonDownTemp = 0;
				int skipPressedButtonUpTemp = 0;
				
				int pressedButtonUpLocalSkip = 0;
				
				if (Input.GetMouseButtonDown(0)) // Left-click.
				{
					hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
					
					for (int i = 0; i < hits.Length; i++) 
					{
						if(skipPressedButtonDownTemp == 0)
						{
							skipPressedButtonDownTemp = miniGame05Script.PritisnutoDugmeSkip(hits[i].collider.gameObject);
							skipPressedButtonDown = skipPressedButtonDownTemp;
						} 
					}
				}
				
				if (Input.GetMouseButtonUp(0)) // Left-click.
				{
					hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
					
					for (int i = 0; i < hits.Length; i++) 
					{
						if(skipPressedButtonUpTemp == 0)
						{
							skipPressedButtonUpTemp = miniGame05Script.PritisnutoDugmeSkip(hits[i].collider.gameObject);
							skipPressedButtonUp = skipPressedButtonUpTemp;
							
							if(skipPressedButtonDown == skipPressedButtonUp)
							{
								pressedButtonUpLocalSkip = skipPressedButtonUp;
							} 
						}
					}
					
					// A release with no button under the cursor clears both stored ids.
					if (skipPressedButtonUpTemp == 0) 
					{
						skipPressedButtonUp = 0;
						skipPressedButtonDown = 0;
					}
				}
				
				switch (pressedButtonUpLocalSkip) 
				{
					// Skip.
					case 1:
						SoundManager.instance.PlaySingle(fxMenuPressedButton);
						skipPressedButtonUp = 0;
						skipPressedButtonDown = 0;
						
						miniGame05Script.SetTimeOfAnimationSkipToZero();
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_SKIP;
					
						break;
					
					// Never mind.
					case 2:
						SoundManager.instance.PlaySingle(fxMenuPressedButton);
						skipPressedButtonUp = 0;
						skipPressedButtonDown = 0;
					
						miniGame05Script.SetTimeOfAnimationSkipToZero();
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_NEVER_MIND;
					
						break;
				}
				
				break;
			
			// Skipping ends the scene. Once the dialog has faded out, the level is deactivated,
			// its star parameters are reset and the skip is recorded with
			// UpdateFileOAktivnomIgracuSkip. LoadScene completes on the next frame, so the
			// GameManager writes after it still run in this one.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_SKIP:
				bool skipLevelFadeOutLocal;
			
				skipLevelFadeOutLocal = miniGame05Script.LevelFadeOutSkip(COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
			
				if(skipLevelFadeOutLocal)
				{
					miniGame05Script.MouseNotOver();
					miniGame05Script.LevelDeaktiviraj ();
					miniGame05Script.SetNaInicijalnoParametreVelikihZvezdica ();
				
					miniGame05Script.UpdateFileOAktivnomIgracuSkip(indexAktivnogIgraca);
				
					SceneManager.LoadScene (1);
				
					// GameManager resumes in state 95005 after a skip or a completed round. The
					// continue flag is cleared first, so VratiPodatkeUGameManager sends false
					// back.
					GameManager.stanjeIgreGameManager = 95005;
				
					currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame = false;
								
					VratiPodatkeUGameManager();
				}
			
				break;
			
			// Never mind uses the same LevelFadeOutSkip as the skip branch; only the chosen button
			// decides whether the scene ends or play resumes. The level itself gets no fade call
			// on this path.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_NEVER_MIND:
				bool neverMindFadedToBlackLocal;
			
				neverMindFadedToBlackLocal = miniGame05Script.LevelFadeOutSkip (COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
			
				if(neverMindFadedToBlackLocal)
				{
					miniGame05Script.DeaktivirajSkip();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME;
				}
			
				break;

			// The level goes from 1 to 0.3 first; only after that fade finishes is the leave
			// dialog prepared and faded in.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_LEAVE_CURRENT_LEVEL:
				bool leaveCurrentLevelFadedToBlackLocal;
				
				leaveCurrentLevelFadedToBlackLocal = miniGame05Script.LevelFadeOut(MAX_OSVETLJENJE, VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO);
				
				if(leaveCurrentLevelFadedToBlackLocal)
				{
					miniGame05Script.SetTimeOfAnimationLeaveCurrentLevelToZero();
					miniGame05Script.ZatamniLeaveCurrentLevel();
					miniGame05Script.AktivirajLeaveCurrentLevel(stringoviZaLeaveCurrentLevel, FONT_SIZE_LEAVE_CURRENT_LEVEL_NASLOV, FONT_SIZE_LEAVE_CURRENT_LEVEL_TEXT);
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_LEAVE_CURRENT_LEVEL_FADE_IN;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_LEAVE_CURRENT_LEVEL_FADE_IN:
				bool leaveCurrentLevelFadedInLocal;
				
				leaveCurrentLevelFadedInLocal = miniGame05Script.LevelFadeInLeaveCurrentLevel(COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
				
				if(leaveCurrentLevelFadedInLocal)
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_LEAVE_CURRENT_LEVEL_SA_MENIJA;
				}
				break;
				
			// The press/release matching is the same as in the skip dialog; 1 and 2 are the only
			// ids acted on.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_LEAVE_CURRENT_LEVEL_SA_MENIJA:
				hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
				bool jaOverSomeGameObjectsLocalLeaveCurrentLevel;
				
				jaOverSomeGameObjectsLocalLeaveCurrentLevel = false;
				for (int i = 0; i < hits.Length; i++) 
				{
					if(!jaOverSomeGameObjectsLocalLeaveCurrentLevel && hits[i].collider != null)
						jaOverSomeGameObjectsLocalLeaveCurrentLevel =  miniGame05Script.MouseOverLeaveCurrentLevel (hits[i].collider.gameObject);
				}
				
				if (!jaOverSomeGameObjectsLocalLeaveCurrentLevel)
				{
					miniGame05Script.MouseNotOverLeaveCurrentLevel ();
				}
				
				int leaveCurrentLevelPressedButtonDownTemp = 0;
				int leaveCurrentLevelPressedButtonUpTemp = 0;
				
				int leaveCurrentLevelPressedButtonUpLocal = 0;
				
				if (Input.GetMouseButtonDown(0)) // Left-click.
				{
					hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
					
					for (int i = 0; i < hits.Length; i++) 
					{
						if(leaveCurrentLevelPressedButtonDownTemp == 0)
						{
							leaveCurrentLevelPressedButtonDownTemp = miniGame05Script.PritisnutoDugmeLeaveCurrentLevel(hits[i].collider.gameObject);
							leaveCurrentLevelPressedButtonDown = leaveCurrentLevelPressedButtonDownTemp;
						} 
					}
				}
				
				if (Input.GetMouseButtonUp(0)) // Left-click.
				{
					hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
					
					for (int i = 0; i < hits.Length; i++) 
					{
						if(leaveCurrentLevelPressedButtonUpTemp == 0)
						{
							leaveCurrentLevelPressedButtonUpTemp = miniGame05Script.PritisnutoDugmeLeaveCurrentLevel(hits[i].collider.gameObject);
							leaveCurrentLevelPressedButtonUp = leaveCurrentLevelPressedButtonUpTemp;
							
							if(leaveCurrentLevelPressedButtonDown == leaveCurrentLevelPressedButtonUp)
							{
								leaveCurrentLevelPressedButtonUpLocal = leaveCurrentLevelPressedButtonUp;
							} 
						}
					}
					
					if (leaveCurrentLevelPressedButtonUpTemp == 0) 
					{
						leaveCurrentLevelPressedButtonUp = 0;
						leaveCurrentLevelPressedButtonDown = 0;
					}
				}
				
				switch (leaveCurrentLevelPressedButtonUpLocal) 
				{
					// Back to main menu.
					case 1:
						// Writes 0 as the second argument of UpdateFileOAktivnomIgracu, while a
						// completed round writes 1. currentPlayerStanjeIgre and currentPlayerTalk
						// are set on this object only.
						SoundManager.instance.PlaySingle(fxMenuPressedButton);
						currentPlayerStanjeIgre = 2;
						currentPlayerTalk = 0;
							
						int brojLevelaToWriteLocalToWrite;
							
						brojLevelaToWriteLocalToWrite = 0;
							
						miniGame05Script.UpdateFileOAktivnomIgracu (indexAktivnogIgraca, brojLevelaToWriteLocalToWrite);
												
						miniGame05Script.SetTimeOfAnimationLeaveCurrentLevelToZero();
						leaveCurrentLevelPressedButtonUp = 0;
						leaveCurrentLevelPressedButtonDown = 0;

						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_FADE_OUT;
						
						break;
					
					// Never mind.
					case 2:
						SoundManager.instance.PlaySingle(fxMenuPressedButton);
						
						miniGame05Script.SetTimeOfAnimationLeaveCurrentLevelToZero();
						leaveCurrentLevelPressedButtonUp = 0;
						leaveCurrentLevelPressedButtonDown = 0;
						
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_NEVER_MIND_FADE_OUT;
						
						break;
				}
				
				break;
				
			// The dialog fades out first; FADE_DRUGI then takes the level from 0.3 to 0, finishing
			// the drop that began when the dialog opened.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_FADE_OUT:
				bool stanjeIgreLevelLeaveCurrentLevelFadedOutLocal;
				
				stanjeIgreLevelLeaveCurrentLevelFadedOutLocal = miniGame05Script.LevelFadeOutLeaveCurrentLevel (COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
				
				if(stanjeIgreLevelLeaveCurrentLevelFadedOutLocal)
				{
					miniGame05Script.SetTimeOfAnimationFadeInToZero();
					miniGame05Script.DeaktivirajLeaveCurrentLevel();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_FADE_DRUGI;
				}
				
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_FADE_DRUGI:
				bool leaveCurrentLevelFadedBlackLocal;
				
				leaveCurrentLevelFadedBlackLocal = miniGame05Script.LevelFadeOut(VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO, TOTALNO_ZATAMNJENJE);
				
				if(leaveCurrentLevelFadedBlackLocal)
				{
					miniGame05Script.MouseNotOver();
					miniGame05Script.LevelDeaktiviraj ();
					SceneManager.LoadScene (1);
					
					// Unlike skip and completion, leaving sets GameManager state 1 and passes back
					// the continue flag as it was read on entry.
					GameManager.stanjeIgreGameManager = 1;
					
					VratiPodatkeUGameManager();
				}
				
				break;
				
			// Never mind reverses the drop: the dialog fades out, then FADE_IN_DOLAZAK brings the
			// level from 0.3 back to 1 before play resumes.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_NEVER_MIND_FADE_OUT:
				bool neverMindLCRFadedToBlackLocal;
				
				neverMindLCRFadedToBlackLocal = miniGame05Script.LevelFadeOutLeaveCurrentLevel (COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
				
				if(neverMindLCRFadedToBlackLocal)
				{
					miniGame05Script.SetTimeOfAnimationFadeInToZero();
					miniGame05Script.DeaktivirajLeaveCurrentLevel();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN_DOLAZAK_SA_LEAVE_CURRENT_LEVEL;
				}

				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN_DOLAZAK_SA_LEAVE_CURRENT_LEVEL:
				bool fadeInDolazakSaLeaveCurrentLevelLCRLocal;
				
				fadeInDolazakSaLeaveCurrentLevelLCRLocal = miniGame05Script.LevelFadeIn(VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO, MAX_OSVETLJENJE);
				
				if(fadeInDolazakSaLeaveCurrentLevelLCRLocal)
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME;
				}
				break;

			// Each POCETNE_VREDNOSTI state is a one-frame setup for the animation state that
			// follows it, which is polled until it returns true and then hands control back to
			// play.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_POCETNE_VREDNOSTI_ZA_VRACANJE_AKTIVNOG_ELEMENTA_NA_POCETNI_POLOZAJ:
				miniGame05Script.PostaviPocetneVrednostiZaVracanjeAktivnogElementaNaPocetniPolozaj();
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_VRACANJE_AKTIVNOG_ELEMENTA_NA_POCETNI_POLOZAJ;
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_VRACANJE_AKTIVNOG_ELEMENTA_NA_POCETNI_POLOZAJ:
				bool vracanjeAktivnogElementaNaPocetniPolozaj;
				
				vracanjeAktivnogElementaNaPocetniPolozaj = miniGame05Script.VratiAktivniElementNaPocetniPolozaj();
				
				if(vracanjeAktivnogElementaNaPocetniPolozaj)
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME;
				}
				break;

			// Reached from play or after the point animations. It lasts one frame, so the
			// completion sound plays once, and the dialog is filled from stringoviZaRoundFinished.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED:
				SoundManager.instance.PlaySingle(fxSubLevelCompleted);
				miniGame05Script.SetTimeOfAnimationLevelFinishedToZero();
				miniGame05Script.ZatamniLevelFinished();
				miniGame05Script.AktivirajLevelFinished(stringoviZaRoundFinished, FONT_SIZE_ROUND_FINISHED_NASLOV, FONT_SIZE_ROUND_FINISHED_TEXT);
				
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_IN;
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_IN:
				bool levelFinishedFadedInLocal;
				
				levelFinishedFadedInLocal = miniGame05Script.LevelFadeInLevelFinished(COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
				
				if(levelFinishedFadedInLocal)
				{
					// The point transfer starts only once the dialog is fully faded in, with its
					// variables set here.
					miniGame05Script.PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ANIMIRAJ_PREBACIVANJE_POENA;
				}
				break;

			// The level-finished timer is zeroed again before the continue button fades in, and
			// the button is polled until that fade returns true.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ANIMIRAJ_PREBACIVANJE_POENA:
				bool levelFinishedAnimiranjePrebacivanjaPoenaLocal;
				
				levelFinishedAnimiranjePrebacivanjaPoenaLocal = miniGame05Script.LevelFinishedAnimirajPrebacivanjePoena ();
				
				if(levelFinishedAnimiranjePrebacivanjaPoenaLocal)
				{
					miniGame05Script.SetTimeOfAnimationLevelFinishedToZero();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_IN_CONTINUE_BUTTON;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_IN_CONTINUE_BUTTON:
				bool levelFinishedFadedInContinueButtonLocal;
				
				levelFinishedFadedInContinueButtonLocal = miniGame05Script.LevelFadeInLevelFinishedContinueButton ();
				
				if(levelFinishedFadedInContinueButtonLocal)
				{				
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_CONTINUE;
				}
				break;
				
			// Same press/release matching as the other dialogs; only id 1, Continue, is acted on.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_CONTINUE:
				hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
				bool jaOverSomeGameObjectsLevelFinishedat;
				
				jaOverSomeGameObjectsLevelFinishedat = false;
				for (int i = 0; i < hits.Length; i++) 
				{
					if(!jaOverSomeGameObjectsLevelFinishedat && hits[i].collider != null)
						jaOverSomeGameObjectsLevelFinishedat =  miniGame05Script.MouseOverLevelFinished (hits[i].collider.gameObject);
				}
				
				if (!jaOverSomeGameObjectsLevelFinishedat)
				{
					miniGame05Script.MouseNotOverLevelFinished ();
				}
				
				int levelFinishedPressedButtonDownTemp = 0;
				int levelFinishedPressedButtonUpTemp = 0;
				
				int levelFinishedPressedButtonUpLocal = 0;
				
				if (Input.GetMouseButtonDown(0)) // Left-click.
				{
					hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
					
					for (int i = 0; i < hits.Length; i++) 
					{
						if(levelFinishedPressedButtonDownTemp == 0)
						{
							levelFinishedPressedButtonDownTemp = miniGame05Script.PritisnutoDugmeLevelFinished(hits[i].collider.gameObject);
							levelFinishedPressedButtonDown = levelFinishedPressedButtonDownTemp;
						} 
					}
				}
				
				if (Input.GetMouseButtonUp(0)) // Left-click.
				{
					hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
					
					for (int i = 0; i < hits.Length; i++) 
					{
						if(levelFinishedPressedButtonUpTemp == 0)
						{
							levelFinishedPressedButtonUpTemp = miniGame05Script.PritisnutoDugmeLevelFinished(hits[i].collider.gameObject);
							levelFinishedPressedButtonUp = levelFinishedPressedButtonUpTemp;
							
							if(levelFinishedPressedButtonDown == levelFinishedPressedButtonUp)
							{
								levelFinishedPressedButtonUpLocal = levelFinishedPressedButtonUp;
							} 
						}
					}
					
					if (levelFinishedPressedButtonUpTemp == 0) 
					{
						levelFinishedPressedButtonUp = 0;
						levelFinishedPressedButtonDown = 0;
					}
				}
				
				switch (levelFinishedPressedButtonUpLocal) 
				{
				// Continue.
				case 1:
					SoundManager.instance.PlaySingle(fxMenuPressedButton);
					levelFinishedPressedButtonDown = 0;
					levelFinishedPressedButtonUp = 0;
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_OUT;
					
					break;
				}
				
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_OUT:
				bool levelFinishedFadedOutLocal;
				
				levelFinishedFadedOutLocal = miniGame05Script.LevelFadeOutLevelFinished (COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
				
				if(levelFinishedFadedOutLocal)
				{
					miniGame05Script.SetTimeOfAnimationFadeInToZero();
					miniGame05Script.DeaktivirajLevelFinished();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_DRUGI;
				}
				break;
				
			// After the dialog is gone the level goes from 0.3 to 0, is deactivated and its star
			// parameters reset, and the round is recorded with 1 before scene 1 loads.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_DRUGI:
				bool levelFinishedFadedBlackLocal;
				
				levelFinishedFadedBlackLocal = miniGame05Script.LevelFadeOut(VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO, TOTALNO_ZATAMNJENJE);
				
				if(levelFinishedFadedBlackLocal)
				{
					miniGame05Script.MouseNotOver();
					miniGame05Script.LevelDeaktiviraj ();
					miniGame05Script.SetNaInicijalnoParametreVelikihZvezdica ();
					miniGame05Script.UpdateFileOAktivnomIgracu (indexAktivnogIgraca, 1);
					SceneManager.LoadScene (1);

					GameManager.stanjeIgreGameManager = 95005;

					currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame = false;
					
					VratiPodatkeUGameManager();
				}
				
				break;
				

			// Same 1 to 0.3 drop as leaving; the times-up dialog is prepared only once it
			// finishes.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP:
				bool levelFadedToBlackTimesUp;
				
				levelFadedToBlackTimesUp = miniGame05Script.LevelFadeOut (MAX_OSVETLJENJE, VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO);

				if(levelFadedToBlackTimesUp)
				{
					miniGame05Script.SetTimeOfAnimationTimesUpToZero();
					miniGame05Script.ZatamniTimesUp();
					miniGame05Script.AktivirajTimesUp(stringoviZaTimesUpMiniGames, FONT_SIZE_TIMES_UP_NASLOV, FONT_SIZE_TIMES_UP_TEXT);
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_IN;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_IN:
				bool timesUpFadedInLocal;
				
				timesUpFadedInLocal = miniGame05Script.LevelFadeInTimesUp (COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
				
				if(timesUpFadedInLocal)
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_SA_MENIJA;
				}
				break;
				
			// Only id 1 is acted on; the press/release matching follows the other dialogs.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_SA_MENIJA:
				hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
				bool jaOverSomeGameObjectsLocalTimesUp;
				
				jaOverSomeGameObjectsLocalTimesUp = false;
				for (int i = 0; i < hits.Length; i++) 
				{
					if(!jaOverSomeGameObjectsLocalTimesUp && hits[i].collider != null)
						jaOverSomeGameObjectsLocalTimesUp =  miniGame05Script.MouseOverTimesUp (hits[i].collider.gameObject);
				}
				
				if (!jaOverSomeGameObjectsLocalTimesUp)
				{
					miniGame05Script.MouseNotOverTimesUp ();
				}
				
				int timesUpPressedButtonDownTemp = 0;
				int timesUpPressedButtonUpTemp = 0;
				
				int timesUpPressedButtonUpLocal = 0;
				
				if (Input.GetMouseButtonDown(0)) // Left-click.
				{
					hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
					
					for (int i = 0; i < hits.Length; i++) 
					{
						if(timesUpPressedButtonDownTemp == 0)
						{
							timesUpPressedButtonDownTemp = miniGame05Script.PritisnutoDugmeTimesUp(hits[i].collider.gameObject);
							timesUpPressedButtonDown = timesUpPressedButtonDownTemp;
						} 
					}
				}
				
				if (Input.GetMouseButtonUp(0)) // Left-click.
				{
					hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
					
					for (int i = 0; i < hits.Length; i++) 
					{
						if(timesUpPressedButtonUpTemp == 0)
						{
							timesUpPressedButtonUpTemp = miniGame05Script.PritisnutoDugmeTimesUp(hits[i].collider.gameObject);
							timesUpPressedButtonUp = timesUpPressedButtonUpTemp;
							
							if(timesUpPressedButtonDown == timesUpPressedButtonUp)
							{
								timesUpPressedButtonUpLocal = timesUpPressedButtonUp;
							} 
						}
					}
					
					if (timesUpPressedButtonUpTemp == 0) 
					{
						timesUpPressedButtonUp = 0;
						timesUpPressedButtonDown = 0;
					}
				}
				
				switch (timesUpPressedButtonUpLocal) 
				{
				case 1:
					SoundManager.instance.PlaySingle(fxMenuPressedButton);
					timesUpPressedButtonDown = 0;
					timesUpPressedButtonUp = 0;
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_OUT;
					
					break;
				}
				
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_OUT:
				bool timesUpFadedOutLocal;
				
				timesUpFadedOutLocal = miniGame05Script.LevelFadeOutTimesUp (COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
				
				if(timesUpFadedOutLocal)
				{
					miniGame05Script.SetTimeOfAnimationFadeInToZero();
					miniGame05Script.DeaktivirajTimesUp();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_DRUGI;
				}
				break;
				
			// Unlike the other exits, times up never leaves the scene: once the level reaches 0 it
			// is deactivated and the next state restarts it.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_DRUGI:
				bool timesUpFadedBlackLocal;
				
				timesUpFadedBlackLocal = miniGame05Script.LevelFadeOut(VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO, TOTALNO_ZATAMNJENJE);
				
				if(timesUpFadedBlackLocal)
				{
					miniGame05Script.MouseNotOver();
					miniGame05Script.LevelDeaktiviraj ();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_PONOVO_POKRENI;
				}
				
				break;

			// The restart skips UzmiPodatkeIzGameManager and PostaviBrojLevelaIOstaleParametre, so
			// the level chosen on entry is played again, and LevelAktiviraj gets false instead of
			// the stored continue flag. Play then re-enters the normal 0 to 1 fade-in.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_PONOVO_POKRENI:
				miniGame05Script.ProslediIndexAktivnogIgraca(indexAktivnogIgraca);

				miniGame05Script.SetTimeOfAnimationFadeInToZero ();
				miniGame05Script.LevelAktiviraj (false);
				miniGame05Script.LevelZatamni ();
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN;
				break;

			// The flag is set here rather than in play, so the play state cannot reopen this
			// dialog until time rises above the threshold. Both the watch-out timer and the arrow
			// timer are zeroed before the dialog is filled.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT:
				miniGame05Script.SetTimeOfAnimationWatchOutToZero();
				miniGame05Script.SetTimeOfAnimationStrelicaToZero();
				miniGame05Script.ZatamniWatchOut();
				miniGame05Script.AktivirajWatchOut(stringoviZaWatchOutMiniGames, FONT_SIZE_WATCH_OUT_NASLOV, FONT_SIZE_WATCH_OUT_TEXT);
				miniGame05Script.watchOutJeAktiviran = true;
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_IN;
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_IN:
				bool watchOutFadedInLocal1;
				
				watchOutFadedInLocal1 = miniGame05Script.LevelFadeInWatchOut (COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
				
				if(watchOutFadedInLocal1)
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_SA_MENIJA;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_SA_MENIJA:
				// The arrow animation advances on every frame the dialog is waiting, before input
				// is read.
				miniGame05Script.AnimirajStrelicuWatchOut();
				
				hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
				bool jaOverSomeGameObjectsLocalWatchOutLocal1;
				
				jaOverSomeGameObjectsLocalWatchOutLocal1 = false;
				for (int i = 0; i < hits.Length; i++) 
				{
					if(!jaOverSomeGameObjectsLocalWatchOutLocal1 && hits[i].collider != null)
						jaOverSomeGameObjectsLocalWatchOutLocal1 =  miniGame05Script.MouseOverWatchOut (hits[i].collider.gameObject);
				}
				
				if (!jaOverSomeGameObjectsLocalWatchOutLocal1)
				{
					miniGame05Script.MouseNotOverWatchOut ();
				}
				
				int watchOutPressedButtonDownTemp = 0;
				int watchOutPressedButtonUpTemp = 0;
				
				int watchOutPressedButtonUpLocal1 = 0;
				
				if (Input.GetMouseButtonDown(0)) // Left-click.
				{
					hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
					
					for (int i = 0; i < hits.Length; i++) 
					{
						if(watchOutPressedButtonDownTemp == 0)
						{
							watchOutPressedButtonDownTemp = miniGame05Script.PritisnutoDugmeWatchOut(hits[i].collider.gameObject);
							watchOutPressedButtonDown = watchOutPressedButtonDownTemp;
						} 
					}
				}
				
				if (Input.GetMouseButtonUp(0)) // Left-click.
				{
					hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
					
					for (int i = 0; i < hits.Length; i++) 
					{
						if(watchOutPressedButtonUpTemp == 0)
						{
							watchOutPressedButtonUpTemp = miniGame05Script.PritisnutoDugmeWatchOut(hits[i].collider.gameObject);
							watchOutPressedButtonUp = watchOutPressedButtonUpTemp;
							
							if(watchOutPressedButtonDown == watchOutPressedButtonUp)
							{
								watchOutPressedButtonUpLocal1 = watchOutPressedButtonUp;
							} 
						}
					}
					
					if (watchOutPressedButtonUpTemp == 0) 
					{
						watchOutPressedButtonUp = 0;
						watchOutPressedButtonDown = 0;
					}
				}
				
				switch (watchOutPressedButtonUpLocal1) 
				{
				case 1:
					SoundManager.instance.PlaySingle(fxMenuPressedButton);
					watchOutPressedButtonUp = 0;
					watchOutPressedButtonDown = 0;
					
					miniGame05Script.SetTimeOfAnimationWatchOutToZero();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_OUT;
					
					break;
				}
				
				break;
				
			// Closing watch-out goes straight into the relaxed-mode dialog, with its timer reset
			// and strings filled in the same frame, without returning to play in between.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_OUT:
				bool watchOutFadeOutLocal1;
				
				watchOutFadeOutLocal1 = miniGame05Script.LevelFadeOutWatchOut (COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
				
				if(watchOutFadeOutLocal1)
				{
					miniGame05Script.DeaktivirajWatchOut();
					miniGame05Script.SetTimeOfAnimationRelaxedModeToZero();
					miniGame05Script.ZatamniRelaxedMode();
					miniGame05Script.AktivirajRelaxedMode(stringoviZaRelaxedMode, FONT_SIZE_RELAXED_MODE_NASLOV, FONT_SIZE_RELAXED_MODE_TEXT);
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE;
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE:
				bool timedRelaxedModeFadeInLocal;
				
				timedRelaxedModeFadeInLocal = miniGame05Script.LevelFadeInRelaxedMode (COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
				
				if(timedRelaxedModeFadeInLocal)
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE_SA_MENIJA;
				}
				break;
				
			// Only id 1, OK, is acted on; press and release pair as in the other dialogs.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE_SA_MENIJA:
				hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
				bool jaOverSomeGameObjectsLocalTimedRelaxedMode;
				
				jaOverSomeGameObjectsLocalTimedRelaxedMode = false;
				for (int i = 0; i < hits.Length; i++) 
				{
					if(!jaOverSomeGameObjectsLocalTimedRelaxedMode && hits[i].collider != null)
						jaOverSomeGameObjectsLocalTimedRelaxedMode =  miniGame05Script.MouseOverRelaxedMode (hits[i].collider.gameObject);
				}
				
				if (!jaOverSomeGameObjectsLocalTimedRelaxedMode)
				{
					miniGame05Script.MouseNotOverRelaxedMode ();
				}
				
				int relaxedModePressedButtonDownTemp = 0;
				int relaxedModePressedButtonUpTemp = 0;
				
				int timedRelaxedModePressedButtonUp = 0;
				
				if (Input.GetMouseButtonDown(0)) // Left-click.
				{
					hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
					
					for (int i = 0; i < hits.Length; i++) 
					{
						if(relaxedModePressedButtonDownTemp == 0)
						{
							relaxedModePressedButtonDownTemp = miniGame05Script.PritisnutoDugmeRelaxedMode(hits[i].collider.gameObject);
							relaxedModePressedButtonDown = relaxedModePressedButtonDownTemp;
						} 
					}
				}
				
				if (Input.GetMouseButtonUp(0)) // Left-click.
				{
					hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
					
					for (int i = 0; i < hits.Length; i++) 
					{
						if(relaxedModePressedButtonUpTemp == 0)
						{
							relaxedModePressedButtonUpTemp = miniGame05Script.PritisnutoDugmeRelaxedMode(hits[i].collider.gameObject);
							relaxedModePressedButtonUp = relaxedModePressedButtonUpTemp;
							
							if(relaxedModePressedButtonDown == relaxedModePressedButtonUp)
							{
								timedRelaxedModePressedButtonUp = relaxedModePressedButtonUp;
							} 
						}
					}
					
					if (relaxedModePressedButtonUpTemp == 0) 
					{
						relaxedModePressedButtonUp = 0;
						relaxedModePressedButtonDown = 0;
					}
				}
				
				// Runs on every frame the dialog is open, whether or not anything was clicked,
				// before the OK check.
				miniGame05Script.CurrentPlayerTimedRelaxedModeUpdate();

				switch (timedRelaxedModePressedButtonUp) 
				{
					// Ok
				case 1:
					SoundManager.instance.PlaySingle(fxMenuPressedButton);

					// OK submits the dialog, so the toggle's choice becomes the mode, saved before
					// the fade-out starts. Once relaxed mode is on, the play state no longer
					// triggers watch-out.
					miniGame05Script.levelTimedRelaxedModeScript.Submit ();
					miniGame05Script.CurrentPlayerTimedRelaxedModeUpdate();
					miniGame05Script.UpisiUFilePromenuModaTimedRelaxedMode (indexAktivnogIgraca);

					relaxedModePressedButtonUp = 0;
					relaxedModePressedButtonDown = 0;
					
					miniGame05Script.SetTimeOfAnimationRelaxedModeToZero();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE_FADE_OUT;
					
					break;
				}
				
				break;
				
			// Returns to play once the dialog has faded out; no LevelFadeIn call follows, unlike
			// the never-mind path of the leave dialog.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE_FADE_OUT:
				bool timedRelaxedModeFadeOutLocal;
				
				timedRelaxedModeFadeOutLocal = miniGame05Script.LevelFadeOutRelaxedMode (COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
				
				if(timedRelaxedModeFadeOutLocal)
				{
					miniGame05Script.DeaktivirajRelaxedMode();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME;
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_POCETNE_VREDNOSTI_ZA_POMERANJE_PRETHODNIH_POKUSAJA:
				miniGame05Script.PostaviPocetneVrednostiZaPomeranjePrethodnihPokusaja();
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_POMERANJE_PRETHODNIH_POKUSAJA;
				break;
				
			// Polled until the earlier attempts have finished moving; the next pair then shows the
			// active attempt.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_POMERANJE_PRETHODNIH_POKUSAJA:
				bool pomerajPrethodnihPokusaja;
				
				pomerajPrethodnihPokusaja = miniGame05Script.AnimirajPomeranjePrethodnihPokusaja();
				
				if(pomerajPrethodnihPokusaja)
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_POCETNE_VREDNOSTI_ZA_PRIKAZ_AKTIVNOG_POKUSAJA;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_POCETNE_VREDNOSTI_ZA_PRIKAZ_AKTIVNOG_POKUSAJA:
				miniGame05Script.PostaviPocetneVrednostiZaPrikazAktivnogPokusaja();
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_PRIKAZ_AKTIVNOG_POKUSAJA;
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_PRIKAZ_AKTIVNOG_POKUSAJA:
				bool prikazAktivnogPokusaja;
				
				prikazAktivnogPokusaja = miniGame05Script.AnimirajFadeInAktivnogPokusaja();
				
				if(prikazAktivnogPokusaja)
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_POCETNE_VREDNOSTI_ZA_VRACANJE_ELEMENATA_KOJI_NISU_NA_SVOJIM_POZICIJAMA;
				}
				break;

			// The last setup and animation pair before NOVI_POKUSAJ moves the elements that are
			// not in their positions.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_POCETNE_VREDNOSTI_ZA_VRACANJE_ELEMENATA_KOJI_NISU_NA_SVOJIM_POZICIJAMA:
				miniGame05Script.PostaviPocetneVrednostiZaVracanjeElemenataKojiNisuNaSvojimPozicijama();
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_VRACANJE_ELEMENATA_KOJI_NISU_NA_SVOJIM_POZICIJAMA;
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_VRACANJE_ELEMENATA_KOJI_NISU_NA_SVOJIM_POZICIJAMA:
				bool vracanjeElemenataKojiNisuNaSvojimPozicijama;
				
				vracanjeElemenataKojiNisuNaSvojimPozicijama = miniGame05Script.AnimirajVracanjeElemenataKojiNisuNaSvojimPozicijama();
				
				if(vracanjeElemenataKojiNisuNaSvojimPozicijama)
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_NOVI_POKUSAJ;
				}
				break;

			// A completed level first goes through the point and score animation states; otherwise
			// new-attempt values are set and play resumes in the next frame.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_NOVI_POKUSAJ:
				if (miniGame05Script.LevelCompleted ())
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_POCETAK_ANIMACIJE_POENA;
				}
				else
				{
					miniGame05Script.PostaviPocetneVrednostiZaNoviPokusaj ();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME;
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_POCETAK_ANIMACIJE_POENA:
				miniGame05Script.PostaviParametreZaPocetakAnimacijePoena();
				miniGame05Script.PostaviParametreZaPocetakAnimacijeScore();
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ANIMACIJA_POENA;
				break;

			// Each animation advances only while its flag is set, and nothing in this class clears
			// those flags. When both are false the round-finished dialog opens.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ANIMACIJA_POENA:
				if (miniGame05Script.animiranjePoena)
				{
					miniGame05Script.AnimirajPoene ();
				}

				if (miniGame05Script.animiranjeScore)
				{
					miniGame05Script.AnimirajScore ();
				}

				if (!miniGame05Script.animiranjePoena && !miniGame05Script.animiranjeScore)
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED;
				}
				break;

			// One-frame setup: the explanation timer is reset and the dialog is filled from
			// stringoviZaObjasnjenjeMiniGame05PrviNivo with the literal sizes 60 and 48.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO:
				miniGame05Script.SetTimeOfAnimationObjasnjenjePrviNivoToZero();
				miniGame05Script.ZatamniObjasnjenjePrviNivo();
				miniGame05Script.AktivirajObjasnjenjePrviNivo(stringoviZaObjasnjenjeMiniGame05PrviNivo, 60, 48);
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_IN;
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_IN:
				bool objasnjenjePrviNivoFadedInLocal;
				
				objasnjenjePrviNivoFadedInLocal = miniGame05Script.LevelFadeInObjasnjenjePrviNivo (COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
				
				if(objasnjenjePrviNivoFadedInLocal)
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_SA_MENIJA;
				}
				break;

			// Press/release matching as in the other dialogs; only id 1, OK, is acted on.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_SA_MENIJA:
				hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
				bool jaOverSomeGameObjectsLocalObjasnjenjePrviNivo;
				
				jaOverSomeGameObjectsLocalObjasnjenjePrviNivo = false;
				for (int i = 0; i < hits.Length; i++) 
				{
					if(!jaOverSomeGameObjectsLocalObjasnjenjePrviNivo && hits[i].collider != null)
						jaOverSomeGameObjectsLocalObjasnjenjePrviNivo =  miniGame05Script.MouseOverObjasnjenjePrviNivo (hits[i].collider.gameObject);
				}
				
				if (!jaOverSomeGameObjectsLocalObjasnjenjePrviNivo)
				{
					miniGame05Script.MouseNotOverObjasnjenjePrviNivo ();
				}
				
				int objasnjenjePrviNivoPressedButtonDownTemp = 0;
				int objasnjenjePrviNivoPressedButtonUpTemp = 0;
				
				int objasnjenjePrviNivoPressedButtonUpLocal = 0;
				
				if (Input.GetMouseButtonDown(0)) // Left-click.
				{
					hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
					
					for (int i = 0; i < hits.Length; i++) 
					{
						if(objasnjenjePrviNivoPressedButtonDownTemp == 0)
						{
							objasnjenjePrviNivoPressedButtonDownTemp = miniGame05Script.PritisnutoDugmeObjasnjenjePrviNivo(hits[i].collider.gameObject);
							objasnjenjePrviNivoPressedButtonDown = objasnjenjePrviNivoPressedButtonDownTemp;
						} 
					}
				}
				
				if (Input.GetMouseButtonUp(0)) // Left-click.
				{
					hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
					
					for (int i = 0; i < hits.Length; i++) 
					{
						if(objasnjenjePrviNivoPressedButtonUpTemp == 0)
						{
							objasnjenjePrviNivoPressedButtonUpTemp = miniGame05Script.PritisnutoDugmeObjasnjenjePrviNivo(hits[i].collider.gameObject);
							objasnjenjePrviNivoPressedButtonUp = objasnjenjePrviNivoPressedButtonUpTemp;
							
							if(objasnjenjePrviNivoPressedButtonDown == objasnjenjePrviNivoPressedButtonUp)
							{
								objasnjenjePrviNivoPressedButtonUpLocal = objasnjenjePrviNivoPressedButtonUp;
							} 
						}
					}
					
					if (objasnjenjePrviNivoPressedButtonUpTemp == 0) 
					{
						objasnjenjePrviNivoPressedButtonUp = 0;
						objasnjenjePrviNivoPressedButtonDown = 0;
					}
				}
				
				switch (objasnjenjePrviNivoPressedButtonUpLocal) 
				{
					// Ok
				case 1:
					SoundManager.instance.PlaySingle(fxMenuPressedButton);
					objasnjenjePrviNivoPressedButtonUp = 0;
					objasnjenjePrviNivoPressedButtonDown = 0;

					miniGame05Script.SetTimeOfAnimationObjasnjenjePrviNivoToZero();
					miniGame05Script.MouseNotOverObjasnjenjePrviNivo();
					// Records the explanation for the active player. The play state opens this
					// dialog again whenever ObjasnjenoUputstvoZaPrviNivo still returns false.
					miniGame05Script.PostaviUFajluDaJeObjasnjenPrviNivo(indexAktivnogIgraca);
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_OUT;
					
					break;
				}
				
				break;

			// Once faded out, the dialog is deactivated and play resumes without any level fade.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_OUT:
				bool objasnjenjePrviNivoFadedOutLocal;
				
				objasnjenjePrviNivoFadedOutLocal = miniGame05Script.LevelFadeOutObjasnjenjePrviNivo (COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
				
				if(objasnjenjePrviNivoFadedOutLocal)
				{
					miniGame05Script.DeaktivirajObjasnjenjePrviNivo();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME;
				}
				break;
				
			// Any value without a case, such as the 0 or 1 set on startup, leaves the manager idle
			// with the state unchanged.
			default:
				break;
		}
	}

	/// <summary>
	/// Copies entry data from GameManager's static fields; it must run before the level is
	/// selected. The strings are copied element by element into this object's own arrays for
	/// indices 0 to 9, and three format strings go directly into miniGame05Script.
	/// </summary>
	public void UzmiPodatkeIzGameManager()
	{
		currentPlayerNextLevelToPlayFromMap = GameManager.currentPlayerNextLevelToPlayFromMap;
		currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame = GameManager.currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame;

		cheatOn = GameManager.cheatOn;
		GameManager.cheatOnSwitch = 0;
		cheatOnSwitch = 0;

		indexAktivnogIgraca = GameManager.indexAktivnogIgraca;

		// The threshold is read again on every entry, so a value changed in GameManager takes
		// effect the next time this scene starts.
		CURRENT_PLAYER_VREME_AKTIVIRANJA_WATCH_OUT = GameManager.CURRENT_PLAYER_VREME_AKTIVIRANJA_WATCH_OUT;

		for (int i = 0; i < MAX_BROJ_REDOVA_MENIJA; i++) 
		{
			stringoviZaLeaveCurrentLevel[i] = GameManager.stringoviZaLeaveCurrentLevel[i];
			stringoviZaTimesUpMiniGames[i] = GameManager.stringoviZaTimesUpMiniGames[i];
			stringoviZaRoundFinished[i] = GameManager.stringoviZaRoundFinished[i];
			stringoviZaWatchOutMiniGames[i] = GameManager.stringoviZaWatchOutMiniGames[i];
			stringoviZaRelaxedMode[i] = GameManager.stringoviZaRelaxedMode[i];
			stringoviZaSkip[i] = GameManager.stringoviZaSkip[i];
			stringoviZaObjasnjenjeMiniGame05PrviNivo[i] = GameManager.stringoviZaObjasnjenjeMiniGame05PrviNivo[i];
		}

		miniGame05Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		miniGame05Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		miniGame05Script.stringRELAXED = GameManager.stringRELAXED;
	}

	/// <summary>
	/// Writes back only the next level, the continue flag, the cheat flag and the player index, and
	/// sets GameManager.cheatOnSwitch to 0. Callers that need a different continue flag set it just
	/// before calling this.
	/// </summary>
	public void VratiPodatkeUGameManager()
	{
		GameManager.currentPlayerNextLevelToPlayFromMap = currentPlayerNextLevelToPlayFromMap;
		GameManager.currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame = currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame;
		GameManager.cheatOn = cheatOn;
		GameManager.cheatOnSwitch = 0;
		GameManager.indexAktivnogIgraca = indexAktivnogIgraca;
	}
}
