using UnityEngine;

/// <summary>
/// Drives MiniGame03 (map levels 6, 18, 30 ... 114): the player clicks a group of two or more
/// like objects; the group goes with the wooden tiles under it and the objects above fall in its
/// place. A click on a lone object is a wrong click. When every wooden tile is gone the round is
/// finished. Besides the first-level explanation, the class explains its power elements (when one
/// first shows) and the wrong click (when first made), each once per player. The dialogs and the
/// return to the map are MiniGameManagerScript's.
/// </summary>
public class MiniGame03ManagerScript : MiniGameManagerScript
{
	public MiniGame03 miniGame03Script;

	public string[] stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi = new string[MAX_BROJ_REDOVA_MENIJA];
	public string[] stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick = new string[MAX_BROJ_REDOVA_MENIJA];

	private const int BROJ_ELEMENATA = 84;

	// Objasnjenja power elementa i pogresnog klika dele dijalog objasnjenja prvog nivoa; njegovo
	// zatvaranje (110993) je zajednicko.
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_POWER_ELEMENT = 110994;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_WRONG_CLICK = 110995;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_POWER_ELEMENT_ILI_WRONG_CLICK_FADE_IN = 110996;
	private const int STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_POWER_ELEMENT_ILI_WRONG_CLICK_SA_MENIJA = 110997;

	// Koje objasnjenje je otvoreno: true power element, false pogresan klik.
	private bool objasnjenjePowerElement;

	protected override IMiniGame UzmiMiniGameScript ()
	{
		miniGame03Script = GetComponent("MiniGame03") as MiniGame03;
		return miniGame03Script;
	}

	protected override void ObradiStanjeMiniIgre ()
	{
		switch (stanjeIgreGameManager)
		{
			case STANJE_IGRE_MANAGER_MINI_GAME:
				if (miniGame03Script.LevelCompleted () && !miniGame03Script.animiranjePoena && !miniGame03Script.animiranjeScore)
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED;
				}

				if (!miniGame03Script.ObjasnjenoUputstvoZaPrviNivo(indexAktivnogIgraca))
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO;
				}
				else if (miniGame03Script.ElementiMiruju () && miniGame03Script.PostojiPowerElement () && !miniGame03Script.ObjasnjenoUputstvoZaPrviNivoPowerElement(indexAktivnogIgraca))
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_POWER_ELEMENT;
				}

				miniGame03Script.SmanjujVreme ();
				miniGame03Script.AnimirajElemente ();
				miniGame03Script.AnimirajKlikUPrazno ();
				miniGame03Script.AnimirajPoene ();
				miniGame03Script.AnimirajScore ();

				if(!miniGame03Script.LevelCompleted ())
				{
					ProveriPreostaloVreme (miniGame03Script.currentPlayerPreostaloVreme, miniGame03Script.currentPlayerTimedRelaxedMode, miniGame03Script.watchOutJeAktiviran);
				}

				MouseOverUIgri ();

				int kliknutoDugme = KliknutoUIgri ();

				// Kliknuta grupa nestaje; usamljen element je pogresan klik.
				if (kliknutoDugme >= 0 && kliknutoDugme < BROJ_ELEMENATA)
				{
					if (!miniGame03Script.PritisnutElement (kliknutoDugme) && !miniGame03Script.ObjasnjenoUputstvoZaPrviNivoWrongClick(indexAktivnogIgraca))
					{
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_WRONG_CLICK;
					}
				}

				ObradiSkipILeaveDugme (kliknutoDugme);
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_POWER_ELEMENT:
				objasnjenjePowerElement = true;
				miniGame03Script.SetTimeOfAnimationObjasnjenjePrviNivoToZero();
				miniGame03Script.ZatamniObjasnjenjePrviNivo();
				miniGame03Script.AktivirajObjasnjenjePrviNivoPowerElement(stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi, 60, 48);
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_POWER_ELEMENT_ILI_WRONG_CLICK_FADE_IN;
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_WRONG_CLICK:
				objasnjenjePowerElement = false;
				miniGame03Script.SetTimeOfAnimationObjasnjenjePrviNivoToZero();
				miniGame03Script.ZatamniObjasnjenjePrviNivo();
				miniGame03Script.AktivirajObjasnjenjePrviNivoWrongClick(stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick, 60, 48);
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_POWER_ELEMENT_ILI_WRONG_CLICK_FADE_IN;
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_POWER_ELEMENT_ILI_WRONG_CLICK_FADE_IN:
				if(miniGame03Script.LevelFadeInObjasnjenjePrviNivo (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_POWER_ELEMENT_ILI_WRONG_CLICK_SA_MENIJA;
				}
				break;

			case STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_POWER_ELEMENT_ILI_WRONG_CLICK_SA_MENIJA:
				switch (DugmeDijaloga (miniGame03Script.MouseOverObjasnjenjePrviNivo, miniGame03Script.MouseNotOverObjasnjenjePrviNivo, miniGame03Script.PritisnutoDugmeObjasnjenjePrviNivo)) 
				{
					// Ok: u fajlu se belezi da je ovo objasnjenje vidjeno.
					case 1:
						miniGame03Script.SetTimeOfAnimationObjasnjenjePrviNivoToZero();
						if (objasnjenjePowerElement)
							miniGame03Script.PostaviUFajluDaJeObjasnjenPrviNivoPowerElement(indexAktivnogIgraca);
						else
							miniGame03Script.PostaviUFajluDaJeObjasnjenPrviNivoWrongClick(indexAktivnogIgraca);
						stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_OUT;
						break;
				}
				break;

			default:
				break;
		}
	}

	protected override void PostaviWatchOutJeAktiviran (bool aktiviran)
	{
		miniGame03Script.watchOutJeAktiviran = aktiviran;
	}

	public override void UzmiPodatkeIzGameManager()
	{
		base.UzmiPodatkeIzGameManager ();

		for (int i = 0; i < MAX_BROJ_REDOVA_MENIJA; i++) 
		{
			stringoviZaObjasnjenjePrviNivo[i] = GameManager.stringoviZaObjasnjenjeMiniGame03PrviNivo[i];
			stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi[i] = GameManager.stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi[i];
			stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick[i] = GameManager.stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick[i];
		}

		miniGame03Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		miniGame03Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		miniGame03Script.stringRELAXED = GameManager.stringRELAXED;
	}
}
