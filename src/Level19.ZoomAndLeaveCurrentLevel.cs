/*
 * Pans the hidden-location scene, either by mouse drag or by scrolling on its own toward a hinted
 * object. It also resets zoom and every object's position in both views, and drives the
 * leave-current-level confirmation dialog and the times-up try-again button. Most visual elements
 * exist twice: one copy for the main view and one for the hidden location, which is shifted by
 * POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU in x and usually by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE
 * in y. Every method updates both copies together so they stay in step. The dialog fades are
 * frame-driven: the caller zeroes the shared timer, then calls a fade method each frame until it
 * returns true. The hover methods report whether a dialog button was hit, leaving the reset of
 * highlights to the MouseNotOver methods.
 */
using UnityEngine;
using System;
using UnityEngine.UI;




public partial class Level19 : MonoBehaviour
{
	/// <summary>
	/// Works out a pan delta each call, from mouse movement or from the hint auto-scroll. It then
	/// clamps the delta so the hidden background's centre stays within ±512 by ±384, and moves the
	/// hidden background and every hidden-location object (indices
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA) by that same
	/// delta.
	/// </summary>
	public void PomeriElementeZbogZumiranjaSkrivenaLokacija()
	{
		// On the press frame, old and current positions are made equal, so a drag starts with zero
		// delta instead of jumping from wherever the pointer was last recorded.
		if(Input.GetMouseButtonDown(0)) // klik
		{
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
		// On release, old and current are also made equal, so letting go of the button never
		// produces a final pan.
		if(Input.GetMouseButtonUp(0)) // pusteno dugme misa
		{
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
		
		// While the button is held, the previous frame's position becomes the old one before the
		// new one is read, so the delta is the world-space distance moved since the last call.
		if(Input.GetMouseButton(0)) // drzi se misevo dugme
		{
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
		}
		else
		{
			// With no button held, old equals current, so hovering alone never pans.
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
		
		// Only a pointer inside the 1024 by 768 area centred on the origin may pan. For example, a
		// pointer at x = 600 fails the check, old is set equal to current, and both deltas become
		// 0.
		if(Mathf.Abs(mousePosX) <= 512f && Mathf.Abs(mousePosY) <= 384f) // u odnosu na game area, center(0,0)
		{
			deltaMousePosX = mousePosX - oldMousePosX;
			deltaMousePosY = mousePosY - oldMousePosY;
		}
		else
		{
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			
			deltaMousePosX = mousePosX - oldMousePosX;
			deltaMousePosY = mousePosY - oldMousePosY;
		}
		
		
		
		// ovaj deo koda automatski pomera celu sliku ka predmetu na koji pokazuje hint
		if(hintUToku == true)
		{
			// In hint mode the mouse delta is thrown away, so only the auto-scroll below can move
			// the scene.
			deltaMousePosX = 0f;
			deltaMousePosY = 0f;
			
			
			
			// The hinted object may sit up to 512 − 150 = 362 units from the centre in x before
			// scrolling starts.
			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 512f - 150f;
			
			
			// po defaultu, hocemo da objekat ostane na binokularu, ali ako objekat nije na binokularu, moramo shiftovati x koordinatu kako se ne bi objekat sakrio servisnim dugmicima
			if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
			{
				// The y limit is 384 − 150 = 234 units.
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 384f - 150f;
			}
			else
			{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 384f - 150f;
			}
			
			
			// The delta is 0 at this point, so these distances are just the absolute current
			// coordinates of the hinted object.
			float rastojanjeObjektaOdCentraEkranaUXOsi = Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
			float rastojanjeObjektaOdCentraEkranaUYOsi = Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
			
			// When the object is past the limit, the scene scrolls toward it at a fixed speed
			// scaled by frame time. For example, an object at x = 400 with deltaTime 0.02 gives a
			// delta of −20, moving it to 380 this frame, and scrolling repeats on later frames
			// until it is within 362.
			if(rastojanjeObjektaOdCentraEkranaUXOsi > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
			{
				
				float koordinataObjektaNaKojiPokazujeHintUXOsi = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
				
				if(koordinataObjektaNaKojiPokazujeHintUXOsi > 0)
				{
					// An object right of centre moves left at 1000 units per second. An object
					// left of centre moves right at MAX_POMERAJ_JURENJA_HINTA per second.
					deltaMousePosX = -1000f * Time.deltaTime;
				}			
				else
				{
					deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
				}
				
				
			}
			// Same scroll rule for y, using the 234-unit limit: an object above centre moves down
			// at 1000 units per second, one below moves up at MAX_POMERAJ_JURENJA_HINTA.
			if(rastojanjeObjektaOdCentraEkranaUYOsi > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
			{
				
				// The sign of the y coordinate alone picks the scroll direction, so an object
				// exactly at y = 0 counts as below centre.
				float koordinataObjektaNaKojiPokazujeHintUYOsi = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];

				if(koordinataObjektaNaKojiPokazujeHintUYOsi > 0)
				{
					deltaMousePosY = -1000f * Time.deltaTime;
				}			
				else
				{
					deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
				}
				
				
			}
			
		}
		
		
		
		// sada sacuvaj vrednosti gde ce se nalaziti centar pozadine i predmeti
		
		if(skrivenaPozadinaCentarXOsa + deltaMousePosX > (512))
		{
			// The delta is shortened so the centre lands exactly on the edge. For example, a
			// centre of 500 with a delta of 20 gives a delta of 12 and a centre of 512. Objects
			// later receive this clamped delta, so they stop together with the background.
			deltaMousePosX = (512) - skrivenaPozadinaCentarXOsa;
		}
		// Left edge: a centre of −505 with a delta of −10 becomes a delta of −7.
		if(skrivenaPozadinaCentarXOsa + deltaMousePosX < (-512))
		{
			deltaMousePosX = (-512) - skrivenaPozadinaCentarXOsa;
		}
		// Top edge, clamped the same way at 384.
		if(skrivenaPozadinaCentarYOsa + deltaMousePosY > (384))
		{
			deltaMousePosY = (384) - skrivenaPozadinaCentarYOsa;
		}
		// Bottom edge, clamped the same way at −384.
		if(skrivenaPozadinaCentarYOsa + deltaMousePosY < (-384))
		{
			deltaMousePosY = (-384) - skrivenaPozadinaCentarYOsa;
		}
		
		// The stored centre leaves out the camera x offset; the offset is added only when the
		// transform is written.
		skrivenaPozadinaCentarXOsa += deltaMousePosX;
		skrivenaPozadinaCentarYOsa += deltaMousePosY;
		
		// Only hidden-location objects and their point labels are moved. Main-picture items below
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI keep their positions.
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA;i++)
		{
			aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
			aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;
			
			aktuelnaPozicijaXPoen[i] += deltaMousePosX;
			aktuelnaPozicijaYPoen[i] += deltaMousePosY;
		}
		
		
		
		// The background is drawn at z = 1, behind the objects, which are placed at z = 0 below.
		skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa , 1);
		
		
		
		// Transforms are rebuilt from the stored positions every call rather than moved
		// incrementally, so the stored arrays are the source of truth.
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA;i++)
		{
			// dodato + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU da se render do predmeta i obelezja koja su pronadjena
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
			// Each cheat circle is placed exactly on its object.
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
			
			// The main-view point label gets no camera offset, while its hidden-location copy
			// below also gets the x offset and is shifted down by
			// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
			
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
		}
	
		
		
	}
	
	//-------------------------------------------------------------
	public void IskljuciZumiranje()
	{
		// Turns zoom off for both views by setting both zoom values to 1. It then rebuilds every
		// object, label and star from its stored start coordinates and finally switches off the
		// hidden camera.
		vrednostZumiranja = 1;
		vrednostZumiranjaSkrivenaLokacija = 1;
		
		zumiranjeUkljuceno = false;
		zumiranjeUkljucenoSkrivenaLokacija = false;
		
		
		// promeni sliku lupe
		int nNo = 0;
		// Both indices are 0, so both magnifier icons get the first zoom-in sprite pattern.
		int nSkrivenaLokacija = 0;
		
		
		
		// inicijalizacija promenljivih za animacije
		InicijalizujPromenljiveZaAnimaciju();
		
		// The helper calls run before any transform is written below, so the loops see whatever
		// those helpers set up.
		InicijalizujPromenljiveZaPoene();
		
		
		PreuzmiPocetnePozicijePredmeta();
		PostaviSkaliranjeIspisaPredmeta();
		
		
		
		// postavi reset scene
		
		pozadinaCentarXOsa = 0;
		// Both backgrounds return to the origin of their own view; the hidden one still keeps its
		// camera x offset.
		pozadinaCentarYOsa = 0;
		
		skrivenaPozadinaCentarXOsa = 0;
		skrivenaPozadinaCentarYOsa = 0;
		
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		
		skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa , 1);
		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		
		
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[nNo].GetComponent<SpriteRenderer>().sprite;
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[nSkrivenaLokacija].GetComponent<SpriteRenderer>().sprite;
		
		// Main-picture items go back to PREDMET_KOORDINATA at the main zoom. Hidden-location items
		// get the camera x offset and the hidden zoom.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++)
		{
			predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}
	
		
		
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA;i++)
		{
			predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}
		
		
		
		// The port to the hidden background and its cheat circle share the same fixed coordinates
		// and the main zoom.
		portDoSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1);
		portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		
		
		
		
		// obelezja i krugovi za varanje
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++)
		{
			krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}
			
		// The hidden-location cheat circles are scaled with the main zoom value, but both zoom
		// values are 1 here, so the result matches the hidden zoom.
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA;i++)
		{
			krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}
		
		
		
		
		// zvezdice za hint
		
		for(int i = 0; i < 8;i++)
		{
			// Each of the eight hint stars per view is moved to a fixed position; the hidden copy
			// is also shifted down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
			zvezdicaZaHint[i].transform.localPosition = new Vector3(-927f, -512, 1);
			zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			
			zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(9073f, -512f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
			zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}
		
		
		
		
		// poeni za prikaz
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA;i++)
		{
			// Every point label, main and hidden alike, goes back to POEN_KOORDINATA; the hidden
			// copy gets the same offsets that the pan method uses.
			prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}
			
		// zvezdica poen
		for(int i = 0; i < 3000;i++)
		{
			// All 3000 star-point objects per view go back to their view's origin, so both arrays
			// must hold at least 3000 entries.
			prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0, 0, 1);
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}
			
		
		
		
		// The hidden camera is turned off only after everything else has been reset.
		UgasiSkrivenuKameru();
	}
	
	//-------------------------------------------------------------
	
	
	
	// LeaveCurrentLevel ------------------------------------------------
	
	public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat)
	{
		// Hovering either copy of a button highlights both copies (pattern index 1) and sets the
		// other button's copies to normal (index 0), so the two views always show the same state.
		bool nPostoji = false;
		
		if((leaveCurrentLevelYes == pogodjeniObjekat) || (leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat))
		{
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
			
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
			
			nPostoji = true;
		}
		
		// When the hovered object is No, the No copies get the highlight and the Yes copies are
		// restored.
		if((leaveCurrentLevelNo == pogodjeniObjekat) || (leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat))
		{
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
			
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
			
			
			nPostoji = true;
		}
		
		// True if pogodjeniObjekat is any of the four dialog buttons. When it is false no sprite is changed,
		// and the caller has to call MouseNotOverLeaveCurrentLevel to clear a highlight.
		return nPostoji;
	}
	
	//-------------------------
	
	public void MouseNotOverLeaveCurrentLevel()
	{
		// Restores the normal sprite (index 0) on all four button copies, whichever one was
		// highlighted.
		leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
		
		leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
		
	}
	
	//-------------------------------------------------------------
	
	public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat)
	{
		// Returns 0 when pogodjeniObjekat is not a dialog button, 1 for Yes and 2 for No, from either view.
		int nYesIliNo = 0;
		
		// Either copy of Yes counts as Yes. The No check runs after this one, so it would win only
		// if one object were both buttons.
		if((leaveCurrentLevelYes == pogodjeniObjekat) || (leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat))
		{
			nYesIliNo = 1;
		}
		
		if((leaveCurrentLevelNo == pogodjeniObjekat) || (leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat))
		{
			nYesIliNo = 2;
		}
		
		return nYesIliNo;
	}
	
	//-------------------------------------------------------------
	
	public void SetTimeOfAnimationLeaveCurrentLevelToZero()
	{
		// Clears the timer shared by both leave-dialog fades. Call it before starting either fade,
		// or the fade begins partway through.
		timeOfAnimationLeaveCurrentLevel = 0.0f;
	}
	
	//-------------------------------------------------------------
	
	// vraca vrednost da li je FadeIn zavrsio sa radom
	public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool nRetVal = false;
		
		
		// The timer grows by the frame time on each call, so the fade takes 0.25 seconds however
		// many frames that is.
		timeOfAnimationLeaveCurrentLevel = timeOfAnimationLeaveCurrentLevel + Time.deltaTime;
		
		
		
		// The fade value rises linearly from 0 to 1. For example, after 0.1 s it is 0.4, and after
		// 0.3 s it is clamped to 1.
		float pomocnavrednostAlphaChannel = timeOfAnimationLeaveCurrentLevel/0.25f;
		
		if(pomocnavrednostAlphaChannel > 1)
		{
			pomocnavrednostAlphaChannel = 1;
		}
		
		
		float pomocnavrednostAlphaChannelTriDuzeChannela = pomocnavrednostAlphaChannel;
		
		
		
		float novivrednostAlphaChannel = pomocnavrednostAlphaChannel;
		float novivrednostAlphaChannelTriDuzeChannela = pomocnavrednostAlphaChannelTriDuzeChannela;
		
		
		// ovde proveri da je kraj animacije
		if(timeOfAnimationLeaveCurrentLevel > 0.25f)
		{
			// True appears only once the timer passes 0.25. By then the value is clamped to 1, so
			// the frame that reports completion draws everything fully opaque.
			nRetVal = true;
		}
		
		
		

		// ovde oboj pozadinu
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, novivrednostAlphaChannelTriDuzeChannela);
		
		
		// obojiti i skocnu pozadinu
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, novivrednostAlphaChannelTriDuzeChannela);
		
		
		// Both buttons use the fade value for grey level and alpha alike, so they go from
		// transparent black to opaque white.
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, novivrednostAlphaChannelTriDuzeChannela);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, novivrednostAlphaChannelTriDuzeChannela);
		
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, novivrednostAlphaChannelTriDuzeChannela);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, novivrednostAlphaChannelTriDuzeChannela);
		
		
		
		
		// There are ten text lines per view: index 0 is the title and uses zavrsniColorNaslov, the
		// rest use zavrsniKolorText. For example, a title colour of (1, 0.5, 0, 1) at fade 0.5
		// becomes (0.5, 0.25, 0, 0.5).
		for(int i = 0; i < 10;i++)
		{
				
			if(i == 0)
			{
				float novaVrednostRed = zavrsniColorNaslov.r * pomocnavrednostAlphaChannel;
				float novaVrednostGreen = zavrsniColorNaslov.g * pomocnavrednostAlphaChannel;
				float novaVrednostBlue = zavrsniColorNaslov.b * pomocnavrednostAlphaChannel;
				float novaVrednostAlfa = zavrsniColorNaslov.a * pomocnavrednostAlphaChannelTriDuzeChannela;
				
				
				textUMeniju[i].color = new Color(novaVrednostRed, novaVrednostGreen, novaVrednostBlue, novaVrednostAlfa);
				
				
				
				float novaVrednostRedSkrivenaLokacija = zavrsniColorNaslov.r * pomocnavrednostAlphaChannel;
				float novaVrednostGreenSkrivenaLokacija = zavrsniColorNaslov.g * pomocnavrednostAlphaChannel;
				float novaVrednostBlueSkrivenaLokacija = zavrsniColorNaslov.b * pomocnavrednostAlphaChannel;
				float novaVrednostAlfaSkrivenaLokacija = zavrsniColorNaslov.a * pomocnavrednostAlphaChannelTriDuzeChannela;
				
				
				textUMenijuSkrivenaLokacija[i].color = new Color(novaVrednostRedSkrivenaLokacija, novaVrednostGreenSkrivenaLokacija, novaVrednostBlueSkrivenaLokacija, novaVrednostAlfaSkrivenaLokacija);
				
			}
			else
			{
				// Non-title lines scale every channel of zavrsniKolorText by the same fade value.
				float novaVrednostRed = zavrsniKolorText.r * pomocnavrednostAlphaChannel;
				float novaVrednostGreen = zavrsniKolorText.g * pomocnavrednostAlphaChannel;
				float novaVrednostBlue = zavrsniKolorText.b * pomocnavrednostAlphaChannel;
				float novaVrednostAlfa = zavrsniKolorText.a * pomocnavrednostAlphaChannelTriDuzeChannela;
				
				
				textUMeniju[i].color = new Color(novaVrednostRed, novaVrednostGreen, novaVrednostBlue, novaVrednostAlfa);
				
				
				
				float novaVrednostRedSkrivenaLokacija = zavrsniKolorText.r * pomocnavrednostAlphaChannel;
				float novaVrednostGreenSkrivenaLokacija = zavrsniKolorText.g * pomocnavrednostAlphaChannel;
				float novaVrednostBlueSkrivenaLokacija = zavrsniKolorText.b * pomocnavrednostAlphaChannel;
				float novaVrednostAlfaSkrivenaLokacija = zavrsniKolorText.a * pomocnavrednostAlphaChannelTriDuzeChannela;
				
				
				textUMenijuSkrivenaLokacija[i].color = new Color(novaVrednostRedSkrivenaLokacija, novaVrednostGreenSkrivenaLokacija, novaVrednostBlueSkrivenaLokacija, novaVrednostAlfaSkrivenaLokacija);
			}
				
				
			
		}
		

		return nRetVal;
	}
	
	
	//-------------------------------------------------------------
	
	// vraca vrednost da li je FadeOut zavrsio sa radom
	public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool nRetVal = false;
		
		
		timeOfAnimationLeaveCurrentLevel = timeOfAnimationLeaveCurrentLevel + Time.deltaTime;
		
		
		
		// The value falls from 1 to 0 over 0.25 s. For example, at 0.1 s it is 0.6, and past 0.25
		// s it is clamped to 0.
		float pomocnavrednostAlphaChannel = 1.0f - (timeOfAnimationLeaveCurrentLevel/0.25f);
		
		if(pomocnavrednostAlphaChannel < 0)
		{
			pomocnavrednostAlphaChannel = 0;
		}
		
		
		float pomocnavrednostAlphaChannelTriDuzeChannela = pomocnavrednostAlphaChannel;
		
		
		
		float novivrednostAlphaChannel = pomocnavrednostAlphaChannel;
		float novivrednostAlphaChannelTriDuzeChannela = pomocnavrednostAlphaChannelTriDuzeChannela;
		
		
		// ovde proveri da je kraj animacije
		if(timeOfAnimationLeaveCurrentLevel > 0.25f)
		{
			// Completion is reported on the first frame past 0.25 s, which also draws everything
			// fully transparent.
			nRetVal = true;
		}
		
		
		

		// ovde oboj pozadinu
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, novivrednostAlphaChannelTriDuzeChannela);
		
		
		// obojiti i skocnu pozadinu
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, novivrednostAlphaChannelTriDuzeChannela);
		
		
		// The buttons fade toward transparent black in both views.
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, novivrednostAlphaChannelTriDuzeChannela);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, novivrednostAlphaChannelTriDuzeChannela);
		
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, novivrednostAlphaChannelTriDuzeChannela);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, pomocnavrednostAlphaChannel, novivrednostAlphaChannelTriDuzeChannela);
		
		
		
		
		// The texts fade by the same value; here alpha is scaled directly by it.
		for(int i = 0; i < 10; i++)
		{
			
			if(i == 0)
			{
				float novaVrednostRed = zavrsniColorNaslov.r * pomocnavrednostAlphaChannel;
				float novaVrednostGreen = zavrsniColorNaslov.g * pomocnavrednostAlphaChannel;
				float novaVrednostBlue = zavrsniColorNaslov.b * pomocnavrednostAlphaChannel;
				float novaVrednostAlfa = zavrsniColorNaslov.a * pomocnavrednostAlphaChannel;
				
				
				textUMeniju[i].color = new Color(novaVrednostRed, novaVrednostGreen, novaVrednostBlue, novaVrednostAlfa);
				
				
				
				float novaVrednostRedSkrivenaLokacija = zavrsniColorNaslov.r * pomocnavrednostAlphaChannel;
				float novaVrednostGreenSkrivenaLokacija = zavrsniColorNaslov.g * pomocnavrednostAlphaChannel;
				float novaVrednostBlueSkrivenaLokacija = zavrsniColorNaslov.b * pomocnavrednostAlphaChannel;
				float novaVrednostAlfaSkrivenaLokacija = zavrsniColorNaslov.a * pomocnavrednostAlphaChannel;
				
				
				textUMenijuSkrivenaLokacija[i].color = new Color(novaVrednostRedSkrivenaLokacija, novaVrednostGreenSkrivenaLokacija, novaVrednostBlueSkrivenaLokacija, novaVrednostAlfaSkrivenaLokacija);
				
				
			}
			else
			{
				float novaVrednostRed = zavrsniKolorText.r * pomocnavrednostAlphaChannel;
				float novaVrednostGreen = zavrsniKolorText.g * pomocnavrednostAlphaChannel;
				float novaVrednostBlue = zavrsniKolorText.b * pomocnavrednostAlphaChannel;
				float novaVrednostAlfa = zavrsniKolorText.a * pomocnavrednostAlphaChannel;
				
				
				textUMeniju[i].color = new Color(novaVrednostRed, novaVrednostGreen, novaVrednostBlue, novaVrednostAlfa);
				
				
				
				// za skrivenu lokaciju
				float novaVrednostRedSkrivenaLokacija = zavrsniKolorText.r * pomocnavrednostAlphaChannel;
				float novaVrednostGreenSkrivenaLokacija = zavrsniKolorText.g * pomocnavrednostAlphaChannel;
				float novaVrednostBlueSkrivenaLokacija = zavrsniKolorText.b * pomocnavrednostAlphaChannel;
				float novaVrednostAlfaSkrivenaLokacija = zavrsniKolorText.a * pomocnavrednostAlphaChannel;
				
				
				textUMenijuSkrivenaLokacija[i].color = new Color(novaVrednostRedSkrivenaLokacija, novaVrednostGreenSkrivenaLokacija, novaVrednostBlueSkrivenaLokacija, novaVrednostAlfaSkrivenaLokacija);
				
				
			}
			
			
		}
		

		return nRetVal;
	}
	
	
	//-------------------------------------------------------------
	
	public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
	{
		// Shows both copies of the dialog and fills in its ten text lines. The string array and
		// both text arrays must have at least ten entries, or indexing fails.
		leaveCurrentLevelPozadina.SetActive(true); // aktivira gameObject
		
		leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(true); // aktivira gameObject
		
		
		leaveCurrentLevelYes.SetActive(true);
		
		leaveCurrentLevelYesSkrivenaLokacija.SetActive(true);
		
		
		leaveCurrentLevelNo.SetActive(true);
		
		leaveCurrentLevelNoSkrivenaLokacija.SetActive(true);
		
		slikaZaMenijeULevelu.SetActive(true); // aktivira gameObject
		
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true); // aktivira gameObject
		
		
		
		
		// The same string goes to the matching line in both views.
		for(int i = 0; i < 10; i++)
		{
			textUMeniju[i].text = stringoviZaLeaveCurrentLevel[i];
			
			textUMenijuSkrivenaLokacija[i].text = stringoviZaLeaveCurrentLevel[i];
			
			
			if(i == 0)
			{
				textUMeniju[i].fontSize = fontSizeNaslov;
				
				textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[i].fontSize = fontSizeText;
				
				textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
			}
		}
		
		// postaviti prazan string za skoro sve velike redove za break umesto da se postavljaju predmeti na + i - 86 ili +/- 172
		textUMeniju[0].transform.localPosition = new Vector3(0, 150f, 1);
		textUMeniju[1].transform.localPosition = new Vector3(0, 30f, 1);
		textUMeniju[2].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1);;
		textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1);
		
		textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
		
		
		
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 150f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 30f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);;
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0, 0, 1);
		
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
		
		
		
		
	}
	
	//-------------------------------------------------------------
	
	public void DeaktivirajLeaveCurrentLevel()
	{
		// leaveCurrentLevel
		leaveCurrentLevelPozadina.SetActive(false); // deaktivira gameObject
		
		// Hides both copies of every dialog element. Colours and texts are left as they are, so a
		// later activation shows whatever colour the last fade left.
		leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(false); // deaktivira gameObject
		
		
		leaveCurrentLevelYes.SetActive(false);
		
		leaveCurrentLevelYesSkrivenaLokacija.SetActive(false);
		
		
		leaveCurrentLevelNo.SetActive(false);
		
		leaveCurrentLevelNoSkrivenaLokacija.SetActive(false);
		
		slikaZaMenijeULevelu.SetActive(false); // deaktivira gameObject
		
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false); // deaktivira gameObject
	}
	
	//-------------------------------------------------------------
	
	public void ZatamniLeaveCurrentLevel()
	{
		// Sets both backgrounds, all four buttons and all twenty text lines to transparent black,
		// the same state fade-in starts from at time 0. The menu images are not touched.
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		
		
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		
		
		
		for(int i = 0; i < 10; i++)
		{
			
			// Both views' text lines are made fully transparent in the same pass.
			textUMeniju[i].color = new Color(0, 0, 0, 0);
			
			textUMenijuSkrivenaLokacija[i].color = new Color(0, 0, 0, 0);
			
		}
	}
	
	//-------------------------------------------------------------------
	
	
	
	// TimesUp -----------------------------------------------
	// timesupRetry
	
	public bool MouseOverTimesUp(GameObject pogodjeniObjekat)
	{
		// Highlights both copies of the try-again button when either one is hit. With no hit it
		// returns false and changes nothing, leaving the reset to MouseNotOverTimesUp.
		bool nPostoji = false;
		
		if((timesUpTryAgain == pogodjeniObjekat) || (timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat))
		{
			timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
			timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
			
			nPostoji = true;
		}
		
		return nPostoji;
	}
	
	//-------------------------
	
	public void MouseNotOverTimesUp()
	{
		// Restores the normal sprite on both try-again copies.
		timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
		timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
		
	}
	
	//-------------------------------------------------------------
	
	public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat)
	{
		int nTryAgain = 0;
		
		// Returns 1 for a hit on either copy and 0 otherwise.
		if((timesUpTryAgain == pogodjeniObjekat) || (timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat))
		{
			nTryAgain = 1;
		}
		
		return nTryAgain;
	}
	
	//-------------------------------------------------------------
	
	public void SetTimeOfAnimationTimesUpToZero()
	{
		// This timer is separate from the leave-dialog timer, so resetting one does not affect the
		// other.
		timeOfAnimationTimesUp = 0.0f;
	}
}
