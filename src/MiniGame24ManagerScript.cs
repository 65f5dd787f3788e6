using UnityEngine;

/// <summary>
/// Drives MiniGame24 (map levels 56, 68, 80 ... 116): the player finds the listed sequences of elements in
/// the matrix by circling them with the mouse. The state machine is MiniGameTrazenjeNizovaManagerScript's.
/// </summary>
public class MiniGame24ManagerScript : MiniGameTrazenjeNizovaManagerScript
{
	public static MiniGame24ManagerScript instance;

	public MiniGame24 miniGame24Script;

	void Awake () 
	{
        if (instance == null)
                instance = this;
        else if (instance != this)
                Destroy(gameObject);

		stanjeIgreGameManager = 0;
		osnovaStanjaIgre = 156000;

		adjustScreenScript = GetComponent("AdjustScreen") as AdjustScreen;
		miniGame24Script = GetComponent("MiniGame24") as MiniGame24;

		InitGame ();
	}

	public override void UzmiPodatkeIzGameManager()
	{
		base.UzmiPodatkeIzGameManager ();

		miniGame24Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		miniGame24Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		miniGame24Script.stringRELAXED = GameManager.stringRELAXED;
	}

	protected override bool AnimiranjePoena => miniGame24Script.animiranjePoena;
	protected override bool AnimiranjeScore => miniGame24Script.animiranjeScore;
	protected override int PreostaloVreme => miniGame24Script.currentPlayerPreostaloVreme;
	protected override int TimedRelaxedMode => miniGame24Script.currentPlayerTimedRelaxedMode;
	protected override bool WatchOutJeAktiviran { get => miniGame24Script.watchOutJeAktiviran; set => miniGame24Script.watchOutJeAktiviran = value; }

