/*
 * Scales and pans a hidden-object scene made of a main background with items, score labels, cheat
 * circles, a port and its stars, plus a hidden background whose items sit in the upper part of the
 * same arrays. The four animation methods are called once per frame. Each adds Time.deltaTime to
 * the shared timeOfAnimationZoomIn, interpolates over half a second, writes the shared position
 * arrays and transforms, and returns true on the frame the half second is reached.
 * PomeriElementeZbogZumiranja then drags the main scene by the mouse's world-space movement, or
 * steers it toward a hint target, and keeps the background centre inside fixed bounds.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level01 : MonoBehaviour
{
	/// <summary>
	/// Core functionality for Animiraj Uvecavanje elemenata
	/// </summary>
	public bool AnimirajUvecavanjeElemenata() {

		// Grows the main scene from scale 1 to 2 about the local origin. Each position is the
		// stored base coordinate times the current zoom, and every object's scale is set to the
		// same zoom. Calling it every frame until it returns true plays the whole animation. The
		// hidden background is left at its own zoom.
		bool jelUvecavanjeElemenataZavrseno = false;

		// The same timer drives all four animations. It is never reset here, so it has to be at 0
		// before a new animation starts. Otherwise the first call already finds it clamped at 0.5
		// and returns true at once.
		timeOfAnimationZoomIn += Time.deltaTime;

		// An overshooting frame is clamped, so the last frame lands exactly on the end value. For
		// example, 0.48 plus a 0.04 frame gives 0.52, which is cut to 0.5 and marks the animation
		// as finished.
		if (timeOfAnimationZoomIn > 0.5f) {
			timeOfAnimationZoomIn = 0.5f;
			jelUvecavanjeElemenataZavrseno = true;
		}

		// The zoom is linear in time: 0.25 s gives 1 + 0.25 / 0.5 = 1.5, and 0.5 s gives 2.0.
		vrednostZumiranja = 1.0f + 1.0f * (timeOfAnimationZoomIn / 0.5f);

		if (vrednostZumiranja > 2.0f) {
			vrednostZumiranja = 2.0f;
		}

		// Only indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI belong to the
		// main image. Scaling about the origin moves an item at base X 100 to 150 at zoom 1.5, so
		// items keep their place on the growing background.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];
			aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
		}

		// The port and its stars are scaled about the same origin, so they stay attached to the
		// background image.
		aktuelnaPozicijaXPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i];
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i];
		}

		// Only the background's scale changes here; its position is left as it was.
		pozadina.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);

		// Each cheat circle takes its item's position and scale, so the two stay aligned.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			predmeti [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i], aktuelnaPozicijaYPredmeta [i], 0f);
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);

			krugZaVaranje[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i], aktuelnaPozicijaYPredmeta [i], 0f);
			krugZaVaranje[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);

			prikazPoena[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0f);
			prikazPoena[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);

			// The hidden-location copy of each score label is shifted by the hidden camera's X
			// offset and moved down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. It is scaled by the
			// hidden-location zoom, not by the main zoom.
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}

		portDoSkrivenePozadine.transform.localPosition = new Vector3 (aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
		portDoSkrivenePozadine.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);

		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3 (aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine [i].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceSkrivenePozadine [i], trenutnaPozicijaYZvezdiceSkrivenePozadine [i], 0f);
			// Each star's scale is the zoom times that star's own factor. A factor of 0.5 at zoom
			// 2 gives a scale of 1.
			zvezdiceZaPortDoSkrivenePozadine [i].transform.localScale = new Vector3 (vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1f);
		}

		// The result stays false on every frame before the half second is reached.
		return jelUvecavanjeElemenataZavrseno;
	}

	/// <summary>
	/// Core functionality for Animiraj Umanjenje do normale elemenata
	/// </summary>
	public bool AnimirajUmanjenjeDoNormaleElemenata() {
		
		// Shrinks the main scene from scale 2 back to 1. Positions here are not zoom times base.
		// Instead they are a linear blend from the stored zoomed coordinates (the UVECAN arrays)
		// to the normal ones. The background centre is blended the same way, so a view that was
		// panned while zoomed slides back to its normal place.
		bool jelUmanjenjeElemenataZavrseno = false;

		float xCentarPozadine = 0f;
		float yCentarPozadine = 0f;

		timeOfAnimationZoomIn += Time.deltaTime;

		if (timeOfAnimationZoomIn > 0.5f) {
			timeOfAnimationZoomIn = 0.5f;
			jelUmanjenjeElemenataZavrseno = true;
		}

		// The zoom mirrors the zoom-in: 0.25 s gives 2 - 0.5 = 1.5, and 0.5 s gives 1.0.
		vrednostZumiranja = 2.0f - 1.0f * (timeOfAnimationZoomIn / 0.5f);

		if (vrednostZumiranja < 1.0f) {
			vrednostZumiranja = 1.0f;
		}

		// Blend factor t = time / 0.5. A zoomed X of 200 and a normal X of 100 at t = 0.5 give 200
		// + (100 - 200) * 0.5 = 150.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
		}

		aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X) * (timeOfAnimationZoomIn / 0.5f);
		aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y) * (timeOfAnimationZoomIn / 0.5f);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
		}

		// The centre is taken from the pozadinaCentar fields. The UVECAN variants are the starting
		// point and the normal ones are the end point.
		xCentarPozadine = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
		yCentarPozadine = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);

		// Poslednji ciklus ove petlje cemo zamneniti sa vrednostima za normalni prikaz, da izbegnemo zaokruzivanje
		if (jelUmanjenjeElemenataZavrseno) {
			// On the finishing frame the blended values are replaced by the exact normal
			// coordinates for items, score labels, the port and the centre.
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
				aktuelnaPozicijaXPredmeta [i] = PREDMET_KOORDINATA_X [i];
				aktuelnaPozicijaYPredmeta [i] = PREDMET_KOORDINATA_Y [i];
				aktuelnaPozicijaXPoen [i] = POEN_KOORDINATA_X [i];
				aktuelnaPozicijaYPoen [i] = POEN_KOORDINATA_Y [i];
			}
			aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
			aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

			xCentarPozadine = pozadinaCentarXOsa;
			yCentarPozadine = pozadinaCentarYOsa;
		}

		// Unlike the zoom-in, this method also sets the background's position, which returns it to
		// the normal centre.
		pozadina.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
		pozadina.transform.localPosition = new Vector3 (xCentarPozadine, yCentarPozadine, 0f);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			predmeti [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i], aktuelnaPozicijaYPredmeta [i], 0f);
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);

			prikazPoena[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0f);
			prikazPoena[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);

			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

			krugZaVaranje[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i], aktuelnaPozicijaYPredmeta [i], 0f);
			krugZaVaranje[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);
		}

		portDoSkrivenePozadine.transform.localPosition = new Vector3 (aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
		portDoSkrivenePozadine.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);

		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3 (aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine [i].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceSkrivenePozadine [i], trenutnaPozicijaYZvezdiceSkrivenePozadine [i], 0f);
			zvezdiceZaPortDoSkrivenePozadine [i].transform.localScale = new Vector3 (vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1f);
		}

		return jelUmanjenjeElemenataZavrseno;
	}

	/// <summary>
	/// Core functionality for Animiraj Uvecavanje elemenata sa skrivenom pozadinom
	/// </summary>
	public bool AnimirajUvecavanjeElemenataSkrivenaLokacija() {

		// The hidden background's version of the zoom-in. It uses
		// vrednostZumiranjaSkrivenaLokacija and only the array indices from
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA. It
		// shares the same timer, so the timer must be reset before this animation too.
		bool jelUvecavanjeElemenataZavrseno = false;

		timeOfAnimationZoomIn += Time.deltaTime;

		if (timeOfAnimationZoomIn > 0.5f) {
			timeOfAnimationZoomIn = 0.5f;
			jelUvecavanjeElemenataZavrseno = true;
		}

		vrednostZumiranjaSkrivenaLokacija = 1.0f + 1.0f * (timeOfAnimationZoomIn / 0.5f);

		if (vrednostZumiranjaSkrivenaLokacija > 2.0f) {
			vrednostZumiranjaSkrivenaLokacija = 2.0f;
		}

		// The hidden items use the upper slots of the same arrays that hold the main-image items.
		// Their base coordinates are scaled about the origin, just as in the main zoom-in.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			aktuelnaPozicijaXPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_Y[i];
			aktuelnaPozicijaXPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_Y[i];
		}

		skrivenaPozadina.transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Hidden items are drawn shifted right by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, and
			// their Y is left unshifted. The stored array values stay unshifted, and the offset is
			// added only when writing the transform.
			predmeti [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta [i], 0f);
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

			krugZaVaranje[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta [i], 0f);
			krugZaVaranje[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

			prikazPoena[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0f);
			prikazPoena[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);

			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen [i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}

		return jelUvecavanjeElemenataZavrseno;
	}

	/// <summary>
	/// Core functionality for Animiraj Umanjenje do normale elemenata sa skrivenom pozadinom
	/// </summary>
	public bool AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija() {

		// The hidden background's version of the zoom-out. It blends hidden-item and label
		// positions from their zoomed coordinates to their normal ones, and blends the hidden
		// background centre from the skrivenaPozadinaCentar UVECAN values to the normal values. It
		// returns true when the half second is reached.
		bool jelUmanjenjeElemenataZavrseno = false;

		float xCentarPozadine = 0f;
		float yCentarPozadine = 0f;

		timeOfAnimationZoomIn += Time.deltaTime;

		if (timeOfAnimationZoomIn > 0.5f) {
			timeOfAnimationZoomIn = 0.5f;
			jelUmanjenjeElemenataZavrseno = true;
		}

		vrednostZumiranjaSkrivenaLokacija = 2.0f - 1.0f * (timeOfAnimationZoomIn / 0.5f);

		if (vrednostZumiranjaSkrivenaLokacija < 1.0f) {
			vrednostZumiranjaSkrivenaLokacija = 1.0f;
		}

		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
		}

		// For example, a zoomed centre X of 80 and a normal centre X of 0 at t = 0.75 give 80 + (0
		// - 80) * 0.75 = 20.
		xCentarPozadine = skrivenaPozadinaCentarXOsaUvecan + (skrivenaPozadinaCentarXOsa - skrivenaPozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
		yCentarPozadine = skrivenaPozadinaCentarYOsaUvecan + (skrivenaPozadinaCentarYOsa - skrivenaPozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);

		// Poslednji ciklus ove petlje cemo zamneniti sa vrednostima za normalni prikaz, da izbegnemo zaokruzivanje
		if (jelUmanjenjeElemenataZavrseno) {
			for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
				aktuelnaPozicijaXPredmeta [i] = PREDMET_KOORDINATA_X [i];
				aktuelnaPozicijaYPredmeta [i] = PREDMET_KOORDINATA_Y [i];
				aktuelnaPozicijaXPoen [i] = POEN_KOORDINATA_X [i];
				aktuelnaPozicijaYPoen [i] = POEN_KOORDINATA_Y [i];
			}

			xCentarPozadine = skrivenaPozadinaCentarXOsa;
			yCentarPozadine = skrivenaPozadinaCentarYOsa;
		}

		skrivenaPozadina.transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		// The centre is kept relative to the hidden area. The camera's X offset is added only
		// here, the same way as for the hidden items.
		skrivenaPozadina.transform.localPosition = new Vector3 (xCentarPozadine + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, yCentarPozadine, 0f);

		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Hidden items and cheat circles get the camera X offset. The hidden-location labels
			// get that offset and are also lowered by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
			predmeti [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i]+ POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta [i], 0f);
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

			prikazPoena[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0f);
			prikazPoena[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1f);

			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

			krugZaVaranje[i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta [i], 0f);
			krugZaVaranje[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}

		return jelUmanjenjeElemenataZavrseno;
	}

	/// <summary>
	/// Core functionality for Pomeri elemente zbog zumiranja
	/// </summary>
	public void PomeriElementeZbogZumiranja() {
		// Pans the main scene once per frame. It turns the mouse's world-space movement since the
		// last frame into a delta. During a hint the delta is replaced by an automatic push toward
		// the target. The delta is then clamped so the background centre stays in bounds, and
		// finally added to the centre, the port, the stars, the items and the labels. The
		// hidden-location items are not moved.
		Vector3 m_Temp;

		// Getting mouse comp.
		if (Input.GetMouseButtonDown(0)) {
			m_Temp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			mousePosX = m_Temp.x;
			mousePosY = m_Temp.y;

			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		// On release the old and new positions are made equal, so that frame adds no movement.
		if (Input.GetMouseButtonUp(0)) {
			m_Temp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			mousePosX = m_Temp.x;
			mousePosY = m_Temp.y;

			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		// GetMouseButton is also true on the press frame. There the old position becomes the point
		// just read, so the press itself gives a delta of 0. Only later held frames produce
		// movement.
		if (Input.GetMouseButton(0)) {
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;

			m_Temp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			mousePosX = m_Temp.x;
			mousePosY = m_Temp.y;
		} else {
			// When the button is not held, old and new are the same point and the delta is 0.
			m_Temp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			mousePosX = m_Temp.x;
			mousePosY = m_Temp.y;

			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		// Jos ako se mis slucajno nalazi nize od dugmeta za dollje
		if (mousePosY > -384f) {
			// A pointer at or below Y -384 produces no drag. For example, at Y -400 the else
			// branch makes old equal new, so both deltas are 0.
			deltaMousePosX = mousePosX - oldMousePosX;
			deltaMousePosY = mousePosY - oldMousePosY;
		} else {
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;

			deltaMousePosX = mousePosX - oldMousePosX;
			deltaMousePosY = mousePosY - oldMousePosY;
		}

		// Half the background's allowed X range is this multiplier times VISINA_EKRANA / 2. The
		// same expression appears in the hint bound and in the clamps below.
		float TEMP_SIRINA_FOLDERA_STATUS = 1.77777777f;

		// Djavo hintovi i pomocne animacije:
		if (hintUToku) {
			// While a hint runs, the user's drag is discarded, and only the push below can move
			// the scene.
			deltaMousePosX = 0f;
			deltaMousePosY = 0f;

			// The target may sit up to half the range minus 150 from the centre in X. In Y the
			// limit is 426 when the target is above the centre and 234 when it is at or below it.
			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = TEMP_SIRINA_FOLDERA_STATUS * VISINA_EKRANA / 2f - 150f;

			// An index of 100 selects the port as the hint target; any other index selects that
			// item.
			if (redniBrojPredmetaNaKojiPokazujeHint != 100) {
				if (aktuelnaPozicijaYPredmeta [redniBrojPredmetaNaKojiPokazujeHint] > 0f) {
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426f;
				} else {
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
				}
			} else if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0f) {
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426f;
			} else {
				maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
			}

			// glavni part 'deal' sa hintom:
			float moguceXKoordinate, moguceYKoordinate;

			if (redniBrojPredmetaNaKojiPokazujeHint != 100) {
				// Because the user's delta is 0 here, this is simply the target's distance from
				// the centre on each axis.
				moguceXKoordinate = Mathf.Abs(aktuelnaPozicijaXPredmeta [redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
				moguceYKoordinate = Mathf.Abs(aktuelnaPozicijaYPredmeta [redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
			} else {
				moguceXKoordinate = Mathf.Abs(aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX);
				moguceYKoordinate = Mathf.Abs(aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY);
			}

			// A target beyond the limit moves the whole scene toward the centre. A target on the
			// positive side is pushed by -1000 units per second. A target on the other side uses
			// MAX_POMERAJ_JURENJA_HINTA per second.
			if (moguceXKoordinate > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa) {
				
				if (redniBrojPredmetaNaKojiPokazujeHint != 100) {
					if (aktuelnaPozicijaXPredmeta [redniBrojPredmetaNaKojiPokazujeHint] > 0f) {
						// At 0.02 s per frame this moves the scene by -20 units, and the clamps
						// below can still shorten it.
						deltaMousePosX = -1000f * Time.deltaTime;
					}
					else {
						deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				} else {
					if (aktuelnaPozicijaXPortaDoSkrivenePozadine > 0f) {
						deltaMousePosX = -1000f * Time.deltaTime;
					}
					else {
						deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				}
			}

			if (moguceYKoordinate > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa) {
				if (redniBrojPredmetaNaKojiPokazujeHint != 100) {
					if (aktuelnaPozicijaYPredmeta [redniBrojPredmetaNaKojiPokazujeHint] > 0f) {
						deltaMousePosY = -1000f * Time.deltaTime;
					}
					else {
						deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				} else {
					if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0f) {
						deltaMousePosY = -1000f * Time.deltaTime;
					}
					else {
						deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				}
			}
		}

		// The delta is cut so the centre stops exactly at the bound. With a bound of 560, a centre
		// of 500 and a delta of 100, the delta becomes 60.
		if (pozadinaCentarXOsa + deltaMousePosX > TEMP_SIRINA_FOLDERA_STATUS * VISINA_EKRANA / 2) {
			deltaMousePosX = TEMP_SIRINA_FOLDERA_STATUS * VISINA_EKRANA / 2 - pozadinaCentarXOsa;
		} 

		if (pozadinaCentarXOsa + deltaMousePosX < -TEMP_SIRINA_FOLDERA_STATUS * VISINA_EKRANA / 2) {
			deltaMousePosX = -TEMP_SIRINA_FOLDERA_STATUS * VISINA_EKRANA / 2 - pozadinaCentarXOsa;
		}

		// Vertically the centre is held within ±576 in the same way.
		if (pozadinaCentarYOsa + deltaMousePosY > 576) {
			deltaMousePosY = 576 - pozadinaCentarYOsa;
		}

		if (pozadinaCentarYOsa + deltaMousePosY < -576) {
			deltaMousePosY = -576 - pozadinaCentarYOsa;
		}

		// The clamped delta is added to every tracked position, so the background, port, stars,
		// items and labels all move together.
		pozadinaCentarXOsa = pozadinaCentarXOsa + deltaMousePosX;
		pozadinaCentarYOsa = pozadinaCentarYOsa + deltaMousePosY;

		aktuelnaPozicijaXPortaDoSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY;

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			trenutnaPozicijaXZvezdiceSkrivenePozadine [i] = trenutnaPozicijaXZvezdiceSkrivenePozadine [i] + deltaMousePosX;
			trenutnaPozicijaYZvezdiceSkrivenePozadine [i] = trenutnaPozicijaYZvezdiceSkrivenePozadine [i] + deltaMousePosY;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			aktuelnaPozicijaXPredmeta [i] = aktuelnaPozicijaXPredmeta [i] + deltaMousePosX;
			aktuelnaPozicijaYPredmeta [i] = aktuelnaPozicijaYPredmeta [i] + deltaMousePosY;
			aktuelnaPozicijaXPoen [i] = aktuelnaPozicijaXPoen [i] + deltaMousePosX;
			aktuelnaPozicijaYPoen [i] = aktuelnaPozicijaYPoen [i] + deltaMousePosY;
		}

		// The background is written at Z 1, while the other objects use Z 0.
		pozadina.transform.localPosition = new Vector3 (pozadinaCentarXOsa, pozadinaCentarYOsa, 1f);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			predmeti [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i], aktuelnaPozicijaYPredmeta [i], 0f);
			krugZaVaranje [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i], aktuelnaPozicijaYPredmeta [i], 0f);
			prikazPoena [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0f);
			prikazPoenaSkrivenaLokacija [i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen [i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
		}

		portDoSkrivenePozadine.transform.localPosition = new Vector3 (aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3 (aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine [i].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceSkrivenePozadine [i], trenutnaPozicijaYZvezdiceSkrivenePozadine [i], 0f);
			// Star scales are set again from the current zoom and each star's factor, even though
			// only their positions changed.
			zvezdiceZaPortDoSkrivenePozadine [i].transform.localScale = new Vector3 (vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1f);
		}
	}
}
