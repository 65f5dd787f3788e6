using UnityEngine;

/// <summary>
/// Drives MiniGame06: the player clicks the picture's tiles to turn each by 90 degrees until all
/// stand upright. Then every tile's points rise and count into the score, and the round-finished
/// dialog follows. The dialogs and the return to the map are MiniGameManagerScript's.
/// </summary>
public class MiniGame06ManagerScript : MiniGameManagerScript
{
	public MiniGame06 miniGame06Script;

	private const int BROJ_ELEMENATA = 28;

	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ANIMACIJA_POENA = 110161;

	protected override IMiniGame UzmiMiniGameScript ()
	{
		miniGame06Script = GetComponent("MiniGame06") as MiniGame06;
		return miniGame06Script;
	}

	protected override void ObradiStanjeMiniIgre ()
	{
		switch (stanjeIgreGameManager)
		{
			case STANJE_IGRE_MANAGER_MINI_GAME:
				if (!miniGame06Script.ObjasnjenoUputstvoZaPrviNivo(indexAktivnogIgraca))
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO;
				}

				miniGame06Script.SmanjujVreme ();
				miniGame06Script.AnimirajScore ();

				if(!miniGame06Script.LevelCompleted ())
				{
					ProveriPreostaloVreme (miniGame06Script.currentPlayerPreostaloVreme, miniGame06Script.currentPlayerTimedRelaxedMode, miniGame06Script.watchOutJeAktiviran);
				}

				MouseOverUIgri ();

				int kliknutoDugme = KliknutoUIgri ();

				// Kliknuta plocica se okrece za 90 stepeni; kada su sve uspravne, slika je slozena.
				if (kliknutoDugme >= 0 && kliknutoDugme < BROJ_ELEMENATA)
				{
					miniGame06Script.ZarotirajElementZa90Stepeni (kliknutoDugme);

					if (miniGame06Script.LevelCompleted ())
					{
						miniGame06Script.MouseNotOver ();
						miniGame06Script.InicirajPrikazPoenaIScore ();
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ANIMACIJA_POENA;
					}
				}

				ObradiSkipILeaveDugme (kliknutoDugme);
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ANIMACIJA_POENA:
				miniGame06Script.AnimirajPoene ();
				miniGame06Script.AnimirajScore ();

				if (!miniGame06Script.animiranjePoena && !miniGame06Script.animiranjeScore)
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED;
				}
				break;

			default:
				break;
		}
	}

	protected override void PostaviWatchOutJeAktiviran (bool aktiviran)
	{
		miniGame06Script.watchOutJeAktiviran = aktiviran;
	}

	public override void UzmiPodatkeIzGameManager()
	{
		base.UzmiPodatkeIzGameManager ();

		for (int i = 0; i < MAX_BROJ_REDOVA_MENIJA; i++) 
		{
			stringoviZaObjasnjenjePrviNivo[i] = GameManager.stringoviZaObjasnjenjeMiniGame06PrviNivo[i];
		}

		miniGame06Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		miniGame06Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		miniGame06Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
