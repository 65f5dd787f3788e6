/*
 * Handles three jobs for Level14: panning the skrivenaPozadina scene with the mouse, resetting all
 * zoom state and transforms to their starting layout, and driving the leave-current-level and
 * times-up menus. Most visual objects exist twice, a plain copy and a SkrivenaLokacija copy
 * shifted by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, and
 * every method updates both copies together. Hover methods swap sprites between index 0 (normal)
 * and index 1 (highlighted) of the mustra arrays, and press methods return small integer codes.
 * The two leave-level fades share timeOfAnimationLeaveCurrentLevel, so it must be reset with
 * SetTimeOfAnimationLeaveCurrentLevelToZero before each fade.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level14 : MonoBehaviour
{
	/// <summary>
	/// Pans skrivenaPozadina and the objects from index
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI upward by the world-space mouse movement
	/// since the previous call, so it is meant to run once per frame. The mousePos and oldMousePos
	/// fields carry the last sample between calls. The delta is clamped so the background center
	/// stays within ±512 on X and ±384 on Y, and the same clamped delta moves every object, so each
	/// one keeps its place on the background.
	/// </summary>
	public void PomeriElementeZbogZumiranjaSkrivenaLokacija() {
		
		//oldMousePos je pozicija misa u poslednjem frejmu i pri prvom pritisku na mis
		//mousePos je trenutna pozicija misa
		if (Input.GetMouseButtonDown(0)) {
			//frejm u kome je levi taster misa pritisnut
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
	        mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
	        // On the press frame old and new are equal, and the held-button branch below copies
	        // them again, so the first frame of a drag gives a delta of zero instead of a jump
	        // from the last sampled cursor position.
	        oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
  	    
		// On the release frame GetMouseButton is false, so the else branch below also equalizes
		// both positions and the delta stays zero.
		if (Input.GetMouseButtonUp(0)) {
			//frejm u kome je levi taster misa otpusten
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
  	    if (Input.GetMouseButton(0)) {
  	    	//dok je taster drzan pamti se prethodna pozicija
  	    	oldMousePosX = mousePosX;
  	    	oldMousePosY = mousePosY;
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
	        mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
	    } else { 
	        //ako taster nije drzan pomeraj je 0
  	    	mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
	        mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
	    }
		
        // The check uses the cursor's world position. Outside ±512 by ±384, old is set equal to
        // new, so the delta is forced to zero and dragging beyond that area never pans.
        if(Mathf.Abs(mousePosX) <= 512 && Mathf.Abs(mousePosY) <= 384) {
        	//ako je mis u granicama ekrana menjamo normalno deltaMousePos, inace deltaMousePos ostaje 0
	        deltaMousePosX = mousePosX - oldMousePosX;
	        deltaMousePosY = mousePosY - oldMousePosY;
        } else {
	        oldMousePosX = mousePosX;
	        oldMousePosY = mousePosY;
	        deltaMousePosX = mousePosX - oldMousePosX;
			deltaMousePosY = mousePosY - oldMousePosY;
        }
		
		// While hintUToku is true, mouse dragging is ignored and the pan is driven toward the
		// object at redniBrojPredmetaNaKojiPokazujeHint instead.
		if (hintUToku) {
			deltaMousePosX = 0;
			deltaMousePosY = 0;
			
			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 512-150;
			// The X limit is 362 (512-150), and both branches give the same Y limit of 234
			// (384-150).
			if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0) {
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 384-150;
			} else {
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 384-150;
			}
		
			// The delta was just zeroed, so these are simply the absolute current coordinates of
			// the hinted object.
			float aktuelnoRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
	        float aktuelnoRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
	        // If the object lies beyond the limit and its coordinate is positive, the pan moves at
	        // 1000 units per second against it. An object at x 400 exceeds 362, so with a
	        // deltaTime of 0.02, deltaMousePosX becomes -20. At zero or below,
	        // MAX_POMERAJ_JURENJA_HINTA*Time.deltaTime is used instead.
	        if (aktuelnoRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa) {
	        	if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0) {
		        	deltaMousePosX = -1000f*Time.deltaTime;
	        	} else {
	        		deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA*Time.deltaTime;
				}
	        }
	        if (aktuelnoRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa) {
				if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0) {
					deltaMousePosY = -1000f*Time.deltaTime;
				} else {
					deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA*Time.deltaTime;
				}
	        }
		}
		
		// Both drag and hint movement pass through these clamps. A center of 500 with a delta of
		// 30 would reach 530, so the delta becomes 12 and the center stops at 512. Each of the
		// four checks works the same way on its own edge.
		if (skrivenaPozadinaCentarXOsa + deltaMousePosX > 512) {
			deltaMousePosX = 512 - skrivenaPozadinaCentarXOsa;
		}
		if (skrivenaPozadinaCentarXOsa + deltaMousePosX < -512) {
			deltaMousePosX = -512 - skrivenaPozadinaCentarXOsa;
		}
		if (skrivenaPozadinaCentarYOsa + deltaMousePosY > 384) {
			deltaMousePosY = 384 - skrivenaPozadinaCentarYOsa;
		}
		if (skrivenaPozadinaCentarYOsa + deltaMousePosY < -384) {
			deltaMousePosY = -384 - skrivenaPozadinaCentarYOsa;
		}
		
		skrivenaPozadinaCentarXOsa += deltaMousePosX;
		skrivenaPozadinaCentarYOsa += deltaMousePosY;
		
		// Only indices from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to
		// UKUPAN_BROJ_PREDMETA move. Lower indices, which IskljuciZumiranje places without the
		// camera offset, are untouched here.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
			aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;
			aktuelnaPozicijaXPoen[i] += deltaMousePosX;
			aktuelnaPozicijaYPoen[i] += deltaMousePosY;
		}
		
        // Logical positions are kept around zero, and POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU is
        // added only when transforms are written, which lets the clamping above work in the ±512
        // range.
        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1);
		
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
			// prikazPoena is written without the X offset, while prikazPoenaSkrivenaLokacija adds
			// it and subtracts KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, the same offsets this file
			// uses for every SkrivenaLokacija copy.
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
		}
	}
	
	//ugasi zoom out i stavi ga na false
	public void IskljuciZumiranje() {
		// Both zoom values become 1, so every localScale written below is (1,1,1). The helper
		// calls then re-initialize animation, points and start positions before the transforms are
		// rewritten from the constant coordinate tables.
		vrednostZumiranja = 1;
		vrednostZumiranjaSkrivenaLokacija = 1;
		
		zumiranjeUkljuceno = false;
		zumiranjeUkljucenoSkrivenaLokacija = false;
		
		// Both indices are 0, so both zoom-in buttons get the first sprite of mustraZoomIn.
		int brojImagezaleveokvira = 0;
		int brojImagezaleveokvira2 = 0;
		InicijalizujPromenljiveZaAnimaciju();
		InicijalizujPromenljiveZaPoene();
		PreuzmiPocetnePozicijePredmeta();
		PostaviSkaliranjeIspisaPredmeta();
  	    
		// Zeroing the centers discards the pan accumulated by
		// PomeriElementeZbogZumiranjaSkrivenaLokacija, so its clamps start again from the middle
		// of the ±512 by ±384 range.
		pozadinaCentarXOsa = 0;
        pozadinaCentarYOsa = 0;
        skrivenaPozadinaCentarXOsa = 0;
        skrivenaPozadinaCentarYOsa = 0;
        
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		
		skrivenaPozadina.transform.localPosition = new Vector3( skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1);
		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[brojImagezaleveokvira].GetComponent<SpriteRenderer>().sprite; //zoom in u originalnoj velicini
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[brojImagezaleveokvira2].GetComponent<SpriteRenderer>().sprite; //zoom in u originalnoj velicini

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
	  	    predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}
		// Objects from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI onward get the X camera
		// offset, matching how the pan method writes them.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
	  	    predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}
		
  	    portDoSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1);
		portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
	  	    krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
	  	    krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}
		
		// Eight entries of each hint-star array are moved to fixed points outside the ±512 by ±384
		// range, so both arrays must hold at least 8 elements.
		for (int i = 0; i < 8; i++) {
	  	    zvezdicaZaHint[i].transform.localPosition = new Vector3(-512-415, -512, 1);
			zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			
	  	    zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(9073, -512 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
			zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
	  	    prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			
	  	    prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}
		
		// Both point-star arrays must hold at least 3000 elements, or this loop throws
		// IndexOutOfRangeException.
		for (int i = 0; i < 3000; i++) {
			prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0, 0, 1);
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}
		
		// This runs last, after every transform has been reset.
		UgasiSkrivenuKameru();
	}
	
	//vraca da li je mis iznad nekog od dugmica menija za napustanje nivoa
	public bool MouseOverLeaveCurrentLevel(GameObject klik) {
		// Hovering either copy of Yes highlights both Yes copies with sprite 1 and returns both No
		// copies to sprite 0, and No works the other way round, so both copies always show the
		// same state. If klik matches none of the four objects, including null, nothing changes
		// and false is returned; MouseNotOverLeaveCurrentLevel is what restores the normal
		// sprites.
		bool mouseJeIznadBitBitanZaKlik = false;
		
		if (leaveCurrentLevelYes == klik || leaveCurrentLevelYesSkrivenaLokacija == klik) {
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
			
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
			
			mouseJeIznadBitBitanZaKlik = true;
		} 
		if (leaveCurrentLevelNo == klik || leaveCurrentLevelNoSkrivenaLokacija == klik) {
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
			
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
			
			mouseJeIznadBitBitanZaKlik = true;
		}
		
		return mouseJeIznadBitBitanZaKlik;
	}
	
	//vraca dugmice menija za napustanje nivoa u osnovni izgled
	public void MouseNotOverLeaveCurrentLevel() {
		// Index 0 of each mustra array is the normal sprite and index 1 is the highlighted one, as
		// MouseOverLeaveCurrentLevel uses them.
		leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
		
		leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	//metod za return da li je pritisnut YES ili NO dugmic
	public int PritisnutoDugmeLeaveCurrentLevel(GameObject klik) {
		// Returns 0 when klik is neither button, 1 for either copy of Yes and 2 for either copy of
		// No.
		int pritisnutoDugme = 0;
		
		if (leaveCurrentLevelYes == klik || leaveCurrentLevelYesSkrivenaLokacija == klik) {
			pritisnutoDugme = 1;
		}
		if (leaveCurrentLevelNo == klik || leaveCurrentLevelNoSkrivenaLokacija == klik) {
			pritisnutoDugme = 2;
		}
		return pritisnutoDugme;
	}
	
	/// <summary>
	/// Call this before each fade. LevelFadeInLeaveCurrentLevel and LevelFadeOutLeaveCurrentLevel
	/// both add to this one timer, so without a reset a fade-out after a fade-in would start past
	/// 0.25 s and jump straight to transparent.
	/// </summary>
	public void SetTimeOfAnimationLeaveCurrentLevelToZero() {
		timeOfAnimationLeaveCurrentLevel = 0;
	}
	
	//vraca true kada animacija dostigne zadato vreme
	public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool animacijaUpaliLevela = false;
		// Each call adds the frame time, so the fade advances only while it is called every frame.
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		// Progress runs over 0.25 s and is clamped at 1. At t 0.1 it is 0.4, so background and
		// buttons get (0.4,0.4,0.4,0.4), and the texts get their target color scaled by 0.4 in
		// every channel.
		float procenatAnimacijeZaOsRGB = timeOfAnimationLeaveCurrentLevel/0.25f;
		if (procenatAnimacijeZaOsRGB > 1) {
			procenatAnimacijeZaOsRGB = 1;
		}
		
		float xazaRGB = procenatAnimacijeZaOsRGB;
		float xazaAalfaKanal = xazaRGB;
		
		// Returns true only once t exceeds 0.25. A call landing exactly on 0.25 already draws full
		// color but still returns false.
		if (timeOfAnimationLeaveCurrentLevel > 0.25f) {
			animacijaUpaliLevela = true;
		}
		
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(xazaRGB, xazaRGB, xazaRGB, xazaAalfaKanal);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color =	new Color(xazaRGB, xazaRGB, xazaRGB, xazaAalfaKanal);
		
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(xazaRGB, xazaRGB, xazaRGB, xazaAalfaKanal);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(xazaRGB, xazaRGB, xazaRGB, xazaAalfaKanal);
		
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(xazaRGB, xazaRGB, xazaRGB, xazaAalfaKanal);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(xazaRGB, xazaRGB, xazaRGB, xazaAalfaKanal);
		
		float newR = zavrsniColorNaslov.r * xazaRGB;
		float newG = zavrsniColorNaslov.g * xazaRGB;
		float newB = zavrsniColorNaslov.b * xazaRGB;
		float newA = zavrsniColorNaslov.a * xazaAalfaKanal;
		
		// Entry 0 takes zavrsniColorNaslov and entries 1 to 9 take zavrsniKolorText, so both text
		// arrays need at least 10 entries.
		textUMeniju[0].color = new Color(newR, newG, newB, newA);
		textUMenijuSkrivenaLokacija[0].color = new Color(newR, newG, newB, newA);
		for (int i = 1; i <= 10-1; i++) {
			newR = zavrsniKolorText.r * xazaRGB;
			newG = zavrsniKolorText.g * xazaRGB;
			newB = zavrsniKolorText.b * xazaRGB;
			newA = zavrsniKolorText.a * xazaAalfaKanal;
			
			textUMeniju[i].color = new Color(newR, newG, newB, newA);
			textUMenijuSkrivenaLokacija[i].color = new Color(newR, newG, newB, newA);
		}
		
		return animacijaUpaliLevela;
	}
	
	//vraca true kada animacija dostigne zadato vreme
	public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool animacijaUpaliLevela = false;
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		
		// This mirrors the fade-in. At t 0.1 the factor is 0.6, and from 0.25 s it is clamped at
		// 0, so the end state is the transparent black that ZatamniLeaveCurrentLevel sets.
		float procenatAnimacijeZaOsRGB = 1-timeOfAnimationLeaveCurrentLevel/0.25f;
		if (procenatAnimacijeZaOsRGB < 0) {
			procenatAnimacijeZaOsRGB = 0;
		}
		
		float xazaRGB = procenatAnimacijeZaOsRGB;
		float xazaAalfaKanal = xazaRGB;
		
		if (timeOfAnimationLeaveCurrentLevel > 0.25f) {
			animacijaUpaliLevela = true;
		}
		
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(xazaRGB, xazaRGB, xazaRGB, xazaAalfaKanal);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(xazaRGB, xazaRGB, xazaRGB, xazaAalfaKanal);
		
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(xazaRGB, xazaRGB, xazaRGB, xazaAalfaKanal);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(xazaRGB, xazaRGB, xazaRGB, xazaAalfaKanal);
		
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(xazaRGB, xazaRGB, xazaRGB, xazaAalfaKanal);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(xazaRGB, xazaRGB, xazaRGB, xazaAalfaKanal);
		
		float newR = zavrsniColorNaslov.r * xazaRGB;
		float newG = zavrsniColorNaslov.g * xazaRGB;
		float newB = zavrsniColorNaslov.b * xazaRGB;
		// Alpha uses xazaRGB here, which holds the same value as xazaAalfaKanal.
		float newA = zavrsniColorNaslov.a * xazaRGB;
		
		textUMeniju[0].color = new Color(newR, newG, newB, newA);
		textUMenijuSkrivenaLokacija[0].color = new Color(newR, newG, newB, newA);
		for (int i = 1; i <= 10-1; i++) {
			newR = zavrsniKolorText.r * xazaRGB;
			newG = zavrsniKolorText.g * xazaRGB;
			newB = zavrsniKolorText.b * xazaRGB;
			newA = zavrsniKolorText.a * xazaRGB;
			
			textUMeniju[i].color = new Color(newR, newG, newB, newA);
			textUMenijuSkrivenaLokacija[i].color = new Color(newR, newG, newB, newA);
		}
		
		return animacijaUpaliLevela;
	}
	
	//aktivira meni za napustanje nivoa i postavlja njegove tekstove
	public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText) {
		// Only activation, text and positions are set here; colors stay as the last fade or
		// ZatamniLeaveCurrentLevel left them.
		leaveCurrentLevelPozadina.SetActive(true);
		leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(true);
		
		leaveCurrentLevelYes.SetActive(true);
		leaveCurrentLevelYesSkrivenaLokacija.SetActive(true);
		
		leaveCurrentLevelNo.SetActive(true);
		leaveCurrentLevelNoSkrivenaLokacija.SetActive(true);
		
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		//rasporedjivanje stringova u sliku
		for (int i = 0; i < 10; i++) {
			// stringoviZaLeaveCurrentLevel needs at least 10 entries. Entry 0 gets fontSizeNaslov
			// and the rest get fontSizeText.
			textUMeniju[i].text = stringoviZaLeaveCurrentLevel[i];
			textUMenijuSkrivenaLokacija[i].text = stringoviZaLeaveCurrentLevel[i];
			if (i == 0) {
				textUMeniju[i].fontSize = fontSizeNaslov;
				textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
			} else {
				textUMeniju[i].fontSize = fontSizeText;
				textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
			}
		}
		// Only rows 0 to 2 get layout positions (y 150, 30 and
		// LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y); rows 3 to 9 sit at the local origin.
		textUMeniju[0].transform.localPosition = new Vector3(0, 150, 1);
		textUMeniju[1].transform.localPosition = new Vector3(0, 30, 1);
		textUMeniju[2].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1);
		textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
		// The SkrivenaLokacija copies use the same three rows shifted by both camera offsets,
		// while rows 3 to 9 stay at the origin without any offset.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 150 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 30 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
	}
	
	//deaktivira meni za napustanje nivoa
	public void DeaktivirajLeaveCurrentLevel() {
		// Hides both copies of every menu object but leaves their text, sprites and colors
		// unchanged for the next activation.
		leaveCurrentLevelPozadina.SetActive(false);
		leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(false);
		
		leaveCurrentLevelYes.SetActive(false);
		leaveCurrentLevelYesSkrivenaLokacija.SetActive(false);
		
		leaveCurrentLevelNo.SetActive(false);
		leaveCurrentLevelNoSkrivenaLokacija.SetActive(false);
		
		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
	}
	
	//potpuno zatamnjuje meni za napustanje nivoa
	public void ZatamniLeaveCurrentLevel() {
		// Sets every menu part to (0,0,0,0), the same state LevelFadeOutLeaveCurrentLevel reaches
		// when it finishes.
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);	
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);	
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);	
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);	
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);	
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);	
		for (int i = 0; i < 10; i++) {
			textUMeniju[i].color = new Color(0, 0, 0, 0);
			textUMenijuSkrivenaLokacija[i].color = new Color(0, 0, 0, 0);
		}
	}
	
	//vraca da li je mis iznad dugmeta za ponovni pokusaj
	public bool MouseOverTimesUp(GameObject klik) {
		// Covers only the try-again button. When klik is either copy, both copies get the
		// highlighted sprite and true is returned; otherwise the sprites are left as they are.
		bool mouseJeIznadBitBitanZaKlik = false;
		
		if (timesUpTryAgain == klik || timesUpTryAgainSkrivenaLokacija == klik) {
			timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
			timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
			
			mouseJeIznadBitBitanZaKlik = true;
		}		
		return mouseJeIznadBitBitanZaKlik;
	}
	
	//vraca dugme za ponovni pokusaj u osnovni izgled
	public void MouseNotOverTimesUp() {
		timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
		timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	//vraca da li je pritisnuto dugme za ponovni pokusaj
	public int PritisnutoDugmeTimesUp(GameObject klik) {
		// Returns 1 for either copy of the try-again button and 0 for anything else.
		int pritisnutoDugme = 0;
		
		if (timesUpTryAgain == klik || timesUpTryAgainSkrivenaLokacija == klik) {
			pritisnutoDugme = 1;
		}
        return pritisnutoDugme;
	}
	
	/// <summary>
	/// Resets timeOfAnimationTimesUp, a timer separate from timeOfAnimationLeaveCurrentLevel, so
	/// resetting one never restarts the other.
	/// </summary>
	public void SetTimeOfAnimationTimesUpToZero() {
		timeOfAnimationTimesUp = 0;
	}
}
