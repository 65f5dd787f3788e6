/*
 * Chooses which items the player must find in a hidden-object level, draws their names in the
 * list, and runs the on-screen feedback for pointer hover, clicks and found-item animations. The
 * setup methods fill two parallel flag arrays indexed by item
 * (currentPlayerDaLiSeTraziDatiPredmet, currentPlayerDaLiJeNadjenDatiPredmet) and a slot-to-item
 * map (nizIndexaDaLiSeTraziDatiPredmet) that later calls rely on. PritisnutoDugme turns a clicked
 * object into a code; for an item hit, PostaviParametreZaPocetakAnimacije marks it found and
 * starts its animation. AnimirajNadjenePredmete must then run every frame: it drives a grow phase,
 * then a shrink-and-spin phase, then hands the item to PostaviParametreZaPocetakAnimacijePoena.
 * The hover methods swap button sprites between a base and a highlighted entry of each mustra
 * array.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;


public partial class Level17 : MonoBehaviour {



	/// <summary>
	/// Picks the item list in one of three ways: reload saved progress, random draw, or a fixed
	/// consecutive block chosen by cheatOnSwitch. Every branch writes the visible labels and
	/// nizIndexaDaLiSeTraziDatiPredmet, then the time and score labels are refreshed and every
	/// item's scale and rotation are reset.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
	{


		bool daLiJecheatOnMode = cheatOn;
		int switchCheat = cheatOnSwitch;

		


		// Runs before the time label is built at the end, which reads
		// currentPlayerTimedRelaxedMode.
		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);


		if (uzetiSnimljenePodatke == true) {

			

			// The label loop below reads nizKojiPamtiIndexe as it stands after this call; score,
			// stars and remaining time are not reset in this branch.
			UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);



			// Slot i gets the name and scale of the item stored in slot i, while its position
			// comes from the per-slot coordinate tables, so the list layout is fixed and only
			// contents vary.
			for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++)
			{
		
				ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];
				ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i],TEXT_PREDMETA_KOORDINATA_Y[i],0);
				ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]],1,1);

				nizIndexaDaLiSeTraziDatiPredmet[i]=nizKojiPamtiIndexe[i];
		
			}
			
		}
		else if (daLiJecheatOnMode == false) {


			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica = 0;
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = (float)currentPlayerPreostaloVreme;


			// Counts filled slots in nizKojiPamtiIndexe; the while loop below stops once every
			// slot is filled.
			int daLiJeUOffsetPredmetuModUkljucen = 0;

			for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++)
			{
				// -100 marks an empty slot and can never equal a drawn index, so the duplicate
				// check below only matches real picks.
				nizKojiPamtiIndexe[i] = -100;
			}

			
			// Draws random indexes until all slots are filled, rejecting duplicates and enforcing
			// caps: at most 10 picks below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI and
			// at most 2 at or above it. The loop ends only if UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE
			// can be reached under those caps, so it must be at most 12 and each range must hold
			// enough items.
			while(daLiJeUOffsetPredmetuModUkljucen<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
			{



				int randomBrojProvera = UnityEngine.Random.Range(0, UKUPAN_BROJ_PREDMETA);
				
				bool predmetDaLiJeModUkljucen = true;
				
				// Scans every slot, including empty ones still at -100, so any earlier pick of the
				// same index rejects this draw.
				for(int j=0;j<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;j++)
				{
					if(nizKojiPamtiIndexe[j] == randomBrojProvera)
					{
						predmetDaLiJeModUkljucen = false;
					}
				}



				if(predmetDaLiJeModUkljucen == true)
				{

					if(randomBrojProvera< UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
					{

						int brojacPredmetaUGlavnojSlici = 0;
						// Only the first daLiJeUOffsetPredmetuModUkljucen slots are filled, so the
						// count stops there.
						for(int j=0;j<daLiJeUOffsetPredmetuModUkljucen;j++)
						{
							if(nizKojiPamtiIndexe[j]< UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
							{
								brojacPredmetaUGlavnojSlici=brojacPredmetaUGlavnojSlici+1;
							}
						}

						// With 10 main-picture picks already placed, a further main-picture draw
						// is thrown away and the loop draws again.
						if(brojacPredmetaUGlavnojSlici<10)
						{
							nizKojiPamtiIndexe[daLiJeUOffsetPredmetuModUkljucen] = randomBrojProvera;
							daLiJeUOffsetPredmetuModUkljucen = daLiJeUOffsetPredmetuModUkljucen+1;
						}

					}
					else
					{

						int brojacPredmetaUSkrivenojPozadini = 0;
						for(int j=0;j<daLiJeUOffsetPredmetuModUkljucen;j++)
						{
							if(nizKojiPamtiIndexe[j]>= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
							{
								brojacPredmetaUSkrivenojPozadini=brojacPredmetaUSkrivenojPozadini+1;
							}
						}

						if(brojacPredmetaUSkrivenojPozadini<2)
						{
							nizKojiPamtiIndexe[daLiJeUOffsetPredmetuModUkljucen] = randomBrojProvera;
							daLiJeUOffsetPredmetuModUkljucen = daLiJeUOffsetPredmetuModUkljucen+1;
						}

					}

				}
			}




			// Clears every item's sought and found flags before flagging the newly chosen ones, so
			// no flag from a previous round survives.
			for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
				{
					currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
					currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
				}
		
		
			// Turns the slot list into per-item flags: for each chosen index, the matching
			// position in currentPlayerDaLiSeTraziDatiPredmet becomes 1.
			for(int j=0;j<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;j++)
				{
		
					for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
					{
			
						if(i == nizKojiPamtiIndexe[j])
						{
							currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
						}
			
					}
		
				}



			for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++)
			{
				
				ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];
				ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i],TEXT_PREDMETA_KOORDINATA_Y[i],0);
				ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]],1,1);


				// Slot-to-item map used by PostaviParametreZaPocetakAnimacije to find which label
				// belongs to a found item.
				nizIndexaDaLiSeTraziDatiPredmet[i]=nizKojiPamtiIndexe[i];


			}
			



			
		}
		else{



			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica = 0;
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = (float)currentPlayerPreostaloVreme;



			for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
			{
				currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
				currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
			}


			// Flags one consecutive block of items instead of a random set. For example, if
			// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE were 12, a switch of 1 flags indexes 12 to 23.
			// The block must lie inside UKUPAN_BROJ_PREDMETA or the write goes past the array.
			for(int i=switchCheat*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i<(switchCheat+1)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++)
			{
				
				currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
				
			}


			
			// Walks items in ascending index order and packs each flagged one into the next label
			// slot, so slot j shows the j-th flagged item.
			int j=0;
			for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
			{
				if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
				{
					ispisPredmeta[j].text = imenaSvihPredmeta[i];
					ispisPredmeta[j].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[j],TEXT_PREDMETA_KOORDINATA_Y[j],0);
					ispisPredmeta[j].transform.localScale = new Vector3(scaleIspisaPredmeta[j],1,1);
					j++;
				}
			}


			// Repeats the same ascending walk to fill the slot-to-item map, so map entry j names
			// the item shown in label j.
			j=0;
			for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
			{
		
				if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
				{
					nizIndexaDaLiSeTraziDatiPredmet[j]=i;
					j++;
				}
		
			}



		}

		



		// A value of 1 shows the fixed relaxed text instead of a countdown.
		if(currentPlayerTimedRelaxedMode == 1)
		{
			textTime.text = stringRELAXED;
		}


		else
		{


			// Splits the remaining time into two digit pairs for "prefix SS:hh". For example,
			// quotient 7 and remainder 35 show as 07:35. The remainder always stays below
			// 60, and a quotient of 100 or more prints more than two digits.
			int sekundsa = (int)(currentPlayerPreostaloVreme/60);
			int milisekundsa = (int)(currentPlayerPreostaloVreme%60);
		
			int stotineMilisekundsaSatnica = (int)(milisekundsa%10);
			int desetineMilisekundsaSatnica = (int)(milisekundsa/10);
		
			int jediniceSekundsa = (int)(sekundsa%10);
			int desetineSekundsa = (int)(sekundsa/10);

			textTime.text = stringTimeDveTacke+Convert.ToString(desetineSekundsa)+Convert.ToString(jediniceSekundsa)+":"+Convert.ToString(desetineMilisekundsaSatnica)+Convert.ToString(stotineMilisekundsaSatnica);



		}



		// The score label is set directly, then LokalizujPrikazTextScore is called with the same
		// score.
		textScore.text = Convert.ToString(currentPlayerBrojPoena);
		LokalizujPrikazTextScore(currentPlayerBrojPoena);


			// Undoes any scale and spin left by AnimirajNadjenePredmete on every item, not only
			// the chosen ones.
			for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
			{
				predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
				predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);
			}
			
		
		
	}
	
	
	



	/// <summary>
	/// Restarts the round with a fixed block of items chosen by cheatOnSwitch, hiding all point and
	/// star pop-ups, resetting score, stars and time, and redrawing labels in opaque white.
	/// daLiSmoUOsnovnojSlici decides whether items and marker circles beyond the main-picture range
	/// may be shown.
	/// </summary>
	public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch, bool daLiSmoUOsnovnojSlici)
	{




		int switchCheat = cheatOnSwitch;
		bool daLiSmoUOsnovnojSlici2 = daLiSmoUOsnovnojSlici;



		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);


		
		// Both labels are forced to size 40 on each restart.
		textScore.fontSize = 40;
		textTime.fontSize = 40;
		
		

		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
			prikazPoena[i].SetActive(false);
		}

		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1);
			prikazPoenaSkrivenaLokacija[i].SetActive(false);
		}

		// All 3000 star pop-ups in both arrays are rescaled and hidden, in two ranges with
		// identical bodies.
		for(int i=0;i<2250;i++)
		{
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
			prikazZvezdicaPoen[i].SetActive(false);
		}
		for(int i=2250;i<3000;i++)
		{
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
			prikazZvezdicaPoen[i].SetActive(false);
		}

		for(int i=0;i<2250;i++)
		{
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1);
			prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
		}
		for(int i=2250;i<3000;i++)
		{
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1);
			prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
		}


		currentPlayerBrojPoena = 0;
		currentPlayerOsvojenBrojZvezdica = 0;
		brojZvezdica = 0;
		currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		currentPlayerFloatPreostaloVreme = (float)currentPlayerPreostaloVreme;
		
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
			currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
		}
		
		
		// Same block rule as in the cheat branch above: switch s flags indexes s times the sought
		// count up to one short of s+1 times it.
		for(int i=switchCheat*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i<(switchCheat+1)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++)
		{
			
			currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
			
		}


		
		int j=0;
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			{
				
				ispisPredmeta[j].text = imenaSvihPredmeta[i];
				ispisPredmeta[j].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[j],TEXT_PREDMETA_KOORDINATA_Y[j],0);
				ispisPredmeta[j].transform.localScale = new Vector3(scaleIspisaPredmeta[j],1,1);
				// Restores opaque white, since finding an item earlier recolours its label to red
				// or fully transparent.
				ispisPredmeta[j].color = new Vector4(1,1,1,1);
				
				j++;
			}
		}


		j=0;
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			{
				nizIndexaDaLiSeTraziDatiPredmet[j]=i;
				j++;
			}
			
		}




		if(currentPlayerTimedRelaxedMode == 1)
		{
			textTime.text = stringRELAXED;
		}
		
		
		
		else{
			
			
			// Same digit split as the countdown label in the first method, built from the time
			// just reset.
			int sekundsa = (int)(currentPlayerPreostaloVreme/60);
			int milisekundsa = (int)(currentPlayerPreostaloVreme%60);
			
			int stotineMilisekundsaSatnica = (int)(milisekundsa%10);
			int desetineMilisekundsaSatnica = (int)(milisekundsa/10);
			
			int jediniceSekundsa = (int)(sekundsa%10);
			int desetineSekundsa = (int)(sekundsa/10);



			textTime.text = stringTimeDveTacke+Convert.ToString(desetineSekundsa)+Convert.ToString(jediniceSekundsa)+":"+Convert.ToString(desetineMilisekundsaSatnica)+Convert.ToString(stotineMilisekundsaSatnica);



			
			
		}



		textScore.text = Convert.ToString(currentPlayerBrojPoena);
		LokalizujPrikazTextScore(currentPlayerBrojPoena);

		
		
		// Found flags were cleared just above, so every item in the main-picture range ends up
		// active here.
		for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++)
		{
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
			predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);
			if(currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				predmeti[i].SetActive(true);
			}
			else
			{
				predmeti[i].SetActive(false);
			}
		}
		
		

		// Items at or beyond the main-picture range stay hidden while daLiSmoUOsnovnojSlici is
		// true.
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
			predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);

			if(daLiSmoUOsnovnojSlici2 == false)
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



		// A marker circle is shown only on an item that is sought and not yet found.
		for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++)
			{
				
				if((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
				{
					krugZaVaranje[i].SetActive(true);
				}
				else
				{
					krugZaVaranje[i].SetActive(false);
				}
			}
		
		
		
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			
			if(daLiSmoUOsnovnojSlici2 == false)
			{
				if((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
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


		
		// The circle on the hidden-background port appears only for switch values of 3 or more.
		if(switchCheat>=3)
		{
			krugZaVaranjePortaSkrivenePozadine.SetActive(true);
		}
		else
		{
			krugZaVaranjePortaSkrivenePozadine.SetActive(false);
		}
		
		
	}
	


	/// <summary>
	/// In cheat mode, hides the port circle once no item at or beyond the main-picture range is
	/// still sought and unfound; otherwise it leaves the circle as it is.
	/// </summary>
	public void IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj(bool cheatOn)
	{


		bool daLiJecheatOnMode = cheatOn;
		

		
		if(daLiJecheatOnMode == true)
		{
			
			bool daLiJeUSkrivenojPozadiniJosPreostaoJedanPredmet = false;
			
			
			for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++)
			{
				if((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
				{
					daLiJeUSkrivenojPozadiniJosPreostaoJedanPredmet = true;
				}
			}
			
			if(daLiJeUSkrivenojPozadiniJosPreostaoJedanPredmet == false)
			{
				krugZaVaranjePortaSkrivenePozadine.SetActive(false);
			}
			
		}		
		
	}


	


	





	/// <summary>
	/// Applies hover sprites for the object under the pointer and returns true when it is a sought,
	/// unfound main-picture item or an active button. switchCheat picks the zoom sprite pair:
	/// indexes 0 and 1 when zoom is off, 2 and 3 when on, the odd one being the highlight.
	/// </summary>
	public bool MouseOver(GameObject pogodjeniObjekat)
	{


		int switchCheat = 0;
		if(zumiranjeUkljuceno == true)
		{
			switchCheat = 2;
		}


		bool mozeLiDrugDeoKoddaDaRadiKadJeMisNadPredmetom = false;
		

		
		

			for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++)
			{
				
				if((predmeti[i] == pogodjeniObjekat) && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
				{
					mozeLiDrugDeoKoddaDaRadiKadJeMisNadPredmetom = true;
				}
			}
			
		
		

		
		


		
		// The port reacts only while PostojiSkriveniPredmetUSkrivenojPozadini is true; each such
		// hover call also calls AktivirajAnimiranjeZvezdicaSkrivenePozadine.
		if(PostojiSkriveniPredmetUSkrivenojPozadini() == true)
		{
			if(portDoSkrivenePozadine == pogodjeniObjekat)
			{

			AktivirajAnimiranjeZvezdicaSkrivenePozadine();

			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[1].GetComponent<SpriteRenderer>().sprite;

			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;

			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[switchCheat].GetComponent<SpriteRenderer>().sprite;

				mozeLiDrugDeoKoddaDaRadiKadJeMisNadPredmetom = true;
			}
		}
		



		if(backToMainMenu == pogodjeniObjekat)
			{
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;


				backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;

			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[switchCheat].GetComponent<SpriteRenderer>().sprite;

				mozeLiDrugDeoKoddaDaRadiKadJeMisNadPredmetom = true;
			}



		if(zoomIn == pogodjeniObjekat)
			{
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[switchCheat+1].GetComponent<SpriteRenderer>().sprite;

			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;

			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

				mozeLiDrugDeoKoddaDaRadiKadJeMisNadPredmetom = true;
			}








		// The hint highlights and counts as a hit only when fully charged; while still charging,
		// the other buttons are reset but the method returns false for the hint.
		if((hintHint == pogodjeniObjekat) && (DaLiPostojiHintUProstoriji() == true))
		{

			if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
			{

				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;

				mozeLiDrugDeoKoddaDaRadiKadJeMisNadPredmetom = true;

			}
			
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
				
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
				
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[switchCheat].GetComponent<SpriteRenderer>().sprite;
		}



		return mozeLiDrugDeoKoddaDaRadiKadJeMisNadPredmetom;


		
	}
	
	
	
	/// <summary>
	/// Returns all four buttons to their base sprites, keeping the zoom sprite matched to the
	/// current zoom state.
	/// </summary>
	public void MouseNotOver()
	{


		int switchCheat = 0;
		if(zumiranjeUkljuceno == true)
		{
			switchCheat = 2;
		}

		
		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[switchCheat].GetComponent<SpriteRenderer>().sprite;
		
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

		portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
		
	}
	

	/// <summary>
	/// Zoom-only version of MouseOver; it does not touch the port sprite.
	/// </summary>
	public bool MouseOverZoomIn(GameObject pogodjeniObjekat)
	{


		int switchCheat = 0;
		if(zumiranjeUkljuceno == true)
		{
			switchCheat = 2;
		}



		bool mozeLiDrugDeoKoddaDaRadiKadJeMisNadPredmetom = false;


		if(zoomIn == pogodjeniObjekat)
			{
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[switchCheat+1].GetComponent<SpriteRenderer>().sprite;
			
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			
				mozeLiDrugDeoKoddaDaRadiKadJeMisNadPredmetom = true;
			}


		return mozeLiDrugDeoKoddaDaRadiKadJeMisNadPredmetom;


		
	}
	
	
	
	public void MouseNotOverZoomIn()
	{


		int switchCheat = 0;
		if(zumiranjeUkljuceno == true)
		{
			switchCheat = 2;
		}
		

		
		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[switchCheat].GetComponent<SpriteRenderer>().sprite;
		
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

	}



	/// <summary>
	/// Uses zumiranjeUkljucenoSkrivenaLokacija and the hidden-location zoom button but the same
	/// mustraZoomIn sprite pairs as the main zoom.
	/// </summary>
	public bool MouseOverZoomInSkrivenaLokacija(GameObject pogodjeniObjekat)
	{


		int switchCheat = 0;
		if(zumiranjeUkljucenoSkrivenaLokacija == true)
		{
			switchCheat = 2;
		}

		
		
		bool mozeLiDrugDeoKoddaDaRadiKadJeMisNadPredmetom = false;
		
		
		if(zoomInSkrivenaLokacija == pogodjeniObjekat)
		{

			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[switchCheat+1].GetComponent<SpriteRenderer>().sprite;
			
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			
			mozeLiDrugDeoKoddaDaRadiKadJeMisNadPredmetom = true;
		}
		
		
		return mozeLiDrugDeoKoddaDaRadiKadJeMisNadPredmetom;
		
		
		
	}
	
	
	
	public void MouseNotOverZoomInSkrivenaLokacija()
	{


		int switchCheat = 0;
		if(zumiranjeUkljucenoSkrivenaLokacija == true)
		{
			switchCheat = 2;
		}
		
		
		
		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[switchCheat].GetComponent<SpriteRenderer>().sprite;
		
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
		
		
		
	}





	/// <summary>
	/// Maps a clicked object to a code: -10 for nothing, 101 hint (only if
	/// DaLiPostojiHintUProstoriji), 109 back, 102 zoom, the item index for a sought unfound
	/// main-picture item, or UKUPAN_BROJ_NIVOA for the port. Later checks overwrite earlier ones,
	/// so the port wins. The caller tells these apart by value alone, so item indexes must stay
	/// clear of the button codes.
	/// </summary>
	public int PritisnutoDugme(GameObject pogodjeniObjekat)
	{


		int vratiNam = -10;
		
		
		if((hintHint == pogodjeniObjekat) && (DaLiPostojiHintUProstoriji() == true))
		{
			vratiNam = 101;
		}

		
		if(backToMainMenu == pogodjeniObjekat)
		{
			vratiNam = 109;
		}

		if(zoomIn == pogodjeniObjekat)
		{
			vratiNam = 102;
		}


		for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++)
			{
				
				if((predmeti[i] == pogodjeniObjekat) && (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
				{
					
					vratiNam = i;

				}
			}
		
		
		if(portDoSkrivenePozadine == pogodjeniObjekat)
		{
			vratiNam = UKUPAN_BROJ_NIVOA;
		}
			

		
		return vratiNam;



		

	}



	/// <summary>
	/// Marks item i found and starts its first animation phase. i must appear in
	/// nizIndexaDaLiSeTraziDatiPredmet, because the label slot found for it is used directly as an
	/// array index.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn)
	{


		bool daLiJecheatOnMode = cheatOn;


		int indexULokalnomOvdeDefinisanomNizu = -1;

		currentPlayerDaLiJeNadjenDatiPredmet[i]=1;


		for(int j=0;j<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;j++)
		{
			if(nizIndexaDaLiSeTraziDatiPredmet[j]==i)
			{
				indexULokalnomOvdeDefinisanomNizu=j;
			}
		}

		// In cheat mode the label turns red and the item's circle is hidden; otherwise the label
		// becomes fully transparent.
		if(daLiJecheatOnMode == true)
		{
			ispisPredmeta[indexULokalnomOvdeDefinisanomNizu].color = new Vector4(1,0,0,1);

			krugZaVaranje[i].SetActive(false);
		}
		else
		{
			ispisPredmeta[indexULokalnomOvdeDefinisanomNizu].color = new Vector4(0,0,0,0);
		}



		// Set here so the caller sees an animation running before the next AnimirajNadjenePredmete
		// call recomputes it.
		animiranjeNadjenogPredmeta = true;
		
		animacija1UToku[i] = true;
		timeOfAnimation1[i] = 0;

		// Indexes at or beyond the main-picture range use the hidden-location zoom value as their
		// base scale.
		if(i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
		{
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		}
		else
		{
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1);
		}


	}


	


	/// <summary>
	/// Per-frame step for every item: phase 1 grows the scale, phase 2 shrinks and spins it, then
	/// the item is hidden and point animation begins.
	/// </summary>
	public void AnimirajNadjenePredmete()
	{




		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			if((animacija1UToku[i] == true) || (animacija2UToku[i] == true))
			{
				// Animating items draw above all others; the rest sort by index.
				predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
			}
			else
			{
				predmeti[i].GetComponent<Renderer>().sortingOrder = i;
			}
			
			
			
			
			
			if(animacija1UToku[i] == true)
			{
				
				timeOfAnimation1[i] = timeOfAnimation1[i] + Time.deltaTime;
				
				// At the end of phase 1, phase 2 starts; its block below runs in the same
				// iteration, so the scale set here is overwritten before the frame renders.
				if(timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1)
				{
					timeOfAnimation1[i] = 0;
					animacija1UToku[i] = false;
					
					animacija2UToku[i] = true;
					timeOfAnimation2[i] = 0;


					if(i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
					{
						float novaKoordinataxyz1 = 1*vrednostZumiranja;
						predmeti[i].transform.localScale = new Vector3(novaKoordinataxyz1,novaKoordinataxyz1,1);
					}
					else
					{
						float novaKoordinataxyz1 = 1*vrednostZumiranjaSkrivenaLokacija;
						predmeti[i].transform.localScale = new Vector3(novaKoordinataxyz1,novaKoordinataxyz1,1);
					}

				}
				else
				{


					if(i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
					{
						// Grows linearly from the base scale to (1 +
						// PROCENAT_UVECANJA_ANIMACIJA_1) times it. For example, with a factor of
						// 0.5 at half the duration, scale is 1.25 times the base.
						float novaKoordinataxyz1 = (1+PROCENAT_UVECANJA_ANIMACIJA_1*timeOfAnimation1[i]/UKUPNO_VREME_ANIMIRANJA_1)*vrednostZumiranja;
						predmeti[i].transform.localScale = new Vector3(novaKoordinataxyz1,novaKoordinataxyz1,1);
					}
					else
					{
						float novaKoordinataxyz1 = (1+PROCENAT_UVECANJA_ANIMACIJA_1*timeOfAnimation1[i]/UKUPNO_VREME_ANIMIRANJA_1)*vrednostZumiranjaSkrivenaLokacija;
						predmeti[i].transform.localScale = new Vector3(novaKoordinataxyz1,novaKoordinataxyz1,1);
					}


				}
				
				
				
				
			}
			
			
			
			
			
			
			
			if(animacija2UToku[i] == true)
			{
				
				timeOfAnimation2[i] = timeOfAnimation2[i] + Time.deltaTime;
				
				if(timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2)
				{
					
					timeOfAnimation2[i] = 0;
					
					animacija2UToku[i] = false;
					
					timeOfAnimation1[i] = 0;
					
					// Hidden and reset to base scale, then PostaviParametreZaPocetakAnimacijePoena
					// takes over for this item.
					predmeti[i].SetActive(false);


					if(i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
					{
						predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
					}
					else
					{
						predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1);
					}

					
					
					PostaviParametreZaPocetakAnimacijePoena(i);
					
				}
				else
				{


					if(i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
					{
					float trenutnaKoordinataxyz2;
					float trenutnaKoordinataxyz1 = (1+PROCENAT_UVECANJA_ANIMACIJA_1)*vrednostZumiranja;
					// Shrinks linearly from the enlarged scale toward zero; at half the phase 2
					// duration the scale is half of (1 + factor) times the base.
					trenutnaKoordinataxyz2 = trenutnaKoordinataxyz1 - trenutnaKoordinataxyz1*timeOfAnimation2[i]/UKUPNO_VREME_ANIMIRANJA_2;
					predmeti[i].transform.localScale = new Vector3(trenutnaKoordinataxyz2,trenutnaKoordinataxyz2,1);
					}
					else
					{
						float trenutnaKoordinataxyz2;
						float trenutnaKoordinataxyz1 = (1+PROCENAT_UVECANJA_ANIMACIJA_1)*vrednostZumiranjaSkrivenaLokacija;
						trenutnaKoordinataxyz2 = trenutnaKoordinataxyz1 - trenutnaKoordinataxyz1*timeOfAnimation2[i]/UKUPNO_VREME_ANIMIRANJA_2;
						predmeti[i].transform.localScale = new Vector3(trenutnaKoordinataxyz2,trenutnaKoordinataxyz2,1);
					}

					
					
					// Spins at 1500 degrees per second of phase 2 time.
					float trenutnaRotacija = timeOfAnimation2[i]*1500;
					predmeti[i].transform.localEulerAngles = new Vector3(0, 0, trenutnaRotacija);
					
				}
				
				
				
				
				
				
				
				
				
				
				
				
				
			}
			
			
		}




		// Recomputed after all updates: true while any item is in either phase.
		animiranjeNadjenogPredmeta = false;
		
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			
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
