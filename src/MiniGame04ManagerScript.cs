using UnityEngine;

/// <summary>
/// Drives MiniGame04 (map levels 8 and 20): the player finds the listed sequences of elements in
/// the matrix by circling them with the mouse; the first level is explained once per player. The state machine is MiniGameTrazenjeNizovaManagerScript's.
/// </summary>
public class MiniGame04ManagerScript : MiniGameTrazenjeNizovaManagerScript
{
	public static MiniGame04ManagerScript instance;

	public MiniGame04 miniGame04Script;

	// Ovi stringovi se ispisuju da se igracu prezentuje sta je cilj u ovom mini game-u.
	public string[] stringoviZaObjasnjenjeMiniGame04PrviNivo = new string[MAX_BROJ_REDOVA_MENIJA];

	public int objasnjenjePrviNivoPressedButtonDown;
	public int objasnjenjePrviNivoPressedButtonUp;

	void Awake () 
	{
        if (instance == null)
                instance = this;
        else if (instance != this)
                Destroy(gameObject);

		stanjeIgreGameManager = 0;
		osnovaStanjaIgre = 108000;

		adjustScreenScript = GetComponent("AdjustScreen") as AdjustScreen;
		miniGame04Script = GetComponent("MiniGame04") as MiniGame04;

		InitGame ();
	}

	public override void UzmiPodatkeIzGameManager()
	{
		base.UzmiPodatkeIzGameManager ();

		miniGame04Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		miniGame04Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		miniGame04Script.stringRELAXED = GameManager.stringRELAXED;

		for (int i = 0; i < MAX_BROJ_REDOVA_MENIJA; i++) 
		{
			stringoviZaObjasnjenjeMiniGame04PrviNivo[i] = GameManager.stringoviZaObjasnjenjeMiniGame04PrviNivo[i];
		}
	}

	/// <summary>
	/// The first-level help dialog is shown as long as the player's file says it has not been
	/// explained to this player; its OK button stores that fact.
	/// </summary>
	protected override void ProveriObjasnjenjePrviNivo()
	{
		if (!miniGame04Script.ObjasnjenoUputstvoZaPrviNivo(indexAktivnogIgraca))
		{
			stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO;
		}
	}

