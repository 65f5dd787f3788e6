/*
 * Drives two per-frame effects and the checks behind them. A sprite, in one of two variants,
 * crosses the screen on a timed straight line in X while its Y is given a new random target every
 * 0.3 seconds. A button image fills over time. Eight star sprites fly from a fixed start point to
 * a chosen sought item, circle it, then fade out, each copied into a second, offset view.
 * PostaviPocenteVrednostiZaHint must run before AnimirajHint so that the target, clocks and phase
 * flags are set, and the NasilnoOkoncaj methods reset state when an effect is cut short. The
 * remaining methods scan the sought and found flag arrays to decide whether a hint is possible and
 * whether the level is done.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level10 : MonoBehaviour {

	public void AnimirajZanimacijuLeptir()
	{
		// Scale is recomputed from the zoom on every call, even when no flight is running, so
		// NasilnoOkoncajZanimacijuLeptir later applies the current zoom.
		scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
		
		if(zanimacijaUTokuLeptir)
		{	
			if(redniBrojZanimacijeLeptir == 1)
			{
				timeOfAnimationZanimacijeLeptir = timeOfAnimationZanimacijeLeptir + Time.deltaTime;
				
				protekloVremeNakonPromeneSmeraLeptira = protekloVremeNakonPromeneSmeraLeptira + Time.deltaTime;
				// Every 0.3 seconds the vertical leg restarts from where the sprite is now, so the
				// Y path is a chain of short segments with no jumps between them.
				if(protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
				{
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					// The new Y target is the current Y plus a random offset from -40 to MAX-40.
					// For example, with MAX_PROMENA_VISINE_LETA_LEPTIRA at 80 the offset lies
					// between -40 and +40, so the drift is centred.
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40.0f + 1.0f * Random.Range(0.0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0.0f;
				}
				
				// X uses the whole flight clock, so the sprite moves at constant speed from the
				// start X to the end X over UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR seconds.
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + 
								(krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * 
								(timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				// Y uses only the segment clock, which is reset to 0 at a re-target. On that frame
				// Y equals the new start Y, so the motion stays continuous.
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir +
								(krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * 
								(protekloVremeNakonPromeneSmeraLeptira / 0.3f);
				
				zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
				zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
				
				// When the flight ends, the running flag and clock are cleared and the sprite is
				// hidden before InicijalizujPromenljiveZaZanimacijuLeptir prepares the fields for
				// the next flight.
				if(timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
				{
					zanimacijaUTokuLeptir = false;
					
					timeOfAnimationZanimacijeLeptir = 0.0f;
					
					zanimacijaLeptir.SetActive(false);
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}
			// This branch matches variant 1 step for step; only the GameObject it moves and hides
			// differs.
			if(redniBrojZanimacijeLeptir == 2)
			{
				timeOfAnimationZanimacijeLeptir = timeOfAnimationZanimacijeLeptir + Time.deltaTime;
				
				protekloVremeNakonPromeneSmeraLeptira = protekloVremeNakonPromeneSmeraLeptira + Time.deltaTime;
				if(protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
				{
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40.0f + 1.0f * Random.Range(0.0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0.0f;
				}
				
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + 
								(krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * 
								(timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir +
								(krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * 
								(protekloVremeNakonPromeneSmeraLeptira / 0.3f);
				
				zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
				zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
				
				if(timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
				{
					zanimacijaUTokuLeptir = false;
					
					timeOfAnimationZanimacijeLeptir = 0.0f;
					
					zanimacijaLeptirBlue.SetActive(false);
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}
		}
	}
	
	/// <summary>
	/// Stops a flight at once. Both variants are hidden, because either one may be running.
	/// </summary>
	public void NasilnoOkoncajZanimacijuLeptir()
	{
		InicijalizujPromenljiveZaZanimacijuLeptir();
		
		zanimacijaLeptir.SetActive(false);
		zanimacijaLeptirBlue.SetActive(false);
		
		// Applies whatever position and scale the fields hold after the reinitialisation call, so
		// a hidden sprite does not keep a mid-flight pose.
		zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
		zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
		
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
	}
	
	/// <summary>
	/// Called once per frame to advance the fill. The button image shows the ratio of elapsed time
	/// to UKUPNO_VREME_PUNJENJA_HINT.
	/// </summary>
	public void PuniHint()
	{
		trenutnoVremePunjenjaHint = trenutnoVremePunjenjaHint + Time.deltaTime;
		
		// This check runs before the snap below. On the frame the time first passes 98% the object
		// is still inactive; it turns on a frame later, once the snapped value plus deltaTime
		// reaches the full total.
		if(trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
			hintHint.SetActive(false);
		else
			hintHint.SetActive(true);
		
		// Past 98% the timer is clamped to the total, so it stops growing and the fill shows
		// exactly 1. For example, with a total of 10, a time of 9.85 becomes 10.
		if(trenutnoVremePunjenjaHint > 0.98f * UKUPNO_VREME_PUNJENJA_HINT)
		{
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
		
		float fillAmount = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT ;
		
		buttonZaHint.image.fillAmount = fillAmount;
	}
	
	/// <summary>
	/// Runs each frame while hintUToku is true. Each of the 8 stars moves through three phases in
	/// turn, tracked by animacija1/2/3HintUToku and one clock per phase.
	/// </summary>
	public void AnimirajHint()
	{
		if(hintUToku)
		{
			// This clock drives only the rotation of every star, so all stars spin in step
			// whatever phase they are in.
			timeOfAnimationHintTotal = timeOfAnimationHintTotal + Time.deltaTime;
			
			//**podesi da li je krajnja pozicija na slici u centru ili u skrivenoj pozadini u odnosu na trenutnu poziciju pozadine
			//***izracunaj krajnju pozicije hint zvezdice na osnovu redniBrojPredmetaNaKojiPokazujeHint
			if(redniBrojPredmetaNaKojiPokazujeHint != 100)
			{
				// The target is recomputed every frame from the current position fields. Indices
				// at or above the main-picture count are offset by the hidden background position,
				// and the marker 100 makes the port the target.
				if(redniBrojPredmetaNaKojiPokazujeHint >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
				{
					krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
					krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
				}
				else
				{
					krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
					krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
				}
			}
			else
			{
				krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
				krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
			}
			//***izracunaj krajnju pozicije hint zvezdice na osnovu redniBrojPredmetaNaKojiPokazujeHint
			//**podesi da li je krajnja pozicija na slici u centru ili u skrivenoj pozadini u odnosu na trenutnu poziciju pozadine
			
			for(int i = 0; i < 8; i++)
			{
				if(animacija1HintUToku[i])
				{
					// Until star i's delay of i*KASNJENJE_ZVEZDICE has passed, the star is not
					// moved, but its phase-1 clock still advances below.
					if(timeOfAnimationHint1[i] >= (i * KASNJENJE_ZVEZDICE))
					{
						// Local time t = clock minus delay runs from 0 to 2, and X travels
						// linearly from start to target plus a wiggle of 50*zoom*sin(3πt). At t=2,
						// sin(6π) is 0, so X lands exactly on the target.
						trenutnaPozicijaXZvezdiceZaHint[i] = 
							pocetnaPozicijaXHint + 
								(krajnjaPozicijaXHint - pocetnaPozicijaXHint) * 
									((timeOfAnimationHint1[i] - (i * KASNJENJE_ZVEZDICE)) / 2.0f)
									+ vrednostZumiranja * 50.0f * Mathf.Sin(6.0f * 3.141592f * (timeOfAnimationHint1[i] - (i * KASNJENJE_ZVEZDICE)) / 2.0f);
						// Y aims 50 units below the target, and that point is also where the
						// phase-2 circle starts (at zoom 1), so the handover has no jump.
						trenutnaPozicijaYZvezdiceZaHint[i] = 
							pocetnaPozicijaYHint + 
								(krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50.0f) * 
									((timeOfAnimationHint1[i] - (i * KASNJENJE_ZVEZDICE)) / 2.0f)
									+ vrednostZumiranja * 50.0f * Mathf.Sin(6.0f * 3.141592f * (timeOfAnimationHint1[i] - (i * KASNJENJE_ZVEZDICE)) / 2.0f);
	
						// Alpha pulses between 70% and 100% of the star's base alpha. For example,
						// a base of 1 gives values from 0.7 to 1.0.
						float small = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5.0f * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));
						
						zvezdicaZaHint[i].SetActive(true);
						
						zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0.0f);
						zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0.0f);
						zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, small);
						
						zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
						
						// The copy in the second view follows the same path, shifted by the camera
						// X constant and the hidden background Y constant, and is scaled by that
						// view's own zoom.
						zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = 
										new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
						zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0.0f);
						zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, small);
					}
					// The clock is advanced after drawing, so the frame just drawn used the
					// previous time.
					timeOfAnimationHint1[i] = timeOfAnimationHint1[i] + Time.deltaTime;
					
					// Phase 1 lasts 2 seconds after the star's own delay.
					if(timeOfAnimationHint1[i] > 2 + i * KASNJENJE_ZVEZDICE)
					{
						animacija1HintUToku[i] = false;
						
						animacija2HintUToku[i] = true;
						
						// Any time past the end carries into phase 2. For example, with a delay of
						// 0.3 for star 3 and a clock of 2.32, phase 2 starts at 0.02 rather than
						// 0.
						timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - (2 + i * KASNJENJE_ZVEZDICE);
						
						timeOfAnimationHint1[i] = 0.0f;
					}
					// After the handover the phase-1 clock is 0, so this test fails. Otherwise
					// animacija1HintUToku is already true, so the assignment changes nothing.
					if(timeOfAnimationHint1[i] > i * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= 2 + i * KASNJENJE_ZVEZDICE)
					{
						animacija1HintUToku[i] = true;
					}
				}
				else if(animacija2HintUToku[i])
				{
					// Circles the target at radius 50*zoom. At time 0 the point is (targetX,
					// targetY - 50*zoom), which is where phase 1 ended.
					trenutnaPozicijaXZvezdiceZaHint[i] = 
							krajnjaPozicijaXHint - vrednostZumiranja * 50.0f * Mathf.Sin(2.0f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
						trenutnaPozicijaYZvezdiceZaHint[i] =
							krajnjaPozicijaYHint - vrednostZumiranja * 50.0f * Mathf.Cos(2.0f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
	
						float small = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5.0f * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));
						
						zvezdicaZaHint[i].SetActive(true);
						
						zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0.0f);
						zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0.0f);
						zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, small);
						
						zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
						
						zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = 
										new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
						zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0.0f);
						zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, small);
					timeOfAnimationHint2[i] = timeOfAnimationHint2[i] + Time.deltaTime;
					
					// The orbit lasts until the phase-2 clock passes 5 seconds.
					if(timeOfAnimationHint2[i] > 5.0f)
					{
						animacija2HintUToku[i] = false;
						
						animacija3HintUToku[i] = true;
						
						// The phase-3 clock starts from the phase-2 value of just over 5. The
						// orbit therefore continues without a jump, and the fade term (t-5)/2
						// starts near 0.
						timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
						
						timeOfAnimationHint2[i] = 0.0f;
					}
				}
				else if(animacija3HintUToku[i])
				{
					trenutnaPozicijaXZvezdiceZaHint[i] = 
							krajnjaPozicijaXHint - vrednostZumiranja * 50.0f * Mathf.Sin(2.0f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
						trenutnaPozicijaYZvezdiceZaHint[i] =
							krajnjaPozicijaYHint - vrednostZumiranja * 50.0f * Mathf.Cos(2.0f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
	
						// Fades linearly by 0.5 alpha per second and is clamped at 0. For example,
						// a base alpha of 1 gives 0.5 at t=6 and 0 at t=7.
						float small = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i] - 5.0f) / 2.0f;						
						
						if(small <= 0.0f)
						{
							small = 0.0f;
						}
						
						zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0.0f);
						zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0.0f);
						zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, small);
						
						zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = 
										new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
						zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0.0f);
						zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, small);
					timeOfAnimationHint3[i] = timeOfAnimationHint3[i] + Time.deltaTime;
					
					// At 7 seconds, that is 2 seconds of fading, the star and its copy are
					// switched off.
					if(timeOfAnimationHint3[i] >= 7.0f)
					{
						zvezdicaZaHint[i].SetActive(false);
						zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
						// Only star 7 clears hintUToku. It has the longest start delay, so its
						// finish ends the hint as a whole, while earlier stars simply go idle.
						if(i == 7)
							hintUToku = false;
					
						animacija3HintUToku[i] = false;
						
					}
				}
			}
			//U slucaju 100_ti slucaj se odvija kada se animira hint ka vratima ka skrivenoj pozadini unutar animacije hint se razresava
			//slucaj kada redniBrojPredmetaNaKojiPokazujeHint == 100
		}
	}
	
	/// <summary>
	/// Returns true if any item is flagged as sought (1) and not yet found (0). Values other than 1
	/// and 0 count as neither.
	/// </summary>
	public bool DaLiPostojiHintUProstoriji()
	{
		bool daLiPostojiHint= false;
		
		int daLiJeTraziDatiPredmetIRasporedjen = 0;
		
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				daLiJeTraziDatiPredmetIRasporedjen = daLiJeTraziDatiPredmetIRasporedjen + 1;
			}
		}
		
		if(daLiJeTraziDatiPredmetIRasporedjen > 0)
			daLiPostojiHint = true;
	
		return daLiPostojiHint;
	}
	
	/// <summary>
	/// Does the same test as DaLiPostojiHintUProstoriji, but only on indices from the main-picture
	/// count up to the total.
	/// </summary>
	public bool DaLiPostojiSkriveniPredmetUSkrivenojPozadini()
	{
		bool postojiPredmetUSkrivenojPozadini = false;
		
		int nadjenPredmetUSkrivenojPozadini = 0;
		
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				nadjenPredmetUSkrivenojPozadini = nadjenPredmetUSkrivenojPozadini + 1;
			}
		}
		
		if(nadjenPredmetUSkrivenojPozadini > 0)
			postojiPredmetUSkrivenojPozadini = true;

		return postojiPredmetUSkrivenojPozadini;
	}

	/// <summary>
	/// Prepares a hint only if some sought item is still unfound. Otherwise it only clears the
	/// phase flags and clocks. Argument 0 picks from all items; any other value picks only from the
	/// hidden range.
	/// </summary>
	public void PostaviPocenteVrednostiZaHint(int brojPozadine)
	{
		int trenutniBrojPozadine = brojPozadine;
		
		if(DaLiPostojiHintUProstoriji() == true)
		{
			for(int i = 0; i < 8; i++)
			{
				if(i == 0)
					animacija1HintUToku[i] = true;
				else
					animacija1HintUToku[i] = true;
				
				animacija2HintUToku[i] = false;
				animacija3HintUToku[i] = false;
			}
			
			// Every star starts from this one fixed point in both branches and in
			// NasilnoOkoncajHint.
			pocetnaPozicijaXHint = -927.0f;
			pocetnaPozicijaYHint = -512.0f;
			
			if(trenutniBrojPozadine == 0)
			{
				int brojDatihPredmetaKojiSeTrazeIPostojeNaSlici = 0;
				int brojac = 0;
				// The array is sized by the sought count, so the number of items that are both
				// sought and unfound must not exceed UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE.
				int[] redniBrojPredmetaKojiSeTrazeIPostoji = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				
				for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
				{
					if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
					{
						redniBrojPredmetaKojiSeTrazeIPostoji[brojac] = i;
						brojac = brojac + 1;
						brojDatihPredmetaKojiSeTrazeIPostojeNaSlici = brojDatihPredmetaKojiSeTrazeIPostojeNaSlici + 1;
					}
				}
				
				// The integer Random.Range excludes its upper bound, so the pick is always one of
				// the filled slots 0 to count-1.
				int trenutniBrojPredmeta = Random.Range(0, brojDatihPredmetaKojiSeTrazeIPostojeNaSlici);
				// In the main view, a chosen item from the hidden range is not targeted directly.
				// The stars point at the port, and 100 is stored so that AnimirajHint keeps using
				// the port as the target.
				if(redniBrojPredmetaKojiSeTrazeIPostoji[trenutniBrojPredmeta] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
				{
					krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaKojiSeTrazeIPostoji[trenutniBrojPredmeta]];
					krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaKojiSeTrazeIPostoji[trenutniBrojPredmeta]];
					
					redniBrojPredmetaNaKojiPokazujeHint = redniBrojPredmetaKojiSeTrazeIPostoji[trenutniBrojPredmeta];
				}
				else
				{
					krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
					krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
					
					redniBrojPredmetaNaKojiPokazujeHint = 100;
				}
			}
			else
			{
				// In any other view only hidden-range items are candidates, and their positions
				// are offset by the hidden background position, matching the first branch of
				// AnimirajHint.
				int brojDatihPredmetaKojiSeTrazeIPostojeNaSkrivenojPozadini = 0;
				int brojac = 0;
				int[] redniBrojPredmetaKojiSeTrazeIPostoji = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				
				for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
				{
					if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
					{
						redniBrojPredmetaKojiSeTrazeIPostoji[brojac] = i;
						brojac = brojac + 1;
						brojDatihPredmetaKojiSeTrazeIPostojeNaSkrivenojPozadini = brojDatihPredmetaKojiSeTrazeIPostojeNaSkrivenojPozadini + 1;
					}
				}
				
				int trenutniBrojPredmeta = Random.Range(0, brojDatihPredmetaKojiSeTrazeIPostojeNaSkrivenojPozadini);
				krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[redniBrojPredmetaKojiSeTrazeIPostoji[trenutniBrojPredmeta]];
				krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[redniBrojPredmetaKojiSeTrazeIPostoji[trenutniBrojPredmeta]];
				
				redniBrojPredmetaNaKojiPokazujeHint = redniBrojPredmetaKojiSeTrazeIPostoji[trenutniBrojPredmeta];
			}
			
			// The stored star positions and all clocks are reset, so a new hint replays phase 1
			// from the start.
			for(int i = 0; i < 8; i++)
			{
				trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
				trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
			}
			
			for(int i = 0; i < 8; i++)
			{
				timeOfAnimationHint1[i] = 0.0f; //pri animaciji letenja
				timeOfAnimationHint2[i] = 0.0f;
				timeOfAnimationHint3[i] = 0.0f;
			}
			
			timeOfAnimationHintTotal = 0.0f;
			
			trenutnoVremePunjenjaHint = 0.0f;
			
			
			zvezdicaZaHint[0].SetActive(true);
			zvezdicaZaHintSkriveneLokacije[0].SetActive(true);
			for(int i = 0; i < 8; i++)
			{
				zvezdicaZaHint[i].SetActive(true);
				// A higher sortingOrder draws on top, so star 0 is drawn above star 7 in both
				// views.
				zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100 - i;
				zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
				zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder = 100 - i;
			}
		}
		else
		{
			for(int i = 0; i < 8; i++)
			{
				if(i == 0)
					animacija1HintUToku[i] = false;
				else
					animacija1HintUToku[i] = false;
				
				animacija2HintUToku[i] = false;
				animacija3HintUToku[i] = false;
			}
			
			for(int i = 0; i < 8; i++)
			{
				timeOfAnimationHint1[i] = 0.0f; //pri animaciji letenja
				timeOfAnimationHint2[i] = 0.0f;
				timeOfAnimationHint3[i] = 0.0f;
			}
			
			timeOfAnimationHintTotal = 0.0f;
		}
	}

	/// <summary>
	/// Cuts the hint off at once. It clears all phase flags and clocks, returns every star to the
	/// fixed start point with its base alpha, and hides the stars.
	/// </summary>
	public void NasilnoOkoncajHint()
	{
		hintUToku = false;
		// -100 is assigned by no setup branch, and AnimirajHint does not read it while hintUToku
		// is false.
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		for(int i = 0; i < 8; i++)
		{
			animacija1HintUToku[i] = false; 
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}
			
		pocetnaPozicijaXHint = -927.0f;
		pocetnaPozicijaYHint = -512.0f;
		
		for(int i = 0; i < 8; i++)
		{
			trenutnaPozicijaXZvezdiceZaHint[i] = -927.0f;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512.0f;
			
			zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0.0f);
			// Restoring the base alpha undoes any fade from phase 3, so the star is fully visible
			// the next time it is shown.
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceZaHint[i]);
			zvezdicaZaHint[i].SetActive(false);
			
			zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = 
								new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceZaHint[i]);
			zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
		}
		
		
				
		for(int i = 0; i < 8; i++)
		{
			timeOfAnimationHint1[i] = 0.0f; //pri animaciji letenja
			timeOfAnimationHint2[i] = 0.0f;
			timeOfAnimationHint3[i] = 0.0f;
		}
		
		timeOfAnimationHintTotal = 0.0f;
	}
	
	/// <summary>
	/// Returns true when no item is both sought and unfound. With no sought items at all it also
	/// returns true, the opposite of DaLiPostojiHintUProstoriji.
	/// </summary>
	public bool LevelCompleted()
	{
		bool levelCompleted = true;
		
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				levelCompleted = false;
			}
		}
		
		return levelCompleted;
	}
}
