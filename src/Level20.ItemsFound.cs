/*
 * Picks which items a round asks for, resets score and time, and lays the item names into the
 * on-screen list. The hover and click handlers then turn the object under the pointer into sprite
 * swaps or a result code, and a per-frame animation runs for each found item. The methods share
 * the per-item flags currentPlayerDaLiSeTraziDatiPredmet and currentPlayerDaLiJeNadjenDatiPredmet,
 * plus nizIndexaDaLiSeTraziDatiPredmet, which maps each list slot to an item index. A selection
 * method must run before PostaviParametreZaPocetakAnimacije, which looks up the found item's slot
 * in that map. AnimirajNadjenePredmete is then called repeatedly, advancing with Time.deltaTime,
 * until no item is in either animation phase.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level20 : MonoBehaviour {

	/// <summary>
	/// Takes one of three paths. With saved data, it rebuilds the list from nizKojiPamtiIndexe.
	/// Without a cheat, it draws a fresh random set. With a cheat, it flags a contiguous block
	/// chosen by cheatOnSwitch. All three paths then refresh the time and score texts and reset
	/// every item's transform.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTraze (bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch) {
		bool cheatOn1 = cheatOn;
		int cheatOnSwitch1 = cheatOnSwitch;

		UzmiPodatkeOTimedRelaxedMode (activePlayerIndex);

		if (uzetiSnimljenePodatke) {
			// This path depends on the load filling nizKojiPamtiIndexe. It leaves score, time and
			// the sought and found flags as they were, unlike the other two paths.
			UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i ++) {
				// The position comes from the slot number, while the name and x-scale come from
				// the item index held in that slot.
				ispisPredmeta[i].text = imenaSvihPredmeta[ nizKojiPamtiIndexe[i] ];
				ispisPredmeta[i].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0f);
				ispisPredmeta[i].transform.localScale = new Vector3 (scaleIspisaPredmeta[ nizKojiPamtiIndexe[i] ], 1f, 1f);

				// Keeps the slot-to-item map in step with the text, so that finding an item can
				// recolour the right line later.
				nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
			}
		} else if (!cheatOn1) {
			currentPlayerBrojPoena = 0;

			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica = 0;

			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

			int i = 0;
			for (int brojac = 0; brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; brojac ++) {
				// Every slot starts at -100, which Random.Range can never return. Slots not yet
				// filled therefore never look like a duplicate at the check below.
				nizKojiPamtiIndexe[brojac] = -100;
			}
			while (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE) {
				// The int overload of Random.Range excludes its upper bound, so draws run from 0
				// to UKUPAN_BROJ_PREDMETA - 1.
				int rndm = UnityEngine.Random.Range (0, UKUPAN_BROJ_PREDMETA);
				bool dokDaLi1JosUNizu = true;
				for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j ++) {
					if (nizKojiPamtiIndexe[j] == rndm) {
						dokDaLi1JosUNizu = false;
					}
				}
				// A rejected draw (a duplicate or one over its cap) leaves i unchanged, so the
				// loop simply draws again. It ends only when every slot is filled, so the slot
				// count must fit within the two caps and the items available in each group.
				if (dokDaLi1JosUNizu) {
					if (rndm < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {//za slice sa brojem predmeta do 10 u glavnoj slici
						int brojac = 0;
						for (int j = 0; j < i; j ++) {
							if (nizKojiPamtiIndexe[j] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
								brojac ++;
							}
						}
						// Items below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI are
						// capped at 10 per round, and the rest are capped at 2 below. With 12
						// slots, for example, a finished pick always holds exactly 10 of the first
						// kind and 2 of the second.
						if (brojac < 10) {
							nizKojiPamtiIndexe[i] = rndm;
							i ++;
						}
					} else { 
						int brojac = 0;
						for (int j = 0; j < i; j ++) {
							if (nizKojiPamtiIndexe[j] >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
								brojac ++;
							}
						}
						if (brojac < 2) {
							nizKojiPamtiIndexe[i] = rndm;
							i ++;
						}
					}
				}
			}

			// Clears the flags for every item, not just the sought ones, so nothing from an
			// earlier round stays marked as sought or found.
			for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j ++) {
				currentPlayerDaLiSeTraziDatiPredmet[j] = 0;
				currentPlayerDaLiJeNadjenDatiPredmet[j] = 0;
			}

			// Sets the sought flag of each chosen item to 1. The result equals indexing the flag
			// array directly with nizKojiPamtiIndexe[j].
			for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j ++) {
				for (int k = 0; k < UKUPAN_BROJ_PREDMETA; k ++) {
					if (k == nizKojiPamtiIndexe[j]) {
						currentPlayerDaLiSeTraziDatiPredmet[k] = 1;
					}
				}
			}

			for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j ++) {
				ispisPredmeta[j].text = imenaSvihPredmeta[ nizKojiPamtiIndexe[j] ];
				ispisPredmeta[j].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X[j], TEXT_PREDMETA_KOORDINATA_Y[j], 0f);
				ispisPredmeta[j].transform.localScale = new Vector3 (scaleIspisaPredmeta[ nizKojiPamtiIndexe[j] ], 1f, 1f);

				nizIndexaDaLiSeTraziDatiPredmet[j] = nizKojiPamtiIndexe[j];
			}

		} else {

			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica = 0;

			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

			for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j ++) {
				currentPlayerDaLiSeTraziDatiPredmet[j] = 0;
				currentPlayerDaLiJeNadjenDatiPredmet[j] = 0;
			}

			// Flags a run of consecutive items. If UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE were 12 and
			// cheatOnSwitch 2, items 24 to 35 would be flagged. (cheatOnSwitch + 1) times that
			// count must not exceed UKUPAN_BROJ_PREDMETA.
			for (int j = cheatOnSwitch * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j < (cheatOnSwitch+1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j ++) {
				currentPlayerDaLiSeTraziDatiPredmet[j] = 1;
			}

			int brojac = 0;
			//drugi deo algoritma za prikaz predmeta koji se traze: ispis naziva predmeta
			for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j ++) {
				if (currentPlayerDaLiSeTraziDatiPredmet[j] == 1) {
					ispisPredmeta[brojac].text = imenaSvihPredmeta[j];
					ispisPredmeta[brojac].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X[brojac], TEXT_PREDMETA_KOORDINATA_Y[brojac], 0f);
					ispisPredmeta[brojac].transform.localScale = new Vector3 (scaleIspisaPredmeta[brojac], 1f, 1f);
					brojac ++;
				}
			}

			// Repeats the same ascending scan, so slot k in the map holds the same item whose name
			// slot k shows.
			brojac = 0;
			for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j ++) {
				if (currentPlayerDaLiSeTraziDatiPredmet[j] == 1) {
					nizIndexaDaLiSeTraziDatiPredmet[brojac] = j;
					brojac ++;
				}
			}
		}


		// When currentPlayerTimedRelaxedMode is 1, a fixed label replaces the countdown.
		if (currentPlayerTimedRelaxedMode == 1) {
			textTime.text = stringRELAXED;
		} else {
			// Minutes and seconds are taken by dividing by 60, and each part is split into two
			// digits, so 125 gives 02:05.
			int temp1 = currentPlayerPreostaloVreme / 60;
			int temp2 = currentPlayerPreostaloVreme % 60;
			int s1 = temp2 % 10;
			// Subtracting the units digit before dividing gives the tens digit. For 45 seconds, s1
			// is 5 and s10 is 4.
			int s10 = (temp2 - s1) / 10;
			int m1 = temp1 % 10;
			int m10 = (temp1 - m1) / 10;
			
			textTime.text = stringTimeDveTacke + Convert.ToString (m10) + Convert.ToString (m1) + ":" + Convert.ToString (s10) + Convert.ToString (s1);
		}
		textScore.text = Convert.ToString (currentPlayerBrojPoena);
		LokalizujPrikazTextScore (currentPlayerBrojPoena);
		
		// Undoes any scale or rotation left over from a found-item animation. Active state is not
		// touched here.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++) {
			predmeti[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
			predmeti[i].transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
		}
	}



	/// <summary>
	/// Always uses the cheatOnSwitch block, never a random pick. It also hides every score popup,
	/// turns list text back to opaque white, and sets which items and cheat circles show according
	/// to the flags and whether the main picture is on screen.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton (int cheatOnSwitch, bool daLiSmoUOsnovnojSlici) {
		int cheatOnSwitch1 = cheatOnSwitch;
		bool daLiSmoUOsnovnojSlici1 = daLiSmoUOsnovnojSlici;

		UzmiPodatkeOTimedRelaxedMode (activePlayerIndex);

		textScore.fontSize = 40;
		textTime.fontSize = 40;
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j ++) {
			prikazPoena[j].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
			prikazPoena[j].SetActive (false);
			prikazPoenaSkrivenaLokacija[j].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
			prikazPoenaSkrivenaLokacija[j].SetActive (false);
		}
		
		// Two loops together cover indices 0 to 2999 of both star arrays, so each array needs at
		// least 3000 entries.
		for (int j = 0; j < 2250; j ++) {
			prikazZvezdicaPoen[j].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
			prikazZvezdicaPoen[j].SetActive (false);
			prikazZvezdicaPoenSkrivenaLokacija[j].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
			prikazZvezdicaPoenSkrivenaLokacija[j].SetActive (false);
		}

		for (int j = 2250; j < 3000; j ++) {
			prikazZvezdicaPoen[j].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
			prikazZvezdicaPoen[j].SetActive (false);
			prikazZvezdicaPoenSkrivenaLokacija[j].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
			prikazZvezdicaPoenSkrivenaLokacija[j].SetActive (false);
		}

		currentPlayerBrojPoena = 0;

		currentPlayerOsvojenBrojZvezdica = 0;
		brojZvezdica = 0;
		
		currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

		for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j ++) {
			currentPlayerDaLiSeTraziDatiPredmet[j] = 0;
			currentPlayerDaLiJeNadjenDatiPredmet[j] = 0;
		}

		for (int j = cheatOnSwitch * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j < (cheatOnSwitch+1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j ++) {
			currentPlayerDaLiSeTraziDatiPredmet[j] = 1;
		}
		
		int brojac = 0;
		//drugi deo algoritma za prikaz predmeta koji se traze: ispis naziva predmeta
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j ++) {
			if (currentPlayerDaLiSeTraziDatiPredmet[j] == 1) {
				ispisPredmeta[brojac].text = imenaSvihPredmeta[j];
				ispisPredmeta[brojac].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X[brojac], TEXT_PREDMETA_KOORDINATA_Y[brojac], 0f);
				ispisPredmeta[brojac].transform.localScale = new Vector3 (scaleIspisaPredmeta[brojac], 1f, 1f);
				// PostaviParametreZaPocetakAnimacije turns found entries red or fully transparent,
				// so the colour must be restored for the new round.
				ispisPredmeta[brojac].GetComponent<Text>().color = new Color(1f, 1f, 1f, 1f);
				brojac ++;
			}
		}
		
		brojac = 0;
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j ++) {
			if (currentPlayerDaLiSeTraziDatiPredmet[j] == 1) {
				nizIndexaDaLiSeTraziDatiPredmet[brojac] = j;
				brojac ++;
			}
		}
		
		if (currentPlayerTimedRelaxedMode == 1) {
			textTime.text = stringRELAXED;
		} else {
			int temp1 = currentPlayerPreostaloVreme / 60;
			int temp2 = currentPlayerPreostaloVreme % 60;
			int s1 = temp2 % 10;
			int s10 = (temp2 - s1) / 10;
			int m1 = temp1 % 10;
			int m10 = (temp1 - m1) / 10;
			
			textTime.text = stringTimeDveTacke + Convert.ToString (m10) + Convert.ToString (m1) + ":" + Convert.ToString (s10) + Convert.ToString (s1);
		}
		textScore.text = Convert.ToString (currentPlayerBrojPoena);
		LokalizujPrikazTextScore (currentPlayerBrojPoena);

		// The found flags were all cleared just above, so every main-picture item ends up active
		// here.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i ++) {
			predmeti[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
			predmeti[i].transform.localEulerAngles = new Vector3 (0f, 0f, 0f);

			if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				predmeti [i].SetActive (true);
			} else {
				predmeti [i].SetActive (false);
			}
		}

		// Items at or above the main-picture count belong to the hidden location. They are shown
		// only when daLiSmoUOsnovnojSlici is false, and otherwise are always hidden.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i ++) {
			predmeti[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
			predmeti[i].transform.localEulerAngles = new Vector3 (0f, 0f, 0f);

			if (!daLiSmoUOsnovnojSlici1) {
				if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
					predmeti [i].SetActive (true);
				} else {
					predmeti [i].SetActive (false);
				}
			} else {
				predmeti [i].SetActive (false);
			}
		}

		// A cheat circle marks an item that is sought and not yet found. After the reset above,
		// that is exactly the part of the cheatOnSwitch block inside the main picture.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i ++) {
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				krugZaVaranje[i].SetActive(true);
			} else {
				krugZaVaranje[i].SetActive(false);
			}
		}

		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i ++) {
			if (!daLiSmoUOsnovnojSlici1) {
				if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
					krugZaVaranje[i].SetActive(true);
				} else {
					krugZaVaranje[i].SetActive(false);
				}
			} else {
				krugZaVaranje[i].SetActive(false);
			}
		}
		
		// The port's circle depends only on cheatOnSwitch, not on the item flags.
		if (cheatOnSwitch >= 3) {
			krugZaVaranjePortaSkrivenePozadine.SetActive(true);
		} else {
			krugZaVaranjePortaSkrivenePozadine.SetActive(false);
		}


	}


	/// <summary>
	/// Acts only when cheatOn is true.
	/// </summary>
	public void IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj (bool cheatOn) {
		bool cheatOn1 = cheatOn;
		if (cheatOn1) { //desni klik
			bool daSuNadjeniSviPredmeti = false;
			for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i ++) {
				if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
					// The flag turns true when at least one hidden-location item is still sought
					// and unfound, so the port circle is switched off only once none remain.
					daSuNadjeniSviPredmeti = true;
				}
			}
			
			if (!daSuNadjeniSviPredmeti) {
				krugZaVaranjePortaSkrivenePozadine.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Returns true when the pointer is over a sought, unfound main-picture item or a button that
	/// responds. Each button case highlights its own sprite (index 1) and resets the others to
	/// index 0.
	/// </summary>
	public bool MouseOver (GameObject pogodjeniObjekat) {
		int local1 = 0;
		if (zumiranjeUkljuceno) {
			// local1 picks which zoom sprite pair to use: 0 and 1 when not zoomed, 2 and 3 when
			// zoomed. Hovering zoom while zoomed, for example, shows mustraZoomIn[3].
			local1 = 2;
		}

		bool mouseOverPredmet = false;

		for (int brojac = 0; brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; brojac ++) {
			if (predmeti[brojac] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[brojac] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[brojac] == 0) {
				mouseOverPredmet = true;
			}
		}
		
		// The port reacts only while PostojiSkriveniPredmetUSkrivenojPozadini returns true, and
		// hovering it also starts that location's star animation.
		if (PostojiSkriveniPredmetUSkrivenojPozadini() && portDoSkrivenePozadine == pogodjeniObjekat) {
			AktivirajAnimiranjeZvezdicaSkrivenePozadine ();
			portDoSkrivenePozadine.GetComponent <SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine [1].GetComponent <SpriteRenderer>().sprite;
			backToMainMenu.GetComponent <SpriteRenderer>().sprite = mustraBackToMainMenu [0].GetComponent <SpriteRenderer>().sprite;
			hintHint.GetComponent <SpriteRenderer>().sprite = mustraHint [0].GetComponent <SpriteRenderer>().sprite;
			zoomIn.GetComponent <SpriteRenderer>().sprite = mustraZoomIn [local1].GetComponent <SpriteRenderer>().sprite;
			mouseOverPredmet = true;
		}

		if (backToMainMenu == pogodjeniObjekat) {
			portDoSkrivenePozadine.GetComponent <SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine [0].GetComponent <SpriteRenderer>().sprite;
			backToMainMenu.GetComponent <SpriteRenderer>().sprite = mustraBackToMainMenu [1].GetComponent <SpriteRenderer>().sprite;
			hintHint.GetComponent <SpriteRenderer>().sprite = mustraHint [0].GetComponent <SpriteRenderer>().sprite;
			zoomIn.GetComponent <SpriteRenderer>().sprite = mustraZoomIn [local1].GetComponent <SpriteRenderer>().sprite;
			mouseOverPredmet = true;
		}

		if (zoomIn == pogodjeniObjekat) {
			zoomIn.GetComponent <SpriteRenderer>().sprite = mustraZoomIn [local1 + 1].GetComponent <SpriteRenderer>().sprite;
			portDoSkrivenePozadine.GetComponent <SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine [0].GetComponent <SpriteRenderer>().sprite;
			backToMainMenu.GetComponent <SpriteRenderer>().sprite = mustraBackToMainMenu [0].GetComponent <SpriteRenderer>().sprite;
			hintHint.GetComponent <SpriteRenderer>().sprite = mustraHint [0].GetComponent <SpriteRenderer>().sprite;
			mouseOverPredmet = true;
		}

		if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji()) {
			// The hint is highlighted and reported only once trenutnoVremePunjenjaHint has reached
			// UKUPNO_VREME_PUNJENJA_HINT. Before that, the other buttons are still reset, but this
			// block leaves the return value unchanged.
			if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
				hintHint.GetComponent <SpriteRenderer>().sprite = mustraHint [1].GetComponent <SpriteRenderer>().sprite;
				mouseOverPredmet = true;
			}
			portDoSkrivenePozadine.GetComponent <SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine [0].GetComponent <SpriteRenderer>().sprite;
			backToMainMenu.GetComponent <SpriteRenderer>().sprite = mustraBackToMainMenu [0].GetComponent <SpriteRenderer>().sprite;
			zoomIn.GetComponent <SpriteRenderer>().sprite = mustraZoomIn [local1].GetComponent <SpriteRenderer>().sprite;
		}

		return mouseOverPredmet;
	}

	/// <summary>
	/// Puts all four buttons back to their unhighlighted sprites, keeping the zoom pair matched to
	/// the current zoom state.
	/// </summary>
	public void MouseNotOver () {
		int local1 = 0;
		if (zumiranjeUkljuceno) {
			local1 = 2;
		}

		backToMainMenu.GetComponent <SpriteRenderer>().sprite = mustraBackToMainMenu [0].GetComponent <SpriteRenderer>().sprite;
		zoomIn.GetComponent <SpriteRenderer>().sprite = mustraZoomIn [local1].GetComponent <SpriteRenderer>().sprite;
		hintHint.GetComponent <SpriteRenderer>().sprite = mustraHint [0].GetComponent <SpriteRenderer>().sprite;
		portDoSkrivenePozadine.GetComponent <SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine [0].GetComponent <SpriteRenderer>().sprite;
	}


	/// <summary>
	/// A zoom-only version of the hover check that leaves the port sprite as it is.
	/// </summary>
	public bool MouseOverZoomIn (GameObject pogodjeniObjekat) {
		int local1 = 0;
		if (zumiranjeUkljuceno) {
			local1 = 2;
		}
		
		bool mouseOver = false;
		if (zoomIn == pogodjeniObjekat) {
			zoomIn.GetComponent <SpriteRenderer>().sprite = mustraZoomIn [local1 + 1].GetComponent <SpriteRenderer>().sprite;
			backToMainMenu.GetComponent <SpriteRenderer>().sprite = mustraBackToMainMenu [0].GetComponent <SpriteRenderer>().sprite;
			hintHint.GetComponent <SpriteRenderer>().sprite = mustraHint [0].GetComponent <SpriteRenderer>().sprite;
			mouseOver = true;
		}
		return mouseOver;
	}
	
	public void MouseNotOverZoomIn () {
		int local1 = 0;
		if (zumiranjeUkljuceno) {
			local1 = 2;
		}
		
		backToMainMenu.GetComponent <SpriteRenderer>().sprite = mustraBackToMainMenu [0].GetComponent <SpriteRenderer>().sprite;
		zoomIn.GetComponent <SpriteRenderer>().sprite = mustraZoomIn [local1].GetComponent <SpriteRenderer>().sprite;
		hintHint.GetComponent <SpriteRenderer>().sprite = mustraHint [0].GetComponent <SpriteRenderer>().sprite;
	}

	/// <summary>
	/// The same check for the hidden location's zoom button. It reads
	/// zumiranjeUkljucenoSkrivenaLokacija but shares the mustraZoomIn sprites.
	/// </summary>
	public bool MouseOverZoomInSkrivenaLokacija (GameObject pogodjeniObjekat) {
		int local1 = 0;
		if (zumiranjeUkljucenoSkrivenaLokacija) {
			local1 = 2;
		}
		
		bool mouseOver = false;
		if (zoomInSkrivenaLokacija == pogodjeniObjekat) {
			zoomInSkrivenaLokacija.GetComponent <SpriteRenderer>().sprite = mustraZoomIn [local1 + 1].GetComponent <SpriteRenderer>().sprite;
			backToMainMenu.GetComponent <SpriteRenderer>().sprite = mustraBackToMainMenu [0].GetComponent <SpriteRenderer>().sprite;
			hintHint.GetComponent <SpriteRenderer>().sprite = mustraHint [0].GetComponent <SpriteRenderer>().sprite;
			mouseOver = true;
		}
		return mouseOver;
	}
	
	public void MouseNotOverZoomInSkrivenaLokacija () {
		int local1 = 0;
		if (zumiranjeUkljucenoSkrivenaLokacija) {
			local1 = 2;
		}
		
		backToMainMenu.GetComponent <SpriteRenderer>().sprite = mustraBackToMainMenu [0].GetComponent <SpriteRenderer>().sprite;
		zoomInSkrivenaLokacija.GetComponent <SpriteRenderer>().sprite = mustraZoomIn [local1].GetComponent <SpriteRenderer>().sprite;
		hintHint.GetComponent <SpriteRenderer>().sprite = mustraHint [0].GetComponent <SpriteRenderer>().sprite;
	}



	/// <summary>
	/// Returns -10 when nothing matches. Otherwise it returns 101 for hint, 109 for back, 102 for
	/// zoom, the item index for a sought, unfound main-picture item, or UKUPAN_BROJ_NIVOA for the
	/// port. Each later check overwrites the earlier ones.
	/// </summary>
	public int PritisnutoDugme (GameObject pogodjeniObjekat) {
		int rezultat = -10;
		// The hint code is given only when DaLiPostojiHintUProstoriji returns true. Clicking it
		// with no hint available yields -10.
		if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji()) {
			rezultat = 101;
		}
		if (backToMainMenu == pogodjeniObjekat) {
			rezultat = 109;
		}
		if (zoomIn == pogodjeniObjekat) {
			rezultat = 102;
		}
		for (int brojac = 0; brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; brojac ++) {
			if (predmeti[brojac] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[brojac] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[brojac] == 0) {
				rezultat = brojac;
			}
		}

		// Unlike the hover check, a click on the port is not gated on
		// PostojiSkriveniPredmetUSkrivenojPozadini.
		if (portDoSkrivenePozadine == pogodjeniObjekat) {
			rezultat = UKUPAN_BROJ_NIVOA;
		}
		return rezultat;
	}

	/// <summary>
	/// Marks item i found and starts phase 1 of its animation from time zero at base scale. i must
	/// be in nizIndexaDaLiSeTraziDatiPredmet, or brojNadjenog stays -1 and the list lookup fails.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacije (int i, bool cheatOn) {
		bool cheatOn1 = cheatOn;

		int brojNadjenog = -1;
		currentPlayerDaLiJeNadjenDatiPredmet [i] = 1;
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j ++) {
			if (nizIndexaDaLiSeTraziDatiPredmet[j] == i) {
				brojNadjenog = j;
			}
		}
		
		if (cheatOn1) {
			// In cheat mode the list entry turns red and the item's circle is hidden. Otherwise
			// the entry is made fully transparent, since its alpha is 0.
			ispisPredmeta [brojNadjenog].GetComponent <Text>().color = new Color(1f, 0f, 0f, 1f);
			krugZaVaranje[i].SetActive(false);
		} else {
			ispisPredmeta [brojNadjenog].GetComponent <Text>().color = new Color(0f, 0f, 0f, 0f);
		}
		animiranjeNadjenogPredmeta = true;
		animacija1UToku [i] = true;
		timeOfAnimation1 [i] = 0f;
		if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
			predmeti[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
		} else {
			predmeti[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}
	}



	

	
	
	//funkcija koja sporo uvecava size nadjenog predmeta pa mu okrece rotaciju i smanjuje ga
	public void AnimirajNadjenePredmete () {
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++) {
			if (animacija1UToku[i] || animacija2UToku[i]) {
				// A sorting order of 100 draws an animating item above the others, and order i
				// puts it back once it is done.
				predmeti [i].GetComponent <Renderer>().sortingOrder = 100;
			} else {
				predmeti [i].GetComponent <Renderer>().sortingOrder = i;
			}
			if (animacija1UToku[i]) {
				timeOfAnimation1[i] += Time.deltaTime;
				// Phase 1 ends once its elapsed time passes UKUPNO_VREME_ANIMIRANJA_1. Phase 2
				// then starts at zero, and the item's scale snaps back to base for one frame.
				if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1) {
					timeOfAnimation1[i] = 0f;
					animacija1UToku[i] = false;
					animacija2UToku[i] = true;
					timeOfAnimation2[i] = 0f;
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
						float localScale = 1f*vrednostZumiranja;
						predmeti[i].transform.localScale = new Vector3 (localScale, localScale, 1f);
					} else {
						float localScale = 1f*vrednostZumiranjaSkrivenaLokacija;
						predmeti[i].transform.localScale = new Vector3 (localScale, localScale, 1f);
					}
				} else {
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
						// Grows linearly from 1 to 1 + PROCENAT_UVECANJA_ANIMACIJA_1 times the
						// zoom value. With a percentage of 0.5, halfway through phase 1 gives 1.25
						// times the zoom.
						float localScale = (1f + PROCENAT_UVECANJA_ANIMACIJA_1*timeOfAnimation1[i]/UKUPNO_VREME_ANIMIRANJA_1)*vrednostZumiranja;
						predmeti[i].transform.localScale = new Vector3 (localScale, localScale, 1f);
					} else {
						float localScale = (1f + PROCENAT_UVECANJA_ANIMACIJA_1*timeOfAnimation1[i]/UKUPNO_VREME_ANIMIRANJA_1)*vrednostZumiranjaSkrivenaLokacija;
						predmeti[i].transform.localScale = new Vector3 (localScale, localScale, 1f);
					}
				}
			}
			if (animacija2UToku[i]) {
				timeOfAnimation2[i] += Time.deltaTime;
				if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2) {
					timeOfAnimation2[i] = 0f;
					animacija2UToku[i] = false;
					timeOfAnimation1[i] = 0f;
					// At the end of phase 2 the item is hidden and its scale restored, then its
					// score animation starts. Rotation is left as it is until a selection method
					// resets it.
					predmeti [i].SetActive (false);
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
						predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
					} else {
						predmeti [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
					}

					
					
					PostaviParametreZaPocetakAnimacijePoena (i);
				} else {
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
						float localScale = (1f + PROCENAT_UVECANJA_ANIMACIJA_1)*vrednostZumiranja;
						// Shrinks linearly from the enlarged size to zero over
						// UKUPNO_VREME_ANIMIRANJA_2, spinning at 1500 degrees per second of phase
						// time.
						localScale = localScale - localScale*timeOfAnimation2[i]/UKUPNO_VREME_ANIMIRANJA_2;
						predmeti [i].transform.localScale = new Vector3 (localScale, localScale, 1f);
						
						float angle = timeOfAnimation2[i]*1500f;
						predmeti[i].transform.localEulerAngles = new Vector3 (0f, 0f, angle);
					} else {
						float localScale = (1f + PROCENAT_UVECANJA_ANIMACIJA_1)*vrednostZumiranjaSkrivenaLokacija;
						localScale = localScale - localScale*timeOfAnimation2[i]/UKUPNO_VREME_ANIMIRANJA_2;
						predmeti [i].transform.localScale = new Vector3 (localScale, localScale, 1f);
						
						float angle = timeOfAnimation2[i]*1500f;
						predmeti[i].transform.localEulerAngles = new Vector3 (0f, 0f, angle);
					}
				}
			}
		}
		
		//izracunavanje nove vrednosti za promenljivu animiranjeNadjenogPredmeta
		animiranjeNadjenogPredmeta = false;
		// The shared flag stays true while any item is in either phase, which tells the caller
		// whether to keep calling this method.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i ++) {
			if (animacija1UToku[i]) {
				animiranjeNadjenogPredmeta = true;
			}
			if (animacija2UToku[i]) {
				animiranjeNadjenogPredmeta = true;
			}
		}
	}


}
