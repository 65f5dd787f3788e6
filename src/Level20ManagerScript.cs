/*
 * Maps the abstract hooks of LevelManagerScript onto the Level20 component found on the same
 * object. Getters read its current values each frame, and setters push the manager's decisions
 * (hint, watch-out, hidden background) into it.
 */
using UnityEngine;

public class Level20ManagerScript : LevelManagerScript
{
	public Level20 level20Script;

	protected override ILevelScript UzmiLevelScript ()
	{
		level20Script = GetComponent("Level20") as Level20;
		return level20Script;
	}

	/// <summary>
	/// Write-only from the manager's side. The base class sets it only once, to true, when a hint
	/// click is accepted.
	/// </summary>
	protected override bool hintUToku { set { level20Script.hintUToku = value; } }
	protected override bool watchOutJeAktiviran { get { return level20Script.watchOutJeAktiviran; } set { level20Script.watchOutJeAktiviran = value; } }
	protected override int currentPlayerPreostaloVreme { get { return level20Script.currentPlayerPreostaloVreme; } }
	protected override int currentPlayerTimedRelaxedMode { get { return level20Script.currentPlayerTimedRelaxedMode; } }
	protected override bool animiranjeNadjenogPredmetaIliPoena { get { return level20Script.animiranjeNadjenogPredmeta || level20Script.animiranjePoena || level20Script.animiranjeScore; } }
	protected override bool zumiranjeUkljuceno { get { return level20Script.zumiranjeUkljuceno; } }
	protected override bool zumiranjeUkljucenoSkrivenaLokacija { get { return level20Script.zumiranjeUkljucenoSkrivenaLokacija; } }
	/// <summary>
	/// The manager sets this to true when the hidden location opens. It is reset to false only
	/// after the closing shrink animation has finished.
	/// </summary>
	protected override bool skrivenaPozadinaAktivna { set { level20Script.skrivenaPozadinaAktivna = value; } }

	protected override void ProslediStringoveIzGameManager ()
	{
		level20Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		level20Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		level20Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
