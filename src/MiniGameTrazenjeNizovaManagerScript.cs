using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Drives a mini game in which the player finds sequences of elements in a matrix (MiniGame04,
/// MiniGame14, MiniGame24), the way MiniGame05ManagerScript drives MiniGame05. The three games
/// share this state machine; each manager below it calls its own class's methods.
/// </summary>
public abstract class MiniGameTrazenjeNizovaManagerScript : MonoBehaviour
{
	public AdjustScreen adjustScreenScript;

	public Text dbgText;

	public AudioClip backgroundMusicLevel;
	public AudioClip fxMenuPressedButton;
	public AudioClip fxSubLevelCompleted;

	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

	protected const int MAX_BROJ_REDOVA_MENIJA = 10;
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

	// Stringovi dijaloga, popunjavaju se iz GameManager-a na pocetku nivoa.
	public string[] stringoviZaLeaveCurrentLevel = new string[MAX_BROJ_REDOVA_MENIJA];
	public string[] stringoviZaTimesUpMiniGames = new string[MAX_BROJ_REDOVA_MENIJA];
	public string[] stringoviZaRoundFinished = new string[MAX_BROJ_REDOVA_MENIJA];
	public string[] stringoviZaWatchOutMiniGames = new string[MAX_BROJ_REDOVA_MENIJA];
	public string[] stringoviZaRelaxedMode = new string[MAX_BROJ_REDOVA_MENIJA];
	public string[] stringoviZaSkip = new string[MAX_BROJ_REDOVA_MENIJA];

	public Color COLOR_MENI_NASLOV = new Color(0.8f, 0f, 0f, 1f);
	public Color COLOR_MENI_TEXT = new Color(1f, 1f, 1f, 1f);

	public bool cheatOn;
	public int cheatOnSwitch;

	// Sledeci parametri su prosledjeni iz GameManager-a.
	public int indexAktivnogIgraca;

	public int currentPlayerNextLevelToPlayFromMap;
	public int currentPlayerStanjeIgre;
	public int currentPlayerTalk;
	public bool currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame;

	public int CURRENT_PLAYER_VREME_AKTIVIRANJA_WATCH_OUT = 41;

	public bool fullscreen;

	/// <summary>
	/// States of the machine in Update, counted from osnovaStanjaIgre, which each manager sets to
	/// 100000 + 1000 * the first map level of its scene (as 110000 for MiniGame05). dbgText shows
	/// the sum.
	/// </summary>
	protected const int STANJE_IGRE_MANAGER_INIT_CELA_IGRA = 0;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN = 1;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME = 10;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_SKIP = 200;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN_SKIP = 201;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_SKIP_SA_MENIJA = 210;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_SKIP = 211;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_NEVER_MIND = 221;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED = 600;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_IN = 601;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ANIMIRAJ_PREBACIVANJE_POENA = 602;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_IN_CONTINUE_BUTTON = 603;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_CONTINUE = 610;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_OUT = 611;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_DRUGI = 612;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP = 700;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_IN = 701;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_SA_MENIJA = 702;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_OUT = 706;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_DRUGI = 707;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_PONOVO_POKRENI = 708;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT = 800;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_IN = 801;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_SA_MENIJA = 810;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_OUT = 811;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE = 812;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE_SA_MENIJA = 820;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE_FADE_OUT = 821;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_LEAVE_CURRENT_LEVEL = 900;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_LEAVE_CURRENT_LEVEL_FADE_IN = 901;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_LEAVE_CURRENT_LEVEL_SA_MENIJA = 902;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_FADE_OUT = 950;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_FADE_DRUGI = 951;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_NEVER_MIND_FADE_OUT = 955;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN_DOLAZAK_SA_LEAVE_CURRENT_LEVEL = 956;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO = 990;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_IN = 991;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_SA_MENIJA = 992;
	protected const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_OUT = 993;

	// Dugmad Skip i Leave koje vraca PritisnutoDugme klase mini igre.
	private const int MINI_GAME_SKIP_BAS_DUGME = 102;
	private const int MINI_GAME_LEAVE_CURRENT_LEVEL_BAS_DUGME = 109;

	public int lastScreenWidth;
	public int lastScreenHeight;
	public int count;
	public int stanjeIgreGameManager = 1;
	protected int osnovaStanjaIgre;

	public int miniGamePressedButtonDown;
	public int miniGamePressedButtonUp;

	public int leaveCurrentLevelPressedButtonDown;
	public int leaveCurrentLevelPressedButtonUp; 

	public int watchOutPressedButtonDown;
	public int watchOutPressedButtonUp;

	public int relaxedModePressedButtonDown;
	public int relaxedModePressedButtonUp;

	protected const float MAX_OSVETLJENJE = 1f;
	protected const float VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO = 0.3f;
	protected const float TOTALNO_ZATAMNJENJE = 0f;

	public int timesUpPressedButtonDown;
	public int timesUpPressedButtonUp;

	public int levelFinishedPressedButtonDown;
	public int levelFinishedPressedButtonUp;

	public int skipPressedButtonDown;
	public int skipPressedButtonUp;

	RaycastHit2D[] hits;

	/// <summary>
	/// Prepares the level in a deactivated state. The real start happens in the first Update
	/// through the init state, after data is pulled from GameManager.
	/// </summary>
	protected void InitGame()
	{
		dbgText.text = " ";
		stanjeIgreGameManager = STANJE_IGRE_MANAGER_INIT_CELA_IGRA;

		SoundManager.instance.PlayBackground (backgroundMusicLevel);

		adjustScreenScript.InicijalizujPodatke ();

		InitLevel ();
		LevelDeaktiviraj ();
	}

	void Update () 
	{
		count++;

		fullscreen = Screen.fullScreen;
					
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

		dbgText.text = System.Convert.ToString (osnovaStanjaIgre + stanjeIgreGameManager);

		switch (stanjeIgreGameManager)
		{
			case STANJE_IGRE_MANAGER_INIT_CELA_IGRA:
				UzmiPodatkeIzGameManager();

				PostaviBrojLevelaIOstaleParametre(currentPlayerNextLevelToPlayFromMap);

				ProslediIndexAktivnogIgraca(indexAktivnogIgraca);

				SetTimeOfAnimationFadeInToZero ();
				LevelAktiviraj (currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame);
				LevelZatamni ();
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN;
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN:
				if(LevelFadeIn(TOTALNO_ZATAMNJENJE, MAX_OSVETLJENJE))
				{
					SetTimeOfAnimationFadeInToZero ();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME;
				}
				break;

			// As in MiniGame05ManagerScript, the checks below may each set a new state in the same
			// frame; the last one wins.
			case STANJE_IGRE_MANAGER_MINI_GAME:
				if (LevelCompleted () && !AnimiranjePoena && !AnimiranjeScore)
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED;
				}

				ProveriObjasnjenjePrviNivo ();

				SmanjujVreme ();
				AnimirajPoene ();
				AnimirajScore ();

				if(!LevelCompleted ())
				{
					if(PreostaloVreme <= 0)
					{
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP;
					}

					if(PreostaloVreme < CURRENT_PLAYER_VREME_AKTIVIRANJA_WATCH_OUT && !WatchOutJeAktiviran && (TimedRelaxedMode == 0))
					{
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT;
					}
					else if(PreostaloVreme > CURRENT_PLAYER_VREME_AKTIVIRANJA_WATCH_OUT)
					{
						WatchOutJeAktiviran = false;
					}
				}

				hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
				bool jaOverSomeGameObjectsLocal;

				jaOverSomeGameObjectsLocal = false;
				for (int i = 0; i < hits.Length; i++) 
				{
					if(!jaOverSomeGameObjectsLocal && hits[i].collider != null)
						jaOverSomeGameObjectsLocal = MouseOver (hits[i].collider.gameObject);
				}

				if (!jaOverSomeGameObjectsLocal)
				{
					MouseNotOver ();
				}

				int miniGamePressedButtonDownLocal = -10;
				int miniGamePressedButtonUpLocal = -10;

				int miniGamePressedButtonUpTemp = -100;

				// Pritisak na element matrice postaje prvi element niza koji se zaokruzuje.
				if (Input.GetMouseButtonDown(0)) // Left-click.
				{
					hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
					bool desio = false;

					for (int i = 0; i < hits.Length; i++) 
					{
						if(!desio && miniGamePressedButtonDownLocal == -10)
						{
							miniGamePressedButtonDownLocal = PritisnutoDugme(hits[i].collider.gameObject);
							miniGamePressedButtonDown = miniGamePressedButtonDownLocal;

							desio = AzurirajIznadKogElementaJePritisnutoDugme(i, hits[i].collider.gameObject);
						}
					}
				}

				// Dok je dugme pritisnuto, element ispod kursora je drugi kraj niza i zaokruzivanje
				// ga prati.
				if (Input.GetMouseButton(0))
				{
					hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

					for (int i = 0; i < hits.Length; i++) 
					{
						PronadjiDrugiAktivniElement(i, hits[i].collider.gameObject);
					}

					NacrtajZaokruzivanje();
				}

				if (Input.GetMouseButtonUp(0)) // Left-click.
				{
					hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

					for (int i = 0; i < hits.Length; i++) 
					{
						if(miniGamePressedButtonUpLocal == -10)
						{
							miniGamePressedButtonUpLocal = PritisnutoDugme(hits[i].collider.gameObject);
							miniGamePressedButtonUp = miniGamePressedButtonUpLocal;
							
							if(miniGamePressedButtonDown == miniGamePressedButtonUp)
							{
								miniGamePressedButtonUpTemp = miniGamePressedButtonUp;
							} 
						}
					}

					// Otpusteno dugme: zaokruzeni niz se uporedjuje sa trazenim nizovima.
					AzurirajDaJeOtpustenoDugme ();

					if (miniGamePressedButtonUpLocal == -10) 
					{
						miniGamePressedButtonUp = -10;
						miniGamePressedButtonDown = -10;
					}
				}

				if (miniGamePressedButtonUpTemp == MINI_GAME_SKIP_BAS_DUGME)
				{
					SoundManager.instance.PlaySingle(fxMenuPressedButton);
					MouseNotOver();
					miniGamePressedButtonUp = -10;
					miniGamePressedButtonDown = -10;

					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_SKIP;
				}

				if (miniGamePressedButtonUpTemp == MINI_GAME_LEAVE_CURRENT_LEVEL_BAS_DUGME)
				{
					SoundManager.instance.PlaySingle(fxMenuPressedButton);
					miniGamePressedButtonUp = -10;
					miniGamePressedButtonDown = -10;
					
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_LEAVE_CURRENT_LEVEL;

					SetTimeOfAnimationFadeInToZero();
				}

				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_SKIP:
				SetTimeOfAnimationSkipToZero();
				ZatamniSkip();
				AktivirajSkip(stringoviZaSkip, 60, 48);

				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN_SKIP;
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN_SKIP:
				if(LevelFadeInSkip(COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_SKIP_SA_MENIJA;
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_SKIP_SA_MENIJA:
				switch (KliknutoDugmeMenija (MouseOverSkip, MouseNotOverSkip, PritisnutoDugmeSkip, ref skipPressedButtonDown, ref skipPressedButtonUp)) 
				{
					// Skip.
					case 1:
						SoundManager.instance.PlaySingle(fxMenuPressedButton);
						skipPressedButtonUp = 0;
						skipPressedButtonDown = 0;
						
						SetTimeOfAnimationSkipToZero();
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_SKIP;
						break;
					
					// Never mind.
					case 2:
						SoundManager.instance.PlaySingle(fxMenuPressedButton);
						skipPressedButtonUp = 0;
						skipPressedButtonDown = 0;
					
						SetTimeOfAnimationSkipToZero();
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_NEVER_MIND;
						break;
				}
				break;
			
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_SKIP:
				if(LevelFadeOutSkip(COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					MouseNotOver();
					LevelDeaktiviraj ();
					SetNaInicijalnoParametreVelikihZvezdica ();
				
					UpdateFileOAktivnomIgracuSkip(indexAktivnogIgraca);
				
					SceneManager.LoadScene (1);
				
					GameManager.stanjeIgreGameManager = 95005;
				
					currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame = false;
								
					VratiPodatkeUGameManager();
				}
				break;
			
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_NEVER_MIND:
				if(LevelFadeOutSkip (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					DeaktivirajSkip();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME;
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ZATAMNJENJE_ZA_LEAVE_CURRENT_LEVEL:
				if(LevelFadeOut(MAX_OSVETLJENJE, VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO))
				{
					SetTimeOfAnimationLeaveCurrentLevelToZero();
					ZatamniLeaveCurrentLevel();
					AktivirajLeaveCurrentLevel(stringoviZaLeaveCurrentLevel, FONT_SIZE_LEAVE_CURRENT_LEVEL_NASLOV, FONT_SIZE_LEAVE_CURRENT_LEVEL_TEXT);
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_LEAVE_CURRENT_LEVEL_FADE_IN;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_LEAVE_CURRENT_LEVEL_FADE_IN:
				if(LevelFadeInLeaveCurrentLevel(COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_LEAVE_CURRENT_LEVEL_SA_MENIJA;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_LEAVE_CURRENT_LEVEL_SA_MENIJA:
				switch (KliknutoDugmeMenija (MouseOverLeaveCurrentLevel, MouseNotOverLeaveCurrentLevel, PritisnutoDugmeLeaveCurrentLevel, ref leaveCurrentLevelPressedButtonDown, ref leaveCurrentLevelPressedButtonUp)) 
				{
					// Back to main menu: the game so far is written to the file (level value 0).
					case 1:
						SoundManager.instance.PlaySingle(fxMenuPressedButton);
						currentPlayerStanjeIgre = 2;
						currentPlayerTalk = 0;
							
						UpdateFileOAktivnomIgracu (indexAktivnogIgraca, 0);
												
						SetTimeOfAnimationLeaveCurrentLevelToZero();
						leaveCurrentLevelPressedButtonUp = 0;
						leaveCurrentLevelPressedButtonDown = 0;

						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_FADE_OUT;
						break;
					
					// Never mind.
					case 2:
						SoundManager.instance.PlaySingle(fxMenuPressedButton);
						
						SetTimeOfAnimationLeaveCurrentLevelToZero();
						leaveCurrentLevelPressedButtonUp = 0;
						leaveCurrentLevelPressedButtonDown = 0;
						
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_NEVER_MIND_FADE_OUT;
						break;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_FADE_OUT:
				if(LevelFadeOutLeaveCurrentLevel (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					SetTimeOfAnimationFadeInToZero();
					DeaktivirajLeaveCurrentLevel();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_FADE_DRUGI;
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_FADE_DRUGI:
				if(LevelFadeOut(VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO, TOTALNO_ZATAMNJENJE))
				{
					MouseNotOver();
					LevelDeaktiviraj ();
					SceneManager.LoadScene (1);
					
					GameManager.stanjeIgreGameManager = 1;
					
					VratiPodatkeUGameManager();
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEAVE_CURRENT_LEVEL_NEVER_MIND_FADE_OUT:
				if(LevelFadeOutLeaveCurrentLevel (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					SetTimeOfAnimationFadeInToZero();
					DeaktivirajLeaveCurrentLevel();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN_DOLAZAK_SA_LEAVE_CURRENT_LEVEL;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN_DOLAZAK_SA_LEAVE_CURRENT_LEVEL:
				if(LevelFadeIn(VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO, MAX_OSVETLJENJE))
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME;
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED:
				SoundManager.instance.PlaySingle(fxSubLevelCompleted);
				SetTimeOfAnimationLevelFinishedToZero();
				ZatamniLevelFinished();
				AktivirajLevelFinished(stringoviZaRoundFinished, FONT_SIZE_ROUND_FINISHED_NASLOV, FONT_SIZE_ROUND_FINISHED_TEXT);
				
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_IN;
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_IN:
				if(LevelFadeInLevelFinished(COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ANIMIRAJ_PREBACIVANJE_POENA;
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ANIMIRAJ_PREBACIVANJE_POENA:
				if(LevelFinishedAnimirajPrebacivanjePoena ())
				{
					SetTimeOfAnimationLevelFinishedToZero();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_IN_CONTINUE_BUTTON;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_IN_CONTINUE_BUTTON:
				if(LevelFadeInLevelFinishedContinueButton ())
				{				
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_CONTINUE;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_CONTINUE:
				switch (KliknutoDugmeMenija (MouseOverLevelFinished, MouseNotOverLevelFinished, PritisnutoDugmeLevelFinished, ref levelFinishedPressedButtonDown, ref levelFinishedPressedButtonUp)) 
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
				if(LevelFadeOutLevelFinished (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					SetTimeOfAnimationFadeInToZero();
					DeaktivirajLevelFinished();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_DRUGI;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED_FADE_DRUGI:
				if(LevelFadeOut(VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO, TOTALNO_ZATAMNJENJE))
				{
					MouseNotOver();
					LevelDeaktiviraj ();
					SetNaInicijalnoParametreVelikihZvezdica ();
					// Zavrsen nivo se upisuje u fajl (1) pre povratka na mapu.
					UpdateFileOAktivnomIgracu (indexAktivnogIgraca, 1);
					SceneManager.LoadScene (1);

					GameManager.stanjeIgreGameManager = 95005;

					currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame = false;
					
					VratiPodatkeUGameManager();
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP:
				if(LevelFadeOut (MAX_OSVETLJENJE, VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO))
				{
					SetTimeOfAnimationTimesUpToZero();
					ZatamniTimesUp();
					AktivirajTimesUp(stringoviZaTimesUpMiniGames, FONT_SIZE_TIMES_UP_NASLOV, FONT_SIZE_TIMES_UP_TEXT);
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_IN;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_IN:
				if(LevelFadeInTimesUp (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_SA_MENIJA;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_SA_MENIJA:
				switch (KliknutoDugmeMenija (MouseOverTimesUp, MouseNotOverTimesUp, PritisnutoDugmeTimesUp, ref timesUpPressedButtonDown, ref timesUpPressedButtonUp)) 
				{
					// Try again.
					case 1:
						SoundManager.instance.PlaySingle(fxMenuPressedButton);
						timesUpPressedButtonDown = 0;
						timesUpPressedButtonUp = 0;
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_OUT;
						break;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_OUT:
				if(LevelFadeOutTimesUp (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					SetTimeOfAnimationFadeInToZero();
					DeaktivirajTimesUp();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_DRUGI;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_FADE_DRUGI:
				if(LevelFadeOut(VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO, TOTALNO_ZATAMNJENJE))
				{
					MouseNotOver();
					LevelDeaktiviraj ();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_PONOVO_POKRENI;
				}
				break;

			// Try Again pokrece isti nivo ispocetka (nova matrica, puno vreme).
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_TIMES_UP_PONOVO_POKRENI:
				ProslediIndexAktivnogIgraca(indexAktivnogIgraca);

				SetTimeOfAnimationFadeInToZero ();
				LevelAktiviraj (false);
				LevelZatamni ();
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_FADE_IN;
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT:
				SetTimeOfAnimationWatchOutToZero();
				SetTimeOfAnimationStrelicaToZero();
				ZatamniWatchOut();
				AktivirajWatchOut(stringoviZaWatchOutMiniGames, FONT_SIZE_WATCH_OUT_NASLOV, FONT_SIZE_WATCH_OUT_TEXT);
				WatchOutJeAktiviran = true;
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_IN;
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_IN:
				if(LevelFadeInWatchOut (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_SA_MENIJA;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_SA_MENIJA:
				AnimirajStrelicuWatchOut();
				
				switch (KliknutoDugmeMenija (MouseOverWatchOut, MouseNotOverWatchOut, PritisnutoDugmeWatchOut, ref watchOutPressedButtonDown, ref watchOutPressedButtonUp)) 
				{
					// Ok.
					case 1:
						SoundManager.instance.PlaySingle(fxMenuPressedButton);
						watchOutPressedButtonUp = 0;
						watchOutPressedButtonDown = 0;
						
						SetTimeOfAnimationWatchOutToZero();
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_OUT;
						break;
				}
				break;
				
			// Posle watch out dijaloga uvek dolazi dijalog za relaxed mode.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_OUT:
				if(LevelFadeOutWatchOut (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					DeaktivirajWatchOut();
					SetTimeOfAnimationRelaxedModeToZero();
					ZatamniRelaxedMode();
					AktivirajRelaxedMode(stringoviZaRelaxedMode, FONT_SIZE_RELAXED_MODE_NASLOV, FONT_SIZE_RELAXED_MODE_TEXT);
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE;
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE:
				if(LevelFadeInRelaxedMode (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE_SA_MENIJA;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE_SA_MENIJA:
				int timedRelaxedModePressedButtonUp = KliknutoDugmeMenija (MouseOverRelaxedMode, MouseNotOverRelaxedMode, PritisnutoDugmeRelaxedMode, ref relaxedModePressedButtonDown, ref relaxedModePressedButtonUp);

				CurrentPlayerTimedRelaxedModeUpdate();

				switch (timedRelaxedModePressedButtonUp) 
				{
					// Ok je SUBMIT dijaloga: izbor sa toggle-a postaje mod igraca i upisuje se u fajl.
					case 1:
						SoundManager.instance.PlaySingle(fxMenuPressedButton);

						levelTimedRelaxedModeScript.Submit ();
						CurrentPlayerTimedRelaxedModeUpdate();
						UpisiUFilePromenuModaTimedRelaxedMode (indexAktivnogIgraca);

						relaxedModePressedButtonUp = 0;
						relaxedModePressedButtonDown = 0;
						
						SetTimeOfAnimationRelaxedModeToZero();
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE_FADE_OUT;
						break;
				}
				break;
				
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_RELAXED_MODE_FADE_OUT:
				if(LevelFadeOutRelaxedMode (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					DeaktivirajRelaxedMode();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME;
				}
				break;
				
			default:
				UpdateObjasnjenjePrviNivo ();
				break;
		}
	}

	/// <summary>
	/// One frame of a dialog's buttons: hover, press and release. Returns the button pressed and
	/// released on the same button (the dialog's own number), else 0; each dialog keeps its own
	/// Down/Up pair.
	/// </summary>
	protected int KliknutoDugmeMenija(System.Func<GameObject, bool> mouseOverMeni, System.Action mouseNotOverMeni, System.Func<GameObject, int> pritisnutoDugmeMeni, ref int pressedButtonDown, ref int pressedButtonUp)
	{
		hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
		bool jaOverSomeGameObjectsLocalMeni;
		
		jaOverSomeGameObjectsLocalMeni = false;
		for (int i = 0; i < hits.Length; i++) 
		{
			if(!jaOverSomeGameObjectsLocalMeni && hits[i].collider != null)
				jaOverSomeGameObjectsLocalMeni = mouseOverMeni (hits[i].collider.gameObject);
		}
		
		if (!jaOverSomeGameObjectsLocalMeni)
		{
			mouseNotOverMeni ();
		}
		
		int pressedButtonDownTemp = 0;
		int pressedButtonUpTemp = 0;
		
		int pressedButtonUpLocal = 0;
		
		if (Input.GetMouseButtonDown(0)) // Left-click.
		{
			hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			
			for (int i = 0; i < hits.Length; i++) 
			{
				if(pressedButtonDownTemp == 0)
				{
					pressedButtonDownTemp = pritisnutoDugmeMeni(hits[i].collider.gameObject);
					pressedButtonDown = pressedButtonDownTemp;
				} 
			}
		}
		
		if (Input.GetMouseButtonUp(0)) // Left-click.
		{
			hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			
			for (int i = 0; i < hits.Length; i++) 
			{
				if(pressedButtonUpTemp == 0)
				{
					pressedButtonUpTemp = pritisnutoDugmeMeni(hits[i].collider.gameObject);
					pressedButtonUp = pressedButtonUpTemp;
					
					if(pressedButtonDown == pressedButtonUp)
					{
						pressedButtonUpLocal = pressedButtonUp;
					} 
				}
			}
			
			if (pressedButtonUpTemp == 0) 
			{
				pressedButtonUp = 0;
				pressedButtonDown = 0;
			}
		}

		return pressedButtonUpLocal;
	}

	// Mini igra sa objasnjenjem prvog nivoa ovde salje igraca na objasnjenje i u
	// UpdateObjasnjenjePrviNivo vodi njegova stanja.
	protected virtual void ProveriObjasnjenjePrviNivo()
	{
	}

	protected virtual void UpdateObjasnjenjePrviNivo()
	{
	}

	/// <summary>
	/// Copies the current player's settings and the dialogs' texts from GameManager's static fields.
	/// </summary>
	public virtual void UzmiPodatkeIzGameManager()
	{
		currentPlayerNextLevelToPlayFromMap = GameManager.currentPlayerNextLevelToPlayFromMap;
		currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame = GameManager.currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame;

		cheatOn = GameManager.cheatOn;
		GameManager.cheatOnSwitch = 0;
		cheatOnSwitch = 0;

		indexAktivnogIgraca = GameManager.indexAktivnogIgraca;

		CURRENT_PLAYER_VREME_AKTIVIRANJA_WATCH_OUT = GameManager.CURRENT_PLAYER_VREME_AKTIVIRANJA_WATCH_OUT;

		for (int i = 0; i < MAX_BROJ_REDOVA_MENIJA; i++) 
		{
			stringoviZaLeaveCurrentLevel[i] = GameManager.stringoviZaLeaveCurrentLevel[i];
			stringoviZaTimesUpMiniGames[i] = GameManager.stringoviZaTimesUpMiniGames[i];
			stringoviZaRoundFinished[i] = GameManager.stringoviZaRoundFinished[i];
			stringoviZaWatchOutMiniGames[i] = GameManager.stringoviZaWatchOutMiniGames[i];
			stringoviZaRelaxedMode[i] = GameManager.stringoviZaRelaxedMode[i];
			stringoviZaSkip[i] = GameManager.stringoviZaSkip[i];
		}
	}

	/// <summary>
	/// Writes back only the fields the map scene needs.
	/// </summary>
	public void VratiPodatkeUGameManager()
	{
		GameManager.currentPlayerNextLevelToPlayFromMap = currentPlayerNextLevelToPlayFromMap;
		GameManager.currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame = currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame;
		GameManager.cheatOn = cheatOn;
		GameManager.cheatOnSwitch = 0;
		GameManager.indexAktivnogIgraca = indexAktivnogIgraca;
	}

	// Clanovi klase mini igre koje ova skripta poziva; svaki manager ih prosledjuje svojoj klasi.
	protected abstract bool AnimiranjePoena { get; }
	protected abstract bool AnimiranjeScore { get; }
	protected abstract int PreostaloVreme { get; }
	protected abstract int TimedRelaxedMode { get; }
	protected abstract bool WatchOutJeAktiviran { get; set; }

	protected abstract void InitLevel();
	protected abstract void PostaviBrojLevelaIOstaleParametre(int brLevela);
	protected abstract void ProslediIndexAktivnogIgraca(int ind);
	protected abstract void LevelAktiviraj(bool nastavljamPostojecuIgru);
	protected abstract void LevelDeaktiviraj();
	protected abstract void LevelZatamni();
	protected abstract void SetTimeOfAnimationFadeInToZero();
	protected abstract bool LevelFadeIn(float pocetnaVrednost, float krajnjaVrednost);
	protected abstract bool LevelFadeOut(float pocetnaVrednost, float krajnjaVrednost);
	protected abstract bool LevelCompleted();
	protected abstract void SmanjujVreme();
	protected abstract void AnimirajPoene();
	protected abstract void AnimirajScore();
	protected abstract bool MouseOver(GameObject xxx);
	protected abstract void MouseNotOver();
	protected abstract int PritisnutoDugme(GameObject xxx);
	protected abstract bool AzurirajIznadKogElementaJePritisnutoDugme(int index, GameObject xxx);
	protected abstract void PronadjiDrugiAktivniElement(int index, GameObject xxx);
	protected abstract void NacrtajZaokruzivanje();
	protected abstract void AzurirajDaJeOtpustenoDugme();
	protected abstract void UpdateFileOAktivnomIgracu(int index, int levelZavrsen);
	protected abstract void UpdateFileOAktivnomIgracuSkip(int index);
	protected abstract void SetNaInicijalnoParametreVelikihZvezdica();

	protected abstract void SetTimeOfAnimationSkipToZero();
	protected abstract void ZatamniSkip();
	protected abstract void AktivirajSkip(string[] stringovi, int fontSizeNaslov, int fontSizeText);
	protected abstract bool LevelFadeInSkip(Color naslov, Color text);
	protected abstract bool LevelFadeOutSkip(Color naslov, Color text);
	protected abstract void DeaktivirajSkip();
	protected abstract bool MouseOverSkip(GameObject xxx);
	protected abstract void MouseNotOverSkip();
	protected abstract int PritisnutoDugmeSkip(GameObject xxx);

	protected abstract void SetTimeOfAnimationLeaveCurrentLevelToZero();
	protected abstract void ZatamniLeaveCurrentLevel();
	protected abstract void AktivirajLeaveCurrentLevel(string[] stringovi, int fontSizeNaslov, int fontSizeText);
	protected abstract bool LevelFadeInLeaveCurrentLevel(Color naslov, Color text);
	protected abstract bool LevelFadeOutLeaveCurrentLevel(Color naslov, Color text);
	protected abstract void DeaktivirajLeaveCurrentLevel();
	protected abstract bool MouseOverLeaveCurrentLevel(GameObject xxx);
	protected abstract void MouseNotOverLeaveCurrentLevel();
	protected abstract int PritisnutoDugmeLeaveCurrentLevel(GameObject xxx);

	protected abstract void SetTimeOfAnimationLevelFinishedToZero();
	protected abstract void ZatamniLevelFinished();
	protected abstract void AktivirajLevelFinished(string[] stringovi, int fontSizeNaslov, int fontSizeText);
	protected abstract bool LevelFadeInLevelFinished(Color naslov, Color text);
	protected abstract void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished();
	protected abstract bool LevelFinishedAnimirajPrebacivanjePoena();
	protected abstract bool LevelFadeInLevelFinishedContinueButton();
	protected abstract bool LevelFadeOutLevelFinished(Color naslov, Color text);
	protected abstract void DeaktivirajLevelFinished();
	protected abstract bool MouseOverLevelFinished(GameObject xxx);
	protected abstract void MouseNotOverLevelFinished();
	protected abstract int PritisnutoDugmeLevelFinished(GameObject xxx);

	protected abstract void SetTimeOfAnimationTimesUpToZero();
	protected abstract void ZatamniTimesUp();
	protected abstract void AktivirajTimesUp(string[] stringovi, int fontSizeNaslov, int fontSizeText);
	protected abstract bool LevelFadeInTimesUp(Color naslov, Color text);
	protected abstract bool LevelFadeOutTimesUp(Color naslov, Color text);
	protected abstract void DeaktivirajTimesUp();
	protected abstract bool MouseOverTimesUp(GameObject xxx);
	protected abstract void MouseNotOverTimesUp();
	protected abstract int PritisnutoDugmeTimesUp(GameObject xxx);

	protected abstract void SetTimeOfAnimationWatchOutToZero();
	protected abstract void SetTimeOfAnimationStrelicaToZero();
	protected abstract void ZatamniWatchOut();
	protected abstract void AktivirajWatchOut(string[] stringovi, int fontSizeNaslov, int fontSizeText);
	protected abstract bool LevelFadeInWatchOut(Color naslov, Color text);
	protected abstract bool LevelFadeOutWatchOut(Color naslov, Color text);
	protected abstract void DeaktivirajWatchOut();
	protected abstract void AnimirajStrelicuWatchOut();
	protected abstract bool MouseOverWatchOut(GameObject xxx);
	protected abstract void MouseNotOverWatchOut();
	protected abstract int PritisnutoDugmeWatchOut(GameObject xxx);

	protected abstract void SetTimeOfAnimationRelaxedModeToZero();
	protected abstract void ZatamniRelaxedMode();
	protected abstract void AktivirajRelaxedMode(string[] stringovi, int fontSizeNaslov, int fontSizeText);
	protected abstract bool LevelFadeInRelaxedMode(Color naslov, Color text);
	protected abstract bool LevelFadeOutRelaxedMode(Color naslov, Color text);
	protected abstract void DeaktivirajRelaxedMode();
	protected abstract bool MouseOverRelaxedMode(GameObject xxx);
	protected abstract void MouseNotOverRelaxedMode();
	protected abstract int PritisnutoDugmeRelaxedMode(GameObject xxx);
	protected abstract void CurrentPlayerTimedRelaxedModeUpdate();
	protected abstract void UpisiUFilePromenuModaTimedRelaxedMode(int index);
}
