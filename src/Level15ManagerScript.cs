/*
 * Binds the shared level state machine in LevelManagerScript to the Level15 component on the same
 * GameObject. Each abstract hook reads or writes the matching field of level15Script, and the
 * string hook passes three localized strings on from GameManager.
 */
using UnityEngine;

public class Level15ManagerScript : LevelManagerScript
{
	public Level15 level15Script;

	protected override ILevelScript UzmiLevelScript ()
	{
		// The lookup is by type name. If no Level15 component is on the object, the `as` cast
		// yields null, and InitGame's first call on levelScript throws, so the component must be
		// attached.
		level15Script = GetComponent("Level15") as Level15;
		return level15Script;
	}

	protected override bool hintUToku { set { level15Script.hintUToku = value; } }
	protected override bool watchOutJeAktiviran { get { return level15Script.watchOutJeAktiviran; } set { level15Script.watchOutJeAktiviran = value; } }
	protected override int currentPlayerPreostaloVreme { get { return level15Script.currentPlayerPreostaloVreme; } }
	protected override int currentPlayerTimedRelaxedMode { get { return level15Script.currentPlayerTimedRelaxedMode; } }
	protected override bool animiranjeNadjenogPredmetaIliPoena { get { return level15Script.animiranjeNadjenogPredmeta || level15Script.animiranjePoena || level15Script.animiranjeScore; } }
	protected override bool zumiranjeUkljuceno { get { return level15Script.zumiranjeUkljuceno; } }
	protected override bool zumiranjeUkljucenoSkrivenaLokacija { get { return level15Script.zumiranjeUkljucenoSkrivenaLokacija; } }
	protected override bool skrivenaPozadinaAktivna { set { level15Script.skrivenaPozadinaAktivna = value; } }

	protected override void ProslediStringoveIzGameManager ()
	{
		level15Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		level15Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		level15Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
