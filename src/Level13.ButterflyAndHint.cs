/*
 * Drives Level13's butterfly flight, the hint button's charge and an eight-star hint that flies to
 * a random unfound item, and checks which wanted items remain. The animations advance by
 * Time.deltaTime and are meant to run once per frame: PostaviPocenteVrednostiZaHint arms the stars
 * and empties the charge, AnimirajHint moves them while hintUToku is true, PuniHint refills the
 * charge, and the Nasilno methods stop an effect and reset it. Items are tracked in two shared
 * arrays, where 1 means wanted and 0 means not found. Indices from
 * UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI upward lie in the hidden background.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level13 : MonoBehaviour {
	
	/// <summary>
	/// Moves the butterfly chosen by redniBrojZanimacijeLeptir one frame along its flight: 1 moves
	/// zanimacijaLeptir and 2 moves zanimacijaLeptirBlue, with the same math in both branches. X
	/// moves linearly from start to end over UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR, while Y is
	/// retargeted every 0.3 s, which makes the path wander. Scale is recomputed on every call so
	/// the butterfly follows the current zoom.
	/// </summary>
	public void AnimirajZanimacijuLeptir () {
		scaleLeptir=SCALE_NORMAL_LEPTIR*vrednostZumiranja;
		if(zanimacijaUTokuLeptir==true) {//ovo se desava kada je izabran figynicer-leptir
			if(redniBrojZanimacijeLeptir==1) {
				//animacija prelaska leptira u drugi red
				timeOfAnimationZanimacijeLeptir+= Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira+= Time.deltaTime;
				//gde se u toku animacije promeni pravac leptira
				if(protekloVremeNakonPromeneSmeraLeptira>=0.3f) {
					
					pocetnaPozicijaYZanimacijeLeptir= trenutnaPozicijaYZanimacijeLeptir  ;
					// A new Y leg starts where the butterfly is now, so the path does not jump. It
					// ends -40 plus a random 0..MAX_PROMENA_VISINE_LETA_LEPTIRA away; if that max
					// were 80, each leg would move anywhere from 40 down to 40 up.
					krajnjaPozicijaYZanimacijeLeptir= pocetnaPozicijaYZanimacijeLeptir+ (-40+1f*UnityEngine.Random.Range(0f,MAX_PROMENA_VISINE_LETA_LEPTIRA));
					
					protekloVremeNakonPromeneSmeraLeptira=0f;
				}
				trenutnaPozicijaXZanimacijeLeptir	= pocetnaPozicijaXZanimacijeLeptir +
					(krajnjaPozicijaXZanimacijeLeptir-pocetnaPozicijaXZanimacijeLeptir)*
						(timeOfAnimationZanimacijeLeptir/UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				// Y is interpolated over the current 0.3 s leg only, so 0.15 s into a leg it sits
				// halfway between that leg's start and its target.
				trenutnaPozicijaYZanimacijeLeptir	= pocetnaPozicijaYZanimacijeLeptir +
					(krajnjaPozicijaYZanimacijeLeptir-pocetnaPozicijaYZanimacijeLeptir)*
						(protekloVremeNakonPromeneSmeraLeptira/0.3f);

				zanimacijaLeptir.transform.localPosition= new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0);
				zanimacijaLeptir.transform.localScale= new Vector3 (scaleLeptir,scaleLeptir,1);
				
				// Once the total time is used up, the butterfly is hidden, the in-progress flag is
				// cleared and the shared flight variables are reset, so the next run starts
				// afresh.
				if(timeOfAnimationZanimacijeLeptir>= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR) {
					zanimacijaUTokuLeptir=false;
					timeOfAnimationZanimacijeLeptir=0;
					zanimacijaLeptir.SetActive(false);
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
				
			}
			// Runs the same flight for the blue butterfly. Both branches share one set of flight
			// variables and clocks.
			if(redniBrojZanimacijeLeptir==2) {
				//animacija prelaska leptira u drugi red
				timeOfAnimationZanimacijeLeptir+= Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira+= Time.deltaTime;
				//gde se u toku animacije promeni pravac leptira
				if(protekloVremeNakonPromeneSmeraLeptira>=0.3f) {
					
					pocetnaPozicijaYZanimacijeLeptir= trenutnaPozicijaYZanimacijeLeptir  ;
					krajnjaPozicijaYZanimacijeLeptir= pocetnaPozicijaYZanimacijeLeptir+ (-40+1f*UnityEngine.Random.Range(0f,MAX_PROMENA_VISINE_LETA_LEPTIRA));
					
					protekloVremeNakonPromeneSmeraLeptira=0f;
				}
				trenutnaPozicijaXZanimacijeLeptir	= pocetnaPozicijaXZanimacijeLeptir +
					(krajnjaPozicijaXZanimacijeLeptir-pocetnaPozicijaXZanimacijeLeptir)*
						(timeOfAnimationZanimacijeLeptir/UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir	= pocetnaPozicijaYZanimacijeLeptir +
					(krajnjaPozicijaYZanimacijeLeptir-pocetnaPozicijaYZanimacijeLeptir)*
						(protekloVremeNakonPromeneSmeraLeptira/0.3f);

				zanimacijaLeptirBlue.transform.localPosition= new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0);
				zanimacijaLeptirBlue.transform.localScale= new Vector3 (scaleLeptir,scaleLeptir,1);
				
				if(timeOfAnimationZanimacijeLeptir>= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR) {
					zanimacijaUTokuLeptir=false;
					timeOfAnimationZanimacijeLeptir=0;
					zanimacijaLeptirBlue.SetActive(false);
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
				
			}
		}
	}
	
	public void NasilnoOkoncajZanimacijuLeptir() {
		
		// The flight variables are reset first, so the position and scale written below to both
		// butterflies are the reset values and not those of the interrupted flight. Both
		// butterflies are hidden, whichever one was flying.
		InicijalizujPromenljiveZaZanimacijuLeptir();
		zanimacijaLeptir.SetActive(false);
		zanimacijaLeptirBlue.SetActive(false);
		zanimacijaLeptir.transform.localPosition= new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0);
		zanimacijaLeptirBlue.transform.localPosition= new Vector3(trenutnaPozicijaXZanimacijeLeptir,trenutnaPozicijaYZanimacijeLeptir,0);
		zanimacijaLeptir.transform.localScale= new Vector3 (scaleLeptir,scaleLeptir,1);
		zanimacijaLeptirBlue.transform.localScale= new Vector3 (scaleLeptir,scaleLeptir,1);
	}
	
	/// <summary>
	/// Charges the hint button by one frame. The indicator hintHint is shown only once the charge
	/// reaches UKUPNO_VREME_PUNJENJA_HINT, and the button's fill image shows the charged fraction.
	/// </summary>
	public void PuniHint() {
		trenutnoVremePunjenjaHint+=Time.deltaTime;
		if(trenutnoVremePunjenjaHint <UKUPNO_VREME_PUNJENJA_HINT) {
			hintHint.SetActive(false);
		}
		else{
			hintHint.SetActive(true);
		}
		// Past 98% of the total, the charge snaps to full and stays there, because every later
		// frame clamps it back. With a 10 s total, a frame reaching 9.85 s sets it to 10 and the
		// fill to 1. hintHint turns on only the next frame, because the show check ran before the
		// snap.
		if(trenutnoVremePunjenjaHint>0.98f*UKUPNO_VREME_PUNJENJA_HINT) {
			trenutnoVremePunjenjaHint=UKUPNO_VREME_PUNJENJA_HINT;
		}
		
		float tempFiil =(trenutnoVremePunjenjaHint/UKUPNO_VREME_PUNJENJA_HINT)	;
		buttonZaHint.image.fillAmount= tempFiil;
		
	}
	
	/// <summary>
	/// Advances the eight hint stars one frame while hintUToku is true. Star i waits
	/// i*KASNJENJE_ZVEZDICE seconds, then flies to the target for 2 s in phase one. It orbits the
	/// target in phase two until its clock passes 5 s, then keeps orbiting while it fades in phase
	/// three until 7 s, when it is hidden. Traced through, star i disappears about 9 +
	/// i*KASNJENJE_ZVEZDICE seconds after the hint starts.
	/// </summary>
	public void AnimirajHint() {
		if(hintUToku==true) {
			timeOfAnimationHintTotal+= Time.deltaTime;//ovo nisam znao u kom metodu da smestim tako da je stavljeno ovde ali moze i na drugi nacin
			// The target is recomputed every frame from current positions, so the stars keep
			// tracking it if the scene moves or zooms. Index 100 is stored by
			// PostaviPocenteVrednostiZaHint when the chosen item lies in the hidden background
			// while the main view is shown; the stars then aim at the portal to that background.
			if(redniBrojPredmetaNaKojiPokazujeHint!=100) {
				// Items in the hidden-background range are placed relative to that background, so
				// its current position is added.
				if(redniBrojPredmetaNaKojiPokazujeHint>=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
					krajnjaPozicijaXHint=aktuelnaPozicijaXSkrivenePozadine+aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
					krajnjaPozicijaYHint=aktuelnaPozicijaYSkrivenePozadine+aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
				}
				else {
					krajnjaPozicijaXHint=aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
					krajnjaPozicijaYHint=aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
				}
			}
			else {
				krajnjaPozicijaXHint=aktuelnaPozicijaXPortaDoSkrivenePozadine;
				krajnjaPozicijaYHint=aktuelnaPozicijaYPortaDoSkrivenePozadine;
			}
			//prvi deo animacije interpolacija izmedju pocetne i krajnje pozicije hint animacije
			for (int i = 0; i < 8; i++) {
				if(animacija1HintUToku[i]==true) {
					// Until its own delay has passed, a star is neither moved nor redrawn, so it
					// stays where PostaviPocenteVrednostiZaHint left it, at the start point.
					if(timeOfAnimationHint1[i]>=i*KASNJENJE_ZVEZDICE) {
						// The path is a straight line from start to target over 2 s, plus a wobble
						// of amplitude 50*vrednostZumiranja. The term sin(6π·t/2) makes three full
						// waves in 2 s and is 0 at both ends, so the star lands exactly on the
						// line's end. Y aims 50 below the target because the orbit begins at the
						// target minus 50*vrednostZumiranja, so with zoom 1 the two phases join
						// without a jump.
						trenutnaPozicijaXZvezdiceZaHint[i] =
							pocetnaPozicijaXHint+(krajnjaPozicijaXHint-pocetnaPozicijaXHint)*((timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE)/2f)
							+vrednostZumiranja*50*Mathf.Sin(6*Mathf.PI*(timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE)/2f);
						trenutnaPozicijaYZvezdiceZaHint[i] =
							pocetnaPozicijaYHint+(krajnjaPozicijaYHint-pocetnaPozicijaYHint-50)*((timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE)/2f)
							+vrednostZumiranja*50*Mathf.Sin(6*Mathf.PI*(timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE)/2f);
						
						float tempA;
						
						// Alpha flickers between 70% and 100% of the star's base alpha, and each
						// star's flicker is shifted by its delay.
						tempA=alphaZvezdiceZaHint[i]*(0.7f+Mathf.Abs(0.3f*Mathf.Cos((5*timeOfAnimationHint1[i]+i*KASNJENJE_ZVEZDICE))));
						
						zvezdicaZaHint[i].SetActive(true);
						zvezdicaZaHint[i].transform.localPosition= new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],trenutnaPozicijaYZvezdiceZaHint[i],0);
						zvezdicaZaHint[i].transform.localScale= new Vector3 (vrednostZumiranja*sizeZvezdiceZaHint[i],vrednostZumiranja*sizeZvezdiceZaHint[i],0);
						// Spin uses the shared total clock, so all stars turn together at
						// BRZINA_OKRETANJA_ZVEZDICE degrees per second.
						zvezdicaZaHint[i].transform.localEulerAngles= new Vector3(0,0,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal	);
						zvezdicaZaHint[i].GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, tempA);
						
						zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
						// The twin is the same star shifted by
						// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, moved down by
						// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE and scaled by the hidden location's
						// own zoom, so it mirrors the star in hidden-location coordinates.
						zvezdicaZaHintSkriveneLokacije[i].transform.localPosition= new Vector3(trenutnaPozicijaXZvezdiceZaHint[i]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,trenutnaPozicijaYZvezdiceZaHint[i]-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0);
						zvezdicaZaHintSkriveneLokacije[i].transform.localScale= new Vector3 (vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[i],vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[i],0);
						zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles= new Vector3(0,0,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal	);
						zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, tempA);
					}
					timeOfAnimationHint1[i]+= Time.deltaTime;
					if(timeOfAnimationHint1[i]>(2f+i*KASNJENJE_ZVEZDICE)) {
						animacija1HintUToku[i]=false;
						animacija2HintUToku[i]=true;
						// Time past the end of phase one carries into phase two's clock, so a long
						// frame does not lose time.
						timeOfAnimationHint2[i]=timeOfAnimationHint1[i]-2f-i*KASNJENJE_ZVEZDICE;
						timeOfAnimationHint1[i]=0;
					}
					if(timeOfAnimationHint1[i]>(i*KASNJENJE_ZVEZDICE)&&timeOfAnimationHint1[i]<=(2f+i*KASNJENJE_ZVEZDICE)) {
						animacija1HintUToku[i]=true;
					}
					
				}
				//drugi deo animacije -> obrtanje oko krajnje pozicije 1.56 povratak u pocetnu te pa 0 do 2*3.14/0.38=16.52 opet u pocetnu da oblik bude malo nepravilniji
				else if(animacija2HintUToku[i]==true) {
					// The star orbits the target at radius 50*vrednostZumiranja, and the angle
					// 2t/VREME_OKRETANJA_ZVEZDICE_HINT2 completes a lap every
					// π·VREME_OKRETANJA_ZVEZDICE_HINT2 seconds. At t=0 the star sits directly
					// below the target, which is where phase one ended.
					trenutnaPozicijaXZvezdiceZaHint[i]= krajnjaPozicijaXHint-vrednostZumiranja*50*Mathf.Sin(2f*timeOfAnimationHint2[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[i]= krajnjaPozicijaYHint-vrednostZumiranja*50*Mathf.Cos(2f*timeOfAnimationHint2[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
					
					float tempA;
					
					tempA=alphaZvezdiceZaHint[i]*(0.7f+Mathf.Abs(0.3f*Mathf.Cos((5*timeOfAnimationHint1[i]+i*KASNJENJE_ZVEZDICE))));
					
					zvezdicaZaHint[i].SetActive(true);
					zvezdicaZaHint[i].transform.localPosition= new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],trenutnaPozicijaYZvezdiceZaHint[i],0);
					zvezdicaZaHint[i].transform.localScale= new Vector3 (vrednostZumiranja*sizeZvezdiceZaHint[i],vrednostZumiranja*sizeZvezdiceZaHint[i],0);
					zvezdicaZaHint[i].transform.localEulerAngles= new Vector3(0,0,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal	);
					zvezdicaZaHint[i].GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, tempA);
					
					zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
					zvezdicaZaHintSkriveneLokacije[i].transform.localPosition= new Vector3(trenutnaPozicijaXZvezdiceZaHint[i]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,trenutnaPozicijaYZvezdiceZaHint[i]-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0);
					zvezdicaZaHintSkriveneLokacije[i].transform.localScale= new Vector3 (vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[i],vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[i],0);
					zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles= new Vector3(0,0,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal	);
					zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, tempA);
					
					timeOfAnimationHint2[i]+= Time.deltaTime;
					if(timeOfAnimationHint2[i]>5f) {
						animacija2HintUToku[i]=false;
						animacija3HintUToku[i]	=	true;
						// Phase three takes over the clock as it stands, just past 5 s, so the
						// orbit continues from the same angle without a jump.
						timeOfAnimationHint3[i]=timeOfAnimationHint2[i];
						timeOfAnimationHint2[i]=0;
					}
				}
				//treci deo animacije -> obrtanje oko krajnje pozicije 1.56 povratak u pocetnu te pa 0 do 2*3.14/0.38=16.52 opet u pocetnu da oblik bude malo nepravilniji
				else if(animacija3HintUToku[i]==true) {

					trenutnaPozicijaXZvezdiceZaHint[i]= krajnjaPozicijaXHint-vrednostZumiranja*50*Mathf.Sin(2f*timeOfAnimationHint3[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[i]= krajnjaPozicijaYHint-vrednostZumiranja*50*Mathf.Cos(2f*timeOfAnimationHint3[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
					
					float tempA;
					// Alpha drops by 0.5 per second past 5 s and is clamped at 0. Phase 3 ends at
					// 7 s, by which time alpha has fallen by 1. Each star uses its own
					// clock.
					tempA=alphaZvezdiceZaHint[i]-(timeOfAnimationHint3[i]-5f)/2f;
					
					if(tempA<=0) {
						tempA=0;
					}
					
					zvezdicaZaHint[i].transform.localPosition= new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],trenutnaPozicijaYZvezdiceZaHint[i],0);
					zvezdicaZaHint[i].transform.localScale= new Vector3 (vrednostZumiranja*sizeZvezdiceZaHint[i],vrednostZumiranja*sizeZvezdiceZaHint[i],0);
					zvezdicaZaHint[i].transform.localEulerAngles= new Vector3(0,0,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal	);
					zvezdicaZaHint[i].GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, tempA);
					
					zvezdicaZaHintSkriveneLokacije[i].transform.localPosition= new Vector3(trenutnaPozicijaXZvezdiceZaHint[i]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,trenutnaPozicijaYZvezdiceZaHint[i]-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0);
					zvezdicaZaHintSkriveneLokacije[i].transform.localScale= new Vector3 (vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[i],vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[i],0);
					zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles= new Vector3(0,0,-BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal	);
					zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, tempA);

					timeOfAnimationHint3[i]+= Time.deltaTime;
					// A finished star drops out of all three phase branches and is left alone on
					// later frames.
					if(timeOfAnimationHint3[i]>=7f) {
						zvezdicaZaHint[i].SetActive(false);
						zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
						// The whole hint ends when star 7 finishes. With a positive
						// KASNJENJE_ZVEZDICE it starts last, and every star spends the same time
						// in phases two and three, so star 7 is the last to finish.
						if(i==7) {
							hintUToku=false;
						}
						animacija3HintUToku[i]=false;
					}
				}
			}
		}

	}
	
	/// <summary>
	/// Returns true when at least one wanted item, in the main picture or the hidden background, is
	/// still unfound; it checks every index below UKUPAN_BROJ_PREDMETA.
	/// </summary>
	public bool DaLiPostojiHintUProstoriji() {
		bool DA_LI_IMA_HINTA_U_PROSTORIJI=false;
		int brojPredmetaKojeTrebaTrazitiAliOsTateOvihKojiJosNijeNadjen=0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if(currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0) {
				brojPredmetaKojeTrebaTrazitiAliOsTateOvihKojiJosNijeNadjen++;
			}
		}
		if(brojPredmetaKojeTrebaTrazitiAliOsTateOvihKojiJosNijeNadjen>0) {
			DA_LI_IMA_HINTA_U_PROSTORIJI=true;
		}
		return DA_LI_IMA_HINTA_U_PROSTORIJI;
	}
	
	//kod koji radi nalaz predmeta u skrivenoj pozadini
	public bool DaLiPostojiSkriveniPredmetUSkrivenojPozadini() {
		// Runs the same test as DaLiPostojiHintUProstoriji, but only over the hidden-background
		// index range, so it returns false when every item still to find is in the main picture.
		bool DA_LI_IMA_HINTA_U_SKRIVENOJ_PROSTORIJI=false;
		int brojPredmetaKojeTrebaTrazitiAliOsTateOvihKojiJosNijeNadjen=0;
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			if(currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0) {
				brojPredmetaKojeTrebaTrazitiAliOsTateOvihKojiJosNijeNadjen++;
			}
		}
		if(brojPredmetaKojeTrebaTrazitiAliOsTateOvihKojiJosNijeNadjen>0) {
			DA_LI_IMA_HINTA_U_SKRIVENOJ_PROSTORIJI=true;
		}
		return DA_LI_IMA_HINTA_U_SKRIVENOJ_PROSTORIJI;
	}
	
	//id 0 znaci u okviru one cele pozadine, ostalo znaci da je u skrivenoj pozadini
	public void PostaviPocenteVrednostiZaHint(int brojPozadine) {
		// When no wanted item is unfound, the method only clears the phase flags and clocks and
		// leaves the stars as they are. hintUToku is not set here, so AnimirajHint does nothing
		// until something else sets it.
		int idBrojPozadineSkrivezHintA=brojPozadine;
		
		if(DaLiPostojiHintUProstoriji()==true)	{//kod koji prvi put postavlja pocetne vrednosti pri hintu
			// Every star is armed for phase one at once; the per-star delay in AnimirajHint
			// staggers them, not these flags.
			for (int i = 0; i < 8; i++) {
				if(i==0) {
					animacija1HintUToku[i]=true;
				}
				else {
					animacija1HintUToku[i]=true;
				}
				animacija2HintUToku[i]=false;
				animacija3HintUToku[i]=false;
			}
			
			// All stars start from this fixed point, the same point NasilnoOkoncajHint restores.
			pocetnaPozicijaXHint=-927;
			pocetnaPozicijaYHint=-512;
			
				
			if(idBrojPozadineSkrivezHintA==0) {
				//pravljenje hint animacije
				int brojPredmetaKojeTrebaTrazitiAliOsTateOvihKojiJosNijeNadjen=0;
				int brojac=0;
				// The indices of unfound wanted items are packed into the front of this array, so
				// the number of such items must not exceed UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE.
				int[] pokazivacNaPrvoSlobodnoMestoIRedniPredmet=new int	[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
					if(currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0) {
						pokazivacNaPrvoSlobodnoMestoIRedniPredmet[brojac]=i;
						brojac++;
						brojPredmetaKojeTrebaTrazitiAliOsTateOvihKojiJosNijeNadjen++;
					}
				}
				// Random.Range with ints excludes its upper bound, so this picks one collected
				// slot. With unfound items 3, 7 and 12, the list starts 3, 7, 12 and the pick is
				// 0, 1 or 2.
				int trenutniIndeksNizaPokazivacNaPrvoSlobodnoMestoIRedniPredmet= UnityEngine.Random.Range(0,brojPredmetaKojeTrebaTrazitiAliOsTateOvihKojiJosNijeNadjen);
				// An item inside the main picture is pointed at directly. An item in the hidden
				// background is not; the stars go to the portal instead, and the index is set to
				// 100 for AnimirajHint to recognise.
				if(pokazivacNaPrvoSlobodnoMestoIRedniPredmet[trenutniIndeksNizaPokazivacNaPrvoSlobodnoMestoIRedniPredmet]<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
					krajnjaPozicijaXHint=aktuelnaPozicijaXPredmeta[pokazivacNaPrvoSlobodnoMestoIRedniPredmet[trenutniIndeksNizaPokazivacNaPrvoSlobodnoMestoIRedniPredmet]];
					krajnjaPozicijaYHint=aktuelnaPozicijaYPredmeta[pokazivacNaPrvoSlobodnoMestoIRedniPredmet[trenutniIndeksNizaPokazivacNaPrvoSlobodnoMestoIRedniPredmet]];
					redniBrojPredmetaNaKojiPokazujeHint=pokazivacNaPrvoSlobodnoMestoIRedniPredmet[trenutniIndeksNizaPokazivacNaPrvoSlobodnoMestoIRedniPredmet];
				}
				else {
					krajnjaPozicijaXHint=aktuelnaPozicijaXPortaDoSkrivenePozadine;
					krajnjaPozicijaYHint=aktuelnaPozicijaYPortaDoSkrivenePozadine;
					redniBrojPredmetaNaKojiPokazujeHint=100;
				}
			}			
			else {
				
				
				//pravljenje hint animacije
				int brojPredmetaKojeTrebaTrazitiAliOsTateOvihKojiJosNijeNadjen=0;
				int brojac=0;
				int[] pokazivacNaPrvoSlobodnoMestoIRedniPredmet=new int	[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				// Only the hidden-background range is collected here. The target adds the hidden
				// background's position, matching what AnimirajHint recomputes for indices in that
				// range.
				for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
					if(currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0) {
						pokazivacNaPrvoSlobodnoMestoIRedniPredmet[brojac]=i;
						brojac++;
						brojPredmetaKojeTrebaTrazitiAliOsTateOvihKojiJosNijeNadjen++;
					}
				}
				int trenutniIndeksNizaPokazivacNaPrvoSlobodnoMestoIRedniPredmet= UnityEngine.Random.Range(0,brojPredmetaKojeTrebaTrazitiAliOsTateOvihKojiJosNijeNadjen);
				krajnjaPozicijaXHint=aktuelnaPozicijaXSkrivenePozadine+aktuelnaPozicijaXPredmeta[pokazivacNaPrvoSlobodnoMestoIRedniPredmet[trenutniIndeksNizaPokazivacNaPrvoSlobodnoMestoIRedniPredmet]];
				krajnjaPozicijaYHint=aktuelnaPozicijaYSkrivenePozadine+aktuelnaPozicijaYPredmeta[pokazivacNaPrvoSlobodnoMestoIRedniPredmet[trenutniIndeksNizaPokazivacNaPrvoSlobodnoMestoIRedniPredmet]];
				redniBrojPredmetaNaKojiPokazujeHint=pokazivacNaPrvoSlobodnoMestoIRedniPredmet[trenutniIndeksNizaPokazivacNaPrvoSlobodnoMestoIRedniPredmet];
			}

			for (int i = 0; i < 8; i++) {
				trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
				trenutnaPozicijaYZvezdiceZaHint[i]=	pocetnaPozicijaYHint;
			}
			
			for (int i = 0; i < 8; i++) {
				timeOfAnimationHint1[i]=0;
				timeOfAnimationHint2[i]=0;
				timeOfAnimationHint3[i]=0;
			}
			timeOfAnimationHintTotal=0;
			// Using a hint empties the hint button's charge, so PuniHint refills it from zero.
			trenutnoVremePunjenjaHint=0;

			zvezdicaZaHint[0].SetActive(true);
			zvezdicaZaHintSkriveneLokacije[0].SetActive(true);
			for (int i = 0; i < 8; i++) {
				zvezdicaZaHint[i].SetActive(true);
				// Sorting order runs from 100 for star 0 down to 93 for star 7, so earlier stars
				// are drawn over later ones.
				zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder=100-i;
				zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
				zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder=100-i;
			}
			
		
		}
		else {
			// With no unfound item, nothing is armed. Clearing every phase flag keeps AnimirajHint
			// from moving any star even if hintUToku is set, and the hint charge is left as it
			// was.
			for (int i = 0; i < 8; i++) {
				if(i==0) {
					animacija1HintUToku[i]=false;
				}
				else {
					animacija1HintUToku[i]=false;
				}
				animacija2HintUToku[i]=false;
				animacija3HintUToku[i]=false;
			}
			
			for (int i = 0; i < 8; i++) {
				timeOfAnimationHint1[i]=0;
				timeOfAnimationHint2[i]=0;
				timeOfAnimationHint3[i]=0;
			}
			timeOfAnimationHintTotal=0;
		}
	}
	
	/// <summary>
	/// Stops the hint at once: every phase is cleared, all stars and twins go back to the start
	/// point and are hidden, and all clocks are zeroed. The charge kept by PuniHint is not touched.
	/// </summary>
	public void NasilnoOkoncajHint() {
		//ovu animaciju nisam radio onako kako se obicno radi kod drugih nasiljenih ispisavanja animacija iz razloga sto
		//je ovde potreban metod za prekidanje barem u istoj klasi jer svi metodi ove animacije su u ovoj klasi a
		//ostale animacije su u drugim klasama
		hintUToku=false;
		redniBrojPredmetaNaKojiPokazujeHint=-100;//-100 znaci da se nista ne poziva i nece postici poziciju u sledecom koraku
		for (int i = 0; i < 8; i++) {
			animacija1HintUToku[i]=false;
			animacija2HintUToku[i]=false;
			animacija3HintUToku[i]=false;
		}
		
			pocetnaPozicijaXHint=-927;
			pocetnaPozicijaYHint=-512;
		
		for (int i = 0; i < 8; i++) {
			trenutnaPozicijaXZvezdiceZaHint[i] = -927;
			trenutnaPozicijaYZvezdiceZaHint[i]=	-512;
			zvezdicaZaHint[i].transform.localPosition= new Vector3(trenutnaPozicijaXZvezdiceZaHint[i],trenutnaPozicijaYZvezdiceZaHint[i],0);
			// Each star's base alpha is restored, so a star hidden mid-fade does not start the
			// next hint faint.
			zvezdicaZaHint[i].GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, alphaZvezdiceZaHint[i]);
			zvezdicaZaHint[i].SetActive(false);
			
			zvezdicaZaHintSkriveneLokacije[i].transform.localPosition= new Vector3(trenutnaPozicijaXZvezdiceZaHint[i]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,trenutnaPozicijaYZvezdiceZaHint[i]-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0);
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, alphaZvezdiceZaHint[i]);
			zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
		}
		
		for (int i = 0; i < 8; i++) {
			timeOfAnimationHint1[i]=0;
			timeOfAnimationHint2[i]=0;
			timeOfAnimationHint3[i]=0;
		}
		timeOfAnimationHintTotal=0;
	}
	
	//check if game is completed
	public bool LevelCompleted() {
		// Returns true unless some wanted item is still unfound, the opposite of
		// DaLiPostojiHintUProstoriji. With nothing wanted, it returns true.
		bool daLiJeSvePronadjeno=true;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if(currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0) {
				daLiJeSvePronadjeno=false;
			}
		}
		return daLiJeSvePronadjeno;
	}
}
