/*
 * Binds the shared level manager to the Level13 component: each overridden property forwards its
 * get or set to a field of that script. ProslediStringoveIzGameManager copies three GameManager
 * strings into it. AzurirajDodatnaStanja is not overridden, so the base class's version applies.
 */
using UnityEngine;

public class Level13ManagerScript : LevelManagerScript
{
	public Level13 level13Script;

	protected override ILevelScript UzmiLevelScript ()
	{
		// as yields null when no Level13 component is found, and each forwarding member below then
		// throws on use.
		level13Script = GetComponent("Level13") as Level13;
		return level13Script;
	}

	protected override bool hintUToku { set { level13Script.hintUToku = value; } }
	protected override bool watchOutJeAktiviran { get { return level13Script.watchOutJeAktiviran; } set { level13Script.watchOutJeAktiviran = value; } }
	protected override int currentPlayerPreostaloVreme { get { return level13Script.currentPlayerPreostaloVreme; } }
	protected override int currentPlayerTimedRelaxedMode { get { return level13Script.currentPlayerTimedRelaxedMode; } }
	/// <summary>
	/// Any one of the three animations running is enough to make this true.
	/// </summary>
	protected override bool animiranjeNadjenogPredmetaIliPoena { get { return level13Script.animiranjeNadjenogPredmeta || level13Script.animiranjePoena || level13Script.animiranjeScore; } }
	protected override bool zumiranjeUkljuceno { get { return level13Script.zumiranjeUkljuceno; } }
	protected override bool zumiranjeUkljucenoSkrivenaLokacija { get { return level13Script.zumiranjeUkljucenoSkrivenaLokacija; } }
	protected override bool skrivenaPozadinaAktivna { set { level13Script.skrivenaPozadinaAktivna = value; } }

	protected override void ProslediStringoveIzGameManager ()
	{
		level13Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		level13Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		level13Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
