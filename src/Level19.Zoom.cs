using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;



public partial class Level19 : MonoBehaviour
{
	//Repozicioniranje poena koji su uvecani od strane ovog uvecanja i smanjena od strane kara (da vidimo koji je smanjen od strane kara, ako je sve u redu):
	public bool AnimirajUvecavanjeElemenata()
	{
		//Dok se ne zavrsi animacija se vraca false:
		bool animacijaZavrsana = false;
		
		// Zooms the main picture in from 1.0 to 2.0 over 0.5 s, one step per call. It returns
		// false until the full 0.5 s has built up. timeOfAnimationZoomIn only grows here, so it
		// has to be zero when the animation starts or the zoom begins part way through.
		timeOfAnimationZoomIn += Time.deltaTime;
		if(timeOfAnimationZoomIn > 0.5f)
		{
			// Capping the time makes the last frame land exactly on the end state even when a
			// frame overshoots. Calls after that keep returning true and re-apply the same final
			// values.
			timeOfAnimationZoomIn = 0.5f;
			
			animacijaZavrsana = true;
		}
		
		// Progress is time / 0.5, so after 0.25 s the zoom is 1.0 + 1.0 * 0.5 = 1.5.
		vrednostZumiranja = 1.0f + 1.0f * (timeOfAnimationZoomIn / 0.5f);
		
		// With the time capped at 0.5 the formula already stops at 2.0; this check keeps the
		// ceiling explicit.
		if(vrednostZumiranja > 2.0f)
		{
			vrednostZumiranja = 2.0f;
		}
		
		//U nekom momentu dostizi 2.0f:
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			//Repozicioniranje svih elemenata koji se nalaze u glavnoj slici (onoj koja predstavlja glavnu poziciju):
			aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
			// Coordinates are scaled about the local origin, not about the background centre: an
			// item at (100, -40) ends at (200, -80) at zoom 2.0. They are rebuilt from the base
			// coordinates, so an offset a drag had added is not carried over.
			aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];
			aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen [i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
		}
		
		//Port do skrivene pozadine:
		aktuelnaPozicijaXPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
		
