/*
 * Shows, fades and hides the two end-of-level overlays of the mini game: the times-up panel and
 * the level-finished panel with its large stars and continue button. The activate methods fill the
 * ten shared textUMeniju slots from a caller's string array and lay them out, and the Zatamni
 * methods set the same objects to transparent black so a fade-in can start from invisible. The
 * three fade methods share the timer timeOfAnimationLevelFinished, so
 * SetTimeOfAnimationLevelFinishedToZero has to be called before each fade. Each fade call adds one
 * frame's delta time and returns true once more than 0.25 s have built up. The last method resets
 * the counters and star arrays for the animation that moves score and remaining time into the
 * level-completed total.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame01 : MonoBehaviour {

	/// <summary>
	/// The string array needs at least ten entries or the loop throws IndexOutOfRangeException;
	/// entry 0 is the heading and gets fontSizeNaslov, entries 1 to 9 get fontSizeText.
	/// </summary>
	public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText) {
		timesUpPozadina.SetActive(true);
		timesUpTryAgain.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		for(int i = 0; i < 10; i++) {
			textUMeniju[i].text = stringoviZaTimesUp[i];
			if(i == 0) {
				textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else {
				textUMeniju[i].fontSize = fontSizeText;
			}
		}
		// Only rows 0 to 2 get their own heights; rows 3 to 9 all sit at the panel's local origin.
		textUMeniju[0].transform.localPosition = new Vector3(0.0f, TIMES_UP_MENI_NASLOV_KOORDINATA_Y, 1.0f);
		textUMeniju[1].transform.localPosition = new Vector3(0.0f, 60.0f, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(0.0f, TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
	}

	/// <summary>
	/// Turns off only the three objects the activate method turned on; the text slots keep their
	/// strings, sizes and colors.
	/// </summary>
	public void DeaktivirajTimesUp() {
		timesUpPozadina.SetActive(false);
		timesUpTryAgain.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}

	/// <summary>
	/// Alpha 0 makes the panel, the button and all ten text rows invisible, which a following fade
	/// needs as its start; slikaZaMenijeULevelu is not touched.
	/// </summary>
	public void ZatamniTimesUp() {
		timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		for(int i = 0; i < 10; i++) {
			textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
	}

	/// <summary>
	/// Swaps the button to the sprite held by pattern 1 only while it is the hit object; it does
	/// not restore the sprite for other objects, so the caller calls MouseNotOverLevelFinished to
	/// go back to pattern 0.
	/// </summary>
	public bool MouseOverLevelFinished(GameObject pogodjeniObjekat) {
		bool vrednostPovratneInformacije = false;
		if(levelFinishedContinue == pogodjeniObjekat) {
			levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
			vrednostPovratneInformacije = true;
		}
		return vrednostPovratneInformacije;
	}

	public void MouseNotOverLevelFinished() {
		levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
	}

	/// <summary>
	/// Returns 1 when the hit object is the continue button and 0 for anything else, so the caller
	/// can treat 0 as no press.
	/// </summary>
	public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat) {
		int brojPritisnutogDugmeta = 0;
		if(levelFinishedContinue == pogodjeniObjekat) {
			brojPritisnutogDugmeta = 1;
		}
		return brojPritisnutogDugmeta;
	}

	public void SetTimeOfAnimationLevelFinishedToZero() {
		timeOfAnimationLevelFinished = 0.0f;
	}

	/// <summary>
	/// Called once per frame until it returns true. At 60 fps each call adds about 0.0167 s, so
	/// after six frames t is about 0.1 and alpha 0.4; the frame where t first passes 0.25 draws at
	/// full alpha and returns true.
	/// </summary>
	public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool vrednostPovratneInformacije  = false;
		timeOfAnimationLevelFinished += Time.deltaTime;
		float vrednostAlphe = timeOfAnimationLevelFinished / 0.25f;
		if(vrednostAlphe > 1.0f) {
			vrednostAlphe = 1.0f;
		}
		float noviColorChanel = vrednostAlphe;
		if(timeOfAnimationLevelFinished > 0.25f) {
			vrednostPovratneInformacije = true;
		}

		// Red, green, blue and alpha all take the same value, so these objects go from transparent
		// black to opaque white together.
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(vrednostAlphe, vrednostAlphe, vrednostAlphe, noviColorChanel);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(vrednostAlphe, vrednostAlphe, vrednostAlphe, noviColorChanel);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(vrednostAlphe, vrednostAlphe, vrednostAlphe, noviColorChanel);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(vrednostAlphe, vrednostAlphe, vrednostAlphe, noviColorChanel);
		textLevelCompleted.color = new Color(vrednostAlphe, vrednostAlphe, vrednostAlphe, noviColorChanel);
		// The heading moves toward its target color in step with alpha: at alpha 0.5 a target of
		// (1, 0.8, 0, 1) gives (0.5, 0.4, 0, 0.5).
		float colorRed = zavrsniColorNaslov.r * vrednostAlphe;
		float colorGreen = zavrsniColorNaslov.g * vrednostAlphe;
		float colorBlue = zavrsniColorNaslov.b * vrednostAlphe;
		float noviColorAlphaChanel = zavrsniColorNaslov.a * noviColorChanel;
		textUMeniju[0].color = new Color(colorRed, colorGreen, colorBlue, noviColorAlphaChanel);
		// Rows 1 to 9 share the text target color; the channels are worked out again on each pass
		// but come out the same for every row.
		for(int i = 1; i < 10; i++) {
			colorRed = zavrsniKolorText.r * vrednostAlphe;
			colorGreen = zavrsniKolorText.g * vrednostAlphe;
			colorBlue = zavrsniKolorText.b * vrednostAlphe;
			noviColorAlphaChanel = zavrsniKolorText.a * noviColorChanel;
			textUMeniju[i].color = new Color(colorRed, colorGreen, colorBlue, noviColorAlphaChanel);
		}
		return vrednostPovratneInformacije;
	}

	/// <summary>
	/// Fades in only the continue button, as its own pass on the shared timer, so the timer must be
	/// reset before it too.
	/// </summary>
	public bool LevelFadeInLevelFinishedContinueButton() {
		bool vrednostPovratneInformacije  = false;
		timeOfAnimationLevelFinished += Time.deltaTime;
		float vrednostAlphe = timeOfAnimationLevelFinished / 0.25f;
		if(vrednostAlphe > 1.0f) {
			vrednostAlphe = 1.0f;
		}
		float noviColorChanel = vrednostAlphe;
		if(timeOfAnimationLevelFinished > 0.25f) {
			vrednostPovratneInformacije = true;
		}
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(vrednostAlphe, vrednostAlphe, vrednostAlphe, noviColorChanel);
		return vrednostPovratneInformacije;
	}

	/// <summary>
	/// Mirrors the fade-in: alpha is 1 - t/0.25, so at t = 0.1 it is 0.6, and it is held at 0 once
	/// t passes 0.25. It also covers the real large stars, the button and the solved-level stars,
	/// which the fade-in leaves alone.
	/// </summary>
	public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText) {
		bool vrednostPovratneInformacije  = false;
		timeOfAnimationLevelFinished += Time.deltaTime;
		float vrednostAlphe = 1.0f - timeOfAnimationLevelFinished / 0.25f;
		if(vrednostAlphe < 0.0f) {
			vrednostAlphe = 0.0f;
		}
		float noviColorChanel = vrednostAlphe;
		if(timeOfAnimationLevelFinished > 0.25f) {
			vrednostPovratneInformacije = true;
		}

		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(vrednostAlphe, vrednostAlphe, vrednostAlphe, noviColorChanel);
		zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(vrednostAlphe, vrednostAlphe, vrednostAlphe, noviColorChanel);
		zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(vrednostAlphe, vrednostAlphe, vrednostAlphe, noviColorChanel);
		zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(vrednostAlphe, vrednostAlphe, vrednostAlphe, noviColorChanel);
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(vrednostAlphe, vrednostAlphe, vrednostAlphe, noviColorChanel);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(vrednostAlphe, vrednostAlphe, vrednostAlphe, noviColorChanel);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(vrednostAlphe, vrednostAlphe, vrednostAlphe, noviColorChanel);
		
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(vrednostAlphe, vrednostAlphe, vrednostAlphe, noviColorChanel);
		
		int brojacZaSve;
		// Runs up to BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA, so zvezdicaResenNivo must hold at least
		// that many entries.
		for(brojacZaSve=0;brojacZaSve<BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA;brojacZaSve++) {
			zvezdicaResenNivo[brojacZaSve].GetComponent<Renderer>().material.color = new Color(vrednostAlphe, vrednostAlphe, vrednostAlphe, noviColorChanel);
		}
		textLevelCompleted.color = new Color(vrednostAlphe, vrednostAlphe, vrednostAlphe, noviColorChanel);
		// Both text colors are scaled down from their full targets toward zero along with alpha.
		float colorRed = zavrsniColorNaslov.r * vrednostAlphe;
		float colorGreen = zavrsniColorNaslov.g * vrednostAlphe;
		float colorBlue = zavrsniColorNaslov.b * vrednostAlphe;
		float noviColorAlphaChanel = zavrsniColorNaslov.a * noviColorChanel;
		textUMeniju[0].color = new Color(colorRed, colorGreen, colorBlue, noviColorAlphaChanel);
		for(int i = 1; i < 10; i++) {
			colorRed = zavrsniKolorText.r * vrednostAlphe;
			colorGreen = zavrsniKolorText.g * vrednostAlphe;
			colorBlue = zavrsniKolorText.b * vrednostAlphe;
			noviColorAlphaChanel = zavrsniKolorText.a * noviColorChanel;
			textUMeniju[i].color = new Color(colorRed, colorGreen, colorBlue, noviColorAlphaChanel);
		}
		return vrednostPovratneInformacije;
	}

	/// <summary>
	/// Turns on only the ghost stars, not the real large stars, and starts the completed-score
	/// label at "0". As with times-up, the array needs at least ten strings.
	/// </summary>
	public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText) {
		levelFinishedPozadina.SetActive(true);
		levelFinishedContinue.SetActive(true);
		zvezdica1VelikaGhost.SetActive(true);
		zvezdica2VelikaGhost.SetActive(true);
		zvezdica3VelikaGhost.SetActive(true);
		textLevelCompleted.text = "0";
		slikaZaTextLevelCompleted.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		for(int i = 0; i < 10; i++) {
			textUMeniju[i].text = stringoviZaLevelFinished[i];
			if(i == 0) {
				textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else {
				textUMeniju[i].fontSize = fontSizeText;
			}
		}
		// The heading sits at y 200 and row 1 is moved left to (-160, 115); the other rows sit at
		// the origin.
		textUMeniju[0].transform.localPosition = new Vector3(0.0f, 200.0f, 1.0f);
		textUMeniju[1].transform.localPosition = new Vector3(-160.0f, 115.0f, 1.0f);
		textUMeniju[2].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
		textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
	}

	/// <summary>
	/// Hides more than the activate method shows: the real large stars and every score and time
	/// star are turned off as well.
	/// </summary>
	public void DeaktivirajLevelFinished() {
		levelFinishedPozadina.SetActive(false);
		levelFinishedContinue.SetActive(false);
		zvezdica1Velika.SetActive(false);
		zvezdica2Velika.SetActive(false);
		zvezdica3Velika.SetActive(false);
		zvezdica1VelikaGhost.SetActive(false);
		zvezdica2VelikaGhost.SetActive(false);
		zvezdica3VelikaGhost.SetActive(false);
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			zvezdicaScore[i].SetActive(false);
		}
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			zvezdicaTime[i].SetActive(false);
		}

		slikaZaTextLevelCompleted.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}

	/// <summary>
	/// Leaves the real large stars and the solved-level stars as they are; only the objects the
	/// fade-in brings in are made transparent.
	/// </summary>
	public void ZatamniLevelFinished() {
		levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		textLevelCompleted.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		for(int i = 0; i < 10; i++) {
			textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		}
		zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
	}

	/// <summary>
	/// The score star animation starts running and the time star animation starts stopped, so score
	/// is moved before time.
	/// </summary>
	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished() {
		animiranjeUTokuIzScore = true;
		animiranjeUTokuIzTime = false;
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;
		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
		brojPoenaIgracaLevelCompleted = 0;
		// Relaxed points start as the player's current points. Timed points stay 0 unless the mode
		// value is 0; then they are the seconds left times BROJ_POENA_ZA_JEDNU_SEKUNDU, so 30 s
		// left gives 30 times that constant.
		brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;
		brojPoenaIgracaLevelCompletedIzTimedMode = 0;
		if(currentPlayerTimedRelaxedMode == 0) {
			brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme * BROJ_POENA_ZA_JEDNU_SEKUNDU;
		}
		ukupanPrebaceniBrojPoena = 0;
		indexZaCekanje = 0;
		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;
		// Clears every per-frame wait slot so no leftover delay or point count carries over from
		// an earlier level.
		for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
			vremeCekanjaZaPrikazPoena[i] = 0.0f;
			uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
			brojPoenaKojiPrebacujemoUFrame[i] = 0;
		}
		// Every score star starts fully opaque at the score start point
		// (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544).
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			animacijaUTokuScoreLevelCompleted[i] = false;
			alphaZvezdiceIzScore[i] = 1.0f;
			timeOfAnimationZvezdicaIzScore[i] = 0.0f;
			trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f;
		}
		// Only the first score star is shown and running, with its end point set to (-170, -40);
		// the next time star is due after 0.1 s.
		zvezdicaScore[0].SetActive(true);
		animacijaUTokuScoreLevelCompleted[0] = true;
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
		krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = -170.0f;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40.0f;
		
		// Time stars are reset with the score-star count as the bound; each starts opaque at (889,
		// 544).
		for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			animacijaUTokuTimeLevelCompleted[i] = false;
			alphaZvezdiceIzTime[i] = 1.0f;
			timeOfAnimationZvezdicaIzTime[i] = 0.0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 889.0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f;
		}
	}
}
