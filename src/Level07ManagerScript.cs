/*
 * Binds the shared level manager to the Level07 component: every overridden property forwards its
 * get or set to a field of that script. ProslediStringoveIzGameManager copies three GameManager
 * strings into it. Without an AzurirajDodatnaStanja override, the base class's version applies.
 */
using UnityEngine;

public class Level07ManagerScript : LevelManagerScript
{
	public Level07 level07Script;

	protected override ILevelScript UzmiLevelScript ()
	{
		// as yields null when no Level07 component is found, and each forwarding member then
		// throws on use.
		level07Script = GetComponent("Level07") as Level07;
		return level07Script;
	}

	protected override bool hintUToku { set { level07Script.hintUToku = value; } }
	protected override bool watchOutJeAktiviran { get { return level07Script.watchOutJeAktiviran; } set { level07Script.watchOutJeAktiviran = value; } }
	protected override int currentPlayerPreostaloVreme { get { return level07Script.currentPlayerPreostaloVreme; } }
	protected override int currentPlayerTimedRelaxedMode { get { return level07Script.currentPlayerTimedRelaxedMode; } }
	/// <summary>
	/// True while any one of the three animations runs.
	/// </summary>
	protected override bool animiranjeNadjenogPredmetaIliPoena { get { return level07Script.animiranjeNadjenogPredmeta || level07Script.animiranjePoena || level07Script.animiranjeScore; } }
	protected override bool zumiranjeUkljuceno { get { return level07Script.zumiranjeUkljuceno; } }
	protected override bool zumiranjeUkljucenoSkrivenaLokacija { get { return level07Script.zumiranjeUkljucenoSkrivenaLokacija; } }
	protected override bool skrivenaPozadinaAktivna { set { level07Script.skrivenaPozadinaAktivna = value; } }

	protected override void ProslediStringoveIzGameManager ()
	{
		level07Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		level07Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		level07Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