	protected override void InitLevel() => miniGame24Script.InitLevel();
	protected override void PostaviBrojLevelaIOstaleParametre(int brLevela) => miniGame24Script.PostaviBrojLevelaIOstaleParametre(brLevela);
	protected override void ProslediIndexAktivnogIgraca(int ind) => miniGame24Script.ProslediIndexAktivnogIgraca(ind);
	protected override void LevelAktiviraj(bool nastavljamPostojecuIgru) => miniGame24Script.LevelAktiviraj(nastavljamPostojecuIgru);
	protected override void LevelDeaktiviraj() => miniGame24Script.LevelDeaktiviraj();
	protected override void LevelZatamni() => miniGame24Script.LevelZatamni();
	protected override void SetTimeOfAnimationFadeInToZero() => miniGame24Script.SetTimeOfAnimationFadeInToZero();
	protected override bool LevelFadeIn(float pocetnaVrednost, float krajnjaVrednost) => miniGame24Script.LevelFadeIn(pocetnaVrednost, krajnjaVrednost);
	protected override bool LevelFadeOut(float pocetnaVrednost, float krajnjaVrednost) => miniGame24Script.LevelFadeOut(pocetnaVrednost, krajnjaVrednost);
	protected override bool LevelCompleted() => miniGame24Script.LevelCompleted();
	protected override void SmanjujVreme() => miniGame24Script.SmanjujVreme();
	protected override void AnimirajPoene() => miniGame24Script.AnimirajPoene();
	protected override void AnimirajScore() => miniGame24Script.AnimirajScore();
	protected override bool MouseOver(GameObject xxx) => miniGame24Script.MouseOver(xxx);
	protected override void MouseNotOver() => miniGame24Script.MouseNotOver();
	protected override int PritisnutoDugme(GameObject xxx) => miniGame24Script.PritisnutoDugme(xxx);
	protected override bool AzurirajIznadKogElementaJePritisnutoDugme(int index, GameObject xxx) => miniGame24Script.AzurirajIznadKogElementaJePritisnutoDugme(index, xxx);
	protected override void PronadjiDrugiAktivniElement(int index, GameObject xxx) => miniGame24Script.PronadjiDrugiAktivniElement(index, xxx);
	protected override void NacrtajZaokruzivanje() => miniGame24Script.NacrtajZaokruzivanje();
	protected override void AzurirajDaJeOtpustenoDugme() => miniGame24Script.AzurirajDaJeOtpustenoDugme();
	protected override void UpdateFileOAktivnomIgracu(int index, int levelZavrsen) => miniGame24Script.UpdateFileOAktivnomIgracu(index, levelZavrsen);
	protected override void UpdateFileOAktivnomIgracuSkip(int index) => miniGame24Script.UpdateFileOAktivnomIgracuSkip(index);
	protected override void SetNaInicijalnoParametreVelikihZvezdica() => miniGame24Script.SetNaInicijalnoParametreVelikihZvezdica();
	protected override void SetTimeOfAnimationSkipToZero() => miniGame24Script.SetTimeOfAnimationSkipToZero();
	protected override void ZatamniSkip() => miniGame24Script.ZatamniSkip();
	protected override void AktivirajSkip(string[] stringovi, int fontSizeNaslov, int fontSizeText) => miniGame24Script.AktivirajSkip(stringovi, fontSizeNaslov, fontSizeText);
	protected override bool LevelFadeInSkip(Color naslov, Color text) => miniGame24Script.LevelFadeInSkip(naslov, text);
	protected override bool LevelFadeOutSkip(Color naslov, Color text) => miniGame24Script.LevelFadeOutSkip(naslov, text);
	protected override void DeaktivirajSkip() => miniGame24Script.DeaktivirajSkip();
	protected override bool MouseOverSkip(GameObject xxx) => miniGame24Script.MouseOverSkip(xxx);
	protected override void MouseNotOverSkip() => miniGame24Script.MouseNotOverSkip();
	protected override int PritisnutoDugmeSkip(GameObject xxx) => miniGame24Script.PritisnutoDugmeSkip(xxx);
	protected override void SetTimeOfAnimationLeaveCurrentLevelToZero() => miniGame24Script.SetTimeOfAnimationLeaveCurrentLevelToZero();
	protected override void ZatamniLeaveCurrentLevel() => miniGame24Script.ZatamniLeaveCurrentLevel();
	protected override void AktivirajLeaveCurrentLevel(string[] stringovi, int fontSizeNaslov, int fontSizeText) => miniGame24Script.AktivirajLeaveCurrentLevel(stringovi, fontSizeNaslov, fontSizeText);
	protected override bool LevelFadeInLeaveCurrentLevel(Color naslov, Color text) => miniGame24Script.LevelFadeInLeaveCurrentLevel(naslov, text);
	protected override bool LevelFadeOutLeaveCurrentLevel(Color naslov, Color text) => miniGame24Script.LevelFadeOutLeaveCurrentLevel(naslov, text);
	protected override void DeaktivirajLeaveCurrentLevel() => miniGame24Script.DeaktivirajLeaveCurrentLevel();
	protected override bool MouseOverLeaveCurrentLevel(GameObject xxx) => miniGame24Script.MouseOverLeaveCurrentLevel(xxx);
	protected override void MouseNotOverLeaveCurrentLevel() => miniGame24Script.MouseNotOverLeaveCurrentLevel();
	protected override int PritisnutoDugmeLeaveCurrentLevel(GameObject xxx) => miniGame24Script.PritisnutoDugmeLeaveCurrentLevel(xxx);
	protected override void SetTimeOfAnimationLevelFinishedToZero() => miniGame24Script.SetTimeOfAnimationLevelFinishedToZero();
	protected override void ZatamniLevelFinished() => miniGame24Script.ZatamniLevelFinished();
	protected override void AktivirajLevelFinished(string[] stringovi, int fontSizeNaslov, int fontSizeText) => miniGame24Script.AktivirajLevelFinished(stringovi, fontSizeNaslov, fontSizeText);
	protected override bool LevelFadeInLevelFinished(Color naslov, Color text) => miniGame24Script.LevelFadeInLevelFinished(naslov, text);
	protected override void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished() => miniGame24Script.PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished();
	protected override bool LevelFinishedAnimirajPrebacivanjePoena() => miniGame24Script.LevelFinishedAnimirajPrebacivanjePoena();
	protected override bool LevelFadeInLevelFinishedContinueButton() => miniGame24Script.LevelFadeInLevelFinishedContinueButton();
	protected override bool LevelFadeOutLevelFinished(Color naslov, Color text) => miniGame24Script.LevelFadeOutLevelFinished(naslov, text);
	protected override void DeaktivirajLevelFinished() => miniGame24Script.DeaktivirajLevelFinished();
	protected override bool MouseOverLevelFinished(GameObject xxx) => miniGame24Script.MouseOverLevelFinished(xxx);
	protected override void MouseNotOverLevelFinished() => miniGame24Script.MouseNotOverLevelFinished();
	protected override int PritisnutoDugmeLevelFinished(GameObject xxx) => miniGame24Script.PritisnutoDugmeLevelFinished(xxx);
	protected override void SetTimeOfAnimationTimesUpToZero() => miniGame24Script.SetTimeOfAnimationTimesUpToZero();
	protected override void ZatamniTimesUp() => miniGame24Script.ZatamniTimesUp();
	protected override void AktivirajTimesUp(string[] stringovi, int fontSizeNaslov, int fontSizeText) => miniGame24Script.AktivirajTimesUp(stringovi, fontSizeNaslov, fontSizeText);
	protected override bool LevelFadeInTimesUp(Color naslov, Color text) => miniGame24Script.LevelFadeInTimesUp(naslov, text);
	protected override bool LevelFadeOutTimesUp(Color naslov, Color text) => miniGame24Script.LevelFadeOutTimesUp(naslov, text);
	protected override void DeaktivirajTimesUp() => miniGame24Script.DeaktivirajTimesUp();
	protected override bool MouseOverTimesUp(GameObject xxx) => miniGame24Script.MouseOverTimesUp(xxx);
	protected override void MouseNotOverTimesUp() => miniGame24Script.MouseNotOverTimesUp();
	protected override int PritisnutoDugmeTimesUp(GameObject xxx) => miniGame24Script.PritisnutoDugmeTimesUp(xxx);
	protected override void SetTimeOfAnimationWatchOutToZero() => miniGame24Script.SetTimeOfAnimationWatchOutToZero();
	protected override void SetTimeOfAnimationStrelicaToZero() => miniGame24Script.SetTimeOfAnimationStrelicaToZero();
	protected override void ZatamniWatchOut() => miniGame24Script.ZatamniWatchOut();
	protected override void AktivirajWatchOut(string[] stringovi, int fontSizeNaslov, int fontSizeText) => miniGame24Script.AktivirajWatchOut(stringovi, fontSizeNaslov, fontSizeText);
	protected override bool LevelFadeInWatchOut(Color naslov, Color text) => miniGame24Script.LevelFadeInWatchOut(naslov, text);
	protected override bool LevelFadeOutWatchOut(Color naslov, Color text) => miniGame24Script.LevelFadeOutWatchOut(naslov, text);
	protected override void DeaktivirajWatchOut() => miniGame24Script.DeaktivirajWatchOut();
	protected override void AnimirajStrelicuWatchOut() => miniGame24Script.AnimirajStrelicuWatchOut();
	protected override bool MouseOverWatchOut(GameObject xxx) => miniGame24Script.MouseOverWatchOut(xxx);
	protected override void MouseNotOverWatchOut() => miniGame24Script.MouseNotOverWatchOut();
	protected override int PritisnutoDugmeWatchOut(GameObject xxx) => miniGame24Script.PritisnutoDugmeWatchOut(xxx);
	protected override void SetTimeOfAnimationRelaxedModeToZero() => miniGame24Script.SetTimeOfAnimationRelaxedModeToZero();
	protected override void ZatamniRelaxedMode() => miniGame24Script.ZatamniRelaxedMode();
	protected override void AktivirajRelaxedMode(string[] stringovi, int fontSizeNaslov, int fontSizeText) => miniGame24Script.AktivirajRelaxedMode(stringovi, fontSizeNaslov, fontSizeText);
	protected override bool LevelFadeInRelaxedMode(Color naslov, Color text) => miniGame24Script.LevelFadeInRelaxedMode(naslov, text);
	protected override bool LevelFadeOutRelaxedMode(Color naslov, Color text) => miniGame24Script.LevelFadeOutRelaxedMode(naslov, text);
	protected override void DeaktivirajRelaxedMode() => miniGame24Script.DeaktivirajRelaxedMode();
	protected override bool MouseOverRelaxedMode(GameObject xxx) => miniGame24Script.MouseOverRelaxedMode(xxx);
	protected override void MouseNotOverRelaxedMode() => miniGame24Script.MouseNotOverRelaxedMode();
	protected override int PritisnutoDugmeRelaxedMode(GameObject xxx) => miniGame24Script.PritisnutoDugmeRelaxedMode(xxx);
	protected override void CurrentPlayerTimedRelaxedModeUpdate() => miniGame24Script.CurrentPlayerTimedRelaxedModeUpdate();
	protected override void UpisiUFilePromenuModaTimedRelaxedMode(int index) => miniGame24Script.UpisiUFilePromenuModaTimedRelaxedMode(index);
}
