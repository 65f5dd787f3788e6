/*
 * Declares what a hidden-object level class offers its caller: setup, fading, per-frame animation
 * steps, mouse hit tests, zoom for the main picture and the hidden location, and five dialog
 * groups. Each dialog group repeats one shape: a hover test, a hover reset, a press returning an
 * int, a timer reset, fade in and fade out toward final title and text colors, activation with
 * strings and two font sizes, deactivation and darkening.
 */
using UnityEngine;

/// <summary>
/// Ono sto LevelManagerScript poziva na Level01 ... Level20: sve klase nivoa imaju ove metode
/// sa istim potpisima.
/// </summary>
public interface ILevelScript
{
	void InitLevel();
	void PostaviBrojLevelaIPreostaloVreme(int brLevela);
	void ProslediIndexAktivnogIgraca(int ind);
	void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch);
	void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra);
	void LevelAktiviraj(bool cheatOn, int cheatOnSwitch);
	void LevelDeaktiviraj();
	void LevelZatamni();
	void SetTimeOfAnimationFadeInToZero();
	bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn);
	bool LevelFadeInImenaPredmeta(bool cheatOn);
	bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost);
	bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja);

	/// <summary>
	/// In Level01 this is true when no sought item is still unfound, which also holds when nothing
	/// is sought at all.
	/// </summary>
	bool LevelCompleted();
	void SmanjujVreme();
	/// <summary>
	/// In Level01 each call adds Time.deltaTime to the refill timer, so it is meant to run once per
	/// frame; the hint shows once the timer reaches the full refill time.
	/// </summary>
	void PuniHint();
	/// <summary>
	/// In Level01 eight stars, each delayed by its index, fly for 2 seconds to the target, circle
	/// until 5 seconds and fade out by 7, drawn in both the main view and the hidden-location view.
	/// </summary>
	void AnimirajHint();
	void AnimirajNadjenePredmete();
	void AnimirajPoene();
	void AnimirajZvezdicePoena();
	void AnimirajScore();
	void PuniZanimacijuLeptir();
	/// <summary>
	/// In Level01 the butterfly moves linearly in X over the whole flight while Y gets a new random
	/// target every 0.3 seconds, then hides itself and reinitializes when the flight time runs out.
	/// </summary>
	void AnimirajZanimacijuLeptir();
	void AnimirajKlikUPrazno();
	void AnimirajZvezdiceSkrivenePozadine();
	void IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj(bool cheatOn);

	bool MouseOver(GameObject pogodjeniObjekat);
	void MouseNotOver();
	int PritisnutoDugme(GameObject pogodjeniObjekat);
	void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn);
	/// <summary>
	/// In Level01, 0 picks among all unfound sought items and points at the hidden area's entrance
	/// when the pick lies inside it; any other value picks only hidden-background items.
	/// </summary>
	void PostaviPocenteVrednostiZaHint(int brojPozadine);
	bool DaLiPostojiSkriveniPredmetUSkrivenojPozadini();
	bool PostojiSkriveniPredmetUSkrivenojPozadini();
	void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno();
	/// <summary>
	/// In Level01 this stops the hint, hides all eight stars in both views and returns them to the
	/// start point with their base alpha.
	/// </summary>
	void NasilnoOkoncajHint();
	void NasilnoOkoncajKlikUPrazno();
	void NasilnoOkoncajZanimacijuLeptir();
	void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn);
	void DodeliNedodeljenePoene();

	/// <summary>
	/// The zoom methods come in two sets, one for the main picture and one for the hidden location;
	/// Level01 scales stars separately by vrednostZumiranja and vrednostZumiranjaSkrivenaLokacija.
	/// </summary>
	void PostaviPocetnuPozicjiuElemenataZumiranja();
	void PostaviKrajnjuPozicjiuElemenataZumiranja();
	bool AnimirajUvecavanjeElemenata();
	bool AnimirajUmanjenjeDoNormaleElemenata();
	void PomeriElementeZbogZumiranja();
	void PostaviPocetnuPozicjiuElemenataZumiranjaSkrivenaLokacija();
	void PostaviKrajnjuPozicjiuElemenataZumiranjaSkrivenaLokacija();
	bool AnimirajUvecavanjeElemenataSkrivenaLokacija();
	bool AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija();
	void PomeriElementeZbogZumiranjaSkrivenaLokacija();
	void IskljuciZumiranje();

	void SkrivenaPozadinaSetTimeOfAnimationFadeInToZero();
	void SkrivenaPozadinaScaleToZero();
	void SkrivenaPozadinaAktiviraj(bool cheatOn);
	void SkrivenaPozadinaDeaktiviraj(bool cheatOn);
	bool SkrivenaPozadinaUvecavaj();
	bool SkrivenaPozadinaUmanjuj();
	bool MouseOverSkrivenaPozadina(GameObject pogodjeniObjekat);
	void MouseNotOverSkrivenaPozadina();
	int PritisnutoDugmeSkrivenaPozadina(GameObject pogodjeniObjekat);
	int PritisnutoDugmeSkrivenaPozadinaIznadPredmeta(GameObject pogodjeniObjekat);
	void UkljuciZoomInSkrivenaLokacija();
	void IskljuciZoomInSkrivenaLokacija();

	bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat);
	void MouseNotOverLeaveCurrentLevel();
	int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat);
	void SetTimeOfAnimationLeaveCurrentLevelToZero();
	bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText);
	bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText);
	void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText);
	void DeaktivirajLeaveCurrentLevel();
	void ZatamniLeaveCurrentLevel();

	bool MouseOverTimesUp(GameObject pogodjeniObjekat);
	void MouseNotOverTimesUp();
	int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat);
	void SetTimeOfAnimationTimesUpToZero();
	bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText);
	bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText);
	void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText);
	void DeaktivirajTimesUp();
	void ZatamniTimesUp();

	bool MouseOverLevelFinished(GameObject pogodjeniObjekat);
	void MouseNotOverLevelFinished();
	int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat);
	void SetTimeOfAnimationLevelFinishedToZero();
	bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText);
	bool LevelFadeInLevelFinishedContinueButton();
	bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText);
	void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText);
	void DeaktivirajLevelFinished();
	void ZatamniLevelFinished();
	void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished();
	bool LevelFinishedAnimirajPrebacivanjePoena();
	void SetNaInicijalnoParametreVelikihZvezdica();

	bool MouseOverWatchOut(GameObject pogodjeniObjekat);
	void MouseNotOverWatchOut();
	int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat);
	void SetTimeOfAnimationWatchOutToZero();
	void SetTimeOfAnimationStrelicaToZero();
	bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText);
	bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText);
	void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText);
	void DeaktivirajWatchOut();
	void ZatamniWatchOut();
	void AnimirajStrelicuWatchOut();

	bool MouseOverRelaxedMode(GameObject pogodjeniObjekat);
	void MouseNotOverRelaxedMode();
	int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat);
	void SetTimeOfAnimationRelaxedModeToZero();
	bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText);
	bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText);
	void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText);
	void DeaktivirajRelaxedMode();
	void ZatamniRelaxedMode();
	void CurrentPlayerTimedRelaxedModeUpdate();
	void UpisiUFilePromenuModaTimedRelaxedMode(int index);

	void UpdateFileOAktivnomIgracu(int index, int levelZavrsen);
}
