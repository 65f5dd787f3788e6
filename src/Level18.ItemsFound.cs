/*
 * Chooses which items a Level18 round asks for, handles hover and click on its buttons, and
 * animates items once they are found. LevelOdaberiKojiPredmetiSeTraze and
 * LevelOdaberiKojiPredmetiSeTrazeRightMouseButton fill three shared pieces of state. These are the
 * per-item flags currentPlayerDaLiSeTraziDatiPredmet and currentPlayerDaLiJeNadjenDatiPredmet and
 * the slot map nizIndexaDaLiSeTraziDatiPredmet, which MouseOver, PritisnutoDugme and the
 * cheat-circle code then read. PostaviParametreZaPocetakAnimacije marks an item found and starts
 * its first phase. AnimirajNadjenePredmete, called repeatedly and advancing by Time.deltaTime,
 * carries it through a second phase and then calls PostaviParametreZaPocetakAnimacijePoena. Item
 * indexes below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI mostly use vrednostZumiranja
 * as base scale, and the rest use vrednostZumiranjaSkrivenaLokacija.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Level18 : MonoBehaviour {


		//Ova funkcija bira koji se predmeti traže u levelu. Prvo se uzimaju podaci o tome da li se igra u Relaxed ili Timed modu.
		//Ako je uzetiSnimljenePodatke na true, uzimaju se snimljeni podaci o progresu igrača i ispisuju se predmeti
		//koji su se tražili u prethodnom matchu.
		//Ako je uzetiSnimljenePodatke na false, poeni, zvezdice i vreme se resetuju. Kada cheatOn nije uključen, predmeti
		//se biraju random, a kada je cheat uključen, traže se predmeti iz grupe određene brojem cheatOnSwitch.
		public void LevelOdaberiKojiPredmetiSeTraze( bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch )
		{
			// The mode is read first on every path because the time display at the end branches on
			// currentPlayerTimedRelaxedMode.
			this.UzmiPodatkeOTimedRelaxedMode( activePlayerIndex );
			if( uzetiSnimljenePodatke == true )
			{
				// On the restore path score, stars and time are not reset, and nizKojiPamtiIndexe
				// is taken as the list of sought items, so slot i shows item
				// nizKojiPamtiIndexe[i].
				this.UzmiPodatkeOProgresuIgracaIzFajla( activePlayerIndex );
				for( int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++ )
				{
					// Each text slot keeps a fixed position from the coordinate arrays, but its
					// name and horizontal scale come from the item it shows, so the scale follows
					// the item rather than the slot.
					ispisPredmeta[i].text = imenaSvihPredmeta[ nizKojiPamtiIndexe[i] ];
					ispisPredmeta[i].transform.localPosition = new Vector3( TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0f );
					ispisPredmeta[i].transform.localScale = new Vector3( scaleIspisaPredmeta[ nizKojiPamtiIndexe[i] ], 1f, 1f );
					// nizIndexaDaLiSeTraziDatiPredmet maps slot to item index;
					// PostaviParametreZaPocetakAnimacije searches it to find which text to recolor
					// when that item is found.
					nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
				}
			}
			else
			{
				if( cheatOn == false )
				{
					// For a new game, score, stars and both remaining-time fields are reset; the
					// float copy is set from the int so the two start equal.
					currentPlayerBrojPoena = 0;

					currentPlayerOsvojenBrojZvezdica = 0;
					brojZvezdica = 0;
					currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
					currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
					//Ovde se resetuje niz koji osigurava random predmete koji se ne ponavljaju
					int t =0;
					for( int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
					{
						// -100 lies outside the 0 to UKUPAN_BROJ_PREDMETA-1 range a draw can
						// return, so unfilled slots never match during the duplicate check.
						nizKojiPamtiIndexe[i] = -100;
					}
					// t counts accepted picks; a rejected draw just loops again, so the loop ends
					// only when t reaches UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE.
					while( t < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE )
					{
						// Random.Range with int arguments excludes the upper bound, giving an
						// index from 0 to UKUPAN_BROJ_PREDMETA-1.
						int jednaIshodUBrojevnejFunkciji = Random.Range(0, UKUPAN_BROJ_PREDMETA );
						// The flag stays true only when the draw is not already in
						// nizKojiPamtiIndexe; scanning every slot works because unfilled ones
						// still hold -100.
						bool daLiJePonovioSe = true;
						for( int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++ )
						{
							if( nizKojiPamtiIndexe[j] == jednaIshodUBrojevnejFunkciji )
								daLiJePonovioSe = false;
						}
						if( daLiJePonovioSe == true )
						{	
							// Draws are split at
							// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, and each side
							// has its own quota counted over the t slots already filled.
							if( jednaIshodUBrojevnejFunkciji < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI )
							{
								int brojUGlavnojSlici = 0;
								for( int j = 0; j < t; j++ )
								{
									if( nizKojiPamtiIndexe[j] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI )
										brojUGlavnojSlici++;
								}
								// At most 10 picks below the split are accepted; for example, with
								// 10 already taken, another low draw is dropped and the loop draws
								// again.
								if( brojUGlavnojSlici < 10 )
								{
									nizKojiPamtiIndexe[t] = jednaIshodUBrojevnejFunkciji;
									t++;
								}
							}	
							else
							{
								int brojUSkrivenojLokaciji = 0;
								for( int j = 0; j < t; j++ )
								{
									if( nizKojiPamtiIndexe[j] >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI ) 
										brojUSkrivenojLokaciji++;
								}
								// At most 2 picks at or above the split are accepted, so the two
								// quotas together allow no more than 12 items.
								if( brojUSkrivenojLokaciji < 2 )
								{
									nizKojiPamtiIndexe[t] = jednaIshodUBrojevnejFunkciji;
									t++;
								}
							}
						}
					}
					// Found and sought flags are cleared for every item before the new selection
					// is marked, so nothing carries over from an earlier round.
					for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
					{
						currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
						currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
					}
					// Sets the sought flag to 1 for each chosen index, the same result as writing
					// currentPlayerDaLiSeTraziDatiPredmet[nizKojiPamtiIndexe[i]] directly.
					for( int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++ )
					{
						for( int j = 0; j < UKUPAN_BROJ_PREDMETA; j++ )
						{
							if( j == nizKojiPamtiIndexe[i] )
							{
								currentPlayerDaLiSeTraziDatiPredmet[j] = 1;
							}
						}
					}

					// Slots keep draw order on this path, so the on-screen list comes out in
					// random order.
					for( int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++ )
					{
						ispisPredmeta[i].text = imenaSvihPredmeta[ nizKojiPamtiIndexe[i] ];
						ispisPredmeta[i].transform.localPosition = new Vector3( TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0f );
						ispisPredmeta[i].transform.localScale = new Vector3( scaleIspisaPredmeta[ nizKojiPamtiIndexe[i] ], 1f, 1f );
						nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
					}

				}
				else
				{
					// The cheat path resets score, stars and time the same way, but it picks a
					// fixed contiguous group instead of random items and leaves nizKojiPamtiIndexe
					// unchanged.
					currentPlayerBrojPoena = 0;

					currentPlayerOsvojenBrojZvezdica = 0;
					brojZvezdica = 0;
					currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
					currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
					for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
					{
						currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
						currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
					}
					// Group cheatOnSwitch is a block of UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE
					// consecutive indexes; if 12 items are sought, cheatOnSwitch 2 marks indexes
					// 24 through 35. The block has to end at or before UKUPAN_BROJ_PREDMETA.
					for( int i = (cheatOnSwitch)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitch + 1)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++ )
					{
						currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
					}
					// indexIOS is the next free text slot; scanning items in ascending order fills
					// the slots in index order.
					int indexIOS = 0;
					for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
					{
						if( currentPlayerDaLiSeTraziDatiPredmet[i] == 1 )
						{
							ispisPredmeta[indexIOS].text = imenaSvihPredmeta[i];
							ispisPredmeta[indexIOS].transform.localPosition = new Vector3( TEXT_PREDMETA_KOORDINATA_X[indexIOS], TEXT_PREDMETA_KOORDINATA_Y[indexIOS], 0f );
							ispisPredmeta[indexIOS].transform.localScale = new Vector3( scaleIspisaPredmeta[i], 1f, 1f );
							indexIOS++;
						}
					}
					// The second pass rebuilds the slot-to-item map in the same order, so slot k
					// refers to the same item in both passes.
					indexIOS = 0;
					for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
					{
						if( currentPlayerDaLiSeTraziDatiPredmet[i] == 1 )
						{
							nizIndexaDaLiSeTraziDatiPredmet[indexIOS] = i;
							indexIOS++;
						}
					}
				}
			}
			// A value of 1 means Relaxed, which shows a fixed label instead of a countdown.
			if( currentPlayerTimedRelaxedMode == 1 )
			{
				textTime.text = stringRELAXED;
			}
			else
			{
				// The remaining time is split into minutes and seconds by dividing by
				// 60. For example, with a divisor of 60, 125 becomes 2 and 5 and
				// is shown as "02:05". Only two digits of minutes are shown, so a quotient of 100
				// or more would lose its leading digit.
				int minuti = currentPlayerPreostaloVreme/60;
				int sekunde = currentPlayerPreostaloVreme%60;

				// Each value is split into a tens and a units digit so it is always zero-padded: 5
				// seconds gives 0 and 5, shown as "05".
				int cifraJedinica = sekunde%10;
				int cifraDeseta = sekunde/10;
				int cifraJedinicaMinuta = minuti%10;
				int cifraDesetaMinuta = minuti/10;
				textTime.text = stringTimeDveTacke + System.Convert.ToString(cifraDesetaMinuta) + System.Convert.ToString(cifraJedinicaMinuta)
				+ ":" + System.Convert.ToString(cifraDeseta) + System.Convert.ToString(cifraJedinica) ; 
			}
			// The score is written as a plain number first, and then LokalizujPrikazTextScore
			// receives the same value.
			textScore.text = 		System.Convert.ToString(currentPlayerBrojPoena);
			LokalizujPrikazTextScore( currentPlayerBrojPoena );
			// Every item, including those at or above the split, gets vrednostZumiranja scale and
			// zero rotation, clearing anything left from the found-item animation.
			for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
			{
				predmeti[i].transform.localScale = new Vector3( vrednostZumiranja, vrednostZumiranja, 1f );
				predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);
			}
		}

		//Ova funkcija bira predmete koji se traže kada je cheat uključen. Prvo se uzimaju podaci o Timed i Relaxed modu,
		//sakrivaju se prikazi poena i zvezdica, a poeni, zvezdice i vreme se resetuju.
		//Argument cheatOnSwitch određuje grupu predmeta koji se traže, a daLiSmoUOsnovnojSlici govori da li se
		//prikazuju predmeti i krugovi za varanje u skrivenoj lokaciji.
		public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton( int cheatOnSwitch, bool daLiSmoUOsnovnojSlici )
		{
			this.UzmiPodatkeOTimedRelaxedMode( activePlayerIndex );
			// Both labels get font size 40 on this path.
			textScore.fontSize = 40;
			textTime.fontSize = 40;
			// Every per-item point display, in both the main and hidden-location sets, is rescaled
			// to its zoom value and hidden.
			for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
			{
				prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
				prikazPoena[i].SetActive(false);
				prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
				prikazPoenaSkrivenaLokacija[i].SetActive(false);
				
			}
			// Indexes 0 through 2999 of both star arrays are rescaled and hidden by two loops that
			// do the same work, so each array needs at least 3000 entries.
			for( int i = 0; i < 2250; i++ )
			{
				prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
				prikazZvezdicaPoen[i].SetActive(false);
				prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
				prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
			}
			for( int i = 2250; i < 3000; i++ )
			{
				prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
				prikazZvezdicaPoen[i].SetActive(false);
				prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
				prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
			}

			// Unlike LevelOdaberiKojiPredmetiSeTraze, this method has no restore or random branch:
			// it always resets progress and selects group cheatOnSwitch.
			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica = 0;
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
			for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
			{
				currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
				currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
			}
			for( int i = (cheatOnSwitch)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitch + 1)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++ )
			{
				currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
			}
			int indexIOS = 0;
			for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
			{
				if( currentPlayerDaLiSeTraziDatiPredmet[i] == 1 )
				{
					ispisPredmeta[indexIOS].text = imenaSvihPredmeta[i];
					ispisPredmeta[indexIOS].transform.localPosition = new Vector3( TEXT_PREDMETA_KOORDINATA_X[indexIOS], TEXT_PREDMETA_KOORDINATA_Y[indexIOS], 0f );
					ispisPredmeta[indexIOS].transform.localScale = new Vector3( scaleIspisaPredmeta[i], 1f, 1f );
					// Opaque white undoes the red or transparent color that
					// PostaviParametreZaPocetakAnimacije gives a found item's name.
					ispisPredmeta[indexIOS].color = new Color(1f, 1f, 1f, 1f);
					indexIOS++;
				}
			}
			indexIOS = 0;
			for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
			{
				if( currentPlayerDaLiSeTraziDatiPredmet[i] == 1 )
				{
					nizIndexaDaLiSeTraziDatiPredmet[indexIOS] = i;
					indexIOS++;
				}
			}
			if( currentPlayerTimedRelaxedMode == 1 )
			{
				textTime.text = stringRELAXED;
			}
			else
			{
				int minuti = currentPlayerPreostaloVreme/60;
				int sekunde = currentPlayerPreostaloVreme%60;

				int cifraJedinica = sekunde%10;
				int cifraDeseta = sekunde/10;
				int cifraJedinicaMinuta = minuti%10;
				int cifraDesetaMinuta = minuti/10;
				textTime.text = stringTimeDveTacke + System.Convert.ToString(cifraDesetaMinuta) + System.Convert.ToString(cifraJedinicaMinuta)
				+ ":" + System.Convert.ToString(cifraDeseta) + System.Convert.ToString(cifraJedinica) ; 
			}
			textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
			LokalizujPrikazTextScore( currentPlayerBrojPoena );

			// The found flags were just cleared, so every item below the split is shown here; the
			// check matters only if those flags change first.
			for( int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++ )
			{
				predmeti[i].transform.localScale = new Vector3( vrednostZumiranja, vrednostZumiranja, 1f );
				predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);
				if( currentPlayerDaLiJeNadjenDatiPredmet[i] == 0 )
					predmeti[i].SetActive(true);
				else
					predmeti[i].SetActive(false);
			}

			// Items at or above the split are shown only when daLiSmoUOsnovnojSlici is false;
			// otherwise they are hidden whatever their found state.
			for( int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++ )
			{
				predmeti[i].transform.localScale = new Vector3( vrednostZumiranja, vrednostZumiranja, 1f );
				predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);
				if( daLiSmoUOsnovnojSlici == false )
				{
					if( currentPlayerDaLiJeNadjenDatiPredmet[i] == 0 )
						predmeti[i].SetActive(true);
					else
						predmeti[i].SetActive(false);
				}
				else
				{
					predmeti[i].SetActive(false);
				}
			}

			// A cheat circle marks each sought, unfound item; circles for items at or above the
			// split follow the same daLiSmoUOsnovnojSlici rule as the items.
			for( int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++ )
			{
				if( currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0 )
				{
					krugZaVaranje[i].SetActive(true);
				}
				else
				{
					krugZaVaranje[i].SetActive(false);
				}
			}

			for( int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++ )
			{
				if( daLiSmoUOsnovnojSlici == false )
				{
					if( currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0 )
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
			// Groups 3 and above turn on the circle for the hidden-background port, and lower
			// groups turn it off.
			if( cheatOnSwitch >= 3 )
				krugZaVaranjePortaSkrivenePozadine.SetActive(true);
			else
				krugZaVaranjePortaSkrivenePozadine.SetActive(false);
		}

		//Ova funkcija, ako je cheat uključen (cheatOn = true) i ako su nađeni svi traženi predmeti u
		//skrivenoj pozadini, isključuje krug koji pokazuje port do skrivene pozadine.
		public void IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj( bool cheatOn )
		{
			// Nothing happens when cheatOn is false.
			if( cheatOn == true )
			{
				// The flag is set true when any sought item at or above the split is still
				// unfound, so the port circle is hidden only when none remains; a single unfound
				// sought item leaves the circle as it is.
				bool daLiSuNadjeniSviPredmetiUSkrivenojPozadini = false;
				for( int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++ )
				{
					if( currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0 )
					{
						daLiSuNadjeniSviPredmetiUSkrivenojPozadini = true;
					}
				}
				
				if( daLiSuNadjeniSviPredmetiUSkrivenojPozadini == false )
				{
					krugZaVaranjePortaSkrivenePozadine.SetActive(false);
				}
			}
		}

		//Funkcija MouseOver se poziva kada je miš iznad nekog objekta i ističe dugme koje se nalazi ispod miša.
		//Vraća true ako je miš iznad traženog predmeta ili aktivnog dugmeta.
		//Funkcija MouseNotOver vraća sva dugmad na osnovne slike.
		public bool MouseOver( GameObject pogodjeniObjekat )
		{
			// zumiranjeOn picks the sprite pair in mustraZoomIn: 0 and 1 while zoom is off, 2 and
			// 3 while it is on, with the second of each pair used as the highlight.
			int zumiranjeOn = 0;
			if( zumiranjeUkljuceno == true )
				zumiranjeOn = 2;
			bool daLiJeMisKlinktaoNaPredmet = false;
			// A sought, unfound item under the cursor makes the result true but changes no sprite.
			for( int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++ )
			{
				if( predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0 )
				{
					daLiJeMisKlinktaoNaPredmet = true;
				}
			}
			// The port counts only while PostojiSkriveniPredmetUSkrivenojPozadini returns true; it
			// then starts the hidden-background star animation, uses sprite 1 as its highlight and
			// resets the other buttons.
			if( PostojiSkriveniPredmetUSkrivenojPozadini() == true && portDoSkrivenePozadine == pogodjeniObjekat )
			{
				AktivirajAnimiranjeZvezdicaSkrivenePozadine();
				portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[1].GetComponent<SpriteRenderer>().sprite;
				backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
				zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeOn].GetComponent<SpriteRenderer>().sprite;
				daLiJeMisKlinktaoNaPredmet = true;
			}
			if( backToMainMenu == pogodjeniObjekat )
			{
				portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
				backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
				zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeOn].GetComponent<SpriteRenderer>().sprite;
				daLiJeMisKlinktaoNaPredmet = true;
			}
			if( zoomIn == pogodjeniObjekat )
			{
				zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeOn + 1].GetComponent<SpriteRenderer>().sprite;
				portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
				backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
				daLiJeMisKlinktaoNaPredmet = true;
			}
			// The hint highlights and returns true only once trenutnoVremePunjenjaHint reaches
			// UKUPNO_VREME_PUNJENJA_HINT; before that, hovering it still resets the other buttons
			// but returns false unless another check matched.
			if( hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() == true )
			{
				if( trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT )
				{
					hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
					daLiJeMisKlinktaoNaPredmet = true;
				}
				portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
				backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
				zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeOn].GetComponent<SpriteRenderer>().sprite;
			}
			return daLiJeMisKlinktaoNaPredmet;
		}


		/// <summary>
		/// Puts all four buttons back to their normal sprites, with the zoom sprite chosen by the
		/// current zoom state.
		/// </summary>
		public void MouseNotOver()
		{
			int zumiranjeOn = 0;
			if( zumiranjeUkljuceno == true )
				zumiranjeOn = 2;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeOn].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
		}

		//Funkcija MouseOverZoomIn se poziva kada je miš iznad zoom in dugmeta i ističe to dugme.
		//Funkcija MouseNotOverZoomIn vraća dugmad na osnovne slike.
		public bool MouseOverZoomIn( GameObject pogodjeniObjekat )
		{
			int zumiranjeOn = 0;
			if( zumiranjeUkljuceno == true )
				zumiranjeOn = 2;
			bool daLiJeMisKlinktaoNaPredmet = false;
			// Only the zoom button is checked here, and unlike MouseOver the port sprite is left
			// untouched.
			if( zoomIn == pogodjeniObjekat )
			{
				zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeOn + 1].GetComponent<SpriteRenderer>().sprite;
				backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
				daLiJeMisKlinktaoNaPredmet = true;
			}
			return daLiJeMisKlinktaoNaPredmet;
		}


		public void MouseNotOverZoomIn()
		{
			int zumiranjeOn = 0;
			if( zumiranjeUkljuceno == true )
				zumiranjeOn = 2;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeOn].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
		}

		//Funkcija MouseOverZoomInSkrivenaLokacija se poziva kada je miš iznad zoom in dugmeta u skrivenoj lokaciji i ističe to dugme.
		//Funkcija MouseNotOverZoomInSkrivenaLokacija vraća dugmad na osnovne slike.
		public bool MouseOverZoomInSkrivenaLokacija( GameObject pogodjeniObjekat )
		{
			// Uses the same sprite pairing as MouseOver, but driven by
			// zumiranjeUkljucenoSkrivenaLokacija and applied to zoomInSkrivenaLokacija, still
			// taking sprites from mustraZoomIn.
			int zumiranjeOnSkrivenaLokacija = 0;
			if( zumiranjeUkljucenoSkrivenaLokacija == true )
				zumiranjeOnSkrivenaLokacija = 2;
			bool daLiJeMisKlinktaoNaPredmet = false;
			if( zoomInSkrivenaLokacija == pogodjeniObjekat )
			{
				zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeOnSkrivenaLokacija + 1].GetComponent<SpriteRenderer>().sprite;
				backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
				daLiJeMisKlinktaoNaPredmet = true;
			}
			return daLiJeMisKlinktaoNaPredmet;
		}


		public void MouseNotOverZoomInSkrivenaLokacija()
		{
			int zumiranjeOnSkrivenaLokacija = 0;
			if( zumiranjeUkljucenoSkrivenaLokacija == true )
				zumiranjeOnSkrivenaLokacija = 2;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeOnSkrivenaLokacija].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
		}
		//Pritiskom na element koji je argument funkcije PritisnutoDugme, vraća se broj
		//koji govori o tome šta treba da se izvrši u programu.
		public int PritisnutoDugme( GameObject pogodjeniObjekat )
		{
			// -10 is returned when nothing matches; checks run in order and a later match
			// overwrites an earlier one, so the port check wins over all the others.
			int pritisnutoDugme = -10;
			if( hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() == true )
				pritisnutoDugme = 101;
			if( backToMainMenu == pogodjeniObjekat )
				pritisnutoDugme = 109;
			if( zoomIn == pogodjeniObjekat )
				pritisnutoDugme = 102;
			// Only items below the split are checked here, and only when sought and unfound; the
			// result is then the item index itself.
			for( int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++ )
			{
				if( predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0 )
				{
					pritisnutoDugme = i;
				}
			}
			if( portDoSkrivenePozadine == pogodjeniObjekat )
			{
				// The port returns UKUPAN_BROJ_NIVOA without the
				// PostojiSkriveniPredmetUSkrivenojPozadini check that the hover code applies.
				pritisnutoDugme = UKUPAN_BROJ_NIVOA;
			}

			return pritisnutoDugme;
		}

		//Ova funkcija se poziva odmah kada se nađe predmet koji se traži. Argument i je indeks predmeta
		//u nizu predmeta [UKUPAN_BROJ_PREDMETA].
		//Argument cheatOn ukazuje na to da li je cheat mod uključen ili ne.
		public void PostaviParametreZaPocetakAnimacije( int i, bool cheatOn )
		{
			// i is expected to be one of the indexes in nizIndexaDaLiSeTraziDatiPredmet, because
			// the slot found here is used to index ispisPredmeta below.
			int pozicijaTextaSaSpisakomPredmeta = -1;
			// Once the found flag is set, MouseOver and PritisnutoDugme stop reacting to this item
			// while it animates.
			currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;
			for( int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++ )
			{
				if( nizIndexaDaLiSeTraziDatiPredmet[j] == i )
				{
					pozicijaTextaSaSpisakomPredmeta = j;
				}
			}
			// With cheat on, the name turns red and stays in the list and the item's circle is
			// hidden; otherwise the name gets alpha 0 and vanishes from the list.
			if( cheatOn == true )
			{
				ispisPredmeta[pozicijaTextaSaSpisakomPredmeta].color = new Color(1f, 0f, 0f, 1f);
				krugZaVaranje[i].SetActive(false);
			}
			else
				ispisPredmeta[pozicijaTextaSaSpisakomPredmeta].color = new Color(0f, 0f, 0f, 0f);
			// AnimirajNadjenePredmete clears this shared flag again once no item is in either
			// phase.
			animiranjeNadjenogPredmeta = true;
			animacija1UToku[i] = true;
			
			// Phase one starts from zero time at the base scale of the item's group.
			timeOfAnimation1[i] = 0f;
			if( i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI )
			{
				predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
			}
			else
			{
				predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
			}
		}



		//Ova funkcija animira nađene predmete: u prvoj animaciji predmet se uvećava, a u drugoj se smanjuje i rotira,
		//posle čega se predmet sakriva i pokreće se animacija poena.
		public void AnimirajNadjenePredmete()
		{
			for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
			{
				// Items in either phase get sorting order 100 so they draw above the rest; idle
				// items use their own index, so higher indexes draw on top.
				if( animacija1UToku[i] == true || animacija2UToku[i] == true )
				{
					predmeti[i].GetComponent<Renderer>().sortingOrder = 100;
				}
				else
				{
					predmeti[i].GetComponent<Renderer>().sortingOrder = i;
				}
				if( animacija1UToku[i] == true )
				{

					timeOfAnimation1[i] += Time.deltaTime;
					// When phase one runs past its limit the item switches to phase two; the
					// phase-two check follows in the same call, so its first step runs at once and
					// replaces the base scale set here.
					if( timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1 )
					{
						timeOfAnimation1[i] = 0f;
						animacija1UToku[i] = false;
						animacija2UToku[i] = true;
						timeOfAnimation2[i] = 0f;
						if( i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI )
						{
							float pomocnaVrednostZumiranja = 1f*vrednostZumiranja;
							predmeti[i].transform.localScale = new Vector3(pomocnaVrednostZumiranja, pomocnaVrednostZumiranja, 1f);
						}
						else
						{
							float pomocnaVrednostZumiranja = 1f*vrednostZumiranjaSkrivenaLokacija;
							predmeti[i].transform.localScale = new Vector3(pomocnaVrednostZumiranja, pomocnaVrednostZumiranja, 1f);
						}
					}
					else
					{
						if( i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI )
						{
							// In phase one the scale grows linearly from 1 to
							// 1+PROCENAT_UVECANJA_ANIMACIJA_1 times base; with a value of 0.5,
							// halfway through the item is at 1.25 times base.
							float pomocnaVrednostZumiranja = (1f+PROCENAT_UVECANJA_ANIMACIJA_1*timeOfAnimation1[i]/UKUPNO_VREME_ANIMIRANJA_1)*vrednostZumiranja;
							predmeti[i].transform.localScale = new Vector3(pomocnaVrednostZumiranja, pomocnaVrednostZumiranja, 1f);
						}
						else
						{
							float pomocnaVrednostZumiranja = (1f+PROCENAT_UVECANJA_ANIMACIJA_1*timeOfAnimation1[i]/UKUPNO_VREME_ANIMIRANJA_1)*vrednostZumiranjaSkrivenaLokacija;
							predmeti[i].transform.localScale = new Vector3(pomocnaVrednostZumiranja, pomocnaVrednostZumiranja, 1f);
						}
						
					}
				}

				if( animacija2UToku[i] == true )
				{

					timeOfAnimation2[i] += Time.deltaTime;
					if( timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2 )
					{
						timeOfAnimation2[i] = 0f;
						animacija2UToku[i] = false;
						timeOfAnimation1[i] = 0f;
						// At the end of phase two the item is hidden, its scale is reset to its
						// group's base, and then the points animation is started for it.
						predmeti[i].SetActive(false);
						if( i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI )
						{
							predmeti[i].transform.localScale = new Vector3( vrednostZumiranja, vrednostZumiranja, 1f );
						}
						else
						{
							predmeti[i].transform.localScale = new Vector3( vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f );
						}
						PostaviParametreZaPocetakAnimacijePoena( i );
					}
					else
					{
						if( i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI )
						{
							float pomocnaVrednostZumiranja1 = (1f+PROCENAT_UVECANJA_ANIMACIJA_1)*vrednostZumiranja;
							// In phase two the scale shrinks linearly from (1+P) times base to
							// zero while the item turns 1500 degrees per second; with P 0.5,
							// halfway through a 1-second phase gives 0.75 times base and a
							// 750-degree angle.
							float pomocnaVrednostZumiranja = pomocnaVrednostZumiranja1 - pomocnaVrednostZumiranja1*timeOfAnimation2[i]/UKUPNO_VREME_ANIMIRANJA_2;
							predmeti[i].transform.localScale = new Vector3(pomocnaVrednostZumiranja, pomocnaVrednostZumiranja, 1f);
							float pomocnaRotacijaPredmeta = timeOfAnimation2[i]*1500f;
							predmeti[i].transform.localEulerAngles = new Vector3(0, 0, pomocnaRotacijaPredmeta);
						}
						else
						{
							float pomocnaVrednostZumiranjaSkrivenaLokacija1 = (1f+PROCENAT_UVECANJA_ANIMACIJA_1)*vrednostZumiranjaSkrivenaLokacija;
							float pomocnaVrednostZumiranjaSkrivenaLokacija = pomocnaVrednostZumiranjaSkrivenaLokacija1 - pomocnaVrednostZumiranjaSkrivenaLokacija1*timeOfAnimation2[i]/UKUPNO_VREME_ANIMIRANJA_2;
							predmeti[i].transform.localScale = new Vector3(pomocnaVrednostZumiranjaSkrivenaLokacija, pomocnaVrednostZumiranjaSkrivenaLokacija, 1f);
							float pomocnaRotacijaPredmeta = timeOfAnimation2[i]*1500f;
							predmeti[i].transform.localEulerAngles = new Vector3(0, 0, pomocnaRotacijaPredmeta);
						}
						
					}
				}
			}
			// Recomputed after the loop, the flag stays true while any item is still in phase one
			// or two.
			animiranjeNadjenogPredmeta = false;
			for( int i = 0; i < UKUPAN_BROJ_PREDMETA; i++ )
			{
				if( animacija1UToku[i] == true )
				{
					animiranjeNadjenogPredmeta = true;
				}
				if( animacija2UToku[i] == true )
				{
					animiranjeNadjenogPredmeta = true;
				}
			}
		}
}
