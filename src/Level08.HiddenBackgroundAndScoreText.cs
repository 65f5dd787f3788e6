/*
 * Drives parts of Level08's hidden-background screen. It grows and shrinks the hidden background
 * over 0.25 s by resizing the viewport of a dedicated camera, and it handles hover and clicks on
 * that screen's buttons and searchable items. It also runs a pooled star trail that follows the
 * mouse and formats scores with a thousands separator. The grow and shrink methods share
 * timeOfAnimationFadeInSkrivenaPozadina and only ever add to it, so it has to be at zero before
 * either one starts. The star pool is cleared by
 * InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine, filled by
 * AktivirajAnimiranjeZvezdicaSkrivenePozadine and advanced and emptied by
 * AnimirajZvezdiceSkrivenePozadine.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level08 : MonoBehaviour
{
	//skripta za ulaznu animaciju za skrivenu pozadinu - uvecavaj i umanjuj
	public bool SkrivenaPozadinaUvecavaj()
	{
		// Called once per frame until it returns true. Each call advances the shared timer and
		// redraws the camera rect for the current progress.
		bool animacijaLiJeZavrsena = false;
		float promenljivaSirineISkaliranje = 0.0f;					//i za visinu
		
		// The timer is only increased here and never reset, so a second run without zeroing it
		// elsewhere would finish on its first frame.
		timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
		
		// Progress t runs from 0 to 1 over 0.25 s; for example, after 0.1 s t is 0.4, so the
		// viewport has 40% of its full width and height.
		promenljivaSirineISkaliranje = (timeOfAnimationFadeInSkrivenaPozadina / 0.25f);
		// Linear interpolation from the start position to the KRAJNJA end position; at t = 0.4 the
		// point has covered 40% of the distance on each axis.
		aktuelnaPozicijaXSkrivenePozadine = pocetnaPozicijaXSkrivenePozadine + ((KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE - pocetnaPozicijaXSkrivenePozadine) * (timeOfAnimationFadeInSkrivenaPozadina / 0.25f));
		aktuelnaPozicijaYSkrivenePozadine = pocetnaPozicijaYSkrivenePozadine + ((KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE - pocetnaPozicijaYSkrivenePozadine) * (timeOfAnimationFadeInSkrivenaPozadina / 0.25f));

		// On the frame that passes 0.25 s, t would exceed 1 (for example 0.26/0.25 = 1.04), so
		// scale and position are pinned to their end values to avoid overshoot.
		if(timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
		{
			promenljivaSirineISkaliranje = 1.0f;										//da ne bi izlazio van granica
			animacijaLiJeZavrsena = true;
			
			aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
		}

		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f);
		// Camera.rect is in normalized viewport units (0..1), so the scaled pixel size is divided
		// by the screen size.
		float sirinaSkaliranaStvarna = promenljivaSirineISkaliranje * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;
		float visinaSkaliranaStvarna = promenljivaSirineISkaliranje * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;
		
		// The position is measured from the screen centre, so adding half the screen width and
		// dividing converts it to 0..1. Subtracting half the rect width centres the rect on that
		// point; for example, position 0 with width 0.5 gives x = 0.25, a rect spanning
		// 0.25..0.75.
		float pozicijaXKoordinataSkalirana = -(0.5f)*sirinaSkaliranaStvarna + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f)/SIRINA_EKRANA;
		// The vertical offset uses the fixed value 1152/2 = 576 before dividing by VISINA_EKRANA.
		float pozicijaYKoordinataSkalirana = -(0.5f)*visinaSkaliranaStvarna + (aktuelnaPozicijaYSkrivenePozadine + 1152.0f/2.0f)/VISINA_EKRANA;
		
		kameraZaSkrivenuPozadinu.rect = new Rect(pozicijaXKoordinataSkalirana, pozicijaYKoordinataSkalirana, sirinaSkaliranaStvarna, visinaSkaliranaStvarna);

		return animacijaLiJeZavrsena;

	}

	/// <summary>
	/// Mirror of SkrivenaPozadinaUvecavaj: scale falls from 1 to 0 while the position moves from
	/// the end values back toward the start values. It uses the same timer, so that timer has to be
	/// zeroed between the two runs.
	/// </summary>
	public bool SkrivenaPozadinaUmanjuj()
	{
		bool animacijaLiJeZavrsena = false;				
		float promenljivaSirineISkaliranje = 0.0f;							//i u smislu visine
		
		timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
		
		promenljivaSirineISkaliranje = 1.0f - (timeOfAnimationFadeInSkrivenaPozadina / 0.25f);
		aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE + ((pocetnaPozicijaXSkrivenePozadine - KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE) * (timeOfAnimationFadeInSkrivenaPozadina / 0.25f));
		aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + ((pocetnaPozicijaYSkrivenePozadine - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE) * (timeOfAnimationFadeInSkrivenaPozadina / 0.25f));
		
		// When finished, scale 0 gives a zero-size viewport, and the position snaps to the KRAJNJA
		// values rather than the start values.
		if(timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
		{
			promenljivaSirineISkaliranje = 0.0f;									//da ne bi izlazio van granica
			animacijaLiJeZavrsena = true;
			
			aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
		}

		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f);
		float sirinaSkaliranaStvarna = promenljivaSirineISkaliranje * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;
		float visinaSkaliranaStvarna = promenljivaSirineISkaliranje * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;
		
		float pozicijaXKoordinataSkalirana = -(0.5f)*sirinaSkaliranaStvarna + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f)/SIRINA_EKRANA;
		float pozicijaYKoordinataSkalirana = -(0.5f)*visinaSkaliranaStvarna + (aktuelnaPozicijaYSkrivenePozadine + 1152.0f/2.0f)/VISINA_EKRANA;
		
		kameraZaSkrivenuPozadinu.rect = new Rect(pozicijaXKoordinataSkalirana, pozicijaYKoordinataSkalirana, sirinaSkaliranaStvarna, visinaSkaliranaStvarna);

		return animacijaLiJeZavrsena;

	}
	
	/// <summary>
	/// Returns true when the hit object is a still-sought item, the back or zoom button, or the
	/// hint once it is charged. While a button is hovered, its highlighted sprite is shown and the
	/// other buttons get their normal sprites.
	/// </summary>
	public bool MouseOverSkrivenaPozadina(GameObject pogodjeniObjekat)
	{	
		// mustraZoomIn holds normal/highlight pairs: indices 0 and 1 without zoom, 2 and 3 when
		// zoom is on.
		int offsetY = 0;
		
		if(zumiranjeUkljucenoSkrivenaLokacija)
		{
			offsetY = 2;
		}
		
		bool mouseNadNekimPredmetom = false;
		
		// Only items from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI onward belong to the
		// hidden background. An item counts only if it is flagged as sought (1) and not yet found
		// (0).
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			if(predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				mouseNadNekimPredmetom = true;
			}
		}

		
		if(backToMainMenu == pogodjeniObjekat)
		{
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[offsetY + 0].GetComponent<SpriteRenderer>().sprite;
			mouseNadNekimPredmetom = true;

		}
		
		if(zoomInSkrivenaLokacija == pogodjeniObjekat)											// za zoom in na plus
		{
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[offsetY + 1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			mouseNadNekimPredmetom = true;

		}
		
		// The hint reacts only when the room has a hint and the hidden background still has a
		// hidden item. It is highlighted, and counts as hovered, only once its charge time is
		// full; otherwise just the other two buttons are reset.
		if(hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() && DaLiPostojiSkriveniPredmetUSkrivenojPozadini())
		{
			if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
			{	
				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;		// sprite 1 je aktivan za hint
				mouseNadNekimPredmetom = true;
			}
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[offsetY + 0].GetComponent<SpriteRenderer>().sprite;
		}

		return mouseNadNekimPredmetom;
	}
	
	/// <summary>
	/// Restores the normal sprites of all three buttons, respecting the zoom offset.
	/// </summary>
	public void MouseNotOverSkrivenaPozadina()
	{
		int offsetY = 0;
		
		if(zumiranjeUkljucenoSkrivenaLokacija)
		{
			offsetY = 2;
		}
		
		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[offsetY + 0].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Maps a clicked button to a code: 101 hint, 102 zoom, 109 back, and -10 when nothing matches.
	/// A hint click needs only DaLiPostojiHintUProstoriji to be true.
	/// </summary>
	public int PritisnutoDugmeSkrivenaPozadina(GameObject pogodjeniObjekat)
	{
		int indikatorPritisnutogObjekta = -10;

			if(hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji())
			{
				indikatorPritisnutogObjekta = 101;
			}
			if(zoomInSkrivenaLokacija == pogodjeniObjekat)
			{
				indikatorPritisnutogObjekta = 102;
			}
			if(backToMainMenu == pogodjeniObjekat)
			{
				indikatorPritisnutogObjekta = 109;
			}
			
			return indikatorPritisnutogObjekta;

	}

	/// <summary>
	/// Returns the predmeti index of a clicked item that is sought and not yet found, or -10. The
	/// loop does not stop early, so the last matching index wins.
	/// </summary>
	public int PritisnutoDugmeSkrivenaPozadinaIznadPredmeta(GameObject pogodjeniObjekat)
	{
		int indikatorPritisnutogObjekta = -10;

		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
		{
			if(predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				indikatorPritisnutogObjekta = i;
			}
		}
		
		return indikatorPritisnutogObjekta;
	
	}

	/// <summary>
	/// Swaps which zoom button is active; these two calls are each other's inverse.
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
	
// za zvezdice prikaza portova skrivene pozadine
	public void InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine()
	{
		// Empties every pool slot and marks no star active, so the spawner starts from slot 0 with
		// a zero wait counter.
		animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
		protekloVremeOdPrethodneIspusteneZvezdice = 0.0f;
		
		for(int i=0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = 0.0f;
			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = 0.0f;
			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = 0.0f;
			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = 0.0f;
			trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = 0.0f;
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = 0.0f;
			pomerajXZvezdiceSkrivenePozadine[i] = 0.0f;
			pomerajYZvezdiceSkrivenePozadine[i] = 0.0f;
			vremeAnimiranjaZvezdiceSkrivenePozadine[i] = 0.0f;
			alphaZvezdiceSkrivenePozadine[i] = 0.0f;
			scaleZvezdiceSkrivenePozadine[i] = 0.0f;
			animiranjeUTokuZvezdiceSkrivenePozadine[i] = false;
		}
	}
	
	/// <summary>
	/// Called each frame while the trail should run; spawns at most one star per call once the
	/// random wait has elapsed.
	/// </summary>
	public void AktivirajAnimiranjeZvezdicaSkrivenePozadine()
	{
		Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		float mouseXPos = mousePosition.x;
		float mouseYPos = mousePosition.y;
		int pomocnaPromenljivaZaIndeksiranje = 0;
		
		protekloVremeOdPrethodneIspusteneZvezdice += Time.deltaTime;
		if(protekloVremeOdPrethodneIspusteneZvezdice > vremeCekanjaDoNaredneZvezdice)
		{			
			bool nadjenOznacIDaLiSeNijeImaInicijalizovati = false;
			// Picks the lowest free slot. If every slot is busy nothing spawns, and the counter
			// keeps growing, so a star appears as soon as a slot frees up.
			for(int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			{
				if(!nadjenOznacIDaLiSeNijeImaInicijalizovati && !animiranjeUTokuZvezdiceSkrivenePozadine[i])
				{
					nadjenOznacIDaLiSeNijeImaInicijalizovati = true;
					pomocnaPromenljivaZaIndeksiranje = i;
				}
			}	
			
			if(nadjenOznacIDaLiSeNijeImaInicijalizovati)
			{
				animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;											//akt. cim se pojavi iole prva zvezdica koje su pocetne vrednosti nule
				
				protekloVremeOdPrethodneIspusteneZvezdice = 0.0f;
				// The next spawn happens after a random delay of 0.05 to 0.1 s.
				vremeCekanjaDoNaredneZvezdice = Random.Range(0.05f,0.1f);									// sekunde do 0.1
			
				// Each star starts within ±5 world units of the mouse on each axis.
				trenutnaPozicijaXZvezdiceSkrivenePozadine[pomocnaPromenljivaZaIndeksiranje] = mouseXPos + Random.Range(-5.0f,5.0f);
                trenutnaPozicijaYZvezdiceSkrivenePozadine[pomocnaPromenljivaZaIndeksiranje] = mouseYPos + Random.Range(-5.0f,5.0f);
				
				// With zoom at 1, the plain coordinate is the spawn point and the enlarged one is
				// twice it. Otherwise the spawn point is the enlarged coordinate and the plain one
				// is half its offset from the background centre; for example, position 10 with
				// centre 4 gives 3.
				if(vrednostZumiranja == 1.0f)																//nece biti potreban offset u odnosu na samo 1 - ceo broj
				{
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[pomocnaPromenljivaZaIndeksiranje] = trenutnaPozicijaXZvezdiceSkrivenePozadine[pomocnaPromenljivaZaIndeksiranje];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[pomocnaPromenljivaZaIndeksiranje] = trenutnaPozicijaYZvezdiceSkrivenePozadine[pomocnaPromenljivaZaIndeksiranje];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[pomocnaPromenljivaZaIndeksiranje] = 2*ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[pomocnaPromenljivaZaIndeksiranje];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[pomocnaPromenljivaZaIndeksiranje] = 2*ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[pomocnaPromenljivaZaIndeksiranje];
				}
				else
				{
					float pomocnaXPozicija = pozadinaCentarXOsa;
					float pomocnaYPozicija = pozadinaCentarYOsa;
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[pomocnaPromenljivaZaIndeksiranje] = trenutnaPozicijaXZvezdiceSkrivenePozadine[pomocnaPromenljivaZaIndeksiranje];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[pomocnaPromenljivaZaIndeksiranje] = trenutnaPozicijaYZvezdiceSkrivenePozadine[pomocnaPromenljivaZaIndeksiranje];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[pomocnaPromenljivaZaIndeksiranje] = 0.5f * (trenutnaPozicijaXZvezdiceSkrivenePozadine[pomocnaPromenljivaZaIndeksiranje] - pomocnaXPozicija);
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[pomocnaPromenljivaZaIndeksiranje] = 0.5f * (trenutnaPozicijaYZvezdiceSkrivenePozadine[pomocnaPromenljivaZaIndeksiranje] - pomocnaYPozicija);
				}

				// Per-axis drift in [-2, 2]; multiplied by 30·deltaTime in the animator, this is
				// at most 60 units per second.
				pomerajXZvezdiceSkrivenePozadine[pomocnaPromenljivaZaIndeksiranje] = Random.Range(-2.0f, 2.0f);
				pomerajYZvezdiceSkrivenePozadine[pomocnaPromenljivaZaIndeksiranje] = Random.Range(-2.0f, 2.0f);
				
				alphaZvezdiceSkrivenePozadine[pomocnaPromenljivaZaIndeksiranje] = 1.0f;	
				scaleZvezdiceSkrivenePozadine[pomocnaPromenljivaZaIndeksiranje] = Random.Range(MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE, MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE);
				animiranjeUTokuZvezdiceSkrivenePozadine[pomocnaPromenljivaZaIndeksiranje] = true;
				
				zvezdiceZaPortDoSkrivenePozadine[pomocnaPromenljivaZaIndeksiranje].SetActive(true);
				zvezdiceZaPortDoSkrivenePozadine[pomocnaPromenljivaZaIndeksiranje].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[pomocnaPromenljivaZaIndeksiranje], trenutnaPozicijaYZvezdiceSkrivenePozadine[pomocnaPromenljivaZaIndeksiranje], 0.0f);
				zvezdiceZaPortDoSkrivenePozadine[pomocnaPromenljivaZaIndeksiranje].GetComponent<Renderer>().material.color = new Color(1.0f,1.0f,1.0f,alphaZvezdiceSkrivenePozadine[pomocnaPromenljivaZaIndeksiranje]);
				// The scale is multiplied by vrednostZumiranja so stars match the current zoom.
				zvezdiceZaPortDoSkrivenePozadine[pomocnaPromenljivaZaIndeksiranje].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdiceSkrivenePozadine[pomocnaPromenljivaZaIndeksiranje], vrednostZumiranja*scaleZvezdiceSkrivenePozadine[pomocnaPromenljivaZaIndeksiranje], 1.0f);
			}
		}
	}
	
	/// <summary>
	/// Ages every active star. Each star lives 1.5 s: fully opaque for the first second, then
	/// fading linearly to 0.
	/// </summary>
	public void AnimirajZvezdiceSkrivenePozadine()
	{
		float deltaTime = Time.deltaTime;
		
		if(animacijaUTokuBarJedneZvezdiceSkrivenePozadine)
		{
			for(int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			{
				if(animiranjeUTokuZvezdiceSkrivenePozadine[i])
				{
					vremeAnimiranjaZvezdiceSkrivenePozadine[i] += deltaTime;
				
					// After 1.5 s the slot is zeroed and its object disabled, which frees it for
					// the spawner.
					if(vremeAnimiranjaZvezdiceSkrivenePozadine[i] > 1.5f)
					{
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = 0.0f;
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = 0.0f;
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = 0.0f;
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = 0.0f;
						trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = 0.0f;
						trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = 0.0f;
						pomerajXZvezdiceSkrivenePozadine[i] = 0.0f;
						pomerajYZvezdiceSkrivenePozadine[i] = 0.0f;
						vremeAnimiranjaZvezdiceSkrivenePozadine[i] = 0.0f;
						alphaZvezdiceSkrivenePozadine[i] = 0.0f;
						scaleZvezdiceSkrivenePozadine[i] = 0.0f;
						animiranjeUTokuZvezdiceSkrivenePozadine[i] = false;
						
						zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);

					}
					else
					{
						// Scaling by deltaTime keeps the speed independent of frame rate.
						float koeficijentDelta = Time.deltaTime * 30.0f;				//konstantna brzina
						
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] += koeficijentDelta*pomerajXZvezdiceSkrivenePozadine[i];
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] += koeficijentDelta*pomerajYZvezdiceSkrivenePozadine[i];
						
						// The enlarged coordinates move twice as far as the plain ones, which
						// keeps their 2:1 relation.
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] += 2.0f*koeficijentDelta*pomerajXZvezdiceSkrivenePozadine[i];
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] += 2.0f*koeficijentDelta*pomerajYZvezdiceSkrivenePozadine[i];
				
						trenutnaPozicijaXZvezdiceSkrivenePozadine[i] += koeficijentDelta*pomerajXZvezdiceSkrivenePozadine[i];
						trenutnaPozicijaYZvezdiceSkrivenePozadine[i] += koeficijentDelta*pomerajYZvezdiceSkrivenePozadine[i];
						
						if(vremeAnimiranjaZvezdiceSkrivenePozadine[i] <= 1)
						{
							alphaZvezdiceSkrivenePozadine[i] = 1.0f;		
						}
						else
						{
							// For example, at 1.25 s alpha is 1 − 0.25/0.5 = 0.5; at 1.5 s it
							// reaches 0.
							alphaZvezdiceSkrivenePozadine[i] = 1.0f - (vremeAnimiranjaZvezdiceSkrivenePozadine[i]-1)/0.5f;	//tad je aplha 0.
						}
						
						zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0.0f);
						zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(1.0f,1.0f,1.0f,alphaZvezdiceSkrivenePozadine[i]);
						zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja*scaleZvezdiceSkrivenePozadine[i], 1.0f);
					}
				}
			}
		}

		// The flag is recomputed from all slots after the loop, so it turns false as soon as the
		// last star expires and turns true again when any slot is active.
		animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;											//ceo petlja, a ne u if-u!!!!!! inace se ucetalo pocetne vrednosti flagova
		
		for(int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			if(animiranjeUTokuZvezdiceSkrivenePozadine[i])
			{
				animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;	
			}
		}
	}
// kraj zarvezdice port do skrivene pozadine

	public void LokalizujPrikazTextScore(int brojPoena)
	{
		// Only values above 999 are reformatted; smaller values leave textScore unchanged. The
		// value is split into thousands and three zero-padded lower digits with
		// stringZaLokalizacijuHiljada between them: 12045 gives "12", the separator, then "045".
		// Only one separator is inserted, so 1234567 becomes "1234", the separator, then "567".
		if(brojPoena > 999)
		{
			int pomocnaHiljada = brojPoena / 1000;
			brojPoena %= 1000;
			int pomocnaStotina = brojPoena / 100;
			brojPoena %= 100;
			int pomocnaDesetica = brojPoena/10;
			brojPoena %= 10;
			int pomocnaJedinica = brojPoena;

			textScore.text = System.Convert.ToString(pomocnaHiljada) + stringZaLokalizacijuHiljada + System.Convert.ToString(pomocnaStotina) + System.Convert.ToString(pomocnaDesetica) + System.Convert.ToString(pomocnaJedinica); 
		}
	}
		
	/// <summary>
	/// Same digit split as LokalizujPrikazTextScore, written to textLevelCompleted instead.
	/// </summary>
	public void LokalizujPrikazTextLevelCompleted(int brojPoena)
	{
		if(brojPoena > 999)
		{
			int pomocnaHiljada = brojPoena / 1000;
			brojPoena %= 1000;
			int pomocnaStotina = brojPoena / 100;
			brojPoena %= 100;
			int pomocnaDesetica = brojPoena/10;
			brojPoena %= 10;
			int pomocnaJedinica = brojPoena;

			textLevelCompleted.text = System.Convert.ToString(pomocnaHiljada) + stringZaLokalizacijuHiljada + System.Convert.ToString(pomocnaStotina) + System.Convert.ToString(pomocnaDesetica) + System.Convert.ToString(pomocnaJedinica); 
		}
	}
}
