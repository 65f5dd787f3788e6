/*
 * Runs the per-frame effects for found items: a points label flies from the item toward a fixed
 * point and drops small fading stars along the way. When the label arrives, its value joins the
 * player's score and the score text pulses in size. Each effect is started by a Postavi... method
 * that sets flags, timers and starting transforms, and is moved on by an Animiraj... method that
 * advances by Time.deltaTime, so it progresses only when called once per frame. Every shown object
 * has a twin in a "SkrivenaLokacija" array that gets the same motion, shifted by
 * POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. The file also
 * holds the countdown display, a forced reset of all these animations, and the timed butterfly
 * animation.
 */
using UnityEngine;

public partial class Level20 : MonoBehaviour {

	//====================Start animacija poena=========================
	public void PostaviParametreZaPocetakAnimacijePoena(int i){
		// Both global flags are raised so that AnimirajPoene and AnimirajZvezdicePoena do work on
		// the next frames. Each of those methods clears its own flag again once nothing of its
		// kind is still running.
		animiranjePoena = true;
		animiranjeZvezdicaPoen = true;
		animacijaUTokuPoeni[i] = true;
		// Resetting the timer means that calling this for an item already in flight restarts that
		// item's flight from the beginning.
		timeOfAnimationPoeni[i] = 0f;
		
		prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1);
		prikazPoena[i].SetActive(true);
		prikazPoenaSkrivenaLokacija[i].SetActive(true);
		
