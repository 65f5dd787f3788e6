/*
 * Drives the zoom-in and zoom-out animations for the main picture and the hidden location, and
 * lets the player drag the zoomed main picture. Each animation method adds the frame time to the
 * shared timer timeOfAnimationZoomIn, caps it at 0.5 seconds, turns it into a zoom factor between
 * 1 and 2, and writes positions and scales onto the scene objects. Each returns true on the frame
 * the timer passes the cap. None of them reset the timer, so unless it is set back to zero before
 * the next animation starts, that animation jumps straight to its end values and finishes at once.
 * PomeriElementeZbogZumiranja turns mouse drags, or an active hint, into a clamped shift of the
 * main picture and everything placed on it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;

public partial class Level03 : MonoBehaviour {

	//Animate zoom in and out
	public bool AnimirajUvecavanjeElemenata(){

		// Zooms the main picture in by recomputing every position from the base coordinates each
		// frame, so skipped or uneven frames cause no drift. Only indices below
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI are touched. pozadina gets only a
		// new scale here, not a position.
		bool zavrseno = false;

		// Completion is reported only when the sum goes past 0.5. If it lands exactly on 0.5, one
		// more frame runs that reapplies the same values and then returns true.
		timeOfAnimationZoomIn += Time.deltaTime;
		if(timeOfAnimationZoomIn > 0.5f){
			timeOfAnimationZoomIn = 0.5f;
			zavrseno = true;
		}

		// Linear ramp from 1 to 2 over half a second, for example 0.25 s gives 1.0 + 1.0 * 0.5 =
		// 1.5.
		vrednostZumiranja = 1.0f + (2.0f - 1.0f) * (timeOfAnimationZoomIn / 0.5f);

		if(vrednostZumiranja > 2.0f){
			vrednostZumiranja = 2.0f;
		}

		//Pomeranje elemenata u odnosu na zoom
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++){
			// Each base coordinate is multiplied by the factor, so at zoom 1.5 an item whose base
			// is (100, -40) ends up at (150, -60). Any earlier pan offset held in these arrays is
			// overwritten.
			aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];
			aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
		}

		//Pomeranje porta od skrivene pozadine
		aktuelnaPozicijaXPortaDoSkrivenePozadine =  vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		aktuelnaPozicijaYPortaDoSkrivenePozadine =  vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

		//Pomeranje zvezdica od skrivene pozadine
		for(int i=0;i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;i++){
			// The port stars are scaled from their own base coordinates in the same way.
			trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i];
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i];
		}

		//Primeni animaciju zoom-a
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++){
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

			//Zoom varajuceg kruga
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

			//Zoom poena
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

			//Pomeranje poena u skrivenoj lokaciji
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		}

		//Zoom porta do skrivene pozadine
		portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
		portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

		//Zoom varajuceg kruga porta do skrivene pozadine
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

		//Zoom zvezdice za port do skrivene pozadine
		for(int i=0;i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;i++){
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0.0f);
			// Star size is the zoom times that star's own base scale, for example 0.8 at zoom 1.5
			// gives 1.2.
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1.0f);
		}

		return zavrseno;
	}

	//Animate zoom out
	public bool AnimirajUmanjenjeDoNormaleElemenata(){

		// Zooms the main picture back out. Positions are interpolated linearly from the *_UVECAN_*
		// values to the base coordinates, not divided back from the current ones. The end result
		// is therefore the base layout no matter how far the picture was dragged while zoomed in.
		bool zavrseno = false;

		// Per-frame background center. It is written only to the transform and never stored back
		// into pozadinaCentarXOsa or pozadinaCentarYOsa.
		float pozadinaCentarXOsaTemp = 0;
		float pozadinaCentarYOsaTemp = 0;

		timeOfAnimationZoomIn += Time.deltaTime;
		if(timeOfAnimationZoomIn > 0.5f){
			timeOfAnimationZoomIn = 0.5f;
			zavrseno = true;
		}

		// Ramp from 2 down to 1, for example 0.1 s gives 2.0 - 0.2 = 1.8.
		vrednostZumiranja = 2.0f - (2.0f - 1.0f) * (timeOfAnimationZoomIn / 0.5f);

		if(vrednostZumiranja < 1.0f){
			vrednostZumiranja = 1.0f;
		}

		//Zoom out (umanjenje) predmeta u odnosu na zoom
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++){
			// Example: with a zoomed x of 300, a base x of 100 and t = 0.25, the fraction is 0.5
			// and the result is 300 + (100 - 300) * 0.5 = 200.
			aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
		}

		//Pomeranje porta do skrivene pozadine
		aktuelnaPozicijaXPortaDoSkrivenePozadine =  PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X +
			(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X) * (timeOfAnimationZoomIn / 0.5f);
		aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y +
			(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y) * (timeOfAnimationZoomIn / 0.5f);

		//Pomeranje zvezdica za port do skrivene pozadine
		for(int i=0;i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;i++){
			trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] +
				(ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] +
				(ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
		}

		//Pomeranje glavne pozadine u odnosu na zoom
		pozadinaCentarXOsaTemp = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan)*(timeOfAnimationZoomIn/0.5f);
		pozadinaCentarYOsaTemp = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan)*(timeOfAnimationZoomIn/0.5f);

		// On the last frame, items, points, port and background are set to their exact base values
		// so that no float rounding from the interpolation remains. The stars keep their
		// interpolated values, which at the capped time equal their base coordinates up to
		// rounding.
		if(zavrseno){ //ak je animacija zavrsena stavi sve na svoje mesto

			for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++){
				aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
				aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
				aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
				aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
			}

			aktuelnaPozicijaXPortaDoSkrivenePozadine =  PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
			aktuelnaPozicijaYPortaDoSkrivenePozadine =  PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
			pozadinaCentarXOsaTemp = pozadinaCentarXOsa;
			pozadinaCentarYOsaTemp = pozadinaCentarYOsa;
		}

		//Primeni animaciju zoom-a
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		// Unlike the zoom-in, this method also positions pozadina, bringing it back from wherever
		// it was dragged.
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsaTemp, pozadinaCentarYOsaTemp, 0.0f);
		// Same element order as the zoom-in, but the positions come from the interpolated arrays
		// above.
		for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++){
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

			//Pomeranje poena u glavnoj lokaciji
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

			//Pomeranje poena u skrivenoj lokaciji
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);

			//Zoom varajuceg kruga
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}

		//Zoom porta do skrivene pozadine
		portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
		portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

		//Zoom varajuceg kruga porta do skrivene pozadine
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

		//Zoom zvezdica za port do skrivene pozadine
		for(int i=0;i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;i++){
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0.0f);
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1.0f);
		}

		return zavrseno;
	}

	//Animate zoom in - skrivena pozadinska lokacija
	public bool AnimirajUvecavanjeElemenataSkrivenaLokacija(){
		
		// Hidden-location counterpart of the zoom-in. It uses its own factor
		// vrednostZumiranjaSkrivenaLokacija but the same shared timer, so only one of these
		// animations can run at a time without corrupting the other.
		bool zavrseno = false;
		
		timeOfAnimationZoomIn += Time.deltaTime;
		if(timeOfAnimationZoomIn > 0.5f){
			timeOfAnimationZoomIn = 0.5f;
			zavrseno = true;
		}
		
		vrednostZumiranjaSkrivenaLokacija = 1.0f + (2.0f - 1.0f) * (timeOfAnimationZoomIn / 0.5f);
		
		if(vrednostZumiranjaSkrivenaLokacija > 2.0f){
			vrednostZumiranjaSkrivenaLokacija = 2.0f;
		}
		
		//Pomeranje elemenata u odnosu na zoom
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++){
			aktuelnaPozicijaXPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_Y[i];

			aktuelnaPozicijaXPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_Y[i];
		}

		//Primeni animaciju zoom-a
		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);

		//Pomeranje i zoom varajuceg kruga i predmeta, i poena u sekundarnoj slici
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++){
			// Items and their krugZaVaranje are shifted right by
			// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, which places the hidden layout beside the
			// main one.
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0.0f);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0.0f);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
			// prikazPoena gets the scaled point coordinates without the camera offset, and the
			// main factor vrednostZumiranja rather than the hidden one.
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			// The hidden score display adds the camera offset and subtracts
			// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, matching its placement in the main-picture
			// methods.
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		}

		return zavrseno;
	}
	
	//Animate zoom out
	public bool AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija(){
		
		// Hidden-location counterpart of the zoom-out. It interpolates hidden items and the hidden
		// background center from their zoomed values back to the base values over the shared 0.5 s
		// timer.
		bool zavrseno = false;

		float pozadinaCentarXOsaTemp = 0;
		float pozadinaCentarYOsaTemp = 0;
		
		timeOfAnimationZoomIn += Time.deltaTime;
		if(timeOfAnimationZoomIn > 0.5f){
			timeOfAnimationZoomIn = 0.5f;
			zavrseno = true;
		}
		
		// For example, 0.4 s gives 2.0 - 0.8 = 1.2. The lower clamp keeps the factor at 1 or
		// above.
		vrednostZumiranjaSkrivenaLokacija = 2.0f - (2.0f - 1.0f) * (timeOfAnimationZoomIn / 0.5f);
		
		if(vrednostZumiranjaSkrivenaLokacija < 1.0f){
			vrednostZumiranjaSkrivenaLokacija = 1.0f;
		}
		
		//Zoom out (umanjenje) predmeta u odnosu na zoom
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++){
			aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);

			aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
		}
		
		//Pomeranje skrivene pozadine u odnosu na zoom
		pozadinaCentarXOsaTemp = skrivenaPozadinaCentarXOsaUvecan + (skrivenaPozadinaCentarXOsa - skrivenaPozadinaCentarXOsaUvecan)*(timeOfAnimationZoomIn/0.5f);
		pozadinaCentarYOsaTemp = skrivenaPozadinaCentarYOsaUvecan + (skrivenaPozadinaCentarYOsa - skrivenaPozadinaCentarYOsaUvecan)*(timeOfAnimationZoomIn/0.5f);
		
		// Snaps hidden items, points and background center to their exact base values on the
		// finishing frame.
		if(zavrseno){ //ak je animacija zavrsena stavi sve na svoje mesto
			for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++){
				aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
				aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
				aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
				aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
			}
			
			pozadinaCentarXOsaTemp = skrivenaPozadinaCentarXOsa;
			pozadinaCentarYOsaTemp = skrivenaPozadinaCentarYOsa;
		}
		
		//Primeni animaciju zoom-a
		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		// The background needs the same camera x offset as the items, otherwise it would sit over
		// the main picture while its items sit beside it.
		skrivenaPozadina.transform.localPosition = new Vector3(pozadinaCentarXOsaTemp + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, pozadinaCentarYOsaTemp, 0.0f);
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++){
			// Order differs from the zoom-in, but each object gets the same kind of offset and
			// scale as there.
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0.0f);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0.0f);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		}
		
		// True only on the frame the timer first passes 0.5 s.
		return zavrseno;
	}

	//Pomeranje elemenata zbog zumiranja
	public void PomeriElementeZbogZumiranja(){

		//Promene mish koordinata
		if(Input.GetMouseButtonDown(0)){
			// On the press frame, GetMouseButton is also true, so the block below copies this
			// position into old and reads the same position again. The delta on that frame is
			// therefore zero and a drag starts without a jump.
			mousePosX = Camera.main.ScreenToWorldPoint (Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint (Input.mousePosition).y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
		// On release, old and new are set equal so that the final frame adds no movement.
		if(Input.GetMouseButtonUp(0)){
			mousePosX = Camera.main.ScreenToWorldPoint (Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint (Input.mousePosition).y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
		// While the button is held, old takes the previous frame's position before the new one is
		// read, so the delta is the movement during one frame. When the button is not held, old
		// and new are equal and the delta is zero.
		if (Input.GetMouseButton (0)) {

			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			
			mousePosX = Camera.main.ScreenToWorldPoint (Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint (Input.mousePosition).y;
		} else {
			mousePosX = Camera.main.ScreenToWorldPoint (Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint (Input.mousePosition).y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
		// A pointer at or below world y -384 gives no movement: old is made equal to new, so both
		// deltas come out as zero.
		if (mousePosY > -384f) {
			
			deltaMousePosX = mousePosX - oldMousePosX;
			deltaMousePosY = mousePosY - oldMousePosY;
		} else {
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			
			deltaMousePosX = mousePosX - oldMousePosX;
			deltaMousePosY = mousePosY - oldMousePosY;
		}

		// 1.7777778 equals 16/9, so aspEkrana * VISINA_EKRANA / 2 is half the width of a 16:9
		// screen of that height. It is used as both the hint bound and the pan clamp.
		float aspEkrana = 1.7777778f;

		//Proveri da li je hint u toku
		if(hintUToku){
			// During a hint, the player's drag is discarded and the pan is driven automatically to
			// bring the hinted object into view.
			deltaMousePosX = 0;
			deltaMousePosY = 0;

			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = aspEkrana*VISINA_EKRANA / 2 - 150f;

			// A value of 100 selects the port instead of an item. Any other value is used as an
			// index into the item arrays. Objects above center get a vertical bound of 426, those
			// at or below center get 234.
			if(redniBrojPredmetaNaKojiPokazujeHint != 100){ //ako hint pokazuje na predmet
				if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0) {
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426f;
				} else {
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
				}
			} else { //ako hint pokazuje na port
				if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0) {
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426f;
				} else {
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
				}
			}

			float maxXNaNekojiObjektNaKojiPakazujeHint;
			float maxYNaNekojiObjektNaKojiPakazujeHint;

			if(redniBrojPredmetaNaKojiPokazujeHint != 100){ //ako hint pokazuje na predmet
				// Because the delta was just set to zero, this is the object's current absolute
				// distance from the center on each axis.
				maxXNaNekojiObjektNaKojiPakazujeHint = Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
				maxYNaNekojiObjektNaKojiPakazujeHint = Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
			} else { //ako hint pokazuje na port
				maxXNaNekojiObjektNaKojiPakazujeHint = Math.Abs(aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX);
				maxYNaNekojiObjektNaKojiPakazujeHint = Math.Abs(aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY);
			}

			// When the object is outside the x bound, the picture moves one step toward center. An
			// object at positive x moves by -1000 * deltaTime, so at 0.02 s that is -20 units.
			// Otherwise it moves by MAX_POMERAJ_JURENJA_HINTA * deltaTime.
			if(maxXNaNekojiObjektNaKojiPakazujeHint > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa){
				if(redniBrojPredmetaNaKojiPokazujeHint != 100){ //ako hint pokazuje na predmet
					if(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0) {
						deltaMousePosX = -1000f * Time.deltaTime;
					} else {
						deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				} else { //ako hint pokazuje na port
					if (aktuelnaPozicijaXPortaDoSkrivenePozadine > 0) {
						deltaMousePosX = -1000f * Time.deltaTime;
					} else {
						deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				}

			}

			// Same correction on the y axis, judged against the 426 or 234 bound chosen above.
			if(maxYNaNekojiObjektNaKojiPakazujeHint > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa){
				if(redniBrojPredmetaNaKojiPokazujeHint != 100){ //ako hint pokazuje na predmet
					if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0) {
						deltaMousePosY = -1000f * Time.deltaTime;
					} else {
						deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				} else { //ako hint pokazuje na port
					if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0) {
						deltaMousePosY = -1000f * Time.deltaTime;
					} else {
						deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				}
			}
		}

		//Ograniceni delta mish pomeraj-i
		//X os pozadine
		if (pozadinaCentarXOsa + deltaMousePosX > aspEkrana*VISINA_EKRANA/2) {
			deltaMousePosX = aspEkrana*VISINA_EKRANA / 2 - pozadinaCentarXOsa;
		}
		
		if (pozadinaCentarXOsa + deltaMousePosX < -aspEkrana*VISINA_EKRANA / 2) {
			deltaMousePosX = -aspEkrana*VISINA_EKRANA / 2 - pozadinaCentarXOsa;
		}
		
		//Y os pozadine
		if (pozadinaCentarYOsa + deltaMousePosY > 576f) {
			// Example: center 550 and delta 40 would give 590, which exceeds 576, so the delta
			// becomes 26 and the center stops at 576.
			deltaMousePosY = 576f - pozadinaCentarYOsa;
		}
		
		if (pozadinaCentarYOsa + deltaMousePosY < -576f) {
			deltaMousePosY = -576f - pozadinaCentarYOsa;
		}
		
		//Pomeranje pozadine zbog zoom-a
		pozadinaCentarXOsa = pozadinaCentarXOsa + deltaMousePosX;
		pozadinaCentarYOsa = pozadinaCentarYOsa + deltaMousePosY;

		aktuelnaPozicijaXPortaDoSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY;

		for(int i=0;i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;i++){
			trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i] + deltaMousePosX;
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i] + deltaMousePosY;
		}

		//Pomeranje predmeta u glavnoj slici
		for(int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++){
			aktuelnaPozicijaXPredmeta[i] = aktuelnaPozicijaXPredmeta[i] + deltaMousePosX;
			aktuelnaPozicijaYPredmeta[i] = aktuelnaPozicijaYPredmeta[i] + deltaMousePosY;

			aktuelnaPozicijaXPoen[i] = aktuelnaPozicijaXPoen[i] + deltaMousePosX;
			aktuelnaPozicijaYPoen[i] = aktuelnaPozicijaYPoen[i] + deltaMousePosY;
		}
		
		//Primeni pomeranje zbog zooma
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);

		// The background above is given z 1.0, while the items, krugZaVaranje and score displays
		// here get z 0.
		for(int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++){
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);

			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);

			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);

			// The hidden-location score displays are shifted with the main pan too, keeping their
			// camera x offset and y subtraction.
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
		}

		// The port and its krugZaVaranjePortaSkrivenePozadine get the same shifted position, so
		// the circle stays on the port.
		portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);

		for(int i=0;i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;i++){
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0.0f);
			// Star scale is reapplied each frame from the current vrednostZumiranja and the star's
			// own base scale, so it keeps matching the zoom while panning.
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1.0f);
		}
	}
}
