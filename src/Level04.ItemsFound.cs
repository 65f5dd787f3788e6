/*
 * Picks the items a player must find, shows their names in the list, and sets or restores score
 * and time. It also drives hover highlighting of the on-screen buttons, turns a clicked object
 * into an action code and animates each found item away. LevelOdaberiKojiPredmetiSeTraze or
 * LevelOdaberiKojiPredmetiSeTrazeRightMouseButton fills currentPlayerDaLiSeTraziDatiPredmet (per
 * item) and nizIndexaDaLiSeTraziDatiPredmet (list slot to item). PritisnutoDugme then returns an
 * item index, PostaviParametreZaPocetakAnimacije marks that item found and starts phase 1, and
 * AnimirajNadjenePredmete advances phase 1 and phase 2 each frame. After phase 2 it calls
 * PostaviParametreZaPocetakAnimacijePoena.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level04 : MonoBehaviour {

	/// <summary>
	/// Takes one of three branches: redraw a saved selection, draw a new random selection, or flag
	/// a fixed consecutive block of items chosen by cheatOnSwitch. After the branch it always
	/// rewrites the time and score text and resets every item's scale and rotation.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch){
		
		
		
		bool cheatOnV = cheatOn;
		int cheatOnSwitchV = cheatOnSwitch;
		
		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
		
		if (uzetiSnimljenePodatke) {
			
			// In this branch the loop below only reads nizKojiPamtiIndexe. Score, time and the
			// search and found flags are not reset here, so they keep whatever values they had
			// before the loop.
			UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
		
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
			{
				
				
				// The list slot i takes its position from slot i, but its horizontal scale is
				// looked up by the item index held in that slot.
				ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];
				ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0f);
				ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]], 1f, 1f);
				
				// nizIndexaDaLiSeTraziDatiPredmet maps list slot to item index.
				// PostaviParametreZaPocetakAnimacije searches it to find which text line to
				// recolor when an item is found.
				nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];

			}
			
		} else if (!cheatOnV)
		{
			
			// A fresh game starts with zero score and stars and the full timed-mode time. The
			// float copy starts equal to the int.
			currentPlayerBrojPoena = 0;
			
			currentPlayerOsvojenBrojZvezdica = 0;
            brojZvezdica = 0;
			
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
			
			int brojac = 0;
			
			for (int k = 0; k < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; k++) {
				
				// -100 marks an empty slot. Random.Range below never yields a negative value, so
				// an empty slot can never match a drawn index in the duplicate check.
				nizKojiPamtiIndexe[k] = -100;
				
			}
			
			// Draws indexes, throws away repeats and enforces caps: at most 10 items below
			// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI and at most 2 at or above it.
			// The loop ends only if UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE is at most 12 and enough
			// items of each kind exist. With a count of 12 the result is always exactly 10 of the
			// first kind and 2 of the second.
			while (brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE) {
				
				// The int overload of Random.Range excludes its upper bound, so xxx lies in 0 to
				// UKUPAN_BROJ_PREDMETA - 1.
				int xxx = Random.Range(0, UKUPAN_BROJ_PREDMETA);
				// True means the value is not yet in the list. The loop below sets it false on any
				// match.
				bool postojiPostojecaVrednost = true;
				
				for (int m = 0; m < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; m++) {
					
					if (nizKojiPamtiIndexe[m] == xxx) {
						
						postojiPostojecaVrednost = false;
					}
				}
				
				if (postojiPostojecaVrednost) {
					
					// Indexes at or above this boundary belong to items that
					// LevelOdaberiKojiPredmetiSeTrazeRightMouseButton shows only when
					// daLiSmoUOsnovnojSlici is false.
					if (xxx < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
						
						int brojacDatih = 0;
						
						// Counts already accepted items of the same kind among the first brojac
						// slots. A rejected draw leaves brojac unchanged, so the while loop simply
						// draws again.
						for (int n = 0; n < brojac; n++) {
							
							if(nizKojiPamtiIndexe[n] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
							{
								
								brojacDatih++;
								
							}
							
						}
						
						
						if (brojacDatih < 10) {
							nizKojiPamtiIndexe[brojac] = xxx;
							brojac++;
							
						}
						
					} else {
						
						int brojacDatih = 0;
						
						for (int n = 0; n < brojac; n++) {
							
							if(nizKojiPamtiIndexe[n] >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
							{
								
								brojacDatih++;
								
							}
							
						}
						
						if (brojacDatih < 2) {
							nizKojiPamtiIndexe[brojac] = xxx;
							brojac++;
							
						}
						
						
					}
				
				}
				
				
				
			}
			
			
			// All flags are cleared first, so only the items chosen above end up flagged as
			// searched and none as found.
			for (int q = 0; q < UKUPAN_BROJ_PREDMETA; q++) {
				
				currentPlayerDaLiSeTraziDatiPredmet[q] = 0;
				
				currentPlayerDaLiJeNadjenDatiPredmet[q] = 0;
				
			}

			
			
			for (int p = 0; p < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; p++) {
				
				
				// The inner scan sets the flag at exactly index nizKojiPamtiIndexe[p]. Each chosen
				// item is flagged once.
				for(int t = 0; t < UKUPAN_BROJ_PREDMETA; t++)
				{
					
					
					if(t == nizKojiPamtiIndexe[p])
					{
						currentPlayerDaLiSeTraziDatiPredmet[t] = 1;
					}
					
				}
				
				
			}
			
			
			
			
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
			{
				
				
				ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];
				ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0f);
				ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]], 1f, 1f);
				
				nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
			
			
			}
		
		
		}
		else 
		{
			
			// The cheat branch resets score, stars and time the same way as a fresh game, but
			// skips random drawing.
			currentPlayerBrojPoena = 0;
			
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica = 0;
			
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
			
			for (int q = 0; q < UKUPAN_BROJ_PREDMETA; q++) {
				
				currentPlayerDaLiSeTraziDatiPredmet[q] = 0;
				
				currentPlayerDaLiJeNadjenDatiPredmet[q] = 0;
				
			}
			
			// Flags items cheatOnSwitch*N through (cheatOnSwitch+1)*N - 1, where N is
			// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE. For example, with N = 12 and a switch of 2,
			// items 24 to 35 are flagged. (cheatOnSwitch+1)*N must not exceed
			// UKUPAN_BROJ_PREDMETA, or the index goes out of range.
			for(int y = cheatOnSwitchV * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; y < (cheatOnSwitchV + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; y++)
			{
				
				currentPlayerDaLiSeTraziDatiPredmet[y] = 1;
				
			}
			
			// Walks the flags in ascending item order and fills list slots in that order. In this
			// branch the scale is looked up by slot, not by item.
			int indeksPosmatraneStvarinice = 0;
			
			for (int p = 0; p < UKUPAN_BROJ_PREDMETA; p++) {
				
				if (currentPlayerDaLiSeTraziDatiPredmet[p] == 1) {
					
					ispisPredmeta[indeksPosmatraneStvarinice].text = imenaSvihPredmeta[p];
					ispisPredmeta[indeksPosmatraneStvarinice].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[indeksPosmatraneStvarinice], TEXT_PREDMETA_KOORDINATA_Y[indeksPosmatraneStvarinice], 0f);
					ispisPredmeta[indeksPosmatraneStvarinice].transform.localScale = new Vector3(scaleIspisaPredmeta[indeksPosmatraneStvarinice], 1f, 1f);
					
					indeksPosmatraneStvarinice++;
					
				}
				
			}
			
			// A second pass in the same ascending order rebuilds the slot-to-item map, so slot k
			// here matches slot k in the loop above.
			indeksPosmatraneStvarinice = 0;
			
			for (int p = 0; p < UKUPAN_BROJ_PREDMETA; p++) {
				
				if (currentPlayerDaLiSeTraziDatiPredmet[p] == 1) {
					
					nizIndexaDaLiSeTraziDatiPredmet[indeksPosmatraneStvarinice] = p;
					
					indeksPosmatraneStvarinice++;
					
				}
				
			}
			
			
			
			
		}
		
		
		
		
		
		// Relaxed mode shows a fixed string. Otherwise the remaining seconds become two-digit
		// minutes and seconds. For example, 125 gives minutes 2 and seconds 5, which prints as
		// "02:05" after the prefix. At 100 minutes or more the tens digit exceeds 9, so 6000
		// prints "100:00".
		if(currentPlayerTimedRelaxedMode == 1){
			textTime.text = stringRELAXED;
		}
		else 
		{
			int minuti = currentPlayerPreostaloVreme/60;
			int sekunde = currentPlayerPreostaloVreme%60;
			int jedinicaSekundi = sekunde%10;
			int desetkaSekundi = sekunde/10;
			int jedinicaMinuti = minuti%10;
			int desetkaMinuti = minuti/10;
			textTime.text = stringTimeDveTacke + System.Convert.ToString(desetkaMinuti) + System.Convert.ToString(jedinicaMinuti) + ":" + System.Convert.ToString(desetkaSekundi) + System.Convert.ToString(jedinicaSekundi);
		}
		
		
		// The plain number is written first, then the same score goes to LokalizujPrikazTextScore.
		// Anything that method writes therefore comes last.
		textScore.text = System.Convert.ToString (currentPlayerBrojPoena);
		
		LokalizujPrikazTextScore(currentPlayerBrojPoena);
		
		
		
		// Restores base scale and zero rotation on every item, undoing the growth, shrink and spin
		// left by AnimirajNadjenePredmete.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);	
			
			predmeti[i].transform.localEulerAngles = new Vector3(0f, 0f, 0f);		
			
		}
	}
	
	
	
	/// <summary>
	/// Restarts the level with a cheat block of items. It hides all point and star popups, resets
	/// score and time, recolors the list to opaque white and flags the block chosen by
	/// cheatOnSwitch. Then it shows items and cheat circles according to which picture is active.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch, bool daLiSmoUOsnovnojSlici){
		
		
		
		int cheatOnSwitchV = cheatOnSwitch;
		bool daLiSmoUOsnovnojSliciV = daLiSmoUOsnovnojSlici;
		
		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
		
		textScore.fontSize = 40;
		textTime.fontSize = 40;
		
		for (int k = 0; k < UKUPAN_BROJ_PREDMETA; k++) {
			
			prikazPoena[k].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);	
			prikazPoena[k].SetActive(false);
			
			
			prikazPoenaSkrivenaLokacija[k].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);	
			prikazPoenaSkrivenaLokacija[k].SetActive(false);
			
		}
		
		// This loop and the next do the same work. Together they cover indexes 0 to 2999, so both
		// star arrays must hold at least 3000 entries.
		for (int k = 0; k < 2250; k++) {
			
			
			prikazZvezdicaPoen[k].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);	
			prikazZvezdicaPoen[k].SetActive(false);
			
			
			prikazZvezdicaPoenSkrivenaLokacija[k].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);	
			prikazZvezdicaPoenSkrivenaLokacija[k].SetActive(false);
			
		}
		
		for (int k = 2250; k < 3000; k++) {
			
			
			prikazZvezdicaPoen[k].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);	
			prikazZvezdicaPoen[k].SetActive(false);
			
			
			prikazZvezdicaPoenSkrivenaLokacija[k].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);	
			prikazZvezdicaPoenSkrivenaLokacija[k].SetActive(false);
			
		}
		
		
		// The found flags are cleared below, which is why every item in the active picture is
		// shown again further down.
		currentPlayerBrojPoena = 0;
		
		currentPlayerOsvojenBrojZvezdica = 0;
		brojZvezdica = 0;
		
		
		currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
		
		for (int q = 0; q < UKUPAN_BROJ_PREDMETA; q++) {
			
			currentPlayerDaLiSeTraziDatiPredmet[q] = 0;
			
			currentPlayerDaLiJeNadjenDatiPredmet[q] = 0;
			
		}
		
		for(int y = cheatOnSwitch * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; y < (cheatOnSwitch + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; y++)
		{
			
			currentPlayerDaLiSeTraziDatiPredmet[y] = 1;
			
		}
		
		int indeksPosmatraneStvarinice = 0;

		for (int p = 0; p < UKUPAN_BROJ_PREDMETA; p++) {
			
			if (currentPlayerDaLiSeTraziDatiPredmet[p] == 1) {
				
				ispisPredmeta[indeksPosmatraneStvarinice].text = imenaSvihPredmeta[p];
				ispisPredmeta[indeksPosmatraneStvarinice].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[indeksPosmatraneStvarinice], TEXT_PREDMETA_KOORDINATA_Y[indeksPosmatraneStvarinice], 0f);
				ispisPredmeta[indeksPosmatraneStvarinice].transform.localScale = new Vector3(scaleIspisaPredmeta[indeksPosmatraneStvarinice], 1f, 1f);
				// Opaque white undoes the red or fully transparent color that
				// PostaviParametreZaPocetakAnimacije gives a found item's text.
				ispisPredmeta[indeksPosmatraneStvarinice].color = new Color(1f, 1f, 1f, 1.0f);
				
				indeksPosmatraneStvarinice++;
				
			}
			
		}
		
		indeksPosmatraneStvarinice = 0;
		
		for (int p = 0; p < UKUPAN_BROJ_PREDMETA; p++) {
			
			if (currentPlayerDaLiSeTraziDatiPredmet[p] == 1) {
				
				nizIndexaDaLiSeTraziDatiPredmet[indeksPosmatraneStvarinice] = p;
				
				indeksPosmatraneStvarinice++;
				
			}
			
		}
		
		if(currentPlayerTimedRelaxedMode == 1){
			textTime.text = stringRELAXED;
		}
		else 
		{
			int minuti = currentPlayerPreostaloVreme/60;
			int sekunde = currentPlayerPreostaloVreme%60;
			int jedinicaSekundi = sekunde%10;
			int desetkaSekundi = sekunde/10;
			int jedinicaMinuti = minuti%10;
			int desetkaMinuti = minuti/10;
			textTime.text = stringTimeDveTacke + System.Convert.ToString(desetkaMinuti) + System.Convert.ToString(jedinicaMinuti) + ":" + System.Convert.ToString(desetkaSekundi) + System.Convert.ToString(jedinicaSekundi);
		}

		
		textScore.text = System.Convert.ToString (currentPlayerBrojPoena);
		LokalizujPrikazTextScore(currentPlayerBrojPoena);
		
		
		// The found flags were all cleared above, so every item in this range is activated here.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);	
			
			predmeti[i].transform.localEulerAngles = new Vector3(0f, 0f, 0f);		
			
			
			if(currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				
				predmeti[i].SetActive(true);
				
			}
			else 
			{
				
				predmeti[i].SetActive(false);
				
			}
			
		}					


		
		// Items at or above the boundary are active only when daLiSmoUOsnovnojSlici is false. In
		// the main picture they are always hidden.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);	
			
			predmeti[i].transform.localEulerAngles = new Vector3(0f, 0f, 0f);		
			
			if(!daLiSmoUOsnovnojSliciV)
			{
				
				if(currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
				{
					
					predmeti[i].SetActive(true);
					
				}
				else 
				{
					
					predmeti[i].SetActive(false);
					
				}
				
			}
			else 
			{
				predmeti[i].SetActive(false);
			}

			
		}
				
		
		// A cheat circle is shown only for an item that is both searched and not yet found. The
		// next loop applies the same rule to the upper range, and only outside the main picture.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			
			
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				
				krugZaVaranje[i].SetActive(true);
				
			}
			else 
			{
				
				krugZaVaranje[i].SetActive(false);
				
			}

			
		}
		
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			
			if(!daLiSmoUOsnovnojSliciV)
			{
				
				if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
				{
					
					krugZaVaranje[i].SetActive(true);
					
				}
				else 
				{
					
					krugZaVaranje[i].SetActive(false);
					
				}
				
			}
			else 
			{
				krugZaVaranje[i].SetActive(false);
			}
			
			
		}

		
		// Switch values of 3 and above turn the portal cheat circle on; lower values turn it off.
		if(cheatOnSwitchV >= 3)
		{
			
			krugZaVaranjePortaSkrivenePozadine.SetActive(true);
			
		} else 
		{
			
			krugZaVaranjePortaSkrivenePozadine.SetActive(false);
			
		}
		
		
	}
	
	
	
	/// <summary>
	/// Only turns the portal cheat circle off, never on, and only when cheatOn is true. That
	/// happens once no item in the upper range is still searched but unfound.
	/// </summary>
	public void IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj(bool cheatOn){
		
		bool cheatOnV = cheatOn;

		
		if (cheatOnV) {
			
			bool daLiImaJosHiddenStvari = false;
			
			for (int j = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; j < UKUPAN_BROJ_PREDMETA; j++) {
				
				
				if(currentPlayerDaLiSeTraziDatiPredmet[j] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[j] == 0)
				{
					
					daLiImaJosHiddenStvari = true;
					
				}
				
			}	
			
			if (!daLiImaJosHiddenStvari) {
				
				
				krugZaVaranjePortaSkrivenePozadine.SetActive(false);
				
			}
		
		}
		
		
		
		
		
	}
	
	
	
	/// <summary>
	/// Returns true when the pointer is over a searched, unfound item below the boundary, or over a
	/// button that gets highlighted. In mustraZoomIn, entries 0 and 1 are idle and hover with zoom
	/// off, and entries 2 and 3 are idle and hover with zoom on. instrumentZumiranje picks the
	/// pair, and +1 picks hover.
	/// </summary>
	public bool MouseOver (GameObject pogodjeniObjekat) {
		

		
		int instrumentZumiranje = 0;

		
		if(zumiranjeUkljuceno) {
			
			instrumentZumiranje = 2;

		}

		
		
		bool isMouseOver = false;
		
		for (int k = 0; k < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; k++) {
			
			if (predmeti [k] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[k] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[k] == 0) {
				
				isMouseOver = true;
				
			} 
			
		}	
		
		// The portal reacts only while PostojiSkriveniPredmetUSkrivenojPozadini holds.
		// AktivirajAnimiranjeZvezdicaSkrivenePozadine is called on every MouseOver call made while
		// the pointer is on it.
		if (PostojiSkriveniPredmetUSkrivenojPozadini() && portDoSkrivenePozadine == pogodjeniObjekat)
			
		{
			
			AktivirajAnimiranjeZvezdicaSkrivenePozadine();
			
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[instrumentZumiranje].GetComponent<SpriteRenderer>().sprite;


			isMouseOver = true;
			
		} 
		
		// Each button branch sets its own hover sprite and puts the other buttons back to idle, so
		// at most one appears highlighted.
		if (backToMainMenu == pogodjeniObjekat)
			
		{
			
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[instrumentZumiranje].GetComponent<SpriteRenderer>().sprite;
			
			isMouseOver = true;
			
		} 
		
		if (zoomIn == pogodjeniObjekat)
			
		{
			
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[instrumentZumiranje + 1].GetComponent<SpriteRenderer>().sprite;
			
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			
			isMouseOver = true;
			
		} 
		
		// The hint highlights and counts as hovered only once trenutnoVremePunjenjaHint has
		// reached the full charge time. Before that the other buttons still go idle, but the
		// result stays false unless an item matched.
		if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji())
			
		{
			if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
				
				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;	
				
				isMouseOver = true;
				
				
			} 
			
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[instrumentZumiranje].GetComponent<SpriteRenderer>().sprite;
			
			
		} 
		
		
		return isMouseOver;
	}
	
	/// <summary>
	/// Puts all four buttons back to idle. The zoom button keeps the idle sprite that matches its
	/// current on or off state.
	/// </summary>
	public void MouseNotOver () {
		

		
		int instrumentZumiranje = 0;	

		
		if (zumiranjeUkljuceno) {
			
			instrumentZumiranje = 2;
			
		}
		

		
		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[instrumentZumiranje].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;			
		portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
		
	}
	
	
	
	
	/// <summary>
	/// Same zoom hover as in MouseOver, but it checks only the zoom button and never touches the
	/// portal sprite.
	/// </summary>
	public bool MouseOverZoomIn (GameObject pogodjeniObjekat) {
		
		
		int instrumentZumiranje = 0;
		
		if (zumiranjeUkljuceno) {
			
			instrumentZumiranje = 2;
			
		}
		
		bool isMouseOverZoomIn = false;
		
		if (zoomIn == pogodjeniObjekat)
			
		{
			
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[instrumentZumiranje + 1].GetComponent<SpriteRenderer>().sprite;
			
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			
			isMouseOverZoomIn = true;
		} 
		
		return isMouseOverZoomIn;
	}
	
	public void MouseNotOverZoomIn () {
		
		int instrumentZumiranje = 0;
		
		if (zumiranjeUkljuceno) {
			
			instrumentZumiranje = 2;
			
		}
		
		
		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[instrumentZumiranje].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;			
		
	}
	
	/// <summary>
	/// Hidden-location version of the zoom hover. It uses its own button and its own zoom flag to
	/// choose the sprite pair.
	/// </summary>
	public bool MouseOverZoomInSkrivenaLokacija (GameObject pogodjeniObjekat) {
		
		
		int instrumentZumiranje = 0;
		
		if (zumiranjeUkljucenoSkrivenaLokacija) {
			
			instrumentZumiranje = 2;
			
		}
		
		bool isMouseOverZoomInSkrivenaLokacija = false;
		
		if (zoomInSkrivenaLokacija == pogodjeniObjekat)
			
		{
			
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[instrumentZumiranje + 1].GetComponent<SpriteRenderer>().sprite;
			
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			
			isMouseOverZoomInSkrivenaLokacija = true;
		} 
		
		return isMouseOverZoomInSkrivenaLokacija;
	}
	
	public void MouseNotOverZoomInSkrivenaLokacija () {
		
		int instrumentZumiranje = 0;
		
		if (zumiranjeUkljucenoSkrivenaLokacija) {
			
			instrumentZumiranje = 2;
			
		}
		
		
		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[instrumentZumiranje].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;			
		
	}
	
	
	/// <summary>
	/// Returns -10 for nothing, 101 for the hint (only if DaLiPostojiHintUProstoriji holds), 109
	/// for back, 102 for zoom, the item index for a searched unfound item, and UKUPAN_BROJ_NIVOA
	/// for the portal. The checks run in order and each match overwrites the last, so the portal
	/// wins. Callers can tell codes apart only if item indexes and UKUPAN_BROJ_NIVOA do not collide
	/// with 101, 102 or 109.
	/// </summary>
	public int PritisnutoDugme (GameObject pogodjeniObjekat) {
		
		int dugmePritisnuto = -10;
		
		
				if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji())
				{
					
					dugmePritisnuto = 101;
					
				} 
		
				if (backToMainMenu == pogodjeniObjekat)
				{
					
					dugmePritisnuto = 109;
					
				} 
		
				if (zoomIn == pogodjeniObjekat)
				{
					
					dugmePritisnuto = 102;
					
				} 
		
				for (int k = 0; k < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; k++) {
					
					if (predmeti [k] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[k] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[k] == 0) {
						
						dugmePritisnuto = k;
		
					
					} 
					
				}	
				
				
				if (portDoSkrivenePozadine == pogodjeniObjekat)
				{
					
					dugmePritisnuto = UKUPAN_BROJ_NIVOA;
					
				} 
		
		
		return dugmePritisnuto;
	}
	
	
	/// <summary>
	/// i must be an item present in nizIndexaDaLiSeTraziDatiPredmet. Otherwise indexOfPredmetUTextu
	/// stays -1 and the text lookup below throws.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn){
		
		
		bool cheatOnV = cheatOn;
		
		int indexOfPredmetUTextu = -1;
		
		currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;
		
		for (int k = 0; k < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; k++) {
			
			
			if(nizIndexaDaLiSeTraziDatiPredmet[k] == i)
			{
				
				indexOfPredmetUTextu = k;
				
			}
			
			
		}
		
		// With cheats the found name turns red and its circle is hidden. Otherwise the name
		// becomes fully transparent, and LevelOdaberiKojiPredmetiSeTrazeRightMouseButton restores
		// both.
		if(cheatOnV)
		{
			
			ispisPredmeta[indexOfPredmetUTextu].color = new Color(1f, 0f, 0f, 1f);
			
			krugZaVaranje[i].SetActive(false);
			
		}
		else 
		{
			
			ispisPredmeta[indexOfPredmetUTextu].color = new Color(0f, 0f, 0f, 0f);
			
		}
		
		
		// Starts phase 1 from time zero at base scale. The global flag lets callers know
		// AnimirajNadjenePredmete has work to do.
		animiranjeNadjenogPredmeta = true;
		
		animacija1UToku[i] = true;
		
		timeOfAnimation1[i] = 0f;

		
		if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
			
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
			
		} else {
			
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
			
		}
	}
	
	
	/// <summary>
	/// Called once per frame. Animating items are drawn at sorting order 100, above the others, and
	/// every other item gets its own index as its order. Phase 1 grows the item, phase 2 shrinks
	/// and spins it, and at the end the item is deactivated and its points animation starts.
	/// </summary>
	public void AnimirajNadjenePredmete() {
		
		
		for (int k = 0; k < UKUPAN_BROJ_PREDMETA; k++) {
			
			if (animacija1UToku [k] || animacija2UToku [k]) {


				predmeti[k].GetComponent<Renderer>().sortingOrder = 100;
				
			} else {
				
				predmeti[k].GetComponent<Renderer>().sortingOrder = k;
				
			}
			
			

			
			
			// Phase 1 scale grows linearly from 1 to 1 + PROCENAT_UVECANJA_ANIMACIJA_1 times the
			// base. For example, with a percentage of 0.5, halfway through gives 1.25 times the
			// base.
			if (animacija1UToku [k]) {

				
				timeOfAnimation1 [k] += Time.deltaTime;
				
				// When phase 1 ends, phase 2 starts in the same frame because its check comes
				// next. The base-scale snap written here is overwritten by phase 2's scale before
				// the frame ends.
				if (timeOfAnimation1 [k] > UKUPNO_VREME_ANIMIRANJA_1) {
					
					timeOfAnimation1 [k] = 0f;
					animacija1UToku [k] = false;
					
					animacija2UToku [k] = true;
					
					timeOfAnimation2[k] = 0f;
					
					if (k < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {

						float animacija_1_x = (1.0f)*vrednostZumiranja;

						predmeti[k].transform.localScale = new Vector3(animacija_1_x, animacija_1_x, 1f);

						
					} else {

						float animacija_1_x = (1.0f)*vrednostZumiranjaSkrivenaLokacija;
						predmeti[k].transform.localScale = new Vector3(animacija_1_x, animacija_1_x, 1f);

						
					}
					
				} else {
					
					
					if (k < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
						
						float animacija_1_x = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1 * (timeOfAnimation1[k] / UKUPNO_VREME_ANIMIRANJA_1))*vrednostZumiranja;

						predmeti[k].transform.localScale = new Vector3(animacija_1_x, animacija_1_x, 1f);

						
					}	
					else {
						
						float animacija_1_x = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1 * (timeOfAnimation1[k] / UKUPNO_VREME_ANIMIRANJA_1))*vrednostZumiranjaSkrivenaLokacija;
						
						predmeti[k].transform.localScale = new Vector3(animacija_1_x, animacija_1_x, 1f);
					}
				}
				
			}
			
			
			
		// Phase 2 starts at the phase-1 peak and shrinks linearly toward zero while spinning at
		// 1500 degrees per second. For example, 0.2 seconds in, the rotation is 300 degrees and
		// the scale is reduced by 0.2/UKUPNO_VREME_ANIMIRANJA_2 of the peak.
		if (animacija2UToku [k]) {
				
				
				
				timeOfAnimation2 [k] += Time.deltaTime;
				
				if (timeOfAnimation2 [k] > UKUPNO_VREME_ANIMIRANJA_2) {
					
					timeOfAnimation2 [k] = 0f;
					animacija2UToku [k] = false;
					
					
					timeOfAnimation1 [k] = 0f;
					
					// The item is deactivated but restored to base scale, so a later
					// LevelOdaberiKojiPredmetiSeTrazeRightMouseButton can show it again at its
					// normal size.
					predmeti[k].SetActive(false);
					
					if (k < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
						
						predmeti[k].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
						
					} else {
						
						predmeti[k].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
						
					}

					
					PostaviParametreZaPocetakAnimacijePoena(k);
					
				}
				else
				{
					
					if (k < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
						
						float animacija_2_x = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1)*vrednostZumiranja;
						
						animacija_2_x -= animacija_2_x*(timeOfAnimation2[k]/UKUPNO_VREME_ANIMIRANJA_2);

						
						predmeti[k].transform.localScale = new Vector3(animacija_2_x, animacija_2_x, 1f);
						
						
						float animacija_Z = timeOfAnimation2[k]*1500f;
						predmeti[k].transform.localEulerAngles = new Vector3(0f, 0f, animacija_Z);		
						
						
						
					}	
					else {
						
						
						float animacija_2_x = (1.0f + PROCENAT_UVECANJA_ANIMACIJA_1)*vrednostZumiranjaSkrivenaLokacija;
						animacija_2_x -= animacija_2_x*(timeOfAnimation2[k]/UKUPNO_VREME_ANIMIRANJA_2);

						predmeti[k].transform.localScale = new Vector3(animacija_2_x, animacija_2_x, 1f);
						
						
						float animacija_Z = timeOfAnimation2[k]*1500f;
						predmeti[k].transform.localEulerAngles = new Vector3(0f, 0f, animacija_Z);	
						
					}	
					
					
					
					
				}
				
				
				
			}
			
			
			
			
		}
		
		
		
		
		
		
		// Recomputed from every item, so the flag stays true while any item is in either phase and
		// turns false only when none is.
		animiranjeNadjenogPredmeta = false;
		
		
		for (int k = 0; k < UKUPAN_BROJ_PREDMETA; k++) {
			
			if (animacija1UToku[k]){
				animiranjeNadjenogPredmeta = true;	
			}
			
			if (animacija2UToku[k]){
				animiranjeNadjenogPredmeta = true;	
			}
			
			
		}	
		
	}
	
}
