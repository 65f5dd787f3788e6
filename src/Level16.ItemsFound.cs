/*
 * Runs the item hunt in level 16: choosing which items the player must find and filling the
 * on-screen list of names, swapping button sprites on hover, turning a click into an action code,
 * and animating a found item away. Both setup methods keep three structures in step: the per-item
 * 0/1 flags currentPlayerDaLiSeTraziDatiPredmet and currentPlayerDaLiJeNadjenDatiPredmet, and
 * nizIndexaDaLiSeTraziDatiPredmet, which maps each name label slot to its item index. Items below
 * UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI belong to the main picture and the rest to
 * the hidden location. After a click on a sought item, PostaviParametreZaPocetakAnimacije starts
 * the sequence. AnimirajNadjenePredmete then runs each frame to grow the item, shrink and spin it,
 * and hand it to the points animation.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Level16 : MonoBehaviour
{
	/// <summary>
	/// Sets up a round. With uzetiSnimljenePodatke it rebuilds the name list from saved progress.
	/// Otherwise it resets score, stars and time and picks the sought items, at random or, with
	/// cheatOn, as a consecutive block chosen by cheatOnSwitch. It then refreshes the time and
	/// score texts and resets every item's scale and rotation.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTraze (bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
	{
		bool isCheatOn = cheatOn;
		int cheatSwitch = cheatOnSwitch;
		// Loaded first so that currentPlayerTimedRelaxedMode is current when the time text is
		// built at the end.
		UzmiPodatkeOTimedRelaxedMode (activePlayerIndex);
		if (uzetiSnimljenePodatke == true) {
			// This load is expected to fill nizKojiPamtiIndexe with the saved item indices; the
			// loop only copies them into the labels and into the slot-to-item map.
			UzmiPodatkeOProgresuIgracaIzFajla (activePlayerIndex);
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				ispisPredmeta [i].text = imenaSvihPredmeta [nizKojiPamtiIndexe [i]];
				ispisPredmeta [i].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X [i], TEXT_PREDMETA_KOORDINATA_Y [i], 0);
				// The label's horizontal scale is looked up by item index, so each name keeps its
				// own width factor whatever slot it lands in.
				ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [nizKojiPamtiIndexe [i]], 1, 1);
				nizIndexaDaLiSeTraziDatiPredmet [i] = nizKojiPamtiIndexe [i];
			}
		} else {
			if (isCheatOn == false) {
				currentPlayerBrojPoena = 0;
				currentPlayerOsvojenBrojZvezdica = 0;
				brojZvezdica = 0;
				// The integer and float remaining-time fields both start from the full timed-mode
				// value.
				currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
				currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
				int brojac = 0;
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
					// -100 lies outside 0..UKUPAN_BROJ_PREDMETA-1, so unfilled slots never match a
					// drawn index in the uniqueness check below.
					nizKojiPamtiIndexe [i] = -100;
				}
				// Rejection sampling: each pass draws one index and keeps it only if it is new and
				// its area quota is not yet full. Rejected draws just loop again, so the loop runs
				// until every slot is filled.
				while (brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE) {

					// Random.Range with int arguments excludes the upper bound, so the index is in
					// 0..UKUPAN_BROJ_PREDMETA-1.
					int indeksPredmeta = UnityEngine.Random.Range (0, UKUPAN_BROJ_PREDMETA);
					bool datPredmetJeJedinstven = true;

					// Scans all slots, including those still at -100, which can never match.
					for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
						if (nizKojiPamtiIndexe [i] == indeksPredmeta) {
							datPredmetJeJedinstven = false;
						}
					}

					if (datPredmetJeJedinstven == true) {
						// Main-picture candidates are capped at 10 among those already chosen;
						// once 10 main-picture items are picked, every further main-picture draw
						// is dropped.
						if (indeksPredmeta < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
							int brojPredmetakKojiSuJosTrazeNijiUGlavnojSlici = 0;
							for (int i = 0; i < brojac; i++) {
								if (nizKojiPamtiIndexe [i] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
									brojPredmetakKojiSuJosTrazeNijiUGlavnojSlici++;
								}
							}

							if (brojPredmetakKojiSuJosTrazeNijiUGlavnojSlici < 10) {
								nizKojiPamtiIndexe [brojac] = indeksPredmeta;
								brojac++;
							}
						} else {
							// Hidden-location candidates are capped at 2. At most 10 + 2 = 12
							// slots can be filled this way, so the loop can complete only when
							// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE is at most 12 and each area has
							// enough items.
							int brojPredmetakKojiSuJosTrazeNijiUSkrivenojSlici = 0;
							for (int i = 0; i < brojac; i++) {
								if (nizKojiPamtiIndexe [i] >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
									brojPredmetakKojiSuJosTrazeNijiUSkrivenojSlici++;
								}
							}

							if (brojPredmetakKojiSuJosTrazeNijiUSkrivenojSlici < 2) {
								nizKojiPamtiIndexe [brojac] = indeksPredmeta;
								brojac++;
							}
						}
					}
				}

				// Clears both flag arrays for every item before marking the new selection, so
				// nothing from a previous round stays sought or found.
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
					currentPlayerDaLiSeTraziDatiPredmet [i] = 0;
					currentPlayerDaLiJeNadjenDatiPredmet [i] = 0;
				}	

				// Turns the chosen index list into per-item flags: flag j is set when j equals a
				// slot's stored index.
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
					for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
						if (j == nizKojiPamtiIndexe [i]) {
							currentPlayerDaLiSeTraziDatiPredmet [j] = 1;
						}
					}
				}

				// Slot i shows the name of item nizKojiPamtiIndexe[i] at the slot's fixed
				// coordinates. The same mapping is stored so PostaviParametreZaPocetakAnimacije
				// can find the label later.
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
					ispisPredmeta [i].text = imenaSvihPredmeta [nizKojiPamtiIndexe [i]];
					ispisPredmeta [i].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X [i], TEXT_PREDMETA_KOORDINATA_Y [i], 0);
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta [nizKojiPamtiIndexe [i]], 1, 1);
					nizIndexaDaLiSeTraziDatiPredmet [i] = nizKojiPamtiIndexe [i];
				}
			} else {

				currentPlayerBrojPoena = 0;
				currentPlayerOsvojenBrojZvezdica = 0;
				brojZvezdica = 0;
				currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
				currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;


				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
					currentPlayerDaLiSeTraziDatiPredmet [i] = 0;
					currentPlayerDaLiJeNadjenDatiPredmet [i] = 0;
				}	

				// Cheat mode seeks a consecutive block of items. For example, with 12 sought items
				// and cheatSwitch = 2, items 24 through 35 are sought. The block must lie inside
				// 0..UKUPAN_BROJ_PREDMETA-1.
				for (int i = cheatSwitch * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatSwitch + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
					currentPlayerDaLiSeTraziDatiPredmet [i] = 1;
				}
				int brojacZaPrikaz = 0;
				// Labels are filled in ascending item order, so slot k names the k-th flagged
				// item.
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
					if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1) {
						ispisPredmeta [brojacZaPrikaz].text = imenaSvihPredmeta [i];
						ispisPredmeta [brojacZaPrikaz].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X [brojacZaPrikaz], TEXT_PREDMETA_KOORDINATA_Y [brojacZaPrikaz], 0);
						ispisPredmeta [brojacZaPrikaz].transform.localScale = new Vector3 (scaleIspisaPredmeta [brojacZaPrikaz], 1, 1);
						brojacZaPrikaz++;
					}
				}

				// A second pass over the same flags builds the slot-to-item map in the same
				// ascending order, keeping it consistent with the labels.
				brojacZaPrikaz = 0;
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
					if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1) {
						nizIndexaDaLiSeTraziDatiPredmet [brojacZaPrikaz] = i;
						brojacZaPrikaz++;
					}
				}
			}
		}
		// In relaxed mode the clock shows a fixed text instead of a countdown.
		if (currentPlayerTimedRelaxedMode == 1) {
			textTime.text = stringRELAXED;
		} else {
			// Splits the seconds into two minute digits and two second digits. For 185: min10 = 3,
			// sec = 5, sec1 = 5, sec10 = 0, min1 = 3, then min10 = 0, shown as 03:05 after the
			// prefix.
			int min10 = currentPlayerPreostaloVreme / 60;
			int sec = currentPlayerPreostaloVreme % 60;
			int sec1 = sec % 10;
			int sec10 = sec / 10;
			int min1 = min10 % 10;
			min10 = min10 / 10;
			textTime.text = stringTimeDveTacke + Convert.ToString (min10) + Convert.ToString (min1) + ":" + Convert.ToString (sec10) + Convert.ToString (sec1);
		}
		textScore.text = Convert.ToString (currentPlayerBrojPoena);
		LokalizujPrikazTextScore (currentPlayerBrojPoena);
		// Restores every item's base zoom scale and zero rotation, clearing what a found-item
		// animation left behind.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
			predmeti [i].transform.localEulerAngles = new Vector3 (0, 0, 0);
		}
	}

	/// <summary>
	/// Restarts the round in cheat mode. It hides every points and star popup, resets score, stars
	/// and time, and seeks the block picked by cheatOnSwitch. It then shows items and cheat circles
	/// according to daLiSmoUOsnovnojSlici and what is found.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton (int cheatOnSwitch, bool daLiSmoUOsnovnojSlici)
	{
		int cheatSwitch = cheatOnSwitch;
		UzmiPodatkeOTimedRelaxedMode (activePlayerIndex);
		textScore.fontSize = 40;
		textTime.fontSize = 40;
		// Each item has a points popup in both the main picture and the hidden location; each one
		// is rescaled to its area's zoom and hidden.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

			prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
			prikazPoena [i].SetActive (false);

			prikazPoenaSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
			prikazPoenaSkrivenaLokacija [i].SetActive (false);
		}
		// The star popups are reset over indices 0..2999 in two ranges with the same body, so both
		// arrays must hold at least 3000 entries.
		for (int i = 0; i < 2250; i++) {
			prikazZvezdicaPoen [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
			prikazZvezdicaPoen [i].SetActive (false);

			prikazZvezdicaPoenSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
			prikazZvezdicaPoenSkrivenaLokacija [i].SetActive (false);
		}
		for (int i = 2250; i < 3000; i++) {
			prikazZvezdicaPoen [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
			prikazZvezdicaPoen [i].SetActive (false);

			prikazZvezdicaPoenSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
			prikazZvezdicaPoenSkrivenaLokacija [i].SetActive (false);
		}

		currentPlayerBrojPoena = 0;
		currentPlayerOsvojenBrojZvezdica = 0;
		brojZvezdica = 0;
		currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

		// Because the found flags are cleared here, the visibility loops below show every item of
		// the current area.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			currentPlayerDaLiSeTraziDatiPredmet [i] = 0;
			currentPlayerDaLiJeNadjenDatiPredmet [i] = 0;
		}	

		// Same block formula as the cheat branch of LevelOdaberiKojiPredmetiSeTraze; for example,
		// cheatSwitch = 1 with 12 sought items gives items 12 through 23.
		for (int i = cheatSwitch * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatSwitch + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			currentPlayerDaLiSeTraziDatiPredmet [i] = 1;
		}
		int brojacZaPrikaz = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1) {
				ispisPredmeta [brojacZaPrikaz].text = imenaSvihPredmeta [i];
				ispisPredmeta [brojacZaPrikaz].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X [brojacZaPrikaz], TEXT_PREDMETA_KOORDINATA_Y [brojacZaPrikaz], 0);
				ispisPredmeta [brojacZaPrikaz].transform.localScale = new Vector3 (scaleIspisaPredmeta [brojacZaPrikaz], 1, 1);
				// Opaque white replaces the red or transparent colour that
				// PostaviParametreZaPocetakAnimacije gives labels of found items.
				ispisPredmeta [brojacZaPrikaz].color = new Color (1, 1, 1, 1);
				brojacZaPrikaz++;
			}
		}

		brojacZaPrikaz = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1) {
				nizIndexaDaLiSeTraziDatiPredmet [brojacZaPrikaz] = i;
				brojacZaPrikaz++;
			}
		}
		if (currentPlayerTimedRelaxedMode == 1) {
			textTime.text = stringRELAXED;
		} else {
			int min10 = currentPlayerPreostaloVreme / 60;
			int sec = currentPlayerPreostaloVreme % 60;
			int sec1 = sec % 10;
			int sec10 = sec / 10;
			int min1 = min10 % 10;
			min10 = min10 / 10;
			textTime.text = stringTimeDveTacke + Convert.ToString (min10) + Convert.ToString (min1) + ":" + Convert.ToString (sec10) + Convert.ToString (sec1);
		}
		textScore.text = Convert.ToString (currentPlayerBrojPoena);
		LokalizujPrikazTextScore (currentPlayerBrojPoena);
		// Main-picture items are shown unless found, and the found flags were just cleared.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
			predmeti [i].transform.localEulerAngles = new Vector3 (0, 0, 0);
			if (currentPlayerDaLiJeNadjenDatiPredmet [i] == 0)
				predmeti [i].SetActive (true);
			else
				predmeti [i].SetActive (false);
		}
		// Hidden-location items are shown only when daLiSmoUOsnovnojSlici is false; while the main
		// picture is in view they are always hidden.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
			predmeti [i].transform.localEulerAngles = new Vector3 (0, 0, 0);
			if (daLiSmoUOsnovnojSlici == false) {
				if (currentPlayerDaLiJeNadjenDatiPredmet [i] == 0)
					predmeti [i].SetActive (true);
				else
					predmeti [i].SetActive (false);
			} else {
				predmeti [i].SetActive (false);
			}
		}
		// A cheat circle marks each item that is sought and not yet found, limited, like the
		// items, to the area currently on screen.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
				krugZaVaranje [i].SetActive (true);
			} else {
				krugZaVaranje [i].SetActive (false);
			}
		}
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (daLiSmoUOsnovnojSlici == false) {
				if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
					krugZaVaranje [i].SetActive (true);
				} else {
					krugZaVaranje [i].SetActive (false);
				}
			} else
				krugZaVaranje [i].SetActive (false);
		}
		// The circle on the port to the hidden location depends only on cheatSwitch, on at 3 or
		// more. IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj turns it off
		// later, once nothing sought remains there.
		if (cheatSwitch >= 3) {
			krugZaVaranjePortaSkrivenePozadine.SetActive (true);
		} else {
			krugZaVaranjePortaSkrivenePozadine.SetActive (false);
		}
	}

	/// <summary>
	/// In cheat mode, hides the port's cheat circle once no sought, unfound item is left in the
	/// hidden location; it never turns the circle on.
	/// </summary>
	public void IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj (bool cheatOn)
	{
		bool isCheatOn = cheatOn;
		if (isCheatOn == true) {
			// Set true when any hidden-location item is sought and still unfound.
			bool daLiPostojiNadjenaStavkaUSkrivenojPozadini = false;
			for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
				if (currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
					daLiPostojiNadjenaStavkaUSkrivenojPozadini = true;
				}
			}
			if (daLiPostojiNadjenaStavkaUSkrivenojPozadini == false) {
				krugZaVaranjePortaSkrivenePozadine.SetActive (false);
			}
		}
	}

	/// <summary>
	/// Hover handling for the main picture. It returns true when the pointer is over something
	/// clickable and swaps button sprites so only the hovered button is highlighted. Checks run in
	/// order, and each one can overwrite sprites set by an earlier one.
	/// </summary>
	public bool MouseOver (GameObject pogodjeniObjekat)
	{   
		// oka is the offset, 0 or 2, into mustraZoomIn for the current zoom state. Adding
		// ZoomInStates.MouseOverState to it selects the hover sprite.
		int oka = 0;
		if (zumiranjeUkljuceno == true) {
			oka = 2;
		}

		bool xx = false;
		// Only sought, unfound main-picture items count as hoverable, and their sprites are left
		// unchanged.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			if (predmeti [i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
				xx = true;
			}
		}
		// The port reacts only while PostojiSkriveniPredmetUSkrivenojPozadini returns true. It
		// then starts the hidden-location star animation and shows the port's index-1 sprite while
		// the other buttons return to normal.
		if (PostojiSkriveniPredmetUSkrivenojPozadini () == true && portDoSkrivenePozadine == pogodjeniObjekat) {
			AktivirajAnimiranjeZvezdicaSkrivenePozadine ();
			portDoSkrivenePozadine.GetComponent<SpriteRenderer> ().sprite = mustraPortDoSkrivenePozadine [1].GetComponent<SpriteRenderer> ().sprite;
			backToMainMenu.GetComponent<SpriteRenderer> ().sprite = (mustraBackToMainMenu [(int)BackToMainMenuStates.NormalStateMouseNotOver]).GetComponent<SpriteRenderer> ().sprite;
			hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [(int)HintHintStates.NormalStateMouseNotOver].GetComponent<SpriteRenderer> ().sprite;
			zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [oka].GetComponent<SpriteRenderer> ().sprite;
			xx = true;
		}
		if (backToMainMenu == pogodjeniObjekat) {
			portDoSkrivenePozadine.GetComponent<SpriteRenderer> ().sprite = mustraPortDoSkrivenePozadine [0].GetComponent<SpriteRenderer> ().sprite;
			backToMainMenu.GetComponent<SpriteRenderer> ().sprite = (mustraBackToMainMenu [(int)BackToMainMenuStates.MouseOverState]).GetComponent<SpriteRenderer> ().sprite;
			hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [(int)HintHintStates.NormalStateMouseNotOver].GetComponent<SpriteRenderer> ().sprite;
			zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [oka].GetComponent<SpriteRenderer> ().sprite;
			xx = true;
		}
		if (zoomIn == pogodjeniObjekat) {
			zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [oka + (int)ZoomInStates.MouseOverState].GetComponent<SpriteRenderer> ().sprite;
			portDoSkrivenePozadine.GetComponent<SpriteRenderer> ().sprite = mustraPortDoSkrivenePozadine [(int)PortDoSkriveneLokacijeStates.NormalState].GetComponent<SpriteRenderer> ().sprite;
			backToMainMenu.GetComponent<SpriteRenderer> ().sprite = (mustraBackToMainMenu [(int)BackToMainMenuStates.NormalStateMouseNotOver]).GetComponent<SpriteRenderer> ().sprite;
			hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [(int)HintHintStates.NormalStateMouseNotOver].GetComponent<SpriteRenderer> ().sprite;
			xx = true;
		}
		// The hint button is highlighted, and counts as hoverable, only once
		// trenutnoVremePunjenjaHint has reached UKUPNO_VREME_PUNJENJA_HINT. Before that, hovering
		// it still resets the other buttons but leaves xx unchanged.
		if ((hintHint == pogodjeniObjekat) && DaLiPostojiHintUProstoriji ()) {
			if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
				hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [(int)HintHintStates.MouseOverState].GetComponent<SpriteRenderer> ().sprite;
				xx = true;
			}
			portDoSkrivenePozadine.GetComponent<SpriteRenderer> ().sprite = mustraPortDoSkrivenePozadine [(int)PortDoSkriveneLokacijeStates.NormalState].GetComponent<SpriteRenderer> ().sprite;
			backToMainMenu.GetComponent<SpriteRenderer> ().sprite = (mustraBackToMainMenu [(int)BackToMainMenuStates.NormalStateMouseNotOver]).GetComponent<SpriteRenderer> ().sprite;
			zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [oka].GetComponent<SpriteRenderer> ().sprite;
		}
		return xx;
	}

	/// <summary>
	/// Returns all four buttons to their normal sprites, keeping the zoom button on the sprite for
	/// the current zoom state.
	/// </summary>
	public void MouseNotOver ()
	{   
		int oka = 0;
		if (zumiranjeUkljuceno == true) {
			oka = 2;
		}
		backToMainMenu.GetComponent<SpriteRenderer> ().sprite = (mustraBackToMainMenu [(int)BackToMainMenuStates.NormalStateMouseNotOver]).GetComponent<SpriteRenderer> ().sprite;
		zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [oka].GetComponent<SpriteRenderer> ().sprite;
		hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [(int)HintHintStates.NormalStateMouseNotOver].GetComponent<SpriteRenderer> ().sprite;
		portDoSkrivenePozadine.GetComponent<SpriteRenderer> ().sprite = mustraPortDoSkrivenePozadine [(int)PortDoSkriveneLokacijeStates.NormalState].GetComponent<SpriteRenderer> ().sprite;
	}

	/// <summary>
	/// Smaller hover check that looks only at the zoom button; unlike MouseOver, it leaves the port
	/// sprite alone.
	/// </summary>
	public bool MouseOverZoomIn (GameObject pogodjeniObjekat)
	{   
		int oka = 0;
		if (zumiranjeUkljuceno == true) {
			oka = 2;
		}
		bool xx = false;
		if (zoomIn == pogodjeniObjekat) {
			zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [oka + (int)ZoomInStates.MouseOverState].GetComponent<SpriteRenderer> ().sprite;
			backToMainMenu.GetComponent<SpriteRenderer> ().sprite = (mustraBackToMainMenu [(int)BackToMainMenuStates.NormalStateMouseNotOver]).GetComponent<SpriteRenderer> ().sprite;
			hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [(int)HintHintStates.NormalStateMouseNotOver].GetComponent<SpriteRenderer> ().sprite;
			xx = true;
		}
		return xx;
	}

	public void MouseNotOverZoomIn ()
	{   
		int oka = 0;
		if (zumiranjeUkljuceno == true) {
			oka = 2;
		}
		backToMainMenu.GetComponent<SpriteRenderer> ().sprite = (mustraBackToMainMenu [(int)BackToMainMenuStates.NormalStateMouseNotOver]).GetComponent<SpriteRenderer> ().sprite;
		zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [oka].GetComponent<SpriteRenderer> ().sprite;
		hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [(int)HintHintStates.NormalStateMouseNotOver].GetComponent<SpriteRenderer> ().sprite;
	}

	/// <summary>
	/// Same as MouseOverZoomIn but for the hidden location's zoom button. The sprite offset comes
	/// from zumiranjeUkljucenoSkrivenaLokacija, while mustraZoomIn is shared.
	/// </summary>
	public bool MouseOverZoomInSkrivenaLokacija (GameObject pogodjeniObjekat)
	{   
		int oka = 0;
		if (zumiranjeUkljucenoSkrivenaLokacija == true) {
			oka = 2;
		}
		bool xx = false;
		if (zoomInSkrivenaLokacija == pogodjeniObjekat) {
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [oka + (int)ZoomInStates.MouseOverState].GetComponent<SpriteRenderer> ().sprite;
			backToMainMenu.GetComponent<SpriteRenderer> ().sprite = (mustraBackToMainMenu [(int)BackToMainMenuStates.NormalStateMouseNotOver]).GetComponent<SpriteRenderer> ().sprite;
			hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [(int)HintHintStates.NormalStateMouseNotOver].GetComponent<SpriteRenderer> ().sprite;
			xx = true;
		}
		return xx;
	}

	/// <summary>
	/// Returns the hidden-location zoom button to the normal sprite for its zoom state, along with
	/// the back and hint buttons.
	/// </summary>
	public void MouseNotOverZoomInSkrivenaLokacija ()
	{   
		int oka = 0;
		if (zumiranjeUkljucenoSkrivenaLokacija == true) {
			oka = 2;
		}
		backToMainMenu.GetComponent<SpriteRenderer> ().sprite = (mustraBackToMainMenu [(int)BackToMainMenuStates.NormalStateMouseNotOver]).GetComponent<SpriteRenderer> ().sprite;
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [oka].GetComponent<SpriteRenderer> ().sprite;
		hintHint.GetComponent<SpriteRenderer> ().sprite = mustraHint [(int)HintHintStates.NormalStateMouseNotOver].GetComponent<SpriteRenderer> ().sprite;
	}

	/// <summary>
	/// Maps a clicked object to an action code. Codes: -10 nothing, 101 hint (only if the room has
	/// one), 109 back to menu, 102 zoom, the item index for a sought, unfound main-picture item,
	/// and UKUPAN_BROJ_NIVOA for the port. Later checks overwrite earlier ones, so the port wins if
	/// one object matched several.
	/// </summary>
	public int PritisnutoDugme (GameObject pogodjeniObjekat)
	{
		int yyy = -10;
		if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji ()) {
			yyy = 101;
		}
		if (backToMainMenu == pogodjeniObjekat) {
			yyy = 109;
		}
		if (zoomIn == pogodjeniObjekat) {
			yyy = 102;
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			if (predmeti [i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
				yyy = i;
			}
		}
		if (portDoSkrivenePozadine == pogodjeniObjekat) {
			yyy = UKUPAN_BROJ_NIVOA;
		}
		return yyy;
	}


	/// <summary>
	/// Starts the found-item sequence for item i: marks it found, recolours its label, and begins
	/// phase 1 of AnimirajNadjenePredmete from time zero at base scale.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacije (int i, bool cheatOn)
	{
		bool isCheatOn = cheatOn;
		// j becomes the label slot holding item i, so i must be a sought item for j to leave -1.
		int j = -1;
		currentPlayerDaLiJeNadjenDatiPredmet [i] = 1;
		for (int k = 0; k < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; k++) {		
			if (nizIndexaDaLiSeTraziDatiPredmet [k] == i)
				j = k;
		}
		if (isCheatOn == true) {
			// In cheat mode the label turns red and the item's cheat circle is hidden; otherwise
			// the label is made fully transparent.
			ispisPredmeta [j].color = new Color (1, 0, 0, 1);
			krugZaVaranje [i].SetActive (false);
		} else {
			ispisPredmeta [j].color = new Color (0, 0, 0, 0);
		}
		// Raised at once; AnimirajNadjenePredmete recomputes it from the per-item flags each
		// frame.
		animiranjeNadjenogPredmeta = true;
		animacija1UToku [i] = true;
		timeOfAnimation1 [i] = 0;
		if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
		else {
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}
	}

	/// <summary>
	/// Advances every found-item animation by one frame's Time.deltaTime. Phase 1 grows the item,
	/// and phase 2 shrinks and spins it to nothing. The item is then hidden and the points
	/// animation begins.
	/// </summary>
	public void AnimirajNadjenePredmete ()
	{
		float mojX;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Animating items draw on top at sorting order 100; the others go back to their own
			// index as order.
			if (animacija1UToku [i] == true || animacija2UToku [i] == true) {
				predmeti [i].GetComponent<SpriteRenderer> ().sortingOrder = 100;
			} else {
				predmeti [i].GetComponent<SpriteRenderer> ().sortingOrder = i;	
			}
			if (animacija1UToku [i]) {
				timeOfAnimation1 [i] += Time.deltaTime;
				if (timeOfAnimation1 [i] > UKUPNO_VREME_ANIMIRANJA_1) {
					timeOfAnimation1 [i] = 0;
					animacija1UToku [i] = false;
					animacija2UToku [i] = true;
					timeOfAnimation2 [i] = 0;
					// Phase 1 ends here with the scale reset to base, but the phase-2 block below
					// runs in the same frame and overwrites it.
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
						float neMojX = 1f * vrednostZumiranja;
						predmeti [i].transform.localScale = new Vector3 (neMojX, neMojX, 1);
					} else {
						float neMojX = 1f * vrednostZumiranjaSkrivenaLokacija;
						predmeti [i].transform.localScale = new Vector3 (neMojX, neMojX, 1);
					}
				} else {
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
						// Scale grows linearly from 1 to 1 + PROCENAT_UVECANJA_ANIMACIJA_1 times
						// base zoom. For example, with a factor of 0.5, halfway through it is 1.25
						// × zoom.
						mojX = (1f + (PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1 [i]) / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranja;
						predmeti [i].transform.localScale = new Vector3 (mojX, mojX, 1);
					} else {
						mojX = (1f + (PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1 [i]) / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranjaSkrivenaLokacija;
						predmeti [i].transform.localScale = new Vector3 (mojX, mojX, 1);
					}
				}
			}
			if (animacija2UToku [i]) {
				timeOfAnimation2 [i] += Time.deltaTime;
				if (timeOfAnimation2 [i] > UKUPNO_VREME_ANIMIRANJA_2) {
					timeOfAnimation2 [i] = 0;
					animacija2UToku [i] = false;
					timeOfAnimation1 [i] = 0;
					// Only the scale is restored after hiding; the item keeps its last rotation
					// until LevelOdaberiKojiPredmetiSeTraze resets it.
					predmeti [i].SetActive (false);
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
						predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
					else {
						predmeti [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
					}
					// Hands item i on to the points animation.
					PostaviParametreZaPocetakAnimacijePoena (i);
				} else {
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
						float mojZ = (1f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;

						// Scale falls linearly from the phase-1 peak to 0 over
						// UKUPNO_VREME_ANIMIRANJA_2, so halfway it is half the peak. Rotation
						// grows at 1500 degrees per second.
						mojX = mojZ - mojZ * timeOfAnimation2 [i] / UKUPNO_VREME_ANIMIRANJA_2;
						predmeti [i].transform.localScale = new Vector3 (mojX, mojX, 1);
						float mojY = timeOfAnimation2 [i] * 1500f;
						predmeti [i].transform.localEulerAngles = new Vector3 (0, 0, mojY);
					} else {
						float mojZ = (1f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranjaSkrivenaLokacija;

						mojX = mojZ - mojZ * timeOfAnimation2 [i] / UKUPNO_VREME_ANIMIRANJA_2;
						predmeti [i].transform.localScale = new Vector3 (mojX, mojX, 1);
						float mojY = timeOfAnimation2 [i] * 1500f;
						predmeti [i].transform.localEulerAngles = new Vector3 (0, 0, mojY);
					}
				}
			}
		}
		// Recomputed from scratch, so the flag drops to false once the last item finishes phase 2.
		animiranjeNadjenogPredmeta = false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (animacija1UToku [i]) {
				animiranjeNadjenogPredmeta = true;
			}
			if (animacija2UToku [i]) {
				animiranjeNadjenogPredmeta = true;
			}
		}
	}
}
