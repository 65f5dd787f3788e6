/*
 * Binds the shared level manager to the Level14 component: every overridden property forwards its
 * get or set to a field of that script. ProslediStringoveIzGameManager copies three GameManager
 * strings into it. With no AzurirajDodatnaStanja override, the base class's version applies.
 */
using UnityEngine;

public class Level14ManagerScript : LevelManagerScript
{
	public Level14 level14Script;

	protected override ILevelScript UzmiLevelScript ()
	{
		// A missing Level14 component leaves level14Script null, and every forwarding member then
		// throws when used.
		level14Script = GetComponent("Level14") as Level14;
		return level14Script;
	}

	protected override bool hintUToku { set { level14Script.hintUToku = value; } }
	protected override bool watchOutJeAktiviran { get { return level14Script.watchOutJeAktiviran; } set { level14Script.watchOutJeAktiviran = value; } }
	protected override int currentPlayerPreostaloVreme { get { return level14Script.currentPlayerPreostaloVreme; } }
	protected override int currentPlayerTimedRelaxedMode { get { return level14Script.currentPlayerTimedRelaxedMode; } }
	protected override bool animiranjeNadjenogPredmetaIliPoena { get { return level14Script.animiranjeNadjenogPredmeta || level14Script.animiranjePoena || level14Script.animiranjeScore; } }
	protected override bool zumiranjeUkljuceno { get { return level14Script.zumiranjeUkljuceno; } }
	protected override bool zumiranjeUkljucenoSkrivenaLokacija { get { return level14Script.zumiranjeUkljucenoSkrivenaLokacija; } }
	/// <summary>
	/// Write-only; the value is stored only in Level14's field, and nothing is kept here.
	/// </summary>
	protected override bool skrivenaPozadinaAktivna { set { level14Script.skrivenaPozadinaAktivna = value; } }

	protected override void ProslediStringoveIzGameManager ()
	{
		level14Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		level14Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		level14Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
