using UnityEngine;
using UnityEngine.UI;

// Level12 script.
public partial class Level12 : MonoBehaviour {
	/// <summary>
	/// Metoda koja animira leteci leptir u zanimaciji leptir
	/// </summary>
	public void AnimirajZanimacijuLeptir()
	{
		// Scale follows the current zoom so the butterfly keeps its size relative to the scene.
		scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

		if(zanimacijaUTokuLeptir)
		{
			if(redniBrojZanimacijeLeptir == 1) // Ako je izabrana leteca zlatna buba
			{
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;

				// Every 0.3 seconds the butterfly picks a new vertical target, from 40 below up to
				// MAX_PROMENA_VISINE_LETA_LEPTIRA - 40 relative to where it is now; Random.Range
				// with ints excludes the upper bound.
				if(protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
				{
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40.0f + 1.0f * Random.Range(0, MAX_PROMENA_VISINE_LETA_LEPTIRA)); 
					protekloVremeNakonPromeneSmeraLeptira = 0.0f;
				}

				// Horizontal motion runs linearly over the whole animation time, while vertical
				// motion is interpolated separately within each 0.3-second segment.
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
				zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
				zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);

				if(timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
				{
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0.0f; // Resetuj vreme na nulu

					zanimacijaLeptir.SetActive(false); // Sakrij animaciju leptira (da bi se ponovo aktivirala kasnije u glavnoj igri)
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}


			if(redniBrojZanimacijeLeptir == 2) // Ako je izabrana leteca plava buba
			{
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;

				if(protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
				{
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-40.0f + 1.0f * Random.Range(0, MAX_PROMENA_VISINE_LETA_LEPTIRA)); 
					protekloVremeNakonPromeneSmeraLeptira = 0.0f;
				}

				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
				zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
				zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);

				if(timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
				{
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0.0f; // Resetuj vreme na nulu

					zanimacijaLeptirBlue.SetActive(false); // Sakrij animaciju leptira (da bi se ponovo aktivirala kasnije u glavnoj igri)
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}
		}
	}

	public void NasilnoOkoncajZanimacijuLeptir()
	{
		// Resets the variables first so the position and scale written below are the starting
		// values.
		InicijalizujPromenljiveZaZanimacijuLeptir();
		zanimacijaLeptir.SetActive(false);
		zanimacijaLeptirBlue.SetActive(false);
		zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
		zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
	}

	/// <summary>
	/// Metoda koja tokom vremena puni dugme za HINT i prikazuje hint kada se dugme napuni.
	/// </summary>
	public void PuniHint()
	{
		trenutnoVremePunjenjaHint += Time.deltaTime;

		if(trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
		{
			// The hint indicator shows only once the fill time has fully elapsed.
			hintHint.SetActive(false);
		}
		else
		{
			hintHint.SetActive(true);
		}
		// Kada dodje na 98% punjenja ostavljamo ga na 100%
		if(trenutnoVremePunjenjaHint > 0.98f * UKUPNO_VREME_PUNJENJA_HINT)
		{
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
		
		// Procentualno vreme od dugmeta za HINT
		float vremeDouble = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;
		buttonZaHint.image.fillAmount = vremeDouble;
	}

	/// <summary>
	/// Metoda koja animira ceo HINT
	/// </summary>
	public void AnimirajHint()
	{
		if(hintUToku)
		{
			timeOfAnimationHintTotal += Time.deltaTime;

			// 100 marks the door to the hidden room rather than an item index, so it must never be
			// used to index the position arrays.
			if(redniBrojPredmetaNaKojiPokazujeHint != 100)
			{
				// Items from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI upward belong to
				// the hidden room and are stored relative to it, so the room's current offset is
				// added; the target is recomputed every frame so the stars follow the scene as it
				// moves or zooms.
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
			else // Kada hintujemo vrata prema skrivenoj pozadini
			{
				krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
				krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
			}

			for(int i = 0; i < 8; i++)
			{
				if(animacija1HintUToku[i] == true)
				{
					// A star only starts moving once its own clock passes i * KASNJENJE_ZVEZDICE,
					// so the eight stars leave one after another; each flight then lasts 2 seconds
					// measured from that delay.
					if(timeOfAnimationHint1[i] >= i * KASNJENJE_ZVEZDICE)
					{
						// x pozicija na osnovu sinusoide (primer u excel-u!)
						trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2.0f) + vrednostZumiranja * 50.0f * Mathf.Sin(3.0f * 2.0f * Mathf.PI * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2.0f));
						// y pozicija na osnovu linearne funkcije i sinusoide
						trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + ((krajnjaPozicijaYHint-50) - pocetnaPozicijaYHint) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2.0f) + vrednostZumiranja * 50.0f * Mathf.Sin(3.0f * 2.0f * Mathf.PI * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2.0f));
						float alpha = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5.0f * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));

						zvezdicaZaHint[i].SetActive(true);
						zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0.0f);
						zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0.0f);
						zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alpha);

						zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
						// The copy of each star in the hidden room is shifted by that room's
						// camera offset so it appears at the same spot when viewed from inside.
						zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
						zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0.0f);
						zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alpha);
					}
					timeOfAnimationHint1[i] += Time.deltaTime;

					if(timeOfAnimationHint1[i] > 2 + i * KASNJENJE_ZVEZDICE)
					{
						animacija1HintUToku[i] = false;
						animacija2HintUToku[i] = true;

						// Prosledjivanje zaostalog vremena u animaciju druge faze
						timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - 2 - i * KASNJENJE_ZVEZDICE;
						timeOfAnimationHint1[i] = 0;
					}
					// Ovo sluzi za to da jos traje faza 1 animacije a bude true da zavrse faze 2 i 3
					if(timeOfAnimationHint1[i] > i * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= 2 + i * KASNJENJE_ZVEZDICE)
					{
						animacija1HintUToku[i] = true;
					}			
				}
				else if(animacija2HintUToku[i] == true)
				{
					// ROTACIJA OKO PREDMETA I ISTO SKALIRANJE ZVEZDICE
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50.0f * Mathf.Sin(2.0f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);													
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50.0f * Mathf.Cos(2.0f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					float alpha = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5.0f * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));

					zvezdicaZaHint[i].SetActive(true);
					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0.0f);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0.0f);
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alpha);

					zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
					zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
					zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0.0f);
					zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alpha);

					timeOfAnimationHint2[i] += Time.deltaTime;

					if(timeOfAnimationHint2[i] > 5)
					{
						animacija2HintUToku [i] = false;
						animacija3HintUToku [i] = true;
						
						// Phase three takes over the phase-two clock unchanged (just over 5), so
						// the orbit keeps its angle and the fade window in phase three runs from 5
						// to 7 seconds.
						timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
						timeOfAnimationHint2[i] = 0;
					}		   
				}
				else if(animacija3HintUToku[i] == true)
				{
					// ROTACIJA OKO PREDMETA I ISTO SKALIRANJE ZVEZDICE
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50.0f * Mathf.Sin(2.0f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);													
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50.0f * Mathf.Cos(2.0f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					// Alpha se smanjuje od 5-7 sek sa pocetne privremene vrednosti alpha[i]!
					float alpha = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i] - 5.0f) / 2.0f;
					if(alpha <= 0)
					{
						alpha = 0;
					}

					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0.0f);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0.0f);
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alpha);

					zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i]+ POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
					zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0.0f);
					zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alpha);

					timeOfAnimationHint3[i] += Time.deltaTime;

					if(timeOfAnimationHint3[i] >= 7.0f)
					{	
						zvezdicaZaHint[i].SetActive(false);
						zvezdicaZaHintSkriveneLokacije[i].SetActive(false);

						// The hint counts as finished only when the last star ends phase three; it
						// is the most delayed, so it finishes last.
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

	/// <summary>
	/// Metoda koja testira da li postoji hint na nekom trazenom predmetu u ovom levelu (ovakva provera je
	/// neophodna zbog toga sto hint ne pokazuje bas nasumice predmete, vec uvek pokazuje neke od neotkrivenih
	/// trazenih predmeta).
	/// </summary>
	/// <returns><c>true</c>, ako postoji neotkriveni trazeni predmet, <c>false</c> u suprotnom.</returns>
	public bool DaLiPostojiHintUProstoriji()
	{
		bool postojiHint = false;
		int brojNeotkrivenihTrazenihPredmeta = 0;

		// Returns true as soon as any sought item is still unfound anywhere, including the hidden
		// room.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				brojNeotkrivenihTrazenihPredmeta++;
			}
		}

		// Da bi postojao hint na nekom predmetu
		if(brojNeotkrivenihTrazenihPredmeta > 0)
		{
			postojiHint = true;
		}

		return postojiHint;
	}

	/// <summary>
	/// Metoda koja proverava da li postoji skriveni predmet u skrivenoj pozadini koji je trazen, 
	/// a igrac ga jos nije našao. Ukoliko postoji hintovaće se skrivena pozadina.
	/// </summary>
	/// <returns><c>true</c>, ako postoji neotkriveni trazeni predmet u skrivenoj pozadini, <c>false</c> u suprotnom.</returns>
	public bool DaLiPostojiSkriveniPredmetUSkrivenojPozadini()
	{
		bool postojiHintUSkrivenojPozadini = false;
		int brojNeotkrivenihTrazenihPredmetaUSkrivenojPozadini = 0;
		
		// Only indices from the hidden room are checked.
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				brojNeotkrivenihTrazenihPredmetaUSkrivenojPozadini++;
			}
		}
		
		// Da bi postojao hint na nekom predmetu
		if(brojNeotkrivenihTrazenihPredmetaUSkrivenojPozadini > 0)
		{
			postojiHintUSkrivenojPozadini = true;
		}
		
		return postojiHintUSkrivenojPozadini;
	}

	/// <summary>
	/// Metoda koja postavlja pocetne vrednosti hinta i animira ih, i to u zavisnosti od toga gde se nalazi igrac u levelu,
	/// da li je "unutra" ili "spolja", kako bi se hint pokazivao na ispravnoj pozadini. Takodje, funkcija pokazuje sa 
	/// hintom samo na one predmete koji su trazeni, a na koje nije kliknuto, ili one koji se uopste ne traze ne treba iznutra
	/// pokazati kao hint.
	/// </summary>
	/// <param name="brojPozadine">Broj pozadine.</param>
	public void PostaviPocenteVrednostiZaHint(int brojPozadine)
	{
		int mojBrojPozadine = brojPozadine;
		if(DaLiPostojiHintUProstoriji())
		{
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
			
			
			pocetnaPozicijaXHint = -927.0f;
			pocetnaPozicijaYHint = -512.0f;
			
			if(mojBrojPozadine == 0)
			{
				int brojac = 0;
				int popunjenBrojacZaObjekte = 0;
				// The array is sized by the number of sought items, which must be at least the
				// number of unfound sought items collected below.
				int[] predmeti = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				
				for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
				{
					if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
					{
						predmeti[popunjenBrojacZaObjekte] = i;
						popunjenBrojacZaObjekte++;
						brojac++;
					}
				}
				
				// Random.Range with int bounds excludes the upper bound, so randomBroj is a valid
				// index into the filled part of predmeti; DaLiPostojiHintUProstoriji above
				// guarantees brojac is at least 1.
				int randomBroj = Random.Range(0, brojac);
				
				// A hidden-room item cannot be pointed at from the main scene, so the stars go to
				// the door instead.
				if(predmeti[randomBroj] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
				{
					krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[predmeti[randomBroj]];
					krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[predmeti[randomBroj]];
					redniBrojPredmetaNaKojiPokazujeHint = predmeti[randomBroj];
				}
				else // Da hintuje portu do skrivene pozadine
				{
					krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
					krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
					redniBrojPredmetaNaKojiPokazujeHint = 100; // Da hintuje vrata
				}
			}
			else // Tj. ako je brojPozadine = 1, hintujemo sa skrivene pozadine...
			{
				int brojac = 0;
				int popunjenBrojacZaObjekte = 0;
				int[] predmeti = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				
				for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
				{
					if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
					{
						predmeti[popunjenBrojacZaObjekte] = i;
						popunjenBrojacZaObjekte++;
						brojac++;
					}
				}
				
				// This branch assumes at least one unfound sought item lies in the hidden room;
				// with none, brojac is 0, randomBroj is 0 and predmeti[0] holds its default 0, a
				// main-scene index.
				int randomBroj = Random.Range(0, brojac);
				
				krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[predmeti[randomBroj]];
				krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[predmeti[randomBroj]];
				redniBrojPredmetaNaKojiPokazujeHint = predmeti[randomBroj];
			}
			
			// Postavljanje jednake pocetne pozicije za sve zvezdice
			for(int i = 0; i < 8; i++)
			{
				trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
				trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
			}
			
			for(int i = 0; i < 8; i++)
			{
				timeOfAnimationHint1[i] = 0.0f;
				timeOfAnimationHint2[i] = 0.0f;
				timeOfAnimationHint3[i] = 0.0f;
			}
			timeOfAnimationHintTotal = 0.0f;
			
			// Cim se aktivira hint (dugme za HINT) puni se timer za HINT od nule
			trenutnoVremePunjenjaHint = 0.0f;
			
			zvezdicaZaHint[0].SetActive(true);
			zvezdicaZaHintSkriveneLokacije[0].SetActive(true);
			
			for(int i = 0; i < 8; i++)
			{
				zvezdicaZaHint[i].SetActive(true);
				// Each star gets a distinct order just below 100 so the stars layer consistently
				// above other animations.
				zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100 - i; // Da bude najgornja od svih animacija
				zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
				zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder = 100 - i; // Da bude najgornja od svih animacija
			}
		}
		else // Ako ne postoji hint na ovom nivou, tj. u prostoriji
		{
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
				timeOfAnimationHint1[i] = 0.0f;
				timeOfAnimationHint2[i] = 0.0f;
				timeOfAnimationHint3[i] = 0.0f;
			}
			timeOfAnimationHintTotal = 0.0f;
		}
	}

	/// <summary>
	/// Metoda koja nasilno okoncava hint u slucaju da se na nivo ponovo udje iznutra nakon startuvanja hinta
	/// </summary>
	public void NasilnoOkoncajHint()
	{
		hintUToku = false;
		// -100 matches neither an item index nor the door marker 100.
		redniBrojPredmetaNaKojiPokazujeHint = -100; // Hint vise ne pokazuje ni na jedan predmet
		
		// Na false se setuju booleanske vrednosti jer ce hint animacija biti nasilno prekinuta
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
			// Vracanje pozicije
			trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
			trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
			zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0.0f);
			// Vracanje boje (retransparecija, vracanje u beliji)
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceZaHint[i]);
			// Sakrij zvezdicu
			zvezdicaZaHint[i].SetActive(false);
			
			// Vracanje pozicije
			zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
			// Vracanje boje (retransparecija, vracanje u beliji)
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceZaHint[i]);
			// Sakrij zvezdicu
			zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
		}
		for(int i = 0; i < 8; i++)
		{
			timeOfAnimationHint1[i] = 0.0f;
			timeOfAnimationHint2[i] = 0.0f;
			timeOfAnimationHint3[i] = 0.0f;
		}
		timeOfAnimationHintTotal = 0.0f;
	}

	/// <summary>
	/// Metoda koja proverava da li je nivo zavrsen, da li je igrac zavrsio nivo, nasao sve predmete
	/// koje je trebalo da nadje. Ovo ce se raditi odmah nakon sto igrac klikne na neki predmet.
	/// </summary>
	/// <returns><c>true</c>, ako je nivo zavrsen, <c>false</c> u suprotnom.</returns>
	public bool LevelCompleted()
	{
		bool testZaOdabirNivoa = true;
		
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// The level is done only when no sought item is still unfound; items that are not
			// sought never block it.
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				testZaOdabirNivoa = false;
			}
		}
		
		return testZaOdabirNivoa;
	}
}
