/*
 * Drives three pieces of in-level UI for a scene that is drawn twice: a main picture and a hidden
 * location, whose objects sit at an x offset of POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU. Texts,
 * hint stars and score displays of the hidden location are also lowered by
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. Each frame the hidden background can be dragged with the
 * mouse or auto-panned toward a hinted object; the pan is clamped to half the application size and
 * applied to the hidden-location objects. Switching zoom off returns every background, object,
 * marker and score display to its base position and scale. The leave-level confirmation and the
 * times-up button are shown, highlighted, hit-tested and faded, with the main and hidden copies
 * always updated together; both leave-level fades share one timer that must be reset before each
 * fade starts.
 */
using UnityEngine;
using System;

public partial class Level01 : MonoBehaviour {

	/// <summary>
	/// Call once per frame. It first works out this frame's pan delta from mouse dragging, or from
	/// hint chasing while a hint runs. It then clamps the delta so the background center stays
	/// within half the application width and height. Finally it adds the delta to the stored center
	/// and to the stored positions of hidden-location objects, and writes them into transforms.
	/// Positions are kept relative to the hidden scene's center; the camera x offset is added only
	/// when a transform is written.
	/// </summary>
	public void PomeriElementeZbogZumiranjaSkrivenaLokacija()
	{
		// On the press frame the held branch below also runs, but old and new end up equal, so the
		// first frame of a drag produces no jump from wherever the pointer was before.
		if (Input.GetMouseButtonDown(0)) {
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
		// On the release frame GetMouseButton is already false, so the else branch below also
		// equalizes old and new; the delta stays zero either way.
		if (Input.GetMouseButtonUp(0)) {
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
		
		// While held, the previous frame's position becomes old and the current one becomes new,
		// so the delta is the movement since the last frame. Example: the pointer at x 100 last
		// frame and at 112 now gives a delta of 12 world units.
		if (Input.GetMouseButton(0))
		{
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			
		}
		else
		{
			// When the button is not held, both old and new are the current point, so the delta is
			// zero and the scene stays still.
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}


		// Dragging only counts while the pointer's world position is inside the application
		// rectangle centred on the origin. Outside it the delta is forced to zero, so dragging
		// past the edge does not keep panning.
		if(Mathf.Abs(mousePosX) <= POLOVINA_SIRINE_APLIKACIJE && Mathf.Abs(mousePosY) <= POLOVINA_VISINE_APLIKACIJE)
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
		
		// While a hint is running, user dragging is ignored. The scene instead pans itself until
		// the hinted object lies within ±362 on x and ±234 on y around the center.
		if(hintUToku)
		{
			deltaMousePosX = 0.00f;
			deltaMousePosY = 0.00f;
			
			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 362.00f;
			
			if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.00f)
			{	
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.00f;
			}
			else
			{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.00f;
				
			}
			
			// The delta is zero at this point, so these are simply the absolute distances of the
			// hinted object from the center on each axis.
			float pomocnaPromenljivaP1 = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + (deltaMousePosX));
			float pomocnaPromenljivaP2 = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + (deltaMousePosY));
			
			// Outside the x limit, the scene moves against the object's side: an object at
			// positive x pans the scene left at 1000 units per second, otherwise right at
			// MAX_POMERAJ_JURENJA_HINTA per second, both scaled by frame time. Example: a
			// hidden-location object at x 500 with a 0.02 s frame moves to 480 this frame, and
			// chasing stops once it is within 362.
			if(pomocnaPromenljivaP1 > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
			{
				if(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.00f)
				{
					deltaMousePosX = -1000.00f*(Time.deltaTime);
				}
				else
				{
					deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA*(Time.deltaTime);
				}
				
			}
			
			
			// The same rule applies on y with the 234 limit. Each axis is chased independently, so
			// a diagonal target moves on both axes at once.
			if(pomocnaPromenljivaP2 > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
			{
				if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.00f)
				{
					deltaMousePosY = -1000.00f*(Time.deltaTime);
				}
				else
				{
					deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA*(Time.deltaTime);
				}
			}
			
		}
		
		
		// The delta is cut so the center lands exactly on the edge instead of passing it. Example
		// with a half width of 500: a center at 490 and a delta of 20 becomes a delta of 10,
		// ending at 500.
		if ((skrivenaPozadinaCentarXOsa + deltaMousePosX > POLOVINA_SIRINE_APLIKACIJE)) {//512.00f
			deltaMousePosX	= POLOVINA_SIRINE_APLIKACIJE - skrivenaPozadinaCentarXOsa;//512.00f
		}
		
		if ((skrivenaPozadinaCentarXOsa + deltaMousePosX < -POLOVINA_SIRINE_APLIKACIJE)) {//-512.00f
			deltaMousePosX = -POLOVINA_SIRINE_APLIKACIJE - skrivenaPozadinaCentarXOsa;//-512.00f
		}
		
		
		// Y is clamped the same way against half the height. Because clamping comes after hint
		// chasing, the chase stops at the edge if the hinted object cannot be brought inside its
		// limits.
		if ((skrivenaPozadinaCentarYOsa + deltaMousePosY > POLOVINA_VISINE_APLIKACIJE)) {//384.00f
			deltaMousePosY	= POLOVINA_VISINE_APLIKACIJE - skrivenaPozadinaCentarYOsa;//384.00f
		}
		
		if ((skrivenaPozadinaCentarYOsa + deltaMousePosY < -POLOVINA_VISINE_APLIKACIJE)) {//-384.00f
			deltaMousePosY = -POLOVINA_VISINE_APLIKACIJE - skrivenaPozadinaCentarYOsa;//-384.00f
		}
		
		
		
		// The same clamped delta is added to the center and to every hidden-location object below,
		// so the objects stay fixed relative to the background.
		skrivenaPozadinaCentarXOsa += deltaMousePosX;
		skrivenaPozadinaCentarYOsa += deltaMousePosY;
		
		
		
		
		// Only indices from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to
		// UKUPAN_BROJ_PREDMETA move; objects of the main picture keep their positions.
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
			aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;
			
			aktuelnaPozicijaXPoen[i] += deltaMousePosX;
			aktuelnaPozicijaYPoen[i] += deltaMousePosY;
		}
		
		
		
		
		skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1.00f);
		
		
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			// Each object and its krugZaVaranje share one position. The main-picture score display
			// gets no offset, while the hidden copy gets the camera x offset and is lowered by
			// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0.0f);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0.0f);
			
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
		}

	}
	
	
	
	/// <summary>
	/// Returns both views to their unzoomed state. Zoom values go back to 1, both zoom flags are
	/// cleared and helper state is reinitialised. Every object, krugZaVaranje, port, hint star and
	/// score display is then rewritten at its base coordinates with scale 1, and
	/// UgasiSkrivenuKameru is called last.
	/// </summary>
	public void IskljuciZumiranje()
	{
		vrednostZumiranja = 1.00f;
		vrednostZumiranjaSkrivenaLokacija = 1.00f;
		zumiranjeUkljuceno = false;
		zumiranjeUkljucenoSkrivenaLokacija = false;
		
		// Both zoom icons take the first pattern sprite, mustraZoomIn index 0.
		int _indeksZoomIn = 0;
		int _indeksZoomInSkrivenaLokacija = 0;
		
		InicijalizujPromenljiveZaAnimaciju();
		InicijalizujPromenljiveZaPoene();
		PreuzmiPocetnePozicijePredmeta();
		PostaviSkaliranjeIspisaPredmeta();
		
		// The pan centers go back to zero, so the next PomeriElementeZbogZumiranjaSkrivenaLokacija
		// frame clamps from a centred background and adds deltas from zero.
		pozadinaCentarXOsa = 0.00f;
		pozadinaCentarYOsa = 0.00f;
		skrivenaPozadinaCentarXOsa = 0.00f;
		skrivenaPozadinaCentarYOsa = 0.00f;
		
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1.00f);
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.00f);
		
		skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1.00f);
		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.00f);
		
		
		zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn[_indeksZoomIn].GetComponent<SpriteRenderer> ().sprite;
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn[_indeksZoomInSkrivenaLokacija].GetComponent<SpriteRenderer> ().sprite;
	
		/////////////////////////////////////////
		for(int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			// Main-picture objects use their base coordinates directly; the next loop adds the
			// camera x offset for hidden-location objects.
			predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1.00f);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.00f);
		}
		
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1.00f);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.00f);
		}
		
		
		// The port and its krugZaVaranjePortaSkrivenePozadine share the same base point and the
		// main-view zoom.
		portDoSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y , 1.00f);
		portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.00f);
		
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y,  1.00f);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.00f);
		
		/////////////////////////////////////////
		
		
		/////////////////////////////////////////
		for(int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1.00f);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.00f);
		}
		
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1.00f);
			// The hidden-location krugZaVaranje are scaled with vrednostZumiranja rather than the
			// hidden-location value; both are 1 at this point, so the result is the same.
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.00f);
		}
		/////////////////////////////////////////
		
		for(int i=0; i<8; i++)
		{
			// All eight hint stars of each view are parked at a fixed point, and the hidden-view
			// point is also lowered by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. Both star arrays need
			// at least eight elements.
			zvezdicaZaHint[i].transform.localPosition = new Vector3(-927.00f, -512.00f , 1.00f);
			zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.00f);
		}
		
		for(int i=0; i<8; i++)
		{
			zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(9073.00f, -512.00f  - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.00f);
			zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.00f);
		}
		
		
		////////////////////////////////////////
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{ 
			// Every score display in both groups goes back to POEN_KOORDINATA. The hidden copy
			// gets the same offsets as in the per-frame pan.
			prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1.00f);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.00f);
			
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.00f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.00f);
		}
		
		//prikaz poena na kraju nivoa
		for(int i=0; i<3000; i++)
		{
			// This resets 3000 entries in each array, so both prikazZvezdicaPoen arrays must hold
			// at least 3000 elements.
			prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0.00f, 0.00f, 1.00f);
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.00f);
			
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.00f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.00f);
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.00f);
		}
		////////////////////////////////////////
		
		UgasiSkrivenuKameru();

	}
	
	
	/// <summary>
	/// Highlights the hovered button (sprite index 1) and resets the other one to index 0. The main
	/// and hidden-scene copies are always changed together so both views match. Returns true when
	/// pogodjeniObjekat is either copy of Yes or No.
	/// </summary>
	public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat)
	{
		
		// If pogodjeniObjekat matches neither button, no sprite changes and false is returned.
		// Clearing an earlier highlight is left to MouseNotOverLeaveCurrentLevel.
		bool returnMouseIsOverMeni = false;

		if(leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat)
		{
			
			leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer> ().sprite;
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer> ().sprite;
			
			leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer> ().sprite;
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer> ().sprite;
			
			returnMouseIsOverMeni = true;
		}
		
		// No is checked after Yes, so if one object matched both tests, the No highlight would be
		// the one left showing.
		if(leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat)
		{
			
			leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer> ().sprite;
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer> ().sprite;
			
			leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer> ().sprite;
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer> ().sprite;
			
			returnMouseIsOverMeni = true;
		}
		
		
		return returnMouseIsOverMeni;
		
	}	
	
	

	/// <summary>
	/// Puts both buttons of both views back to sprite index 0, the unhighlighted look used by
	/// MouseOverLeaveCurrentLevel.
	/// </summary>
	public void MouseNotOverLeaveCurrentLevel()
	{
		leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer> ().sprite;
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer> ().sprite;
		
		leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer> ().sprite;
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer> ().sprite;	
	}	
	

	/// <summary>
	/// Returns 0 for no button, 1 for Yes and 2 for No; a copy in either view counts as the same
	/// button. No is tested last, so it wins if an object matched both.
	/// </summary>
	public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat)
	{
		
		int vratiRednijiBrojPritisnutogDugmeta = 0;
		
		if(leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat)
		{	
			vratiRednijiBrojPritisnutogDugmeta = 1;
		}
		
		if(leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat)
		{
			vratiRednijiBrojPritisnutogDugmeta = 2;
		}

		return vratiRednijiBrojPritisnutogDugmeta;
	}	
	

	
	//promenljive za leaveCurrentLevel
	public void SetTimeOfAnimationLeaveCurrentLevelToZero()
	{
		// The fade-in and fade-out both advance this one timer, so reset it before starting each
		// fade. Otherwise a fade-out after a fade-in would begin past 0.25 s and finish at once
		// with everything at zero.
		timeOfAnimationLeaveCurrentLevel = 0.00f;
		
	} 
	
	
	/// <summary>
	/// Call once per frame after resetting the timer. Brightness and alpha rise linearly from 0 to
	/// 1 over 0.25 s, and the method returns true on the first frame the timer exceeds 0.25 s, by
	/// which point the value is clamped to 1. Example with 0.1 s frames: 0.4, then 0.8, then 1.0
	/// with true.
	/// </summary>
	public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		
		bool vratiFadeInLeaveCurrentLevel = false;
		
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		
		float vrednostA = timeOfAnimationLeaveCurrentLevel / 0.25f;
		
		if (vrednostA > 1.00f) {
			vrednostA = 1.00f;
		}
		
		float vrednost = vrednostA;
		
		if (timeOfAnimationLeaveCurrentLevel > 0.25f) {
			vratiFadeInLeaveCurrentLevel = true;
		}
		
		// Panels and buttons get equal RGB and alpha, so they go from transparent black to an
		// opaque white tint that shows their sprites' own colours at the end.
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(vrednostA, vrednostA, vrednostA, vrednost);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostA, vrednostA, vrednostA, vrednost);
		
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(vrednostA, vrednostA, vrednostA, vrednost);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostA, vrednostA, vrednostA, vrednost);

		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(vrednostA, vrednostA, vrednostA, vrednost);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostA, vrednostA, vrednostA, vrednost);


		// Text colour is scaled toward its given final colour: index 0 uses the title colour and
		// indices 1 to 9 the body colour, so both textUMeniju arrays need at least 10 entries.
		float redPomocno = zavrsniColorNaslov.r*vrednostA;
		float greenPomocno = zavrsniColorNaslov.g*vrednostA;
		float bluePomocno = zavrsniColorNaslov.b*vrednostA;
		float alfaPomocno = zavrsniColorNaslov.a*vrednost;
		
		
		textUMeniju[0].color = new Color(redPomocno, greenPomocno, bluePomocno, alfaPomocno);
		textUMenijuSkrivenaLokacija[0].color = new Color(redPomocno, greenPomocno, bluePomocno, alfaPomocno);

		for(int i=1; i<10; i++)
		{
			
			redPomocno = zavrsniKolorText.r*vrednostA;
			greenPomocno = zavrsniKolorText.g*vrednostA;
			bluePomocno = zavrsniKolorText.b*vrednostA;
			alfaPomocno = zavrsniKolorText.a*vrednost;
			
			
			textUMeniju[i].color = new Color(redPomocno, greenPomocno, bluePomocno, alfaPomocno);
			textUMenijuSkrivenaLokacija[i].color = new Color(redPomocno, greenPomocno, bluePomocno, alfaPomocno);
			
		}
		
		return vratiFadeInLeaveCurrentLevel;
	}
	
	
	
	/// <summary>
	/// Mirror of the fade-in: the value falls from 1 to 0 over 0.25 s, clamped at 0, and the method
	/// returns true once the shared timer passes 0.25 s. Example with 0.1 s frames: 0.6, then 0.2,
	/// then 0 with true.
	/// </summary>
	public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool vratiFadeOutLeaveCurrentLevel = false;
		
		
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		
		float vrednostB = 1.00f - (timeOfAnimationLeaveCurrentLevel / 0.25f);
		
		if(vrednostB < 0.00f)
		{
			vrednostB = 0.00f;
		}
		
		float vrednost = vrednostB;
		
		if(timeOfAnimationLeaveCurrentLevel > 0.25f)
		{
			vratiFadeOutLeaveCurrentLevel = true;
		}
		
		
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(vrednostB, vrednostB, vrednostB, vrednost);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostB, vrednostB, vrednostB, vrednost);
		
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(vrednostB, vrednostB, vrednostB, vrednost);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostB, vrednostB, vrednostB, vrednost);

		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(vrednostB, vrednostB, vrednostB, vrednost);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostB, vrednostB, vrednostB, vrednost);
		
		
		float redPomocno = zavrsniColorNaslov.r*vrednostB;
		float greenPomocno = zavrsniColorNaslov.g*vrednostB;
		float bluePomocno = zavrsniColorNaslov.b*vrednostB;
		float alfaPomocno = zavrsniColorNaslov.a*vrednostB;
		
		
		textUMeniju[0].color = new Color(redPomocno, greenPomocno, bluePomocno, alfaPomocno);
		textUMenijuSkrivenaLokacija[0].color = new Color(redPomocno, greenPomocno, bluePomocno, alfaPomocno);
		
		for(int i=1; i<10; i++)
		{
			redPomocno = zavrsniKolorText.r*vrednostB;
			greenPomocno = zavrsniKolorText.g*vrednostB;
			bluePomocno = zavrsniKolorText.b*vrednostB;
			alfaPomocno = zavrsniKolorText.a*vrednostB;
			
			textUMeniju[i].color = new Color(redPomocno, greenPomocno, bluePomocno, alfaPomocno);
			textUMenijuSkrivenaLokacija[i].color = new Color(redPomocno, greenPomocno, bluePomocno, alfaPomocno);
		}
		
		return vratiFadeOutLeaveCurrentLevel;
	}

	
	/// <summary>
	/// Shows both copies of the panel, the buttons and slikaZaMenijeULevelu, copies ten strings
	/// into both text arrays and lays them out. stringoviZaLeaveCurrentLevel needs at least 10
	/// entries, and only entry 0 gets fontSizeNaslov.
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
		
		for(int i=0; i<10; i++)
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
	
		
		// Only the first three rows get layout positions; rows 3 to 9 are placed at the local
		// origin.
		textUMeniju[0].transform.localPosition = new Vector3(0.0f, 150.0f, 1.00f);
		textUMeniju[1].transform.localPosition = new Vector3(0.0f, 30.0f, 1.00f);
		textUMeniju[2].transform.localPosition = new Vector3(0.0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1.00f);
		
		textUMeniju[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.00f);
		textUMeniju[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.00f);
		textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.00f);
		
		textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.00f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.00f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.00f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.00f);
		
		
		// The hidden copies of the first three rows are moved by the camera x offset and lowered
		// by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. Their rows 3 to 9 are set to the plain origin
		// without the offset.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 150.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.00f);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 30.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.00f);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.00f);
		
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.00f);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.00f);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.00f);
		
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.00f);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.00f);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.00f);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.00f);
	}
	
	
	
	/// <summary>
	/// Hides the panel, the buttons and the background image in both views. The text objects are
	/// not touched here.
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
	/// Sets everything the leave-level fades touch to fully transparent black, which matches the
	/// value a fade-in computes at time 0.
	/// </summary>
	public void ZatamniLeaveCurrentLevel()
	{
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
		
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
		
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
		
		for(int i=0; i<10; i++)
		{
			textUMeniju[i].color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
			textUMenijuSkrivenaLokacija[i].color = new Color(0.00f, 0.00f, 0.00f, 0.00f);
		}
		
	}	
	
	
	
	//promenljive za Times Up
	public bool MouseOverTimesUp(GameObject pogodjeniObjekat)
	{
		// Only Try Again exists here, so there is no second button to reset. Hovering either copy
		// highlights both, and a miss leaves the sprites as they are and returns false.
		bool returnMouseIsOverTimesUp = false;
		
		if(timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat)
		{
			timesUpTryAgain.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer> ().sprite;
			timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer> ().sprite;
			returnMouseIsOverTimesUp = true;
		}
		
		return returnMouseIsOverTimesUp;
	}
	
	
	
	public void MouseNotOverTimesUp()
	{
		// Resets both copies of Try Again to sprite index 0.
		timesUpTryAgain.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer> ().sprite;
		timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer> ().sprite;	
	}
	
	
	
	//dugme koje se pojavljuje kad se zavrsi vreme (times up)
	public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat)
	{	
		// Returns 1 when either copy of Try Again was hit, otherwise 0.
		int vratiRednijiBrojPritisnutogDugmeta = 0;
		
		if(timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat)
		{	
			vratiRednijiBrojPritisnutogDugmeta = 1;
		}
		
		return vratiRednijiBrojPritisnutogDugmeta;
	}	
	
	
	//promenljive za Times Up
	public void SetTimeOfAnimationTimesUpToZero()
	{
		// Resets the times-up timer. It is separate from timeOfAnimationLeaveCurrentLevel, so
		// resetting one does not affect the other.
		timeOfAnimationTimesUp = 0.00f;
	} 
	
	
}
