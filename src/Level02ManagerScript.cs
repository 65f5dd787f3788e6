/*
 * Binds the shared level manager to the Level02 component: every overridden property forwards its
 * get or set to a field of that script. ProslediStringoveIzGameManager copies three GameManager
 * strings into it. Without an AzurirajDodatnaStanja override, the base class's version applies.
 */
using UnityEngine;

public class Level02ManagerScript : LevelManagerScript
{
	public Level02 level02Script;

	protected override ILevelScript UzmiLevelScript ()
	{
		// as yields null when no Level02 component is found, and each forwarding member below then
		// throws on use.
		level02Script = GetComponent("Level02") as Level02;
		return level02Script;
	}

	protected override bool hintUToku { set { level02Script.hintUToku = value; } }
	protected override bool watchOutJeAktiviran { get { return level02Script.watchOutJeAktiviran; } set { level02Script.watchOutJeAktiviran = value; } }
	protected override int currentPlayerPreostaloVreme { get { return level02Script.currentPlayerPreostaloVreme; } }
	protected override int currentPlayerTimedRelaxedMode { get { return level02Script.currentPlayerTimedRelaxedMode; } }
	/// <summary>
	/// True while any one of the three animations runs.
	/// </summary>
	protected override bool animiranjeNadjenogPredmetaIliPoena { get { return level02Script.animiranjeNadjenogPredmeta || level02Script.animiranjePoena || level02Script.animiranjeScore; } }
	protected override bool zumiranjeUkljuceno { get { return level02Script.zumiranjeUkljuceno; } }
	protected override bool zumiranjeUkljucenoSkrivenaLokacija { get { return level02Script.zumiranjeUkljucenoSkrivenaLokacija; } }
	protected override bool skrivenaPozadinaAktivna { set { level02Script.skrivenaPozadinaAktivna = value; } }

	protected override void ProslediStringoveIzGameManager ()
	{
		level02Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		level02Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		level02Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
