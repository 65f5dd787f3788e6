/*
 * Pans the hidden location's background and its items, either by mouse drag or by steering toward
 * a hinted item. Resets every zoom, position and scale to the unzoomed layout. Also drives the
 * leave-current-level confirmation menu and the times-up try-again button. Most menu objects exist
 * twice, one for the main view and one for the hidden location, and each method here updates both
 * copies together. Hidden-location copies sit right of the main ones by
 * POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, and several also sit lower by
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. The two fade methods share one timer and advance it by
 * Time.deltaTime per call, so it must be zeroed before each fade starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public partial class Level03 : MonoBehaviour
{
	/// <summary>
	/// Called to move the hidden background and its items by one frame's drag. It works out a
	/// per-frame delta from the mouse in world units, zeroes it outside the screen box or replaces
	/// it while a hint is running, then clamps it so the background centre stays inside ±512 by
	/// ±384. The background, each hidden-location item, its circle and its point labels then get
	/// that same offset. Only items from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to
	/// UKUPAN_BROJ_PREDMETA are moved, because those are the hidden-location items.
	/// </summary>
	public void PomeriElementeZbogZumiranjaSkrivenaLokacija()
	{
			//deltaMousePos VALJA DA SE OVDE RECALKULISE
			//JER SE MENJA DOK JE NEZINOVIC
			if(Input.GetMouseButtonDown(0) == true)
				{
					// On the press frame the old and current positions are set equal, so the first
					// frame of a drag gives zero delta instead of a jump from wherever the cursor
					// was last seen.
					Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	     				       			
		   			mousePosX = wp.x;
		   	   		mousePosY = wp.y;
		   	   			
		   	   		oldMousePosX = mousePosX;
		   	   		oldMousePosY = mousePosY;
				}
					
			// The release frame also equalises old and current positions, so letting go never adds
			// a final jump.
			if(Input.GetMouseButtonUp(0) == true)
				{
					Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	     				       			
		   			mousePosX = wp.x;
		   	   		mousePosY = wp.y;
		   	   			
		   	   		oldMousePosX = mousePosX;
		   	   		oldMousePosY = mousePosY;
				}
					
			// While the button is held, the previous frame's position is kept as old before
			// reading the new one. For example, world x 100 then 112 gives a delta of 12 this
			// frame.
			if(Input.GetMouseButton(0) == true)
				{
					oldMousePosX = mousePosX;
					oldMousePosY = mousePosY;
					
					Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	     				       			
		   			mousePosX = wp.x;
		   	   		mousePosY = wp.y;
				}
			else
				{
					// With the button up, both positions track the cursor with no gap, which keeps
					// the delta at zero while merely hovering.
					Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	     				       			
		   			mousePosX = wp.x;
		   	   		mousePosY = wp.y;
		   	   			
		   	   		oldMousePosX = mousePosX;
		   	   		oldMousePosY = mousePosY;
				}
			
			
			
			//OGRANICAVA SE POMERANJE GDE U RETKIM KOMBINACIJAMA UMESTO NEKE INTERPOLACIJE
			//SE DOGODI PROMENA ZA PRETHODNIH 360 STEPENI
			
			//AKO JE BROJ PREVELIK, ONDA SE POSTAVLJAJU VREDNOSTI SA TENDENCIJOM DA SE ON SMANJI DO IDUCEG CIKLUSA
			if(Mathf.Abs(mousePosX) <= 512 && Mathf.Abs(mousePosY) <= 384)
				{
					// The delta only counts while the cursor lies inside the 1024 by 768 box
					// centred on the origin.
					deltaMousePosX = (mousePosX - oldMousePosX);
					deltaMousePosY = (mousePosY - oldMousePosY);
				}
			else
				{
					// Outside that box, old is snapped to current first, so both deltas come out
					// as zero and nothing moves.
					oldMousePosX = mousePosX;
					oldMousePosY = mousePosY;
							
					deltaMousePosX = (mousePosX - oldMousePosX);
					deltaMousePosY = (mousePosY - oldMousePosY);
				}
				
			
			
			//HINT KOD GLAVNE LOKACIJE
			
				if(hintUToku == true)
				{
					// A running hint discards any drag, so the player cannot pan while the view is
					// steered toward the hinted item.
					deltaMousePosX = 0;
					deltaMousePosY = 0;
		
					// The hinted item should end up within 362 units of the centre horizontally
					// (512 - 150) and 234 vertically (384 - 150). Both Y branches give the same
					// limit.
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 512 - 150;
										
					if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
						maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 384 - 150;
					else
						maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 384 - 150;

					// The deltas were just zeroed, so these distances are simply how far the
					// hinted item's current position is from the centre.
					float distX = Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
					float distY = Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
					
					
					
					
					//HORIZONTALNI PRAVAC
					if(distX > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
						{
							
							// An item to the right of centre pulls everything left at 1000 units
							// per second. An item at zero or to the left pushes right at
							// MAX_POMERAJ_JURENJA_HINTA per second. For example, at 0.02 s per
							// frame the leftward step is -20.
							if(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
								{
									// Each frame moves one more step, and the check above stops
									// further steps once the item is back inside 362 units.
									deltaMousePosX = -1000 * Time.deltaTime;
								}
							else
								{
									// MAX_POMERAJ_JURENJA_HINTA is used only for the push toward
									// positive X and positive Y.
									deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
								}
						}
						

					//VERTIKALNI PRAVAC
					if(distY > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
						{
							// The vertical rule matches the horizontal one: above centre moves
							// down at 1000 per second, otherwise moves up at
							// MAX_POMERAJ_JURENJA_HINTA per second.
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
			
			
			
			
			//OGRANICENJA
			if(skrivenaPozadinaCentarXOsa + deltaMousePosX > 512)				
					deltaMousePosX = 512 - skrivenaPozadinaCentarXOsa;
			
			// These clamps, with the one just above, shrink the delta so the centre lands exactly
			// on the edge instead of passing it. For example, centre 500 with delta 20 gives 520 >
			// 512, so the delta becomes 12 and the centre stops at 512. The clamps apply to hint
			// steps as well as drags.
			if(skrivenaPozadinaCentarXOsa + deltaMousePosX < - 512)				
					deltaMousePosX = - 512 - skrivenaPozadinaCentarXOsa;
			
			
			
			// Vertical limits are ±384, matching the half-height used in the screen-box check
			// above.
			if(skrivenaPozadinaCentarYOsa + deltaMousePosY > 384)				
					deltaMousePosY = 384 - skrivenaPozadinaCentarYOsa;
			
			if(skrivenaPozadinaCentarYOsa + deltaMousePosY < - 384)				
					deltaMousePosY = - 384 - skrivenaPozadinaCentarYOsa;
			
			
			
			
			
			//OSTALE PROMENE KOJE SU NEZAVISNE OD HINTA
			
			skrivenaPozadinaCentarXOsa += deltaMousePosX;
			// The centre is updated only after clamping, so it stays inside ±512 by ±384 after
			// every call.
			skrivenaPozadinaCentarYOsa += deltaMousePosY;

			//UBACENO NA KRAJU, JER SAD RACUNA I VREDNOST ZA ZVEZDICE KOJE POKAZUJU POENE
			for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
				{
					// Item and point positions get the same clamped delta as the background, so
					// they keep their place on the picture while it pans.
					aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
					aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;
					
					aktuelnaPozicijaXPoen[i] += deltaMousePosX;
					aktuelnaPozicijaYPoen[i] += deltaMousePosY;
				}
			
			
			
			
			//PROMENA POZICIJE FOTOGRAFIJA, AKO JE JEDNA OD ZOOM FUNKCIJA UKLJUCENA
			skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1);
			
			
			for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
				{
					// Stored positions are relative to the hidden location, so the camera X offset
					// is added only when writing the transform. The circle is kept on top of its
					// item.
					predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
					krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
					
					// prikazPoena is written without the hidden-location offset. Its
					// hidden-location twin gets the X offset and is lowered by
					// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
					prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
					prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
				}
				
		}
	
	
	
	/// <summary>
	/// Both zoom factors are set to 1 first, because every scale written below reads them. This
	/// makes each object end up at scale 1.
	/// </summary>
	public void IskljuciZumiranje()
		{
			vrednostZumiranja = 1;
			vrednostZumiranjaSkrivenaLokacija = 1;
			zumiranjeUkljuceno = false;
			zumiranjeUkljucenoSkrivenaLokacija = false;
			
			

			// Index 0 of mustraZoomIn is the sprite both zoom buttons are reset to.
			int x = 0;
			int y = 0;
						
			

		//RESTOVANJE VISUALNOG PRIKAZA PROMENLJIVIH
		InicijalizujPromenljiveZaAnimaciju();
		
		//RESTOVANJE VISUALNOG PRIKAZA PROMENLJIVIH
		InicijalizujPromenljiveZaPoene();
		
		//RESTOVANJE VISUALNOG PRIKAZA PROMENLJIVIH
		PreuzmiPocetnePozicijePredmeta();
		
		//RESTOVANJE VISUALNOG PRIKAZA PROMENLJIVIH
		PostaviSkaliranjeIspisaPredmeta();
						





		//KORISTI SE ZATO STO EVENTUALNO REZOLUCIJE EKRANA MOGU KORISTITI POLOVINE PIKSELA
			pozadinaCentarXOsa = 0;
			// Zeroing both centres puts the main and hidden backgrounds back in the middle. A
			// later drag then starts from the centre, inside the ±512 by ±384 clamp range.
			pozadinaCentarYOsa = 0;
			
			// The next drag in PomeriElementeZbogZumiranjaSkrivenaLokacija adds its deltas to
			// these zeroed centres.
			skrivenaPozadinaCentarXOsa = 0;
			skrivenaPozadinaCentarYOsa = 0;

		
			// These writes follow the four reset calls above, so the transforms end up with the
			// values set here.
			pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);
			pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			
			
			
			// The hidden background keeps the camera X offset, just as the pan method uses.
			skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1);
			skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);

			// The same sprite goes to both zoom buttons, because x and y are both 0.
			zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[x].GetComponent<SpriteRenderer>().sprite;
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[y].GetComponent<SpriteRenderer>().sprite;
		
		
			// Main-picture items go back to their base coordinates. Hidden-location items in the
			// next loop get the same base coordinates shifted by the camera X offset.
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
				{
					predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1);
					predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
				}
				
			for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
				{
					predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1);
					// Hidden-location items are scaled with the hidden-location zoom factor, which
					// is 1 at this point.
					predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
				}
		
			// The port to the hidden background and its circle share one base position and the
			// main zoom factor.
			portDoSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1);
			portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
				
			krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1);
			krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

			// The circles are reset in the same two ranges as the items, so each circle sits
			// exactly on its item again.
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
				{
					krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1);
					krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
				}
				
			for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
				{
					krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1);
					// Hidden-location circles use vrednostZumiranja rather than the hidden factor.
					// Both are 1 here, so the result is the same.
					krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
				}

		
			// Eight hint stars per view are reset. The main ones go to (-927, -512) and the
			// hidden-location ones to the fixed X 9073, lowered by
			// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
			for(int i = 0; i < 8; i++)
				{
					zvezdicaZaHint[i].transform.localPosition = new Vector3(-512 - 415, -512, 1);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
					
					zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(9073, -512-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
					zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
				}
				
		
			
			// Every item's point label, across both ranges, goes back to its base point
			// coordinates. The hidden-location copy is shifted right by the camera offset and down
			// by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) //GLAVNA LOKACIJA
				{
					prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1);
					prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);			
					
					prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
					prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
				}
			
			// All 3000 point-star objects per view are sent back to the origin of their view.
			for(int i = 0; i < 3000; i++)
				{		
					prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0, 0, 1);
					prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
					
					prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3((POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU), -KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
					prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
				}
				

				
				
				
					
			// The hidden camera is switched off only after every object has been reset.
			UgasiSkrivenuKameru();
				
		}
		
		
		
		
	//PRIVREMENA FUNKCIJA
	public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat)
		{
			// Hover check for the two buttons, called with whatever object the pointer hit. Yes
			// and No are mirrored: highlighting one (sprite index 1) sets the other back to normal
			// (index 0), in both views. Returns true if either button, in either view, was hit. It
			// returns false and changes nothing when the hit object is neither button.
			bool mouseOverLeaveCurrentLevel = false;
			
			if((leaveCurrentLevelYes == pogodjeniObjekat) ||
				(leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat))
				{
					leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
					leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
					leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
					leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
					
					mouseOverLeaveCurrentLevel = true;
				}
				
			if((leaveCurrentLevelNo == pogodjeniObjekat) ||
				(leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat))
				{
					leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
					leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
					leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
					leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
					
					mouseOverLeaveCurrentLevel = true;
				}
				
			return mouseOverLeaveCurrentLevel;
		}
	
	
	/// <summary>
	/// Sets both buttons in both views back to the normal sprite, index 0. This undoes any
	/// highlight from MouseOverLeaveCurrentLevel.
	/// </summary>
	public void MouseNotOverLeaveCurrentLevel()
		{
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
					
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
		}
	
	/// <summary>
	/// Returns 0 when neither button was hit, 1 for Yes and 2 for No, in either view. The No check
	/// runs second, so it would win if one object matched both.
	/// </summary>
	public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat)
		{
			int levelToBeLeft = 0;
			
			if((leaveCurrentLevelYes == pogodjeniObjekat) || 
				(leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat))
					levelToBeLeft = 1;
			
			
			if((leaveCurrentLevelNo == pogodjeniObjekat) || 
				(leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat))
					levelToBeLeft = 2;
			
			
			return levelToBeLeft;
		}
	
	
	
	
	//PRIVREMENA FUNKCIJA
	public void SetTimeOfAnimationLeaveCurrentLevelToZero()
		{
			// Must be called before each fade-in and fade-out. Both fades add to this one timer,
			// and a leftover value would make a fade start partway through or finish at once.
			timeOfAnimationLeaveCurrentLevel = 0;
		}
	
	
	
	//PRIVREMENA FUNKCIJA
	public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
		{			
			// One fade-in step per call. Visibility is the elapsed time over 0.25 s, capped at 1.
			// It is used both as the grey tint and as the alpha, so objects go from transparent
			// black to opaque with no tint. For example, at 0.1 s per frame the visibility is 0.4,
			// then 0.8, then 1. The third call also returns true, because 0.3 > 0.25.
			bool finishedAnimation = false;
		
			timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
			
			
			float zavrsnaVidljivostObjekta = timeOfAnimationLeaveCurrentLevel / 0.25f;
			
			if(zavrsnaVidljivostObjekta > 1)
				zavrsnaVidljivostObjekta = 1;
			
			float nSetajuciDeoVidljivostiObjekta = zavrsnaVidljivostObjekta;

			
			// Completion is reported one call after visibility reaches 1 when the timer lands
			// exactly on 0.25, because the test is strictly greater.
			if(timeOfAnimationLeaveCurrentLevel > 0.25f)
				finishedAnimation = true;
			

			
			//FADE IN ANIMACIJA			
			// PREKO menija
			leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, zavrsnaVidljivostObjekta);
			leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, zavrsnaVidljivostObjekta);
			
			leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, zavrsnaVidljivostObjekta);	
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, zavrsnaVidljivostObjekta);
			
			leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, zavrsnaVidljivostObjekta);
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, zavrsnaVidljivostObjekta);
			

			
			// The title row at index 0 takes its colour from zavrsniColorNaslov. Its RGB and alpha
			// are scaled by the current visibility, so it reaches that colour only at the end.
			float crvenaBojaNaslovZaLevelMenu = zavrsniColorNaslov.r * nSetajuciDeoVidljivostiObjekta;
			float zelenaBojaNaslovZaLevelMenu = zavrsniColorNaslov.g * nSetajuciDeoVidljivostiObjekta;
			float plavaBojaNaslovZaLevelMenu = zavrsniColorNaslov.b * nSetajuciDeoVidljivostiObjekta;
			float TransparentBojaNaslovZaLevelMenu = zavrsniColorNaslov.a * zavrsnaVidljivostObjekta;
			textUMeniju[0].color = new Color(crvenaBojaNaslovZaLevelMenu, zelenaBojaNaslovZaLevelMenu, plavaBojaNaslovZaLevelMenu, TransparentBojaNaslovZaLevelMenu);
			textUMenijuSkrivenaLokacija[0].color = new Color(crvenaBojaNaslovZaLevelMenu, zelenaBojaNaslovZaLevelMenu, plavaBojaNaslovZaLevelMenu, TransparentBojaNaslovZaLevelMenu);
			
			
			// Rows 1 to BROJ_U_MUSTRI_10 - 1 use zavrsniKolorText, scaled the same way as the
			// title.
			for(int i = 1; i < BROJ_U_MUSTRI_10; i++)
				{
					crvenaBojaNaslovZaLevelMenu = zavrsniKolorText.r * nSetajuciDeoVidljivostiObjekta;
					zelenaBojaNaslovZaLevelMenu = zavrsniKolorText.g * nSetajuciDeoVidljivostiObjekta;
					plavaBojaNaslovZaLevelMenu = zavrsniKolorText.b * nSetajuciDeoVidljivostiObjekta;
					TransparentBojaNaslovZaLevelMenu = zavrsniKolorText.a * zavrsnaVidljivostObjekta;
					textUMeniju[i].color = new Color(crvenaBojaNaslovZaLevelMenu, zelenaBojaNaslovZaLevelMenu, plavaBojaNaslovZaLevelMenu, TransparentBojaNaslovZaLevelMenu);
					textUMenijuSkrivenaLokacija[i].color = new Color(crvenaBojaNaslovZaLevelMenu, zelenaBojaNaslovZaLevelMenu, plavaBojaNaslovZaLevelMenu, TransparentBojaNaslovZaLevelMenu);
				}
				
				
				
			return finishedAnimation;
		}
		
		
		
		
		
		/// <summary>
		/// Mirror of the fade-in. Visibility is 1 minus the elapsed time over 0.25 s, floored at 0.
		/// For example, at 0.1 s in it is 0.6, and the call that reaches 0.3 s returns true with
		/// everything transparent. It needs the shared timer zeroed first, just like the fade-in.
		/// </summary>
		public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
		{			
			bool finishedAnimation = false;
		
			timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
			
			
			float zavrsnaVidljivostObjekta = 1 - (timeOfAnimationLeaveCurrentLevel / 0.25f);
			
			if(zavrsnaVidljivostObjekta < 0)
				zavrsnaVidljivostObjekta = 0;
			
			float nSetajuciDeoVidljivostiObjekta = zavrsnaVidljivostObjekta;

			
			if(timeOfAnimationLeaveCurrentLevel > 0.25f)
				finishedAnimation = true;
			

		
			
			//FADE OUT ANIMACIJA			
			// PREKO menija
			leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, zavrsnaVidljivostObjekta);
			leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, zavrsnaVidljivostObjekta);
			
			leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, zavrsnaVidljivostObjekta);	
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, zavrsnaVidljivostObjekta);

			leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, zavrsnaVidljivostObjekta);
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, nSetajuciDeoVidljivostiObjekta, zavrsnaVidljivostObjekta);

			
			
			float crvenaBojaNaslovZaLevelMenu = zavrsniColorNaslov.r * nSetajuciDeoVidljivostiObjekta;
			float zelenaBojaNaslovZaLevelMenu = zavrsniColorNaslov.g * nSetajuciDeoVidljivostiObjekta;
			float plavaBojaNaslovZaLevelMenu = zavrsniColorNaslov.b * nSetajuciDeoVidljivostiObjekta;
			float TransparentBojaNaslovZaLevelMenu = zavrsniColorNaslov.a * zavrsnaVidljivostObjekta;
			textUMeniju[0].color = new Color(crvenaBojaNaslovZaLevelMenu, zelenaBojaNaslovZaLevelMenu, plavaBojaNaslovZaLevelMenu, TransparentBojaNaslovZaLevelMenu);
			textUMenijuSkrivenaLokacija[0].color = new Color(crvenaBojaNaslovZaLevelMenu, zelenaBojaNaslovZaLevelMenu, plavaBojaNaslovZaLevelMenu, TransparentBojaNaslovZaLevelMenu);

			
			for(int i = 1; i < BROJ_U_MUSTRI_10; i++)
				{
					crvenaBojaNaslovZaLevelMenu = zavrsniKolorText.r * nSetajuciDeoVidljivostiObjekta;
					zelenaBojaNaslovZaLevelMenu = zavrsniKolorText.g * nSetajuciDeoVidljivostiObjekta;
					plavaBojaNaslovZaLevelMenu = zavrsniKolorText.b * nSetajuciDeoVidljivostiObjekta;
					TransparentBojaNaslovZaLevelMenu = zavrsniKolorText.a * zavrsnaVidljivostObjekta;
					textUMeniju[i].color = new Color(crvenaBojaNaslovZaLevelMenu, zelenaBojaNaslovZaLevelMenu, plavaBojaNaslovZaLevelMenu, TransparentBojaNaslovZaLevelMenu);
					textUMenijuSkrivenaLokacija[i].color = new Color(crvenaBojaNaslovZaLevelMenu, zelenaBojaNaslovZaLevelMenu, plavaBojaNaslovZaLevelMenu, TransparentBojaNaslovZaLevelMenu);
				}
				
				
			return finishedAnimation;
		}
		
	
	
	/// <summary>
	/// Shows the menu in both views and fills BROJ_U_MUSTRI_10 text rows from
	/// stringoviZaLeaveCurrentLevel. The array therefore needs at least that many entries. The row
	/// at BROJ_U_MUSTRI_0 gets the title font size and every other row the text size.
	/// </summary>
	public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
		{
			//VRT U KOJEM SE NALAZI CELO POLJE I DUGMICI
			leaveCurrentLevelPozadina.SetActive(true);
			// Activation leaves the colours as they were. ZatamniLeaveCurrentLevel and the fade-in
			// are what set them.
			leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(true);
			
			//DUGMICI
			leaveCurrentLevelYes.SetActive(true);
			leaveCurrentLevelYesSkrivenaLokacija.SetActive(true);
			
			leaveCurrentLevelNo.SetActive(true);
			leaveCurrentLevelNoSkrivenaLokacija.SetActive(true);
						
			//SLIKA KOJE SE CRNI ISPOD VRTA SA DUGMICIMA KAD HOCES DA OTIDES U NEKI DRUGI NIVO
			slikaZaMenijeULevelu.SetActive(true);
			// The darkening image behind the menu is switched on with the menu and off with it in
			// DeaktivirajLeaveCurrentLevel.
			slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
			
			//TEXT
			for(int i = 0; i < BROJ_U_MUSTRI_10; i++)
				{
					textUMeniju[i].text = stringoviZaLeaveCurrentLevel[i];
					textUMenijuSkrivenaLokacija[i].text = stringoviZaLeaveCurrentLevel[i];
					
					if(i == BROJ_U_MUSTRI_0)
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
			
			// Only the first three rows get layout positions: y 150 for the title, 30, and
			// LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y. The other rows are parked at the
			// local origin.
			textUMeniju[BROJ_U_MUSTRI_0].transform.localPosition = new Vector3(0, 150, 1);
			textUMeniju[BROJ_U_MUSTRI_1].transform.localPosition = new Vector3(0, 30, 1);
			textUMeniju[BROJ_U_MUSTRI_2].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1);
			
			
			textUMeniju[BROJ_U_MUSTRI_3].transform.localPosition = new Vector3(0, 0, 1);
			textUMeniju[BROJ_U_MUSTRI_4].transform.localPosition = new Vector3(0, 0, 1);
			textUMeniju[BROJ_U_MUSTRI_5].transform.localPosition = new Vector3(0, 0, 1);
			textUMeniju[BROJ_U_MUSTRI_6].transform.localPosition = new Vector3(0, 0, 1);
			textUMeniju[BROJ_U_MUSTRI_7].transform.localPosition = new Vector3(0, 0, 1);
			textUMeniju[BROJ_U_MUSTRI_8].transform.localPosition = new Vector3(0, 0, 1);
			textUMeniju[BROJ_U_MUSTRI_9].transform.localPosition = new Vector3(0, 0, 1);
			
			
			
			// The hidden-location rows repeat the same y values, lowered by
			// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE and shifted right by the camera X offset.
			textUMenijuSkrivenaLokacija[BROJ_U_MUSTRI_0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 150-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
			textUMenijuSkrivenaLokacija[BROJ_U_MUSTRI_1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 30-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
			textUMenijuSkrivenaLokacija[BROJ_U_MUSTRI_2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
			
			// Rows 3 to 9 of the hidden-location copy are parked at the origin with no camera
			// offset, the same as the main copy.
			textUMenijuSkrivenaLokacija[BROJ_U_MUSTRI_3].transform.localPosition = new Vector3(0, 0, 1);
			textUMenijuSkrivenaLokacija[BROJ_U_MUSTRI_4].transform.localPosition = new Vector3(0, 0, 1);
			textUMenijuSkrivenaLokacija[BROJ_U_MUSTRI_5].transform.localPosition = new Vector3(0, 0, 1);
			textUMenijuSkrivenaLokacija[BROJ_U_MUSTRI_6].transform.localPosition = new Vector3(0, 0, 1);
			textUMenijuSkrivenaLokacija[BROJ_U_MUSTRI_7].transform.localPosition = new Vector3(0, 0, 1);
			textUMenijuSkrivenaLokacija[BROJ_U_MUSTRI_8].transform.localPosition = new Vector3(0, 0, 1);
			textUMenijuSkrivenaLokacija[BROJ_U_MUSTRI_9].transform.localPosition = new Vector3(0, 0, 1);
		}	
		
	/// <summary>
	/// Hides the same objects AktivirajLeaveCurrentLevel shows, in both views. Text rows are not
	/// deactivated here.
	/// </summary>
	public void DeaktivirajLeaveCurrentLevel()
		{
			//VRT U KOJEM SE NALAZI CELO POLJE I DUGMICI
			leaveCurrentLevelPozadina.SetActive(false);
			leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(false);
			
			//DUGMICI
			leaveCurrentLevelYes.SetActive(false);
			leaveCurrentLevelYesSkrivenaLokacija.SetActive(false);
			
			leaveCurrentLevelNo.SetActive(false);
			leaveCurrentLevelNoSkrivenaLokacija.SetActive(false);
						
			//SLIKA KOJE SE CRNI ISPOD VRTA SA DUGMICIMA KAD HOCES DA OTIDES U NEKI DRUGI NIVO
			slikaZaMenijeULevelu.SetActive(false);
			slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
		}
					
		
	/// <summary>
	/// Sets every menu colour to fully transparent black. This is exactly what the fade-in computes
	/// at zero elapsed time, so calling it first means the fade-in starts with no flash.
	/// </summary>
	public void ZatamniLeaveCurrentLevel()
		{
			//VRT U KOJEM SE NALAZI CELO POLJE I DUGMICI
			leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
			leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
			
			//DUGMICI
			leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);	
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
			
			leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
			
			for(int i = 0; i < BROJ_U_MUSTRI_10; i++)
				{
					textUMeniju[i].color = new Color(0, 0, 0, 0);
					textUMenijuSkrivenaLokacija[i].color = new Color(0, 0, 0, 0);
				}
		}
		
		
		
		
		
		//------------------------------------------------------------------------------------
		//---------------------------------------TIME IS UP-----------------------------------
		//------------------------------------------------------------------------------------
		//PRIVREMENA FUNKCIJA
		public bool MouseOverTimesUp(GameObject pogodjeniObjekat)
		{
			// Highlights the try-again button in both views, using sprite index BROJ_U_MUSTRI_1,
			// when either copy was hit. Returns true only in that case.
			bool mouseOverTimesUp = false;
			
			if((timesUpTryAgain == pogodjeniObjekat) ||
				(timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat))
				{
					timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[BROJ_U_MUSTRI_1].GetComponent<SpriteRenderer>().sprite;
					timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[BROJ_U_MUSTRI_1].GetComponent<SpriteRenderer>().sprite;
					
					mouseOverTimesUp = true;
				}
				
			return mouseOverTimesUp;
		}
	
	
	/// <summary>
	/// Puts both try-again copies back to sprite index 0, undoing the highlight.
	/// </summary>
	public void MouseNotOverTimesUp()
		{
			timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
			timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
		}
	
	/// <summary>
	/// Returns 1 when either try-again copy was pressed and 0 otherwise.
	/// </summary>
	public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat)
		{
			int restartLevel = 0;
			
			if((timesUpTryAgain == pogodjeniObjekat) || 
				(timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat))
					restartLevel = 1;
			
			
			return restartLevel;
		}
	
	
	
	
	//PRIVREMENA FUNKCIJA
	public void SetTimeOfAnimationTimesUpToZero()
		{
			// Zeroes the times-up animation timer, which is kept separately from the
			// leave-current-level timer.
			timeOfAnimationTimesUp = 0;
		}
		//------------------------------------------------------------------------------------
}
