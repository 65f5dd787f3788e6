using UnityEngine;

/// <summary>
/// Drives MiniGame04 (map levels 8 and 20): the player finds the listed sequences of elements in
/// the matrix by circling them with the mouse; the first level is explained once per player. The
/// mechanic is MiniGameTrazenjeNizovaManagerScript's, the dialogs MiniGameManagerScript's.
/// </summary>
public class MiniGame04ManagerScript : MiniGameTrazenjeNizovaManagerScript
{
	public MiniGame04 miniGame04Script;

	protected override IMiniGame UzmiMiniGameScript ()
	{
		miniGame04Script = GetComponent("MiniGame04") as MiniGame04;
		return miniGame04Script;
	}

	public override void UzmiPodatkeIzGameManager()
	{
		base.UzmiPodatkeIzGameManager ();

		miniGame04Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		miniGame04Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		miniGame04Script.stringRELAXED = GameManager.stringRELAXED;

		for (int i = 0; i < MAX_BROJ_REDOVA_MENIJA; i++) 
		{
			stringoviZaObjasnjenjePrviNivo[i] = GameManager.stringoviZaObjasnjenjeMiniGame04PrviNivo[i];
		}
	}

	protected override bool AnimiranjePoena { get { return miniGame04Script.animiranjePoena; } }
	protected override bool AnimiranjeScore { get { return miniGame04Script.animiranjeScore; } }
	protected override int PreostaloVreme { get { return miniGame04Script.currentPlayerPreostaloVreme; } }
	protected override int TimedRelaxedMode { get { return miniGame04Script.currentPlayerTimedRelaxedMode; } }
	protected override bool WatchOutJeAktiviran { get { return miniGame04Script.watchOutJeAktiviran; } set { miniGame04Script.watchOutJeAktiviran = value; } }

	protected override bool AzurirajIznadKogElementaJePritisnutoDugme(int index, GameObject pogodjeniObjekat)
	{
		return miniGame04Script.AzurirajIznadKogElementaJePritisnutoDugme(index, pogodjeniObjekat);
	}

	protected override void PronadjiDrugiAktivniElement(int index, GameObject pogodjeniObjekat)
	{
		miniGame04Script.PronadjiDrugiAktivniElement(index, pogodjeniObjekat);
	}

	protected override void NacrtajZaokruzivanje()
	{
		miniGame04Script.NacrtajZaokruzivanje();
	}

	protected override void AzurirajDaJeOtpustenoDugme()
	{
		miniGame04Script.AzurirajDaJeOtpustenoDugme();
	}
}
