/*
 * Drives a hidden-background overlay for Level16, along with its buttons, a pool of star sprites
 * that follow the mouse, and the score text. The overlay is drawn through a second camera whose
 * viewport rect grows from nothing to full size over 0.25 s, or shrinks back the same way. Both
 * resize methods add frame time to timeOfAnimationFadeInSkrivenaPozadina and neither one resets
 * it, so it must be zero before each run begins. The hover and click methods test the object under
 * the cursor against the back, zoom and hint buttons and against items from index
 * UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA. Stars are
 * spawned one per call by AktivirajAnimiranjeZvezdicaSkrivenePozadine and moved each frame by
 * AnimirajZvezdiceSkrivenePozadine, and the two methods share the per-slot arrays.
 */
using UnityEngine;

using System;

public partial class Level16 : MonoBehaviour
{
	/// skriva pozadina  ///......................................


	// Skriva pozadina - uvecava
	public bool SkrivenaPozadinaUvecavaj () 
	{			
		// Meant to be called once per frame during the opening; it returns true on the frame the
		// 0.25 s growth completes.
		bool rezultat = false;	
		float prirastajVelicine = 0f;


		// The accumulated time alone drives both size and position, so calling twice in one frame
		// would double the speed.
		timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;

		// The size fraction rises linearly from 0 to 1 over 0.25 s, so after 0.1 s it is 0.4. The
		// position moves from the start to the KRAJNJA_ values by the same fraction.
		prirastajVelicine = timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
		aktuelnaPozicijaXSkrivenePozadine = pocetnaPozicijaXSkrivenePozadine + (KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE - pocetnaPozicijaXSkrivenePozadine) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
		aktuelnaPozicijaYSkrivenePozadine = pocetnaPozicijaYSkrivenePozadine + (KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE - pocetnaPozicijaYSkrivenePozadine) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;

		// On the frame the time passes 0.25 s, the overshoot is clamped to size 1 and the exact
		// end position, so the rect never grows past full size.
		if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
		{
			prirastajVelicine = 1f;
			rezultat = true;

			aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
		}
			

		// The camera's position is the same on every frame; only its viewport rect animates.
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10f);
			
		// The camera rect is in normalized viewport units (0..1), so pixel sizes are divided by
		// the screen size. The rect is centred on the current position, offset by
		// SIRINA_EKRANA / 2 horizontally and by 576 vertically.
		float sirina	= prirastajVelicine * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;
		// With a size fraction of 0 the width and height are 0 and xx, yy land on the centre
		// point, so the camera shows nothing. At 1 the rect covers the full pixel size of the
		// hidden background.
		float visina	= prirastajVelicine * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;
		float xx	= -0.5f*sirina + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
		float yy	= -0.5f*visina + (aktuelnaPozicijaYSkrivenePozadine + 576) / VISINA_EKRANA;
		kameraZaSkrivenuPozadinu.rect = new Rect(xx, yy, sirina, visina);
				
