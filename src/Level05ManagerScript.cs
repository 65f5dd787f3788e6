/*
 * Binds the shared level manager to the Level05 component: every overridden property forwards its
 * get or set to a field of that script. ProslediStringoveIzGameManager copies three GameManager
 * strings into it. AzurirajDodatnaStanja is left to the base class.
 */
using UnityEngine;

public class Level05ManagerScript : LevelManagerScript
{
	public Level05 level05Script;

	protected override ILevelScript UzmiLevelScript ()
	{
		// as yields null when no Level05 component is found, and each forwarding member below then
		// throws on use.
		level05Script = GetComponent("Level05") as Level05;
		return level05Script;
	}

	protected override bool hintUToku { set { level05Script.hintUToku = value; } }
	protected override bool watchOutJeAktiviran { get { return level05Script.watchOutJeAktiviran; } set { level05Script.watchOutJeAktiviran = value; } }
	protected override int currentPlayerPreostaloVreme { get { return level05Script.currentPlayerPreostaloVreme; } }
	protected override int currentPlayerTimedRelaxedMode { get { return level05Script.currentPlayerTimedRelaxedMode; } }
	/// <summary>
	/// Any one running animation, whether found item, points or score, makes this true.
	/// </summary>
	protected override bool animiranjeNadjenogPredmetaIliPoena { get { return level05Script.animiranjeNadjenogPredmeta || level05Script.animiranjePoena || level05Script.animiranjeScore; } }
	protected override bool zumiranjeUkljuceno { get { return level05Script.zumiranjeUkljuceno; } }
	protected override bool zumiranjeUkljucenoSkrivenaLokacija { get { return level05Script.zumiranjeUkljucenoSkrivenaLokacija; } }
	protected override bool skrivenaPozadinaAktivna { set { level05Script.skrivenaPozadinaAktivna = value; } }

	protected override void ProslediStringoveIzGameManager ()
	{
		level05Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		level05Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		level05Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
