/*
 * Binds the shared level manager to the Level12 component: every overridden property forwards its
 * get or set to a field of that script. ProslediStringoveIzGameManager passes three GameManager
 * strings to it. No AzurirajDodatnaStanja override exists, so the base class's version applies.
 */
using UnityEngine;

public class Level12ManagerScript : LevelManagerScript
{
	public Level12 level12Script;

	protected override ILevelScript UzmiLevelScript ()
	{
		// level12Script stays null if no Level12 component is found, and each forwarding member
		// then throws.
		level12Script = GetComponent("Level12") as Level12;
		return level12Script;
	}

	protected override bool hintUToku { set { level12Script.hintUToku = value; } }
	/// <summary>
	/// Reads and writes both go to Level12, so the manager and the level share one flag.
	/// </summary>
	protected override bool watchOutJeAktiviran { get { return level12Script.watchOutJeAktiviran; } set { level12Script.watchOutJeAktiviran = value; } }
	protected override int currentPlayerPreostaloVreme { get { return level12Script.currentPlayerPreostaloVreme; } }
	protected override int currentPlayerTimedRelaxedMode { get { return level12Script.currentPlayerTimedRelaxedMode; } }
	protected override bool animiranjeNadjenogPredmetaIliPoena { get { return level12Script.animiranjeNadjenogPredmeta || level12Script.animiranjePoena || level12Script.animiranjeScore; } }
	protected override bool zumiranjeUkljuceno { get { return level12Script.zumiranjeUkljuceno; } }
	protected override bool zumiranjeUkljucenoSkrivenaLokacija { get { return level12Script.zumiranjeUkljucenoSkrivenaLokacija; } }
	protected override bool skrivenaPozadinaAktivna { set { level12Script.skrivenaPozadinaAktivna = value; } }

	protected override void ProslediStringoveIzGameManager ()
	{
		level12Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		level12Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		level12Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
