/*
 * Pans the hidden-location layer, resets everything the zoom changed, and drives the "leave
 * current level" dialog and the times-up button. Each visual element exists as a pair: one copy
 * for the main view, and one for the hidden location. The hidden copy is shifted on X by
 * POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, and in places down by
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. Every method here updates both copies together. Hover
 * methods swap sprites between index 0 and index 1 of the mustra arrays, and press methods return
 * a numeric button code. The two fade methods share timeOfAnimationLeaveCurrentLevel, so it has to
 * be reset with SetTimeOfAnimationLeaveCurrentLevelToZero before each fade.
 */
using UnityEngine;
using System;
using UnityEngine.Audio;
using UnityEngine.UI;

public partial class Level16 : MonoBehaviour
{
	/// <summary>
	/// Computes this frame's pan delta and applies it to the hidden background and to items from
	/// index UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA. The
	/// delta comes from cursor movement while the left button is held, or from hint steering while
	/// hintUToku is set. It reads Input and Time.deltaTime, so each call handles exactly one frame.
	/// </summary>
	public void PomeriElementeZbogZumiranjaSkrivenaLokacija()
	{
		// On the press frame the old and new positions both become the current cursor position, so
		// the first drag frame starts from zero rather than jumping from a stale stored position.
		if (Input.GetMouseButtonDown(0))  
		{
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
		// On release the positions are synchronized the same way, so no leftover movement is
		// applied after the button comes up.
		if (Input.GetMouseButtonUp(0))  
		{
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
		// GetMouseButton is also true on the press frame, so this block runs right after the one
		// above; there old and new are equal and the delta is 0. On later held frames the previous
		// position becomes the old one before the new one is read, so the delta is the movement
		// since the last frame.
		if (Input.GetMouseButton(0))
		{
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
		}
		else
		{
			// When the button is not held, the cursor is still tracked, but old equals new, so the
			// delta is always zero.
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
		// Panning only counts while the cursor lies within |x| <= 512 and |y| <= 384 in world
		// units. For example, a cursor at x = 600 falls to the else branch and gives a delta of 0.
		if (Mathf.Abs(mousePosX) <= 512.0f && Mathf.Abs(mousePosY) <= 384.0f) 
		{
			deltaMousePosX = mousePosX - oldMousePosX;
			deltaMousePosY = mousePosY - oldMousePosY;
		}
		else
		{
			// Outside that area old is made equal to new, which forces both deltas to zero for
			// this frame.
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			deltaMousePosX = mousePosX - oldMousePosX;
			deltaMousePosY = mousePosY - oldMousePosY;
		}
		
		// ukoliko je ukljucen hint, ne zelimo da se pomeranje kreira od pomeranja misa nego od hint strelice
		if (hintUToku)
		{
			// Mouse input is discarded while a hint runs, so the deltas below come only from where
			// the hinted item lies.
			deltaMousePosX = 0.0f;
			deltaMousePosY = 0.0f;
			
			// Bounds around the center that the hinted item is kept within: 362 on X here, and 234
			// on Y below.
			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 362.0f;
			
			if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
			{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
			}
			
			else 
			{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
			}
			
			// Because the delta is zero at this point, this tests whether the hinted item itself
			// lies outside the X bound. An item on the positive side pulls the layer left at 1000
			// units per second; otherwise the layer moves right at MAX_POMERAJ_JURENJA_HINTA per
			// second. For example, an item at x = 400 with deltaTime 0.02 gives a delta of -20
			// this frame.
			if (Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX) > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
			{
				if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
				{
					deltaMousePosX = -1000.0f * Time.deltaTime;
				}
				else
				{
					deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
				}
			}
			
			// Same steering on Y, using the Y bound chosen above and the item's current Y
			// position.
			if (Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY) > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
			{
				if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
				{
					deltaMousePosY = -1000.0f * Time.deltaTime;
				}
				else
				{
					deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
				}
			}
		}
		
		// Clamps the delta so the background center stays within ±512 on X and ±384 on Y; this
		// covers both mouse and hint deltas. For example, a center at 500 with a delta of 30 gives
		// a delta of 12, and the center stops at 512.
		if (skrivenaPozadinaCentarXOsa + deltaMousePosX > 512.0f)
		{
			deltaMousePosX = 512.0f - skrivenaPozadinaCentarXOsa;
		}
		if (skrivenaPozadinaCentarXOsa + deltaMousePosX < -512.0f)
		{
			deltaMousePosX = -512.0f - skrivenaPozadinaCentarXOsa;
		}
		if (skrivenaPozadinaCentarYOsa + deltaMousePosY > 384.0f)
		{
			deltaMousePosY = 384.0f - skrivenaPozadinaCentarYOsa;
		}
		if (skrivenaPozadinaCentarYOsa + deltaMousePosY < -384.0f)
		{
			deltaMousePosY = -384.0f - skrivenaPozadinaCentarYOsa;
		}
		
		// The clamped delta is committed here, and the same value moves every hidden-location item
		// below, so items keep their offsets relative to the background.
		skrivenaPozadinaCentarXOsa += deltaMousePosX;
		skrivenaPozadinaCentarYOsa += deltaMousePosY;
		
		// Stored item and point-label positions stay relative to the center, without the camera X
		// offset; that offset is added only when the transforms are written.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;	
			aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;
			
			aktuelnaPozicijaXPoen[i] += deltaMousePosX;
			aktuelnaPozicijaYPoen[i] += deltaMousePosY;
		}
		
		// The background's z of 1.0 differs from the items' z of 0.0 written below.
		skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1.0f);	   
		
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0.0f);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0.0f);
			
