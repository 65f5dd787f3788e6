using UnityEngine;
using UnityEngine.UI;

public partial class Level20 : MonoBehaviour {
	//Animira zumiranje elemenata koji se pojavljuju u igri nivoa
	public bool AnimirajUvecavanjeElemenata() {
		bool IsAnimationOver = false; // Flag za prekid akcije nakon estog koriscenja
		
		// timeOfAnimationZoomIn is shared by all four zoom animations and is only ever increased
		// or clamped here, so it has to be zero before each animation starts. Two animations
		// cannot run at the same time.
		timeOfAnimationZoomIn += Time.deltaTime; // time between fixedupdates
		
		if (timeOfAnimationZoomIn > 0.5f) {
			timeOfAnimationZoomIn = 0.5f; //Maksimalno vreme animacije je 0.5s
			IsAnimationOver = true; // Flag za prekid akcije nakon estog koriscenja
		}
		
		
		// The zoom grows linearly from 1 to 2 over 0.5s. At t = 0.25s it is 1.5, and every base
		// coordinate is multiplied by it, which scales positions about the parent's origin.
		vrednostZumiranja = 1f + 1.0f*(timeOfAnimationZoomIn/0.5f); 
		
		// Zumira se uvek za 1.0f , od 1f do 2f
		if(vrednostZumiranja > 2f) {
			vrednostZumiranja = 2f;
		}

		
		for(int i=0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			// Racuna trenutnu poziciju predmeta, da li se promenila ili ne
			aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];
			aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
		}
		aktuelnaPozicijaXPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

