/*
 * Mirrors ILevelScript's setup, fade and dialog members for mini games, without hints, zoom, a
 * hidden background or cheat parameters. Where a level splits its fade in into parts, a mini game
 * has one LevelFadeIn taking start and end values, and it adds a skip dialog built in the same
 * shape as the other dialog groups.
 */
using UnityEngine;

/// <summary>
/// What the mini game managers call on a mini game class: the level itself and its dialogs
/// (leave current level, times up, level finished, watch out, relaxed mode, skip). Every mini game
/// has these under the same names; its own mechanic stays in its own class and manager, its
/// first-level explanation (if it has one) is IMiniGameObjasnjenjePrviNivo.
/// </summary>
public interface IMiniGame
{
	void InitLevel ();
	void PostaviBrojLevelaIOstaleParametre (int brLevela);
	void ProslediIndexAktivnogIgraca (int ind);
	/// <summary>
	/// Takes whether an existing game is being continued, in place of the cheat flags that a
	/// level's activation takes.
	/// </summary>
	void LevelAktiviraj (bool nastavljamPostojecuIgru);
	void LevelDeaktiviraj ();
	void LevelZatamni ();
	void SetTimeOfAnimationFadeInToZero ();
	/// <summary>
	/// A single fade in covering the whole level, where the level interface has separate steps for
	/// the item names and the rest.
	/// </summary>
	bool LevelFadeIn (float pocetnaVrednost, float krajnjaVrednost);
	bool LevelFadeOut (float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja);
	/// <summary>
	/// Same hit-test shape as the dialogs: a bool hover test on the hit object, a reset when
	/// nothing is hovered, and an int result on press.
	/// </summary>
	bool MouseOver (GameObject pogodjeniObjekat);
	void MouseNotOver ();
	int PritisnutoDugme (GameObject pogodjeniObjekat);
	void SmanjujVreme ();
	void AnimirajPoene ();
	void AnimirajScore ();
	bool LevelCompleted ();
	/// <summary>
	/// Takes the player index and a level-finished value, like the level interface's method of the
	/// same name.
	/// </summary>
	void UpdateFileOAktivnomIgracu (int index, int levelZavrsen);
	/// <summary>
	/// Separate from UpdateFileOAktivnomIgracu: it takes only the player index, with no
	/// level-finished value, for the skip path.
	/// </summary>
	void UpdateFileOAktivnomIgracuSkip (int index);
	void SetNaInicijalnoParametreVelikihZvezdica ();

	bool MouseOverLeaveCurrentLevel (GameObject pogodjeniObjekat);
	void MouseNotOverLeaveCurrentLevel ();
	int PritisnutoDugmeLeaveCurrentLevel (GameObject pogodjeniObjekat);
	void SetTimeOfAnimationLeaveCurrentLevelToZero ();
	bool LevelFadeInLeaveCurrentLevel (Color zavrsniColorNaslov, Color zavrsniKolorText);
	bool LevelFadeOutLeaveCurrentLevel (Color zavrsniColorNaslov, Color zavrsniKolorText);
	void AktivirajLeaveCurrentLevel (string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText);
	void DeaktivirajLeaveCurrentLevel ();
	void ZatamniLeaveCurrentLevel ();

	bool MouseOverTimesUp (GameObject pogodjeniObjekat);
	void MouseNotOverTimesUp ();
	int PritisnutoDugmeTimesUp (GameObject pogodjeniObjekat);
	void SetTimeOfAnimationTimesUpToZero ();
	bool LevelFadeInTimesUp (Color zavrsniColorNaslov, Color zavrsniKolorText);
	bool LevelFadeOutTimesUp (Color zavrsniColorNaslov, Color zavrsniKolorText);
	void AktivirajTimesUp (string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText);
	void DeaktivirajTimesUp ();
	void ZatamniTimesUp ();

	bool MouseOverLevelFinished (GameObject pogodjeniObjekat);
	void MouseNotOverLevelFinished ();
	int PritisnutoDugmeLevelFinished (GameObject pogodjeniObjekat);
	void SetTimeOfAnimationLevelFinishedToZero ();
	bool LevelFadeInLevelFinished (Color zavrsniColorNaslov, Color zavrsniKolorText);
	/// <summary>
	/// Only the level-finished group has a separate fade in for its continue button, plus the
	/// point-transfer step LevelFinishedAnimirajPrebacivanjePoena.
	/// </summary>
	bool LevelFadeInLevelFinishedContinueButton ();
	bool LevelFadeOutLevelFinished (Color zavrsniColorNaslov, Color zavrsniKolorText);
	void AktivirajLevelFinished (string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText);
	void DeaktivirajLevelFinished ();
	void ZatamniLevelFinished ();
	void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished ();
	bool LevelFinishedAnimirajPrebacivanjePoena ();

	bool MouseOverWatchOut (GameObject pogodjeniObjekat);
	void MouseNotOverWatchOut ();
	int PritisnutoDugmeWatchOut (GameObject pogodjeniObjekat);
	void SetTimeOfAnimationWatchOutToZero ();
	/// <summary>
	/// Only the watch-out group has a second timer, for the arrow that AnimirajStrelicuWatchOut
	/// animates.
	/// </summary>
	void SetTimeOfAnimationStrelicaToZero ();
	bool LevelFadeInWatchOut (Color zavrsniColorNaslov, Color zavrsniKolorText);
	bool LevelFadeOutWatchOut (Color zavrsniColorNaslov, Color zavrsniKolorText);
	void AktivirajWatchOut (string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText);
	void DeaktivirajWatchOut ();
	void ZatamniWatchOut ();
	void AnimirajStrelicuWatchOut ();

	bool MouseOverRelaxedMode (GameObject pogodjeniObjekat);
	void MouseNotOverRelaxedMode ();
	int PritisnutoDugmeRelaxedMode (GameObject pogodjeniObjekat);
	void SetTimeOfAnimationRelaxedModeToZero ();
	bool LevelFadeInRelaxedMode (Color zavrsniColorNaslov, Color zavrsniKolorText);
	bool LevelFadeOutRelaxedMode (Color zavrsniColorNaslov, Color zavrsniKolorText);
	void AktivirajRelaxedMode (string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText);
	void DeaktivirajRelaxedMode ();
	void ZatamniRelaxedMode ();
	/// <summary>
	/// The relaxed-mode group adds an update of the current player's timed or relaxed setting and a
	/// write of that change for a player index.
	/// </summary>
	void CurrentPlayerTimedRelaxedModeUpdate ();
	void UpisiUFilePromenuModaTimedRelaxedMode (int index);

	/// <summary>
	/// The skip group exists only here; ILevelScript has no counterpart.
	/// </summary>
	bool MouseOverSkip (GameObject pogodjeniObjekat);
	void MouseNotOverSkip ();
	int PritisnutoDugmeSkip (GameObject pogodjeniObjekat);
	void SetTimeOfAnimationSkipToZero ();
	bool LevelFadeInSkip (Color zavrsniColorNaslov, Color zavrsniKolorText);
	bool LevelFadeOutSkip (Color zavrsniColorNaslov, Color zavrsniKolorText);
	void AktivirajSkip (string[] stringoviZaSkip, int fontSizeNaslov, int fontSizeText);
	void DeaktivirajSkip ();
	void ZatamniSkip ();
}
