/*
 * Shows and hides the whole Level01 scene by hand: one method deactivates every level object, one
 * paints them transparent black, and three per-frame fade methods ramp material and UI colors up
 * from or down toward that state. The fades keep no state of their own except the shared clock
 * timeOfAnimationFadeIn and, for the item-name fade, the per-name clocks timeZaIspisImenaPredmeta.
 * Each call adds Time.deltaTime, recomputes every color from the accumulated time and returns true
 * once that time passes its threshold. SetTimeOfAnimationFadeInToZero clears those clocks and must
 * run before each new fade, otherwise the fade begins partway or finishes on its first frame.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level01 : MonoBehaviour {
	/// <summary>
	/// Only a fresh game refills trenutnoVremePunjenjaHint to UKUPNO_VREME_PUNJENJA_HINT; when
	/// nastavljaSePrethodnaIgra is true the field keeps whatever value it already holds, so a
	/// continued game carries that value over.
	/// </summary>
	public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra) {
		if (!nastavljaSePrethodnaIgra) {
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
	}

	/// <summary>
	/// Turns off every level object with SetActive(false), so the level has to be reactivated
	/// before any fade can have a visible effect. Besides hiding, it puts the sorting order of
	/// items, hint stars and point displays back to 1, so an order changed during play does not
	/// carry into the next showing. Arrays are walked up to their count constants or the literals 8
	/// and 3000, so each must hold at least that many entries, or the call throws partway and
	/// leaves the later objects active.
	/// </summary>
	public void LevelDeaktiviraj() {
		// deaktivira ceo level, bitno da se deaktiviraju i dejstvaju deaktivirani modeli i slike igre, stampanje imena predmeta, krugovi za varanje
		pozadina.SetActive (false);
		podlogaZaHint.SetActive (false);
		hintHint.SetActive (false);
		podlogaZaImenaPredmeta.SetActive (false);
		zoomIn.SetActive (false);
		zoomInSkrivenaLokacija.SetActive (false);
		backToMainMenu.SetActive (false);
		score.SetActive (false);
		time.SetActive (false);
		portDoSkrivenePozadine.SetActive (false);
		krugZaVaranjePortaSkrivenePozadine.SetActive (false);
		skrivenaPozadina.SetActive (false);
		okvirSkrivenePozadine.SetActive (false);
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine [i].SetActive (false);
		}
		// Covers all UKUPAN_BROJ_PREDMETA items, including indices past
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, unlike LevelZatamni, which darkens
		// only the lower range.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti[i].SetActive (false);
			predmeti[i].GetComponent<Renderer>().sortingOrder = 1;
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			krugZaVaranje[i].SetActive (false);
		}
		slikaZaIspisPredmeta.SetActive(false);
		slikaZaOstaleTextoveULevelu.SetActive (false);
		slikaZaHint.SetActive (false);
		// Eight hint stars exist for each of the two locations; both arrays are walked together
		// with the fixed count 8, the same count every fade method uses for them.
		for (int i = 0; i < 8; i++) {
			zvezdicaZaHint [i].SetActive (false);
			zvezdicaZaHint [i].GetComponent<Renderer> ().sortingOrder = 1;
			zvezdicaZaHintSkriveneLokacije [i].SetActive (false);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().sortingOrder = 1;
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena [i].SetActive (false);
			prikazPoenaSkrivenaLokacija [i].SetActive (false);
			prikazPoena [i].GetComponent<Renderer> ().sortingOrder = 1;
			prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer>().sortingOrder = 1;
		}
		// Both point-star arrays are walked to the fixed count 3000, the same count LevelFadeOut
		// uses when it fades their alpha.
		for (int i = 0; i < 3000; i++) {
			prikazZvezdicaPoen [i].SetActive (false);
			prikazZvezdicaPoenSkrivenaLokacija [i].SetActive (false);
		}
		zanimacijaLeptir.SetActive (false);
		zanimacijaLeptirBlue.SetActive (false);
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
		relaxedModePozadinaSkrivenaLokacija.SetActive (false);
		relaxedModeOK.SetActive (false);
		relaxedModeOKSkrivenaLokacija.SetActive (false);
		relaxedModeToggleSkrivenaLokacija.SetActive (false);
		slikaZaLevelTimedRelaxedMode.SetActive (false);
		objasnjenjePrviNivoPozadina.SetActive (false);
		objasnjenjePrviNivoOK.SetActive (false);
		objasnjenjePrviNivoStrelica.SetActive (false);
		zvezdica1Velika.SetActive (false);
		zvezdica2Velika.SetActive (false);
		zvezdica3Velika.SetActive (false);
		zvezdica1VelikaGhost.SetActive (false);
		zvezdica2VelikaGhost.SetActive (false);
		zvezdica3VelikaGhost.SetActive (false);
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			zvezdicaScore [i].SetActive (false);
		}
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			zvezdicaTime [i].SetActive (false);
		}
		slikaZaTextLevelCompleted.SetActive (false);
		slikaZaMenijeULevelu.SetActive (false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive (false);
		klikUPrazno.SetActive (false);
		klikUPraznoSkriveneLokacije.SetActive (false);
	}

	/// <summary>
	/// Resets the shared fade clock and the per-name clocks that LevelFadeInImenaPredmeta advances.
	/// Every fade method adds Time.deltaTime to timeOfAnimationFadeIn instead of starting from
	/// zero, so after an earlier 0.25 s fade, skipping this call would make the next fade report
	/// done on its first frame. Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE name clocks are
	/// cleared, matching how many names the name fade reads.
	/// </summary>
	public void SetTimeOfAnimationFadeInToZero() {
		timeOfAnimationFadeIn = 0f;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			timeZaIspisImenaPredmeta [i] = 0f;
		}
	}

	/// <summary>
	/// Writes transparent black, color (0,0,0,0), into each renderer's material and into the hint
	/// images and texts, giving the fade-ins their starting point until the first fade frame writes
	/// its own values. Only colors change, never active state. Reading Renderer.material gives each
	/// renderer its own material instance, so the change stays on that object. Items and cheat
	/// circles are covered only below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, and
	/// point displays and the two zanimacijaLeptir objects are left untouched.
	/// </summary>
	public void LevelZatamni() {
		// postavi providnost slike na maksimum
		pozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		hintHint.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		zoomIn.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		score.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		time.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine [i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		}
		// GetComponentsInChildren without arguments returns Image components on slikaZaHint and
		// its active descendants only, so images under inactive children keep their color; the
		// result is stored in the shared images field, which each fade refills the same way.
		images = slikaZaHint.GetComponentsInChildren<Image>();
		foreach (Image image in images) {
			image.color = new Color (0f, 0f, 0f, 0f);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			predmeti[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			ispisPredmeta [i].color = new Color (0f, 0f, 0f, 0f);
		}
		for (int i = 0; i < 8; i++) {
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (0f, 0f, 0f, 0f);
		}
		textScore.color = new Color (0f, 0f, 0f, 0f);
		textTime.color = new Color (0f, 0f, 0f, 0f);
	}

	/// <summary>
	/// Fades the level in over 0.25 s, one frame per call: brightness and alpha both move from
	/// pocetnaVrednost toward krajnjaVrednost in proportion to the accumulated time, so objects
	/// rise out of black while becoming opaque. Returns true on the first call where
	/// timeOfAnimationFadeIn exceeds 0.25, and that call has already written its colors. Within
	/// this method cheatOn only decides how item names are colored.
	/// </summary>
	public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost) {
		bool levelFadeInAllDone = false;

		float vrednostOdTamnjenja;
		float odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja;
		float ovajFadeInPocetakUvodniDeoLevelaPocetnaVrednost = pocetnaVrednost;
		float ovajFadeInPocetakUvodniDeoLevelaKrajnjaVrednost = krajnjaVrednost;
		
		timeOfAnimationFadeIn += Time.deltaTime;
		// Linear ramp: value = start + (end - start) * t / 0.25. With start 0 and end 1, t = 0.1
		// gives 0.4; with start 0.5, t = 0.125 gives 0.75. Only the upper bound 1 is enforced
		// below, so start 0, end 1 and t = 0.3 gives 1.2, clamped to 1.
		vrednostOdTamnjenja = ovajFadeInPocetakUvodniDeoLevelaPocetnaVrednost + (ovajFadeInPocetakUvodniDeoLevelaKrajnjaVrednost - ovajFadeInPocetakUvodniDeoLevelaPocetnaVrednost) *
			(timeOfAnimationFadeIn) / 0.25f; // animacija traje 0.25 sekundi
		if (vrednostOdTamnjenja > 1f) {
			vrednostOdTamnjenja = 1f;
		}
		// Alpha is taken from the brightness value, so RGB and transparency move together; the two
		// texts below keep white RGB and use only this alpha.
		odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja = vrednostOdTamnjenja;
		
		if (timeOfAnimationFadeIn > 0.25f) {
			levelFadeInAllDone = true;
		}
		
		pozadina.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		hintHint.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		zoomIn.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		score.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		time.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine [i].GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		}
		// Items and cheat circles are faded over all UKUPAN_BROJ_PREDMETA indices, whether or not
		// an item is sought or found.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti[i].GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
			krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		}
		images = slikaZaHint.GetComponentsInChildren<Image> ();
		foreach (Image image in images) {
			image.color = new Color (vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		}
		// The texts stay white and only their alpha follows the ramp, so they never pass through
		// gray.
		textScore.color = new Color (1f, 1f, 1f, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		textTime.color = new Color (1f, 1f, 1f, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		// Main-picture point displays use indices below
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI and hidden-location ones use the
		// remaining indices up to UKUPAN_BROJ_PREDMETA; the other entries of each array are not
		// touched here, unlike LevelFadeInSveElementeOsimImenaPredmeta, which fades both arrays
		// over every index.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			prikazPoena[i].GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		}
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		}
		// Each hint star keeps its own transparency: the ramp is multiplied by
		// alphaZvezdiceZaHint[i], so at ramp 0.5 a star whose factor is 0.6 gets alpha 0.3, while
		// its RGB follows the plain ramp.
		for (int i = 0; i < 8; i++) {
			float alpha = odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja * alphaZvezdiceZaHint [i];
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, alpha);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, alpha);
		}
		// stampaj imena predmeta
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// Names are looked up through nizIndexaDaLiSeTraziDatiPredmet, which maps name slot i
			// to an item index in currentPlayerDaLiJeNadjenDatiPredmet. With cheatOn a found
			// item's name turns red and an unfound one white; without it a found item's name is
			// fully transparent at every ramp value. Width is set to scaleIspisaPredmeta[i] with
			// no pop effect, unlike LevelFadeInImenaPredmeta.
			if (cheatOn) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color (1f, 0f, 0f, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [i], 1f, 1f);
				} else {
					ispisPredmeta [i].color = new Color (1f, 1f, 1f, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [i], 1f, 1f);
				}
			} else { // cheat off

				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color (0f, 0f, 0f, 0f);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [i], 1f, 1f);
				} else {
					ispisPredmeta [i].color = new Color (1f, 1f, 1f, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [i], 1f, 1f);
				}
			}
		}
		// The two zanimacijaLeptir objects fade like everything else, but LevelZatamni does not
		// darken them first, so before this call they show whatever color they last had.
		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		return levelFadeInAllDone; // da li je fadeIn pocetak celog levela gotov ili nije
	}
	
	/// <summary>
	/// Same 0.25 s ramp as LevelFadeInAll but fixed from 0 to 1, and item names are left alone so
	/// LevelFadeInImenaPredmeta can animate them separately. Both methods advance the same
	/// timeOfAnimationFadeIn, so without a reset between them the name fade starts with this fade's
	/// elapsed time already counted and part of its stagger is skipped.
	/// </summary>
	public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn) {
		bool levelFadeInAllDone = false;
		
		timeOfAnimationFadeIn += Time.deltaTime;
		// Here value = t / 0.25: t = 0.1 gives 0.4, and any t past 0.25 is clamped to 1.
		float vrednostOdTamnjenja = (timeOfAnimationFadeIn) / 0.25f; // animacija traje 0.25 sekundi
		if (vrednostOdTamnjenja > 1f) {
			vrednostOdTamnjenja = 1f;
		}
		float odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja = vrednostOdTamnjenja;
		
		if (timeOfAnimationFadeIn > 0.25f) {
			levelFadeInAllDone = true;
		}
		
		pozadina.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		hintHint.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		zoomIn.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		score.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		time.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine [i].GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti[i].GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
			krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		}
		images = slikaZaHint.GetComponentsInChildren<Image> ();
		foreach (Image image in images) {
			image.color = new Color (vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		}
		textScore.color = new Color (1f, 1f, 1f, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		textTime.color = new Color (1f, 1f, 1f, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		// Unlike LevelFadeInAll, both point-display arrays are faded over every index up to
		// UKUPAN_BROJ_PREDMETA.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena[i].GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
			prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		}
		for (int i = 0; i < 8; i++) {
			float alpha = odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja * alphaZvezdiceZaHint [i];
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, alpha);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, alpha);
		}
		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		return levelFadeInAllDone;
	}

	/// <summary>
	/// Fades each item name in on its own schedule and gives it a scale pop. Name i starts 0.05*i
	/// seconds after the shared clock and reaches full alpha
	/// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds after its start, while its own clock
	/// timeZaIspisImenaPredmeta[i] drives the scale. Returns true once the shared clock passes
	/// 1.8000001 s, and on that call every scale is forced back to 1. The working arrays are locals
	/// rebuilt on every call; only the two clocks persist between frames.
	/// </summary>
	public bool LevelFadeInImenaPredmeta(bool cheatOn) {
		bool levelFadeInImenaPredmetaDone = false;
		bool cheatOnLevelFadeInImenaPredmeta = cheatOn;
		
		float[] imenaPredmetaVrednostOdTamnjenja = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenjaImenaPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		float[] imenaPredmetaFontScaleEffect = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
		
		timeOfAnimationFadeIn += Time.deltaTime;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// A name's own clock advances only once its delay of 0.05*i has elapsed; the frame
			// that crosses the delay adds its whole deltaTime, so this clock can run slightly
			// ahead of t - 0.05*i.
			if (timeOfAnimationFadeIn - i * 0.05f >= 0f) {
				timeZaIspisImenaPredmeta [i] += Time.deltaTime;
			}
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// Alpha = (t - 0.05*i) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA, clamped to
			// 0..1. For name 3 at t = 0.25 this is 0.1 divided by that constant; before t = 0.15
			// it is negative and clamped to 0, keeping the name invisible.
			imenaPredmetaVrednostOdTamnjenja [i] = (timeOfAnimationFadeIn - i * 0.05f) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
			if (imenaPredmetaVrednostOdTamnjenja [i] < 0f) {
				imenaPredmetaVrednostOdTamnjenja [i] = 0f;
			}
			if (imenaPredmetaVrednostOdTamnjenja [i] > 1f) {
				imenaPredmetaVrednostOdTamnjenja [i] = 1f;
			}
			odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenjaImenaPredmeta [i] = imenaPredmetaVrednostOdTamnjenja [i];
		}
		// Completion is judged from the shared clock alone, not from each name's alpha or scale.
		if (timeOfAnimationFadeIn > 1.8000001f) {
			levelFadeInImenaPredmetaDone = true;
		}

		// animacija skaliranja imena predmeta
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			imenaPredmetaFontScaleEffect [i] = 1f;
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			// While a name's clock is below 0.72, scale grows linearly as 0.8 + 0.5 * clock /
			// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA, so at clock 0 a name starts at 80
			// percent size.
			if (timeZaIspisImenaPredmeta [i] < 0.72f) {
				imenaPredmetaFontScaleEffect [i] = 0.8f + 0.5f * timeZaIspisImenaPredmeta [i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
			} else {
				// After 0.72 s the scale starts from UVECANJE_ZVEZDICE123 and shrinks by 0.1 for
				// every 0.4 * UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds, floored at 1
				// so a name never settles smaller than normal.
				imenaPredmetaFontScaleEffect [i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta [i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
				if (imenaPredmetaFontScaleEffect [i] < 1f) {
					imenaPredmetaFontScaleEffect [i] = 1f;
				}
			}
		}
		// Forcing every scale to 1 on the finishing call leaves names at their resting size even
		// if a name's pop had not yet settled, matching the size later frames give them from
		// scaleIspisaPredmeta alone.
		if (levelFadeInImenaPredmetaDone) {
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				imenaPredmetaFontScaleEffect [i] = 1f;
			}
		}


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			if (cheatOnLevelFadeInImenaPredmeta) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color (1f, 0f, 0f, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenjaImenaPredmeta [i]);
					// Width is multiplied by both the pop factor and the per-name
					// scaleIspisaPredmeta[i], while height uses the pop factor alone; color
					// follows the same cheat and found rules as LevelFadeInAll, but with each
					// name's own alpha.
					ispisPredmeta [i].transform.localScale = new Vector3 (imenaPredmetaFontScaleEffect [i] * scaleIspisaPredmeta [i], imenaPredmetaFontScaleEffect [i], 1f);
				} else {
					ispisPredmeta [i].color = new Color (1f, 1f, 1f, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenjaImenaPredmeta [i]);
					ispisPredmeta [i].transform.localScale = new Vector3 (imenaPredmetaFontScaleEffect [i] * scaleIspisaPredmeta [i], imenaPredmetaFontScaleEffect [i], 1f);
				}
			} else { // cheat off

				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color (0f, 0f, 0f, 0f);
					ispisPredmeta [i].transform.localScale = new Vector3 (imenaPredmetaFontScaleEffect [i] * scaleIspisaPredmeta [i], imenaPredmetaFontScaleEffect [i], 1f);
				} else {
					ispisPredmeta [i].color = new Color (1f, 1f, 1f, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenjaImenaPredmeta [i]);
					ispisPredmeta [i].transform.localScale = new Vector3 (imenaPredmetaFontScaleEffect [i] * scaleIspisaPredmeta [i], imenaPredmetaFontScaleEffect [i], 1f);
				}
			}
		}
		return levelFadeInImenaPredmetaDone;
	}

	/// <summary>
	/// Fades the level out over 0.25 s, mirroring LevelFadeInAll: the value falls from
	/// pocetnaVrednostZatamnjenja toward krajnjaVrednostZatamnjenja and drives both brightness and
	/// alpha. Returns true once timeOfAnimationFadeIn exceeds 0.25, after that call's colors are
	/// written. It also fades the 3000 point stars, which the fade-ins do not touch, and leaves
	/// name scale as it is.
	/// </summary>
	public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja) {
		bool zavrsenaIgraMoguUspehIliNe = false;
		
		float vrednostOdTamnjenja;
		float odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja;
		
		float pocetnaVrednost = pocetnaVrednostZatamnjenja;
		float krajnjaVrednost = krajnjaVrednostZatamnjenja;
		
		timeOfAnimationFadeIn += Time.deltaTime;
		// Value = start - (start - end) * t / 0.25, then clamped to no lower than end and no lower
		// than 0. With start 1 and end 0.3, t = 0.1 gives 0.72, and t = 0.3 gives 0.16, which is
		// clamped to 0.3.
		vrednostOdTamnjenja = pocetnaVrednost - (pocetnaVrednost - krajnjaVrednost) *
			(timeOfAnimationFadeIn) / 0.25f; // animacija traje 0.25 sekundi
		if (vrednostOdTamnjenja < krajnjaVrednost) {
			vrednostOdTamnjenja = krajnjaVrednost;
		}
		if (vrednostOdTamnjenja < 0f) {
			vrednostOdTamnjenja = 0f;
		}
		
		odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja = vrednostOdTamnjenja;
		if (timeOfAnimationFadeIn > 0.25f) {
			zavrsenaIgraMoguUspehIliNe = true;
		}

		pozadina.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		podlogaZaHint.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		hintHint.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		zoomIn.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		score.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		time.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine [i].GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti[i].GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
			// Cheat circles are faded only for items that are sought and still unfound, indexed
			// here directly by item index; circles of the other items keep whatever color they
			// already had.
			if (cheatOn && currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
				krugZaVaranje [i].GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
			}
		}
		images = slikaZaHint.GetComponentsInChildren<Image> ();
		foreach (Image image in images) {
			image.color = new Color (vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		}
		for (int i = 0; i < 8; i++) {
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		}
		// Name colors follow the same cheat and found rules as the fade-ins; scale is not touched,
		// so names keep the size the last fade-in left.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			if (cheatOn) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color (1f, 0f, 0f, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
				} else {
					ispisPredmeta [i].color = new Color (1f, 1f, 1f, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
				}
			} else { // cheat off
				
				if (currentPlayerDaLiJeNadjenDatiPredmet [nizIndexaDaLiSeTraziDatiPredmet [i]] == 1) {
					ispisPredmeta [i].color = new Color (0f, 0f, 0f, 0f);
				} else {
					ispisPredmeta [i].color = new Color (1f, 1f, 1f, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
				}
			}
		}
		textScore.color = new Color (1f, 1f, 1f, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		textTime.color = new Color (1f, 1f, 1f, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena[i].GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
			prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		}
		// Each point star's alpha is the ramp times its own ZVEZDICA_POEN_ALPHA[i], so at ramp 0.5
		// a star with factor 0.8 ends at 0.4; both arrays and the factor table must hold 3000
		// entries.
		for (int i = 0; i < 3000; i++) {
			prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja * ZVEZDICA_POEN_ALPHA[i]);
			prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja * ZVEZDICA_POEN_ALPHA[i]);
		}
		// This second pass over the hint stars replaces the colors written in the earlier pass, so
		// their final alpha this frame is the ramp times alphaZvezdiceZaHint[i].
		for (int i = 0; i < 8; i++) {
			float alpha = odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja * alphaZvezdiceZaHint [i];
			zvezdicaZaHint [i].GetComponent<Renderer> ().material.color = new Color (vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, alpha);
			zvezdicaZaHintSkriveneLokacije [i].GetComponent<Renderer> ().material.color = new Color (vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, alpha);
		}
		zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(vrednostOdTamnjenja, vrednostOdTamnjenja, vrednostOdTamnjenja, odTamnjenjaOdStatickogScalingaTrebaOduzetiOntamnjenja);
		return zavrsenaIgraMoguUspehIliNe;
	}
}
