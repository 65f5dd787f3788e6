/*
 * Chooses which items the player must find in a round, shows their names in the list, answers
 * hover and click checks on items and buttons, and runs the grow-then-shrink animation of a found
 * item. Per-item flag arrays currentPlayerDaLiSeTraziDatiPredmet (sought) and
 * currentPlayerDaLiJeNadjenDatiPredmet (found) are shared by every method.
 * nizIndexaDaLiSeTraziDatiPredmet maps each label slot to its item index. A round is set up first
 * by one of the two selection methods. After that, PostaviParametreZaPocetakAnimacije marks an
 * item found and starts its animation, and AnimirajNadjenePredmete is called per frame until no
 * item is in either phase.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level08 : MonoBehaviour {

	// zatraziSveOdjednom == false => levelOdaberi
	// zatraziSveOdjednom == true => levelOdaberiSveOdjednom
	public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch) {

		bool zatraziSveOdjednom = cheatOn;
		int cheatMouseOnBagZatraziSveOdjednomSaStraneNeki3Switch = cheatOnSwitch;		

		// Read first, because the time display at the end of the method branches on
		// currentPlayerTimedRelaxedMode.
		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

		if (uzetiSnimljenePodatke) {	// uzimaju se podaci iz Player Prefs-a
			// Restores the stored selection in nizKojiPamtiIndexe and the player's progress. The
			// labels below are rebuilt from it instead of a new draw, and this path does not reset
			// score or time itself.
			UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);				

			for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				// Slot i shows item nizKojiPamtiIndexe[i]. Its position comes from the slot tables
				// and its horizontal scale from the item's own entry in scaleIspisaPredmeta.
				ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];
				ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0.0f);
				ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]], 1.0f, 1.0f);
				// This slot-to-item map is what PostaviParametreZaPocetakAnimacije searches to
				// find which label to recolor.
				nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
			}
		} else {
			if (!zatraziSveOdjednom) {
				// A fresh random round starts with zero score and stars and the full timed-mode
				// clock, kept both as int and float.
				currentPlayerBrojPoena = 0;
				currentPlayerOsvojenBrojZvezdica = 0;
				brojZvezdica = 0;
				currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
				currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;										

				//odabir koji predmeti se traze
				int k=0;			//koliko predmeta bira

				//treba resetovati svaki puta
				for (int b=0; b<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; b++) {
					// -100 is outside every valid item index, so unfilled slots never match a
					// drawn index in the duplicate check below.
					nizKojiPamtiIndexe[b] = -100;
				}

				// Keeps drawing until every slot is filled. An index is kept only if it is not in
				// the list yet and its group quota is not full: at most 10 from the main picture
				// (indexes below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) and at most
				// 2 from the hidden background. Rejected draws simply repeat.
				while (k < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE) {
					// Random.Range with int arguments excludes the upper bound, so drawn indexes
					// run from 0 to UKUPAN_BROJ_PREDMETA - 1.
					int indexPredmeta = UnityEngine.Random.Range(0, UKUPAN_BROJ_PREDMETA);				
					// The flag name reads inverted: it stays true only when the index is not in
					// the list yet, and a match sets it false so the draw is discarded.
					bool daLiJeIndexPredmetaVecIzabran = true;

					for (int b=0; b<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; b++) {
						if (nizKojiPamtiIndexe[b] == indexPredmeta) {
							daLiJeIndexPredmetaVecIzabran = false;
						}
					}
					if (daLiJeIndexPredmetaVecIzabran == true) {
						
						if (indexPredmeta < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
							// Counts main-picture items among the k already accepted. For example,
							// once 10 are taken, every further main-picture draw is rejected.
							int brojac = 0;
							for (int b=0; b<k; b++) {
								if (nizKojiPamtiIndexe[b] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
									brojac++;
								}
							}
							if (brojac < 10) {			//max 10 predmeta iz glavne slike
								nizKojiPamtiIndexe[k] = indexPredmeta;
								k++;
							}
						} else {
							// Same count for the hidden background. With 2 already accepted,
							// further draws from it are rejected.
							int brojac = 0;
							for (int b=0; b<k; b++) {
								if (nizKojiPamtiIndexe[b] >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
									brojac++;
								}
							}
							if (brojac < 2) {			//max 2 predmeta iz skrivene pozadine
								nizKojiPamtiIndexe[k] = indexPredmeta;
								k++;
							}
						}						
					}					
				}

				//sada dvojka
				for (int a=0; a<UKUPAN_BROJ_PREDMETA; a++) {
					// Both flags are cleared for the whole item set before marking the chosen
					// ones, so nothing from a previous round stays sought or found.
					currentPlayerDaLiSeTraziDatiPredmet[a] = 0;
					currentPlayerDaLiJeNadjenDatiPredmet[a] = 0;
				}

				// Sets the sought flag for each index held in nizKojiPamtiIndexe. The inner scan
				// over all items has the same effect as indexing by that value directly.
				for (int a=0; a<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; a++) {
					for (int b=0; b<UKUPAN_BROJ_PREDMETA; b++) {
						if (b == nizKojiPamtiIndexe[a]) {
							currentPlayerDaLiSeTraziDatiPredmet[b] = 1;
						} 
					}					
				}
								
				// Labels follow draw order, so slot i matches nizKojiPamtiIndexe[i]. The cheat
				// branch below lists items in ascending index order instead.
				for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
					ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];
					ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0.0f);
					ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]], 1.0f, 1.0f);
					nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
				}
			} else if (zatraziSveOdjednom) {	//levelOdaberiSveOdjednom
				
				currentPlayerBrojPoena = 0;
				currentPlayerOsvojenBrojZvezdica = 0;
				brojZvezdica = 0;
				currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
				currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;										
				
				//resetovanje parametara
				for (int a=0; a<UKUPAN_BROJ_PREDMETA; a++) {
					currentPlayerDaLiSeTraziDatiPredmet[a] = 0;
					currentPlayerDaLiJeNadjenDatiPredmet[a] = 0;
				}

				// Marks one contiguous block of UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE items chosen by
				// the switch value. For example, with a block size of 12, switch 2 marks items 24
				// through 35. The switch must keep the block inside the item arrays.
				for (int a=cheatMouseOnBagZatraziSveOdjednomSaStraneNeki3Switch*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; a<(cheatMouseOnBagZatraziSveOdjednomSaStraneNeki3Switch+1)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; a++) {
					currentPlayerDaLiSeTraziDatiPredmet[a] = 1;
				}
				
				// Fills label slots in ascending item order, with ind counting filled slots. For a
				// block of size N, slot j shows item switch*N + j.
				int ind = 0;
				for (int a=0; a<UKUPAN_BROJ_PREDMETA; a++) {
					if (currentPlayerDaLiSeTraziDatiPredmet[a] == 1) {
						ispisPredmeta[ind].text = imenaSvihPredmeta[a];
						ispisPredmeta[ind].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[ind], TEXT_PREDMETA_KOORDINATA_Y[ind], 0.0f);
						ispisPredmeta[ind].transform.localScale = new Vector3(scaleIspisaPredmeta[a], 1.0f, 1.0f);
						ind++;					
					}
				}			

				// A second pass in the same ascending order builds the slot-to-item map, so its
				// entries line up with the labels written above.
				ind = 0;
				for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
					if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) {
						nizIndexaDaLiSeTraziDatiPredmet[ind] = i;
						ind++;
					}
				}
			}			
		}			
		
		// Relaxed mode shows a fixed label instead of a clock.
		if (currentPlayerTimedRelaxedMode == 1) {
			textTime.text = stringRELAXED;
		} else {
			// The remaining seconds are split by 60 into minutes and seconds. The remainder is
			// taken by multiply and subtract, e.g. 185 remaining gives 3 and 5, shown as 03:05.
			int prthi = currentPlayerPreostaloVreme / 60;
			int shundr = currentPlayerPreostaloVreme - prthi * 60;
			// Seconds and minutes are each split into a tens digit and a ones digit, so values
			// below 10 still print two digits. For example, 5 seconds gives s2 0 and s1 5.
			int s1 = shundr % 10;
			int s2 = (shundr - s1) / 10;
			int m1 = prthi % 10;
			int m2 = (prthi - m1) / 10;				
			textTime.text = stringTimeDveTacke+Convert.ToString(m2)+Convert.ToString(m1)+":"+Convert.ToString(s2)+Convert.ToString(s1);
		}	
		textScore.text = Convert.ToString(currentPlayerBrojPoena);
		LokalizujPrikazTextScore(currentPlayerBrojPoena);

		// Resets every item to the current zoom scale and zero rotation, undoing the growth and
		// spin that AnimirajNadjenePredmete leaves on items found earlier. Hidden-background items
		// here also get vrednostZumiranja, not their own zoom value.
		for (int a=0; a<UKUPAN_BROJ_PREDMETA; a++) {
			predmeti[a].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			predmeti[a].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
		}

	}


	/// <summary>
	/// Rebuilds a round from a cheat block like the cheat branch above. It also hides every point
	/// and star popup, restores label colors, and sets item and cheat-circle visibility. A true
	/// daLiSmoUOsnovnojSlici keeps all hidden-background items and their circles off.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch, bool daLiSmoUOsnovnojSlici) {

		int cheatOnSwitcher = cheatOnSwitch;						
		bool daLiSmoUOsnovnojSlici_ = daLiSmoUOsnovnojSlici;

		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);		

		textScore.fontSize = 40;
		textTime.fontSize = 40;		

		//spucati sve poene i zvezdice
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			// Point popups of each location are rescaled to that location's own zoom value before
			// being hidden.
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			prikazPoena[i].SetActive(false);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
			prikazPoenaSkrivenaLokacija[i].SetActive(false);				
		}
		// The two star loops run the same steps over entries 0 to 50*45-1 and 50*45 to 50*60-1.
		// Both star arrays must therefore hold at least 3000 entries.
		for (int i=0; i<50*45; i++) {
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			prikazZvezdicaPoen[i].SetActive(false);
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
			prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
		}
		for (int i=50*45; i<50*45+50*15; i++) {
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			prikazZvezdicaPoen[i].SetActive(false);
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
			prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
		}

		currentPlayerBrojPoena = 0;
		currentPlayerOsvojenBrojZvezdica = 0;
		brojZvezdica = 0;
		currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;	
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;																		

		//resetovanje parametara
		for (int a=0; a<UKUPAN_BROJ_PREDMETA; a++) {
			currentPlayerDaLiSeTraziDatiPredmet[a] = 0;
			currentPlayerDaLiJeNadjenDatiPredmet[a] = 0;
		}

		// Same block marking as the cheat branch of LevelOdaberiKojiPredmetiSeTraze. Because found
		// flags were just cleared, every item in the block starts unfound.
		for (int a=cheatOnSwitcher*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; a<(cheatOnSwitcher+1)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; a++) {
			currentPlayerDaLiSeTraziDatiPredmet[a] = 1;
		}

		int ind = 0;
		for (int a=0; a<UKUPAN_BROJ_PREDMETA; a++) {
			if (currentPlayerDaLiSeTraziDatiPredmet[a] == 1) {
				ispisPredmeta[ind].text = imenaSvihPredmeta[a];
				ispisPredmeta[ind].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[ind], TEXT_PREDMETA_KOORDINATA_Y[ind], 0.0f);
				ispisPredmeta[ind].transform.localScale = new Vector3(scaleIspisaPredmeta[a], 1.0f, 1.0f);
				// Restores opaque white, because PostaviParametreZaPocetakAnimacije turns found
				// labels red or fully transparent.
				ispisPredmeta[ind].color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
				ind++;					
			}
		}			

		ind = 0;
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) {
				nizIndexaDaLiSeTraziDatiPredmet[ind] = i;
				ind++;
			}
		}		

		if (currentPlayerTimedRelaxedMode == 1) {
			textTime.text = stringRELAXED;
		} else {
			int prthi = currentPlayerPreostaloVreme / 60;
			int shundr = currentPlayerPreostaloVreme - prthi * 60;
			int s1 = shundr % 10;
			int s2 = (shundr - s1) / 10;
			int m1 = prthi % 10;
			int m2 = (prthi - m1) / 10;				
			textTime.text = stringTimeDveTacke+Convert.ToString(m2)+Convert.ToString(m1)+":"+Convert.ToString(s2)+Convert.ToString(s1);
		}
		textScore.text = Convert.ToString(currentPlayerBrojPoena);
		LokalizujPrikazTextScore(currentPlayerBrojPoena);
		
		//setovanje glavne slike
		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			predmeti[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
			// Found flags were all cleared above, so on this path every main-picture item ends up
			// active.
			if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				predmeti[i].SetActive(true);
			} else {
				predmeti[i].SetActive(false);
			}
		}
		//setovanje skrivene slike
		for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++) {
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			predmeti[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);

			// Hidden-background items stay inactive while the main picture is shown. Outside it,
			// they show unless found.
			if (daLiSmoUOsnovnojSlici_ == false) {
				if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
					predmeti[i].SetActive(true);
				} else {
					predmeti[i].SetActive(false);
				}
			} else {
				predmeti[i].SetActive(false);
			}
		}

		// A circle marks each item that is sought and not yet found. For hidden-background items
		// it appears only outside the main picture.
		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				krugZaVaranje[i].SetActive(true);
			} else {
				krugZaVaranje[i].SetActive(false);
			}
		}
		//setovanje skrivene slike
		for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++) {
			
			if (daLiSmoUOsnovnojSlici_ == false) {
				if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
					krugZaVaranje[i].SetActive(true);
				} else {
					krugZaVaranje[i].SetActive(false);
				}
			} else {
				krugZaVaranje[i].SetActive(false);
			}
			
		}
		// The circle on the hidden-background port is shown only for switch values 3 and up.
		// IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj hides it once none of
		// that background's sought items remain.
		if (cheatOnSwitcher >= 3) {
			krugZaVaranjePortaSkrivenePozadine.SetActive(true);
		} else {
			krugZaVaranjePortaSkrivenePozadine.SetActive(false);
		}				
	}	


	/// <summary>
	/// With cheats on, hides the port circle once no hidden-background item is both sought and
	/// unfound. It only ever turns the circle off.
	/// </summary>
	public void IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj(bool cheatOn) {

		bool cheatOn_ = cheatOn;
		if (cheatOn_) {
			// Inverted name: the flag becomes true when at least one sought hidden-background item
			// is still unfound, and only a false result hides the circle.
			bool daLiJeNadjen = false;
			for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++) {
				if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
					daLiJeNadjen = true;
				}
			}
			if (daLiJeNadjen == false) {
				krugZaVaranjePortaSkrivenePozadine.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Returns true when the hovered object can be acted on, and swaps button sprites so at most
	/// one button looks highlighted. In each sprite array, 0 is the normal look and 1 the
	/// highlighted one.
	/// </summary>
	public bool MouseOver(GameObject pogodjeniObjekat) {

		// zum picks the pair in mustraZoomIn: 0 and 1 while zoom is off, 2 and 3 while it is on,
		// with +1 being the highlighted sprite.
		int zum = 0;
		if (zumiranjeUkljuceno) { zum = 2;}

		bool vratiNazad = false;		
		
		// A main-picture item counts as a target only while sought and unfound. Hidden-background
		// items are never matched here.
		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			if (predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				vratiNazad = true;
			}
		}

		// The port reacts only while PostojiSkriveniPredmetUSkrivenojPozadini reports true, and
		// each hovering call invokes AktivirajAnimiranjeZvezdicaSkrivenePozadine again.
		if (PostojiSkriveniPredmetUSkrivenojPozadini() == true && portDoSkrivenePozadine == pogodjeniObjekat) {

			AktivirajAnimiranjeZvezdicaSkrivenePozadine();
			
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[1].GetComponent<SpriteRenderer>().sprite;
			
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;			
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zum].GetComponent<SpriteRenderer>().sprite;			
			
			vratiNazad = true;						
		}
				
		if (backToMainMenu == pogodjeniObjekat) {			
			
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
			
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;			
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zum].GetComponent<SpriteRenderer>().sprite;			
			
			vratiNazad = true;
		}

		if (zoomIn == pogodjeniObjekat) {
			
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zum+1].GetComponent<SpriteRenderer>().sprite;
			
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;			
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
						
			vratiNazad = true;
		}

		// The hint needs a hint in the room to react at all. It highlights and returns true only
		// once trenutnoVremePunjenjaHint has reached UKUPNO_VREME_PUNJENJA_HINT, but while
		// charging it still resets the other buttons.
		if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() == true) {

			if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
				vratiNazad = true;
			}
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;			
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zum].GetComponent<SpriteRenderer>().sprite;
		}					

		return vratiNazad;
	}

	public void MouseNotOver() {	//vraca sve na osnovni izgled
		
		// Zoom keeps its on or off look and only the highlight is dropped. For example, with zoom
		// on it shows mustraZoomIn[2].
		int zum = 0;
		if (zumiranjeUkljuceno) { zum = 2;}

		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;		
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zum].GetComponent<SpriteRenderer>().sprite;	
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
		
		portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;		
		
	}
		
	/// <summary>
	/// Hover check for the zoom button alone. Unlike MouseOver, it leaves the port sprite
	/// untouched.
	/// </summary>
	public bool MouseOverZoomIn(GameObject pogodjeniObjekat) {
		
		int zum = 0;
		if (zumiranjeUkljuceno) { zum = 2;}

		bool vratiNazad = false;
		if (zoomIn == pogodjeniObjekat) {
			
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zum+1].GetComponent<SpriteRenderer>().sprite;			
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
						
			vratiNazad = true;
		}

		return vratiNazad;
	}

	public void MouseNotOverZoomIn() {
		
		int zum = 0;
		if (zumiranjeUkljuceno) { zum = 2;}

		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;		
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zum].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
	}


	/// <summary>
	/// Same as MouseOverZoomIn, but for the hidden location's own zoom button. It reads
	/// zumiranjeUkljucenoSkrivenaLokacija while sharing the mustraZoomIn sprites.
	/// </summary>
	public bool MouseOverZoomInSkrivenaLokacija(GameObject pogodjeniObjekat) {
		
		int zum = 0;
		if (zumiranjeUkljucenoSkrivenaLokacija) { zum = 2;}
		
		bool vratiNazad = false;
		if (zoomInSkrivenaLokacija == pogodjeniObjekat) {
			
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zum+1].GetComponent<SpriteRenderer>().sprite;			
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			
			vratiNazad = true;
		}
		
		return vratiNazad;
	}
	
	public void MouseNotOverZoomInSkrivenaLokacija() {
		
		int zum = 0;
		if (zumiranjeUkljucenoSkrivenaLokacija) { zum = 2;}
		
		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;		
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zum].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
	}	


	// 101 za hintHint
	// 109 za backToMainMenu
	// 102 za zoomIn	
	// UKUPAN_BROJ_NIVOA za portDoSkrivenePozadine	
	public int PritisnutoDugme(GameObject pogodjeniObjekat) {
		
		// -10 means nothing clickable was hit. Checks run in order and later matches overwrite
		// earlier ones, so the port code wins over every other result.
		int vratiNazad = -10;
		
		// Unlike MouseOver, the hint returns 101 whenever the room has a hint, whether or not it
		// is charged.
		if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() == true) {vratiNazad = 101;}
		if (backToMainMenu == pogodjeniObjekat) {vratiNazad = 109;}
		if (zoomIn == pogodjeniObjekat) {vratiNazad = 102;}
		
		// Only a sought, unfound main-picture item returns its own index.
		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			if (predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
				vratiNazad = i;
			}
		}

		if (portDoSkrivenePozadine == pogodjeniObjekat) {vratiNazad = UKUPAN_BROJ_NIVOA;}
		
		return vratiNazad;
	}

	/// <summary>
	/// Marks item i found and starts phase 1 of its animation. i must be one of the indexes in
	/// nizIndexaDaLiSeTraziDatiPredmet, since otherwise ind stays -1 and is still used as a label
	/// slot.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn) {

		bool cheatOn_ = cheatOn;

		int ind = -1;
		currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;
		for (int indd=0; indd<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; indd++) {
			if (nizIndexaDaLiSeTraziDatiPredmet[indd] == i) {
				ind = indd;
			}
		}

		// With cheats on, the label turns red and stays readable, and the item's circle is
		// removed. Otherwise the label gets alpha 0 and vanishes from the list.
		if (cheatOn_) {

			ispisPredmeta[ind].color = new Color(1.0f, 0.0f, 0.0f, 1.0f);
			krugZaVaranje[i].SetActive(false);					

		} else {
			ispisPredmeta[ind].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}				

		// The shared flag stays true until AnimirajNadjenePredmete finds no item in either phase.
		animiranjeNadjenogPredmeta = true;

		animacija1UToku[i] = true;
		timeOfAnimation1[i] = 0.0f;									
		// Scale restarts from the base zoom of the item's location, so phase 1 grows from the
		// right size.
		if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		} else {
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		}		
	}	

	/// <summary>
	/// Advances each item's found animation by Time.deltaTime per call. Phase 1 grows the item,
	/// phase 2 shrinks it while spinning, and then it is hidden and handed to
	/// PostaviParametreZaPocetakAnimacijePoena.
	/// </summary>
	public void AnimirajNadjenePredmete() {

		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {

			// Animating items draw at sorting order 100 so they sit above the rest. Every other
			// item goes back to order i, its own index.
			if (animacija1UToku[i] == true || animacija2UToku[i] == true) {
				predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
			} else {
				predmeti[i].GetComponent<Renderer>().sortingOrder = i;
			}
			
			if (animacija1UToku[i]) {
				timeOfAnimation1[i] += Time.deltaTime;
				if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1) {
					timeOfAnimation1[i] = 0.0f;
					animacija1UToku[i] = false;
					animacija2UToku[i] = true;
					timeOfAnimation2[i] = 0.0f;
					// Phase 2 is checked next in this same call, so it starts this frame and its
					// own scale replaces this reset before rendering.
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
						float a = 1.0f*vrednostZumiranja;
						predmeti[i].transform.localScale = new Vector3(a, a, 1.0f);	
					} else {
						float a = 1.0f*vrednostZumiranjaSkrivenaLokacija;
						predmeti[i].transform.localScale = new Vector3(a, a, 1.0f);	
					}
				} else {
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
						// Phase 1 scales linearly from base up to
						// base*(1+PROCENAT_UVECANJA_ANIMACIJA_1). For example, with a factor of
						// 0.5, halfway through the phase the scale is 1.25 times base.
						float a = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1*timeOfAnimation1[i]/UKUPNO_VREME_ANIMIRANJA_1)*vrednostZumiranja;
						predmeti[i].transform.localScale = new Vector3(a, a, 1.0f);							
					} else {
						float a = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1*timeOfAnimation1[i]/UKUPNO_VREME_ANIMIRANJA_1)*vrednostZumiranjaSkrivenaLokacija;
						predmeti[i].transform.localScale = new Vector3(a, a, 1.0f);							
					}
				}				
			} 
			if (animacija2UToku[i]) {
				timeOfAnimation2[i] += Time.deltaTime;
				if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2) {
					timeOfAnimation2[i] = 0.0f;
					animacija2UToku[i] = false;
					timeOfAnimation1[i] = 0.0f;
					// The item is deactivated and its scale restored, so it returns at normal size
					// if it is shown again.
					predmeti[i].SetActive(false);
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
						predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);	
					} else {
						predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
					}
					
					PostaviParametreZaPocetakAnimacijePoena(i);															
				} else {
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
						float a;
						// b is the peak size reached in phase 1, and phase 2 shrinks it linearly
						// to zero. For example, a quarter of the way through, the scale is 0.75*b.
						float b = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1)*vrednostZumiranja;
						a = b - b*timeOfAnimation2[i]/UKUPNO_VREME_ANIMIRANJA_2;
						predmeti[i].transform.localScale = new Vector3(a, a, 1.0f);
						// Spin runs at 1500 degrees per second of phase 2. Rotation is not undone
						// at the end; the level setup methods reset it to zero.
						float z = timeOfAnimation2[i] * 1500;
						predmeti[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, z);
					} else {
						float a;
						float b = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1)*vrednostZumiranjaSkrivenaLokacija;
						a = b - b*timeOfAnimation2[i]/UKUPNO_VREME_ANIMIRANJA_2;
						predmeti[i].transform.localScale = new Vector3(a, a, 1.0f);
						float z = timeOfAnimation2[i] * 1500;
						predmeti[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, z);
					}	
				}				
			} 

		}

		//provera da li se jos desava animacija nadjenog predmeta
		animiranjeNadjenogPredmeta = false;
		// The flag is rebuilt from scratch on each call, so it drops to false on the first call
		// after every phase has ended.
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			if (animacija1UToku[i]) {animiranjeNadjenogPredmeta = true;}
			if (animacija2UToku[i]) {animiranjeNadjenogPredmeta = true;}
		}
	}
}
