/*
 * Binds the shared level manager to the Level01 component: the overridden properties forward reads
 * and writes to that script, and three GameManager strings are copied into it. On top of that, it
 * runs a first-level explanation dialog through extra values of stanjeIgreGameManager. The dialog
 * is set up, then faded in, and then held while its arrow animates until the dialog button returns
 * 1. That click records the explanation in the active player's file. The dialog then fades out,
 * and play resumes at stanjeIgranja.
 */
using UnityEngine;

/// <summary>
/// Level01 jos jednom po igracu objasnjava kako se igra (ObjasnjenoUputstvoZaPrviNivo).
/// </summary>
public class Level01ManagerScript : LevelManagerScript
{
	public Level01 level01Script;

	/// <summary>
	/// The dialog's later steps; stanjeIgreGameManager moves through them in the order 100991,
	/// 100992, 100993.
	/// </summary>
	private const int STANJE_IGRE_MANAGER_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_IN = 100991;
	private const int STANJE_IGRE_MANAGER_LEVEL_OBJASNJENJE_PRVI_NIVO_SA_MENIJA = 100992;
	private const int STANJE_IGRE_MANAGER_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_OUT = 100993;

	protected override ILevelScript UzmiLevelScript ()
	{
		// as yields null when no Level01 component is found; every member below dereferences
		// level01Script and would then throw.
		level01Script = GetComponent("Level01") as Level01;
		return level01Script;
	}

	protected override bool hintUToku { set { level01Script.hintUToku = value; } }
	protected override bool watchOutJeAktiviran { get { return level01Script.watchOutJeAktiviran; } set { level01Script.watchOutJeAktiviran = value; } }
	protected override int currentPlayerPreostaloVreme { get { return level01Script.currentPlayerPreostaloVreme; } }
	protected override int currentPlayerTimedRelaxedMode { get { return level01Script.currentPlayerTimedRelaxedMode; } }
	/// <summary>
	/// True while any one of the three animations runs; a found-item animation alone is enough.
	/// </summary>
	protected override bool animiranjeNadjenogPredmetaIliPoena { get { return level01Script.animiranjeNadjenogPredmeta || level01Script.animiranjePoena || level01Script.animiranjeScore; } }
	protected override bool zumiranjeUkljuceno { get { return level01Script.zumiranjeUkljuceno; } }
	protected override bool zumiranjeUkljucenoSkrivenaLokacija { get { return level01Script.zumiranjeUkljucenoSkrivenaLokacija; } }
	protected override bool skrivenaPozadinaAktivna { set { level01Script.skrivenaPozadinaAktivna = value; } }

	protected override void ProslediStringoveIzGameManager ()
	{
		level01Script.stringZaLokalizacijuHiljada = GameManager.stringZaLokalizacijuHiljada;
		level01Script.stringTimeDveTacke = GameManager.stringTimeDveTacke;
		level01Script.stringRELAXED = GameManager.stringRELAXED;
	}

	protected override bool ObjasnjenoUputstvoZaPrviNivo ()
	{
		return level01Script.ObjasnjenoUputstvoZaPrviNivo(indexAktivnogIgraca);
	}

	protected override void AzurirajDodatnaStanja ()
	{
		// Any state not listed here passes through with no action.
		switch (stanjeIgreGameManager)
		{
			case STANJE_IGRE_MANAGER_LEVEL_OBJASNJENJE_PRVI_NIVO:
				// Both animation times are reset before activation, so the fade-in starts from
				// zero.
				level01Script.SetTimeOfAnimationObjasnjenjePrviNivoToZero();
				level01Script.SetTimeOfAnimationStrelicaObjasnjenjePrviNivoToZero();
				level01Script.ZatamniObjasnjenjePrviNivo();
				level01Script.AktivirajObjasnjenjePrviNivo(stringoviZaObjasnjenjePrviNivo, FONT_SIZE_MENI_NASLOV, FONT_SIZE_MENI_TEXT);
				stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_IN;
				break;

			case STANJE_IGRE_MANAGER_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_IN:
				// The state is kept frame after frame until the fade-in reports that it has
				// finished.
				if(level01Script.LevelFadeInObjasnjenjePrviNivo (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_OBJASNJENJE_PRVI_NIVO_SA_MENIJA;
				break;

			case STANJE_IGRE_MANAGER_LEVEL_OBJASNJENJE_PRVI_NIVO_SA_MENIJA:
				level01Script.AnimirajStrelicuObjasnjenjePrviNivo();

				// Ok: u fajlu igraca se pamti da je objasnjeno, pa se vise ne prikazuje.
				if (DugmeDijaloga(level01Script.MouseOverObjasnjenjePrviNivo, level01Script.MouseNotOverObjasnjenjePrviNivo, level01Script.PritisnutoDugmeObjasnjenjePrviNivo) == 1)
				{
					// The time is reset before switching, so the fade-out starts from zero. The
					// file is written at the click, before the fade-out ends.
					level01Script.SetTimeOfAnimationObjasnjenjePrviNivoToZero();
					level01Script.PostaviUFajluDaJeObjasnjenPrviNivo(indexAktivnogIgraca);
					stanjeIgreGameManager = STANJE_IGRE_MANAGER_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_OUT;
				}
				break;

			case STANJE_IGRE_MANAGER_LEVEL_OBJASNJENJE_PRVI_NIVO_FADE_OUT:
				if(level01Script.LevelFadeOutObjasnjenjePrviNivo (COLOR_MENI_NASLOV, COLOR_MENI_TEXT))
				{
					// The dialog is deactivated only after the fade-out completes.
					level01Script.DeaktivirajObjasnjenjePrviNivo();
					stanjeIgreGameManager = stanjeIgranja;
				}
				break;
		}
	}
}
