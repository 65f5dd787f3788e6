/*
 * Controls how the level's objects are shown and hidden. One routine turns every level object off
 * and resets its draw order. One sets the fading objects to transparent black. Four per-frame
 * routines fade groups of objects in or out. The fades share the timer timeOfAnimationFadeIn; each
 * call adds Time.deltaTime to it and returns true once its duration has passed, so
 * SetTimeOfAnimationFadeInToZero must run before a fade starts, and the fade must then be called
 * every frame until it reports completion. In every fade the same level drives the RGB channels
 * and alpha, so objects come out of black and become opaque together.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level03 : MonoBehaviour {

	/// <summary>
	/// Hides every level object by deactivating it, including both location variants of the
	/// dialogs, menus, hint stars and point displays. It also puts sortingOrder back to 1 on the
	/// items, hint stars and point displays, so they start at draw order 1 the next time they are
	/// shown, whatever order they had been given.
	/// </summary>
	public void LevelDeaktiviraj ()
	{

		// Deactivation leaves colours and materials as they are, so an object reactivated later
		// shows its last tint unless a fade or LevelZatamni rewrites it.
		pozadina.SetActive (false);

		podlogaZaHint.SetActive (false);
		hintHint.SetActive (false);

		podlogaZaImenaPredmeta.SetActive (false);

		zoomIn.SetActive (false);
		zoomInSkrivenaLokacija.SetActive (false);
		backToMainMenu.SetActive (false);
		
		score.SetActive (false);
		time.SetActive (false);

		// The hidden-background group: the port, its cheat circle, the background itself and its
		// frame, followed by the port's star array.
		portDoSkrivenePozadine.SetActive (false);
		krugZaVaranjePortaSkrivenePozadine.SetActive (false);
		skrivenaPozadina.SetActive (false);
		okvirSkrivenePozadine.SetActive (false);

		// Walks MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE entries, so the star array must hold at least
		// that many or an IndexOutOfRangeException is thrown.
		for (int u = 0; u < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; u++) {
			zvezdiceZaPortDoSkrivenePozadine [u].SetActive (false);
		}

		// The item, cheat-circle and point-display arrays are walked up to UKUPAN_BROJ_PREDMETA,
		// so each must hold at least that many entries.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti[i].SetActive (false);
			// Draw order is reset together with deactivation, so every item comes back at order 1
			// regardless of any order it was given while visible.
			predmeti[i].GetComponent<Renderer> ().sortingOrder = 1;
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			krugZaVaranje[i].SetActive (false);
		}
		
		slikaZaIspisPredmeta.SetActive (false);
		slikaZaOstaleTextoveULevelu.SetActive (false);

		slikaZaHint.SetActive (false);
		// Both hint-star arrays are walked with a fixed count of 8, the same count every fade
		// routine in this file uses, so each needs at least 8 entries.
		for (int i = 0; i < 8; i++) {
			zvezdicaZaHint [i].SetActive (false);
			zvezdicaZaHint [i].GetComponent<Renderer> ().sortingOrder = 1;
			zvezdicaZaHintSkriveneLokacije [i].SetActive (false);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().sortingOrder = 1;
		}
		// Both point-display arrays cover all UKUPAN_BROJ_PREDMETA indices here, although
		// LevelFadeInAll lights only one index range of each.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena [i].SetActive (false);
			prikazPoenaSkrivenaLokacija [i].SetActive (false);
			prikazPoena [i].GetComponent<Renderer> ().sortingOrder = 1;
			prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer> ().sortingOrder = 1;
		}
		// Fixed count of 3000 star-point objects per location; LevelFadeOut walks the same 3000
		// and also reads ZVEZDICA_POEN_ALPHA with that index, so all three arrays need at least
		// 3000 entries.
		for (int i = 0; i < 3000; i++) {
			prikazZvezdicaPoen [i].SetActive (false);
			prikazZvezdicaPoenSkrivenaLokacija [i].SetActive (false);
		}
		
		zanimacijaLeptir.SetActive (false);
		zanimacijaLeptirBlue.SetActive (false);

		// Each dialog exists once per location, with a second copy suffixed SkrivenaLokacija, and
		// both copies are switched off.
		leaveCurrentLevelPozadina.SetActive (false);
		leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive (false);
		leaveCurrentLevelYes.SetActive (false);
		leaveCurrentLevelYesSkrivenaLokacija.SetActive (false);
		leaveCurrentLevelNo.SetActive (false);
		leaveCurrentLevelNoSkrivenaLokacija.SetActive (false);

		timesUpPozadina.SetActive (false);
		timesUpPozadinaSkrivenaLokacija.SetActive (false);
		timesUpTryAgain.SetActive (false);
		timesUpTryAgainSkrivenaLokacija.SetActive (false);

		levelFinishedPozadina.SetActive (false);
		levelFinishedContinue.SetActive (false);

		watchOutPozadina.SetActive (false);
		watchOutPozadinaSkrivenaLokacija.SetActive (false);
		watchOutOK.SetActive (false);
		watchOutOKSkrivenaLokacija.SetActive (false);
		watchOutStrelica.SetActive (false);
		watchOutStrelicaSkrivenaLokacija.SetActive (false);

		relaxedModePozadina.SetActive (false);
		relaxedModePozadinaSkrivenaLokacija.SetActive(false);
		relaxedModeOK.SetActive (false);
		relaxedModeOKSkrivenaLokacija.SetActive (false);
		relaxedModeToggleSkrivenaLokacija.SetActive (false);

		slikaZaLevelTimedRelaxedMode.SetActive(false);

		zvezdica1Velika.SetActive (false);
		zvezdica2Velika.SetActive (false);
		zvezdica3Velika.SetActive (false);

		zvezdica1VelikaGhost.SetActive (false);
		zvezdica2VelikaGhost.SetActive (false);
		zvezdica3VelikaGhost.SetActive (false);

		// The score and time star rows have separate maximum counts, and each array must be at
		// least as long as its own constant.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			zvezdicaScore[i].SetActive(false);
		}

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			zvezdicaTime[i].SetActive(false);
		}

		slikaZaTextLevelCompleted.SetActive(false);

		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive (false);

		// Both per-location klikUPrazno objects are hidden along with the rest.
		klikUPrazno.SetActive (false);
		klikUPraznoSkriveneLokacije.SetActive (false);
	}

	/// <summary>
	/// Rewinds the shared fade clock and the per-name clocks. Every fade adds frame time to
	/// timeOfAnimationFadeIn and compares the total with its end time. Without this reset, a second
	/// fade would start already past its end and finish on its first frame.
	/// </summary>
	public void SetTimeOfAnimationFadeInToZero()
	{
		timeOfAnimationFadeIn = 0.0f;
		// The per-name clocks are read only by LevelFadeInImenaPredmeta for its scale pop, and
		// this is the only place that clears them.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			timeZaIspisImenaPredmeta[i] = 0.0f;
		}
	}

	/// <summary>
	/// Sets the objects that the fade-ins brighten to fully transparent black (0,0,0,0), which
	/// matches the first frame of a fade starting at 0. It deactivates nothing. Items and cheat
	/// circles are covered only up to the main-picture count, and the point displays and
	/// butterflies are left as they were.
	/// </summary>
	public void LevelZatamni ()
	{	
		// In Unity, Renderer.material returns a per-renderer material instance, so tinting one
		// object here does not recolour other objects that use the same material asset.
		pozadina.GetComponent<Renderer>().material.color = new Color (0,0,0,0);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color (0,0,0,0);
		hintHint.GetComponent<Renderer>().material.color = new Color (0,0,0,0);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color (0,0,0,0);

		zoomIn.GetComponent<Renderer>().material.color = new Color (0,0,0,0);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0,0,0,0);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color (0,0,0,0);
		
		score.GetComponent<Renderer>().material.color = new Color (0,0,0,0);
		time.GetComponent<Renderer>().material.color = new Color (0,0,0,0);

		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (0,0,0,0);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (0,0,0,0);
		skrivenaPozadina.GetComponent<Renderer>().material.color = new Color (0,0,0,0);
		okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (0,0,0,0);

		for (int u = 0; u < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; u++) {
			zvezdiceZaPortDoSkrivenePozadine[u].GetComponent<Renderer>().material.color = new Color (0,0,0,0);
		}

		// GetComponentsInChildren<Image>() includes slikaZaHint's own Image if it has one and, by
		// default, only active children. The result is stored in the shared images field, which
		// every routine refills before using it.
		images = slikaZaHint.GetComponentsInChildren<Image> ();
		
		foreach (Image image in images) {
			image.color = new Color (0, 0, 0, 0);
		}

		// Only indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI are darkened
		// here; items above that count keep their current colour.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			predmeti[i].GetComponent<Renderer>().material.color = new Color (0,0,0,0);
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color (0,0,0,0);
		}

		// Names are indexed by list position 0..UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE-1, not by item
		// index.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			ispisPredmeta[i].color = new Color (0,0,0,0);
		}

		for (int i = 0; i < 8; i++) {
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (0,0,0,0);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (0,0,0,0);
 		}

		// The score and time texts become fully transparent; the fades bring them back as white
		// with rising alpha.
		textScore.color = new Color (0, 0, 0, 0);
		textTime.color = new Color (0, 0, 0, 0);
	}

	/// <summary>
	/// Advances one frame of a 0.25 s fade of the whole level, item name list included, and returns
	/// true once more than 0.25 s have accumulated since the last reset. The level moves linearly
	/// from pocetnaVrednost toward krajnjaVrednost and is written to RGB and alpha alike.
	/// </summary>
	public bool LevelFadeInAll (bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
	{
		bool cheatOnLocal = cheatOn;
		bool checkAlpha = false;
		float eventLevelGSC_ZATAMNJENJEStari;
		float alphaFabs;
		float pocetnaVrednostFabsLocal = pocetnaVrednost;
		float krajnjaVrednostFabsLocal = krajnjaVrednost;
		// The shared clock keeps growing on every call, including calls made after completion has
		// been reported.
		timeOfAnimationFadeIn += Time.deltaTime;
		// Linear interpolation over 0.25 s. With start 0 and end 1, after 0.1 s the value is 0 +
		// (1 - 0) * 0.1 / 0.25 = 0.4, and objects are drawn as (0.4, 0.4, 0.4, 0.4).
		eventLevelGSC_ZATAMNJENJEStari = pocetnaVrednostFabsLocal + (krajnjaVrednostFabsLocal - pocetnaVrednostFabsLocal)*timeOfAnimationFadeIn/0.25f;
					// The only cap is 1; the end value is not a cap. With start 0, end 0.8 and 0.3
					// s elapsed, the value is 0 + 0.8 * 0.3 / 0.25 = 0.96 rather than 0.8.
					if (eventLevelGSC_ZATAMNJENJEStari > 1) {
						eventLevelGSC_ZATAMNJENJEStari = 1;
					}
		alphaFabs = eventLevelGSC_ZATAMNJENJEStari;
		// Completion is reported on the first frame whose total passes 0.25 s, and that frame has
		// already computed its value from that total.
		if (timeOfAnimationFadeIn > 0.25f) {
			checkAlpha = true;
		}

		// The same level goes into RGB and alpha, so at 0 an object is transparent black and at 1
		// its tint is opaque white.
		pozadina.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                              eventLevelGSC_ZATAMNJENJEStari,
		                                                              eventLevelGSC_ZATAMNJENJEStari,
		                                                              alphaFabs);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                   eventLevelGSC_ZATAMNJENJEStari,
		                                                                   eventLevelGSC_ZATAMNJENJEStari,
		                                                                   alphaFabs);
		hintHint.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                              eventLevelGSC_ZATAMNJENJEStari,
		                                                              eventLevelGSC_ZATAMNJENJEStari,
		                                                              alphaFabs);

		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                                            alphaFabs);
		
		zoomIn.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                 eventLevelGSC_ZATAMNJENJEStari,
		                                                 eventLevelGSC_ZATAMNJENJEStari,
		                                                 alphaFabs);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                 eventLevelGSC_ZATAMNJENJEStari,
		                                                                 eventLevelGSC_ZATAMNJENJEStari,
		                                                                 alphaFabs);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                    eventLevelGSC_ZATAMNJENJEStari,
		                                                                    eventLevelGSC_ZATAMNJENJEStari,
		                                                                    alphaFabs);

		score.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                           eventLevelGSC_ZATAMNJENJEStari,
		                                                           eventLevelGSC_ZATAMNJENJEStari,
		                                                           alphaFabs);
		time.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                          eventLevelGSC_ZATAMNJENJEStari,
		                                                          eventLevelGSC_ZATAMNJENJEStari,
		                                                          alphaFabs);
		
		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                                            alphaFabs);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                                            alphaFabs);
		skrivenaPozadina.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                      eventLevelGSC_ZATAMNJENJEStari,
		                                                                      eventLevelGSC_ZATAMNJENJEStari,
		                                                                      alphaFabs);
		okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                           eventLevelGSC_ZATAMNJENJEStari,
		                                                                           eventLevelGSC_ZATAMNJENJEStari,
		                                                                           alphaFabs);


		// Every port star gets the same level; there is no per-star weighting here, unlike the
		// hint stars below.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                                         eventLevelGSC_ZATAMNJENJEStari,
			                                                                                         eventLevelGSC_ZATAMNJENJEStari,
			                                                                                         alphaFabs);
		}

		// Items and cheat circles cover all UKUPAN_BROJ_PREDMETA entries, a wider range than the
		// main-picture range that LevelZatamni darkened.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti[i].GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                             eventLevelGSC_ZATAMNJENJEStari,
			                                                                             eventLevelGSC_ZATAMNJENJEStari,
			                                                                             alphaFabs);
			krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                              eventLevelGSC_ZATAMNJENJEStari,
			                                                                              eventLevelGSC_ZATAMNJENJEStari,
			                                                                              alphaFabs);
		}
		
		// Refilled on every frame, so hint images activated partway through the fade are picked up
		// on the next call.
		images = slikaZaHint.GetComponentsInChildren<Image> ();
		
		foreach(Image image in images)
		{
			image.color = new Color(eventLevelGSC_ZATAMNJENJEStari, eventLevelGSC_ZATAMNJENJEStari, eventLevelGSC_ZATAMNJENJEStari, alphaFabs);
		}
		
		// The score and time texts stay white, and only their alpha follows the fade.
		textScore.color = new Color (1, 1, 1, alphaFabs);
		textTime.color = new Color (1, 1, 1, alphaFabs);
		
		// Point displays are split by index. Indices below the main-picture count use prikazPoena,
		// and the rest up to UKUPAN_BROJ_PREDMETA use prikazPoenaSkrivenaLokacija. Entries outside
		// each range are not touched.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			prikazPoena [i].GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                      eventLevelGSC_ZATAMNJENJEStari,
			                                                                      eventLevelGSC_ZATAMNJENJEStari,
			                                                                      alphaFabs);
		}
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                                      eventLevelGSC_ZATAMNJENJEStari,
			                                                                                      eventLevelGSC_ZATAMNJENJEStari,
			                                                                                      alphaFabs);
		}
		// Each hint star's alpha is its own weight in alphaZvezdiceZaHint times the fade level,
		// while its RGB follows the plain level. For example, level 0.4 with weight 0.5 gives
		// (0.4, 0.4, 0.4, 0.2).
		for (int i = 0; i < 8; i++) {
			float alphaZvezdiceHintLokLocal = alphaFabs * alphaZvezdiceZaHint [i];
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                         eventLevelGSC_ZATAMNJENJEStari,
			                                                                         eventLevelGSC_ZATAMNJENJEStari,
			                                                                         alphaZvezdiceHintLokLocal);

			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                                         eventLevelGSC_ZATAMNJENJEStari,
			                                                                                         eventLevelGSC_ZATAMNJENJEStari,
			                                                                                         alphaZvezdiceHintLokLocal);
		}

		// nizIndexaDaLiSeTraziDatiPredmet maps list position i to an item index in
		// currentPlayerDaLiJeNadjenDatiPredmet. With cheatOn, a found item's name is shown red and
		// the others white. Without cheatOn, a found item's name is made fully transparent. Scale
		// returns to the stored width with unit height.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			if (cheatOnLocal) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color (1, 0, 0, alphaFabs);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta[i],1,1);
				} else {
					ispisPredmeta [i].color = new Color (1, 1, 1, alphaFabs);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta[i],1,1);
				}
			} else {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color (0, 0, 0, 0);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta[i],1,1);
				} else {
					ispisPredmeta [i].color = new Color (1, 1, 1, alphaFabs);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta[i],1,1);
				}
			}
		}


		// Both butterfly animations follow the same level as the scene.
		zanimacijaLeptir.GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                       eventLevelGSC_ZATAMNJENJEStari,
		                                                                       eventLevelGSC_ZATAMNJENJEStari,
		                                                                       alphaFabs);
		zanimacijaLeptirBlue.GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                           eventLevelGSC_ZATAMNJENJEStari,
		                                                                           eventLevelGSC_ZATAMNJENJEStari,
		                                                                           alphaFabs);
		// The caller stops calling once this is true; the objects keep the colour written on this
		// last frame.
		return checkAlpha;
	}

	/// <summary>
	/// Performs the same 0.25 s fade-in as LevelFadeInAll, but always from 0 to 1, and it leaves
	/// the item name list untouched so that LevelFadeInImenaPredmeta can animate the names
	/// separately. It returns true once the shared clock passes 0.25 s.
	/// </summary>
	public bool LevelFadeInSveElementeOsimImenaPredmeta (bool cheatOn)
	{
		bool checkAlpha = false;
		timeOfAnimationFadeIn += Time.deltaTime;
		// Because the range is fixed at 0 to 1, the value is simply elapsed / 0.25. At 0.15 s it
		// is 0.6, and from 0.25 s on it stays capped at 1.
		float eventLevelGSC_ZATAMNJENJEStari = timeOfAnimationFadeIn/0.25f;
		if (eventLevelGSC_ZATAMNJENJEStari > 1) {
			eventLevelGSC_ZATAMNJENJEStari = 1;
		}
		float alphaFabs = eventLevelGSC_ZATAMNJENJEStari;
		if (timeOfAnimationFadeIn > 0.25f) {
			checkAlpha = true;
		}
		
		pozadina.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                              eventLevelGSC_ZATAMNJENJEStari,
		                                                              eventLevelGSC_ZATAMNJENJEStari,
		                                                              alphaFabs);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                   eventLevelGSC_ZATAMNJENJEStari,
		                                                                   eventLevelGSC_ZATAMNJENJEStari,
		                                                                   alphaFabs);
		hintHint.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                              eventLevelGSC_ZATAMNJENJEStari,
		                                                              eventLevelGSC_ZATAMNJENJEStari,
		                                                              alphaFabs);

		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                                            alphaFabs);
		
		zoomIn.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                            alphaFabs);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                            alphaFabs);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                    eventLevelGSC_ZATAMNJENJEStari,
		                                                                    eventLevelGSC_ZATAMNJENJEStari,
		                                                                    alphaFabs);

		score.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                           eventLevelGSC_ZATAMNJENJEStari,
		                                                           eventLevelGSC_ZATAMNJENJEStari,
		                                                           alphaFabs);
		time.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                          eventLevelGSC_ZATAMNJENJEStari,
		                                                          eventLevelGSC_ZATAMNJENJEStari,
		                                                          alphaFabs);
		
		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                                            alphaFabs);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                                            alphaFabs);
		skrivenaPozadina.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                      eventLevelGSC_ZATAMNJENJEStari,
		                                                                      eventLevelGSC_ZATAMNJENJEStari,
		                                                                      alphaFabs);
		okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                           eventLevelGSC_ZATAMNJENJEStari,
		                                                                           eventLevelGSC_ZATAMNJENJEStari,
		                                                                           alphaFabs);



		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                                         eventLevelGSC_ZATAMNJENJEStari,
			                                                                                         eventLevelGSC_ZATAMNJENJEStari,
			                                                                                         alphaFabs);
		}
		
		// As in LevelFadeInAll, every item and cheat circle up to UKUPAN_BROJ_PREDMETA gets the
		// same level.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti[i].GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                             eventLevelGSC_ZATAMNJENJEStari,
			                                                                             eventLevelGSC_ZATAMNJENJEStari,
			                                                                             alphaFabs);
			krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                              eventLevelGSC_ZATAMNJENJEStari,
			                                                                              eventLevelGSC_ZATAMNJENJEStari,
			                                                                              alphaFabs);
		}
		
		// Refilled on every call, the same way as in the other routines.
		images = slikaZaHint.GetComponentsInChildren<Image> ();
		
		foreach(Image image in images)
		{
			image.color = new Color(eventLevelGSC_ZATAMNJENJEStari, eventLevelGSC_ZATAMNJENJEStari, eventLevelGSC_ZATAMNJENJEStari, alphaFabs);
		}
		
		// The texts stay white and fade only in alpha.
		textScore.color = new Color (1, 1, 1, alphaFabs);
		textTime.color = new Color (1, 1, 1, alphaFabs);
		
		// Unlike LevelFadeInAll, both point-display arrays are faded over the full index range, so
		// every entry of each must exist.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena [i].GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                      eventLevelGSC_ZATAMNJENJEStari,
			                                                                      eventLevelGSC_ZATAMNJENJEStari,
			                                                                      alphaFabs);
			prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                                      eventLevelGSC_ZATAMNJENJEStari,
			                                                                                      eventLevelGSC_ZATAMNJENJEStari,
			                                                                                      alphaFabs);
		}

		// Hint stars are weighted per star by alphaZvezdiceZaHint, as in LevelFadeInAll.
		for (int i = 0; i < 8; i++) {
			float alphaZvezdiceHintLokLocal = alphaFabs * alphaZvezdiceZaHint [i];
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                         eventLevelGSC_ZATAMNJENJEStari,
			                                                                         eventLevelGSC_ZATAMNJENJEStari,
			                                                                         alphaZvezdiceHintLokLocal);

			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                                         eventLevelGSC_ZATAMNJENJEStari,
			                                                                                         eventLevelGSC_ZATAMNJENJEStari,
			                                                                                         alphaZvezdiceHintLokLocal);
		}

		// The butterflies fade with the scene.
		zanimacijaLeptir.GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                       eventLevelGSC_ZATAMNJENJEStari,
		                                                                       eventLevelGSC_ZATAMNJENJEStari,
		                                                                       alphaFabs);
		zanimacijaLeptirBlue.GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                           eventLevelGSC_ZATAMNJENJEStari,
		                                                                           eventLevelGSC_ZATAMNJENJEStari,
		                                                                           alphaFabs);
		// True after 0.25 s. The names are not part of this fade, so a caller that needs them runs
		// LevelFadeInImenaPredmeta next.
		return checkAlpha;
	}

	/// <summary>
	/// Fades in the list of sought item names one after another and gives each name a
	/// grow-then-settle scale pop. Name i starts 0.05 s after name i-1, and its alpha rises over
	/// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds. The method returns true once the
	/// shared clock passes 1.8000001 s, when every pop scale is forced back to 1.
	/// </summary>
	public bool LevelFadeInImenaPredmeta (bool cheatOn)
	{
		bool checkAlpha = false;
		bool cheatOnLocal = cheatOn;
		float[] alphaLocalIspis = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] alphaLocalIspisLocal = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] scaleIspisaPredmetaLocal = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		// The shared clock is advanced before the per-name checks, so name 0 starts counting on
		// the first call.
		timeOfAnimationFadeIn += Time.deltaTime;

		// A name's own clock runs only once the shared clock has reached its start offset i * 0.05
		// s; for example, name 3 begins accumulating when the total reaches 0.15 s. These clocks
		// persist across calls and are cleared only by SetTimeOfAnimationFadeInToZero.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			if ((timeOfAnimationFadeIn - i * 0.05f) >= 0.0f) {
				timeZaIspisImenaPredmeta [i] += Time.deltaTime;
			}
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// Alpha is the time since the name's start offset divided by the fade length, clamped
			// to 0..1. With fade length T, name 2 has alpha 0 until 0.1 s and alpha 0.5 at 0.1 +
			// T/2 s.
			alphaLocalIspis[i] = (timeOfAnimationFadeIn - i * 0.05f) 
				/ (float)UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;

			if (alphaLocalIspis[i] < 0.0f) {
				alphaLocalIspis[i] = 0.0f;
			}

			if (alphaLocalIspis[i] > 1.0f) {
				alphaLocalIspis[i] = 1.0f;
			}

			alphaLocalIspisLocal[i]= alphaLocalIspis[i];
		}
		
		// The completion time is a fixed literal and is not derived from the name count or the
		// fade length.
		if (timeOfAnimationFadeIn > 1.8000001f) {
			checkAlpha = true;
		}
		// Every pop factor defaults to 1 before the per-name phase rules below replace it.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			scaleIspisaPredmetaLocal [i] = 1.0f;
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// While a name's clock is under 0.72 s, its pop grows linearly from 0.8, rising 0.5
			// per fade length T. After that it falls from UVECANJE_ZVEZDICE123, dropping 0.1 for
			// every 0.39999998 * T seconds. The falling phase is held at 1 or above.
			if (timeZaIspisImenaPredmeta [i] < 0.72f) {
				scaleIspisaPredmetaLocal [i] = 0.8f + (0.5f) * timeZaIspisImenaPredmeta [i]/(float)UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
			} else {
				scaleIspisaPredmetaLocal [i] = UVECANJE_ZVEZDICE123 - (0.1f) * (timeZaIspisImenaPredmeta [i] - 0.72f)/0.39999998f
					/ (float)UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
				if (scaleIspisaPredmetaLocal [i] < 1.0f) {
					scaleIspisaPredmetaLocal [i] = 1.0f;
				}
			}
		}

		// On completion every pop snaps to 1, so the last frame leaves each name at rest size
		// wherever its pop had reached.
		if (checkAlpha) {
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				scaleIspisaPredmetaLocal [i] = 1.0f;
			}
		}
		
		// The X axis also carries the per-name width scaleIspisaPredmeta[i], while Y takes only
		// the pop factor. With stored width 1.5 and pop 0.8, a name is drawn at scale (1.2, 0.8,
		// 1). The colour rules for found items and cheatOn match LevelFadeInAll.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			if (cheatOnLocal) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color (1, 0, 0, alphaLocalIspisLocal [i]);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmetaLocal [i] * scaleIspisaPredmeta [i]
					                                                      , scaleIspisaPredmetaLocal [i]
					                                                      , 1);
				} else {
					ispisPredmeta [i].color = new Color (1, 1, 1, alphaLocalIspisLocal [i]);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmetaLocal [i] * scaleIspisaPredmeta [i]
					                                                      , scaleIspisaPredmetaLocal [i]
					                                                      , 1);
				}
			} else {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color (0, 0, 0, 0);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmetaLocal [i] * scaleIspisaPredmeta [i]
					                                                      , scaleIspisaPredmetaLocal [i]
					                                                      , 1);
				} else {
					ispisPredmeta [i].color = new Color (1, 1, 1, alphaLocalIspisLocal [i]);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmetaLocal [i] * scaleIspisaPredmeta [i]
					                                                      , scaleIspisaPredmetaLocal [i]
					                                                      , 1);
				}
			}
		}

		// True only after 1.8000001 s, regardless of how many names there are.
		return checkAlpha;
	}
	
	/// <summary>
	/// Advances one frame of a 0.25 s fade from pocetnaVrednostZatamnjenja down to
	/// krajnjaVrednostZatamnjenja, and returns true once the shared clock passes 0.25 s. Besides
	/// the objects the fade-ins cover, it also fades the 3000-entry star-point arrays.
	/// </summary>
	public bool LevelFadeOut (bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
	{
		bool cheatOnLocal = cheatOn;
		bool checkAlpha = false;
		float eventLevelGSC_ZATAMNJENJEStari;
		float alphaFabs;
		float pocetnaVrednostFabsLocal = pocetnaVrednostZatamnjenja;
		float krajnjaVrednostFabsLocal = krajnjaVrednostZatamnjenja;
		timeOfAnimationFadeIn += Time.deltaTime;

		// Linear descent. With start 1 and end 0.3, after 0.1 s the value is 1 - 0.7 * 0.1 / 0.25
		// = 0.72, and from 0.25 s on it holds at 0.3.
		eventLevelGSC_ZATAMNJENJEStari = pocetnaVrednostFabsLocal - (pocetnaVrednostFabsLocal - krajnjaVrednostFabsLocal)*timeOfAnimationFadeIn/0.25f;

		// Unlike the fade-ins, the end value here is a floor, so the value stops exactly at it.
		if (eventLevelGSC_ZATAMNJENJEStari < krajnjaVrednostFabsLocal) {
			eventLevelGSC_ZATAMNJENJEStari = krajnjaVrednostFabsLocal;
		}
		
		// A second floor at 0 keeps a negative end value from producing negative colour channels.
		if (eventLevelGSC_ZATAMNJENJEStari < 0) {
			eventLevelGSC_ZATAMNJENJEStari = 0;
		}
		
		// Alpha equals the grey level, so dimming to 0.3 also leaves objects 30 % opaque.
		alphaFabs = eventLevelGSC_ZATAMNJENJEStari;
		if (timeOfAnimationFadeIn > 0.25f) {
			checkAlpha = true;
		}
		
		pozadina.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                              eventLevelGSC_ZATAMNJENJEStari,
		                                                              eventLevelGSC_ZATAMNJENJEStari,
		                                                              alphaFabs);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                   eventLevelGSC_ZATAMNJENJEStari,
		                                                                   eventLevelGSC_ZATAMNJENJEStari,
		                                                                   alphaFabs);
		hintHint.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                              eventLevelGSC_ZATAMNJENJEStari,
		                                                              eventLevelGSC_ZATAMNJENJEStari,
		                                                              alphaFabs);
		
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                                            alphaFabs);
		
		zoomIn.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                            alphaFabs);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                            alphaFabs);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                    eventLevelGSC_ZATAMNJENJEStari,
		                                                                    eventLevelGSC_ZATAMNJENJEStari,
		                                                                    alphaFabs);
		
		score.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                           eventLevelGSC_ZATAMNJENJEStari,
		                                                           eventLevelGSC_ZATAMNJENJEStari,
		                                                           alphaFabs);
		time.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                          eventLevelGSC_ZATAMNJENJEStari,
		                                                          eventLevelGSC_ZATAMNJENJEStari,
		                                                          alphaFabs);
		
		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                                            alphaFabs);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                                            eventLevelGSC_ZATAMNJENJEStari,
		                                                                            alphaFabs);
		skrivenaPozadina.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                      eventLevelGSC_ZATAMNJENJEStari,
		                                                                      eventLevelGSC_ZATAMNJENJEStari,
		                                                                      alphaFabs);
		okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                           eventLevelGSC_ZATAMNJENJEStari,
		                                                                           eventLevelGSC_ZATAMNJENJEStari,
		                                                                           alphaFabs);
		
		
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                                         eventLevelGSC_ZATAMNJENJEStari,
			                                                                                         eventLevelGSC_ZATAMNJENJEStari,
			                                                                                         alphaFabs);
		}
		
		// Cheat circles are touched only with cheatOn, and only for items that are sought but not
		// yet found. They are indexed directly by item index i rather than through
		// nizIndexaDaLiSeTraziDatiPredmet. Other circles keep their colour.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti[i].GetComponent<Renderer>().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                             eventLevelGSC_ZATAMNJENJEStari,
			                                                                             eventLevelGSC_ZATAMNJENJEStari,
			                                                                             alphaFabs);
			if (cheatOnLocal) {
				if ((currentPlayerDaLiSeTraziDatiPredmet [i] == 1)&&(currentPlayerDaLiJeNadjenDatiPredmet [i] == 0)) {
					krugZaVaranje [i].GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
					                                                                              eventLevelGSC_ZATAMNJENJEStari,
					                                                                              eventLevelGSC_ZATAMNJENJEStari,
					                                                                              alphaFabs);
				}
			} 
		}

		// Refilled on every call, as in the fade-ins.
		images = slikaZaHint.GetComponentsInChildren<Image> ();

		foreach (Image image in images) {
			image.color = new Color (eventLevelGSC_ZATAMNJENJEStari, eventLevelGSC_ZATAMNJENJEStari, eventLevelGSC_ZATAMNJENJEStari, alphaFabs);
		}

		for (int i = 0; i < 8; i++) {
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                              eventLevelGSC_ZATAMNJENJEStari,
			                                                                              eventLevelGSC_ZATAMNJENJEStari,
			                                                                              alphaFabs);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                                         eventLevelGSC_ZATAMNJENJEStari,
			                                                                                         eventLevelGSC_ZATAMNJENJEStari,
			                                                                                         alphaFabs);
		}
		
		// Name colours follow the same found/cheat rules as the fade-ins, but their scale is left
		// unchanged.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			if (cheatOnLocal) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color (1, 0, 0, alphaFabs);
				} else {
					ispisPredmeta [i].color = new Color (1, 1, 1, alphaFabs);
				}
			} else {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color (0, 0, 0, 0);
				} else {
					ispisPredmeta [i].color = new Color (1, 1, 1, alphaFabs);
				}
			}
		}

		// The texts stay white and fade only in alpha.
		textScore.color = new Color (1, 1, 1, alphaFabs);
		textTime.color = new Color (1, 1, 1, alphaFabs);

		// Both point-display arrays are faded over the full item range, as in
		// LevelFadeInSveElementeOsimImenaPredmeta.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena [i].GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                      eventLevelGSC_ZATAMNJENJEStari,
			                                                                      eventLevelGSC_ZATAMNJENJEStari,
			                                                                      alphaFabs);
			prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                                      eventLevelGSC_ZATAMNJENJEStari,
			                                                                                      eventLevelGSC_ZATAMNJENJEStari,
			                                                                                      alphaFabs);
		}

		// Each star point's alpha is the fade level times its own weight in ZVEZDICA_POEN_ALPHA.
		// Weight 0.5 at level 0.6 gives alpha 0.3. Both location arrays share the same weight
		// table by index.
		for (int i = 0; i < 3000; i++) {
			prikazZvezdicaPoen[i].GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                            eventLevelGSC_ZATAMNJENJEStari,
			                                                                            eventLevelGSC_ZATAMNJENJEStari,
			                                                                            alphaFabs * ZVEZDICA_POEN_ALPHA[i]);

			prikazZvezdicaPoenSkrivenaLokacija [i].GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                                             eventLevelGSC_ZATAMNJENJEStari,
			                                                                                             eventLevelGSC_ZATAMNJENJEStari,
			                                                                                             alphaFabs * ZVEZDICA_POEN_ALPHA[i]);
		}

		// This loop writes each hint star's final colour for the frame, with alpha weighted per
		// star by alphaZvezdiceZaHint as in the fade-ins.
		for (int i = 0; i < 8; i++) {
			float alphaZvezdiceHintLokLocal = alphaFabs * alphaZvezdiceZaHint [i];
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                              eventLevelGSC_ZATAMNJENJEStari,
			                                                                              eventLevelGSC_ZATAMNJENJEStari,
			                                                                              alphaZvezdiceHintLokLocal);
			
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
			                                                                                         eventLevelGSC_ZATAMNJENJEStari,
			                                                                                         eventLevelGSC_ZATAMNJENJEStari,
			                                                                                         alphaZvezdiceHintLokLocal);
		}

		// The butterflies dim with the rest of the scene.
		zanimacijaLeptir.GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                              eventLevelGSC_ZATAMNJENJEStari,
		                                                                              eventLevelGSC_ZATAMNJENJEStari,
		                                                                              alphaFabs);
		zanimacijaLeptirBlue.GetComponent<Renderer> ().material.color = new Color (eventLevelGSC_ZATAMNJENJEStari,
		                                                                                  eventLevelGSC_ZATAMNJENJEStari,
		                                                                                  eventLevelGSC_ZATAMNJENJEStari,
		                                                                                  alphaFabs);
		// The returned flag tracks elapsed time only; the value has usually reached the end floor
		// by then.
		return checkAlpha;
	}
}
