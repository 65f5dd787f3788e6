/*
 * Runs two per-frame animations for this level, a butterfly crossing the view and a hint made of
 * eight stars that fly to an unfound item, and also fills the hint button and checks what is still
 * to be found. The search state lives in two parallel arrays, where a value of 1 in the sought
 * array and 0 in the found array marks an item still to find. Items at index
 * UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI and above belong to the hidden background,
 * and their positions are stored relative to it. PostaviPocenteVrednostiZaHint chooses the hint
 * target and arms the stars but does not itself set hintUToku. While that flag is set,
 * AnimirajHint moves each star through its phases every frame. NasilnoOkoncajHint and
 * NasilnoOkoncajZanimacijuLeptir stop their animations at once and hide their objects.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level15 : MonoBehaviour {
	
	public void AnimirajZanimacijuLeptir() {
		// The scale is recomputed on every call, even with no animation running, so a zoom change
		// takes effect at once and NasilnoOkoncajZanimacijuLeptir has a current value to apply.
		scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
		
		if (zanimacijaUTokuLeptir) {
			// Cases 1 and 2 run the same motion and differ only in which butterfly object they
			// move and hide.
			if (redniBrojZanimacijeLeptir == 1) {
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				// Every 0.3 s a new vertical leg begins at the current Y. Its end lies -40 plus a
				// random amount up to MAX_PROMENA_VISINE_LETA_LEPTIRA from there, so with a
				// maximum of 80 each leg moves up to about 40 units up or down.
				if (protekloVremeNakonPromeneSmeraLeptira >=  0.3f) {
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40 + 1 * Random.Range(0, MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0;
				}
				// X runs linearly across the whole flight, while Y runs linearly only within the
				// current 0.3 s leg. Because the leg's start is set to the current Y at the moment
				// its timer resets, Y does not jump between legs.
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
				
				zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
				zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
				// When the flight time is used up, the flag is cleared and the object hidden, so
				// later calls do nothing until the flag is set again.
				if (timeOfAnimationZanimacijeLeptir >=  UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR) {
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0;
					zanimacijaLeptir.SetActive(false);
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}
			// Same motion as case 1, applied to the blue butterfly object.
			if (redniBrojZanimacijeLeptir == 2) {
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				if (protekloVremeNakonPromeneSmeraLeptira >=  0.3f) {
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40 + 1 * Random.Range(0, MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0;
				}
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
				
				zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
				zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
				if (timeOfAnimationZanimacijeLeptir >=  UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR) {
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0;
					zanimacijaLeptirBlue.SetActive(false);
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}
		}
	}
	
	
	
	/// <summary>
	/// Stops both butterflies whatever was running. The initializer runs first, so the position and
	/// scale written next come from the values it leaves in the current fields.
	/// </summary>
	public void NasilnoOkoncajZanimacijuLeptir() {
		InicijalizujPromenljiveZaZanimacijuLeptir();
		zanimacijaLeptir.SetActive(false);
		zanimacijaLeptirBlue.SetActive(false);
		zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
		zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
	}
	
	
	/// <summary>
	/// Each frame adds to the fill timer. hintHint is shown only once the timer has reached the
	/// full time.
	/// </summary>
	public void PuniHint() {
		trenutnoVremePunjenjaHint += Time.deltaTime;
		if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT) {
			hintHint.SetActive(false);
		} else {
			hintHint.SetActive(true);
		}
		// Past 98 % the timer snaps to full, so the button reads completely filled. Example: with
		// a full time of 10, a value of 9.81 becomes 10 and the fill is 1.0. hintHint was already
		// set inactive before the snap in that frame, so it appears on the next frame and the
		// timer is clamped back to 10 from then on.
		if (trenutnoVremePunjenjaHint > 0.98f * UKUPNO_VREME_PUNJENJA_HINT) {
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}		
		// The cast makes this a float division even if the constant is an integer, giving a fill
		// from 0 to 1.
		float ratio = trenutnoVremePunjenjaHint / (float) UKUPNO_VREME_PUNJENJA_HINT;
		buttonZaHint.image.fillAmount = ratio;
	}
	
	public void AnimirajHint() {	
		if (hintUToku) {
			timeOfAnimationHintTotal += Time.deltaTime;
			// The target is recomputed every frame from current positions, so the stars follow the
			// item or portal as the view moves. The value 100 is the marker
			// PostaviPocenteVrednostiZaHint uses for the portal to the hidden background.
			if (redniBrojPredmetaNaKojiPokazujeHint != 100) {
				// Hidden-background items store positions relative to that background, so its
				// current position is added.
				if (redniBrojPredmetaNaKojiPokazujeHint >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) {
					krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
					krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
				} else {
					krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
					krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
				}
			} else {
				krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
				krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
			}
			
			// Each of the eight stars runs its own three phases: fly to the target, circle it for
			// a while, then keep circling while fading out.
			for (int i=0; i < 8; i++) {
				
				if (animacija1HintUToku[i]) {
					// Star i waits i * KASNJENJE_ZVEZDICE before it appears, and its progress is
					// (elapsed time minus that delay) / 2, so every flight lasts 2 s. Example:
					// with a delay of 0.1, star 3 leaves at 0.3 s and arrives at 2.3 s.
					if (timeOfAnimationHint1[i] >= i * KASNJENJE_ZVEZDICE) {
						// The sine term adds three full wobbles of amplitude 50 *
						// vrednostZumiranja during the flight, the same on X and Y. At progress 1
						// the sine is zero and, with the -50 on Y, the star ends 50 units below
						// the target, which is where the phase 2 circle starts when
						// vrednostZumiranja is 1.
						trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2) + vrednostZumiranja * 50 * Mathf.Sin(3 * 2 * Mathf.PI * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2);
						trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2) + vrednostZumiranja * 50 * Mathf.Sin(3 * 2 * Mathf.PI * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2);
						// Brightness flickers between 70 % and 100 % of the star's own alpha.
						float dodatakSjaja = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5 * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));
						
						zvezdicaZaHint[i].SetActive(true);						
						zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
						zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja *sizeZvezdiceZaHint[i], 0);
						zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, dodatakSjaja);
						
						// Each star has a twin drawn in the hidden location. The twin uses the
						// same coordinates shifted by that camera's X offset and the hidden
						// background's Y, scaled with the hidden location's zoom.
						zvezdicaZaHintSkriveneLokacije[i].SetActive(true);						
						zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
						zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija *sizeZvezdiceZaHint[i], 0);
						zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, dodatakSjaja);						
					}
					// Time advances after drawing, so the first visible frame uses progress from
					// the previous total.
					timeOfAnimationHint1[i] += Time.deltaTime;
					// The overshoot past the end of the flight is carried into the phase 2 timer,
					// so the circling begins without a skip.
					if (timeOfAnimationHint1[i] > 2 + i * KASNJENJE_ZVEZDICE) {
						animacija1HintUToku[i] = false;
						animacija2HintUToku[i] = true;
						timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - 2 - i * KASNJENJE_ZVEZDICE;
						timeOfAnimationHint1[i] = 0;
					}
					
					if (timeOfAnimationHint1[i] > i * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= 2 + i * KASNJENJE_ZVEZDICE) {
						animacija1HintUToku[i] = true;
					}
				} else if (animacija2HintUToku[i]) {					
					// The star circles the target with radius 50 * vrednostZumiranja at 2 /
					// VREME_OKRETANJA_ZVEZDICE_HINT2 radians per second. At time 0 the sine is 0
					// and the cosine is 1, so it starts directly below the target.
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin(2 * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);					
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos(2 * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					float dodatakSjaja = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5 * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));
					zvezdicaZaHint[i].SetActive(true);					
					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);					
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, dodatakSjaja);
					
					zvezdicaZaHintSkriveneLokacije[i].SetActive(true);						
					zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
					zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija *sizeZvezdiceZaHint[i], 0);
					zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, dodatakSjaja);	
					
					timeOfAnimationHint2[i] += Time.deltaTime;
					// After 5 s of circling the star switches to fading. The phase 3 timer keeps
					// the phase 2 value, so the angle continues and the fade formula counts from
					// 5.
					if (timeOfAnimationHint2[i] > 5) {
						animacija2HintUToku[i] = false;
						animacija3HintUToku[i] = true;
						timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
						timeOfAnimationHint2[i] = 0;
					}
				} else if (animacija3HintUToku[i]) {
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin(2 * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos(2 * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					// Each star fades on its own clock. The 2 in the divisor means about 2 s from alpha to 0.
					float dodatakSjaja = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i] - 5) / (float) 2;
					// Example: with alpha 0.8 the star is at 0.8 at time 5, at 0.6 at 5.4 and at 0
					// from 6.6 on. It stays invisible until the phase ends at 7.
					if (dodatakSjaja <= 0) {
						dodatakSjaja = 0;
					}
					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * (timeOfAnimationHintTotal));					
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, dodatakSjaja);
					
					zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
					zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija *sizeZvezdiceZaHint[i], 0);
					zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, dodatakSjaja);	
					
					timeOfAnimationHint3[i] += Time.deltaTime;
					// The star and its twin are hidden at 7 s into phase 3.
					if (timeOfAnimationHint3[i] >= 7) {
						zvezdicaZaHint[i].SetActive(false);
						zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
						// Star 7 has the largest delay and the same phase lengths as the others,
						// so it finishes last, and only then is the hint marked over.
						if (i == 7) {
							hintUToku = false;
						}
						animacija3HintUToku[i] = false;
					}
				}
				
			}
		}
	}

	/// <summary>
	/// Scans every item, in both the main picture and the hidden background, and reports whether
	/// any sought item is still unfound.
	/// </summary>
	public bool DaLiPostojiHintUProstoriji() {
		bool vratiti = false;

			int brojac = 0;
			for (int j=0; j < UKUPAN_BROJ_PREDMETA; j++) {
				if (currentPlayerDaLiSeTraziDatiPredmet[j] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[j] ==0) {
					brojac ++;
				}
			}
			if (brojac > 0) {
				vratiti = true;
			}
		return vratiti; 
	}

	/// <summary>
	/// Same test as DaLiPostojiHintUProstoriji but limited to the hidden-background range of
	/// indices.
	/// </summary>
	public bool DaLiPostojiSkriveniPredmetUSkrivenojPozadini() {
		bool vratiti = false;
		
		int brojac = 0;

		for (int j=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; j < UKUPAN_BROJ_PREDMETA; j++) {
			if (currentPlayerDaLiSeTraziDatiPredmet[j] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[j] ==0) {
				brojac ++;
			}
		}
		if (brojac > 0) {
			vratiti = true;
		}
			return vratiti; 
	}
	
	/// <summary>
	/// brojPozadine 0 means the main picture, and any other value means the hidden background.
	/// </summary>
	public void PostaviPocenteVrednostiZaHint(int brojPozadine) {
		int brojPozadineKojaSeProveravaUHintu = brojPozadine;
			// If nothing remains to be found, the else branch only clears the phase flags and
			// timers, and the stars keep their last positions.
			if (DaLiPostojiHintUProstoriji()) {				
				// Both branches arm phase 1 for all eight stars. The staggered start comes from
				// the per-star delay in AnimirajHint.
				for (int i=0; i < 8; i++) {
					 if (i == 0) {
						animacija1HintUToku[i] = true;
					} else {
						animacija1HintUToku[i] = true;
					}
					animacija2HintUToku[i] = false;
					animacija3HintUToku[i] = false;
				}
				
				// Every hint starts from this fixed local point, and NasilnoOkoncajHint resets the
				// stars to the same point.
				pocetnaPozicijaXHint = -927;
				pocetnaPozicijaYHint = -512;
				
				if (brojPozadineKojaSeProveravaUHintu == 0) {
						int brojacZaHintPostojaniAliNadjeni = 0;
						int brojackZaHintPostojaniNadjeni = 0;
						// The array collects the indices of unfound items, and both counters end
						// up equal to their number.
						int[] provereniPostojaniNadjeniPredmeti = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
						for (int j=0; j < UKUPAN_BROJ_PREDMETA; j++) {
							if (currentPlayerDaLiSeTraziDatiPredmet[j] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[j] ==0) {
								provereniPostojaniNadjeniPredmeti[brojackZaHintPostojaniNadjeni] = j;
								brojackZaHintPostojaniNadjeni++;
								brojacZaHintPostojaniAliNadjeni++;
							}
						}						
						// The integer Random.Range excludes its upper bound, so this picks one
						// collected index. Example: if items 2, 5 and 9 remain, a value from 0 to
						// 2 selects one of them.
						int redniBrojPredmetaKojiSeTraziUonomStoJujHint = UnityEngine.Random.Range(0, brojacZaHintPostojaniAliNadjeni);
						// A main-picture item is targeted directly. If the pick lies in the hidden
						// range, the stars go to the portal instead and the marker 100 is stored.
						if (provereniPostojaniNadjeniPredmeti[redniBrojPredmetaKojiSeTraziUonomStoJujHint] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) { 
							krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[provereniPostojaniNadjeniPredmeti[redniBrojPredmetaKojiSeTraziUonomStoJujHint]];
							krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[provereniPostojaniNadjeniPredmeti[redniBrojPredmetaKojiSeTraziUonomStoJujHint]];
							redniBrojPredmetaNaKojiPokazujeHint = provereniPostojaniNadjeniPredmeti[redniBrojPredmetaKojiSeTraziUonomStoJujHint];
						} else {
							krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
							krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
							redniBrojPredmetaNaKojiPokazujeHint = 100;
						}
					
				} else {
						int brojacZaHintPostojaniAliNadjeni = 0;
						int brojackZaHintPostojaniNadjeni = 0;
						int[] provereniPostojaniNadjeniPredmeti = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
						// In the hidden background only hidden items are candidates.
						for (int j=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; j < UKUPAN_BROJ_PREDMETA; j++) {
							if (currentPlayerDaLiSeTraziDatiPredmet[j] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[j] ==0) {
								provereniPostojaniNadjeniPredmeti[brojackZaHintPostojaniNadjeni] = j;
								brojackZaHintPostojaniNadjeni++;
								brojacZaHintPostojaniAliNadjeni++;
							}
						}
						
						int redniBrojPredmetaKojiSeTraziUonomStoJujHint = UnityEngine.Random.Range(0, brojacZaHintPostojaniAliNadjeni);
						// The pick is offset by the hidden background's position, as AnimirajHint
						// does each frame.
						krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[provereniPostojaniNadjeniPredmeti[redniBrojPredmetaKojiSeTraziUonomStoJujHint]];
						krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[provereniPostojaniNadjeniPredmeti[redniBrojPredmetaKojiSeTraziUonomStoJujHint]];
						redniBrojPredmetaNaKojiPokazujeHint = provereniPostojaniNadjeniPredmeti[redniBrojPredmetaKojiSeTraziUonomStoJujHint];					
				}
				
				// All stars begin at the common start point before phase 1 moves them.
				for (int i=0; i < 8; i++) {
					trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
					trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint; 
				}
				for (int i=0; i < 8; i++) {
					timeOfAnimationHint1[i] = 0;
					timeOfAnimationHint2[i] = 0;
					timeOfAnimationHint3[i] = 0;
				}
				timeOfAnimationHintTotal = 0;
				// Starting a hint empties the button timer, so PuniHint starts refilling from
				// zero.
				trenutnoVremePunjenjaHint = 0;
				zvezdicaZaHint[0].SetActive(true);
				zvezdicaZaHintSkriveneLokacije[0].SetActive(true);
				for (int j=0; j < 8; j++) {
					zvezdicaZaHint[j].SetActive(true);
					// Higher sorting order draws on top, so star 0, which leaves first, is drawn
					// above the stars that follow it.
					zvezdicaZaHint[j].GetComponent<Renderer>().sortingOrder = 100 - j;
					zvezdicaZaHintSkriveneLokacije[j].SetActive(true);					
					zvezdicaZaHintSkriveneLokacije[j].GetComponent<Renderer>().sortingOrder = 100 - j;
				}			
			} else {
				for (int i=0; i < 8; i++) {
					 if (i == 0) {
						animacija1HintUToku[i] = false;
					} else {
						animacija1HintUToku[i] = false;
					}
					animacija2HintUToku[i] = false;
					animacija3HintUToku[i] = false;
				}
				for (int i=0; i < 8; i++) {
					timeOfAnimationHint1[i] = 0;
					timeOfAnimationHint2[i] = 0;
					timeOfAnimationHint3[i] = 0;
				}
				timeOfAnimationHintTotal = 0;
			}		
	}
	
	/// <summary>
	/// Stops the hint mid-flight. The index -100 matches neither an item nor the portal marker.
	/// </summary>
	public void NasilnoOkoncajHint() {
		hintUToku = false;
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		
		for (int i=0; i < 8; i++) {
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}		
		pocetnaPozicijaXHint = -927;
		pocetnaPozicijaYHint = -512;
		
		for (int i=0; i < 8; i++) {
			trenutnaPozicijaXZvezdiceZaHint[i] = -927;			
			trenutnaPozicijaYZvezdiceZaHint[i] = -512;
			zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
			// The colour is reset to the star's full alpha, so a star stopped during its fade is
			// not dim when the next hint shows it.
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceZaHint[i]);
			zvezdicaZaHint[i].SetActive(false);
			
			zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceZaHint[i]);			
			zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
		}
		for (int i=0; i < 8; i++) {
			timeOfAnimationHint1[i] = 0;
			timeOfAnimationHint2[i] = 0;
			timeOfAnimationHint3[i] = 0;
		}
		timeOfAnimationHintTotal = 0;
	}
	
	/// <summary>
	/// Returns false as soon as any sought item is still unfound, though the loop still visits
	/// every index. With no sought items it returns true.
	/// </summary>
	public bool LevelCompleted() {
		bool vratiti = true;
		for (int i=0; i < UKUPAN_BROJ_PREDMETA; i++) {

			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] ==0) {
				vratiti = false;
			}

		}
		return vratiti;
	}
}
