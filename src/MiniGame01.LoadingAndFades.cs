/*
 * Builds the level screen from prefab templates, sets up the chosen level, and runs its per-frame
 * visual behaviour. GamePlayUcitaj instantiates every object once and reads the grid coordinates
 * that PreracunajPozicijeElemenata fills, so that method has to run first.
 * PostaviBrojLevelaIOstaleParametre stores the level number, time limit and star thresholds in
 * fields, and LevelAktiviraj and DaLiJeElementKamen read them back from there. LevelAktiviraj and
 * LevelDeaktiviraj only show and hide the created objects and never destroy them. The fades, the
 * score pulse and the countdown each add Time.deltaTime to their own timer field on every call, so
 * they are driven once per frame.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame01 : MonoBehaviour {

	//----------------------------------------------------------------------------------------------------------------------------------------
	
	//INICIJALIZACIJA ELEMENATA SCENE1
	
	public void GamePlayUcitaj() {
		
		//KREIRANJE MUSTRE IGRE
		
		pozadina = Instantiate(mustraPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		// Each button template array holds the normal sprite at index 0 and the hover sprite at
		// index 1 (MouseOver swaps between them), so buttons are always created from index 0.
		backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928.0f, -544.0f, 0.0f), Quaternion.identity);
		score = Instantiate(mustraScore, new Vector3(-889.0f, 544.0f, 0.0f), Quaternion.identity);
		// The score and time texts are existing objects that are only moved here, not
		// instantiated; LevelAktiviraj moves them back to these same coordinates each time a level
		// starts.
		textScore.transform.localPosition = new Vector3(-1079.0f, 491.0f, 0.0f);
		time = Instantiate(mustraTime, new Vector3(889.0f, 544.0f, 0.0f), Quaternion.identity);
		textTime.transform.localPosition = new Vector3(779.0f, 491.0f, 0.0f);
		skip = Instantiate(mustraSkip[0], new Vector3(0.0f, 544.0f, 0.0f), Quaternion.identity);
		
		//TEXT-OVI
		
		textScore.text = "";
		// The time text starts as the prefix alone, and LevelAktiviraj or SmanjujVreme later
		// append the digits.
		textTime.text = stringTimeDveTacke;

		//KREIRANJE MINI GAME ELEMENATA
		
		for (int i=0; i<BROJ_ELEMENATA; i++)
			miniGameElementi[i] = Instantiate(mustraMiniGameElementi[0], new Vector3(pozicijaXElementa[i], pozicijaYElementa[i], 0.0f), Quaternion.identity);

		//MENIJI U TOKU LEVEL-a
		
		leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160.0f, 0.0f), Quaternion.identity);
		leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160.0f, 0.0f), Quaternion.identity);
		timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0.0f, -170.0f, 0.0f), Quaternion.identity);
		levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0.0f, LEVEL_FINISHED_CONTINUE_KOORDINATA_Y, 0.0f), Quaternion.identity);
		watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(657.0f, 50.0f, 0.0f), Quaternion.identity);
		watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(657.0f, -140.0f, 0.0f), Quaternion.identity);
		watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(889.0f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0.0f), Quaternion.identity);
		// Rotating 180 degrees about Z flips the arrow sprite so it points the opposite way from
		// its template.
		watchOutStrelica.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 180.0f);
		relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(587.0f, 50.0f, 0.0f), Quaternion.identity);
		relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(587.0f, -200.0f, 0.0f), Quaternion.identity);
		skipPozadina = Instantiate(mustraSkipPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		skipSkip = Instantiate(mustraSkipSkip[0], new Vector3(0.0f, SKIP_SKIP_KOORDINATA_Y, 0.0f), Quaternion.identity);
		skipResume = Instantiate(mustraSkipResume[0], new Vector3(0.0f, SKIP_RESUME_KOORDINATA_Y, 0.0f), Quaternion.identity);

		//OBJASNJENJE PRVI NIVO
		
		objasnjenjePrviNivoPozadina = Instantiate(mustraObjasnjenjePrviNivoPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		objasnjenjePrviNivoSlicica = Instantiate(mustraObjasnjenjePrviNivoSlicica, new Vector3(0.0f, OBJASNJENJE_PRVI_NIVO_SLICICA_KOORDINATA_Y, 0.0f), Quaternion.identity);
		objasnjenjePrviNivoOK = Instantiate(mustraObjasnjenjePrviNivoOK[0], new Vector3(0.0f, OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_Y, 0.0f), Quaternion.identity);
		
		//PARAMETRI LEVEL-a

		levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0.0f);
		
		// The toggle mirrors the stored mode: 0 means timed mode and any other value means
		// relaxed.
		if (currentPlayerTimedRelaxedMode == 0)
			levelTimedRelaxedModeToggle.isOn = false;
		else
			levelTimedRelaxedModeToggle.isOn = true;

		//PRIKAZ REZULTATA
		
		for (int i=0; i<BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA; i++)
			zvezdicaResenNivo[i] = Instantiate(mustraZvezdicaResenNivo, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		
		// One score display is created per grid element, so index i here pairs with
		// miniGameElementi[i].
		for (int i=0; i<BROJ_ELEMENATA; i++)
			prikazPoena[i] = Instantiate(mustraPrikazPoena, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		
		// The three large stars form an arc: the outer two sit 170 units to each side and 40 lower
		// than the middle one. Each has a ghost twin created at the same spot.
		zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(-170.0f, -40.0f, 0.0f), Quaternion.identity);
		zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(170.0f, -40.0f, 0.0f), Quaternion.identity);
		zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(-170.0f, -40.0f, 0.0f), Quaternion.identity);
		zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(170.0f, -40.0f, 0.0f), Quaternion.identity);
		// Only the outer stars are tilted, by +20 and -20 degrees, and their ghosts get the same
		// tilt so each pair overlaps exactly.
		zvezdica1Velika.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 20.0f);
		zvezdica3Velika.transform.localEulerAngles = new Vector3(0.0f, 0.0f, -20.0f);
		zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 20.0f);
		zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(0.0f, 0.0f, -20.0f);		
		
		// The score stars all start stacked at one X on the top edge at Y 544, and the time stars
		// start at X 889, the same point where the time object was placed above.
		for (int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
			zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544.0f, 0.0f), Quaternion.identity);
		for (int i=0; i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
			zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(889.0f, 544.0f, 0.0f), Quaternion.identity);

		textLevelCompleted.transform.localPosition = new Vector3(130.0f, 115.0f, 0.0f);
			
	}

	//----------------------------------------------------------------------------------------------------------------------------------------

	//AKTIVIRANJE LEVELA

	public bool DaLiJeElementKamen(int brLevela, int index) {

		// The level comes from the brojLevela field, not from the brLevela argument, so
		// PostaviBrojLevelaIOstaleParametre must run first. Each listed level has a fixed set of
		// grid indexes that count as a stone. Example: with brojLevela 38, index 21 returns true
		// and index 22 returns false.
		bool povratnaVrednost = false;
		
		// Level 2 has an empty block, so it has no stone indexes, the same as any level not listed
		// here.
		if (brojLevela == 2) {
		}
		if (brojLevela == 14) {
			if (index == 27) {
				povratnaVrednost = true;
			}
		}
		if (brojLevela == 26) {
			if (index == 26) {
				povratnaVrednost = true;
			}
			if (index == 29) {
				povratnaVrednost = true;
			}
		}
		if (brojLevela == 38) {
			if (index == 14) {
				povratnaVrednost = true;
			}
			if (index == 21) {
				povratnaVrednost = true;
			}
			if (index == 36) {
				povratnaVrednost = true;
			}
			if (index == 39) {
				povratnaVrednost = true;
			}
		}
		if (brojLevela == 50) {
			if (index == 16) {
				povratnaVrednost = true;
			}
			if (index == 19) {
				povratnaVrednost = true;
			}
			if (index == 36) {
				povratnaVrednost = true;
			}
			if (index == 39) {
				povratnaVrednost = true;
			}
		}
		if (brojLevela == 62) {
			if (index == 24) {
				povratnaVrednost = true;
			}
			if (index == 26) {
				povratnaVrednost = true;
			}
			if (index == 29) {
				povratnaVrednost = true;
			}
			if (index == 31) {
				povratnaVrednost = true;
			}
		}
		if (brojLevela == 74) {
			if (index == 14) {
				povratnaVrednost = true;
			}
			if (index == 27) {
				povratnaVrednost = true;
			}
			if (index == 28) {
				povratnaVrednost = true;
			}
			if (index == 41) {
				povratnaVrednost = true;
			}
		}
		if (brojLevela == 86) {
			if (index == 25) {
				povratnaVrednost = true;
			}
			if (index == 26) {
				povratnaVrednost = true;
			}
			if (index == 29) {
				povratnaVrednost = true;
			}
			if (index == 30) {
				povratnaVrednost = true;
			}
		}
		// The checks are independent, so their order does not matter; level 98 marks 24, 25, 29,
		// 30 and 35.
		if (brojLevela == 98) {
			if (index == 24) {
				povratnaVrednost = true;
			}
			if (index == 25) {
				povratnaVrednost = true;
			}
			if (index == 35) {
				povratnaVrednost = true;
			}
			if (index == 29) {
				povratnaVrednost = true;
			}
			if (index == 30) {
				povratnaVrednost = true;
			}
		}
		if (brojLevela == 110) {
			if (index == 25) {
				povratnaVrednost = true;
			}
			if (index == 26) {
				povratnaVrednost = true;
			}
			if (index == 28) {
				povratnaVrednost = true;
			}
			if (index == 20) {
				povratnaVrednost = true;
			}
			if (index == 40) {
				povratnaVrednost = true;
			}
		}
	
		// Returns false for any level or index that matched none of the checks above, including an
		// index outside the grid.
		return povratnaVrednost;
	}
	
	/// <summary>
	/// brojLevela is set for every input, but the time limit and both star thresholds change only
	/// for the ten listed levels. For any other number, the values from the previously set level
	/// stay in place. The time limit is in seconds; level 50 gets 360, which LevelAktiviraj shows
	/// as 06:00.
	/// </summary>
	public void PostaviBrojLevelaIOstaleParametre(int brLevela) {
		
		brojLevela = brLevela;
		if (brLevela == 2) {
			brojLevela = 2;
			// Level 2 has the longest limit at 600 seconds. Each listed level after it gets 60
			// seconds less, down to 240, and from level 74 onward all settings are identical.
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 600;
			BROJ_POENA_DVE_ZVEZDICE = 6600;
			BROJ_POENA_TRI_ZVEZDICE = 9300;
		}
		if (brLevela == 14) {
			brojLevela = 14;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 540;
			BROJ_POENA_DVE_ZVEZDICE = 5700;
			BROJ_POENA_TRI_ZVEZDICE = 8400;
		}
		if (brLevela == 26) {
			brojLevela = 26;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
			BROJ_POENA_DVE_ZVEZDICE = 6600;
			BROJ_POENA_TRI_ZVEZDICE = 8400;
		}
		if (brLevela == 38) {
			brojLevela = 38;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 420;
			BROJ_POENA_DVE_ZVEZDICE = 5700;
			BROJ_POENA_TRI_ZVEZDICE = 7500;
		}
		if (brLevela == 50) {
			brojLevela = 50;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 360;
			BROJ_POENA_DVE_ZVEZDICE = 4800;
			BROJ_POENA_TRI_ZVEZDICE = 6600;
		}
		if (brLevela == 62) {
			brojLevela = 62;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 300;
			BROJ_POENA_DVE_ZVEZDICE = 4800;
			BROJ_POENA_TRI_ZVEZDICE = 6150;
		}
		if (brLevela == 74) {
			brojLevela = 74;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 240;
			BROJ_POENA_DVE_ZVEZDICE = 4800;
			BROJ_POENA_TRI_ZVEZDICE = 5700;
		}
		if (brLevela == 86) {
			brojLevela = 86;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 240;
			BROJ_POENA_DVE_ZVEZDICE = 4800;
			BROJ_POENA_TRI_ZVEZDICE = 5700;
		}
		if (brLevela == 98) {
			brojLevela = 98;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 240;
			BROJ_POENA_DVE_ZVEZDICE = 4800;
			BROJ_POENA_TRI_ZVEZDICE = 5700;
		}
		if (brLevela == 110) {
			brojLevela = 110;
			UKUPNO_VREME_IGRANJA_TIMED_MODE = 240;
			BROJ_POENA_DVE_ZVEZDICE = 4800;
			BROJ_POENA_TRI_ZVEZDICE = 5700;
		}
	}
	
	//----------------------------------------------------------------------------------------------------------------------------------------

	public void LevelAktiviraj(bool nastavljamPostojecuIgru) {

		//PODESAVANJE TEXT-OVA NA POCETNU POZICIJU

		textScore.transform.localPosition = new Vector3(-1079.0f, 491.0f, 0.0f);
		textTime.transform.localPosition = new Vector3(779.0f, 491.0f, 0.0f);
		
		// Continuing a game restores the saved state from the player's file. A new game rebuilds
		// the layout and resets the timer, score, stars and the completion flag.
		bool postojecaIgra = nastavljamPostojecuIgru;
		
		// The mode is read before anything else because the time text below depends on
		// currentPlayerTimedRelaxedMode.
		UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
		
		if (postojecaIgra == true)
			UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
		else {
			// The initial element types for the level are set before positions are chosen, because
			// the position choice is based on those types.
			PostaviInicijalniTipElemenata(brojLevela);
			NaOsnovuTipaElementaSlucajnoIzaberiPoziciju();
			// The countdown keeps an integer copy for display and a float copy that SmanjujVreme
			// decreases by fractions of a second. Both start at the level's time limit.
			currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			currentPlayerFloatPreostaloVreme = (float) currentPlayerPreostaloVreme;
			currentPlayerBrojPoena = 0;
			currentPlayerOsvojenBrojZvezdica = 0;
			brojZvezdica = 0;
			// Clearing putJeNadjen makes LevelCompleted return false, so the countdown in
			// SmanjujVreme runs again.
			putJeNadjen = false;
		}
		
		// Links and element visuals are rebuilt for both new and continued games, after the layout
		// or saved state is in place.
		PostaviVeze();
		PrikaziElemente();
		
		pozadina.SetActive (true);
		backToMainMenu.SetActive (true);
		score.SetActive (true);
		time.SetActive (true);
		slikaZaOstaleTextoveULevelu.SetActive (true);
		skip.SetActive (true);
		for (int i=0; i<BROJ_ELEMENATA; i++) {
			miniGameElementi[i].SetActive (true);
		}
		// Formats the remaining seconds as two minute digits and two second digits. Example: 540
		// gives 9 minutes and 0 seconds, so the text is the prefix followed by 09:00.
		if (currentPlayerTimedRelaxedMode == 0) {
			int preostaoBrojMinuta = currentPlayerPreostaloVreme / 60;
			int preostaoBrojSekundi = currentPlayerPreostaloVreme % 60;
			int pomocniBroj1 = preostaoBrojSekundi % 10;
			int pomocniBroj2 = preostaoBrojSekundi / 10;
			int pomocniBroj3 = preostaoBrojMinuta % 10;
			int pomocniBroj4 = preostaoBrojMinuta / 10;
			textTime.text = stringTimeDveTacke + pomocniBroj4 + pomocniBroj3 + ":" + pomocniBroj2 + pomocniBroj1;
		}
		else
			textTime.text = stringRELAXED;
		
		// The raw score is written first, then LokalizujPrikazTextScore is given the same value to
		// adjust the displayed text.
		textScore.text = "" + currentPlayerBrojPoena;
		LokalizujPrikazTextScore (currentPlayerBrojPoena);
		
		// Each level start clears the watch-out flag, so that prompt can trigger again.
		watchOutJeAktiviran = false;
		
	}

	//----------------------------------------------------------------------------------------------------------------------------------------

	public void LevelDeaktiviraj() {

		// Hides every object created in GamePlayUcitaj, including all popups and result stars, so
		// the next LevelAktiviraj starts with only the core screen visible.
		pozadina.SetActive (false);
		backToMainMenu.SetActive (false);
		score.SetActive (false);
		time.SetActive (false);
		skip.SetActive (false);
		slikaZaOstaleTextoveULevelu.SetActive (false);
		for (int i=0; i<BROJ_ELEMENATA; i++)
			miniGameElementi[i].SetActive (false);
		
		for (int i=0; i<BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA; i++)
			zvezdicaResenNivo[i].SetActive (false);
		
		for (int i=0; i<BROJ_ELEMENATA; i++)
			prikazPoena[i].SetActive (false);
		
		leaveCurrentLevelPozadina.SetActive (false);
		leaveCurrentLevelYes.SetActive (false);
		leaveCurrentLevelNo.SetActive (false);
		timesUpPozadina.SetActive (false);
		timesUpTryAgain.SetActive (false);
		levelFinishedPozadina.SetActive (false);
		levelFinishedContinue.SetActive (false);
		watchOutPozadina.SetActive (false);
		watchOutOK.SetActive (false);
		watchOutStrelica.SetActive (false);
		relaxedModePozadina.SetActive (false);
		relaxedModeOK.SetActive (false);
		skipPozadina.SetActive (false);
		skipSkip.SetActive (false);
		skipResume.SetActive (false);
		slikaZaLevelTimedRelaxedMode.SetActive (false);

		objasnjenjePrviNivoPozadina.SetActive (false);
		objasnjenjePrviNivoSlicica.SetActive (false);
		objasnjenjePrviNivoOK.SetActive (false);

		zvezdica1Velika.SetActive (false);
		zvezdica2Velika.SetActive (false);
		zvezdica3Velika.SetActive (false);
		zvezdica1VelikaGhost.SetActive (false);
		zvezdica2VelikaGhost.SetActive (false);
		zvezdica3VelikaGhost.SetActive (false);
		
		for (int i=0; i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
			zvezdicaScore[i].SetActive (false);
		for (int i=0; i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
			zvezdicaTime[i].SetActive (false);		
		slikaZaTextLevelCompleted.SetActive (false);

	}

	//----------------------------------------------------------------------------------------------------------------------------------------
	
	//ZATAMNJIVANJE / PORAVNJAVANJE BOJA PRI SVETLJENJU
	
	public void SetTimeOfAnimationFadeInToZero () {
		// Both LevelFadeIn and LevelFadeOut add to this one timer, so it must be reset before each
		// fade starts. Otherwise a new fade would begin already finished.
		timeOfAnimationFadeIn = 0.0f;
	}

	/// <summary>
	/// Sets every level sprite and both texts to fully transparent black, so a following
	/// LevelFadeIn from 0 starts from an invisible screen.
	/// </summary>
	public void LevelZatamni() {
		
		pozadina.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		score.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		time.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		skip.GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		for (int i=0; i<BROJ_ELEMENATA; i++)
			miniGameElementi[i].GetComponent<Renderer>().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);

		// The popup and result objects are not touched here, so they keep whatever colour they
		// had.
		textScore.color = new Color (0, 0, 0, 0);
		textTime.color = new Color (0, 0, 0, 0);
		
	}
	
	public bool LevelFadeIn(float pocetnaVrednost, float krajnjaVrednost) {
		
		bool povratnaVrednost = false;
		float bojaPromeniti, bojaPromeniti_Alpha;
		float PocetnaBoja = pocetnaVrednost;
		float KrajnjaBoja = krajnjaVrednost;
		
		// Each call advances the shared fade timer by one frame's time.
		timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;
		
		// Moves linearly from the start value to the end value over 0.25 seconds. Example: 0 to 1
		// after 0.1 seconds gives 0 + 1 * 0.1 / 0.25 = 0.4. The value is capped only at 1.0.
		bojaPromeniti = PocetnaBoja + (KrajnjaBoja - PocetnaBoja) * timeOfAnimationFadeIn / 0.25f;
		if (bojaPromeniti > 1.0f)
			bojaPromeniti = 1.0f;
		bojaPromeniti_Alpha = bojaPromeniti;
		
		// Completion is reported once more than 0.25 seconds have passed. The caller keeps calling
		// until this returns true.
		if (timeOfAnimationFadeIn > 0.25f)
			povratnaVrednost = true;
		
		// One value sets grey level and alpha together, so the sprites brighten from black as they
		// become opaque.
		pozadina.GetComponent<Renderer>().material.color = new Color (bojaPromeniti, bojaPromeniti, bojaPromeniti, bojaPromeniti_Alpha);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color (bojaPromeniti, bojaPromeniti, bojaPromeniti, bojaPromeniti_Alpha);
		score.GetComponent<Renderer>().material.color = new Color (bojaPromeniti, bojaPromeniti, bojaPromeniti, bojaPromeniti_Alpha);
		time.GetComponent<Renderer>().material.color = new Color (bojaPromeniti, bojaPromeniti, bojaPromeniti, bojaPromeniti_Alpha);
		skip.GetComponent<Renderer>().material.color = new Color (bojaPromeniti, bojaPromeniti, bojaPromeniti, bojaPromeniti_Alpha);
		for (int i=0; i<BROJ_ELEMENATA; i++)
			miniGameElementi[i].GetComponent<Renderer>().material.color = new Color (bojaPromeniti, bojaPromeniti, bojaPromeniti, bojaPromeniti_Alpha);

		// Text colour stays white, and only its alpha follows the fade.
		textScore.color = new Color (1, 1, 1, bojaPromeniti_Alpha);
		textTime.color = new Color (1, 1, 1, bojaPromeniti_Alpha);
		
		return povratnaVrednost;
		
	}

	//----------------------------------------------------------------------------------------------------------------------------------------

	public bool LevelFadeOut(float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja) {

		bool povratnaVrednost = false;
		float bojaPromeniti, bojaPromeniti_Alpha;
		float PocetnaBoja = pocetnaVrednostZatamnjenja;
		float KrajnjaBoja = krajnjaVrednostZatamnjenja;
		
		timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;
		
		// Decreases linearly over 0.25 seconds. Example: 1 to 0 after 0.2 seconds gives 1 - 1 *
		// 0.2 / 0.25 = 0.2.
		bojaPromeniti = PocetnaBoja - (PocetnaBoja - KrajnjaBoja) * timeOfAnimationFadeIn / 0.25f;
		// It is clamped first at the requested end value and then at 0, so overshooting on a long
		// frame never goes below either.
		if (bojaPromeniti < KrajnjaBoja)
			bojaPromeniti = KrajnjaBoja;
		if (bojaPromeniti < 0.0f)
			bojaPromeniti = 0.0f;
		
		bojaPromeniti_Alpha = bojaPromeniti;
		
		// Same 0.25 second completion rule as LevelFadeIn, which uses the same timer.
		if (timeOfAnimationFadeIn > 0.25f)
			povratnaVrednost = true;
		
		pozadina.GetComponent<Renderer>().material.color = new Color (bojaPromeniti, bojaPromeniti, bojaPromeniti, bojaPromeniti_Alpha);
		backToMainMenu.GetComponent<Renderer>().material.color = new Color (bojaPromeniti, bojaPromeniti, bojaPromeniti, bojaPromeniti_Alpha);
		score.GetComponent<Renderer>().material.color = new Color (bojaPromeniti, bojaPromeniti, bojaPromeniti, bojaPromeniti_Alpha);
		time.GetComponent<Renderer>().material.color = new Color (bojaPromeniti, bojaPromeniti, bojaPromeniti, bojaPromeniti_Alpha);
		skip.GetComponent<Renderer>().material.color = new Color (bojaPromeniti, bojaPromeniti, bojaPromeniti, bojaPromeniti_Alpha);
		for (int i=0; i<BROJ_ELEMENATA; i++)
			miniGameElementi[i].GetComponent<Renderer>().material.color = new Color (bojaPromeniti, bojaPromeniti, bojaPromeniti, bojaPromeniti_Alpha);

		textScore.color = new Color (1, 1, 1, bojaPromeniti_Alpha);
		textTime.color = new Color (1, 1, 1, bojaPromeniti_Alpha);
		
		return povratnaVrednost;
		
	}

	//----------------------------------------------------------------------------------------------------------------------------------------

	public bool MouseOver(GameObject pogodjeniObjekat) {
		
		// Only one of the two buttons can be highlighted at once: hovering either one sets it to
		// its index 1 sprite and resets the other to index 0. Returns false when the object is
		// neither button.
		bool otkrivenjeMousOver = false;
		
		//BACK TO MAIN MENU

		if (backToMainMenu == pogodjeniObjekat) {
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
			skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[0].GetComponent<SpriteRenderer>().sprite;
			otkrivenjeMousOver = true;
		}
		
		//SKIP

		if (skip == pogodjeniObjekat) {
			skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[1].GetComponent<SpriteRenderer>().sprite;
			backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
			otkrivenjeMousOver = true;
		}
		
		return otkrivenjeMousOver;
		
	}

	//----------------------------------------------------------------------------------------------------------------------------------------

	public void MouseNotOver() {

		// Resets both buttons to their normal sprites; it is meant for frames when MouseOver found
		// nothing.
		backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
		skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[0].GetComponent<SpriteRenderer>().sprite;
		
	}

	//----------------------------------------------------------------------------------------------------------------------------------------
	
	public int PritisnutoDugme(GameObject pogodjeniObjekat) {
		
		// -10 means nothing clickable was hit.
		int vrednostPovratna = -10;
		
		// Only grid indexes 3 through 52 are checked, so elements outside that range never produce
		// a code.
		for (int i=3; i<=52; i++) {
			if (miniGameElementi[i] == pogodjeniObjekat)
				vrednostPovratna = i;
		}
		
		// The buttons get codes 109 and 102, which are above the element index range, so callers
		// can tell them apart from grid elements.
		if (backToMainMenu == pogodjeniObjekat)
			vrednostPovratna = 109;
		
		if (skip == pogodjeniObjekat)
			vrednostPovratna = 102;
		
		return vrednostPovratna;
		
	}

	//----------------------------------------------------------------------------------------------------------------------------------------

	public void PostaviParametreZaPocetakAnimacijeScore() {
		// Starts a fresh pulse; AnimirajScore then runs it frame by frame until it clears the
		// flag.
		animiranjeScore = true;
		timeOfAnimationScore = 0.0f;
	}
	
	/// <summary>
	/// Does nothing unless a pulse was started by PostaviParametreZaPocetakAnimacijeScore.
	/// </summary>
	public void AnimirajScore() {
		
		if (animiranjeScore == true) {

			timeOfAnimationScore = timeOfAnimationScore + Time.deltaTime;
			// After 0.5 seconds the pulse ends, and the font size is restored to exactly 40 so
			// rounding cannot leave it a little off.
			if (timeOfAnimationScore > 0.5f) {
				timeOfAnimationScore = 0.0f;
				animiranjeScore = false;
				textScore.fontSize = 40;
			}
			else {
				// Scale follows half a sine wave, going from 1 up to 1.5 and back. Example: at
				// 0.25 seconds the sine is about 1, so the size is about 1.5 * 40 = 60.
				float pomeraj = 1.0f + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);
				textScore.fontSize = (int)(pomeraj * 40); 
			}
			
		}

	}

	//----------------------------------------------------------------------------------------------------------------------------------------
	
	public void SmanjujVreme () {

		// In relaxed mode the clock never runs and only the label is shown.
		if (currentPlayerTimedRelaxedMode == 1) {
			textTime.text = stringRELAXED;
		}
		else {

			// The countdown stops once the level is completed, which freezes the time shown.
			if (LevelCompleted() == false) {
			
				// The float keeps the fractions of a second between frames. The int is its
				// truncation, so the display drops a second only after a whole second has passed.
				currentPlayerFloatPreostaloVreme = currentPlayerFloatPreostaloVreme - Time.deltaTime;
				currentPlayerPreostaloVreme = (int) currentPlayerFloatPreostaloVreme;
			
				// Example: 125.7 seconds left truncates to 125, which is 2 minutes and 5 seconds,
				// shown as the prefix followed by 02:05.
				int preostaoBrojMinuta = currentPlayerPreostaloVreme / 60;
				int preostaoBrojSekundi = currentPlayerPreostaloVreme % 60;
				int pomocniBroj1 = preostaoBrojSekundi % 10;
				int pomocniBroj2 = preostaoBrojSekundi / 10;
				int pomocniBroj3 = preostaoBrojMinuta % 10;
				int pomocniBroj4 = preostaoBrojMinuta / 10;
				textTime.text = stringTimeDveTacke + pomocniBroj4 + pomocniBroj3 + ":" + pomocniBroj2 + pomocniBroj1;
			}
			
		}

	}

	//----------------------------------------------------------------------------------------------------------------------------------------
	
	public bool LevelCompleted() {
		
		// Completion depends only on putJeNadjen, which LevelAktiviraj clears for new games.
		bool levelCompleted = false;
		
		if (putJeNadjen == true)
			levelCompleted = true;
		
		return levelCompleted;
		
	}

	//----------------------------------------------------------------------------------------------------------------------------------------

	public void PreracunajPozicijeElemenata() {
		
		// Row one has 13 elements starting at X -1050. The other rows have 10 elements starting at
		// X -630. All rows use the same spacing, OFFSET_ELEMENATA.
		for (int i=0; i<13; i++) {
			pozicijaXElementa[i] = -1050 + i * OFFSET_ELEMENATA;
		}
		
		for (int i=13; i<23; i++) {
			pozicijaXElementa[i] = -630 + (i - 13) * OFFSET_ELEMENATA;
		}
		
		for (int i=23; i<33; i++) {
			pozicijaXElementa[i] = -630 + (i - 23) * OFFSET_ELEMENATA;
		}
		
		for (int i=33; i<43; i++) {
			pozicijaXElementa[i] = -630 + (i - 33) * OFFSET_ELEMENATA;
		}
		
		// The last row runs up to BROJ_ELEMENATA, so the total element count decides its length.
		for (int i=43; i<BROJ_ELEMENATA; i++) {
			pozicijaXElementa[i] = -630 + (i - 43) * OFFSET_ELEMENATA;
		}
		
		// Rows are 140 units apart vertically, going from 266 at the top down to -294. Example:
		// element 15 is in row two, at X -630 + 2 * OFFSET_ELEMENATA and Y 126.
		for (int i=0; i<13; i++) {
			pozicijaYElementa[i] = 266;
		}
		
		for (int i=13; i<23; i++) {
			pozicijaYElementa[i] = 126;
		}
		
		for (int i=23; i<33; i++) {
			pozicijaYElementa[i] = -14;
		}
		
		for (int i=33; i<43; i++) {
			pozicijaYElementa[i] = -154;
		}
		
		for (int i=43; i<BROJ_ELEMENATA; i++) {
			pozicijaYElementa[i] = -294;
		}
		
	}

	//----------------------------------------------------------------------------------------------------------------------------------------

}
