/*
 * Part of the Level05 behaviour that pans the hidden-location background, resets zoom, and drives
 * the leave-level and times-up dialogs. Each frame, PomeriElementeZbogZumiranjaSkrivenaLokacija
 * turns a mouse drag, or a hint that pulls the view toward an object, into a clamped shift of the
 * hidden background, its objects and their point labels. IskljuciZumiranje puts the zoom scales,
 * background centres and every tracked object back to their starting coordinates. Every dialog
 * element exists twice: one copy for the main view and one "SkrivenaLokacija" copy offset by
 * POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, and each method
 * updates both copies together. The dialog fades need their timer reset to zero first, then one
 * call per frame until they return true.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public partial class Level05 : MonoBehaviour
{
	/// <summary>
	/// Pans only the hidden-location scene. The mouse position is read in world units and compared
	/// frame to frame to get a drag delta. That delta, or a hint-driven pan that replaces it, is
	/// clamped so the background centre stays within ±512 on X and ±384 on Y. It is then added to
	/// the background and to every object from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI
	/// up to UKUPAN_BROJ_PREDMETA.
	/// </summary>
	public void PomeriElementeZbogZumiranjaSkrivenaLokacija ()
	{
		// On the press frame, old and new positions are made equal. The held-button block below
		// also runs on this frame and rereads the same position, so the first frame of a drag
		// moves nothing.
		if (Input.GetMouseButtonDown(0))		// Pritisnut levi klik
		{
			mousePosX = Camera.main.ScreenToWorldPoint( Input.mousePosition ).x;
			mousePosY = Camera.main.ScreenToWorldPoint( Input.mousePosition ).y;
			
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		// On the release frame, GetMouseButton is already false and the else branch also zeroes
		// the delta. This block does the same, so release never produces a jump.
		if (Input.GetMouseButtonUp(0))		// Pusten levi klik
		{
			mousePosX = Camera.main.ScreenToWorldPoint( Input.mousePosition ).x;
			mousePosY = Camera.main.ScreenToWorldPoint( Input.mousePosition ).y;
			
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
		// While the button is held, the previous frame's position moves into old before the new
		// position is read, so the delta is the movement during one frame. For example, x going
		// from 100 to 108 gives a delta of 8.
		if (Input.GetMouseButton(0))			// Levi klik je pritisnut
		{
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			
			mousePosX = Camera.main.ScreenToWorldPoint( Input.mousePosition ).x;
			mousePosY = Camera.main.ScreenToWorldPoint( Input.mousePosition ).y;
		}
		else
		{
			// When the button is not held, old always equals new, so hovering never pans.
			mousePosX = Camera.main.ScreenToWorldPoint( Input.mousePosition ).x;
			mousePosY = Camera.main.ScreenToWorldPoint( Input.mousePosition ).y;
			
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		// A delta counts only while the cursor is within ±512 by ±384 world units. Outside that
		// box, old is snapped to new and both deltas become 0.
		if ( (Mathf.Abs(mousePosX) <= 512f) && (Mathf.Abs(mousePosY) <= 384f) )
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
		
		// Ako je uključen hint, onda se ne može pomerati pozadina
		if (hintUToku == true)
		{
			// Any drag is discarded during a hint. The pan below is computed only from the
			// position of the object the hint points at.
			deltaMousePosX = 0f;
			deltaMousePosY = 0f;
			
			// Koliko se pomera pozadina zbog hinta
			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 362f;
			
			// Both branches set the same 234, so the Y threshold is 234 whatever the sign of the
			// object's Y.
			if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0f)
			{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
			}
			else
			{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
			}
			
			// deltaMousePosX and deltaMousePosY are 0 at this point, so deltaX and deltaY are just
			// the object's distance from the centre on each axis.
			float deltaX = (float)System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
			float deltaY = (float)System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
			
			// If the object is more than 362 units from the centre on X, the scene moves toward it
			// at a rate scaled by Time.deltaTime. An object at x = 400 gives a step of -1000 ×
			// deltaTime, which shifts everything left so the object approaches the centre. A
			// negative x uses MAX_POMERAJ_JURENJA_HINTA instead.
			if (deltaX > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
			{
				if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0f)
				{
					deltaMousePosX = -1000f * Time.deltaTime;
				}
				else
				{
					deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
				}
			}
			
			// The same chase applies on Y with the 234 threshold. A positive Y moves at -1000 per
			// second and a negative Y at MAX_POMERAJ_JURENJA_HINTA per second.
			if (deltaY > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
			{
				if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0f)
				{
					deltaMousePosY = -1000f * Time.deltaTime;
				}
				else
				{
					deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
				}
			}
		}
		
		// The delta is cut so the centre lands exactly on the bound. For example, a centre of 500
		// with a delta of 30 becomes a delta of 12, and the centre ends at 512. This runs after
		// the hint step, so hint panning is bounded too.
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

		// The centre is updated with the clamped delta. The same delta is then applied to the
		// objects, so the objects and the background stay aligned.
		skrivenaPozadinaCentarXOsa = skrivenaPozadinaCentarXOsa + deltaMousePosX;
		skrivenaPozadinaCentarYOsa = skrivenaPozadinaCentarYOsa + deltaMousePosY;
		
		// Only indices from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI to
		// UKUPAN_BROJ_PREDMETA move. Main-picture objects keep their positions while the hidden
		// scene pans.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
		    aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;
			
			aktuelnaPozicijaXPoen[i] += deltaMousePosX;
   			aktuelnaPozicijaYPoen[i] += deltaMousePosY;
		}
			
		// The stored centre and positions are relative to the hidden area.
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU is added only when writing the transforms.
		skrivenaPozadina.transform.localPosition = new Vector3( skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1 );
		
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{		
			// The cheat circle is placed at exactly the object's position, so it follows the
			// object as the view pans.
			predmeti[i].transform.localPosition = new Vector3( aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0 );
			krugZaVaranje[i].transform.localPosition = new Vector3( aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0 );
			
			prikazPoena[i].transform.localPosition = new Vector3( aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0 );
			// The hidden-location copy of a point label is shifted on both axes. X gets the camera
			// offset and Y has KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE subtracted. The plain
			// prikazPoena copy uses the raw stored values.
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3( aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0 );
		}
	}
	
	// Ova metoda skiniva sa level-a trenutno uključeno zumiranje na nivou 
	// (promenjene veličine predmeta i pozadine su vraćene na početne vrednosti)
	public void IskljuciZumiranje ()
	{
		// Zoom scales and flags are reset first, so every transform written below uses a scale of
		// 1 for both views.
		vrednostZumiranja = 1f;
		vrednostZumiranjaSkrivenaLokacija = 1f;
		
		zumiranjeUkljuceno = false;
		zumiranjeUkljucenoSkrivenaLokacija = false;
		
		// These are local variables fixed at 0. They select entry 0 of mustraZoomIn for both zoom
		// buttons.
		int idMustreZaNoviZoomInZaGlavnuSliku = 0;
		int idMustreZaNoviZoomInZaSkrivenuLokaciju = 0;
		
		// These four calls run after the zoom fields are reset and before any transform is written
		// here.
		InicijalizujPromenljiveZaAnimaciju();
		InicijalizujPromenljiveZaPoene();
		PreuzmiPocetnePozicijePredmeta();
		PostaviSkaliranjeIspisaPredmeta();

		// Both panning centres return to 0, which undoes any offset left by
		// PomeriElementeZbogZumiranjaSkrivenaLokacija.
		pozadinaCentarXOsa = 0f;
		pozadinaCentarYOsa = 0f;
		
		skrivenaPozadinaCentarXOsa = 0f;
		skrivenaPozadinaCentarYOsa = 0f;
		
		pozadina.transform.localPosition = new Vector3( pozadinaCentarXOsa, pozadinaCentarYOsa, 1 );
		pozadina.transform.localScale = new Vector3( vrednostZumiranja, vrednostZumiranja, 1 );
		
		skrivenaPozadina.transform.localPosition = new Vector3( skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1 );
		skrivenaPozadina.transform.localScale = new Vector3( vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1 );

		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[ idMustreZaNoviZoomInZaGlavnuSliku ].GetComponent<SpriteRenderer>().sprite;
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[ idMustreZaNoviZoomInZaSkrivenuLokaciju ].GetComponent<SpriteRenderer>().sprite;
		
		// Main-picture objects go back to their PREDMET_KOORDINATA entries. Hidden-location
		// objects, in the next loop, get the same coordinates plus the camera X offset.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			predmeti[i].transform.localPosition = new Vector3( PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1 );
			predmeti[i].transform.localScale = new Vector3( vrednostZumiranja, vrednostZumiranja, 1 );
		}
		
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].transform.localPosition = new Vector3( PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1 );
			predmeti[i].transform.localScale = new Vector3( vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1 );
		}
		
		// Port do skrivene pozadine (ovaj objekat mora da prati pozadinu)
		portDoSkrivenePozadine.transform.localPosition = new Vector3( PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1 );
		// The port is scaled with the main-picture zoom value. Its cheat circle below uses the
		// same coordinates and scale, so the two stay together.
		portDoSkrivenePozadine.transform.localScale = new Vector3( vrednostZumiranja, vrednostZumiranja, 1 );
		
		// Krug za varanje porta do skrivene pozadine (ovaj objekat mora da prati port)
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3( PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1 );
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3( vrednostZumiranja, vrednostZumiranja, 1 );
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			krugZaVaranje[i].transform.localPosition = new Vector3( PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1 );
			krugZaVaranje[i].transform.localScale = new Vector3( vrednostZumiranja, vrednostZumiranja, 1 );
		}
		
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			krugZaVaranje[i].transform.localPosition = new Vector3( PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1 );
			// Hidden-location cheat circles are scaled with vrednostZumiranja, not the
			// hidden-location value; both are 1 at this point.
			krugZaVaranje[i].transform.localScale = new Vector3( vrednostZumiranja, vrednostZumiranja, 1 );
		}
		
		// Eight hint stars per view are moved to fixed coordinates. The hidden copies are shifted
		// down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
		for (int i = 0; i < 8; i++)
		{
			zvezdicaZaHint[i].transform.localPosition = new Vector3( -927f, -512f, 1 );
			zvezdicaZaHint[i].transform.localScale = new Vector3( vrednostZumiranja, vrednostZumiranja, 1 );
		
			zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3( 8145f + 928f, -512f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1 );
			zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3( vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1 );
		}
				
		// Point labels go back to their POEN_KOORDINATA entries, using the same offset rule for
		// hidden copies as in the panning method.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].transform.localPosition = new Vector3( POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1 );
			prikazPoena[i].transform.localScale = new Vector3( vrednostZumiranja, vrednostZumiranja, 1 );
		
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3( POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1 );
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3( vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1 );
		}

		// Ovde se stavlja ogroman broj jer ne znamo koliko maksimalno može da se osvoji poena na trenutnom nivou... buduće rešenje
		for (int i = 0; i < 3000; i++)
		{
			// Both star-point arrays must hold at least 3000 entries, or this loop will index past
			// their end.
			prikazZvezdicaPoen[i].transform.localPosition = new Vector3( 0f, 0f, 1 );
			prikazZvezdicaPoen[i].transform.localScale = new Vector3( vrednostZumiranja, vrednostZumiranja, 1 );
			
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3( POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1 );
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3( vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1 );
		}
		
		// The hidden camera is switched off last, after every position and scale has been reset.
		UgasiSkrivenuKameru ();
	}
	
	/// <summary>
	/// Returns true when the given object is either copy of the Yes or No button. The hovered
	/// button switches to sprite 1 and the other to sprite 0, so only one looks highlighted. For
	/// any other object, no sprite changes.
	/// </summary>
	public bool MouseOverLeaveCurrentLevel (GameObject pogodjeniObjekat)
	{
		bool stoJeMouseOver = false;
		
		if (leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat)
		{
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[ 1 ].GetComponent< SpriteRenderer >().sprite;
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[ 1 ].GetComponent< SpriteRenderer >().sprite;
			
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[ 0 ].GetComponent< SpriteRenderer >().sprite;
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[ 0 ].GetComponent< SpriteRenderer >().sprite;
			
			stoJeMouseOver = true;
		}
		
		if (leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat)
		{
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[ 1 ].GetComponent< SpriteRenderer >().sprite;
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[ 1 ].GetComponent< SpriteRenderer >().sprite;
			
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[ 0 ].GetComponent< SpriteRenderer >().sprite;
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[ 0 ].GetComponent< SpriteRenderer >().sprite;
			
			stoJeMouseOver = true;
		}

		return stoJeMouseOver;
	}
	
	/// <summary>
	/// Returns all four leave-level button copies to their normal sprite, index 0.
	/// </summary>
	public void MouseNotOverLeaveCurrentLevel ()
	{
		leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[ 0 ].GetComponent< SpriteRenderer >().sprite;
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[ 0 ].GetComponent< SpriteRenderer >().sprite;
		
		leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[ 0 ].GetComponent< SpriteRenderer >().sprite;
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[ 0 ].GetComponent< SpriteRenderer >().sprite;
	}
	
	/// <summary>
	/// Returns 1 for either Yes copy, 2 for either No copy, and 0 for anything else.
	/// </summary>
	public int PritisnutoDugmeLeaveCurrentLevel (GameObject pogodjeniObjekat)
	{
		int stoJePritisnuto = 0;
		
		if (leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat)
		{
			stoJePritisnuto = 1;
		}
		
		if (leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat)
		{
			stoJePritisnuto = 2;
		}
		
		return stoJePritisnuto;
	}
	
	/// <summary>
	/// Both fades add Time.deltaTime to this one timer, so it must be reset before each fade in or
	/// fade out.
	/// </summary>
	public void SetTimeOfAnimationLeaveCurrentLevelToZero ()
	{
		timeOfAnimationLeaveCurrentLevel = 0f;
	}
	
	/// <summary>
	/// Call once per frame after resetting the timer. The factor is the elapsed time divided by
	/// 0.25, capped at 1. For example, at 0.1 s the factor is 0.4, so the dialog parts get gray 0.4
	/// with alpha 0.4, and the texts get the target colours scaled by 0.4.
	/// </summary>
	public bool LevelFadeInLeaveCurrentLevel (Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool jelZavrseno = false;
		
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		
		float tmpLerp = timeOfAnimationLeaveCurrentLevel / 0.25f;

		if (tmpLerp > 1f)
		{
			tmpLerp = 1f;
		}
		
		float tmpLerpAlpha = tmpLerp;
		
		float r;
		float g;
		float b;
		float a;
		
		// Completion needs the elapsed time to pass 0.25, not just reach it. The frame that
		// returns true still draws at factor 1, so the dialog ends fully shown.
		if (timeOfAnimationLeaveCurrentLevel > 0.25f)
		{
			jelZavrseno = true;
		}
		
		// The dialog sprites are tinted from black toward white while their alpha rises. Together
		// they go from invisible at 0 to normal at 1.
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(tmpLerp, tmpLerp, tmpLerp, tmpLerpAlpha);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(tmpLerp, tmpLerp, tmpLerp, tmpLerpAlpha);
		
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(tmpLerp, tmpLerp, tmpLerp, tmpLerpAlpha);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color =  new Color(tmpLerp, tmpLerp, tmpLerp, tmpLerpAlpha);
		
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(tmpLerp, tmpLerp, tmpLerp, tmpLerpAlpha);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color =  new Color(tmpLerp, tmpLerp, tmpLerp, tmpLerpAlpha);
		
		r = zavrsniColorNaslov.r * tmpLerp;
		g = zavrsniColorNaslov.g * tmpLerp;
		b = zavrsniColorNaslov.b * tmpLerp;
		a = zavrsniColorNaslov.a * tmpLerpAlpha;
		
		// Index 0 is the title and takes zavrsniColorNaslov. Indices 1 to 9 take zavrsniKolorText.
		textUMeniju[0].color = new Color(r, g, b, a);
		textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);
		// Za ostali tekst
		for (int i = 1; i < 10; i++)
		{
		    r = zavrsniKolorText.r * tmpLerp;
		    g = zavrsniKolorText.g * tmpLerp;
		    b = zavrsniKolorText.b * tmpLerp;
		    a = zavrsniKolorText.a * tmpLerpAlpha;
			
			textUMeniju[i].color = new Color(r, g, b, a);
			textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
		}

		return jelZavrseno;
	}
	
	/// <summary>
	/// This mirrors the fade-in. The factor is 1 minus the elapsed time over 0.25, floored at 0.
	/// For example, at 0.1 s the factor is 0.6. The method returns true once more than 0.25 s has
	/// passed, after the dialog has been drawn fully transparent.
	/// </summary>
	public bool LevelFadeOutLeaveCurrentLevel (Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool jelZavrseno = false;
		
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		
		float tmpLerp = 1f - (timeOfAnimationLeaveCurrentLevel / 0.25f);

		if (tmpLerp < 0f)
		{
			tmpLerp = 0f;
		}
		
		float tmpLerpAlpha = tmpLerp;
		
		float r;
		float g;
		float b;
		float a;
		
		if (timeOfAnimationLeaveCurrentLevel > 0.25f)
		{
			jelZavrseno = true;
		}
		
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(tmpLerp, tmpLerp, tmpLerp, tmpLerpAlpha);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(tmpLerp, tmpLerp, tmpLerp, tmpLerpAlpha);
		
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(tmpLerp, tmpLerp, tmpLerp, tmpLerpAlpha);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color =  new Color(tmpLerp, tmpLerp, tmpLerp, tmpLerpAlpha);
		
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(tmpLerp, tmpLerp, tmpLerp, tmpLerpAlpha);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color =  new Color(tmpLerp, tmpLerp, tmpLerp, tmpLerpAlpha);
		
		r = zavrsniColorNaslov.r * tmpLerp;
		g = zavrsniColorNaslov.g * tmpLerp;
		b = zavrsniColorNaslov.b * tmpLerp;
		a = zavrsniColorNaslov.a * tmpLerp;
		
		textUMeniju[0].color = new Color(r, g, b, a);
		textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);

		// Za ostali tekst
		for (int i = 1; i < 10; i++)
		{
		    r = zavrsniKolorText.r * tmpLerp;
		    g = zavrsniKolorText.g * tmpLerp;
		    b = zavrsniKolorText.b * tmpLerp;
		    a = zavrsniKolorText.a * tmpLerp;
			
			textUMeniju[i].color = new Color(r, g, b, a);
			textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
		}
		
		return jelZavrseno;
	}
	
	/// <summary>
	/// Shows both copies of the dialog and loads ten strings into both text arrays.
	/// stringoviZaLeaveCurrentLevel must have at least ten entries. Index 0 gets the title font
	/// size and the rest get the body size.
	/// </summary>
	public void AktivirajLeaveCurrentLevel (String[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
	{
		leaveCurrentLevelPozadina.SetActive(true);
		leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(true);
		
		leaveCurrentLevelYes.SetActive(true);
		leaveCurrentLevelYesSkrivenaLokacija.SetActive(true);
		
		leaveCurrentLevelNo.SetActive(true);
		leaveCurrentLevelNoSkrivenaLokacija.SetActive(true);
		
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		
		// Neophodno je jer stringovi mogu promeniti različite dužine od poziva do poziva i primera radi menjati razmake između tih stringova na ekranu
		for (int i = 0; i < 10; i++)
		{
			textUMeniju[i].text = stringoviZaLeaveCurrentLevel[i];
			textUMenijuSkrivenaLokacija[i].text = stringoviZaLeaveCurrentLevel[i];

			if (i == 0)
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

		// The title sits at y 150, the first row at 30, and the second row at
		// LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y. Entries 3 to 9 of both arrays are
		// placed at (0, 0, 1), with no hidden-location offset.
		textUMeniju[0].transform.localPosition = new Vector3(0f, 150f, 1f);			// Naslov
		textUMeniju[1].transform.localPosition = new Vector3(0f, 30f, 1f);				// Prvi red
		textUMeniju[2].transform.localPosition = new Vector3(0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1f);			// Drugi red
		textUMeniju[3].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[4].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
		
		// The hidden copies of the three used rows get the camera X offset and are moved down by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 150f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);			// Naslov
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 30f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);				// Prvi red
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);			// Drugi red
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0f, 0f, 1f);
	}
	
	/// <summary>
	/// Hides the same eight objects that AktivirajLeaveCurrentLevel shows.
	/// </summary>
	public void DeaktivirajLeaveCurrentLevel ()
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
	/// Sets every dialog sprite and all ten texts in both views to fully transparent black. This
	/// matches the fade-in state at time 0, so a fade can start without a one-frame flash.
	/// </summary>
	public void ZatamniLeaveCurrentLevel ()
	{
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color =  new Color(0f, 0f, 0f, 0f);
		
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color =  new Color(0f, 0f, 0f, 0f);
		
		for (int i = 0; i < 10; i++)
		{
			textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
			textUMenijuSkrivenaLokacija[i].color = new Color(0f, 0f, 0f, 0f);
		}
	}
	
	
	/// <summary>
	/// This dialog has one button. Hovering either copy switches both to sprite 1 and returns true.
	/// Any other object changes nothing and returns false.
	/// </summary>
	public bool MouseOverTimesUp (GameObject pogodjeniObjekat)
	{
		bool stoJeMouseOver = false;

		if (timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat)
		{
			timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[ 1 ].GetComponent< SpriteRenderer >().sprite;
			timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[ 1 ].GetComponent< SpriteRenderer >().sprite;
			
			stoJeMouseOver = true;
		}

		return stoJeMouseOver;
	}
	
	/// <summary>
	/// Returns both copies of the try-again button to sprite 0.
	/// </summary>
	public void MouseNotOverTimesUp ()
	{
		timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[ 0 ].GetComponent< SpriteRenderer >().sprite;
		timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[ 0 ].GetComponent< SpriteRenderer >().sprite;
	}
	
	/// <summary>
	/// Returns 1 for either copy of the try-again button and 0 otherwise.
	/// </summary>
	public int PritisnutoDugmeTimesUp (GameObject pogodjeniObjekat)
	{
		int stoJePritisnuto = 0;
		
		if (timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat)
		{
			stoJePritisnuto = 1;
		}

		return stoJePritisnuto;
	}
	
	/// <summary>
	/// Zeroes timeOfAnimationTimesUp, a separate timer from the one the leave-level fades use.
	/// </summary>
	public void SetTimeOfAnimationTimesUpToZero ()
	{
		timeOfAnimationTimesUp = 0f;
	}
}
