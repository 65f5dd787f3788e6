/*
 * Drives a secondary "hidden background" view in this level, along with its buttons, a trail of
 * star sprites around the mouse, and the thousands separator in the score texts. The hidden view
 * is drawn by its own camera, kameraZaSkrivenuPozadinu, whose viewport rect
 * SkrivenaPozadinaUvecavaj grows and SkrivenaPozadinaUmanjuj shrinks. Both methods are meant to be
 * called once per frame until they return true. They share timeOfAnimationFadeInSkrivenaPozadina,
 * and nothing here resets it, so the caller must zero it before each grow or shrink begins. The
 * hover and press methods compare the object under the pointer with the three buttons and with the
 * hidden-background items. The star methods share fixed-size per-slot arrays: Inicijalizuj clears
 * them, Aktiviraj fills a free slot, and Animiraj ages, moves and releases slots.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level10 : MonoBehaviour {
	
	/// <summary>
	/// Progress is the elapsed time divided by 0.25 s and is used both as the size factor and as
	/// the blend from the start position to the end position. For example, with a hidden width of
	/// 400, a screen width of 800 and 0.125 s elapsed, the factor is 0.5 and the width is 0.25 of
	/// the viewport.
	/// </summary>
	public bool SkrivenaPozadinaUvecavaj()
	{
		bool vratiVrednostPovratneFunkcije = false;
		float scaleko = 0.0f;
		
		timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;

		scaleko = timeOfAnimationFadeInSkrivenaPozadina/0.25f;
		
		aktuelnaPozicijaXSkrivenePozadine = pocetnaPozicijaXSkrivenePozadine + ((float)(KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE - pocetnaPozicijaXSkrivenePozadine)*(timeOfAnimationFadeInSkrivenaPozadina/0.25f));
		aktuelnaPozicijaYSkrivenePozadine = pocetnaPozicijaYSkrivenePozadine + ((float)(KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE - pocetnaPozicijaYSkrivenePozadine)*(timeOfAnimationFadeInSkrivenaPozadina/0.25f));
		// A frame can push the timer past 0.25 s, which would overshoot, so the size and position
		// snap to their final values and completion is reported.
		if(timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
		{
			scaleko = 1.0f;
			vratiVrednostPovratneFunkcije = true;
			aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
		}
		
		// The camera is put back at its fixed X on every frame, so the only thing that animates is
		// its viewport rect.
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
		
		float width = scaleko*(float)SIRINA_SKRIVENE_POZADINE/(float)SIRINA_EKRANA;
		float height = scaleko*(float)VISINA_SKRIVENE_POZADINE/(float)VISINA_EKRANA;
		// Converts a pixel position measured from the screen centre into a normalized viewport
		// coordinate from 0 to 1, then subtracts half the width to centre the rect on that point.
		// For example, X = 0 on an 800 px screen with width 0.25 gives -0.125 + 0.5 = 0.375.
		float x = -0.5f*width + (aktuelnaPozicijaXSkrivenePozadine+SIRINA_EKRANA/2f)/SIRINA_EKRANA;
		float y = -0.5f*height + (aktuelnaPozicijaYSkrivenePozadine+VISINA_EKRANA/2.0f)/VISINA_EKRANA;
	
		kameraZaSkrivenuPozadinu.rect = new Rect(x,y,width,height);
        
		return vratiVrednostPovratneFunkcije;
		
	}
	
	/// <summary>
	/// The reverse of the grow method: it uses the same timer, so the timer has to be zeroed first,
	/// and the size factor falls from 1 to 0 over 0.25 s.
	/// </summary>
	public bool SkrivenaPozadinaUmanjuj()
	{
		bool vratiVrednostPovratneFunkcije = false;
		float scaleko = 1.0f;
		
		timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;

		scaleko = 1.0f - timeOfAnimationFadeInSkrivenaPozadina/0.25f;
		
		aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE + ((float)(pocetnaPozicijaXSkrivenePozadine  - KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE)*(timeOfAnimationFadeInSkrivenaPozadina/0.25f));
		aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + ((float)(pocetnaPozicijaYSkrivenePozadine - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE)*(timeOfAnimationFadeInSkrivenaPozadina/0.25f));
		// Once past 0.25 s, the size factor is forced to 0, which leaves a zero-size viewport
		// rect, and completion is returned.
		if(timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
		{
			scaleko = 0.0f;
			vratiVrednostPovratneFunkcije = true;
			aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;

		}
		
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
		
		float width = scaleko*(float)SIRINA_SKRIVENE_POZADINE/(float)SIRINA_EKRANA;
		float height = scaleko*(float)VISINA_SKRIVENE_POZADINE/(float)VISINA_EKRANA;
		float x = -0.5f*width + (aktuelnaPozicijaXSkrivenePozadine+SIRINA_EKRANA/2f)/SIRINA_EKRANA;
		float y = -0.5f*height + (aktuelnaPozicijaYSkrivenePozadine+VISINA_EKRANA/2.0f)/VISINA_EKRANA;
	
		kameraZaSkrivenuPozadinu.rect = new Rect(x,y,width,height);
       
		
		return vratiVrednostPovratneFunkcije;
	}
	
	
	/// <summary>
	/// Returns true when the pointer is over an item that the current player is still looking for
	/// in the hidden-background index range, or over a highlightable button, and sets the button
	/// sprites to match. The sprite lists are read as index 0 for normal and 1 for highlighted.
	/// </summary>
	public bool MouseOverSkrivenaPozadina(GameObject pogodjeniObjekat)
	{
		int uvecajKojuMustruDaUzmesZoomin = 0;
		if(zumiranjeUkljucenoSkrivenaLokacija == true)
		{
			// The zoom button has a second pair of sprites, at 2 and 3, used while zoom is on, so
			// an offset of 2 picks that pair.
			uvecajKojuMustruDaUzmesZoomin = 2;
		}
		
		bool vratiVrednostPovratneFunkcije = false;
		
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			// Only item slots from the hidden-background start index up to the total count are
			// checked, so items of the main picture never count as hovered here.
			if(predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				vratiVrednostPovratneFunkcije = true;				
			}
		}	
		
		if(backToMainMenu == pogodjeniObjekat) 
		{ 
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;	
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + uvecajKojuMustruDaUzmesZoomin].GetComponent<SpriteRenderer>().sprite;
			vratiVrednostPovratneFunkcije = true;
		}
		
		if(zoomInSkrivenaLokacija == pogodjeniObjekat)
		{
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[1 + uvecajKojuMustruDaUzmesZoomin].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			vratiVrednostPovratneFunkcije = true;
		}
		
		// The hint is highlighted and reported only when it is fully charged. The other two
		// buttons are reset to normal either way, so an uncharged hint still clears their
		// highlight.
		if(hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() == true && DaLiPostojiSkriveniPredmetUSkrivenojPozadini() == true) 
		{ 
			if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
			{
				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;	
				vratiVrednostPovratneFunkcije = true;
			}
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;	
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + uvecajKojuMustruDaUzmesZoomin].GetComponent<SpriteRenderer>().sprite;
		}
		
		return vratiVrednostPovratneFunkcije;
		
	}
	
	/// <summary>
	/// Puts all three buttons back to their normal sprite, keeping the zoomed or unzoomed pair for
	/// the zoom button.
	/// </summary>
	public void MouseNotOverSkrivenaPozadina()
	{
		int uvecajKojuMustruDaUzmesZoomin = 0;
		if(zumiranjeUkljucenoSkrivenaLokacija == true)
		{
			uvecajKojuMustruDaUzmesZoomin = 2;
		}
		
		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;

		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + uvecajKojuMustruDaUzmesZoomin].GetComponent<SpriteRenderer>().sprite;
		
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

	}
	
	/// <summary>
	/// Maps a pressed button to an action code: 101 for hint, 102 for zoom and 109 for back, with
	/// -10 when nothing matches. Unlike hovering, the hint press does not check for a remaining
	/// hidden item or for charge.
	/// </summary>
	public int PritisnutoDugmeSkrivenaPozadina(GameObject pogodjeniObjekat)
	{
		int vratiVrednostPovratneFunkcije = -10;
		if(hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() == true) 
		{ 
			vratiVrednostPovratneFunkcije = 101; 
		}
		
		if(zoomInSkrivenaLokacija == pogodjeniObjekat)
		{
			vratiVrednostPovratneFunkcije = 102;
		}
		
		
		if(backToMainMenu == pogodjeniObjekat) 
		{ 
			vratiVrednostPovratneFunkcije = 109;
		}
		
		return vratiVrednostPovratneFunkcije;
	}
	
	/// <summary>
	/// Returns the index of the clicked item if it is still being searched for and has not been
	/// found, otherwise -10. Valid results are never below the hidden-background start index, so
	/// they can be told apart from -10.
	/// </summary>
	public int PritisnutoDugmeSkrivenaPozadinaIznadPredmeta(GameObject pogodjeniObjekat)
	{
		int vratiVrednostPovratneFunkcije = -10;
		
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			if(predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				vratiVrednostPovratneFunkcije = i;		
			}
		}	
		return vratiVrednostPovratneFunkcije;
	}
	
	/// <summary>
	/// Swaps the main zoom button out for the hidden-location zoom button; the second method below
	/// restores the main one.
	/// </summary>
	public void UkljuciZoomInSkrivenaLokacija()
	{
		zoomIn.SetActive(false);
		zoomInSkrivenaLokacija.SetActive(true);
	}
	
	public void IskljuciZoomInSkrivenaLokacija()
	{
		zoomIn.SetActive (true);
		zoomInSkrivenaLokacija.SetActive(false);
	}
	
	
	/// <summary>
	/// Resets every star slot to inactive with zeroed data. Each per-star array must hold at least
	/// MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE entries.
	/// </summary>
	public void InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine()
	{
		animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
		protekloVremeOdPrethodneIspusteneZvezdice = 0;
		for(int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = 0;
			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = 0;
			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = 0;
			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = 0;

			trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = 0;
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = 0;

			pomerajXZvezdiceSkrivenePozadine[i] = 0;
			pomerajYZvezdiceSkrivenePozadine[i] = 0;

			vremeAnimiranjaZvezdiceSkrivenePozadine[i] = 0;
			alphaZvezdiceSkrivenePozadine[i] = 0;
			scaleZvezdiceSkrivenePozadine[i] = 0;
			animiranjeUTokuZvezdiceSkrivenePozadine[i] = false;
		}
	}
	
	/// <summary>
	/// Called per frame while stars should spawn. It accumulates time, and once the random wait has
	/// passed it places one star in the first free slot near the mouse.
	/// </summary>
	public void AktivirajAnimiranjeZvezdicaSkrivenePozadine()
	{
		Vector3 mouseHelpSkrivenaPozadina = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		float mousePosXSkrivenaPozadina = mouseHelpSkrivenaPozadina.x;
		float mousePosYSkrivenaPozadina = mouseHelpSkrivenaPozadina.y;
		
		protekloVremeOdPrethodneIspusteneZvezdice += Time.deltaTime;
		
		int indexNaPocetku = 0;
		if(protekloVremeOdPrethodneIspusteneZvezdice > vremeCekanjaDoNaredneZvezdice)
		{
			//imamo da uvecamo zvezdicu
			bool jesmoLiNasliZvezdiceIskljucen = false;
			
			for(int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			{
				// The flag stops later free slots from overwriting the choice, so the lowest free
				// index is used.
				if(jesmoLiNasliZvezdiceIskljucen == false && animiranjeUTokuZvezdiceSkrivenePozadine[i] == false)
				{
					jesmoLiNasliZvezdiceIskljucen = true;
					indexNaPocetku = i;
				}
			}
			// When all slots are busy, nothing spawns and the timer keeps growing, so a star
			// appears on the first frame a slot frees up.
			if(jesmoLiNasliZvezdiceIskljucen == true)
			{
				animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
				protekloVremeOdPrethodneIspusteneZvezdice = 0;
				// The next star waits a random 0.05 to 0.10 s, which makes the spawn rate uneven.
				vremeCekanjaDoNaredneZvezdice = UnityEngine.Random.Range(0.05f, 0.10f);
				
				//Centriraj pocetnu poziciju da bude oko klika:
				trenutnaPozicijaXZvezdiceSkrivenePozadine[indexNaPocetku] = mousePosXSkrivenaPozadina + UnityEngine.Random.Range(-5.0f, 5.0f);
				trenutnaPozicijaYZvezdiceSkrivenePozadine[indexNaPocetku] = mousePosYSkrivenaPozadina + UnityEngine.Random.Range(-5.0f, 5.0f);

				// Each star keeps two coordinate sets, one for the unzoomed view and one for the
				// zoomed view, which is twice the size. Unzoomed, the position is the base
				// coordinate and the zoomed one is doubled.
				if(vrednostZumiranja == 1.0f)
				{
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[indexNaPocetku] = trenutnaPozicijaXZvezdiceSkrivenePozadine[indexNaPocetku];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[indexNaPocetku] = trenutnaPozicijaYZvezdiceSkrivenePozadine[indexNaPocetku];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[indexNaPocetku] = 2.0f*ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[indexNaPocetku];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[indexNaPocetku] = 2.0f*ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[indexNaPocetku];	
				}
				else
				{
					float x = pozadinaCentarXOsa;
					float y = pozadinaCentarYOsa;
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[indexNaPocetku] = trenutnaPozicijaXZvezdiceSkrivenePozadine[indexNaPocetku];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[indexNaPocetku] = trenutnaPozicijaYZvezdiceSkrivenePozadine[indexNaPocetku];	
					// When zoomed, the click is already in zoomed space, so the base coordinate is
					// half its offset from the background centre. For example, a position of 10
					// with a centre of 4 gives a base of 3.
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[indexNaPocetku] = 0.5f*(trenutnaPozicijaXZvezdiceSkrivenePozadine[indexNaPocetku] - x);
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[indexNaPocetku] = 0.5f*(trenutnaPozicijaYZvezdiceSkrivenePozadine[indexNaPocetku] - y);	
				}

				pomerajXZvezdiceSkrivenePozadine[indexNaPocetku] = UnityEngine.Random.Range(-2.0f, 2.0f); 
				pomerajYZvezdiceSkrivenePozadine[indexNaPocetku] = UnityEngine.Random.Range(-2.0f, 2.0f); 

				alphaZvezdiceSkrivenePozadine[indexNaPocetku] = 1.0f;
				scaleZvezdiceSkrivenePozadine[indexNaPocetku] = UnityEngine.Random.Range(MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE, MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE);
				animiranjeUTokuZvezdiceSkrivenePozadine[indexNaPocetku] = true;
				
				
				zvezdiceZaPortDoSkrivenePozadine[indexNaPocetku].SetActive(true);
				zvezdiceZaPortDoSkrivenePozadine[indexNaPocetku].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[indexNaPocetku],trenutnaPozicijaYZvezdiceSkrivenePozadine[indexNaPocetku],0);
				zvezdiceZaPortDoSkrivenePozadine[indexNaPocetku].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceSkrivenePozadine[indexNaPocetku]);
				// The scale is multiplied by vrednostZumiranja so stars keep their apparent size
				// relative to the zoomed picture.
				zvezdiceZaPortDoSkrivenePozadine[indexNaPocetku].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdiceSkrivenePozadine[indexNaPocetku], vrednostZumiranja*scaleZvezdiceSkrivenePozadine[indexNaPocetku], 1.0f);
			}
		}
	}
	
	/// <summary>
	/// Ages each active star. After 1.5 s the slot is cleared and its object hidden; until then the
	/// star drifts and fades.
	/// </summary>
	public void AnimirajZvezdiceSkrivenePozadine()
	{
		float vremeFrejma = Time.deltaTime;
		
		 if(animacijaUTokuBarJedneZvezdiceSkrivenePozadine == true)
		 {
			for(int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			{
				if(animiranjeUTokuZvezdiceSkrivenePozadine[i] == true)
				{
					vremeAnimiranjaZvezdiceSkrivenePozadine[i] += (vremeFrejma);
					if(vremeAnimiranjaZvezdiceSkrivenePozadine[i] > 1.5f)
					{
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = 0;
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = 0;
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = 0;
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = 0;
						
						trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = 0;
						trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = 0;
						
						pomerajXZvezdiceSkrivenePozadine[i] = 0;
						pomerajYZvezdiceSkrivenePozadine[i] = 0;
						
						vremeAnimiranjaZvezdiceSkrivenePozadine[i] = 0;
						alphaZvezdiceSkrivenePozadine[i] = 0;
						scaleZvezdiceSkrivenePozadine[i] = 0;
						animiranjeUTokuZvezdiceSkrivenePozadine[i] = false;
						zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);
					}
					else
					{
						// The drift is 30 × frame time × the random offset of -2 to 2 per frame.
						// The zoomed coordinates move twice as far to stay consistent with the
						// doubled space.
						float k = Time.deltaTime*30.0f;
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] += k*pomerajXZvezdiceSkrivenePozadine[i];
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] += k*pomerajYZvezdiceSkrivenePozadine[i];
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] += 2.0f*k*pomerajXZvezdiceSkrivenePozadine[i];
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] += 2.0f*k*pomerajYZvezdiceSkrivenePozadine[i];
				
						trenutnaPozicijaXZvezdiceSkrivenePozadine[i] += k*pomerajXZvezdiceSkrivenePozadine[i];
						trenutnaPozicijaYZvezdiceSkrivenePozadine[i] += k*pomerajYZvezdiceSkrivenePozadine[i];
						
						if(vremeAnimiranjaZvezdiceSkrivenePozadine[i] <= 1.0f)
						{
							alphaZvezdiceSkrivenePozadine[i] = 1.0f;
						}
						else
						{
							// Alpha stays at 1 for the first second, then falls linearly to 0 over
							// the last 0.5 s; at 1.25 s it is 0.5.
							alphaZvezdiceSkrivenePozadine[i] = 1.0f - (vremeAnimiranjaZvezdiceSkrivenePozadine[i] - 1.0f)/0.5f;
						}
				
						zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i],trenutnaPozicijaYZvezdiceSkrivenePozadine[i],0);
						zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceSkrivenePozadine[i]);
						zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja*scaleZvezdiceSkrivenePozadine[i], 1.0f);
					}
				}
			}
		}
		
		// The flag is recomputed from all slots after the update, so it stays true exactly while
		// any star is still alive. This also picks up stars spawned since the last frame.
		animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
		for(int i2=0; i2<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i2++)
		{
			if(animiranjeUTokuZvezdiceSkrivenePozadine[i2] == true)
			{
				animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
			}
		}
	}
	
	/// <summary>
	/// Rewrites the score text only for values of 1000 and above, splitting off the thousands and
	/// inserting the localized separator. 12345 gives 12, separator, 345, and 1005 gives 1,
	/// separator, 005, because each lower digit is written separately and leading zeros are kept.
	/// Values of 999 or less leave the text unchanged.
	/// </summary>
	public void LokalizujPrikazTextScore(Int32 brojPoena)
	{
		if(brojPoena > 999) //onda imamo vise od 3 cifre
		{
			Int32 hiljada = brojPoena / 1000;
			brojPoena = brojPoena % 1000;
			Int32 stotina = brojPoena / 100;
			brojPoena = brojPoena % 100;
			Int32 desetica = brojPoena / 10;
			brojPoena = brojPoena % 10;
			Int32 jedinica = brojPoena;
			
			textScore.text = Convert.ToString(hiljada) + stringZaLokalizacijuHiljada + Convert.ToString(stotina) + Convert.ToString(desetica) + Convert.ToString(jedinica);
		}	
	}
	
	/// <summary>
	/// The same thousands formatting as the score method, written into the level-completed text
	/// instead.
	/// </summary>
	public void LokalizujPrikazTextLevelCompleted(Int32 brojPoena)
	{
		if(brojPoena > 999) //onda imamo vise od 3 cifre
		{
			Int32 hiljada = brojPoena / 1000;
			brojPoena = brojPoena % 1000;
			Int32 stotina = brojPoena / 100;
			brojPoena = brojPoena % 100;
			Int32 desetica = brojPoena / 10;
			brojPoena = brojPoena % 10;
			Int32 jedinica = brojPoena;
			
			textLevelCompleted.text = Convert.ToString(hiljada) + stringZaLokalizacijuHiljada + Convert.ToString(stotina) + Convert.ToString(desetica) + Convert.ToString(jedinica);
		}	
	}
}
