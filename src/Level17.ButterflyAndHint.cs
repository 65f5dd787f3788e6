using UnityEngine;
using UnityEngine.UI;

public partial class Level17 : MonoBehaviour
{
	#region GLAVNE METODE ZA ANIMACIJU LEPTIR I LEPTIR BLUE
	
	public void AnimirajZanimacijuLeptir()
	{
		// The scale is recomputed every frame so it follows the current zoom.
		scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
		
		if(zanimacijaUTokuLeptir)
		{
			//animacija za leptir
			if(redniBrojZanimacijeLeptir == 1)
			{
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				
				// Every 0.3 s a new Y target is chosen within ±MAX/2 of the current height. With
				// MAX = 100 the target moves by -50 to +50.
				if(protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
				{
					// The new segment starts from the current height, so the butterfly does not
					// jump.
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-(MAX_PROMENA_VISINE_LETA_LEPTIRA / 2f) + 1f * Random.Range(
																														0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0f;
				}
				
				//u svakom trenutku predji koliko je prosao ukupno puta i koliko je prosao otkako je promenjena targetovska pozicija po y osi
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				// Y interpolates only inside the current 0.3 s segment. X runs over the whole
				// animation time.
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
				
				zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
				zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
				
				// On completion the shared fields are reset, so the next flight starts from the
				// initial values.
				if(timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR) //ako je zavrsena animacija
				{
					//prekidanje postojece animacije
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0f;
					zanimacijaLeptir.SetActive(false);
					
					//fiksiranje parametara za leptir u startu
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}
			//animacija za leptir blue
			if(redniBrojZanimacijeLeptir == 2)
			{
				// The blue butterfly uses the same timer and position fields.
				// redniBrojZanimacijeLeptir picks which one flies, so only one flies at a time.
				timeOfAnimationZanimacijeLeptir += Time.deltaTime;
				protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;
				
				if(protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
				{
					pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
					krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-(MAX_PROMENA_VISINE_LETA_LEPTIRA / 2f) + 1f * Random.Range(
																														0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
					protekloVremeNakonPromeneSmeraLeptira = 0f;
				}
				
				//u svakom trenutku predji koliko je prosao ukupno puta i koliko je prosao otkako je promenjena targetovska pozicija po y osi
				trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + (krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
				trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f);
				
				zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
				zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
				
				if(timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR) //ako je zavrsena animacija
				{
					//prekidanje postojece animacije
					zanimacijaUTokuLeptir = false;
					timeOfAnimationZanimacijeLeptir = 0f;
					zanimacijaLeptirBlue.SetActive(false);
					
					//fiksiranje parametara za leptir u startu
					InicijalizujPromenljiveZaZanimacijuLeptir();
				}
			}
		}
	}
	
	//MORA DA SE POZOVE OVO NA ZAVRSETKU EVENTA, OVDE ONEMOGUCAVAJ I POSTAVLJAJ NA NAJPOVOLJNIJE VREDNOSTI GAMEOBJEKTE
	public void NasilnoOkoncajZanimacijuLeptir()
	{
		// Initialisation must come first, because the position and scale written below are read
		// from the fields it sets.
		InicijalizujPromenljiveZaZanimacijuLeptir();
		
		//nasilno izbaci gameObject-se zbog sledeceg povicavanja i deaktiviraj ih
		zanimacijaLeptir.SetActive(false);
		zanimacijaLeptirBlue.SetActive(false);
		
		//resetuj pozicije ovih gameObjekata
		zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
		zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
		
		zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
		zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
	}
	
	#endregion GLAVNE METODE ZA ANIMACIJU LEPTIR I LEPTIR BLUE
	
	#region GLAVNE METODE ZA HINT
	
	public void PuniHint()
	{
		//uvecavanje trenutnog vremena punjenja hint-a
		trenutnoVremePunjenjaHint += Time.deltaTime;
		
		//omoguci dugme za hint
		if(trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
		{
			hintHint.SetActive(false);
		}
		else if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
		{
			hintHint.SetActive(true);
		}
		//ovaj if je za fixovanje hint-a da se napuni do 100, pa do 105, posto ukoliko ostane na 100 kao fina vrednost onda se pakuje do 100, pa resetuje pa se ponovo dize do 100
		if(trenutnoVremePunjenjaHint > 0.98f * UKUPNO_VREME_PUNJENJA_HINT)
		{
			// Once the charge passes 98 % it snaps to full and stays clamped there. The hint
			// object is activated on the next frame, when the time is no longer below the total.
			trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
		}
		
		// The fill goes from 0 to 1. For example, 15 s of a 30 s charge gives 0.5.
		buttonZaHint.image.fillAmount = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;
	}
	
	public void AnimirajHint()
	{
		if(hintUToku)
		{
			timeOfAnimationHintTotal += Time.deltaTime;
			
			//za specijalan slucaj kad je redniBrojPredmetaNaKojiPokazujeHint = 100, hint pokazuje na port do skrivene pozadine
			if(redniBrojPredmetaNaKojiPokazujeHint != 100)
			{
				//postavljanje targeta za animaciju hint-a, zavisno od toga da li je zavrsetak u skrivenoj pozadini ili u glavnoj pozadini
				if(redniBrojPredmetaNaKojiPokazujeHint >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
				{
					// An index at or above the main-picture count belongs to the hidden
					// background, so its offset is added to the background's current position. The
					// target is recomputed every frame so the stars follow a moving background.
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
				// 100 is the marker set in PostaviPocenteVrednostiZaHint for "point at the portal
				// to the hidden background".
				krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
				krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
			}
			//animacija EE, postoji 8 animacije, a sve je ostalo isto kao i za jednu
			for(int i = 0; i < 8; i++)
			{
				//prva iteracija
				if(animacija1HintUToku[i])
				{
					// Star i waits i * KASNJENJE_ZVEZDICE seconds before it moves, so the eight
					// stars leave one after another. With a delay of 0.1, star 7 starts at 0.7 s.
					if(timeOfAnimationHint1[i] >= i * KASNJENJE_ZVEZDICE)
					{
						//resavanje jednacine: trenutna = pocetna + (krajnja - pocetna) * prokj vremena / ukupno vreme kretanja (ovde je 2) + SIN ANIMACIJA
						trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + (krajnjaPozicijaXHint - pocetnaPozicijaXHint)
																			* ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2f) + 
												vrednostZumiranja * 50f * Mathf.Sin(6f * Mathf.PI * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2f); //2 = vreme kretanja
						// The fraction (t - i * delay) / 2 runs from 0 to 1 over the 2 second
						// flight. The sine term, 6π * t / 2, makes three full waves of amplitude
						// 50 * zoom, and it is 0 again on arrival. Y aims 50 below the target, so
						// at zoom 1 the flight ends where the phase 2 orbit starts, at target - 50
						// * cos(0).
						trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + (krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50f) 
																			* ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2f) + 
												vrednostZumiranja * 50f * Mathf.Sin(6f * Mathf.PI * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2f);
						
						float transparency = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.30f * Mathf.Cos(5f * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));
						
						zvezdicaZaHint[i].SetActive(true);
						zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
						zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
						zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, - BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						//posto je material vezan za shader alpha blended
						zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, transparency);
						
						//za određene levele
						zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
						zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - 
																		KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
						zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 
																		vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0f);
						zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
						zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, transparency);
					}
					
					timeOfAnimationHint1[i] += Time.deltaTime;
					
					//namestanje boolean promenljivih za naredne animacije
					if(timeOfAnimationHint1[i] > 2f + i * KASNJENJE_ZVEZDICE) //znaci prosao je ceo period kretanja
					{
						animacija1HintUToku[i] = false;
						animacija2HintUToku[i] = true;
						
						// The overshoot past the end of the flight carries into phase 2 so the
						// orbit does not restart from 0. If the timer reaches 2.03 + i * delay,
						// phase 2 begins at 0.03.
						timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - 2f - i * KASNJENJE_ZVEZDICE;
						timeOfAnimationHint1[i] = 0f;
						//za namestanje početnih vrednosti prilikom animacije 2 (zvezdica dolazi animacijom 1 do centra gde inace treba da se okrece na mestu kao baterija)
						//nije potrebno dalje setovati ove vrednosti posto sve u nastavku animacije ide po istoj formuli
					}
					//animacija1, kad je u toku ostaje na true
					if(timeOfAnimationHint1[i] > i * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= 2f + i * KASNJENJE_ZVEZDICE)
					{
						animacija1HintUToku[i] = true;
					}
				}
				//druga iteracija
				else if(animacija2HintUToku[i])
				{
					//kruzenje oko krajnje pozicije
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50f * Mathf.Sin(2f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					// The star orbits the target at radius 50 * zoom. The angle is 2t /
					// VREME_OKRETANJA_ZVEZDICE_HINT2, so a larger constant means a slower orbit.
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50f * Mathf.Cos(2f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					
					float transparency = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.30f * Mathf.Cos(5f * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));
					
					zvezdicaZaHint[i].SetActive(true);
					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, - BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					//posto je material vezan za shader alpha blended
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, transparency);
					
					//za određene levele
					zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
					zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
														trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
					zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 
														vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0f);
					zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, transparency);
					
					timeOfAnimationHint2[i] += Time.deltaTime;
					
					//namestanje boolean promenljivih za naredne animacije
					if(timeOfAnimationHint2[i] > 5f) //znaci treba da predje na animaciju3
					{
						animacija2HintUToku[i] = false;
						animacija3HintUToku[i] = true;
						
						// Phase 3 continues from about 5 s rather than from 0, because its fade
						// formula subtracts 5.
						timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
						timeOfAnimationHint2[i] = 0f;
						//nije potrebno dalje setovati ove vrednosti posto sve u nastavku animacije ide po istoj formuli
					}
				}
				//treca iteracija
				else if(animacija3HintUToku[i])
				{
					//kruzenje oko krajnje pozicije uz postepeno nestajanje
					trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50f * Mathf.Sin(2f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50f * Mathf.Cos(2f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
					
					// Alpha drops by 0.5 per second after the 5 s mark. A base alpha of 1 reaches
					// 0 at 7 s, when the star is switched off.
					float transparency = alphaZvezdiceZaHint[i] - (timeOfAnimationHint3[i] - 5f) / 2f;
					if(transparency <= 0f)
					transparency = 0f;
					
					zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
					zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);
					zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, transparency);
					
					zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
													trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
					zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 
													vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0f);
					zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0f, 0f, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
					zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, transparency);
					
					timeOfAnimationHint3[i] += Time.deltaTime;
					
					//kraj animacije, deaktiviranje zvezdica
					if(timeOfAnimationHint3[i] >= 7f) //7f je ukupno vreme trajanja animacije
					{
						zvezdicaZaHint[i].SetActive(false);
						zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
						
						// All stars run the same durations shifted by their delay, so star 7 is
						// always the last to finish. Only its end clears hintUToku.
						if(i == 7)
						{
							//prekidanje hint animacije
							hintUToku = false;
						}
						
						animacija3HintUToku[i] = false;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Returns true when at least one searched item (flag 1) is still unfound (flag 0).
	/// </summary>
	public bool DaLiPostojiHintUProstoriji() //da ne bi blokirao dugme
	{
		bool provera = false;
		
		int brojac = 0;
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) //1 = se trazi, 0 = nije nadjen
			{
				brojac++;
			}
		}
		
		//provera da li su svi nadjeni
		if(brojac > 0)
		{
			provera = true;
		}
		
		return provera;
	}
	
	public bool DaLiPostojiSkriveniPredmetUSkrivenojPozadini()
	{
		bool provera = false;
		
		int brojac = 0;
		// Only the hidden-background items are checked, from the main-picture count up to the
		// total.
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) //1 = se trazi, 0 = nije nadjen
			{
				brojac++;
			}
		}
		