		for(int i=0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i];
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i];
		}

		// Only the background's scale is set here. Its position is left as it is, unlike when
		// zooming out.
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

		for(int i=0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
			
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0f);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

			// The hidden-location copy of a score label is shifted by the hidden camera's X and by
			// the hidden background's end Y. It is scaled with the hidden-location zoom, not the
			// main one.
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i]  + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i]  - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}

		portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
		portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

		for(int i=0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0f);
			// Each star keeps its own size factor, multiplied by the current zoom.
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1f);
		}

		// Returns true only on the frame when the timer reaches 0.5s.
		return IsAnimationOver;
	}


	//Animira umanjenje do prvobitne vrednosti elemenata koji se pojavljuju u igri nivoa
	public bool AnimirajUmanjenjeDoNormaleElemenata() {
		bool IsAnimationOver = false; // Flag za prekid akcije nakon estog koriscenja

		float xOsaTrenutnaPozicija = 0f;
		float yOsaTrenutnaPozicija = 0f;
		
		timeOfAnimationZoomIn += Time.deltaTime; // time between fixedupdates
		
		if (timeOfAnimationZoomIn > 0.5f) {
			timeOfAnimationZoomIn = 0.5f; //Maksimalno vreme animacije je 0.5s
			IsAnimationOver = true; // Flag za prekid akcije nakon estog koriscenja
		}
		
		
		vrednostZumiranja = 2f - 1.0f*(timeOfAnimationZoomIn/0.5f); 
		
		// Zumira se uvek za 1.0f , od 2f do 1f
		if(vrednostZumiranja < 1f) {
			vrednostZumiranja = 1f;
		}

		
		// Zooming out does not scale the base coordinates. It interpolates from the *_UVECAN_*
		// values, so those must hold where each element stood when zooming out began, or
		// everything jumps on the first frame. At t = 0.25s each element is halfway between the
		// two positions.
		for(int i=0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			// Racuna trenutnu poziciju predmeta, prema poziciji u kojoj je u uvecanom zoom-u bio, da bi se plasirao veoma blizu ciljanoj poziciji
			aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn/0.5f);
			aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn/0.5f);
			aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn/0.5f);
			aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn/0.5f);
		}
		aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X) * (timeOfAnimationZoomIn/0.5f);
		aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y) * (timeOfAnimationZoomIn/0.5f);

		for(int i=0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn/0.5f);
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn/0.5f);
		}
		
		
		// The background centre moves from its zoomed-in centre to pozadinaCentarXOsa/YOsa, so it
		// ends wherever panning last left that centre.
		xOsaTrenutnaPozicija = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan)*(timeOfAnimationZoomIn/0.5f);
		yOsaTrenutnaPozicija = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan)*(timeOfAnimationZoomIn/0.5f);
		
		// On the last frame positions snap to the exact base values, because a + (b - a) * 1 in
		// float arithmetic can miss b slightly and the error would carry into later panning.
		if(IsAnimationOver) {
			for(int i=0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
				aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
				aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
				aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
				aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
			}
			aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
			aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
			
			xOsaTrenutnaPozicija = pozadinaCentarXOsa;
			yOsaTrenutnaPozicija = pozadinaCentarYOsa;
		}

		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
		pozadina.transform.localPosition = new Vector3(xOsaTrenutnaPozicija, yOsaTrenutnaPozicija, 0f);
		
		for(int i=0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
			
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0f);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i]  + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i]  - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
		}
		
		portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
		portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

		for(int i=0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0f);
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1f);
		}

		return IsAnimationOver;
	}


	//Animira zumiranje elemenata skrivene lokacije koja se pojavljuju u igri nivoa sa strane, radi efekta blizine
	public bool AnimirajUvecavanjeElemenataSkrivenaLokacija() {
		bool IsAnimationOver = false; // Flag za prekid akcije nakon estog koriscenja
		
		timeOfAnimationZoomIn += Time.deltaTime; // time between fixedupdates
		
		if (timeOfAnimationZoomIn > 0.5f) {
			timeOfAnimationZoomIn = 0.5f; //Maksimalno vreme animacije je 0.5s
			IsAnimationOver = true; // Flag za prekid akcije nakon estog koriscenja
		}
		
		
		vrednostZumiranjaSkrivenaLokacija = 1f + 1.0f*(timeOfAnimationZoomIn/0.5f); 
		
		// Zumira se uvek za 1.0f , od 1f do 2f
		if(vrednostZumiranjaSkrivenaLokacija > 2f) {
			vrednostZumiranjaSkrivenaLokacija = 2f;
		}

		
		// Only items from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to
		// UKUPAN_BROJ_PREDMETA belong to the hidden location. The stored positions exclude the
		// hidden camera's X offset, which is added only when placing the objects.
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Racuna trenutnu poziciju predmeta, da li se promenila ili ne
			aktuelnaPozicijaXPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_Y[i];
			aktuelnaPozicijaXPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_Y[i];
		}

		// As with the main picture, zooming in sets only the hidden background's scale.
		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0f);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0f);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0f);
			// The main-picture label of a hidden item follows the main zoom, vrednostZumiranja,
			// not the hidden one.
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i]  - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}

		return IsAnimationOver;
	}
	
	
	//Animira umanjenje do prvobitne vrednosti elemenata skrivene lokacije koja se pojavljuju u igri nivoa
	public bool AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija() {
		bool IsAnimationOver = false; // Flag za prekid akcije nakon estog koriscenja

		float xOsaTrenutnaPozicija = 0f;
		float yOsaTrenutnaPozicija = 0f;
		
		timeOfAnimationZoomIn += Time.deltaTime; // time between fixedupdates
		
		if (timeOfAnimationZoomIn > 0.5f) {
			timeOfAnimationZoomIn = 0.5f; //Maksimalno vreme animacije je 0.5s
			IsAnimationOver = true; // Flag za prekid akcije nakon estog koriscenja
		}
		
		
		vrednostZumiranjaSkrivenaLokacija = 2f - 1.0f*(timeOfAnimationZoomIn/0.5f); 
		
		// Zumira se uvek za 1.0f , od 2f do 1f
		if(vrednostZumiranjaSkrivenaLokacija < 1f) {
			vrednostZumiranjaSkrivenaLokacija = 1f;
		}

		
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Racuna trenutnu poziciju predmeta, prema poziciji u kojoj je u uvecanom zoom-u bio, da bi se plasirao veoma blizu ciljanoj poziciji
			aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn/0.5f);
			aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn/0.5f);
			aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn/0.5f);
			aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn/0.5f);
		}
		
		
		xOsaTrenutnaPozicija = skrivenaPozadinaCentarXOsaUvecan + (skrivenaPozadinaCentarXOsa - skrivenaPozadinaCentarXOsaUvecan)*(timeOfAnimationZoomIn/0.5f);
		yOsaTrenutnaPozicija = skrivenaPozadinaCentarYOsaUvecan + (skrivenaPozadinaCentarYOsa - skrivenaPozadinaCentarYOsaUvecan)*(timeOfAnimationZoomIn/0.5f);
		
		if(IsAnimationOver) {
			for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
				aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
				aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
				aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
				aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
			}
			
			xOsaTrenutnaPozicija = skrivenaPozadinaCentarXOsa;
			yOsaTrenutnaPozicija = skrivenaPozadinaCentarYOsa;
		}
		
		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		// The hidden background's centre is stored without the hidden camera's X offset, and the
		// offset is added here.
		skrivenaPozadina.transform.localPosition = new Vector3(xOsaTrenutnaPozicija + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, yOsaTrenutnaPozicija, 0f);
		
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i]  + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0f);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0f);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
			
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i]  - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0f);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}

		return IsAnimationOver;
	}

	//Pomera sve elemente nivoa kad se na njih prevuce mis, radi zooma-ovanja
	public void PomeriElementeZbogZumiranja() {
		// On press and on release the previous position is set to the current one, so that frame
		// gives a zero delta instead of a jump from a stale pointer position.
		if(Input.GetMouseButtonDown (0)) {
			Vector3 movePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = movePosition.x;
			mousePosY = movePosition.y;

			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
		if(Input.GetMouseButtonUp (0)) {
			Vector3 movePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = movePosition.x;
			mousePosY = movePosition.y;

			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
		// While the button is held, the previous frame's position becomes the old one before the
		// new one is read. The delta is the pointer's movement over one frame.
		if(Input.GetMouseButton (0)) {
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			
			Vector3 movePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = movePosition.x;
			mousePosY = movePosition.y;
		} else {
			Vector3 movePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = movePosition.x;
			mousePosY = movePosition.y;
			
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		// Pointer positions at or below world y -384 produce no movement. Old and new positions
		// are made equal, so the delta is zero.
		if(mousePosY > -384f) {
			deltaMousePosX = mousePosX - oldMousePosX;
			deltaMousePosY = mousePosY - oldMousePosY;
		} else {
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
				
			deltaMousePosX = mousePosX - oldMousePosX;
			deltaMousePosY = mousePosY - oldMousePosY;
		}

		// The 16:9 ratio is fixed. The half width is ratio * VISINA_EKRANA / 2, so a height of
		// 1080 gives 960.
		float sirinaIVisinaEkrana = 1.7777778f; // default 16 : 9
		
		
		// Provere za hint, da li je previse odsao od svog pocetnog polozaja
		if(hintUToku) {
			// While a hint is shown the player's drag is discarded. Movement only comes from the
			// push back below, which keeps the hinted object on screen.
			deltaMousePosX = 0f;
			deltaMousePosY = 0f;

			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = sirinaIVisinaEkrana * VISINA_EKRANA/2f - 150f; // 150 je precnik dole, na sirini veci, da bi dohvatio i desnu i levu stranu.
			// Index 100 is a sentinel meaning the hint points at the portal to the hidden
			// background rather than an item, so 100 must never be a real item index. Any other
			// value is used directly as an index into the item arrays and must be below
			// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI.
			if(redniBrojPredmetaNaKojiPokazujeHint != 100) {
				if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0) {
					// The vertical allowance depends on the side of centre: 426 above and 234
					// below. An element can therefore sit farther up than down before it is pushed
					// back.
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 576f - 150f; // Visina znaka za uzvik / 2 + visina predmeta / 2 - pravi razvik da hint ne pokazuje na elemente  + visna povecan - pola elemntiova
				} else {
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 384f - 150f; // Visina znaka za uzvik / 2 + visina predmeta / 2 - pravi razvik da hint ne pokazuje na elemente  + visna povecan - pola elemntiova
				}
			} else {
				if(aktuelnaPozicijaYPortaDoSkrivenePozadine > 0) {
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426f;
				} else {
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f; // visina aid strelice 152 + maksimalnja visina poena 82
				}
			}

			float apsolutnoRastojanjePredmetaOdCentraXOsa = 0f;
			float apsolutnoRastojanjePredmetaOdCentraYOsa = 0f;

			if(redniBrojPredmetaNaKojiPokazujeHint != 100) {
				// The limit is tested on the position after this frame's delta. The delta is zero
				// here unless a push back follows.
				apsolutnoRastojanjePredmetaOdCentraXOsa = Mathf.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
				apsolutnoRastojanjePredmetaOdCentraYOsa = Mathf.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
			} else {
				apsolutnoRastojanjePredmetaOdCentraXOsa = Mathf.Abs(aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX);
				apsolutnoRastojanjePredmetaOdCentraYOsa = Mathf.Abs(aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY);
			}
			// Porverava da li je otisao predaleko od levog i desnog kraja ekrana na X osu, ako jeste naprave mu bounce back. Imamo jos i deltaMousePosX i Y, da nema brzog jurenja kroz objekte kad se desi bounce back
			if(apsolutnoRastojanjePredmetaOdCentraXOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa) {
				if(redniBrojPredmetaNaKojiPokazujeHint != 100) {
					if(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0) {
						// The push back is scaled by Time.deltaTime so its speed does not depend
						// on frame rate. For example, at 60 fps -1000 * dt is about -16.7 units
						// per frame. The positive side always uses 1000 per second, while the
						// negative side uses MAX_POMERAJ_JURENJA_HINTA.
						deltaMousePosX = -1000f*Time.deltaTime;
					} else {
						deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA*Time.deltaTime;
					}
				} else {
					if(aktuelnaPozicijaXPortaDoSkrivenePozadine > 0) {
						deltaMousePosX = -1000f*Time.deltaTime;
					} else {
						deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA*Time.deltaTime;
					}
				}
			}
			// Porverava da li je otisao predaleko od gornjeg i donjeg kraja ekrana na Y osu, ako jeste naprave mu bounce back. Imamo jos i deltaMousePosX i Y, da nema brzog jurenja kroz objekte kad se desi bounce back
			if(apsolutnoRastojanjePredmetaOdCentraYOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa) {
				if(redniBrojPredmetaNaKojiPokazujeHint != 100) {
					if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0) {
						deltaMousePosY = -1000f*Time.deltaTime;
					} else {
						deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA*Time.deltaTime;
					}
				} else {
					if(aktuelnaPozicijaYPortaDoSkrivenePozadine > 0) {
						deltaMousePosY = -1000f*Time.deltaTime;
					} else {
						deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA*Time.deltaTime;
					}
				}
			}
		}

		// Porverava da li je otisla predaleko od levog i desnog kraja ekrana na X osu
		if(pozadinaCentarXOsa + deltaMousePosX > sirinaIVisinaEkrana * VISINA_EKRANA/2f) { // Menja sirinu sa 1600 visine na 16 : 9 racio
			deltaMousePosX = sirinaIVisinaEkrana * VISINA_EKRANA/2f - pozadinaCentarXOsa; // Menja sirinu sa 1600 visine na 16 : 9 racio
		}
		if(pozadinaCentarXOsa + deltaMousePosX < -sirinaIVisinaEkrana * VISINA_EKRANA/2f) { // Menja sirinu sa 1600 visine na 16 : 9 racio
			deltaMousePosX = -sirinaIVisinaEkrana * VISINA_EKRANA/2f - pozadinaCentarXOsa; // Menja sirinu sa 1600 visine na 16 : 9 racio
		}

		// Porverava da li je otisla predaleko od gornjeg i donjeg kraja ekrana na Y osu
		if(pozadinaCentarYOsa + deltaMousePosY > 576f) {
			deltaMousePosY = 576f - pozadinaCentarYOsa;
		}
		if(pozadinaCentarYOsa + deltaMousePosY < -576f) {
			deltaMousePosY = -576f - pozadinaCentarYOsa;
		}


		// The same delta is added to the background, the portal, its stars and every main-picture
		// item and label so they stay aligned. Items of the hidden location, from
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI on, are not moved by panning.
		pozadinaCentarXOsa += deltaMousePosX;
		pozadinaCentarYOsa += deltaMousePosY;

		aktuelnaPozicijaXPortaDoSkrivenePozadine += deltaMousePosX;
		aktuelnaPozicijaYPortaDoSkrivenePozadine += deltaMousePosY;

		for(int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			trenutnaPozicijaXZvezdiceSkrivenePozadine[i] += deltaMousePosX;
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i] += deltaMousePosY;
		}

		for(int i=0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
			aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;

			aktuelnaPozicijaXPoen[i] += deltaMousePosX;
			aktuelnaPozicijaYPoen[i] += deltaMousePosY;
		}

		// The background is placed at z 1 while the other elements use z 0.
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1f);

		portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);

		for(int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0f);
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1f);
		}

		for(int i=0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);

			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0f);
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
		}
	}
}
