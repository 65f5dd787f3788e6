/*
 * Runs one hidden-object level scene as a per-frame state machine: ObradiStanje switches on
 * stanjeIgreGameManager and hands all drawing, animation and saving to the ILevelScript that a
 * subclass supplies through UzmiLevelScript and the abstract properties. InitGame must run first
 * so levelScript is set; the INIT state then pulls player data, picks the items to find and fades
 * the level in. Play states call Igraj each frame, which reads mouse hits, turns clicks into item
 * or button codes and switches to zoom, hidden location, dialog, times-up or completion states.
 * Exits close the level, load scene 1 and hand data back to GameManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Vodi scenu jednog nivoa sa skrivenim predmetima (Level01 ... Level20), kao sto
/// MiniGame05ManagerScript vodi MiniGame05. LevelNNManagerScript daje svoju Level klasu i
/// njena polja.
/// </summary>
public abstract class LevelManagerScript : ZajednickiManagerScript
{
	/// <summary>
	/// This is set once in InitGame from UzmiLevelScript, and every state and helper below calls
	/// through it. It therefore stays null, and the first call throws, if the subclass cannot find
	/// its component.
	/// </summary>
	protected ILevelScript levelScript;

	public AudioClip fxNadjenPredmet;
	public AudioClip fxZoomInZoomOut;
	public AudioClip fxLevelCompleted;

	/// <summary>
	/// Filled row by row in UzmiPodatkeIzGameManager and passed to AktivirajTimesUp when the
	/// times-up dialog opens.
	/// </summary>
	public string[] stringoviZaTimesUp = new string[MAX_BROJ_REDOVA_MENIJA];
	/// <summary>
	/// Filled together with stringoviZaTimesUp and passed to AktivirajWatchOut when the low-time
	/// warning opens.
	/// </summary>
	public string[] stringoviZaWatchOut = new string[MAX_BROJ_REDOVA_MENIJA];

	/// <summary>
	/// Codes 0 to 59 returned by PritisnutoDugme are items. Igraj treats any completed click in
	/// that range as a find.
	/// </summary>
	private const int UKUPAN_BROJ_PREDMETA_NIVOA = 60;
	/// <summary>
	/// This value is also reused as the code of the hidden-background port button. At 120 it lies
	/// outside the item range and differs from the hint, zoom, leave and no-button codes.
	/// </summary>
	private const int UKUPAN_BROJ_NIVOA = 120;

	// Skrivena pozadina se vidi u prozoru sa centrom (KRAJNJA_POZICIJA_X, KRAJNJA_POZICIJA_Y) glavne slike,
	// a njeni objekti stoje oko POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU.
	private const float SIRINA_SKRIVENE_POZADINE = 1024f;
	private const float VISINA_SKRIVENE_POZADINE = 768f;
	private const float KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE = 0f;
	private const float KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE = 64f;
	/// <summary>
	/// Hidden-location objects sit near x = 10000 in world space. Pogodci shifts a point inside the
	/// on-screen window by this offset to raycast them.
	/// </summary>
	private const float POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU = 10000f;

	/// <summary>
	/// These values only need to be distinct. A value that matches no case below falls to the
	/// default branch and AzurirajDodatnaStanja.
	/// </summary>
	private const int STANJE_IGRE_MANAGER_INIT_CELA_IGRA = 100000;
	private const int STANJE_IGRE_MANAGER_LEVEL_FADE_IN = 100001;
	private const int STANJE_IGRE_MANAGER_LEVEL_FADE_IN_IMENA_PREDMETA = 100002;
	/// <summary>
	/// This is protected so a subclass can return to normal play from its own extra states.
	/// </summary>
	protected const int STANJE_IGRE_MANAGER_LEVEL = 100010;
	private const int STANJE_IGRE_MANAGER_LEVEL_ZOOM_IN = 100020;
	private const int STANJE_IGRE_MANAGER_LEVEL_ZOOM_OUT = 100021;
	private const int STANJE_IGRE_MANAGER_SKRIVENA_LOKACIJA_OTVARANJE = 100030;
	protected const int STANJE_IGRE_MANAGER_SKRIVENA_LOKACIJA = 100031;
	private const int STANJE_IGRE_MANAGER_SKRIVENA_LOKACIJA_ZATVARANJE = 100032;
	private const int STANJE_IGRE_MANAGER_SKRIVENA_LOKACIJA_ZOOM_IN = 100033;
	private const int STANJE_IGRE_MANAGER_SKRIVENA_LOKACIJA_ZOOM_OUT = 100034;
	private const int STANJE_IGRE_MANAGER_LEVEL_COMPLETED = 100600;
	private const int STANJE_IGRE_MANAGER_LEVEL_COMPLETED_FADE_IN = 100601;
	private const int STANJE_IGRE_MANAGER_LEVEL_ANIMIRAJ_PREBACIVANJE_POENA = 100602;
	private const int STANJE_IGRE_MANAGER_LEVEL_COMPLETED_FADE_IN_CONTINUE_BUTTON = 100603;
	private const int STANJE_IGRE_MANAGER_LEVEL_COMPLETED_CONTINUE = 100610;
	private const int STANJE_IGRE_MANAGER_LEVEL_COMPLETED_FADE_OUT = 100611;
	private const int STANJE_IGRE_MANAGER_LEVEL_COMPLETED_FADE_DRUGI = 100612;
	private const int STANJE_IGRE_MANAGER_LEVEL_TIMES_UP = 100700;
	private const int STANJE_IGRE_MANAGER_LEVEL_TIMES_UP_FADE_IN = 100701;
	private const int STANJE_IGRE_MANAGER_LEVEL_TIMES_UP_SA_MENIJA = 100702;
	private const int STANJE_IGRE_MANAGER_LEVEL_TIMES_UP_FADE_OUT = 100706;
	private const int STANJE_IGRE_MANAGER_LEVEL_TIMES_UP_FADE_DRUGI = 100707;
	private const int STANJE_IGRE_MANAGER_LEVEL_TIMES_UP_PONOVO_POKRENI = 100708;
	private const int STANJE_IGRE_MANAGER_LEVEL_AKTIVIRAJ_WATCH_OUT = 100800;
	private const int STANJE_IGRE_MANAGER_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_IN = 100801;
	private const int STANJE_IGRE_MANAGER_LEVEL_AKTIVIRAJ_WATCH_OUT_SA_MENIJA = 100810;
	private const int STANJE_IGRE_MANAGER_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_OUT = 100811;
	private const int STANJE_IGRE_MANAGER_LEVEL_RELAXED_MODE = 100812;
	private const int STANJE_IGRE_MANAGER_LEVEL_RELAXED_MODE_SA_MENIJA = 100820;
	private const int STANJE_IGRE_MANAGER_LEVEL_RELAXED_MODE_FADE_OUT = 100821;
	private const int STANJE_IGRE_MANAGER_LEVEL_ZATAMNJENJE_ZA_LEAVE_CURRENT_LEVEL = 100900;
	private const int STANJE_IGRE_MANAGER_LEVEL_LEAVE_CURRENT_LEVEL_FADE_IN = 100901;
	private const int STANJE_IGRE_MANAGER_LEVEL_LEAVE_CURRENT_LEVEL_SA_MENIJA = 100902;
	private const int STANJE_IGRE_MANAGER_LEAVE_CURRENT_LEVEL_FADE_OUT = 100950;
	private const int STANJE_IGRE_MANAGER_LEAVE_CURRENT_LEVEL_FADE_DRUGI = 100951;
	private const int STANJE_IGRE_MANAGER_LEAVE_CURRENT_LEVEL_NEVER_MIND_FADE_OUT = 100955;
	private const int STANJE_IGRE_MANAGER_LEVEL_FADE_IN_DOLAZAK_SA_LEAVE_CURRENT_LEVEL = 100956;
	/// <summary>
	/// No case below handles this state. It reaches AzurirajDodatnaStanja, so only a subclass that
	/// overrides that method can leave it.
	/// </summary>
	protected const int STANJE_IGRE_MANAGER_LEVEL_OBJASNJENJE_PRVI_NIVO = 100990;

	// Dugmad koja vraca PritisnutoDugme (predmeti su 0 .. UKUPAN_BROJ_PREDMETA_NIVOA - 1).
	private const int LEVEL_NEMA_DUGMETA = -10;
	private const int LEVEL_HINT_DUGME = 101;
	private const int LEVEL_ZOOM_DUGME = 102;
	private const int LEVEL_LEAVE_CURRENT_LEVEL_BAS_DUGME = 109;
	/// <summary>
	/// Equal to UKUPAN_BROJ_NIVOA (120). It is checked in Igraj only after the item range 0..59, so
	/// it can never be taken for an item.
	/// </summary>
	private const int LEVEL_PORT_DO_SKRIVENE_POZADINE = UKUPAN_BROJ_NIVOA;

	// Stanje u koje se vraca posle dijaloga: glavna slika ili skrivena lokacija.
	public int stanjeIgranja = STANJE_IGRE_MANAGER_LEVEL;

	/// <summary>
	/// Code under the mouse at press time. A click counts only when the release code matches it.
	/// </summary>
	public int levelPressedButtonDown = LEVEL_NEMA_DUGMETA;
	/// <summary>
	/// Both codes are reset to LEVEL_NEMA_DUGMETA after every release, so a press from an earlier
	/// frame never pairs with a later release.
	/// </summary>
	public int levelPressedButtonUp = LEVEL_NEMA_DUGMETA;
	/// <summary>
	/// Screen position at press time. An empty-spot click only counts if the release happens at
	/// exactly this position, so a drag is not treated as a click.
	/// </summary>
	private Vector3 pozicijaMisaPriPritisku;

	// Polja Level klase koja manager cita i postavlja.
	protected abstract ILevelScript UzmiLevelScript ();
	protected abstract bool hintUToku { set; }
	protected abstract bool watchOutJeAktiviran { get; set; }
	protected abstract int currentPlayerPreostaloVreme { get; }
	protected abstract int currentPlayerTimedRelaxedMode { get; }
	protected abstract bool animiranjeNadjenogPredmetaIliPoena { get; }
	protected abstract bool zumiranjeUkljuceno { get; }
	protected abstract bool zumiranjeUkljucenoSkrivenaLokacija { get; }
	protected abstract bool skrivenaPozadinaAktivna { set; }
	protected abstract void ProslediStringoveIzGameManager ();

	// Samo Level01 ima objasnjenje prvog nivoa (i svoja stanja za njega).
	protected virtual bool ObjasnjenoUputstvoZaPrviNivo ()
	{
		// Returning true keeps Igraj from switching into
		// STANJE_IGRE_MANAGER_LEVEL_OBJASNJENJE_PRVI_NIVO in every level that does not override
		// this.
		return true;
	}

	/// <summary>
	/// Receives every state that ObradiStanje does not match. The base version does nothing, so
	/// such a state simply idles each frame.
	/// </summary>
	protected virtual void AzurirajDodatnaStanja ()
	{
	}

	/// <summary>
	/// The order matters: levelScript must exist before InitLevel. LevelDeaktiviraj keeps the level
	/// hidden until PokreniLevel activates and darkens it in the INIT state.
	/// </summary>
	protected override void InitGame()
	{
		levelScript = UzmiLevelScript ();
		stanjeIgreGameManager = STANJE_IGRE_MANAGER_INIT_CELA_IGRA;

		levelScript.InitLevel ();
		levelScript.LevelDeaktiviraj ();
	}

	/// <summary>
	/// Handles exactly one state per frame. Most animation states poll a method that returns true
	/// when its animation is done, then reset the matching animation timer so the next phase starts
	/// from zero, and move on.
	/// </summary>
	protected override void ObradiStanje () 
	{
		switch (stanjeIgreGameManager)
		{
			case STANJE_IGRE_MANAGER_INIT_CELA_IGRA:
				// Player data and strings are pulled first. That way
				// ProslediStringoveIzGameManager has already handed the localized strings to the
				// level script before PokreniLevel activates the level.
				UzmiPodatkeIzGameManager();

				levelScript.PostaviBrojLevelaIPreostaloVreme(currentPlayerNextLevelToPlayFromMap);
				levelScript.ProslediIndexAktivnogIgraca(indexAktivnogIgraca);

				// Nastavak snimljenog nivoa uzima predmete, poene i vreme iz fajla igraca.
				PokreniLevel (currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame);
				break;

			case STANJE_IGRE_MANAGER_LEVEL_FADE_IN:
				// The fade-in runs in two phases: first everything except the item names, then the
				// names. The timer is reset between them so the second phase starts at zero.
				if(levelScript.LevelFadeInSveElementeOsimImenaPredmeta(cheatOn))
				{
					levelScript.SetTimeOfAnimationFadeInToZero ();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_FADE_IN_IMENA_PREDMETA;
				}
				break;

			case STANJE_IGRE_MANAGER_LEVEL_FADE_IN_IMENA_PREDMETA:
				if(levelScript.LevelFadeInImenaPredmeta(cheatOn))
				{
					levelScript.SetTimeOfAnimationFadeInToZero ();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL;
				}
				break;

			case STANJE_IGRE_MANAGER_LEVEL:
				Igraj (false);
				break;

			case STANJE_IGRE_MANAGER_SKRIVENA_LOKACIJA:
				Igraj (true);
				break;

			case STANJE_IGRE_MANAGER_LEVEL_ZOOM_IN:
				// The zoom states return straight to main-picture play or hidden-location play.
				// They do not consult stanjeIgranja.
				if(levelScript.AnimirajUvecavanjeElemenata())
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL;
				break;

			case STANJE_IGRE_MANAGER_LEVEL_ZOOM_OUT:
				if(levelScript.AnimirajUmanjenjeDoNormaleElemenata())
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL;
				break;

			case STANJE_IGRE_MANAGER_SKRIVENA_LOKACIJA_ZOOM_IN:
				if(levelScript.AnimirajUvecavanjeElemenataSkrivenaLokacija())
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_SKRIVENA_LOKACIJA;
				break;

			case STANJE_IGRE_MANAGER_SKRIVENA_LOKACIJA_ZOOM_OUT:
				if(levelScript.AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija())
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_SKRIVENA_LOKACIJA;
				break;

			case STANJE_IGRE_MANAGER_SKRIVENA_LOKACIJA_OTVARANJE:
				// stanjeIgranja becomes SKRIVENA_LOKACIJA only after the grow animation ends.
				// Until then Pogodci keeps raycasting only the main picture.
				if(levelScript.SkrivenaPozadinaUvecavaj())
				{
					stanjeIgranja = STANJE_IGRE_MANAGER_SKRIVENA_LOKACIJA;
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_SKRIVENA_LOKACIJA;
				}
				break;

			case STANJE_IGRE_MANAGER_SKRIVENA_LOKACIJA_ZATVARANJE:
				// Deactivation, zoom reset and clearing the level script's flag wait until the
				// shrink animation returns true. Play then always resumes on the main picture.
				if(levelScript.SkrivenaPozadinaUmanjuj())
				{
					levelScript.SkrivenaPozadinaDeaktiviraj(cheatOn);
					levelScript.IskljuciZoomInSkrivenaLokacija();
					skrivenaPozadinaAktivna = false;
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL;
				}
				break;

			// Level se zatamni do 0.3 iza dijaloga, a posle dijaloga do kraja.
			case STANJE_IGRE_MANAGER_LEVEL_ZATAMNJENJE_ZA_LEAVE_CURRENT_LEVEL:
				// The first leave fade dims from MAX_OSVETLJENJE down to
				// VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO. Only then is the dialog reset, darkened
				// and filled with its strings.
				if(levelScript.LevelFadeOut(cheatOn, MAX_OSVETLJENJE, VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO))
				{
					levelScript.SetTimeOfAnimationLeaveCurrentLevelToZero();
					levelScript.ZatamniLeaveCurrentLevel();
					levelScript.AktivirajLeaveCurrentLevel(stringoviZaLeaveCurrentLevel, FONT_SIZE_MENI_NASLOV, FONT_SIZE_MENI_TEXT);
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_LEAVE_CURRENT_LEVEL_FADE_IN;
				}
				break;

			case STANJE_IGRE_MANAGER_LEVEL_LEAVE_CURRENT_LEVEL_FADE_IN:
				if(levelScript.LevelFadeInLeaveCurrentLevel(COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_LEAVE_CURRENT_LEVEL_SA_MENIJA;
				break;

			case STANJE_IGRE_MANAGER_LEVEL_LEAVE_CURRENT_LEVEL_SA_MENIJA:
				// DugmeDijaloga yields the dialog button number. Any other value, including no
				// press, leaves the state unchanged, and the dialog is polled again next frame.
				switch (DugmeDijaloga(levelScript.MouseOverLeaveCurrentLevel, levelScript.MouseNotOverLeaveCurrentLevel, levelScript.PritisnutoDugmeLeaveCurrentLevel)) 
				{
					// Yes: nivo se snima kao zapoceti (0), da bi ga mapa ponudila za nastavak.
					case 1:
						// Unassigned points are settled before the save, so the stored partial
						// level includes them.
						levelScript.DodeliNedodeljenePoene();
						levelScript.UpdateFileOAktivnomIgracu (indexAktivnogIgraca, 0);
						levelScript.SetTimeOfAnimationLeaveCurrentLevelToZero();
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEAVE_CURRENT_LEVEL_FADE_OUT;
						break;

					// No.
					case 2:
						levelScript.SetTimeOfAnimationLeaveCurrentLevelToZero();
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEAVE_CURRENT_LEVEL_NEVER_MIND_FADE_OUT;
						break;
				}
				break;

			case STANJE_IGRE_MANAGER_LEAVE_CURRENT_LEVEL_FADE_OUT:
				if(levelScript.LevelFadeOutLeaveCurrentLevel (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					levelScript.SetTimeOfAnimationFadeInToZero();
					levelScript.DeaktivirajLeaveCurrentLevel();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEAVE_CURRENT_LEVEL_FADE_DRUGI;
				}
				break;

			case STANJE_IGRE_MANAGER_LEAVE_CURRENT_LEVEL_FADE_DRUGI:
				// The second fade goes from the partial dim level to full darkness. The level is
				// then closed, scene 1 is loaded, GameManager's state is set, and data is returned
				// to GameManager.
				if(levelScript.LevelFadeOut(cheatOn, VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO, TOTALNO_ZATAMNJENJE))
				{
					ZatvoriLevel ();
					SceneManager.LoadScene (1);

					GameManager.stanjeIgreGameManager = 1;

					VratiPodatkeUGameManager();
				}
				break;

			case STANJE_IGRE_MANAGER_LEAVE_CURRENT_LEVEL_NEVER_MIND_FADE_OUT:
				if(levelScript.LevelFadeOutLeaveCurrentLevel (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					levelScript.SetTimeOfAnimationFadeInToZero();
					levelScript.DeaktivirajLeaveCurrentLevel();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_FADE_IN_DOLAZAK_SA_LEAVE_CURRENT_LEVEL;
				}
				break;

			case STANJE_IGRE_MANAGER_LEVEL_FADE_IN_DOLAZAK_SA_LEAVE_CURRENT_LEVEL:
				// Never mind brightens the level from the partial dim back to full. It then
				// resumes stanjeIgranja, so the player returns to the main picture or to the
				// hidden location, whichever was active.
				if(levelScript.LevelFadeInAll(cheatOn, VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO, MAX_OSVETLJENJE))
				{
					levelScript.SetTimeOfAnimationFadeInToZero();
					stanjeIgreGameManager = stanjeIgranja;
				}
				break;

			case STANJE_IGRE_MANAGER_LEVEL_COMPLETED:
				// Completion reuses the same partial dim as the leave dialog before it plays the
				// completion sound and opens the finished dialog.
				if(levelScript.LevelFadeOut(cheatOn, MAX_OSVETLJENJE, VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO))
				{
					SoundManager.instance.PlaySingle(fxLevelCompleted);
					levelScript.SetTimeOfAnimationLevelFinishedToZero();
					levelScript.ZatamniLevelFinished();
					levelScript.AktivirajLevelFinished(stringoviZaRoundFinished, FONT_SIZE_MENI_NASLOV, FONT_SIZE_MENI_TEXT);
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_COMPLETED_FADE_IN;
				}
				break;

			case STANJE_IGRE_MANAGER_LEVEL_COMPLETED_FADE_IN:
				if(levelScript.LevelFadeInLevelFinished(COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					levelScript.PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_ANIMIRAJ_PREBACIVANJE_POENA;
				}
				break;

			// Poeni i preostalo vreme prelaze u ukupne poene i pale zvezdice.
			case STANJE_IGRE_MANAGER_LEVEL_ANIMIRAJ_PREBACIVANJE_POENA:
				if(levelScript.LevelFinishedAnimirajPrebacivanjePoena ())
				{
					levelScript.SetTimeOfAnimationLevelFinishedToZero();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_COMPLETED_FADE_IN_CONTINUE_BUTTON;
				}
				break;

			case STANJE_IGRE_MANAGER_LEVEL_COMPLETED_FADE_IN_CONTINUE_BUTTON:
				if(levelScript.LevelFadeInLevelFinishedContinueButton ())
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_COMPLETED_CONTINUE;
				break;

			case STANJE_IGRE_MANAGER_LEVEL_COMPLETED_CONTINUE:
				// Continue.
				if (DugmeDijaloga(levelScript.MouseOverLevelFinished, levelScript.MouseNotOverLevelFinished, levelScript.PritisnutoDugmeLevelFinished) == 1)
				{
					levelScript.SetTimeOfAnimationLevelFinishedToZero();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_COMPLETED_FADE_OUT;
				}
				break;

			case STANJE_IGRE_MANAGER_LEVEL_COMPLETED_FADE_OUT:
				if(levelScript.LevelFadeOutLevelFinished (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					levelScript.SetTimeOfAnimationFadeInToZero();
					levelScript.DeaktivirajLevelFinished();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_COMPLETED_FADE_DRUGI;
				}
				break;

			case STANJE_IGRE_MANAGER_LEVEL_COMPLETED_FADE_DRUGI:
				if(levelScript.LevelFadeOut(cheatOn, VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO, TOTALNO_ZATAMNJENJE))
				{
					// ZatvoriLevel and the star reset come before the save with status 1. Clearing
					// the resume flag means the next start from the map does not resume this level
					// from the file.
					ZatvoriLevel ();
					levelScript.SetNaInicijalnoParametreVelikihZvezdica ();
					// Zavrsen nivo (1) upisuje poene i zvezdice nivoa u fajl igraca.
					levelScript.UpdateFileOAktivnomIgracu (indexAktivnogIgraca, 1);
					SceneManager.LoadScene (1);

					GameManager.stanjeIgreGameManager = 95005;

					currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame = false;

					VratiPodatkeUGameManager();
				}
				break;

			case STANJE_IGRE_MANAGER_LEVEL_TIMES_UP:
				// Times up dims the level, then shows a dialog whose only handled button (1)
				// restarts the level.
				if(levelScript.LevelFadeOut (cheatOn, MAX_OSVETLJENJE, VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO))
				{
					levelScript.SetTimeOfAnimationTimesUpToZero();
					levelScript.ZatamniTimesUp();
					levelScript.AktivirajTimesUp(stringoviZaTimesUp, FONT_SIZE_MENI_NASLOV, FONT_SIZE_MENI_TEXT);
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_TIMES_UP_FADE_IN;
				}
				break;

			case STANJE_IGRE_MANAGER_LEVEL_TIMES_UP_FADE_IN:
				if(levelScript.LevelFadeInTimesUp (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_TIMES_UP_SA_MENIJA;
				break;

			case STANJE_IGRE_MANAGER_LEVEL_TIMES_UP_SA_MENIJA:
				// Try Again.
				if (DugmeDijaloga(levelScript.MouseOverTimesUp, levelScript.MouseNotOverTimesUp, levelScript.PritisnutoDugmeTimesUp) == 1)
				{
					levelScript.SetTimeOfAnimationTimesUpToZero();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_TIMES_UP_FADE_OUT;
				}
				break;

			case STANJE_IGRE_MANAGER_LEVEL_TIMES_UP_FADE_OUT:
				if(levelScript.LevelFadeOutTimesUp (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					levelScript.SetTimeOfAnimationFadeInToZero();
					levelScript.DeaktivirajTimesUp();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_TIMES_UP_FADE_DRUGI;
				}
				break;

			case STANJE_IGRE_MANAGER_LEVEL_TIMES_UP_FADE_DRUGI:
				if(levelScript.LevelFadeOut(cheatOn, VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO, TOTALNO_ZATAMNJENJE))
				{
					// Closing here stops all running animations, the hidden location and zoom. The
					// next frame's state then starts the level again on a clean slate.
					ZatvoriLevel ();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_TIMES_UP_PONOVO_POKRENI;
				}
				break;

			// Isti nivo ispocetka, sa novim predmetima koji se traze.
			case STANJE_IGRE_MANAGER_LEVEL_TIMES_UP_PONOVO_POKRENI:
				// Passing false makes item selection and hint timing start fresh instead of being
				// read from the saved player file.
				PokreniLevel (false);
				break;

			case STANJE_IGRE_MANAGER_LEVEL_AKTIVIRAJ_WATCH_OUT:
				// This state runs for a single frame with no polling. Setting watchOutJeAktiviran
				// to true stops Igraj from starting the warning again while time stays below the
				// threshold.
				levelScript.SetTimeOfAnimationWatchOutToZero();
				levelScript.SetTimeOfAnimationStrelicaToZero();
				levelScript.ZatamniWatchOut();
				levelScript.AktivirajWatchOut(stringoviZaWatchOut, FONT_SIZE_MENI_NASLOV, FONT_SIZE_MENI_TEXT);
				watchOutJeAktiviran = true;
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_IN;
				break;

			case STANJE_IGRE_MANAGER_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_IN:
				if(levelScript.LevelFadeInWatchOut (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_AKTIVIRAJ_WATCH_OUT_SA_MENIJA;
				break;

			case STANJE_IGRE_MANAGER_LEVEL_AKTIVIRAJ_WATCH_OUT_SA_MENIJA:
				// The arrow keeps animating every frame while the dialog waits for its button.
				levelScript.AnimirajStrelicuWatchOut();

				if (DugmeDijaloga(levelScript.MouseOverWatchOut, levelScript.MouseNotOverWatchOut, levelScript.PritisnutoDugmeWatchOut) == 1)
				{
					levelScript.SetTimeOfAnimationWatchOutToZero();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_OUT;
				}
				break;

			// Posle watch out uvek sledi dijalog za relaxed mode.
			case STANJE_IGRE_MANAGER_LEVEL_AKTIVIRAJ_WATCH_OUT_FADE_OUT:
				if(levelScript.LevelFadeOutWatchOut (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					levelScript.DeaktivirajWatchOut();
					levelScript.SetTimeOfAnimationRelaxedModeToZero();
					levelScript.ZatamniRelaxedMode();
					levelScript.AktivirajRelaxedMode(stringoviZaRelaxedMode, FONT_SIZE_MENI_NASLOV, FONT_SIZE_MENI_TEXT);
					// The submitted flag is cleared before the relaxed-mode dialog opens, so only
					// a Submit made in this dialog counts.
					levelTimedRelaxedModeScript.submitted = false;
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_RELAXED_MODE;
				}
				break;

			case STANJE_IGRE_MANAGER_LEVEL_RELAXED_MODE:
				if(levelScript.LevelFadeInRelaxedMode (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_RELAXED_MODE_SA_MENIJA;
				break;

			case STANJE_IGRE_MANAGER_LEVEL_RELAXED_MODE_SA_MENIJA:
				// Ok: tek SUBMIT uzima stanje toggle-a u mod igraca, koji se upisuje u fajl.
				if (DugmeDijaloga(levelScript.MouseOverRelaxedMode, levelScript.MouseNotOverRelaxedMode, levelScript.PritisnutoDugmeRelaxedMode) == 1)
				{
					levelTimedRelaxedModeScript.Submit();
					// Once the player's mode is non-zero, the check in Igraj that requires
					// currentPlayerTimedRelaxedMode == 0 no longer opens the watch-out dialog.
					levelScript.CurrentPlayerTimedRelaxedModeUpdate();
					levelScript.UpisiUFilePromenuModaTimedRelaxedMode (indexAktivnogIgraca);
					levelScript.SetTimeOfAnimationRelaxedModeToZero();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_RELAXED_MODE_FADE_OUT;
				}
				break;

			case STANJE_IGRE_MANAGER_LEVEL_RELAXED_MODE_FADE_OUT:
				if(levelScript.LevelFadeOutRelaxedMode (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					levelScript.DeaktivirajRelaxedMode();
					// Play resumes in whichever area was active when the warning fired.
					stanjeIgreGameManager = stanjeIgranja;
				}
				break;

			default:
				AzurirajDodatnaStanja ();
				break;
		}
	}

	// Jedan frejm igre, u glavnoj slici ili u skrivenoj lokaciji. Kao u MiniGame05ManagerScript,
	// poslednje postavljeno stanje u frejmu vazi.
	private void Igraj(bool uSkrivenojLokaciji)
	{
		// Ending the level and closing the hidden location both wait for the found-item, points
		// and score animations. This lets the last find finish animating before any fade starts.
		bool animacijeZavrsene = !animiranjeNadjenogPredmetaIliPoena;

		// In the hidden location, completion first closes the location. Closing ends in
		// STANJE_IGRE_MANAGER_LEVEL, and the next Igraj(false) frame then sees the completed level
		// and moves to STANJE_IGRE_MANAGER_LEVEL_COMPLETED.
		if (levelScript.LevelCompleted () && animacijeZavrsene)
		{
			levelScript.SetTimeOfAnimationFadeInToZero();
			stanjeIgreGameManager = uSkrivenojLokaciji ? ZatvoriSkrivenuLokaciju () : STANJE_IGRE_MANAGER_LEVEL_COMPLETED;
		}

		// Kad u skrivenoj lokaciji nema vise sta da se trazi, ona se zatvara.
		if (uSkrivenojLokaciji && !levelScript.PostojiSkriveniPredmetUSkrivenojPozadini () && animacijeZavrsene)
		{
			stanjeIgreGameManager = ZatvoriSkrivenuLokaciju ();
		}

		// This check comes after the completion checks, so on the same frame it overrides any
		// state they chose.
		if (!ObjasnjenoUputstvoZaPrviNivo ())
		{
			stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_OBJASNJENJE_PRVI_NIVO;
		}

		// These per-frame updates run even on a frame where a new state was chosen above. Time,
		// hint charge and animations therefore advance one last step.
		levelScript.SmanjujVreme ();
		levelScript.PuniHint ();
		levelScript.AnimirajHint ();
		levelScript.AnimirajNadjenePredmete ();
		levelScript.AnimirajPoene ();
		levelScript.AnimirajZvezdicePoena ();
		levelScript.AnimirajScore ();
		levelScript.PuniZanimacijuLeptir ();
		levelScript.AnimirajZanimacijuLeptir ();
		levelScript.AnimirajKlikUPrazno ();
		levelScript.AnimirajZvezdiceSkrivenePozadine ();
		levelScript.IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj (cheatOn);

		// Uvecana slika se pomera misem (i prati hint).
		if (uSkrivenojLokaciji && zumiranjeUkljucenoSkrivenaLokacija)
			levelScript.PomeriElementeZbogZumiranjaSkrivenaLokacija ();
		if (!uSkrivenojLokaciji && zumiranjeUkljuceno)
			levelScript.PomeriElementeZbogZumiranja ();

		if(!levelScript.LevelCompleted ())
		{
			// At or below zero remaining time the level moves to times up.
			if(currentPlayerPreostaloVreme <= 0)
			{
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_TIMES_UP;
				levelScript.SetTimeOfAnimationFadeInToZero();
			}

			// The warning fires only in timed mode (0), once per dip below the threshold. The flag
			// is cleared only when time rises strictly above the threshold, and at exactly the
			// threshold neither branch runs.
			if(currentPlayerPreostaloVreme < CURRENT_PLAYER_VREME_AKTIVIRANJA_WATCH_OUT && !watchOutJeAktiviran && (currentPlayerTimedRelaxedMode == 0))
			{
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_AKTIVIRAJ_WATCH_OUT;
			}
			else if(currentPlayerPreostaloVreme > CURRENT_PLAYER_VREME_AKTIVIRANJA_WATCH_OUT)
			{
				watchOutJeAktiviran = false;
			}
		}

		hits = Pogodci ();
		// Hover goes to the first hit that the level script accepts. If no hit is accepted, the
		// matching MouseNotOver call clears any highlight.
		bool jaOverSomeGameObjectsLocal = false;
		for (int i = 0; i < hits.Length; i++) 
		{
			if(!jaOverSomeGameObjectsLocal && hits[i].collider != null)
				jaOverSomeGameObjectsLocal = uSkrivenojLokaciji ? levelScript.MouseOverSkrivenaPozadina (hits[i].collider.gameObject) : levelScript.MouseOver (hits[i].collider.gameObject);
		}

		if (!jaOverSomeGameObjectsLocal)
		{
			if (uSkrivenojLokaciji)
				levelScript.MouseNotOverSkrivenaPozadina ();
			else
				levelScript.MouseNotOver ();
		}

		// -100 means no completed click this frame. It differs from LEVEL_NEMA_DUGMETA (-10), so
		// the empty-spot branch runs only when both press and release found nothing.
		int levelPressedButtonUpTemp = -100;

		if (Input.GetMouseButtonDown(0))
		{
			levelPressedButtonDown = KojeDugme (uSkrivenojLokaciji);
			pozicijaMisaPriPritisku = Input.mousePosition;
		}

		if (Input.GetMouseButtonUp(0))
		{
			levelPressedButtonUp = KojeDugme (uSkrivenojLokaciji);

			if(levelPressedButtonDown == levelPressedButtonUp)
			{
				levelPressedButtonUpTemp = levelPressedButtonUp;
			}

			// Klik (bez povlacenja) na mesto gde nema predmeta: van prozora skrivene lokacije je
			// zatvara, inace se prikazuje klik u prazno.
			if (levelPressedButtonUpTemp == LEVEL_NEMA_DUGMETA && Input.mousePosition == pozicijaMisaPriPritisku)
			{
				// A click outside the window of the open hidden location closes it. Inside the
				// window, or on the main picture, an empty click only plays the empty-click
				// animation.
				if (uSkrivenojLokaciji && !UnutarSkrivenePozadine (Camera.main.ScreenToWorldPoint(Input.mousePosition)))
					stanjeIgreGameManager = ZatvoriSkrivenuLokaciju ();
				else
					levelScript.PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno ();
			}

			levelPressedButtonUp = LEVEL_NEMA_DUGMETA;
			levelPressedButtonDown = LEVEL_NEMA_DUGMETA;
		}

		// A completed click on an item code (0..59) plays the find sound and starts that item's
		// find animation.
		if (levelPressedButtonUpTemp >= 0 && levelPressedButtonUpTemp < UKUPAN_BROJ_PREDMETA_NIVOA)
		{
			SoundManager.instance.PlaySingle(fxNadjenPredmet);
			levelScript.PostaviParametreZaPocetakAnimacije (levelPressedButtonUpTemp, cheatOn);
		}

		// In the hidden location a hint is only given while it still holds an item to find. The
		// argument is 1 there and 0 on the main picture.
		if (levelPressedButtonUpTemp == LEVEL_HINT_DUGME && (!uSkrivenojLokaciji || levelScript.DaLiPostojiSkriveniPredmetUSkrivenojPozadini ()))
		{
			SoundManager.instance.PlaySingle(fxMenuPressedButton);
			levelScript.PostaviPocenteVrednostiZaHint (uSkrivenojLokaciji ? 1 : 0);
			hintUToku = true;
		}

		// Zoom toggles: the current zoom flag of the active area decides between zooming in and
		// zooming back to normal. The start or end positions are set before the animation state
		// begins.
		if (levelPressedButtonUpTemp == LEVEL_ZOOM_DUGME)
		{
			SoundManager.instance.PlaySingle(fxZoomInZoomOut);
			if (uSkrivenojLokaciji && !zumiranjeUkljucenoSkrivenaLokacija)
			{
				levelScript.PostaviPocetnuPozicjiuElemenataZumiranjaSkrivenaLokacija ();
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_SKRIVENA_LOKACIJA_ZOOM_IN;
			}
			else if (uSkrivenojLokaciji)
			{
				levelScript.PostaviKrajnjuPozicjiuElemenataZumiranjaSkrivenaLokacija ();
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_SKRIVENA_LOKACIJA_ZOOM_OUT;
			}
			else if (!zumiranjeUkljuceno)
			{
				levelScript.PostaviPocetnuPozicjiuElemenataZumiranja ();
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_ZOOM_IN;
			}
			else
			{
				levelScript.PostaviKrajnjuPozicjiuElemenataZumiranja ();
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_ZOOM_OUT;
			}
		}

		// Port do skrivene pozadine se otvara samo dok u njoj ima predmeta koji se traze.
		if (levelPressedButtonUpTemp == LEVEL_PORT_DO_SKRIVENE_POZADINE && levelScript.PostojiSkriveniPredmetUSkrivenojPozadini ())
		{
			// The main-picture hover is cleared first. The hidden background is then scaled to
			// zero before activation, so STANJE_IGRE_MANAGER_SKRIVENA_LOKACIJA_OTVARANJE can grow
			// it from nothing.
			SoundManager.instance.PlaySingle(fxZoomInZoomOut);
			levelScript.MouseNotOver ();
			levelScript.SkrivenaPozadinaSetTimeOfAnimationFadeInToZero ();
			levelScript.SkrivenaPozadinaScaleToZero ();
			levelScript.SkrivenaPozadinaAktiviraj (cheatOn);
			levelScript.UkljuciZoomInSkrivenaLokacija ();
			skrivenaPozadinaAktivna = true;
			stanjeIgreGameManager = STANJE_IGRE_MANAGER_SKRIVENA_LOKACIJA_OTVARANJE;
		}

		if (levelPressedButtonUpTemp == LEVEL_LEAVE_CURRENT_LEVEL_BAS_DUGME)
		{
			// The leave dialog starts from any play area. Its first fade is handled by
			// STANJE_IGRE_MANAGER_LEVEL_ZATAMNJENJE_ZA_LEAVE_CURRENT_LEVEL.
			SoundManager.instance.PlaySingle(fxMenuPressedButton);
			levelScript.MouseNotOver ();
			levelScript.SetTimeOfAnimationFadeInToZero ();
			stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_ZATAMNJENJE_ZA_LEAVE_CURRENT_LEVEL;
		}
	}

	// Dugme ili predmet pod misem, LEVEL_NEMA_DUGMETA ako ga nema.
	private int KojeDugme(bool uSkrivenojLokaciji)
	{
		// The first hit that yields a code wins, and later hits cannot replace it. In the hidden
		// location, hidden buttons are tried before the check for a point over a hidden item.
		int dugme = LEVEL_NEMA_DUGMETA;
		hits = Pogodci ();
		for (int i = 0; i < hits.Length; i++) 
		{
			if (dugme == LEVEL_NEMA_DUGMETA && !uSkrivenojLokaciji)
				dugme = levelScript.PritisnutoDugme (hits[i].collider.gameObject);
			if (dugme == LEVEL_NEMA_DUGMETA && uSkrivenojLokaciji)
				dugme = levelScript.PritisnutoDugmeSkrivenaPozadina (hits[i].collider.gameObject);
			if (dugme == LEVEL_NEMA_DUGMETA && uSkrivenojLokaciji)
				dugme = levelScript.PritisnutoDugmeSkrivenaPozadinaIznadPredmeta (hits[i].collider.gameObject);
		}
		return dugme;
	}

	// Pogodci pod misem: u glavnoj slici, a kad je skrivena lokacija otvorena i u njoj (prvo oni).
	protected override RaycastHit2D[] Pogodci()
	{
		Vector3 tacka = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		RaycastHit2D[] pogodci = Physics2D.RaycastAll (tacka, Vector2.zero);

		// Hidden-location hits are placed first in the array, so KojeDugme and the hover loop
		// prefer them over main-picture hits. For example, world point (100, 100) lies inside the
		// window and maps to (100 - 0 + 10000, 100 - 64) = (10100, 36).
		if (stanjeIgranja == STANJE_IGRE_MANAGER_SKRIVENA_LOKACIJA && UnutarSkrivenePozadine (tacka))
		{
			Vector2 tackaUSkrivenojPozadini = new Vector2(tacka.x - KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, tacka.y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE);
			RaycastHit2D[] pogodciUSkrivenojPozadini = Physics2D.RaycastAll (tackaUSkrivenojPozadini, Vector2.zero);
			RaycastHit2D[] sviPogodci = new RaycastHit2D[pogodciUSkrivenojPozadini.Length + pogodci.Length];
			pogodciUSkrivenojPozadini.CopyTo (sviPogodci, 0);
			pogodci.CopyTo (sviPogodci, pogodciUSkrivenojPozadini.Length);
			pogodci = sviPogodci;
		}
		return pogodci;
	}

	private bool UnutarSkrivenePozadine(Vector3 tacka)
	{
		// The window is centred at (0, 64) and is 1024 by 768 wide. It spans x from -512 to 512
		// and y from -320 to 448, edges included.
		return Mathf.Abs (tacka.x - KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE) <= SIRINA_SKRIVENE_POZADINE / 2 && Mathf.Abs (tacka.y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE) <= VISINA_SKRIVENE_POZADINE / 2;
	}

	/// <summary>
	/// The closing state is returned rather than set, so each caller assigns it. stanjeIgranja
	/// turns back to the main picture at once, which means Pogodci stops raycasting the hidden
	/// space during the shrink animation.
	/// </summary>
	private int ZatvoriSkrivenuLokaciju()
	{
		levelScript.MouseNotOverSkrivenaPozadina ();
		levelScript.SkrivenaPozadinaSetTimeOfAnimationFadeInToZero ();
		stanjeIgranja = STANJE_IGRE_MANAGER_LEVEL;
		return STANJE_IGRE_MANAGER_SKRIVENA_LOKACIJA_ZATVARANJE;
	}

	// Predmeti koji se traze se biraju (ili uzimaju iz fajla) i level se pali iz mraka.
	private void PokreniLevel(bool nastaviSnimljeniLevel)
	{
		// With true, the items to find and the hint timing come from the saved level.
		// stanjeIgranja is reset because a restart after times up may begin while the hidden
		// location was active. LevelZatamni leaves the level dark for the fade-in state.
		levelScript.LevelOdaberiKojiPredmetiSeTraze (nastaviSnimljeniLevel, cheatOn, cheatOnSwitch);
		levelScript.PostaviTrenutnoVremePunjenjaHint (nastaviSnimljeniLevel);

		stanjeIgranja = STANJE_IGRE_MANAGER_LEVEL;
		levelScript.SetTimeOfAnimationFadeInToZero ();
		levelScript.LevelAktiviraj (cheatOn, cheatOnSwitch);
		levelScript.LevelZatamni ();
		stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_FADE_IN;
	}

	// Prekida sve animacije, zatvara skrivenu lokaciju i zumiranje i gasi level.
	private void ZatvoriLevel()
	{
		// Every running animation is forced to its end, and the hidden location and zoom are
		// switched off, before the level is deactivated. Exit, completion and times up all rely on
		// this before they load a scene or restart.
		levelScript.NasilnoOkoncajHint ();
		levelScript.NasilnoOkoncajKlikUPrazno ();
		levelScript.NasilnoOkoncajZanimacijuLeptir ();
		levelScript.NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti (cheatOn);
		levelScript.SkrivenaPozadinaDeaktiviraj (cheatOn);
		levelScript.IskljuciZoomInSkrivenaLokacija ();
		levelScript.IskljuciZumiranje ();
		levelScript.MouseNotOver ();
		levelScript.LevelDeaktiviraj ();
	}

	public override void UzmiPodatkeIzGameManager()
	{
		// Base data comes first. The three dialog string sets are then copied entry by entry for
		// MAX_BROJ_REDOVA_MENIJA rows, so the GameManager arrays must hold at least that many
		// entries. The subclass then forwards its own strings.
		base.UzmiPodatkeIzGameManager ();

		for (int i = 0; i < MAX_BROJ_REDOVA_MENIJA; i++) 
		{
			stringoviZaTimesUp[i] = GameManager.stringoviZaTimesUp[i];
			stringoviZaWatchOut[i] = GameManager.stringoviZaWatchOut[i];
			stringoviZaObjasnjenjePrviNivo[i] = GameManager.stringoviZaObjasnjenjePrviNivo[i];
		}

		ProslediStringoveIzGameManager ();
	}
}