		// Item i owns the star slots starting at MAX_BROJ_ZVEZDICA_PO_POENU*i. This fills the
		// first of them (offset 0) at once, and AnimirajPoene fills offsets 1 to 49 later as time
		// passes.
		animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = true;
		timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = 0f;
		// The wait before the next star is MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN
		// plus a random extra between 0 and DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN, so stars
		// drop at an uneven but bounded rhythm.
		timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0f,DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
		timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
		// AnimirajPoene increments this counter before using it, so the next star it spawns takes
		// offset 1.
		indexRednogBrojaZvezdice[i] = 0;
		// Star scale is random between 0.3 and 0.6, and it is later multiplied by the zoom factor.
		scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = 0.3f + Random.Range(0f,0.3f);
		// A star appears within 20 units left or right of the label and up to 20 units below it,
		// never above.
		aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = aktuelnaPozicijaXPoen[i] + Random.Range(-20f,20f);
		aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = aktuelnaPozicijaYPoen[i] + Random.Range(-20f,0f);
		ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*i] = 1f;
		prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i].SetActive(true);
		prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i],1);
		prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i].SetActive(true);
		prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1);
		// Only items below UKUPAN_BROJ_PREDMETA get the zoomed star scale here. For any other i,
		// the star keeps whatever scale its object already had.
		if(i < UKUPAN_BROJ_PREDMETA){
			prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i],vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i],1);
			prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i],vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i],1);
		}	
	}
	//========================Dodeli nedodeljene poene===========================
	public void DodeliNedodeljenePoene(){

		// Credits in one pass the value of every item whose point flight or item animation
		// (animacija1UToku, animacija2UToku) is still running, that is, points AnimirajPoene has
		// not yet added on arrival. The flags are left set, so calling this again before they are
		// cleared (for example by the reset method below) adds the same points a second time.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if(animacijaUTokuPoeni[i] || animacija1UToku[i] || animacija2UToku[i]){
				currentPlayerBrojPoena += brojPoenaPredmeta[i];
			}
		}
	}
	//============================VISUAL STUFF=============================
	public void AnimirajPoene(){
		
		// First of two loops with the same steps. This one covers indices below
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; the second covers the rest up to
		// UKUPAN_BROJ_PREDMETA.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			// A flying label is drawn at sorting order 100 so it sits above the other labels,
			// which use their own index as their order.
			if(animacijaUTokuPoeni[i]){
				prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
				prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 100;
			}
			else{
				prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
				prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = i;
			}
			
			if(animacijaUTokuPoeni[i]){
				timeOfAnimationPoeni[i] += Time.deltaTime;
				timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;
				
				// On arrival, the label hides, its value joins the score, and the text is
				// refreshed and localized. The score pulse starts only if no pulse is running, so
				// a running pulse is not restarted. The continue then skips movement and star
				// spawning for this item this frame.
				if(timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
				{
					timeOfAnimationPoeni[i] = 0f;
					animacijaUTokuPoeni[i] = false;
					prikazPoena[i].SetActive(false);
					prikazPoenaSkrivenaLokacija[i].SetActive(false);
					
					// Apart from DodeliNedodeljenePoene, this is where an item's value reaches
					// currentPlayerBrojPoena.
					currentPlayerBrojPoena += brojPoenaPredmeta[i];
					textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
					LokalizujPrikazTextScore(currentPlayerBrojPoena);
					
					if(!animiranjeScore){
						PostaviParametreZaPocetakAnimacijeScore();
					}
					
					continue;
				}
				
				float poenPocetnaPozicijaX = -647.0f;
				float poenTrenutnaPozicijaX = aktuelnaPozicijaXPoen[i];
				float poenKrajnjaPozicijaX = 534.0f;
				float poenTrenutnaPozicijaY = aktuelnaPozicijaYPoen[i];
				
				// The label moves linearly from its stored start toward the fixed target, by the
				// fraction elapsed / vremeAnimiranjaPoena[i], which runs from 0 to 1.
				// aktuelnaPozicijaXPoen is not updated, so the start stays fixed. Example: with
				// start X 100 and fraction 0.5, X = 100 + (-647 - 100) * 0.5 = -273.5.
				float trenutnaPozicijaX = poenTrenutnaPozicijaX + (poenPocetnaPozicijaX - poenTrenutnaPozicijaX) * (timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i]);
				// Y runs the same way from aktuelnaPozicijaYPoen toward 534.0. With start Y -200
				// and fraction 0.5, Y = -200 + 734 * 0.5 = 167.
				float trenutnaPozicijaY = poenTrenutnaPozicijaY + (poenKrajnjaPozicijaX - poenTrenutnaPozicijaY) * (timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i]);
				
				prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1f);
				prikazPoena[i].transform.localPosition = new Vector3(trenutnaPozicijaX,trenutnaPozicijaY,1);
				
				prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1f);
				prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(trenutnaPozicijaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU ,trenutnaPozicijaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1);
				
				// Star spawning happens when the time since the last star reaches the drawn wait.
				// The timer then resets, a new wait is drawn and the offset advances.
				if(timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i]){
					
					timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
					timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0f,DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
					indexRednogBrojaZvezdice[i] ++;
					// Offsets stop at 49, so an item drops at most 50 stars: offset 0 from the
					// start method plus 1 to 49 here. Later waits still elapse but spawn nothing.
					if(indexRednogBrojaZvezdice[i] > 49)
						continue;
					
					scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = 0.3f + Random.Range(0f,0.3f);
					animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = true;
					// New stars are placed around the label's position in this frame, so they
					// trail along its path.
					aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = trenutnaPozicijaX + Random.Range(-20f,20f);
					aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = trenutnaPozicijaY + Random.Range(-20f,0f);
					ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = 1f;
					prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].SetActive(true);
					prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]],1);
					prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]],vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]],1);
					prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].SetActive(true);
					prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1);
					prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]],vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]],1);
				}
			}
		}
		// Second range, from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to
		// UKUPAN_BROJ_PREDMETA. It has the same timing, arrival, movement and spawning steps as
		// the first loop.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			if(animacijaUTokuPoeni[i]){
				prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
				prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 100;
			}
			else{
				prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
				prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = i;
			}
			
			if(animacijaUTokuPoeni[i]){
				timeOfAnimationPoeni[i] += Time.deltaTime;
				timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;
				
				if(timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
				{
					timeOfAnimationPoeni[i] = 0f;
					animacijaUTokuPoeni[i] = false;
					prikazPoena[i].SetActive(false);
					prikazPoenaSkrivenaLokacija[i].SetActive(false);
					
					currentPlayerBrojPoena += brojPoenaPredmeta[i];
					textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
					LokalizujPrikazTextScore(currentPlayerBrojPoena);
					
					if(!animiranjeScore){
						PostaviParametreZaPocetakAnimacijeScore();
					}
					
					continue;
				}
				
				float poenPocetnaPozicijaX = -647.0f;
				float poenTrenutnaPozicijaX = aktuelnaPozicijaXPoen[i];
				float poenKrajnjaPozicijaX = 534.0f;
				float poenTrenutnaPozicijaY = aktuelnaPozicijaYPoen[i];
				
				float trenutnaPozicijaX = poenTrenutnaPozicijaX + (poenPocetnaPozicijaX - poenTrenutnaPozicijaX) * (timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i]);
				float trenutnaPozicijaY = poenTrenutnaPozicijaY + (poenKrajnjaPozicijaX - poenTrenutnaPozicijaY) * (timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i]);
				
				prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1f);
				prikazPoena[i].transform.localPosition = new Vector3(trenutnaPozicijaX,trenutnaPozicijaY,1);
				
				prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1f);
				prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(trenutnaPozicijaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU ,trenutnaPozicijaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1);
				
				if(timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i]){
					
					timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
					timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0f,DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
					indexRednogBrojaZvezdice[i] ++;
					if(indexRednogBrojaZvezdice[i] > 49)
						continue;
					
					scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = 0.3f + Random.Range(0f,0.3f);
					animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = true;
					aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = trenutnaPozicijaX + Random.Range(-20f,20f);
					aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = trenutnaPozicijaY + Random.Range(-20f,0f);
					ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = 1f;
					prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].SetActive(true);
					prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]],1);
					// In this range, a new star's visible copy is scaled by its random factor
					// alone, without vrednostZumiranja. AnimirajZvezdicePoena applies
					// vrednostZumiranja from its next update onward.
					prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(1f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]],1f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]],1);
					prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].SetActive(true);
					prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1);
					prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]],vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]],1);
				}
			}
		}
		
		// Recomputed after both loops, this is true while any item's point flight is still
		// running.
		animiranjePoena = false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if(animacijaUTokuPoeni[i]){
				animiranjePoena = true;
			}
		}
	}
	//===========================================================
	public void AnimirajZvezdicePoena(){
		
		// Fades every star slot from 0 to 2999. The work is split at 2250 into two loops with the
		// same body.
		for (int i = 0; i < 2250; i++) {
			if(animacijaUTokuZvezdicaPoen[i]){
				timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
				
				// Each star lives two seconds. On expiry, both copies are hidden and alpha is
				// reset to 1, so the slot starts fully opaque when it is reused.
				if(timeOfAnimationZvezdicaPoen[i] > 2f)
				{
					timeOfAnimationZvezdicaPoen[i] = 0f;
					animacijaUTokuZvezdicaPoen[i] = false;
					prikazZvezdicaPoen[i].SetActive(false);
					prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
					
					ZVEZDICA_POEN_ALPHA[i] = 1f;
					
					continue;
				}
				
				// Alpha falls linearly from 1 to 0 over two seconds, and the star sinks 10 units
				// per second from its spawn Y. Example: at 0.5 s, alpha is 0.75 and the star is 5
				// units lower.
				float alphaPromenaPoZvezdici = (1f - (timeOfAnimationZvezdicaPoen[i]/2f));
				ZVEZDICA_POEN_ALPHA[i] = alphaPromenaPoZvezdici;
				if(ZVEZDICA_POEN_ALPHA[i] < 0f){ ZVEZDICA_POEN_ALPHA[i] = 0f; }
				
				float zvezdicaPoenCurrentPozicijaX = aktuelnaPozicijaXZvezdicaPoen[i];
				float zvezdicaPoenCurrentPozicijaY = aktuelnaPozicijaYZvezdicaPoen[i] + (-10f * (timeOfAnimationZvezdicaPoen[i]));
				
				prikazZvezdicaPoen[i].transform.localPosition = new Vector3(zvezdicaPoenCurrentPozicijaX,zvezdicaPoenCurrentPozicijaY,1f);
				prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i],vrednostZumiranja * scaleZvezdicaPoen[i],1);
				// Unity's Renderer.material gives each renderer its own material instance, so each
				// star fades on its own without affecting others that share the asset.
				prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1f,1f,1f,ZVEZDICA_POEN_ALPHA[i]);
				
				prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(zvezdicaPoenCurrentPozicijaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,zvezdicaPoenCurrentPozicijaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1f);
				prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i],vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i],1);
				prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1f,1f,1f,ZVEZDICA_POEN_ALPHA[i]);
			}
		}
		for (int i = 2250; i < 3000; i++) {
			if(animacijaUTokuZvezdicaPoen[i]){
				timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
				
				if(timeOfAnimationZvezdicaPoen[i] > 2f)
				{
					timeOfAnimationZvezdicaPoen[i] = 0f;
					animacijaUTokuZvezdicaPoen[i] = false;
					prikazZvezdicaPoen[i].SetActive(false);
					prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
					
					ZVEZDICA_POEN_ALPHA[i] = 1f;
					
					continue;
				}
				
				float alphaPromenaPoZvezdici = (1f - (timeOfAnimationZvezdicaPoen[i]/2f));
				ZVEZDICA_POEN_ALPHA[i] = alphaPromenaPoZvezdici;
				if(ZVEZDICA_POEN_ALPHA[i] < 0f){ ZVEZDICA_POEN_ALPHA[i] = 0f; }
				
				float zvezdicaPoenCurrentPozicijaX = aktuelnaPozicijaXZvezdicaPoen[i];
				float zvezdicaPoenCurrentPozicijaY = aktuelnaPozicijaYZvezdicaPoen[i] + (-10f * (timeOfAnimationZvezdicaPoen[i]));
				
				prikazZvezdicaPoen[i].transform.localPosition = new Vector3(zvezdicaPoenCurrentPozicijaX,zvezdicaPoenCurrentPozicijaY,1f);
				prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i],vrednostZumiranja * scaleZvezdicaPoen[i],1);
				prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1f,1f,1f,ZVEZDICA_POEN_ALPHA[i]);
				
				prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(zvezdicaPoenCurrentPozicijaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, zvezdicaPoenCurrentPozicijaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1f);
				prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i],vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i],1);
				prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1f,1f,1f,ZVEZDICA_POEN_ALPHA[i]);
			}
		}
		
		// Set back to true below if any of the 3000 slots is still animating.
		animiranjeZvezdicaPoen = false;
		for (int i = 0; i < 3000; i++) {
			if(animacijaUTokuZvezdicaPoen[i]){
				animiranjeZvezdicaPoen = true;
			}
		}
	}
	//=====================Postavljanje pocetnih vrednsti========================
	public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn){
		// Forced stop that clears the flags and timers of item animations, point flights, star
		// animations and the score pulse, and restores default scales. It adds no points, so
		// points still in flight are lost unless DodeliNedodeljenePoene runs before it.
		animiranjeNadjenogPredmeta = false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			animacija1UToku[i] = false;
			animacija2UToku[i] = false;
			timeOfAnimation1[i] = 0f;
			timeOfAnimation2[i] = 0f;
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		}
		animiranjePoena = false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			animacijaUTokuPoeni[i] = false;
			timeOfAnimationPoeni[i] = 0f;
			// Labels and stars are left active at the default scale rather than hidden. Their
			// positions are not changed.
			prikazPoena[i].SetActive(true);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
			prikazPoenaSkrivenaLokacija[i].SetActive(true);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1);
			
		}
		animiranjeZvezdicaPoen = false;
		for (int i = 0; i < 3000; i++) {
			timeOfAnimationZvezdicaPoen[i] = 0f;
			animacijaUTokuZvezdicaPoen[i] = false;
			prikazZvezdicaPoen[i].SetActive(true);
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
			prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(true);
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1);
		}
		
		// Star bookkeeping returns to offset 0 for each item.
		// PostaviParametreZaPocetakAnimacijePoena draws a fresh wait before any new flight.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0f;
			indexRednogBrojaZvezdice[i] = 0;
		}
		animiranjeScore = false;
		timeOfAnimationScore = 0f;
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			animacijaUTokuPoeni[i] = false;
			timeOfAnimationPoeni[i] = 0f;
			// 40 is the idle font size, the same value AnimirajScore returns to when a pulse ends.
			textScore.fontSize = 40;
		}
		
		
	}
	//========================Start animacija score=========================
	public void PostaviParametreZaPocetakAnimacijeScore(){
		// Calling this while a pulse is running restarts that pulse from its start.
		animiranjeScore = true;
		timeOfAnimationScore = 0f;
	}
	//Size of Scale while idle: 40
	public void AnimirajScore(){
		if(animiranjeScore){
			timeOfAnimationScore += Time.deltaTime;
			
			// After 0.5 s, the pulse ends and the font returns to its idle size of 40.
			if(timeOfAnimationScore > 0.5f)
			{
				timeOfAnimationScore = 0f;
				animiranjeScore = false;
				textScore.fontSize = 40;
				
				
			}
			else{
				
				// The growth factor is 1 + 0.5 * sin(3.14 * t / 0.5). It is 1 at the start, peaks
				// near 1.5 at t = 0.25 (font 60), and is back near 1 at 0.5. The int cast
				// truncates, so a factor of 1.26 gives 50.
				float faktorUvecanja = 1 + (0.5f * Mathf.Sin(3.14f * timeOfAnimationScore/0.5f));
				
				textScore.fontSize = (int)((faktorUvecanja) * 40);
				
			}
		}
	}
	public void SmanjujVreme(){
		// When currentPlayerTimedRelaxedMode is 1, the label shows stringRELAXED and the remaining
		// time is not reduced.
		if(currentPlayerTimedRelaxedMode == 1){
			textTime.text = stringRELAXED;
		}
		else if (!LevelCompleted()) {
			currentPlayerFloatPreostaloVreme -= Time.deltaTime;
			// The remaining float time is truncated to whole units, then split into its quotient
			// and remainder by 60, each shown as two digits after stringTimeDveTacke. Example:
			// 125.7 becomes 125, which gives 2 and 5 and the text "02:05".
			currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;
			int brojSekundi = currentPlayerPreostaloVreme/60;
			int brojMS = currentPlayerPreostaloVreme%60;
			int brojMSJedinice = brojMS%10;
			int brojMSDesetice = brojMS/10;
			int brojSekundiJedinice = brojSekundi%10;
			int brojSekundiDesetice = brojSekundi/10;
			textTime.text = stringTimeDveTacke + System.Convert.ToString(brojSekundiDesetice) + System.Convert.ToString(brojSekundiJedinice) + ":" + System.Convert.ToString(brojMSDesetice) + System.Convert.ToString(brojMSJedinice);
			
		}
		
	}
	//======================ZANIMACIJA LEPTIR=================================
	public void PostaviPocetneVrednostiZaZanimacijuLeptir(){
		// rand is in 0 to 99. Values below 50 choose the first butterfly,
		// and all others choose the blue one.
		int rand = Random.Range(0,100);//ZANIMACIJA LEPTIR
		
		// Zeroing protekloVremeOdPrethodneZanimacijeLeptir means PuniZanimacijuLeptir waits a full
		// vremeNakonKogaSePojavljujeZanimacijaLeptir before starting the next butterfly.
		zanimacijaUTokuLeptir = true;
		timeOfAnimationZanimacijeLeptir = 0f;
		protekloVremeOdPrethodneZanimacijeLeptir = 0f;
		// The butterfly's scale follows the current zoom, so it matches the items' size at the
		// moment it starts.
		scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
		// First branch: zanimacijaLeptir starts at X 1300 with Y 0 and targets X -1300.
		if(rand < 50){//ZANIMACIJA LEPTIR
			redniBrojZanimacijeLeptir = 1;
			protekloVremeNakonPromeneSmeraLeptira = 0f;
			
			pocetnaPozicijaXZanimacijeLeptir = 1300f;
			pocetnaPozicijaYZanimacijeLeptir = 0f;
			
			trenutnaPozicijaXZanimacijeLeptir = 1300f;
			trenutnaPozicijaYZanimacijeLeptir = 0f;
			
			krajnjaPozicijaXZanimacijeLeptir = -1300f;
			krajnjaPozicijaYZanimacijeLeptir = 0f;
			
			zanimacijaLeptir.SetActive(true);
			zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0f);
			zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1);
		}
		// Second branch: zanimacijaLeptirBlue starts at X -1300 and targets X 1300, the mirror of
		// the first branch.
		if(rand >= 50){//ZANIMACIJA LEPTIR
			redniBrojZanimacijeLeptir = 2;
			protekloVremeNakonPromeneSmeraLeptira = 0f;
			
			pocetnaPozicijaXZanimacijeLeptir = -1300f;
			pocetnaPozicijaYZanimacijeLeptir = 0f;
			
			trenutnaPozicijaXZanimacijeLeptir = -1300f;
			trenutnaPozicijaYZanimacijeLeptir = 0f;
			
			krajnjaPozicijaXZanimacijeLeptir = 1300f;
			
			zanimacijaLeptirBlue.SetActive(true);
			zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0f);
			zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1);
		}
	}
	//ZANIMACIJA LEPTIR
	public void PuniZanimacijuLeptir(){
		// Time accumulates on each call. At the threshold, the start method resets this timer to
		// 0, so a butterfly is started once per interval, whether or not an earlier one is still
		// flying.
		protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;
		if(protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir) {
			PostaviPocetneVrednostiZaZanimacijuLeptir();
			zanimacijaUTokuLeptir = true;
		}
	}
}
