/*
 * Runs frame-by-frame animations for a level: a butterfly that crosses the screen, a hint button
 * that fills up over time, and eight stars that fly to an item not yet found. Each animation
 * method adds Time.deltaTime to shared timers, so each call moves it on by one frame's time.
 * PostaviPocenteVrednostiZaHint picks a target among items whose searched flag is 1 and found flag
 * is 0, then resets the eight star timers and flags. While hintUToku is true, AnimirajHint takes
 * each star through three timed phases. The NasilnoOkoncaj methods stop an animation at once, and
 * the same item flags feed the remaining-hint and level-completion checks.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level01 : MonoBehaviour
{

	//Animiraj zanimacijuLeptir
	public void AnimirajZanimacijuLeptir()
	{
		// Computed on every call, even when no animation is running, so
		// NasilnoOkoncajZanimacijuLeptir always applies the latest zoom.
		scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

		// redniBrojZanimacijeLeptir picks which butterfly object moves (1 for zanimacijaLeptir, 2
		// for zanimacijaLeptirBlue); both branches use the same motion.
		if (zanimacijaUTokuLeptir)
		{
			if (redniBrojZanimacijeLeptir == 1)
			{
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				// Every 0.3 s the vertical leg is re-targeted from the current height, which makes
				// the flight zig-zag.
				if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
				{
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					// The new target is -40 plus a random value from Random.Range(0,
					// MAX_PROMENA_VISINE_LETA_LEPTIRA), so a leg can go down by up to 40 or go up.
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40 + 1 * Random.Range(0, MAX_PROMENA_VISINE_LETA_LEPTIRA)); 
					protekloVremeNakonPromeneSmeraLeptira = 0;
				}
				// X moves linearly across the whole animation: at half of
				// UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR it sits halfway between the start and
				// end X.
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				// Y blends only within the current 0.3 s leg. Right after a re-target the elapsed
				// time is 0 and the start equals the previous current Y, so the height does not
				// jump.
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
				zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
				zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
				// At the end the timer and flag are cleared and the object is hidden before the
				// variables are re-initialised for the next run.
				if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
				{
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0;
					zanimacijaLeptir.SetActive(false);
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}
			// Same motion as variant 1, applied to the blue butterfly object.
			if (redniBrojZanimacijeLeptir == 2)
			{
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
				{
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40 + 1 * Random.Range(0, MAX_PROMENA_VISINE_LETA_LEPTIRA)); 
					protekloVremeNakonPromeneSmeraLeptira = 0;
				}
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
				zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
				zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
				if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
				{
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0;
					zanimacijaLeptirBlue.SetActive(false);
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}
		}
	}
	/// <summary>
	/// Stops either butterfly variant at once and hides both objects, whichever one was running.
	/// </summary>
	public void NasilnoOkoncajZanimacijuLeptir()
	{
		// Runs first so the position written below comes from the values the initialisation
		// leaves.
		InicijalizujPromenljiveZaZanimacijuLeptir();
		zanimacijaLeptir.SetActive(false);
		zanimacijaLeptirBlue.SetActive(false);
		zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
		zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
	}
	//Animiraj zanimacijuLeptir

	//Animacija za hint
	public void PuniHint()
	{
		// Called repeatedly; the timer keeps growing until the clamp below stops it.
		trenutnoVremePunjenjaHint += Time.deltaTime;
		if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
		{
			hintHint.SetActive(false);
		}
		else
		{
			hintHint.SetActive(true);
		}
		// Once the timer is past 98% of the fill time it snaps to full. At the next call the full
		// check above then shows hintHint.
		if (trenutnoVremePunjenjaHint > 0.98f * UKUPNO_VREME_PUNJENJA_HINT)
		{
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
		// Fill fraction from 0 to 1, e.g. 1.5 s of a 3 s fill gives 0.5.
		float trenutnaVrednostIzpunjenostibuttonaZaHint = (trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT);
		buttonZaHint.image.fillAmount = trenutnaVrednostIzpunjenostibuttonaZaHint;
	}
	/// <summary>
	/// Does nothing until hintUToku is true. The target is recomputed every frame from the current
	/// item positions, so the stars follow a scene that moves or zooms.
	/// </summary>
	public void AnimirajHint()
	{
		if (hintUToku)
		{
			timeOfAnimationHintTotal += Time.deltaTime;
			// 100 is the marker for the portal to the hidden background, set in
			// PostaviPocenteVrednostiZaHint.
			if (redniBrojPredmetaNaKojiPokazujeHint != 100)
			{
				// Items from the main-scene count upward live in the hidden background, so the
				// hidden background's current position is added to their stored offsets.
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
			// Each star is in at most one phase: phase 1 flies to the target, phase 2 circles it,
			// phase 3 keeps circling while it fades.
			for (int ii = 0; ii < 8; ii++)
			{

				if (animacija1HintUToku[ii])
				{
					// Star ii waits ii * KASNJENJE_ZVEZDICE before it shows, so the stars leave
					// one after another.
					if (timeOfAnimationHint1[ii] >= ii * KASNJENJE_ZVEZDICE)
					{
						// A 2 s linear flight plus a sine wobble of 50 * zoom that makes 3 full
						// swings over the flight. With a delay of 0.2, star 3 starts at 0.6 s and
						// is halfway at 1.6 s. The Y target sits 50 below the item, so the phase 2
						// circle (which starts at angle 0 with Y offset -50) joins on smoothly.
						trenutnaPozicijaXZvezdiceZaHint[ii] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[ii] - ii * KASNJENJE_ZVEZDICE) / (2)) + vrednostZumiranja * 50 * Mathf.Sin(3 * 2 * Mathf.PI * (timeOfAnimationHint1[ii] - ii * KASNJENJE_ZVEZDICE) / (2));
						trenutnaPozicijaYZvezdiceZaHint[ii] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50) * ((timeOfAnimationHint1[ii] - ii * KASNJENJE_ZVEZDICE) / (2)) + vrednostZumiranja * 50 * Mathf.Sin(3 * 2 * Mathf.PI * (timeOfAnimationHint1[ii] - ii * KASNJENJE_ZVEZDICE) / (2));
						// The pulse keeps alpha between 70% and 100% of the star's base alpha, and
						// each star's phase is shifted by its delay.
						float alphaZvezdicePulsiranje = alphaZvezdiceZaHint[ii] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5 * timeOfAnimationHint1[ii] + ii * KASNJENJE_ZVEZDICE)));
						zvezdicaZaHint[ii].SetActive(true);
						zvezdicaZaHint[ii].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[ii], trenutnaPozicijaYZvezdiceZaHint[ii], 0);
						zvezdicaZaHint[ii].transform.localScale = new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[ii], vrednostZumiranja*sizeZvezdiceZaHint[ii], 0);
						zvezdicaZaHint[ii].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHint[ii].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdicePulsiranje);

						// A twin star is drawn in the hidden-location view, offset by that view's
						// camera X and the hidden background's final Y.
						zvezdicaZaHintSkriveneLokacije[ii].SetActive(true);
						zvezdicaZaHintSkriveneLokacije[ii].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[ii] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[ii] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
						zvezdicaZaHintSkriveneLokacije[ii].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[ii], vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[ii], 0);
						zvezdicaZaHintSkriveneLokacije[ii].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHintSkriveneLokacije[ii].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdicePulsiranje);

					}
					// The timer advances after drawing, so the first drawn frame uses the time
					// from before this frame.
					timeOfAnimationHint1[ii] += Time.deltaTime;
					// Phase 1 ends 2 s after the star's delay.
					if (timeOfAnimationHint1[ii] > 2 + ii * KASNJENJE_ZVEZDICE)
					{
						animacija1HintUToku[ii] = false;
						animacija2HintUToku[ii] = true;
						// The extra time past the phase 1 end carries into phase 2, so no frame is
						// lost at the handover.
						timeOfAnimationHint2[ii] = timeOfAnimationHint1[ii] - 2 - ii * KASNJENJE_ZVEZDICE;
						timeOfAnimationHint1[ii] = 0;
					}
					if ((timeOfAnimationHint1[ii] > ii * KASNJENJE_ZVEZDICE) && (timeOfAnimationHint1[ii] <= 2 + ii * KASNJENJE_ZVEZDICE))
					{
						animacija1HintUToku[ii] = true;
					}
				}

				else if (animacija2HintUToku[ii])
				{
					// Circles the target with radius 50 * zoom; the angle grows by 2 /
					// VREME_OKRETANJA_ZVEZDICE_HINT2 radians per second.
					trenutnaPozicijaXZvezdiceZaHint[ii] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin(2 * timeOfAnimationHint2[ii] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[ii] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos(2 * timeOfAnimationHint2[ii] / VREME_OKRETANJA_ZVEZDICE_HINT2);

					// The pulse still reads the phase 1 timer, which was reset to 0 at the
					// handover, so the pulse factor here stays fixed at 0.7 +
					// |0.3*cos(ii*KASNJENJE_ZVEZDICE)|.
					float alphaZvezdicePulsiranje = alphaZvezdiceZaHint[ii] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5 * timeOfAnimationHint1[ii] + ii * KASNJENJE_ZVEZDICE)));
					zvezdicaZaHint[ii].SetActive(true);
					zvezdicaZaHint[ii].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[ii], trenutnaPozicijaYZvezdiceZaHint[ii], 0);
					zvezdicaZaHint[ii].transform.localScale = new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[ii], vrednostZumiranja*sizeZvezdiceZaHint[ii], 0);
					zvezdicaZaHint[ii].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHint[ii].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdicePulsiranje);

					zvezdicaZaHintSkriveneLokacije[ii].SetActive(true);
					zvezdicaZaHintSkriveneLokacije[ii].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[ii] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[ii] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
					zvezdicaZaHintSkriveneLokacije[ii].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[ii], vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[ii], 0);
					zvezdicaZaHintSkriveneLokacije[ii].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHintSkriveneLokacije[ii].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdicePulsiranje);


					timeOfAnimationHint2[ii] += Time.deltaTime;
					// After 5 s the star moves to phase 3. Its timer carries over unchanged, so
					// phase 3 starts just past 5 and the fade below starts near zero.
					if (timeOfAnimationHint2[ii] > 5)
					{
						animacija2HintUToku[ii] = false;
						animacija3HintUToku[ii] = true;
						timeOfAnimationHint3[ii] = timeOfAnimationHint2[ii];
						timeOfAnimationHint2[ii] = 0;
					}
				}

				else if (animacija3HintUToku[ii])
				{

					// Keeps the same circle as phase 2, continuing from the carried-over time so
					// the motion does not jump.
					trenutnaPozicijaXZvezdiceZaHint[ii] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin(2 * timeOfAnimationHint3[ii] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[ii] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos(2 * timeOfAnimationHint3[ii] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					// Each star fades on its own timer: alpha drops by 1 per 2
					// seconds after 5 s, e.g. a 1.0 alpha reaches 0.5 at 6 s. The result is
					// clamped at 0 below.
					float alphaZvezdiceOdnos = alphaZvezdiceZaHint[ii] - (timeOfAnimationHint3[ii] - 5) / 2;
					if (alphaZvezdiceOdnos <= 0)
					{
						alphaZvezdiceOdnos = 0;
					}
					zvezdicaZaHint[ii].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[ii], trenutnaPozicijaYZvezdiceZaHint[ii], 0);
					zvezdicaZaHint[ii].transform.localScale = new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[ii], vrednostZumiranja*sizeZvezdiceZaHint[ii], 0);
					zvezdicaZaHint[ii].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHint[ii].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceOdnos);

					zvezdicaZaHintSkriveneLokacije[ii].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[ii] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[ii] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
					zvezdicaZaHintSkriveneLokacije[ii].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[ii], vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[ii], 0);
					zvezdicaZaHintSkriveneLokacije[ii].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHintSkriveneLokacije[ii].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceOdnos);

					timeOfAnimationHint3[ii] += Time.deltaTime;
					// Two seconds of fading (from 5 s to 7 s), then both copies of the star are
					// hidden.
					if (timeOfAnimationHint3[ii] >= 7)
					{
						zvezdicaZaHint[ii].SetActive(false);
						zvezdicaZaHintSkriveneLokacije[ii].SetActive(false);
						// Star 7 has the largest start delay, so with a positive
						// KASNJENJE_ZVEZDICE it is the last star to finish, and its end closes the
						// whole hint.
						if(ii == 7)
						{
							hintUToku = false;
						}
						animacija3HintUToku[ii] = false;
					}
				}
			}
		}
	}
	/// <summary>
	/// True when at least one item in the level has searched flag 1 and found flag 0. Both the main
	/// scene and the hidden background count.
	/// </summary>
	public bool DaLiPostojiHintUProstoriji()
	{
		bool daLiPostojiHint = false;
		int odFaliceNadjenoUProstoriji = 0;
		for (int ii = 0; ii < UKUPAN_BROJ_PREDMETA; ii++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet [ii] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [ii] == 0)
			{
				odFaliceNadjenoUProstoriji++;
			}
		}
		if (odFaliceNadjenoUProstoriji > 0)
		{
			daLiPostojiHint = true;
		}
		return daLiPostojiHint;

	}
	/// <summary>
	/// Same test as DaLiPostojiHintUProstoriji, but only over items from
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI upward, the hidden-background items.
	/// </summary>
	public bool DaLiPostojiSkriveniPredmetUSkrivenojPozadini()
	{
		bool daLiPostojiHint = false;
		int odFaliceNadjenoUProstoriji = 0;
		for (int ii = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ii < UKUPAN_BROJ_PREDMETA; ii++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet [ii] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [ii] == 0)
			{
				odFaliceNadjenoUProstoriji++;
			}
		}
		if (odFaliceNadjenoUProstoriji > 0)
		{
			daLiPostojiHint = true;
		}
		return daLiPostojiHint;

	}
	/// <summary>
	/// brojPozadine 0 means the main scene is shown; any other value means the hidden background.
	/// This method does not set hintUToku, so AnimirajHint runs only once that flag is set.
	/// </summary>
	public void PostaviPocenteVrednostiZaHint(int brojPozadine)
	{
		int pocetnaPozadina = brojPozadine;
		// With nothing left to find, the else branch below only clears the star flags and timers
		// and shows nothing.
		if (DaLiPostojiHintUProstoriji())
		{
			for (int ii = 0; ii < 8; ii++)
			{
				if (ii == 0)
				{
					animacija1HintUToku[ii] = true;
				}
				else
				{
					animacija1HintUToku[ii] = true;
				}
				animacija2HintUToku[ii] = false;
				animacija3HintUToku[ii] = false;
			}
			// Fixed screen point that all stars start from.
			pocetnaPozicijaXHint = -927;
			pocetnaPozicijaYHint = -512;
			// From the main scene, a random unfound item is chosen among all items. If it lives in
			// the hidden background, the stars point at the portal instead.
			if (pocetnaPozadina == 0)
			{
				int odMaxIDoMin = 0;
				int brojac = 0;
				int[] preliminarniNizHinta = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				for (int ii = 0; ii < UKUPAN_BROJ_PREDMETA; ii++)
				{
					if (currentPlayerDaLiSeTraziDatiPredmet [ii] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [ii] == 0)
					{
						preliminarniNizHinta [brojac] = ii;
						brojac++;
						odMaxIDoMin++;
					}
				}

				// Random.Range with ints excludes the upper bound, so the index runs from 0 to the
				// count of candidates minus one.
				int indexUNizuHintovaKojiCeSeAnimirati = Random.Range(0, odMaxIDoMin);

				if (preliminarniNizHinta [indexUNizuHintovaKojiCeSeAnimirati] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
				{
					krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta [preliminarniNizHinta [indexUNizuHintovaKojiCeSeAnimirati]];
					krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta [preliminarniNizHinta [indexUNizuHintovaKojiCeSeAnimirati]];
					redniBrojPredmetaNaKojiPokazujeHint = preliminarniNizHinta [indexUNizuHintovaKojiCeSeAnimirati];
				}
				else
				{
					// The 100 marker below makes AnimirajHint keep following the portal's current
					// position.
					krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
					krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
					redniBrojPredmetaNaKojiPokazujeHint = 100; //proizvoljan broj veci od 60, tj da ne odgovara nasim predmetima
				}
			}
			else
			{
				int odMaxIDoMin = 0;
				int brojac = 0;
				int[] preliminarniNizHinta = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				// In the hidden background, only hidden-background items are candidates, and their
				// target adds the background's position.
				for (int ii = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ii < UKUPAN_BROJ_PREDMETA; ii++)
				{
					if (currentPlayerDaLiSeTraziDatiPredmet [ii] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [ii] == 0)
					{
						preliminarniNizHinta [brojac] = ii;
						brojac++;
						odMaxIDoMin++;
					}
				}

				// Picks one candidate at random, as in the main-scene branch.
				int indexUNizuHintovaKojiCeSeAnimirati = Random.Range(0, odMaxIDoMin);
				krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta [preliminarniNizHinta [indexUNizuHintovaKojiCeSeAnimirati]];
				krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta [preliminarniNizHinta [indexUNizuHintovaKojiCeSeAnimirati]];
				redniBrojPredmetaNaKojiPokazujeHint = preliminarniNizHinta [indexUNizuHintovaKojiCeSeAnimirati];
			}
			// All stars begin stacked at the start point, and their per-phase timers start from
			// zero.
			for (int ii = 0; ii < 8; ii++)
			{
				trenutnaPozicijaXZvezdiceZaHint[ii] = pocetnaPozicijaXHint;
				trenutnaPozicijaYZvezdiceZaHint[ii] = pocetnaPozicijaYHint;
			}

			for (int ii = 0; ii < 8; ii++)
			{
				timeOfAnimationHint1[ii] = 0;
				timeOfAnimationHint2[ii] = 0;
				timeOfAnimationHint3[ii] = 0;
			}
			timeOfAnimationHintTotal = 0;
			trenutnoVremePunjenjaHint = 0;
			zvezdicaZaHint[0].SetActive(true);
			zvezdicaZaHintSkriveneLokacije[0].SetActive(true);

			// All stars are switched on now; each star stays hidden behind its delay only in how
			// AnimirajHint places it.
			for (int ii = 0; ii < 8; ii++)
			{
				zvezdicaZaHint [ii].SetActive (true);
				// A higher sortingOrder draws in front, so star 0 (100) is on top and star 7 (93)
				// at the back.
				zvezdicaZaHint [ii].GetComponent<Renderer> ().sortingOrder = 100-ii;
				zvezdicaZaHintSkriveneLokacije [ii].SetActive (true);
				zvezdicaZaHintSkriveneLokacije [ii].GetComponent<Renderer> ().sortingOrder = 100-ii;
			}
		}
		else
		{
			// No hint is available, so every phase flag and timer is cleared and the stars stay as
			// they are.
			for (int ii = 0; ii < 8; ii++)
			{
				if (ii == 0)
				{
					animacija1HintUToku[ii] = false;
				}
				else
				{
					animacija1HintUToku[ii] = false;
				}
				animacija2HintUToku[ii] = false;
				animacija3HintUToku[ii] = false;
			}
			for (int ii = 0; ii < 8; ii++)
			{
				timeOfAnimationHint1[ii] = 0;
				timeOfAnimationHint2[ii] = 0;
				timeOfAnimationHint3[ii] = 0;
			}
			timeOfAnimationHintTotal = 0;
		}
	}
	/// <summary>
	/// Stops the hint at once. It parks every star at the start point, hidden, in both views.
	/// </summary>
	public void NasilnoOkoncajHint(){
		hintUToku = false;
		// -100 matches no item and not the portal marker 100.
		redniBrojPredmetaNaKojiPokazujeHint = -100; 
		for (int ii = 0; ii < 8; ii++)
		{
			animacija1HintUToku[ii] = false;
			animacija2HintUToku[ii] = false;
			animacija3HintUToku[ii] = false;
		}
		pocetnaPozicijaXHint = -927;
		pocetnaPozicijaYHint = -512;

		for (int ii = 0; ii < 8; ii++)
		{
			trenutnaPozicijaXZvezdiceZaHint[ii] = -927;
			trenutnaPozicijaYZvezdiceZaHint[ii] = -512;
			zvezdicaZaHint [ii].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceZaHint [ii], trenutnaPozicijaYZvezdiceZaHint [ii], 0);
			// Resets the colour to the base alpha so a star faded in phase 3 does not start the
			// next hint invisible.
			zvezdicaZaHint [ii].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, alphaZvezdiceZaHint [ii]);
			zvezdicaZaHint [ii].SetActive (false);
			zvezdicaZaHintSkriveneLokacije [ii].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceZaHint [ii] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint [ii] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
			zvezdicaZaHintSkriveneLokacije [ii].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, alphaZvezdiceZaHint [ii]);
			zvezdicaZaHintSkriveneLokacije [ii].SetActive (false);
		}

		for (int ii = 0; ii < 8; ii++)
		{
			timeOfAnimationHint1 [ii] = 0;
			timeOfAnimationHint2 [ii] = 0;
			timeOfAnimationHint3 [ii] = 0;
		}
		timeOfAnimationHintTotal = 0;  
	}
	//Animacija za hint


	public bool LevelCompleted()
	{
		// Starts true and turns false if any item is searched and not yet found. With no searched
		// items at all, it returns true.
		bool levelCompleted = true;
		for (int ii = 0; ii < UKUPAN_BROJ_PREDMETA; ii++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet [ii] == 1 && currentPlayerDaLiJeNadjenDatiPredmet [ii] == 0)
			{
				
				levelCompleted = false;
			}
		}
		return levelCompleted;
	}

}
