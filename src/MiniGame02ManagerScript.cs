using UnityEngine;

/// <summary>
/// Drives MiniGame02, the puzzle: the player drags a piece with the mouse and drops it; dropped
/// near its place it snaps in and counts 100 points, elsewhere it stays where it fell, and a
/// placed piece no longer moves. When every piece is placed the round-finished dialog follows.
/// The dialogs and the return to the map are MiniGameManagerScript's.
/// </summary>
public class MiniGame02ManagerScript : MiniGameManagerScript
{
	public MiniGame02 miniGame02Script;

	protected override IMiniGame UzmiMiniGameScript ()
	{
		miniGame02Script = GetComponent("MiniGame02") as MiniGame02;
		return miniGame02Script;
	}

	protected override void ObradiStanjeMiniIgre ()
	{
		switch (stanjeIgreGameManager)
		{
			case STANJE_IGRE_MANAGER_MINI_GAME:
				if (miniGame02Script.LevelCompleted () && !miniGame02Script.animiranjePoena && !miniGame02Script.animiranjeScore)
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED;
				}

				if (!miniGame02Script.ObjasnjenoUputstvoZaPrviNivo(indexAktivnogIgraca))
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO;
				}

				miniGame02Script.SmanjujVreme ();
				miniGame02Script.PomerajAktivniElement ();
				miniGame02Script.AnimirajPoene ();
				miniGame02Script.AnimirajScore ();

				if(!miniGame02Script.LevelCompleted ())
				{
					ProveriPreostaloVreme (miniGame02Script.currentPlayerPreostaloVreme, miniGame02Script.currentPlayerTimedRelaxedMode, miniGame02Script.watchOutJeAktiviran);
				}

				MouseOverUIgri ();

				int kliknutoDugme = -100;

				// Pritisak na deo slagalice ga hvata (najgornji od onih ispod kursora).
				if (Input.GetMouseButtonDown(0) && !PritisnutoUIgri (miniGame02Script.AzurirajIznadKojihElemenataJePritisnutoDugme))
					miniGame02Script.NadjiAktivniElement();

				// Otpusten deo ostaje gde je pao, ili legne na svoje mesto ako je dovoljno blizu.
				if (Input.GetMouseButtonUp(0))
					kliknutoDugme = OtpustenoUIgri (miniGame02Script.AzurirajDaJeOtpustenoDugme);

				ObradiSkipILeaveDugme (kliknutoDugme);
				break;

			default:
				break;
		}
	}

	protected override void PostaviWatchOutJeAktiviran (bool aktiviran)
	{
		miniGame02Script.watchOutJeAktiviran = aktiviran;
	}

	public override void UzmiPodatkeIzGameManager()
	{
		base.UzmiPodatkeIzGameManager ();

		for (int i = 0; i < MAX_BROJ_REDOVA_MENIJA; i++) 
		{
			stringoviZaObjasnjenjePrviNivo[i] = GameManager.stringoviZaObjasnjenjeMiniGame02PrviNivo[i];
		}

		miniGame02Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		miniGame02Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		miniGame02Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
