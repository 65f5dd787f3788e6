/*
 * Runs a small camera view onto the hidden background, plus its buttons, a star trail and the
 * score labels. SkrivenaPozadinaUvecavaj grows the view's viewport rect from a start point to its
 * end rect over 0.25 s, and SkrivenaPozadinaUmanjuj shrinks it back. Both add frame time to the
 * shared timeOfAnimationFadeInSkrivenaPozadina and never reset it, so it has to be zeroed before
 * each run. The hover and click handlers swap button sprites or return action codes for that view.
 * A fixed pool of star objects is filled by AktivirajAnimiranjeZvezdicaSkrivenePozadine and
 * advanced each frame by AnimirajZvezdiceSkrivenePozadine.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level09 : MonoBehaviour {

	// da li je animacija zavrsena
	public bool SkrivenaPozadinaUvecavaj()
	{
		// Becomes true only once the accumulated time passes 0.25 s; until then every call leaves
		// the rect partway through the animation.
		bool rezultat = false;
		float newAlpha;
		
		timeOfAnimationFadeInSkrivenaPozadina = timeOfAnimationFadeInSkrivenaPozadina + Time.deltaTime;
		
		// newAlpha is a size fraction rather than a transparency: after 0.1 s it is 0.4, so the
		// viewport is 40% of its final width and height.
		newAlpha = (timeOfAnimationFadeInSkrivenaPozadina / 0.25f);
		
		// Linear move from the start position to the end position by the same fraction; for
		// example, start 0, end 200 and time 0.1 s give 0 + 200 * 0.4 = 80.
		aktuelnaPozicijaXSkrivenePozadine = pocetnaPozicijaXSkrivenePozadine + (KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE - pocetnaPozicijaXSkrivenePozadine) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
		aktuelnaPozicijaYSkrivenePozadine = pocetnaPozicijaYSkrivenePozadine + (KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE - pocetnaPozicijaYSkrivenePozadine) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
		
		// Clamps at the end, so a large deltaTime on the last frame cannot push the size or
		// position past the end values.
		if(timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
		{
			rezultat = true;
			newAlpha = 1f;
			aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
		}
		
		// The camera's own position is fixed, and only its viewport rect changes over the
		// animation.
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f); 
		
		// Width and height are normalized viewport units, meaning fractions of the screen; for
		// example, a 400 wide background on an 800 wide screen at fraction 1 gives width 0.5.
		float width = newAlpha * SIRINA_SKRIVENE_POZADINE/SIRINA_EKRANA;
		float height = newAlpha * VISINA_SKRIVENE_POZADINE/VISINA_EKRANA;
		
		// -0.5 * width ili height je zato sto se u view reference racuna od donjeg levog ugla
		float xTempPos = -0.5f * width + ( aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f)/SIRINA_EKRANA;
		float yTempPos = -0.5f * height + (aktuelnaPozicijaYSkrivenePozadine + VISINA_EKRANA/2)/VISINA_EKRANA;
		// A centre position of 0 maps to viewport 0.5, so with width 0.5 the rect's left edge
		// lands at 0.25 and the view stays centred on the moving point.
		kameraZaSkrivenuPozadinu.rect = new Rect(xTempPos, yTempPos, width, height);
		
		return rezultat;
	}
	
	// da li je animacija zavrsena
	public bool SkrivenaPozadinaUmanjuj()
	{
		// Mirror of the grow animation: time still counts up, but the size fraction is 1 minus the
		// elapsed share, and the position runs from the end values back toward the start values.
		bool rezultat = false;
		float newAlpha;
		
		timeOfAnimationFadeInSkrivenaPozadina = timeOfAnimationFadeInSkrivenaPozadina + Time.deltaTime;
		
		newAlpha = 1f - (timeOfAnimationFadeInSkrivenaPozadina / 0.25f);
		
		aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE + (pocetnaPozicijaXSkrivenePozadine - KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
		aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + (pocetnaPozicijaYSkrivenePozadine - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
		
		if(timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
		{
			rezultat = true;
			// At completion the width and height become 0, so the viewport collapses and the view
			// no longer shows.
			newAlpha = 0f;
			aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
		}
		
		
		
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f); 
		
		float width = newAlpha * SIRINA_SKRIVENE_POZADINE/SIRINA_EKRANA;
		float height = newAlpha * VISINA_SKRIVENE_POZADINE/VISINA_EKRANA;
		
		// -0.5 * width ili height je zato sto se u view reference racuna od donjeg levog ugla
		float xTempPos = -0.5f * width + ( aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f)/SIRINA_EKRANA;
		float yTempPos = -0.5f * height + (aktuelnaPozicijaYSkrivenePozadine + VISINA_EKRANA/2)/VISINA_EKRANA;
		kameraZaSkrivenuPozadinu.rect = new Rect(xTempPos, yTempPos, width, height);
		
		return rezultat;
	}

	/// <summary>
	/// Hover handler for the hidden view. Returns true when the pointer is over a sought item that
	/// has not been found yet, or over a button that it highlights.
	/// </summary>
	public bool MouseOverSkrivenaPozadina(GameObject pogodjeniObjekat)
	{
		// mustraZoomIn holds pairs of normal and highlighted sprites, and the pair for the
		// zoomed-in state starts at index 2. For example, with zoom on and the pointer over the
		// zoom button, index 3 is used.
		int indikatorZaZumiranje = 0;
		
		if(zumiranjeUkljucenoSkrivenaLokacija)
		{
			indikatorZaZumiranje = 2;
		}

		
		// kad je true onda sprajt treba da se promeni u "upaljeni"
		bool dodirnuto = false;
		
		// Only items from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to
		// UKUPAN_BROJ_PREDMETA are checked. A flag of 1 means the item is sought, and 0 means it
		// has not been found.
		for(int i= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; ++i)
		{
			if(predmeti[i] == pogodjeniObjekat  &&  currentPlayerDaLiSeTraziDatiPredmet[i] == 1  &&  currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) 
			{
				dodirnuto = true;
			}
		}

		// Each button's hover branch highlights that button and puts the other two back to their
		// normal sprites, so at most one stays highlighted.
		if(backToMainMenu == pogodjeniObjekat)
		{
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indikatorZaZumiranje].GetComponent<SpriteRenderer>().sprite;

			dodirnuto = true;
		}
		if(zoomInSkrivenaLokacija == pogodjeniObjekat)
		{
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indikatorZaZumiranje+1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			dodirnuto = true;
		}
		// The hint reacts only when the room has a hint and the hidden background has a hidden
		// item. It lights up and counts as touched only once the charge time is full, but the
		// other two buttons are reset either way.
		if(hintHint == pogodjeniObjekat  &&  DaLiPostojiHintUProstoriji()  &&  DaLiPostojiSkriveniPredmetUSkrivenojPozadini())
		{
		
			if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
			{	
				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
				dodirnuto = true;
			}
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indikatorZaZumiranje].GetComponent<SpriteRenderer>().sprite;
		}
	 
		
		return dodirnuto;
	}
	
	/// <summary>
	/// Puts all three buttons back to normal sprites, keeping the zoom button on the pair that
	/// matches the current zoom state.
	/// </summary>
	public void MouseNotOverSkrivenaPozadina()
	{
		int indikatorZaZumiranje = 0;
		
		if(zumiranjeUkljucenoSkrivenaLokacija)
		{
			indikatorZaZumiranje = 2;
		}

		
		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indikatorZaZumiranje].GetComponent<SpriteRenderer>().sprite;
		
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	// levi klik misa
	public int PritisnutoDugmeSkrivenaPozadina(GameObject pogodjeniObjekat)
	{
		// -10 means no button was hit; 101 is hint, 102 is zoom and 109 is back. Unlike the hover
		// handler, a hint click does not check the charge time or whether a hidden item exists.
		int result = -10;
		
		if(hintHint == pogodjeniObjekat  &&  DaLiPostojiHintUProstoriji())
		{
			result = 101;
		}
		if(zoomInSkrivenaLokacija == pogodjeniObjekat)
		{
			result = 102;
		}
		if(backToMainMenu == pogodjeniObjekat)
		{
			result = 109;
		}
		
		return result;
	}
	
	/// <summary>
	/// Returns the index in predmeti of a sought, unfound item of the hidden background, or -10
	/// when there is none; if several match, the last index wins.
	/// </summary>
	public int PritisnutoDugmeSkrivenaPozadinaIznadPredmeta(GameObject pogodjeniObjekat)
	{
		int result = -10;

		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; ++i)
		{
			if(predmeti[i] == pogodjeniObjekat  &&  currentPlayerDaLiSeTraziDatiPredmet[i] == 1  &&  currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) 
			{
				result = i;
			}
		}
		
		return result;
	}	

	/// <summary>
	/// Swaps which zoom button is active, so only one of the two zoom objects is shown at a time.
	/// </summary>
	public void UkljuciZoomInSkrivenaLokacija() 
	{	
		zoomIn.SetActive(false);
		zoomInSkrivenaLokacija.SetActive(true);
	}
	
	public void IskljuciZoomInSkrivenaLokacija() 
	{
		zoomIn.SetActive(true);
		zoomInSkrivenaLokacija.SetActive(false);
	}
	

	
	/// <summary>
	/// Clears every star slot and marks it free, which also clears the "any star running" flag. Run
	/// this before spawning so no stale positions or timers carry over.
	/// </summary>
	public void InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine()
	{
		animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
		protekloVremeOdPrethodneIspusteneZvezdice = 0;
		
		for(int i = 0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i)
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
	
	public void AktivirajAnimiranjeZvezdicaSkrivenePozadine()
	{
		// koordinate u svetu
		Vector3 vecI;
		// The mouse position is turned into world coordinates through the main camera, not the
		// hidden-view camera.
		vecI = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		
		float trenutnaPozicijaX = vecI.x;
		float trenutnaPozicijaY = vecI.y;
		
		// Time builds up until it passes a random wait of 0.05–0.1 s, so at most one star spawns
		// per call.
		protekloVremeOdPrethodneIspusteneZvezdice = protekloVremeOdPrethodneIspusteneZvezdice + Time.deltaTime;
		
		int rednibrojZvezdice = 0;
		
		if(protekloVremeOdPrethodneIspusteneZvezdice > vremeCekanjaDoNaredneZvezdice)
		{
			bool slobodnaJeBarEdnaZvezdica = false;
			// Takes the lowest free slot. When every slot is busy, nothing spawns, and the timer
			// keeps building, so a star appears as soon as a slot frees.
			for(int i = 0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i)
			{
				if(!slobodnaJeBarEdnaZvezdica  &&  !animiranjeUTokuZvezdiceSkrivenePozadine[i])
				{
					slobodnaJeBarEdnaZvezdica = true;
					rednibrojZvezdice = i;
				}
			}
			
			if(slobodnaJeBarEdnaZvezdica)
			{
				animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
				
				protekloVremeOdPrethodneIspusteneZvezdice = 0;
				vremeCekanjaDoNaredneZvezdice = UnityEngine.Random.Range (0.05f, 0.1f);
				
				// Each star starts within ±5 world units of the pointer on each axis.
				trenutnaPozicijaXZvezdiceSkrivenePozadine[rednibrojZvezdice] = trenutnaPozicijaX + UnityEngine.Random.Range (-5f, 5f);
				trenutnaPozicijaYZvezdiceSkrivenePozadine[rednibrojZvezdice] = trenutnaPozicijaY + UnityEngine.Random.Range (-5f, 5f);
				
				// Two coordinate sets are kept, plain and zoomed, with zoomed at twice the scale.
				// At zoom 1 the zoomed values are doubled, so x = 3 gives 6. Otherwise the pointer
				// is taken as a zoomed position, and plain is half its offset from the background
				// centre, so x = 10 with centre 4 gives 3.
				if(vrednostZumiranja == 1f)
				{
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[rednibrojZvezdice] = trenutnaPozicijaXZvezdiceSkrivenePozadine[rednibrojZvezdice]; 
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[rednibrojZvezdice] = trenutnaPozicijaYZvezdiceSkrivenePozadine[rednibrojZvezdice];
					
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[rednibrojZvezdice] = 2 * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[rednibrojZvezdice]; 
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[rednibrojZvezdice] = 2 * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[rednibrojZvezdice];
				}
				else
				{
					float xOsaCUK = pozadinaCentarXOsa;
					float yOsaCUK = pozadinaCentarYOsa;  
					
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[rednibrojZvezdice] = trenutnaPozicijaXZvezdiceSkrivenePozadine[rednibrojZvezdice]; 
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[rednibrojZvezdice] = trenutnaPozicijaYZvezdiceSkrivenePozadine[rednibrojZvezdice];
					
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[rednibrojZvezdice] = 0.5f * (trenutnaPozicijaXZvezdiceSkrivenePozadine[rednibrojZvezdice] - xOsaCUK); 
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[rednibrojZvezdice] = 0.5f * (trenutnaPozicijaYZvezdiceSkrivenePozadine[rednibrojZvezdice] - yOsaCUK);
				}
				
				// A random drift per axis, which AnimirajZvezdiceSkrivenePozadine turns into
				// motion.
				pomerajXZvezdiceSkrivenePozadine[rednibrojZvezdice] = UnityEngine.Random.Range (-2f, 2f);
				pomerajYZvezdiceSkrivenePozadine[rednibrojZvezdice] = UnityEngine.Random.Range (-2f, 2f);
				alphaZvezdiceSkrivenePozadine[rednibrojZvezdice] = 1f;
				scaleZvezdiceSkrivenePozadine[rednibrojZvezdice] = UnityEngine.Random.Range (MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE, MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE);
				
				animiranjeUTokuZvezdiceSkrivenePozadine[rednibrojZvezdice] = true;
				
				zvezdiceZaPortDoSkrivenePozadine[rednibrojZvezdice].SetActive(true);
				
				zvezdiceZaPortDoSkrivenePozadine[rednibrojZvezdice].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[rednibrojZvezdice], trenutnaPozicijaYZvezdiceSkrivenePozadine[rednibrojZvezdice], 0f);
				zvezdiceZaPortDoSkrivenePozadine[rednibrojZvezdice].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceSkrivenePozadine[rednibrojZvezdice]);
				// The displayed size is the random scale multiplied by the current zoom value.
				zvezdiceZaPortDoSkrivenePozadine[rednibrojZvezdice].transform.localScale = new Vector3 (vrednostZumiranja * scaleZvezdiceSkrivenePozadine[rednibrojZvezdice], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[rednibrojZvezdice], 1);
			}
		}
	}
	
	public void AnimirajZvezdiceSkrivenePozadine()
	{
		float lokalnoVremeZaAnimaciju = Time.deltaTime;
		// Stars advance only while at least one is running; the check after the loop updates the
		// flag.
		if(animacijaUTokuBarJedneZvezdiceSkrivenePozadine)
		{	
			
			for(int i = 0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i)
			{
				if(animiranjeUTokuZvezdiceSkrivenePozadine[i])
				{
					vremeAnimiranjaZvezdiceSkrivenePozadine[i] += lokalnoVremeZaAnimaciju;
					// Each star lives 1.5 s. After that its slot is zeroed, marked free and its
					// object hidden, so it can be reused.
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
						// Each frame's step is deltaTime × 30 × drift, so a drift of 2 moves 60
						// units per second. The zoomed coordinates move twice as far to keep the
						// 2× relation.
						float speedAnimiranjaZvezdice = Time.deltaTime * 30;
						
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] + speedAnimiranjaZvezdice * pomerajXZvezdiceSkrivenePozadine[i];
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] + speedAnimiranjaZvezdice * pomerajYZvezdiceSkrivenePozadine[i];
						
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + 2 * speedAnimiranjaZvezdice * pomerajXZvezdiceSkrivenePozadine[i];
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + 2 * speedAnimiranjaZvezdice * pomerajYZvezdiceSkrivenePozadine[i];

						trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i] + speedAnimiranjaZvezdice * pomerajXZvezdiceSkrivenePozadine[i];
						trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i] + speedAnimiranjaZvezdice * pomerajYZvezdiceSkrivenePozadine[i];

						// Alpha stays at 1 for the first second, then fades linearly over 0.5 s;
						// at 1.25 s it is 1 − 0.25 / 0.5 = 0.5.
						if(vremeAnimiranjaZvezdiceSkrivenePozadine[i] <= 1)
						{
							alphaZvezdiceSkrivenePozadine[i] = 1f;
						}
						else
						{
							alphaZvezdiceSkrivenePozadine[i] = 1f - (vremeAnimiranjaZvezdiceSkrivenePozadine[i] - 1) / 0.5f;
						}

						zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0f);
						zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceSkrivenePozadine[i]);
						zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3 (vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1);
					}
				}
			}
		}
		
		// u svakom frejmu se azurira da li je jos neka zvezdica u animaciji
		animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
		// Recomputed from the slots on every call, so the flag turns false on the frame the last
		// star expires.
		for(int i = 0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i)
		{
			if(animiranjeUTokuZvezdiceSkrivenePozadine[i])
			{
				animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
			}
		}
		
	}	
	
	/// <summary>
	/// Only scores above 999 are rewritten; smaller scores leave textScore as it was. The thousands
	/// part is joined by stringZaLokalizacijuHiljada, and the rest is padded to three digits, so
	/// 1005 becomes "1", the separator, then "005".
	/// </summary>
	public void LokalizujPrikazTextScore(int brojPoena)
	{
		if(brojPoena > 999)
		{
			int celi = brojPoena/1000; 
			brojPoena = brojPoena % 1000;
			int stotine = brojPoena/100;
			brojPoena = brojPoena % 100;
			int desetice = brojPoena/10;
			brojPoena = brojPoena % 10;
			int jedinice = brojPoena;
			textScore.text = Convert.ToString(celi) + stringZaLokalizacijuHiljada + Convert.ToString(stotine) + Convert.ToString(desetice) + Convert.ToString(jedinice);
			
		}
	}
	
	/// <summary>
	/// Same splitting as LokalizujPrikazTextScore, but written to textLevelCompleted; scores of 999
	/// or less leave it unchanged.
	/// </summary>
	public void LokalizujPrikazTextLevelCompleted(int brojPoena)
	{
		if(brojPoena > 999)
		{
			int celi = brojPoena/1000; 
			brojPoena = brojPoena % 1000;
			int stotine = brojPoena/100;
			brojPoena = brojPoena % 100;
			int desetice = brojPoena/10;
			brojPoena = brojPoena % 10;
			int jedinice = brojPoena;
			textLevelCompleted.text = Convert.ToString(celi) + stringZaLokalizacijuHiljada + Convert.ToString(stotine) + Convert.ToString(desetice) + Convert.ToString(jedinice);
			
		}
	}
}
