/*
 * Drives the hidden-background view of the level: a second camera whose viewport grows from
 * nothing or shrinks to nothing over 0.25 s, hover and click handling for its three buttons and
 * its findable items, a pooled burst of stars that follows the pointer, and score text with a
 * thousands separator. The viewport and star methods advance by Time.deltaTime on each call, so
 * they are driven once per frame. The viewport methods return true when they finish, and the star
 * methods keep a flag that says whether any star is still flying. They share an animation timer,
 * the star slot arrays and the zoom value vrednostZumiranja with the rest of the partial class.
 * The hover and click methods take the object under the pointer and return flags or codes for the
 * caller to act on.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level05 : MonoBehaviour
{
	// funkcija koja povecava videoPc kameru
	public bool SkrivenaPozadinaUvecavaj()
	{
		// Advances the grow animation by one frame and returns true once 0.25 s have passed. The
		// timer is only ever increased here, so it has to be zeroed before the animation starts.
		// Both the viewport size and its position move linearly with the timer.
		bool rezultat = false;
		float procenat = 0f;

		timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;

		// Example: at t = 0.1 s procenat is 0.4, so the viewport has 40% of its final size and
		// sits 40% of the way from the start position to the end position.
		procenat = timeOfAnimationFadeInSkrivenaPozadina / 0.25f;

		aktuelnaPozicijaXSkrivenePozadine 	= pocetnaPozicijaXSkrivenePozadine + (KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE - pocetnaPozicijaXSkrivenePozadine) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
		aktuelnaPozicijaYSkrivenePozadine 	= pocetnaPozicijaYSkrivenePozadine + (KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE - pocetnaPozicijaYSkrivenePozadine) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;

		// Past 0.25 s the raw ratio would exceed 1, so size and position are pinned to their end
		// values and completion is reported. The frame that crosses the limit already draws the
		// final state.
		if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
		{
			procenat 							= 1f;
			rezultat 							= true;
			aktuelnaPozicijaXSkrivenePozadine 	= KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			aktuelnaPozicijaYSkrivenePozadine 	= KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
		}

		// The camera keeps a fixed local position; only its viewport rect animates.
		kameraZaSkrivenuPozadinu.transform.localPosition 		= new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);
		// Width and height are fractions of the screen, because Camera.rect uses normalized 0..1
		// viewport coordinates.
		float centarPomerajXSkrivenePozadine 	= procenat * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;  	// dolazi sa Upravljanje gde je -0.5f * ... f
		float centarPomerajYSkrivenePozadine 	= procenat * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;	// dolazi sa Upravljanje gde je -0.5f * ... f
		// Subtracting half the width centres the rect on the current position. The x position is
		// shifted by half the screen width, so x = 0 maps to the screen middle (0.5). The y
		// position is shifted by a fixed 576 instead of half the screen height.
		float centarXOsaBackground 				= -0.5f * centarPomerajXSkrivenePozadine + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f)/SIRINA_EKRANA;
		float centarYOsaBackground 				= -0.5f * centarPomerajYSkrivenePozadine + (aktuelnaPozicijaYSkrivenePozadine + 576f) / VISINA_EKRANA;
		kameraZaSkrivenuPozadinu.rect = new Rect(centarXOsaBackground, centarYOsaBackground, centarPomerajXSkrivenePozadine, centarPomerajYSkrivenePozadine);
		return rezultat;
	}

	// funkcija koja smanjuje videoPc kameru
	public bool SkrivenaPozadinaUmanjuj()
	{
		// Mirror of the grow step: procenat runs from 1 down to 0 and the position moves from the
		// end values back toward the start values. It uses the same shared timer, which must be
		// zeroed before the shrink starts.
		bool rezultat = false;
		float procenat 					= 0f;

		timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;

		// Example: at t = 0.1 s procenat is 0.6, leaving 60% of the full viewport size.
		procenat = 1f - timeOfAnimationFadeInSkrivenaPozadina / 0.25f;

		aktuelnaPozicijaXSkrivenePozadine 	= KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE + (pocetnaPozicijaXSkrivenePozadine - KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
		aktuelnaPozicijaYSkrivenePozadine 	= KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + (pocetnaPozicijaYSkrivenePozadine - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;

		// When time runs out the size is forced to 0, so the viewport collapses and true is
		// returned. The position is set to the end values, which a zero-sized rect does not show.
		if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
		{
			procenat 							= 0f;
			rezultat 							= true;
			aktuelnaPozicijaXSkrivenePozadine 	= KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			aktuelnaPozicijaYSkrivenePozadine 	= KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
		}

		kameraZaSkrivenuPozadinu.transform.localPosition 		= new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);

		float centarPomerajXSkrivenePozadine 	= procenat * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;  	// dolazi sa Upravljanje gde je -0.5f * ... f
		float centarPomerajYSkrivenePozadine 	= procenat * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;	// dolazi sa Upravljanje gde je -0.5f * ... f
		float centarXOsaBackground 				= -0.5f * centarPomerajXSkrivenePozadine + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f)/SIRINA_EKRANA;
		float centarYOsaBackground 				= -0.5f * centarPomerajYSkrivenePozadine + (aktuelnaPozicijaYSkrivenePozadine + 576f) / VISINA_EKRANA;
		kameraZaSkrivenuPozadinu.rect = new Rect(centarXOsaBackground, centarYOsaBackground, centarPomerajXSkrivenePozadine, centarPomerajYSkrivenePozadine);

		return rezultat;
	}

	/// <summary>
	/// Hover handler for the hidden background. pogodjeniObjekat is the object under the pointer
	/// and may be an item, one of the three buttons, or nothing of interest.
	/// </summary>
	public bool MouseOverSkrivenaPozadina(GameObject pogodjeniObjekat)
	{
		// zumiranje
		int zumiranjeOnOff_mustraZoomIn = 0;
		// With zoom on, the zoom button takes its sprites from the second pair in mustraZoomIn
		// (indices 2 and 3) instead of 0 and 1. Offset +1 within a pair is the highlighted
		// variant.
		if(zumiranjeUkljucenoSkrivenaLokacija)
		{
			zumiranjeOnOff_mustraZoomIn = 2; // preskoci na drugi nivao zarad uvecavanja ili smanjivanja zumiranja
		}

		bool rezultat = false;

		// Only indices from the main-picture count up to the total belong to the hidden
		// background. Hovering one of them counts only while it is still sought and not yet found.
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if(predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				rezultat = true;
			}
		}

		// Each button branch highlights its own sprite (index 1, or +1 for zoom) and sets the
		// other two buttons back to normal, so one button at most looks active.
		if(backToMainMenu == pogodjeniObjekat)
		{
			backToMainMenu.GetComponent<SpriteRenderer>().sprite	= mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite			= mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite			= mustraZoomIn[zumiranjeOnOff_mustraZoomIn].GetComponent<SpriteRenderer>().sprite;
			rezultat = true;
		}

		if(zoomInSkrivenaLokacija == pogodjeniObjekat)
		{
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[zumiranjeOnOff_mustraZoomIn + 1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite	= mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite			= mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			rezultat = true;
		}

		// The hint highlights only once its charge time is full, but hovering it resets the other
		// two buttons either way. Returning true also depends on that charge.
		if(hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() && DaLiPostojiSkriveniPredmetUSkrivenojPozadini())
		{
			if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
			{
				hintHint.GetComponent<SpriteRenderer>().sprite		= mustraHint[1].GetComponent<SpriteRenderer>().sprite;
				rezultat = true;
			}
			backToMainMenu.GetComponent<SpriteRenderer>().sprite	= mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite			= mustraZoomIn[zumiranjeOnOff_mustraZoomIn].GetComponent<SpriteRenderer>().sprite;
		}

		// True means the pointer is over something interactive: a sought item or a button that
		// responded.
		return rezultat;
	}

	public void MouseNotOverSkrivenaPozadina()
	{
		// zumiranje
		int zumiranjeOnOff_mustraZoomIn = 0;
		if(zumiranjeUkljucenoSkrivenaLokacija)
		{
			zumiranjeOnOff_mustraZoomIn = 2; // preskoci na drugi nivao zarad uvecavanja ili smanjivanja zumiranja
		}

		// Restores all three buttons to their normal sprites, keeping the zoom button in the
		// sprite pair that matches the current zoom state.
		backToMainMenu.GetComponent<SpriteRenderer>().sprite		= mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite				= mustraZoomIn[zumiranjeOnOff_mustraZoomIn].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite				= mustraHint[0].GetComponent<SpriteRenderer>().sprite;
	}

	public int PritisnutoDugmeSkrivenaPozadina(GameObject pogodjeniObjekat)
	{
		// -10 means no button was hit, and 101, 102 and 109 mark hint, zoom and back to main menu.
		// The hint code needs only a hint in the room, not a full charge as the hover highlight
		// does.
		int rezultat = -10;

		// HINT
		if(hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji())
		{
			rezultat = 101;
		}

		// ZOOM IN
		if(zoomInSkrivenaLokacija == pogodjeniObjekat)
		{
			rezultat = 102;
		}

		// BACK TO MAIN MENU
		if(backToMainMenu == pogodjeniObjekat)
		{
			rezultat = 109;
		}

		return rezultat;
	}

	public int PritisnutoDugmeSkrivenaPozadinaIznadPredmeta(GameObject pogodjeniObjekat)
	{
		// Returns the index of the hit item when it is in the hidden-background range, still
		// sought and not found; otherwise it returns -10. If the same object sits at several
		// indices, the last one wins.
		int rezultat = -10;

		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if(predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				rezultat = i;
			}
		}

		return rezultat;
	}


	public void UkljuciZoomInSkrivenaLokacija()
	{
		// Only one of the two zoom buttons is active at a time; the method below swaps them back.
		zoomIn.SetActive(false);
		zoomInSkrivenaLokacija.SetActive(true);
	}

	public void IskljuciZoomInSkrivenaLokacija()
	{
		zoomIn.SetActive(true);
		zoomInSkrivenaLokacija.SetActive(false);
	}

	public void InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine()
	{
		// Clears every star slot so each one is free for the spawner. The star objects themselves
		// are not deactivated here.
		animacijaUTokuBarJedneZvezdiceSkrivenePozadine					= false;
		protekloVremeOdPrethodneIspusteneZvezdice					= 0f;

		for(int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = 0f;
			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = 0f;

			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = 0f;
			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = 0f;

			trenutnaPozicijaXZvezdiceSkrivenePozadine[i]	= 0f;
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i]	= 0f;
			pomerajXZvezdiceSkrivenePozadine[i]				= 0f;
			pomerajYZvezdiceSkrivenePozadine[i]				= 0f;
			vremeAnimiranjaZvezdiceSkrivenePozadine[i]		= 0f;
			alphaZvezdiceSkrivenePozadine[i]				= 0f;
			scaleZvezdiceSkrivenePozadine[i]				= 0f;
			animiranjeUTokuZvezdiceSkrivenePozadine[i]		= false;
		}
	}

	public void AktivirajAnimiranjeZvezdicaSkrivenePozadine()
	{
		// pokusaj da se sredi PROBLEM sa koordinatama miski tj dodira dirke kad je skrivenaPozadina, kao i sa zvezdicama koje ispadaju iz zadnjeg dela fasade
		Vector3 pos; float doubleTouchPos_x, doubleTouchPos_y;
		// Spawns one star at most per call. The cooldown grows each frame, and once it passes the
		// randomly chosen wait, the first free slot gets a new star near the pointer.
		int indexAnimacijeZvezdiceSkrivenePozadine = 0;
		 // The pointer is converted to world space through the main camera, so stars start at the
		 // pointer's world position rather than at its screen pixels.
		 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		 doubleTouchPos_x = pos.x;
		 doubleTouchPos_y = pos.y;

		protekloVremeOdPrethodneIspusteneZvezdice += Time.deltaTime;

		// If every slot is busy the cooldown keeps growing, so a star spawns on the first frame a
		// slot frees up.
		if(protekloVremeOdPrethodneIspusteneZvezdice > vremeCekanjaDoNaredneZvezdice)
		{
			bool zastavaZvezdica = false;

			for(int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			{
				// The flag keeps the lowest free index. For example, with slots 0 and 1 busy, the
				// new star goes into slot 2.
				if(!zastavaZvezdica && !animiranjeUTokuZvezdiceSkrivenePozadine[i])
				{
					zastavaZvezdica 										= true;
					indexAnimacijeZvezdiceSkrivenePozadine 					= i;
				}
			}

			if(zastavaZvezdica)
			{
				animacijaUTokuBarJedneZvezdiceSkrivenePozadine						= true;
				protekloVremeOdPrethodneIspusteneZvezdice						= 0f;
				// The next wait is 0.05 to 0.1 s, giving roughly 10 to 20 stars per second when
				// called every frame with free slots.
				vremeCekanjaDoNaredneZvezdice									= Random.Range(0.05f, 0.1f);
				trenutnaPozicijaXZvezdiceSkrivenePozadine[indexAnimacijeZvezdiceSkrivenePozadine]	= doubleTouchPos_x + Random.Range(-5f, 5f);
				trenutnaPozicijaYZvezdiceSkrivenePozadine[indexAnimacijeZvezdiceSkrivenePozadine]	= doubleTouchPos_y + Random.Range(-5f, 5f);

				// matematika za pomeranje zvezdica podeljena je na dva dela i to u zavisnosti da li je u pitanju sa zoomIn false ili true
				if(vrednostZumiranja == 1f)
				{
					// zumiranje je false, tada je pocetna pozicija zvezdice direktno razmatrana tj ne ulazi u obzir nikakav pomeraj usled zumiranja
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[indexAnimacijeZvezdiceSkrivenePozadine] = trenutnaPozicijaXZvezdiceSkrivenePozadine[indexAnimacijeZvezdiceSkrivenePozadine];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[indexAnimacijeZvezdiceSkrivenePozadine] = trenutnaPozicijaYZvezdiceSkrivenePozadine[indexAnimacijeZvezdiceSkrivenePozadine];
					// a potom te koordinate se udvostrucuju da bi se povecala koordinata gde se zvezdica crta dalje od centra kamere, tj da bi prigusila na kraju zvezdica izvan ivica ekrana i obrnuto
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[indexAnimacijeZvezdiceSkrivenePozadine] = 2f * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[indexAnimacijeZvezdiceSkrivenePozadine];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[indexAnimacijeZvezdiceSkrivenePozadine] = 2f * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[indexAnimacijeZvezdiceSkrivenePozadine];
				}
				else
				{
					// Zoomed in: the enlarged coordinates take the raw position, and the base
					// coordinates take half its offset from the background centre. This keeps the
					// enlarged offset at twice the base one.
					float srednjaVrednostPozadineX 		= pozadinaCentarXOsa;
					float srednjaVrednostPozadineY 		= pozadinaCentarYOsa;

					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[indexAnimacijeZvezdiceSkrivenePozadine] = trenutnaPozicijaXZvezdiceSkrivenePozadine[indexAnimacijeZvezdiceSkrivenePozadine];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[indexAnimacijeZvezdiceSkrivenePozadine] = trenutnaPozicijaYZvezdiceSkrivenePozadine[indexAnimacijeZvezdiceSkrivenePozadine];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[indexAnimacijeZvezdiceSkrivenePozadine] = 0.5f * (trenutnaPozicijaXZvezdiceSkrivenePozadine[indexAnimacijeZvezdiceSkrivenePozadine] - srednjaVrednostPozadineX);  // vrednosti su podeljene grubo sa 2 da bi se ulivale u srednju vrednost na ekranu, da bi zvezdice koje izlaze negde preko ekrana ne bi bile presecene
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[indexAnimacijeZvezdiceSkrivenePozadine] = 0.5f * (trenutnaPozicijaYZvezdiceSkrivenePozadine[indexAnimacijeZvezdiceSkrivenePozadine] - srednjaVrednostPozadineY);  // vrednosti su podeljene grubo sa 2 da bi se ulivale u srednju vrednost na ekranu, da bi zvezdice koje izlaze negde preko ekrana ne bi bile presecene
				}

				// Each axis gets a random velocity in -2..2, later scaled by 30 * deltaTime when
				// the stars are animated. Scale is multiplied by vrednostZumiranja so stars grow
				// with the zoom.
				pomerajXZvezdiceSkrivenePozadine[indexAnimacijeZvezdiceSkrivenePozadine]				= Random.Range(-2f, 2f);
				pomerajYZvezdiceSkrivenePozadine[indexAnimacijeZvezdiceSkrivenePozadine]				= Random.Range(-2f, 2f);
				alphaZvezdiceSkrivenePozadine[indexAnimacijeZvezdiceSkrivenePozadine]				= 1f;
				scaleZvezdiceSkrivenePozadine[indexAnimacijeZvezdiceSkrivenePozadine]				= Random.Range(MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE, MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE);
				animiranjeUTokuZvezdiceSkrivenePozadine[indexAnimacijeZvezdiceSkrivenePozadine]		= true;
				// Activating and placing the object in the same call shows the star at full alpha
				// on its spawn frame.
				zvezdiceZaPortDoSkrivenePozadine[indexAnimacijeZvezdiceSkrivenePozadine].SetActive(true);
				zvezdiceZaPortDoSkrivenePozadine[indexAnimacijeZvezdiceSkrivenePozadine].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[indexAnimacijeZvezdiceSkrivenePozadine], trenutnaPozicijaYZvezdiceSkrivenePozadine[indexAnimacijeZvezdiceSkrivenePozadine], 0f);
				zvezdiceZaPortDoSkrivenePozadine[indexAnimacijeZvezdiceSkrivenePozadine].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceSkrivenePozadine[indexAnimacijeZvezdiceSkrivenePozadine]);
				zvezdiceZaPortDoSkrivenePozadine[indexAnimacijeZvezdiceSkrivenePozadine].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[indexAnimacijeZvezdiceSkrivenePozadine], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[indexAnimacijeZvezdiceSkrivenePozadine], 1f);
			}
		}
	}

	public void AnimirajZvezdiceSkrivenePozadine()
	{
		float deltaTime = Time.deltaTime;

		// Skipped entirely when no star is active. The flag is recomputed at the end of the
		// method, and only a spawn turns it back on.
		if(animacijaUTokuBarJedneZvezdiceSkrivenePozadine)
		{
			for(int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			{
				if(animiranjeUTokuZvezdiceSkrivenePozadine[i])
				{
					vremeAnimiranjaZvezdiceSkrivenePozadine[i] += deltaTime;
					// After 1.5 s the slot is cleared and its object hidden, which frees the slot
					// for the spawner.
					if(vremeAnimiranjaZvezdiceSkrivenePozadine[i] > 1.5f)
					{
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = 0f;
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = 0f;

						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = 0f;
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = 0f;

						trenutnaPozicijaXZvezdiceSkrivenePozadine[i]	= 0f;
						trenutnaPozicijaYZvezdiceSkrivenePozadine[i]	= 0f;
						pomerajXZvezdiceSkrivenePozadine[i]				= 0f;
						pomerajYZvezdiceSkrivenePozadine[i]				= 0f;
						vremeAnimiranjaZvezdiceSkrivenePozadine[i]		= 0f;
						alphaZvezdiceSkrivenePozadine[i]				= 0f;
						scaleZvezdiceSkrivenePozadine[i]				= 0f;
						animiranjeUTokuZvezdiceSkrivenePozadine[i]		= false;
						zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);
					}
					else
					{
						// Speed scales with frame time. At 60 fps the factor is 0.5, so a velocity
						// of 2 moves the star 1 unit per frame, or 60 units per second. The
						// enlarged coordinates move twice as far, keeping the 2:1 relation set at
						// spawn.
						float brzinaFaktorLevelCompleted                                  = Time.deltaTime * 30f;

						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] += brzinaFaktorLevelCompleted * pomerajXZvezdiceSkrivenePozadine[i];
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] += brzinaFaktorLevelCompleted * pomerajYZvezdiceSkrivenePozadine[i];

						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] += 2f * brzinaFaktorLevelCompleted * pomerajXZvezdiceSkrivenePozadine[i];
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] += 2f * brzinaFaktorLevelCompleted * pomerajYZvezdiceSkrivenePozadine[i];

						trenutnaPozicijaXZvezdiceSkrivenePozadine[i] += brzinaFaktorLevelCompleted * pomerajXZvezdiceSkrivenePozadine[i];
						trenutnaPozicijaYZvezdiceSkrivenePozadine[i] += brzinaFaktorLevelCompleted * pomerajYZvezdiceSkrivenePozadine[i];

						// Alpha stays at 1 for the first second, then falls linearly to 0 at 1.5
						// s; at 1.25 s it is 0.5.
						if(vremeAnimiranjaZvezdiceSkrivenePozadine[i] <= 1f)
						{
							alphaZvezdiceSkrivenePozadine[i] = 1f;
						}
						else
						{
							alphaZvezdiceSkrivenePozadine[i] = 1f - (vremeAnimiranjaZvezdiceSkrivenePozadine[i] - 1f)/(0.5f);
						}

						zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition	= new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0f);
						zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceSkrivenePozadine[i]);
						// Scale is reapplied each frame, so a zoom change during the flight
						// resizes the star.
						zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1f);
					}
				}
			}
		}

		// Recounted on every call, so the flag stays true while any slot is busy and drops to
		// false once the last star expires.
		animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			if(animiranjeUTokuZvezdiceSkrivenePozadine[i])
			{
				animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
			}
		}

	}

	public void LokalizujPrikazTextScore(int brojPoena)
	{
		// Only values above 999 are rewritten; smaller ones leave textScore as it is.
		if(brojPoena > 999)
		{
			// Splits the value into thousands and three single digits so the lower part keeps its
			// zeros. For example, 1005 gives 1, 0, 0 and 5 and shows 1, the separator, then 005. A
			// value of 1234567 gives 1234 and 567 with a single separator.
			int brojHiljada = brojPoena / 1000;
            brojPoena        %= 1000;
            int brojStotina = brojPoena / 100;
            brojPoena        %= 100;
            int brojDesetica = brojPoena / 10;
            brojPoena        %= 10;
            int brojJedinica = brojPoena;

            textScore.text = System.Convert.ToString(brojHiljada) + stringZaLokalizacijuHiljada + System.Convert.ToString(brojStotina) + System.Convert.ToString(brojDesetica) + System.Convert.ToString(brojJedinica);
		}
	}

	public void LokalizujPrikazTextLevelCompleted(int brojPoena)
	{
		// Same split as LokalizujPrikazTextScore, written to textLevelCompleted; values of 999 or
		// less leave that text unchanged.
		if(brojPoena > 999)
		{
			int brojHiljada = brojPoena / 1000;
            brojPoena        %= 1000;
            int brojStotina = brojPoena / 100;
            brojPoena        %= 100;
            int brojDesetica = brojPoena / 10;
            brojPoena        %= 10;
            int brojJedinica = brojPoena;

            textLevelCompleted.text = System.Convert.ToString(brojHiljada) + stringZaLokalizacijuHiljada + System.Convert.ToString(brojStotina) + System.Convert.ToString(brojDesetica) + System.Convert.ToString(brojJedinica);
		}
	}
}
