/*
 * Chooses which items the player must find in this level, resets score and time, and writes the
 * item names into the label slots. It also sets hover sprites on the control buttons, turns a
 * click into a numeric code, and plays the grow-then-shrink animation of a found item. Per-item
 * arrays hold the shared state: currentPlayerDaLiSeTraziDatiPredmet marks sought items with 1,
 * currentPlayerDaLiJeNadjenDatiPredmet marks found items, and nizIndexaDaLiSeTraziDatiPredmet maps
 * each label slot to an item index. Items below
 * UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI belong to the main picture and use
 * vrednostZumiranja. Items above it belong to the hidden background and use
 * vrednostZumiranjaSkrivenaLokacija in the animation. A found item follows the path
 * PritisnutoDugme, then PostaviParametreZaPocetakAnimacije, then AnimirajNadjenePredmete once per
 * frame until it hands over to PostaviParametreZaPocetakAnimacijePoena.
 */
using UnityEngine;
using System;
using UnityEngine.UI;


public partial class Level13 : MonoBehaviour
{
	/// <summary>
	/// Takes one of three paths. It restores a saved selection, draws a new random selection, or,
	/// in cheat mode, picks a fixed block of consecutive items. All three then share the time and
	/// score display and reset every item's scale and rotation.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTraze (bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
	{
		bool cheatOnLocal = cheatOn;
		int cheatOnSwitchLocal = cheatOnSwitch;
		
		// Runs before the branch, so mode data is fetched whichever path is taken.
		UzmiPodatkeOTimedRelaxedMode (activePlayerIndex);
		
		if (uzetiSnimljenePodatke) {
			
			// This branch does not reset score, time or the per-item flags. The loop below reads
			// nizKojiPamtiIndexe as it stands after this call.
			UzmiPodatkeOProgresuIgracaIzFajla (activePlayerIndex);
			
			for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				ispisPredmeta [i]. text = imenaSvihPredmeta [nizKojiPamtiIndexe[i]];
				
				// Position comes from the slot index i. Horizontal scale is looked up by the item
				// index, so each name keeps its own width factor in whatever slot it lands.
				ispisPredmeta [i].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0f);
				
				ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta[nizKojiPamtiIndexe[i]], 1f, 1f);
				
