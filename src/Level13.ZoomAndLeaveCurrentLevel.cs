/*
 * Pans the hidden location with mouse drags, resets zoom for both views, and runs the
 * leave-current-level confirmation menu and the times-up button. Most visible objects come in
 * pairs: one for the main view and a SkrivenaLokacija copy, shifted by
 * POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU in x and, for menu, points and hint-star objects, by
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE in y, and each method updates both copies together. The pan
 * method keeps the last and current pointer positions in fields between frames, so it must run
 * once per frame. Both leave-menu fades advance the shared timeOfAnimationLeaveCurrentLevel, so
 * SetTimeOfAnimationLeaveCurrentLevelToZero must be called before a fade starts, and the fade is
 * then called each frame until it returns true.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public partial class Level13 : MonoBehaviour {

	/// <summary>
	/// Computes this frame's drag delta from the pointer's world position, optionally overrides it
	/// to steer toward a hinted item, clamps it so the hidden background stays in bounds, then
	/// shifts the background and every item from index
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA by that same
	/// delta.
	/// </summary>
	public void PomeriElementeZbogZumiranjaSkrivenaLokacija() {

		// On the press frame old and new positions are made equal, so a click does not register as
		// a jump from wherever the pointer last was.
		if (Input.GetMouseButtonDown(0)) {
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x; mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
				oldMousePosX = mousePosX; oldMousePosY = mousePosY;
		}

		// On release the positions are equalised again, so the last frame adds no movement.
		if (Input.GetMouseButtonUp(0)) {
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x; mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
				oldMousePosX = mousePosX; oldMousePosY = mousePosY;
		}

		// While the button is held, the previous sample becomes old before a new sample is taken,
		// so the delta is the movement since the last frame; for example x of 100 last frame and
		// 110 now gives a delta of 10. On the press frame this resamples the same point, so the
		// delta is still 0.
		if (Input.GetMouseButton(0)) {

			oldMousePosX = mousePosX; oldMousePosY = mousePosY;
				mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x; mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

		} else {
			// With the button up, old equals new, so the delta is always 0 and nothing pans.
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x; mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
				oldMousePosX = mousePosX; oldMousePosY = mousePosY;
		}
		
		// Movement only counts while the pointer's world point is within 512 in x and 384 in y of
		// the origin; outside that box old is reset to new, making both deltas 0.
		if(Mathf.Abs(mousePosX) <= 512 && Mathf.Abs(mousePosY) <= 384) {
			deltaMousePosX = mousePosX - oldMousePosX; deltaMousePosY = mousePosY - oldMousePosY;
		} else {
			oldMousePosX = mousePosX; oldMousePosY = mousePosY; deltaMousePosX = mousePosX - oldMousePosX; deltaMousePosY = mousePosY - oldMousePosY;
		}

		// While a hint is running, user dragging is discarded and the delta instead moves the
		// scene toward the hinted item whenever that item is farther than 362 in x or 234 in y
		// from the origin.
		if(hintUToku == true) {

			deltaMousePosX = 0; deltaMousePosY = 0;

			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 362;
			
			if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0) {
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234;
			} else {
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234;
			}

			// The deltas were zeroed just above, so these are simply the absolute offsets of the
			// hinted item.
			float trenutnaRazlikaObjekatKameraXOsa = Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
			float trenutnaRazlikaObjekatKameraYOsa = Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
			
			// An item on the positive side gets a delta of -1000 per second and one on the other
			// side gets MAX_POMERAJ_JURENJA_HINTA per second; for example an item at x 400 with a
			// deltaTime of 0.02 gets a delta of -20 and sits at 380 next frame, and this repeats
			// until it is within 362.
			if(trenutnaRazlikaObjekatKameraXOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa) {
				if(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0) {
					deltaMousePosX = -1000 * Time.deltaTime;
				} else {
					deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
				}
			}

			// Same rule on the y axis; the two axes are checked separately, so a diagonal chase
			// can move on both in one frame.
			if(trenutnaRazlikaObjekatKameraYOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa) {
				if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0) {
					deltaMousePosY = -1000 * Time.deltaTime;
				} else {
					deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
				}
			}

		}

		// pomeranja skrivene pozadine
		if(skrivenaPozadinaCentarXOsa + deltaMousePosX > 512)
			deltaMousePosX = 512 - skrivenaPozadinaCentarXOsa;
		// The delta is trimmed so the background centre lands exactly on the limit instead of
		// passing it; for example a centre of 500 with a delta of 20 becomes a delta of 12 and a
		// centre of 512. Items use the same trimmed delta, so they stay aligned with the
		// background.
		if(skrivenaPozadinaCentarXOsa + deltaMousePosX < -512)
			deltaMousePosX = -512 - skrivenaPozadinaCentarXOsa;
		
		// The vertical limit is plus or minus 384, and the delta is trimmed the same way.
		if(skrivenaPozadinaCentarYOsa + deltaMousePosY > 384)
			deltaMousePosY = 384 - skrivenaPozadinaCentarYOsa;
		if(skrivenaPozadinaCentarYOsa + deltaMousePosY < -384)
			deltaMousePosY = -384 - skrivenaPozadinaCentarYOsa;

		// The stored centres are relative to the hidden view; the x offset is added only when the
		// transform is written.
		skrivenaPozadinaCentarXOsa += deltaMousePosX;
		skrivenaPozadinaCentarYOsa += deltaMousePosY;

		// Only the hidden-location items move; items below
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI belong to the main picture and stay
		// put. Point-label positions shift with their items.
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
			aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;
			aktuelnaPozicijaXPoen[i] += deltaMousePosX;
			aktuelnaPozicijaYPoen[i] += deltaMousePosY;
		}
		
		// z is 1 for the background and 0 for the items and circles placed below, which keeps the
		// two layers apart.
		skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1);
		
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Each item and its krugZaVaranje circle are written to the same coordinates, so the
			// circle follows the item.
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
		}

		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			// prikazPoena is placed from the stored point coordinates with no view offset.
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
		}

		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			// The hidden-view point label gets the x offset and has
			// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE subtracted from y, matching where the other
			// hidden-view labels are placed.
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
		}

	}

	/// <summary>
	/// Returns both views to zoom 1 and their starting layout: clears both zoom flags, reruns the
	/// animation, points, start-position and label-scaling setup, writes every object back to its
	/// constant coordinates, and finally calls UgasiSkrivenuKameru.
	/// </summary>
	public void IskljuciZumiranje() {

		vrednostZumiranja = 1;

		vrednostZumiranjaSkrivenaLokacija = 1;

		zumiranjeUkljuceno = false; zumiranjeUkljucenoSkrivenaLokacija = false;

		int indeksZaPromenljiveUMustri = 0, indeksZaPromenljiveUMustriSkrivenaLokacija = 0;
		
		// These setup calls run before any transform is written, and the code below then reads the
		// zoom values of 1 set above.
		InicijalizujPromenljiveZaAnimaciju();
		
		InicijalizujPromenljiveZaPoene();
		
		PreuzmiPocetnePozicijePredmeta();
		
		PostaviSkaliranjeIspisaPredmeta();
		
		// Both centres go back to 0, the same origin the pan method later clamps around.
		pozadinaCentarXOsa = 0; pozadinaCentarYOsa = 0;
		skrivenaPozadinaCentarXOsa = 0; skrivenaPozadinaCentarYOsa = 0;
		
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		
		skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1);
		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		
		// sve mustre iste, uzimam prvu, index 0
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksZaPromenljiveUMustri].GetComponent<SpriteRenderer>().sprite;
		// The hidden view's zoom button reads from the same mustraZoomIn array, through its own
		// index that is also 0.
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksZaPromenljiveUMustriSkrivenaLokacija].GetComponent<SpriteRenderer>().sprite;

		// Main-picture items go to their raw PREDMET_KOORDINATA values; the loop below places the
		// remaining items with the hidden view's x offset and scales them with
		// vrednostZumiranjaSkrivenaLokacija.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}

		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}

		// The port and its circle share PORT_DO_SKRIVENE_POZADINE coordinates and scale.
		portDoSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1);
		portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}

		// Hidden-location circles get the same x offset as their items, so they line up with them.
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}

		// koordinate od pocetnog menija
		for(int i = 0; i < 8; i++) {
			// All eight hint-star pairs are parked at fixed coordinates; the hidden copies also
			// have KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE subtracted from y. The loop needs both
			// arrays to hold at least 8 entries.
			zvezdicaZaHint[i].transform.localPosition = new Vector3(-927, -512, 1);
			zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

			zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(9073, -512 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
			zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}

		// Point labels are reset for every item in both views, not only for the items of one view.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}

		// Resets 3000 star-point object pairs to each view's origin; both arrays must hold at
		// least 3000 entries.
		for(int i = 0; i < 3000; i++) {
			prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0, 0, 1);
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}

		// The hidden camera is switched off only after every object has been repositioned.
		UgasiSkrivenuKameru();

	}
	
	// LEAVE CURRENT LEVEL . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . 
	public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat) {

		// Swaps sprites to show hover: if either copy of Yes is the hit object, both Yes copies
		// take mustra index 1 and both No copies go back to index 0, and the No check does the
		// reverse. Returns true when either button was hit, false otherwise, in which case no
		// sprite is changed.
		bool nadesetoNaDugme = false;
		
		if(leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat) {
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
			nadesetoNaDugme = true;
		}
		
		if(leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat) {
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
			nadesetoNaDugme = true;
		}
		
		return nadesetoNaDugme;
		
	}

	/// <summary>
	/// Puts all four button copies back to mustra index 0, undoing any hover set by
	/// MouseOverLeaveCurrentLevel.
	/// </summary>
	public void MouseNotOverLeaveCurrentLevel() {

		leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;

	}

	/// <summary>
	/// Returns 0 when pogodjeniObjekat is neither button.
	/// </summary>
	public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat) {

		int povratnaVrednost = 0; // 1 - ako je pritisnuto da se ide na menu, 2 - ako se vraca na igranje
		
		// Both view copies of a button give the same result, so the caller does not need to know
		// which view was clicked.
		if(leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat) {
			povratnaVrednost = 1;
		}
		
		if(leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat) {
			povratnaVrednost = 2;
		}
		
		return povratnaVrednost;
		
	}

	/// <summary>
	/// Must run before a fade-in or fade-out sequence, because both fades add to this timer and
	/// treat 0.25 as finished.
	/// </summary>
	public void SetTimeOfAnimationLeaveCurrentLevelToZero() {
		
		timeOfAnimationLeaveCurrentLevel = 0;
		
	}
	
	// return true when close menu in Level . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . .
	public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		
		// Called once per frame; adds deltaTime to the shared timer and turns it into a progress
		// value of timer/0.25 capped at 1, used as both the grey level and the alpha for all six
		// menu sprites and as a multiplier for the title and body text colours.
		bool zavrsnaAnimacijaTextUJoseLiniEndGame = false;
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		
		// For example, a timer of 0.1 gives 0.4, so the sprites get the colour (0.4, 0.4, 0.4,
		// 0.4).
		float timeOfAnimationLeaveCurrentLevelZaTextUJoseLiniEndGame = timeOfAnimationLeaveCurrentLevel / 0.25f;
		
		if(timeOfAnimationLeaveCurrentLevelZaTextUJoseLiniEndGame > 1)
			timeOfAnimationLeaveCurrentLevelZaTextUJoseLiniEndGame = 1;
		
		float boja = timeOfAnimationLeaveCurrentLevelZaTextUJoseLiniEndGame;
		float alfaBoja = timeOfAnimationLeaveCurrentLevelZaTextUJoseLiniEndGame;
		
		// The test is strictly greater than 0.25, so the frame where the timer is exactly 0.25
		// shows full colour but still returns false.
		if(timeOfAnimationLeaveCurrentLevel > 0.25f)
			zavrsnaAnimacijaTextUJoseLiniEndGame = true;
		
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfaBoja);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfaBoja);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfaBoja);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfaBoja);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfaBoja);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfaBoja);
		
		// boje cu takodje da fade-ujem
		float crvenaKomponenta = zavrsniColorNaslov.r * boja;
		// The title, text 0, is scaled from zavrsniColorNaslov channel by channel, so it ends at
		// exactly that colour.
		float zelenaKomponenta = zavrsniColorNaslov.g * boja;
		float plavaKomponenta = zavrsniColorNaslov.b * boja;
		float alfaKomponenta = zavrsniColorNaslov.a * alfaBoja;
		
		textUMeniju[0].color = new Color(crvenaKomponenta,
		                                 zelenaKomponenta,
		                                 plavaKomponenta,
		                                 alfaKomponenta);

		textUMenijuSkrivenaLokacija[0].color = new Color(crvenaKomponenta,
		                                 zelenaKomponenta,
		                                 plavaKomponenta,
		                                 alfaKomponenta);

		// Texts 1 to 9 all fade toward zavrsniKolorText; both text arrays need at least 10
		// entries.
		for(int i = 1; i < 10; i++) {
			crvenaKomponenta = zavrsniKolorText.r * boja;
			zelenaKomponenta = zavrsniKolorText.g * boja;
			plavaKomponenta = zavrsniKolorText.b * boja;
			alfaKomponenta = zavrsniKolorText.a * alfaBoja;
			
			textUMeniju[i].color = new Color(crvenaKomponenta,
			                                 zelenaKomponenta,
			                                 plavaKomponenta,
			                                 alfaKomponenta);
			
			textUMenijuSkrivenaLokacija[i].color = new Color(crvenaKomponenta,
			                                 zelenaKomponenta,
			                                 plavaKomponenta,
			                                 alfaKomponenta);
		}
		
		return zavrsnaAnimacijaTextUJoseLiniEndGame;
		
	}
	
	/// <summary>
	/// Mirror of the fade-in: progress is 1 minus timer/0.25, floored at 0, so a timer of 0.2 gives
	/// 0.2, and it returns true once the timer passes 0.25. It shares the same timer, so that timer
	/// must be reset between the two fades.
	/// </summary>
	public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		
		bool zavrsnaAnimacijaTextUJoseLiniEndGame = false;
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		
		float timeOfAnimationLeaveCurrentLevelZaTextUJoseLiniEndGame = 1 - timeOfAnimationLeaveCurrentLevel / 0.25f;
		
		if(timeOfAnimationLeaveCurrentLevelZaTextUJoseLiniEndGame < 0)
			timeOfAnimationLeaveCurrentLevelZaTextUJoseLiniEndGame = 0;
		
		float boja = timeOfAnimationLeaveCurrentLevelZaTextUJoseLiniEndGame;
		float alfaBoja = timeOfAnimationLeaveCurrentLevelZaTextUJoseLiniEndGame;
		
		if(timeOfAnimationLeaveCurrentLevel > 0.25f)
			zavrsnaAnimacijaTextUJoseLiniEndGame = true;
		
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfaBoja);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfaBoja);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfaBoja);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfaBoja);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfaBoja);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alfaBoja);
		
		// boje cu takodje da fade-ujem
		float crvenaKomponenta = zavrsniColorNaslov.r * boja;
		float zelenaKomponenta = zavrsniColorNaslov.g * boja;
		float plavaKomponenta = zavrsniColorNaslov.b * boja;
		float alfaKomponenta = zavrsniColorNaslov.a * alfaBoja;
		
		textUMeniju[0].color = new Color(crvenaKomponenta,
		                                 zelenaKomponenta,
		                                 plavaKomponenta,
		                                 alfaKomponenta);

		textUMenijuSkrivenaLokacija[0].color = new Color(crvenaKomponenta,
		                                 zelenaKomponenta,
		                                 plavaKomponenta,
		                                 alfaKomponenta);

		for(int i = 1; i < 10; i++) {
			crvenaKomponenta = zavrsniKolorText.r * boja;
			zelenaKomponenta = zavrsniKolorText.g * boja;
			plavaKomponenta = zavrsniKolorText.b * boja;
			alfaKomponenta = zavrsniKolorText.a * alfaBoja;
			
			textUMeniju[i].color = new Color(crvenaKomponenta,
			                                 zelenaKomponenta,
			                                 plavaKomponenta,
			                                 alfaKomponenta);
			
			textUMenijuSkrivenaLokacija[i].color = new Color(crvenaKomponenta,
			                                 zelenaKomponenta,
			                                 plavaKomponenta,
			                                 alfaKomponenta);
		}
		
		return zavrsnaAnimacijaTextUJoseLiniEndGame;
		
	}
	
	/// <summary>
	/// Shows the six button and backdrop sprites and both menu images, fills all ten text pairs
	/// from stringoviZaLeaveCurrentLevel, which needs at least 10 entries, and lays out the lines.
	/// Colours are not touched here.
	/// </summary>
	public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText) {
		
		leaveCurrentLevelPozadina.SetActive(true);
		leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(true);
		leaveCurrentLevelYes.SetActive(true);
		leaveCurrentLevelYesSkrivenaLokacija.SetActive(true);
		leaveCurrentLevelNo.SetActive(true);
		leaveCurrentLevelNoSkrivenaLokacija.SetActive(true);
		
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

		for(int i = 0; i < 10; i++) {
			textUMeniju[i].text = stringoviZaLeaveCurrentLevel[i];
			textUMenijuSkrivenaLokacija[i].text = stringoviZaLeaveCurrentLevel[i];
			
			// Only text 0 uses the title font size; texts 1 to 9 use fontSizeText.
			if(i == 0) {
				textUMeniju[i].fontSize = fontSizeNaslov;
				textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
			} else {
				textUMeniju[i].fontSize = fontSizeText;
				textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
			}
		}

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
	   
		// The hidden copies of the first three lines get the x offset and have
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE subtracted from y; hidden texts 3 to 9 are also
		// placed at (0, 0).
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
	
	/// <summary>
	/// Hides the same eight objects that AktivirajLeaveCurrentLevel shows; the texts are left as
	/// they are.
	/// </summary>
	public void DeaktivirajLeaveCurrentLevel() {
		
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
	/// Sets every menu sprite and all ten text pairs to transparent black, the same state a fade-in
	/// shows at a timer of 0.
	/// </summary>
	public void ZatamniLeaveCurrentLevel() {
		
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		
		for(int i = 0; i < 10; i++) {
			textUMeniju[i].color = new Color(0,0,0,0);
			textUMenijuSkrivenaLokacija[i].color = new Color(0,0,0,0);
		}
		
	}

	// TIMES UP . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . 
	public bool MouseOverTimesUp(GameObject pogodjeniObjekat) {
		
		// Only the try-again button takes part: when either copy is hit, both copies take mustra
		// index 1 and true is returned.
		bool nadesetoNaDugme = false;
		
		if(timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat) {
			timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
			timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
			nadesetoNaDugme = true;
		}
		
		return nadesetoNaDugme;
		
	}
	
	/// <summary>
	/// Puts both try-again copies back to mustra index 0.
	/// </summary>
	public void MouseNotOverTimesUp() {

		timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
		timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;

	}

	/// <summary>
	/// Returns 1 when either try-again copy was hit and 0 for any other object, including null.
	/// </summary>
	public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat) {

		int povratnaVrednost = 0; // 1 - ako je pritisnuto da se ponovi igra

		if(timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat) {
			povratnaVrednost = 1;
		}
		
		return povratnaVrednost;
		
	}
	
	/// <summary>
	/// Zeroes timeOfAnimationTimesUp, the times-up counterpart of
	/// SetTimeOfAnimationLeaveCurrentLevelToZero.
	/// </summary>
	public void SetTimeOfAnimationTimesUpToZero() {
		
		timeOfAnimationTimesUp = 0;
		
	}
	
}
