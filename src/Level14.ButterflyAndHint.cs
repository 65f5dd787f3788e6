/*
 * Drives a butterfly fly-across, the hint button's refill, an eight-star hint animation, and
 * checks on which sought items are still unfound. All of these run on fields shared across this
 * partial class. AnimirajZanimacijuLeptir and PuniHint advance by Time.deltaTime on each call.
 * PostaviPocenteVrednostiZaHint picks a target for the hint, arms phase 1 for every star and
 * empties the hint button. AnimirajHint then moves each star through its three phases; it only
 * does this while hintUToku is true. The NasilnoOkoncaj methods stop the butterfly or the hint at
 * once and hide their objects.
 */
using UnityEngine;

using UnityEngine.UI;

public partial class Level14 : MonoBehaviour
{
	/// <summary>
	/// Flies the butterfly with linear motion in X and a zigzag in Y. X runs from its start to its
	/// end over UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR. Y gets a new random target every 0.3 s.
	/// redniBrojZanimacijeLeptir picks the sprite: 1 is zanimacijaLeptir and 2 is
	/// zanimacijaLeptirBlue. Any other value leaves both untouched.
	/// </summary>
	public void AnimirajZanimacijuLeptir()
	{
		
		// The scale is refreshed on every call, even when no flight is running, so it follows the
		// current zoom.
		scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
		
		
		if (zanimacijaUTokuLeptir == true)
		{
			if (redniBrojZanimacijeLeptir == 1)
			{
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				
				// The Y leg restarts at the current Y, so there is no jump. The new target is
				// offset by -40 plus a random value in [0, MAX_PROMENA_VISINE_LETA_LEPTIRA]. For
				// example, a maximum of 80 gives an offset from -40 to +40. The elapsed time is
				// reset here, before interpolating, so the Y fraction below stays in [0, 1).
				if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
				{
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-80f / 2f + 1f * Random.Range (0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0f;
				}
				
				
				// X uses the total flight time, so it reaches krajnjaPozicijaX exactly when the
				// flight ends.
				trenutnaPozicijaXZanimacijeLeptir = 
					pocetnaPozicijaXZanimacijeLeptir + 
						(krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir = 
					pocetnaPozicijaYZanimacijeLeptir + 
						(krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
				
				zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
				zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
				
				
				// The flight ends once the full duration has passed. The sprite is hidden and the
				// timer zeroed before the shared butterfly fields are re-initialised.
				if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
				{
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0f;
					zanimacijaLeptir.SetActive(false);
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}
			
			// This is the same flight logic as sequence 1, applied to the blue sprite.
			if (redniBrojZanimacijeLeptir == 2)
			{
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				
				if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
				{
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-80f / 2f + 1f * Random.Range (0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0f;
				}
				
				
				trenutnaPozicijaXZanimacijeLeptir = 
					pocetnaPozicijaXZanimacijeLeptir + 
						(krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir = 
					pocetnaPozicijaYZanimacijeLeptir + 
						(krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
				
				zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
				zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
				
				
				if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
				{
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0f;
					zanimacijaLeptirBlue.SetActive(false);
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}
		}
	}
	
	/// <summary>
	/// Stops a flight at any point. Both sprites are hidden, whichever one was flying. Their
	/// transforms are then set from the position and scale fields as they stand after the
	/// initialisation call.
	/// </summary>
	public void NasilnoOkoncajZanimacijuLeptir()
	{
		InicijalizujPromenljiveZaZanimacijuLeptir();
		
		zanimacijaLeptir.SetActive(false);
		zanimacijaLeptirBlue.SetActive(false);
		
		zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
		zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
	}
	
	//---------------------------------------------------------------------	
	
	
	public void PuniHint()
	{
		trenutnoVremePunjenjaHint += Time.deltaTime;
		
		
		// hintHint is shown only once the timer has reached the full time. The snap below happens
		// after this check. So a value snapped to full turns hintHint on in the next call, because
		// it is no longer below the total.
		if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
		{		
			hintHint.SetActive(false);
		}
		else
		{
			hintHint.SetActive(true);
		}
		
		// Past 98% the timer snaps to the total. For example, with a total of 30 s, any value
		// above 29.4 becomes 30. This also keeps fillAmount at no more than 1, even though
		// deltaTime keeps being added.
		if (trenutnoVremePunjenjaHint > 0.98f * UKUPNO_VREME_PUNJENJA_HINT)
		{
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
		
		float procenatPuniosti = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;
		buttonZaHint.image.fillAmount = procenatPuniosti;
	}
	
	
	
	
	/// <summary>
	/// Animates eight stars toward the hinted spot. Phase 1 flies each star in over 2 s, with star
	/// i delayed by i*KASNJENJE_ZVEZDICE. Phase 2 circles the target. Phase 3 keeps circling while
	/// fading out, then hides the star. Each star also drives a twin in the hidden location, offset
	/// by that view's camera X and Y.
	/// </summary>
	public void AnimirajHint() 
	{		
		if (hintUToku == true)
		{
			timeOfAnimationHintTotal += Time.deltaTime;
			
			
			// The target is recomputed every frame from the item's current position, so the stars
			// follow the item if it moves. The value 100 means the portal to the hidden
			// background. Items at or above the main-picture count are placed relative to the
			// hidden background.
			if (redniBrojPredmetaNaKojiPokazujeHint != 100)
			{
				if (redniBrojPredmetaNaKojiPokazujeHint >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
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
			
			
			for (int i = 0; i < 8; i++)
			{
				if (animacija1HintUToku[i] == true)
				{		
					
					// A star stays still until its delay has passed. Its local time t then runs
					// from 0 to 2. X goes linearly to the target, and Y goes to 50 below the
					// target. Both carry a sine wobble of 50*zoom with three full periods over 2
					// s. At t=0 and t=2 the wobble is 0, so the star lands exactly on (target X,
					// target Y-50).
					if (timeOfAnimationHint1[i] >= i * KASNJENJE_ZVEZDICE)
					{
						trenutnaPozicijaXZvezdiceZaHint[i] = 
							pocetnaPozicijaXHint + 
								(krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2.0f) + 
									vrednostZumiranja * 50f * Mathf.Sin(6 * 3.141592f * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2.0f);
						
						trenutnaPozicijaYZvezdiceZaHint[i] = 
							pocetnaPozicijaYHint + 
								(krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50f) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2.0f) + 
									vrednostZumiranja * 50f * Mathf.Sin(6 * 3.141592f * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2.0f);
						
						// The alpha pulses between 0.7 and 1.0 times the star's base alpha.
						float alpha = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5 * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));
						
						zvezdicaZaHint[i].SetActive(true);
						zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
						zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
						zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, - BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alpha);
						
						
						zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
						zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
						                                                                        trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
						zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0f);
						zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0f, 0f, - BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alpha);
						
					}
					
					timeOfAnimationHint1[i] += Time.deltaTime;
					
					// Moves the star to phase 2 once its 2 s flight ends. The overshoot past 2 s
					// plus the delay becomes the phase 2 start time, so motion continues without a
					// skipped frame.
					if (timeOfAnimationHint1[i] > 2f + i * KASNJENJE_ZVEZDICE)
					{
						animacija1HintUToku[i] = false;
						animacija2HintUToku[i] = true;
						timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - 2f - i * KASNJENJE_ZVEZDICE;
						timeOfAnimationHint1[i] = 0f;
					}
					
					if ((timeOfAnimationHint1[i] > i * KASNJENJE_ZVEZDICE) && (timeOfAnimationHint1[i] <= 2f + i * KASNJENJE_ZVEZDICE))
					{
						animacija1HintUToku[i] = true;
					}
				}
				else if (animacija2HintUToku[i] == true)
				{
					// The star circles the target at radius 50*zoom. At t=0 this gives (target X,
					// target Y-50), the exact point where phase 1 landed.
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50f * Mathf.Sin(2 * timeOfAnimationHint2[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50f * Mathf.Cos(2 * timeOfAnimationHint2[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
					
					float alpha = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5 * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));
					
					zvezdicaZaHint[i].SetActive(true);
					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, - BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alpha);
					
					
					
					zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
					zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
					                                                                        trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
					zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0f);
					zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0f, 0f, - BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					
					zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alpha);
					
					
					timeOfAnimationHint2[i] += Time.deltaTime;
					
					
					// All of phase 2's elapsed time, just over 5, passes into phase 3. This keeps
					// the circle angle continuous, and the fade below counts from 5.
					if (timeOfAnimationHint2[i] > 5f)
					{
						animacija2HintUToku[i] = false;
						animacija3HintUToku[i] = true;
						timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
						timeOfAnimationHint2[i] = 0f;
					}
				}
				else if (animacija3HintUToku[i] == true)
				{
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50f * Mathf.Sin(2 * timeOfAnimationHint3[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50f * Mathf.Cos(2 * timeOfAnimationHint3[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
					
					
					// Fades linearly over 2 s, clamped at 0. For example, with a base alpha of 1
					// the alpha is 0.5 at t=6 and 0 at t=7.
					float alphaRed = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i] - 5f)/2.0f;
					if (alphaRed <= 0f)
					{
						alphaRed = 0f;
					}
					
					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, - BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaRed);
					
					
					
					zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
					                                                                        trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
					zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0f);
					zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0f, 0f, - BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					
					zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaRed);
					
					
					timeOfAnimationHint3[i] += Time.deltaTime;
					
					
					// At 7 s both copies are hidden and the star leaves all phases. Star 7 has the
					// largest start delay, so hintUToku is cleared when it finishes.
					if (timeOfAnimationHint3[i] >= 7f)
					{
						zvezdicaZaHint[i].SetActive(false);
						zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
						
						
						if (i == 7)
						{
							hintUToku = false;
						}
						animacija3HintUToku[i] = false;
						
					}
				}
				
				
			}
					
		}
	}
	
	
	/// <summary>
	/// Returns true when any item, in either the main picture or the hidden background, is marked
	/// sought (1) and not found (0).
	/// </summary>
	public bool DaLiPostojiHintUProstoriji() 
	{ 			
		bool daLi = false;
		
		int sabirac = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if ( (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) )
			{
				sabirac++;
			}	
		}
		if (sabirac > 0)
		{
			daLi = true;
		}

		return daLi;
	}
	
	/// <summary>
	/// Same test as above, limited to indices from
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA, which are
	/// the items placed in the hidden background.
	/// </summary>
	public bool DaLiPostojiSkriveniPredmetUSkrivenojPozadini() 
	{ 			
		bool daLi = false;
		
		int sabirac = 0;
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if ( (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) )
			{
				sabirac++;
			}	
		}
		if (sabirac > 0)
		{
			daLi = true;
		}

		return daLi;
	}

	
	
	/// <summary>
	/// Prepares a hint for the given background number. If any item remains, it arms phase 1 for
	/// all eight stars and places them at (-927, -512). It then picks a random remaining item as
	/// the target, zeroes the timers and empties the hint button. It does not set hintUToku itself.
	/// </summary>
	public void PostaviPocenteVrednostiZaHint(int brojPozadine) 
	{
		
		int brojPozadineZaHint = brojPozadine;
		
		if (DaLiPostojiHintUProstoriji() == true)
		{			
			for (int i = 0; i < 8; i++)
			{
				if (i == 0)
				{
					animacija1HintUToku[i] = true;
				}
				else
				{
					animacija1HintUToku[i] = true;
				}
				
				animacija2HintUToku[i] = false;
				animacija3HintUToku[i] = false;
			}
			
			pocetnaPozicijaXHint = -927f;
			pocetnaPozicijaYHint = -512f;
			
			// Background 0 chooses from every remaining item. An item in the main picture is
			// targeted directly. An item in the hidden background instead sends the stars to the
			// portal, with index 100 marking that choice for AnimirajHint.
			if (brojPozadineZaHint == 0)
			{
				int brojac = 0;		
				int brojac2 = 0;
				// Candidate indices are packed from slot 0. The array holds at most
				// UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE entries.
				int[] predmetiValidniZaLWa = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
				{
					if ( (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) )
					{
						predmetiValidniZaLWa[brojac2] = i;
						brojac2++;
						brojac++;					
					}				
				}
				
				// The integer Random.Range excludes its upper bound, so RNG picks from slots 0 to
				// brojac-1.
				int RNG = Random.Range (0, brojac);
				
				
				if (predmetiValidniZaLWa[RNG] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
				{
					krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[predmetiValidniZaLWa[RNG]];
					krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[predmetiValidniZaLWa[RNG]];
					redniBrojPredmetaNaKojiPokazujeHint = predmetiValidniZaLWa[RNG];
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
			
				int brojac = 0;		
				int brojac2 = 0;
				int[] predmetiValidniZaLWa = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				
				for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
				{
					if ( (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) )
					{
						predmetiValidniZaLWa[brojac2] = i;
						brojac2++;
						brojac++;					
					}				
				}
			
				int RNG = Random.Range (0, brojac);
				krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[predmetiValidniZaLWa[RNG]];
				krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[predmetiValidniZaLWa[RNG]];
				
				redniBrojPredmetaNaKojiPokazujeHint = predmetiValidniZaLWa[RNG];
			}
			
			
			for (int i = 0; i < 8; i++)
			{
				trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
				trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;				
			}
			
			for (int i = 0; i < 8; i++)
			{
				timeOfAnimationHint1[i] = 0f;
				timeOfAnimationHint2[i] = 0f;
				timeOfAnimationHint3[i] = 0f;
			}
			
			timeOfAnimationHintTotal = 0f;
			
			
			// Resetting the fill time empties the hint button, so PuniHint starts a new refill.
			trenutnoVremePunjenjaHint = 0f;
			
			zvezdicaZaHint[0].SetActive(true);
			zvezdicaZaHintSkriveneLokacije[0].SetActive(true);
			for (int i = 0; i < 8; i++)
			{
				zvezdicaZaHint[i].SetActive(true);
				// Each star is drawn one layer lower than the one before, so star 0 appears on
				// top.
				zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100 - i;
				
				zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
				zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder = 100 - i;
			}
			
			
			
			
		}
		else
		{
			
			for (int i = 0; i < 8; i++)
			{
				if (i == 0)
				{
					animacija1HintUToku[i] = false;
				}
				else
				{
					animacija1HintUToku[i] = false;
				}
				
				animacija2HintUToku[i] = false;
				animacija3HintUToku[i] = false;				
			}
			
			for (int i = 0; i < 8; i++)
			{
				timeOfAnimationHint1[i] = 0f;
				timeOfAnimationHint2[i] = 0f;
				timeOfAnimationHint3[i] = 0f;
			}
			
			timeOfAnimationHintTotal = 0f;
		}
	}
	
	/// <summary>
	/// Cancels a hint at once. It clears all phase flags and sets the target index to -100. Both
	/// copies of every star are parked at the start position with their base alpha, then hidden,
	/// and all timers are zeroed.
	/// </summary>
	public void NasilnoOkoncajHint() 
	{				
		hintUToku = false;
			
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		
		for (int i = 0; i < 8; i++)
		{
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}
		
		pocetnaPozicijaXHint = -927f;
		pocetnaPozicijaYHint = -512f;
		
		for (int i = 0; i < 8; i++)
		{
			trenutnaPozicijaXZvezdiceZaHint[i] = -927f;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512f;
			
			zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceZaHint[i]);
			zvezdicaZaHint[i].SetActive(false);
			
			
			
			zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
			                                                                        trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceZaHint[i]);
			zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
		}
		
		for (int i = 0; i < 8; i++)
		{
			timeOfAnimationHint1[i] = 0f;
			timeOfAnimationHint2[i] = 0f;
			timeOfAnimationHint3[i] = 0f;
		}
		
		timeOfAnimationHintTotal = 0f;
	}
	
	
	/// <summary>
	/// Returns false as soon as any item is sought and unfound. With no sought items, it returns
	/// true.
	/// </summary>
	public bool LevelCompleted()
	{
		bool daLi = true;
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if ( (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) )
			{
				daLi = false;
			}
		}
		
		return daLi;
	}
	
	
	
	
	
}
