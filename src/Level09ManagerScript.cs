/*
 * Binds the shared level manager to the Level09 component: each overridden property forwards its
 * get or set to a field of that script. ProslediStringoveIzGameManager copies three GameManager
 * strings into it. With no AzurirajDodatnaStanja override, the base class's version applies.
 */
using UnityEngine;

public class Level09ManagerScript : LevelManagerScript
{
	public Level09 level09Script;

	protected override ILevelScript UzmiLevelScript ()
	{
		// as yields null when no Level09 component is found, and each forwarding member below then
		// throws on use.
		level09Script = GetComponent("Level09") as Level09;
		return level09Script;
	}

	protected override bool hintUToku { set { level09Script.hintUToku = value; } }
	protected override bool watchOutJeAktiviran { get { return level09Script.watchOutJeAktiviran; } set { level09Script.watchOutJeAktiviran = value; } }
	protected override int currentPlayerPreostaloVreme { get { return level09Script.currentPlayerPreostaloVreme; } }
	protected override int currentPlayerTimedRelaxedMode { get { return level09Script.currentPlayerTimedRelaxedMode; } }
	/// <summary>
	/// Any one of the found-item, points or score animations running makes this true.
	/// </summary>
	protected override bool animiranjeNadjenogPredmetaIliPoena { get { return level09Script.animiranjeNadjenogPredmeta || level09Script.animiranjePoena || level09Script.animiranjeScore; } }
	protected override bool zumiranjeUkljuceno { get { return level09Script.zumiranjeUkljuceno; } }
	protected override bool zumiranjeUkljucenoSkrivenaLokacija { get { return level09Script.zumiranjeUkljucenoSkrivenaLokacija; } }
	protected override bool skrivenaPozadinaAktivna { set { level09Script.skrivenaPozadinaAktivna = value; } }

	protected override void ProslediStringoveIzGameManager ()
	{
		level09Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		level09Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		level09Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
