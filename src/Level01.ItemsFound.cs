using UnityEngine;
using UnityEngine.UI;
using System; //Pot req. za Convert.ToString();

public partial class Level01 : MonoBehaviour {
	public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch){
		bool odabranaOpcijaCheatONUPostavkama = cheatOn;
		int cheatOnSwitchIClick = cheatOnSwitch;

		//Za pocetak moram da uzmem podatke iz TimeRelaxedMode skrolera i da ih sacuvam u fajlu za sve igrace // Ovde cu da uzimam podatke za trenutnog igraca
		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
				
		if (uzetiSnimljenePodatke){ //Ovaj deo koda uzima podatke iz fajla za sacuvani nivo - ne cita iz novog niza.
			
			//Pre nego sto se ocitaju snimljeni podaci kao sto je preostalo vreme, potrebno je da se posebnim kodom ocitaju snimljeni podaci za PlayerProgress
			UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
			
			// A saved game reuses the stored index list instead of drawing a new one. The loaded
			// progress data must already hold that list, which is why the progress load comes
			// first.
			for (int i=0;i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++){
				ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]]; //Ispisuju se predmeti koji se trebaju pronaci
				ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i],TEXT_PREDMETA_KOORDINATA_Y[i],0.0f);
				ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]],1.0f,1.0f);
				// This mirrors the stored list so the recolouring lookup works the same as for a
				// fresh round.
				nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
			}
			
		}
		else if (odabranaOpcijaCheatONUPostavkama != true){ //Ovaj deo koda pravi novi niz koji sadrzi predmete koje on trazi i ispisuje slike koje je potrebno pronaci u nivou .... dok ugnezdjena if - petlja ispisuje slucajne indekse niza
			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica = 0;
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
			//Redosled ispisa stringova zavisi od redosleda slucajnih brojeva koji su smesteni u niz 
			int brojacKojIPamtiPozicijuNaIspisuPredmeta = 0;
			//Ponistavanje niza za upis indexa u njega
			for (int i=0;i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++){
				// Minus one hundred can never equal a Random.Range result, so empty slots are
				// never taken as duplicates by the check below.
				nizKojiPamtiIndexe[i] = -100;
			}
			
			// The loop only ends once every slot is filled, so it relies on there being at least
			// ten main-picture items and two hidden-background items in the pool. With fewer, a
			// rejected draw just repeats forever.
			while(brojacKojIPamtiPozicijuNaIspisuPredmeta < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE){
				int rnd;
				// Range with int bounds excludes the upper bound, so rnd falls in
				// 0..UKUPAN_BROJ_PREDMETA-1 and can index the name and flag arrays directly.
				rnd = UnityEngine.Random.Range(0, UKUPAN_BROJ_PREDMETA);
				bool pamtiDaLiSeBrojVecZavirenUNizuKojisePraviPreDobijanjaPrvogUnesen = true; //Dakle, ovim se svaki put resetuje promenljiva na tacno
				
				// This scans all slots, including the empty ones still holding the sentinel, so a
				// repeated index is rejected and every listed item is distinct.
				for (int i=0;i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++){
					if (nizKojiPamtiIndexe[i] == rnd){
						pamtiDaLiSeBrojVecZavirenUNizuKojisePraviPreDobijanjaPrvogUnesen = false;
					}
				}
				
				if (pamtiDaLiSeBrojVecZavirenUNizuKojisePraviPreDobijanjaPrvogUnesen){
					if (rnd < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI){
						int brojac = 0;
						for (int i = 0;i < brojacKojIPamtiPozicijuNaIspisuPredmeta;i++){ 
							if (nizKojiPamtiIndexe[i] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI){
								brojac++;
							}
						}
						// At most ten of the picked items may come from the main picture. A draw
						// over that limit is dropped and the loop draws again, so the slot is not
						// advanced.
						if (brojac < 10){ // na svakom nivou ne mogu da se pojave predmeti iz glavne slike ako je njih ukupno u datom nizu, dobijenom randomom, 10 (max dozvoljen broj predmeta iz datog nivoa)
							nizKojiPamtiIndexe[brojacKojIPamtiPozicijuNaIspisuPredmeta] = rnd;
							brojacKojIPamtiPozicijuNaIspisuPredmeta++;
						}
					}
					else {
						int brojac = 0;
						for (int i = 0;i < brojacKojIPamtiPozicijuNaIspisuPredmeta;i++){
							if (nizKojiPamtiIndexe[i] >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI){ 
								brojac++;
							}
						}
						// At most two picked items may come from the hidden background. Together
						// with the limit of ten above, this caps the list at twelve and decides
						// its mix.
						if (brojac < 2){ // na svakom nivou ne mogu da se pojave predmeti iz skrivene pozadine ako je njih ukupno u datom nizu, dobijenom randomom, 2 (max dozvoljen broj predmeta iz datog nivoa)
							nizKojiPamtiIndexe[brojacKojIPamtiPozicijuNaIspisuPredmeta] = rnd;
							brojacKojIPamtiPozicijuNaIspisuPredmeta++;
						}
					}
				}
			}
			
			
			// All flags are cleared first so nothing from an earlier round is still marked as
			// sought or found.
			for (int i=0;i < UKUPAN_BROJ_PREDMETA;i++){
				currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
				currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
			}
			
			// This turns the list of picked indices into one flag per item. The nested scan sets
			// exactly the picked entries to 1.
			for (int i=0;i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++){
				for (int j=0;j < UKUPAN_BROJ_PREDMETA;j++){
					if (j == nizKojiPamtiIndexe[i]){
						currentPlayerDaLiSeTraziDatiPredmet[j] = 1;
					}
				}
			}
			
			
			//Ispisi u levom uglu ekrana
			for (int i=0;i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++){
				ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]]; //Ispisuju se predmeti koji se trebaju pronaci
				ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i],TEXT_PREDMETA_KOORDINATA_Y[i],0.0f);
				ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]],1.0f,1.0f);
				nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
			}
		}
		else { //Ovaj deo koda pravi novi niz koji sadrzi predmete koje on trazi i ispisuje slike koje je potrebno pronaci u nivou - za cheatON mod
			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica = 0;
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
			for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
				currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
				currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
			}
			
			// In cheat mode the list is a fixed, contiguous block of item indices. For example,
			// switch 2 with ten items sought marks indices 20 through 29. The block must stay
			// below UKUPAN_BROJ_PREDMETA or the flag array is overrun.
			for (int i=cheatOnSwitchIClick*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i<(cheatOnSwitchIClick+1)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++){
				currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
			}
			
			int brojacZaIspisPredmeta = 0;
			// This walks the flags in index order, so in cheat mode the list on screen is sorted
			// by item index, not shuffled.
			for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
				if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1){
					ispisPredmeta[brojacZaIspisPredmeta].text = imenaSvihPredmeta[i]; //Ispisuju se predmeti koji se trebaju pronaci
					ispisPredmeta[brojacZaIspisPredmeta].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojacZaIspisPredmeta],TEXT_PREDMETA_KOORDINATA_Y[brojacZaIspisPredmeta],0.0f);
					ispisPredmeta[brojacZaIspisPredmeta].transform.localScale = new Vector3(scaleIspisaPredmeta[brojacZaIspisPredmeta],1.0f,1.0f);
					brojacZaIspisPredmeta++;
				}
			}		
			
			// Slot l of nizIndexaDaLiSeTraziDatiPredmet holds the item index shown in text slot l.
			// PostaviParametreZaPocetakAnimacije searches it to find which text to recolour, so
			// both loops must use the same order.
			brojacZaIspisPredmeta = 0;
			for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
				if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1){
					nizIndexaDaLiSeTraziDatiPredmet[brojacZaIspisPredmeta] = i;
					brojacZaIspisPredmeta++;
				}
			}			
		}
		// LEVI DONJI DEO EKRANA ZA ISPIS TRA, VREMENA I BODOVA

		if (currentPlayerTimedRelaxedMode == 1){//RELAXED MODE
			textTime.text = stringRELAXED;
		}
		else {//TIMED MODE
			// The remaining time is split into two two-digit fields by the divisor and remainder
			// shown here, each padded to two digits by splitting it into tens and units.
			int prviDeoVremena = currentPlayerPreostaloVreme / 60;
			int drugiDeoVremena = currentPlayerPreostaloVreme % 60;
			int drugiDeoVremenaJedinice = drugiDeoVremena % 10;
			int drugiDeoVremenaDesetice = drugiDeoVremena / 10;
			int prviDeoVremenaJedinice = prviDeoVremena % 10;
			int prviDeoVremenaDesetice = prviDeoVremena / 10;
			// The first field only keeps two digits if its value stays below 100.
			textTime.text = stringTimeDveTacke + Convert.ToString(prviDeoVremenaDesetice) + Convert.ToString(prviDeoVremenaJedinice) + ":" + Convert.ToString(drugiDeoVremenaDesetice) + Convert.ToString(drugiDeoVremenaJedinice);
		}
		
		textScore.text = Convert.ToString(currentPlayerBrojPoena);
		LokalizujPrikazTextScore(currentPlayerBrojPoena);
		
		//Postavljanje scale svih predmeta u prostoriji na pocetnu vrednost. 
		for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
			predmeti[i].transform.localEulerAngles = new Vector3(0.0f,0.0f,0.0f); //Postavljanje rotacija svih predmeta nivoa na 0.
		}
		
	}
	
	public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch, bool daLiSmoUOsnovnojSlici){
		int cheatOnSwitchIClick = cheatOnSwitch;
		bool daLiSmoUOsnovnomDeluSlike = daLiSmoUOsnovnojSlici;

		//Za pocetak moram da uzmem podatke iz TimeRelaxedMode skrolera i da ih sacuvam u fajlu za sve igrace // Ovde cu da uzimam podatke za trenutnog igraca
		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
				
		textScore.fontSize = 40;
		textTime.fontSize = 40;

		//Prikazi poena svih predmeta se skrivaju
		for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
			prikazPoena[i].SetActive(false);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1.0f);
			prikazPoenaSkrivenaLokacija[i].SetActive(false); 
		}
		
        // Both ranges reset the same star pools, so together they cover indices 0 through 2999.
        // Each pool must hold at least 3000 entries.
        for (int i=0;i<2250;i++){
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
			prikazZvezdicaPoen[i].SetActive(false);
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1.0f);
			prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false); 
		}			
		for (int i=2250;i<3000;i++){
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
			prikazZvezdicaPoen[i].SetActive(false); 
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1.0f);
			prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false); 
		}			
				
		currentPlayerBrojPoena = 0;
		currentPlayerOsvojenBrojZvezdica = 0;
		brojZvezdica = 0;
		currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
				
		//Vracanje info o predmetima koji se trebaju pronaci i nadjenim predmetima na inicijalne vrednosti -0!
		for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
			currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
		}

		// This is the same fixed block as the cheat branch of LevelOdaberiKojiPredmetiSeTraze, so
		// both entry points produce the same list for the same switch.
		for (int i=cheatOnSwitchIClick*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i < (cheatOnSwitchIClick+1)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++){
			currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
		}
		
		//Ispis predmeta koji se trebaju naci
		int brojacZaIspisPredmeta = 0;
		for (int i=0;i < UKUPAN_BROJ_PREDMETA;i++){
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1){
				ispisPredmeta[brojacZaIspisPredmeta].text = imenaSvihPredmeta[i]; //Ispisuju se predmeti koji se trebaju pronaci
				ispisPredmeta[brojacZaIspisPredmeta].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojacZaIspisPredmeta],
						TEXT_PREDMETA_KOORDINATA_Y[brojacZaIspisPredmeta],0.0f);
				ispisPredmeta[brojacZaIspisPredmeta].transform.localScale = new Vector3(scaleIspisaPredmeta[brojacZaIspisPredmeta],1.0f,1.0f);
				ispisPredmeta[brojacZaIspisPredmeta].color = new Color(1f,1f,1f,1f);
				brojacZaIspisPredmeta++;
			}
		}

		brojacZaIspisPredmeta = 0;
		for (int i=0;i < UKUPAN_BROJ_PREDMETA;i++){
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1){
				nizIndexaDaLiSeTraziDatiPredmet[brojacZaIspisPredmeta] = i;
				brojacZaIspisPredmeta++;
			}
		}

		// LEVI DONJI DEO EKRANA ZA ISPIS TRA, VREMENA I BODOVA

		if (currentPlayerTimedRelaxedMode == 1){//RELAXED MODE
			textTime.text = stringRELAXED;
		}
		else {//TIMED MODE
			int prviDeoVremena = currentPlayerPreostaloVreme / 60;
			int drugiDeoVremena = currentPlayerPreostaloVreme % 60;
			int drugiDeoVremenaJedinice = drugiDeoVremena % 10;
			int drugiDeoVremenaDesetice = drugiDeoVremena / 10;
			int prviDeoVremenaJedinice = prviDeoVremena % 10;
			int prviDeoVremenaDesetice = prviDeoVremena / 10;
			textTime.text = stringTimeDveTacke + Convert.ToString(prviDeoVremenaDesetice) + Convert.ToString(prviDeoVremenaJedinice) + ":" + Convert.ToString(drugiDeoVremenaDesetice) + Convert.ToString(drugiDeoVremenaJedinice);
		}
		
		textScore.text = Convert.ToString(currentPlayerBrojPoena);
		LokalizujPrikazTextScore(currentPlayerBrojPoena);

		//Postavljanje scale svih predmeta u prostoriji na pocetnu vrednost. 			
		for (int i=0;i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++){
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
			predmeti[i].transform.localEulerAngles = new Vector3(0.0f,0.0f,0.0f); //Postavljanje rotacija svih predmeta nivoa na 0.
			// Items already found stay hidden, while every other item in the main picture is shown
			// again.
			if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
				predmeti[i].SetActive(true);
			}
			else {
				predmeti[i].SetActive(false);
			}
		}
		for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++){
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
			predmeti[i].transform.localEulerAngles = new Vector3(0.0f,0.0f,0.0f); //Postavljanje rotacija svih predmeta nivoa na 0.
			// Hidden-background items are shown only when the player is outside the main part of
			// the picture.
			if (daLiSmoUOsnovnomDeluSlike != true){
				if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
					predmeti[i].SetActive(true);
				}
				else {
					predmeti[i].SetActive(false);
				}
			}
			else {
				predmeti[i].SetActive(false);
			}
		}
		
		for (int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++){ 
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
				krugZaVaranje[i].SetActive(true);
			}
			else {
				krugZaVaranje[i].SetActive(false);
			}
		}
		// Cheat rings follow the same visibility rule as the items: sought, not yet found, and in
		// the part of the picture currently shown.
		for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++){ 
			if (daLiSmoUOsnovnomDeluSlike != true){
				if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
					krugZaVaranje[i].SetActive(true);
				}
				else {
					krugZaVaranje[i].SetActive(false);
				}
			}
			else {
				krugZaVaranje[i].SetActive(false);
			}
		}

		// Only switch values of 3 and up show the cheat ring on the port to the hidden background.
		if (cheatOnSwitchIClick >= 3){
			krugZaVaranjePortaSkrivenePozadine.SetActive(true);
		}
		else {
			krugZaVaranjePortaSkrivenePozadine.SetActive(false);
		}
		
	}

	//Ova metoda proverava da li kada se pokupi poslednji predmet u Cheat modu da li on ostane upaljen - ovim to vise ne ostaje upaljeno
	public void IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj(bool cheatOn){
		bool odabranaOpcijaCheatONUPostavkama = cheatOn;
		if (odabranaOpcijaCheatONUPostavkama){
			bool postojiBarJedanNeNadjenPredmetUSkrivenojPozadini = false;
			// This looks only at hidden-background items. The port's cheat ring goes off once none
			// of them is both sought and not found.
			for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++){ 
				if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
					postojiBarJedanNeNadjenPredmetUSkrivenojPozadini = true;
				}
			}
			if (postojiBarJedanNeNadjenPredmetUSkrivenojPozadini == false){
				krugZaVaranjePortaSkrivenePozadine.SetActive (false);
			}
		}
	}
	
	
	public bool MouseOver(GameObject pogodjeniObjekat){
		//pogodjeniObjekat je tag Objekta nad kojim se nalazi mis
		int zumiranjeDaLiJeUkljucenoSlovo = 0; //0 - NE
		if (zumiranjeUkljuceno == true){
			zumiranjeDaLiJeUkljucenoSlovo = 2; //2 - DA
		}
		
		bool dosloDoDuplogMetanjaUSkrivenuPozadinu = false;
		
        //Opcija sa mustrama po kojima se klikci mogu prepoznati
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // The result is also true when the mouse is over an unfound item that is being sought,
            // not only over a button.
            if (predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                dosloDoDuplogMetanjaUSkrivenuPozadinu = true;
            }
        }

		// Hovering the port has an effect only while a sought item remains in the hidden
		// background.
		if ( PostojiSkriveniPredmetUSkrivenojPozadini() && portDoSkrivenePozadine == pogodjeniObjekat){
			AktivirajAnimiranjeZvezdicaSkrivenePozadine();

			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite =
			mustraPortDoSkrivenePozadine[1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite =
			mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite =
			mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite =
			mustraZoomIn[0 + zumiranjeDaLiJeUkljucenoSlovo].GetComponent<SpriteRenderer>().sprite;
            dosloDoDuplogMetanjaUSkrivenuPozadinu = true;
		}
		
		if (backToMainMenu == pogodjeniObjekat){
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite =
			mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite =
			mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite =
			mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite =
			mustraZoomIn[0 + zumiranjeDaLiJeUkljucenoSlovo].GetComponent<SpriteRenderer>().sprite;
            dosloDoDuplogMetanjaUSkrivenuPozadinu = true;
		}
		
		if (zoomIn == pogodjeniObjekat){
			zoomIn.GetComponent<SpriteRenderer>().sprite =
			mustraZoomIn[0 + zumiranjeDaLiJeUkljucenoSlovo + 1].GetComponent<SpriteRenderer>().sprite;
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite =
			mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite =
			mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite =
			mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            dosloDoDuplogMetanjaUSkrivenuPozadinu = true;
		}
		
		// The hint highlights only once it has fully recharged. The other buttons are reset even
		// while it is still charging.
		if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji()){
		      if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT){
				hintHint.GetComponent<SpriteRenderer>().sprite =
					mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                dosloDoDuplogMetanjaUSkrivenuPozadinu = true;
			  }
               portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite =
			    mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
                backToMainMenu.GetComponent<SpriteRenderer>().sprite =
			     mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
               zoomIn.GetComponent<SpriteRenderer>().sprite =
			    mustraZoomIn[0 + zumiranjeDaLiJeUkljucenoSlovo].GetComponent<SpriteRenderer>().sprite;
		}
		
		return dosloDoDuplogMetanjaUSkrivenuPozadinu;
	}
	
	public void MouseNotOver(){
		int zumiranjeDaLiJeUkljucenoSlovo = 0; //0 - NE
		if (zumiranjeUkljuceno == true){
			zumiranjeDaLiJeUkljucenoSlovo = 2; //2 - DA
		}
		
		backToMainMenu.GetComponent<SpriteRenderer>().sprite =
			mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomIn.GetComponent<SpriteRenderer>().sprite =
			mustraZoomIn[0 + zumiranjeDaLiJeUkljucenoSlovo].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite =
			mustraHint[0].GetComponent<SpriteRenderer>().sprite;	
		portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite =
			mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
	}
	//Ovo je zbog ToolTipHandler klase da se moze prikazati info o Zoom-u
	public bool MouseOverZoomIn(GameObject pogodjeniObjekat){
		//pogodjeniObjekat je tag Objekta nad kojim se nalazi mis

		int zumiranjeDaLiJeUkljucenoSlovo = 0; //0 - NE
		if (zumiranjeUkljuceno == true){
			zumiranjeDaLiJeUkljucenoSlovo = 2; //2 - DA
		}
		
		bool dosloDoDuplogMetanjaUSkrivenuPozadinu = false;
		
		if (zoomIn == pogodjeniObjekat){
			zoomIn.GetComponent<SpriteRenderer>().sprite =
			mustraZoomIn[0 + zumiranjeDaLiJeUkljucenoSlovo + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite =
			mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite =
			mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            dosloDoDuplogMetanjaUSkrivenuPozadinu = true;
		}
		return dosloDoDuplogMetanjaUSkrivenuPozadinu;
	}
	//Ovo je zbog ToolTipHandler klase da se moze prikazati info o Zoom-u
	public void MouseNotOverZoomIn(){
		int zumiranjeDaLiJeUkljucenoSlovo = 0; //0 - NE
		if (zumiranjeUkljuceno == true){
			zumiranjeDaLiJeUkljucenoSlovo = 2; //2 - DA
		}
		
		backToMainMenu.GetComponent<SpriteRenderer>().sprite =
			mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomIn.GetComponent<SpriteRenderer>().sprite =
			mustraZoomIn[0 + zumiranjeDaLiJeUkljucenoSlovo].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite =
			mustraHint[0].GetComponent<SpriteRenderer>().sprite;	
	}
	//Ovo je zbog ToolTipHandler klase da se moze prikazati info o Zoom-u u Skrivenoj lokaciji
	public bool MouseOverZoomInSkrivenaLokacija(GameObject pogodjeniObjekat){
		//pogodjeniObjekat je tag Objekta nad kojim se nalazi mis
		
		int zumiranjeDaLiJeUkljucenoSlovo = 0; //0 - NE
		if (zumiranjeUkljucenoSkrivenaLokacija == true){
			zumiranjeDaLiJeUkljucenoSlovo = 2; //2 - DA
		}
		
		bool dosloDoDuplogMetanjaUSkrivenuPozadinu = false;
		
		if (zoomInSkrivenaLokacija == pogodjeniObjekat){
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite =
			mustraZoomIn[0 + zumiranjeDaLiJeUkljucenoSlovo + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite =
			mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite =
			mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            dosloDoDuplogMetanjaUSkrivenuPozadinu = true;
		}
		return dosloDoDuplogMetanjaUSkrivenuPozadinu;
	}
	//Ovo je zbog ToolTipHandler klase da se moze prikazati info o Zoom-u u Skrivenoj lokaciji
	public void MouseNotOverZoomInSkrivenaLokacija(){
		int zumiranjeDaLiJeUkljucenoSlovo = 0; //0 - NE
		if (zumiranjeUkljucenoSkrivenaLokacija == true){
			zumiranjeDaLiJeUkljucenoSlovo = 2; //2 - DA
		}
		
		backToMainMenu.GetComponent<SpriteRenderer>().sprite =
			mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite =
			mustraZoomIn[0 + zumiranjeDaLiJeUkljucenoSlovo].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite =
			mustraHint[0].GetComponent<SpriteRenderer>().sprite;	
	}
	
	
	public int PritisnutoDugme(GameObject pogodjeniObjekat){
		// Minus ten means nothing was hit. Hint gives 101, back gives 109 and zoom gives 102. An
		// item returns its own index, which must stay below 101 so it cannot be confused with a
		// button code.
		int imeDugmetaKojePojeMetodaPritisnutoDugme = -10;
		
		if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji()){
			imeDugmetaKojePojeMetodaPritisnutoDugme = 101;
		}
		if (backToMainMenu == pogodjeniObjekat){
			imeDugmetaKojePojeMetodaPritisnutoDugme = 109;
		}
		if (zoomIn == pogodjeniObjekat){
			imeDugmetaKojePojeMetodaPritisnutoDugme = 102;
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            if (predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                imeDugmetaKojePojeMetodaPritisnutoDugme = i;
            }
        }


		// The port is checked last, so it overrides any earlier match. It returns
		// UKUPAN_BROJ_NIVOA as its code.
		if (portDoSkrivenePozadine == pogodjeniObjekat){
			imeDugmetaKojePojeMetodaPritisnutoDugme = UKUPAN_BROJ_NIVOA;
		}
		
		return imeDugmetaKojePojeMetodaPritisnutoDugme;
	}
	
	
	public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn){
		bool odabranaOpcijaCheatONUPostavkama = cheatOn;
		int pozicijaNizaKojiSeVraca = -1; //Inicjalno se postavlja na napolje. 
		
		
		// This marks item i as found before anything else. If i is not in the sought list,
		// pozicijaNizaKojiSeVraca stays -1 and the color line below indexes out of range.
		currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;
		for (int l=0;l<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;l++){
			if (nizIndexaDaLiSeTraziDatiPredmet[l] == i ){ //Referisanje na niz koji sadrzi pozicije predmeta koji se trebaju pronaci
				pozicijaNizaKojiSeVraca = l;
			}
		}	
		//Ovde se postavlja pobojeni refleks na text predmeta po odabiru. 
		if (odabranaOpcijaCheatONUPostavkama == true){
			// In cheat mode the found item's text turns red and its ring goes off. Otherwise the
			// text becomes fully transparent.
			ispisPredmeta[pozicijaNizaKojiSeVraca].color = new Color(1f,0f,0f,1f);
			krugZaVaranje[i].SetActive(false); 
		}
		else {
			ispisPredmeta[pozicijaNizaKojiSeVraca].color = new Color(0f,0f,0f,0f);
		}
		
		animiranjeNadjenogPredmeta = true; //Ovaj bool se ponistava u unapred definisanom momentu animiranja predmeta

		animacija1UToku[i] = true;
		timeOfAnimation1[i] = 0f;
		
		if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI){
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
		}
		else{
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1.0f);
		}
	}

	public void AnimirajNadjenePredmete(){

		//Ovaj deo koda treba da postavlja na prvi plan predmet koji je nadjen
		for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			if (animacija1UToku[i] == true || animacija2UToku[i] == true){
				predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
			}
			else {
				predmeti[i].GetComponent<Renderer>().sortingOrder = i;
			}
		}
		
		for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++){

			//Ovde se samo poceve povecanje trenutnog predmeta i registruje se vreme i vrsi se povecanje objekta
			if (animacija1UToku[i] == true){
				timeOfAnimation1[i] = timeOfAnimation1[i] + Time.deltaTime;
				if (timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1){
					timeOfAnimation1[i] = 0f;
					
					animacija1UToku[i] = false;
					animacija2UToku[i] = true;
					timeOfAnimation2[i] = 0f;
					
					// At the switch to phase two the scale drops back to base for one frame. Phase
					// two then starts at the enlarged size again.
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI){
						float velicina = (1f * vrednostZumiranja);
						predmeti[i].transform.localScale = new Vector3(velicina,velicina,1.0f);
					}
					else {
						float velicina = (1f * vrednostZumiranjaSkrivenaLokacija);
						predmeti[i].transform.localScale = new Vector3(velicina,velicina,1.0f);
					}
				}
				else {
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI){
						// Phase one grows the item linearly from 1 to
						// 1+PROCENAT_UVECANJA_ANIMACIJA_1 times its base zoom. With 0.5, it
						// reaches 1.25 times at half the time.
						float velicina =  (1f + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranja;
						predmeti[i].transform.localScale = new Vector3(velicina,velicina,1.0f);
					}
					else {
						float velicina =  (1f + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranjaSkrivenaLokacija;
						predmeti[i].transform.localScale = new Vector3(velicina,velicina,1.0f);
					}
				}
			
			}
			
			//Ovde se predmet smanjuje i rotira dok ne nestane
			if (animacija2UToku[i] == true){
				timeOfAnimation2[i] = timeOfAnimation2[i] + Time.deltaTime;
				if (timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2){
					timeOfAnimation2[i] = 0f;
					animacija2UToku[i] = false;
					timeOfAnimation1[i] = 0f;
					// The item is hidden and its scale restored before the points animation
					// starts, so a later reset shows it at normal size.
					predmeti[i].SetActive(false);
					
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI){
						predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1.0f);
					}
					else {
						predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1.0f);
					}
					PostaviParametreZaPocetakAnimacijePoena(i);
				}
				else {
					if (i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI){
						float veliki = (1f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranja;
						// Phase two shrinks the item linearly from the enlarged size to zero. It
						// also spins it by 1500 degrees per second of elapsed time.
						float smanjivanje = veliki - (veliki * timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2);
						predmeti[i].transform.localScale = new Vector3(smanjivanje,smanjivanje,1.0f);
						float rotacijaPredmeta = timeOfAnimation2[i] * 1500f;
						predmeti[i].transform.localEulerAngles = new Vector3(0.0f,0.0f,rotacijaPredmeta);					
					}
					else {
						float veliki = (1f + PROCENAT_UVECANJA_ANIMACIJA_1) * vrednostZumiranjaSkrivenaLokacija;
						float smanjivanje = veliki - (veliki * timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2);
						predmeti[i].transform.localScale = new Vector3(smanjivanje,smanjivanje,1.0f);
						float rotacijaPredmeta = timeOfAnimation2[i] * 1500f;
						predmeti[i].transform.localEulerAngles = new Vector3(0.0f,0.0f,rotacijaPredmeta);					
					}
				}
			}
		}
		
		// The flag is rebuilt from scratch every frame, so it stays true while any item is still
		// in either phase.
		animiranjeNadjenogPredmeta = false; //Resetuje se glavni parametar animiranje ostalih objekata ako je i poslednji predmet iz if-a uspesno animiran
		for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			if (animacija1UToku[i] == true){
				animiranjeNadjenogPredmeta = true;
			}
			if (animacija2UToku[i] == true){
				animiranjeNadjenogPredmeta = true;
			}
		}
		
	}
}
