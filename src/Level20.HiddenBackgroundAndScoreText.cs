/*
 * Drives this level's hidden-background view. A second camera's viewport grows or shrinks over a
 * quarter second, pointer hover and presses are mapped to buttons and to items that belong only to
 * the hidden view, a fixed pool of star sprites is spawned around the pointer and faded out, and
 * scores above 999 are written with a localized thousands separator. Both zoom methods only ever
 * add to timeOfAnimationFadeInSkrivenaPozadina, so it has to be zeroed before each grow or shrink
 * run. The star spawner fills slots in the shared per-star arrays, which the animator then moves,
 * fades and frees.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
		
public partial class Level20 : MonoBehaviour 
{
	/// <summary>
	/// Called once per frame while growing, and returns true on the frame the accumulated time
	/// passes 0.25 s. Progress is elapsed time over 0.25, so at 0.125 s the zoom factor is 0.5 and
	/// the viewport centre sits halfway between the start and end positions.
	/// </summary>
	public bool SkrivenaPozadinaUvecavaj()
	{
		bool kranjeUvecavanje = false;
		float trenutnoVremeZumiranja = 0.0f;
		
		
		timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
		trenutnoVremeZumiranja = timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
		
		
		aktuelnaPozicijaXSkrivenePozadine = pocetnaPozicijaXSkrivenePozadine + (KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE - pocetnaPozicijaXSkrivenePozadine) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
		aktuelnaPozicijaYSkrivenePozadine = pocetnaPozicijaYSkrivenePozadine + (KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE - pocetnaPozicijaYSkrivenePozadine) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
		
		
		// On the frame that crosses 0.25 s the raw progress overshoots (0.27 s gives 1.08), so
		// zoom and position are snapped to their final values.
		if(timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
		{
			trenutnoVremeZumiranja = 1.0f;
			kranjeUvecavanje = true;
			aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
		}
		
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3 ((POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU), 0.0f, -10.0f);
		
		// The viewport rect is in normalized 0..1 screen units: its size is the background size
		// scaled by zoom, and x and y are its centre minus half that size. The x centre treats the
		// position as an offset from the screen middle. For example, zoom 1, a background half the
		// screen wide and position 0 give w = 0.5 and x = 0.25, a rect from 0.25 to 0.75. The y
		// centre adds the constant 576 where x adds half the screen width.
		float w = trenutnoVremeZumiranja * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;
		float h = trenutnoVremeZumiranja * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;
		float x = -0.5f * w + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
		float y = -0.5f * h + (aktuelnaPozicijaYSkrivenePozadine + 576) / VISINA_EKRANA;

		kameraZaSkrivenuPozadinu.rect = new Rect(x, y, w, h);
		return kranjeUvecavanje;
	}

	/// <summary>
	/// Mirror of the grow step: zoom runs from 1 down to 0 over 0.25 s (0.1 s elapsed gives 0.6),
	/// while the position moves from the end values toward the start values. Returns true once the
	/// time passes 0.25 s.
	/// </summary>
	public bool SkrivenaPozadinaUmanjuj()
	{
		bool kranjeUmanjivanje = false;
		float trenutnoVremeZumiranja = 0.0f;
		
		timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
		trenutnoVremeZumiranja = 1.0f - timeOfAnimationFadeInSkrivenaPozadina / 0.25f;

		aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE + (pocetnaPozicijaXSkrivenePozadine - KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
		aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + (pocetnaPozicijaYSkrivenePozadine - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
				
		if(timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
		{
			// Zero zoom makes w and h zero, so the hidden-background viewport collapses to nothing
			// on the last frame.
			trenutnoVremeZumiranja = 0.0f;
			kranjeUmanjivanje = true;
			aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
		}
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3 ((POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU), 0.0f, -10.0f);
		
		float w = trenutnoVremeZumiranja * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;
		float h = trenutnoVremeZumiranja * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;
		float x = -0.5f * w + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
		float y = -0.5f * h + (aktuelnaPozicijaYSkrivenePozadine + 576) / VISINA_EKRANA;

		kameraZaSkrivenuPozadinu.rect = new Rect(x, y, w, h);
		return kranjeUmanjivanje;
	}

	

	public bool MouseOverSkrivenaPozadina(GameObject pogodjeniObjekat)
	{
		// The zoom button uses two sprite pairs in mustraZoomIn: entries 0 and 1 while zoom is
		// off, 2 and 3 while it is on, with the odd entry as the highlighted look.
		int indeksDodatak = 0;
		if(zumiranjeUkljucenoSkrivenaLokacija == true)
		{
			indeksDodatak = 2;
		}
		
		bool overButton = false;
		
		// Only items from index UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI upward belong
		// to the hidden view. One counts as hovered only if the current player is seeking it (1)
		// and has not yet found it (0).
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			if(predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				overButton = true;
			}
		}
		
		
		// The hovered button gets its highlighted sprite and the other two are set back to idle,
		// so moving straight from one button to another needs no separate reset call.
		if (backToMainMenu == pogodjeniObjekat) 
		{
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksDodatak].GetComponent<SpriteRenderer>().sprite;
			
			overButton = true;
		}
		
		if (zoomInSkrivenaLokacija == pogodjeniObjekat) 
		{
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksDodatak + 1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			
			overButton = true;
		}
		
		// The hint reacts only when the room has a hint and the hidden background still holds a
		// hidden item. Even then it lights up and reports a hover only after its charge time has
		// filled, while the other two buttons are reset either way.
		if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() == true && DaLiPostojiSkriveniPredmetUSkrivenojPozadini() == true) 
		{
			if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) 
			{
				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
				
				overButton = true;
			}
			
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksDodatak].GetComponent<SpriteRenderer>().sprite;
		}
		
		return overButton;
	}
	
	/// <summary>
	/// Puts all three buttons back to their idle sprites, picking the zoom button's idle sprite by
	/// the current zoom state as the hover method does.
	/// </summary>
	public void MouseNotOverSkrivenaPozadina()
	{
		int indeksDodatak = 0;
		if(zumiranjeUkljucenoSkrivenaLokacija == true)
		{
			indeksDodatak = 2;
		}
		
		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksDodatak].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Maps a pressed object to a button code: 101 for hint, 102 for zoom, 109 for back to menu,
	/// and -10 for anything else. Unlike the hover check, the hint code needs only a hint in the
	/// room, not a full charge or a remaining hidden item.
	/// </summary>
	public int PritisnutoDugmeSkrivenaPozadina(GameObject pogodjeniObjekat)
	{
		int vratiObelezjePritisnutogDugmeta = -10;

		if ((hintHint == pogodjeniObjekat) && (DaLiPostojiHintUProstoriji() == true))
		{
			vratiObelezjePritisnutogDugmeta = 101;
		}
		
		if (zoomInSkrivenaLokacija == pogodjeniObjekat)
		{
			vratiObelezjePritisnutogDugmeta = 102;
		}
		
		if (backToMainMenu == pogodjeniObjekat)
		{
			vratiObelezjePritisnutogDugmeta = 109;
		}

		
		return vratiObelezjePritisnutogDugmeta;
	}
	
	/// <summary>
	/// Returns the index of the pressed hidden-view item that is still sought and unfound, or -10
	/// if none matches. If several entries hold the same object, the last matching index wins.
	/// </summary>
	public int PritisnutoDugmeSkrivenaPozadinaIznadPredmeta(GameObject pogodjeniObjekat)
	{
		int vratiObelezjePritisnutogDugmeta = -10;
		
		
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			if(predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
			{
				vratiObelezjePritisnutogDugmeta = i;
			}
		}

		return vratiObelezjePritisnutogDugmeta;
	}
	
	/// <summary>
	/// Swaps which zoom button is shown; after either of these two calls exactly one of zoomIn and
	/// zoomInSkrivenaLokacija is active.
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
	/// Empties the star pool: clears every per-star coordinate, offset, timer, alpha and scale,
	/// marks each slot free and zeroes the spawn timer so the next spawn wait counts from zero.
	/// </summary>
	public void InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine()
	{
		animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
		protekloVremeOdPrethodneIspusteneZvezdice = 0.0f;
		
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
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
	/// Each call adds frame time to the spawn timer. Once that exceeds a wait re-rolled between
	/// 0.05 and 0.10 s after each spawn, it puts one star in the first free slot near the pointer.
	/// If every slot is busy nothing spawns and the timer keeps growing, so a star appears on the
	/// first call after a slot frees up.
	/// </summary>
	public void AktivirajAnimiranjeZvezdicaSkrivenePozadine()
	{
		Vector3 touchPosition;
		float inputPointWorldX;
		float inputPointWorldY;
		
		int indeksSlobodneZvezdice = 0;
		
		
		touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		inputPointWorldX = touchPosition.x;
		inputPointWorldY = touchPosition.y;
		
		protekloVremeOdPrethodneIspusteneZvezdice += Time.deltaTime;
		if(protekloVremeOdPrethodneIspusteneZvezdice > vremeCekanjaDoNaredneZvezdice)
		{
			bool postojiSlobodnaZvezdica = false;
			for(int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			{
				// The flag makes the loop keep the first free index rather than the last.
				if((postojiSlobodnaZvezdica == false) && (animiranjeUTokuZvezdiceSkrivenePozadine[i] == false))
				{
					postojiSlobodnaZvezdica = true;
					indeksSlobodneZvezdice = i;
				}
			}
			
			if(postojiSlobodnaZvezdica == true)
			{
				animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
				
				protekloVremeOdPrethodneIspusteneZvezdice = 0.0f;
				vremeCekanjaDoNaredneZvezdice = Random.Range(0.05f, 0.10f);
				
				// Each star starts within 5 world units of the pointer on both axes.
				trenutnaPozicijaXZvezdiceSkrivenePozadine[indeksSlobodneZvezdice] = inputPointWorldX + Random.Range(-5.0f,5.0f);
				trenutnaPozicijaYZvezdiceSkrivenePozadine[indeksSlobodneZvezdice] = inputPointWorldY + Random.Range(-5.0f,5.0f);
				
				// Two coordinate sets are kept per star: a base set and a magnified set at twice
				// the scale. Unzoomed, the pointer position is the base and the magnified set is
				// double it. Zoomed, the pointer position is the magnified set and the base is
				// half its offset from the background centre: position (100, 40) with centre (20,
				// 0) gives base (40, 20).
				if(vrednostZumiranja == 1.0f)
				{
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[indeksSlobodneZvezdice] = trenutnaPozicijaXZvezdiceSkrivenePozadine[indeksSlobodneZvezdice];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[indeksSlobodneZvezdice] = trenutnaPozicijaYZvezdiceSkrivenePozadine[indeksSlobodneZvezdice];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[indeksSlobodneZvezdice] = 2.0f * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[indeksSlobodneZvezdice];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[indeksSlobodneZvezdice] = 2.0f * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[indeksSlobodneZvezdice];
				}
				else
				{
					float hx = pozadinaCentarXOsa;
					float hy = pozadinaCentarYOsa;
					
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[indeksSlobodneZvezdice] = trenutnaPozicijaXZvezdiceSkrivenePozadine[indeksSlobodneZvezdice];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[indeksSlobodneZvezdice] = trenutnaPozicijaYZvezdiceSkrivenePozadine[indeksSlobodneZvezdice];
					
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[indeksSlobodneZvezdice] = 0.5f * (trenutnaPozicijaXZvezdiceSkrivenePozadine[indeksSlobodneZvezdice] - hx);
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[indeksSlobodneZvezdice] = 0.5f * (trenutnaPozicijaYZvezdiceSkrivenePozadine[indeksSlobodneZvezdice] - hy);
				}
				
				
				pomerajXZvezdiceSkrivenePozadine[indeksSlobodneZvezdice] = Random.Range(-2.0f, 2.0f);
				pomerajYZvezdiceSkrivenePozadine[indeksSlobodneZvezdice] = Random.Range(-2.0f, 2.0f);
				alphaZvezdiceSkrivenePozadine[indeksSlobodneZvezdice] = 1.0f;
				scaleZvezdiceSkrivenePozadine[indeksSlobodneZvezdice] = Random.Range(MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE, MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE);
				
				animiranjeUTokuZvezdiceSkrivenePozadine[indeksSlobodneZvezdice] = true;
				
				zvezdiceZaPortDoSkrivenePozadine[indeksSlobodneZvezdice].SetActive(true);
				zvezdiceZaPortDoSkrivenePozadine[indeksSlobodneZvezdice].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[indeksSlobodneZvezdice], trenutnaPozicijaYZvezdiceSkrivenePozadine[indeksSlobodneZvezdice], 0.0f);
				zvezdiceZaPortDoSkrivenePozadine[indeksSlobodneZvezdice].GetComponent<Renderer>().material.color = new Color(1,1,1,alphaZvezdiceSkrivenePozadine[indeksSlobodneZvezdice]);
				// Star size is the current zoom value times the star's random scale.
				zvezdiceZaPortDoSkrivenePozadine[indeksSlobodneZvezdice].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[indeksSlobodneZvezdice], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[indeksSlobodneZvezdice], 1.0f);
			}
		}
	}

	/// <summary>
	/// Moves, fades and expires active stars each frame. Each star lives 1.5 s: fully opaque up to
	/// 1 s, then alpha falls linearly to 0, for example 0.5 at 1.25 s.
	/// </summary>
	public void AnimirajZvezdiceSkrivenePozadine()
	{
		float dtForLVL20;
		dtForLVL20 = Time.deltaTime;
		
		if(animacijaUTokuBarJedneZvezdiceSkrivenePozadine == true)
		{
			for(int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			{
				if(animiranjeUTokuZvezdiceSkrivenePozadine[i] == true)
				{
					vremeAnimiranjaZvezdiceSkrivenePozadine[i] += dtForLVL20;
					
					// An expired star is zeroed, hidden and its slot freed; it is not moved on
					// that frame.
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
						// Each star moves by its random offset times 30 per second, independent of
						// frame rate. The magnified coordinates move twice as far, keeping them at
						// double the base.
						float coeficijentBrzineKretanja = Time.deltaTime * 30.0f;
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] += coeficijentBrzineKretanja * pomerajXZvezdiceSkrivenePozadine[i];
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] += coeficijentBrzineKretanja * pomerajYZvezdiceSkrivenePozadine[i];
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] += 2.0f * coeficijentBrzineKretanja * pomerajXZvezdiceSkrivenePozadine[i];
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] += 2.0f * coeficijentBrzineKretanja * pomerajYZvezdiceSkrivenePozadine[i];
						trenutnaPozicijaXZvezdiceSkrivenePozadine[i] += coeficijentBrzineKretanja * pomerajXZvezdiceSkrivenePozadine[i];
						trenutnaPozicijaYZvezdiceSkrivenePozadine[i] += coeficijentBrzineKretanja * pomerajYZvezdiceSkrivenePozadine[i];
						
						if(vremeAnimiranjaZvezdiceSkrivenePozadine[i] <= 1.0f)
						{
							alphaZvezdiceSkrivenePozadine[i] = 1.0f;
						}
						else
						{
							alphaZvezdiceSkrivenePozadine[i] = 1.0f - ((vremeAnimiranjaZvezdiceSkrivenePozadine[i] - 1.0f)/ 0.5f);
						}
						
						zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0.0f);
						zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alphaZvezdiceSkrivenePozadine[i]);
						zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1.0f);
					}
				}
			}
		}
		
		// The flag is rebuilt after the pass, so it turns false once the last star expires, and
		// later passes are skipped until a new spawn sets it again.
		animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			if(animiranjeUTokuZvezdiceSkrivenePozadine[i] == true)
			{
				animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
			}
		}
	}
	
	public void LokalizujPrikazTextScore(int brojPoena)
	{
		// Scores of 999 or less, including zero and negatives, leave textScore as it is; only
		// larger ones are rewritten here.
		if(brojPoena > 999)
		{
			// The upper part is divided off by 1000. The lower three digits are then
			// split so that each digit prints separately, which keeps zeros: 1005 gives "1" +
			// separator + "005".
			int brojHiljada = brojPoena / 1000;
			brojPoena %= 1000;
			
			int broj100 = brojPoena / 100;
			brojPoena %= 100;
			
			int broj10 = brojPoena / 10;
			brojPoena %= 10;
			
			int broj1 = brojPoena;
			
			textScore.text = System.Convert.ToString(brojHiljada) + stringZaLokalizacijuHiljada + System.Convert.ToString(broj100) + System.Convert.ToString(broj10) + System.Convert.ToString(broj1);
		}
	}
	
	/// <summary>
	/// Uses the same split as the score text, for the level-completed text: 12345 gives "12" +
	/// separator + "345". The part above the thousands is printed whole, so 1234567 gives "1234" +
	/// separator + "567" with no second separator.
	/// </summary>
	public void LokalizujPrikazTextLevelCompleted(int brojPoena)
	{
		if(brojPoena > 999)
		{
			int brojHiljada = brojPoena / 1000;
			brojPoena %= 1000;
			
			int broj100 = brojPoena / 100;
			brojPoena %= 100;
			
			int broj10 = brojPoena / 10;
			brojPoena %= 10;
			
			int broj1 = brojPoena;
			
			textLevelCompleted.text = System.Convert.ToString(brojHiljada) + stringZaLokalizacijuHiljada + System.Convert.ToString(broj100) + System.Convert.ToString(broj10) + System.Convert.ToString(broj1);
		}
		
	}
}
