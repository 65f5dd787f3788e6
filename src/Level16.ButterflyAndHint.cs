/*
 * Runs two per-frame effects for Level16 and reports whether any items are still pending, meaning
 * flagged 1 in currentPlayerDaLiSeTraziDatiPredmet and 0 in currentPlayerDaLiJeNadjenDatiPredmet.
 * A butterfly sprite, plain or blue, crosses the scene along a straight X path and a randomly
 * re-aimed Y path, then hides itself and re-initialises its variables. The hint button fills over
 * time. PostaviPocenteVrednostiZaHint picks a pending item, or the portal to the hidden
 * background, as the target and resets eight stars to a fixed start point. AnimirajHint then moves
 * each star in a staggered order through three phases (fly in, orbit, fade), mirroring it onto a
 * second star for the hidden location. NasilnoOkoncajHint and NasilnoOkoncajZanimacijuLeptir stop
 * either effect at once and reset its state.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level16 : MonoBehaviour {
	
	/// <summary>
	/// Per-frame butterfly step. Does nothing unless zanimacijaUTokuLeptir is set, and
	/// redniBrojZanimacijeLeptir chooses which sprite moves: 1 moves the plain sprite, 2 the blue
	/// one. Both branches use identical motion math.
	/// </summary>
	public void AnimirajZanimacijuLeptir()
	{
		// Recomputed on every call so that a change to vrednostZumiranja resizes the butterfly on
		// the next frame.
		scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
		
		if(zanimacijaUTokuLeptir)			
		{	
			if(redniBrojZanimacijeLeptir == 1)
			{
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				
				// Every 0.3 s the vertical leg is re-aimed. The new leg starts where the butterfly
				// is now, so the path has no jump. Its end is shifted by a random amount centred
				// on zero.
				if(protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
				{
					// Promeni x i y vrednsti.
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					// With MAX_PROMENA_VISINE_LETA_LEPTIRA = 40, the offset is -20 +
					// Random.Range(0, 40). That puts the new end between 20 below and 20 above the
					// leg's start.
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-MAX_PROMENA_VISINE_LETA_LEPTIRA/2f + 1.0f*Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0f;
				}			
				
				
				// X moves linearly over the whole animation: the ratio runs from 0 to 1 as
				// timeOfAnimationZanimacijeLeptir goes from 0 to
				// UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR.
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir/UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);				
				// Y moves linearly within the current 0.3 s leg. On a frame where the leg was just
				// re-aimed the ratio is 0, so Y equals the old current Y.
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira/0.3f);
				
				zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);	
				zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);	
				
				// At the end of the run the flag and the timer are cleared and the sprite is
				// hidden. InicijalizujPromenljiveZaZanimacijuLeptir then prepares the variables
				// for the next run.
				if(timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
				{
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0f;
					
					zanimacijaLeptir.SetActive(false);
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}
			
			// Same motion as variant 1, applied to the blue sprite.
			if(redniBrojZanimacijeLeptir == 2)
			{
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				
				if(protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
				{
					// Promeni x i y vrednsti.
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-MAX_PROMENA_VISINE_LETA_LEPTIRA/2f + 1.0f*Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0f;
				}			
				
				
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir/UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);				
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira/0.3f);
				
				zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);	
				zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);	
				
				if(timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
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
	/// Stops the butterfly immediately, whatever its progress, and hides both sprites.
	/// </summary>
	public void NasilnoOkoncajZanimacijuLeptir()
	{
		InicijalizujPromenljiveZaZanimacijuLeptir();
		
		zanimacijaLeptir.SetActive(false);
		zanimacijaLeptirBlue.SetActive(false);
		
		// Positions are written after InicijalizujPromenljiveZaZanimacijuLeptir, so both sprites
		// sit at whatever position values that call leaves.
		zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);	
		zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);	
		// scaleLeptir is not recomputed here. It keeps the value from the last
		// AnimirajZanimacijuLeptir call.
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);	
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);	
	}
	
	/// <summary>
	/// Per-frame hint refill. It advances the timer, shows hintHint only when the timer is full,
	/// and mirrors progress in the button's fill amount.
	/// </summary>
	public void PuniHint()
	{
		trenutnoVremePunjenjaHint += Time.deltaTime;
		// The activation check runs before the snap below. So on the frame the timer first passes
		// 98%, hintHint stays hidden; it appears on the next frame.
		if(trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
		{
			hintHint.SetActive(false);
		}
		else
		{
			hintHint.SetActive(true);
		}
		
		// Snaps to full near the end and holds there. With UKUPNO_VREME_PUNJENJA_HINT = 30, a
		// timer of 29.5 exceeds 29.4 and becomes 30. Later frames add deltaTime and snap back to
		// 30, so the fill stays at 1.
		if(trenutnoVremePunjenjaHint > 0.98f * UKUPNO_VREME_PUNJENJA_HINT)
		{
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
			
		// Fill ratio from 0 to 1, written to the button image's fillAmount.
		float vrednost = trenutnoVremePunjenjaHint/UKUPNO_VREME_PUNJENJA_HINT;			
		buttonZaHint.image.fillAmount = vrednost;
	}
		
	/// <summary>
	/// Per-frame hint star animation, run while hintUToku is set. Each of the eight stars moves
	/// through phase 1 (flight), then phase 2 (orbit), then phase 3 (fade), each phase with its own
	/// timer array.
	/// </summary>
	public void AnimirajHint()
	{
		if(hintUToku == true)
		{
			timeOfAnimationHintTotal += Time.deltaTime;
			
			// Dobavi vrednsot krajnje pozicije u zavisnosti od toga da li je hint predmet u glavnoj slici ili u skrivenoj.
			if(redniBrojPredmetaNaKojiPokazujeHint != 100)
			{
				// The target is re-read from the current positions every frame, so the stars
				// follow the item if those positions change during the flight. Items at index
				// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI or above lie in the hidden
				// background, so that background's position is added.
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
				// Index 100 is the marker PostaviPocenteVrednostiZaHint sets when the target is
				// the portal to the hidden background rather than an item.
				krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
				krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
			}			
						
			for(int i=0; i<8; i++)
			{
				if(animacija1HintUToku[i] == true)
				{			
					// Star i waits i*KASNJENJE_ZVEZDICE seconds before it is drawn. Its timer
					// still advances while it waits, and it stays at the start point set by
					// PostaviPocenteVrednostiZaHint.
					if(timeOfAnimationHint1[i]>=i*KASNJENJE_ZVEZDICE)
					{						
						// The flight takes 2 s after the delay. It is a straight line from start
						// to target plus a sine wobble of amplitude 50*vrednostZumiranja; sin(3πt)
						// makes 1.5 waves in 2 s and is 0 at t = 2.
						trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE)/2.0f) + vrednostZumiranja * 50f * Mathf.Sin(6.0f*Mathf.PI*(timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE)/2.0f);
						// The straight part aims 50 units below the target. At t = 2 the star is
						// at (targetX, targetY - 50), which with zoom 1 is exactly where the
						// phase-2 orbit begins.
						trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50f) * ((timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE)/2.0f) + vrednostZumiranja * 50f * Mathf.Sin(6.0f*Mathf.PI*(timeOfAnimationHint1[i]-i*KASNJENJE_ZVEZDICE)/2.0f);
						
						// The alpha flickers between 70% and 100% of the star's base alpha, and
						// each star's phase is offset by its delay.
						float alpha = alphaZvezdiceZaHint[i]	* (0.7f + Mathf.Abs(0.3f*Mathf.Cos(5f*timeOfAnimationHint1[i]+i*KASNJENJE_ZVEZDICE)));
						
						
						zvezdicaZaHint[i].SetActive(true);						
						zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);	
						zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);	
						// All stars share one rotation angle, driven by timeOfAnimationHintTotal,
						// so they spin in step.
						zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
						zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alpha);		
						
						zvezdicaZaHintSkriveneLokacije[i].SetActive(true);						
						// The copy for the hidden location uses the same path, shifted by
						// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and
						// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, and sized by
						// vrednostZumiranjaSkrivenaLokacija.
						zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);																																								
						zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);	
						zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
						zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alpha);		
					}				
					
					timeOfAnimationHint1[i] += Time.deltaTime;	
					
					// Hands over to phase 2 and carries the overshoot into timeOfAnimationHint2.
					// Example: with a delay of 0.3 and a timer of 2.32, phase 2 starts at 0.02.
					if(timeOfAnimationHint1[i] > 2f + i*KASNJENJE_ZVEZDICE)
					{
						animacija1HintUToku[i] = false;
						animacija2HintUToku[i] = true;
						timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - 2f - i*KASNJENJE_ZVEZDICE;
						timeOfAnimationHint1[i] = 0f;
					}
					
					if(timeOfAnimationHint1[i] > i*KASNJENJE_ZVEZDICE &&
					   timeOfAnimationHint1[i] <= 2f + i*KASNJENJE_ZVEZDICE)
					{
						animacija1HintUToku[i] = true;
					}
				}
				else if (animacija2HintUToku[i])
				{
					// Orbit around the target with radius 50*vrednostZumiranja. At time 0 the star
					// is directly below the target (sin 0 = 0, cos 0 = 1).
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50f * Mathf.Sin(2.0f*timeOfAnimationHint2[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50f * Mathf.Cos(2.0f*timeOfAnimationHint2[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
					
					zvezdicaZaHint[i].SetActive(true);	
					
					float alpha = alphaZvezdiceZaHint[i]	* (0.7f + Mathf.Abs(0.3f*Mathf.Cos(5f*timeOfAnimationHint1[i]+i*KASNJENJE_ZVEZDICE)));
					
					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);	
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);	
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alpha);		
					
					zvezdicaZaHintSkriveneLokacije[i].SetActive(true);						
					zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
					zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);	
					zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
					zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alpha);		
					
					timeOfAnimationHint2[i] += Time.deltaTime;	
					
					// After 5 s of orbiting, phase 3 continues with the same timer value, near 5.
					// The fade formula therefore starts from the full base alpha and the orbit
					// goes on without a jump.
					if(timeOfAnimationHint2[i] > 5f)
					{
						animacija2HintUToku[i] = false;
						animacija3HintUToku[i] = true;
						timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
						timeOfAnimationHint2[i] = 0f;						
					}
				}
				else if(animacija3HintUToku[i])
				{
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50f * Mathf.Sin(2.0f*timeOfAnimationHint3[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50f * Mathf.Cos(2.0f*timeOfAnimationHint3[i]/VREME_OKRETANJA_ZVEZDICE_HINT2);
					
					// Each star fades on its own clock. With alpha 1, the value is 1
					// at 5 s and reaches 0 at 7 s; it is clamped so it never goes negative.
					float alpha = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i] - 5f)/2f;
					
					if(alpha <= 0)
					{
						alpha = 0;						
					}
					
					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);	
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);	
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alpha);		
					
					zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
					zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);	
					zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE*timeOfAnimationHintTotal);
					zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alpha);		
					
					timeOfAnimationHint3[i] += Time.deltaTime;	
					
					// The fade ends at 7 s and both copies of the star are hidden. Star 7 has the
					// largest delay, so when it finishes the whole hint is turned off; each star
					// runs about i*KASNJENJE_ZVEZDICE + 9 s in total.
					if(timeOfAnimationHint3[i] >= 7f)
					{
						zvezdicaZaHint[i].SetActive(false);
						zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
						
						if(i==7)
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
	/// Returns true if any item in the full range 0..UKUPAN_BROJ_PREDMETA-1 is sought and not yet
	/// found. It returns false when there are no items.
	/// </summary>
	public bool DaLiPostojiHintUProstoriji()
	{
		bool postoji = false;
		
		int brojPredmetaKojiSeTrazeUProstoriji = 0;
		// Primerice treba dohvatiti predmete u glavnoj slici
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 &&
			   currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				brojPredmetaKojiSeTrazeUProstoriji ++;
			}
		}
		
		if(brojPredmetaKojiSeTrazeUProstoriji > 0)
		{
			postoji = true;
		}
		
		return postoji;		
	}
	
	// ## SKRIVENA POZADINA ## //
	public bool DaLiPostojiSkriveniPredmetUSkrivenojPozadini()
	{
		// Same test as DaLiPostojiHintUProstoriji, limited to indices from
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA, which
		// are the hidden-background items.
		bool postoji = false;
		
		int brojPredmetaKojiSePostavljaju = 0;
		
		// Primerice treba dohvatiti predmete u skrivenoj pozadini
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 &&
			   currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				brojPredmetaKojiSePostavljaju ++;
			}
		}		
		
		if(brojPredmetaKojiSePostavljaju > 0)
		{
			postoji = true;
		}
		
		return postoji;		
	}
	
	
	
	
	/// <summary>
	/// Prepares a new hint run. brojPozadine 0 targets the main picture; any other value targets
	/// the hidden background. It does nothing but clear the phase flags and timers when no item is
	/// pending.
	/// </summary>
	public void PostaviPocenteVrednostiZaHint(int brojPozadine)
	{		
		int tip = brojPozadine;
		if(DaLiPostojiHintUProstoriji())
		{			
			// Every star starts in phase 1. Their staggered appearance comes from the delay in
			// AnimirajHint, not from these flags.
			for(int i=0; i<8; i++)
			{
				if(i==0)
				{
					animacija1HintUToku[i] = true;
				}
				else
				{	// MODIFIKOVANO ZBOG AKCIJE
					animacija1HintUToku[i] = true;
				}
				
				animacija2HintUToku[i] = false;
				animacija3HintUToku[i] = false;
			}
			
			// ## -- Dohvati vrednsot startne tacke zavisno od toga da li je glavna ili skrivena slika -- ## //
			pocetnaPozicijaXHint = -927;
			pocetnaPozicijaYHint = -512;
			
			
			// The main-picture search collects every pending item over the full index range. A
			// pick that lands on a hidden-background item is redirected to the portal.
			if(tip == 0)	// Pronadji u glavnoj slici
			{
				/* ## -- Dohvati nasumican predmet u ovoj sceni koji je potrebno pronaci -- ## */				
				int brojPredmetaKojiSeTraze =0;
				int brojacPredmetaKojiSeTraze =0;
				int[] setBrojevaPredmetaKojiSeTrazeUGlavnojSlici = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];			
				// Primerice treba dohvatiti predmete u glavnoj slici
				for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
				{
					if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && 
					   currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)	// Ako pripada ovoj slici i treba da se trazi
					{
						setBrojevaPredmetaKojiSeTrazeUGlavnojSlici[brojacPredmetaKojiSeTraze] = i;
						brojacPredmetaKojiSeTraze ++;
						brojPredmetaKojiSeTraze ++;
					}
					
				}
				// The integer Random.Range excludes its upper bound, so the pick is a slot from 0
				// to count-1. The count is at least 1 here because of the
				// DaLiPostojiHintUProstoriji check.
				int randomBrojPredmetaZaHint = Random.Range(0, brojPredmetaKojiSeTraze);
				
				// Ovde znas i da li treba da se animira odgovarajuci portal, ili hint ka pozadini
				if(setBrojevaPredmetaKojiSeTrazeUGlavnojSlici[randomBrojPredmetaZaHint]<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
				{
					// ## -- Dohvati krajnje vrednosti za hint u zavisnosti da li je predmet u glavnoj slici ili ne -- ## //
					krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[setBrojevaPredmetaKojiSeTrazeUGlavnojSlici[randomBrojPredmetaZaHint]];
					krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[setBrojevaPredmetaKojiSeTrazeUGlavnojSlici[randomBrojPredmetaZaHint]];
					
					// Only the index is stored for later. AnimirajHint recomputes the target from
					// it on every frame.
					redniBrojPredmetaNaKojiPokazujeHint = setBrojevaPredmetaKojiSeTrazeUGlavnojSlici[randomBrojPredmetaZaHint];
				}
				else
				{					
					// ## -- Dohvati krajnje vrednsoti za hint u zavisnosti da li je predmet u glavnoj slici ili ne -- ## //
					krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
					// The chosen item lies in the hidden background, so the stars point at the
					// portal, marked by index 100.
					krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
					
					// Oznaci da je trazen portal, a ne predmet u slici
					redniBrojPredmetaNaKojiPokazujeHint = 100;
				}
				
				
			}
			else			// Pronadji u skrivenoj slici
			{
				/* ## -- Dohvati nasumican predmet u ovoj sceni koji je potrebno pronaci -- ## */				
				int brojPredmetaKojiSeTraze =0;
				int brojacPredmetaKojiSeTraze =0;
				int[] setBrojevaPredmetaKojiSeTrazeUSkrivenojSlici = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];	
				// Primerice treba dohvatiti predmete u skrivenoj pozadini
				for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
				{
					if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && 
					   currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)	// Ako pripada ovoj slici i treba da se trazi
					{
						setBrojevaPredmetaKojiSeTrazeUSkrivenojSlici[brojacPredmetaKojiSeTraze] = i;
						brojacPredmetaKojiSeTraze ++;
						brojPredmetaKojiSeTraze ++;
					}
				}
				// The pick comes from the hidden-background items only, and the target is offset
				// by the hidden background's position.
				int randomBrojPredmetaZaHint = Random.Range(0, brojPredmetaKojiSeTraze);
					
				// ## -- Dohvati krajnje vrednsoti za hint u zavisnosti da li je predmet u glavnoj slici ili ne -- ## //
				krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[setBrojevaPredmetaKojiSeTrazeUSkrivenojSlici[randomBrojPredmetaZaHint]];
				krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[setBrojevaPredmetaKojiSeTrazeUSkrivenojSlici[randomBrojPredmetaZaHint]];
				
				redniBrojPredmetaNaKojiPokazujeHint = setBrojevaPredmetaKojiSeTrazeUSkrivenojSlici[randomBrojPredmetaZaHint];
							
			}
			
			// All stars begin at the fixed start point (-927, -512).
			for(int i=0; i<8; i++)
			{
				trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
				trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
			}
						
			for(int i=0; i<8; i++)
			{
				timeOfAnimationHint1[i] = 0f;
				timeOfAnimationHint2[i] = 0f;
				timeOfAnimationHint3[i] = 0f;
			}
			timeOfAnimationHintTotal = 0f;
			
			// Resets the refill, so PuniHint starts filling the button again from empty.
			trenutnoVremePunjenjaHint = 0f;
			
			zvezdicaZaHint[0].SetActive(true);
			zvezdicaZaHintSkriveneLokacije[0].SetActive(true);
			
			for(int i=0; i<8; i++)
			{
				zvezdicaZaHint[i].SetActive(true);
				// Star 0 gets the highest sorting order, 100, so it renders in front of the stars
				// that follow it.
				zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100-i;
				
				zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
				zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder = 100-i;
			}
		}
		else
		{
			// No pending item: only flags and timers are cleared, and no target is chosen.
			for(int i=0; i<8; i++)
			{
				if(i==0)
				{
					animacija1HintUToku[i] = false;
				}
				else
				{	// Zarad akcije
					animacija1HintUToku[i] = false;
				}
			
				animacija2HintUToku[i] = false;
				animacija3HintUToku[i] = false;
			}
			
			for(int i=0; i<8; i++)
			{
				timeOfAnimationHint1[i] = 0f;
				timeOfAnimationHint2[i] = 0f;
				timeOfAnimationHint3[i] = 0f;
			}
			timeOfAnimationHintTotal = 0f;
		}
	}
	
	/// <summary>
	/// Stops the hint at once and returns all sixteen star objects to their start state, hidden.
	/// </summary>
	public void NasilnoOkoncajHint()
	{
		hintUToku = false;
		// -100 is neither a valid item index nor the portal marker 100.
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		for(int i=0; i<8; i++)
		{
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}
		
		pocetnaPozicijaXHint = -927f;
		pocetnaPozicijaYHint = -512f;
		for(int i=0; i<8; i++)
		{
			trenutnaPozicijaXZvezdiceZaHint[i] = -927f;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512f;
			
			zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
			// The base alpha is restored because phase 3 may have left a star fully transparent.
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceZaHint[i]);					
			zvezdicaZaHint[i].SetActive(false);
			
			zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);	
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceZaHint[i]);					
			zvezdicaZaHintSkriveneLokacije[i].SetActive(false);	
		}
		
		for(int i=0; i<8; i++)
		{
			timeOfAnimationHint1[i] = 0f;
			timeOfAnimationHint2[i] = 0f;
			timeOfAnimationHint3[i] = 0f;
		}
		timeOfAnimationHintTotal = 0f;
	}
	
	
	
	/// <summary>
	/// Returns true when no item is both sought and unfound. This is the inverse of
	/// DaLiPostojiHintUProstoriji, and it is true when there are no items.
	/// </summary>
	public bool LevelCompleted()
	{
		bool completed = true;		
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{			
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 &&
			   currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				completed = false;
			}
		}
		return completed;
	}
}
