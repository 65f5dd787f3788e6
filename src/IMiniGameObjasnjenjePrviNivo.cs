using UnityEngine;

/// <summary>
/// The first-level explanation of a mini game, shown once per player: what MiniGameManagerScript
/// calls on the mini games that have one (not MiniGame14, MiniGame24).
/// </summary>
public interface IMiniGameObjasnjenjePrviNivo
{
	bool MouseOverObjasnjenjePrviNivo (GameObject pogodjeniObjekat);
	void MouseNotOverObjasnjenjePrviNivo ();
	int PritisnutoDugmeObjasnjenjePrviNivo (GameObject pogodjeniObjekat);
	void SetTimeOfAnimationObjasnjenjePrviNivoToZero ();
	bool LevelFadeInObjasnjenjePrviNivo (Color zavrsniColorNaslov, Color zavrsniKolorText);
	bool LevelFadeOutObjasnjenjePrviNivo (Color zavrsniColorNaslov, Color zavrsniKolorText);
	void AktivirajObjasnjenjePrviNivo (string[] stringoviZaObjasnjenjePrviNivo, int fontSizeNaslov, int fontSizeText);
	void DeaktivirajObjasnjenjePrviNivo ();
	void ZatamniObjasnjenjePrviNivo ();
	bool ObjasnjenoUputstvoZaPrviNivo (int index);
	void PostaviUFajluDaJeObjasnjenPrviNivo (int index);
}
