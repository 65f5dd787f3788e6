/*
 * Animates the main scene and the hidden location zooming between scale 1 and 2 over 0.5 s, and
 * lets the player pan the zoomed main scene by dragging. Each animation method is meant to be
 * called once per frame: it adds Time.deltaTime to the shared clock timeOfAnimationZoomIn and
 * rewrites the positions and scales of the background, items, cheat circles, score displays, the
 * port and its stars. None of these methods resets the clock, so it has to be at 0 before a phase
 * starts if that phase is to last the full 0.5 s. Item indices below
 * UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI belong to the main picture, and indices from
 * there up to UKUPAN_BROJ_PREDMETA belong to the hidden location. The panning method shifts the
 * same position arrays, so they stay the one record of where every element currently sits.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level12 : MonoBehaviour {

	// Metoda koja prikazuje animaciju uvecavanja elemenata.
	public bool AnimirajUvecavanjeElemenata () {

		// Stays false until the shared clock reaches 0.5 s, so the caller keeps calling this every
		// frame until it returns true.
		bool animacionaFazaGotova = false;

		// The clock keeps accumulating across calls; if it is already at 0.5 the method finishes
		// on its first call and draws the fully zoomed state.
		timeOfAnimationZoomIn += Time.deltaTime;

		// Clamping the clock makes the last frame land exactly on the end state instead of
		// overshooting by part of a frame.
		if (timeOfAnimationZoomIn > 0.5f) {
			timeOfAnimationZoomIn = 0.5f;
			animacionaFazaGotova = true;

		}

		// Ucvati elemente.
		vrednostZumiranja = 1 + ( 1 * ( timeOfAnimationZoomIn / 0.5f) );

		// Scale rises linearly from 1 to 2, for example at 0.25 s it is 1 + 0.25/0.5 = 1.5; the
		// cap keeps it at no more than 2.
		if (vrednostZumiranja > 2f) {
			vrednostZumiranja = 2f;
		}

		// Positions are scaled about the parent's origin, so an item whose base position is (100,
		// -40) sits at (150, -60) at scale 1.5 and keeps its place relative to the enlarged
		// background.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {

			aktuelnaPozicijaXPredmeta [i] = vrednostZumiranja * PREDMET_KOORDINATA_X [i];
			aktuelnaPozicijaYPredmeta [i] = vrednostZumiranja * PREDMET_KOORDINATA_Y [i];

			aktuelnaPozicijaXPoen [i] = vrednostZumiranja * POEN_KOORDINATA_X [i];
			aktuelnaPozicijaYPoen [i] = vrednostZumiranja * POEN_KOORDINATA_Y [i];

		}

		// The port to the hidden background is scaled about the same origin as the items so that
		// it stays on the same spot of the picture.
		aktuelnaPozicijaXPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

		// Each star around the port gets its base position multiplied by the same factor.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			trenutnaPozicijaXZvezdiceSkrivenePozadine [i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X [i];
			trenutnaPozicijaYZvezdiceSkrivenePozadine [i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y [i];
		}

		// Prikazi uvecane elemente.
		pozadina.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);

		// Only the background's scale is set here, not its position, so the background grows about
		// its current local position while the items move out from the origin.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {

			predmeti [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i], aktuelnaPozicijaYPredmeta [i], 0);
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);

			// The cheat circle is placed on its item's position and scaled the same way, so it
			// keeps covering the item.
			krugZaVaranje [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i], aktuelnaPozicijaYPredmeta [i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);


            prikazPoena [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0);
			prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);

			// The hidden-location score display is offset by the camera x constant and lowered by
			// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, and it takes the hidden location's zoom
			// factor, not the main one.
			prikazPoenaSkrivenaLokacija [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen [i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
			prikazPoenaSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}

		portDoSkrivenePozadine.transform.localPosition = new Vector3 (aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
		portDoSkrivenePozadine.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);

		// The port's cheat circle follows the port's position and scale.
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3 (aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine [i].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceSkrivenePozadine [i], trenutnaPozicijaYZvezdiceSkrivenePozadine [i], 0);
			// A star's size is its own base scale times the zoom, so a star with base scale 0.5 is
			// 0.75 at zoom 1.5.
			zvezdiceZaPortDoSkrivenePozadine [i].transform.localScale = new Vector3 (vrednostZumiranja * scaleZvezdiceSkrivenePozadine [i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine [i], 1);

		}


		// True only on the frame where the clock was clamped to 0.5.
		return animacionaFazaGotova;



	}

	// Metoda koja postepeno umanjuje elemente do normale - do velicine koju imaju u igri.
	public bool AnimirajUmanjenjeDoNormaleElemenata () {
		// Same contract as the zoom-in: false until the 0.5 s clock is reached.
		bool animacionaFazaGotova = false;

		// Temporary background centre for this frame, interpolated below and written to the
		// background's position.
		float privremenaPozicijaPozadineXOsa = 0;
		float privremenaPozicijaPozadineYOsa = 0;

		// Counts up from whatever value the shared clock holds, so it must be back at 0 for the
		// shrink to take the full half second.
		timeOfAnimationZoomIn += Time.deltaTime;

		if (timeOfAnimationZoomIn > 0.5f) {
			timeOfAnimationZoomIn = 0.5f;
			animacionaFazaGotova = true;
		}

		// Scale falls linearly from 2 to 1, for example at 0.25 s it is 2 - 0.5 = 1.5, and the
		// check below keeps it at no less than 1.
		vrednostZumiranja = 2f - (1 * (timeOfAnimationZoomIn / 0.5f));

		if (vrednostZumiranja < 1f) {
			vrednostZumiranja = 1f;
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			// Rather than scaling base positions, this interpolates from the zoomed coordinates in
			// the UVECAN arrays to the base ones: with zoomed x 300, base x 100 and 0.25 s
			// elapsed, x = 300 + (100 - 300) * 0.5 = 200.
			aktuelnaPozicijaXPredmeta [i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPredmeta [i] = PREDMET_UVECAN_KOORDINATA_Y [i] + (PREDMET_KOORDINATA_Y [i] - PREDMET_UVECAN_KOORDINATA_Y [i]) * (timeOfAnimationZoomIn / 0.5f);

			aktuelnaPozicijaXPoen [i] = POEN_UVECAN_KOORDINATA_X [i] + (POEN_KOORDINATA_X [i] - POEN_UVECAN_KOORDINATA_X [i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPoen [i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
		}

		// The port moves from its zoomed coordinates to its base coordinates using the same
		// interpolation.
		aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X) * (timeOfAnimationZoomIn / 0.5f);
		aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y) * (timeOfAnimationZoomIn / 0.5f);


		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			// The stars go from their zoomed to their base coordinates in the same way, but they
			// are not snapped at the end like the items and the port.
			trenutnaPozicijaXZvezdiceSkrivenePozadine [i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			trenutnaPozicijaYZvezdiceSkrivenePozadine [i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
		}

		// The background centre slides from its zoomed centre back to pozadinaCentarXOsa and
		// pozadinaCentarYOsa, undoing any panning done while zoomed.
		privremenaPozicijaPozadineXOsa = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
		privremenaPozicijaPozadineYOsa = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);

		// On the final frame the interpolated values are replaced by the exact base values, so
		// float rounding in the formula cannot leave elements slightly off.
		if (animacionaFazaGotova == true) {
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
				aktuelnaPozicijaXPredmeta [i] = PREDMET_KOORDINATA_X [i];
				aktuelnaPozicijaYPredmeta [i] = PREDMET_KOORDINATA_Y [i];

				aktuelnaPozicijaXPoen [i] = POEN_KOORDINATA_X [i];
				aktuelnaPozicijaYPoen [i] = POEN_KOORDINATA_Y[i];

			}

			aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
			aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

			privremenaPozicijaPozadineXOsa = pozadinaCentarXOsa;
			privremenaPozicijaPozadineYOsa = pozadinaCentarYOsa;
		}


		// Prikazi umanjene elemente.
		pozadina.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
		// Unlike the zoom-in, this also sets the background's position, because it must return
		// from the panned centre.
		pozadina.transform.localPosition = new Vector3 (privremenaPozicijaPozadineXOsa, privremenaPozicijaPozadineYOsa, 0);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			predmeti [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i], aktuelnaPozicijaYPredmeta [i], 0);
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);

			// Main score displays use the main zoom factor and the interpolated score positions.
			prikazPoena [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0);
			prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);

			// The hidden-location score display keeps the camera x offset and the downward shift,
			// and it takes the hidden location's zoom factor.
			prikazPoenaSkrivenaLokacija [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen [i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
			prikazPoenaSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);

			krugZaVaranje [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i], aktuelnaPozicijaYPredmeta [i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

		// The port and its cheat circle are placed together so the circle stays on the port.
		portDoSkrivenePozadine.transform.localPosition = new Vector3 (aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
		portDoSkrivenePozadine.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);

		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3 (aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine [i].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceSkrivenePozadine [i], trenutnaPozicijaYZvezdiceSkrivenePozadine [i], 0);
			// Star scale again combines the zoom with each star's own base scale.
			zvezdiceZaPortDoSkrivenePozadine [i].transform.localScale = new Vector3 (vrednostZumiranja * scaleZvezdiceSkrivenePozadine [i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine [i], 1);

		}

		// True only once the clock is clamped at 0.5.
		return animacionaFazaGotova;


	}
	// Metoda koja postepeno uvecava elemente.
	public bool AnimirajUvecavanjeElemenataSkrivenaLokacija () {
		// Shares timeOfAnimationZoomIn with the main-scene animations, so only one of these phases
		// can run on the clock at a time.
		bool animacionaFazaGotova = false;

		timeOfAnimationZoomIn += Time.deltaTime;


		// Clamping at 0.5 s gives an exact end state on the last frame.
		if (timeOfAnimationZoomIn > 0.5f) {
			timeOfAnimationZoomIn = 0.5f;
			animacionaFazaGotova = true;
		}

		// Ucvati elemente (skrivena pozadina).
		vrednostZumiranjaSkrivenaLokacija = 1 + ( 1 * ( timeOfAnimationZoomIn / 0.5f) );

		// The hidden location's factor goes from 1 to 2 and is kept separate from
		// vrednostZumiranja, so the main scene's zoom is left as it was.
		if (vrednostZumiranjaSkrivenaLokacija > 2f) {
			vrednostZumiranjaSkrivenaLokacija = 2f;
		}

		// This loop covers only the hidden-location items, the indices from the main-picture count
		// up to the total.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {

			// Scaled about the origin of the hidden location's own coordinates; the camera x
			// offset is added when the items are drawn.
			aktuelnaPozicijaXPredmeta [i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_X [i];
			aktuelnaPozicijaYPredmeta [i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_Y [i];

			aktuelnaPozicijaXPoen [i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_X [i];
			aktuelnaPozicijaYPoen [i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_Y [i];

		}

		// Prikazi uvecane elemente (skrivena pozadina).
		skrivenaPozadina.transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);

		// Items and cheat circles are drawn shifted right by
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, the x offset at which the hidden location is
		// laid out.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {

			predmeti [i].transform.localPosition = new Vector3 ((aktuelnaPozicijaXPredmeta [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU), aktuelnaPozicijaYPredmeta [i], 0);
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);

			krugZaVaranje [i].transform.localPosition = new Vector3 ((aktuelnaPozicijaXPredmeta [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU), aktuelnaPozicijaYPredmeta [i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);


            // The plain score display of a hidden item gets unshifted coordinates and the main
            // zoom factor, while the display below gets the offset and the hidden factor.
            prikazPoena [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0);
			prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);

			prikazPoenaSkrivenaLokacija [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen [i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
			prikazPoenaSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}


		// True only once the clock has reached 0.5 s.
		return animacionaFazaGotova;
	}

	/// <summary>
	/// Shrinks the hidden location from scale 2 back to 1 over 0.5 s by interpolating each hidden
	/// item and score from its zoomed coordinates to its base coordinates, returning true on the
	/// frame the clock reaches 0.5.
	/// </summary>
	public bool AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija () {
		bool animacionaFazaGotova = false;

		float privremenaPozicijaPozadineXOsa = 0;
		float privremenaPozicijaPozadineYOsa = 0; 

		// Counts up from the shared clock's current value, so it needs a reset to 0 before the
		// phase.
		timeOfAnimationZoomIn += Time.deltaTime;

		if (timeOfAnimationZoomIn > 0.5f) {
			timeOfAnimationZoomIn = 0.5f;
			animacionaFazaGotova = true;
		}

		// At 0.25 s the factor is 2 - 0.5 = 1.5, and it is kept at no less than 1.
		vrednostZumiranjaSkrivenaLokacija = 2f - (1 * (timeOfAnimationZoomIn / 0.5f));

		if (vrednostZumiranjaSkrivenaLokacija < 1f) {
			vrednostZumiranjaSkrivenaLokacija = 1f;
		}

		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Same interpolation as the main scene, from zoomed to base coordinates, restricted to
			// the hidden-location indices.
			aktuelnaPozicijaXPredmeta [i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPredmeta [i] = PREDMET_UVECAN_KOORDINATA_Y [i] + (PREDMET_KOORDINATA_Y [i] - PREDMET_UVECAN_KOORDINATA_Y [i]) * (timeOfAnimationZoomIn / 0.5f);

			aktuelnaPozicijaXPoen [i] = POEN_UVECAN_KOORDINATA_X [i] + (POEN_KOORDINATA_X [i] - POEN_UVECAN_KOORDINATA_X [i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPoen [i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);

		}

		// The hidden background's centre moves from its zoomed centre to
		// skrivenaPozadinaCentarXOsa and skrivenaPozadinaCentarYOsa.
		privremenaPozicijaPozadineXOsa = skrivenaPozadinaCentarXOsaUvecan + (skrivenaPozadinaCentarXOsa - skrivenaPozadinaCentarXOsaUvecan) *	(timeOfAnimationZoomIn / 0.5f);
		privremenaPozicijaPozadineYOsa = skrivenaPozadinaCentarYOsaUvecan + (skrivenaPozadinaCentarYOsa - skrivenaPozadinaCentarYOsaUvecan) *	(timeOfAnimationZoomIn / 0.5f);

		// Snap to the exact base values on the last frame so nothing stays off by rounding.
		if (animacionaFazaGotova == true) {
			for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
				aktuelnaPozicijaXPredmeta [i] = PREDMET_KOORDINATA_X [i];
				aktuelnaPozicijaYPredmeta [i] = PREDMET_KOORDINATA_Y [i];

				aktuelnaPozicijaXPoen [i] = POEN_KOORDINATA_X [i];
				aktuelnaPozicijaYPoen [i] = POEN_KOORDINATA_Y [i];

			}
			privremenaPozicijaPozadineXOsa = skrivenaPozadinaCentarXOsa;
			privremenaPozicijaPozadineYOsa = skrivenaPozadinaCentarYOsa;
		}

		skrivenaPozadina.transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		// The camera x offset is added to the hidden background's position, matching the offset
		// the items get below.
		skrivenaPozadina.transform.localPosition = new Vector3 (privremenaPozicijaPozadineXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, privremenaPozicijaPozadineYOsa, 0);

		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta [i], 0);
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);

			prikazPoena [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0);
			// This display uses the main zoom factor and unshifted coordinates, as in the hidden
			// zoom-in.
			prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);

			prikazPoenaSkrivenaLokacija [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPoen [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen [i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
			prikazPoenaSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);

			// The cheat circle is kept on the shifted item position with the hidden zoom factor.
			krugZaVaranje [i].transform.localPosition = new Vector3 (aktuelnaPozicijaXPredmeta [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta [i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}

		return animacionaFazaGotova;

	}

    // Metoda u kojoj se prevlačenjem prsta po ekranu pomera pozadina - kada je ekran zumiran vise od puta.
    public void PomeriElementeZbogZumiranja()
    {

        // World-space pointer position, read again on every frame from Input.mousePosition via the
        // main camera.
        Vector3 mousePos;
        // On press the old and new positions are made equal, so the first frame of a drag cannot
        // jump by the distance from the previous touch.
        if (Input.GetMouseButtonDown(0))
        {
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = mousePos.x;
            mousePosY = mousePos.y;

            // Ovo slucaj kada se pojavi hint (da se resava bug kod pozionriranja)
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;


        }
        // On release the positions are synced again so no leftover movement is applied on that
        // frame.
        if (Input.GetMouseButtonUp(0))
        { 
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = mousePos.x;
            mousePosY = mousePos.y;
            // Ovo slucaj kada se pojavi hint (da se resava bug kod pozionriranja)
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;

        }
        // While held, old becomes last frame's position and new the current one, so the delta is
        // the movement since the last frame: from x 10 to x 25 moves the scene 15 units.
        if (Input.GetMouseButton(0))
        {

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;

            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = mousePos.x;
            mousePosY = mousePos.y;
        }
        else
        {
            // With no button held both positions are equal, which makes the delta 0 and keeps the
            // scene still.
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = mousePos.x;
            mousePosY = mousePos.y;

            // Ovo slucaj kada se pojavi hint (da se resava bug kod pozionriranja)
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;

        }


        // Pointer positions at or below y -384 produce no movement, because old is set equal to
        // new and both deltas come out 0.
        if (mousePosY > -384)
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

        // 16:9 width-to-height ratio, so ASPECT_RATIO * VISINA_EKRANA / 2 is half the visible
        // width in world units.
        float ASPECT_RATIO = 1.77777778f;

        // Hint.
        if (hintUToku)
        {
            // While a hint is showing, the player's drag is discarded and the view is moved
            // automatically toward the hinted target.
            deltaMousePosX = 0;
            deltaMousePosY = 0;

            // The target may be at most half the screen width minus 150 from the centre on x
            // before the view starts chasing it.
            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = ASPECT_RATIO * VISINA_EKRANA / 2 - 150;
            // An index of 100 means the hint points at the port to the hidden background and not
            // at an item.
            if (redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                if (aktuelnaPozicijaYPredmeta [redniBrojPredmetaNaKojiPokazujeHint] > 0)
                {
                    // The y limit depends on which half the target is in: 576 / 2 is the integer
                    // 288, so the limit is 438 above centre and 138 below.
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 576 / 2 + 150;
                }
                else
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 576 / 2 - 150;
                }
            }
            else
            {
                if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0)
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 576 / 2 + 150;
                }
                else
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 576 / 2 - 150;

                }
            }

            float privremenaVrednostX = 0;
            float privremenaVrednostY = 0;
            if (redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                // Distance of the target from the centre after this frame's delta; the delta is 0
                // at this point, so it is just the target's current distance.
                privremenaVrednostX = Mathf.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
                privremenaVrednostY = Mathf.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
            }
            else
            {
                privremenaVrednostX = Mathf.Abs(aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX);
                privremenaVrednostY = Mathf.Abs(aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY);

            }

            // Kontrola po X-u.
            if (privremenaVrednostX > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
            {

                if (redniBrojPredmetaNaKojiPokazujeHint != 100)
                {
                    // A target right of centre makes everything move left at 1000 units per
                    // second; at 60 frames per second that is about 16.7 units per frame.
                    if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
                    {
                        deltaMousePosX = -1000f * Time.deltaTime;
                    }
                    else
                    {
                        // A target left of centre makes everything move right at
                        // MAX_POMERAJ_JURENJA_HINTA units per second.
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
            // Kontrola po Y-u.
            if (privremenaVrednostY > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
            {
                // Same chase on y: a target above centre moves the scene down at 1000 units per
                // second, one below moves it up at MAX_POMERAJ_JURENJA_HINTA.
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

        // Keeps the background centre within half a screen width of the origin: with a limit of
        // 512, a centre of 500 and a delta of 30, the delta is cut to 12.
        if (((pozadinaCentarXOsa + deltaMousePosX) > ASPECT_RATIO * VISINA_EKRANA / 2))
        {
            deltaMousePosX = ASPECT_RATIO * VISINA_EKRANA / 2 - pozadinaCentarXOsa;
        }
        // The lower x bound trims the delta the same way, so the centre ends exactly on minus half
        // the width.
        if (((pozadinaCentarXOsa + deltaMousePosX) < -ASPECT_RATIO * VISINA_EKRANA / 2))
        {
            deltaMousePosX = -ASPECT_RATIO * VISINA_EKRANA / 2 - pozadinaCentarXOsa;
        }

        // On y the centre is held within plus or minus 576, a fixed bound not derived from the
        // aspect ratio.
        if (((pozadinaCentarYOsa + deltaMousePosY) > 576))
        {
            deltaMousePosY = 576 - pozadinaCentarYOsa;
        }
        if (((pozadinaCentarYOsa + deltaMousePosY) < -576))
        {
            deltaMousePosY = -576 - pozadinaCentarYOsa;
        }


        // The clamped delta is added to the background, port, stars, items and scores alike, so
        // all of them move together and the limits on the background centre also limit them.
        pozadinaCentarXOsa += deltaMousePosX;
        pozadinaCentarYOsa += deltaMousePosY;

        aktuelnaPozicijaXPortaDoSkrivenePozadine += deltaMousePosX;
        aktuelnaPozicijaYPortaDoSkrivenePozadine += deltaMousePosY;

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] += deltaMousePosX;
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] += deltaMousePosY;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
            aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;

            aktuelnaPozicijaXPoen[i] += deltaMousePosX;
            aktuelnaPozicijaYPoen[i] += deltaMousePosY;

        }



        // The background is drawn at z 1 while every other element is at z 0.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // Only positions are written while panning; scales keep whatever the zoom animations
            // last set.
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);

            // The hidden-location score display follows the pan with the same camera x offset and
            // downward shift used in the zoom methods.
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3((aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU), (aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE), 0);

        }

        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);

        // The port's cheat circle is moved with the port so it keeps covering it.
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0);

            // Star scale is set again on every pan frame from the current zoom and each star's
            // base scale.
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1);
        }
    }
}
