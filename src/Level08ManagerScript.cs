/*
 * Binds the shared level manager to the Level08 component, whose fields take every overridden
 * property's get or set. ProslediStringoveIzGameManager copies three GameManager strings into it.
 * AzurirajDodatnaStanja is not overridden, so the base class's version applies.
 */
using UnityEngine;

public class Level08ManagerScript : LevelManagerScript
{
	public Level08 level08Script;

	protected override ILevelScript UzmiLevelScript ()
	{
		// level08Script is null if no Level08 component is found, and every forwarding member
		// below then throws.
		level08Script = GetComponent("Level08") as Level08;
		return level08Script;
	}

	protected override bool hintUToku { set { level08Script.hintUToku = value; } }
	/// <summary>
	/// Reads and writes both go to Level08, so the manager and the level share one flag.
	/// </summary>
	protected override bool watchOutJeAktiviran { get { return level08Script.watchOutJeAktiviran; } set { level08Script.watchOutJeAktiviran = value; } }
	protected override int currentPlayerPreostaloVreme { get { return level08Script.currentPlayerPreostaloVreme; } }
	protected override int currentPlayerTimedRelaxedMode { get { return level08Script.currentPlayerTimedRelaxedMode; } }
	protected override bool animiranjeNadjenogPredmetaIliPoena { get { return level08Script.animiranjeNadjenogPredmeta || level08Script.animiranjePoena || level08Script.animiranjeScore; } }
	protected override bool zumiranjeUkljuceno { get { return level08Script.zumiranjeUkljuceno; } }
	protected override bool zumiranjeUkljucenoSkrivenaLokacija { get { return level08Script.zumiranjeUkljucenoSkrivenaLokacija; } }
	protected override bool skrivenaPozadinaAktivna { set { level08Script.skrivenaPozadinaAktivna = value; } }

	protected override void ProslediStringoveIzGameManager ()
	{
		level08Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		level08Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		level08Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
