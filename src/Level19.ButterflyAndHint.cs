/*
 * Animates two on-screen effects, each call advancing by one frame's Time.deltaTime. The first is
 * a butterfly sprite, default or blue, that crosses the screen while its height wanders. The
 * second is a hint of eight stars that fly from the bottom-left corner to a pending item, circle
 * it and fade out. PuniHint charges the hint button, PostaviPocenteVrednostiZaHint picks a random
 * sought-but-unfound item and arms the stars, and AnimirajHint moves them while hintUToku is true;
 * the NasilnoOkoncaj methods stop either effect at once. These methods share the star phase flags,
 * the per-phase timers, the target index and the sought/found flag arrays, and items from index
 * UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up sit in a hidden background offset from
 * the main picture.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level19 : MonoBehaviour {

	/// <summary>
	/// Advances the running butterfly flight. X moves linearly from start to end over
	/// UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR, while Y draws a new target every 0.3 s and eases
	/// toward it. redniBrojZanimacijeLeptir chooses the sprite (1 default, 2 blue); any other value
	/// moves neither sprite, even while the flag is set.
	/// </summary>
	public void AnimirajZanimacijuLeptir() {
		// Recomputed on every call, even with no flight running, so the size follows the current
		// zoom.
		scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

		if (zanimacijaUTokuLeptir) {
			if (redniBrojZanimacijeLeptir == 1) {
				timeOfAnimationZanimacijeLeptir+=Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				// A new Y leg starts where the last frame left Y, so the path has no jump. The
				// offset lies in [-MAX/2, +MAX/2]; for example, MAX 100 with a random draw of 70
				// gives -50 + 70 = +20.
				if (protekloVremeNakonPromeneSmeraLeptira>=0.3f) {
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-(MAX_PROMENA_VISINE_LETA_LEPTIRA/2) + (1)*Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0;
				}
				// The fraction is total elapsed time over the full duration; on the final frame it
				// can pass 1 slightly, because the end check comes after the position is written.
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * ((timeOfAnimationZanimacijeLeptir) / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				// The fraction is leg time over 0.3 s, running from 0 to 1 within each leg; right
				// after a leg restart it is 0, so Y equals the new start.
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * ((protekloVremeNakonPromeneSmeraLeptira) / 0.3f);
				zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
				zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
				// On finish the flag and timer are cleared and the sprite is hidden before
				// InicijalizujPromenljiveZaZanimacijuLeptir resets the fields for the next flight.
				if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR) {
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0;
					zanimacijaLeptir.SetActive(false);
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}
			// Same flight as branch 1, applied to the blue sprite.
			if (redniBrojZanimacijeLeptir == 2) {
				timeOfAnimationZanimacijeLeptir+=Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				if (protekloVremeNakonPromeneSmeraLeptira>=0.3f) {
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-(MAX_PROMENA_VISINE_LETA_LEPTIRA/2) + (1)*Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0;
				}
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * ((timeOfAnimationZanimacijeLeptir) / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * ((protekloVremeNakonPromeneSmeraLeptira) / 0.3f);
				zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
				zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
				if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR) {
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0;
					zanimacijaLeptirBlue.SetActive(false);
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}
		}
	}

	/// <summary>
	/// InicijalizujPromenljiveZaZanimacijuLeptir runs first, so both sprites, whichever was flying,
	/// are hidden and parked at the position and scale it leaves in the fields.
	/// </summary>
	public void NasilnoOkoncajZanimacijuLeptir() {
		InicijalizujPromenljiveZaZanimacijuLeptir ();
		zanimacijaLeptir.SetActive(false);
		zanimacijaLeptirBlue.SetActive (false);
		zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,  trenutnaPozicijaYZanimacijeLeptir, 0);
		zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir,  trenutnaPozicijaYZanimacijeLeptir, 0);
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
	}

	/// <summary>
	/// hintHint stays hidden until the accumulated time reaches UKUPNO_VREME_PUNJENJA_HINT; the
	/// button image fills in proportion meanwhile.
	/// </summary>
	public void PuniHint() {
		trenutnoVremePunjenjaHint+=Time.deltaTime;
		if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT) {
			hintHint.SetActive(false);
		} else {
			hintHint.SetActive(true);
		}
		// Past 98% the time snaps to full, so the fill reaches exactly 1 and never exceeds it;
		// with a 60 s charge, anything above 58.8 s becomes 60. The snap comes after the SetActive
		// check, so hintHint appears on the next call, once deltaTime is added again.
		if (trenutnoVremePunjenjaHint > (0.98f) * UKUPNO_VREME_PUNJENJA_HINT) {
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
		float pr = trenutnoVremePunjenjaHint/UKUPNO_VREME_PUNJENJA_HINT;
		buttonZaHint.image.fillAmount = pr;
	}
	
	/// <summary>
	/// Each of the eight stars runs phase 1 (travel), phase 2 (circling) and phase 3 (circling
	/// while fading) in turn, tracked by animacija1/2/3HintUToku[k] and one timer per phase. Every
	/// star is drawn twice: in the main view and as a copy in the hidden-location view.
	/// </summary>
	public void AnimirajHint() {
		if (hintUToku) {
			// This total drives the rotation of all stars, so they spin in step whatever phase
			// each is in.
			timeOfAnimationHintTotal+=Time.deltaTime;

			// The target is re-read every frame from current positions, so the stars follow the
			// item if it moves; 100 marks the portal to the hidden background.
			if (redniBrojPredmetaNaKojiPokazujeHint != 100) {
				// Hidden-background item coordinates are relative to that background, so its
				// current offset is added.
				if (redniBrojPredmetaNaKojiPokazujeHint>=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
					krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
					krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
				}else{
					krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
					krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
				}
			} else {
				krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
				krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
			}
			
			    for (int k=0; k<8; k++) {
					if (animacija1HintUToku [k]) {
						// Star k waits k*KASNJENJE_ZVEZDICE, which staggers the stars into a
						// trail; local time t then runs 0..2 s. X moves linearly over those 2 s
						// plus a wobble of zoom*50*sin(3πt), three full waves, and the sine is
						// back at 0 at t=2, so X lands on the target.
						if(timeOfAnimationHint1[k] >= (k*KASNJENJE_ZVEZDICE)){
							//trenutna pozicija zvezdice
							trenutnaPozicijaXZvezdiceZaHint[k] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint-pocetnaPozicijaXHint)*((timeOfAnimationHint1[k] - k*KASNJENJE_ZVEZDICE)/2f) 
								+ vrednostZumiranja * 50f * Mathf.Sin (2f * Mathf.PI * 3 * (timeOfAnimationHint1[k] - k*KASNJENJE_ZVEZDICE) / 2);
							// Y aims 50 below the target and carries the same wobble, so at t=2
							// the star sits at (endX, endY-50). At zoom 1 that is where the
							// phase-2 circle begins (sin 0 = 0, cos 0 = 1), so there is no jump.
							trenutnaPozicijaYZvezdiceZaHint[k] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint-pocetnaPozicijaYHint-50f)*((timeOfAnimationHint1[k] - k*KASNJENJE_ZVEZDICE)/2f) 
								+ vrednostZumiranja * 50f * Mathf.Sin (2f * Mathf.PI * 3 * (timeOfAnimationHint1[k] - k*KASNJENJE_ZVEZDICE) / 2);
							
							//alpha treperenje i alpha
							float alphaFactorAnimatedHint = alphaZvezdiceZaHint [k] * (0.7f + Mathf.Abs (0.3f * Mathf.Cos (5 * timeOfAnimationHint1 [k] + k * KASNJENJE_ZVEZDICE)));
							
							//trenutna zvezdica i trenutna zvezdica skrivene lokacije
							zvezdicaZaHint [k].SetActive (true);
							zvezdicaZaHint [k].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceZaHint [k], trenutnaPozicijaYZvezdiceZaHint [k], 0);
							zvezdicaZaHint [k].transform.localScale = new Vector3 (vrednostZumiranja * sizeZvezdiceZaHint [k], vrednostZumiranja * sizeZvezdiceZaHint [k], 0);
							zvezdicaZaHint [k].transform.localEulerAngles = new Vector3 (0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
							zvezdicaZaHint [k].GetComponent<Renderer>().material.color = new Color (1, 1, 1, alphaFactorAnimatedHint);
							
							zvezdicaZaHintSkriveneLokacije [k].SetActive (true);
							// The mirror star follows the same path, shifted by the hidden
							// camera's X and down by the hidden background's final Y, and is
							// scaled by the hidden-location zoom.
							zvezdicaZaHintSkriveneLokacije [k].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceZaHint [k] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint [k] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
							zvezdicaZaHintSkriveneLokacije [k].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint [k], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint [k], 0);
							zvezdicaZaHintSkriveneLokacije [k].transform.localEulerAngles = new Vector3 (0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
							zvezdicaZaHintSkriveneLokacije [k].GetComponent<Renderer>().material.color = new Color (1, 1, 1, alphaFactorAnimatedHint);
							
						}
						// The timer advances after drawing, so each frame draws with the value
						// from before the increment.
						timeOfAnimationHint1[k] += Time.deltaTime;
						// The overshoot carries into the phase-2 timer. For example, with a delay
						// of 0.1 and k=3 the limit is 2.3, so a timer of 2.32 starts phase 2 at
						// 0.02.
						if (timeOfAnimationHint1[k] > (2 + k*KASNJENJE_ZVEZDICE)){
							animacija1HintUToku[k] = false;
							animacija2HintUToku[k] = true;
							timeOfAnimationHint2[k] = timeOfAnimationHint1[k] - (2 + k*KASNJENJE_ZVEZDICE);
							timeOfAnimationHint1[k] = 0f;
						}
						if (timeOfAnimationHint1[k] > (k*KASNJENJE_ZVEZDICE) && timeOfAnimationHint1[k] <= (2 + k*KASNJENJE_ZVEZDICE)) {
							animacija1HintUToku[k] = true;
						}
					}else if(animacija2HintUToku[k]){
						
						// Circles the target at radius zoom*50 with an angle of
						// 2t/VREME_OKRETANJA_ZVEZDICE_HINT2 radians; angle 0 puts the star
						// directly below the target.
						trenutnaPozicijaXZvezdiceZaHint[k] = krajnjaPozicijaXHint - vrednostZumiranja*50f * Mathf.Sin (2 * timeOfAnimationHint2[k] / (VREME_OKRETANJA_ZVEZDICE_HINT2));
						trenutnaPozicijaYZvezdiceZaHint[k] = krajnjaPozicijaYHint - vrednostZumiranja*50f * Mathf.Cos (2 * timeOfAnimationHint2[k] / (VREME_OKRETANJA_ZVEZDICE_HINT2));
					
						//alpha treperenje i alpha
						float alphaFactorAnimatedHint = alphaZvezdiceZaHint [k] * (0.7f + Mathf.Abs (0.3f * Mathf.Cos (5 * timeOfAnimationHint1 [k] + k * KASNJENJE_ZVEZDICE)));
						
						//trenutna zvezdica i trenutna zvezdica skrivene lokacije
						zvezdicaZaHint[k].SetActive(true);
						zvezdicaZaHint[k].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[k],trenutnaPozicijaYZvezdiceZaHint[k], 0);
						zvezdicaZaHint[k].transform.localScale = new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[k],vrednostZumiranja*sizeZvezdiceZaHint[k], 0);
						zvezdicaZaHint [k].transform.localEulerAngles = new Vector3 (0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHint[k].GetComponent<Renderer>().material.color = new Color(1, 1, 1,alphaFactorAnimatedHint);
						
						zvezdicaZaHintSkriveneLokacije [k].SetActive (true);
						zvezdicaZaHintSkriveneLokacije [k].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceZaHint [k] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint [k] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
						zvezdicaZaHintSkriveneLokacije [k].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint [k], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint [k], 0);
						zvezdicaZaHintSkriveneLokacije [k].transform.localEulerAngles = new Vector3 (0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHintSkriveneLokacije [k].GetComponent<Renderer>().material.color = new Color (1, 1, 1, alphaFactorAnimatedHint);
						
						timeOfAnimationHint2[k] += Time.deltaTime;
						// After 5 s the phase-3 timer inherits the phase-2 value, about 5, instead
						// of restarting, so the circle continues smoothly and the fade counts from
						// 5.
						if (timeOfAnimationHint2[k] > 5f){
							animacija2HintUToku[k] = false;
							animacija3HintUToku[k] = true;
							timeOfAnimationHint3[k] = timeOfAnimationHint2[k];
							timeOfAnimationHint2[k] = 0f;
						}
						
					}else if(animacija3HintUToku[k]){
						
						trenutnaPozicijaXZvezdiceZaHint[k] = krajnjaPozicijaXHint - vrednostZumiranja*50f * Mathf.Sin (2 * timeOfAnimationHint3[k] / (VREME_OKRETANJA_ZVEZDICE_HINT2));
						trenutnaPozicijaYZvezdiceZaHint[k] = krajnjaPozicijaYHint - vrednostZumiranja*50f * Mathf.Cos (2 * timeOfAnimationHint3[k] / (VREME_OKRETANJA_ZVEZDICE_HINT2));
						
						//alpha
						float alphaFactorAnimatedHint = alphaZvezdiceZaHint[k] - (timeOfAnimationHint3[k]-5)/2f;
						// Alpha falls linearly from the base value over 2 s; a base of 1 at timer
						// 6 gives 0.5. Negative results are held at 0.
						if(alphaFactorAnimatedHint<=0){
							alphaFactorAnimatedHint=0f;
						}
						//trenutna zvezdica i trenutna zvezdica skrivene lokacije
						zvezdicaZaHint[k].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[k],trenutnaPozicijaYZvezdiceZaHint[k], 0);
						zvezdicaZaHint[k].transform.localScale = new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[k],vrednostZumiranja*sizeZvezdiceZaHint[k], 0);
						zvezdicaZaHint [k].transform.localEulerAngles = new Vector3 (0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHint[k].GetComponent<Renderer>().material.color = new Color(1, 1, 1,alphaFactorAnimatedHint);
						
						zvezdicaZaHintSkriveneLokacije [k].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceZaHint [k] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint [k] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
						zvezdicaZaHintSkriveneLokacije [k].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint [k], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint [k], 0);
						zvezdicaZaHintSkriveneLokacije [k].transform.localEulerAngles = new Vector3 (0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHintSkriveneLokacije [k].GetComponent<Renderer>().material.color = new Color (1, 1, 1, alphaFactorAnimatedHint);
						
						
						timeOfAnimationHint3[k] += Time.deltaTime;
						// At 7 s, after a 2 s fade, the star is hidden in both views and its phase
						// flags are all false.
						if (timeOfAnimationHint3[k] >= 7f){
							zvezdicaZaHint[k].SetActive(false);
							zvezdicaZaHintSkriveneLokacije [k].SetActive(false);
							// The whole hint ends when star 7 finishes; with a positive delay it
							// has the largest start offset, so it is the last star to get here.
							if (k==7) {
								hintUToku = false;
							}
							animacija3HintUToku[k] = false;
						}
					}
				}
		}
	}

	/// <summary>
	/// Returns true when any item, in the main picture or the hidden background, is sought (flag 1)
	/// and not found (flag 0); other flag values do not count. Only whether the count is above zero
	/// matters.
	/// </summary>
	public bool DaLiPostojiHintUProstoriji () {
		bool bio = false;
		int brojUProstoriji = 0;
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			if(currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0){
				brojUProstoriji++;
			}
		}
		if (brojUProstoriji>0) {
			bio=true;
		}
		return bio;
	}

	/// <summary>
	/// Applies the same test, but only from the first hidden-background index to the end.
	/// </summary>
	public bool DaLiPostojiSkriveniPredmetUSkrivenojPozadini () {
		bool bioSkriven = false;
		int brojSkriven = 0;
		for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++) {
			if(currentPlayerDaLiSeTraziDatiPredmet[i]==1 && currentPlayerDaLiJeNadjenDatiPredmet[i]==0){
				brojSkriven++;
			}
		}
		if (brojSkriven>0) {
			bioSkriven=true;
		}
		return bioSkriven;
	}

	/// <summary>
	/// Chooses a random pending item as the target, arms all 8 stars in phase 1 at the bottom-left
	/// start, and zeroes the timers and the button charge. A brojPozadine of 0 means the main view;
	/// any other value is treated as the hidden background. It does not set hintUToku, and
	/// AnimirajHint draws nothing until that flag is true.
	/// </summary>
	public void PostaviPocenteVrednostiZaHint(int brojPozadine) {
		int brojPozadineKojeSeTrenutnoGleda = brojPozadine;
		if (DaLiPostojiHintUProstoriji ()) {
			// Every star, star 0 included, begins in phase 1.
			for (int i=0; i<8; i++) {
				if (i == 0) {
					animacija1HintUToku [i] = true;
				} else {
					animacija1HintUToku [i] = true; //true je za normalan nacin
				}
				animacija2HintUToku [i] = false;
				animacija3HintUToku [i] = false;
			}
			//pocetna pozicija zvezdica hint treba da bude ispod glava navigacije. tj dole levo. u koordinatnom sistemu je to pozicija(-927,-512). pozicija glavne nac su 960,512
			pocetnaPozicijaXHint= -927;
			pocetnaPozicijaYHint = -512;
			if (brojPozadineKojeSeTrenutnoGleda==0) {
				int i=0; 
				int j=0;
				// Holds the pending indices, so it needs room for all of them; more pending items
				// than UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE would overflow it. i and j count the
				// same matches.
				int[] rednoBrojPredmeta = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				for (int k=0; k<UKUPAN_BROJ_PREDMETA; k++) {
					if(currentPlayerDaLiSeTraziDatiPredmet[k]==1 && currentPlayerDaLiJeNadjenDatiPredmet[k]==0){
						rednoBrojPredmeta[j]=k;
						j++;
						i++;
					}
				}
				// The int Random.Range excludes its upper bound, so it picks from 0..i-1, and the
				// check above guarantees i ≥ 1. Hidden items are candidates too, so the portal's
				// chance equals their share: 3 main and 2 hidden pending items send the stars to
				// the portal 2 times in 5.
				int randomRedniBrojOdUkupnog = Random.Range (0, i);
				if (rednoBrojPredmeta [randomRedniBrojOdUkupnog]<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
					krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta [rednoBrojPredmeta [randomRedniBrojOdUkupnog]];
					krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta [rednoBrojPredmeta [randomRedniBrojOdUkupnog]];
					redniBrojPredmetaNaKojiPokazujeHint = rednoBrojPredmeta [randomRedniBrojOdUkupnog];
				} else {
					// A hidden-background item cannot be pointed at from the main view, so the
					// stars aim at the portal, and 100 tells AnimirajHint to keep tracking it.
					krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
					krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
					redniBrojPredmetaNaKojiPokazujeHint = 100;
				}
			} else {
				
				int i=0; 
				int j=0;
				int[] rednoBrojPredmeta = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				// In the hidden view only hidden items are candidates; the target is the item
				// position plus the background offset, matching what AnimirajHint computes for
				// these indices.
				for (int k=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; k<UKUPAN_BROJ_PREDMETA; k++) {
					if(currentPlayerDaLiSeTraziDatiPredmet[k]==1 && currentPlayerDaLiJeNadjenDatiPredmet[k]==0){
						rednoBrojPredmeta[j]=k;
						j++;
						i++;
					}
				}
				int randomRedniBrojOdUkupnog = Random.Range (0, i);
				krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine+aktuelnaPozicijaXPredmeta[rednoBrojPredmeta[randomRedniBrojOdUkupnog]];
				krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine+aktuelnaPozicijaYPredmeta[rednoBrojPredmeta[randomRedniBrojOdUkupnog]];
				redniBrojPredmetaNaKojiPokazujeHint = rednoBrojPredmeta[randomRedniBrojOdUkupnog];
			}			
			
			for (int k=0; k<8; k++) {
				trenutnaPozicijaXZvezdiceZaHint[k] = pocetnaPozicijaXHint;
				trenutnaPozicijaYZvezdiceZaHint[k] = pocetnaPozicijaYHint;
			}
			//inicijalizacija vrednosti za animaciju
			for (int k=0; k<8; k++) {
				timeOfAnimationHint1[k]=0;
				timeOfAnimationHint2[k]=0;
				timeOfAnimationHint3[k]=0;
			}
			timeOfAnimationHintTotal = 0;
			// Resets the button charge, so PuniHint refills from zero and hides hintHint on its
			// next call.
			trenutnoVremePunjenjaHint = 0;
			zvezdicaZaHint[0].SetActive (true);
			zvezdicaZaHintSkriveneLokacije[0].SetActive (true);
			for (int o=0; o<8; o++) {
				zvezdicaZaHint[o].SetActive(true);
				// Gives star 0 sortingOrder 100 and star 7 sortingOrder 93, so the leading star
				// draws over the trail.
				zvezdicaZaHint[o].GetComponent<Renderer>().sortingOrder = 100-o;
				zvezdicaZaHintSkriveneLokacije[o].SetActive(true);
				zvezdicaZaHintSkriveneLokacije[o].GetComponent<Renderer>().sortingOrder = 100-o;
			}
		} else {
			// With nothing pending, all phase flags are cleared and the timers zeroed; the stars,
			// target and charge are left unchanged.
			for (int i=0; i<8; i++) {
				if (i == 0) {
					animacija1HintUToku [i] = false;
				} else {
					animacija1HintUToku [i] = false; //true je za normalan nacin
				}
				animacija2HintUToku [i] = false;
				animacija3HintUToku [i] = false;
			}
			//inicijalizacija vrednosti za animaciju
			for (int k=0; k<8; k++) {
				timeOfAnimationHint1[k]=0;
				timeOfAnimationHint2[k]=0;
				timeOfAnimationHint3[k]=0;
			}
			timeOfAnimationHintTotal = 0;
		}
	}

	/// <summary>
	/// Aborts the hint at once: clears every phase flag, parks both copies of each star at the
	/// start with base alpha, hides them and zeroes the timers. The target index becomes -100,
	/// which differs from the portal marker 100; the button charge is left as it is.
	/// </summary>
	public void NasilnoOkoncajHint () {
		hintUToku = false;
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		for (int i=0; i<8; i++) {
			animacija1HintUToku [i] = false;
			animacija2HintUToku [i] = false;
			animacija3HintUToku [i] = false;
		}
		//pocetna pozicija zvezdica hint treba da bude ispod glava navigacije. tj dole levo. u koordinatnom sistemu je to pozicija(-927,-512). pozicija glavne nac su 960,512
		pocetnaPozicijaXHint= -927;
		pocetnaPozicijaYHint = -512;
		for (int k=0; k<8; k++) {
			trenutnaPozicijaXZvezdiceZaHint[k] = pocetnaPozicijaXHint;
			trenutnaPozicijaYZvezdiceZaHint[k] = pocetnaPozicijaYHint;
			zvezdicaZaHint[k].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceZaHint [k], trenutnaPozicijaYZvezdiceZaHint [k], 0);
			zvezdicaZaHint[k].GetComponent<Renderer>().material.color = new Color (1, 1, 1, alphaZvezdiceZaHint [k]);
			zvezdicaZaHint[k].SetActive (false);
			zvezdicaZaHintSkriveneLokacije[k].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceZaHint [k] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint [k] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
			zvezdicaZaHintSkriveneLokacije[k].GetComponent<Renderer>().material.color = new Color (1, 1, 1, alphaZvezdiceZaHint [k]);
			zvezdicaZaHintSkriveneLokacije[k].SetActive (false);
		}
		//inicijalizacija vrednosti za animaciju
		for (int k=0; k<8; k++) {
			timeOfAnimationHint1[k]=0;
			timeOfAnimationHint2[k]=0;
			timeOfAnimationHint3[k]=0;
		}
		timeOfAnimationHintTotal = 0;
	}

	/// <summary>
	/// Returns true when no item is both sought and unfound, the inverse of
	/// DaLiPostojiHintUProstoriji; with zero items it returns true.
	/// </summary>
	public bool LevelCompleted() {
		bool levelSolved = true;
		for (int j=0; j<UKUPAN_BROJ_PREDMETA; j++) {
			if (currentPlayerDaLiSeTraziDatiPredmet[j]==1 && currentPlayerDaLiJeNadjenDatiPredmet[j]==0) {
				levelSolved = false;
			}
		}
		return levelSolved;
	}
}
