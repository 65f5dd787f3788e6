/*
 * Drives Level18's per-frame effects and item checks: a butterfly that crosses the scene with
 * random vertical flutter, a hint button that fills over time, and a hint of eight stars that fly
 * to an unfound item, circle it and fade. AnimirajZanimacijuLeptir and AnimirajHint act only while
 * their in-progress flags are set, and they advance their own timers by Time.deltaTime.
 * PostaviPocenteVrednostiZaHint picks the hint target and arms the star state that AnimirajHint
 * then consumes. The two NasilnoOkoncaj methods stop an animation midway and reset its state. Item
 * progress comes from two per-item arrays: 1 in currentPlayerDaLiSeTraziDatiPredmet means sought,
 * and 0 in currentPlayerDaLiJeNadjenDatiPredmet means not yet found.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public partial class Level18 : MonoBehaviour
{
	/// <summary>
	/// Moves one of two butterfly objects, chosen by redniBrojZanimacijeLeptir: 1 moves
	/// zanimacijaLeptir, 2 moves zanimacijaLeptirBlue, and any other value moves neither. X runs
	/// linearly from start to end over UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR, while Y is
	/// re-aimed every 0.3 seconds at a random nearby height, which gives a fluttering path.
	/// </summary>
	public void AnimirajZanimacijuLeptir()
	{
		// Recomputed on every call, even when no animation runs, so the scale follows the current
		// zoom; NasilnoOkoncajZanimacijuLeptir reuses this last value.
		scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
		
		if(zanimacijaUTokuLeptir == true)
		{
			if(redniBrojZanimacijeLeptir == 1)
			{
				timeOfAnimationZanimacijeLeptir = timeOfAnimationZanimacijeLeptir + Time.deltaTime;		//GONI SE VREME ANIMACIJE
				// Second clock that counts time since the last vertical retarget; it is wrapped
				// back to zero every 0.3 seconds.
				protekloVremeNakonPromeneSmeraLeptira = protekloVremeNakonPromeneSmeraLeptira + Time.deltaTime;
				
							
				// Every 0.3 seconds a new Y leg starts from where the butterfly is now, so the
				// path stays continuous. The end is offset by -40 plus Random.Range(0,
				// MAX_PROMENA_VISINE_LETA_LEPTIRA); e.g. at Y 100 with a draw of 50, the next
				// target is 110.
				if(protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
				{
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-1 * 40 + 1 * UnityEngine.Random.Range(0, MAX_PROMENA_VISINE_LETA_LEPTIRA));
					
					protekloVremeNakonPromeneSmeraLeptira = 0f;
				}
										
				// Linear X over the whole run: at half of
				// UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR the butterfly is halfway between the X
				// start and end.
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
					
				// Linear Y within the current 0.3-second leg: with start 100, end 110 and 0.15 s
				// elapsed, Y is 105. Right after a retarget the factor is 0, so Y equals the new
				// start.
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
				
				zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
				
				//SCALIRANJE OBJEKTA IZ UNITY-A
				zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
				
				
				//KRAJ ANIMACIJE
				if(timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
				{
					// Clearing the flag stops further movement. The timer is zeroed and
					// InicijalizujPromenljiveZaZanimacijuLeptir restores the starting values, so
					// the next run begins fresh.
					zanimacijaUTokuLeptir = false;
					
					timeOfAnimationZanimacijeLeptir = 0f;
					
					zanimacijaLeptir.SetActive(false);
					
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}
			// Same path logic as variant 1, applied to zanimacijaLeptirBlue with the same shared
			// timers and position fields. redniBrojZanimacijeLeptir holds a single value, so each
			// call moves at most one of the two objects.
			if(redniBrojZanimacijeLeptir == 2)
			{
				timeOfAnimationZanimacijeLeptir = timeOfAnimationZanimacijeLeptir + Time.deltaTime;		//GONI SE VREME ANIMACIJE
				protekloVremeNakonPromeneSmeraLeptira = protekloVremeNakonPromeneSmeraLeptira + Time.deltaTime;
				
				
				if(protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
				{
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-1 * 40 + 1 * UnityEngine.Random.Range(0, MAX_PROMENA_VISINE_LETA_LEPTIRA));
					
					protekloVremeNakonPromeneSmeraLeptira = 0f;
				}
										
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
				
				zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
				
				//SCALIRANJE OBJEKTA IZ UNITY-A
				zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
				
				
				//KRAJ ANIMACIJE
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
	/// Stops either butterfly at once. The reset call runs first, so the positions written to both
	/// objects are the values it leaves in the trenutnaPozicija fields; the scale is the
	/// scaleLeptir from the last AnimirajZanimacijuLeptir call.
	/// </summary>
	public void NasilnoOkoncajZanimacijuLeptir()
	{
		InicijalizujPromenljiveZaZanimacijuLeptir();
		
		zanimacijaLeptir.SetActive(false);								//DEAKTIVIRA SE OBJEKAT LEPTIRA
		zanimacijaLeptirBlue.SetActive(false);							//DEAKTIVIRA SE OBJEKAT LEPTIRA
		
		zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
		zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);

		//SCALIRANJE OBJEKTA IZ UNITY-A
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);	
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);				
	}
	
	
	//FUNKCIJA KOJA RADI PUNJENJE HINTA (NA OSNOVU VREMENA SAME APLIKACIJE U RADU)
	public void PuniHint()
	{
		// Accumulates running time; PostaviPocenteVrednostiZaHint sets it back to 0 when a hint
		// starts.
		trenutnoVremePunjenjaHint = trenutnoVremePunjenjaHint + Time.deltaTime;
		
		// hintHint shows only once the timer reaches the full time. This check runs before the
		// snap below, so on the frame the timer passes 98% and is snapped to full, the object
		// stays hidden; it appears on the next frame.
		if(trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
			hintHint.SetActive(false);
		else
			hintHint.SetActive(true);
		
		// Snaps to full at 98%: with a 60-second fill, 58.9 s becomes 60. This also caps the
		// timer, because each later frame pushes it past full and it is snapped back, so the ratio
		// never exceeds 1.
		if(trenutnoVremePunjenjaHint > 0.98f * UKUPNO_VREME_PUNJENJA_HINT)
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		
		float gtrenutnoVremePunjenjaHint = trenutnoVremePunjenjaHint;
		
		float lukupnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		
		// Ratio in 0..1 that is written to the button image's fillAmount.
		float procencatPuniocaHinta = gtrenutnoVremePunjenjaHint / lukupnoVremePunjenjaHint;
		
		buttonZaHint.image.fillAmount = procencatPuniocaHinta;
	}
	
	//FUNKCIJA KOJA IMPLEMENTIRA ANIMACIJU ZVEZDICA ZA HINT NA SVAKOJ POZADINI
	public void AnimirajHint()
	{
		// Moves each active star through three phases. In phase 1 it flies from the launch point
		// to the target with a wobble. In phase 2 it circles the target for 5 seconds. In phase 3
		// it keeps circling while it fades over 2 more seconds. Each star has its own timer for
		// each phase.
		if(hintUToku == true)
		{
			
			// Shared clock that drives the rotation angle of every star, so all stars spin in
			// step.
			timeOfAnimationHintTotal = timeOfAnimationHintTotal + Time.deltaTime;
			
			// The target is re-read every frame from the position arrays, so stars follow the item
			// if those positions change. Index 100 marks the portal to the hidden background.
			// Indices at or above UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI are
			// hidden-background items, so the background's own position is added to theirs.
			if(redniBrojPredmetaNaKojiPokazujeHint != 100)
			{
				if(redniBrojPredmetaNaKojiPokazujeHint >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
				{
					krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];										//DEFINSANJE TRENUTNE POZICIJE X
					krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];										//DEFINSANJE TRENUTNE POZICIJE Y
				}
				else
				{
					krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];										//DEFINSANJE TRENUTNE POZICIJE X
					krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];										//DEFINSANJE TRENUTNE POZICIJE Y
				}
			}
			else
			{
				krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;										//DEFINSANJE TRENUTNE POZICIJE X
				krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;										//DEFINSANJE TRENUTNE POZICIJE Y
			}
			
			
			// Loops over the eight stars; every star array here is indexed 0 to 7.
			for(int i = 0; i < 8; i++)
			{
				if(animacija1HintUToku[i] == true)
				{
					// Star i waits i * KASNJENJE_ZVEZDICE seconds before it is drawn, which gives
					// a staggered trail; its timer still runs meanwhile.
					if(timeOfAnimationHint1[i] >= i * KASNJENJE_ZVEZDICE)
					{
						// Local time t is the timer minus the delay, running from 0 to 2 seconds.
						// The position is a linear move from start to target, with Y aiming 50
						// units below the target. Both axes get the same extra offset of 50 * zoom
						// * sin(3 pi t): three full wobbles along a diagonal, back to zero at t =
						// 2.
						trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2f) +
							vrednostZumiranja * 50f * Mathf.Sin(6f * 3.141592f * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2f);
						trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50f) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2f) +
							vrednostZumiranja * 50f * Mathf.Sin(6f * 3.141592f * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2f);
						
						
						// Alpha pulses between 0.7 and 1.0 times the star's base alpha.
						float alphaVrednostTekuceZvezdice = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5f * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));


						zvezdicaZaHint[i].SetActive(true);
						zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
						zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
						// The negative Z angle grows with timeOfAnimationHintTotal, so all stars
						// share one rotation whatever their phase.
						zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, -1 * BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						// Setting material.color through a Renderer changes that renderer's own
						// material instance, so each star's alpha is independent.
						zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaVrednostTekuceZvezdice);

						// Each star has a copy for the hidden location. The copy follows the same
						// motion, shifted by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU in X and by
						// -KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE in Y, and is scaled by that view's
						// own zoom.
						zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
						zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
						zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
						zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0f, 0f, -1 * BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaVrednostTekuceZvezdice);
					}
					
					// The timer advances after drawing, so each frame is drawn with the previous
					// time value.
					timeOfAnimationHint1[i] = timeOfAnimationHint1[i] + Time.deltaTime;
					
					
					// Two seconds after its delay, the star moves to phase 2 and carries the
					// overshoot with it. E.g. star 1 with a 0.1 delay and a timer of 2.13 s starts
					// phase 2 at 0.03 s.
					if(timeOfAnimationHint1[i] > 2f + i * KASNJENJE_ZVEZDICE)
					{
						animacija1HintUToku[i] = false;
						animacija2HintUToku[i] = true;
						timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - 2f - i * KASNJENJE_ZVEZDICE;
						timeOfAnimationHint1[i] = 0f;
					}
					
					if(timeOfAnimationHint1[i] > i * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= 2f + i * KASNJENJE_ZVEZDICE)
					{
						animacija1HintUToku[i] = true;
					}
					
				}
				else if(animacija2HintUToku[i] == true)
				{	
					// Circles the target at radius 50 * zoom. At time 0 the star is straight below
					// the target, which matches where phase 1 ends when zoom is 1. The angle then
					// advances by 2 / VREME_OKRETANJA_ZVEZDICE_HINT2 radians per second.
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50f * Mathf.Sin(2f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50f * Mathf.Cos(2f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					
					float alphaVrednostTekuceZvezdice = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5f * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));
					
					
					zvezdicaZaHint[i].SetActive(true);
					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, -1 * BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaVrednostTekuceZvezdice);

					zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
					zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
					zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
					zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0f, 0f, -1 * BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaVrednostTekuceZvezdice);
						
					
					timeOfAnimationHint2[i] = timeOfAnimationHint2[i] + Time.deltaTime;
					
					// After 5 seconds of orbiting the star hands over to phase 3 without resetting
					// time, so the orbit angle and the fade formula both continue from just past
					// 5.
					if(timeOfAnimationHint2[i] > 5f)
					{
						animacija2HintUToku[i] = false;
						animacija3HintUToku[i] = true;
						timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
						timeOfAnimationHint2[i] = 0f;
					}
					
				}
				else if(animacija3HintUToku[i] == true)
				{
					// Same orbit as phase 2, continued on timeOfAnimationHint3, which starts just
					// above 5.
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50f * Mathf.Sin(2f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50f * Mathf.Cos(2f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);	
					
					
					// Each star fades out on its own clock. Alpha drops by 0.5 per second after
					// 5 seconds, e.g. starting alpha 1 reaches 0 at 7 seconds.
					float alphaVrednostTekuceZvezdice = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i] - 5f) / 2f;
					
					// Clamp so that a late frame never gives a negative alpha.
					if(alphaVrednostTekuceZvezdice <= 0f)
						alphaVrednostTekuceZvezdice = 0f;
					
					// In phase 3 stars are only repositioned and faded here, never re-activated.
					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, -1 * BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaVrednostTekuceZvezdice);
					
					
					zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
					zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
					zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0f, 0f, -1 * BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaVrednostTekuceZvezdice);
					
					
					timeOfAnimationHint3[i] = timeOfAnimationHint3[i] + Time.deltaTime;
					
					// At 7 seconds, where a base alpha of 1 has reached 0, the star and its copy
					// are hidden and the star leaves every phase, so later frames skip it.
					if(timeOfAnimationHint3[i] >= 7f)
					{
						zvezdicaZaHint[i].SetActive(false);
						zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
						
						// Star 7 has the largest delay, so with non-negative delays it finishes
						// last; its end clears hintUToku and stops the whole animation.
						if(i == 7)
							hintUToku = false;
						
						animacija3HintUToku[i] = false;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// True when at least one item anywhere in the room is sought (1) and not yet found (0). With
	/// UKUPAN_BROJ_PREDMETA at 0 it returns false.
	/// </summary>
	public bool DaLiPostojiHintUProstoriji()
	{
		bool postojiNadjeniPredmet = false;
		
		int brojacPostojecihPredmeta = 0;
		
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				brojacPostojecihPredmeta++;
			}
		}
		
		if(brojacPostojecihPredmeta > 0)
		{
			postojiNadjeniPredmet = true;
		}
		
		return postojiNadjeniPredmet;
	}
	
	/// <summary>
	/// Same test, limited to indices from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up,
	/// which are the hidden-background items.
	/// </summary>
	public bool DaLiPostojiSkriveniPredmetUSkrivenojPozadini()
	{
		bool postojiNadjeniPredmet = false;
		
		int brojacPostojecihPredmeta = 0;
		
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				brojacPostojecihPredmeta++;
			}
		}
		
		if(brojacPostojecihPredmeta > 0)
		{
			postojiNadjeniPredmet = true;
		}
		
		return postojiNadjeniPredmet;
		
	}
	
	
	//PODESAVA POCETNE VREDNOSTI ZA ANIMACIJU HINTA KAD SE AKTIVITAJE "HINT" DUGME
	public void PostaviPocenteVrednostiZaHint(int brojPozadine)
	{
		int gbrojPozadine = brojPozadine;
			
		// Arms the stars only when something is left to find; otherwise every phase flag and timer
		// is cleared and no target is chosen. hintUToku is not set here, and AnimirajHint does
		// nothing until it is true.
		if(DaLiPostojiHintUProstoriji() == true)
		{
			// Every star starts in phase 1; both branches of the i == 0 test set the same value.
			for(int i = 0; i < 8; i++)
			{
				if(i == 0)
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
			
			
			// Fixed launch point shared by all stars; NasilnoOkoncajHint resets to the same point.
			pocetnaPozicijaXHint = -927;		//POSTAVLJANJE X POCETNE VREDNOSTI POZICIJE HINTA KOJI C E SE KRECATI PREMA TRENUTNO NENADJENOM PREDMETU
			pocetnaPozicijaYHint = -512;		//POSTAVLJANJE Y POCETNE VREDNOSTI POZICIJE HINTA KOJI C E SE KRECATI PREMA TRENUTNO NENADJENOM PREDMETU
			
			//NALAZENJE POZICIJE  X  NEKOG PREDMETA DO KOG DOLAZI ANIMACIJA HINTA U PROSTORIJI
			//-------------PRVA POZADINA BEG---------------------
			if(gbrojPozadine == 0)
			{
				
				// For background 0, every sought, unfound item in the room is gathered in index
				// order. The array is sized UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, so the number of
				// such items must not exceed it.
				int brojacDatihPredmeta = 0;
				int brojacPostojecihPredmeta = 0;
				int[] nizPostojecihPredmeta = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				
				//ODREDJIVANJE KOJI SU PREDMETI TRENUTNO NENADJENI
				int brojac;
				for(brojac = 0; brojac < UKUPAN_BROJ_PREDMETA; brojac++)
				{
					if(currentPlayerDaLiSeTraziDatiPredmet[brojac] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[brojac] == 0)
					{
						nizPostojecihPredmeta[brojacPostojecihPredmeta] = brojac;
						brojacPostojecihPredmeta++;
						brojacDatihPredmeta++;
					}
				}
				
				
				//IZVOD SE NASUMICAN PREDMET KOJI C E HINT POKAZIVATI
				int redniBrojPredmetaKojiCeHintPokazati = UnityEngine.Random.Range(0, brojacDatihPredmeta);
				
				// Integer Random.Range excludes its upper bound, so with 3 candidates entry 0, 1
				// or 2 is picked. A main-picture item is targeted directly. A hidden-background
				// item sends the hint to the portal instead and is recorded as 100, so
				// AnimirajHint keeps aiming at the portal.
				if(nizPostojecihPredmeta[redniBrojPredmetaKojiCeHintPokazati] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
				{
				    krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[nizPostojecihPredmeta[redniBrojPredmetaKojiCeHintPokazati]];								//DEFINISANJE POZICIJE X PREDMETA KOJI C E SE ANIMIRATI
				    krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[nizPostojecihPredmeta[redniBrojPredmetaKojiCeHintPokazati]];								//DEFINISANJE POZICIJE Y PREDMETA KOJI C E SE ANIMIRATI
					redniBrojPredmetaNaKojiPokazujeHint = nizPostojecihPredmeta[redniBrojPredmetaKojiCeHintPokazati];
				}
				else
				{
					krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;								//DEFINISANJE POZICIJE X PREDMETA KOJI C E SE ANIMIRATI
				    krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;	
					redniBrojPredmetaNaKojiPokazujeHint = 100;
				}
			}
			//-------------PRVA POZADINA END---------------------
			//-------------DRUGA POZADINA BEG---------------------
			else
			{
				// Other backgrounds gather only hidden-background items, and the target is the
				// item's offset added to the hidden background position. This branch expects at
				// least one such unfound item, which is what
				// DaLiPostojiSkriveniPredmetUSkrivenojPozadini reports.
				int brojacDatihPredmeta = 0;
				int brojacPostojecihPredmeta = 0;
				int[] nizPostojecihPredmeta = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				
				//ODREDJIVANJE KOJI SU PREDMETI TRENUTNO NENADJENI
				int brojac;
				for(brojac = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; brojac < UKUPAN_BROJ_PREDMETA; brojac++)
				{
					if(currentPlayerDaLiSeTraziDatiPredmet[brojac] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[brojac] == 0)
					{
						nizPostojecihPredmeta[brojacPostojecihPredmeta] = brojac;
						brojacPostojecihPredmeta++;
						brojacDatihPredmeta++;
					}
				}
				
				
				//IZVOD SE NASUMICAN PREDMET KOJI C E HINT POKAZIVATI
				int redniBrojPredmetaKojiCeHintPokazati = UnityEngine.Random.Range(0, brojacDatihPredmeta);
				
			    krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[nizPostojecihPredmeta[redniBrojPredmetaKojiCeHintPokazati]];								//DEFINISANJE POZICIJE X PREDMETA KOJI C E SE ANIMIRATI
			    krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[nizPostojecihPredmeta[redniBrojPredmetaKojiCeHintPokazati]];								//DEFINISANJE POZICIJE Y PREDMETA KOJI C E SE ANIMIRATI
				redniBrojPredmetaNaKojiPokazujeHint = nizPostojecihPredmeta[redniBrojPredmetaKojiCeHintPokazati];
							
			}
			//-------------DRUGA POZADINA END---------------------
			for(int i = 0; i < 8; i++)
			{
				// Current positions start at the launch point, so each star's first drawn frame
				// begins there.
				trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;			//OVAKO "---" EKSPLICITNO INICIJALIZUJE POCETNA POZICIJA X ZA HINT ALI IMPLICITNO SIGURNO TO RADI i "trenutnaPozicijaXZvezdiceZaHint"
				trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;			//OVAKO "---" EKSPLICITNO INICIJALIZUJE POCETNA POZICIJA X ZA HINT ALI IMPLICITNO SIGURNO TO RADI i "trenutnaPozicijaXZvezdiceZaHint"
			}
			
			for(int i = 0; i < 8; i++)
			{
				timeOfAnimationHint1[i] = 0f;
				timeOfAnimationHint2[i] = 0f;
				timeOfAnimationHint3[i] = 0f;
			}
			
			timeOfAnimationHintTotal = 0f;
			// Empties the hint button; PuniHint refills it from zero.
			trenutnoVremePunjenjaHint = 0f;
			
			
		    zvezdicaZaHint[0].SetActive(true);

			zvezdicaZaHintSkriveneLokacije[0].SetActive(true);

			for(int i = 0; i < 8; i++)
			{
				zvezdicaZaHint[i].SetActive(true);
				// Lower star index draws on top: star 0 gets order 100 and star 7 gets 93.
				zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100 - i;
				
				zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
				zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder = 100 - i;
			}

		}
		else
		{
			// Nothing to find: every phase flag and timer is cleared, so AnimirajHint moves no
			// star.
			for(int i = 0; i < 8; i++)
			{
				if(i == 0)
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
			
			for(int i = 0; i < 8; i++)
			{	
				timeOfAnimationHint1[i] = 0f;
				timeOfAnimationHint2[i] = 0f;
				timeOfAnimationHint3[i] = 0f;
			}
			
			timeOfAnimationHintTotal = 0f;
		}
	}
	
	//FUNKCIJA KOJA RADI NASILNO PREKIDANJE ZVEZDICA ZA HINT NA EKRANU (KAD SU U TOKU)
	public void NasilnoOkoncajHint()
	{
		// Stops the hint at once, because AnimirajHint does nothing while hintUToku is false. -100
		// is neither a valid item index nor the portal marker 100.
		hintUToku = false;
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		
		//DEFINISANJE DA ANIMACIJA NIJE U TOKU
		for(int i = 0; i < 8; i++)
		{
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}
		
		//DEFINISANJE POCETNE VREDNOSTI TRENUTNE POZICIJE X I Y
		pocetnaPozicijaXHint = -927;			//POSTAVLJANJE X POCETNE VREDNOSTI POZICIJE HINTA KOJI C E SE KRECATI PREMA TRENUTNO NENADJENOM PREDMETU
		pocetnaPozicijaYHint = -512;			//POSTAVLJANJE Y POCETNE VREDNOSTI POZICIJE HINTA KOJI C E SE KRECATI PREMA TRENUTNO NENADJENOM PREDMETU
		
		//DEFINISANJE TRENUTNE POZICIJE I RESETOVANJE ZVEZDICE NA POCETNU POZICIJU SA POCETNOM ALPHA VREDNOSTI
		for(int i = 0; i < 8; i++)
		{
			// Each star and its hidden-location copy go back to the launch point at their base
			// alpha and are hidden, ready for the next PostaviPocenteVrednostiZaHint.
			trenutnaPozicijaXZvezdiceZaHint[i] = -927f;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512f;
			
			zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceZaHint[i]);
			zvezdicaZaHint[i].SetActive(false);

			zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceZaHint[i]);
			zvezdicaZaHintSkriveneLokacije[i].SetActive(false);			
		}
		
		//INICIJALIZOVANJE POCETNE VREDNOSTI ZA VREME ANIMACIJE ZA SVAKU ZVEZDICU ZA HINT
		for(int i = 0; i < 8; i++)
		{
			timeOfAnimationHint1[i] = 0f;
			timeOfAnimationHint2[i] = 0f;
			timeOfAnimationHint3[i] = 0f;
		}
		
		//INICIJALIZOVANJE POCETNE VREDNOSTI VREMENA ANIMACIJE CELOG HINTA
		timeOfAnimationHintTotal = 0f;
	}

	/// <summary>
	/// True when no sought item remains unfound, which is the negation of
	/// DaLiPostojiHintUProstoriji; with no items at all it returns true.
	/// </summary>
	public bool LevelCompleted()
	{
		bool gotovNivo = true;
		
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				gotovNivo = false;
			}
		}
		
		return gotovNivo;
	}

}
