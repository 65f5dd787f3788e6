/*
 * Chooses which items the player must find in this level and writes their names onto the on-screen
 * list, resets score, timer and item transforms, and handles hover highlighting and click codes
 * for the back, zoom, hint and portal buttons. Found items are animated in two phases: they grow,
 * then shrink while spinning. Two per-item flag arrays hold the shared state:
 * currentPlayerDaLiSeTraziDatiPredmet (1 = sought) and currentPlayerDaLiJeNadjenDatiPredmet (1 =
 * found). nizIndexaDaLiSeTraziDatiPredmet maps each label slot to an item index. A selection
 * method must run before PostaviParametreZaPocetakAnimacije, because that method finds the item's
 * label through this slot map. AnimirajNadjenePredmete advances its timers by Time.deltaTime, so
 * it is meant to be called once per frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Level09 : MonoBehaviour
{
	#region // Ispis predmeta na ekranu-jesu li nadjeni, selektovanje predmeta, mouse over/not over

	/// <summary>
	/// Fills the sought list in one of three ways. With saved data it restores the list from the
	/// player's file. Without cheat it draws a random list. With cheat it takes the fixed block of
	/// consecutive items numbered by cheatOnSwitch. All three paths then refresh the time text, the
	/// score text and every item's transform.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
	{
		bool da = cheatOn;
		int dai = cheatOnSwitch;
		// Uzmi podatke o timed/relaxed rezimu
		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

		// Deo za normalni rezim igranja
		if (uzetiSnimljenePodatke == true){
			// Ucitaj sve snimljene podatke iz fajla
			UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
			
			// Ispis predmeta na ekranu
			for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++){
				// Slot i shows the name of the item stored in nizKojiPamtiIndexe[i], with that
				// item's own horizontal text scale. The slot-to-item map is rebuilt from the
				// loaded array. Found flags are not touched here, so they keep whatever the file
				// loaded.
				ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];
				ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i],TEXT_PREDMETA_KOORDINATA_Y[i], 0);
				ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]], 1, 1);
				nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
			}
			
		}
		else if (da == false){
			// Vracanje bodova na nulu i restartovanje tajmera
			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica = 0;
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			// The float countdown starts from the same whole number of seconds as the integer one.
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
			
			// Selektovanje X predmeta koji ce se traziti
			// prvo se brise prethodni niz
			int counter=0; // counter koji broji X predmeta koje treba trazit
			
			// popunjavanje niza sa brojem -100, tako da ne bi doslo do greske u random generisanju ce neki user upise necega
			for(int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++){
				// Slots are cleared to -100, a value no item index can take. The duplicate check
				// below then ignores empty slots and does not match leftovers from a previous
				// round.
				nizKojiPamtiIndexe[i] = -100;
			}
			
			// Rejection sampling: a draw is discarded when it is already chosen or its pool is
			// full, and the loop repeats until every slot holds an item. The pool caps are 10
			// main-picture items and 2 hidden-background items. The loop can only end if the
			// sought count is at most 12 and each pool has enough distinct items for its share.
			while (counter<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE){
				// The integer overload of Random.Range excludes the upper bound, so draws fall in
				// 0 to UKUPAN_BROJ_PREDMETA-1.
				int uzetiBroj = Random.Range(0, UKUPAN_BROJ_PREDMETA);
				bool daLiSeUzetiBrojNalaziUNizu = true;
				// provera da se broj niko ne nalazi u prethodno selektovanim
				for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++){
					if(nizKojiPamtiIndexe[i] == uzetiBroj) daLiSeUzetiBrojNalaziUNizu = false;
				}
				
				if (daLiSeUzetiBrojNalaziUNizu == true){
					
					// Indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI belong to
					// the main picture; the rest belong to the hidden background. For example,
					// with 9 main items already chosen a new main draw is accepted; with 10 it is
					// thrown away and another number is drawn.
					if (uzetiBroj < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI){
						int brojacPredmetaIzGlavneSlikePostojecih = 0;
						for(int i=0; i<counter; i++){
							if(nizKojiPamtiIndexe[i] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)brojacPredmetaIzGlavneSlikePostojecih++;
						}
						// najvise 10 predmeta iz glavne slike
						if (brojacPredmetaIzGlavneSlikePostojecih < 10){
							nizKojiPamtiIndexe[counter] = uzetiBroj;
							counter++;	
						}
					}
					else{
						// Counts hidden-background items already placed among the first counter
						// slots, the same way the main-picture branch counts its own.
						int brojacPredmetaIzzSkrivenePozadinePostojecih = 0;
						for(int j=0; j<counter; j++){
							if(nizKojiPamtiIndexe[j] >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)brojacPredmetaIzzSkrivenePozadinePostojecih++;
						}
						// najvise 2 predmeta iz skrivene pozadine
						if (brojacPredmetaIzzSkrivenePozadinePostojecih <2){
							nizKojiPamtiIndexe[counter] = uzetiBroj;
							counter++;	
						}
					}
				}
			}
			
			// Postavljanje svih na nulu
			for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++){
				// Both flag arrays are cleared over all items before marking, so nothing from the
				// previous round stays sought or found.
				currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
				currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
			}
			
			// Upisivanje u niz 1 na prvih X selektovanih mesta
			for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++){
				// Marks each selected index as sought. This inner scan just finds the position j
				// that equals the chosen index.
				for (int j=0; j<UKUPAN_BROJ_PREDMETA; j++){
					if (j == nizKojiPamtiIndexe[i])currentPlayerDaLiSeTraziDatiPredmet[j] = 1;
				}
			}
			
			// Ispis predmeta na ekranu
			for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++){
				// Labels appear in the random draw order, and the slot map records the same order.
				ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];
				ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i],TEXT_PREDMETA_KOORDINATA_Y[i], 0);
				ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]], 1, 1);
				nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
				
			}
		}
		else{
			// Vracanje bodova na nulu i restartovanje tajmera
			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica = 0;
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
			
			for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++){
				currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
				currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
			}
			// Cheat block: with N = UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, block dai marks items
			// dai*N up to (dai+1)*N-1. For example, N = 12 and dai = 2 gives items 24 to 35.
			// (dai+1)*N must not exceed UKUPAN_BROJ_PREDMETA.
			for (int i=(dai*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE); i<((dai+1)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE); i++){
				currentPlayerDaLiSeTraziDatiPredmet[i] = 1;

			}
			// ispis svih predmeta koji se traze, redom po indexu
			int ccc = 0;
			// Sought items go into label slots in ascending index order; ccc is the next free
			// slot.
			for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++){
				if (currentPlayerDaLiSeTraziDatiPredmet[i]==1){
					ispisPredmeta[ccc].text = imenaSvihPredmeta[i];
					ispisPredmeta[ccc].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[ccc],TEXT_PREDMETA_KOORDINATA_Y[ccc], 0);
					ispisPredmeta[ccc].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
					ccc++;
				}
			}
			
			ccc = 0;
			// A second pass over the same flags in the same order, so slot ccc in the map points
			// to the item whose name slot ccc displays.
			for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++){
				if (currentPlayerDaLiSeTraziDatiPredmet[i]==1){
					nizIndexaDaLiSeTraziDatiPredmet[ccc] = i;
					ccc++;
				}
			}
		}
		
		// Ispis timed/relaxed rezima
		if (currentPlayerTimedRelaxedMode == 1){
			textTime.text = stringRELAXED;		
		}
		else {
			// Splits the remaining seconds into four digits. For example, 125 seconds gives 2
			// minutes and 5 seconds, digits 0, 2, 0, 5, shown as "02:05" after the
			// stringTimeDveTacke prefix.
			int brojMinuta = currentPlayerPreostaloVreme/60;
			int brojSekundi = currentPlayerPreostaloVreme%60;
			int brojSekundiI = brojSekundi%10;
			int brojSekundiD = brojSekundi/10;
			int brojMinutaI = brojMinuta%10;
			int brojMinutaD = brojMinuta/10;
			textTime.text = stringTimeDveTacke + System.Convert.ToString(brojMinutaD) + System.Convert.ToString(brojMinutaI) + ":" + System.Convert.ToString(brojSekundiD) + System.Convert.ToString(brojSekundiI);
		}
		
		// Ispis broja osvojenih bodova na ekranu
		textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
		
		// Provera da li se u nasem jeziku prikazuje broj bodova, ili rec POENA ispod broja bodova,
		// koja se prikazuje samo za ANGLIJSKI jezik; za sve ostale jezike se ne prikazuje
		LokalizujPrikazTextScore(currentPlayerBrojPoena);

		// Vracanje predmeta u prvobitno stanje
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++){
			// Undoes the scale and spin left by AnimirajNadjenePredmete, restoring each item to
			// the zoom scale with no rotation.
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			predmeti[i].transform.localEulerAngles = new Vector3(0,0,0);
		}

		
	}
	
	/// <summary>
	/// Restarts the round using the fixed cheat block dai and no random or saved data. It also
	/// hides every points and stars display, restores label colours, and sets item and cheat-circle
	/// visibility. Those visibility steps depend on the found flags and on whether tf
	/// (daLiSmoUOsnovnojSlici) is true.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch, bool daLiSmoUOsnovnojSlici)
	{
		int dai = cheatOnSwitch;
		bool tf = daLiSmoUOsnovnojSlici;
		// Uzmi podatke o timed/relaxed rezimu
		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
		
		// Vracanje velicine fonta u prvobitno stanje
		textScore.fontSize = 40;
		// Resets the score and time text sizes to 40.
		textTime.fontSize = 40;
		

		// Vracanje predmeta i PRIKAZA POENA(predmeta nadjenih), u prvobitno stanje
		int j;
		for (j=0; j<UKUPAN_BROJ_PREDMETA; j++){
			// prikazPoena and prikazPoenaSkrivenaLokacija are indexed per item, so each needs at
			// least UKUPAN_BROJ_PREDMETA entries.
			prikazPoena[j].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			prikazPoena[j].SetActive(false);
			
			prikazPoenaSkrivenaLokacija[j].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
			prikazPoenaSkrivenaLokacija[j].SetActive(false);
		}
		

		// Vracanje prikaza ZVEZDICA u prvobitno stanje

		int k;
		// This loop and the next one together reset star displays 0 to 2999, so both star arrays
		// need at least 3000 entries.
		for (k=0; k<2250; k++){
			prikazZvezdicaPoen[k].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			prikazZvezdicaPoen[k].SetActive(false);
			
			prikazZvezdicaPoenSkrivenaLokacija[k].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
			prikazZvezdicaPoenSkrivenaLokacija[k].SetActive(false);
		}

		int kk;
		for (kk=2250; kk<3000; kk++){
			prikazZvezdicaPoen[kk].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			prikazZvezdicaPoen[kk].SetActive(false);
			
			prikazZvezdicaPoenSkrivenaLokacija[kk].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
			prikazZvezdicaPoenSkrivenaLokacija[kk].SetActive(false);
		}

		
		// Deo za normalni rezim igranja
			
			// Vracanje bodova na nulu i restartovanje tajmera
			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica = 0;
			// The timer restarts at the full timed-mode length, even though relaxed mode then
			// shows stringRELAXED instead of digits.
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
			
			
			for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++){
				currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
				// The found flags are cleared here. As a result, the visibility checks below
				// always see found = 0, so all main-picture items are shown and every sought one
				// gets a cheat circle.
				currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
			}
			for (int i=(dai*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE); i<((dai+1)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE); i++){
				currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
				
			}
			// ispis svih predmeta koji se traze, redom po indexu
			int ccc = 0;
			for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++){
				if (currentPlayerDaLiSeTraziDatiPredmet[i]==1){
					ispisPredmeta[ccc].text = imenaSvihPredmeta[i];
					ispisPredmeta[ccc].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[ccc],TEXT_PREDMETA_KOORDINATA_Y[ccc], 0);
					ispisPredmeta[ccc].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
					// Restores opaque white. This undoes the red (cheat) or fully transparent
					// colour that PostaviParametreZaPocetakAnimacije gives to a found item's
					// label.
					ispisPredmeta[ccc].color =  new Color (1,1,1,1);
					ccc++;
				}
			}
			
			ccc = 0;
			for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++){
				if (currentPlayerDaLiSeTraziDatiPredmet[i]==1){
					nizIndexaDaLiSeTraziDatiPredmet[ccc] = i;
					ccc++;
				}
			}
			
		// Ispis timed/relaxed rezima
		if (currentPlayerTimedRelaxedMode == 1){
			textTime.text = stringRELAXED;		
		}
		else {
			int brojMinuta = currentPlayerPreostaloVreme/60;
			int brojSekundi = currentPlayerPreostaloVreme%60;
			int brojSekundiI = brojSekundi%10;
			int brojSekundiD = brojSekundi/10;
			int brojMinutaI = brojMinuta%10;
			int brojMinutaD = brojMinuta/10;
			textTime.text = stringTimeDveTacke + System.Convert.ToString(brojMinutaD) + System.Convert.ToString(brojMinutaI) + ":" + System.Convert.ToString(brojSekundiD) + System.Convert.ToString(brojSekundiI);
		}
		
		// Ispis broja osvojenih bodova na ekranu
		textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
		
		// Provera da li se u nasem jeziku prikazuje broj bodova, ili rec POENA ispod broja bodova,
		// koja se prikazuje samo za ANGLIJSKI jezik; za sve ostale jezike se ne prikazuje
		LokalizujPrikazTextScore(currentPlayerBrojPoena);

		// Vracanje predmeta u prvobitno stanje
		
		// Prvo predmeti iz osnove slike
		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++){
			// Main-picture items are shown when not yet found and hidden when found.
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			predmeti[i].transform.localEulerAngles = new Vector3(0,0,0);
			if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
				predmeti[i].SetActive(true);
			}
			else {
				predmeti[i].SetActive(false);	
			}
		}
		
		// Zatim predmeti iz povecane pozadije
		for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++){
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			predmeti[i].transform.localEulerAngles = new Vector3(0,0,0);
			// Hidden-background items are shown only when tf is false. When tf is true they stay
			// hidden whatever their flags say.
			if (tf == false){
				if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
					predmeti[i].SetActive(true);
				}
				else {
					predmeti[i].SetActive(false);	
				}
			}
			else{
				predmeti[i].SetActive(false);
			}
		}
		
		// Prvo Krugovi za VARANJE za standardne predmete iz osnove slike
		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++){
			// A cheat circle marks each item that is sought and not yet found.
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
				krugZaVaranje[i].SetActive(true);			
			}
			else{
				krugZaVaranje[i].SetActive(false);
			}
		}
		
		// Krugovi za VARANJE za standardne predmete iz skrivene pozdine
		for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++){
			// As with the items themselves, circles in the hidden-background range appear only
			// when tf is false.
			if (tf==false){
				if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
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
		
		
		
		// Krugovi za VARANJE za PORTAL do skrivene pozadine
		if (dai>=3){
			// Only block numbers 3 and above show the portal cheat circle.
			// IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj can later turn it
			// off.
			krugZaVaranjePortaSkrivenePozadine.SetActive(true);			
		}
		else{
			krugZaVaranjePortaSkrivenePozadine.SetActive(false);
		}

	
	}
	
	
	
	
	
	
	
	
	
	
	/// <summary>
	/// Only in cheat mode: scans the hidden-background index range and hides the portal circle once
	/// no item there is both sought and unfound. It never turns the circle back on.
	/// </summary>
	public void IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj(bool cheatOn)
	{
		bool da = cheatOn;
		if (da == true){
			
			bool predIlliSkriven = false;
			
			for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++){
				if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
					predIlliSkriven = true;
				}
			}
			
			if (predIlliSkriven == false){
				krugZaVaranjePortaSkrivenePozadine.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Returns true when the pointer is over something clickable: a sought, unfound main-picture
	/// item, the portal (only while PostojiSkriveniPredmetUSkrivenojPozadini holds), the back or
	/// zoom button, or a charged hint. Hidden-background items are not checked here. Each button
	/// branch puts its own button in the hover sprite and the others in idle.
	/// </summary>
	public bool MouseOver(GameObject pogodjeniObjekat)
	{
		int daLiJeZumiranjeUkljuceno = 0;
		// mustraZoomIn holds two pairs: 0/1 when zoom is off and 2/3 when it is on. Within a pair,
		// the base index is idle and base+1 is hovered, so the array needs four entries.
		if (zumiranjeUkljuceno == true) daLiJeZumiranjeUkljuceno = 2;
		bool mouseOver = false;
		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++){
			if (predmeti[i] == pogodjeniObjekat &&currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
				mouseOver = true;
			}
		}
		
		// Kada je pokazivac u oblasti skrivenog portala, PORTAL postane otvoren,
		// dakle, odgovarajuca sprajt slika se ucitava
		if (PostojiSkriveniPredmetUSkrivenojPozadini()){
			if (portDoSkrivenePozadine == pogodjeniObjekat){
				AktivirajAnimiranjeZvezdicaSkrivenePozadine();
				// Index 1 of mustraPortDoSkrivenePozadine is the open-portal hover sprite; the
				// other buttons are set to their idle sprites.
				portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[1].GetComponent<SpriteRenderer>().sprite;
				backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
				zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[daLiJeZumiranjeUkljuceno].GetComponent<SpriteRenderer>().sprite;
				mouseOver = true;
			}
		}
		
		// Provera da li je pokazivac u oblasti odgovarajuceg MARKERA
		if (backToMainMenu == pogodjeniObjekat){
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[daLiJeZumiranjeUkljuceno].GetComponent<SpriteRenderer>().sprite;
			mouseOver = true;
		}
		if (zoomIn == pogodjeniObjekat){
			// Base+1 picks the hovered zoom sprite for the current zoom state; for example, zoom
			// on gives index 3.
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[daLiJeZumiranjeUkljuceno + 1].GetComponent<SpriteRenderer>().sprite;
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			mouseOver = true;
		}
		// The hint only highlights and counts as hovered once trenutnoVremePunjenjaHint has
		// reached UKUPNO_VREME_PUNJENJA_HINT. While it is still charging, the other buttons are
		// still set to idle but this branch leaves mouseOver false.
		if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() == true){
			// Kada je iskljucen
			if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT){
				// HINT - podstavljanje invertovane slike za hint, da bi se pokazao hint
				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
				mouseOver = true;
			}
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[daLiJeZumiranjeUkljuceno].GetComponent<SpriteRenderer>().sprite;
		}
		return mouseOver;
	}
	
	/// <summary>
	/// Puts all four buttons back into their idle sprites, keeping the zoom sprite that matches the
	/// current zoom state.
	/// </summary>
	public void MouseNotOver()
	{
		int daLiJeZumiranjeUkljuceno = 0;
		if (zumiranjeUkljuceno == true) daLiJeZumiranjeUkljuceno = 2;

		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[daLiJeZumiranjeUkljuceno].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
		portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Zoom-only hover check. Unlike MouseOver it leaves the portal sprite alone and ignores items.
	/// </summary>
	public bool MouseOverZoomIn(GameObject pogodjeniObjekat)
	{
		int daLiJeZumiranjeUkljuceno = 0;
		if (zumiranjeUkljuceno == true) daLiJeZumiranjeUkljuceno = 2;
		bool mouseOver = false;
		
		if (zoomIn == pogodjeniObjekat){
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[daLiJeZumiranjeUkljuceno + 1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			mouseOver = true;
		}
		
		return mouseOver;
	}
	
	/// <summary>
	/// Idle reset for the zoom, back and hint buttons only.
	/// </summary>
	public void MouseNotOverZoomIn()
	{
		int daLiJeZumiranjeUkljuceno = 0;
		if (zumiranjeUkljuceno == true) daLiJeZumiranjeUkljuceno = 2;

		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[daLiJeZumiranjeUkljuceno].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	
	
	
	
	
	
	/// <summary>
	/// Same as MouseOverZoomIn but for the hidden-location zoom button and its own zoom flag, while
	/// using the shared mustraZoomIn sprites.
	/// </summary>
	public bool MouseOverZoomInSkrivenaLokacija(GameObject pogodjeniObjekat)
	{
		int daLiJeZumiranjeUkljuceno = 0;
		if (zumiranjeUkljucenoSkrivenaLokacija == true) daLiJeZumiranjeUkljuceno = 2;
		bool mouseOver = false;
		
		if (zoomInSkrivenaLokacija == pogodjeniObjekat){
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[daLiJeZumiranjeUkljuceno + 1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			mouseOver = true;
		}
		
		return mouseOver;
	}
	
	/// <summary>
	/// Idle reset for the hidden-location zoom button plus the back and hint buttons.
	/// </summary>
	public void MouseNotOverZoomInSkrivenaLokacija()
	{
		int daLiJeZumiranjeUkljuceno = 0;
		if (zumiranjeUkljucenoSkrivenaLokacija == true) daLiJeZumiranjeUkljuceno = 2;

		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[daLiJeZumiranjeUkljuceno].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	
	
	
	
	
	/// <summary>
	/// Maps a clicked object to a code. The codes are -10 for nothing, 101 for the hint (only when
	/// DaLiPostojiHintUProstoriji holds), 109 for back, 102 for zoom, the item index for a sought
	/// and unfound main-picture item, and UKUPAN_BROJ_NIVOA for the portal. The checks run in
	/// sequence and a later match overwrites an earlier one.
	/// </summary>
	public int PritisnutoDugme(GameObject pogodjeniObjekat)
	{
		int prosledjenPredmet = -10;
		if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() == true){
			prosledjenPredmet = 101;	
		}
		if (backToMainMenu == pogodjeniObjekat){
			prosledjenPredmet = 109;	
		}
		if (zoomIn == pogodjeniObjekat){
			prosledjenPredmet = 102;	
		}
		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++){
			if (predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
				prosledjenPredmet = i;
			}
		}
		if (portDoSkrivenePozadine == pogodjeniObjekat){
			prosledjenPredmet = UKUPAN_BROJ_NIVOA;
		}
		return prosledjenPredmet;
	}
	#endregion

	#region
	
	// Postavljanje promenljivih koje omogucavaju animiranje pronadjenog predmeta
	public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn)
	{
		// i must be an item listed in nizIndexaDaLiSeTraziDatiPredmet; otherwise indexZaIspisText
		// stays -1 and indexing the label array fails.
		bool da = cheatOn;
		
		int indexZaIspisText = -1;
		// Oznacavanje da je predmet nadjen
		currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;
		
		// Pronalazenje mesta pronadjenog predmeta u listi predmeta za traziti
		for (int j=0; j<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++){
			if (nizIndexaDaLiSeTraziDatiPredmet[j] == i) indexZaIspisText = j;
		}
		
		if (da == true){
			// In cheat mode the found item's label turns red and its circle is hidden. Otherwise
			// the label gets alpha 0, which makes it invisible.
			ispisPredmeta[indexZaIspisText].color = new Color (1,0,0,1);
			krugZaVaranje[i].SetActive(false);	
		}
		else{
			ispisPredmeta[indexZaIspisText].color = new Color (0,0,0,0);
		}

		
		// Starts phase 1 from time zero at the base scale of the item's area: main picture or
		// hidden location.
		animiranjeNadjenogPredmeta = true;
		
		animacija1UToku[i] = true;
		timeOfAnimation1[i] = 0;
		if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI){
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}
		else{
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}
	}
	
	// Animiranje nadjenih predmeta pri testu
	public void AnimirajNadjenePredmete()
	{
		// Each call advances the two-phase animation of every item by Time.deltaTime. It finishes
		// by recomputing animiranjeNadjenogPredmeta, which stays true while any item is in either
		// phase.
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++){
			if(animacija1UToku[i] == true || animacija2UToku[i] == true){
				// Animating items get sorting order 100 so they draw above the rest. Idle items go
				// back to their own index as the order.
				predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
			}
			else{
				predmeti[i].GetComponent<Renderer>().sortingOrder = i;
			}
			
			
			// Deo za prvu vrstu animacije- uvećavanje nadjenog predmeta pri testu
			if (animacija1UToku[i]){
				timeOfAnimation1[i] += Time.deltaTime;
				
				// When phase 1 runs out, phase 2 is switched on. Because phase 2 is checked just
				// below in the same iteration, its block also runs this call and sets the scale
				// again.
				if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1){
					timeOfAnimation1[i] = 0;
					animacija1UToku[i] = false;
					
					// Pokrece se animacija druge vrste
					animacija2UToku[i] = true;
					timeOfAnimation2[i]=0;
					
					// Podesavanje scale, pri kraju prve animacije
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI){
						float ghj = (1f) * vrednostZumiranja;
						predmeti[i].transform.localScale = new Vector3 (ghj,ghj,1);
					}
					else{
						float ghj = (1f)*vrednostZumiranjaSkrivenaLokacija;
						predmeti[i].transform.localScale = new Vector3 (ghj,ghj,1);
					}
					
				}
				else{
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI){
						// Phase 1 grows linearly from 1× to (1+PROCENAT_UVECANJA_ANIMACIJA_1)× the
						// base scale. For example, with a 0.5 increase at half the duration, the
						// scale is 1.25× the base scale.
						float ghj = ((1+PROCENAT_UVECANJA_ANIMACIJA_1*timeOfAnimation1[i]/UKUPNO_VREME_ANIMIRANJA_1)) * vrednostZumiranja;
						predmeti[i].transform.localScale = new Vector3 (ghj,ghj,1);
					}
					else{
						float ghj = ((1+PROCENAT_UVECANJA_ANIMACIJA_1*timeOfAnimation1[i]/UKUPNO_VREME_ANIMIRANJA_1)) * vrednostZumiranjaSkrivenaLokacija;
						predmeti[i].transform.localScale = new Vector3 (ghj,ghj,1);
					}
				}
			}
			
			// Deo za drugu vrstu animacije- smanjivazne predmeta i rotiranje
			if (animacija2UToku[i]){
				timeOfAnimation2[i] += Time.deltaTime;
				
				// At the end of phase 2 the item is hidden and its scale restored, then the points
				// animation for the same index starts. The rotation is left as it is until the
				// next selection resets it.
				if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2){
					timeOfAnimation2[i] = 0;
					animacija2UToku[i] = false;
					timeOfAnimation1[i] = 0;
					
					predmeti[i].SetActive(false);
					
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI){
						predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja, 1);
					}
					else{
						predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija, 1);
					}


					PostaviParametreZaPocetakAnimacijePoena(i);
				}
				else{
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI){
						float mnozitelj;
						float ghj = (1+PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;
						// Phase 2 shrinks linearly from the enlarged (1+PROCENAT)× scale down to
						// zero over UKUPNO_VREME_ANIMIRANJA_2.
						mnozitelj = ghj-ghj*timeOfAnimation2[i]/UKUPNO_VREME_ANIMIRANJA_2;
						predmeti[i].transform.localScale = new Vector3(mnozitelj,mnozitelj, 1);
						
						// Spins at 1500 degrees per second of phase time; for example, 0.2 s gives
						// 300°.
						float rot = timeOfAnimation2[i]*1500;
						predmeti[i].transform.localEulerAngles = new Vector3(0,0,rot);
					}
					else{
						float mnozitelj;
						float ghj = (1+PROCENAT_UVECANJA_ANIMACIJA_1)*vrednostZumiranjaSkrivenaLokacija;
						mnozitelj = ghj-ghj*timeOfAnimation2[i]/UKUPNO_VREME_ANIMIRANJA_2;
						predmeti[i].transform.localScale = new Vector3(mnozitelj,mnozitelj, 1);
						
						float rot = timeOfAnimation2[i]*1500;
						predmeti[i].transform.localEulerAngles = new Vector3(0,0,rot);
					}
				}
			}
		}

		
		// Cleared first, then set again if any item is still in phase 1 or phase 2.
		animiranjeNadjenogPredmeta = false;
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++){
			if(animacija1UToku[i])animiranjeNadjenogPredmeta = true;
			if(animacija2UToku[i])animiranjeNadjenogPredmeta = true;
		}
	}
	
	#endregion
}
