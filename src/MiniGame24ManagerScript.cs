/*
 * Binds the MiniGame24 component to the shared sequence-finding manager: UzmiMiniGameScript hands
 * it over, and each abstract member of the base forwards to MiniGame24's own field or method.
 */
using UnityEngine;

/// <summary>
/// Drives MiniGame24 (map levels 56, 68, 80 ... 116): the player finds the listed sequences of elements in
/// the matrix by circling them with the mouse. The mechanic is MiniGameTrazenjeNizovaManagerScript's,
/// the dialogs MiniGameManagerScript's.
/// </summary>
public class MiniGame24ManagerScript : MiniGameTrazenjeNizovaManagerScript
{
	public MiniGame24 miniGame24Script;

	protected override IMiniGame UzmiMiniGameScript ()
	{
		// Looks the component up by type name on the same GameObject; without it the as cast gives
		// null, and every member below would then use a null reference.
		miniGame24Script = GetComponent("MiniGame24") as MiniGame24;
		return miniGame24Script;
	}

	/// <summary>
	/// Runs the base copy first, then passes three localized strings to MiniGame24. It uses
	/// miniGame24Script, so UzmiMiniGameScript must already have set it.
	/// </summary>
	public override void UzmiPodatkeIzGameManager()
	{
		base.UzmiPodatkeIzGameManager ();

		miniGame24Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		miniGame24Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		miniGame24Script.stringRELAXED = GameManager.stringRELAXED;
	}

	protected override bool AnimiranjePoena { get { return miniGame24Script.animiranjePoena; } }
	protected override bool AnimiranjeScore { get { return miniGame24Script.animiranjeScore; } }
	protected override int PreostaloVreme { get { return miniGame24Script.currentPlayerPreostaloVreme; } }
	protected override int TimedRelaxedMode { get { return miniGame24Script.currentPlayerTimedRelaxedMode; } }
	/// <summary>
	/// The only property with a setter, so the base's PostaviWatchOutJeAktiviran can write the flag
	/// back into MiniGame24.
	/// </summary>
	protected override bool WatchOutJeAktiviran { get { return miniGame24Script.watchOutJeAktiviran; } set { miniGame24Script.watchOutJeAktiviran = value; } }

	protected override bool AzurirajIznadKogElementaJePritisnutoDugme(int index, GameObject pogodjeniObjekat)
	{
		return miniGame24Script.AzurirajIznadKogElementaJePritisnutoDugme(index, pogodjeniObjekat);
	}

	protected override void PronadjiDrugiAktivniElement(int index, GameObject pogodjeniObjekat)
	{
		miniGame24Script.PronadjiDrugiAktivniElement(index, pogodjeniObjekat);
	}

	protected override void NacrtajZaokruzivanje()
	{
		miniGame24Script.NacrtajZaokruzivanje();
	}

	protected override void AzurirajDaJeOtpustenoDugme()
	{
		miniGame24Script.AzurirajDaJeOtpustenoDugme();
	}
}
