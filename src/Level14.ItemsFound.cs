/*
 * Sets up which hidden-object items a level asks for, resets the score and timer display, swaps
 * button sprites on hover, turns clicks into action codes, and animates items once found. Per-item
 * flag arrays record which items are sought and which are found, and
 * nizIndexaDaLiSeTraziDatiPredmet maps each on-screen list slot to its item index. The level-setup
 * methods fill these arrays; PostaviParametreZaPocetakAnimacije reads them to find an item's list
 * slot. A found item first goes through PostaviParametreZaPocetakAnimacije, which starts the
 * animation, and then through repeated AnimirajNadjenePredmete calls, each of which advances it by
 * Time.deltaTime.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class Level14 : MonoBehaviour {
	/// <summary>
	/// Fills the sought list in one of three ways: from saved progress, by a random draw, or as a
	/// fixed block of consecutive items chosen by cheatOnSwitch. It then redraws the time and score
	/// text and resets every item's scale and rotation.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTraze (bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch) {
		bool cheat = cheatOn;
		int cheatSwitch = cheatOnSwitch;
		
		UzmiPodatkeOTimedRelaxedMode (activePlayerIndex);

		
		if (uzetiSnimljenePodatke == true) {
			UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
			
			// Each list slot i shows the name of item nizKojiPamtiIndexe[i] at the slot's fixed
			// coordinates, with the width scale taken from that item's own entry.
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];
				ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0);
				ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]], 1, 1);
			
				// PostaviParametreZaPocetakAnimacije later searches this slot-to-item map to find
				// which list entry to recolour.
				nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
			}
		} else {
			if (cheat == false) {
				currentPlayerBrojPoena = 0;
				currentPlayerOsvojenBrojZvezdica = 0;
				brojZvezdica = 0;
				currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
				currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
				
				
				// -100 marks an empty slot. It can never equal a value drawn from 0 up to
				// UKUPAN_BROJ_PREDMETA, so empty slots never block a draw in the duplicate check.
				int brojacIndeksa = 0;
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
					nizKojiPamtiIndexe[i] = -100;
				}
				
				// Draws until every slot is filled. Duplicates are rejected, at most 10 items come
				// from the main picture and at most 2 come from the rest. The loop can only finish
				// if the slot count is no larger than min(10, main-picture items) + min(2, other
				// items); with 12 slots the result is exactly 10 main and 2 other items.
				while (brojacIndeksa < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE) {
					// The integer overload of Random.Range excludes its upper bound, so any item
					// index from 0 to UKUPAN_BROJ_PREDMETA - 1 can be drawn.
					int brojZaUpisivanje = Random.Range (0, UKUPAN_BROJ_PREDMETA);
					bool daLiJeSlobodanBrojZaUpisati = true;
					for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
						if (nizKojiPamtiIndexe[i] == brojZaUpisivanje) {
							daLiJeSlobodanBrojZaUpisati = false;
						}
					}
					
					if (daLiJeSlobodanBrojZaUpisati == true) {
						if (brojZaUpisivanje < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
							int brojacPredmetaIzGlavneSlike = 0;
							// Only the first brojacIndeksa slots are filled, so only they are
							// counted toward the main-picture cap.
							for (int i = 0; i < brojacIndeksa; i++) {
								if (nizKojiPamtiIndexe[i] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
									brojacPredmetaIzGlavneSlike++;
								}
							}
							
							if (brojacPredmetaIzGlavneSlike < 10) {
								nizKojiPamtiIndexe[brojacIndeksa] = brojZaUpisivanje;
								brojacIndeksa++;
							}
						} else {
							// Indices at or above
							// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI are counted
							// against the cap of 2 for items outside the main picture.
							int brojacPredmetaIzSkriveneSlike = 0;
							for (int i = 0; i < brojacIndeksa; i++) {
								if (nizKojiPamtiIndexe[i] >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
									brojacPredmetaIzSkriveneSlike++;
								}
							}
							
							if (brojacPredmetaIzSkriveneSlike < 2) {
								nizKojiPamtiIndexe[brojacIndeksa] = brojZaUpisivanje;
								brojacIndeksa++;
							}
						}
					}
				}
				
				// Every sought and found flag is cleared first, so only the items drawn this time
				// end up flagged.
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
					currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
					currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
				}
				
				// The inner scan amounts to setting the sought flag at index
				// nizKojiPamtiIndexe[i].
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
					for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
						if (j == nizKojiPamtiIndexe[i]) {
							currentPlayerDaLiSeTraziDatiPredmet[j] = 1;
						}
					}
				}
						
				
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
					ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];
					ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0);
					ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]], 1, 1);
				
					nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
				}
			} else {
				currentPlayerBrojPoena = 0;
				currentPlayerOsvojenBrojZvezdica = 0;
				brojZvezdica = 0;
				currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
				currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
				
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
					currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
					currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
				}
				
				// Flags one consecutive block of items. For example, with 12 items sought and a
				// switch of 2, items 24 through 35 are flagged. (cheatSwitch + 1) times the sought
				// count must not exceed UKUPAN_BROJ_PREDMETA.
				for (int i = cheatSwitch * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatSwitch + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
					currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
				}
							
				// Walks the flags in ascending item order and packs the flagged items into list
				// slots 0, 1, 2 and so on. In this branch the width scale is looked up by slot
				// index rather than by item index.
				int j1 = 0;
				for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
					if (currentPlayerDaLiSeTraziDatiPredmet[j] == 1) {
						ispisPredmeta[j1].text = imenaSvihPredmeta[j];
						ispisPredmeta[j1].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[j1], TEXT_PREDMETA_KOORDINATA_Y[j1], 0);
						ispisPredmeta[j1].transform.localScale = new Vector3(scaleIspisaPredmeta[j1], 1, 1);
						j1++;
					}
				}
				
				// Repeats the same ascending walk, so each slot-to-item entry matches the name
				// just written into that slot.
				j1 = 0;
				for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++) {
					if (currentPlayerDaLiSeTraziDatiPredmet[j] == 1) {
						nizIndexaDaLiSeTraziDatiPredmet[j1] = j;
						j1++;
					}		
				}
			}
		}

		
		// In relaxed mode a fixed label replaces the countdown.
		if (currentPlayerTimedRelaxedMode == 1) {
			textTime.text = stringRELAXED;
		} else {
			// Minutes and seconds are split by dividing by 60; with 125 left it shows 02:05.
			int minuti = currentPlayerPreostaloVreme / 60;
			int sekunde = (int) currentPlayerPreostaloVreme % 60;
		
			// Each part is printed as two separate digits, so 5 minutes shows as 05.
			int cifraMinuti = minuti % 10;
			int desetkaMinuti = minuti / 10;
		
			int cifraSekundi = sekunde % 10;
			int desetkaSekundi = sekunde / 10;
		
			textTime.text = stringTimeDveTacke + System.Convert.ToString (desetkaMinuti) + System.Convert.ToString (cifraMinuti) + ":" + System.Convert.ToString (desetkaSekundi) + System.Convert.ToString (cifraSekundi);
		}
		
		textScore.text = System.Convert.ToString (currentPlayerBrojPoena);
		LokalizujPrikazTextScore (currentPlayerBrojPoena);
		
		// Resetting the rotation also clears any spin left on an item by the second phase of
		// AnimirajNadjenePredmete.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);
		}
	}
	
	
	/// <summary>
	/// Restarts the level with the fixed block chosen by cheatOnSwitch. Unlike the other setup
	/// method, it also hides every point popup and sets which items and helper circles are visible.
	/// When daLiSmoUOsnovnojSlici is true, every item and circle beyond the main-picture range is
	/// kept hidden.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton (int cheatOnSwitch, bool daLiSmoUOsnovnojSlici) {
		int cheatSwitch = cheatOnSwitch;
		bool daLiSmoUOsnovnojSliciPW = daLiSmoUOsnovnojSlici;
		
		UzmiPodatkeOTimedRelaxedMode (activePlayerIndex);
		
		textScore.fontSize = 40;
		textTime.fontSize = 40;
		
		// Point popups are hidden and scaled by the zoom value of the picture they belong to.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			prikazPoena[i].SetActive(false);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
			prikazPoenaSkrivenaLokacija[i].SetActive(false);
		}
		// The two loops have identical bodies and together cover indices 0 to 2999, so both star
		// arrays need at least 3000 entries.
		for (int i = 0; i < 2250; i++) {
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			prikazZvezdicaPoen[i].SetActive(false);
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
			prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
		}
		for (int i = 2250; i < 3000; i++) {
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			prikazZvezdicaPoen[i].SetActive(false);
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
			prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
		}
		
		
		currentPlayerBrojPoena = 0;
		currentPlayerOsvojenBrojZvezdica = 0;
		brojZvezdica = 0;
		currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
			currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
		}
			
		// Uses the same block rule as the cheat branch of LevelOdaberiKojiPredmetiSeTraze.
		for (int i = cheatSwitch * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatSwitch + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
		}
					
		int j = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) {
				ispisPredmeta[j].text = imenaSvihPredmeta[i];
				ispisPredmeta[j].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[j], TEXT_PREDMETA_KOORDINATA_Y[j], 0);
				ispisPredmeta[j].transform.localScale = new Vector3(scaleIspisaPredmeta[j], 1, 1);
				// PostaviParametreZaPocetakAnimacije turns found entries red or fully transparent,
				// so opaque white is restored here.
				ispisPredmeta[j].color = new Color(1, 1, 1, 1);
				j++;
			}
		}
		
		j = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) {
				nizIndexaDaLiSeTraziDatiPredmet[j] = i;
				j++;
			}		
		}
		
		
		if (currentPlayerTimedRelaxedMode == 1) {
			textTime.text = stringRELAXED;
		} else {
			// Same split as in LevelOdaberiKojiPredmetiSeTraze: the divisor is
			// 60, and each part is printed as two digits, so a minute count of
			// 100 or more loses its hundreds digit.
			int minuti = currentPlayerPreostaloVreme / 60;
			int sekunde = (int) currentPlayerPreostaloVreme % 60;
		
			int cifraMinuti = minuti % 10;
			int desetkaMinuti = minuti / 10;
		
			int cifraSekundi = sekunde % 10;
			int desetkaSekundi = sekunde / 10;
		
			textTime.text = stringTimeDveTacke + System.Convert.ToString (desetkaMinuti) + System.Convert.ToString (cifraMinuti) + ":" + System.Convert.ToString (desetkaSekundi) + System.Convert.ToString (cifraSekundi);
		}
		
		textScore.text = System.Convert.ToString (currentPlayerBrojPoena);
		LokalizujPrikazTextScore (currentPlayerBrojPoena);
		
		// All found flags were cleared above, so this loop activates every main-picture item.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);
			if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				predmeti[i].SetActive(true);
			} else {
				predmeti[i].SetActive(false);
			}
		}
		// Items outside the main picture are shown only while that other picture is in view.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);
			
			if (daLiSmoUOsnovnojSliciPW == false) {
				if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
					predmeti[i].SetActive(true);
				} else {
					predmeti[i].SetActive(false);
				}
			} else {
				predmeti[i].SetActive(false);
			}
		}
		
		// A helper circle marks each item that is sought and not yet found. Right after the reset,
		// that means exactly the flagged block.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				krugZaVaranje[i].SetActive(true);
			} else {
				krugZaVaranje[i].SetActive(false);
			}
		}
		
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (daLiSmoUOsnovnojSliciPW == false) {
				if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
					krugZaVaranje[i].SetActive(true);
				} else {
					krugZaVaranje[i].SetActive(false);
				}
			} else {
				krugZaVaranje[i].SetActive(false);
			}
		}
		
		// The circle on the port to the hidden background depends only on the switch value, not on
		// the item flags.
		if (cheatSwitch >= 3) {
			krugZaVaranjePortaSkrivenePozadine.SetActive(true);
		} else {
			krugZaVaranjePortaSkrivenePozadine.SetActive(false);
		}
	}
	
	
	/// <summary>
	/// In cheat mode, hides the port circle once no sought item beyond the main-picture range is
	/// still unfound. If any such item remains, the circle is left as it is.
	/// </summary>
	public void IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj (bool cheatOn) {
		bool cheat = cheatOn;
		
		if (cheat == true) {
			bool daLiPostojeJosNadjeniPredmetiUSkrivenojPozadini = false;
			for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
				if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
					daLiPostojeJosNadjeniPredmetiUSkrivenojPozadini = true;
				}
			}
			
			
			if (daLiPostojeJosNadjeniPredmetiUSkrivenojPozadini == false) {
				krugZaVaranjePortaSkrivenePozadine.SetActive(false);
			}
		}
	}
	
	
	/// <summary>
	/// Hover handling. It returns true when the object is a sought, unfound main-picture item or an
	/// active button. Hovering a button shows its highlighted sprite and puts the others back to
	/// normal; hovering an item changes no sprites.
	/// </summary>
	public bool MouseOver (GameObject pogodjeniObjekat) {
		
		int indexZoom = 0;
		
		// mustraZoomIn holds two normal/highlighted pairs, and the second pair is used while zoom
		// is on. For example, hovering the zoom button with zoom on picks index 3.
		if (zumiranjeUkljuceno == true) {
			indexZoom = 2;
		}
		
		
		bool daLiJeKliknutObjekat = false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			if (predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				daLiJeKliknutObjekat = true;
			}
		}
			
		
		// The port reacts only while PostojiSkriveniPredmetUSkrivenojPozadini returns true. Every
		// hover call on it runs AktivirajAnimiranjeZvezdicaSkrivenePozadine again.
		if (PostojiSkriveniPredmetUSkrivenojPozadini () == true && portDoSkrivenePozadine == pogodjeniObjekat) {
			AktivirajAnimiranjeZvezdicaSkrivenePozadine ();
			
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indexZoom].GetComponent<SpriteRenderer>().sprite;
			
			daLiJeKliknutObjekat = true;
		}
		
		
		if (backToMainMenu == pogodjeniObjekat) {
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indexZoom].GetComponent<SpriteRenderer>().sprite;
			
			daLiJeKliknutObjekat = true;
		}
		if (zoomIn == pogodjeniObjekat) {
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indexZoom + 1].GetComponent<SpriteRenderer>().sprite;
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			
			daLiJeKliknutObjekat = true;
		}
		// Hint is highlighted, and counts as hovered, only once its charge has reached
		// UKUPNO_VREME_PUNJENJA_HINT. Before that the other buttons are still reset but the hint
		// sprite is left unchanged.
		if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji () == true) {
			if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
				
				daLiJeKliknutObjekat = true;
			}
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indexZoom].GetComponent<SpriteRenderer>().sprite;
		}

		
		return daLiJeKliknutObjekat;
	}

	
	/// <summary>
	/// Puts all four buttons back to their normal sprites, using the zoom pair that matches the
	/// current zoom state.
	/// </summary>
	public void MouseNotOver () {
		
		int indexZoom = 0;
		
		if (zumiranjeUkljuceno == true) {
			indexZoom = 2;
		}
		
		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indexZoom].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
		portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
	}


	
	/// <summary>
	/// A reduced hover check for the zoom button alone; it leaves the port sprite untouched.
	/// </summary>
	public bool MouseOverZoomIn (GameObject pogodjeniObjekat) {
		
		int indexZoom = 0;
		
		if (zumiranjeUkljuceno == true) {
			indexZoom = 2;
		}
		
		bool daLiJeKliknutObjekat = false;
		if (zoomIn == pogodjeniObjekat) {
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indexZoom + 1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			
			daLiJeKliknutObjekat = true;
		}

		return daLiJeKliknutObjekat;
	}
	
	
	/// <summary>
	/// Undoes MouseOverZoomIn, again leaving the port sprite alone.
	/// </summary>
	public void MouseNotOverZoomIn () {
		
		int indexZoom = 0;
		
		if (zumiranjeUkljuceno == true) {
			indexZoom = 2;
		}
		
		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indexZoom].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	
	
	/// <summary>
	/// Same as MouseOverZoomIn but for the hidden location's zoom button and zoom state. It shares
	/// the mustraZoomIn sprites.
	/// </summary>
	public bool MouseOverZoomInSkrivenaLokacija (GameObject pogodjeniObjekat) {
		
		int indexZoom = 0;
		
		if (zumiranjeUkljucenoSkrivenaLokacija == true) {
			indexZoom = 2;
		}
		
		bool daLiJeKliknutObjekat = false;
		
		if (zoomInSkrivenaLokacija == pogodjeniObjekat) {
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indexZoom + 1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			
			daLiJeKliknutObjekat = true;
		}
		
		return daLiJeKliknutObjekat;
	}
	
	
	/// <summary>
	/// Restores the hidden location's zoom sprite, with the pair chosen by the hidden location's
	/// zoom state.
	/// </summary>
	public void MouseNotOverZoomInSkrivenaLokacija () {
		
		int indexZoom = 0;
		
		if (zumiranjeUkljucenoSkrivenaLokacija == true) {
			indexZoom = 2;
		}
		
		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indexZoom].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	
	/// <summary>
	/// Maps a clicked object to a code: -10 for nothing, 101 hint, 109 back, 102 zoom, the item
	/// index for a sought and unfound main-picture item, or UKUPAN_BROJ_NIVOA for the port. A later
	/// match overwrites an earlier one. Unlike MouseOver, it ignores the hint charge and does not
	/// check PostojiSkriveniPredmetUSkrivenojPozadini for the port.
	/// </summary>
	public int PritisnutoDugme (GameObject pogodjeniObjekat) {
		int indexPritisnutogObjekta = -10;
		if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji () == true) {
			indexPritisnutogObjekta = 101;
		}
		if (backToMainMenu == pogodjeniObjekat) {
			indexPritisnutogObjekta = 109;
		}
		if (zoomIn == pogodjeniObjekat) {
			indexPritisnutogObjekta = 102;
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			if (predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				indexPritisnutogObjekta = i;
			}
		}
		if (portDoSkrivenePozadine == pogodjeniObjekat) {
			indexPritisnutogObjekta = UKUPAN_BROJ_NIVOA;
			
		}
		return indexPritisnutogObjekta;
	}
	
	
	/// <summary>
	/// Marks item i as found and starts its first animation phase. i must appear in
	/// nizIndexaDaLiSeTraziDatiPredmet; otherwise the slot stays -1 and indexing ispisPredmeta
	/// throws.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacije (int i, bool cheatOn) {
		bool cheat = cheatOn;
		
		int indexPozicijeUMenuIspisuPredmeta = -1;
		
		currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;
		
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
			if (nizIndexaDaLiSeTraziDatiPredmet[j] == i) {
				indexPozicijeUMenuIspisuPredmeta = j;
			}
		}
		
		// In cheat mode the list entry turns red and the item's helper circle is hidden. Otherwise
		// the entry becomes fully transparent.
		if (cheat == true) {
			ispisPredmeta[indexPozicijeUMenuIspisuPredmeta].color = new Color(1, 0, 0, 1);
			krugZaVaranje[i].SetActive(false);
		} else {
			ispisPredmeta[indexPozicijeUMenuIspisuPredmeta].color = new Color(0, 0, 0, 0);
		}
		
		
		animiranjeNadjenogPredmeta = true;
		
		animacija1UToku[i] = true;
		timeOfAnimation1[i] = 0;
		
		// The starting scale uses the zoom value of the picture the item belongs to.
		if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		} else {
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}
	}
	
	
	/// <summary>
	/// Each call advances every running animation by Time.deltaTime. Phase 1 grows an item linearly
	/// from 1 to 1 + PROCENAT_UVECANJA_ANIMACIJA_1 times its zoom. For example, with 0.5 and half
	/// the time gone the factor is 1.25. Phase 2 then shrinks it to nothing while spinning, and at
	/// the end starts the point animation.
	/// </summary>
	public void AnimirajNadjenePredmete () {
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (animacija1UToku[i] == true || animacija2UToku[i] == true) {
				// Sort order 100 draws an animating item above the others, whose order is their
				// own index.
				predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
			} else {
				predmeti[i].GetComponent<Renderer>().sortingOrder = i;
			}
			if (animacija1UToku[i] == true) {
				timeOfAnimation1[i] += Time.deltaTime;
		
				// When phase 1 ends, phase 2 starts in the same call. That phase 2 step runs
				// straight away and replaces the scale set just below.
				if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1) {
					timeOfAnimation1[i] = 0;
					animacija1UToku[i] = false;
					animacija2UToku[i] = true;
					timeOfAnimation2[i] = 0;
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
						float vrednost = 1 * vrednostZumiranja;
						predmeti[i].transform.localScale = new Vector3(vrednost, vrednost, 1);
					} else {
						float vrednost = 1 * vrednostZumiranjaSkrivenaLokacija;
						predmeti[i].transform.localScale = new Vector3(vrednost, vrednost, 1);
					}
				} else if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
					float vrednost = (1 + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranja;
					predmeti[i].transform.localScale = new Vector3(vrednost, vrednost, 1);
				} else {
					float vrednost = (1 + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranjaSkrivenaLokacija;
					predmeti[i].transform.localScale = new Vector3(vrednost, vrednost, 1);
				}
			}
			if (animacija2UToku[i] == true) {
				timeOfAnimation2[i] += Time.deltaTime;
		
				if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2) {
					timeOfAnimation2[i] = 0;
					animacija2UToku[i] = false;
					timeOfAnimation1[i] = 0;
					// A finished item is deactivated and its scale restored before
					// PostaviParametreZaPocetakAnimacijePoena starts its points display.
					predmeti[i].SetActive(false);
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
						predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
					} else {
						predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
					}
					PostaviParametreZaPocetakAnimacijePoena (i);
					
				} else if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
					float velicina;
					float vrednost = (1 + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;
					// Size falls linearly from the phase 1 peak to zero over
					// UKUPNO_VREME_ANIMIRANJA_2. The spin runs at 1500 degrees per second, so 0.2
					// s in the item is turned 300 degrees.
					velicina = vrednost - vrednost * timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2;
					predmeti[i].transform.localScale = new Vector3(velicina, velicina, 1);
					float vrednostRotacije = timeOfAnimation2[i] * 1500f;
					predmeti[i].transform.localEulerAngles = new Vector3(0, 0, vrednostRotacije);
				} else {
					float velicina;
					float vrednost = (1 + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranjaSkrivenaLokacija;
					velicina = vrednost - vrednost * timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2;
					predmeti[i].transform.localScale = new Vector3(velicina, velicina, 1);
					float vrednostRotacije = timeOfAnimation2[i] * 1500f;
					predmeti[i].transform.localEulerAngles = new Vector3(0, 0, vrednostRotacije);
				}
			}
		}
		
		// The flag is recomputed over all items, so it stays true while any item is in either
		// phase.
		animiranjeNadjenogPredmeta = false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (animacija1UToku[i] == true) {
				animiranjeNadjenogPredmeta = true;
			}
			if (animacija2UToku[i] == true) {
				animiranjeNadjenogPredmeta = true;
			}
		}
	}
	
	
}
