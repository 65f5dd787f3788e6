/*
 * Pans a second scene by mouse drag or toward a hinted item, resets zoom and every element to its
 * start position, and drives the leave-current-level dialog and the times-up button. Every visible
 * element has a twin shifted by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU on X and, for menu text and
 * points, by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE on Y, and each method here updates both copies
 * together. Panning keeps its state between calls in the mouse, delta, centre and aktuelnaPozicija
 * fields. The two dialog fades share timeOfAnimationLeaveCurrentLevel, so
 * SetTimeOfAnimationLeaveCurrentLevelToZero must run before each fade starts.
 */
using UnityEngine;
using UnityEngine.UI; //use for UI Element, like Text, Button,...

public partial class Level07 : MonoBehaviour 
{

	/// <summary>
	/// Each call turns the mouse movement since the previous call into deltaMousePosX/Y, or
	/// replaces it with a hint-driven step. It clamps the result and moves skrivenaPozadina plus
	/// the items from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI to UKUPAN_BROJ_PREDMETA
	/// by that amount. It relies on Input's per-frame button states and Time.deltaTime.
	/// </summary>
	public void PomeriElementeZbogZumiranjaSkrivenaLokacija()
	{
		// On the press frame old and new are set to the same point, so a drag starts with zero
		// delta instead of jumping from wherever the cursor was last sampled.
		if(Input.GetMouseButtonDown(0))	//only when click left button
		{
			Vector3 temp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = temp.x;
			mousePosY = temp.y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		// Release also collapses old onto new, so the movement during the release frame is not
		// applied.
		if(Input.GetMouseButtonUp(0))	//only when release left button
		{
			Vector3 temp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = temp.x;
			mousePosY = temp.y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		// While the button is held, the previous sample moves into old before resampling, so the
		// difference is one frame's world-space movement. Example: X read as 100 then 104 gives
		// deltaMousePosX = 4. On the press frame this branch also runs, but old and new are
		// already equal, so the delta stays 0.
		if(Input.GetMouseButton(0))
		{
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			
			Vector3 temp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = temp.x;
			mousePosY = temp.y;
		}
		else		//Ovo je mozda rjesenje za slucaj kada nestane frejm rejt i ponovo se pojavi
		{
			// When the button is not held, old equals new and the delta is zero, so moving the
			// cursor without pressing pans nothing.
			Vector3 temp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = temp.x;
			mousePosY = temp.y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		/*
			Sada cu da racunam deltu pomeranja misa
			Ovo mi treba da bih mogao da pomeram pozadinu i predmete blago levo-desno i gore-dole i tako malo bolje da zavaram igraca
			Nakon toga sve ostalo pomeram za tu istu deltu, a pozadina i predmeti se kreu na vise razlicitih mnesta u odnosu na ostale elemente
		*/
		
		if(Mathf.Abs(mousePosX) <= 512f && Mathf.Abs(mousePosY) <= 384f)
		{
			// The raw delta is used only while the cursor is inside the box |x| <= 512, |y| <= 384
			// around the origin.
			deltaMousePosX = mousePosX - oldMousePosX;
			deltaMousePosY = mousePosY - oldMousePosY;
		}
		else 
		{
			// Outside that box old is snapped to new, so both deltas below come out 0 and a drag
			// stops panning once the cursor leaves the box.
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			deltaMousePosX = mousePosX - oldMousePosX;
			deltaMousePosY = mousePosY - oldMousePosY;
		}
		
		// While hintUToku is set, the drag is thrown away and the scene is instead stepped so that
		// item redniBrojPredmetaNaKojiPokazujeHint moves toward the centre.
		if(hintUToku)
		{
			deltaMousePosX = 0;
			deltaMousePosY = 0;

			// The item may sit up to 362 from the origin on X and 234 on Y before the scene is
			// moved.
			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 362f;
			
			if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
			{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
			}
			else
			{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
			}
			
			//x + dX > 512, stavljam ovako da bih bio siguran nece li negde proci
			float trenutnoRastojanjeOdCentraEkranaDoObjektaNaKonkretnojXOsi = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
			// The delta is zero here, so these distances are just the absolute X and Y positions
			// of the hinted item.
			float trenutnoRastojanjeOdCentraEkranaDoObjektaNaKonkretnojYOsi = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
			
			// If the item is too far out on X, the scene steps toward it. A positive X uses -1000
			// units per second; at 60 fps that is about -16.7 per call. A negative X uses
			// MAX_POMERAJ_JURENJA_HINTA per second. This repeats on every call until the item is
			// within 362.
			if(trenutnoRastojanjeOdCentraEkranaDoObjektaNaKonkretnojXOsi > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
			{
				if(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
				{
					deltaMousePosX = -1000 * Time.deltaTime;
				}
				else
				{
					deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
				}
			}
			
			// Same steering on Y against the 234 limit, with -1000 per second for positive Y and
			// MAX_POMERAJ_JURENJA_HINTA per second otherwise.
			if(trenutnoRastojanjeOdCentraEkranaDoObjektaNaKonkretnojYOsi > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
			{
				if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
				{
					deltaMousePosY = -1000 * Time.deltaTime;
				}
				else
				{
					deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
				}
			}
		}
		
		//Ovo treba da bih znao da ne idem preko poluvisine kamere, odnosno da ne ide gore-desno od centra kamere
		if(skrivenaPozadinaCentarXOsa + deltaMousePosX > 512f)
		{
			// The delta is trimmed so the background centre never passes +512 on X. Example:
			// centre 500 with delta 20 gives delta 12, and the centre lands exactly on 512. The
			// clamp also applies to hint steps, so steering toward the item stops at the edge.
			deltaMousePosX = 512f - skrivenaPozadinaCentarXOsa;
		}
		//Ovo treba da bih znao da ne idem preko poluvisine kamere, odnosno da ne ide gore-lijevo od centra kamere
		if(skrivenaPozadinaCentarXOsa + deltaMousePosX < -512f)
		{
			// Mirror clamp at -512 on X: centre -505 with delta -10 becomes delta -7.
			deltaMousePosX = -512f - skrivenaPozadinaCentarXOsa;
		}
		//Ovo treba da bih znao da ne idem preko poluvisine kamere, odnosno da ne ide gore-lijevo od centra kamere
		if(skrivenaPozadinaCentarYOsa + deltaMousePosY > 384f)
		{
			// Centre Y is held at or below +384.
			deltaMousePosY = 384f - skrivenaPozadinaCentarYOsa;
		}

		//Ovo treba da bih znao da ne idem preko poluvisine kamere, odnosno da ne ide dole ili lijevo od centra kamere
		if(skrivenaPozadinaCentarYOsa + deltaMousePosY < -384f)
		{
			// Centre Y is held at or above -384.
			deltaMousePosY = -384f - skrivenaPozadinaCentarYOsa;
		}

		// The centre is updated only after clamping, so it receives the same delta as the items
		// and the two stay aligned.
		skrivenaPozadinaCentarXOsa += deltaMousePosX;
		skrivenaPozadinaCentarYOsa += deltaMousePosY;

		// Only the items at or above UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI move; the
		// lower indices belong to the main picture and are left in place. Each moved item's points
		// position shifts by the same delta.
		for(int iterator = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; iterator < UKUPAN_BROJ_PREDMETA; iterator++)
		{
			aktuelnaPozicijaXPredmeta[iterator] += deltaMousePosX;
			aktuelnaPozicijaYPredmeta[iterator] += deltaMousePosY;
			aktuelnaPozicijaXPoen[iterator] += deltaMousePosX;
			aktuelnaPozicijaYPoen[iterator] += deltaMousePosY;
		}

		// Stored centre and item positions are relative to the second scene;
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU is added only when writing transforms, so the
		// stored values stay within the ±512 / ±384 range used above.
		skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
															   skrivenaPozadinaCentarYOsa, 
															   1f);

		for(int iterator = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; iterator < UKUPAN_BROJ_PREDMETA; iterator++)
		{
			predmeti[iterator].transform.localPosition = new Vector3( aktuelnaPozicijaXPredmeta[iterator] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
																	  aktuelnaPozicijaYPredmeta[iterator], 
																	  0f);
			// krugZaVaranje follows its item's position exactly.
			krugZaVaranje[iterator].transform.localPosition = new Vector3( aktuelnaPozicijaXPredmeta[iterator] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
																		   aktuelnaPozicijaYPredmeta[iterator], 
																		   0f);

			// prikazPoena is written from the stored points position with no offset.
			prikazPoena[iterator].transform.localPosition = new Vector3( aktuelnaPozicijaXPoen[iterator], 
																		 aktuelnaPozicijaYPoen[iterator], 
																		 0f);

			// The second-scene points copy gets the X offset and is lowered by
			// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
			prikazPoenaSkrivenaLokacija[iterator].transform.localPosition = new Vector3( aktuelnaPozicijaXPoen[iterator] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
																						 aktuelnaPozicijaYPoen[iterator] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 
																						 0f);
		}
		
	}

	/// <summary>
	/// Sets both zoom factors back to 1 and clears both zoom flags, then runs four helper calls.
	/// After that it rewrites the position and scale of every element from the constant coordinate
	/// tables, and finally calls UgasiSkrivenuKameru. Background centres go to 0, so the next pan
	/// starts from an unshifted scene.
	/// </summary>
	public void IskljuciZumiranje()
	{
		vrednostZumiranja = 1;
		vrednostZumiranjaSkrivenaLokacija = 1;
		zumiranjeUkljuceno = false;
		zumiranjeUkljucenoSkrivenaLokacija = false;

		// Both indices are 0, so both zoom buttons get the first sprite from mustraZoomIn.
		int tmp = 0;
		int tmpSkrivenaLokacija = 0;
		
		// These run before the transform writes below, so each transform written later in this
		// method holds the constant value, not whatever these helpers may set.
		InicijalizujPromenljiveZaAnimaciju();
		InicijalizujPromenljiveZaPoene();
		PreuzmiPocetnePozicijePredmeta();
		PostaviSkaliranjeIspisaPredmeta();

		pozadinaCentarXOsa = 0;
		pozadinaCentarYOsa = 0;

		skrivenaPozadinaCentarXOsa = 0;
		skrivenaPozadinaCentarYOsa = 0;

		// With vrednostZumiranja at 1, the background is back at the origin and at scale 1.
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1f);
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

		skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
															   skrivenaPozadinaCentarYOsa, 
															   1f);
		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[tmp].GetComponent<SpriteRenderer>().sprite;
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[tmpSkrivenaLokacija].GetComponent<SpriteRenderer>().sprite;

		// Main-picture items go to PREDMET_KOORDINATA unchanged, scaled by vrednostZumiranja.
		for(int iterator = 0; iterator < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; iterator++)
		{
			predmeti[iterator].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[iterator], PREDMET_KOORDINATA_Y[iterator], 1f);
			predmeti[iterator].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
		}

		// Second-scene items get the X offset and are scaled by vrednostZumiranjaSkrivenaLokacija;
		// both factors are 1 here.
		for(int iterator = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; iterator < UKUPAN_BROJ_PREDMETA; iterator++)
		{
			predmeti[iterator].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[iterator] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[iterator], 1f);
			predmeti[iterator].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}

		// portDoSkrivenePozadine and its krugZaVaranjePortaSkrivenePozadine share the same
		// constant position and scale.
		portDoSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1f);
		portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1f);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

