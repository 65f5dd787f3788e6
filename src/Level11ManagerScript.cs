/*
 * Binds the shared level manager to the Level11 component: each overridden property forwards its
 * get or set to a field of that script. ProslediStringoveIzGameManager copies three GameManager
 * strings into it. Without an AzurirajDodatnaStanja override, the base class's version applies.
 */
using UnityEngine;

public class Level11ManagerScript : LevelManagerScript
{
	public Level11 level11Script;

	protected override ILevelScript UzmiLevelScript ()
	{
		// as yields null when no Level11 component is found, and every forwarding member below
		// then throws on use.
		level11Script = GetComponent("Level11") as Level11;
		return level11Script;
	}

	protected override bool hintUToku { set { level11Script.hintUToku = value; } }
	protected override bool watchOutJeAktiviran { get { return level11Script.watchOutJeAktiviran; } set { level11Script.watchOutJeAktiviran = value; } }
	protected override int currentPlayerPreostaloVreme { get { return level11Script.currentPlayerPreostaloVreme; } }
	protected override int currentPlayerTimedRelaxedMode { get { return level11Script.currentPlayerTimedRelaxedMode; } }
	/// <summary>
	/// True while any one of the three animations runs.
	/// </summary>
	protected override bool animiranjeNadjenogPredmetaIliPoena { get { return level11Script.animiranjeNadjenogPredmeta || level11Script.animiranjePoena || level11Script.animiranjeScore; } }
	protected override bool zumiranjeUkljuceno { get { return level11Script.zumiranjeUkljuceno; } }
	protected override bool zumiranjeUkljucenoSkrivenaLokacija { get { return level11Script.zumiranjeUkljucenoSkrivenaLokacija; } }
	protected override bool skrivenaPozadinaAktivna { set { level11Script.skrivenaPozadinaAktivna = value; } }

	protected override void ProslediStringoveIzGameManager ()
	{
		level11Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		level11Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		level11Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
