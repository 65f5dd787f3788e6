/*
 * Drives this level's hidden-background view: a second camera whose viewport grows or shrinks over
 * 0.25 s, hover and click handling for the hint, zoom and back buttons and for items that exist
 * only in that view, a pool of star sprites that trail the mouse, and score text with a thousands
 * separator. The grow and shrink methods share timeOfAnimationFadeInSkrivenaPozadina and only ever
 * add to it, so it has to be zeroed before each run; otherwise they finish at once. Star spawning
 * and star animation share per-slot arrays and the animacijaUTokuBarJedneZvezdiceSkrivenePozadine
 * flag, and InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine clears all of them.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level15 : MonoBehaviour {

/// <summary>
/// Called once per frame and returns true once more than 0.25 s have built up. The fraction p =
/// t/0.25 scales the viewport and moves its centre linearly from the start position to the end
/// position. For example, t = 0.1 gives p = 0.4, so the rect is 40% of its full size.
/// </summary>
public bool SkrivenaPozadinaUvecavaj()
{
	bool zavrsenaAnimacija = false;
	float postotakPovecanja = 0.0f;
	
	//menjanje pozicije skrivene pozadine 
	timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;	
	postotakPovecanja = timeOfAnimationFadeInSkrivenaPozadina/0.25f;
	// This uses the raw t, so on the frame where t passes 0.25 the position overshoots the end;
	// the branch below snaps it back.
	aktuelnaPozicijaXSkrivenePozadine = pocetnaPozicijaXSkrivenePozadine + (KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE - pocetnaPozicijaXSkrivenePozadine)*timeOfAnimationFadeInSkrivenaPozadina/0.25f;
	aktuelnaPozicijaYSkrivenePozadine = pocetnaPozicijaYSkrivenePozadine + (KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE - pocetnaPozicijaYSkrivenePozadine)*timeOfAnimationFadeInSkrivenaPozadina/0.25f;

	// The test is strict, so a t of exactly 0.25 still counts as running and the animation
	// finishes on the next frame.
	if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
	{
		postotakPovecanja = 1.0f;	
		zavrsenaAnimacija = true;
		aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
		aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
	}

	// The camera's own position stays fixed; only its viewport rect is animated.
	kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f);
	// Viewport rects use normalised 0..1 screen units, so the hidden background's size is divided
	// by the screen size and then scaled by p. A p of 0 gives a zero-size rect.
	float c = postotakPovecanja * SIRINA_SKRIVENE_POZADINE/SIRINA_EKRANA;//x
	float d = postotakPovecanja * VISINA_SKRIVENE_POZADINE/VISINA_EKRANA;//y
	// Subtracting half the width keeps the rect centred on (position +
	// SIRINA_EKRANA / 2)/SIRINA_EKRANA, so the view grows outward from that point instead
	// of from its corner.
	float e = -0.5f*c +(aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f)/SIRINA_EKRANA;
	// Same centring as x, but with a fixed offset of 576 in place of half of VISINA_EKRANA.
	float f = -0.5f*d +(aktuelnaPozicijaYSkrivenePozadine + 576.0f)/VISINA_EKRANA;

	kameraZaSkrivenuPozadinu.rect = new Rect	(	e, 	//x
													f,	//y
													c,	//sirina	
													d	//visina			
												);

	return zavrsenaAnimacija;
}

/// <summary>
/// Mirror of the grow method. Here p falls from 1 to 0 over 0.25 s while the centre moves from the
/// end position toward the start position, so the viewport shrinks away. It uses the same
/// accumulating timer.
/// </summary>
public bool SkrivenaPozadinaUmanjuj()
{
	bool zavrsenaAnimacija = false;
	float postotakPovecanja = 0.0f;

	//menjanje pozicije skrivene pozadine 
	timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;	
	postotakPovecanja = 1.0f - timeOfAnimationFadeInSkrivenaPozadina/0.25f;
	aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE + (pocetnaPozicijaXSkrivenePozadine - KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE)*timeOfAnimationFadeInSkrivenaPozadina/0.25f;
	aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + (pocetnaPozicijaYSkrivenePozadine - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE)*timeOfAnimationFadeInSkrivenaPozadina/0.25f;
	
	if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f)
	{
		// A p of 0 leaves a viewport with zero width and zero height.
		postotakPovecanja = 0.0f;	
		zavrsenaAnimacija = true;
		aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
		aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
	}

	kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f, -10.0f);
	float c = postotakPovecanja * SIRINA_SKRIVENE_POZADINE/SIRINA_EKRANA;//x
	float d = postotakPovecanja * VISINA_SKRIVENE_POZADINE/VISINA_EKRANA;//y
	float e = -0.5f*c +(aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f)/SIRINA_EKRANA;
	float f = -0.5f*d +(aktuelnaPozicijaYSkrivenePozadine + 576.0f)/VISINA_EKRANA;

	kameraZaSkrivenuPozadinu.rect = new Rect	(	e, 	//x
													f,	//y
													c,	//sirina	
													d	//visina			
												);
	return zavrsenaAnimacija;
}

/// <summary>
/// Returns true when the object under the cursor should react: a hidden-background item that is
/// still sought and not yet found, or one of the three buttons. Hovering a button shows its
/// highlight sprite (index 1) and puts the other two back to index 0.
/// </summary>
public bool MouseOverSkrivenaPozadina(GameObject pogodjeniObjekat)
{
	int indexPadaSamoAkoSuUkljuceniZumSkriveniPredmeti = 0;
	// With zoom on, the zoom button uses entries 2 and 3 of mustraZoomIn instead of 0 and 1, so
	// its normal and highlight pair follows the zoom state.
	if(zumiranjeUkljucenoSkrivenaLokacija)
	{
		indexPadaSamoAkoSuUkljuceniZumSkriveniPredmeti = 2;
	}
	bool spremnoZaReakciju = false;
		
	// Only indices from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to
	// UKUPAN_BROJ_PREDMETA are checked here. Both the sought flag (1) and the not-found flag (0)
	// must hold.
	for (int ind=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ind<UKUPAN_BROJ_PREDMETA; ind++)//prolazak kroz predmete koji se nalaze u skrivenoj pozadini
		{	
			if (predmeti[ind]==pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[ind]==1 && currentPlayerDaLiJeNadjenDatiPredmet[ind]==0)
				{
					spremnoZaReakciju=true;
				}
		}	
					
		//vracanje u_main_menu
		if (backToMainMenu==pogodjeniObjekat) 
		{
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indexPadaSamoAkoSuUkljuceniZumSkriveniPredmeti + 0].GetComponent<SpriteRenderer>().sprite;
		
			spremnoZaReakciju=true;
		}

		//zoomIn
		if (zoomInSkrivenaLokacija==pogodjeniObjekat) 
		{	
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indexPadaSamoAkoSuUkljuceniZumSkriveniPredmeti + 1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			

			spremnoZaReakciju=true;
		}
	
		//hint
		if (hintHint==pogodjeniObjekat && DaLiPostojiHintUProstoriji() && DaLiPostojiSkriveniPredmetUSkrivenojPozadini()) 
		{	
			// The hint lights up and counts as reacting only after its charge time is full; the
			// other two buttons are reset either way.
			if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
			{
				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
				spremnoZaReakciju=true;
			}
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indexPadaSamoAkoSuUkljuceniZumSkriveniPredmeti + 0].GetComponent<SpriteRenderer>().sprite;


		}
	return spremnoZaReakciju;
}

/// <summary>
/// Puts all three buttons back to their normal sprites, keeping the zoom button on the pair chosen
/// by the zoom state.
/// </summary>
public void MouseNotOverSkrivenaPozadina()
{
	int indexPadaSamoAkoSuUkljuceniZumSkriveniPredmeti = 0;
	if(zumiranjeUkljucenoSkrivenaLokacija)
	{
		indexPadaSamoAkoSuUkljuceniZumSkriveniPredmeti = 2;
	}

	backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
	zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indexPadaSamoAkoSuUkljuceniZumSkriveniPredmeti + 0].GetComponent<SpriteRenderer>().sprite;
	hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
}

/// <summary>
/// Turns a clicked button into a code: 101 for hint, 102 for zoom, 109 for back, and -10 for
/// anything else. Unlike hover, a hint click needs only DaLiPostojiHintUProstoriji and does not
/// check the charge.
/// </summary>
public int PritisnutoDugmeSkrivenaPozadina(GameObject pogodjeniObjekat)
{
int daLiPritisnut = -10;
		//hint
	if (hintHint==pogodjeniObjekat && DaLiPostojiHintUProstoriji()) 
	{			
	daLiPritisnut = 101;
	}

		//zoomIn
	if (zoomInSkrivenaLokacija==pogodjeniObjekat) daLiPritisnut = 102;	

		//back to Main Menu
	if (backToMainMenu==pogodjeniObjekat) daLiPritisnut = 109;	

	return daLiPritisnut;
}
/// <summary>
/// Returns the index of a clicked hidden-background item that is sought and not yet found, or -10
/// otherwise. The loop never stops early, so if an object appears more than once the last match
/// wins.
/// </summary>
public int PritisnutoDugmeSkrivenaPozadinaIznadPredmeta(GameObject pogodjeniObjekat)
{
int elementZaRet = -10;


for (int ind=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ind<UKUPAN_BROJ_PREDMETA; ind++)//prolazak kroz predmete koji se nalaze u skrivenoj pozadini
	{	
		if (predmeti[ind]==pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[ind]==1 && currentPlayerDaLiJeNadjenDatiPredmet[ind]==0)
		{
			elementZaRet = ind;
		}
	}
	return elementZaRet;	

}

/// <summary>
/// Shows the hidden-location zoom button in place of the main one; IskljuciZoomInSkrivenaLokacija
/// swaps them back.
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
/// Sets every star slot back to idle and zeroes its coordinates, timer, alpha and scale. The star
/// GameObjects are not deactivated here.
/// </summary>
public void InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine()
{
	animacijaUTokuBarJedneZvezdiceSkrivenePozadine=false;
	protekloVremeOdPrethodneIspusteneZvezdice=0.0f;
			for (int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			{
				ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i]=0.0f;
				ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i]=0.0f;
				ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]=0.0f;
				ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]=0.0f;
				trenutnaPozicijaXZvezdiceSkrivenePozadine[i]=0.0f;
				trenutnaPozicijaYZvezdiceSkrivenePozadine[i]=0.0f;
				pomerajXZvezdiceSkrivenePozadine[i]=0.0f;
				pomerajYZvezdiceSkrivenePozadine[i]=0.0f;
				vremeAnimiranjaZvezdiceSkrivenePozadine[i]=0.0f;
				alphaZvezdiceSkrivenePozadine[i]=0.0f;
				scaleZvezdiceSkrivenePozadine[i]=0.0f;
				animiranjeUTokuZvezdiceSkrivenePozadine[i]=false;
			}
}



/// <summary>
/// Called each frame while the mouse trail runs. It starts at most one star per call, in the first
/// free slot, once the random wait has passed. If every slot is busy the timer keeps growing, so a
/// slot that frees up is filled at once.
/// </summary>
public void AktivirajAnimiranjeZvezdicaSkrivenePozadine()
{
	Vector3 tmp;
	float pozicijaMisaX;
	float pozicijaMisaY;
	int elementNizaZaPocetak=0;

	// The mouse position is converted from screen to world through the main camera, and the star
	// appears within ±5 units of it on each axis.
	tmp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	pozicijaMisaX = tmp.x;
	pozicijaMisaY = tmp.y;

		protekloVremeOdPrethodneIspusteneZvezdice+=Time.deltaTime;
	
		if (protekloVremeOdPrethodneIspusteneZvezdice>vremeCekanjaDoNaredneZvezdice)
		{
			bool spremanNovi=false;
			for (int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
				{
					if (!spremanNovi && !animiranjeUTokuZvezdiceSkrivenePozadine[i]) // uzimam prvu slobodnu
					{
						spremanNovi=true;
						elementNizaZaPocetak=i;
					}
				}

			if (spremanNovi)
			{	
				animacijaUTokuBarJedneZvezdiceSkrivenePozadine=true;
				protekloVremeOdPrethodneIspusteneZvezdice=0;
				// The next gap is a random 0.05 to 0.1 s, which gives at most about 10 to 20 stars
				// per second.
				vremeCekanjaDoNaredneZvezdice=  Random.Range(0.05f, 0.1f);
				trenutnaPozicijaXZvezdiceSkrivenePozadine[elementNizaZaPocetak] = pozicijaMisaX + Random.Range(-5.0f,5.0f);
				trenutnaPozicijaYZvezdiceSkrivenePozadine[elementNizaZaPocetak] = pozicijaMisaY + Random.Range(-5.0f,5.0f);
				

				// Each star keeps two coordinate sets. When not zoomed, the plain set is the spawn
				// point and the enlarged set is double it. When zoomed, the enlarged set is the
				// spawn point and the plain set is half its offset from the background centre:
				// spawn x 10 with centre 4 gives plain 3 and enlarged 10. The zoom test is exact
				// float equality with 1.
				if (vrednostZumiranja==1.0f)
				{
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[elementNizaZaPocetak] = trenutnaPozicijaXZvezdiceSkrivenePozadine[elementNizaZaPocetak];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[elementNizaZaPocetak] = trenutnaPozicijaYZvezdiceSkrivenePozadine[elementNizaZaPocetak];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[elementNizaZaPocetak] = 2.0f*ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[elementNizaZaPocetak];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[elementNizaZaPocetak] = 2.0f*ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[elementNizaZaPocetak];
				}
				else
				{
					float tcX = pozadinaCentarXOsa;
					float tcY = pozadinaCentarYOsa;

					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[elementNizaZaPocetak] = trenutnaPozicijaXZvezdiceSkrivenePozadine[elementNizaZaPocetak];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[elementNizaZaPocetak] = trenutnaPozicijaYZvezdiceSkrivenePozadine[elementNizaZaPocetak];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[elementNizaZaPocetak] = 0.5f*(trenutnaPozicijaXZvezdiceSkrivenePozadine[elementNizaZaPocetak] - tcX);
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[elementNizaZaPocetak] = 0.5f*(trenutnaPozicijaYZvezdiceSkrivenePozadine[elementNizaZaPocetak] - tcY);
				}

				pomerajXZvezdiceSkrivenePozadine[elementNizaZaPocetak] = Random.Range(-2.0f,2.0f);
				pomerajYZvezdiceSkrivenePozadine[elementNizaZaPocetak] = Random.Range(-2.0f,2.0f);
				alphaZvezdiceSkrivenePozadine[elementNizaZaPocetak] = 1.0f;
				scaleZvezdiceSkrivenePozadine[elementNizaZaPocetak] = Random.Range(MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE,MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE);
				animiranjeUTokuZvezdiceSkrivenePozadine[elementNizaZaPocetak] = true;
				zvezdiceZaPortDoSkrivenePozadine[elementNizaZaPocetak].SetActive(true);
				zvezdiceZaPortDoSkrivenePozadine[elementNizaZaPocetak].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[elementNizaZaPocetak],trenutnaPozicijaYZvezdiceSkrivenePozadine[elementNizaZaPocetak],0.0f);
				zvezdiceZaPortDoSkrivenePozadine[elementNizaZaPocetak].GetComponent<Renderer>().material.color = new Color(1.0f,1.0f,1.0f,alphaZvezdiceSkrivenePozadine[elementNizaZaPocetak]);
				// The scale is multiplied by vrednostZumiranja so the stars match the current
				// zoom.
				zvezdiceZaPortDoSkrivenePozadine[elementNizaZaPocetak].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdiceSkrivenePozadine[elementNizaZaPocetak],vrednostZumiranja*scaleZvezdiceSkrivenePozadine[elementNizaZaPocetak],1.0f);
			}	
		}
	}

/// <summary>
/// Moves and fades every active star and retires any older than 1.5 s. It then recomputes the
/// shared flag, so this loop is skipped while no star is active.
/// </summary>
public void AnimirajZvezdiceSkrivenePozadine()
{
	float dT = Time.deltaTime;

	if (animacijaUTokuBarJedneZvezdiceSkrivenePozadine)
	{
		for (int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			{
				if (animiranjeUTokuZvezdiceSkrivenePozadine[i])
				{
			
				vremeAnimiranjaZvezdiceSkrivenePozadine[i]+=dT;
					if (vremeAnimiranjaZvezdiceSkrivenePozadine[i]>1.5f)
					{
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i]=0.0f;
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i]=0.0f;
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]=0.0f;
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]=0.0f;
						trenutnaPozicijaXZvezdiceSkrivenePozadine[i]=0.0f;
						trenutnaPozicijaYZvezdiceSkrivenePozadine[i]=0.0f;
						pomerajXZvezdiceSkrivenePozadine[i]=0.0f;
						pomerajYZvezdiceSkrivenePozadine[i]=0.0f;
						vremeAnimiranjaZvezdiceSkrivenePozadine[i]=0.0f;
						alphaZvezdiceSkrivenePozadine[i]=0.0f;
						scaleZvezdiceSkrivenePozadine[i]=0.0f;
						animiranjeUTokuZvezdiceSkrivenePozadine[i]=false;
						zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);
					}
					else
					{
						// Each axis moves at pomeraj × 30 units per second, so at most 60, since
						// pomeraj lies in [-2, 2]. The enlarged coordinates move twice as far per
						// frame.
						float brzina = Time.deltaTime*30.0f;
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] += brzina*pomerajXZvezdiceSkrivenePozadine[i];
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] += brzina*pomerajYZvezdiceSkrivenePozadine[i];
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] += 2.0f*brzina*pomerajXZvezdiceSkrivenePozadine[i];
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] += 2.0f*brzina*pomerajYZvezdiceSkrivenePozadine[i];
						trenutnaPozicijaXZvezdiceSkrivenePozadine[i] += brzina*pomerajXZvezdiceSkrivenePozadine[i];
						trenutnaPozicijaYZvezdiceSkrivenePozadine[i] += brzina*pomerajYZvezdiceSkrivenePozadine[i];
						if (vremeAnimiranjaZvezdiceSkrivenePozadine[i]<=1.0f)
						{
							alphaZvezdiceSkrivenePozadine[i]=1.0f;
						}
						else
						{
							// A star stays fully opaque for its first second and then fades
							// linearly to 0 at 1.5 s; at 1.25 s its alpha is 0.5.
							alphaZvezdiceSkrivenePozadine[i]=1.0f - (vremeAnimiranjaZvezdiceSkrivenePozadine[i]-1.0f)/0.5f;
						}
				
						zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i],trenutnaPozicijaYZvezdiceSkrivenePozadine[i],0.0f);
						zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(1.0f,1.0f,1.0f,alphaZvezdiceSkrivenePozadine[i]);
						zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdiceSkrivenePozadine[i],vrednostZumiranja*scaleZvezdiceSkrivenePozadine[i],1.0f);
					}
				}
			}
	}
	// The flag is rebuilt from the slots, so it drops once the last star retires and rises again
	// after AktivirajAnimiranjeZvezdicaSkrivenePozadine starts a new one.
	animacijaUTokuBarJedneZvezdiceSkrivenePozadine=false;
	for (int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			if (animiranjeUTokuZvezdiceSkrivenePozadine[i])
			{
				animacijaUTokuBarJedneZvezdiceSkrivenePozadine=true;
			}
		}
	}

/// <summary>
/// Only values above 999 are rewritten. Smaller scores leave textScore unchanged. The part above
/// 1000 goes before the local separator. Hundreds, tens and
/// ones are then printed as one digit each, so zeros are kept: 1005 becomes "1", then the
/// separator, then "005".
/// </summary>
public void LokalizujPrikazTextScore(int brojPoena)
{
	if (brojPoena > 999)
	{
		// The part above 1000 has no upper limit: 1234567 gives "1234", the separator, then "567",
		// with no second separator.
		int hiljade = brojPoena/1000;
		brojPoena %= 1000;
		int stotine = brojPoena/100;
		brojPoena %= 100;
		int desetice = brojPoena/10;
		brojPoena %= 10;
		int jedinice = brojPoena;
		textScore.text = System.Convert.ToString(hiljade) + stringZaLokalizacijuHiljada + System.Convert.ToString(stotine) + System.Convert.ToString(desetice) + System.Convert.ToString(jedinice);
	}
}

/// <summary>
/// Splits the digits the same way as LokalizujPrikazTextScore but writes to textLevelCompleted;
/// scores of 999 or less leave that text unchanged.
/// </summary>
public void LokalizujPrikazTextLevelCompleted(int brojPoena)
{
	if (brojPoena > 999)
	{
		int hiljade = brojPoena/1000;
		brojPoena %= 1000;
		int stotine = brojPoena/100;
		brojPoena %= 100;
		int desetice = brojPoena/10;
		brojPoena %= 10;
		int jedinice = brojPoena;
		textLevelCompleted.text = System.Convert.ToString(hiljade) + stringZaLokalizacijuHiljada + System.Convert.ToString(stotine) + System.Convert.ToString(desetice) + System.Convert.ToString(jedinice);
	}
}

}
