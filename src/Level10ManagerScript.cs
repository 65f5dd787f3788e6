/*
 * Binds the shared level manager to the Level10 component: every overridden property forwards its
 * get or set to a field of that script. ProslediStringoveIzGameManager copies three GameManager
 * strings into it. AzurirajDodatnaStanja is left to the base class.
 */
using UnityEngine;

public class Level10ManagerScript : LevelManagerScript
{
	public Level10 level10Script;

	protected override ILevelScript UzmiLevelScript ()
	{
		// A missing Level10 component leaves level10Script null, and each forwarding member then
		// throws on use.
		level10Script = GetComponent("Level10") as Level10;
		return level10Script;
	}

	/// <summary>
	/// Write-only: the manager sets the hint flag in Level10 but cannot read it back through here.
	/// </summary>
	protected override bool hintUToku { set { level10Script.hintUToku = value; } }
	protected override bool watchOutJeAktiviran { get { return level10Script.watchOutJeAktiviran; } set { level10Script.watchOutJeAktiviran = value; } }
	protected override int currentPlayerPreostaloVreme { get { return level10Script.currentPlayerPreostaloVreme; } }
	protected override int currentPlayerTimedRelaxedMode { get { return level10Script.currentPlayerTimedRelaxedMode; } }
	protected override bool animiranjeNadjenogPredmetaIliPoena { get { return level10Script.animiranjeNadjenogPredmeta || level10Script.animiranjePoena || level10Script.animiranjeScore; } }
	protected override bool zumiranjeUkljuceno { get { return level10Script.zumiranjeUkljuceno; } }
	protected override bool zumiranjeUkljucenoSkrivenaLokacija { get { return level10Script.zumiranjeUkljucenoSkrivenaLokacija; } }
	protected override bool skrivenaPozadinaAktivna { set { level10Script.skrivenaPozadinaAktivna = value; } }

	protected override void ProslediStringoveIzGameManager ()
	{
		level10Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		level10Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		level10Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
