/*
 * Gives the shared level manager access to the Level19 component. It caches the component once,
 * forwards the state flags, time and mode values to its fields, and copies three GameManager
 * strings into it when player data is loaded.
 */
using UnityEngine;

public class Level19ManagerScript : LevelManagerScript
{
	public Level19 level19Script;

	protected override ILevelScript UzmiLevelScript ()
	{
		// GetComponent by name returns null when the component is absent. The `as` cast also
		// yields null for a different type. Either way every later forward through level19Script
		// throws.
		level19Script = GetComponent("Level19") as Level19;
		return level19Script;
	}

	protected override bool hintUToku { set { level19Script.hintUToku = value; } }
	protected override bool watchOutJeAktiviran { get { return level19Script.watchOutJeAktiviran; } set { level19Script.watchOutJeAktiviran = value; } }
	protected override int currentPlayerPreostaloVreme { get { return level19Script.currentPlayerPreostaloVreme; } }
	protected override int currentPlayerTimedRelaxedMode { get { return level19Script.currentPlayerTimedRelaxedMode; } }
	protected override bool animiranjeNadjenogPredmetaIliPoena { get { return level19Script.animiranjeNadjenogPredmeta || level19Script.animiranjePoena || level19Script.animiranjeScore; } }
	protected override bool zumiranjeUkljuceno { get { return level19Script.zumiranjeUkljuceno; } }
	protected override bool zumiranjeUkljucenoSkrivenaLokacija { get { return level19Script.zumiranjeUkljucenoSkrivenaLokacija; } }
	protected override bool skrivenaPozadinaAktivna { set { level19Script.skrivenaPozadinaAktivna = value; } }

	protected override void ProslediStringoveIzGameManager ()
	{
		level19Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		level19Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		level19Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
