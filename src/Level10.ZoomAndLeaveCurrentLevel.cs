/*
 * Pans the hidden location's background and items by mouse drag or toward an active hint, resets
 * zoom, and drives the leave-current-level and times-up dialogs. Most visual elements come in
 * pairs, a main copy and a hidden-location copy. The dialog methods update both copies together,
 * placing the hidden copy POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU further along x and, for dialog
 * text and score displays, KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE lower on y. Panning keeps a
 * background center and per-item positions in fields and adds the same clamped delta to each of
 * them every frame, so items stay aligned with the background. Both leave-dialog fades advance
 * timeOfAnimationLeaveCurrentLevel, so it must be reset before each fade starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;

public partial class Level10 : MonoBehaviour {

	/// <summary>
	/// Meant to run once per frame. mousePosX/mousePosY persist between calls, so while the button
	/// is held the delta is this frame's pointer minus last frame's pointer. Only the items from
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA move. Those
	/// are the ones drawn in the hidden location.
	/// </summary>
	public void PomeriElementeZbogZumiranjaSkrivenaLokacija(){

		if (Input.GetMouseButtonDown(0))  //Primer drage: https://forum.unity.com/threads/moving-object-by-mouse-drag.95079/
		{
			// On the press frame the old and new positions are made equal, so the first frame of a
			// drag produces no jump.
			Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			mousePosX = mousePos.x;
			mousePosY = mousePos.y;

			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		// Release also equalises old and new, so releasing never adds a final delta.
		if (Input.GetMouseButtonUp(0)) 
		{
			Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			mousePosX = mousePos.x;
			mousePosY = mousePos.y;

			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		// GetMouseButton is also true on the press frame. There old equals the current pointer
		// after this step, so the delta still comes out zero on that frame.
		if (Input.GetMouseButton(0)) 
		{
			// Last frame's pointer becomes the old value before the new pointer is read. For
			// example, x=100 last frame and x=130 now gives a delta of 30.
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;

			Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			mousePosX = mousePos.x;
			mousePosY = mousePos.y;
		}
		else
		{
			// With no button held, old and new stay equal, so the scene does not drift when the
			// mouse merely moves.
			Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			mousePosX = mousePos.x;
			mousePosY = mousePos.y;

			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		// Dragging only counts while the pointer's world position is inside a 1024 by 768 box
		// around the origin. Outside it, old is snapped to the current pointer so the delta is
		// zero.
		if (Mathf.Abs(mousePosX) <= 512f && Mathf.Abs(mousePosY) <= 384f)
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

		// While a hint is active, the user's drag is discarded. The scene is moved only enough to
		// bring the hinted item back inside 362 units on x and 234 units on y from the center.
		if (hintUToku)
		{
			deltaMousePosX = 0f;
			deltaMousePosY = 0f;

			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 362f;

			if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
			{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
			} 
			else
			{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
			}

			// The delta is zero here, so these are just the hinted item's absolute coordinates.
			float deltaMousePosXABSPlusPrethodnaTrajektorijaHinta = Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
			float deltaMousePosYABSPlusPrethodnaTrajektorijaHinta = Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);

			if (deltaMousePosXABSPlusPrethodnaTrajektorijaHinta > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa) 
			{
				// The delta is scaled by Time.deltaTime, so the pull toward center is per second.
				// For example, an item at x=400 with deltaTime 0.02 gives a delta of -20, shifting
				// everything 20 units left each frame until |x| is at most 362.
				if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
				{
					deltaMousePosX = -1000f * Time.deltaTime;
				}
				else
				{
					deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
				}
			} 

			if (deltaMousePosYABSPlusPrethodnaTrajektorijaHinta > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa) 
			{
				if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
				{
					deltaMousePosY = -1000f * Time.deltaTime;
				}
				else
				{
					deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
				}
			}
		}

		// The delta is clamped so the background center stays within ±512 on x and ±384 on y. For
		// example, center 500 and delta 30 becomes delta 12, leaving the center at 512. The same
		// clamped delta is then applied to the items, so they never drift from the background.
		if (skrivenaPozadinaCentarXOsa + deltaMousePosX > 512f)
		{
			deltaMousePosX = 512f - skrivenaPozadinaCentarXOsa;
		}
		if (skrivenaPozadinaCentarXOsa + deltaMousePosX < -512f)
		{
			deltaMousePosX = -512f - skrivenaPozadinaCentarXOsa;
		}

		if (skrivenaPozadinaCentarYOsa + deltaMousePosY > 384f)
		{
			deltaMousePosY = 384f - skrivenaPozadinaCentarYOsa;
		}
		if (skrivenaPozadinaCentarYOsa + deltaMousePosY < -384f)
		{
			deltaMousePosY = -384f - skrivenaPozadinaCentarYOsa;
		}

		skrivenaPozadinaCentarXOsa += deltaMousePosX; 
		skrivenaPozadinaCentarYOsa += deltaMousePosY;


		

		// Item and score positions are stored relative to the hidden background. The camera offset
		// is added only when the transforms are written below.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			aktuelnaPozicijaXPredmeta [i] = aktuelnaPozicijaXPredmeta [i] + deltaMousePosX;
			aktuelnaPozicijaYPredmeta [i] = aktuelnaPozicijaYPredmeta [i] + deltaMousePosY;

			aktuelnaPozicijaXPoen [i] = aktuelnaPozicijaXPoen [i] + deltaMousePosX;
			aktuelnaPozicijaYPoen [i] = aktuelnaPozicijaYPoen [i] + deltaMousePosY;
		}




		skrivenaPozadina.transform.localPosition = new Vector3 (skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1f);

		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta [i], 0.0f);
			krugZaVaranje [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta [i], 0.0f);

			// The main-view score display uses the stored position as is. The hidden-location copy
			// is shifted by both camera offsets.
			prikazPoena[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0.0f);
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen [i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
		}
	}

	/// <summary>
	/// Returns both the main view and the hidden location to zoom 1 and a centered background. It
	/// then rewrites every item, port, hint star and score transform from the base coordinate
	/// arrays and finishes by calling UgasiSkrivenuKameru.
	/// </summary>
	public void IskljuciZumiranje()
	{
		vrednostZumiranja = 1f;
		vrednostZumiranjaSkrivenaLokacija = 1f;

		zumiranjeUkljuceno = false;
		zumiranjeUkljucenoSkrivenaLokacija = false;


		// Index 0 selects the zoom-in icon sprite from mustraZoomIn for both zoom buttons.
		int indexUloge = 0;
		int indexUlogeSkrivenaLokacija = 0;

		// These helpers run before the centers are zeroed and before the transforms below are
		// rewritten from the coordinate constants.
		InicijalizujPromenljiveZaAnimaciju ();
		InicijalizujPromenljiveZaPoene ();

		PreuzmiPocetnePozicijePredmeta ();
		PostaviSkaliranjeIspisaPredmeta ();

		pozadinaCentarXOsa = 0.0f;
		pozadinaCentarYOsa = 0.0f;
		skrivenaPozadinaCentarXOsa = 0.0f;
		skrivenaPozadinaCentarYOsa = 0.0f;

		pozadina.transform.localPosition = new Vector3 (pozadinaCentarXOsa, pozadinaCentarYOsa, 1f);
		pozadina.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);

		skrivenaPozadina.transform.localPosition = new Vector3 (skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1f);
		skrivenaPozadina.transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

		zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [indexUloge].GetComponent<SpriteRenderer> ().sprite;
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [indexUlogeSkrivenaLokacija].GetComponent<SpriteRenderer> ().sprite;

		// Items in the main picture go straight to their base coordinates. Those in the hidden
		// location get the camera x offset added, matching how the panning method draws them.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			predmeti [i].transform.localPosition = new Vector3 (PREDMET_KOORDINATA_X [i], PREDMET_KOORDINATA_Y [i], 1f);
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
		}

		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti [i].transform.localPosition = new Vector3 (PREDMET_KOORDINATA_X [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y [i], 1f);
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}


		// The port and its krugZaVaranje circle share the same position and scale.
		portDoSkrivenePozadine.transform.localPosition = new Vector3 (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1f);
		portDoSkrivenePozadine.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3 (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1f);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			krugZaVaranje [i].transform.localPosition = new Vector3 (PREDMET_KOORDINATA_X [i], PREDMET_KOORDINATA_Y [i], 1f);
			krugZaVaranje [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
		}
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			krugZaVaranje [i].transform.localPosition = new Vector3 (PREDMET_KOORDINATA_X [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y [i], 1f);
			krugZaVaranje [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
		}

		// The 8 hint stars of each view are parked at fixed off-center positions. The hidden-view
		// copies are also moved down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
		for (int i = 0; i < 8; i++) 
		{
			zvezdicaZaHint[i].transform.localPosition = new Vector3 (-927f, -512f, 1f);
			zvezdicaZaHint[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);

			zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3 (9073f, -512f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
			zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}

		// Score displays are reset for every item, including main-picture ones, using
		// POEN_KOORDINATA rather than the item coordinates.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			prikazPoena[i].transform.localPosition = new Vector3 (POEN_KOORDINATA_X [i], POEN_KOORDINATA_Y [i], 1f);
			prikazPoena[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);

			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3 (POEN_KOORDINATA_X [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y [i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}

		// The 3000 star score sprites of each view are collapsed onto the view's origin. For the
		// hidden view that origin is the camera x offset and minus
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
		for (int i = 0; i < 3000; i++) 
		{
			prikazZvezdicaPoen [i].transform.localPosition = new Vector3 (0f, 0f, 1f);
			prikazZvezdicaPoen [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);

			prikazZvezdicaPoenSkrivenaLokacija [i].transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
			prikazZvezdicaPoenSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}

		UgasiSkrivenuKameru ();

	}

	/// <summary>
	/// Each button has a main copy and a hidden-location copy, and both always show the same
	/// sprite. Hovering either copy highlights that button (sprite 1) and resets the other one
	/// (sprite 0). Returns true only when pogodjeniObjekat is one of the four buttons.
	/// </summary>
	public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat){
		// When pogodjeniObjekat matches neither button, no sprite changes here. Clearing a
		// highlight left over from an earlier frame needs MouseNotOverLeaveCurrentLevel.
		bool lastMouseOverLeaveCurrentLevel = false;

		if (leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat) 
		{
			leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [1].GetComponent<SpriteRenderer> ().sprite;
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [1].GetComponent<SpriteRenderer> ().sprite;
			leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [0].GetComponent<SpriteRenderer> ().sprite;
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [0].GetComponent<SpriteRenderer> ().sprite;
			lastMouseOverLeaveCurrentLevel = true;
		}

		if (leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat) 
		{
			leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [1].GetComponent<SpriteRenderer> ().sprite;
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [1].GetComponent<SpriteRenderer> ().sprite;
			leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [0].GetComponent<SpriteRenderer> ().sprite;
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [0].GetComponent<SpriteRenderer> ().sprite;
			lastMouseOverLeaveCurrentLevel = true;
		}

		return lastMouseOverLeaveCurrentLevel;
	}

	/// <summary>
	/// Puts all four leave-dialog buttons back to their normal sprite, index 0.
	/// </summary>
	public void MouseNotOverLeaveCurrentLevel(){
		leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [0].GetComponent<SpriteRenderer> ().sprite;
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [0].GetComponent<SpriteRenderer> ().sprite;
		leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [0].GetComponent<SpriteRenderer> ().sprite;
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [0].GetComponent<SpriteRenderer> ().sprite;
	}

	/// <summary>
	/// Returns 0 when pogodjeniObjekat is neither button, 1 for yes and 2 for no. Either copy of a button
	/// counts.
	/// </summary>
	public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat){
		int indexZaLeaveCurrentLevelEnum = 0;

		if (leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat) 
		{
			indexZaLeaveCurrentLevelEnum = 1; // Leave = 1
		}
		// This check runs after the yes check, so an object equal to both a yes and a no reference
		// would yield 2.
		if (leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat) 
		{
			indexZaLeaveCurrentLevelEnum = 2; // No=2
		}
		return indexZaLeaveCurrentLevelEnum;
	}

	/// <summary>
	/// Call before each fade in or fade out. Both fades add to this timer and treat it as time
	/// elapsed since the fade began.
	/// </summary>
	public void SetTimeOfAnimationLeaveCurrentLevelToZero(){
		timeOfAnimationLeaveCurrentLevel = 0f;
	}

	/// <summary>
	/// Returns false until more than 0.25 seconds have accumulated. For example, with deltaTime 0.1
	/// the visibility goes 0.4, 0.8, then 1.0 on the third call, which is also the first call
	/// returning true.
	/// </summary>
	public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText){
		bool returnLastFadeInDone = false;
		timeOfAnimationLeaveCurrentLevel = timeOfAnimationLeaveCurrentLevel + Time.deltaTime;
		float vidljivost = timeOfAnimationLeaveCurrentLevel / 0.25f; 
		if (vidljivost > 1.0f)
			vidljivost = 1.0f;

		float vidljivostAlfe = vidljivost;
		if (timeOfAnimationLeaveCurrentLevel > 0.25f)
		{
			returnLastFadeInDone = true;
		}

		// The visibility is written into RGB as well as alpha, so the sprites brighten from black
		// while turning opaque. Without ZatamniLeaveCurrentLevel first, the first frame would jump
		// from whatever color was set before.
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color (vidljivost, vidljivost, vidljivost, vidljivostAlfe);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (vidljivost, vidljivost, vidljivost, vidljivostAlfe);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color (vidljivost, vidljivost, vidljivost, vidljivostAlfe);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (vidljivost, vidljivost, vidljivost, vidljivostAlfe);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color (vidljivost, vidljivost, vidljivost, vidljivostAlfe);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (vidljivost, vidljivost, vidljivost, vidljivostAlfe);

		float r, g, b, a;
		// Text 0 takes the title color and texts 1 to 9 take the body color, each scaled by the
		// same visibility. textUMeniju and its hidden copy therefore need at least 10 entries.
		r = zavrsniColorNaslov.r * vidljivost;
		g = zavrsniColorNaslov.g * vidljivost;
		b = zavrsniColorNaslov.b * vidljivost;
		a = zavrsniColorNaslov.a * vidljivostAlfe;
		textUMeniju [0].color = new Color (r, g, b, a);
		textUMenijuSkrivenaLokacija [0].color = new Color (r, g, b, a);

		for (var i = 1; i < 10; i++) {
			r = zavrsniKolorText.r * vidljivost;
			g = zavrsniKolorText.g * vidljivost;
			b = zavrsniKolorText.b * vidljivost;
			a = zavrsniKolorText.a * vidljivostAlfe;
			textUMeniju [i].color = new Color (r, g, b, a);
			textUMenijuSkrivenaLokacija [i].color = new Color (r, g, b, a);
		}

		return returnLastFadeInDone;
	}

	/// <summary>
	/// Mirrors the fade in. Visibility is 1 - t/0.25, floored at 0, so with deltaTime 0.1 it goes
	/// 0.6, 0.2, then 0.0, and returns true once t exceeds 0.25.
	/// </summary>
	public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText){
		bool returnLastFadeOutDone = false;
		timeOfAnimationLeaveCurrentLevel = timeOfAnimationLeaveCurrentLevel + Time.deltaTime;
		float vidljivost = 1.0f - timeOfAnimationLeaveCurrentLevel / 0.25f; 
		if (vidljivost < 0.0f)
			vidljivost = 0.0f;

		float vidljivostAlfe = vidljivost;
		if (timeOfAnimationLeaveCurrentLevel > 0.25f)
		{
			returnLastFadeOutDone = true;
		}

		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color (vidljivost, vidljivost, vidljivost, vidljivostAlfe);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (vidljivost, vidljivost, vidljivost, vidljivostAlfe);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color (vidljivost, vidljivost, vidljivost, vidljivostAlfe);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (vidljivost, vidljivost, vidljivost, vidljivostAlfe);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color (vidljivost, vidljivost, vidljivost, vidljivostAlfe);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (vidljivost, vidljivost, vidljivost, vidljivostAlfe);

		float r, g, b, a;
		r = zavrsniColorNaslov.r * vidljivost;
		g = zavrsniColorNaslov.g * vidljivost;
		b = zavrsniColorNaslov.b * vidljivost;
		a = zavrsniColorNaslov.a * vidljivostAlfe;
		textUMeniju [0].color = new Color (r, g, b, a);
		textUMenijuSkrivenaLokacija [0].color = new Color (r, g, b, a);

		for (var i = 1; i < 10; i++) {
			r = zavrsniKolorText.r * vidljivost;
			g = zavrsniKolorText.g * vidljivost;
			b = zavrsniKolorText.b * vidljivost;
			a = zavrsniKolorText.a * vidljivostAlfe;
			textUMeniju [i].color = new Color (r, g, b, a);
			textUMenijuSkrivenaLokacija [i].color = new Color (r, g, b, a);
		}

		return returnLastFadeOutDone;
	}

	/// <summary>
	/// stringoviZaLeaveCurrentLevel must hold at least 10 strings, because every one of the 10
	/// texts in both copies is filled from it. Entry 0 gets the title font size and the rest get
	/// the text size.
	/// </summary>
	public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText){
		leaveCurrentLevelPozadina.SetActive (true);
		leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive (true);
		leaveCurrentLevelYes.SetActive (true);
		leaveCurrentLevelYesSkrivenaLokacija.SetActive (true);
		leaveCurrentLevelNo.SetActive (true);
		leaveCurrentLevelNoSkrivenaLokacija.SetActive (true);
		slikaZaMenijeULevelu.SetActive (true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive (true);

		for (var i = 0; i < 10; i++) {
			textUMeniju [i].text = stringoviZaLeaveCurrentLevel [i];
			textUMenijuSkrivenaLokacija [i].text = stringoviZaLeaveCurrentLevel [i];

			if (i == 0) {
				textUMeniju [i].fontSize = fontSizeNaslov;
				textUMenijuSkrivenaLokacija [i].fontSize = fontSizeNaslov;
			}
			else {
				textUMeniju [i].fontSize = fontSizeText; 
				textUMenijuSkrivenaLokacija [i].fontSize = fontSizeText; 
			}
		}

		// Only rows 0 to 2 get real positions: the title at y=150, then y=30, then
		// LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y. Rows 3 to 9 are placed at the origin.
		textUMeniju [0].transform.localPosition = new Vector3 (0.0f, 150.0f, 1f);
		textUMeniju [1].transform.localPosition = new Vector3 (0.0f, 30.0f, 1f);
		textUMeniju [2].transform.localPosition = new Vector3 (0.0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1f);
		textUMeniju [3].transform.localPosition = new Vector3 (0.0f, 0.0f, 1f);
		textUMeniju [4].transform.localPosition = new Vector3 (0.0f, 0.0f, 1f);
		textUMeniju [5].transform.localPosition = new Vector3 (0.0f, 0.0f, 1f);
		textUMeniju [6].transform.localPosition = new Vector3 (0.0f, 0.0f, 1f);
		textUMeniju [7].transform.localPosition = new Vector3 (0.0f, 0.0f, 1f);
		textUMeniju [8].transform.localPosition = new Vector3 (0.0f, 0.0f, 1f);
		textUMeniju [9].transform.localPosition = new Vector3 (0.0f, 0.0f, 1f);


		// The hidden copies of rows 0 to 2 reuse the same y values, shifted by the hidden camera's
		// x position and by -KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. Rows 3 to 9 are placed at the
		// origin unshifted.
		textUMenijuSkrivenaLokacija [0].transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 150.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
		textUMenijuSkrivenaLokacija [1].transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 30.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
		textUMenijuSkrivenaLokacija [2].transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
		textUMenijuSkrivenaLokacija [3].transform.localPosition = new Vector3 (0.0f, 0.0f, 1f);
		textUMenijuSkrivenaLokacija [4].transform.localPosition = new Vector3 (0.0f, 0.0f, 1f);
		textUMenijuSkrivenaLokacija [5].transform.localPosition = new Vector3 (0.0f, 0.0f, 1f);
		textUMenijuSkrivenaLokacija [6].transform.localPosition = new Vector3 (0.0f, 0.0f, 1f);
		textUMenijuSkrivenaLokacija [7].transform.localPosition = new Vector3 (0.0f, 0.0f, 1f);
		textUMenijuSkrivenaLokacija [8].transform.localPosition = new Vector3 (0.0f, 0.0f, 1f);
		textUMenijuSkrivenaLokacija [9].transform.localPosition = new Vector3 (0.0f, 0.0f, 1f);
	}

	/// <summary>
	/// Hides the same eight objects that AktivirajLeaveCurrentLevel shows. The text objects are
	/// left as they are.
	/// </summary>
	public void DeaktivirajLeaveCurrentLevel(){
		leaveCurrentLevelPozadina.SetActive (false);
		leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive (false);
		leaveCurrentLevelYes.SetActive (false);
		leaveCurrentLevelYesSkrivenaLokacija.SetActive (false);
		leaveCurrentLevelNo.SetActive (false);
		leaveCurrentLevelNoSkrivenaLokacija.SetActive (false);
		slikaZaMenijeULevelu.SetActive (false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive (false);
	}

	/// <summary>
	/// Sets every dialog sprite and text to fully transparent black. This is the state
	/// LevelFadeInLeaveCurrentLevel produces at zero visibility.
	/// </summary>
	public void ZatamniLeaveCurrentLevel(){
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);

		for (var i = 0; i < 10; i++) {
			textUMeniju [i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
			textUMenijuSkrivenaLokacija [i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}
	}

	/// <summary>
	/// The times-up dialog has only a try-again button in two copies. Unlike the leave dialog,
	/// there is no second button to reset on hover.
	/// </summary>
	public bool MouseOverTimesUp(GameObject pogodjeniObjekat){
		bool lastMouseOverTimesUp = false;

		if (timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat) 
		{
			timesUpTryAgain.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain [1].GetComponent<SpriteRenderer> ().sprite;
			timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain [1].GetComponent<SpriteRenderer> ().sprite;
			lastMouseOverTimesUp = true;
		}
		return lastMouseOverTimesUp;
	}

	public void MouseNotOverTimesUp(){
		timesUpTryAgain.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain [0].GetComponent<SpriteRenderer> ().sprite;
		timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain [0].GetComponent<SpriteRenderer> ().sprite;
	}

	/// <summary>
	/// Returns 1 when either copy of the try-again button was hit, otherwise 0.
	/// </summary>
	public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat){
		int indexZaLeaveCurrentLevelEnum = 0;

		if (timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat) 
		{
			indexZaLeaveCurrentLevelEnum = 1; // Leave = 1
		}
		return indexZaLeaveCurrentLevelEnum;
	}

	/// <summary>
	/// Resets the times-up animation timer, which is separate from
	/// timeOfAnimationLeaveCurrentLevel.
	/// </summary>
	public void SetTimeOfAnimationTimesUpToZero(){
		timeOfAnimationTimesUp = 0f;
	}
}
