using UnityEngine;

/// <summary>
/// Drives MiniGame01: the player clicks the path's pieces to turn them until the path joins one
/// end to the other; a stone does not turn. When the path is found, stars run along it and its
/// points count into the score, then the round-finished dialog follows. The dialogs and the return
/// to the map are MiniGameManagerScript's.
/// </summary>
public class MiniGame01ManagerScript : MiniGameManagerScript
{
	public MiniGame01 miniGame01Script;

	// Prvi i poslednji element kojim igrac moze da okrece (0..2 i 53..55 su krajevi puta).
	private const int PRVI_ELEMENT_KOJI_SE_OKRECE = 3;
	private const int POSLEDNJI_ELEMENT_KOJI_SE_OKRECE = 52;

	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_POCETAK_ANIMACIJE_POENA = 110160;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ANIMACIJA_POENA = 110161;

	private bool zavrsenaAnimacijaZvezdica;

	protected override IMiniGame UzmiMiniGameScript ()
	{
		miniGame01Script = GetComponent("MiniGame01") as MiniGame01;
		return miniGame01Script;
	}

	protected override void ObradiStanjeMiniIgre ()
	{
		switch (stanjeIgreGameManager)
		{
			case STANJE_IGRE_MANAGER_MINI_GAME:
				if (!miniGame01Script.ObjasnjenoUputstvoZaPrviNivo(indexAktivnogIgraca))
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO;
				}

				miniGame01Script.SmanjujVreme ();
				miniGame01Script.AnimirajScore ();

				if(!miniGame01Script.LevelCompleted ())
				{
					ProveriPreostaloVreme (miniGame01Script.currentPlayerPreostaloVreme, miniGame01Script.currentPlayerTimedRelaxedMode, miniGame01Script.watchOutJeAktiviran);
				}

				MouseOverUIgri ();

				int kliknutoDugme = KliknutoUIgri ();

				// Kliknut element se okrece; kada put spoji oba kraja, nivo je resen.
				if (kliknutoDugme >= PRVI_ELEMENT_KOJI_SE_OKRECE && kliknutoDugme <= POSLEDNJI_ELEMENT_KOJI_SE_OKRECE)
				{
					miniGame01Script.PreurediElementKojiJePritisnut (kliknutoDugme);

					if (miniGame01Script.PrikaziElemente ())
					{
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_POCETAK_ANIMACIJE_POENA;
					}
				}

				ObradiSkipILeaveDugme (kliknutoDugme);
				break;

			// Zvezdice se postavljaju duz nadjenog puta, a poeni idu u score.
			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_POCETAK_ANIMACIJE_POENA:
				miniGame01Script.MouseNotOver ();
				miniGame01Script.IzracunajPocetnePozicijePoenaResenNivo ();
				miniGame01Script.SetDataForAnimationZvezdiceResenNivo ();
				miniGame01Script.PostaviParametreZaPocetakAnimacijePoena ();
				zavrsenaAnimacijaZvezdica = false;
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ANIMACIJA_POENA;
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_ANIMACIJA_POENA:
				if (!zavrsenaAnimacijaZvezdica)
				{
					zavrsenaAnimacijaZvezdica = miniGame01Script.AnimirajZvezdiceResenNivo ();
				}

				miniGame01Script.AnimirajPoene ();
				miniGame01Script.AnimirajScore ();

				if (zavrsenaAnimacijaZvezdica && !miniGame01Script.animiranjePoena && !miniGame01Script.animiranjeScore)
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
		miniGame01Script.watchOutJeAktiviran = aktiviran;
	}

	public override void UzmiPodatkeIzGameManager()
	{
		base.UzmiPodatkeIzGameManager ();

		for (int i = 0; i < MAX_BROJ_REDOVA_MENIJA; i++) 
		{
			stringoviZaObjasnjenjePrviNivo[i] = GameManager.stringoviZaObjasnjenjeMiniGame01PrviNivo[i];
		}

		miniGame01Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		miniGame01Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		miniGame01Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
