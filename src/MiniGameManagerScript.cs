/*
 * Runs the shared part of a mini game level as a state machine on stanjeIgreGameManager:
 * ObradiStanje handles the start, fade in, skip, leave, times up, watch out, relaxed mode, round
 * finished and first-level explanation states, and passes every other state to the subclass's
 * ObradiStanjeMiniIgre. Each call does one step; a fade state stays put until its fade method
 * returns true, and a dialog state stays put until DugmeDijaloga reports a handled button.
 * InitGame must run first, since it gets miniGameScript from UzmiMiniGameScript and sets the first
 * state. The play-state helpers share the hits array and the miniGamePressedButtonDown and
 * miniGamePressedButtonUp fields, so a press found by PritisnutoUIgri is matched by a later
 * release in OtpustenoUIgri. A subclass changes stanjeIgreGameManager from its play state to enter
 * the shared dialogs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// What the mini game managers share, written after MiniGame05ManagerScript: the start of the
/// level, its fade in, and the dialogs (skip, leave current level, times up, watch out, relaxed
/// mode, round finished, first-level explanation) with the return to the map. Each mini game's
/// own manager (MiniGame01ManagerScript ...) gives miniGameScript in UzmiMiniGameScript and plays the
/// mini game in ObradiStanjeMiniIgre, with its own mechanic.
/// </summary>
public abstract class MiniGameManagerScript : ZajednickiManagerScript
{
	/// <summary>
	/// Played once, in the step that enters STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED, because
	/// that step moves straight on to the fade-in state.
	/// </summary>
	public AudioClip fxSubLevelCompleted;

	// Klasa mini igre kojom upravlja ovaj manager; daje je UzmiMiniGameScript podklase.
	protected IMiniGame miniGameScript;

	// Objasnjenje prvog nivoa iste klase; null kad ga mini igra nema (MiniGame14, MiniGame24).
	protected IMiniGameObjasnjenjePrviNivo objasnjenjePrviNivoScript;

	/// <summary>
	/// Each of these three arrays holds MAX_BROJ_REDOVA_MENIJA rows, filled row by row from
	/// GameManager in UzmiPodatkeIzGameManager and handed whole to the dialog's Aktiviraj call.
	/// </summary>
	public string[] stringoviZaTimesUpMiniGames = new string[MAX_BROJ_REDOVA_MENIJA];
	public string[] stringoviZaWatchOutMiniGames = new string[MAX_BROJ_REDOVA_MENIJA];
	public string[] stringoviZaSkip = new string[MAX_BROJ_REDOVA_MENIJA];

	/// <summary>
	/// In this class these two are only written, in the leave dialog's Back to main menu branch,
	/// which sets them to 2 and 0.
	/// </summary>
	public int currentPlayerStanjeIgre;
	public int currentPlayerTalk;

	/// <summary>
	/// States of the common part; the same values as MiniGame05ManagerScript's. The mini game's
	/// own states are handled by ObradiStanjeMiniIgre.
	/// </summary>
	protected const int STANJE_IGRE_MANAGER_INIT_CELA_IGRA = 110000;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN = 110001;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME = 110010;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_SKIP = 110200;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN_SKIP = 110201;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_SKIP_SA_MENIJA = 110210;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_SKIP = 110211;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_NEVER_MIND = 110221;
	/// <summary>
	/// Round finished runs 110600, 110601, 110602, 110603, 110610, 110611, 110612, and the last one
	/// leaves the scene.
	/// </summary>
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED = 110600;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_IN = 110601;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ANIMIRAJ_PREBACIVANJE_POENA = 110602;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_IN_CONTINUE_BUTTON = 110603;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_CONTINUE = 110610;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_OUT = 110611;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_DRUGI = 110612;
	/// <summary>
	/// Times up runs 110700 to 110708 and then goes back to 110001, so the same level fades in
	/// again.
	/// </summary>
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP = 110700;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_IN = 110701;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_SA_MENIJA = 110702;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_OUT = 110706;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_DRUGI = 110707;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_PONOVO_POKRENI = 110708;
	/// <summary>
	/// Watch out (110800 to 110811) always continues into the relaxed mode dialog (110812 to
	/// 110821) before play resumes.
	/// </summary>
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT = 110800;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_IN = 110801;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_SA_MENIJA = 110810;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_OUT = 110811;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE = 110812;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE_SA_MENIJA = 110820;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE_FADE_OUT = 110821;
	/// <summary>
	/// Leave current level runs 110900, 110901, 110902, then either 110950 and 110951 out of the
	/// scene, or 110955 and 110956 back to play.
	/// </summary>
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_LEAVE_CURRENT_LEVEL = 110900;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_LEAVE_CURRENT_LEVEL_FADE_IN = 110901;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_LEAVE_CURRENT_LEVEL_SA_MENIJA = 110902;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_FADE_OUT = 110950;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_FADE_DRUGI = 110951;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_NEVER_MIND_FADE_OUT = 110955;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN_DOLAZAK_SA_LEAVE_CURRENT_LEVEL = 110956;
	/// <summary>
	/// MiniGame03ManagerScript sends its own two explanations into 110993 as well, so this fade-out
	/// closes them too.
	/// </summary>
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO = 110990;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_IN = 110991;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_SA_MENIJA = 110992;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_OUT = 110993;

	// Dugmad u igri koje vraca PritisnutoDugme mini igre.
	protected const int MINI_GAME_SKIP_BAS_DUGME = 102;
	/// <summary>
	/// ObradiSkipILeaveDugme compares the clicked value against 102 and 109; any other value leaves
	/// the state unchanged.
	/// </summary>
	protected const int MINI_GAME_LEAVE_CURRENT_LEVEL_BAS_DUGME = 109;

	/// <summary>
	/// Press and release remember the button found under the cursor here; -10 means none is
	/// remembered.
	/// </summary>
	public int miniGamePressedButtonDown;
	public int miniGamePressedButtonUp;

	/// <summary>
	/// The mini game's own states: the play state STANJE_IGRE_MANAGER_MINI_GAME and those of its
	/// mechanic. Runs for every state the common part does not handle.
	/// </summary>
	protected abstract void ObradiStanjeMiniIgre ();

	// Postavlja watchOutJeAktiviran klase mini igre.
	protected abstract void PostaviWatchOutJeAktiviran (bool aktiviran);

	// Klasa mini igre (i njeno polje u podklasi) iz komponenti scene.
	protected abstract IMiniGame UzmiMiniGameScript ();

	// As MiniGame05ManagerScript does, the level is prepared deactivated.
	protected override void InitGame()
	{
		// The subclass also stores the result in its own typed field, and every later step uses
		// miniGameScript, so this has to run before ObradiStanje.
		miniGameScript = UzmiMiniGameScript ();
		// The first ObradiStanje call therefore loads the data and activates the level.
		stanjeIgreGameManager = STANJE_IGRE_MANAGER_INIT_CELA_IGRA;

		// The as cast gives null when the mini game class does not implement
		// IMiniGameObjasnjenjePrviNivo; only the first-level explanation states use this field, so
		// such a mini game must never enter them.
		objasnjenjePrviNivoScript = miniGameScript as IMiniGameObjasnjenjePrviNivo;
		// The level is prepared and then left inactive here; it is activated in
		// STANJE_IGRE_MANAGER_INIT_CELA_IGRA after the data is in place.
		miniGameScript.InitLevel ();
		miniGameScript.LevelDeaktiviraj ();
	}

	protected override void ObradiStanje () 
	{
		switch (stanjeIgreGameManager)
		{
			case STANJE_IGRE_MANAGER_INIT_CELA_IGRA:
				// Runs the subclass override, which calls this class's version and then copies its
				// own explanation texts and the mini game's strings.
				UzmiPodatkeIzGameManager();

				miniGameScript.PostaviBrojLevelaIOstaleParametre(currentPlayerNextLevelToPlayFromMap);

				miniGameScript.ProslediIndexAktivnogIgraca(indexAktivnogIgraca);

				miniGameScript.SetTimeOfAnimationFadeInToZero ();
				// Passes whether the player wants to continue a saved level; the times-up retry
				// passes false instead, so the level always starts over there.
				miniGameScript.LevelAktiviraj (currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame);
				// The level is darkened first, so the fade in below starts from
				// TOTALNO_ZATAMNJENJE and rises to MAX_OSVETLJENJE.
				miniGameScript.LevelZatamni ();
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN;
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN:
				if(miniGameScript.LevelFadeIn(TOTALNO_ZATAMNJENJE, MAX_OSVETLJENJE))
				{
					// Zeroed again so the next fade that uses this timer starts from the
					// beginning.
					miniGameScript.SetTimeOfAnimationFadeInToZero ();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME;
				}
				break;

			// The dialog is set up in a single step, and then the state waits in the fade-in
			// state; the level itself is not darkened for skip.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_SKIP:
				miniGameScript.SetTimeOfAnimationSkipToZero();
				miniGameScript.ZatamniSkip();
				miniGameScript.AktivirajSkip(stringoviZaSkip, 60, 48);

				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN_SKIP;
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN_SKIP:
				if(miniGameScript.LevelFadeInSkip(COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_SKIP_SA_MENIJA;
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_SKIP_SA_MENIJA:
				// Only 1 and 2 act; any other result keeps this state, so the dialog is polled
				// again on the next call.
				switch (DugmeDijaloga (miniGameScript.MouseOverSkip, miniGameScript.MouseNotOverSkip, miniGameScript.PritisnutoDugmeSkip)) 
				{
					// Skip.
					case 1:
						miniGameScript.SetTimeOfAnimationSkipToZero();
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_SKIP;
						break;
					
					// Never mind.
					case 2:
						miniGameScript.SetTimeOfAnimationSkipToZero();
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_NEVER_MIND;
						break;
				}
				break;
			
			// Runs once the skip dialog has faded out: the level is closed, the skip is written to
			// the player's file, and the scene at build index 1 is loaded.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_SKIP:
				if(miniGameScript.LevelFadeOutSkip(COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					miniGameScript.MouseNotOver();
					miniGameScript.LevelDeaktiviraj ();
					miniGameScript.SetNaInicijalnoParametreVelikihZvezdica ();
				
					miniGameScript.UpdateFileOAktivnomIgracuSkip(indexAktivnogIgraca);
				
					// SceneManager.LoadScene completes at the next frame, so the lines after it
					// still run in this one.
					SceneManager.LoadScene (1);
				
					// Hands GameManager the state 95005, which round finished also hands over.
					GameManager.stanjeIgreGameManager = 95005;
				
					// Cleared before VratiPodatkeUGameManager runs, so false is the value handed
					// back.
					currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame = false;
								
					VratiPodatkeUGameManager();
				}
				break;
			
			// Only the dialog fades out; since skip never darkened the level, play resumes without
			// a level fade in.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_NEVER_MIND:
				if(miniGameScript.LevelFadeOutSkip (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					miniGameScript.DeaktivirajSkip();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME;
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_LEAVE_CURRENT_LEVEL:
				// Leave darkens in two stages: first the level goes from MAX_OSVETLJENJE down to
				// VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO and the dialog opens over it; then leaving
				// takes it on to TOTALNO_ZATAMNJENJE, while never mind brings it back up.
				if(miniGameScript.LevelFadeOut(MAX_OSVETLJENJE, VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO))
				{
					miniGameScript.SetTimeOfAnimationLeaveCurrentLevelToZero();
					miniGameScript.ZatamniLeaveCurrentLevel();
					miniGameScript.AktivirajLeaveCurrentLevel(stringoviZaLeaveCurrentLevel, FONT_SIZE_MENI_NASLOV, FONT_SIZE_MENI_TEXT);
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_LEAVE_CURRENT_LEVEL_FADE_IN;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_LEAVE_CURRENT_LEVEL_FADE_IN:
				if(miniGameScript.LevelFadeInLeaveCurrentLevel(COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_LEAVE_CURRENT_LEVEL_SA_MENIJA;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_LEAVE_CURRENT_LEVEL_SA_MENIJA:
				switch (DugmeDijaloga (miniGameScript.MouseOverLeaveCurrentLevel, miniGameScript.MouseNotOverLeaveCurrentLevel, miniGameScript.PritisnutoDugmeLeaveCurrentLevel)) 
				{
					// Back to main menu: the level is saved as it stands, to be continued.
					case 1:
						currentPlayerStanjeIgre = 2;
						currentPlayerTalk = 0;
							
						// The second argument is 0 here and 1 after a finished round.
						miniGameScript.UpdateFileOAktivnomIgracu (indexAktivnogIgraca, 0);
												
						miniGameScript.SetTimeOfAnimationLeaveCurrentLevelToZero();
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_FADE_OUT;
						break;
					
					// Never mind.
					case 2:
						miniGameScript.SetTimeOfAnimationLeaveCurrentLevelToZero();
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_NEVER_MIND_FADE_OUT;
						break;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_FADE_OUT:
				if(miniGameScript.LevelFadeOutLeaveCurrentLevel (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					// The fade timer is reused by the second LevelFadeOut stage, so it is zeroed
					// between the two stages.
					miniGameScript.SetTimeOfAnimationFadeInToZero();
					miniGameScript.DeaktivirajLeaveCurrentLevel();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_FADE_DRUGI;
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_FADE_DRUGI:
				if(miniGameScript.LevelFadeOut(VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO, TOTALNO_ZATAMNJENJE))
				{
					miniGameScript.MouseNotOver();
					miniGameScript.LevelDeaktiviraj ();
					SceneManager.LoadScene (1);
					
					// Unlike the skip and round finished exits, GameManager gets state 1 here, and
					// the continue flag is left as it stands.
					GameManager.stanjeIgreGameManager = 1;
					
					VratiPodatkeUGameManager();
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_NEVER_MIND_FADE_OUT:
				if(miniGameScript.LevelFadeOutLeaveCurrentLevel (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					// Zeroed so LevelFadeIn in the next state rises from the half-dark value back
					// to full light.
					miniGameScript.SetTimeOfAnimationFadeInToZero();
					miniGameScript.DeaktivirajLeaveCurrentLevel();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN_DOLAZAK_SA_LEAVE_CURRENT_LEVEL;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN_DOLAZAK_SA_LEAVE_CURRENT_LEVEL:
				if(miniGameScript.LevelFadeIn(VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO, MAX_OSVETLJENJE))
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME;
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED:
				// This state and the three calls after it run once, because the state changes at
				// the end of the same step.
				SoundManager.instance.PlaySingle(fxSubLevelCompleted);
				miniGameScript.SetTimeOfAnimationLevelFinishedToZero();
				miniGameScript.ZatamniLevelFinished();
				miniGameScript.AktivirajLevelFinished(stringoviZaRoundFinished, FONT_SIZE_MENI_NASLOV, FONT_SIZE_MENI_TEXT);
				
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_IN;
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_IN:
				if(miniGameScript.LevelFadeInLevelFinished(COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					// The points transfer is set up only after the dialog has fully faded in; the
					// next state then waits until LevelFinishedAnimirajPrebacivanjePoena returns
					// true.
					miniGameScript.PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ANIMIRAJ_PREBACIVANJE_POENA;
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ANIMIRAJ_PREBACIVANJE_POENA:
				if(miniGameScript.LevelFinishedAnimirajPrebacivanjePoena ())
				{
					// The continue button fades in only after the transfer has finished, so
					// Continue cannot be pressed before then.
					miniGameScript.SetTimeOfAnimationLevelFinishedToZero();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_IN_CONTINUE_BUTTON;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_IN_CONTINUE_BUTTON:
				if(miniGameScript.LevelFadeInLevelFinishedContinueButton ())
				{				
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_CONTINUE;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_CONTINUE:
				switch (DugmeDijaloga (miniGameScript.MouseOverLevelFinished, miniGameScript.MouseNotOverLevelFinished, miniGameScript.PritisnutoDugmeLevelFinished)) 
				{
					// Continue.
					case 1:
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_OUT;
						break;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_OUT:
				if(miniGameScript.LevelFadeOutLevelFinished (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					miniGameScript.SetTimeOfAnimationFadeInToZero();
					miniGameScript.DeaktivirajLevelFinished();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_DRUGI;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_DRUGI:
				// Second stage of the exit, from the half-dark value down to TOTALNO_ZATAMNJENJE.
				if(miniGameScript.LevelFadeOut(VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO, TOTALNO_ZATAMNJENJE))
				{
					miniGameScript.MouseNotOver();
					miniGameScript.LevelDeaktiviraj ();
					miniGameScript.SetNaInicijalnoParametreVelikihZvezdica ();
					// The finished round is written with 1, while leaving the level writes 0.
					miniGameScript.UpdateFileOAktivnomIgracu (indexAktivnogIgraca, 1);
					SceneManager.LoadScene (1);

					GameManager.stanjeIgreGameManager = 95005;

					currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame = false;
					
					VratiPodatkeUGameManager();
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP:
				// As with leave, the level is first darkened to
				// VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO and the times up dialog opens over it; its
				// one button is Try again.
				if(miniGameScript.LevelFadeOut (MAX_OSVETLJENJE, VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO))
				{
					miniGameScript.SetTimeOfAnimationTimesUpToZero();
					miniGameScript.ZatamniTimesUp();
					miniGameScript.AktivirajTimesUp(stringoviZaTimesUpMiniGames, FONT_SIZE_MENI_NASLOV, FONT_SIZE_MENI_TEXT);
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_IN;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_IN:
				if(miniGameScript.LevelFadeInTimesUp (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_SA_MENIJA;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_SA_MENIJA:
				switch (DugmeDijaloga (miniGameScript.MouseOverTimesUp, miniGameScript.MouseNotOverTimesUp, miniGameScript.PritisnutoDugmeTimesUp)) 
				{
					// Try again.
					case 1:
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_OUT;
						break;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_OUT:
				if(miniGameScript.LevelFadeOutTimesUp (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					miniGameScript.SetTimeOfAnimationFadeInToZero();
					miniGameScript.DeaktivirajTimesUp();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_DRUGI;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_DRUGI:
				if(miniGameScript.LevelFadeOut(VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO, TOTALNO_ZATAMNJENJE))
				{
					miniGameScript.MouseNotOver();
					miniGameScript.LevelDeaktiviraj ();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_PONOVO_POKRENI;
				}
				break;

			// Isti nivo se pokrece ispocetka.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_PONOVO_POKRENI:
				// PostaviBrojLevelaIOstaleParametre and UzmiPodatkeIzGameManager are not called
				// again, so the level number and the copied texts from the start are kept for the
				// retry.
				miniGameScript.ProslediIndexAktivnogIgraca(indexAktivnogIgraca);

				miniGameScript.SetTimeOfAnimationFadeInToZero ();
				miniGameScript.LevelAktiviraj (false);
				miniGameScript.LevelZatamni ();
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN;
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT:
				// Both the dialog timer and the arrow timer start from zero, because the arrow
				// animates on its own while the dialog waits.
				miniGameScript.SetTimeOfAnimationWatchOutToZero();
				miniGameScript.SetTimeOfAnimationStrelicaToZero();
				miniGameScript.ZatamniWatchOut();
				miniGameScript.AktivirajWatchOut(stringoviZaWatchOutMiniGames, FONT_SIZE_MENI_NASLOV, FONT_SIZE_MENI_TEXT);
				// Sets the mini game's flag so that ProveriPreostaloVreme does not reopen the
				// dialog while the time stays below the threshold.
				PostaviWatchOutJeAktiviran (true);
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_IN;
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_IN:
				if(miniGameScript.LevelFadeInWatchOut (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_SA_MENIJA;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_SA_MENIJA:
				// Called on every step while the dialog waits, before the button check.
				miniGameScript.AnimirajStrelicuWatchOut();
				
				switch (DugmeDijaloga (miniGameScript.MouseOverWatchOut, miniGameScript.MouseNotOverWatchOut, miniGameScript.PritisnutoDugmeWatchOut)) 
				{
					// Ok
					case 1:
						miniGameScript.SetTimeOfAnimationWatchOutToZero();
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_OUT;
						break;
				}
				break;
				
			// Posle watch out-a uvek sledi dijalog za relaxed mode.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_OUT:
				if(miniGameScript.LevelFadeOutWatchOut (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					// In one step the watch out dialog is removed and the relaxed mode dialog is
					// set up; the level is not darkened for either.
					miniGameScript.DeaktivirajWatchOut();
					miniGameScript.SetTimeOfAnimationRelaxedModeToZero();
					miniGameScript.ZatamniRelaxedMode();
					miniGameScript.AktivirajRelaxedMode(stringoviZaRelaxedMode, FONT_SIZE_MENI_NASLOV, FONT_SIZE_MENI_TEXT);
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE;
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE:
				if(miniGameScript.LevelFadeInRelaxedMode (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE_SA_MENIJA;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE_SA_MENIJA:
				// The button is read first and CurrentPlayerTimedRelaxedModeUpdate then runs on
				// every call, whether or not a button was pressed.
				int timedRelaxedModePressedButtonUp = DugmeDijaloga (miniGameScript.MouseOverRelaxedMode, miniGameScript.MouseNotOverRelaxedMode, miniGameScript.PritisnutoDugmeRelaxedMode);
				
				miniGameScript.CurrentPlayerTimedRelaxedModeUpdate();

				switch (timedRelaxedModePressedButtonUp) 
				{
					// Ok je SUBMIT dijaloga: izbor sa toggle-a postaje mod igraca i upisuje se u fajl.
					case 1:
						// Submit sets submitted before the second
						// CurrentPlayerTimedRelaxedModeUpdate, so that call runs with it true;
						// after that the mode is written to the player's file.
						levelTimedRelaxedModeScript.Submit ();
						miniGameScript.CurrentPlayerTimedRelaxedModeUpdate();
						miniGameScript.UpisiUFilePromenuModaTimedRelaxedMode (indexAktivnogIgraca);
						miniGameScript.SetTimeOfAnimationRelaxedModeToZero();
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE_FADE_OUT;
						break;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE_FADE_OUT:
				if(miniGameScript.LevelFadeOutRelaxedMode (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					miniGameScript.DeaktivirajRelaxedMode();
					// Play resumes directly, because the level stayed fully lit through both
					// dialogs.
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME;
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO:
				// Uses objasnjenjePrviNivoScript rather than miniGameScript; a subclass enters
				// this state from its play state when ObjasnjenoUputstvoZaPrviNivo is false for
				// the active player.
				objasnjenjePrviNivoScript.SetTimeOfAnimationObjasnjenjePrviNivoToZero();
				objasnjenjePrviNivoScript.ZatamniObjasnjenjePrviNivo();
				objasnjenjePrviNivoScript.AktivirajObjasnjenjePrviNivo(stringoviZaObjasnjenjePrviNivo, 60, 48);
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_IN;
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_IN:
				if(objasnjenjePrviNivoScript.LevelFadeInObjasnjenjePrviNivo (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_SA_MENIJA;
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_SA_MENIJA:
				switch (DugmeDijaloga (objasnjenjePrviNivoScript.MouseOverObjasnjenjePrviNivo, objasnjenjePrviNivoScript.MouseNotOverObjasnjenjePrviNivo, objasnjenjePrviNivoScript.PritisnutoDugmeObjasnjenjePrviNivo)) 
				{
					// Ok: u fajlu se belezi da je objasnjenje vidjeno, pa se vise ne prikazuje.
					case 1:
						objasnjenjePrviNivoScript.SetTimeOfAnimationObjasnjenjePrviNivoToZero();
						// After this the subclass's play-state check of
						// ObjasnjenoUputstvoZaPrviNivo no longer sends it here for this player.
						objasnjenjePrviNivoScript.PostaviUFajluDaJeObjasnjenPrviNivo(indexAktivnogIgraca);
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_OUT;
						break;
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_OUT:
				if(objasnjenjePrviNivoScript.LevelFadeOutObjasnjenjePrviNivo (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					objasnjenjePrviNivoScript.DeaktivirajObjasnjenjePrviNivo();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME;
				}
				break;
				
			default:
				// Every value not listed above, STANJE_IGRE_MANAGER_MINI_GAME included, is left to
				// the subclass.
				ObradiStanjeMiniIgre ();
				break;
		}
	}

	/// <summary>
	/// Hover in the play state: the first object under the cursor that the mini game takes as one
	/// of its buttons is highlighted, else none is.
	/// </summary>
	protected void MouseOverUIgri ()
	{
		// With a zero direction, RaycastAll returns the colliders that overlap the cursor's world
		// point, which ScreenToWorldPoint gives from the mouse position.
		hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
		bool jaOverSomeGameObjectsLocal;

		jaOverSomeGameObjectsLocal = false;
		for (int i = 0; i < hits.Length; i++) 
		{
			// Once one MouseOver call returns true, the later hits are not offered, so at most one
			// object gets the highlight.
			if(!jaOverSomeGameObjectsLocal && hits[i].collider != null)
				jaOverSomeGameObjectsLocal = miniGameScript.MouseOver (hits[i].collider.gameObject);
		}

		if (!jaOverSomeGameObjectsLocal)
		{
			miniGameScript.MouseNotOver ();
		}
	}

	/// <summary>
	/// A click in the play state: returns what PritisnutoDugme gives for the object under the
	/// cursor when the release comes over the object that was pressed (a piece's index, Skip or
	/// Leave), else -100. -10 stands for nothing.
	/// </summary>
	protected int KliknutoUIgri ()
	{
		// A press only remembers the button; the click is decided on release.
		if (Input.GetMouseButtonDown(0)) // Left-click.
			PritisnutoUIgri (null);

		// -100 means there was no release in this call.
		return Input.GetMouseButtonUp(0) ? OtpustenoUIgri (null) : -100;
	}

	/// <summary>
	/// A press in the play state keeps the button under the cursor. A mini game whose elements are
	/// grabbed gives iznadElementa: the first element it takes ends the search, and the return says
	/// whether one did.
	/// </summary>
	protected bool PritisnutoUIgri (System.Func<int, GameObject, bool> iznadElementa)
	{
		// -10 means nothing found yet; the loop asks PritisnutoDugme only until it returns
		// something other than -10 or iznadElementa returns true.
		int miniGamePressedButtonDownLocal = -10;
		bool desio = false;

		hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

		for (int i = 0; i < hits.Length; i++) 
		{
			if(!desio && miniGamePressedButtonDownLocal == -10)
			{
				// Each object tried overwrites miniGamePressedButtonDown. For example, with hits A
				// and B where A gives -10 and B gives 7, the stored value ends at 7 and
				// iznadElementa is called for both. With no hits, the stored value is left as it
				// was.
				miniGamePressedButtonDownLocal = miniGameScript.PritisnutoDugme(hits[i].collider.gameObject);
				miniGamePressedButtonDown = miniGamePressedButtonDownLocal;

				if (iznadElementa != null)
					desio = iznadElementa (i, hits[i].collider.gameObject);
			}
		}

		return desio;
	}

	/// <summary>
	/// A release in the play state: the button under the cursor if it is the one pressed, else -100.
	/// posleOtpustanja, if given, lets the mini game drop what it holds.
	/// </summary>
	protected int OtpustenoUIgri (System.Action posleOtpustanja)
	{
		// -10 means nothing found under the cursor, and -100 is the result when there is no
		// matching click.
		int miniGamePressedButtonUpLocal = -10;
		int miniGamePressedButtonUpTemp = -100;

		hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

		for (int i = 0; i < hits.Length; i++) 
		{
			if(miniGamePressedButtonUpLocal == -10)
			{
				miniGamePressedButtonUpLocal = miniGameScript.PritisnutoDugme(hits[i].collider.gameObject);
				miniGamePressedButtonUp = miniGamePressedButtonUpLocal;
				
				// Only the first object that gives a value other than -10 is compared. For
				// example, with 7 pressed, a release over 7 returns 7, while a release over 8
				// returns -100 and keeps 7 remembered.
				if(miniGamePressedButtonDown == miniGamePressedButtonUp)
				{
					miniGamePressedButtonUpTemp = miniGamePressedButtonUp;
				} 
			}
		}

		// Runs after the search whatever its outcome and before the reset below, so the callback
		// still sees both remembered buttons.
		posleOtpustanja?.Invoke ();

		// Posle klika, ili otpustanja van svega, pamceno dugme se brise, pa ga kasnije
		// otpustanje ne moze zavrsiti.
		if (miniGamePressedButtonUpLocal == -10 || miniGamePressedButtonUpTemp != -100) 
		{
			miniGamePressedButtonUp = -10;
			miniGamePressedButtonDown = -10;
		}

		return miniGamePressedButtonUpTemp;
	}

	/// <summary>
	/// Times up when the time has run out, and the watch-out dialog once it drops below
	/// CURRENT_PLAYER_VREME_AKTIVIRANJA_WATCH_OUT in timed mode. The play state calls it while the
	/// mini game is not completed.
	/// </summary>
	protected void ProveriPreostaloVreme (int preostaloVreme, int timedRelaxedMode, bool watchOutJeAktiviran)
	{
		// The watch-out check below runs after this one, so when both hold, the watch-out state is
		// the one that stays.
		if(preostaloVreme <= 0)
		{
			stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP;
		}

		// A timedRelaxedMode of 0 is timed mode; at exactly the threshold neither branch runs and
		// the flag keeps its value.
		if(preostaloVreme < CURRENT_PLAYER_VREME_AKTIVIRANJA_WATCH_OUT && !watchOutJeAktiviran && (timedRelaxedMode == 0))
		{
			stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT;
		}
		else if(preostaloVreme > CURRENT_PLAYER_VREME_AKTIVIRANJA_WATCH_OUT)
		{
			// Clearing the flag while time is above the threshold lets the dialog open again the
			// next time the time drops below it.
			PostaviWatchOutJeAktiviran (false);
		}
	}

	/// <summary>
	/// Skip and Leave clicked in the play state open their dialogs.
	/// </summary>
	protected void ObradiSkipILeaveDugme (int kliknutoDugme)
	{
		if (kliknutoDugme == MINI_GAME_SKIP_BAS_DUGME)
		{
			SoundManager.instance.PlaySingle(fxMenuPressedButton);
			// Clears the hover before the skip dialog opens; the level stays lit, since skip does
			// not darken it.
			miniGameScript.MouseNotOver();

			stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_SKIP;
		}

		if (kliknutoDugme == MINI_GAME_LEAVE_CURRENT_LEVEL_BAS_DUGME)
		{
			SoundManager.instance.PlaySingle(fxMenuPressedButton);
			stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_LEAVE_CURRENT_LEVEL;

			// The next state starts with LevelFadeOut on the fade timer, so it is zeroed here.
			miniGameScript.SetTimeOfAnimationFadeInToZero();
		}
	}

	/// <summary>
	/// Adds the mini games' dialog texts to what ZajednickiManagerScript copies from GameManager. The
	/// mini game's manager adds its own explanation texts and the strings its class shows.
	/// </summary>
	public override void UzmiPodatkeIzGameManager()
	{
		// The base copy runs first, and then the three mini game dialog texts; a subclass calls
		// this through base and then adds its own.
		base.UzmiPodatkeIzGameManager ();

		for (int i = 0; i < MAX_BROJ_REDOVA_MENIJA; i++) 
		{
			stringoviZaTimesUpMiniGames[i] = GameManager.stringoviZaTimesUpMiniGames[i];
			stringoviZaWatchOutMiniGames[i] = GameManager.stringoviZaWatchOutMiniGames[i];
			stringoviZaSkip[i] = GameManager.stringoviZaSkip[i];
		}
	}
}
