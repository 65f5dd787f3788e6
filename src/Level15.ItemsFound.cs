/*
 * Sets up the hidden-object round in Level15, handles hover and click hit-testing for the
 * on-screen buttons and items, and animates items once they are found. A round starts in one of
 * three ways: from saved progress, by randomly choosing the sought items, or by taking a fixed
 * block of items in cheat mode. Every way fills two lookups that the rest of the file relies on.
 * currentPlayerDaLiSeTraziDatiPredmet flags items by their global index, and
 * nizIndexaDaLiSeTraziDatiPredmet maps each text slot to its item. PritisnutoDugme returns a code
 * for the object that was clicked, and PostaviParametreZaPocetakAnimacije then starts an item's
 * two-phase animation, which AnimirajNadjenePredmete moves forward each time it is called.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level15 : MonoBehaviour {

	/// <summary>
	/// Prepares the list of sought items, the score and the time display for a new or resumed
	/// round. uzetiSnimljenePodatke takes priority over cheatOn, and cheatOnSwitch is read only in
	/// the cheat branch.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch) {
		// Runs before every branch, so the timed/relaxed choice is loaded no matter how the item
		// list is built.
		UzmiPodatkeOTimedRelaxedMode (activePlayerIndex);

		if(uzetiSnimljenePodatke == true)
		{
			// In this branch the text slots are rebuilt from nizKojiPamtiIndexe as it stands after
			// the load, and score, time and found flags are not reset here.
			UzmiPodatkeOProgresuIgracaIzFajla (activePlayerIndex);

			for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++)
			{
				ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];
				ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i],TEXT_PREDMETA_KOORDINATA_Y[i],0F);
				ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]], 1F, 1F);
				nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
			}
		}
		else if(cheatOn == false)
		{
			// Starts a fresh round with no points or stars and the full timed-mode time. The float
			// copy is kept equal to the int.
			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica  = 0;
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

			int brojac = 0;
			for(int j=0;j<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;j++)
			{ 
				// Fills every slot with -100, a value no real item index can equal, so the
				// duplicate check below cannot match leftovers from an earlier round.
				nizKojiPamtiIndexe [j] = -100;
			}

			// Rejection sampling keeps drawing random indices until the list is full. A draw is
			// thrown away if it is a duplicate or would exceed its pool's cap. The loop can only
			// end if the sought count is no more than min(10, main-picture items) plus min(2,
			// hidden-background items).
			while(brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
			{
				// Random.Range with int arguments excludes the upper bound, so the draw covers
				// every item index from 0 to UKUPAN_BROJ_PREDMETA - 1.
				int brojPredmetaCeliProstor = Random.Range(0,UKUPAN_BROJ_PREDMETA);

				bool predmetNePostojiRanijeUNizu = true;
				for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++)
				{
					if(nizKojiPamtiIndexe[i] == brojPredmetaCeliProstor){
						predmetNePostojiRanijeUNizu = false;
					}
				}

				if(predmetNePostojiRanijeUNizu == true)
				{
					// Ako je predmet u glavnokj slici upisujemo ga u niz ako nema vise od 10 ispisanih predmeta u glavnoj slici.
					if(brojPredmetaCeliProstor < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
					{
						// Counts only the brojac slots filled so far, because the unfilled slots
						// still hold -100.
						int brojPredmetaCeliProstorUGlavnojSlici = 0;
						for(int i=0;i<brojac;i++)
						{
							if(nizKojiPamtiIndexe[i] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
							{
								brojPredmetaCeliProstorUGlavnojSlici++;
							}
						}

						// Caps main-picture items at 10. For example, with 10 such items already
						// chosen, any further main-picture draw is discarded and only
						// hidden-background draws can fill the list.
						if(brojPredmetaCeliProstorUGlavnojSlici < 10)  
						{
							nizKojiPamtiIndexe[brojac] = brojPredmetaCeliProstor;
							brojac++;
						}
					}
					else
					{
						// Ako je predmet u skrivenoj pozadini  proveravamo da je u nizu manje od 2 predmeta DA BI GA UPISALI U NIZ.
						int brojPredmetaUSkrivenojPozadini = 0;
						for(int i=0;i<brojac;i++)
						{
							if(nizKojiPamtiIndexe[i] >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
							{
								brojPredmetaUSkrivenojPozadini++;
							}
						}

						// Caps hidden-background items at 2 per round.
						if(brojPredmetaUSkrivenojPozadini < 2)  
						{
							nizKojiPamtiIndexe[brojac] = brojPredmetaCeliProstor;
							brojac++;
						}
					}
				}
			}

			// Clears the sought and found flags for all items, then marks exactly the chosen
			// indices. The inner k loop has the same effect as setting the flag at
			// nizKojiPamtiIndexe[j].
			for(int i=0;i < UKUPAN_BROJ_PREDMETA;i++)
			{
				currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
				currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
			}
			for(int j=0;j<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;j++)
			{
				for(int k=0;k < UKUPAN_BROJ_PREDMETA;k++)
				{
					if(k == nizKojiPamtiIndexe[j]){
						currentPlayerDaLiSeTraziDatiPredmet[k] = 1;
					}
				}
			}

			// Slot i shows item nizKojiPamtiIndexe[i] in the random order it was drawn.
			// nizIndexaDaLiSeTraziDatiPredmet keeps that slot-to-item mapping for
			// PostaviParametreZaPocetakAnimacije.
			for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++)
			{
				ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];
				ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i],TEXT_PREDMETA_KOORDINATA_Y[i],0F);
				ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]], 1F, 1F);
				nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
			}
		}
		else
		{
			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica  = 0;
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

			for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
			{ 
				currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
				currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
			}

			// Cheat mode marks a contiguous block of indices instead of random ones. With N items
			// sought, switch 2 marks indices 2N through 3N-1, so the switch value must keep
			// (switch+1)*N within the item count.
			for(int i=cheatOnSwitch * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i<(cheatOnSwitch + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++){
				currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
			}

			// Walks indices in ascending order, so in cheat mode the text slots list the marked
			// items from lowest index to highest.
			int brojac = 0;
			for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
			{
				if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
				{
					ispisPredmeta[brojac].text = imenaSvihPredmeta[i];
					ispisPredmeta[brojac].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojac],TEXT_PREDMETA_KOORDINATA_Y[brojac],0F);
					ispisPredmeta[brojac].transform.localScale = new Vector3(scaleIspisaPredmeta[brojac]  , 1F, 1F);
					brojac++;
				}
			}

			// A second ascending pass records the same slot-to-item mapping, so slot k here points
			// to the item whose name the first pass wrote into slot k.
			brojac = 0;
			for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
			{
				if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
				{
					nizIndexaDaLiSeTraziDatiPredmet[brojac] = i;
					brojac++;
				}
			}
		}

		if(currentPlayerTimedRelaxedMode == 1)
		{
			textTime.text = stringRELAXED;
		}else{
			// The remaining time is split by 60 into two two-digit fields, so 754 is shown as
			// "12:34".
			int vreme = currentPlayerPreostaloVreme/60;
			int milisekunde = currentPlayerPreostaloVreme%60;
			int milisekundeJedinice = milisekunde%10;
			int milisekundeDesetice = milisekunde/10;
			int vremeJedinice = vreme%10;
			int vremeDesetice = vreme/10;
			textTime.text = stringTimeDveTacke + System.Convert.ToString(vremeDesetice) +  System.Convert.ToString(vremeJedinice) + ":" + System.Convert.ToString(milisekundeDesetice) + System.Convert.ToString(milisekundeJedinice);
		}

		// Sets the raw number first and then hands the score to LokalizujPrikazTextScore, which
		// may rewrite the text.
		textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
		LokalizujPrikazTextScore (currentPlayerBrojPoena);

		// Resets every item's scale to the current zoom and clears any rotation, undoing what an
		// unfinished found-animation left behind.
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1F);
			predmeti[i].transform.localEulerAngles  = new Vector3(0F, 0F, 0F);
		}
	}

	/// <summary>
	/// Restarts the round in cheat mode using the block chosen by cheatOnSwitch. It also resets UI
	/// leftovers that the other setup path does not touch: point pop-ups, star markers, text colour
	/// and the visibility of items and helper circles.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch, bool daLiSmoUOsnovnojSlici) 
	{
		UzmiPodatkeOTimedRelaxedMode (activePlayerIndex);
		
		// Fixes the score and time font size at 40 every time this reset runs.
		textScore.fontSize = 40;
		textTime.fontSize = 40;
		
		// Hides the point pop-up for each item, both in the main picture and in the hidden
		// location, rescaling each pop-up to its own view's zoom.
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1F);
			prikazPoena[i].SetActive(false);
			
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1F);
			prikazPoenaSkrivenaLokacija[i].SetActive(false);
		}
		// Star point markers 0 to 2999 are hidden in two consecutive ranges that do the same work,
		// scaled with the main zoom or the hidden-location zoom.
		for(int i=0;i<2250;i++){
			
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1F);
			prikazZvezdicaPoen[i].SetActive(false);
			
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1F);
			prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
		}

		for(int i=2250;i<3000;i++){
			
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1F);
			prikazZvezdicaPoen[i].SetActive(false);
			
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1F);
			prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
		}
		
		// Score, stars and time restart, as in the other setup path.
		currentPlayerBrojPoena = 0;
		currentPlayerOsvojenBrojZvezdica = 0;
		brojZvezdica  = 0;
		currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
		
		// All found flags are zeroed here and nothing below sets them again. As a result, the
		// found checks later in this method always see 0.
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		{ 
			currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
			currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;

		}

		// Marks the block for this switch. With N sought, switch 0 marks indices 0 through N-1.
		for(int i=cheatOnSwitch * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i<(cheatOnSwitch + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++){
			currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
		}

		int brojac = 0;
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			{
				ispisPredmeta[brojac].text = imenaSvihPredmeta[i];

				ispisPredmeta[brojac].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojac],TEXT_PREDMETA_KOORDINATA_Y[brojac],0F);
				ispisPredmeta[brojac].transform.localScale = new Vector3(scaleIspisaPredmeta[brojac]  , 1F, 1F);
				// Restores opaque white text, because PostaviParametreZaPocetakAnimacije turns a
				// found item's text red or fully transparent.
				ispisPredmeta[brojac].color = new Color(1F,1F,1F,1F);

				brojac++;
			}
			
		}

		// Rebuilds the slot-to-item mapping in the same ascending order that the names were
		// written in.
		brojac = 0;
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			{
				nizIndexaDaLiSeTraziDatiPredmet[brojac] = i;
				brojac++;
			}
		}


		if(currentPlayerTimedRelaxedMode == 1)
		{
			textTime.text = stringRELAXED;
		}else{
			int vreme = currentPlayerPreostaloVreme/60;
			int milisekunde = currentPlayerPreostaloVreme%60;
			int milisekundeJedinice = milisekunde%10;
			int milisekundeDesetice = milisekunde/10;
			int vremeJedinice = vreme%10;
			int vremeDesetice = vreme/10;
			textTime.text = stringTimeDveTacke +  System.Convert.ToString(vremeDesetice) +  System.Convert.ToString(vremeJedinice) + ":" + System.Convert.ToString(milisekundeDesetice) + System.Convert.ToString(milisekundeJedinice);
		}

		textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
		LokalizujPrikazTextScore (currentPlayerBrojPoena);
		
		// Main-picture items are reactivated. Since the found flags were just cleared, every one
		// of them becomes active.
		for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++)
		{
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1F);
			predmeti[i].transform.localEulerAngles  = new Vector3(0F, 0F, 0F);
			if(currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
				predmeti[i].SetActive(true);
			}else{
				predmeti[i].SetActive(false);
			}
		}
		// Hidden-background items are shown only when the caller says the view is not the main
		// picture. They stay inactive while the main picture is on screen.
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1F);
			predmeti[i].transform.localEulerAngles  = new Vector3(0F, 0F, 0F);
			if(daLiSmoUOsnovnojSlici == false)
			{
				if(currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
					predmeti[i].SetActive(true);
				}else{
					predmeti[i].SetActive(false);
				}
			}else{
				predmeti[i].SetActive(false);
			}
		}
		
		// Shows a cheat circle on every sought, unfound item in the current view. Right after the
		// reset this means exactly the marked block.
		for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
				krugZaVaranje[i].SetActive(true);
			}else{
				krugZaVaranje[i].SetActive(false);
			}
		}
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			if(daLiSmoUOsnovnojSlici == false)
			{
				if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
					krugZaVaranje[i].SetActive(true);
				}else{
					krugZaVaranje[i].SetActive(false);
				}
			}else{
				krugZaVaranje[i].SetActive(false);
			}
		}

		// Switch values of 3 and above also show the circle on the port to the hidden background.
		if(cheatOnSwitch >= 3)
		{
			krugZaVaranjePortaSkrivenePozadine.SetActive(true);
		}else{
			krugZaVaranjePortaSkrivenePozadine.SetActive(false);
		}
	}
	
	/// <summary>
	/// In cheat mode, hides the port's cheat circle once no sought item among the hidden-background
	/// indices is still unfound. Outside cheat mode it does nothing.
	/// </summary>
	public void IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj(bool cheatOn)
	{
		if(cheatOn == true)
		{
			bool postojiNenadjenPredmetSkrivenePozadine = false;
			for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++)
			{
				if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
					postojiNenadjenPredmetSkrivenePozadine = true;
				}
			}
			
			if(postojiNenadjenPredmetSkrivenePozadine == false)
			{
				krugZaVaranjePortaSkrivenePozadine.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Hover handler for the zoom button in the hidden location. It returns true only when the hit
	/// object is that button.
	/// </summary>
	public bool MouseOverZoomInSkrivenaLokacija(GameObject pogodjeniObjekat) 
	{
		// Sprite pairs in mustraZoomIn are laid out with normal and hovered images, offset by 2
		// when zoom is on. So zoom on plus hover selects image 3, and zoom off without hover
		// selects image 0.
		int uvecajDugmeUvecajVrednostOsim1 = 0;
		if(zumiranjeUkljucenoSkrivenaLokacija == true)
		{
			uvecajDugmeUvecajVrednostOsim1 = 2;
		}else{
			uvecajDugmeUvecajVrednostOsim1 = 0;
		}
		bool mousOver = false;
		if(zoomInSkrivenaLokacija == pogodjeniObjekat )
		{
			
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[uvecajDugmeUvecajVrednostOsim1 + 1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			mousOver = true;

		}
		return mousOver;
	}
	/// <summary>
	/// Returns the hidden-location zoom button, back button and hint to their idle sprites.
	/// </summary>
	public void MouseNotOverZoomInSkrivenaLokacija() 
	{
		int uvecajDugmeUvecajVrednostOsim1 = 0;
		if(zumiranjeUkljucenoSkrivenaLokacija == true)
		{
			uvecajDugmeUvecajVrednostOsim1 = 2;
		}else{
			uvecajDugmeUvecajVrednostOsim1 = 0;
		}
		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[uvecajDugmeUvecajVrednostOsim1].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
		
	}

	/// <summary>
	/// Same as the hidden-location version, but it reads the main-view zoom state and uses the main
	/// zoom button.
	/// </summary>
	public bool MouseOverZoomIn(GameObject pogodjeniObjekat) 
	{
		int uvecajDugmeUvecajVrednostOsim1 = 0;
		if(zumiranjeUkljuceno == true)
		{
			uvecajDugmeUvecajVrednostOsim1 = 2;
		}else{
			uvecajDugmeUvecajVrednostOsim1 = 0;
		}

		bool mousOver = false;
		if(zoomIn == pogodjeniObjekat )
		{
			
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[uvecajDugmeUvecajVrednostOsim1 + 1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			mousOver = true;
			
		}
		return mousOver;
	}
	public void MouseNotOverZoomIn() 
	{
		int uvecajDugmeUvecajVrednostOsim1 = 0;
		if(zumiranjeUkljuceno == true)
		{
			uvecajDugmeUvecajVrednostOsim1 = 2;
		}else{
			uvecajDugmeUvecajVrednostOsim1 = 0;
		}
		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[uvecajDugmeUvecajVrednostOsim1].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

	}

	/// <summary>
	/// Checks the hit object against sought items and each main-view control and sets hover
	/// sprites. It returns true if any check matched. When more than one check matches, the sprites
	/// set by the later check win.
	/// </summary>
	public bool MouseOver(GameObject pogodjeniObjekat) 
	{
		int uvecajDugmeUvecajVrednostOsim1;
		if(zumiranjeUkljuceno == true)
		{
			uvecajDugmeUvecajVrednostOsim1 = 2;
		}else{
			uvecajDugmeUvecajVrednostOsim1 = 0;
		}
		
		// An item counts as hovered only if it is in the main picture, is sought and is not yet
		// found.
		bool mousOver = false;
		for(int i=0;i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++)
		{
			if(predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				mousOver = true;
				
			}
		}

		
		// Hovering the port counts only while the hidden background still has a hidden item. Each
		// hover call also restarts the hidden-background star animation.
		if(PostojiSkriveniPredmetUSkrivenojPozadini() == true  && portDoSkrivenePozadine == pogodjeniObjekat)
		{
			AktivirajAnimiranjeZvezdicaSkrivenePozadine();
			
			
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[uvecajDugmeUvecajVrednostOsim1].GetComponent<SpriteRenderer>().sprite;
			mousOver = true;
				

		}

		// Hovering the back button highlights it and returns the other controls to idle.
		if(backToMainMenu == pogodjeniObjekat)
		{
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[uvecajDugmeUvecajVrednostOsim1].GetComponent<SpriteRenderer>().sprite;

			mousOver = true;
			
		}
		if(zoomIn == pogodjeniObjekat)
		{
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[uvecajDugmeUvecajVrednostOsim1 + 1].GetComponent<SpriteRenderer>().sprite;
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

			
			mousOver = true;
			
		}
		
		// The hint reacts only when the room has a hint. It shows the highlighted sprite and
		// counts as hovered only once the charge time is full, and in either case it resets the
		// other controls.
		if(hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() == true)
		{
			// Ako je hint napunjen
			if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
			{
				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
				mousOver = true;
			}
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[uvecajDugmeUvecajVrednostOsim1].GetComponent<SpriteRenderer>().sprite;
		}
		return mousOver;
	}
	
	
	/// <summary>
	/// Returns every main-view control, including the port, to its idle sprite.
	/// </summary>
	public void MouseNotOver() 
	{
		int uvecajDugmeUvecajVrednostOsim1;
		if(zumiranjeUkljuceno == true)
		{
			uvecajDugmeUvecajVrednostOsim1 = 2;
		}else{
			uvecajDugmeUvecajVrednostOsim1 = 0;
		}
		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[uvecajDugmeUvecajVrednostOsim1].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
		portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Converts a click into a code. The codes are -10 for nothing, 101 for the hint when the room
	/// has one, 109 for back, 102 for zoom, the item index for a sought and unfound main-picture
	/// item, and UKUPAN_BROJ_NIVOA for the port. Checks run in order, so a later match overwrites
	/// an earlier one.
	/// </summary>
	public int PritisnutoDugme(GameObject pogodjeniObjekat) 
	{
		int redniBrojUkojeSamUsao = -10;

		if(hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() == true)
		{
			redniBrojUkojeSamUsao = 101;
		}
		
		if(backToMainMenu == pogodjeniObjekat)
		{
			redniBrojUkojeSamUsao = 109;
		}
		
		if(zoomIn == pogodjeniObjekat)
		{
			redniBrojUkojeSamUsao = 102;
		}
		// Items in the hidden background are not tested here, so this loop can only return indices
		// below the main-picture count.
		for(int i=0;i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++)
		{
			if(predmeti[i] == pogodjeniObjekat &&  currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				redniBrojUkojeSamUsao = i;
			}
		}
		if(portDoSkrivenePozadine == pogodjeniObjekat )
		{
			redniBrojUkojeSamUsao = UKUPAN_BROJ_NIVOA;	
		}
		
		return redniBrojUkojeSamUsao;
	}
	/// <summary>
	/// Marks item i as found, greys out its text slot and starts phase 1 of its animation. Item i
	/// is expected to be one of the sought items so that a slot is found for it.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn) 
	{
			int redniBrojUTeksturi = -1;
			currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;
			
			// Looks up which text slot shows item i by searching the slot-to-item mapping built
			// during setup.
			for(int j=0;j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;j++)
			{
				if(nizIndexaDaLiSeTraziDatiPredmet[j] == i)
				{
					redniBrojUTeksturi = j;
				}
			}

			// In cheat mode the found name turns red and its cheat circle is hidden. Otherwise the
			// name becomes fully transparent.
			if(cheatOn == true)
			{
				ispisPredmeta[redniBrojUTeksturi].color = new Color(1F,0F,0F,1F);
				krugZaVaranje[i].SetActive(false);
			}else{
				ispisPredmeta[redniBrojUTeksturi].color = new Color(0F,0F,0F,0F);
			}
			
			// Raises the shared animation flag, which AnimirajNadjenePredmete recomputes after
			// each step.
			animiranjeNadjenogPredmeta = true;
			animacija1UToku[i] = true;
			timeOfAnimation1[i] = 0F;
			
			// The animation starts from the resting scale of the item's own view.
			if(i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
			{
				predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1F);
			}else{
				predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1F);
			}

	}
	/// <summary>
	/// Advances each item's found-animation by Time.deltaTime, so it is meant to be called once per
	/// frame. Phase 1 grows the item, phase 2 spins and shrinks it to nothing, and then the point
	/// animation starts.
	/// </summary>
	public void AnimirajNadjenePredmete() 
	{
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			// Animating items are drawn at sorting order 100, above the rest. Idle items use their
			// index as their order.
			if(animacija1UToku[i] == true || animacija2UToku[i] == true)
			{
				predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
			}else{
				predmeti[i].GetComponent<Renderer>().sortingOrder = i;
			}
			
			if(animacija1UToku[i] == true){
				
				
				timeOfAnimation1[i] = timeOfAnimation1[i] + Time.deltaTime;
				
				// When phase 1 ends, phase 2 starts. The phase 2 block below runs in the same
				// call, so the scale set here is replaced within the same frame.
				if(timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1)
				{
					
					timeOfAnimation1[i] = 0F;
					animacija1UToku[i] = false;
					animacija2UToku[i] = true;
					timeOfAnimation2[i] = 0F;
					
					if(i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
					{
						float skaliranje = (1F * vrednostZumiranja);
						predmeti[i].transform.localScale = new Vector3(skaliranje,skaliranje,1F);
					}else{
						float skaliranje = (1F * vrednostZumiranjaSkrivenaLokacija);
						predmeti[i].transform.localScale = new Vector3(skaliranje,skaliranje,1F);
					}

				}else{
					
					// The scale grows linearly from 1 to 1 + PROCENAT_UVECANJA_ANIMACIJA_1 times
					// the view zoom. For example, halfway through phase 1 the factor is 1 + P/2.
					if(i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
					{
						float skaliranje = (1F + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranja;
						predmeti[i].transform.localScale = new Vector3(skaliranje,skaliranje,1F);
					}else{
						float skaliranje = (1F + PROCENAT_UVECANJA_ANIMACIJA_1 * timeOfAnimation1[i] / UKUPNO_VREME_ANIMIRANJA_1) * vrednostZumiranjaSkrivenaLokacija;
						predmeti[i].transform.localScale = new Vector3(skaliranje,skaliranje,1F);
					}

				}
			}
			
			if(animacija2UToku[i] == true){
				timeOfAnimation2[i] = timeOfAnimation2[i] + Time.deltaTime;
				
				// At the end of phase 2 the item is deactivated, its scale is reset for a later
				// round, and the point animation for the same item is started.
				if(timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2)
				{
					
					timeOfAnimation2[i] = 0F;
					animacija2UToku[i] = false;
					timeOfAnimation1[i] = 0F;
					
					predmeti[i].SetActive(false);
					
					if(i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
					{
						predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1F);
					}else{
						predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1F);
					}
						
					PostaviParametreZaPocetakAnimacijePoena(i);
					
					
				}else{
					// The scale falls linearly from (1 + P) times zoom to 0 over phase 2. For
					// example, at half the phase time it is (1 + P)/2 times zoom.
					if(i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
					{
						float skaliranje;
						float skaliranjeCOde = (1F + PROCENAT_UVECANJA_ANIMACIJA_1 ) * vrednostZumiranja;
						skaliranje = skaliranjeCOde - ( skaliranjeCOde * timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2);
						predmeti[i].transform.localScale = new Vector3(skaliranje,skaliranje,1F);
						float ugaoZaRotaciju;
						// The item turns 1500 degrees per second of phase 2. For example, after
						// 0.2 s the angle is 300 degrees.
						ugaoZaRotaciju = timeOfAnimation2[i] * 1500F; 
						predmeti[i].transform.localEulerAngles = new Vector3(0F,0F,ugaoZaRotaciju);
					}else{
						float skaliranje;
						float skaliranjeCOde = (1F + PROCENAT_UVECANJA_ANIMACIJA_1 ) * vrednostZumiranjaSkrivenaLokacija;
						skaliranje = skaliranjeCOde - ( skaliranjeCOde * timeOfAnimation2[i] / UKUPNO_VREME_ANIMIRANJA_2);
						predmeti[i].transform.localScale = new Vector3(skaliranje,skaliranje,1F);
						float ugaoZaRotaciju;
						ugaoZaRotaciju = timeOfAnimation2[i] * 1500F; 
						predmeti[i].transform.localEulerAngles = new Vector3(0F,0F,ugaoZaRotaciju);
					}
				}
			}
		}



		// The flag is rebuilt from scratch, so it stays true only while at least one item is still
		// in phase 1 or phase 2.
		animiranjeNadjenogPredmeta = false;
		
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			if(animacija1UToku[i] == true)
			{
				animiranjeNadjenogPredmeta = true;
			}
			if(animacija2UToku[i] == true)
			{
				animiranjeNadjenogPredmeta = true;
			}
		}
	}
}
