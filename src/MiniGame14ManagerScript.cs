using UnityEngine;

/// <summary>
/// Drives MiniGame14 (map levels 32 and 44): the player finds the listed sequences of elements in
/// the matrix by circling them with the mouse. The state machine is MiniGameTrazenjeNizovaManagerScript's.
/// </summary>
public class MiniGame14ManagerScript : MiniGameTrazenjeNizovaManagerScript
{
	public static MiniGame14ManagerScript instance;

	public MiniGame14 miniGame14Script;

	void Awake () 
	{
        if (instance == null)
                instance = this;
        else if (instance != this)
                Destroy(gameObject);

		stanjeIgreGameManager = 0;
		osnovaStanjaIgre = 132000;

		adjustScreenScript = GetComponent("AdjustScreen") as AdjustScreen;
		miniGame14Script = GetComponent("MiniGame14") as MiniGame14;

		InitGame ();
	}

	public override void UzmiPodatkeIzGameManager()
	{
		base.UzmiPodatkeIzGameManager ();

		miniGame14Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		miniGame14Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		miniGame14Script.stringRELAXED = GameManager.stringRELAXED;
	}

	protected override bool AnimiranjePoena => miniGame14Script.animiranjePoena;
	protected override bool AnimiranjeScore => miniGame14Script.animiranjeScore;
	protected override int PreostaloVreme => miniGame14Script.currentPlayerPreostaloVreme;
	protected override int TimedRelaxedMode => miniGame14Script.currentPlayerTimedRelaxedMode;
	protected override bool WatchOutJeAktiviran { get => miniGame14Script.watchOutJeAktiviran; set => miniGame14Script.watchOutJeAktiviran = value; }