				// Records which item sits in label slot i. PostaviParametreZaPocetakAnimacije
				// searches this array to find the label to recolor.
				nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
			}
		} else {
			
			// A new random game starts from zero score, no stars and the full timed-mode clock.
			if (!cheatOnLocal) {
				currentPlayerBrojPoena = 0;
				currentPlayerOsvojenBrojZvezdica = 0;
				brojZvezdica = 0;
				currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
				currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
				
				int indexOdabranogPredmeta;
				
				int k = 0;
				
				for(int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++){
					// Filling every slot with -100 keeps the duplicate check below from matching
					// an unfilled slot. -100 lies outside the 0 to UKUPAN_BROJ_PREDMETA-1 range
					// that Random.Range can return. Without it, values left from an earlier round
					// could reject valid draws.
					nizKojiPamtiIndexe [i] = -100;
				}
				
				// Rejection sampling: each draw is kept only if it is new and its group still has
				// room. Otherwise the loop simply draws again. At most 10 chosen items may come
				// from the main picture and at most 2 from the hidden background. So the loop can
				// finish only when those caps, and the item counts of each group, allow
				// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE slots to be filled.
				while(k < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE){
					indexOdabranogPredmeta = UnityEngine.Random.Range(0, UKUPAN_BROJ_PREDMETA);
					
					bool licniPredmetNijeDosadaIzabran = true;
					
					// Scans every slot, including unfilled ones still holding -100, which can
					// never equal a drawn index.
					for(int j=0; j<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++){
						if(nizKojiPamtiIndexe[j] == indexOdabranogPredmeta){
							licniPredmetNijeDosadaIzabran = false;
						}
					}
					
					if(licniPredmetNijeDosadaIzabran){
						if(indexOdabranogPredmeta < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI){
							int u_glavnj_sl = 0;
							// Only the first k slots are filled, so only they are counted against
							// the main-picture cap of 10.
							for(int j=0; j<k; j++){
								if(nizKojiPamtiIndexe[j] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI){
									u_glavnj_sl++;
								}
							}
							if(u_glavnj_sl < 10){
								nizKojiPamtiIndexe [k] = indexOdabranogPredmeta;
								k++;
							}
						}
						else{
							int u_sk_pozad = 0;
							// Same count for the hidden-background group, whose cap is 2.
							for(int j=0; j<k; j++){
								if(nizKojiPamtiIndexe[j] >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI){
									u_sk_pozad++;
								}
							}
							if(u_sk_pozad < 2){
								nizKojiPamtiIndexe [k] = indexOdabranogPredmeta;
								k++;
							}
						}
					}
				}
				
				// Clears both flag arrays for every item, so nothing sought or found carries over
				// from the last round.
				for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++){
					currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
					currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
				}
				
				// Marks each chosen item as sought. The inner loop sets exactly the entry whose
				// index equals nizKojiPamtiIndexe[i].
				for(int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++){
					for(int j=0; j<UKUPAN_BROJ_PREDMETA; j++){
						if(j == nizKojiPamtiIndexe[i]){
							currentPlayerDaLiSeTraziDatiPredmet[j] = 1;
						}
					}
				}
				
				for(int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++){
					ispisPredmeta [i]. text = imenaSvihPredmeta [nizKojiPamtiIndexe[i]];
					
					ispisPredmeta [i].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0f);
					
					ispisPredmeta [i].transform.localScale = new Vector3 (scaleIspisaPredmeta[nizKojiPamtiIndexe[i]], 1f, 1f);
					
					nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
				}
				
			}
			else{
				
				// The cheat path resets the same counters but skips the random draw entirely.
				currentPlayerBrojPoena = 0;
				currentPlayerOsvojenBrojZvezdica = 0;
				brojZvezdica = 0;
				currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
				currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
				
				for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++){
					currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
					currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
				}
				
				// Selects a contiguous block of items: switch n covers items n*T up to (n+1)*T-1,
				// where T is UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE. For example, with T = 12 and
				// switch 1, items 12 to 23 are sought. The block must fit inside
				// UKUPAN_BROJ_PREDMETA.
				for(int i=cheatOnSwitchLocal * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i<(cheatOnSwitchLocal+1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++){
					currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
				}
				
				int z=0;
				// Walks items in ascending order, and z counts the sought ones. Label slot z
				// therefore shows the z-th sought item.
				for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++){
					if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1){
						ispisPredmeta[z].text = imenaSvihPredmeta[i];
						ispisPredmeta[z].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X[z], TEXT_PREDMETA_KOORDINATA_Y[z], 0f);
						ispisPredmeta[z].transform.localScale = new Vector3 (scaleIspisaPredmeta[z], 1f, 1f);
						z++;
					}
				}
				

				
				z=0;
				// Uses the same ascending walk as the label loop, so slot z here names the item
				// whose name sits in label z.
				for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++){
					if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1){
						nizIndexaDaLiSeTraziDatiPredmet [z] = i;
						z++;
					}
				}
			}
		}
		
		
		// Relaxed mode shows a fixed string instead of a countdown.
		if (currentPlayerTimedRelaxedMode == 1) {
			textTime.text = stringRELAXED;
		}
		else{
			// Remaining time is split by 60 into a quotient and a remainder, each printed as tens
			// digit then units digit, so 754 shows as "12:34".
			int sekunde = currentPlayerPreostaloVreme/60;
			int milisekunde = currentPlayerPreostaloVreme%60;
			int milisekunde1 = milisekunde%10;
			int milisekunde10 = milisekunde/10;
			int sekunde1 = sekunde%10;
			int sekunde10 = sekunde/10;
			
			textTime.text = stringTimeDveTacke + Convert.ToString(sekunde10)+Convert.ToString(sekunde1)+":"+Convert.ToString(milisekunde10)+Convert.ToString(milisekunde1);
		}
		
		textScore.text = Convert.ToString(currentPlayerBrojPoena);
		LokalizujPrikazTextScore (currentPlayerBrojPoena);
		
		// Clears any scale or spin left by an earlier found-item animation. Every item,
		// hidden-background ones included, gets the main zoom value here.
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
			predmeti[i].transform.localEulerAngles = new Vector3(0f, 0f, 0f);
		}
	}
	
	/// <summary>
	/// Rebuilds the cheat view from scratch. It always resets score and time, hides all point
	/// displays, and selects the item block given by cheatOnSwitch. It then shows items and cheat
	/// circles according to whether the main picture is the current view.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton (int cheatOnSwitch, bool daLiSmoUOsnovnojSlici)
	{
		int cheatOnSwitchLocal = cheatOnSwitch;
		bool daLiSmoUOsnovnojSliciLocal = daLiSmoUOsnovnojSlici;
		
		
		UzmiPodatkeOTimedRelaxedMode (activePlayerIndex);
		
		// Both HUD texts are set to font size 40 on every call.
		textScore.fontSize = 40;
		textTime.fontSize = 40;
		
		//на почетку сакрити све објекте платформе за приказ поена
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
			prikazPoena [i].SetActive (false);
			
			prikazPoenaSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
			prikazPoenaSkrivenaLokacija [i].SetActive (false);
		}

		// This loop covers indices 0 to 2249 and the next one covers 2250 to 2999, each doing the
		// same work. Together they need both star-point arrays to hold at least 3000 entries.
		for (int i=0; i<2250; i++) {
			prikazZvezdicaPoen [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
			prikazZvezdicaPoen [i].SetActive (false);
			
			prikazZvezdicaPoenSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
			prikazZvezdicaPoenSkrivenaLokacija [i].SetActive (false);
		}
		
		for (int i=2250; i<3000; i++) {
			prikazZvezdicaPoen [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
			prikazZvezdicaPoen [i].SetActive (false);
			
			prikazZvezdicaPoenSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
			prikazZvezdicaPoenSkrivenaLokacija [i].SetActive (false);
		}
		
		// Score, stars and clock restart on every call, whatever the current game state.
		currentPlayerBrojPoena = 0;
		currentPlayerOsvojenBrojZvezdica = 0;
		brojZvezdica = 0;
		currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
		
		int i1;
		for(i1=0; i1<UKUPAN_BROJ_PREDMETA; i1++){
			currentPlayerDaLiSeTraziDatiPredmet[i1] = 0;
			currentPlayerDaLiJeNadjenDatiPredmet[i1] = 0;
		}
		
		// Same block rule as the cheat path of LevelOdaberiKojiPredmetiSeTraze: switch n covers
		// items n*T through (n+1)*T-1.
		for(i1=cheatOnSwitchLocal * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i1<(cheatOnSwitchLocal+1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i1++){
			currentPlayerDaLiSeTraziDatiPredmet[i1] = 1;
		}
		
		int z=0;
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++){
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1){
				ispisPredmeta[z].text = imenaSvihPredmeta[i];
				ispisPredmeta[z].transform.localPosition = new Vector3 (TEXT_PREDMETA_KOORDINATA_X[z], TEXT_PREDMETA_KOORDINATA_Y[z], 0f);
				ispisPredmeta[z].transform.localScale = new Vector3 (scaleIspisaPredmeta[z], 1f, 1f);
				// Opaque white undoes the red or transparent color that
				// PostaviParametreZaPocetakAnimacije gives a found item's label.
				ispisPredmeta[z].color = new Color(1f, 1f, 1f, 1f);
				z++;
			}
		}

		z=0;
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++){
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1){
				nizIndexaDaLiSeTraziDatiPredmet [z] = i;
				z++;
			}
		}
		
		
		if (currentPlayerTimedRelaxedMode == 1) {
			textTime.text = stringRELAXED;
		}
		else{
			int sekunde = currentPlayerPreostaloVreme/60;
			int milisekunde = currentPlayerPreostaloVreme%60;
			int milisekunde1 = milisekunde%10;
			int milisekunde10 = milisekunde/10;
			int sekunde1 = sekunde%10;
			int sekunde10 = sekunde/10;
			
			textTime.text = stringTimeDveTacke + Convert.ToString(sekunde10)+Convert.ToString(sekunde1)+":"+Convert.ToString(milisekunde10)+Convert.ToString(milisekunde1);
		}
		
		textScore.text = Convert.ToString(currentPlayerBrojPoena);
		LokalizujPrikazTextScore (currentPlayerBrojPoena);
		
		
		//поставити основне предмете нормално
		for(int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++){
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
			predmeti[i].transform.localEulerAngles = new Vector3(0f, 0f, 0f);
			
			// The found flags were cleared above, so every main-picture item ends up active in
			// this method.
			if(currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
				predmeti[i].SetActive(true);
			}
			else{
				predmeti[i].SetActive(false);
			}
		}
		
		//предмете у скривеној позадини приказати само ако нисмо у основној слици
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++){
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
			predmeti[i].transform.localEulerAngles = new Vector3(0f, 0f, 0f);
			// Hidden-background items are shown only when the current view is not the main
			// picture. Otherwise they are hidden whatever their flags say.
			if (!daLiSmoUOsnovnojSliciLocal) {
				if(currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
					predmeti[i].SetActive(true);
				}
				else{
					predmeti[i].SetActive(false);
				}
			}
			else{
				predmeti[i].SetActive(false);
			}	
		}
		
		
		//сад прикажи кругове само за предмете који се траже, а нису нађени
		for(int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++){
			// A cheat circle marks each main-picture item that is sought and not yet found.
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
				krugZaVaranje[i].SetActive(true);
			}
			else{
				krugZaVaranje[i].SetActive(false);
			}
		}
		
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++){
			// Hidden-background circles follow the same rule, but only outside the main picture.
			if (!daLiSmoUOsnovnojSliciLocal) {
				if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
					krugZaVaranje[i].SetActive(true);
				}
				else{
					krugZaVaranje[i].SetActive(false);
				}
			}
			else{
				krugZaVaranje[i].SetActive(false);
			}
		}

		// The circle on the hidden-background portal is shown only for cheatOnSwitch 3 or higher.
		if (cheatOnSwitchLocal >= 3) {
			krugZaVaranjePortaSkrivenePozadine.SetActive (true);
		} else {
			krugZaVaranjePortaSkrivenePozadine.SetActive (false);
		}
	}
	
	/// <summary>
	/// In cheat mode, hides the portal circle once no sought item in the hidden-background range is
	/// still unfound. It never turns the circle on, and it does nothing when cheatOn is false.
	/// </summary>
	public void IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj (bool cheatOn)
	{
		bool cheatOnLocal = cheatOn;
		
		if (cheatOnLocal) {
			
			bool daLiPostojiJedanPredmetKojiJeTrazenAliNijeNadjen = false;
			
			for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++){
				if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
					daLiPostojiJedanPredmetKojiJeTrazenAliNijeNadjen = true;
				}
			}
			
			if(!daLiPostojiJedanPredmetKojiJeTrazenAliNijeNadjen){
				krugZaVaranjePortaSkrivenePozadine.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Returns true when the hit object is a sought, unfound main-picture item or one of the
	/// buttons. The hovered button gets its highlighted sprite and the others are reset to normal.
	/// u picks the pair in mustraZoomIn: 0 normal and 1 highlighted when zoom is off, 2 and 3 when
	/// zoom is on.
	/// </summary>
	public bool MouseOver (GameObject pogodjeniObjekat)
	{
		int u = 0;
		if (zumiranjeUkljuceno) {
			u=2;
		}

		bool daLiJeMisNadPredmetom = false;
		
		// Only main-picture items are tested here. Hidden-background items never count as hovered.
		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			if (predmeti [i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
				daLiJeMisNadPredmetom = true;
			}
		}

		// The portal reacts only while PostojiSkriveniPredmetUSkrivenojPozadini returns true.
		// Hovering it also starts the hidden-background star animation.
		if (PostojiSkriveniPredmetUSkrivenojPozadini () && portDoSkrivenePozadine == pogodjeniObjekat) {
			AktivirajAnimiranjeZvezdicaSkrivenePozadine ();
			portDoSkrivenePozadine.GetComponent <SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[1].GetComponent <SpriteRenderer>().sprite;
			backToMainMenu.GetComponent <SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent <SpriteRenderer>().sprite;
			hintHint.GetComponent <SpriteRenderer>().sprite = mustraHint[0].GetComponent <SpriteRenderer>().sprite;
			zoomIn.GetComponent <SpriteRenderer>().sprite = mustraZoomIn[u].GetComponent <SpriteRenderer>().sprite;
			daLiJeMisNadPredmetom = true;
		}
		
		if (backToMainMenu == pogodjeniObjekat) {
			portDoSkrivenePozadine.GetComponent <SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent <SpriteRenderer>().sprite;
			backToMainMenu.GetComponent <SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent <SpriteRenderer>().sprite;
			hintHint.GetComponent <SpriteRenderer>().sprite = mustraHint[0].GetComponent <SpriteRenderer>().sprite;
			zoomIn.GetComponent <SpriteRenderer>().sprite = mustraZoomIn[u].GetComponent <SpriteRenderer>().sprite;
			daLiJeMisNadPredmetom = true;
		}
		
		if (zoomIn == pogodjeniObjekat) {
			zoomIn.GetComponent <SpriteRenderer>().sprite = mustraZoomIn[u+1].GetComponent <SpriteRenderer>().sprite;
			portDoSkrivenePozadine.GetComponent <SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent <SpriteRenderer>().sprite;
			backToMainMenu.GetComponent <SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent <SpriteRenderer>().sprite;
			hintHint.GetComponent <SpriteRenderer>().sprite = mustraHint[0].GetComponent <SpriteRenderer>().sprite;
			daLiJeMisNadPredmetom = true;
		}
		
		// The hint button is highlighted, and counts as hovered, only once
		// trenutnoVremePunjenjaHint has reached UKUPNO_VREME_PUNJENJA_HINT. Before that, the other
		// buttons are still reset, but the hint sprite is left as it was.
		if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji ()) {
			if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT){
				hintHint.GetComponent <SpriteRenderer>().sprite = mustraHint[1].GetComponent <SpriteRenderer>().sprite;
				daLiJeMisNadPredmetom = true;
			}
			portDoSkrivenePozadine.GetComponent <SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent <SpriteRenderer>().sprite;
			backToMainMenu.GetComponent <SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent <SpriteRenderer>().sprite;
			zoomIn.GetComponent <SpriteRenderer>().sprite = mustraZoomIn[u].GetComponent <SpriteRenderer>().sprite;
		}
		
		return daLiJeMisNadPredmetom;
	}
	
	/// <summary>
	/// Puts all four buttons back to their normal sprites. The zoom button keeps the pair that
	/// matches the current zoom state.
	/// </summary>
	public void MouseNotOver ()
	{
		int u = 0;
		if (zumiranjeUkljuceno) {
			u=2;
		}

		backToMainMenu.GetComponent <SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent <SpriteRenderer>().sprite;
		zoomIn.GetComponent <SpriteRenderer>().sprite = mustraZoomIn[u].GetComponent <SpriteRenderer>().sprite;
		hintHint.GetComponent <SpriteRenderer>().sprite = mustraHint[0].GetComponent <SpriteRenderer>().sprite;
		portDoSkrivenePozadine.GetComponent <SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent <SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Tests only the zoom button. Unlike MouseOver, it leaves the portal sprite untouched.
	/// </summary>
	public bool MouseOverZoomIn (GameObject pogodjeniObjekat)
	{
		int u = 0;
		if (zumiranjeUkljuceno) {
			u=2;
		}

		bool daLiJeMisNadPredmetom = false;
		
		if (zoomIn == pogodjeniObjekat) {
			zoomIn.GetComponent <SpriteRenderer>().sprite = mustraZoomIn[u+1].GetComponent <SpriteRenderer>().sprite;
			backToMainMenu.GetComponent <SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent <SpriteRenderer>().sprite;
			hintHint.GetComponent <SpriteRenderer>().sprite = mustraHint[0].GetComponent <SpriteRenderer>().sprite;
			daLiJeMisNadPredmetom = true;
		}
		
		return daLiJeMisNadPredmetom;
	}
	
	public void MouseNotOverZoomIn ()
	{
		int u = 0;
		if (zumiranjeUkljuceno) {
			u=2;
		}
		
		backToMainMenu.GetComponent <SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent <SpriteRenderer>().sprite;
		zoomIn.GetComponent <SpriteRenderer>().sprite = mustraZoomIn[u].GetComponent <SpriteRenderer>().sprite;
		hintHint.GetComponent <SpriteRenderer>().sprite = mustraHint[0].GetComponent <SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Hidden-location variant: it uses its own zoom flag and button, but shares the mustraZoomIn
	/// sprites and resets the same back and hint buttons.
	/// </summary>
	public bool MouseOverZoomInSkrivenaLokacija (GameObject pogodjeniObjekat)
	{
		int u = 0;
		if (zumiranjeUkljucenoSkrivenaLokacija) {
			u=2;
		}

		bool daLiJeMisNadPredmetom = false;
		
		if (zoomInSkrivenaLokacija == pogodjeniObjekat) {
			zoomInSkrivenaLokacija.GetComponent <SpriteRenderer>().sprite = mustraZoomIn[u+1].GetComponent <SpriteRenderer>().sprite;
			backToMainMenu.GetComponent <SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent <SpriteRenderer>().sprite;
			hintHint.GetComponent <SpriteRenderer>().sprite = mustraHint[0].GetComponent <SpriteRenderer>().sprite;
			daLiJeMisNadPredmetom = true;
		}
		
		return daLiJeMisNadPredmetom;
	}
	
	public void MouseNotOverZoomInSkrivenaLokacija ()
	{
		int u = 0;
		if (zumiranjeUkljucenoSkrivenaLokacija) {
			u=2;
		}
		
		backToMainMenu.GetComponent <SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent <SpriteRenderer>().sprite;
		zoomInSkrivenaLokacija.GetComponent <SpriteRenderer>().sprite = mustraZoomIn[u].GetComponent <SpriteRenderer>().sprite;
		hintHint.GetComponent <SpriteRenderer>().sprite = mustraHint[0].GetComponent <SpriteRenderer>().sprite;
	}
	
	//функција враћа id кликнутог предмета
	public int PritisnutoDugme (GameObject pogodjeniObjekat)
	{
		// -10 means nothing clickable was hit. Hint gives 101, and only when
		// DaLiPostojiHintUProstoriji is true. Back gives 109, zoom gives 102, a sought and unfound
		// main-picture item gives its own index, and the portal gives UKUPAN_BROJ_NIVOA. The
		// checks run in this order, so a later match overwrites an earlier one. Unlike MouseOver,
		// the portal here is not gated by PostojiSkriveniPredmetUSkrivenojPozadini.
		int doSadaJeklikiranMisDuzePritisnuto = -10;
		
		if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji ()) {
			doSadaJeklikiranMisDuzePritisnuto = 101;
		}
		

		
		if (backToMainMenu == pogodjeniObjekat) {
			doSadaJeklikiranMisDuzePritisnuto = 109;
		}
		
		if (zoomIn == pogodjeniObjekat) {
			doSadaJeklikiranMisDuzePritisnuto = 102;
		}
		
		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			if (predmeti [i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet [i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [i] == 0) {
				doSadaJeklikiranMisDuzePritisnuto = i;
			}
		}
		
		if (portDoSkrivenePozadine == pogodjeniObjekat) {
			doSadaJeklikiranMisDuzePritisnuto = UKUPAN_BROJ_NIVOA;
		}
		
		return doSadaJeklikiranMisDuzePritisnuto;
	}
	
	//установити вриједности потребне за почетак анимације
	public void PostaviParametreZaPocetakAnimacije (int i, bool cheatOn)
	{
		// Expects i to be a sought item listed in nizIndexaDaLiSeTraziDatiPredmet. z stays -1
		// until the search finds its label slot.
		bool cheatOnLocal = cheatOn;
		int z = -1;
		
		// Marked found before the animation starts, so MouseOver and PritisnutoDugme ignore the
		// item from now on.
		currentPlayerDaLiJeNadjenDatiPredmet [i] = 1;
		
		for (int j=0; j<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++) {
			if (nizIndexaDaLiSeTraziDatiPredmet [j] == i) {
				z = j;
			}
		}
		
		// In cheat mode, the label turns red and the item's cheat circle goes away. Otherwise the
		// label becomes fully transparent.
		if (cheatOnLocal) {
			ispisPredmeta [z].color = new Color(1f, 0f, 0f, 1f);
			krugZaVaranje[i].SetActive(false);
		}
		else{
			ispisPredmeta [z].color = new Color(0f, 0f, 0f, 0f);
		}
		
		// AnimirajNadjenePredmete recomputes this flag on each call, so setting it here only
		// covers the time until its next pass.
		animiranjeNadjenogPredmeta = true;
		
		animacija1UToku [i] = true;
		timeOfAnimation1 [i] = 0f;
		
		// Starts phase 1 from the base scale of the item's own group.
		if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
		}
		else{
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}
	}
	
	
	//Анимација је подијељена у двије анимације: анимацију 1 (растење предмета) и анимацију 2 (смањивање предмета уз ротацију)
	public void AnimirajNadjenePredmete ()
	{
		// Advances both phases of every item by Time.deltaTime, so it must be called once per
		// frame. Items in either phase are drawn at sorting order 100, above the others. Idle
		// items go back to sorting order i.
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			if (animacija1UToku [i] || animacija2UToku [i]) {
				predmeti [i].GetComponent <Renderer> ().sortingOrder = 100;
			}
			else{
				predmeti [i].GetComponent <Renderer> ().sortingOrder = i;//врати га на ниво који је имао док се није анимирао
			}
			
			if (animacija1UToku [i]) {
				timeOfAnimation1 [i] += Time.deltaTime;
				
				// When phase 1 ends, phase 2 begins at once. The phase-2 block below runs in this
				// same pass and overwrites the base scale written here.
				if (timeOfAnimation1 [i] > UKUPNO_VREME_ANIMIRANJA_1) {
					timeOfAnimation1 [i] = 0f;
					animacija1UToku [i] = false;
					animacija2UToku [i] = true;
					timeOfAnimation2[i] = 0f;
					
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
						float ros = 1f * vrednostZumiranja;
						predmeti [i].transform.localScale = new Vector3 (ros, ros, 1f);
					}
					else{
						float ros = 1f * vrednostZumiranjaSkrivenaLokacija;
						predmeti [i].transform.localScale = new Vector3 (ros, ros, 1f);
					}	
				}
				else{
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
						// Scale grows linearly from the base to (1 +
						// PROCENAT_UVECANJA_ANIMACIJA_1) times the base. For example, with a
						// growth of 0.5 and a duration of 0.4 s, after 0.2 s the scale is 1.25
						// times vrednostZumiranja.
						float ros = (1f + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1 [i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranja;
						predmeti [i].transform.localScale = new Vector3 (ros, ros, 1f);
					}
					else{
						float ros = (1f + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1 [i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranjaSkrivenaLokacija;
						predmeti [i].transform.localScale = new Vector3 (ros, ros, 1f);
					}
				}
			}
			
			if (animacija2UToku [i]) {
				timeOfAnimation2[i] += Time.deltaTime;
				
				// At the end of phase 2, the item is hidden, its base scale is restored, and the
				// point animation for it starts. Its rotation is left as is until
				// LevelOdaberiKojiPredmetiSeTraze resets it.
				if (timeOfAnimation2 [i] > UKUPNO_VREME_ANIMIRANJA_2) {
					timeOfAnimation2 [i] = 0f;
					animacija2UToku [i] = false;
					timeOfAnimation1 [i] = 0f;

					predmeti [i].SetActive (false);
					
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
						predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
					}
					else{
						predmeti [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
					}

					//покрени аниамцију за приказ поен
					PostaviParametreZaPocetakAnimacijePoena (i);
				}
				else{
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
						float ros;
						float ros1 = (1f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;
						// Scale falls linearly from the phase-1 peak to zero over
						// UKUPNO_VREME_ANIMIRANJA_2. Halfway through, it is half the peak.
						ros = ros1 - (ros1 * timeOfAnimation2 [i] / UKUPNO_VREME_ANIMIRANJA_2);
						predmeti [i].transform.localScale = new Vector3 (ros, ros, 1f);
						
						//анимирај и ротацију предмета
						float ugao = (timeOfAnimation2 [i] * 1500f);
						predmeti [i].transform.localEulerAngles = new Vector3 (0f, 0f, ugao);
					}
					else{
						float ros;
						float ros1 = (1f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranjaSkrivenaLokacija;
						ros = ros1 - (ros1 * timeOfAnimation2 [i] / UKUPNO_VREME_ANIMIRANJA_2);
						predmeti [i].transform.localScale = new Vector3 (ros, ros, 1f);
						
						//анимирај и ротацију предмета
						float ugao = (timeOfAnimation2 [i] * 1500f);
						predmeti [i].transform.localEulerAngles = new Vector3 (0f, 0f, ugao);
					}	
				}
			}
		}
		
		// Recomputed from every item's phase flags, so it is false only when no item is in either
		// phase.
		animiranjeNadjenogPredmeta = false;
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			if (animacija1UToku [i]) {
				animiranjeNadjenogPredmeta = true;
			}
			if (animacija2UToku [i]) {
				animiranjeNadjenogPredmeta = true;
			}
		}
	}
}