		//provera da li su svi nadjeni
		if(brojac > 0)
		{
			provera = true;
		}
		
		return provera;
	}
	
	public void PostaviPocenteVrednostiZaHint(int brojPozadine)
	{
		int brojSlike = brojPozadine;
		
		// When nothing is left to find, no stars are shown and only the animation state is reset.
		if(DaLiPostojiHintUProstoriji())
		{
			//inicijalizacija boolean promenljivih pre aktiviranja animacije
			for(int i = 0; i < 8; i++)
			{
				if(i == 0)
				{
					animacija1HintUToku[i] = true;
				}
				else
				{
					animacija1HintUToku[i] = true; //cim se pozove hint vec se sve animira
				}
				animacija2HintUToku[i] = false;
				animacija3HintUToku[i] = false;
			}
			
			//pocetna pozicija hint-a
			pocetnaPozicijaXHint = -927f;
			pocetnaPozicijaYHint = -512f;
			
			//krajnja pozicija hint-a
			if(brojSlike == 0) //hint animacija ide na random nenadjeni predmet
			{
				int brojNeresenihPredmeta = 0;
				// This array holds at most UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE indices, so the
				// number of searched, unfound items must not exceed it.
				int[] rednihBrojeviNeresenihPredmeta = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
				{
					if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) //1 = se trazi, 0 = nije nadjen
					{
						rednihBrojeviNeresenihPredmeta[brojNeresenihPredmeta] = i;
						
						brojNeresenihPredmeta++;
					}
				}
				//random
				int pozicija = Random.Range(0, brojNeresenihPredmeta);
				// The integer Random.Range excludes its upper bound, so pozicija falls in 0 to
				// count - 1. Items in the hidden background send the stars to the portal instead.
				if(rednihBrojeviNeresenihPredmeta[pozicija] < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) //predmet u glavnoj slici
				{
					krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[rednihBrojeviNeresenihPredmeta[pozicija]];
					krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[rednihBrojeviNeresenihPredmeta[pozicija]];
					
					redniBrojPredmetaNaKojiPokazujeHint = rednihBrojeviNeresenihPredmeta[pozicija];
				}
				else //za skrivenu pozadinu hint pokazuje na port
				{
					krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
					krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
					
					redniBrojPredmetaNaKojiPokazujeHint = 100; //u AnimirajHint se 100 tumaci kao port do skrivene pozadine
				}
			}
			else //hint animacija ide na random nenadjeni predmet skrivene pozadine
			{
				int brojNeresenihPredmeta = 0;
				int[] rednihBrojeviNeresenihPredmeta = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
				for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
				{
					if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) //1 = se trazi, 0 = nije nadjen
					{
						rednihBrojeviNeresenihPredmeta[brojNeresenihPredmeta] = i;
						
						brojNeresenihPredmeta++;
					}
				}
				//random
				int pozicija = Random.Range(0, brojNeresenihPredmeta);
				// The item lies in the hidden background, so its position is offset by the
				// background's current position.
				krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[rednihBrojeviNeresenihPredmeta[pozicija]];
				krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[rednihBrojeviNeresenihPredmeta[pozicija]];
				
				redniBrojPredmetaNaKojiPokazujeHint = rednihBrojeviNeresenihPredmeta[pozicija];
			}
			
			//inicijalizacija pocetne pozicije zvezdice za hint
			for(int i = 0; i < 8; i++)
			{
				trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
				trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
			}
			
			//resetovanje vremena animacije, jer svaki put mora da se posalje "novo" porucivanje
			for(int i = 0; i < 8; i++)
			{
				timeOfAnimationHint1[i] = 0f;
				timeOfAnimationHint2[i] = 0f;
				timeOfAnimationHint3[i] = 0f;
			}
			// The charge restarts from empty each time a hint is used.
			timeOfAnimationHintTotal = 0f;
			
			//ponovo postavljanje ukupnog vremena punjenja hint-a
			trenutnoVremePunjenjaHint = 0f;
			// Each star gets sorting order 100 - i. Star 0 draws at 100 and star 7 at 93, so the
			// leading star stays on top.
			zvezdicaZaHint[0].SetActive(true);
			zvezdicaZaHintSkriveneLokacije[0].SetActive(true);
			//za odredjene levele
			for(int i = 0; i < 8; i++)
			{
				//aktivacija svih zvezdica
				zvezdicaZaHint[i].SetActive(true);
				//order in layer (obrnuti za razliku od svih ostalih)
				zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100 - i;
				
				//za odredjene levele
				//aktivacija svih zvezdica
				zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
				//order in layer
				zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder = 100 - i;
			}
		}
		else //ukoliko ne postoji ni jedan predmet koji traze, prekini sve postupke i ponisti boolean promenljive
		{
			//ponistavanje boolean promenljivih i animacija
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
			
			//resetovanje vremena animacije, jer svaki put mora da se posalje "novo" porucivanje
			for(int i = 0; i < 8; i++)
			{
				timeOfAnimationHint1[i] = 0f;
				timeOfAnimationHint2[i] = 0f;
				timeOfAnimationHint3[i] = 0f;
			}
			timeOfAnimationHintTotal = 0f;
		}
	}
	
	public void NasilnoOkoncajHint()
	{
		//prekidanje animacije
		hintUToku = false;
		// -100 matches neither the portal marker nor a hint in progress. hintUToku being false
		// already stops AnimirajHint.
		redniBrojPredmetaNaKojiPokazujeHint = -100;
		
		//ponistavanje boolean promenljivih i animacija
		for(int i = 0; i < 8; i++)
		{
			animacija1HintUToku[i] = false;
			animacija2HintUToku[i] = false;
			animacija3HintUToku[i] = false;
		}
		
		//pocetna pozicija hint-a
		pocetnaPozicijaXHint = -927f;
		pocetnaPozicijaYHint = -512f;
		
		for(int i = 0; i < 8; i++)
		{
			// These are the same fixed starting coordinates as pocetnaPozicijaXHint and
			// pocetnaPozicijaYHint.
			trenutnaPozicijaXZvezdiceZaHint[i] = -927f;
			trenutnaPozicijaYZvezdiceZaHint[i] = -512f;
			
			zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0f);
			// The base alpha is restored so the next hint does not start faded.
			zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceZaHint[i]);
			zvezdicaZaHint[i].SetActive(false);
			
			//za određene levele
			zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + 
														POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] 
														- KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
			zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceZaHint[i]);
			zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
		}
		
		//resetovanje vremena animacije, jer svaki put mora da se posalje "novo" porucivanje
		for(int i = 0; i < 8; i++)
		{
			timeOfAnimationHint1[i] = 0f;
			timeOfAnimationHint2[i] = 0f;
			timeOfAnimationHint3[i] = 0f;
		}
		timeOfAnimationHintTotal = 0f;
	}
	
	#endregion GLAVNE METODE ZA HINT
	
	#region LEVEL COMPLETED
	
	public bool LevelCompleted()
	{
		bool provera = true;
		
		// There is no early exit. With zero items the loop does nothing and the level counts as
		// completed.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) //1 = se trazi, 0 = nije nadjen
			{
				provera = false;
			}
		}
		
		return provera;
	}
	
	#endregion LEVEL COMPLETED
}
