/*
 * Binds the shared level manager to the Level04 component: each overridden property passes its get
 * or set to a field of that script. ProslediStringoveIzGameManager copies three GameManager
 * strings into it. With no AzurirajDodatnaStanja override, the base class's version applies.
 */
using UnityEngine;

public class Level04ManagerScript : LevelManagerScript
{
	public Level04 level04Script;

	protected override ILevelScript UzmiLevelScript ()
	{
		// The override fills the level04Script field that every forwarding member below reads; if
		// no Level04 component exists, that field stays null.
		level04Script = GetComponent("Level04") as Level04;
		return level04Script;
	}

	/// <summary>
	/// This property is write-only, so the manager can only set the hint flag, never read it back
	/// here.
	/// </summary>
	protected override bool hintUToku { set { level04Script.hintUToku = value; } }
	protected override bool watchOutJeAktiviran { get { return level04Script.watchOutJeAktiviran; } set { level04Script.watchOutJeAktiviran = value; } }
	protected override int currentPlayerPreostaloVreme { get { return level04Script.currentPlayerPreostaloVreme; } }
	protected override int currentPlayerTimedRelaxedMode { get { return level04Script.currentPlayerTimedRelaxedMode; } }
	protected override bool animiranjeNadjenogPredmetaIliPoena { get { return level04Script.animiranjeNadjenogPredmeta || level04Script.animiranjePoena || level04Script.animiranjeScore; } }
	protected override bool zumiranjeUkljuceno { get { return level04Script.zumiranjeUkljuceno; } }
	protected override bool zumiranjeUkljucenoSkrivenaLokacija { get { return level04Script.zumiranjeUkljucenoSkrivenaLokacija; } }
	protected override bool skrivenaPozadinaAktivna { set { level04Script.skrivenaPozadinaAktivna = value; } }

	protected override void ProslediStringoveIzGameManager ()
	{
		level04Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		level04Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		level04Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
