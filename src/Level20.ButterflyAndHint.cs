/*
 * Runs, once per call and usually every frame, two level effects, a flying butterfly and a hint
 * made of eight stars, and checks which sought items are still unfound. The butterfly code moves
 * either the normal or the blue butterfly, picked by redniBrojZanimacijeLeptir, straight along X
 * over UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR while picking a new height every 0.3 s, then
 * hides it and resets. For the hint, PuniHint refills the button and PostaviPocenteVrednostiZaHint
 * picks a random unfound item (or the portal to the hidden background) and resets the stars.
 * AnimirajHint then moves each star through three phases: a wavy flight to the target, 5 s of
 * circling it, and a fade while circling until 7 s. Every star has a twin object drawn for the
 * hidden-location view, and the NasilnoOkoncaj methods stop either effect at once.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level20 : MonoBehaviour {

//---------------METODE KOJE SE KORISTE ZA ANIMACIJE IZ DRUGIH SKRIPTI-------------------------
	public void AnimirajZanimacijuLeptir(){
		// The scale is worked out again on every call, so a zoom change takes effect while the
		// butterfly is in flight.
		scaleLeptir=SCALE_NORMAL_LEPTIR*vrednostZumiranja;
		
		if(zanimacijaUTokuLeptir){
			if(redniBrojZanimacijeLeptir==1){	
				timeOfAnimationZanimacijeLeptir+=Time.deltaTime;
				
				protekloVremeNakonPromeneSmeraLeptira+=Time.deltaTime;
				// Every 0.3 s a new height segment starts from the current Y, with an offset of
				// -40 plus a random value up to MAX_PROMENA_VISINE_LETA_LEPTIRA. For example, if
				// that maximum were 80, each step would go anywhere from 40 units down to 40 units
				// up.
				if(protekloVremeNakonPromeneSmeraLeptira>=0.3f){
					//menja visinu leta leptira
					pocetnaPozicijaYZanimacijeLeptir=trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir=pocetnaPozicijaYZanimacijeLeptir+(-40f+1f*Random.Range(0f,MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira=0f;
				}
				
				// X grows with total elapsed time, so halfway through the animation the butterfly
				// is halfway across. Y only moves within the current 0.3 s segment, so the path is
				// a zigzag of straight pieces.
				trenutnaPozicijaXZanimacijeLeptir=pocetnaPozicijaXZanimacijeLeptir+(krajnjaPozicijaXZanimacijeLeptir-pocetnaPozicijaXZanimacijeLeptir)*(timeOfAnimationZanimacijeLeptir/UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir=pocetnaPozicijaYZanimacijeLeptir+(krajnjaPozicijaYZanimacijeLeptir-pocetnaPozicijaYZanimacijeLeptir)*(protekloVremeNakonPromeneSmeraLeptira/0.3f);
				
				zanimacijaLeptir.transform.localPosition=new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0f);
				zanimacijaLeptir.transform.localScale=new Vector3(scaleLeptir,scaleLeptir,1f);
				
				
				// When total time runs out, the flag is cleared, the object is hidden and the
				// shared variables are reset, so the next start begins fresh.
				if(timeOfAnimationZanimacijeLeptir>=UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR){
					//EVO ZAVRSETKA ANIMIRANJA-------------------
					zanimacijaUTokuLeptir=false;
					
					timeOfAnimationZanimacijeLeptir=0f; //mora na kraju da se vrati na nulu
					
					zanimacijaLeptir.SetActive(false);
					
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
				
			}
			
			
			// This branch repeats the first one for the blue object and uses the same timers and
			// positions, so only one butterfly can fly at a time.
			if(redniBrojZanimacijeLeptir==2){
				//za blue leptir
				
				timeOfAnimationZanimacijeLeptir+=Time.deltaTime;
				
				protekloVremeNakonPromeneSmeraLeptira+=Time.deltaTime;
				if(protekloVremeNakonPromeneSmeraLeptira>=0.3f){
					//menja visinu leta leptira
					pocetnaPozicijaYZanimacijeLeptir=trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir=pocetnaPozicijaYZanimacijeLeptir+(-40f+1f*Random.Range(0f,MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira=0f;
				}
				
				trenutnaPozicijaXZanimacijeLeptir=pocetnaPozicijaXZanimacijeLeptir+(krajnjaPozicijaXZanimacijeLeptir-pocetnaPozicijaXZanimacijeLeptir)*(timeOfAnimationZanimacijeLeptir/UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir=pocetnaPozicijaYZanimacijeLeptir+(krajnjaPozicijaYZanimacijeLeptir-pocetnaPozicijaYZanimacijeLeptir)*(protekloVremeNakonPromeneSmeraLeptira/0.3f);
				
				zanimacijaLeptirBlue.transform.localPosition=new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0f);
				zanimacijaLeptirBlue.transform.localScale=new Vector3(scaleLeptir,scaleLeptir,1f);
				
				
				if(timeOfAnimationZanimacijeLeptir>=UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR){
					//EVO ZAVRSETKA ANIMIRANJA-------------------
					zanimacijaUTokuLeptir=false;
					
					timeOfAnimationZanimacijeLeptir=0f; //mora na kraju da se vrati na nulu
					
					zanimacijaLeptirBlue.SetActive(false);
					
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
				
				
			}
		}
	}
	
	
	
	
	
	/// <summary>
	/// Runs the reset first, so the position and scale written below to both objects are the values
	/// that reset leaves behind.
	/// </summary>
	public void NasilnoOkoncajZanimacijuLeptir(){

		InicijalizujPromenljiveZaZanimacijuLeptir();
		
		zanimacijaLeptir.SetActive(false);
		zanimacijaLeptirBlue.SetActive(false);

		zanimacijaLeptir.transform.localPosition=new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0f);
		zanimacijaLeptirBlue.transform.localPosition=new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0f);
		
		zanimacijaLeptir.transform.localScale=new Vector3(scaleLeptir,scaleLeptir,1f);
		zanimacijaLeptirBlue.transform.localScale=new Vector3(scaleLeptir,scaleLeptir,1f);
	}



	// METODE ZA HINT ------------------------------

	public void PuniHint(){
		// Adds time on each call. The hint object stays hidden until the full fill time has
		// passed.
		trenutnoVremePunjenjaHint+=Time.deltaTime;
		if(trenutnoVremePunjenjaHint<UKUPNO_VREME_PUNJENJA_HINT){
			hintHint.SetActive(false);
		}
		else{
			hintHint.SetActive(true);
		}
		// Once the fill passes 98%, it snaps to full. For example, with a total of 30, a value of
		// 29.5 becomes 30 and the fill shows 1. Because the show/hide test above runs first, the
		// hint object turns on only on the next call, when the value is 30 plus deltaTime. The
		// snap also keeps the timer from growing past the total.
		if(trenutnoVremePunjenjaHint>0.98f*(float)UKUPNO_VREME_PUNJENJA_HINT){
			trenutnoVremePunjenjaHint=UKUPNO_VREME_PUNJENJA_HINT;
		}
		float fillAmount=trenutnoVremePunjenjaHint/UKUPNO_VREME_PUNJENJA_HINT;
		buttonZaHint.image.fillAmount=fillAmount;
	}



	public void AnimirajHint(){
	
		// Does nothing unless hintUToku is true. PostaviPocenteVrednostiZaHint does not set it.
		if(hintUToku){
			timeOfAnimationHintTotal+=Time.deltaTime;

			// The target is read from live positions on every frame, so the stars follow an item
			// or portal as the scene moves. The marker 100 means the portal. Items at or above the
			// main-picture count also add the hidden background's current offset.
			if(redniBrojPredmetaNaKojiPokazujeHint!=100){
				if(redniBrojPredmetaNaKojiPokazujeHint>=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI){

					krajnjaPozicijaXHint=aktuelnaPozicijaXSkrivenePozadine+aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
					krajnjaPozicijaYHint=aktuelnaPozicijaYSkrivenePozadine+aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
				}
				else{
					krajnjaPozicijaXHint=aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
					krajnjaPozicijaYHint=aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
					
				}
			}
			else{
				krajnjaPozicijaXHint=aktuelnaPozicijaXPortaDoSkrivenePozadine;
				krajnjaPozicijaYHint=aktuelnaPozicijaYPortaDoSkrivenePozadine;
			}





			// Each of the eight stars has its own timers and phase flags, and at most one of its
			// three phase flags is handled per frame.
			for(int f=0;f<8;f++){
				if(animacija1HintUToku[f]){
					
					// Star f waits f*KASNJENJE_ZVEZDICE before it appears. For example, with a
					// delay of 0.1, star 3 starts at 0.3 s and then flies for 2 s of its own time.
					if(timeOfAnimationHint1[f]>=f*KASNJENJE_ZVEZDICE){
						
						// Progress p=(t-f*delay)/2 goes from 0 to 1, plus a sideways sine offset
						// scaled by zoom. Y aims 50 units below the target, so at p=1 (sine back
						// to 0) the star ends at X equal to the target and Y equal to target minus
						// 50. With zoom 1, that is exactly where the phase-2 circle starts, since
						// Sin(0)=0 and Cos(0)=1.
						trenutnaPozicijaXZvezdiceZaHint[f]=pocetnaPozicijaXHint+(krajnjaPozicijaXHint-pocetnaPozicijaXHint)*((timeOfAnimationHint1[f]-f*KASNJENJE_ZVEZDICE)/2f)+vrednostZumiranja*50f*Mathf.Sin(18.849552f*(timeOfAnimationHint1[f]-f*KASNJENJE_ZVEZDICE)/2f);//3perioda za vreme od 2f trajanja 
						trenutnaPozicijaYZvezdiceZaHint[f]=pocetnaPozicijaYHint+(krajnjaPozicijaYHint-pocetnaPozicijaYHint-50f)*((timeOfAnimationHint1[f]-f*KASNJENJE_ZVEZDICE)/2f)+vrednostZumiranja*50f*Mathf.Sin(18.849552f*(timeOfAnimationHint1[f]-f*KASNJENJE_ZVEZDICE)/2f);
						
						// The star's base alpha is scaled by a pulsing factor between
						// 0.7 and that value plus 0.3.
						float alphaZvezdica1=alphaZvezdiceZaHint[f]*(0.7f+Mathf.Abs(0.3f*Mathf.Cos(5f*timeOfAnimationHint1[f]+f*KASNJENJE_ZVEZDICE)));
						
						zvezdicaZaHint[f].SetActive(true);
						zvezdicaZaHint[f].transform.localPosition=new Vector3(trenutnaPozicijaXZvezdiceZaHint[f],trenutnaPozicijaYZvezdiceZaHint[f],0f);
						zvezdicaZaHint[f].transform.localScale=new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[f],vrednostZumiranja*sizeZvezdiceZaHint[f],0f);
						zvezdicaZaHint[f].transform.localEulerAngles=new Vector3(0f,0f,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
						zvezdicaZaHint[f].GetComponent<Renderer>().material.color=new Color(1f,1f,1f,alphaZvezdica1);
						
						// The twin star follows the same path, moved by the hidden-view camera X
						// offset and the final hidden background Y, and is sized by the
						// hidden-location zoom.
						zvezdicaZaHintSkriveneLokacije[f].SetActive(true);
						zvezdicaZaHintSkriveneLokacije[f].transform.localPosition=new Vector3(trenutnaPozicijaXZvezdiceZaHint[f]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,trenutnaPozicijaYZvezdiceZaHint[f]-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f);
						zvezdicaZaHintSkriveneLokacije[f].transform.localScale=new Vector3(vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[f],vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[f],0f);
						zvezdicaZaHintSkriveneLokacije[f].transform.localEulerAngles=new Vector3(0f,0f,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
						zvezdicaZaHintSkriveneLokacije[f].GetComponent<Renderer>().material.color=new Color(1f,1f,1f,alphaZvezdica1);
						   
					}   
					// The timer grows after drawing, so the first drawn frame uses progress 0.
					timeOfAnimationHint1[f]+=Time.deltaTime;
					// Time beyond the end of the flight goes into the phase-2 timer, so the circle
					// continues without a jump.
					if(timeOfAnimationHint1[f]>2f+f*KASNJENJE_ZVEZDICE){

						//za animaciju2
						animacija1HintUToku[f]=false;
						animacija2HintUToku[f]=true;
						timeOfAnimationHint2[f]=timeOfAnimationHint1[f]-2f-f*KASNJENJE_ZVEZDICE;
						timeOfAnimationHint1[f]=0f;
						
					}

					if((timeOfAnimationHint1[f]>f*KASNJENJE_ZVEZDICE) && (timeOfAnimationHint1[f]<=2f+f*KASNJENJE_ZVEZDICE)){
						animacija1HintUToku[f]=true;
					}
				}

				else if(animacija2HintUToku[f]){
					//za animaciju2 
					
					trenutnaPozicijaXZvezdiceZaHint[f]=krajnjaPozicijaXHint-vrednostZumiranja*50f*Mathf.Sin(2f*timeOfAnimationHint2[f]/VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[f]=krajnjaPozicijaYHint-vrednostZumiranja*50f*Mathf.Cos(2f*timeOfAnimationHint2[f]/VREME_OKRETANJA_ZVEZDICE_HINT2);

					float alphaZvezdica1=alphaZvezdiceZaHint[f]*(0.7f+Mathf.Abs(0.3f*Mathf.Cos(5f*timeOfAnimationHint1[f]+f*KASNJENJE_ZVEZDICE)));
					
					zvezdicaZaHint[f].SetActive(true);
					zvezdicaZaHint[f].transform.localPosition=new Vector3(trenutnaPozicijaXZvezdiceZaHint[f],trenutnaPozicijaYZvezdiceZaHint[f],0f);
					zvezdicaZaHint[f].transform.localScale=new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[f],vrednostZumiranja*sizeZvezdiceZaHint[f],0f);					
					zvezdicaZaHint[f].transform.localEulerAngles=new Vector3(0f,0f,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
					zvezdicaZaHint[f].GetComponent<Renderer>().material.color=new Color(1f,1f,1f,alphaZvezdica1);
					
					zvezdicaZaHintSkriveneLokacije[f].SetActive(true);
					zvezdicaZaHintSkriveneLokacije[f].transform.localPosition=new Vector3(trenutnaPozicijaXZvezdiceZaHint[f]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,trenutnaPozicijaYZvezdiceZaHint[f]-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f);
					zvezdicaZaHintSkriveneLokacije[f].transform.localScale=new Vector3(vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[f],vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[f],0f);				
					zvezdicaZaHintSkriveneLokacije[f].transform.localEulerAngles=new Vector3(0f,0f,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
					zvezdicaZaHintSkriveneLokacije[f].GetComponent<Renderer>().material.color=new Color(1f,1f,1f,alphaZvezdica1);
					
					timeOfAnimationHint2[f]+=Time.deltaTime;
					
					// After 5 s of circling, phase 3 takes over. The phase-3 timer starts above 5
					// so the circle angle continues where it left off.
					if(timeOfAnimationHint2[f]>5f){
						
						//za animaciju3
						animacija2HintUToku[f]=false;
						animacija3HintUToku[f]=true;
						timeOfAnimationHint3[f]=timeOfAnimationHint2[f];
						timeOfAnimationHint2[f]=0f;
					}					
				}

				else if(animacija3HintUToku[f]){
					//za animaciju3
					trenutnaPozicijaXZvezdiceZaHint[f]=krajnjaPozicijaXHint-vrednostZumiranja*50f*Mathf.Sin(2f*timeOfAnimationHint3[f]/VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[f]=krajnjaPozicijaYHint-vrednostZumiranja*50f*Mathf.Cos(2f*timeOfAnimationHint3[f]/VREME_OKRETANJA_ZVEZDICE_HINT2);
					
					// Alpha drops linearly from its base value over 2 s. For a base of 1, at t=6
					// it is 0.5, and it is held at 0 so it never goes below.
					float alphaZvezdica1=alphaZvezdiceZaHint[f]-((timeOfAnimationHint3[f]-5)/2f);
					
					
					if(alphaZvezdica1<=0){
						alphaZvezdica1=0f;
					}
					
					zvezdicaZaHint[f].transform.localPosition=new Vector3(trenutnaPozicijaXZvezdiceZaHint[f],trenutnaPozicijaYZvezdiceZaHint[f],0f);
					zvezdicaZaHint[f].transform.localScale=new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[f],vrednostZumiranja*sizeZvezdiceZaHint[f],0f);					
					zvezdicaZaHint[f].transform.localEulerAngles=new Vector3(0f,0f,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
					zvezdicaZaHint[f].GetComponent<Renderer>().material.color=new Color(1f,1f,1f,alphaZvezdica1);
					
					zvezdicaZaHintSkriveneLokacije[f].transform.localPosition=new Vector3(trenutnaPozicijaXZvezdiceZaHint[f]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,trenutnaPozicijaYZvezdiceZaHint[f]-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f);
					zvezdicaZaHintSkriveneLokacije[f].transform.localScale=new Vector3(vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[f],vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[f],0f);				
					zvezdicaZaHintSkriveneLokacije[f].transform.localEulerAngles=new Vector3(0f,0f,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
					zvezdicaZaHintSkriveneLokacije[f].GetComponent<Renderer>().material.color=new Color(1f,1f,1f,alphaZvezdica1);
					
					timeOfAnimationHint3[f]+=Time.deltaTime;
					
					// At 7 s the star and its twin are hidden. Every star circles and fades for
					// the same time, and star 7 starts last, so star 7 finishing ends the whole
					// hint.
					if(timeOfAnimationHint3[f]>=7f){
						zvezdicaZaHint[f].SetActive(false);
						zvezdicaZaHintSkriveneLokacije[f].SetActive(false);
						if(f==7){
							hintUToku=false;
						}
						animacija3HintUToku[f]=false;
					}
				}
			}
		}
	}

	/// <summary>
	/// Returns true if any item in the whole list is sought (flag 1) and not yet found (flag 0).
	/// </summary>
	public bool DaLiPostojiHintUProstoriji(){
		bool postojiHint=false;
		
		int trBrPredmetaKojiSeTrazeIKojiSuJosPrisutni=0;
		
		//GETS DA LI SE TRAZE PREDMETI U TRENUTNOM LOKACIJI
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			if(currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0){
				
				trBrPredmetaKojiSeTrazeIKojiSuJosPrisutni++;
			}
		}
		
		if(trBrPredmetaKojiSeTrazeIKojiSuJosPrisutni>0){
			postojiHint =true;
		}
		
		return postojiHint;
	}

	/// <summary>
	/// Does the same check, but only over the indices of items that lie in the hidden background.
	/// </summary>
	public bool DaLiPostojiSkriveniPredmetUSkrivenojPozadini(){
		bool postojiSkriveniPredmetUSkrivenojPozadini=false;
		
		int trBrPredmetaKojiSeTrazeIKojiSuJosPrisutni=0;
		//GETS DA LI SE TRAZE PREDMETI U TRENUTNOJ LOKACIJI
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++){
			if(currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0){
				
				trBrPredmetaKojiSeTrazeIKojiSuJosPrisutni++;
			}
		}
		
		if(trBrPredmetaKojiSeTrazeIKojiSuJosPrisutni>0){
			postojiSkriveniPredmetUSkrivenojPozadini =true;
		}
		
		return postojiSkriveniPredmetUSkrivenojPozadini;
	}
	
	/// <summary>
	/// A brojPozadine of 0 means the main view is shown, and any other value means the hidden
	/// background. This sets up targets, positions and timers but leaves hintUToku for the caller.
	/// </summary>
	public void PostaviPocenteVrednostiZaHint(int brojPozadine){
		


		int brojPozadineKojaSePrikazuje=brojPozadine;
		if(DaLiPostojiHintUProstoriji()==true){
			for(int i=0;i<8;i++){
				if(i==0){
					animacija1HintUToku[i]=true;
				}
				else{
					animacija1HintUToku[i]=true;
				}
				
				animacija2HintUToku[i]=false;
				animacija3HintUToku[i]=false;
			}

			// All stars start from this fixed point, and NasilnoOkoncajHint uses the same point.
			pocetnaPozicijaXHint=-927f;
			pocetnaPozicijaYHint=-512f;
				
			
			if(brojPozadineKojaSePrikazuje==0){
				int brPredmetaKojiSeTrazeIKojiSuJosPrisutni=0;
				int brTrazenog=0;//broj trazenog predmeta
				// The candidates are packed at the front of this array, and the count says how
				// many are valid. This relies on no more unfound sought items than
				// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE.
				int[] predmetZaPronalaziti=new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				
				//GETS DA LI SE TRAZE PREDMETI U TRENUTNOJ LOKACIJI
				for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
					if(currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0){
						
						predmetZaPronalaziti[brTrazenog]=i;
						brTrazenog++;
						brPredmetaKojiSeTrazeIKojiSuJosPrisutni++;
					}
				}

				// The integer Random.Range excludes the upper bound, so it picks an index from 0
				// to count-1.
				int redniBrojPredmetaZaHint=Random.Range(0,brPredmetaKojiSeTrazeIKojiSuJosPrisutni);
				
				// A main-picture item is targeted directly. For an item in the hidden background,
				// the stars point at the portal instead, and 100 is stored so AnimirajHint keeps
				// following the portal.
				if(predmetZaPronalaziti[redniBrojPredmetaZaHint]<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI){
					krajnjaPozicijaXHint=aktuelnaPozicijaXPredmeta[predmetZaPronalaziti[redniBrojPredmetaZaHint]];
					krajnjaPozicijaYHint=aktuelnaPozicijaYPredmeta[predmetZaPronalaziti[redniBrojPredmetaZaHint]];
					redniBrojPredmetaNaKojiPokazujeHint=predmetZaPronalaziti[redniBrojPredmetaZaHint];
				}
				else{
					krajnjaPozicijaXHint=aktuelnaPozicijaXPortaDoSkrivenePozadine;
					krajnjaPozicijaYHint=aktuelnaPozicijaYPortaDoSkrivenePozadine;
					redniBrojPredmetaNaKojiPokazujeHint=100;
				}
				
			}
			else{
				int brPredmetaKojiSeTrazeIKojiSuJosPrisutni=0;
				int brTrazenog=0;//broj trazenog predmeta
				int[] predmetZaPronalaziti=new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				
				//GETS DA LI SE TRAZE PREDMETI U TRENUTNOJ LOKACIJI
				for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++){
					if(currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0){
						
						predmetZaPronalaziti[brTrazenog]=i;
						brTrazenog++;
						brPredmetaKojiSeTrazeIKojiSuJosPrisutni++;
					}
				}
				
				int redniBrojPredmetaZaHint=Random.Range(0,brPredmetaKojiSeTrazeIKojiSuJosPrisutni);
				krajnjaPozicijaXHint=aktuelnaPozicijaXSkrivenePozadine+aktuelnaPozicijaXPredmeta[predmetZaPronalaziti[redniBrojPredmetaZaHint]];
				krajnjaPozicijaYHint=aktuelnaPozicijaYSkrivenePozadine+aktuelnaPozicijaYPredmeta[predmetZaPronalaziti[redniBrojPredmetaZaHint]];
				redniBrojPredmetaNaKojiPokazujeHint=predmetZaPronalaziti[redniBrojPredmetaZaHint];
			}
			
			//ovaj deo za hint koji se mora raditi za svaki hint pojedinacno
			for(int f=0;f<8;f++){
				// Stars are placed back at the start point so nothing is drawn at an old target
				// before phase 1 begins.
				trenutnaPozicijaXZvezdiceZaHint[f]=pocetnaPozicijaXHint;
				trenutnaPozicijaYZvezdiceZaHint[f]=pocetnaPozicijaYHint;
			}

			
			
			
			for(int h=0;h<8;h++){
				timeOfAnimationHint1[h]=0f;
				timeOfAnimationHint2[h]=0f;
				timeOfAnimationHint3[h]=0f;
			}
			timeOfAnimationHintTotal=0f;

			// Resets the fill, so the button empties and PuniHint has to refill it before the next
			// hint.
			trenutnoVremePunjenjaHint=0f;

			zvezdicaZaHint[0].SetActive(true);
			zvezdicaZaHintSkriveneLokacije[0].SetActive(true);

			// Star 0 gets the highest sorting order, so earlier stars are drawn on top of later
			// ones.
			for(sbyte zv=0;zv<8;zv++){
				zvezdicaZaHint[zv].SetActive(true);
				zvezdicaZaHint[zv].GetComponent<Renderer>().sortingOrder=100-zv;
				zvezdicaZaHintSkriveneLokacije[zv].SetActive(true);
				zvezdicaZaHintSkriveneLokacije[zv].GetComponent<Renderer>().sortingOrder=100-zv;
			}
		}

		else{
			
			// With nothing left to find, every phase flag and timer is cleared so AnimirajHint
			// moves no star.
			for(int i=0;i<8;i++){
				if(i==0){
					animacija1HintUToku[i]=false;
				}
				else{
					animacija1HintUToku[i]=false;
				}
				
				animacija2HintUToku[i]=false;
				animacija3HintUToku[i]=false;
			}
			
			for(int h=0;h<8;h++){
				timeOfAnimationHint1[h]=0f;
				timeOfAnimationHint2[h]=0f;
				timeOfAnimationHint3[h]=0f;
			}
			timeOfAnimationHintTotal=0f;
		}
	}
	
	
	
	
	
	/// <summary>
	/// Stops the hint at once: it clears the running flag and phases, parks both star sets at the
	/// start point and hides them.
	/// </summary>
	public void NasilnoOkoncajHint(){

		hintUToku=false;

		// Stores -100, which is not the portal marker 100.
		redniBrojPredmetaNaKojiPokazujeHint=-100;

		for(int i=0;i<8;i++){
			animacija1HintUToku[i]=false;
			animacija2HintUToku[i]=false;
			animacija3HintUToku[i]=false;
		}
		
		pocetnaPozicijaXHint=-927f;
		pocetnaPozicijaYHint=-512f;

		for(int i=0;i<8;i++){
			trenutnaPozicijaXZvezdiceZaHint[i]=-927f;
			trenutnaPozicijaYZvezdiceZaHint[i]=-512f;
			
			//ovaj deo za hint koji se mora raditi za svaki hint pojedinacno
			zvezdicaZaHint[i].transform.localPosition=new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],trenutnaPozicijaYZvezdiceZaHint[i],0f);
			// Restores each star's base alpha, so a star hidden partway through the phase-3 fade
			// does not come back faded.
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color=new Color(1f,1f,1f,alphaZvezdiceZaHint[i]);
			zvezdicaZaHint[i].SetActive(false);

			zvezdicaZaHintSkriveneLokacije[i].transform.localPosition=new Vector3(trenutnaPozicijaXZvezdiceZaHint[i]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,trenutnaPozicijaYZvezdiceZaHint[i]-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f);
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color=new Color(1f,1f,1f,alphaZvezdiceZaHint[i]);
			zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
		}



		for(int h=0;h<8;h++){
			timeOfAnimationHint1[h]=0f;
			timeOfAnimationHint2[h]=0f;
			timeOfAnimationHint3[h]=0f;
		}
		timeOfAnimationHintTotal=0f;
	}

	/// <summary>
	/// Returns true when no sought item is left unfound, which includes the case where nothing is
	/// sought at all.
	/// </summary>
	public bool LevelCompleted(){

		
		
		bool levelCompleted=true;
		
		//GETS DA LI SE TRAZE PREDMETI U TRENUTNOJ LOKACIJI
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			if(currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0){
				levelCompleted=false;
			}
		}
		
		return levelCompleted;
	}
}
