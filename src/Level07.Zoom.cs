/*
 * Drives the level's zoom. Four frame-by-frame animations scale either the main picture or the
 * hidden location between 1x and 2x, and a per-frame pan drags the zoomed main picture with the
 * mouse or, while a hint runs, scrolls it toward the hinted object. The four animations share one
 * timer, timeOfAnimationZoomIn, which each advances by Time.deltaTime and clamps at 0.5 seconds;
 * none of them resets it, so it has to be zeroed before each animation starts. Each animation
 * returns true on the frame the clamp is hit, so it is called every frame until then. Every method
 * writes its positions into the shared aktuelnaPozicija arrays before copying them into
 * transforms, so panning continues from wherever a zoom left the elements.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level07 : MonoBehaviour {

	/// <summary>
	/// Zooms the main picture in over half a second and returns true once the timer reaches 0.5. If
	/// the timer is still at 0.5 from an earlier animation, the first call already returns true and
	/// the scale jumps straight to 2.
	/// </summary>
	public bool AnimirajUvecavanjeElemenata()
	{
		bool returnValue = false;

		// Clamping the timer at exactly 0.5 makes the ratio timeOfAnimationZoomIn / 0.5 end at
		// exactly 1, which caps the zoom below.
		timeOfAnimationZoomIn += Time.deltaTime;
		if (timeOfAnimationZoomIn > 0.5f)
		{
			timeOfAnimationZoomIn = 0.5f;
			returnValue = true;
		}

		// The zoom rises linearly from 1 to 2. After 0.25 s it is 1 + 0.25 / 0.5 = 1.5, so an item
		// based at (100, -40) is placed at (150, -60), because positions are scaled about the
		// parent's origin.
		vrednostZumiranja = 1 + 1 * (timeOfAnimationZoomIn / 0.5f);
		if (vrednostZumiranja > 2)
		{
			vrednostZumiranja = 2;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{    // ovde pomnozim koordinate predmeta, poena i koriscene lokacije sa koeficijentom zumiranja
			aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];
			aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
		}

		// The port and its stars are scaled the same way, so they stay in place relative to the
		// items.
		aktuelnaPozicijaXPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i];
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i];
		}

		// Only the background's scale is set here. Its position is left unchanged, so it grows
		// about its current local position.
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

			// The hidden-location score labels follow the main score positions, shifted by the
			// hidden camera's X offset and moved down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
			// They are sized by the hidden location's own zoom factor, not by the main one.
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}

		portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
		portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0);
			// Each star keeps its own size ratio from scaleZvezdiceSkrivenePozadine, multiplied by
			// the current zoom.
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1);
		}
		return returnValue;
	}

	/// <summary>
	/// Zooms the main picture back out to 1x over half a second. Positions are not derived from the
	/// zoom factor; they are interpolated from the stored enlarged coordinates (the *_UVECAN_*
	/// values and pozadinaCentar*Uvecan) to the base ones, so the picture settles back correctly
	/// even after panning has moved it.
	/// </summary>
	public bool AnimirajUmanjenjeDoNormaleElemenata()
	{
		bool returnValue = false;

		float pozadinaPozicijaCentraX = 0;
		float pozadinaPozicijaCentraY = 0;

		// This uses the same shared timer as the zoom-in, so it also has to start from 0.
		timeOfAnimationZoomIn += Time.deltaTime;
		if (timeOfAnimationZoomIn > 0.5f)
		{
			timeOfAnimationZoomIn = 0.5f;
			returnValue = true;
		}

		// The zoom falls linearly from 2 to 1, for example 1.5 at 0.25 s.
		vrednostZumiranja = 2 - 1 * (timeOfAnimationZoomIn / 0.5f);
		if (vrednostZumiranja < 1)
		{
			vrednostZumiranja = 1;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			// This is linear interpolation with fraction t = time / 0.5. With an enlarged X of 260
			// and a base X of 100, t = 0.5 gives 260 + (100 - 260) * 0.5 = 180.
			aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
		}

		aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X) * (timeOfAnimationZoomIn / 0.5f);
		aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y) * (timeOfAnimationZoomIn / 0.5f);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
		}

		// The background centre is interpolated into locals only. The stored pozadinaCentarXOsa
		// and pozadinaCentarYOsa stay as the end point.
		pozadinaPozicijaCentraX = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
		pozadinaPozicijaCentraY = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);

		// On the last frame, items, score labels, port and background are set directly to their
		// base values, so the float interpolation leaves no small rounding offset. The stars are
		// left at their interpolated values.
		if (returnValue == true)
		{        // preostalo vreme za racuanje je < 0
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
			{
				aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
				aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
				aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
				aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
			}

			aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
			aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
			pozadinaPozicijaCentraX = pozadinaCentarXOsa;
			pozadinaPozicijaCentraY = pozadinaCentarYOsa;
		}

		// Unlike the zoom-in, this sets the background's position as well as its scale, moving it
		// back to its centre.
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		pozadina.transform.localPosition = new Vector3(pozadinaPozicijaCentraX, pozadinaPozicijaCentraY, 0);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}

		portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
		portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0);
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1);
		}
		return returnValue;
	}

	/// <summary>
	/// This is the zoom-in for the hidden location. It touches only items with indices from
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA, plus
	/// skrivenaPozadina, and it uses its own factor, vrednostZumiranjaSkrivenaLokacija.
	/// </summary>
	public bool AnimirajUvecavanjeElemenataSkrivenaLokacija()
	{
		bool returnValue = false;

		timeOfAnimationZoomIn += Time.deltaTime;
		if (timeOfAnimationZoomIn > 0.5f)
		{
			timeOfAnimationZoomIn = 0.5f;
			returnValue = true;
		}
		// The factor goes from 1 to 2 in the same way as the main zoom. The main factor
		// vrednostZumiranja is not changed here.
		vrednostZumiranjaSkrivenaLokacija = 1 + 1 * (timeOfAnimationZoomIn / 0.5f);
		if (vrednostZumiranjaSkrivenaLokacija > 2)
		{
			vrednostZumiranjaSkrivenaLokacija = 2;
		}

		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{    // ovde pomnozim koordinate predmeta, poena i koriscene lokacije sa koeficijentom zumiranja
			aktuelnaPozicijaXPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_Y[i];
			aktuelnaPozicijaXPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_Y[i];
		}

		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// The stored positions are relative to the hidden location. The camera's X offset is
			// added only when the transform is written, so the arrays stay free of it.
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
			// These score labels get no camera offset and use the main zoom factor. The
			// hidden-location labels on the next lines carry the offset and the hidden factor.
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}
		return returnValue;
	}

	/// <summary>
	/// This is the zoom-out for the hidden location. It mirrors the main-picture version but works
	/// on the hidden item indices and skrivenaPozadina, and it snaps everything to the base values
	/// on the frame the timer hits 0.5.
	/// </summary>
	public bool AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija()
	{
		bool returnValue = false;

		float skrivenaPozadinaPozicijaCentraX = 0;
		float skrivenaPozadinaPozicijaCentraY = 0;

		timeOfAnimationZoomIn += Time.deltaTime;
		if (timeOfAnimationZoomIn > 0.5f)
		{
			timeOfAnimationZoomIn = 0.5f;
			returnValue = true;
		}

		// The factor falls linearly from 2 to 1 and is clamped so it never goes below 1.
		vrednostZumiranjaSkrivenaLokacija = 2 - 1 * (timeOfAnimationZoomIn / 0.5f);
		if (vrednostZumiranjaSkrivenaLokacija < 1)
		{
			vrednostZumiranjaSkrivenaLokacija = 1;
		}

		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
		}

		// The interpolated centre is relative to the hidden location.
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU is added only when the transform is written.
		skrivenaPozadinaPozicijaCentraX = skrivenaPozadinaCentarXOsaUvecan + (skrivenaPozadinaCentarXOsa - skrivenaPozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
		skrivenaPozadinaPozicijaCentraY = skrivenaPozadinaCentarYOsaUvecan + (skrivenaPozadinaCentarYOsa - skrivenaPozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);

		if (returnValue == true)
		{        // preostalo vreme za racuanje je < 0
			for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
			{
				aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
				aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
				aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
				aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
			}

			skrivenaPozadinaPozicijaCentraX = skrivenaPozadinaCentarXOsa;
			skrivenaPozadinaPozicijaCentraY = skrivenaPozadinaCentarYOsa;
		}

		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaPozicijaCentraX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaPozicijaCentraY, 0);

		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}
		return returnValue;
	}

	/// <summary>
	/// Runs once per frame while the main picture is zoomed. It turns mouse drags, or a hint's
	/// automatic scroll, into one offset per axis, clamps that offset to keep the background centre
	/// in bounds, and applies it to every main-picture element.
	/// </summary>
	public void PomeriElementeZbogZumiranja()
	{
		// On a new press, the old and current positions are made equal, so the first frame of a
		// drag gives zero movement instead of a jump from the last release point.
		if (Input.GetMouseButtonDown(0))    // zapocinje klik
		{
			Vector3 vek = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = vek.x;  // pocetna pozicija misa
			mousePosY = vek.y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		// On release, the old and current positions are also made equal, so nothing moves.
		if (Input.GetMouseButtonUp(0))  // klik je prestao
		{
			Vector3 vek = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = vek.x;
			mousePosY = vek.y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		// While the button is held, the old position becomes last frame's position, so the
		// difference below is this frame's movement in world units. On the press frame this runs
		// after the block above, and it still gives 0.
		if (Input.GetMouseButton(0))    // klik se ponavlja
		{
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			Vector3 vek = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = vek.x;
			mousePosY = vek.y;
		}
		else
		{
			// With the button up, the positions are synced so the movement stays 0.
			Vector3 vek = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = vek.x;
			mousePosY = vek.y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		// The check is in world coordinates from Camera.main. A pointer at Y of -384 or below
		// gives zero movement for that frame.
		if (mousePosY > -384)
		{   // da ne bi pomerao elemente ako klik bude van odredjene povrsine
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

		// The horizontal limits come from a 16:9 width: odnos * VISINA_EKRANA / 2 is half the
		// screen width, measured in the same units as VISINA_EKRANA.
		float odnos = 16f / 9;
		// During a hint the user's drag is ignored. The picture scrolls by itself until the hinted
		// object is within a margin of the screen centre.
		if (hintUToku == true)
		{
			deltaMousePosX = 0;
			deltaMousePosY = 0;

			// The horizontal margin is half the screen width minus 150.
			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = odnos * VISINA_EKRANA / 2 - 150;
			// Index 100 means the hint points at the port to the hidden location, not at an item,
			// so the port's position is used in that case.
			if (redniBrojPredmetaNaKojiPokazujeHint != 100)
			{
				if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
				{
					// The vertical margin depends on the side: 426 when the target is above the
					// centre, 234 when it is at or below it.
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426;
				}
				else
				{
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234;
				}
			}
			else
			{
				if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0)
				{
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426;
				}
				else
				{
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234;
				}
			}

			float x;
			float y;

			if (redniBrojPredmetaNaKojiPokazujeHint != 100)
			{
				// The drag offset is 0 at this point, so these values are the target's distance
				// from the centre on each axis.
				x = Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
				y = Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
			}
			else
			{
				x = Math.Abs(aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX);
				y = Math.Abs(aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY);
			}

			// When the target is outside the margin, the picture is moved toward it. A positive
			// coordinate moves at 1000 units per second in the negative direction; otherwise it
			// moves at MAX_POMERAJ_JURENJA_HINTA per second in the positive direction. At 0.02 s
			// per frame, the first case moves 20 units.
			if (x > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
			{
				if (redniBrojPredmetaNaKojiPokazujeHint != 100)
				{
					if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
					{
						deltaMousePosX = -1000f * Time.deltaTime;
					}
					else
					{
						deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				}
				else
				{
					if (aktuelnaPozicijaXPortaDoSkrivenePozadine > 0)
					{
						deltaMousePosX = -1000f * Time.deltaTime;
					}
					else
					{
						deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				}
			}

			// The vertical axis follows the same rule with its own margin.
			if (y > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
			{
				if (redniBrojPredmetaNaKojiPokazujeHint != 100)
				{
					if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
					{
						deltaMousePosY = -1000f * Time.deltaTime;
					}
					else
					{
						deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				}
				else
				{
					if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0)
					{
						deltaMousePosY = -1000f * Time.deltaTime;
					}
					else
					{
						deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				}
			}
		}

		// The offset is trimmed so the background centre stays within plus or minus half the
		// screen width. For example, with the centre 5 units below the limit and an offset of 12,
		// the offset becomes 5 and the centre ends exactly on the limit.
		if (pozadinaCentarXOsa + deltaMousePosX > odnos * VISINA_EKRANA / 2)
		{
			deltaMousePosX = odnos * VISINA_EKRANA / 2 - pozadinaCentarXOsa;
		}
		if (pozadinaCentarXOsa + deltaMousePosX < -odnos * VISINA_EKRANA / 2)
		{
			deltaMousePosX = -odnos * VISINA_EKRANA / 2 - pozadinaCentarXOsa;
		}
		// Vertically the centre is kept within plus or minus 576. At 570 with an offset of 10, the
		// offset becomes 6.
		if (pozadinaCentarYOsa + deltaMousePosY > 576)
		{
			deltaMousePosY = 576 - pozadinaCentarYOsa;
		}
		if (pozadinaCentarYOsa + deltaMousePosY < -576)
		{
			deltaMousePosY = -576 - pozadinaCentarYOsa;
		}

		// The background centre is kept in pozadinaCentarXOsa and pozadinaCentarYOsa, so the
		// limits above are checked against where the centre will be after this move.
		pozadinaCentarXOsa += deltaMousePosX;
		pozadinaCentarYOsa += deltaMousePosY;

		aktuelnaPozicijaXPortaDoSkrivenePozadine += deltaMousePosX;
		aktuelnaPozicijaYPortaDoSkrivenePozadine += deltaMousePosY;

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			trenutnaPozicijaXZvezdiceSkrivenePozadine[i] += deltaMousePosX;
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i] += deltaMousePosY;
		}

		// Only the main-picture items move. The hidden-location items are not shifted by panning.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
			aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;
			aktuelnaPozicijaXPoen[i] += deltaMousePosX;
			aktuelnaPozicijaYPoen[i] += deltaMousePosY;
		}

		// The background gets z = 1 here, while every other element is placed at z = 0.
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
			// The hidden-location score labels are moved along with the main score positions,
			// keeping the same camera and Y offsets used in the zoom methods.
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
		}

		portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0);
			// The star scales are set again every frame from the current zoom factor and each
			// star's own ratio.
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1);
		}
	}
}
