/*
 * Builds and runs the item hunt for this level. A setup method chooses which items must be found,
 * resets score and time when not restoring a save, and draws the item list, timer and score. The
 * choice comes from a saved list, a random draw, or a fixed block when cheating. Hover and click
 * handlers swap button sprites and turn the clicked object into a numeric code. A found item runs
 * a grow phase, then a shrink-and-spin phase, and then hands off to the points animation. The
 * methods share three per-item arrays: the sought flags, the found flags, and
 * nizIndexaDaLiSeTraziDatiPredmet, which maps each list slot to an item index and must be filled
 * before PostaviParametreZaPocetakAnimacije runs.
 */
using UnityEngine;
using UnityEngine.UI;
public partial class Level10 : MonoBehaviour
{
  /// <summary>
  /// Chooses the sought items in one of three ways: restored from the saved player progress, drawn
  /// at random with quotas, or taken as a contiguous block picked by cheatOnSwitch. Every branch
  /// then refreshes the time label, the score label and the item transforms.
  /// </summary>
  public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
	{
		bool daLiCheatON = cheatOn;
		int cheatONSwitch = cheatOnSwitch;

		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

		if (uzetiSnimljenePodatke)
		{
			// nizKojiPamtiIndexe is read right after this call as the saved item list. In this
			// branch score, time and the sought/found flags are not reset, so the player continues
			// from saved progress.
			UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);

			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
			{
				// Slot i shows the name of item nizKojiPamtiIndexe[i]. Its position comes from the
				// slot, while its horizontal scale comes from the item, so long names can be
				// squeezed per item.
				ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];
				ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i],TEXT_PREDMETA_KOORDINATA_Y[i],0f);
				ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]],1f,1f);
				nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
			}
		}
		else if (!daLiCheatON)
		{
			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica = 0;

			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

			int brojacPredmetaKojiSeTraze = 0;
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
			{
				// Marks every slot empty with a value no real item index (0 to
				// UKUPAN_BROJ_PREDMETA-1) can match, so the duplicate check below finds no match
				// in unfilled slots.
				nizKojiPamtiIndexe[i] = -100;
			}

			// Rejection sampling: each draw is either stored in the next slot or discarded. The
			// loop ends only when every slot is filled, so the quotas below (10 main-picture
			// items, 2 others) and the available items must be able to cover
			// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; otherwise it never ends.
			while (brojacPredmetaKojiSeTraze < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
			{
				// The int overload of Random.Range excludes the upper bound, so the draw is 0 to
				// UKUPAN_BROJ_PREDMETA-1.
				int brojZaGenerisatiZaLevelBezAlternativHierarchy = Random.Range(0,UKUPAN_BROJ_PREDMETA);
				// Starts true and is cleared when the draw already sits in a slot. True therefore
				// means the number is new.
				bool daLiPostojiVecOvajBroj=true;
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
				{
					if (nizKojiPamtiIndexe[i] == brojZaGenerisatiZaLevelBezAlternativHierarchy)
					{
						daLiPostojiVecOvajBroj = false;
					}
				}

				if (daLiPostojiVecOvajBroj)
				{
					// Indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI belong to
					// the main picture; the rest belong to the other location.
					if(brojZaGenerisatiZaLevelBezAlternativHierarchy < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
					{
						int brojPredmetaGlavneSlikeKoSuVecIzgenerisani = 0;
						for (int i = 0; i < brojacPredmetaKojiSeTraze; i++)
						{
							if(nizKojiPamtiIndexe[i]<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
							{
								brojPredmetaGlavneSlikeKoSuVecIzgenerisani++;
							}
						}

						// Caps the main-picture picks at 10. For example, once 10 are stored,
						// every further main-picture draw is dropped and the counter does not
						// advance, so only other-location items can fill the remaining slots.
						if(brojPredmetaGlavneSlikeKoSuVecIzgenerisani<10)
						{
							nizKojiPamtiIndexe[brojacPredmetaKojiSeTraze] = brojZaGenerisatiZaLevelBezAlternativHierarchy;
							brojacPredmetaKojiSeTraze++;
						}
					}
					else
					{
						int brojPredmetaSkrivene = 0;
						for (int i = 0; i < brojacPredmetaKojiSeTraze; i++)
						{
							if(nizKojiPamtiIndexe[i]>= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
							{
								brojPredmetaSkrivene++;
							}
						}
						// Caps the other-location picks at 2, in the same way as the main-picture
						// cap.
						if(brojPredmetaSkrivene<2)
						{
							nizKojiPamtiIndexe[brojacPredmetaKojiSeTraze] = brojZaGenerisatiZaLevelBezAlternativHierarchy;
							brojacPredmetaKojiSeTraze++;
						}
					}
				}
			}

			// Clears the flags for every item before marking the chosen ones, so nothing from a
			// previous round stays sought or found.
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
			{
				currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
				currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
			}

			// Sets the sought flag to 1 for each chosen index. The inner loop only finds the j
			// that equals nizKojiPamtiIndexe[i].
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
			{
				for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++)
				{
					if(j == nizKojiPamtiIndexe[i])
					{
						currentPlayerDaLiSeTraziDatiPredmet[j] = 1;
					}
				}
			}

			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
			{
				ispisPredmeta[i].text = imenaSvihPredmeta[nizKojiPamtiIndexe[i]];
				ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i],TEXT_PREDMETA_KOORDINATA_Y[i],0f);
				ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[nizKojiPamtiIndexe[i]],1f,1f);
				nizIndexaDaLiSeTraziDatiPredmet[i] = nizKojiPamtiIndexe[i];
			}
		}
		else
		{
			// The cheat branch resets score and time as the random branch does, but takes the
			// sought items as one contiguous block. With N = UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE
			// and switch s, the block is items s*N to s*N+N-1; for example, N=12 and s=2 gives
			// items 24 to 35. (s+1)*N must not exceed UKUPAN_BROJ_PREDMETA.
			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica = 0;

			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

			for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
			{
				currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
				currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
			}

			for (int i = cheatONSwitch*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatONSwitch+1)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
			{
				currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
			}

			int brojKojiSeTrazeDatihPredmeta = 0;
			// Fills the list slots in ascending item order. The second pass below builds the
			// slot-to-item map in the same order, so slot k and nizIndexaDaLiSeTraziDatiPredmet[k]
			// refer to the same item.
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
			{
				if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
				{
					ispisPredmeta[brojKojiSeTrazeDatihPredmeta].text = imenaSvihPredmeta[i];
					ispisPredmeta[brojKojiSeTrazeDatihPredmeta].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojKojiSeTrazeDatihPredmeta],TEXT_PREDMETA_KOORDINATA_Y[brojKojiSeTrazeDatihPredmeta],0f);
					ispisPredmeta[brojKojiSeTrazeDatihPredmeta].transform.localScale = new Vector3(scaleIspisaPredmeta[i],1f,1f);
					brojKojiSeTrazeDatihPredmeta++;
				}
			}
			brojKojiSeTrazeDatihPredmeta=0;
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
			{
				if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
				{
					nizIndexaDaLiSeTraziDatiPredmet[brojKojiSeTrazeDatihPredmeta] = i;
					brojKojiSeTrazeDatihPredmeta++;
				}
			}
		}

		// In relaxed mode the time label shows stringRELAXED instead of a countdown.
		if(currentPlayerTimedRelaxedMode==1)
		{
			textTime.text = stringRELAXED;
		}
		else
		{
			// Splits the remaining time into whole minutes and leftover seconds, each printed as
			// two digits. For example, 125 gives 2 and 5, printed as "02:05" after
			// stringTimeDveTacke. Values of 100 minutes or more make desetice2 two digits long.
			int celiDeoVremenaUSekundama = currentPlayerPreostaloVreme/60;
			int ostatakPrilikomDelenjaVremenaSa60 = currentPlayerPreostaloVreme % 60;
			int jedinice = ostatakPrilikomDelenjaVremenaSa60 % 10;
			int desetice = ostatakPrilikomDelenjaVremenaSa60 / 10;
			int jedinice2 = celiDeoVremenaUSekundama % 10;
			int desetice2 = celiDeoVremenaUSekundama / 10;

			textTime.text = stringTimeDveTacke+System.Convert.ToString(desetice2)+System.Convert.ToString(jedinice2)+ ":" +System.Convert.ToString(desetice)+System.Convert.ToString(jedinice);
		}
		// Shows 0 after a reset branch and the saved score after a restore.
		textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
		LokalizujPrikazTextScore(currentPlayerBrojPoena);

		//Dodatak za animaciju:
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Undoes any found-item animation by restoring the base zoom scale and zero rotation.
			// Every item uses vrednostZumiranja here, including those outside the main picture.
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
			predmeti[i].transform.localEulerAngles = new Vector3(0f, 0f, 0f);
		}

	}
    /// <summary>
    /// Restarts the level with the cheat block chosen by cheatOnSwitch. It also hides every score
    /// popup, clears the found flags, and sets the visibility of items and cheat circles depending
    /// on whether the main picture is showing.
    /// </summary>
    public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch, bool daLiSmoUOsnovnojSlici)
	{
		int cheatONSwitch = cheatOnSwitch;
		bool daLiSmoUOsnovnojSliciRMB = daLiSmoUOsnovnojSlici;

		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

		textScore.fontSize = 40;
		textTime.fontSize = 40;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
			prikazPoena[i].SetActive(false);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
			prikazPoenaSkrivenaLokacija[i].SetActive(false);
		}
		// This loop and the next do the same work over 0–2249 and 2250–2999. Both star popup
		// arrays must hold at least 3000 entries.
		for (int i = 0; i < 2250; i++)
		{
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
			prikazZvezdicaPoen[i].SetActive(false);
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
			prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
		}
		for (int i = 2250; i < 3000; i++)
		{
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
			prikazZvezdicaPoen[i].SetActive(false);
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
			prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
		}

		currentPlayerBrojPoena = 0;
		currentPlayerOsvojenBrojZvezdica = 0;
		brojZvezdica = 0;

		currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
			currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
		}

		for (int i = cheatONSwitch*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatONSwitch+1)*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
		{
			currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
		}

		int brojKojiSeTrazeDatihPredmeta = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			{
				ispisPredmeta[brojKojiSeTrazeDatihPredmeta].text = imenaSvihPredmeta[i];
				ispisPredmeta[brojKojiSeTrazeDatihPredmeta].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojKojiSeTrazeDatihPredmeta],TEXT_PREDMETA_KOORDINATA_Y[brojKojiSeTrazeDatihPredmeta],0f);
				ispisPredmeta[brojKojiSeTrazeDatihPredmeta].transform.localScale = new Vector3(scaleIspisaPredmeta[i],1f,1f);
				// Restores opaque white text, undoing the red or transparent color that
				// PostaviParametreZaPocetakAnimacije gives a found item.
				ispisPredmeta[brojKojiSeTrazeDatihPredmeta].color = new Color(1f, 1f, 1f, 1f);
				brojKojiSeTrazeDatihPredmeta++;
			}
		}
		brojKojiSeTrazeDatihPredmeta=0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			{
				nizIndexaDaLiSeTraziDatiPredmet[brojKojiSeTrazeDatihPredmeta] = i;
				brojKojiSeTrazeDatihPredmeta++;
			}
		}

		if(currentPlayerTimedRelaxedMode==1)
		{
			textTime.text = stringRELAXED;
		}
		else
		{
			int celiDeoVremenaUSekundama = currentPlayerPreostaloVreme/60;
			int ostatakPrilikomDelenjaVremenaSa60 = currentPlayerPreostaloVreme % 60;
			int jedinice = ostatakPrilikomDelenjaVremenaSa60 % 10;
			int desetice = ostatakPrilikomDelenjaVremenaSa60 / 10;
			int jedinice2 = celiDeoVremenaUSekundama % 10;
			int desetice2 = celiDeoVremenaUSekundama / 10;

			textTime.text = stringTimeDveTacke+System.Convert.ToString(desetice2)+System.Convert.ToString(jedinice2)+ ":" +System.Convert.ToString(desetice)+System.Convert.ToString(jedinice);
		}
		textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
		LokalizujPrikazTextScore(currentPlayerBrojPoena);

		//Dodatak za animaciju:
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
			predmeti[i].transform.localEulerAngles = new Vector3(0f, 0f, 0f);
			// The found flags were all cleared above, so in this method every main-picture item
			// ends up active.
			if(currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				predmeti[i].SetActive(true);
			}
			else
			{
				predmeti[i].SetActive(false);
			}
		}
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
			predmeti[i].transform.localEulerAngles = new Vector3(0f, 0f, 0f);
			
			// Items outside the main picture are shown only when the main picture is not showing;
			// otherwise they are always hidden.
			if(!daLiSmoUOsnovnojSliciRMB)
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

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			// A cheat circle marks each sought item that is not yet found. Right after the reset
			// this is exactly the cheat block.
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				krugZaVaranje[i].SetActive(true);
			}
			else
			{
				krugZaVaranje[i].SetActive(false);
			}
		}
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if(!daLiSmoUOsnovnojSliciRMB)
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

		// The portal cheat circle is switched on only for cheatOnSwitch values of 3 or more.
		if(cheatONSwitch>=3)
		{
			krugZaVaranjePortaSkrivenePozadine.SetActive(true);
		}
		else
		{
			krugZaVaranjePortaSkrivenePozadine.SetActive(false);
		}
	}
	/// <summary>
	/// Only ever switches the portal cheat circle off: once cheating is on and no sought item
	/// outside the main picture is still unfound. It does nothing when cheatOn is false.
	/// </summary>
	public void IskljuciKrugZaVaranjeSkrivenePozadineAkoSuNadjeniSviPredmetiUNjoj(bool cheatOn)
	{
		bool daLiCheatON = cheatOn;

		if(daLiCheatON)
		{
			bool daLiPostojeNenadjeniPredmetiUSkrivenojSlici = false;
			for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
			{
				if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
				{
					daLiPostojeNenadjeniPredmetiUSkrivenojSlici = true;
				}
			}
			if(!daLiPostojeNenadjeniPredmetiUSkrivenojSlici)
			{
				krugZaVaranjePortaSkrivenePozadine.SetActive(false);
			}
		}
	}
	public bool MouseOver(GameObject pogodjeniObjekat)
	{
		// Base index into mustraZoomIn: 0 when zoom is off, 2 when it is on. The hovered variant
		// is base+1, so the array needs at least four sprites.
		int indikatorZaZoomInCheatON = 0;
		if(zumiranjeUkljuceno)
		{
			indikatorZaZoomInCheatON = 2;
		}

		bool daLiJeMisPreklopio = false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			// Only sought, unfound main-picture items count as a hit. The loop does not stop at a
			// match because only the boolean is needed.
			if(predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				daLiJeMisPreklopio = true;
			}
		}

		//Posle se dodaje novi uslov za dugme - PORTAL DO SKRIVENE POZADINE
		if(PostojiSkriveniPredmetUSkrivenojPozadini() && portDoSkrivenePozadine == pogodjeniObjekat)
		{
			// Runs only when PostojiSkriveniPredmetUSkrivenojPozadini() is true. The star
			// animation is started again on every hover call over the portal.
			AktivirajAnimiranjeZvezdicaSkrivenePozadine();
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indikatorZaZoomInCheatON].GetComponent<SpriteRenderer>().sprite;
			daLiJeMisPreklopio = true;
		}

		// Each button branch gives the hovered button sprite index 1 (zoom: base+1) and resets the
		// other buttons to index 0 (zoom: base).
		if(backToMainMenu == pogodjeniObjekat)
		{
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indikatorZaZoomInCheatON].GetComponent<SpriteRenderer>().sprite;
			daLiJeMisPreklopio = true;
		}

		if(zoomIn == pogodjeniObjekat)
		{
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indikatorZaZoomInCheatON+1].GetComponent<SpriteRenderer>().sprite;
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			daLiJeMisPreklopio = true;
		}

		if(hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji())
		{
			// The hint sprite changes, and a hit is reported, only when the hint is fully charged.
			// While it charges, the other buttons are still reset but the hint sprite is left as
			// it is.
			if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
			{
				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
				daLiJeMisPreklopio = true;
			}
			portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indikatorZaZoomInCheatON].GetComponent<SpriteRenderer>().sprite;
		}

		return daLiJeMisPreklopio;
  	}
	/// <summary>
	/// Puts all four buttons back to their unhovered sprites, keeping the zoom sprite matched to
	/// the current zoom state.
	/// </summary>
	public void MouseNotOver()
	{
		int indikatorZaZoomInCheatON = 0;
		if(zumiranjeUkljuceno)
		{
			indikatorZaZoomInCheatON = 2;
		}

  		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indikatorZaZoomInCheatON].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
		portDoSkrivenePozadine.GetComponent<SpriteRenderer>().sprite = mustraPortDoSkrivenePozadine[0].GetComponent<SpriteRenderer>().sprite;
	}
	/// <summary>
	/// Hover check for the zoom button alone. Unlike MouseOver, it leaves the portal sprite
	/// untouched.
	/// </summary>
	public bool MouseOverZoomIn(GameObject pogodjeniObjekat)
	{
		int indikatorZaZoomInCheatON = 0;
		if(zumiranjeUkljuceno)
		{
			indikatorZaZoomInCheatON = 2;
		}

		bool daLiJeMisPreklopio = false;
		if(zoomIn == pogodjeniObjekat)
		{
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indikatorZaZoomInCheatON+1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			daLiJeMisPreklopio = true;
		}

		return daLiJeMisPreklopio;
  	}
	public void MouseNotOverZoomIn()
	{
		int indikatorZaZoomInCheatON = 0;
		if(zumiranjeUkljuceno)
		{
			indikatorZaZoomInCheatON = 2;
		}

  		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indikatorZaZoomInCheatON].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
	}
	/// <summary>
	/// Same as MouseOverZoomIn but for the other location's zoom button and its own zoom state. It
	/// shares the mustraZoomIn sprites.
	/// </summary>
	public bool MouseOverZoomInSkrivenaLokacija(GameObject pogodjeniObjekat)
	{
		int indikatorZaZoomInCheatON = 0;
		if(zumiranjeUkljucenoSkrivenaLokacija)
		{
			indikatorZaZoomInCheatON = 2;
		}

		bool daLiJeMisPreklopio = false;
		if(zoomInSkrivenaLokacija == pogodjeniObjekat)
		{
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indikatorZaZoomInCheatON+1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			daLiJeMisPreklopio = true;
		}

		return daLiJeMisPreklopio;
  	}
	public void MouseNotOverZoomInSkrivenaLokacija()
	{
		int indikatorZaZoomInCheatON = 0;
		if(zumiranjeUkljucenoSkrivenaLokacija)
		{
			indikatorZaZoomInCheatON = 2;
		}

  		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indikatorZaZoomInCheatON].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
	}
	/// <summary>
	/// Returns -10 for no button, 101 for hint (only if the room has one), 109 for back, 102 for
	/// zoom, the item index for a sought, unfound main-picture item, or UKUPAN_BROJ_NIVOA for the
	/// portal. Later checks override earlier ones, so the portal wins. The portal code does not
	/// depend on PostojiSkriveniPredmetUSkrivenojPozadini.
	/// </summary>
	public int PritisnutoDugme(GameObject pogodjeniObjekat)
	{
		int indikatorPritisnutogDugmeta = -10;
		if(hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji())
		{
			indikatorPritisnutogDugmeta=101;
		}
		if(backToMainMenu == pogodjeniObjekat)
		{
			indikatorPritisnutogDugmeta=109;
		}
		if(zoomIn == pogodjeniObjekat)
		{
			indikatorPritisnutogDugmeta=102;
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			if(predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				indikatorPritisnutogDugmeta = i;
			}
		}

		if(portDoSkrivenePozadine == pogodjeniObjekat)
		{
			indikatorPritisnutogDugmeta=UKUPAN_BROJ_NIVOA;
		}

		return indikatorPritisnutogDugmeta;
	}

	//Animations method:
	public void PostaviParametreZaPocetakAnimacije(int i, bool cheatOn)
	{
		// i must appear in nizIndexaDaLiSeTraziDatiPredmet. Otherwise the slot stays -1 and
		// indexing ispisPredmeta with it throws IndexOutOfRangeException.
		bool daLiCheatON = cheatOn;
		int indikatorNizaDaLiSeTraziDatiPredmet = -1;

		currentPlayerDaLiJeNadjenDatiPredmet[i] = 1;
		for (int l = 0; l < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; l++)
		{
			if(nizIndexaDaLiSeTraziDatiPredmet[l] == i)
			{
				indikatorNizaDaLiSeTraziDatiPredmet = l;
			}
		}
		if(daLiCheatON)
		{
			// With cheating on, the found name turns red and stays visible, and its circle is
			// hidden. Otherwise alpha 0 makes the name invisible.
			ispisPredmeta[indikatorNizaDaLiSeTraziDatiPredmet].color = new Color(1f, 0f, 0f, 1f);
			krugZaVaranje[i].SetActive(false);
		}
		else
		{
			ispisPredmeta[indikatorNizaDaLiSeTraziDatiPredmet].color = new Color(0f, 0f, 0f, 0f);
		}
		// Starts phase 1 from time 0 at the base scale of the item's location.
		animiranjeNadjenogPredmeta = true;
		animacija1UToku[i] = true;
		timeOfAnimation1[i] = 0f;
		if(i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
		{
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
		}
		else
		{
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}
	}
	/// <summary>
	/// Advances every running animation by Time.deltaTime. Phase 1 grows the scale linearly from 1
	/// to 1+PROCENAT_UVECANJA_ANIMACIJA_1 times the zoom; with 0.5, halfway through gives 1.25
	/// times the zoom. Phase 2 shrinks from that size to 0 while spinning, then hides the item.
	/// </summary>
	public void AnimirajNadjenePredmete()
	{
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if(animacija1UToku[i] || animacija2UToku[i])
			{
				// Animating items get sorting order 100 so they draw above idle items, which use
				// their own index.
				predmeti[i].GetComponent<Renderer>().sortingOrder=100;
			}
			else
			{
				predmeti[i].GetComponent<Renderer>().sortingOrder=i;
			}
			if(animacija1UToku[i])
			{
				timeOfAnimation1[i]+=Time.deltaTime;
				if(timeOfAnimation1[i] > UKUPNO_VREME_ANIMIRANJA_1)
				{
					timeOfAnimation1[i]=0;
					animacija1UToku[i] =false;
					// Because phase 2 is flagged here, the phase-2 block below runs for this item
					// in the same call and overwrites the scale set just after.
					animacija2UToku[i] = true;
					timeOfAnimation2[i]=0;

					if(i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
					{
						float vrednostTemporary = 1f*vrednostZumiranja;
						predmeti[i].transform.localScale = new Vector3(vrednostTemporary, vrednostTemporary, 1f);
					}
					else
					{
						float vrednostTemporary = 1f*vrednostZumiranjaSkrivenaLokacija;
						predmeti[i].transform.localScale = new Vector3(vrednostTemporary, vrednostTemporary, 1f);	
					}
				}
				else
				{
					if(i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
					{
						float scaleValue = (1f+PROCENAT_UVECANJA_ANIMACIJA_1*timeOfAnimation1[i]/UKUPNO_VREME_ANIMIRANJA_1)*vrednostZumiranja;
						predmeti[i].transform.localScale = new Vector3(scaleValue, scaleValue, 1f);
					}
					else
					{
						float scaleValue = (1f+PROCENAT_UVECANJA_ANIMACIJA_1*timeOfAnimation1[i]/UKUPNO_VREME_ANIMIRANJA_1)*vrednostZumiranjaSkrivenaLokacija;
						predmeti[i].transform.localScale = new Vector3(scaleValue, scaleValue, 1f);
					}
				}
			}
			if(animacija2UToku[i])
			{
				timeOfAnimation2[i]+=Time.deltaTime;
				if(timeOfAnimation2[i] > UKUPNO_VREME_ANIMIRANJA_2)
				{
					timeOfAnimation2[i]=0;
					animacija2UToku[i] =false;
					timeOfAnimation1[i]=0;
					predmeti[i].SetActive(false);
					if(i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
					{
						predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
					}
					else
					{
						predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
					}
					// Hands the item, now hidden and back at base scale, to the points animation.
					PostaviParametreZaPocetakAnimacijePoena(i);
				}
				else
				{
					if(i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
					{
						float scaleValue;
						float temporaryScaleValue = (1f+PROCENAT_UVECANJA_ANIMACIJA_1)*vrednostZumiranja;
						// Linear shrink to zero. For example, with timeOfAnimation2 at half of
						// UKUPNO_VREME_ANIMIRANJA_2, the scale is half of
						// (1+PROCENAT_UVECANJA_ANIMACIJA_1) times the zoom.
						scaleValue = temporaryScaleValue - temporaryScaleValue*timeOfAnimation2[i]/UKUPNO_VREME_ANIMIRANJA_2;
						predmeti[i].transform.localScale = new Vector3(scaleValue, scaleValue, 1f);
						// Spins at 1500 degrees per second; after 0.2 seconds the angle is 300.
						float srotationValue = timeOfAnimation2[i]*1500f;
						predmeti[i].transform.localEulerAngles = new Vector3(0f, 0f, srotationValue);
					}
					else
					{
						float scaleValue;
						float temporaryScaleValue = (1f+PROCENAT_UVECANJA_ANIMACIJA_1)*vrednostZumiranjaSkrivenaLokacija;
						scaleValue = temporaryScaleValue - temporaryScaleValue*timeOfAnimation2[i]/UKUPNO_VREME_ANIMIRANJA_2;
						predmeti[i].transform.localScale = new Vector3(scaleValue, scaleValue, 1f);
						float srotationValue = timeOfAnimation2[i]*1500f;
						predmeti[i].transform.localEulerAngles = new Vector3(0f, 0f, srotationValue);
					}
				}
			}
		}
		
		// Recomputed after every update: true exactly when any item is still in either phase.
		animiranjeNadjenogPredmeta=false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if(animacija1UToku[i])
			{
				animiranjeNadjenogPredmeta = true;
			}
			if(animacija2UToku[i])
			{
				animiranjeNadjenogPredmeta = true;
			}
		}
	}
}
