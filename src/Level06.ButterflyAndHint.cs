/*
 * Runs three per-frame effects for the level: a timed flight of one of two sprites, a hint button
 * that fills over time, and a hint made of eight star sprites that fly to a sought item and circle
 * it. The Animiraj and Puni methods advance their state by Time.deltaTime, so their timings are in
 * seconds only when called once per frame. PostaviPocenteVrednostiZaHint picks a target and arms
 * the stars; AnimirajHint then moves them while hintUToku is true. The item checks share the
 * sought and found arrays: an item is outstanding when its sought flag is 1 and its found flag is
 * 0.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level06 : MonoBehaviour
{
	public void AnimirajZanimacijuLeptir()
	{
		// Scale is recomputed on every call, even when nothing is animating, so it follows the
		// current zoom.
		scaleLeptir =  SCALE_NORMAL_LEPTIR * vrednostZumiranja;
		if(zanimacijaUTokuLeptir)
		{
			// Branches 1 and 2 run the same motion; they differ only in which object they move and
			// hide.
			if(redniBrojZanimacijeLeptir == 1)
			{
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				// Every 0.3 s the vertical leg restarts from the current Y with a new random end,
				// so the path zigzags while X moves steadily. Each leg changes Y by between -40
				// and MAX_PROMENA_VISINE_LETA_LEPTIRA - 40.
				if(protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
				{
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40 + 1 * UnityEngine.Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0f;
				}
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				// Y is interpolated within the current 0.3 s leg. For example, a leg from Y 100 to
				// Y 90 gives Y 95 at 0.15 s. Right after a restart the elapsed time is 0, so Y
				// equals the start of the new leg and the path has no jump.
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
				zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
				zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir,scaleLeptir, 1);

				// The position is written before this check, so the last frame can overshoot the X
				// end by one frame's worth of progress before the object is hidden.
				if(timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
				{
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0;
					zanimacijaLeptir.SetActive(false);
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}
			if(redniBrojZanimacijeLeptir == 2)
			{
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				if(protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
				{
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40 + 1 * UnityEngine.Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0f;
				}
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
				zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
				zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir,scaleLeptir, 1);

				if(timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
				{
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0;
					zanimacijaLeptirBlue.SetActive(false);
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}

		}
	}

	public void NasilnoOkoncajZanimacijuLeptir()
	{
		// The reset runs first, so both objects are placed at the position and scale that
		// InicijalizujPromenljiveZaZanimacijuLeptir leaves, not where they stopped.
		InicijalizujPromenljiveZaZanimacijuLeptir();
		zanimacijaLeptir.SetActive(false);
		zanimacijaLeptirBlue.SetActive(false);
		zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
		zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir,scaleLeptir, 1);
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir,scaleLeptir, 1);
	}

	public void PuniHint()
	{
		trenutnoVremePunjenjaHint += Time.deltaTime;
		// The hint object stays hidden until the full charge time has passed.
		if(trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
		{
			hintHint.SetActive(false);
		}else{
			hintHint.SetActive(true);
		}

		// Past 98 % the timer snaps to the full value, so the fill shows 1 a little early and the
		// timer stops growing. With a total of 10, a value of 9.85 becomes 10 and the fill is 1.
		// hintHint still turns on only on the next call, because this snap happens after the check
		// above.
		if(trenutnoVremePunjenjaHint > 0.98f * (float)UKUPNO_VREME_PUNJENJA_HINT)
		{
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
		float fillAmountHint = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;
		buttonZaHint.image.fillAmount = fillAmountHint;
	}

	public void AnimirajHint()
	{
		// The target is recomputed on every frame from the current item positions, so the stars
		// keep following the item if it moves.
		if(hintUToku)
		{
			timeOfAnimationHintTotal += Time.deltaTime;

			if(redniBrojPredmetaNaKojiPokazujeHint != 100)
			{
				// Indices at or above the main-picture count belong to the hidden background, so
				// that background's current offset is added.
				if(redniBrojPredmetaNaKojiPokazujeHint >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
				{
					krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
					krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
				}else{
					krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
					krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
				}

			}else
			{
				// The value 100 is the marker that PostaviPocenteVrednostiZaHint sets when the
				// chosen item is in the hidden background; the stars then head for the entrance to
				// it.
				krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
				krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;

			}
			//-----------------ZVEZDICE------------------
			for (int i = 0; i < 8; i++)
			{
				// Each star passes through three phases: flight (1), circling (2) and fade-out
				// (3). Each phase has its own timer.
				if(animacija1HintUToku[i])
				{
					// Star i waits i*KASNJENJE_ZVEZDICE seconds before it moves, so the stars
					// leave one after another. While it waits, it keeps whatever transform and
					// colour it already had.
					if(timeOfAnimationHint1[i] >= (float)i * KASNJENJE_ZVEZDICE)
					{
						// The flight lasts 2 s. A sine wobble with amplitude 50*zoom makes three
						// full cycles in that time and is added equally to X and Y, so the wobble
						// runs along a diagonal. The Y goal is 50 below the target, which is where
						// phase 2's circle begins.
						trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[i] - (float)i * KASNJENJE_ZVEZDICE) / 2f) + vrednostZumiranja * 50 * Mathf.Sin(6f * 3.141592f * (timeOfAnimationHint1[i] - (float)i * KASNJENJE_ZVEZDICE) / 2f);
						trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50f) * ((timeOfAnimationHint1[i] - (float)i * KASNJENJE_ZVEZDICE) / 2f) + vrednostZumiranja * 50 * Mathf.Sin(6f * 3.141592f * (timeOfAnimationHint1[i] - (float)i * KASNJENJE_ZVEZDICE) / 2f);
						// The brightness pulses between 0.7 and 1.0 times the star's base alpha.
						float alphaDebljina = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.30f * Mathf.Cos(5 * timeOfAnimationHint1[i] + (float)i * KASNJENJE_ZVEZDICE)));

						zvezdicaZaHint[i].SetActive(true);
						zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
						zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
						// All stars share one rotation angle, because the angle is taken from the
						// total hint time, not from the star's own timer.
						zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1,  alphaDebljina);


						// Each star has a copy for the hidden location. The copy is shifted by the
						// hidden camera's X and the hidden background's Y and is scaled by that
						// view's zoom.
						zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
						zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
						zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
						zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1,  alphaDebljina);


					}
					timeOfAnimationHint1[i] += Time.deltaTime;

					if(timeOfAnimationHint1[i] > (2 + (float)i * KASNJENJE_ZVEZDICE))
					{
						animacija1HintUToku[i] = false;
						animacija2HintUToku[i] = true;
						// The overshoot past 2 s is carried into the phase-2 timer, so the
						// circling starts from the time actually elapsed.
						timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - 2 - (float)i * KASNJENJE_ZVEZDICE;
						timeOfAnimationHint1[i] = 0;
					}

					// After the handoff above, the phase-1 timer is 0, which fails this test, so
					// the handoff is not undone.
					if((timeOfAnimationHint1[i] > ((float)i * KASNJENJE_ZVEZDICE)) && (timeOfAnimationHint1[i] <= (2 + (float)i * KASNJENJE_ZVEZDICE)))
					{
						animacija1HintUToku[i] = true;
					}

				}else if(animacija2HintUToku[i])
				{
					// The star circles the target with a radius of 50*zoom. At time 0 it sits
					// straight below the target, which matches the end point of the flight when
					// the zoom is 1.
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50f * Mathf.Sin(2f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50f * Mathf.Cos(2f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					// Here timeOfAnimationHint1[i] is already 0, so the brightness pulse is frozen
					// at alpha*(0.7 + |0.3*cos(i*delay)|).
					float alphaDebljina = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.30f * Mathf.Cos(5 * timeOfAnimationHint1[i] + (float)i * KASNJENJE_ZVEZDICE)));

					zvezdicaZaHint[i].SetActive(true);
					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1,  alphaDebljina);


					zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
					zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
					zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
					zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1,  alphaDebljina);


					timeOfAnimationHint2[i] += Time.deltaTime;

					// The phase-3 timer starts at the phase-2 time, about 5 s, so the circle angle
					// carries on without a jump and the fade formula starts near full alpha.
					if(timeOfAnimationHint2[i] > (5f))
					{
						animacija2HintUToku[i] = false;
						animacija3HintUToku[i] = true;
						timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
						timeOfAnimationHint2[i] = 0;
					}


				}else if(animacija3HintUToku[i])
				{

					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50f * Mathf.Sin(2f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50f * Mathf.Cos(2f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);

					// Alpha falls linearly by 1 per 2 s after the 5 s mark and is clamped at 0.
					// Each star fades on its own clock.
					float alphaDebljina = alphaZvezdiceZaHint[i] - ((timeOfAnimationHint3[i] - 5f) / 2f);	
					// The clamp keeps a base alpha above 1, or the frame overshoot, from giving a
					// negative colour channel.
					if(alphaDebljina <= 0f)
					{
						alphaDebljina = 0;
					}


					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1,  alphaDebljina);

					zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
					zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
					zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1,  alphaDebljina);


					timeOfAnimationHint3[i] += Time.deltaTime;

					//IZBACIVANJE HINTA IZ SCENE
					if(timeOfAnimationHint3[i] >= 7f)
					{
						zvezdicaZaHint[i].SetActive(false);
						zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
						// Only star 7 ends the hint. It starts last and every phase lasts the same
						// time for each star, so it is the last star to finish.
						if(i == 7)
						{
							hintUToku = false;
						}
						animacija3HintUToku[i] = false;
					}

				}

			}

		}

	}

	public bool DaLiPostojiHintUProstoriji()
	{
		// Returns true as soon as at least one item in the whole range is outstanding. With no
		// items, it returns false.
		bool daLiPostoji = false;
		int brojElemenataKojiSeTraze = 0;

		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i]==0))
			{
				brojElemenataKojiSeTraze++;
			}
		}

		if(brojElemenataKojiSeTraze > 0)
		{
			daLiPostoji = true;
		}

		return daLiPostoji;
	}

	public bool DaLiPostojiSkriveniPredmetUSkrivenojPozadini ()
	{
		bool daLiPostoji = false;
		int brojElemenataKojiSeTraze = 0;
		// Checks only the indices from the main-picture count up to the total, which are the items
		// placed in the hidden background.
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i]==0))
			{
				brojElemenataKojiSeTraze++;
			}
		}
		if(brojElemenataKojiSeTraze > 0)
		{
			daLiPostoji = true;
		}

		return daLiPostoji;

	}

	public void PostaviPocenteVrednostiZaHint(int brojPozadine)
	{
		int daLiJeDiplay6Ucitan = brojPozadine;
		if(DaLiPostojiHintUProstoriji())
		{
			// If anything is outstanding, all eight stars are put into phase 1, whatever the
			// index.
			for(int i=0;i<8;i++)
			{
				if(i==0)
				{
					animacija1HintUToku[i] = true;
				}else{
					animacija1HintUToku[i] = true;
				}
				animacija2HintUToku[i] = false;
				animacija3HintUToku[i] = false;
			}

			//-927, -512 -- pregled svih predmeta
			pocetnaPozicijaXHint = -927f;
			pocetnaPozicijaYHint = -512f;
			// A value of 0 picks from every outstanding item. Any other value picks only from the
			// hidden-background items and aims straight at them, adding that background's offset.
			if(daLiJeDiplay6Ucitan == 0)
			{
				int numFilled = 0;
				int brojElemenataKojiSeTraze = 0;
				// The array holds up to UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE ids, so the number of
				// outstanding items must not exceed that size.
				int[] predmetiKojiSeTrazeIdNadjeni = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
				{
					if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i]==0))
					{
						predmetiKojiSeTrazeIdNadjeni[brojElemenataKojiSeTraze] = i;
						brojElemenataKojiSeTraze++;
						numFilled++;
					}
				}
				// The integer overload of Random.Range excludes its upper bound, so the pick is
				// one of the first numFilled slots.
				int randomBrojElementaKojiSeTrazi = UnityEngine.Random.Range(0, numFilled);

				// Example: with outstanding ids {2, 5, 14} and 12 items in the main picture, a
				// pick of 2 gives id 14. That id is not below 12, so the hint aims at the entrance
				// to the hidden background and stores 100.
				if(predmetiKojiSeTrazeIdNadjeni[randomBrojElementaKojiSeTrazi] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
				{
					krajnjaPozicijaXHint =  aktuelnaPozicijaXPredmeta[predmetiKojiSeTrazeIdNadjeni[randomBrojElementaKojiSeTrazi]];
					krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[predmetiKojiSeTrazeIdNadjeni[randomBrojElementaKojiSeTrazi]];
					redniBrojPredmetaNaKojiPokazujeHint = predmetiKojiSeTrazeIdNadjeni[randomBrojElementaKojiSeTrazi];
				}else
				{
					krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
					krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
					redniBrojPredmetaNaKojiPokazujeHint = 100;

				}

			}else
			{
				int numFilled = 0;
				int brojElemenataKojiSeTraze = 0;
				int[] predmetiKojiSeTrazeIdNadjeni = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
				{
					if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i]==0))
					{
						predmetiKojiSeTrazeIdNadjeni[brojElemenataKojiSeTraze] = i;
						brojElemenataKojiSeTraze++;
						numFilled++;
					}
				}
				int randomBrojElementaKojiSeTrazi = UnityEngine.Random.Range(0, numFilled);

				krajnjaPozicijaXHint =  aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[predmetiKojiSeTrazeIdNadjeni[randomBrojElementaKojiSeTrazi]];
				krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[predmetiKojiSeTrazeIdNadjeni[randomBrojElementaKojiSeTrazi]];
				redniBrojPredmetaNaKojiPokazujeHint = predmetiKojiSeTrazeIdNadjeni[randomBrojElementaKojiSeTrazi];

			}


			for(int i=0; i<8; i++)
			{
				// Only the position arrays are reset here, not the transforms. Stars still waiting
				// out their delay stay where their transforms were last put.
				trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
				trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
			}
			for(int i=0; i<8; i++)
			{
				timeOfAnimationHint1[i] = 0;
				timeOfAnimationHint2[i] = 0;
				timeOfAnimationHint3[i] = 0;
			}
			timeOfAnimationHintTotal = 0;
			// Starting a hint empties the button charge, so PuniHint begins filling again from
			// zero.
			trenutnoVremePunjenjaHint = 0;


			zvezdicaZaHint[0].SetActive(true);
			zvezdicaZaHintSkriveneLokacije[0].SetActive(true);
			for( int i=0; i<8; i++)
			{
				zvezdicaZaHint[i].SetActive(true);
				// A lower index gets a higher sorting order, so star 0 is drawn on top.
				zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100-i;
				zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
				zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder = 100-i;
			}
		}else
		{
			// With nothing outstanding, the stars are disarmed and their timers cleared. Their
			// positions, visibility and the button charge are left as they are.
			for(int i=0;i<8;i++)
			{
				if(i==0)
				{
					animacija1HintUToku[i] = false;
				}else{
					animacija1HintUToku[i] = false;
				}
				animacija2HintUToku[i] = false;
				animacija3HintUToku[i] = false;
			}

			for(int i=0; i<8; i++)
			{
				timeOfAnimationHint1[i] = 0;
				timeOfAnimationHint2[i] = 0;
				timeOfAnimationHint3[i] = 0;
			}
			timeOfAnimationHintTotal = 0;

		}


	}

	public void NasilnoOkoncajHint()
	{
		hintUToku = false;
		// -100 is different from the marker 100, so a later call to AnimirajHint will not read it
		// as the hidden-entrance target.
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		for(int i=0;i<8;i++)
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
			// Restoring the base alpha matters because PostaviPocenteVrednostiZaHint shows waiting
			// stars without recolouring them. After a natural finish they would still carry the
			// fully faded alpha.
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1,  (alphaZvezdiceZaHint[i]));
			zvezdicaZaHint[i].SetActive(false);

			zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1,  (alphaZvezdiceZaHint[i]));
			zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
		}
		for(int i=0; i<8; i++)
		{
			timeOfAnimationHint1[i] = 0;
			timeOfAnimationHint2[i] = 0;
			timeOfAnimationHint3[i] = 0;
		}
		timeOfAnimationHintTotal = 0;
	}

	public bool LevelCompleted()
	{
		// This is the inverse of DaLiPostojiHintUProstoriji. It returns true when no item is both
		// sought and unfound, including when there are no items at all.
		bool daLiJeCompleted = true;
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			if ((currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i]==0))
			{
				//ako ima slucaj kad jes trazi nije nadjen
				daLiJeCompleted = false;
			}
		}


		return daLiJeCompleted;
	}
}
