/*
 * Binds the shared level manager to the Level03 component, forwarding every overridden property's
 * get or set to a field of that script. ProslediStringoveIzGameManager hands it three GameManager
 * strings. AzurirajDodatnaStanja is not overridden, so the base class's version applies.
 */
using UnityEngine;

public class Level03ManagerScript : LevelManagerScript
{
	public Level03 level03Script;

	protected override ILevelScript UzmiLevelScript ()
	{
		// A missing Level03 component leaves level03Script null, and each forwarding member then
		// throws when used.
		level03Script = GetComponent("Level03") as Level03;
		return level03Script;
	}

	protected override bool hintUToku { set { level03Script.hintUToku = value; } }
	/// <summary>
	/// Both reads and writes go to Level03, so the manager and the level share one flag.
	/// </summary>
	protected override bool watchOutJeAktiviran { get { return level03Script.watchOutJeAktiviran; } set { level03Script.watchOutJeAktiviran = value; } }
	protected override int currentPlayerPreostaloVreme { get { return level03Script.currentPlayerPreostaloVreme; } }
	protected override int currentPlayerTimedRelaxedMode { get { return level03Script.currentPlayerTimedRelaxedMode; } }
	protected override bool animiranjeNadjenogPredmetaIliPoena { get { return level03Script.animiranjeNadjenogPredmeta || level03Script.animiranjePoena || level03Script.animiranjeScore; } }
	protected override bool zumiranjeUkljuceno { get { return level03Script.zumiranjeUkljuceno; } }
	protected override bool zumiranjeUkljucenoSkrivenaLokacija { get { return level03Script.zumiranjeUkljucenoSkrivenaLokacija; } }
	protected override bool skrivenaPozadinaAktivna { set { level03Script.skrivenaPozadinaAktivna = value; } }

	protected override void ProslediStringoveIzGameManager ()
	{
		level03Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		level03Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		level03Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
