/*
 * Connects the generic level manager to the Level17 component. UzmiLevelScript caches the typed
 * reference, and every property override then forwards straight to it, with no logic of its own
 * beyond combining three animation flags.
 */
using UnityEngine;

public class Level17ManagerScript : LevelManagerScript
{
	public Level17 level17Script;

	protected override ILevelScript UzmiLevelScript ()
	{
		// The same cached reference backs every property override below. None of them may be used
		// before InitGame has called this method, or they dereference a null field.
		level17Script = GetComponent("Level17") as Level17;
		return level17Script;
	}

	protected override bool hintUToku { set { level17Script.hintUToku = value; } }
	protected override bool watchOutJeAktiviran { get { return level17Script.watchOutJeAktiviran; } set { level17Script.watchOutJeAktiviran = value; } }
	protected override int currentPlayerPreostaloVreme { get { return level17Script.currentPlayerPreostaloVreme; } }
	protected override int currentPlayerTimedRelaxedMode { get { return level17Script.currentPlayerTimedRelaxedMode; } }
	protected override bool animiranjeNadjenogPredmetaIliPoena { get { return level17Script.animiranjeNadjenogPredmeta || level17Script.animiranjePoena || level17Script.animiranjeScore; } }
	protected override bool zumiranjeUkljuceno { get { return level17Script.zumiranjeUkljuceno; } }
	protected override bool zumiranjeUkljucenoSkrivenaLokacija { get { return level17Script.zumiranjeUkljucenoSkrivenaLokacija; } }
	protected override bool skrivenaPozadinaAktivna { set { level17Script.skrivenaPozadinaAktivna = value; } }

	protected override void ProslediStringoveIzGameManager ()
	{
		level17Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		level17Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		level17Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