		for(int iterator = 0; iterator < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; iterator++)
		{
			krugZaVaranje[iterator].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[iterator], PREDMET_KOORDINATA_Y[iterator], 1f);
			krugZaVaranje[iterator].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
		}

		// Second-scene krugZaVaranje copies are scaled by vrednostZumiranja; since both factors
		// were just set to 1, this gives the same scale as their items.
		for(int iterator = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; iterator < UKUPAN_BROJ_PREDMETA; iterator++)
		{
			krugZaVaranje[iterator].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[iterator] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
																		  PREDMET_KOORDINATA_Y[iterator], 
																		  1f);
			krugZaVaranje[iterator].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
		}

		// Eight hint stars in each array are parked at fixed points, the second set also lowered
		// by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. Both arrays must hold at least 8 entries.
		for(int iterator = 0; iterator < 8; iterator++)
		{
			zvezdicaZaHint[iterator].transform.localPosition = new Vector3(-927f, -512, 1f);
			zvezdicaZaHint[iterator].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

			zvezdicaZaHintSkriveneLokacije[iterator].transform.localPosition = new Vector3(9073f, -512 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
			zvezdicaZaHintSkriveneLokacije[iterator].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}

		// Points displays for every item, main and second scene, return to POEN_KOORDINATA; the
		// second copy gets the same X and Y offsets used while panning.
		for(int iterator = 0; iterator < UKUPAN_BROJ_PREDMETA; iterator++)
		{
			prikazPoena[iterator].transform.localPosition = new Vector3( POEN_KOORDINATA_X[iterator], 
																		 POEN_KOORDINATA_Y[iterator], 
																		 1f);
			prikazPoena[iterator].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

			prikazPoenaSkrivenaLokacija[iterator].transform.localPosition = new Vector3( POEN_KOORDINATA_X[iterator] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
																						 POEN_KOORDINATA_Y[iterator] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 
																						 1f);
			prikazPoenaSkrivenaLokacija[iterator].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}

		// 3000 star-points objects per array are reset to the origin, or to the offset origin for
		// the second copy. Both arrays need at least 3000 entries, or the loop throws
		// IndexOutOfRangeException.
		for(int iterator = 0; iterator < 3000; iterator++)
		{
			prikazZvezdicaPoen[iterator].transform.localPosition = new Vector3(0f, 0f, 1f);
			prikazZvezdicaPoen[iterator].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

			prikazZvezdicaPoenSkrivenaLokacija[iterator].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
			prikazZvezdicaPoenSkrivenaLokacija[iterator].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}

		// UgasiSkrivenuKameru runs last, after every transform has been reset.
		UgasiSkrivenuKameru();
	}
	
	/// <summary>
	/// Either the main copy or the hidden-scene copy of a button counts as a hit, and both copies
	/// get the same sprite here. Index 1 of each mustra array is the hover look and 0 is the normal
	/// one. Returns true only when pogodjeniObjekat is one of the four buttons.
	/// </summary>
	public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat) 
	{
		bool dosaoDoOperacije = false;
		if(leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat)
		{
			// The hovered button gets index 1 and the other button gets index 0 in the same call.
			// Quickly sweeping between Yes and No therefore never leaves both highlighted.
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;	//ovo je stavljeno da bi se dobio idealni efekat kada ubrzano mrdas misem amo-tamo
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
			dosaoDoOperacije = true;
		}
		if(leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat)
		{
			// Mirror case for No: No is highlighted and Yes is returned to normal.
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;	//ovo je stavljeno da bi se dobio idealni efekat kada ubrzano mrdas misem amo-tamo
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
			dosaoDoOperacije = true;
		}
		// If neither button is hit, the method returns false and leaves every sprite as it was;
		// MouseNotOverLeaveCurrentLevel is what clears the highlight.
		return dosaoDoOperacije;
	}
	
	/// <summary>
	/// Puts all four Yes/No copies back on their index-0 sprite.
	/// </summary>
	public void MouseNotOverLeaveCurrentLevel()
	{
		leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Returns a SveOperacije value as an int, and NEMA_NISTA when pogodjeniObjekat is none of the four buttons.
	/// </summary>
	public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat)
	{
		// The result stays NEMA_NISTA unless one of the four copies matches; the main and hidden
		// copies of a button map to the same operation.
		int operacija = (int)SveOperacije.NEMA_NISTA;
		
		if(leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat)
		{
			operacija = (int)SveOperacije.LEAVE_CURRENT_LEVEL_YES;
		}
		
		if(leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat)
		{
			operacija = (int)SveOperacije.LEAVE_CURRENT_LEVEL_NO;
		}
		
		return operacija;
	}
	
	/// <summary>
	/// Both LevelFadeInLeaveCurrentLevel and LevelFadeOutLeaveCurrentLevel add to this timer. It
	/// must be zeroed before each fade, or the next fade starts part way through and may finish on
	/// its first call.
	/// </summary>
	public void SetTimeOfAnimationLeaveCurrentLevelToZero()
	{
		timeOfAnimationLeaveCurrentLevel = 0.0f;
	}
	
	/// <summary>
	/// Fades the dialog in over 0.25 s. The value is elapsed time / 0.25, capped at 1. Example:
	/// after 0.1 s the value is 0.4, renderers get (0.4, 0.4, 0.4, 0.4) and text colours are scaled
	/// by 0.4. It returns true on the first call where elapsed time passes 0.25; that call already
	/// draws at value 1, so the last frame is fully shown.
	/// </summary>
	public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool zavrseno = false;
		
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		float zavrsnaVrednost = timeOfAnimationLeaveCurrentLevel / 0.25f;
		if(zavrsnaVrednost > 1) 
		{
			zavrsnaVrednost = 1;
		}
		float zavrsnaAlfa = zavrsnaVrednost;
		
		if(timeOfAnimationLeaveCurrentLevel > 0.25f)
		{
			zavrseno = true;
		}
		
		// All six dialog renderers, main and second copy, share one grey level equal to their
		// alpha, ramping from (0,0,0,0) to (1,1,1,1).
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(zavrsnaVrednost, zavrsnaVrednost, zavrsnaVrednost, zavrsnaAlfa);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(zavrsnaVrednost, zavrsnaVrednost, zavrsnaVrednost, zavrsnaAlfa);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(zavrsnaVrednost, zavrsnaVrednost, zavrsnaVrednost, zavrsnaAlfa);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(zavrsnaVrednost, zavrsnaVrednost, zavrsnaVrednost, zavrsnaAlfa);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(zavrsnaVrednost, zavrsnaVrednost, zavrsnaVrednost, zavrsnaAlfa);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(zavrsnaVrednost, zavrsnaVrednost, zavrsnaVrednost, zavrsnaAlfa);

		float r, g, b, a;

		// Entry 0 uses the title colour and entries 1 to 9 use the body colour, each channel
		// scaled by the fade value; both text arrays need at least 10 entries.
		r = zavrsniColorNaslov.r * zavrsnaVrednost;
		g = zavrsniColorNaslov.g * zavrsnaVrednost;
		b = zavrsniColorNaslov.b * zavrsnaVrednost;
		a = zavrsniColorNaslov.a * zavrsnaAlfa;
		textUMeniju[0].color = new Color(r, g, b, a);
		textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);
		for(int iterator = 1; iterator < 10; iterator++)
		{
			r = zavrsniKolorText.r * zavrsnaVrednost;
			g = zavrsniKolorText.g * zavrsnaVrednost;
			b = zavrsniKolorText.b * zavrsnaVrednost;
			a = zavrsniKolorText.a * zavrsnaAlfa;
			textUMeniju[iterator].color = new Color(r, g, b, a);
			textUMenijuSkrivenaLokacija[iterator].color = new Color(r, g, b, a);
		}
		
		return zavrseno;
	}
	
	/// <summary>
	/// Mirror of the fade-in: the value is 1 - elapsed / 0.25, held at 0 once it would go negative.
	/// Example: after 0.1 s the value is 0.6. It returns true once elapsed passes 0.25, and that
	/// call draws at 0.
	/// </summary>
	public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool zavrseno = false;
		
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		float zavrsnaVrednost = 1 - timeOfAnimationLeaveCurrentLevel / 0.25f;
		if(zavrsnaVrednost < 0)
		{
			zavrsnaVrednost = 0;
		}
		float zavrsnaAlfa = zavrsnaVrednost;
		
		if(timeOfAnimationLeaveCurrentLevel > 0.25f)
		{
			zavrseno = true;
		}
		
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(zavrsnaVrednost, zavrsnaVrednost, zavrsnaVrednost, zavrsnaAlfa);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(zavrsnaVrednost, zavrsnaVrednost, zavrsnaVrednost, zavrsnaAlfa);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(zavrsnaVrednost, zavrsnaVrednost, zavrsnaVrednost, zavrsnaAlfa);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(zavrsnaVrednost, zavrsnaVrednost, zavrsnaVrednost, zavrsnaAlfa);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(zavrsnaVrednost, zavrsnaVrednost, zavrsnaVrednost, zavrsnaAlfa);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(zavrsnaVrednost, zavrsnaVrednost, zavrsnaVrednost, zavrsnaAlfa);
		
		float r, g, b, a;
		
		// Alpha here is scaled by zavrsnaVrednost directly, which equals zavrsnaAlfa, so the
		// result matches the fade-in pattern.
		r = zavrsniColorNaslov.r * zavrsnaVrednost;
		g = zavrsniColorNaslov.g * zavrsnaVrednost;
		b = zavrsniColorNaslov.b * zavrsnaVrednost;
		a = zavrsniColorNaslov.a * zavrsnaVrednost;
		textUMeniju[0].color = new Color(r, g, b, a);
		textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);
		for(int iterator = 1; iterator < 10; iterator++)
		{
			r = zavrsniKolorText.r * zavrsnaVrednost;
			g = zavrsniKolorText.g * zavrsnaVrednost;
			b = zavrsniKolorText.b * zavrsnaVrednost;
			a = zavrsniKolorText.a * zavrsnaVrednost;
			textUMeniju[iterator].color = new Color(r, g, b, a);
			textUMenijuSkrivenaLokacija[iterator].color = new Color(r, g, b, a);
		}
		
		return zavrseno;
	}
	
	/// <summary>
	/// Shows the dialog's eight objects and copies 10 strings into both text arrays. Entry 0 gets
	/// fontSizeNaslov and the rest get fontSizeText. stringoviZaLeaveCurrentLevel must hold at
	/// least 10 strings.
	/// </summary>
	public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
	{
		leaveCurrentLevelPozadina.SetActive(true);
		leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(true);
		leaveCurrentLevelYes.SetActive(true);
		leaveCurrentLevelYesSkrivenaLokacija.SetActive(true);
		leaveCurrentLevelNo.SetActive(true);
		leaveCurrentLevelNoSkrivenaLokacija.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		for(int iterator = 0; iterator < 10; iterator++)
		{
			textUMeniju[iterator].text = stringoviZaLeaveCurrentLevel[iterator];
			textUMenijuSkrivenaLokacija[iterator].text = stringoviZaLeaveCurrentLevel[iterator];
			if(iterator == 0)
			{
				textUMeniju[iterator].fontSize = fontSizeNaslov;
				textUMenijuSkrivenaLokacija[iterator].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[iterator].fontSize = fontSizeText;
				textUMenijuSkrivenaLokacija[iterator].fontSize = fontSizeText;
			}
		}

		// Only entries 0 to 2 get real rows (Y 150, 30 and
		// LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y); entries 3 to 9 of both arrays are
		// placed at the local origin.
		textUMeniju[0].transform.localPosition = new Vector3(0f, 150f, 1f);
		textUMeniju[1].transform.localPosition = new Vector3(0f, 30f, 1f);
		textUMeniju[2].transform.localPosition = new Vector3(0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1f);
		textUMeniju[3].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[4].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1f);

		textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);

		// The second-scene rows use the same Y values lowered by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, shifted by the X offset.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 150f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 30f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0f, 0f, 1f);
		
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0f, 0f, 1f);
	}

	/// <summary>
	/// Hides the same eight objects that AktivirajLeaveCurrentLevel shows; text contents and
	/// colours are left as they are.
	/// </summary>
	public void DeaktivirajLeaveCurrentLevel()
	{
		leaveCurrentLevelPozadina.SetActive(false);
		leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(false);
		leaveCurrentLevelYes.SetActive(false);
		leaveCurrentLevelYesSkrivenaLokacija.SetActive(false);
		leaveCurrentLevelNo.SetActive(false);
		leaveCurrentLevelNoSkrivenaLokacija.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
	}

	/// <summary>
	/// Sets every dialog renderer and all 10 text entries of both arrays to transparent black. This
	/// matches the state LevelFadeInLeaveCurrentLevel draws at zero elapsed time.
	/// </summary>
	public void ZatamniLeaveCurrentLevel()
	{
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		for(int iterator = 0; iterator < 10; iterator++)
		{
			textUMeniju[iterator].color = new Color(0, 0, 0, 0);
			textUMenijuSkrivenaLokacija[iterator].color = new Color(0, 0, 0, 0);
		}
	}
	
	/// <summary>
	/// Only the try-again button is checked here. Returns true when pogodjeniObjekat is either copy of it.
	/// </summary>
	public bool MouseOverTimesUp(GameObject pogodjeniObjekat) 
	{
		// Only the try-again button has a hover look, so there is no other button to reset here; a
		// miss returns false and changes nothing.
		bool dosaoDoOperacije = false;
		if(timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat)
		{
			timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;	//ovo je stavljeno da bi se dobio idealni efekat kada ubrzano mrdas misem amo-tamo
			timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
			dosaoDoOperacije = true;
		}
		return dosaoDoOperacije;
	}
	
	/// <summary>
	/// Returns both try-again copies to their index-0 sprite.
	/// </summary>
	public void MouseNotOverTimesUp()
	{
		timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
		timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Returns TIMES_UP_TRY_AGAIN for either copy of the try-again button, otherwise NEMA_NISTA.
	/// </summary>
	public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat)
	{
		int operacija = (int)SveOperacije.NEMA_NISTA;
		
		if(timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat)
		{
			operacija = (int)SveOperacije.TIMES_UP_TRY_AGAIN;
		}
		
		return operacija;
	}
	
	/// <summary>
	/// timeOfAnimationTimesUp is a separate timer from timeOfAnimationLeaveCurrentLevel, so
	/// resetting one leaves the other running.
	/// </summary>
	public void SetTimeOfAnimationTimesUpToZero()
	{
		timeOfAnimationTimesUp = 0.0f;
	}
}