		return rezultat;
	}

	
	// Skriva pozadina - umanjuje
	public bool SkrivenaPozadinaUmanjuj () 
	{			
		// This is the reverse of SkrivenaPozadinaUvecavaj, using the same counter and the same
		// 0.25 s length; it returns true on the frame the shrink completes.
		bool rezultat = false;
		float prirastajVelicine = 0f;

		
		timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;

		// The size fraction falls from 1 to 0, so after 0.1 s it is 0.6, while the position moves
		// from the KRAJNJA_ values back toward the start values.
		prirastajVelicine = 1 - timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
		aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE + (pocetnaPozicijaXSkrivenePozadine - KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
		aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + (pocetnaPozicijaYSkrivenePozadine - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;

		// When time passes 0.25 s the size is clamped to 0, so the final rect has no area whatever
		// position it carries.
		if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
		{
			prirastajVelicine = 0f;
			rezultat = true;

			aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
		}
			

		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10f);
			
		float sirina	= prirastajVelicine * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;
		float visina	= prirastajVelicine * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;
		float xx	= -0.5f*sirina + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
		float yy	= -0.5f*visina + (aktuelnaPozicijaYSkrivenePozadine + 576) / VISINA_EKRANA;
		kameraZaSkrivenuPozadinu.rect = new Rect(xx, yy, sirina, visina);

		return rezultat;
	}

	
	// Skriva pozadina
	public bool MouseOverSkrivenaPozadina (GameObject pogodjeniObjekat) 
	{			
		// factor picks the zoom button's sprite pair: indices 0 and 1 while zoom is off, 2 and 3
		// while it is on. The +1 entry of each pair is the highlighted look.
		int factor = 0;

		if(zumiranjeUkljucenoSkrivenaLokacija == true)
			factor = 2;

		// The result is true when the cursor is over a sought, unfound hidden-background item, the
		// back button, the zoom button, or the hint button once the hint is charged.
		bool rezultat = false;	
				

		// ovde se mora proveravati samo za predmete koji se pripadaju skrivenoj pozadini
		// i posto predmeti imaju brojeve od 45 nadale pretraga za njih treba da krene od 45 nadale
		for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			// An item counts only if it is this object, it is on the current search list (flag 1)
			// and it is not yet found (flag 0).
			if (predmeti[i] == pogodjeniObjekat)
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				rezultat = true;
			}
		}
					
		// Each button hover highlights that button and resets the other two to their normal
		// sprites, so at most one button looks highlighted.
		if (backToMainMenu == pogodjeniObjekat)
		{
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + factor].GetComponent<SpriteRenderer>().sprite;
					
			rezultat = true;
		}

			
		if (zoomInSkrivenaLokacija == pogodjeniObjekat)
		{
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[1 + factor].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;

			rezultat = true;
		}	
			

		// The hint reacts only if the room has a hint and the hidden background still holds a
		// hidden item.
		if (hintHint == pogodjeniObjekat)
		if (DaLiPostojiHintUProstoriji() == true)
		if (DaLiPostojiSkriveniPredmetUSkrivenojPozadini() == true)
		{
							
			// The hint is highlighted and reported as a hover only when its charge time has
			// reached the full value. An uncharged hint keeps its current sprite, but the other
			// two buttons are still reset.
			if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
			{
				hintHint.GetComponent<SpriteRenderer>().sprite =  mustraHint[1].GetComponent<SpriteRenderer>().sprite;
				
				rezultat = true;
			}

			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + factor].GetComponent<SpriteRenderer>().sprite;
		}

		return rezultat;
	}

	
	// Skriva pozadina
	public void MouseNotOverSkrivenaPozadina () 
	{
		// Resets all three buttons to their normal sprites, keeping the zoom sprite pair in step
		// with the current zoom state.
		int factor = 0;

		if(zumiranjeUkljucenoSkrivenaLokacija == true)
			factor = 2;
		
		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + factor].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
	}

	
	/// <summary>
	/// Maps the clicked object to a button code, with -10 for anything else. Unlike the hover
	/// check, a hint click returns 101 whenever the room has a hint, without checking its charge or
	/// the hidden items.
	/// </summary>
	public int PritisnutoDugmeSkrivenaPozadina (GameObject pogodjeniObjekat) 
	{
		//-10	NONE
		
		// 101	PRITISNUTO_HINT
		// 102	PRITISNUTO_ZOOM_IN
		
		// 109	PRITISNUTO_BACK_TO_MAIN_MENU

		int rezultat = -10;


		if (hintHint == pogodjeniObjekat)
		if (DaLiPostojiHintUProstoriji() == true)	
		{
			rezultat = 101;
		}


		if (zoomInSkrivenaLokacija == pogodjeniObjekat)
		{
			rezultat = 102;
		}

		if (backToMainMenu == pogodjeniObjekat)
		{
			rezultat = 109;
		}
		
		return rezultat;
	}

	
	/// <summary>
	/// Returns the predmeti index of a clicked item from the hidden-background range that is sought
	/// and unfound, or -10. If one object sat at several indices, the highest index would be
	/// returned.
	/// </summary>
	public int PritisnutoDugmeSkrivenaPozadinaIznadPredmeta (GameObject pogodjeniObjekat) 
	{
		//-10	NONE
		// inace indeks nadjenog predmeta

		int rezultat = -10;


		// ovde se mora proveravati samo za predmete koji se pripadaju skrivenoj pozadini
		// i posto predmeti imaju brojeve od 45 nadale pretraga za njih treba da krene od 45 nadale
		for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			if (predmeti[i] == pogodjeniObjekat)
			if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
			if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				rezultat = i;
			}
		}

		return rezultat;
	}
	
	
	/// <summary>
	/// Swaps the two zoom buttons so that only the hidden-location one is active.
	/// </summary>
	public void UkljuciZoomInSkrivenaLokacija () 
	{							
		zoomIn.SetActive(false);
		zoomInSkrivenaLokacija.SetActive(true);	
	}
	
	
	/// <summary>
	/// Restores the main zoom button and hides the hidden-location one.
	/// </summary>
	public void IskljuciZoomInSkrivenaLokacija () 
	{							
		zoomIn.SetActive(true);
		zoomInSkrivenaLokacija.SetActive(false);
	}

	


	////// zvezdice koje animiraju btw portal i skrivene pozadine /////......................................


	public void InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine () 
	{			
		// Clears the star pool: every per-slot array is zeroed and every slot is marked free. The
		// star GameObjects' active state is not changed here.
		animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
		protekloVremeOdPrethodneIspusteneZvezdice = 0;

		for (int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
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
	/// Called per frame while stars should be emitted; each call spawns at most one star, and only
	/// after a random gap of 0.05 to 0.1 s.
	/// </summary>
	public void AktivirajAnimiranjeZvezdicaSkrivenePozadine () 
	{
		// The mouse position is converted to world coordinates through the main camera, and each
		// star spawns within ±5 units of it on each axis.
		Vector3 dddd3 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		float inputX = dddd3.x;
		float inputY = dddd3.y;
			
		int ciljanaZvezdica = 0;

		protekloVremeOdPrethodneIspusteneZvezdice += Time.deltaTime;


		if (protekloVremeOdPrethodneIspusteneZvezdice > vremeCekanjaDoNaredneZvezdice)
		{
			bool rezultat = false;
			
			// nalazi indeks neaktivne zvezdice
			for (int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			{
				// The rezultat check keeps the first free slot found. If all slots are busy
				// nothing spawns and the timer keeps growing, so the next freed slot spawns a star
				// on the following call.
				if (rezultat == false && (animiranjeUTokuZvezdiceSkrivenePozadine[i] == false))
				{
					rezultat = true;
					ciljanaZvezdica = i;
				}
			}
		
			if (rezultat == true)
			{
				animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
								
				protekloVremeOdPrethodneIspusteneZvezdice = 0;

				vremeCekanjaDoNaredneZvezdice = UnityEngine.Random.Range(0.05f, 0.1f);

				
				trenutnaPozicijaXZvezdiceSkrivenePozadine[ciljanaZvezdica] = inputX + UnityEngine.Random.Range(-5f, 5f);
				trenutnaPozicijaYZvezdiceSkrivenePozadine[ciljanaZvezdica] = inputY + UnityEngine.Random.Range(-5f, 5f);
					
				// Each star keeps a normal and a zoomed coordinate pair. At zoom 1 the zoomed pair
				// is double the normal one, so a spawn at (3, -4) stores (6, -8). Otherwise the
				// spawn point is taken as the zoomed pair, and the normal pair is half its offset
				// from pozadinaCentarXOsa/YOsa.
				if (vrednostZumiranja == 1)
				{
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[ciljanaZvezdica] = trenutnaPozicijaXZvezdiceSkrivenePozadine[ciljanaZvezdica];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[ciljanaZvezdica] = trenutnaPozicijaYZvezdiceSkrivenePozadine[ciljanaZvezdica];
					
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[ciljanaZvezdica] = 2 * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[ciljanaZvezdica];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[ciljanaZvezdica] = 2 * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[ciljanaZvezdica];
				}		
				else
				{		
					float StartVrednostXzaCentarZvezdice = pozadinaCentarXOsa;
					float StartVrednostYzaCentarZvezdice = pozadinaCentarYOsa;

					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[ciljanaZvezdica] = trenutnaPozicijaXZvezdiceSkrivenePozadine[ciljanaZvezdica];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[ciljanaZvezdica] = trenutnaPozicijaYZvezdiceSkrivenePozadine[ciljanaZvezdica];
					
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[ciljanaZvezdica] = 0.5f * (trenutnaPozicijaXZvezdiceSkrivenePozadine[ciljanaZvezdica] - StartVrednostXzaCentarZvezdice);
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[ciljanaZvezdica] = 0.5f * (trenutnaPozicijaYZvezdiceSkrivenePozadine[ciljanaZvezdica] - StartVrednostYzaCentarZvezdice);
				}
					
					

				// A random drift from -2 to 2 is set per axis. AnimirajZvezdiceSkrivenePozadine
				// multiplies it by 30 × deltaTime on each frame.
				pomerajXZvezdiceSkrivenePozadine[ciljanaZvezdica] = UnityEngine.Random.Range(-2f, 2f);
				pomerajYZvezdiceSkrivenePozadine[ciljanaZvezdica] = UnityEngine.Random.Range(-2f, 2f);
				
				alphaZvezdiceSkrivenePozadine[ciljanaZvezdica] = 1f;
				scaleZvezdiceSkrivenePozadine[ciljanaZvezdica] = UnityEngine.Random.Range(MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE, MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE);
				
				animiranjeUTokuZvezdiceSkrivenePozadine[ciljanaZvezdica] = true;
					
				
				
				zvezdiceZaPortDoSkrivenePozadine[ciljanaZvezdica].SetActive(true);
				
				zvezdiceZaPortDoSkrivenePozadine[ciljanaZvezdica].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[ciljanaZvezdica], trenutnaPozicijaYZvezdiceSkrivenePozadine[ciljanaZvezdica], 0);
				
				zvezdiceZaPortDoSkrivenePozadine[ciljanaZvezdica].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceSkrivenePozadine[ciljanaZvezdica]);
				
				// The star's size is its random scale times vrednostZumiranja, so stars grow with
				// the zoom value.
				zvezdiceZaPortDoSkrivenePozadine[ciljanaZvezdica].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[ciljanaZvezdica], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[ciljanaZvezdica], 1);
			}
		}
	}
	
	
	/// <summary>
	/// Advances every active star by one frame and frees the ones that have expired.
	/// </summary>
	public void AnimirajZvezdiceSkrivenePozadine () 
	{			
		float deltaVremeZaOtplivavanje = Time.deltaTime; 
		
		if (animacijaUTokuBarJedneZvezdiceSkrivenePozadine == true)
		{
			for (int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			{			
				if (animiranjeUTokuZvezdiceSkrivenePozadine[i] == true)
				{								
					vremeAnimiranjaZvezdiceSkrivenePozadine[i] += deltaVremeZaOtplivavanje;
					
					// A star lives 1.5 s. After that its slot is zeroed and its object hidden,
					// which lets AktivirajAnimiranjeZvezdicaSkrivenePozadine reuse it.
					if (vremeAnimiranjaZvezdiceSkrivenePozadine[i] > 1.5f)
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
						// Stars drift at 30 × pomeraj units per second. The zoomed pair moves
						// twice as far, keeping the 2:1 ratio set at spawn.
						float prirast = Time.deltaTime * 30;
						
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] + prirast * pomerajXZvezdiceSkrivenePozadine[i];
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] + prirast * pomerajYZvezdiceSkrivenePozadine[i];
						
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + 2 * prirast * pomerajXZvezdiceSkrivenePozadine[i];
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + 2 * prirast * pomerajYZvezdiceSkrivenePozadine[i];
						
						trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i] + prirast * pomerajXZvezdiceSkrivenePozadine[i];
						trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i] + prirast * pomerajYZvezdiceSkrivenePozadine[i];

						// Alpha stays full for the first second, then fades linearly to 0 over 0.5
						// s, so at 1.25 s alpha is 0.5.
						if (vremeAnimiranjaZvezdiceSkrivenePozadine[i] <= 1)
						{
							alphaZvezdiceSkrivenePozadine[i] = 1;
						}
						else
						{
							alphaZvezdiceSkrivenePozadine[i] = 1 - (vremeAnimiranjaZvezdiceSkrivenePozadine[i] - 1)/0.5f; 
						}
						
						zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0);
						zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceSkrivenePozadine[i]);
						zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1);
					}
				}
			}
		}
		
		// The flag is rebuilt after the loop, so it turns false once the last star expires and
		// stays true while any slot is busy.
		animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
		for (int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{			
			if (animiranjeUTokuZvezdiceSkrivenePozadine[i] == true)
			{
				animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
			}
		}			
	}

	
	
	/// <summary>
	/// Writes the score with stringZaLokalizacijuHiljada between thousands and hundreds, but only
	/// above 999; at 999 or below the text is left unchanged. 12345 becomes "12" + separator +
	/// "345". 1005 keeps its zeros as "1" + separator + "005". Only one separator is inserted, so
	/// 1234567 becomes "1234" + separator + "567".
	/// </summary>
	public void LokalizujPrikazTextScore(int brojPoena) 
	{
		if (brojPoena > 999)		// iznad 999
		{
			int brojHiljada = brojPoena / 1000;		// ako je broj izmedju 1 000 i 2 000 onda ce biti 1
			int ostatak = brojPoena % 1000;
						
			int brojStotina = ostatak / 100;
			int ostatakStotine = ostatak % 100;
			
			int brojDvocifreDesetice = ostatakStotine / 10;
			int ostatakDesetice = ostatakStotine % 10;

			
			this.textScore.text = 
						Convert.ToString(brojHiljada) + this.stringZaLokalizacijuHiljada +
						Convert.ToString(brojStotina) +
						Convert.ToString(brojDvocifreDesetice) +
						Convert.ToString(ostatakDesetice);
				
		}
		
		return;
	}		
	
	
	/// <summary>
	/// Uses the same digit split as LokalizujPrikazTextScore, writing to textLevelCompleted
	/// instead, and also leaves values of 999 or below unchanged.
	/// </summary>
	public void LokalizujPrikazTextLevelCompleted(int brojPoena) 
	{
		if (brojPoena > 999)		// iznad 999
		{
			int brojHiljada = brojPoena / 1000;		// ako je broj izmedju 1 000 i 2 000 onda ce biti 1
			int ostatak = brojPoena % 1000;
						
			int brojStotina = ostatak / 100;
			int ostatakStotine = ostatak % 100;
			
			int brojDvocifreDesetice = ostatakStotine / 10;
			int ostatakDesetice = ostatakStotine % 10;
	
			
			this.textLevelCompleted.text = 
						Convert.ToString(brojHiljada) + this.stringZaLokalizacijuHiljada +
						Convert.ToString(brojStotina) +
						Convert.ToString(brojDvocifreDesetice) +
						Convert.ToString(ostatakDesetice);
		}	
		
		return;			
	}




}
