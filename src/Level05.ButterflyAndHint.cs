/*
 * Runs two per-frame effects and the hint logic for a hidden-object level. A green or blue
 * butterfly, chosen by redniBrojZanimacijeLeptir, flies along a straight X path while its height
 * jitters every 0.3 s. A hint button fills over time, and then eight stars fly from a fixed corner
 * to a randomly chosen item that has not been found yet. PostaviPocenteVrednostiZaHint must run
 * before AnimirajHint, because it chooses the target and puts every star into its first phase;
 * AnimirajHint does nothing unless hintUToku is true. The Nasilno* methods stop an animation
 * part-way and reset its shared fields, and the hint checks and LevelCompleted read the same two
 * sought/found int arrays.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level05 : MonoBehaviour {

	// ------------------------------------------------------------------------PROMENLJIVE I METODE ZA ZANIMACIJU LEPTIR
	public void AnimirajZanimacijuLeptir(){

		// This is recomputed on every call, even when no butterfly is flying, so a zoom change is
		// always reflected in scaleLeptir; NasilnoOkoncajZanimacijuLeptir reuses the last value
		// computed here.
		scaleLeptir = SCALE_NORMAL_LEPTIR*vrednostZumiranja; // prebaceno iz nasilnog reseta

		// Nothing moves while the flag is false, and the end-of-flight branch clears it. If the
		// flag is true but redniBrojZanimacijeLeptir is neither 1 nor 2, neither branch runs and
		// the flag never clears.
		if(zanimacijaUTokuLeptir){

			// The green and blue branches are identical except for the GameObject they move, so a
			// change to one path should be copied to the other.
			if(redniBrojZanimacijeLeptir==1){   // zeleni leptir


				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;

				// menjanje visine leta na svakih 0.3 sek
				if(protekloVremeNakonPromeneSmeraLeptira>=0.3f){                						
					// Each new 0.3 s height segment starts from the current height, so the path
					// has no jump. The target is -40 plus a Random.Range value; for example, a
					// draw of 55 puts the target 15 units above the start.
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;  // adaptiramo da bude pocetak iz pocetka acda je u sredini restarta
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40f + 1f*UnityEngine.Random.Range(0,MAX_PROMENA_VISINE_LETA_LEPTIRA));
					// The timer is set to 0 rather than reduced by 0.3, so any time past 0.3 is
					// dropped and segments can run slightly longer than 0.3 s.
					protekloVremeNakonPromeneSmeraLeptira = 0;
				}

				// X moves linearly over the whole flight; when half of
				// UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR has passed, X is exactly halfway
				// between the start and end points.
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir-pocetnaPozicijaXZanimacijeLeptir)*
					(timeOfAnimationZanimacijeLeptir/(UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR));
				// Y moves linearly only within the current 0.3 s segment, which gives the zig-zag
				// height.
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir-pocetnaPozicijaYZanimacijeLeptir)*
					(protekloVremeNakonPromeneSmeraLeptira/0.3f);

				zanimacijaLeptir.transform.localPosition= new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0);
				zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1);

				// The end test comes after the transform is set, so on the last frame X can
				// overshoot the end point slightly before the butterfly is hidden.
				if(timeOfAnimationZanimacijeLeptir>=UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR){  // da se izbegne poklapanje poslednja dva vremena

					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0;
					zanimacijaLeptir.SetActive(false); // moze i ovde da se postave da budu false promenljive
					// The starting values are restored here, so the next flight begins from the
					// start positions.
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}


			if(redniBrojZanimacijeLeptir==2){  // plavi leptir


				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;

				// menjanje visine leta na svakih 0.3 sek
				if(protekloVremeNakonPromeneSmeraLeptira>=0.3f){                					
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;  // adaptiramo da bude pocetak iz pocetka acda je u sredini restarta
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40f + 1f*UnityEngine.Random.Range(0,MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0;
				}

				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir-pocetnaPozicijaXZanimacijeLeptir)*
					(timeOfAnimationZanimacijeLeptir/(UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR));
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir-pocetnaPozicijaYZanimacijeLeptir)*
					(protekloVremeNakonPromeneSmeraLeptira/0.3f);

				zanimacijaLeptirBlue.transform.localPosition= new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0);
				zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1);

				if(timeOfAnimationZanimacijeLeptir>=UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR){  // da se izbegne poklapanje poslednja dva vremena

					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0;
					zanimacijaLeptirBlue.SetActive(false); // moze i ovde da se postave da budu false promenljive
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}

		}
	}

	/// <summary>
	/// The reset runs first so that both butterflies are parked at the reset position and scale
	/// while hidden. Without it, the next show would briefly draw them where they were stopped.
	/// </summary>
	public void NasilnoOkoncajZanimacijuLeptir(){
		InicijalizujPromenljiveZaZanimacijuLeptir();
		zanimacijaLeptir.SetActive(false); // moze i ovde da se postave da budu false promenljive
		zanimacijaLeptirBlue.SetActive(false); // moze i ovde da se postave da budu false promenljive
		zanimacijaLeptir.transform.localPosition= new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0);
		zanimacijaLeptirBlue.transform.localPosition= new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0);
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1);
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1);
	}




	/// <summary>
	/// Call this once per frame. hintHint stays inactive until the accumulated time reaches
	/// UKUPNO_VREME_PUNJENJA_HINT.
	/// </summary>
	public void PuniHint(){
		trenutnoVremePunjenjaHint += Time.deltaTime;
		if(trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT){
			hintHint.SetActive(false);
		}
		else{
			hintHint.SetActive(true);
		}
		// ostavlja se 2% finala da se napuni kada se pusti 
		if(trenutnoVremePunjenjaHint > (0.98f)*(float)UKUPNO_VREME_PUNJENJA_HINT){
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
		// Fill fraction in 0..1 for the button image.
		float fillAmount = trenutnoVremePunjenjaHint/(float)UKUPNO_VREME_PUNJENJA_HINT;
		buttonZaHint.image.fillAmount = fillAmount;
	}
	/// <summary>
	/// Call this once per frame. The target is recomputed on every call from the current item and
	/// background positions, so the stars follow an item that moves or a background that is panned.
	/// </summary>
	public void AnimirajHint(){
		if(hintUToku){ // ovde namesti se hintUToku zbog utvrdjivanja da nema reset hinta u toj skripti od strane ovog playera!!!

			timeOfAnimationHintTotal += Time.deltaTime;   // ova se resetuje kada se hintovi obrisu dok se timeOfAnimationHint1 se ne brise me

			// pozicija u knjizi je aktuelna pozicija za tu pozadinu
			if(redniBrojPredmetaNaKojiPokazujeHint != 100){   // predmet u glavnoj pozadini
				// Indices at or above the main-image count belong to the hidden background, so
				// their stored positions are offsets added to that background's current position.
				// The value 100 is the portal marker handled below.
				if(redniBrojPredmetaNaKojiPokazujeHint >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI){  // ispravljeno i za aktuelne pozicije predmeta !!
					krajnjaPozicijaXHint  = aktuelnaPozicijaXSkrivenePozadine + (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint]);
					krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint]);
				}
				else{
					krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
					krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
				}
			}
			else{    // za izlaz iz pozadine u koju se ulazi pomocu porte
				// The marker 100 is set by PostaviPocenteVrednostiZaHint when the chosen item lies
				// in the hidden background, so the stars point at its entrance instead.
				krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
				krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
			}


			// Each of the eight stars runs its own three-phase state machine: flight (2 s after
			// its delay), orbit (while its phase-2 timer is at most 5) and fade (until its phase-3
			// timer reaches 7).
			for(int i = 0; i < 8; i++){  // 8 zvezdica 
				if(animacija1HintUToku[i]){  

					// Star i stays invisible until its timer passes i*KASNJENJE_ZVEZDICE; for
					// example, star 3 appears at 3*KASNJENJE_ZVEZDICE. The timer still advances
					// below during this wait.
					if(timeOfAnimationHint1[i]>=i*KASNJENJE_ZVEZDICE){   // pugiti zvezdicu uvek

						// Progress is linear over 2 s after the delay, plus a wobble of amplitude
						// 50*zoom. sin(3πt) completes three swings in 2 s and is 0 at t=2, so X
						// ends exactly on the target. Y aims 50 units below the target, which
						// matches the orbit's starting point below only when vrednostZumiranja is
						// 1.
						trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint-pocetnaPozicijaXHint)*
							((timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE)/(2.0f)) + vrednostZumiranja*50f*Mathf.Sin(6f*3.141592f*(timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE)/(2.0f));
						trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint-pocetnaPozicijaYHint - 50)*
							((timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE)/(2.0f)) + vrednostZumiranja*50f*Mathf.Sin(6f*3.141592f*(timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE)/(2.0f));


						// Alpha pulses between 70% and 100% of the star's base alpha.
						float alphaFraktal = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.3f*Mathf.Cos(5f*timeOfAnimationHint1[i]+i*KASNJENJE_ZVEZDICE)));								
						zvezdicaZaHint[i].SetActive(true);
						zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);						
						zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i], vrednostZumiranja*sizeZvezdiceZaHint[i], 0); 
						// The rotation uses the shared total time, so all stars spin in step
						// whatever their phase.
						zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0,0,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);						
						zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaFraktal);

						// A twin star is drawn for the hidden-location view, shifted by that
						// camera's X and the hidden background's Y, and scaled by its own zoom.
						zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
						zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);						
						zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[i], 0); 
						zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0,0,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);						
						zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaFraktal);
					}

					// The timer advances after drawing, so a transition takes effect on the next
					// frame.
					timeOfAnimationHint1[i] += Time.deltaTime;  // uvek se izvrsava dokle god treba

					// ovaj prelazak se dese kod svakog kruga
					if(timeOfAnimationHint1[i]>2f+i*KASNJENJE_ZVEZDICE){   // zamrzavanje cisto
						animacija1HintUToku[i] = false;
						animacija2HintUToku[i] = true;
						timeOfAnimationHint2[i] = timeOfAnimationHint1[i]-2f-i*KASNJENJE_ZVEZDICE;
						timeOfAnimationHint1[i] = 0;
					}

					// ovo je uvek
					if(timeOfAnimationHint1[i]>i*KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i]<=2f+i*KASNJENJE_ZVEZDICE){
						// This only sets again a flag that is already true during flight; after
						// the transition above timer1 is 0, so the test fails and the phase change
						// stands.
						animacija1HintUToku[i] = true; // uvek se izvrsava
					}
				}
				else if(animacija2HintUToku[i]){



					// The star orbits the target at radius 50*zoom, with the angle
					// 2t/VREME_OKRETANJA_ZVEZDICE_HINT2. At t=0 it sits 50*zoom below the target,
					// where the flight ended.
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja*50f*Mathf.Sin(2f*timeOfAnimationHint2[i]/(VREME_OKRETANJA_ZVEZDICE_HINT2));
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja*50f*Mathf.Cos(2f*timeOfAnimationHint2[i]/(VREME_OKRETANJA_ZVEZDICE_HINT2));

					// timeOfAnimationHint1 was zeroed at the transition, so this alpha stays
					// constant during the orbit: the base alpha times
					// 0.7+|0.3cos(i*KASNJENJE_ZVEZDICE)|.
					float alphaFraktal = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.3f*Mathf.Cos(5f*timeOfAnimationHint1[i]+i*KASNJENJE_ZVEZDICE)));		// ne sla se medju pordjenje, pokazuje maksimalnu alfa vrednost

					zvezdicaZaHint[i].SetActive(true);
					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);	
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i], vrednostZumiranja*sizeZvezdiceZaHint[i], 0); 
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0,0,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);	
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaFraktal);

					zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
					zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);	
					zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[i], 0); 
					zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0,0,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);	
					zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaFraktal);

					timeOfAnimationHint2[i] += Time.deltaTime;

					// The phase-3 timer inherits the value just above 5, so the fade runs from
					// about 5 to 7, roughly 2 s.
					if(timeOfAnimationHint2[i] > 5.0f){
						animacija2HintUToku[i] = false;
						animacija3HintUToku[i] = true;
						timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
						timeOfAnimationHint2[i] = 0;
					}

				} 
				else if(animacija3HintUToku[i]){  // SVE OVO IZVRSAVA NEKA OD ZVEZDICA


					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja*50f*Mathf.Sin(2f*timeOfAnimationHint3[i]/(VREME_OKRETANJA_ZVEZDICE_HINT2));
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja*50f*Mathf.Cos(2f*timeOfAnimationHint3[i]/(VREME_OKRETANJA_ZVEZDICE_HINT2));

					// Alpha falls linearly by 0.5 per second from the base alpha, clamped at 0;
					// for example, base 0.8 at t=6 gives 0.3. This phase does not call
					// SetActive(true), because the star is already visible.
					float alphaFraktal = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i]-(5f))/(2.0f);
					if(alphaFraktal <= 0){
						alphaFraktal = 0;
					}

					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i], vrednostZumiranja*sizeZvezdiceZaHint[i], 0); 
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0,0,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaFraktal);

					zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
					zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[i], 0);
					zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0,0,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
					zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaFraktal);


					timeOfAnimationHint3[i] += Time.deltaTime;

					// At 7 s the star and its twin are hidden. Star 7 has the largest delay and so
					// finishes last, which is why its finish ends the whole hint. After this a
					// star matches no branch and is skipped.
					if(timeOfAnimationHint3[i] >= 7.0f){
						zvezdicaZaHint[i].SetActive(false);
						zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
						if(i == 7){    // kada se zavrsi poslednja zvezdica
							hintUToku = false;
						}
						animacija3HintUToku[i] = false;
					}
				} 
			}
		}   

	}


	/// <summary>
	/// Returns true if any item, in the main image or the hidden background, is both sought (1) and
	/// not yet found (0).
	/// </summary>
	public bool DaLiPostojiHintUProstoriji(){
		bool daLiPostojiHintUProstoriji = false;
		int brojPreostalihPredmetaUGlavnojProstoriji = 0;
		for(int i = 0; i<UKUPAN_BROJ_PREDMETA; i++){ 
			if(currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0){
				brojPreostalihPredmetaUGlavnojProstoriji +=1;
			}
		}
		if(brojPreostalihPredmetaUGlavnojProstoriji>0){
			daLiPostojiHintUProstoriji = true; 
		}
		return daLiPostojiHintUProstoriji;
	}

	/// <summary>
	/// This check is the same as DaLiPostojiHintUProstoriji but counts only indices from the first
	/// hidden-background item upward.
	/// </summary>
	public bool DaLiPostojiSkriveniPredmetUSkrivenojPozadini(){
		bool daLiPostojiSkriveniPredmetUSkrivenojPozadini = false;
		int brojPreostalihPredmetaSkrivenePozadine = 0;
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++){ 
			if(currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0){
				brojPreostalihPredmetaSkrivenePozadine +=1;
			}
		}
		if(brojPreostalihPredmetaSkrivenePozadine>0){ // tj. postoje predmeti u poslednje dve pozadine
			daLiPostojiSkriveniPredmetUSkrivenojPozadini = true; 
		}
		return daLiPostojiSkriveniPredmetUSkrivenojPozadini;
	}

	/// <summary>
	/// brojPozadine 0 means the main room; any other value means the hidden room, which picks only
	/// from hidden-background items.
	/// </summary>
	public void PostaviPocenteVrednostiZaHint(int brojPozadine){

		int brojProstorije = brojPozadine;

		if(DaLiPostojiHintUProstoriji()){
			// All stars enter flight together; the staggering comes from each star's delay in
			// AnimirajHint.
			for(int i = 0; i < 8; i++){
				if(i==0){
					animacija1HintUToku[i] = true;
				}
				else{
					animacija1HintUToku[i] = true;
				}
				animacija2HintUToku[i] = false;
				animacija3HintUToku[i] = false; 
			}
			// This is the fixed start corner, shared with NasilnoOkoncajHint.
			pocetnaPozicijaXHint = -927;
			pocetnaPozicijaYHint = -512;    // jer menjam sva adresiranja u zvezda[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
			if(brojProstorije == 0){  // glavna prostorija - hintovi za predmete koji se mogu aktivno traziti
				/* NALAZENJE INDEXA PREDMETA (ODAKLE SE NIZ KOJI NASTAJE PARSIRA)*/
				int brojPreostalihPredmetaUGlavnojProstoriji = 0;
				int brojac1 = 0;
				// The buffer collects the indices of remaining items in ascending order. The
				// number of sought, unfound items must not exceed
				// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, or the write throws
				// IndexOutOfRangeException.
				int[] nizRednihBrojevaPredmetaUGlavnojProstoriji = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				for(int i = 0; i<UKUPAN_BROJ_PREDMETA; i++){

					if(currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0){
						nizRednihBrojevaPredmetaUGlavnojProstoriji[brojac1] = i;
						brojac1++;
						brojPreostalihPredmetaUGlavnojProstoriji +=1;
					}
				}
				// The integer Random.Range excludes its upper bound, and the enclosing check
				// guarantees a count of at least 1. For example, with remaining indices {2, 7, 15}
				// it picks slot 0, 1 or 2.
				int nasumicnaVrednostPredmetaKojiSeNalaziUGlavnojProstoriji = UnityEngine.Random.Range(0, brojPreostalihPredmetaUGlavnojProstoriji);

				// An item in the main image is targeted directly. An item in the hidden background
				// redirects the hint to the portal and stores the marker 100 that AnimirajHint
				// checks.
				if(nizRednihBrojevaPredmetaUGlavnojProstoriji[nasumicnaVrednostPredmetaKojiSeNalaziUGlavnojProstoriji] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI){  // odredjuje da li se u glavnoj prostoriji ili pozadini
					krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[nizRednihBrojevaPredmetaUGlavnojProstoriji[nasumicnaVrednostPredmetaKojiSeNalaziUGlavnojProstoriji]];
					krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[nizRednihBrojevaPredmetaUGlavnojProstoriji[nasumicnaVrednostPredmetaKojiSeNalaziUGlavnojProstoriji]];
					redniBrojPredmetaNaKojiPokazujeHint = nizRednihBrojevaPredmetaUGlavnojProstoriji[nasumicnaVrednostPredmetaKojiSeNalaziUGlavnojProstoriji];
				}
				else{
					krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
					krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;    // 0 mogu biti iste koordinate za poziciju izlaza je u senci
					redniBrojPredmetaNaKojiPokazujeHint = 100;   // da obavesti malu metodu PozicionirajIliSimbolizujPredmet da se radi o neispravnom predmetu
				}                                
			}
			else{
				// In the hidden room, if no hidden item remains, the count is 0, Random.Range(0,
				// 0) returns 0, and the buffer's default 0 becomes the chosen index.
				int brojPreostalihPredmetaUSkrivenojProstoriji = 0;
				int brojac1 = 0;
				int[] nizRednihBrojevaPredmetaUSkrivenojProstoriji = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++){  // traze se predmeti u poslednje dve pozadine

					if(currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0){
						nizRednihBrojevaPredmetaUSkrivenojProstoriji[brojac1] = i;
						brojac1++;
						brojPreostalihPredmetaUSkrivenojProstoriji +=1;
					}
				}
				int nasumicnaVrednostPredmetaKojiSeNalaziUSkrivenojProstoriji = UnityEngine.Random.Range(0, brojPreostalihPredmetaUSkrivenojProstoriji);

				// Hidden-background item positions are offsets from the hidden background's
				// current position, which matches how AnimirajHint recomputes them.
				krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[nizRednihBrojevaPredmetaUSkrivenojProstoriji[nasumicnaVrednostPredmetaKojiSeNalaziUSkrivenojProstoriji]];
				krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[nizRednihBrojevaPredmetaUSkrivenojProstoriji[nasumicnaVrednostPredmetaKojiSeNalaziUSkrivenojProstoriji]];
				redniBrojPredmetaNaKojiPokazujeHint = nizRednihBrojevaPredmetaUSkrivenojProstoriji[nasumicnaVrednostPredmetaKojiSeNalaziUSkrivenojProstoriji];
			}

			for(int i = 0; i<8; i++){
				trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
				trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
			}
			for(int i = 0; i<8; i++){
				timeOfAnimationHint1[i] = 0;
				timeOfAnimationHint2[i] = 0;
				timeOfAnimationHint3[i] = 0;
			}
			// The fill timer is reset as well, so using a hint empties the button and PuniHint
			// starts filling it again.
			timeOfAnimationHintTotal = 0;
			trenutnoVremePunjenjaHint = 0; 
			zvezdicaZaHint[0].SetActive(true);    // ovo je uvek istinito 
			zvezdicaZaHintSkriveneLokacije[0].SetActive(true);    // ovo je uvek istinito 
			for(int i = 0; i < 8; i++){
				zvezdicaZaHint[i].SetActive(true);
				// sortingOrder 100-i draws earlier stars on top of later ones, in both views.
				zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100-i;
				zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
				zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder = 100-i;
			}

		}
		else{  // resetuje se svim playerima samo slike hinta
			// With nothing left to find, only the phase flags and timers are cleared; the star
			// objects, hintUToku and the target are left as they are.
			for(int i = 0; i < 8; i++){
				if(i==0){
					animacija1HintUToku[i] = false;
				}
				else{
					animacija1HintUToku[i] = false;
				}
				animacija2HintUToku[i] = false;
				animacija3HintUToku[i] = false; 
			}
			for(int i = 0; i<8; i++){
				timeOfAnimationHint1[i] = 0;
				timeOfAnimationHint2[i] = 0;
				timeOfAnimationHint3[i] = 0;
			}
			timeOfAnimationHintTotal = 0;
		}


	}




	public void NasilnoOkoncajHint(){
		hintUToku = false;
		// -100 is distinct from the portal marker 100 and is outside the array range, so the
		// previous target no longer matches any real item.
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		for(int i = 0; i < 8; i++){
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false; 
		}
		pocetnaPozicijaXHint = -927;
		pocetnaPozicijaYHint = -512;
		for(int i = 0; i<8; i++){
			trenutnaPozicijaXZvezdiceZaHint[i] = -927;                  // namesta se sve na pocetak, jer je kasnjenje vece od trajanja animacije 
			trenutnaPozicijaYZvezdiceZaHint[i] = -512;
			zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
			// The base alpha is restored before hiding, so a faded star does not reappear
			// transparent on the next hint.
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceZaHint[i]);
			zvezdicaZaHint[i].SetActive(false);
			zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);    
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceZaHint[i]);
			zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
		}
		for(int i = 0; i<8; i++){
			timeOfAnimationHint1[i] = 0;
			timeOfAnimationHint2[i] = 0;
			timeOfAnimationHint3[i] = 0;
		}
		timeOfAnimationHintTotal = 0; 
	}


	// --------------------------------------------------------LEVEL COMPLETED
	public bool LevelCompleted(){
		// Returns true when no item is both sought and unfound, which is the opposite of
		// DaLiPostojiHintUProstoriji. With UKUPAN_BROJ_PREDMETA equal to 0 it returns true.
		bool levelCompleted = true;
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++){
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
				levelCompleted = false;
			}
		}
		return levelCompleted;
	}




}