			// The main-view point label takes the stored position as is, while the hidden-location
			// copy adds the camera X offset and subtracts KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);  
			
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);  			
		}
	}
	
	/// <summary>
	/// Puts both views back to their unzoomed state. It sets both zoom factors to 1 and clears both
	/// zoom flags, then calls the four initialization helpers. After that it recenters both
	/// backgrounds at 0 and writes every item, circle, hint star and point label back to its table
	/// coordinates at scale 1. The hidden camera is switched off last.
	/// </summary>
	public void IskljuciZumiranje()
	{
		vrednostZumiranja = 1.0f;
		vrednostZumiranjaSkrivenaLokacija = 1.0f;
		
		zumiranjeUkljuceno = false;
		
		zumiranjeUkljucenoSkrivenaLokacija = false;
		
		// Both indices are 0, so both zoom icons get the sprite of mustraZoomIn[0].
		int konacnaIndikacijskaPromenljiva = 0;
		int konacnaIndikacijskaPromenljivaSkrivenaLokacija = 0;  
		
		InicijalizujPromenljiveZaAnimaciju();   
		InicijalizujPromenljiveZaPoene();
		PreuzmiPocetnePozicijePredmeta();
		PostaviSkaliranjeIspisaPredmeta();
		
		pozadinaCentarXOsa = 0.0f;
		pozadinaCentarYOsa = 0.0f;
		
		skrivenaPozadinaCentarXOsa = 0.0f;
		skrivenaPozadinaCentarYOsa = 0.0f;
		
		
		// Since vrednostZumiranja was just set to 1, every scale written from here on is 1.
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
	
		
		skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1.0f);
		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[konacnaIndikacijskaPromenljiva].GetComponent<SpriteRenderer>().sprite; 
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[konacnaIndikacijskaPromenljivaSkrivenaLokacija].GetComponent<SpriteRenderer>().sprite; 
		
		// Items in the main picture go to PREDMET_KOORDINATA_X/Y unchanged. The loop after this
		// one places the hidden-location items at the same table values plus the camera X offset.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1.0f); 
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
		
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1.0f); 
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		}
		
		// The port to the hidden location and its circle share the same fixed coordinates and are
		// scaled by the main-view factor.
		portDoSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1.0f); 
		portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f); 
		
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1.0f); 
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f); 
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			// Each circle gets the same position as its item, for both index ranges.
			krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1.0f); 
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
		
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1.0f); 
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
		
		// za hintove, pocetne vrednosti pre nego ih pokaze igracu
		for (int i = 0; i < 8; i++)
		{
			// Eight hint stars per view are parked at fixed coordinates; the hidden-location set
			// is also moved down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
			zvezdicaZaHint[i].transform.localPosition = new Vector3(-927.0f, -512.0f, 1.0f);
			zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			
			zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(9073.0f, -512.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
			zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		}
		
		// Unlike the item loops, point labels for all items are reset in one pass from
		// POEN_KOORDINATA_X/Y. The hidden-location copy gets the camera X offset and the downward
		// Y shift.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1.0f);  
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		}
		
		// Resets 3000 point-star objects per view to the origin; the hidden-location copies go to
		// the origin shifted by the camera X offset and down by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. Both arrays must hold at least 3000 entries.
		for (int i = 0; i < 3000; i++)
		{
			prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f); 
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f); 
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		}  
		
		UgasiSkrivenuKameru();
	}
	
	/// <summary>
	/// Returns true when the hit object is the Yes or No button of either view. The hovered button
	/// in both views gets sprite 1, and the other button is set back to sprite 0. If neither button
	/// is hit, nothing changes and it returns false; MouseNotOverLeaveCurrentLevel is the method
	/// that sets both buttons back to sprite 0.
	/// </summary>
	public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat)
	{
		bool fioka = false;
		
		if (leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat)
		{
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
			
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
			
			fioka = true;
		}
		
		if (leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat)
		{
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
			
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
			
			fioka = true;
		}
		
		return fioka;
	}
	
	/// <summary>
	/// Sets Yes and No in both views to sprite 0.
	/// </summary>
	public void MouseNotOverLeaveCurrentLevel()
	{
		leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
		
		leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Returns 1 for Yes and 2 for No in either view, or 0 for any other object. Both checks run in
	/// order, so if one object matched both tests, 2 would win.
	/// </summary>
	public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat)
	{
		int indikatorDugmeta = 0;
		
		if (leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat)
		{
			indikatorDugmeta = 1;
		}
		
		if (leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat)
		{
			indikatorDugmeta = 2;
		}
		
		return indikatorDugmeta;
	}
	
	public void SetTimeOfAnimationLeaveCurrentLevelToZero()
	{
		timeOfAnimationLeaveCurrentLevel = 0.0f;
	}
	
	/// <summary>
	/// Fades the dialog in over 0.25 s. The alpha is the accumulated time divided by 0.25 and
	/// capped at 1; for example, t = 0.1 gives 0.4. The method returns true only once t exceeds
	/// 0.25; at t exactly 0.25 the alpha is already 1, but it returns false until the next call.
	/// </summary>
	public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool fioka = false;
		
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		float alfaPoredjivanja = timeOfAnimationLeaveCurrentLevel / 0.25f;
		if (alfaPoredjivanja > 1.0f)
		{
			alfaPoredjivanja = 1.0f;
		}
        float poluprovidnost = alfaPoredjivanja;

		if (timeOfAnimationLeaveCurrentLevel > 0.25f)
		{
			fioka = true;
		}

		// The RGB values equal the alpha, so the panel and buttons brighten from black as they
		// become opaque.
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(alfaPoredjivanja, alfaPoredjivanja, alfaPoredjivanja, poluprovidnost);

		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfaPoredjivanja, alfaPoredjivanja, alfaPoredjivanja, poluprovidnost);
		
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(alfaPoredjivanja, alfaPoredjivanja, alfaPoredjivanja, poluprovidnost);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfaPoredjivanja, alfaPoredjivanja, alfaPoredjivanja, poluprovidnost);
		
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(alfaPoredjivanja, alfaPoredjivanja, alfaPoredjivanja, poluprovidnost);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfaPoredjivanja, alfaPoredjivanja, alfaPoredjivanja, poluprovidnost);

		// za naslov
		float delimicnoR = zavrsniColorNaslov.r * alfaPoredjivanja;
		float delimicnoG = zavrsniColorNaslov.g * alfaPoredjivanja;
		float delimicnoB = zavrsniColorNaslov.b * alfaPoredjivanja;
		float delimicnoA = zavrsniColorNaslov.a * poluprovidnost;
		
		textUMeniju[0].color = new Color(delimicnoR, delimicnoG, delimicnoB, delimicnoA);
		textUMenijuSkrivenaLokacija[0].color = new Color(delimicnoR, delimicnoG, delimicnoB, delimicnoA);
		
		// text
		for (int i = 1; i < 10; i++)
		{
			delimicnoR = zavrsniKolorText.r * alfaPoredjivanja;
			delimicnoG = zavrsniKolorText.g * alfaPoredjivanja;
			delimicnoB = zavrsniKolorText.b * alfaPoredjivanja;
			delimicnoA = zavrsniKolorText.a * poluprovidnost;
			
			textUMeniju[i].color = new Color(delimicnoR, delimicnoG, delimicnoB, delimicnoA);
			textUMenijuSkrivenaLokacija[i].color = new Color(delimicnoR, delimicnoG, delimicnoB, delimicnoA);
		}
		
		return fioka;
	}
	
	/// <summary>
	/// Fades the dialog out, mirroring the fade-in: alpha = 1 - t/0.25, floored at 0. For example,
	/// t = 0.1 gives 0.6. If the timer was not reset after a fade-in (for example t = 0.27), the
	/// alpha drops to 0 on the first call.
	/// </summary>
	public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool fioka = false;
		
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		float alfaPoredjivanja = 1.0f - (timeOfAnimationLeaveCurrentLevel / 0.25f);
		if (alfaPoredjivanja < 0.0f)
		{
			alfaPoredjivanja = 0.0f;
		}
        float poluprovidnost = alfaPoredjivanja;

		if (timeOfAnimationLeaveCurrentLevel > 0.25f)
		{
			fioka = true;
		}
				
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(alfaPoredjivanja, alfaPoredjivanja, alfaPoredjivanja, poluprovidnost);

		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfaPoredjivanja, alfaPoredjivanja, alfaPoredjivanja, poluprovidnost);
		
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(alfaPoredjivanja, alfaPoredjivanja, alfaPoredjivanja, poluprovidnost);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfaPoredjivanja, alfaPoredjivanja, alfaPoredjivanja, poluprovidnost);
		
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(alfaPoredjivanja, alfaPoredjivanja, alfaPoredjivanja, poluprovidnost);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfaPoredjivanja, alfaPoredjivanja, alfaPoredjivanja, poluprovidnost);

		// za naslov
		float delimicnoR = zavrsniColorNaslov.r * alfaPoredjivanja;
		float delimicnoG = zavrsniColorNaslov.g * alfaPoredjivanja;
		float delimicnoB = zavrsniColorNaslov.b * alfaPoredjivanja;
		float delimicnoA = zavrsniColorNaslov.a * alfaPoredjivanja;
		
		textUMeniju[0].color = new Color(delimicnoR, delimicnoG, delimicnoB, delimicnoA);
		textUMenijuSkrivenaLokacija[0].color = new Color(delimicnoR, delimicnoG, delimicnoB, delimicnoA);
		
		// text
		for (int i = 1; i < 10; i++)
		{
			delimicnoR = zavrsniKolorText.r * alfaPoredjivanja;
			delimicnoG = zavrsniKolorText.g * alfaPoredjivanja;
			delimicnoB = zavrsniKolorText.b * alfaPoredjivanja;
			delimicnoA = zavrsniKolorText.a * alfaPoredjivanja;
			
			textUMeniju[i].color = new Color(delimicnoR, delimicnoG, delimicnoB, delimicnoA);
			textUMenijuSkrivenaLokacija[i].color = new Color(delimicnoR, delimicnoG, delimicnoB, delimicnoA);
		}
		
		return fioka;
	}

	/// <summary>
	/// Shows the dialog's four object pairs and fills the 10 text entries in both views from the
	/// given strings, so the array needs at least 10 elements. Entry 0 gets the title font size and
	/// entries 1 to 9 get the body size.
	/// </summary>
	public void AktivirajLeaveCurrentLevel(String[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
	{
		leaveCurrentLevelPozadina.SetActive(true);
		leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(true);
		
		leaveCurrentLevelYes.SetActive(true);
		leaveCurrentLevelYesSkrivenaLokacija.SetActive(true);
		
		leaveCurrentLevelNo.SetActive(true);
		leaveCurrentLevelNoSkrivenaLokacija.SetActive(true);
		
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		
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
		
		// Only the title (y 150) and the first two body lines are laid out; entries 3 to 9 are
		// placed at the origin.
		textUMeniju[0].transform.localPosition = new Vector3(0.0f, 150.0f, 1.0f); 
		textUMeniju[1].transform.localPosition = new Vector3(0.0f, 30.0f, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(0.0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1.0f);	  
		textUMeniju[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);   
		textUMeniju[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);   
		textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);   
		textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);   
		textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);   
		textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);   
		textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		
		// The hidden-location title and first two lines use the camera X offset and are moved down
		// by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE; entries 3 to 9 are placed at the plain origin
		// without any offset.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 150.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f); 
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 30.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);	  
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);   
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);   
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);   
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);   
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);   
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);   
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f); 			
	}
	
	/// <summary>
	/// Hides the same four object pairs that AktivirajLeaveCurrentLevel shows; text content and
	/// colors are left as they are.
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
	/// Sets the panel, buttons and all 10 text entries in both views to fully transparent black,
	/// the same state a fade-in shows at t = 0.
	/// </summary>
	public void ZatamniLeaveCurrentLevel()
	{
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		
		// text
		for (int i = 0; i < 10; i++)
		{
			textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
			textUMenijuSkrivenaLokacija[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
	}
	
	/// <summary>
	/// The times-up screen has a single button. When the hit object is that button in either view,
	/// both copies switch to sprite 1 and the method returns true; otherwise it changes nothing and
	/// returns false.
	/// </summary>
	public bool MouseOverTimesUp(GameObject pogodjeniObjekat)
	{
		bool fioka = false;
		
		if (timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat)
		{
			timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite; 
			timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite; 
			
			fioka = true;
		}
		
		return fioka;
	}
	
	/// <summary>
	/// Sets the button in both views back to sprite 0.
	/// </summary>
	public void MouseNotOverTimesUp()
	{
		timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite; 
		timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite; 
	}
	
	/// <summary>
	/// Returns 1 when the times-up button of either view was hit, or 0 otherwise.
	/// </summary>
	public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat)
	{
		int indikatorDugmeta = 0;
		
		if (timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat)
		{
			indikatorDugmeta = 1;
		}
		
		return indikatorDugmeta;
	}
	
	/// <summary>
	/// Sets timeOfAnimationTimesUp back to 0.
	/// </summary>
	public void SetTimeOfAnimationTimesUpToZero()
	{
		timeOfAnimationTimesUp = 0.0f;
	}	
}