	protected override void UpdateObjasnjenjePrviNivo()
	{
		switch (stanjeIgreGameManager)
		{
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO:
				miniGame04Script.SetTimeOfAnimationObjasnjenjePrviNivoToZero();
				miniGame04Script.ZatamniObjasnjenjePrviNivo();
				miniGame04Script.AktivirajObjasnjenjePrviNivo(stringoviZaObjasnjenjeMiniGame04PrviNivo, 60, 48);
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_IN;
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_IN:
				if(miniGame04Script.LevelFadeInObjasnjenjePrviNivo (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_SA_MENIJA;
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_SA_MENIJA:
				switch (KliknutoDugmeMenija (miniGame04Script.MouseOverObjasnjenjePrviNivo, miniGame04Script.MouseNotOverObjasnjenjePrviNivo, miniGame04Script.PritisnutoDugmeObjasnjenjePrviNivo, ref objasnjenjePrviNivoPressedButtonDown, ref objasnjenjePrviNivoPressedButtonUp)) 
				{
					// Ok
					case 1:
						SoundManager.instance.PlaySingle(fxMenuPressedButton);
						objasnjenjePrviNivoPressedButtonUp = 0;
						objasnjenjePrviNivoPressedButtonDown = 0;

						miniGame04Script.SetTimeOfAnimationObjasnjenjePrviNivoToZero();
						miniGame04Script.MouseNotOverObjasnjenjePrviNivo();
						miniGame04Script.PostaviUFajluDaJeObjasnjenPrviNivo(indexAktivnogIgraca);
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_OUT;
						break;
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_OUT:
				if(miniGame04Script.LevelFadeOutObjasnjenjePrviNivo (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					miniGame04Script.DeaktivirajObjasnjenjePrviNivo();
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME;
				}
				break;
		}
	}

	protected override bool AnimiranjePoena => miniGame04Script.animiranjePoena;
	protected override bool AnimiranjeScore => miniGame04Script.animiranjeScore;
	protected override int PreostaloVreme => miniGame04Script.currentPlayerPreostaloVreme;
	protected override int TimedRelaxedMode => miniGame04Script.currentPlayerTimedRelaxedMode;
	protected override bool WatchOutJeAktiviran { get => miniGame04Script.watchOutJeAktiviran; set => miniGame04Script.watchOutJeAktiviran = value; }

	protected override void InitLevel() => miniGame04Script.InitLevel();
	protected override void PostaviBrojLevelaIOstaleParametre(int brLevela) => miniGame04Script.PostaviBrojLevelaIOstaleParametre(brLevela);
	protected override void ProslediIndexAktivnogIgraca(int ind) => miniGame04Script.ProslediIndexAktivnogIgraca(ind);
	protected override void LevelAktiviraj(bool nastavljamPostojecuIgru) => miniGame04Script.LevelAktiviraj(nastavljamPostojecuIgru);
	protected override void LevelDeaktiviraj() => miniGame04Script.LevelDeaktiviraj();
	protected override void LevelZatamni() => miniGame04Script.LevelZatamni();
	protected override void SetTimeOfAnimationFadeInToZero() => miniGame04Script.SetTimeOfAnimationFadeInToZero();
	protected override bool LevelFadeIn(float pocetnaVrednost, float krajnjaVrednost) => miniGame04Script.LevelFadeIn(pocetnaVrednost, krajnjaVrednost);
	protected override bool LevelFadeOut(float pocetnaVrednost, float krajnjaVrednost) => miniGame04Script.LevelFadeOut(pocetnaVrednost, krajnjaVrednost);
	protected override bool LevelCompleted() => miniGame04Script.LevelCompleted();
	protected override void SmanjujVreme() => miniGame04Script.SmanjujVreme();
	protected override void AnimirajPoene() => miniGame04Script.AnimirajPoene();
	protected override void AnimirajScore() => miniGame04Script.AnimirajScore();
	protected override bool MouseOver(GameObject xxx) => miniGame04Script.MouseOver(xxx);
	protected override void MouseNotOver() => miniGame04Script.MouseNotOver();
	protected override int PritisnutoDugme(GameObject xxx) => miniGame04Script.PritisnutoDugme(xxx);
	protected override bool AzurirajIznadKogElementaJePritisnutoDugme(int index, GameObject xxx) => miniGame04Script.AzurirajIznadKogElementaJePritisnutoDugme(index, xxx);
	protected override void PronadjiDrugiAktivniElement(int index, GameObject xxx) => miniGame04Script.PronadjiDrugiAktivniElement(index, xxx);
	protected override void NacrtajZaokruzivanje() => miniGame04Script.NacrtajZaokruzivanje();
	protected override void AzurirajDaJeOtpustenoDugme() => miniGame04Script.AzurirajDaJeOtpustenoDugme();
	protected override void UpdateFileOAktivnomIgracu(int index, int levelZavrsen) => miniGame04Script.UpdateFileOAktivnomIgracu(index, levelZavrsen);
	protected override void UpdateFileOAktivnomIgracuSkip(int index) => miniGame04Script.UpdateFileOAktivnomIgracuSkip(index);
	protected override void SetNaInicijalnoParametreVelikihZvezdica() => miniGame04Script.SetNaInicijalnoParametreVelikihZvezdica();
	protected override void SetTimeOfAnimationSkipToZero() => miniGame04Script.SetTimeOfAnimationSkipToZero();
	protected override void ZatamniSkip() => miniGame04Script.ZatamniSkip();
	protected override void AktivirajSkip(string[] stringovi, int fontSizeNaslov, int fontSizeText) => miniGame04Script.AktivirajSkip(stringovi, fontSizeNaslov, fontSizeText);
	protected override bool LevelFadeInSkip(Color naslov, Color text) => miniGame04Script.LevelFadeInSkip(naslov, text);
	protected override bool LevelFadeOutSkip(Color naslov, Color text) => miniGame04Script.LevelFadeOutSkip(naslov, text);
	protected override void DeaktivirajSkip() => miniGame04Script.DeaktivirajSkip();
	protected override bool MouseOverSkip(GameObject xxx) => miniGame04Script.MouseOverSkip(xxx);
	protected override void MouseNotOverSkip() => miniGame04Script.MouseNotOverSkip();
	protected override int PritisnutoDugmeSkip(GameObject xxx) => miniGame04Script.PritisnutoDugmeSkip(xxx);
	protected override void SetTimeOfAnimationLeaveCurrentLevelToZero() => miniGame04Script.SetTimeOfAnimationLeaveCurrentLevelToZero();
	protected override void ZatamniLeaveCurrentLevel() => miniGame04Script.ZatamniLeaveCurrentLevel();
	protected override void AktivirajLeaveCurrentLevel(string[] stringovi, int fontSizeNaslov, int fontSizeText) => miniGame04Script.AktivirajLeaveCurrentLevel(stringovi, fontSizeNaslov, fontSizeText);
	protected override bool LevelFadeInLeaveCurrentLevel(Color naslov, Color text) => miniGame04Script.LevelFadeInLeaveCurrentLevel(naslov, text);
	protected override bool LevelFadeOutLeaveCurrentLevel(Color naslov, Color text) => miniGame04Script.LevelFadeOutLeaveCurrentLevel(naslov, text);
	protected override void DeaktivirajLeaveCurrentLevel() => miniGame04Script.DeaktivirajLeaveCurrentLevel();
	protected override bool MouseOverLeaveCurrentLevel(GameObject xxx) => miniGame04Script.MouseOverLeaveCurrentLevel(xxx);
	protected override void MouseNotOverLeaveCurrentLevel() => miniGame04Script.MouseNotOverLeaveCurrentLevel();
	protected override int PritisnutoDugmeLeaveCurrentLevel(GameObject xxx) => miniGame04Script.PritisnutoDugmeLeaveCurrentLevel(xxx);
	protected override void SetTimeOfAnimationLevelFinishedToZero() => miniGame04Script.SetTimeOfAnimationLevelFinishedToZero();
	protected override void ZatamniLevelFinished() => miniGame04Script.ZatamniLevelFinished();
	protected override void AktivirajLevelFinished(string[] stringovi, int fontSizeNaslov, int fontSizeText) => miniGame04Script.AktivirajLevelFinished(stringovi, fontSizeNaslov, fontSizeText);
	protected override bool LevelFadeInLevelFinished(Color naslov, Color text) => miniGame04Script.LevelFadeInLevelFinished(naslov, text);
	protected override void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished() => miniGame04Script.PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished();
	protected override bool LevelFinishedAnimirajPrebacivanjePoena() => miniGame04Script.LevelFinishedAnimirajPrebacivanjePoena();
	protected override bool LevelFadeInLevelFinishedContinueButton() => miniGame04Script.LevelFadeInLevelFinishedContinueButton();
	protected override bool LevelFadeOutLevelFinished(Color naslov, Color text) => miniGame04Script.LevelFadeOutLevelFinished(naslov, text);
	protected override void DeaktivirajLevelFinished() => miniGame04Script.DeaktivirajLevelFinished();
	protected override bool MouseOverLevelFinished(GameObject xxx) => miniGame04Script.MouseOverLevelFinished(xxx);
	protected override void MouseNotOverLevelFinished() => miniGame04Script.MouseNotOverLevelFinished();
	protected override int PritisnutoDugmeLevelFinished(GameObject xxx) => miniGame04Script.PritisnutoDugmeLevelFinished(xxx);
	protected override void SetTimeOfAnimationTimesUpToZero() => miniGame04Script.SetTimeOfAnimationTimesUpToZero();
	protected override void ZatamniTimesUp() => miniGame04Script.ZatamniTimesUp();
	protected override void AktivirajTimesUp(string[] stringovi, int fontSizeNaslov, int fontSizeText) => miniGame04Script.AktivirajTimesUp(stringovi, fontSizeNaslov, fontSizeText);
	protected override bool LevelFadeInTimesUp(Color naslov, Color text) => miniGame04Script.LevelFadeInTimesUp(naslov, text);
	protected override bool LevelFadeOutTimesUp(Color naslov, Color text) => miniGame04Script.LevelFadeOutTimesUp(naslov, text);
	protected override void DeaktivirajTimesUp() => miniGame04Script.DeaktivirajTimesUp();
	protected override bool MouseOverTimesUp(GameObject xxx) => miniGame04Script.MouseOverTimesUp(xxx);
	protected override void MouseNotOverTimesUp() => miniGame04Script.MouseNotOverTimesUp();
	protected override int PritisnutoDugmeTimesUp(GameObject xxx) => miniGame04Script.PritisnutoDugmeTimesUp(xxx);
	protected override void SetTimeOfAnimationWatchOutToZero() => miniGame04Script.SetTimeOfAnimationWatchOutToZero();
	protected override void SetTimeOfAnimationStrelicaToZero() => miniGame04Script.SetTimeOfAnimationStrelicaToZero();
	protected override void ZatamniWatchOut() => miniGame04Script.ZatamniWatchOut();
	protected override void AktivirajWatchOut(string[] stringovi, int fontSizeNaslov, int fontSizeText) => miniGame04Script.AktivirajWatchOut(stringovi, fontSizeNaslov, fontSizeText);
	protected override bool LevelFadeInWatchOut(Color naslov, Color text) => miniGame04Script.LevelFadeInWatchOut(naslov, text);
	protected override bool LevelFadeOutWatchOut(Color naslov, Color text) => miniGame04Script.LevelFadeOutWatchOut(naslov, text);
	protected override void DeaktivirajWatchOut() => miniGame04Script.DeaktivirajWatchOut();
	protected override void AnimirajStrelicuWatchOut() => miniGame04Script.AnimirajStrelicuWatchOut();
	protected override bool MouseOverWatchOut(GameObject xxx) => miniGame04Script.MouseOverWatchOut(xxx);
	protected override void MouseNotOverWatchOut() => miniGame04Script.MouseNotOverWatchOut();
	protected override int PritisnutoDugmeWatchOut(GameObject xxx) => miniGame04Script.PritisnutoDugmeWatchOut(xxx);
	protected override void SetTimeOfAnimationRelaxedModeToZero() => miniGame04Script.SetTimeOfAnimationRelaxedModeToZero();
	protected override void ZatamniRelaxedMode() => miniGame04Script.ZatamniRelaxedMode();
	protected override void AktivirajRelaxedMode(string[] stringovi, int fontSizeNaslov, int fontSizeText) => miniGame04Script.AktivirajRelaxedMode(stringovi, fontSizeNaslov, fontSizeText);
	protected override bool LevelFadeInRelaxedMode(Color naslov, Color text) => miniGame04Script.LevelFadeInRelaxedMode(naslov, text);
	protected override bool LevelFadeOutRelaxedMode(Color naslov, Color text) => miniGame04Script.LevelFadeOutRelaxedMode(naslov, text);
	protected override void DeaktivirajRelaxedMode() => miniGame04Script.DeaktivirajRelaxedMode();
	protected override bool MouseOverRelaxedMode(GameObject xxx) => miniGame04Script.MouseOverRelaxedMode(xxx);
	protected override void MouseNotOverRelaxedMode() => miniGame04Script.MouseNotOverRelaxedMode();
	protected override int PritisnutoDugmeRelaxedMode(GameObject xxx) => miniGame04Script.PritisnutoDugmeRelaxedMode(xxx);
	protected override void CurrentPlayerTimedRelaxedModeUpdate() => miniGame04Script.CurrentPlayerTimedRelaxedModeUpdate();
	protected override void UpisiUFilePromenuModaTimedRelaxedMode(int index) => miniGame04Script.UpisiUFilePromenuModaTimedRelaxedMode(index);
}