		//Zvezdice za port do skrivene pozadine:
		for(int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i];
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i];
		}
		
		//Unutrasnjost prozora:
		//Repozicioniranje pozadine:
		pozadina.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
		
		//Repozicioniranje svih predmeta u glavnoj slici:
		for(int i=0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
			predmeti[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
			
			// The item, its krugZaVaranje and its point display get the same position and scale so
			// they stay on top of each other.
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
			krugZaVaranje[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
			
			//Repozicioniranje poena od predmeta iz glavne slike (obracati svu paznju da se u svim scenama koji se objekti uvecavaju/smanjuju):
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0f);
			prikazPoena[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
			
			//Provera podataka za skrivanje poena od predmeta iz glavne slike (ZA SVAKU SCENU RADITI POSEBNO U OVOM NASEM PRIMERU ALI SA ISTIM NAZIVIMA OBJEKATA NA SL 93 I 94; Nije pozeljno jel to necemo znati):
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
			// The hidden-location copy of each point sits at the point position shifted right by
			// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and down by
			// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. It takes the hidden-area zoom, not the main
			// one.
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}
		
		portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
		portDoSkrivenePozadine.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
		
		//Port do skrivene pozadine - krug za varanje:
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
		
		//Repozicioniranje zvezdica za port do skrivene pozadine:
		for(int i=0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0f);
			// Each star keeps its own size ratio: a star with scale 0.5 is drawn at 1.0 when the
			// zoom is 2.0.
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1);
		}
		
		
		//Na kraju se vraca rezultat da li je animacija zavrsena ili nije:
		return animacijaZavrsana;
	}
	
	//-----------Animacija smanjenja nazad na normalno-------------
	public bool AnimirajUmanjenjeDoNormaleElemenata()
	{
		//Dok se ne zavrsi animacija se vraca false:
		bool animacijaZavrsana = false;
		
		// Zooms the main picture back from 2.0 to 1.0 over 0.5 s. It shares timeOfAnimationZoomIn
		// with the zoom-in, so the field must be reset between the two. Positions are interpolated
		// from the UVECAN coordinates to the base ones rather than divided by the zoom.
		float pozicijaXPozadine = 0f;
		float pozicijaYPozadine = 0f;
		
		timeOfAnimationZoomIn += Time.deltaTime;
		if(timeOfAnimationZoomIn > 0.5f)
		{
			timeOfAnimationZoomIn = 0.5f;
			
			animacijaZavrsana = true;
		}
		
		// After 0.25 s the zoom is 2.0 - 1.0 * 0.5 = 1.5.
		vrednostZumiranja = 2.0f - 1.0f * (timeOfAnimationZoomIn / 0.5f);
		
		if(vrednostZumiranja < 1.0f)
		{
			vrednostZumiranja = 1.0f;
		}
		
		//U nekom momentu dostizi 1.0f:
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			//Repozicioniranje svih elemenata koji se nalaze u glavnoj slici (onoj koja predstavlja glavnu poziciju):
			aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			// Linear interpolation from enlarged to base coordinate: an enlarged X of 200 and a
			// base X of 100 give 150 at progress 0.5.
			aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPoen [i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
		}
		
		//Port do skrivene pozadine:
		aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X) * (timeOfAnimationZoomIn / 0.5f);
		aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y) * (timeOfAnimationZoomIn / 0.5f);
		
		//Zvezdice za port do skrivene pozadine:
		for(int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
		}
		
		//Pozadina:
		pozicijaXPozadine = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
		// The background moves from its enlarged centre back to pozadinaCentarXOsa /
		// pozadinaCentarYOsa, the same fields the drag code updates.
		pozicijaYPozadine = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
		//----------------
		
		//Unutrasnjost prozora:
		if(animacijaZavrsana)
		{
			// On the final frame the exact base values are written, so rounding in the
			// interpolation leaves nothing behind. This has to run after the interpolation and
			// before the transforms are set.
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
			{
				//Repozicioniranje svih elemenata koji se nalaze u glavnoj slici (onoj koja predstavlja glavnu poziciju):
				aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
				aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
				aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
				aktuelnaPozicijaYPoen [i] = POEN_KOORDINATA_Y[i];
			}
			
			//Port do skrivene pozadine:
			aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
			aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
			
			//Pozadina:
			pozicijaXPozadine = pozadinaCentarXOsa;
			pozicijaYPozadine = pozadinaCentarYOsa;
		}
		
		//Unutrasnjost prozora:
		//Repozicioniranje pozadine:
		pozadina.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
		// Unlike the zoom-in, this also sets the background position, taken from the values above.
		pozadina.transform.localPosition = new Vector3(pozicijaXPozadine, pozicijaYPozadine, 0f);
		
		//Repozicioniranje svih predmeta u glavnoj slici:
		for(int i=0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
			predmeti[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
			
			//Repozicioniranje poena od predmeta iz glavne slike (obracati svu paznju da se u svim scenama koji se objekti uvecavaju/smanjuju):
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0f);
			prikazPoena[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
			
			//Provera podataka za skrivanje poena od predmeta iz glavne slike (ZA SVAKU SCENU RADITI POSEBNO U OVOM NASEM PRIMERU ALI SA ISTIM NAZIVIMA OBJEKATA NA SL 93 I 94; Nije pozeljno jel to necemo znati):
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);

			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
			krugZaVaranje[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
		}
		
		portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
		portDoSkrivenePozadine.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
		
		//Port do skrivene pozadine - krug za varanje:
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
		
		//Repozicioniranje zvezdica za port do skrivene pozadine:
		for(int i=0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0f);
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1);
		}
		
		//Na kraju se vraca rezultat da li je animacija zavrsena ili nije:
		return animacijaZavrsana;
	}
	
	//Repozicioniranje poena koji su uvecani od strane ovog uvecanja i smanjena od strane kara (da vidimo koji je smanjen od strane kara, ako je sve u redu):
	public bool AnimirajUvecavanjeElemenataSkrivenaLokacija()
	{
		//Dok se ne zavrsi animacija se vraca false:
		bool animacijaZavrsana = false;
		
		// Zoom-in for the hidden area only. It drives vrednostZumiranjaSkrivenaLokacija and
		// touches only the indices from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to
		// UKUPAN_BROJ_PREDMETA, the items placed in that area.
		timeOfAnimationZoomIn += Time.deltaTime;
		if(timeOfAnimationZoomIn > 0.5f)
		{
			timeOfAnimationZoomIn = 0.5f;
			
			animacijaZavrsana = true;
		}
		
		vrednostZumiranjaSkrivenaLokacija = 1.0f + 1.0f * (timeOfAnimationZoomIn / 0.5f);
		
		if(vrednostZumiranjaSkrivenaLokacija > 2.0f)
		{
			vrednostZumiranjaSkrivenaLokacija = 2.0f;
		}
		
		//U nekom momentu dostizi 2.0f:
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			//Repozicioniranje svih elemenata koji se nalaze u glavnoj slici (onoj koja predstavlja glavnu poziciju):
			aktuelnaPozicijaXPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_Y[i];
			aktuelnaPozicijaXPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen [i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_Y[i];
		}
		
		//Unutrasnjost prozora:
		//Repozicioniranje pozadine:
		skrivenaPozadina.transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Hidden-area coordinates are kept without the camera offset;
			// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU is added only when the transform is written.
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0f);
			predmeti[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
			
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0f);
			krugZaVaranje[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
			
			//Repozicioniranje poena od predmeta iz glavne slike (obracati svu paznju da se u svim scenama koji se objekti uvecavaju/smanjuju):
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0f);
			prikazPoena[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
			
			//Provera podataka za skrivanje poena od predmeta iz skrivene slike (ZA SVAKU SCENU RADITI POSEBNO U OVOM NASEM PRIMERU ALI SA ISTIM NAZIVIMA OBJEKATA NA SL 93 I 94; Nije pozeljno jel to necemo znati):
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}
		
		//Na kraju se vraca rezultat da li je animacija zavrsena ili nije:
		return animacijaZavrsana;
	}
	
	//-----------Animacija smanjenja nazad na normalno-------------
	public bool AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija()
	{
		//Dok se ne zavrsi animacija se vraca false:
		bool animacijaZavrsana = false;
		
		float pozicijaXSkrivenePozadine = 0f;
		float pozicijaYSkrivenePozadine = 0f;
		
		// Hidden-area counterpart of the zoom-out. It uses the same shared timer and the same snap
		// to the base values on the last frame.
		timeOfAnimationZoomIn += Time.deltaTime;
		if(timeOfAnimationZoomIn > 0.5f)
		{
			timeOfAnimationZoomIn = 0.5f;
			
			animacijaZavrsana = true;
		}
		
		vrednostZumiranjaSkrivenaLokacija = 2.0f - 1.0f * (timeOfAnimationZoomIn / 0.5f);
		
		if(vrednostZumiranjaSkrivenaLokacija < 1.0f)
		{
			vrednostZumiranjaSkrivenaLokacija = 1.0f;
		}
		
		//U nekom momentu dostizi 1.0f:
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			//Repozicioniranje svih elemenata koji se nalaze u glavnoj slici (onoj koja predstavlja glavnu poziciju):
			aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPoen [i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
		}
		
		//Pozadina - skrivena lokacija:
		pozicijaXSkrivenePozadine = skrivenaPozadinaCentarXOsaUvecan + (skrivenaPozadinaCentarXOsa - skrivenaPozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
		pozicijaYSkrivenePozadine = skrivenaPozadinaCentarYOsaUvecan + (skrivenaPozadinaCentarYOsa - skrivenaPozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
		//----------------
		
		//Unutrasnjost prozora:
		if(animacijaZavrsana)
		{
			for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
			{
				//Repozicioniranje svih elemenata koji se nalaze u glavnoj slici (onoj koja predstavlja glavnu poziciju):
				aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
				aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
				aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
				aktuelnaPozicijaYPoen [i] = POEN_KOORDINATA_Y[i];
			}
			
			pozicijaXSkrivenePozadine = skrivenaPozadinaCentarXOsa;
			pozicijaYSkrivenePozadine = skrivenaPozadinaCentarYOsa;
		}
		
		//Unutrasnjost prozora:
		//Repozicioniranje pozadine:
		skrivenaPozadina.transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		// The hidden background gets the same X offset as its items so the two stay lined up.
		skrivenaPozadina.transform.localPosition = new Vector3(pozicijaXSkrivenePozadine + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, pozicijaYSkrivenePozadine, 0f);
		
		//Repozicioniranje svih predmeta u toj skrivenoj pozadini
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0f);
			predmeti[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
			
			//Repozicioniranje poena od predmeta iz glavne slike (obracati svu paznju da se u svim scenama koji se objekti uvecavaju/smanjuju):
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0f);
			prikazPoena[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
			
			//Provera podataka za skrivanje poena od predmeta iz skrivene slike (ZA SVAKU SCENU RADITI POSEBNO U OVOM NASEM PRIMERU ALI SA ISTIM NAZIVIMA OBJEKATA NA SL 93 I 94; Nije pozeljno jel to necemo znati):
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);

			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0f);
			krugZaVaranje[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}
		
		//Na kraju se vraca rezultat da li je animacija zavrsena ili nije:
		return animacijaZavrsana;
	}
	//--------------------------------------------
	
	public void PomeriElementeZbogZumiranja()
	{
		//Input from PC + Input from Mobile.
		if ( Input.GetMouseButtonDown(0) && true || Input.GetMouseButtonDown(0) && !true )
		{
			// Pressing sets old and new to the same point, so the first frame of a drag moves
			// nothing instead of jumping by the distance from the last known pointer. The
			// condition is true exactly when button 0 went down this frame.
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
		
		// Release does the same, so no leftover movement is applied after letting go.
		if ( Input.GetMouseButtonUp(0) && true || Input.GetMouseButtonUp(0) && !true)
		{
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
		if( Input.GetMouseButton(0) )
		{
			// While held, last frame's position becomes old, and the delta is this frame's
			// movement in world units.
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
		}
		else
		{
			// Without a held button old equals new, so the delta is zero and only a hint can move
			// the view.
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		// A pointer at or below y = -384 in world units drags nothing: old is set equal to new,
		// which makes both deltas zero.
		if(mousePosY > -384.0f)
		{
			deltaMousePosX = (mousePosX - oldMousePosX);
			deltaMousePosY = (mousePosY - oldMousePosY);
		}
		else
		{
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			
			deltaMousePosX = (mousePosX - oldMousePosX);
			deltaMousePosY = (mousePosY - oldMousePosY);
		}
		
		// Half the width of a 16:9 background that is VISINA_EKRANA tall; were VISINA_EKRANA 1080,
		// this bound would be 960.
		float numberForBackgroundProportion = 16.0f / 9.0f;
		
		if(hintUToku)
		{
			// During a hint the player's drag is ignored and only the automatic slide below moves
			// the view.
			deltaMousePosX = 0.0f;
			deltaMousePosY = 0.0f;
			
			// The horizontal limit keeps the target 150 units inside half the background width.
			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = numberForBackgroundProportion * VISINA_EKRANA / 2.0f - 150.0f;
			
			// 100 means the hint points at the portal. Any other value is used as an item index,
			// so it must be below the array length.
			if(redniBrojPredmetaNaKojiPokazujeHint != 100)
			{
				if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
				{
					// A target above the centre line may be 426 from it; a target below it only
					// 234.
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426.0f;
				}
				else
				{
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
				}
			}
			else
			{
				if(aktuelnaPozicijaYPortaDoSkrivenePozadine > 0.0f)
				{
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426.0f;
				}
				else
				{
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
				}
			}
			
			float apsolutnaVrednostZbiraKoordinataObjektaNaKojiPokazujeHintXOsa;
			float apsolutnaVrednostZbiraKoordinataObjektaNaKojiPokazujeHintYOsa;
			
			if(redniBrojPredmetaNaKojiPokazujeHint != 100)
			{
				// The delta is zero here, so this is just the target's distance from the local
				// origin on each axis.
				apsolutnaVrednostZbiraKoordinataObjektaNaKojiPokazujeHintXOsa = Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
				apsolutnaVrednostZbiraKoordinataObjektaNaKojiPokazujeHintYOsa = Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
			}
			else
			{
				apsolutnaVrednostZbiraKoordinataObjektaNaKojiPokazujeHintXOsa = Math.Abs(aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX);
				apsolutnaVrednostZbiraKoordinataObjektaNaKojiPokazujeHintYOsa = Math.Abs(aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY);
			}
			
			//DODATO ZA JURENJE BEZ DODIRA NA OVOJ STRANI!
			if(apsolutnaVrednostZbiraKoordinataObjektaNaKojiPokazujeHintXOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
			{
				if(redniBrojPredmetaNaKojiPokazujeHint != 100)
				{
					
					if(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
					{
						// A target right of centre slides the view left at 1000 units per second;
						// one left of centre slides it right at MAX_POMERAJ_JURENJA_HINTA. At 60
						// frames per second, 1000 gives about 16.7 units a frame. The slide
						// repeats each frame until the target is inside the limit.
						deltaMousePosX = -1000.0f * Time.deltaTime;
					}
					else
					{
						deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				}
				else
				{
					if(aktuelnaPozicijaXPortaDoSkrivenePozadine > 0.0f)
					{
						deltaMousePosX = -1000.0f * Time.deltaTime;
					}
					else
					{
						deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				}
			}
			//--------------------------------
			
			//DODATO ZA JURENJE BEZ DODIRA NA OVOJ STRANI!
			if(apsolutnaVrednostZbiraKoordinataObjektaNaKojiPokazujeHintYOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
			{
				if(redniBrojPredmetaNaKojiPokazujeHint != 100)
				{
					
					if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
					{
						// The same on Y: a target above centre slides the view down, one below
						// slides it up.
						deltaMousePosY = (-1000.0f * Time.deltaTime);
					}
					else
					{
						deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				}
				else
				{
					if(aktuelnaPozicijaYPortaDoSkrivenePozadine > 0.0f)
					{
						deltaMousePosY = (-1000.0f * Time.deltaTime);
					}
					else
					{
						deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				}
			}
		}
		
		
		
		// The background centre stays within half its width on X and within ±576 on Y. The delta
		// is cut so the centre lands exactly on the edge: a centre at 600, a delta of 100 and a
		// bound of 682 give a delta of 82. These checks run after the hint slide, so the slide
		// also stops at the edges.
		if (pozadinaCentarXOsa + deltaMousePosX > numberForBackgroundProportion * VISINA_EKRANA / 2.0f) 
		{
			deltaMousePosX = numberForBackgroundProportion * VISINA_EKRANA / 2.0f - pozadinaCentarXOsa;
		}
		
		if (pozadinaCentarXOsa + deltaMousePosX < -numberForBackgroundProportion * VISINA_EKRANA / 2.0f) 
		{
			deltaMousePosX = -numberForBackgroundProportion * VISINA_EKRANA / 2.0f - pozadinaCentarXOsa;
		}
		
		if (pozadinaCentarYOsa + deltaMousePosY > 576f)
		{
			deltaMousePosY = 576f - pozadinaCentarYOsa;
		}
		
		if (pozadinaCentarYOsa + deltaMousePosY < -576f)
		{
			deltaMousePosY = -576f - pozadinaCentarYOsa;
		}
		
		//Na kraju se inkrementira pozicija i same pozadine i predmeta/dodira:
		pozadinaCentarXOsa = pozadinaCentarXOsa + deltaMousePosX;
		// Every main-picture element gets the same clamped delta so the layout stays aligned. An
		// element added to this picture must be moved the same way. Hidden-area items are not
		// shifted by the drag.
		pozadinaCentarYOsa = pozadinaCentarYOsa + deltaMousePosY;
		
		//Port do skrivene pozadine:
		aktuelnaPozicijaXPortaDoSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY;
		
		//Zvezdice za port do skrivene pozadine:
		for(int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i] + deltaMousePosX;
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i] + deltaMousePosY;
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			aktuelnaPozicijaXPredmeta[i] = aktuelnaPozicijaXPredmeta[i] + deltaMousePosX;
			aktuelnaPozicijaYPredmeta[i] = aktuelnaPozicijaYPredmeta[i] + deltaMousePosY;
			aktuelnaPozicijaXPoen[i] = aktuelnaPozicijaXPoen[i] + deltaMousePosX;
			aktuelnaPozicijaYPoen[i] = aktuelnaPozicijaYPoen[i] + deltaMousePosY;
		}
		
		//Unutrasnjost prozora:
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1f);
		
		//-----------Pomeranje slike od musa----------------
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
			
			//Repozicioniranje poena od predmeta iz glavne slike (obracati svu paznju da se u svim scenama koji se objekti uvecavaju/smanjuju):
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0f);
			
			//Provera podataka za skrivanje poena od predmeta iz glavne slike (ZA SVAKU SCENU RADITI POSEBNO U OVOM NASEM PRIMERU ALI SA ISTIM NAZIVIMA OBJEKATA NA SL 93 I 94; Nije pozeljno jel to necemo znati):
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
		}
		
		portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
		
		//Port do skrivene pozadine - krug za varanje:
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
		
		//Repozicioniranje zvezdica za port do skrivene pozadine:
		for(int i=0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0f);
			// Star scale is rewritten every frame from the current zoom and each star's own ratio.
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1);
		}
		//---------------------------------------
	}
}