	protected override void InitLevel() => miniGame14Script.InitLevel();
	protected override void PostaviBrojLevelaIOstaleParametre(int brLevela) => miniGame14Script.PostaviBrojLevelaIOstaleParametre(brLevela);
	protected override void ProslediIndexAktivnogIgraca(int ind) => miniGame14Script.ProslediIndexAktivnogIgraca(ind);
	protected override void LevelAktiviraj(bool nastavljamPostojecuIgru) => miniGame14Script.LevelAktiviraj(nastavljamPostojecuIgru);
	protected override void LevelDeaktiviraj() => miniGame14Script.LevelDeaktiviraj();
	protected override void LevelZatamni() => miniGame14Script.LevelZatamni();
	protected override void SetTimeOfAnimationFadeInToZero() => miniGame14Script.SetTimeOfAnimationFadeInToZero();
	protected override bool LevelFadeIn(float pocetnaVrednost, float krajnjaVrednost) => miniGame14Script.LevelFadeIn(pocetnaVrednost, krajnjaVrednost);
	protected override bool LevelFadeOut(float pocetnaVrednost, float krajnjaVrednost) => miniGame14Script.LevelFadeOut(pocetnaVrednost, krajnjaVrednost);
	protected override bool LevelCompleted() => miniGame14Script.LevelCompleted();
	protected override void SmanjujVreme() => miniGame14Script.SmanjujVreme();
	protected override void AnimirajPoene() => miniGame14Script.AnimirajPoene();
	protected override void AnimirajScore() => miniGame14Script.AnimirajScore();
	protected override bool MouseOver(GameObject xxx) => miniGame14Script.MouseOver(xxx);
	protected override void MouseNotOver() => miniGame14Script.MouseNotOver();
	protected override int PritisnutoDugme(GameObject xxx) => miniGame14Script.PritisnutoDugme(xxx);
	protected override bool AzurirajIznadKogElementaJePritisnutoDugme(int index, GameObject xxx) => miniGame14Script.AzurirajIznadKogElementaJePritisnutoDugme(index, xxx);
	protected override void PronadjiDrugiAktivniElement(int index, GameObject xxx) => miniGame14Script.PronadjiDrugiAktivniElement(index, xxx);
	protected override void NacrtajZaokruzivanje() => miniGame14Script.NacrtajZaokruzivanje();
	protected override void AzurirajDaJeOtpustenoDugme() => miniGame14Script.AzurirajDaJeOtpustenoDugme();
	protected override void UpdateFileOAktivnomIgracu(int index, int levelZavrsen) => miniGame14Script.UpdateFileOAktivnomIgracu(index, levelZavrsen);
	protected override void UpdateFileOAktivnomIgracuSkip(int index) => miniGame14Script.UpdateFileOAktivnomIgracuSkip(index);
	protected override void SetNaInicijalnoParametreVelikihZvezdica() => miniGame14Script.SetNaInicijalnoParametreVelikihZvezdica();
	protected override void SetTimeOfAnimationSkipToZero() => miniGame14Script.SetTimeOfAnimationSkipToZero();
	protected override void ZatamniSkip() => miniGame14Script.ZatamniSkip();
	protected override void AktivirajSkip(string[] stringovi, int fontSizeNaslov, int fontSizeText) => miniGame14Script.AktivirajSkip(stringovi, fontSizeNaslov, fontSizeText);
	protected override bool LevelFadeInSkip(Color naslov, Color text) => miniGame14Script.LevelFadeInSkip(naslov, text);
	protected override bool LevelFadeOutSkip(Color naslov, Color text) => miniGame14Script.LevelFadeOutSkip(naslov, text);
	protected override void DeaktivirajSkip() => miniGame14Script.DeaktivirajSkip();
	protected override bool MouseOverSkip(GameObject xxx) => miniGame14Script.MouseOverSkip(xxx);
	protected override void MouseNotOverSkip() => miniGame14Script.MouseNotOverSkip();
	protected override int PritisnutoDugmeSkip(GameObject xxx) => miniGame14Script.PritisnutoDugmeSkip(xxx);
	protected override void SetTimeOfAnimationLeaveCurrentLevelToZero() => miniGame14Script.SetTimeOfAnimationLeaveCurrentLevelToZero();
	protected override void ZatamniLeaveCurrentLevel() => miniGame14Script.ZatamniLeaveCurrentLevel();
	protected override void AktivirajLeaveCurrentLevel(string[] stringovi, int fontSizeNaslov, int fontSizeText) => miniGame14Script.AktivirajLeaveCurrentLevel(stringovi, fontSizeNaslov, fontSizeText);
	protected override bool LevelFadeInLeaveCurrentLevel(Color naslov, Color text) => miniGame14Script.LevelFadeInLeaveCurrentLevel(naslov, text);
	protected override bool LevelFadeOutLeaveCurrentLevel(Color naslov, Color text) => miniGame14Script.LevelFadeOutLeaveCurrentLevel(naslov, text);
	protected override void DeaktivirajLeaveCurrentLevel() => miniGame14Script.DeaktivirajLeaveCurrentLevel();
	protected override bool MouseOverLeaveCurrentLevel(GameObject xxx) => miniGame14Script.MouseOverLeaveCurrentLevel(xxx);
	protected override void MouseNotOverLeaveCurrentLevel() => miniGame14Script.MouseNotOverLeaveCurrentLevel();
	protected override int PritisnutoDugmeLeaveCurrentLevel(GameObject xxx) => miniGame14Script.PritisnutoDugmeLeaveCurrentLevel(xxx);
	protected override void SetTimeOfAnimationLevelFinishedToZero() => miniGame14Script.SetTimeOfAnimationLevelFinishedToZero();
	protected override void ZatamniLevelFinished() => miniGame14Script.ZatamniLevelFinished();
	protected override void AktivirajLevelFinished(string[] stringovi, int fontSizeNaslov, int fontSizeText) => miniGame14Script.AktivirajLevelFinished(stringovi, fontSizeNaslov, fontSizeText);
	protected override bool LevelFadeInLevelFinished(Color naslov, Color text) => miniGame14Script.LevelFadeInLevelFinished(naslov, text);
	protected override void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished() => miniGame14Script.PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished();
	protected override bool LevelFinishedAnimirajPrebacivanjePoena() => miniGame14Script.LevelFinishedAnimirajPrebacivanjePoena();
	protected override bool LevelFadeInLevelFinishedContinueButton() => miniGame14Script.LevelFadeInLevelFinishedContinueButton();
	protected override bool LevelFadeOutLevelFinished(Color naslov, Color text) => miniGame14Script.LevelFadeOutLevelFinished(naslov, text);
	protected override void DeaktivirajLevelFinished() => miniGame14Script.DeaktivirajLevelFinished();
	protected override bool MouseOverLevelFinished(GameObject xxx) => miniGame14Script.MouseOverLevelFinished(xxx);
	protected override void MouseNotOverLevelFinished() => miniGame14Script.MouseNotOverLevelFinished();
	protected override int PritisnutoDugmeLevelFinished(GameObject xxx) => miniGame14Script.PritisnutoDugmeLevelFinished(xxx);
	protected override void SetTimeOfAnimationTimesUpToZero() => miniGame14Script.SetTimeOfAnimationTimesUpToZero();
	protected override void ZatamniTimesUp() => miniGame14Script.ZatamniTimesUp();
	protected override void AktivirajTimesUp(string[] stringovi, int fontSizeNaslov, int fontSizeText) => miniGame14Script.AktivirajTimesUp(stringovi, fontSizeNaslov, fontSizeText);
	protected override bool LevelFadeInTimesUp(Color naslov, Color text) => miniGame14Script.LevelFadeInTimesUp(naslov, text);
	protected override bool LevelFadeOutTimesUp(Color naslov, Color text) => miniGame14Script.LevelFadeOutTimesUp(naslov, text);
	protected override void DeaktivirajTimesUp() => miniGame14Script.DeaktivirajTimesUp();
	protected override bool MouseOverTimesUp(GameObject xxx) => miniGame14Script.MouseOverTimesUp(xxx);
	protected override void MouseNotOverTimesUp() => miniGame14Script.MouseNotOverTimesUp();
	protected override int PritisnutoDugmeTimesUp(GameObject xxx) => miniGame14Script.PritisnutoDugmeTimesUp(xxx);
	protected override void SetTimeOfAnimationWatchOutToZero() => miniGame14Script.SetTimeOfAnimationWatchOutToZero();
	protected override void SetTimeOfAnimationStrelicaToZero() => miniGame14Script.SetTimeOfAnimationStrelicaToZero();
	protected override void ZatamniWatchOut() => miniGame14Script.ZatamniWatchOut();
	protected override void AktivirajWatchOut(string[] stringovi, int fontSizeNaslov, int fontSizeText) => miniGame14Script.AktivirajWatchOut(stringovi, fontSizeNaslov, fontSizeText);
	protected override bool LevelFadeInWatchOut(Color naslov, Color text) => miniGame14Script.LevelFadeInWatchOut(naslov, text);
	protected override bool LevelFadeOutWatchOut(Color naslov, Color text) => miniGame14Script.LevelFadeOutWatchOut(naslov, text);
	protected override void DeaktivirajWatchOut() => miniGame14Script.DeaktivirajWatchOut();
	protected override void AnimirajStrelicuWatchOut() => miniGame14Script.AnimirajStrelicuWatchOut();
	protected override bool MouseOverWatchOut(GameObject xxx) => miniGame14Script.MouseOverWatchOut(xxx);
	protected override void MouseNotOverWatchOut() => miniGame14Script.MouseNotOverWatchOut();
	protected override int PritisnutoDugmeWatchOut(GameObject xxx) => miniGame14Script.PritisnutoDugmeWatchOut(xxx);
	protected override void SetTimeOfAnimationRelaxedModeToZero() => miniGame14Script.SetTimeOfAnimationRelaxedModeToZero();
	protected override void ZatamniRelaxedMode() => miniGame14Script.ZatamniRelaxedMode();
	protected override void AktivirajRelaxedMode(string[] stringovi, int fontSizeNaslov, int fontSizeText) => miniGame14Script.AktivirajRelaxedMode(stringovi, fontSizeNaslov, fontSizeText);
	protected override bool LevelFadeInRelaxedMode(Color naslov, Color text) => miniGame14Script.LevelFadeInRelaxedMode(naslov, text);
	protected override bool LevelFadeOutRelaxedMode(Color naslov, Color text) => miniGame14Script.LevelFadeOutRelaxedMode(naslov, text);
	protected override void DeaktivirajRelaxedMode() => miniGame14Script.DeaktivirajRelaxedMode();
	protected override bool MouseOverRelaxedMode(GameObject xxx) => miniGame14Script.MouseOverRelaxedMode(xxx);
	protected override void MouseNotOverRelaxedMode() => miniGame14Script.MouseNotOverRelaxedMode();
	protected override int PritisnutoDugmeRelaxedMode(GameObject xxx) => miniGame14Script.PritisnutoDugmeRelaxedMode(xxx);
	protected override void CurrentPlayerTimedRelaxedModeUpdate() => miniGame14Script.CurrentPlayerTimedRelaxedModeUpdate();
	protected override void UpisiUFilePromenuModaTimedRelaxedMode(int index) => miniGame14Script.UpisiUFilePromenuModaTimedRelaxedMode(index);
}
