/*
 * Pans a hidden scene by mouse drag or toward a hinted item, resets zoom and every object's
 * position, and drives a leave-level confirmation dialog and a times-up try-again button. Almost
 * every visual exists as a pair: a main-view object and a SkrivenaLokacija twin placed
 * POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU to the right and, for labels and text,
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE lower. The methods update both copies together so either
 * camera shows the same state. The panning method and the two fades are stepped once per frame
 * with Time.deltaTime, and the fades share timeOfAnimationLeaveCurrentLevel, which must be zeroed
 * before each fade. Hover and press methods take the object under the pointer and return a flag or
 * button code for the caller to act on.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level09 : MonoBehaviour
{

	/// <summary>
	/// Called per frame; the pan delta is the pointer's world movement since the previous frame
	/// while the left button is held, and zero otherwise. Hint mode, clamping and the shift of
	/// hidden-scene items all work on that same delta, so the background and its items always move
	/// by one amount.
	/// </summary>
	public void PomeriElementeZbogZumiranjaSkrivenaLokacija()
	{
		// On the press frame old and new positions are made equal, so the first frame of a drag
		// cannot jump by the distance since the last drag ended.
		if (Input.GetMouseButtonDown(0))
		{
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = mousePos.x;
			mousePosY = mousePos.y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		// The release frame is reset the same way, so letting go adds no final movement.
		if (Input.GetMouseButtonUp(0))
		{
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = mousePos.x;
			mousePosY = mousePos.y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		// While held, the previous sample becomes the old position before sampling again, so the
		// delta is per frame: old x 100 and new x 110 give deltaMousePosX 10.
		if (Input.GetMouseButton(0))
		{

			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;

			Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = mousePos.x;
			mousePosY = mousePos.y;

		}
		else
		{
			// With the button up old equals new, so the delta below is 0 and nothing pans.
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = mousePos.x;
			mousePosY = mousePos.y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		// A delta is only accepted while the pointer lies inside the ±512 by ±384 world area.
		// Outside it, old is set to new first, so both deltas come out 0.
		if ((Mathf.Abs(mousePosX) <= 512f) && (Mathf.Abs(mousePosY) <= 384f)) //ovo je deo fixa za double click bug koji se pojavljuje u Unity 4.6.0f3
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
		} //dovde je deo fixa za double click bug koji se pojavljuje u Unity 4.6.0f3



		// In hint mode the drag is discarded, and the scene is nudged each frame until the hinted
		// item lies within 362 units of centre horizontally and 234 vertically.
		if (hintUToku) //prihvatanje pocetnog hinta koji je aktivan na nekom predmetu i pomeranje skrivene pozadine na taj predmet
		{
			deltaMousePosX = 0f;
			deltaMousePosY = 0f;

			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 362f;
			// Both branches set the same 234, so the vertical limit does not depend on which side
			// the item is on.
			if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0f)
			{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f; //234 je pola od 468 sto je cisto ispod pozicije prikaza poena
			}
			else
			{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
			}

			// The delta is 0 at this point, so these are just the item's absolute offsets from
			// centre.
			float xRastojanjeObjektaOdCentraEkranaKojiPokazujeHint = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
			float yRastojanjeObjektaOdCentraEkranaKojiPokazujeHint = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);

			if (xRastojanjeObjektaOdCentraEkranaKojiPokazujeHint > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
			{
				if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0f) //ako je predmet desno od nule, gledaj ka njemu sa leve strane mesta gde pokazuje zvezdica zbog strelice
				{
					// An item right of centre moves the scene left by 1000 units per second. At
					// about 0.0167 s per frame that is about 16.7 units per frame, and it stops
					// once the offset drops to 362 or less.
					deltaMousePosX = -1000f * Time.deltaTime;
				}
				else //ako je predmet levo od nule, gledaj ka njemu sa desne strane mesta gde pokazuje zvezdica zbog strelice
				{
					// An item left of centre moves the scene right at MAX_POMERAJ_JURENJA_HINTA
					// per second.
					deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
				}
			}

			if (yRastojanjeObjektaOdCentraEkranaKojiPokazujeHint > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
			{
				if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0f) //ako je predmet iznad nule, gledaj ka njemu sa donje strane mesta gde pokazuje zvezdica zbog strelice
				{
					// Same rule vertically: an item above centre moves the scene down by 1000
					// units per second.
					deltaMousePosY = -1000f * Time.deltaTime;
				}
				else //ako je predmet ispod nule, gledaj ka njemu sa gornje strane mesta gde pokazuje zvezdica zbog strelice
				{
					deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
				}
			}
		}

		//sprecavanje da pozadina izadje izvan ekrana
		if ((skrivenaPozadinaCentarXOsa + deltaMousePosX) > 512f)
		{
			// The delta is trimmed so the centre stays within ±512 by ±384. A centre at 500 with
			// delta 20 gets delta 12 and lands exactly on 512. Items below use this trimmed delta,
			// so they stay aligned with the background.
			deltaMousePosX = 512f - skrivenaPozadinaCentarXOsa;
		}

		if ((skrivenaPozadinaCentarXOsa + deltaMousePosX) < -512f)
		{
			deltaMousePosX = -512f - skrivenaPozadinaCentarXOsa;
		}

		if ((skrivenaPozadinaCentarYOsa + deltaMousePosY) > 384f)
		{
			deltaMousePosY = 384f - skrivenaPozadinaCentarYOsa;
		}

		if ((skrivenaPozadinaCentarYOsa + deltaMousePosY) < -384f)
		{
			deltaMousePosY = -384f - skrivenaPozadinaCentarYOsa;
		}
		//sprecavanje da pozadina izadje izvan ekrana



		skrivenaPozadinaCentarXOsa = skrivenaPozadinaCentarXOsa + deltaMousePosX;
		// The tracked centre is updated only after clamping, so the next frame's limits are
		// measured from the real position.
		skrivenaPozadinaCentarYOsa = skrivenaPozadinaCentarYOsa + deltaMousePosY;



		// Only items from index UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI upward are
		// shifted. Items with lower indexes keep their coordinates, and the arrays must hold
		// UKUPAN_BROJ_PREDMETA entries.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			aktuelnaPozicijaXPredmeta[i] = aktuelnaPozicijaXPredmeta[i] + deltaMousePosX; //azuriranje aktuelne pozicije x-coordinate predmeta kada se pomera
			aktuelnaPozicijaYPredmeta[i] = aktuelnaPozicijaYPredmeta[i] + deltaMousePosY; //azuriranje aktuelne pozicije y-coordinate predmeta kada se pomera

			aktuelnaPozicijaXPoen[i] = aktuelnaPozicijaXPoen[i] + deltaMousePosX; //azuriranje aktuelne pozicije x-coordinate poena kada se pomera predmet
			aktuelnaPozicijaYPoen[i] = aktuelnaPozicijaYPoen[i] + deltaMousePosY; //azuriranje aktuelne pozicije y-coordinate poena kada se pomera predmet
		}

		//ovde smo azurirali pozicije elemenata koji se nalaze na skrivenoj pozadini dok se ne pritisne dugme ponovo

		skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1);

		//apdejtovanje da se i predmeti pomeraju zajedno sa pozadinom, skrivenom pozadinom, menuPozadinom i ostalim navigacionim elementima
		for (int j = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; j < UKUPAN_BROJ_PREDMETA; j++)
		{
			// Transforms are rebuilt from the tracked coordinates instead of being moved
			// incrementally. Item and circle get the camera x offset, and the hidden-view points
			// label also gets the y offset.
			predmeti[j].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[j] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[j], 0);
			krugZaVaranje[j].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[j] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[j], 0);
			// The main-view points label uses the tracked coordinates with no offset.
			prikazPoena[j].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[j], aktuelnaPozicijaYPoen[j], 0);
			prikazPoenaSkrivenaLokacija[j].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[j] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[j] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
		}

	}
		

	/// <summary>
	/// Puts everything back to the unzoomed start: both zoom factors become 1, both zoom flags are
	/// cleared, the pan centres return to 0, and every item, circle, port, hint star and points
	/// slot is placed at its constant start coordinates. UgasiSkrivenuKameru is called last.
	/// </summary>
	public void IskljuciZumiranje ()
	{
		vrednostZumiranja = 1f;
		vrednostZumiranjaSkrivenaLokacija = 1f;
		zumiranjeUkljuceno = false;
		zumiranjeUkljucenoSkrivenaLokacija = false;


		// Index 0 of mustraZoomIn supplies the initial sprite for both zoom buttons.
		int zoomInPocetanSprite = 0;
		int zoomInPocetanSpriteSkrivenaLokacija = 0;

		// These helpers run before any transform is placed, and the centres are zeroed after them.
		InicijalizujPromenljiveZaAnimaciju ();
		InicijalizujPromenljiveZaPoene ();

		PreuzmiPocetnePozicijePredmeta ();
		PostaviSkaliranjeIspisaPredmeta ();

		// Zeroing both centres restarts the pan clamping from the middle, matching the background
		// transforms set just below.
		pozadinaCentarXOsa = 0f;
		pozadinaCentarYOsa = 0f;

		skrivenaPozadinaCentarXOsa = 0f;
		skrivenaPozadinaCentarYOsa = 0f;

		pozadina.transform.localPosition = new Vector3 (pozadinaCentarXOsa, pozadinaCentarYOsa, 1f); 
		pozadina.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f); 

		skrivenaPozadina.transform.localPosition = new Vector3 (skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1f);
		skrivenaPozadina.transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f); 

		zoomIn.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [zoomInPocetanSprite].GetComponent<SpriteRenderer> ().sprite; 
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraZoomIn [zoomInPocetanSpriteSkrivenaLokacija].GetComponent<SpriteRenderer> ().sprite;

		//postavljanje predmeta na pocetnu lokaciju
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			// Main-picture items go straight to their constant coordinates at the main zoom
			// factor.
			predmeti[i].transform.localPosition = new Vector3 (PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1f); 
			predmeti[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
		}
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Hidden-scene items use the same table shifted by the camera x offset, which matches
			// where the pan method places them when the centre is 0.
			predmeti[i].transform.localPosition = new Vector3 (PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1f);
			predmeti[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}
		portDoSkrivenePozadine.transform.localPosition = new Vector3 (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1f);
		portDoSkrivenePozadine.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3 (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1f);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
		//postavljanje predmeta na pocetnu lokaciju

		//postavljanje kruga za varanje na pocetnu lokaciju
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			// The circles mirror the item placement rule, raw for the main picture and offset for
			// the hidden scene.
			krugZaVaranje[i].transform.localPosition = new Vector3 (PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1f); 
			krugZaVaranje[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
		}
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			krugZaVaranje[i].transform.localPosition = new Vector3 (PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1f);
			krugZaVaranje[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
		}
		//postavljanje kruga za varanje na pocetnu lokaciju

	
		for(int i = 0; i < 8; i++) //stavljanje hintova na pocetnu lokaciju tako da se ne vide
		{
			// Eight hint stars per view are parked at fixed spots. The hidden copies are 10000
			// units further right in x and lower by the hidden y offset; the arrays need at least
			// 8 entries.
			zvezdicaZaHint[i].transform.localPosition = new Vector3 (-927f, -512f, 1);
			zvezdicaZaHint[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);

			zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3 (9073f, -512f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
			zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}


		//stavljanje polja za ispise poena u prazno polje
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Every item's points label returns to its table position, and the hidden copy is
			// shifted by both offsets.
			prikazPoena[i].transform.localPosition = new Vector3 (POEN_KOORDINATA_X [i], POEN_KOORDINATA_Y [i], 1f);
			prikazPoena[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3 (POEN_KOORDINATA_X [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y [i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}

		for (int i = 0; i < 3000; i++)
		{
			// All 3000 star-point slots are stacked at each view's origin, so both arrays need at
			// least 3000 elements.
			prikazZvezdicaPoen[i].transform.localPosition = new Vector3 (0f, 0f, 1f);
			prikazZvezdicaPoen[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);

			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3 (POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}
		//stavljanje polja za ispise poena u prazno polje

		UgasiSkrivenuKameru ();

	}

	/// <summary>
	/// Index 1 of each pattern array is used as the highlighted sprite and index 0 as the normal
	/// one. Hovering either copy of a button highlights both copies and sets the other button to
	/// normal. Any other object or null returns false and leaves sprites as they were, for
	/// MouseNotOverLeaveCurrentLevel to reset.
	/// </summary>
	public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat)
	{
		bool MouseOverLeaveCurrentLevelZaDugmad = false;

		if(leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat)
		{
			leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [1].GetComponent<SpriteRenderer> ().sprite;
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [1].GetComponent<SpriteRenderer> ().sprite;
			leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [0].GetComponent<SpriteRenderer> ().sprite;
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [0].GetComponent<SpriteRenderer> ().sprite;
			MouseOverLeaveCurrentLevelZaDugmad = true;
		}

		if(leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat)
		{
			leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [1].GetComponent<SpriteRenderer> ().sprite;
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [1].GetComponent<SpriteRenderer> ().sprite;
			leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [0].GetComponent<SpriteRenderer> ().sprite;
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [0].GetComponent<SpriteRenderer> ().sprite;
			MouseOverLeaveCurrentLevelZaDugmad = true;
		}
		return MouseOverLeaveCurrentLevelZaDugmad;
	}

	/// <summary>
	/// Restores all four dialog buttons to sprite 0, whatever hover state was left behind.
	/// </summary>
	public void MouseNotOverLeaveCurrentLevel()
	{

		leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [0].GetComponent<SpriteRenderer> ().sprite; 
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [0].GetComponent<SpriteRenderer> ().sprite; 
		leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [0].GetComponent<SpriteRenderer> ().sprite; 
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [0].GetComponent<SpriteRenderer> ().sprite; 
	}



	/// <summary>
	/// Returns 0 for no button, 1 for yes and 2 for no, with both copies of a button giving the
	/// same code.
	/// </summary>
	public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat)
	{
		int DugmePritisnutoLeaveCurrentLevel = 0;

		if (leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat) 
		{
			DugmePritisnutoLeaveCurrentLevel = 1; 
		}


		if (leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat) 
		{
			DugmePritisnutoLeaveCurrentLevel = 2; 
		}
			
		return DugmePritisnutoLeaveCurrentLevel;
	}

	/// <summary>
	/// Must run before starting either leave-level fade, since both add to this timer and measure
	/// progress from it.
	/// </summary>
	public void SetTimeOfAnimationLeaveCurrentLevelToZero()
	{
		timeOfAnimationLeaveCurrentLevel = 0f;
	}

	/// <summary>
	/// Advances the timer by one frame and sets alpha to time / 0.25, capped at 1; after 0.1 s
	/// alpha is 0.4. It returns true once more than 0.25 s has passed, and on that frame alpha is
	/// already 1.
	/// </summary>
	public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{

		bool ZavrsenoLevelFadeInLeaveCurrentLevel = false;

		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		float myAlpha = timeOfAnimationLeaveCurrentLevel / 0.25f; 
		if (myAlpha > 1f)
			myAlpha = 1f;

		float myAlpha02 = myAlpha;

		if (timeOfAnimationLeaveCurrentLevel > 0.25f)
			ZavrsenoLevelFadeInLeaveCurrentLevel = true;


		// The RGB is scaled along with alpha, so panel and buttons go from transparent black to an
		// untinted, opaque white tint.
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color (myAlpha, myAlpha, myAlpha, myAlpha02);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (myAlpha, myAlpha, myAlpha, myAlpha02);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color (myAlpha, myAlpha, myAlpha, myAlpha02);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (myAlpha, myAlpha, myAlpha, myAlpha02);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color (myAlpha, myAlpha, myAlpha, myAlpha02);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (myAlpha, myAlpha, myAlpha, myAlpha02);

		// The title (text 0) and body lines (texts 1 to 9) fade toward the caller's final colours,
		// so each text array needs at least 10 entries.
		float r = zavrsniColorNaslov.r * myAlpha;
		float g = zavrsniColorNaslov.g * myAlpha;
		float b = zavrsniColorNaslov.b * myAlpha;
		float a = zavrsniColorNaslov.a * myAlpha02;

		
		textUMeniju[0].color = new Color (r, g, b, a);
		textUMenijuSkrivenaLokacija[0].color = new Color (r, g, b, a);

		for(int i = 1; i < 10; i++)
		{
			r = zavrsniKolorText.r * myAlpha;
			g = zavrsniKolorText.g * myAlpha;
			b = zavrsniKolorText.b * myAlpha;
			a = zavrsniKolorText.a * myAlpha02;

			textUMeniju[i].color = new Color (r, g, b, a);
			textUMenijuSkrivenaLokacija[i].color = new Color (r, g, b, a);
		}
	
		return ZavrsenoLevelFadeInLeaveCurrentLevel;
	}

	/// <summary>
	/// Mirror of the fade-in: alpha is 1 − time / 0.25, floored at 0, so 0.1 s gives 0.6. It
	/// returns true after 0.25 s, when alpha has reached 0.
	/// </summary>
	public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{

		bool ZavrsenoLevelFadeOutLeaveCurrentLevel = false;

		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		float myAlpha = 1f - timeOfAnimationLeaveCurrentLevel / 0.25f; 
		if (myAlpha < 0f)
			myAlpha = 0f;

		float myAlpha02 = myAlpha;


		if (timeOfAnimationLeaveCurrentLevel > 0.25f)
			ZavrsenoLevelFadeOutLeaveCurrentLevel = true;


		// Same scaling as the fade-in, going from white and opaque to transparent black.
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color (myAlpha, myAlpha, myAlpha, myAlpha02);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (myAlpha, myAlpha, myAlpha, myAlpha02);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color (myAlpha, myAlpha, myAlpha, myAlpha02);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (myAlpha, myAlpha, myAlpha, myAlpha02);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color (myAlpha, myAlpha, myAlpha, myAlpha02);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (myAlpha, myAlpha, myAlpha, myAlpha02);


		float r = zavrsniColorNaslov.r * myAlpha;
		float g = zavrsniColorNaslov.g * myAlpha;
		float b = zavrsniColorNaslov.b * myAlpha;
		float a = zavrsniColorNaslov.a * myAlpha;


		textUMeniju[0].color = new Color (r, g, b, a);
		textUMenijuSkrivenaLokacija[0].color = new Color (r, g, b, a);

		for(int i = 1; i < 10; i++)
		{
			r = zavrsniKolorText.r * myAlpha;
			g = zavrsniKolorText.g * myAlpha;
			b = zavrsniKolorText.b * myAlpha;
			a = zavrsniKolorText.a * myAlpha;

			textUMeniju[i].color = new Color (r, g, b, a);
			textUMenijuSkrivenaLokacija[i].color = new Color (r, g, b, a);
		}



		return ZavrsenoLevelFadeOutLeaveCurrentLevel;
	}

	/// <summary>
	/// Shows the dialog in both views and copies the first 10 strings into both text arrays. The
	/// string array must have at least 10 entries. Index 0 gets the title font size and the rest
	/// get the body size.
	/// </summary>
	public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
	{
		leaveCurrentLevelPozadina.SetActive (true); 
		leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive (true);
		leaveCurrentLevelYes.SetActive (true); 
		leaveCurrentLevelYesSkrivenaLokacija.SetActive (true);
		leaveCurrentLevelNo.SetActive (true); 
		leaveCurrentLevelNoSkrivenaLokacija.SetActive (true);

		slikaZaMenijeULevelu.SetActive (true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive (true);

		//conversation string
		for(int i = 0; i < 10; i++)
		{
			textUMeniju [i].text = stringoviZaLeaveCurrentLevel [i];
			textUMenijuSkrivenaLokacija [i].text = stringoviZaLeaveCurrentLevel [i];
			if(i == 0)
			{
				textUMeniju [i].fontSize = fontSizeNaslov;
				textUMenijuSkrivenaLokacija [i].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju [i].fontSize = fontSizeText;
				textUMenijuSkrivenaLokacija [i].fontSize = fontSizeText;
			}
			
		}
		textUMeniju[0].transform.localPosition = new Vector3(0f, 12f*12.5f, 1f);
		textUMeniju[1].transform.localPosition = new Vector3(0f, 30f, 1f);
		textUMeniju[2].transform.localPosition = new Vector3(0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1f);
		textUMeniju[3].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[4].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
		textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);


		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 12f*12.5f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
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
	/// Hides the same eight objects that AktivirajLeaveCurrentLevel turns on.
	/// </summary>
	public void DeaktivirajLeaveCurrentLevel()
	{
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
	/// Sets the panel, buttons and all 10 text lines in both views to transparent black, the same
	/// colour the fades give at alpha 0.
	/// </summary>
	public void ZatamniLeaveCurrentLevel()
	{
		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color (0f, 0f, 0f, 0f);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0f, 0f, 0f, 0f);
		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color (0f, 0f, 0f, 0f);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0f, 0f, 0f, 0f);
		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color (0f, 0f, 0f, 0f);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (0f, 0f, 0f, 0f);
		for(int i = 0; i < 10; i++)
		{
			textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
			textUMenijuSkrivenaLokacija[i].color = new Color(0f, 0f, 0f, 0f);
		}

	}


	/// <summary>
	/// Works like the leave-level hover but for the single try-again button: either copy sets both
	/// to sprite 1 and returns true, and any other object returns false.
	/// </summary>
	public bool MouseOverTimesUp(GameObject pogodjeniObjekat)
	{
		bool MouseOverTimesUp = false;

		if(timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat)
		{
			timesUpTryAgain.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain [1].GetComponent<SpriteRenderer> ().sprite; 
			timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain [1].GetComponent<SpriteRenderer> ().sprite; 
			MouseOverTimesUp = true;
		}
			
		return MouseOverTimesUp;
	}

	/// <summary>
	/// Returns both try-again copies to their normal sprite 0.
	/// </summary>
	public void MouseNotOverTimesUp()
	{

		timesUpTryAgain.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain [0].GetComponent<SpriteRenderer> ().sprite;
		timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain [0].GetComponent<SpriteRenderer> ().sprite;
	}
		

	/// <summary>
	/// Returns 1 if either try-again copy was hit, otherwise 0.
	/// </summary>
	public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat)
	{
		int DugmePritisnutoTimesUp = 0;

		if (timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat) 
		{
			DugmePritisnutoTimesUp = 1; 
		}


		return DugmePritisnutoTimesUp;
	}

	/// <summary>
	/// Zeroes the times-up animation timer, the counterpart of
	/// SetTimeOfAnimationLeaveCurrentLevelToZero.
	/// </summary>
	public void SetTimeOfAnimationTimesUpToZero()
	{
		timeOfAnimationTimesUp = 0f;
	}
}
