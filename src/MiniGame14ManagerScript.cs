/*
 * Adapts the shared sequence-search manager to MiniGame14. It hands the base class the MiniGame14
 * component on the same GameObject, and every property and hook below reads or calls that
 * component.
 */
using UnityEngine;

/// <summary>
/// Drives MiniGame14 (map levels 32 and 44): the player finds the listed sequences of elements in
/// the matrix by circling them with the mouse. The mechanic is MiniGameTrazenjeNizovaManagerScript's,
/// the dialogs MiniGameManagerScript's.
/// </summary>
public class MiniGame14ManagerScript : MiniGameTrazenjeNizovaManagerScript
{
	public MiniGame14 miniGame14Script;

	protected override IMiniGame UzmiMiniGameScript ()
	{
		// GetComponent by type name returns null when this GameObject has no MiniGame14. Every
		// member below dereferences the miniGame14Script field that this call sets, and the call
		// overwrites whatever the public field held before.
		miniGame14Script = GetComponent("MiniGame14") as MiniGame14;
		return miniGame14Script;
	}

	public override void UzmiPodatkeIzGameManager()
	{
		base.UzmiPodatkeIzGameManager ();

		// The base part runs first. The strings are then copied onto the MiniGame14 instance,
		// where stringZaLokalizacijuHiljada is the separator placed between the thousands and the
		// last three digits of a score.
		miniGame14Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		miniGame14Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		miniGame14Script.stringRELAXED = GameManager.stringRELAXED;
	}

	protected override bool AnimiranjePoena { get { return miniGame14Script.animiranjePoena; } }
	protected override bool AnimiranjeScore { get { return miniGame14Script.animiranjeScore; } }
	protected override int PreostaloVreme { get { return miniGame14Script.currentPlayerPreostaloVreme; } }
	protected override int TimedRelaxedMode { get { return miniGame14Script.currentPlayerTimedRelaxedMode; } }
	/// <summary>
	/// This is the only property with a setter, so the base class can write the warning flag
	/// straight into the MiniGame14 instance.
	/// </summary>
	protected override bool WatchOutJeAktiviran { get { return miniGame14Script.watchOutJeAktiviran; } set { miniGame14Script.watchOutJeAktiviran = value; } }

	protected override bool AzurirajIznadKogElementaJePritisnutoDugme(int index, GameObject pogodjeniObjekat)
	{
		return miniGame14Script.AzurirajIznadKogElementaJePritisnutoDugme(index, pogodjeniObjekat);
	}

	protected override void PronadjiDrugiAktivniElement(int index, GameObject pogodjeniObjekat)
	{
		miniGame14Script.PronadjiDrugiAktivniElement(index, pogodjeniObjekat);
	}

	protected override void NacrtajZaokruzivanje()
	{
		miniGame14Script.NacrtajZaokruzivanje();
	}

	protected override void AzurirajDaJeOtpustenoDugme()
	{
		miniGame14Script.AzurirajDaJeOtpustenoDugme();
	}
}
