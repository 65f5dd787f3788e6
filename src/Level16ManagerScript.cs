/*
 * Adapts LevelManagerScript to the Level16 component. The state machine's flags, remaining time,
 * mode and animation status come from level16Script fields, and the flags the manager sets are
 * written back into them, so both scripts work on one shared set of values.
 */
using UnityEngine;

public class Level16ManagerScript : LevelManagerScript
{
	public Level16 level16Script;

	protected override ILevelScript UzmiLevelScript ()
	{
		level16Script = GetComponent("Level16") as Level16;
		return level16Script;
	}

	protected override bool hintUToku { set { level16Script.hintUToku = value; } }
	protected override bool watchOutJeAktiviran { get { return level16Script.watchOutJeAktiviran; } set { level16Script.watchOutJeAktiviran = value; } }
	protected override int currentPlayerPreostaloVreme { get { return level16Script.currentPlayerPreostaloVreme; } }
	protected override int currentPlayerTimedRelaxedMode { get { return level16Script.currentPlayerTimedRelaxedMode; } }
	/// <summary>
	/// True while any of the three animations (found item, points, score) is still running. The
	/// base Igraj waits for this to turn false before it ends the level or closes the hidden
	/// location, so the last find can finish animating.
	/// </summary>
	protected override bool animiranjeNadjenogPredmetaIliPoena { get { return level16Script.animiranjeNadjenogPredmeta || level16Script.animiranjePoena || level16Script.animiranjeScore; } }
	protected override bool zumiranjeUkljuceno { get { return level16Script.zumiranjeUkljuceno; } }
	protected override bool zumiranjeUkljucenoSkrivenaLokacija { get { return level16Script.zumiranjeUkljucenoSkrivenaLokacija; } }
	protected override bool skrivenaPozadinaAktivna { set { level16Script.skrivenaPozadinaAktivna = value; } }

	protected override void ProslediStringoveIzGameManager ()
	{
		level16Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		level16Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		level16Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
