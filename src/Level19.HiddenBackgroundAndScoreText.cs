/*
 * Drives the hidden-background panel of Level19 through the shared fields of the partial class.
 * Each frame the viewport of a second camera grows or shrinks around an animated centre over 0.25
 * s. Hover and click handlers swap button sprites and report which hidden item or button was hit.
 * A fixed pool of star objects is reused: stars spawn near the mouse, drift, fade and free their
 * slot. Scores are formatted with a localized thousands separator. The grow and shrink steps only
 * add to the shared timer, so it has to be zeroed before each new animation.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level19 : MonoBehaviour {

//***************************************** funkcije za skrivenu pozadinu

	public bool SkrivenaPozadinaUvecavaj() {

		// Called once per frame until it returns true, at which point the viewport has reached
		// full size at the end position.
		bool animacijaJeZavrsena = false;
		float scale = 0f;

		// The timer runs from 0 to 0.25 s, so scale rises linearly from 0 to 1; at 0.1 s the scale
		// is 0.4.
		timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
		scale = (timeOfAnimationFadeInSkrivenaPozadina / 0.25f);

		// The centre moves from the start point to the end point by the same fraction as the
		// scale, so size and position finish together.
		aktuelnaPozicijaXSkrivenePozadine = pocetnaPozicijaXSkrivenePozadine + ((KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE - pocetnaPozicijaXSkrivenePozadine) * (timeOfAnimationFadeInSkrivenaPozadina / 0.25f));
		aktuelnaPozicijaYSkrivenePozadine = pocetnaPozicijaYSkrivenePozadine + ((KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE - pocetnaPozicijaYSkrivenePozadine) * (timeOfAnimationFadeInSkrivenaPozadina / 0.25f));

		// Past 0.25 s the fraction would exceed 1, so scale and position are clamped to their
		// final values before the rect is built.
		if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f) {

			scale = 1f;
			animacijaJeZavrsena = true;
			aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;

		}
		
		// postavljamo kameru za skrivenu pozadinu
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);
		// Rect values are viewport fractions of the screen. A world offset measured from the
		// screen centre maps to 0..1 through (pos + W/2) / W, and half the width is subtracted so
		// the rect is centred on that point. For example, W = 1000, background width 500, position
		// 0 and scale 1 give width 0.5 and x = -0.25 + 0.5 = 0.25.
		float novaSirina = (scale * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA);
		float novaVisina = (scale * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA);
		float novaPoX = -0.5f * novaSirina + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / (SIRINA_EKRANA);
		float novaPoY = -0.5f * novaVisina + (aktuelnaPozicijaYSkrivenePozadine + VISINA_EKRANA / 2f) / (VISINA_EKRANA);
		kameraZaSkrivenuPozadinu.rect = new Rect(novaPoX, novaPoY, novaSirina, novaVisina);

		return animacijaJeZavrsena;

	}

	/// <summary>
	/// Mirror of the grow step, called per frame: scale falls from 1 to 0 over 0.25 s while the
	/// centre moves from the end point back toward the start point.
	/// </summary>
	public bool SkrivenaPozadinaUmanjuj() {

		bool animacijaJeZavrsena = false;
		float scale = 0f;
		
		timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
		scale = 1f - (timeOfAnimationFadeInSkrivenaPozadina / 0.25f);		

		aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE + ((pocetnaPozicijaXSkrivenePozadine - KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE) * (timeOfAnimationFadeInSkrivenaPozadina / 0.25f));
		aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + ((pocetnaPozicijaYSkrivenePozadine - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE) * (timeOfAnimationFadeInSkrivenaPozadina / 0.25f));


		
		// Once the time is up the scale is forced to 0, which collapses the viewport to zero size.
		if (timeOfAnimationFadeInSkrivenaPozadina > 0.25f) {
			
			scale = 0f;
			animacijaJeZavrsena = true;
			aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
			
		}
		
		// postavljamo kameru za skrivenu pozadinu
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);
		float novaSirina = (scale * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA);
		float novaVisina = (scale * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA);
		float novaPoX = -0.5f * novaSirina + (aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / (SIRINA_EKRANA);
		float novaPoY = -0.5f * novaVisina + (aktuelnaPozicijaYSkrivenePozadine + VISINA_EKRANA / 2f) / (VISINA_EKRANA);
		kameraZaSkrivenuPozadinu.rect = new Rect(novaPoX, novaPoY, novaSirina, novaVisina);
		
		return animacijaJeZavrsena;
		
	}



	/// <summary>
	/// Returns true when the hit object is a hidden item still to be found, or an active panel
	/// button. It also sets the hover sprite on the hit button and the normal sprite on the others.
	/// </summary>
	public bool MouseOverSkrivenaPozadina(GameObject pogodjeniObjekat) {

		// The zoom-in sprite array keeps the normal and hover pair at 0 and 1, and the pair used
		// while zoom is on at 2 and 3; this offset selects the pair.
		int dodatakXYWidthHeight = 0;
		if (zumiranjeUkljucenoSkrivenaLokacija) dodatakXYWidthHeight = 2;

		// provera da li je mis iznad skrivenog predmeta
		bool daLiJeMisIznadSkrivenogPredmeta = false;
		// Items placed in the hidden background occupy the indices from the main-picture item
		// count up to the total. An item counts only while it is sought (flag 1) and not yet found
		// (flag 0).
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			if ((predmeti[i] == pogodjeniObjekat)&&(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)&&(currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)) daLiJeMisIznadSkrivenogPredmeta = true;
		}

		// prelazak miša preko dugmeta za zatvaranje panela skrivene pozadine
		if (backToMainMenu == pogodjeniObjekat) {
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + dodatakXYWidthHeight].GetComponent<SpriteRenderer>().sprite;
			daLiJeMisIznadSkrivenogPredmeta = true;
		}

		// prelazak miša preko dugmeta za uvećavanje zoom in
		if (zoomInSkrivenaLokacija == pogodjeniObjekat) {
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + dodatakXYWidthHeight + 1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
			daLiJeMisIznadSkrivenogPredmeta = true;
		}

		// prelazak miša preko dugmeta za hint
		if ((hintHint == pogodjeniObjekat)&&DaLiPostojiHintUProstoriji()&&DaLiPostojiSkriveniPredmetUSkrivenojPozadini()) {

			// Below full charge the hint keeps its current sprite and the hover is not reported.
			// The other two buttons are still reset to normal.
			if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) {
				hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
				daLiJeMisIznadSkrivenogPredmeta = true;
			}

			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + dodatakXYWidthHeight].GetComponent<SpriteRenderer>().sprite;

		}

		return daLiJeMisIznadSkrivenogPredmeta;
	}

	public void MouseNotOverSkrivenaPozadina() {

		int dodatakXYWidthHeight = 0;
		if (zumiranjeUkljucenoSkrivenaLokacija) dodatakXYWidthHeight = 2;

		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[0 + dodatakXYWidthHeight].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
		
	}

	/// <summary>
	/// Maps a click to a code: 101 for hint, 102 for zoom, 109 for back, and -10 when nothing
	/// matched. Unlike hover, the hint click checks only that the room has a hint.
	/// </summary>
	public int PritisnutoDugmeSkrivenaPozadina(GameObject pogodjeniObjekat) {

		int indikatorPritiskanjaDugmeta = -10;

		if ((hintHint == pogodjeniObjekat)&&DaLiPostojiHintUProstoriji()) indikatorPritiskanjaDugmeta = 101;
		if (zoomInSkrivenaLokacija == pogodjeniObjekat) indikatorPritiskanjaDugmeta = 102;
		if (backToMainMenu == pogodjeniObjekat) indikatorPritiskanjaDugmeta = 109;

		return indikatorPritiskanjaDugmeta;
	}

	/// <summary>
	/// Returns the array index of the clicked hidden item if it is sought and not yet found,
	/// otherwise -10.
	/// </summary>
	public int PritisnutoDugmeSkrivenaPozadinaIznadPredmeta(GameObject pogodjeniObjekat) {
		int indikatorPritiskanjaDugmeta = -10;
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			if ((predmeti[i] == pogodjeniObjekat)&&(currentPlayerDaLiSeTraziDatiPredmet[i] == 1)&&(currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)) indikatorPritiskanjaDugmeta = i;
		}
		return indikatorPritiskanjaDugmeta;
	}

	/// <summary>
	/// Swaps the main zoom-in button for the panel's own, so only one of the two is active.
	/// </summary>
	public void UkljuciZoomInSkrivenaLokacija() {
		
		zoomIn.SetActive(false);
		zoomInSkrivenaLokacija.SetActive(true);
		
	}

	/// <summary>
	/// Restores the main zoom-in button and hides the panel's one.
	/// </summary>
	public void IskljuciZoomInSkrivenaLokacija() {
		
		zoomIn.SetActive(true);
		zoomInSkrivenaLokacija.SetActive(false);		
	}



	/// <summary>
	/// Puts every star slot back to the idle state: zero coordinates, zero drift, time, alpha and
	/// scale, and not animating.
	/// </summary>
	public void InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine() {

		animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
		protekloVremeOdPrethodneIspusteneZvezdice = 0f;

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {

			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = 0f;
			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = 0f;
			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = 0f;
			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = 0f;
			trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = 0f;
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = 0f;
			pomerajXZvezdiceSkrivenePozadine[i] = 0f;
			pomerajYZvezdiceSkrivenePozadine[i] = 0f;
			vremeAnimiranjaZvezdiceSkrivenePozadine[i] = 0f;
			alphaZvezdiceSkrivenePozadine[i] = 0f;
			scaleZvezdiceSkrivenePozadine[i] = 0f;
			animiranjeUTokuZvezdiceSkrivenePozadine[i] = false;

		}

	}

	/// <summary>
	/// Spawns at most one star per call at a random offset from the mouse. Spawns are spaced by a
	/// random interval of 0.05 to 0.1 s and are limited by the number of free pool slots.
	/// </summary>
	public void AktivirajAnimiranjeZvezdicaSkrivenePozadine() {

		Vector3 kliknutaPozicijaUWorldKoordinatama;
		kliknutaPozicijaUWorldKoordinatama = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		float mouseX = kliknutaPozicijaUWorldKoordinatama.x;
		float mouseY = kliknutaPozicijaUWorldKoordinatama.y;
		int indikatorIndeksaUNizuSlobodneZvezdice = 0;

		// Time keeps accumulating while all slots are busy, so a star appears on the first call
		// after a slot frees.
		protekloVremeOdPrethodneIspusteneZvezdice += Time.deltaTime;

		if (protekloVremeOdPrethodneIspusteneZvezdice > vremeCekanjaDoNaredneZvezdice) {

			bool nadjenaJednaSlobodnaZvezdica = false;
			// Picks the lowest-index slot that is not animating; later free slots are ignored.
			for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
				if ((!nadjenaJednaSlobodnaZvezdica)&&(!animiranjeUTokuZvezdiceSkrivenePozadine[i])) {
					nadjenaJednaSlobodnaZvezdica = true;
					indikatorIndeksaUNizuSlobodneZvezdice = i;
				}
			}
			
			if (nadjenaJednaSlobodnaZvezdica) {
				
				// dižemo indikator da je u toku animiranje zvezdica
				animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
				
				protekloVremeOdPrethodneIspusteneZvezdice = 0f;
				vremeCekanjaDoNaredneZvezdice = Random.Range(0.05f, 0.1f);
				
				// podešavamo početne poziciju za datu zvezdicu 
				float poX = mouseX + Random.Range(-5f, 5f);
				// The start point is jittered up to ±5 world units on each axis around the cursor.
				float poY = mouseY + Random.Range(-5f, 5f);
				trenutnaPozicijaXZvezdiceSkrivenePozadine[indikatorIndeksaUNizuSlobodneZvezdice] = poX;
				trenutnaPozicijaYZvezdiceSkrivenePozadine[indikatorIndeksaUNizuSlobodneZvezdice] = poY;


				// At zoom 1 the current position is the unzoomed coordinate and the zoomed one is
				// double it. Otherwise the position is taken as zoomed, and the unzoomed value is
				// half its offset from the background centre: x = 10 with centre 4 gives 3.
				if (vrednostZumiranja == 1f) {
					
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[indikatorIndeksaUNizuSlobodneZvezdice] = trenutnaPozicijaXZvezdiceSkrivenePozadine[indikatorIndeksaUNizuSlobodneZvezdice];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[indikatorIndeksaUNizuSlobodneZvezdice] = trenutnaPozicijaYZvezdiceSkrivenePozadine[indikatorIndeksaUNizuSlobodneZvezdice];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[indikatorIndeksaUNizuSlobodneZvezdice] = 2f * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[indikatorIndeksaUNizuSlobodneZvezdice];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[indikatorIndeksaUNizuSlobodneZvezdice] = 2f * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[indikatorIndeksaUNizuSlobodneZvezdice];
					
				} else {
			
					float pomocnaZaPoX = pozadinaCentarXOsa;
					float pomocnaZaPoY = pozadinaCentarYOsa;
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[indikatorIndeksaUNizuSlobodneZvezdice] = trenutnaPozicijaXZvezdiceSkrivenePozadine[indikatorIndeksaUNizuSlobodneZvezdice];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[indikatorIndeksaUNizuSlobodneZvezdice] = trenutnaPozicijaYZvezdiceSkrivenePozadine[indikatorIndeksaUNizuSlobodneZvezdice];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[indikatorIndeksaUNizuSlobodneZvezdice] = 0.5f * (trenutnaPozicijaXZvezdiceSkrivenePozadine[indikatorIndeksaUNizuSlobodneZvezdice] - pomocnaZaPoX);
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[indikatorIndeksaUNizuSlobodneZvezdice] = 0.5f * (trenutnaPozicijaYZvezdiceSkrivenePozadine[indikatorIndeksaUNizuSlobodneZvezdice] - pomocnaZaPoY);
					
				}

				// podešavamo pomeraj za datu zvezdicu				
				pomerajXZvezdiceSkrivenePozadine[indikatorIndeksaUNizuSlobodneZvezdice] = Random.Range(-2f, 2f);
				// The drift per axis, between -2 and 2, is fixed for the star's whole life and is
				// scaled by frame time in the animate step.
				pomerajYZvezdiceSkrivenePozadine[indikatorIndeksaUNizuSlobodneZvezdice] = Random.Range(-2f, 2f);

				alphaZvezdiceSkrivenePozadine[indikatorIndeksaUNizuSlobodneZvezdice] = 1f;
				scaleZvezdiceSkrivenePozadine[indikatorIndeksaUNizuSlobodneZvezdice] = Random.Range(MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE, MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE);
				animiranjeUTokuZvezdiceSkrivenePozadine[indikatorIndeksaUNizuSlobodneZvezdice] = true;
				
				// akcije u vezi prikazivanja zvezdice
				zvezdiceZaPortDoSkrivenePozadine[indikatorIndeksaUNizuSlobodneZvezdice].SetActive(true);
				zvezdiceZaPortDoSkrivenePozadine[indikatorIndeksaUNizuSlobodneZvezdice].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[indikatorIndeksaUNizuSlobodneZvezdice], trenutnaPozicijaYZvezdiceSkrivenePozadine[indikatorIndeksaUNizuSlobodneZvezdice], 0f);
				zvezdiceZaPortDoSkrivenePozadine[indikatorIndeksaUNizuSlobodneZvezdice].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceSkrivenePozadine[indikatorIndeksaUNizuSlobodneZvezdice]);
				// The displayed scale is the star's random scale multiplied by the current zoom
				// value.
				zvezdiceZaPortDoSkrivenePozadine[indikatorIndeksaUNizuSlobodneZvezdice].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[indikatorIndeksaUNizuSlobodneZvezdice], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[indikatorIndeksaUNizuSlobodneZvezdice], 1f);
				
				
			}
			
		}


	}

	/// <summary>
	/// Called per frame to advance every active star. A star lives 1.5 s: it is fully opaque for
	/// the first second, then fades linearly to zero over the last 0.5 s.
	/// </summary>
	public void AnimirajZvezdiceSkrivenePozadine() {

		float vremeOdPretPredhodnogFrejma = Time.deltaTime;
		
		// animacija zvezdica ako je ikada bilo koja od njih aktivirana od strane korisnika
		if (animacijaUTokuBarJedneZvezdiceSkrivenePozadine) {
			for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
				
				if (animiranjeUTokuZvezdiceSkrivenePozadine[i]) {
					
					vremeAnimiranjaZvezdiceSkrivenePozadine[i] += vremeOdPretPredhodnogFrejma;
					// On expiry every field of the slot is zeroed and the object is hidden, which
					// makes the slot free for the next spawn.
					if (vremeAnimiranjaZvezdiceSkrivenePozadine[i] > 1.5f) {
						
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = 0f;
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = 0f;
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = 0f;
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = 0f;
						trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = 0f;
						trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = 0f;
						pomerajXZvezdiceSkrivenePozadine[i] = 0f;
						pomerajYZvezdiceSkrivenePozadine[i] = 0f;
						vremeAnimiranjaZvezdiceSkrivenePozadine[i] = 0f;
						alphaZvezdiceSkrivenePozadine[i] = 0f;
						scaleZvezdiceSkrivenePozadine[i] = 0f;
						animiranjeUTokuZvezdiceSkrivenePozadine[i] = false;
						zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);
						
						
					} else {
						
						// Motion is 30 × deltaTime × drift per frame: at 60 fps with drift 2 a
						// star moves 1 unit per frame, and the zoomed coordinates move twice that.
						float faktorDaljegPrevlacenjaPorta = Time.deltaTime * 30f;
						
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] += faktorDaljegPrevlacenjaPorta * pomerajXZvezdiceSkrivenePozadine[i];
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] += faktorDaljegPrevlacenjaPorta * pomerajYZvezdiceSkrivenePozadine[i];
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] += 2f * faktorDaljegPrevlacenjaPorta * pomerajXZvezdiceSkrivenePozadine[i];
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] += 2f * faktorDaljegPrevlacenjaPorta * pomerajYZvezdiceSkrivenePozadine[i];
						
						// The shown position uses only the current coordinates; the stored zoomed
						// and unzoomed copies are advanced alongside it.
						trenutnaPozicijaXZvezdiceSkrivenePozadine[i] += faktorDaljegPrevlacenjaPorta * pomerajXZvezdiceSkrivenePozadine[i];
						trenutnaPozicijaYZvezdiceSkrivenePozadine[i] += faktorDaljegPrevlacenjaPorta * pomerajYZvezdiceSkrivenePozadine[i];
						
						
						if (vremeAnimiranjaZvezdiceSkrivenePozadine[i] <= 1f) {
							alphaZvezdiceSkrivenePozadine[i] = 1f;
						} else {
							// At 1.25 s the alpha is 1 - 0.25 / 0.5 = 0.5, and it reaches 0 at 1.5
							// s.
							alphaZvezdiceSkrivenePozadine[i] = 1f - ((vremeAnimiranjaZvezdiceSkrivenePozadine[i] - 1f) / 0.5f);							
						}
						
						zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0f);
						zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceSkrivenePozadine[i]);
						zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1f);
						
						
					}
					
				}
			}
			
		}
		
		// provera da li je aktivna animacija bilo koje od zvezdica
		animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
		// The flag is recomputed after the update, so it drops to false on the frame the last star
		// expires.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
			if (animiranjeUTokuZvezdiceSkrivenePozadine[i]) {
				animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
			}
		}

	}

//***************************************** funkcije za lokalizaciju

	public void LokalizujPrikazTextScore(int brojPoena) {
		
		// Only values of 1000 and above are rewritten, and the text is left unchanged otherwise.
		// The last three digits are kept one by one so zeros survive: 1005 becomes "1" + separator
		// + "005". Everything above the thousands goes into the first part, so 1234567 becomes
		// "1234" + separator + "567" with a single separator.
		if (brojPoena > 999) {
			
			int prviBroj = brojPoena / 1000;
			brojPoena = brojPoena % 1000;
			
			int drugiBroj = brojPoena / 100;
			brojPoena = brojPoena % 100;
			
			int treciBroj = brojPoena / 10;
			brojPoena = brojPoena % 10;
			
			int cetvrtiBroj = brojPoena;

			textScore.text = System.Convert.ToString(prviBroj) + stringZaLokalizacijuHiljada + System.Convert.ToString(drugiBroj) + System.Convert.ToString(treciBroj) + System.Convert.ToString(cetvrtiBroj);
			
		}
		
	}

	/// <summary>
	/// Same split as the score formatter, written to the level-completed text instead; values of
	/// 999 or less leave that text untouched.
	/// </summary>
	public void LokalizujPrikazTextLevelCompleted(int brojPoena) {
		
		if (brojPoena > 999) {
			
			int prviBroj = brojPoena / 1000;
			brojPoena = brojPoena % 1000;
			
			int drugiBroj = brojPoena / 100;
			brojPoena = brojPoena % 100;
			
			int treciBroj = brojPoena / 10;
			brojPoena = brojPoena % 10;
			
			int cetvrtiBroj = brojPoena;
			
			textLevelCompleted.text = System.Convert.ToString(prviBroj) + stringZaLokalizacijuHiljada + System.Convert.ToString(drugiBroj) + System.Convert.ToString(treciBroj) + System.Convert.ToString(cetvrtiBroj);
			
		}
		
	}

}
