/*
 * Runs the per-frame animations of Level08 and answers whether the player still has items to find.
 * A butterfly sprite drifts across the screen, and the hint button fills over time. An eight-star
 * hint flies from a fixed corner point to a randomly chosen unfound item, circles it and fades
 * out, and a copy of each star is drawn in the hidden location. PostaviPocenteVrednostiZaHint
 * prepares the phase flags, timers, start point and target index, and AnimirajHint then advances
 * them each frame while hintUToku is set. The two Nasilno methods reset this shared state
 * mid-animation.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level08 : MonoBehaviour
{
	//*************************************************************
	// metode potrebne za level
	// animacija za LEPTIR
	public void AnimirajZanimacijuLeptir()
	{
		// The scale is recomputed every frame from the current zoom, so the butterfly keeps its
		// size relative to the zoomed scene even while flying.
		scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
		if (zanimacijaUTokuLeptir)
		{
			// Flight type 1 moves zanimacijaLeptir and flight type 2 moves zanimacijaLeptirBlue.
			// The maths is the same for both, and only the moved and hidden object differs.
			if (redniBrojZanimacijeLeptir == 1)
			{
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				// Two clocks run here: the total one drives X across the whole flight, and this
				// one restarts every 0.3 s to drive each vertical zig-zag segment.
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
				{
					// A new segment starts from the Y reached so far, so the path has no jump. Its
					// target is offset by -40 plus a random value up to
					// MAX_PROMENA_VISINE_LETA_LEPTIRA, so the offset can be negative or positive.
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40 + 1 * Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0f;
				}

				// X is a linear interpolation over the whole flight; for example, halfway through
				// UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR the butterfly is halfway between its
				// start and end X.
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				// Y interpolates within the current 0.3 s segment; 0.15 s into a segment it sits
				// midway between that segment's start and target Y.
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);

				zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
				zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);

				// When the flight time runs out, the flag is cleared and the sprite hidden before
				// the reset, so the next call does nothing until a new flight is started.
				if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
				{
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0f;
					zanimacijaLeptir.SetActive(false);

					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}

			if (redniBrojZanimacijeLeptir == 2)
			{
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
				{
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40 + 1 * Random.Range(0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0f;
				}

				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);

				zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
				zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);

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

	public void NasilnoOkoncajZanimacijuLeptir()
	{
		// The shared fields are reset first, so the position and scale written below come from the
		// values the reset leaves, not from the interrupted flight.
		InicijalizujPromenljiveZaZanimacijuLeptir();
		zanimacijaLeptir.SetActive(false);
		zanimacijaLeptirBlue.SetActive(false);
		zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
		zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
	}

	// animacija za HINT
	public void PuniHint()
	{
		// The fill time accumulates every frame the method is called; nothing here stops it from
		// growing, so the clamp below holds it at the total.
		trenutnoVremePunjenjaHint += Time.deltaTime;  // promena vrednosti slajdera od 0 do najviseVremena
		if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
		{
			// The hint is only shown once the full charging time is reached.
			this.hintHint.SetActive(false);  // nece se videti HINT belo polje iznad button-a za HINT
		}
		else
		{
			this.hintHint.SetActive(true);   // vidljiv je HINT i moze se pritisnuti
		}

		// Once past 98% of the charge time, the value snaps to the full time. The visibility check
		// above runs before this snap, so the hint appears on the following frame; after that the
		// value stays pinned at UKUPNO_VREME_PUNJENJA_HINT.
		if (trenutnoVremePunjenjaHint > 0.98f * (float)UKUPNO_VREME_PUNJENJA_HINT)
		{
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}

		// kako se Hint puni prikazuje se u button-u  - kreiranje efekta punjenja button-a
		float filling = trenutnoVremePunjenjaHint / (float)UKUPNO_VREME_PUNJENJA_HINT;
		// fillAmount runs from 0 to 1, so the button image visibly fills as the hint charges.
		this.buttonZaHint.image.fillAmount = filling;
	}
	// animacija za HINT
	public void AnimirajHint()
	{
		if (hintUToku)
		{
			// The shared total time drives the spin angle, so all stars rotate in step regardless
			// of their individual phase.
			timeOfAnimationHintTotal += Time.deltaTime;

			// The target is recomputed every frame from the current item positions, so the stars
			// follow the item if the scene moves. Index 100 means the hint points at the
			// hidden-location portal instead of an item.
			if (redniBrojPredmetaNaKojiPokazujeHint != 100)
			{
				// Items at or above the main-picture count live in the hidden background, so their
				// stored positions are relative to it and its current offset is added.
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

			// Each of the 8 stars runs three phases in turn: fly to the target (1), circle it (2),
			// circle while fading (3).
			for (int i = 0; i < 8; i++)
			{
				if (animacija1HintUToku[i] == true)
				{
					// efekat startovanja animacije  
					if (timeOfAnimationHint1[i] >= i * KASNJENJE_ZVEZDICE) // uvodi se kasnjenje od 0.12 sekundi za svaku narednu zvezdicu
					{
						// animacija za jednu zvezdicu !!!
						// pocetak
						trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2) + vrednostZumiranja * 50 * Mathf.Sin(18.849552f * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2f);
						// The Y travel aims 50 units below the target; at the start of phase 2,
						// cos(0)=1 puts the star at target Y minus 50 times the zoom, so at zoom 1
						// the flight ends near where the circle begins. The sine term adds a
						// wobble of amplitude 50 times the zoom.
						trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2) + vrednostZumiranja * 50 * Mathf.Sin(18.849552f * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2f);
						// Alpha pulses between 70% and 100% of the star's base alpha.
						float alpha = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5 * (timeOfAnimationHint1[i]) + i * KASNJENJE_ZVEZDICE)));
						// zvezdica 1
						zvezdicaZaHint[i].SetActive(true);
						zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
						// The Z scale is 0 and the zoom is applied on top of each star's own size.
						zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
						zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alpha);

						// zvezdica u skrivenoj lokaciji
						zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
						// The hidden-location copy is shifted by that camera's X and by the hidden
						// background's final Y, and uses its own zoom, so it overlays the same
						// spot in the hidden view.
						zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
						zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
						zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alpha);
					}
					// The clock advances even while the star waits out its delay, so star i starts
					// moving i times KASNJENJE_ZVEZDICE after star 0.
					timeOfAnimationHint1[i] += Time.deltaTime;
					// After 2 s of its own flight, the star switches to circling, and the time
					// past the boundary is carried into the phase 2 clock so the circle starts
					// without a skip.
					if (timeOfAnimationHint1[i] > 2 + i * KASNJENJE_ZVEZDICE)
					{
						animacija1HintUToku[i] = false;
						animacija2HintUToku[i] = true;
						timeOfAnimationHint2[i] = (timeOfAnimationHint1[i] - 2 - i * KASNJENJE_ZVEZDICE);
						timeOfAnimationHint1[i] = 0;
					}

					if (timeOfAnimationHint1[i] > i * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= 2 + i * KASNJENJE_ZVEZDICE)
					{
						animacija1HintUToku[i] = true;
					}
				}
				else if (animacija2HintUToku[i] == true)
				{
					// krug
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin((float)(2 * timeOfAnimationHint2[i]) / VREME_OKRETANJA_ZVEZDICE_HINT2);
					// The circle is centred on the target with radius 50 times the zoom; X = -sin
					// and Y = -cos start the star directly below the centre.
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos((float)(2 * timeOfAnimationHint2[i]) / VREME_OKRETANJA_ZVEZDICE_HINT2);
					float alpha = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5 * (timeOfAnimationHint1[i]) + i * KASNJENJE_ZVEZDICE)));
					// zvezdica 1
					zvezdicaZaHint[i].SetActive(true);
					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alpha);

					// zvezdica u skrivenoj lokaciji
					zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
					zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
					zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
					zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alpha);

					timeOfAnimationHint2[i] += Time.deltaTime;
					// Circling lasts 5 s of the phase 2 clock; the phase 3 clock keeps that value,
					// so it starts just above 5.
					if (timeOfAnimationHint2[i] > 5)
					{
						animacija2HintUToku[i] = false;
						animacija3HintUToku[i] = true;
						timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
						timeOfAnimationHint2[i] = 0;
					}
				}
				else if (animacija3HintUToku[i] == true)
				{
					// krug
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin((float)(2 * timeOfAnimationHint3[i]) / VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos((float)(2 * timeOfAnimationHint3[i]) / VREME_OKRETANJA_ZVEZDICE_HINT2);
					// postepeni nestanak
					float alpha = alphaZvezdiceZaHint[i] - ((timeOfAnimationHint3[i] - 5) / 2);
					if (alpha <= 0)
						alpha = 0;

					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alpha);

					zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
					zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
					zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alpha);

					timeOfAnimationHint3[i] += Time.deltaTime;
					// At 7 the star is hidden. Star 7 has the largest start delay, so its end is
					// what clears hintUToku for the whole hint.
					if (timeOfAnimationHint3[i] >= 7)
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
	/// Returns true when at least one item is both sought by the current player (flag 1) and not
	/// yet found (flag 0), scanning every item index.
	/// </summary>
	public bool DaLiPostojiHintUProstoriji()
	{
		bool postojiHint = false;
		int brojac = 0;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)    // ovaj igrac trazi ovaj predmet a nije ga nasao
			{
				brojac++;
			}
		}
		if (brojac > 0)
		{
			postojiHint = true;
		}
		return postojiHint;
	}

	/// <summary>
	/// Same test, limited to the indices from the main-picture count up to the total, i.e. the
	/// items placed in the hidden background.
	/// </summary>
	public bool DaLiPostojiSkriveniPredmetUSkrivenojPozadini()
	{
		bool postojiHint = false;
		int brojac = 0;
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				brojac++;
			}
		}
		if (brojac > 0)
		{
			postojiHint = true;
		}
		return postojiHint;
	}

	// postavljanje pocetnih vrednosti
	public void PostaviPocenteVrednostiZaHint(int brojPozadine)
	{
		// brojPozadine 0 means the main picture; any other value is treated as the hidden
		// location.
		int index = brojPozadine;

		if (DaLiPostojiHintUProstoriji())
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
			// Every star starts its flight from this same fixed point.
			pocetnaPozicijaXHint = -927;
			pocetnaPozicijaYHint = -512;
			if (index == 0)
			{
				int brojacPredmetaKojiSeTraze = 0;
				int j = 0;
				// The array is sized by the number of sought items, and j fills it from 0 with the
				// indices of the sought but unfound items.
				int[] koordinateNadjenihPredmeta = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
				{
					if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)    // ovaj igrac trazi ovaj predmet a nije ga nasao
					{
						koordinateNadjenihPredmeta[j] = i;
						j++;
						brojacPredmetaKojiSeTraze++;
					}
				}
				// Random.Range with int arguments excludes the upper bound, so this picks one of
				// the collected entries, from 0 to the count minus 1.
				int randomPredmet = Random.Range(0, brojacPredmetaKojiSeTraze);
				// An item in the main picture is targeted directly. An item in the hidden
				// background cannot be seen from the main picture, so the hint points at the
				// portal and stores the 100 marker that AnimirajHint checks.
				if (koordinateNadjenihPredmeta[randomPredmet] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
				{
					krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[koordinateNadjenihPredmeta[randomPredmet]];
					krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[koordinateNadjenihPredmeta[randomPredmet]];
					redniBrojPredmetaNaKojiPokazujeHint = koordinateNadjenihPredmeta[randomPredmet];
				}
				else
				{
					// hint pokazuje na zeleno polje za skrivenu lokaciju
					krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
					krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
					redniBrojPredmetaNaKojiPokazujeHint = 100;
				}

			}
			else
			{
				int brojacPredmetaKojiSeTraze = 0;
				int j = 0;
				int[] koordinateNadjenihPredmeta = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				// In the hidden location only hidden-background items are candidates, and their
				// positions are offset by the hidden background's current position.
				for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
				{
					if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)    // ovaj igrac trazi ovaj predmet a nije ga nasao
					{
						koordinateNadjenihPredmeta[j] = i;
						j++;
						brojacPredmetaKojiSeTraze++;
					}
				}
				int randomPredmet = Random.Range(0, brojacPredmetaKojiSeTraze);
				krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[koordinateNadjenihPredmeta[randomPredmet]];
				krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[koordinateNadjenihPredmeta[randomPredmet]];
				redniBrojPredmetaNaKojiPokazujeHint = koordinateNadjenihPredmeta[randomPredmet];
			}

			for (int i = 0; i < 8; i++)
			{
				trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
				trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
			}

			for (int i = 0; i < 8; i++)
			{
				timeOfAnimationHint1[i] = 0;
				timeOfAnimationHint2[i] = 0;
				timeOfAnimationHint3[i] = 0;
			}
			timeOfAnimationHintTotal = 0;
			// Resetting the fill time here means that starting a hint empties the hint button,
			// which PuniHint then recharges.
			trenutnoVremePunjenjaHint = 0;

			zvezdicaZaHint[0].SetActive(true);
			zvezdicaZaHintSkriveneLokacije[0].SetActive(true);
			for (int i = 0; i < 8; i++)
			{
				zvezdicaZaHint[i].SetActive(true);
				// The sorting order falls from 100 for star 0, so earlier stars draw on top of
				// later ones.
				zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100 - i;
				zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
				zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder = 100 - i;
			}
		}
		else
		{
			// With nothing left to find, all phase flags are cleared, so AnimirajHint moves no
			// stars even if it is called.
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
		// The item index is set to -100 after the reset, a value different from both the portal
		// marker 100 and any item index.
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		for (int i = 0; i < 8; i++)
		{
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}
		// The stars are put back at the fixed start point with their base alpha restored, so a
		// later hint starts from a clean visual state.
		pocetnaPozicijaXHint = -927f;
		pocetnaPozicijaYHint = -512f;
		for (int i = 0; i < 8; i++)
		{
			trenutnaPozicijaXZvezdiceZaHint[i] = -927;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512;
			zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceZaHint[i]);
			zvezdicaZaHint[i].SetActive(false);

			zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceZaHint[i]);
			zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
		}
		for (int i = 0; i < 8; i++)
		{
			timeOfAnimationHint1[i] = 0;
			timeOfAnimationHint2[i] = 0;
			timeOfAnimationHint3[i] = 0;
		}
		timeOfAnimationHintTotal = 0;
	}

	/// <summary>
	/// Returns false as soon as any item is sought but not found. The loop keeps scanning, but the
	/// result only changes from true to false, so with no items it returns true.
	/// </summary>
	public bool LevelCompleted()   // jel level zavrsen
	{
		bool levelCompleted = true;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				levelCompleted = false;
			}
		}
		return levelCompleted;
	}
}
