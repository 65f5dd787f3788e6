using UnityEngine;

/// <summary>
/// The mechanic of the mini games in which the player finds sequences of elements in a matrix
/// (MiniGame04, MiniGame14, MiniGame24): a press on an element starts the circle, dragging draws
/// it to the element under the cursor, and the release checks it against the listed sequences.
/// The dialogs and the return to the map are MiniGameManagerScript's; each manager below binds
/// its own class.
/// </summary>
public abstract class MiniGameTrazenjeNizovaManagerScript : MiniGameManagerScript
{
	protected override void ObradiStanjeMiniIgre ()
	{
		switch (stanjeIgreGameManager)
		{
			// As in MiniGame05ManagerScript, the checks below may each set a new state in the same
			// frame; the last one wins.
			case STANJE_IGRE_MANAGER_MINI_GAME:
				if (miniGameScript.LevelCompleted () && !AnimiranjePoena && !AnimiranjeScore)
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_COMPLETED;
				}

				if (objasnjenjePrviNivoScript != null && !objasnjenjePrviNivoScript.ObjasnjenoUputstvoZaPrviNivo(indexAktivnogIgraca))
				{
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_MINI_GAME_LEVEL_OBJASNJENJE_PRVI_NIVO;
				}

				miniGameScript.SmanjujVreme ();
				miniGameScript.AnimirajPoene ();
				miniGameScript.AnimirajScore ();

				if(!miniGameScript.LevelCompleted ())
				{
					ProveriPreostaloVreme (PreostaloVreme, TimedRelaxedMode, WatchOutJeAktiviran);
				}

				MouseOverUIgri ();

				int kliknutoDugme = -100;

				// Pritisak na element matrice postaje prvi element niza koji se zaokruzuje.
				if (Input.GetMouseButtonDown(0))
					PritisnutoUIgri (AzurirajIznadKogElementaJePritisnutoDugme);

				// Dok je dugme pritisnuto, element ispod kursora je drugi kraj niza i zaokruzivanje
				// ga prati.
				if (Input.GetMouseButton(0))
				{
					hits = Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

					for (int i = 0; i < hits.Length; i++) 
					{
						PronadjiDrugiAktivniElement(i, hits[i].collider.gameObject);
					}

					NacrtajZaokruzivanje();
				}

				// Otpusteno dugme: zaokruzeni niz se uporedjuje sa trazenim nizovima.
				if (Input.GetMouseButtonUp(0))
					kliknutoDugme = OtpustenoUIgri (AzurirajDaJeOtpustenoDugme);

				ObradiSkipILeaveDugme (kliknutoDugme);
				break;

			default:
				break;
		}
	}

	protected override void PostaviWatchOutJeAktiviran (bool aktiviran)
	{
		WatchOutJeAktiviran = aktiviran;
	}

	// Clanovi klase mini igre van IMiniGame; svaki manager ih prosledjuje svojoj klasi.
	protected abstract bool AnimiranjePoena { get; }
	protected abstract bool AnimiranjeScore { get; }
	protected abstract int PreostaloVreme { get; }
	protected abstract int TimedRelaxedMode { get; }
	protected abstract bool WatchOutJeAktiviran { get; set; }

	protected abstract bool AzurirajIznadKogElementaJePritisnutoDugme(int index, GameObject pogodjeniObjekat);
	protected abstract void PronadjiDrugiAktivniElement(int index, GameObject pogodjeniObjekat);
	protected abstract void NacrtajZaokruzivanje();
	protected abstract void AzurirajDaJeOtpustenoDugme();
}
