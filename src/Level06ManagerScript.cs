/*
 * Binds the shared level manager to the Level06 component: each overridden property forwards its
 * get or set to a field of that script. ProslediStringoveIzGameManager passes three GameManager
 * strings to it. No AzurirajDodatnaStanja override exists, so the base class's version applies.
 */
using UnityEngine;

public class Level06ManagerScript : LevelManagerScript
{
	public Level06 level06Script;

	protected override ILevelScript UzmiLevelScript ()
	{
		// A missing Level06 component leaves level06Script null, and every member below then
		// throws when used.
		level06Script = GetComponent("Level06") as Level06;
		return level06Script;
	}

	protected override bool hintUToku { set { level06Script.hintUToku = value; } }
	protected override bool watchOutJeAktiviran { get { return level06Script.watchOutJeAktiviran; } set { level06Script.watchOutJeAktiviran = value; } }
	protected override int currentPlayerPreostaloVreme { get { return level06Script.currentPlayerPreostaloVreme; } }
	protected override int currentPlayerTimedRelaxedMode { get { return level06Script.currentPlayerTimedRelaxedMode; } }
	protected override bool animiranjeNadjenogPredmetaIliPoena { get { return level06Script.animiranjeNadjenogPredmeta || level06Script.animiranjePoena || level06Script.animiranjeScore; } }
	protected override bool zumiranjeUkljuceno { get { return level06Script.zumiranjeUkljuceno; } }
	protected override bool zumiranjeUkljucenoSkrivenaLokacija { get { return level06Script.zumiranjeUkljucenoSkrivenaLokacija; } }
	/// <summary>
	/// Write-only; the value lands in Level06's own field, with no copy kept here.
	/// </summary>
	protected override bool skrivenaPozadinaAktivna { set { level06Script.skrivenaPozadinaAktivna = value; } }

	protected override void ProslediStringoveIzGameManager ()
	{
		level06Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		level06Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		level06Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
