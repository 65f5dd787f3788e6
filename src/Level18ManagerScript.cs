/*
 * Supplies LevelManagerScript with the Level18 component and exposes that component's fields
 * through the abstract properties. The base class therefore drives timing, zoom, hints and the
 * hidden location of level 18 without knowing its concrete type.
 */
using UnityEngine;

public class Level18ManagerScript : LevelManagerScript
{
	public Level18 level18Script;

	protected override ILevelScript UzmiLevelScript ()
	{
		level18Script = GetComponent("Level18") as Level18;
		return level18Script;
	}

	protected override bool hintUToku { set { level18Script.hintUToku = value; } }
	protected override bool watchOutJeAktiviran { get { return level18Script.watchOutJeAktiviran; } set { level18Script.watchOutJeAktiviran = value; } }
	protected override int currentPlayerPreostaloVreme { get { return level18Script.currentPlayerPreostaloVreme; } }
	protected override int currentPlayerTimedRelaxedMode { get { return level18Script.currentPlayerTimedRelaxedMode; } }
	protected override bool animiranjeNadjenogPredmetaIliPoena { get { return level18Script.animiranjeNadjenogPredmeta || level18Script.animiranjePoena || level18Script.animiranjeScore; } }
	protected override bool zumiranjeUkljuceno { get { return level18Script.zumiranjeUkljuceno; } }
	protected override bool zumiranjeUkljucenoSkrivenaLokacija { get { return level18Script.zumiranjeUkljucenoSkrivenaLokacija; } }
	protected override bool skrivenaPozadinaAktivna { set { level18Script.skrivenaPozadinaAktivna = value; } }

	protected override void ProslediStringoveIzGameManager ()
	{
		// This runs at the end of UzmiPodatkeIzGameManager, in the first INIT frame. The three
		// strings therefore reach Level18 before PokreniLevel fades the level in.
		level18Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		level18Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		level18Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
