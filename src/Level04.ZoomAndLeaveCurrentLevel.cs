/*
 * Pans the hidden-location scene with the mouse, resets zoom and every sprite to its start layout,
 * and drives the leave-current-level and times-up dialogs. Each dialog object exists twice, once
 * for the main view and once for the hidden location, and each dialog method handles both copies
 * so they match. Dragging works across calls through shared fields: the previous and current mouse
 * positions give a delta that moves the hidden background and its items together. Fade in and fade
 * out both advance timeOfAnimationLeaveCurrentLevel, so that timer must be reset to zero before
 * each fade.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level04 : MonoBehaviour
{
	/// <summary>
	/// Moves the hidden background by the mouse movement since the last call and moves each
	/// hidden-location item (indices from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to
	/// UKUPAN_BROJ_PREDMETA) by the same delta, so items keep their place on the background. The
	/// delta comes from the mousePos and oldMousePos fields, which persist between calls.
	/// </summary>
	public void PomeriElementeZbogZumiranjaSkrivenaLokacija()
	{
		// On press, old and new are both set to the press point, so a drag does not start with a
		// jump from wherever the cursor was last sampled.
		if (Input.GetMouseButtonDown(0))
		{
			Vector3 mouseCoordinatesXY = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = mouseCoordinatesXY.x;
			mousePosY = mouseCoordinatesXY.y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
		// On release the same reset gives a zero delta.
		if (Input.GetMouseButtonUp(0))
		{
			Vector3 mouseCoordinatesXY = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = mouseCoordinatesXY.x; 
			mousePosY = mouseCoordinatesXY.y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		// While held, the previous sample becomes old before the new one is read. For example, old
		// x 100 and new x 112 give deltaMousePosX 12. On the press frame this branch also runs,
		// but mousePos was just set, so the delta is still zero.
		if (Input.GetMouseButton(0))
		{
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			Vector3 mouseCoordinatesXY = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = mouseCoordinatesXY.x; 
			mousePosY = mouseCoordinatesXY.y;		
		}
		else
		{
			// When the button is not held, old equals new, so no movement is applied.
			Vector3 mouseCoordinatesXY = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = mouseCoordinatesXY.x; 
			mousePosY = mouseCoordinatesXY.y;	
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		// The bounds are world coordinates from Camera.main. For example, a mouse at x = 600 fails
		// the test, old is set to new, the delta becomes 0 and the background stops moving.
		if (System.Math.Abs(mousePosX) <= 512 && System.Math.Abs(mousePosY) <= 384) // ako je mis u granicama ekrana. kada je presao granicu nece se updatovati polozaj misa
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

		// During a hint animation the user's drag is discarded. Instead, the view is pushed toward
		// the hinted object until that object lies within 362 by 234 of the center.
		if (hintUToku) // tokom hint animacije
		{
			deltaMousePosX = 0;
			deltaMousePosY = 0;
			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 362f;
			// Both branches set 234, so the Y limit does not depend on the sign of the position.
			if (aktuelnaPozicijaYPredmeta [redniBrojPredmetaNaKojiPokazujeHint] > 0)
			{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
			}
			else
			{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
			}

			// The delta was zeroed above, so these values are just the absolute coordinates of the
			// hinted item.
			float apsolutnaVrednostPomeranjaXOsa = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
			float apsolutnaVrednostPomeranjaYOsa = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);		

			// Worked example with Time.deltaTime 0.02: an item at x = 400 exceeds 362, so
			// deltaMousePosX becomes -20 this frame and everything moves left. At x = -400 the
			// shift is MAX_POMERAJ_JURENJA_HINTA * 0.02 to the right. The positive side uses the
			// literal 1000, and the negative side uses the constant.
			if (apsolutnaVrednostPomeranjaXOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
			{
				if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
				{
					deltaMousePosX =  -1000f * Time.deltaTime;
				}
				else
				{
					deltaMousePosX =  MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
				}
			}
			// The same rule applies on Y, against the 234 limit.
			if (apsolutnaVrednostPomeranjaYOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
			{
				if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
				{
					deltaMousePosY = - 1000f * Time.deltaTime;
				}
				else
				{
					deltaMousePosY = + MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
				}
			}
		}

		// Clamps the delta so the background center stays within ±512 on X and ±384 on Y. This
		// runs after the hint override, so hint movement is limited too. Example: center 500 with
		// delta 30 would give 530, so the delta becomes 12 and the center lands on 512.
		if (skrivenaPozadinaCentarXOsa + deltaMousePosX > 512)
		{
			deltaMousePosX = 512 - skrivenaPozadinaCentarXOsa;
		}
		if (skrivenaPozadinaCentarXOsa + deltaMousePosX < -512)
		{
			deltaMousePosX = -512 - skrivenaPozadinaCentarXOsa;
		}
		if (skrivenaPozadinaCentarYOsa + deltaMousePosY > 384)
		{
			deltaMousePosY = 384 - skrivenaPozadinaCentarYOsa;
		}
		if (skrivenaPozadinaCentarYOsa + deltaMousePosY < -384)
		{
			deltaMousePosY = -384 - skrivenaPozadinaCentarYOsa;
		}

		// The clamped delta, not the raw one, is added here and to the items below, so the
		// background and items never drift apart at an edge.
		skrivenaPozadinaCentarXOsa = skrivenaPozadinaCentarXOsa + deltaMousePosX;
		skrivenaPozadinaCentarYOsa = skrivenaPozadinaCentarYOsa + deltaMousePosY;
		
		// Only hidden-location entries move here. The lower indices belong to the main picture and
		// keep their positions. Both the item coordinates and the point-label coordinates shift.
		for (int i = (UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI); i < UKUPAN_BROJ_PREDMETA; i++)
		{
			aktuelnaPozicijaXPredmeta[i] = aktuelnaPozicijaXPredmeta[i] + deltaMousePosX;
			aktuelnaPozicijaYPredmeta[i] = aktuelnaPozicijaYPredmeta[i] + deltaMousePosY;

			aktuelnaPozicijaXPoen[i] = aktuelnaPozicijaXPoen[i] + deltaMousePosX;
			aktuelnaPozicijaYPoen[i] = aktuelnaPozicijaYPoen[i] + deltaMousePosY;
		}

		// Logical positions are centered on zero. POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU is added
		// only when writing transforms, which places the hidden scene at that X offset.
		skrivenaPozadina.transform.localPosition = new Vector3 (skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1.0f);
		// kod skrivene lokacije se predmeti i krugovi ispisuju nakon skrivene pozadine. za svaki slucaj ostavicu ova dva looopa
		for (int i = (UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI); i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Items and krugZaVaranje entries are written from the same item coordinates, so the
			// circles follow the items exactly.
			predmeti[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
		}

		// kod skrivene lokacije se predmeti i krugovi ispisuju nakon skrivene pozadine. za svaki slucaj ostavicu ova dva looopa
		for (int i = (UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI); i < UKUPAN_BROJ_PREDMETA; i++)
		{
			krugZaVaranje[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
		}
		
		// kod skrivene lokacije se predmeti i krugovi ispisuju nakon skrivene pozadine. za svaki slucaj ostavicu ova dva looopa
		for (int i = (UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI); i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// prikazPoena gets the raw point coordinates with no offset. The hidden-location copy
			// below adds the X offset and subtracts KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
			prikazPoena[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
		}

		for (int i = (UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI); i < UKUPAN_BROJ_PREDMETA; i++)
		{
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
		}
	}
	

	/// <summary>
	/// Returns both views to scale 1, recenters both backgrounds at zero, puts items, circles,
	/// point labels and stars back at fixed start coordinates, and ends with UgasiSkrivenuKameru.
	/// The four helper calls run before the transform writes. Those writes then take positions from
	/// the constant arrays PREDMET_KOORDINATA_X/Y and POEN_KOORDINATA_X/Y, not from the
	/// aktuelnaPozicija fields.
	/// </summary>
	public void IskljuciZumiranje()
	{
		vrednostZumiranja = 1.0f;
		vrednostZumiranjaSkrivenaLokacija =  1.0f;
		zumiranjeUkljuceno = false;
		zumiranjeUkljucenoSkrivenaLokacija = false;

		// Index 0 selects the first mustraZoomIn sprite for both zoom icons.
		int ikonicaZaZoomInIndeks = 0; 
		int ikonicaZaZoomInIndeksSkriveneLokacije = 0;
		InicijalizujPromenljiveZaAnimaciju();
		InicijalizujPromenljiveZaPoene();
		PreuzmiPocetnePozicijePredmeta();
		PostaviSkaliranjeIspisaPredmeta();
		// The pan method clamps and accumulates from these centers, so zeroing them here means the
		// next drag starts from an unshifted view.
		pozadinaCentarXOsa = 0.0f;
		pozadinaCentarYOsa = 0.0f;
		skrivenaPozadinaCentarXOsa = 0.0f;
		skrivenaPozadinaCentarYOsa = 0.0f;
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1.0f);
		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[ikonicaZaZoomInIndeks].GetComponent<SpriteRenderer>().sprite;
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[ikonicaZaZoomInIndeksSkriveneLokacije].GetComponent<SpriteRenderer>().sprite;
		// Main-picture items sit at their raw coordinates. The hidden-location range below adds
		// the camera X offset, matching the layout the pan method writes.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			predmeti[i].transform.localPosition = new Vector3 (PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1.0f);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
		for (int i = (UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI); i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].transform.localPosition = new Vector3 (PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1.0f);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		}

		portDoSkrivenePozadine.transform.localPosition = new Vector3 (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1.0f);
		portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3 (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1.0f);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			krugZaVaranje[i].transform.localPosition = new Vector3 (PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1.0f);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
		for (int i = (UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI); i < UKUPAN_BROJ_PREDMETA; i++)
		{
			krugZaVaranje[i].transform.localPosition = new Vector3 (PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1.0f);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
		// The eight hint stars of each view are parked at fixed coordinates, so both star arrays
		// need at least eight entries.
		for (int j = 0; j < 8; j++)
		{
			zvezdicaZaHint[j].transform.localPosition = new Vector3(-927.0f, -512.0f, 1.0f);
			zvezdicaZaHint[j].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			zvezdicaZaHintSkriveneLokacije[j].transform.localPosition = new Vector3(9073.0f, -512.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
			zvezdicaZaHintSkriveneLokacije[j].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		}
		
		// This loop covers the items of both views, so both point-label arrays need
		// UKUPAN_BROJ_PREDMETA entries.
		for (int i = 0; i < (UKUPAN_BROJ_PREDMETA); i++)
		{
			prikazPoena[i].transform.localPosition = new Vector3 (POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1.0f);
			prikazPoena[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3 (POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		}
		// Resets 3000 star-point labels per view to the origin, with the offset added for the
		// hidden location. Both arrays must hold at least 3000 entries.
		for (int i = 0; i < 3000; i++)
		{
			prikazZvezdicaPoen[i].transform.localPosition = new Vector3 (0, 0, 1.0f);
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3 (0 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		}

		// Runs last, after every transform has been reset.
		UgasiSkrivenuKameru();
	}
	

	/// <summary>
	/// A hit on either copy of Yes highlights both Yes sprites (index 1) and forces both No sprites
	/// back to normal (index 0); No does the reverse, so only one choice shows as highlighted.
	/// Returns true on a hit. On a miss it returns false and changes no sprite, leaving the reset
	/// to MouseNotOverLeaveCurrentLevel.
	/// </summary>
	public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat)
	{
		bool mouseIznadLeaveCurrentLevelDugmeta = false;
		if (leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat) 
		{
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
			mouseIznadLeaveCurrentLevelDugmeta = true;
		}
		if (leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat) 
		{
			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
			mouseIznadLeaveCurrentLevelDugmeta = true;
		}

		return mouseIznadLeaveCurrentLevelDugmeta;
	}
	public void MouseNotOverLeaveCurrentLevel()
	{
		// Puts all four button sprites back to their normal image, index 0.
		leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
	}
	public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat)
	{
		// Maps the clicked object to 0 for none, 1 for Yes and 2 for No, accepting either the main
		// copy or the hidden-location copy.
		int rezultatPritisak = 0;
		if (leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat) 
		{
			rezultatPritisak = 1;
		}
		if (leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat) 
		{
			rezultatPritisak = 2;
		}
		return rezultatPritisak;
	}
	public void SetTimeOfAnimationLeaveCurrentLevelToZero()
	{
		// Must run before each fade, because the fade-in and fade-out methods both add to this one
		// timer. Without the reset, a fade would start partway through or already finished.
		timeOfAnimationLeaveCurrentLevel = 0.0f;
	}
	/// <summary>
	/// Fades the dialog in over 0.25 s and returns true once finished. Worked example: at 0.1 s the
	/// factor is 0.4, so the panel and buttons get gray 0.4 with alpha 0.4, and the title gets 0.4
	/// times each channel of zavrsniColorNaslov. At exactly 0.25 s the full color is drawn, but the
	/// return stays false until the timer exceeds 0.25.
	/// </summary>
	public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool animacijaZavrsena = false;
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		float trenutnaVrednostKanalaAlphaIRGB = (timeOfAnimationLeaveCurrentLevel / 0.25f); // 250 ms
		if (trenutnaVrednostKanalaAlphaIRGB > 1.0f)
		{
			trenutnaVrednostKanalaAlphaIRGB = 1.0f;
		}
		float trenutnaVrednostKanalaAzaTeksturu = trenutnaVrednostKanalaAlphaIRGB;
		if (timeOfAnimationLeaveCurrentLevel > 0.25f)
		{
			animacijaZavrsena = true;
		}
		
		// RGB is set equal to alpha, so the sprites brighten from black as they appear.
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAzaTeksturu);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAzaTeksturu);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAzaTeksturu);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAzaTeksturu);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAzaTeksturu);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAzaTeksturu);
		//Naslov
		float trenutnaVrednostKanalaRnaslov = zavrsniColorNaslov.r * trenutnaVrednostKanalaAlphaIRGB;
		float trenutnaVrednostKanalaGnaslov = zavrsniColorNaslov.g * trenutnaVrednostKanalaAlphaIRGB;
		float trenutnaVrednostKanalaBnaslov = zavrsniColorNaslov.b * trenutnaVrednostKanalaAlphaIRGB;
		float trenutnaVrednostKanalaAnaslov = zavrsniColorNaslov.a * trenutnaVrednostKanalaAzaTeksturu;
		textUMeniju[0].color = new Color(trenutnaVrednostKanalaRnaslov, trenutnaVrednostKanalaGnaslov, trenutnaVrednostKanalaBnaslov, trenutnaVrednostKanalaAnaslov);
		textUMenijuSkrivenaLokacija[0].color = new Color(trenutnaVrednostKanalaRnaslov, trenutnaVrednostKanalaGnaslov, trenutnaVrednostKanalaBnaslov, trenutnaVrednostKanalaAnaslov);
		//ostali tekstovi
		for (int i = 1; i < 10; i++)
		{
			// Text entries 1 to 9 all use zavrsniKolorText, and entry 0 is the title. Both text
			// arrays need at least ten entries.
			float trenutnaVrednostKanalaRtekst = zavrsniKolorText.r * trenutnaVrednostKanalaAlphaIRGB;
			float trenutnaVrednostKanalaGtekst = zavrsniKolorText.g * trenutnaVrednostKanalaAlphaIRGB;
			float trenutnaVrednostKanalaBtekst = zavrsniKolorText.b * trenutnaVrednostKanalaAlphaIRGB;
			float trenutnaVrednostKanalaAtekst = zavrsniKolorText.a * trenutnaVrednostKanalaAzaTeksturu;
			
			textUMeniju[i].color = new Color(trenutnaVrednostKanalaRtekst, trenutnaVrednostKanalaGtekst, trenutnaVrednostKanalaBtekst, trenutnaVrednostKanalaAtekst);
			textUMenijuSkrivenaLokacija[i].color = new Color(trenutnaVrednostKanalaRtekst, trenutnaVrednostKanalaGtekst, trenutnaVrednostKanalaBtekst, trenutnaVrednostKanalaAtekst);
		}
		return animacijaZavrsena;
	}
	
	/// <summary>
	/// Mirrors the fade in with factor = 1 - t / 0.25, clamped at 0. Worked example: at 0.1 s the
	/// factor is 0.6. At 0.3 s it would be -0.2, so it is clamped to 0 and the method returns true.
	/// </summary>
	public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool animacijaZavrsena = false;
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		float trenutnaVrednostKanalaAlphaIRGB = (1.0f - timeOfAnimationLeaveCurrentLevel / 0.25f); // 250 ms
		if (trenutnaVrednostKanalaAlphaIRGB < 0)
		{
			trenutnaVrednostKanalaAlphaIRGB = 0;
		}
		float trenutnaVrednostKanalaAzaTeksturu = trenutnaVrednostKanalaAlphaIRGB;
		if (timeOfAnimationLeaveCurrentLevel > 0.25f)
		{
			animacijaZavrsena = true;
		}

		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAzaTeksturu);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAzaTeksturu);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAzaTeksturu);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAzaTeksturu);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAzaTeksturu);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAlphaIRGB, trenutnaVrednostKanalaAzaTeksturu);
		//Naslov
		float trenutnaVrednostKanalaRnaslov = zavrsniColorNaslov.r * trenutnaVrednostKanalaAlphaIRGB;
		float trenutnaVrednostKanalaGnaslov = zavrsniColorNaslov.g * trenutnaVrednostKanalaAlphaIRGB;
		float trenutnaVrednostKanalaBnaslov = zavrsniColorNaslov.b * trenutnaVrednostKanalaAlphaIRGB;
		// The title alpha here uses the RGB factor directly, which has the same value as the
		// texture factor.
		float trenutnaVrednostKanalaAnaslov = zavrsniColorNaslov.a * trenutnaVrednostKanalaAlphaIRGB;
		textUMeniju[0].color = new Color(trenutnaVrednostKanalaRnaslov, trenutnaVrednostKanalaGnaslov, trenutnaVrednostKanalaBnaslov, trenutnaVrednostKanalaAnaslov);
		textUMenijuSkrivenaLokacija[0].color = new Color(trenutnaVrednostKanalaRnaslov, trenutnaVrednostKanalaGnaslov, trenutnaVrednostKanalaBnaslov, trenutnaVrednostKanalaAnaslov);
		//ostali tekstovi
		for (int i = 1; i <= 9; i++)
		{
				float trenutnaVrednostKanalaRtekst = zavrsniKolorText.r * trenutnaVrednostKanalaAlphaIRGB;
				float trenutnaVrednostKanalaGtekst = zavrsniKolorText.g * trenutnaVrednostKanalaAlphaIRGB;
				float trenutnaVrednostKanalaBtekst = zavrsniKolorText.b * trenutnaVrednostKanalaAlphaIRGB;
				float trenutnaVrednostKanalaAtekst = zavrsniKolorText.a * trenutnaVrednostKanalaAlphaIRGB;

				textUMeniju[i].color = new Color(trenutnaVrednostKanalaRtekst, trenutnaVrednostKanalaGtekst, trenutnaVrednostKanalaBtekst, trenutnaVrednostKanalaAtekst);
				textUMenijuSkrivenaLokacija[i].color = new Color(trenutnaVrednostKanalaRtekst, trenutnaVrednostKanalaGtekst, trenutnaVrednostKanalaBtekst, trenutnaVrednostKanalaAtekst);
		}
		return animacijaZavrsena;
	}
	
	/// <summary>
	/// Shows the panel, both buttons and the menu image in both views, then loads ten strings into
	/// the text entries. stringoviZaLeaveCurrentLevel must have at least ten items. Entry 0 takes
	/// the title font size, and entries 1 to 9 take the text size.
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
		// Only rows 0 to 2 get real positions (150, 30 and
		// LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y). Rows 3 to 9 are placed at the origin.
		textUMeniju[0].transform.localPosition = new Vector3(0.0f,  150.0f, 1.0f);
		textUMeniju[1].transform.localPosition = new Vector3(0.0f,  30.0f, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(0.0f,  LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[3].transform.localPosition = new Vector3(0.0f,  0, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(0.0f,  0, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3(0.0f,  0, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f,  0, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f,  0, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f,  0, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f,  0, 1.0f);

		// Hidden-location rows use the same Y values, lowered by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE and shifted by the camera X offset. Rows 3 to 9
		// stay at (0, 0) without the offset.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,  150.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,  30.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,  LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0.0f,  0, 1.0f);
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0.0f,  0, 1.0f);
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0.0f,  0, 1.0f);
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0.0f,  0, 1.0f);
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0.0f,  0, 1.0f);
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0.0f,  0, 1.0f);
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0.0f,  0, 1.0f);
	}
	
	public void DeaktivirajLeaveCurrentLevel()
	{
		// Hides the eight objects shown by AktivirajLeaveCurrentLevel. Text strings and colors are
		// left as they are.
		leaveCurrentLevelPozadina.SetActive(false);
		leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(false);
		leaveCurrentLevelYes.SetActive(false);
		leaveCurrentLevelYesSkrivenaLokacija.SetActive(false);
		leaveCurrentLevelNo.SetActive(false);
		leaveCurrentLevelNoSkrivenaLokacija.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
	}
	
	public void ZatamniLeaveCurrentLevel()
	{
		// Sets the panel, buttons and all ten text entries of both views to transparent black.
		// These are the same colors a fade in gives at time zero and a fade out gives at its end.
		// slikaZaMenijeULevelu is not changed.
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
		for (int i = 0; i < 10; i++)
		{
			textUMeniju[i].color = new Color(0, 0, 0, 0);
			textUMenijuSkrivenaLokacija[i].color = new Color(0, 0, 0, 0);
		}
	}
	
	public bool MouseOverTimesUp(GameObject pogodjeniObjekat)
	{
		// Hover test for the single times-up button. A hit on either copy gives both copies the
		// highlighted sprite, index 1, and returns true. Otherwise nothing changes and false is
		// returned.
		bool mouseIznadLeaveCurrentLevelDugmeta = false;

		if (timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat) 
		{
			timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
			timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
			mouseIznadLeaveCurrentLevelDugmeta = true;
		}

		return mouseIznadLeaveCurrentLevelDugmeta;
	}
	public void MouseNotOverTimesUp()
	{
		// Restores the normal times-up sprite, index 0, on both copies.
		timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
		timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
	}
	public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat)
	{
		// Returns 1 if either copy of the try-again button was clicked, otherwise 0.
		int rezultatPritisak = 0;
		if (timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat) 
		{
			rezultatPritisak = 1;
		}
		
		return rezultatPritisak;
	}
	public void SetTimeOfAnimationTimesUpToZero()
	{
		// Resets timeOfAnimationTimesUp, which is separate from the leave-dialog timer.
		timeOfAnimationTimesUp = 0.0f;
	}
}
