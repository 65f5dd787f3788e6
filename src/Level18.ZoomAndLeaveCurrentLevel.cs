/*
 * Keeps the hidden location's picture and its items in step with mouse drags, resets every zoomed
 * view back to scale 1, and drives two in-level dialog panels: a leave-level yes/no box and a
 * times-up try-again box. Every visible element exists twice, once for the main picture and once
 * for the hidden location, and each method updates both copies the same way so they never drift
 * apart. Dragging works on per-frame deltas in world units that are clamped, added to stored
 * positions and then written to transforms. The leave-level fades share one timer field, which has
 * to be reset before each fade starts.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level18 : MonoBehaviour
{

    /// <summary>
    /// Runs once per frame. It turns the mouse into a drag delta, replaces that delta with an
    /// automatic pull while a hint is active, clamps it so the picture centre stays inside its
    /// bounds, and then shifts the background and every hidden-location item by it.
    /// </summary>
    public void PomeriElementeZbogZumiranjaSkrivenaLokacija()
	{
		// On the press frame, old and new positions are made equal so that the first frame of a
		// drag yields a zero delta rather than a jump from wherever the pointer last was.
		if (Input.GetMouseButtonDown(0))
		{
			Vector3 pomeraj = (Camera.main.ScreenToWorldPoint(Input.mousePosition));
			mousePosX = pomeraj.x;
			mousePosY = pomeraj.y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		if (Input.GetMouseButtonUp(0))
		{
			Vector3 pomeraj = (Camera.main.ScreenToWorldPoint(Input.mousePosition));
			mousePosX = pomeraj.x;
			mousePosY = pomeraj.y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		// While the button is held, the previous new position becomes the old one before reading
		// the current pointer. For example, pointer at (100, 50) last frame and (110, 45) now
		// gives a delta of (10, -5).
		if (Input.GetMouseButton(0))
		{

			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;

			Vector3 pomeraj = (Camera.main.ScreenToWorldPoint(Input.mousePosition));
			mousePosX = pomeraj.x;
			mousePosY = pomeraj.y;

		}
		else
		{
			// When the button is not held, old equals new, so the delta computed below is zero and
			// the picture stays still.
			Vector3 pomeraj = (Camera.main.ScreenToWorldPoint(Input.mousePosition));
			mousePosX = pomeraj.x;
			mousePosY = pomeraj.y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		// A drag only counts while the pointer is within ±512 on X and ±384 on Y. Outside that
		// area the delta is forced to zero, so the picture does not move.
		if (Mathf.Abs(mousePosX) <= 512 && Mathf.Abs(mousePosY) <= 384)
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


		// While a hint is running, the user's drag is discarded. The picture is instead pulled
		// toward the hinted item until the item lies within 362 on X and 234 on Y of the origin.
		if (hintUToku)
		{
			deltaMousePosX = 0;
			deltaMousePosY = 0;

			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 362;

			if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
			{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234;
			}
			else
			{
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234;
			}


			// The delta has already been zeroed above, so this is just the absolute current
			// position of the hinted item on each axis.
			float rastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = Math.Abs(

					aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] +

					(deltaMousePosX));

			float rastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = Math.Abs(

					aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] +

					(deltaMousePosY));




			if (rastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
			{

				// The pull is opposite to the item's sign, which moves it toward zero. At about 60
				// frames per second (deltaTime ≈ 0.0167), the positive side moves by roughly -16.7
				// units per frame.
				if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
				{


					deltaMousePosX = -1000 * Time.deltaTime; //zato sto su mu x i y vece od 1 pa mu zato ovoliki pomeraj trba

				}
				else
				{
					deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime; //zato sto su mu x i y vece od 1 pa mu zato ovoliki pomeraj trba

				}
			}

			if (rastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
			{
				if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
				{

					deltaMousePosY = -1000 * Time.deltaTime; //zato sto su mu x i y vece od 1 pa mu zato ovoliki pomeraj trba

				}
				else
				{
					deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime; //zato sto su mu x i y vece od 1 pa mu zato ovoliki pomeraj trba

				}
			}

		}

		// The picture centre is held to [-512, 512] on X by trimming the delta. For example, a
		// centre of 500 plus a delta of 20 would give 520, so the delta becomes 12 and the centre
		// lands exactly on 512. The clamp also limits the hint pull, because it runs afterwards.
		if ((skrivenaPozadinaCentarXOsa + deltaMousePosX) > 512)//ovaj desni kraj e
		{
			deltaMousePosX = 512 - skrivenaPozadinaCentarXOsa;
		}
		else if ((skrivenaPozadinaCentarXOsa + deltaMousePosX) < -512)//ovaj levi kraj e
		{
			deltaMousePosX = -512 - skrivenaPozadinaCentarXOsa;
		}




		// The same trimming applies on Y, with the centre kept in [-384, 384].
		if (skrivenaPozadinaCentarYOsa + deltaMousePosY > 384)//ovaj gornji kraj e
		{
			deltaMousePosY = 384 - skrivenaPozadinaCentarYOsa;
		}
		else if ((skrivenaPozadinaCentarYOsa + deltaMousePosY) < -384)//ovaj donji kraj e
		{
			deltaMousePosY = -384 - skrivenaPozadinaCentarYOsa;
		}

		// The centre and every stored item position receive the same clamped delta, so the items
		// keep their offsets relative to the picture.
		skrivenaPozadinaCentarXOsa += deltaMousePosX;
		skrivenaPozadinaCentarYOsa += deltaMousePosY;


		// Only indices from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to
		// UKUPAN_BROJ_PREDMETA are moved. Items below that range belong to the main picture and
		// are untouched here.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
			aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;

			aktuelnaPozicijaXPoen[i] += deltaMousePosX;
			aktuelnaPozicijaYPoen[i] += deltaMousePosY;
		}



		// Stored positions are kept relative to the hidden location.
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU is added only when writing transforms, which
		// places everything under the hidden-location camera.
		skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1);

		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i]+ POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);

			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i]+ POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);

			// The main-picture point label uses the stored position with no offset. Its
			// hidden-location twin adds the camera X offset and subtracts
			// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);

			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);

		}


	}

    /// <summary>
    /// Returns both views to their unzoomed state. It resets the zoom values, flags and centres,
    /// then writes position and scale for every background, item, cheat circle, hint star and point
    /// display, and finally turns off the hidden camera.
    /// </summary>
    public void IskljuciZumiranje()
	{
		vrednostZumiranja = 1.0f;
		vrednostZumiranjaSkrivenaLokacija = 1.0f;

		zumiranjeUkljuceno = false;
		zumiranjeUkljucenoSkrivenaLokacija = false;

		// These locals are both 0, so both zoom buttons get the first sprite in mustraZoomIn.
		int redniBrojZoomInaNaLokacijiSaPredmetima = 0;
		int redniBrojZoomInaNaSkrivenojLokaciji = 0;

		// The helper resets run before the transform writes below, so the transforms end up
		// reflecting the reset values.
		InicijalizujPromenljiveZaAnimaciju();
		InicijalizujPromenljiveZaPoene(); //ovde resetuje pozicije poena za skrivenu lokaciju

		PreuzmiPocetnePozicijePredmeta();//ovde resetuje pozicije predmeta i poena za skrivenu lokaciju

		PostaviSkaliranjeIspisaPredmeta();//a ovde ih samo vraca nazad u centar ekrana

		pozadinaCentarXOsa = 0;
		pozadinaCentarYOsa = 0;

		skrivenaPozadinaCentarXOsa = 0;
		skrivenaPozadinaCentarYOsa = 0;

		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

		skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1);
		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);

		//vrati zoom in na pocetnu poziciju
		zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[redniBrojZoomInaNaLokacijiSaPredmetima].GetComponent<SpriteRenderer>().sprite;
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[redniBrojZoomInaNaSkrivenojLokaciji].GetComponent<SpriteRenderer>().sprite;




		//stavi sve predmete na pocetnu poziciju
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			// Main-picture items go back to their constant coordinates. The hidden-location items
			// that follow use the same constants shifted by the camera X offset.
			predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{

			predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i] +POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}

		portDoSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1);
		portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}




		// There are 8 hint stars per view, each parked at a fixed position. The hidden-location
		// star is also shifted down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
		for (int i = 0; i < 8; i++)
		{
			zvezdicaZaHint[i].transform.localPosition = new Vector3(-927, -512, 1);//stavi hint van ekrana
			zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);


			zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(9073, -512 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);//I ovaj stavi
			zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}

		// Point labels for all UKUPAN_BROJ_PREDMETA items are reset, including items from the main
		// picture, in both views.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			
			prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);


			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i]- KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}

		// All 3000 point star objects in each view are collapsed onto that view's origin at scale
		// 1.
		for (int i = 0; i < 3000; i++)
		{
			prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0, 0, 1);
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0- KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}


		UgasiSkrivenuKameru();

	}

    //************************************LEAVE CURRENT LEVEL*********************************************
    public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat)
	{
		// Both the main and hidden-location buttons count as hits. Index 1 of each sprite array is
		// the highlighted look and index 0 the normal one.
		bool mouseOverLeaveCurrentLevel = false;

		// Highlighting Yes also un-highlights No, and the reverse, so at most one button looks
		// active. If neither matches, the sprites are left as they are and false is returned.
		if (leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat)
		{


			leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;

			leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
			leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;

			mouseOverLeaveCurrentLevel = true;
		}
		if (leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat)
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
	/// Puts all four leave-level buttons back to their index 0 sprite.
	/// </summary>
	public void MouseNotOverLeaveCurrentLevel()
	{
		leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Returns 0 when neither button was hit, 1 for Yes and 2 for No. The check for No runs last,
	/// so it would win if the same object matched both.
	/// </summary>
	public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat)
	{
		int optionValue = 0;

		if (leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat) { optionValue = 1; }
		if (leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat) { optionValue = 2; }

		return optionValue;
	}

    /// <summary>
    /// The timer is shared by the fade-in and fade-out. Each fade must start from zero, otherwise
    /// it begins partway through or ends on its first frame.
    /// </summary>
    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
	{
		timeOfAnimationLeaveCurrentLevel = 0;
	}

    /// <summary>
    /// Call once per frame until it returns true. It scales every panel element from fully
    /// transparent black up to its final look over 0.25 seconds.
    /// </summary>
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		//dodavanje promene alfa kanala da bi se dobio fade efekat

		bool fadeInEnd = false;

		float timesUp = 0;
		float durationTimesUp = 0.25f;

		// For example, with a deltaTime of 0.05, after three frames the timer is 0.15 and timesUp
		// is 0.6. The buttons and background then get colour (0.6, 0.6, 0.6, 0.6).
		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		timesUp = timeOfAnimationLeaveCurrentLevel / durationTimesUp;

		if (timesUp > 1) { timesUp = 1; }

		float alfaKanal = timesUp;



		// True is returned only once the timer passes 0.25. The frame that lands exactly on 0.25
		// already draws at full strength but still returns false.
		if (timeOfAnimationLeaveCurrentLevel > durationTimesUp) { fadeInEnd = true; }

		float r;
		float g;
		float b;
		float a;

		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(timesUp, timesUp, timesUp, alfaKanal);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(timesUp, timesUp, timesUp, alfaKanal);

		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(timesUp, timesUp, timesUp, alfaKanal);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(timesUp, timesUp, timesUp, alfaKanal);

		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(timesUp, timesUp, timesUp, alfaKanal);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(timesUp, timesUp, timesUp, alfaKanal);


		// The title, at index 0, fades toward zavrsniColorNaslov. Indices 1 to 9 fade toward
		// zavrsniKolorText. Each channel is multiplied by timesUp, so black and transparent are
		// the starting state.
		r = zavrsniColorNaslov.r * timesUp;
		g = zavrsniColorNaslov.g * timesUp;
		b = zavrsniColorNaslov.b * timesUp;
		a = zavrsniColorNaslov.a * alfaKanal;
		textUMeniju[0].color = new Color(r, g, b, a);
		textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);

		for (int i = 1; i < 10; i++)
		{
			r = zavrsniKolorText.r * timesUp;
			g = zavrsniKolorText.g * timesUp;
			b = zavrsniKolorText.b * timesUp;
			a = zavrsniKolorText.a * alfaKanal;
			textUMeniju[i].color = new Color(r, g, b, a);
			textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
		}

		return fadeInEnd;
	}

	/// <summary>
	/// Mirrors the fade-in. It uses the same 0.25-second duration and the same shared timer, but
	/// runs from full strength down to transparent black.
	/// </summary>
	public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{

		//dodavanje promene alfa kanala da bi se dobio fade efekat

		bool fadeOutEnd = false;

		float timesUp = 0;
		float durationTimesUp = 0.25f;

		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		// timesUp falls linearly. For example, a timer of 0.1 gives 1 − 0.4 = 0.6, and it is
		// clamped at 0 once the timer exceeds 0.25.
		timesUp = 1 - timeOfAnimationLeaveCurrentLevel / durationTimesUp;

		if (timesUp < 0) { timesUp = 0; }

		float alfaKanal = timesUp;



		if (timeOfAnimationLeaveCurrentLevel > durationTimesUp) { fadeOutEnd = true; }

		float r;
		float g;
		float b;
		float a;

		leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(timesUp, timesUp, timesUp, alfaKanal);
		leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(timesUp, timesUp, timesUp, alfaKanal);

		leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(timesUp, timesUp, timesUp, alfaKanal);
		leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(timesUp, timesUp, timesUp, alfaKanal);

		leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(timesUp, timesUp, timesUp, alfaKanal);
		leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(timesUp, timesUp, timesUp, alfaKanal);


		r = zavrsniColorNaslov.r * timesUp;
		g = zavrsniColorNaslov.g * timesUp;
		b = zavrsniColorNaslov.b * timesUp;
		a = zavrsniColorNaslov.a * timesUp;
		textUMeniju[0].color = new Color(r, g, b, a);
		textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);

		for (int i = 1; i < 10; i++)
		{
			r = zavrsniKolorText.r * timesUp;
			g = zavrsniKolorText.g * timesUp;
			b = zavrsniKolorText.b * timesUp;
			a = zavrsniKolorText.a * timesUp;
			textUMeniju[i].color = new Color(r, g, b, a);
			textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
		}

		return fadeOutEnd;
	}


	/// <summary>
	/// Shows both copies of the panel and fills their ten text slots. stringoviZaLeaveCurrentLevel
	/// must hold at least 10 entries.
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

			// Only slot 0 uses the title font size. Every other slot uses the body size.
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

		// In the main view, the title sits at y 150, the first line at y 30 and the second at a
		// fixed constant. Slots 3 to 9 are placed at the origin.
		textUMeniju[0].transform.localPosition = new Vector3(0, 250 - 100, 1);
		textUMeniju[1].transform.localPosition = new Vector3(0, 130 - 100, 1);
		textUMeniju[2].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1);
		textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);


		// The hidden-location copies of the first three slots use the same Y values, shifted by
		// the hidden camera's X and down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 250 - 100 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 130 - 100 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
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
	/// Hides the same eight objects that AktivirajLeaveCurrentLevel shows. Text colours and
	/// contents are left unchanged.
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
	/// Sets the buttons, background and all ten text slots in both views to fully transparent
	/// black. This is the same state the fade-in produces at timesUp 0.
	/// </summary>
	public void ZatamniLeaveCurrentLevel()
	{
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


	//*************************************TIMES UP*******************************************

	public bool MouseOverTimesUp(GameObject pogodjeniObjekat)
	{

		// The times-up panel has only a try-again button. Its index 1 sprite is the highlight, and
		// both view copies are updated together.
		bool mouseOverTimesUp = false;



		if (timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat)
		{
			timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
			timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
			mouseOverTimesUp = true;
		}


		return mouseOverTimesUp;
	}

	public void MouseNotOverTimesUp()
	{
		timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
		timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Returns 1 when either copy of the try-again button was hit, and 0 otherwise.
	/// </summary>
	public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat)
	{
		int optionValue = 0;

		if (timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat) { optionValue = 1; }

		return optionValue;
	}

    /// <summary>
    /// Resets the times-up panel's own timer, which is separate from the leave-level timer.
    /// </summary>
    public void SetTimeOfAnimationTimesUpToZero()
	{
		timeOfAnimationTimesUp = 0;
	}

}
