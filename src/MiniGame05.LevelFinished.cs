/*
 * Runs the level-finished screen of MiniGame05: it shows, hides or fades the panel, then animates
 * the remaining score, and in timed mode the remaining time, flowing into a level-completed total
 * that earns up to three big stars. A run needs AktivirajLevelFinished,
 * SetNaInicijalnoParametreVelikihZvezdica and
 * PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished first, then
 * LevelFinishedAnimirajPrebacivanjePoena once per frame until it returns true. Each tick takes
 * points off the shown score or time and launches small stars that fly to the left, middle or
 * right slot. A queue of wait slots holds each moved chunk until its star lands, and only then
 * adds it to the completed total. The total in turn triggers the grow-in of the big stars. The
 * last three methods drive the hover sprite and click result of the watch-out OK button.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame05 : MonoBehaviour {

	/// <summary>
	/// Shows the panel, its continue object and the three ghost stars, and sets the completed
	/// counter text to "0". It then fills the menu rows from the given strings.
	/// stringoviZaLevelFinished needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries, and textUMeniju
	/// needs at least ten, because the positions below index rows 0 to 9 directly.
	/// </summary>
	public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText) {

		levelFinishedPozadina.SetActive (true);
		levelFinishedContinue.SetActive (true);
		zvezdica1VelikaGhost.SetActive (true);
		zvezdica2VelikaGhost.SetActive (true);
		zvezdica3VelikaGhost.SetActive (true);
		textLevelCompleted.text = "0";
		slikaZaTextLevelCompleted.SetActive (true);
		slikaZaMenijeULevelu.SetActive (true);

		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU ; i++) {

			textUMeniju [i].text = stringoviZaLevelFinished [i];

			// Row 0 is the heading and gets the heading size; every other row gets the body size.
			if (i == 0) {
				textUMeniju [i].fontSize = fontSizeNaslov;
			} else {
				textUMeniju [i].fontSize = fontSizeText;
			}
		}

		// Row 0 sits at the top centre and row 1 up and to the left. Rows 2 to 9 are all placed at
		// the panel origin.
		textUMeniju [0].transform.localPosition = new Vector3 (0.0f, 200.0f, 1.0f);
		textUMeniju [1].transform.localPosition = new Vector3 (-160.0f, 115.0f, 1.0f);
		textUMeniju [2].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju [3].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju [4].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju [5].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju [6].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju [7].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju [8].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju [9].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
	}

	/// <summary>
	/// Hides every object of the screen, including the filled big stars and all flying score and
	/// time stars. A run stopped mid-animation therefore leaves nothing visible.
	/// </summary>
	public void DeaktivirajLevelFinished() {

		levelFinishedPozadina.SetActive (false);
		levelFinishedContinue.SetActive (false);
		zvezdica1Velika.SetActive (false);
		zvezdica2Velika.SetActive (false);
		zvezdica3Velika.SetActive (false);
		zvezdica1VelikaGhost.SetActive (false);
		zvezdica2VelikaGhost.SetActive (false);
		zvezdica3VelikaGhost.SetActive (false);

		// Each flying-star array is walked up to its own maximum, so stars left active by an
		// unfinished animation are also switched off.
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED ; i++) {
			zvezdicaScore [i].SetActive (false);
		}

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED ; i++) {
			zvezdicaTime [i].SetActive (false);
		}

		slikaZaTextLevelCompleted.SetActive (false);
		slikaZaMenijeULevelu.SetActive (false);
	}

	/// <summary>
	/// Fades the screen by setting colour (0,0,0,0) on the panel, the continue object, the counter,
	/// every menu row and all six big and ghost stars. Active state is not touched, so these
	/// objects stay enabled but fully transparent. Unity's Renderer.material gives each object its
	/// own material instance, so other objects sharing the asset keep their colour.
	/// </summary>
	public void ZatamniLevelFinished() {

		levelFinishedPozadina.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		textLevelCompleted.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		levelFinishedContinue.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);

		for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU ; i++) {
			textUMeniju [i].color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		}

		zvezdica1Velika.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica2Velika.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica3Velika.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);

		zvezdica1VelikaGhost.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica2VelikaGhost.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
		zvezdica3VelikaGhost.GetComponent<Renderer> ().material.color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
	}

	/// <summary>
	/// Prepares the state that LevelFinishedAnimirajPrebacivanjePoena reads, so it must run before
	/// the first tick of each run. The shown score and time start at the player's current values
	/// and count down, while brojPoenaIgracaLevelCompleted counts up from 0.
	/// </summary>
	public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished() {
		
		animiranjeUTokuIzScore = true;
		animiranjeUTokuIzTime = false;

		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;

		brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
		vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;
		brojPoenaIgracaLevelCompleted = 0;

		// The final total is split into a relaxed part, which is all current points, and a timed
		// part, which is nonzero only in mode 0. For example, 30 seconds left gives a timed part
		// of 30 × BROJ_POENA_ZA_JEDNU_SEKUNDU.
		brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;           
		brojPoenaIgracaLevelCompletedIzTimedMode = 0;           

		if (currentPlayerTimedRelaxedMode == 0) {
			brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme * BROJ_POENA_ZA_JEDNU_SEKUNDU;
		}

		ukupanPrebaceniBrojPoena = 0;

		// indexZaCekanje grows by one on each processed tick that queues points and is reset only
		// here. The number of such ticks in one run must therefore stay below
		// MAX_BROJ_FREJMOVA_ZA_CEKANJE.
		indexZaCekanje = 0;
		indexPoslednjeIspusteneZvezdiceScore = 0;
		indexPoslednjeIspusteneZvezdiceTime = 0;

		for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE ; i++) {

			vremeCekanjaZaPrikazPoena [i] = 0.0f;
			uTokuVremeZaCekanjeZaPrikazPoena [i] = false;
			brojPoenaKojiPrebacujemoUFrame [i] = 0;
		}

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED ; i++) {

			animacijaUTokuScoreLevelCompleted [i] = false;
			alphaZvezdiceIzScore [i] = 1.0f;
			timeOfAnimationZvezdicaIzScore [i] = 0.0f;
			trenutnaPozicijaZvezdiceIzScoreKoordinataX [i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
			trenutnaPozicijaZvezdiceIzScoreKoordinataY [i] =  544.0f;
		}

		// Score star 0 is launched right away toward the left slot, which is why later score stars
		// pre-increment their index. Time stars start at slot 0 and post-increment instead.
		zvezdicaScore [0].SetActive (true);
		animacijaUTokuScoreLevelCompleted [0] = true;
		preostaloVremeDoIzpustanjaSledeceZvezdiceTime = VREME_IZMEDJU_SUSEDNIH_ZVEZDICA;

		krajnjaPozicijaZvezdiceIzScoreKoordinataX [0] = -170.0f;
		krajnjaPozicijaZvezdiceIzScoreKoordinataY [0] =  -40.0f;

		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED ; i++) {

			animacijaUTokuTimeLevelCompleted [i] = false;
			alphaZvezdiceIzTime [i] = 1.0f;
			timeOfAnimationZvezdicaIzTime [i] = 0.0f;
			// Time stars start from (889, 544), and score stars start from
			// (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544).
			trenutnaPozicijaZvezdiceIzTimeKoordinataX [i] = 889.0f;
			trenutnaPozicijaZvezdiceIzTimeKoordinataY [i] = 544.0f;
		}
	}

	/// <summary>
	/// Called once per frame. Frame time builds up until it reaches
	/// MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA, and that whole built-up time is
	/// then used as the step for every animation in the tick. It returns false on skipped frames
	/// and on unfinished ticks. It returns true only when nothing is flying, waiting or growing,
	/// and it then stores the final points and star count on the player.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena() {
		
		bool pocetniPrikazPoenaJeZavrsen = false;

		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena += Time.deltaTime;

		if (ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA) {

			// Score drains at 4000 points per second of elapsed time, capped at what is still
			// shown. For example, a 0.05 s step moves 200 points, but only 150 if 150 are left.
			int brojPoenaKojiSePrebacujeUOvomFrame = (int)(4000.0f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
			if (brojPoenaKojiSePrebacujeUOvomFrame > brojPoenaKojiSePrikazujuUScore) {
				brojPoenaKojiSePrebacujeUOvomFrame = brojPoenaKojiSePrikazujuUScore;
			}

			brojPoenaKojiSePrikazujuUScore -= brojPoenaKojiSePrebacujeUOvomFrame;

			ukupanPrebaceniBrojPoena += brojPoenaKojiSePrebacujeUOvomFrame;

			if (brojPoenaKojiSePrebacujeUOvomFrame > 0) {

				// The wait is set to the star flight time plus the current step, because the
				// countdown loop below subtracts this same step in this call. The net delay is
				// therefore exactly one flight, and the points reach the completed total when the
				// star lands.
				vremeCekanjaZaPrikazPoena [indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				brojPoenaKojiPrebacujemoUFrame [indexZaCekanje] = brojPoenaKojiSePrebacujeUOvomFrame;
				uTokuVremeZaCekanjeZaPrikazPoena [indexZaCekanje] = true;
				indexZaCekanje++;

			} else if (currentPlayerTimedRelaxedMode == 0) {

				// Reached when no score points moved this tick, as happens once the shown score is
				// zero. Time then drains at 400 shown seconds per real second, capped at what is
				// left; a 0.05 s step removes 20 seconds.
				vremeCekanjaZaPrikazPoena [indexZaCekanje] = UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

				int protekloOvogFramaUSekundama = (int)(400.0f * ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
				if (protekloOvogFramaUSekundama > vremeKojeSePrikazujeUTime) {
					protekloOvogFramaUSekundama = vremeKojeSePrikazujeUTime;
				}
				vremeKojeSePrikazujeUTime -= protekloOvogFramaUSekundama;

				// The chunk that brings the shown time to zero is not queued. Its points are still
				// counted because the completed total is set directly to the final sum once no
				// waits remain.
				if (vremeKojeSePrikazujeUTime > 0) {
					brojPoenaKojiSePrebacujeUOvomFrame = protekloOvogFramaUSekundama * BROJ_POENA_ZA_JEDNU_SEKUNDU;
					ukupanPrebaceniBrojPoena += brojPoenaKojiSePrebacujeUOvomFrame;

					brojPoenaKojiPrebacujemoUFrame [indexZaCekanje] = brojPoenaKojiSePrebacujeUOvomFrame;
					uTokuVremeZaCekanjeZaPrikazPoena [indexZaCekanje] = true;
					indexZaCekanje++;
				}
			}


			// Counts down every pending wait slot. When a slot passes zero, its points are added
			// to the completed total and the slot is freed.
			for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE ; i++) {

				if (uTokuVremeZaCekanjeZaPrikazPoena [i] == true) {

					vremeCekanjaZaPrikazPoena [i] -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

					if (vremeCekanjaZaPrikazPoena [i] < 0.0f) {
						vremeCekanjaZaPrikazPoena [i] = 0.0f;
						uTokuVremeZaCekanjeZaPrikazPoena [i] = false;

						brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame [i];
						brojPoenaKojiPrebacujemoUFrame [i] = 0;
					}
				}
			}

			// A single release timer spaces both score and time stars, so a new star leaves at
			// most every VREME_IZMEDJU_SUSEDNIH_ZVEZDICA seconds.
			preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

			if (brojPoenaKojiSePrikazujuUScore > 0) {
				
				if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f) {

					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = VREME_IZMEDJU_SUSEDNIH_ZVEZDICA;
					indexPoslednjeIspusteneZvezdiceScore++;
					animacijaUTokuScoreLevelCompleted [indexPoslednjeIspusteneZvezdiceScore] = true;
					zvezdicaScore [indexPoslednjeIspusteneZvezdiceScore].SetActive (true);

					// The target slot depends on the total moved so far. Up to
					// BROJ_POENA_JEDNA_ZVEZDICA goes to the left (-170, -40), above that up to
					// BROJ_POENA_DVE_ZVEZDICE to the centre (0, 0), and beyond that to the right
					// (170, -40).
					if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
						krajnjaPozicijaZvezdiceIzScoreKoordinataX [indexPoslednjeIspusteneZvezdiceScore] = -170.0f;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY [indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
					}

					if ((ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA) && (ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)) {
						krajnjaPozicijaZvezdiceIzScoreKoordinataX [indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY [indexPoslednjeIspusteneZvezdiceScore] = 0.0f;
					}

					if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
						krajnjaPozicijaZvezdiceIzScoreKoordinataX [indexPoslednjeIspusteneZvezdiceScore] = 170.0f;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY [indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
					}
				}

			} else if ((currentPlayerTimedRelaxedMode == 0) && (vremeKojeSePrikazujeUTime > 0) && (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0.0f)) {

				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = VREME_IZMEDJU_SUSEDNIH_ZVEZDICA;
				// The time star uses the current slot and increments afterwards, so the first time
				// star is slot 0.
				animacijaUTokuTimeLevelCompleted [indexPoslednjeIspusteneZvezdiceTime] = true;
				zvezdicaTime [indexPoslednjeIspusteneZvezdiceTime].SetActive (true);

				if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
					krajnjaPozicijaZvezdiceIzTimeKoordinataX [indexPoslednjeIspusteneZvezdiceTime] = -170.0f;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY [indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
				}

				if ((ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA) && (ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE)) {
					krajnjaPozicijaZvezdiceIzTimeKoordinataX [indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY [indexPoslednjeIspusteneZvezdiceTime] = 0.0f;
				}

				if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
					krajnjaPozicijaZvezdiceIzTimeKoordinataX [indexPoslednjeIspusteneZvezdiceTime] = 170.0f;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY [indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
				}

				indexPoslednjeIspusteneZvezdiceTime++;
			}


			for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED ; i++) {

				if (animacijaUTokuScoreLevelCompleted [i] == true) {

					timeOfAnimationZvezdicaIzScore [i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

					if (timeOfAnimationZvezdicaIzScore [i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME) {
						animacijaUTokuScoreLevelCompleted [i] = false;
						timeOfAnimationZvezdicaIzScore [i] = 0.0f;
						zvezdicaScore [i].SetActive (false);

					} else {

						// Both coordinates move linearly from start to target over
						// UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME. X also gets a sine
						// bow scaled by elapsed/total, with 3.14 used for pi. At half time X is
						// the midpoint minus half the amplitude, and for a target Y of -40, Y is
						// 544 + (-584)/2 = 252.
						float sinusnaKomponentaPutanjeZvezdice = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin (3.14f * timeOfAnimationZvezdicaIzScore [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
						trenutnaPozicijaZvezdiceIzScoreKoordinataX [i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-sinusnaKomponentaPutanjeZvezdice + krajnjaPozicijaZvezdiceIzScoreKoordinataX [i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X) * timeOfAnimationZvezdicaIzScore [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
						trenutnaPozicijaZvezdiceIzScoreKoordinataY [i] = 544.0f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY [i] - 544.0f) * timeOfAnimationZvezdicaIzScore [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;

						zvezdicaScore [i].transform.localPosition = new Vector3 (trenutnaPozicijaZvezdiceIzScoreKoordinataX [i], trenutnaPozicijaZvezdiceIzScoreKoordinataY [i], 0.0f);

						// Alpha falls linearly from 1 to 0.5 over the flight; at half time it is
						// 0.75. The clamp at 0 is never reached while the elapsed time stays
						// within the total.
						alphaZvezdiceIzScore [i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzScore [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
						if (alphaZvezdiceIzScore [i] < 0.0f) {
							alphaZvezdiceIzScore [i] = 0.0f;
						}

						zvezdicaScore [i].GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdiceIzScore [i]);
					}

				}
			}


			for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED ; i++) {

				if (animacijaUTokuTimeLevelCompleted [i] == true) {

					timeOfAnimationZvezdicaIzTime [i] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

					if (timeOfAnimationZvezdicaIzTime [i] > UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME) {
						animacijaUTokuTimeLevelCompleted [i] = false;
						timeOfAnimationZvezdicaIzTime [i] = 0.0f;
						zvezdicaTime [i].SetActive (false);

					} else {

						float sinusnaKomponentaPutanjeZvezdice = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME * Mathf.Sin (3.14f * timeOfAnimationZvezdicaIzTime [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME);
						// Same path as the score stars but with the sine term added rather than
						// subtracted, so time stars bow to the other side.
						trenutnaPozicijaZvezdiceIzTimeKoordinataX [i] = 889.0f + (sinusnaKomponentaPutanjeZvezdice + krajnjaPozicijaZvezdiceIzTimeKoordinataX [i] - 889.0f) * timeOfAnimationZvezdicaIzTime [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
						trenutnaPozicijaZvezdiceIzTimeKoordinataY [i] = 544.0f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY [i] - 544.0f) * timeOfAnimationZvezdicaIzTime [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;

						zvezdicaTime [i].transform.localPosition = new Vector3 (trenutnaPozicijaZvezdiceIzTimeKoordinataX [i], trenutnaPozicijaZvezdiceIzTimeKoordinataY [i], 0.0f);

						alphaZvezdiceIzTime [i] = 1.0f - 0.5f * timeOfAnimationZvezdicaIzTime [i] / UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME;
						if (alphaZvezdiceIzTime [i] < 0.0f) {
							alphaZvezdiceIzTime [i] = 0.0f;
						}

						zvezdicaTime [i].GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdiceIzTime [i]);
					}

				}
			}

			// Set only while at least one queued chunk has not yet reached the completed total.
			cekamoPrikazPoena = false;

			for (int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++) {
				if (uTokuVremeZaCekanjeZaPrikazPoena [i] == true) {
					cekamoPrikazPoena = true;
				}
			}

			if (!cekamoPrikazPoena) {
				// With no waits pending, the total snaps to the exact final sum. This covers the
				// unqueued last time chunk and any integer truncation along the way.
				brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
			}

			// A big star starts growing once the completed total reaches its threshold. The
			// postavljenaZvezdica flags stop it from restarting until
			// SetNaInicijalnoParametreVelikihZvezdica clears them. brojZvezdica keeps the highest
			// star triggered, because stars are checked in order 1, 2, 3.
			if (!postavljenaZvezdica1 && (brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA) && !animiranjeZvezdice1UToku) {

				brojZvezdica = 1;

				zvezdica1Velika.SetActive (true);

				timeOfAnimationZvezdica1 = 0.0f;
				sizeZvezdice1 = 0.0f;
				alphaZvezdice1 = 0.5f;
				animiranjeZvezdice1UToku = true;

			}

			// The block below also runs in the tick that triggered the star, so its first step is
			// applied at once. Over 0.5 s the size grows from 0 to UVECANJE_ZVEZDICE123 and alpha
			// from 0.5 to 1. At 0.25 s the size is half and alpha is 0.75, and after 0.5 s both
			// are fixed at their final values.
			if (!postavljenaZvezdica1 && animiranjeZvezdice1UToku) {

				timeOfAnimationZvezdica1 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

				if (timeOfAnimationZvezdica1 <= 0.5f) {

					sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f; 
					if (sizeZvezdice1 > UVECANJE_ZVEZDICE123) {
						sizeZvezdice1 = UVECANJE_ZVEZDICE123;
					}

					alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;
					if (alphaZvezdice1 > 1.0f) {
						alphaZvezdice1 = 1.0f;
					}

				} else {

					postavljenaZvezdica1 = true;
					sizeZvezdice1 = UVECANJE_ZVEZDICE123;
					alphaZvezdice1 = 1.0f;
					animiranjeZvezdice1UToku = false;

				}

				zvezdica1Velika.GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdice1);

				zvezdica1Velika.transform.localScale = new Vector3 (sizeZvezdice1, sizeZvezdice1, 1.0f);				

			}

			// Second big star, same trigger and 0.5 s grow-in as the first, at the two-star
			// threshold.
			if (!postavljenaZvezdica2 && (brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE) && !animiranjeZvezdice2UToku) {

				brojZvezdica = 2;

				zvezdica2Velika.SetActive (true);

				timeOfAnimationZvezdica2 = 0.0f;
				sizeZvezdice2 = 0.0f;
				alphaZvezdice2 = 0.5f;
				animiranjeZvezdice2UToku = true;
			}

			if (!postavljenaZvezdica2 && animiranjeZvezdice2UToku) {

				timeOfAnimationZvezdica2 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

				if (timeOfAnimationZvezdica2 <= 0.5f) {

					sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f; 
					if (sizeZvezdice2 > UVECANJE_ZVEZDICE123) {
						sizeZvezdice2 = UVECANJE_ZVEZDICE123;
					}

					alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;
					if (alphaZvezdice2 > 1.0f) {
						alphaZvezdice2 = 1.0f;
					}

				} else {

					postavljenaZvezdica2 = true;
					sizeZvezdice2 = UVECANJE_ZVEZDICE123;
					alphaZvezdice2 = 1.0f;
					animiranjeZvezdice2UToku = false;

				}

				zvezdica2Velika.GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdice2);

				zvezdica2Velika.transform.localScale = new Vector3 (sizeZvezdice2, sizeZvezdice2, 1.0f);
			}

			// Third big star, same scheme at the three-star threshold.
			if (!postavljenaZvezdica3 && (brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE) && !animiranjeZvezdice3UToku) {

				brojZvezdica = 3;

				zvezdica3Velika.SetActive (true);

				timeOfAnimationZvezdica3 = 0.0f;
				sizeZvezdice3 = 0.0f;
				alphaZvezdice3 = 0.5f;
				animiranjeZvezdice3UToku = true;
			}

			if (!postavljenaZvezdica3 && animiranjeZvezdice3UToku) {

				timeOfAnimationZvezdica3 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;

				if (timeOfAnimationZvezdica3 <= 0.5f) {

					sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f; 
					if (sizeZvezdice3 > UVECANJE_ZVEZDICE123) {
						sizeZvezdice3 = UVECANJE_ZVEZDICE123;
					}

					alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;
					if (alphaZvezdice3 > 1.0f) {
						alphaZvezdice3 = 1.0f;
					}

				} else {

					postavljenaZvezdica3 = true;
					sizeZvezdice3 = UVECANJE_ZVEZDICE123;
					alphaZvezdice3 = 1.0f;
					animiranjeZvezdice3UToku = false;

				}

				zvezdica3Velika.GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdice3);

				zvezdica3Velika.transform.localScale = new Vector3 (sizeZvezdice3, sizeZvezdice3, 1.0f);
			}

			// Recomputed from the per-star flags each tick, so a star launched earlier keeps the
			// run unfinished until it lands.
			animiranjeUTokuIzScore = false;
			for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED ; i++) {
				if (animacijaUTokuScoreLevelCompleted [i] == true) {
					animiranjeUTokuIzScore = true;
				}
			}

			animiranjeUTokuIzTime = false;
			for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED ; i++) {
				if (animacijaUTokuTimeLevelCompleted [i] == true) {
					animiranjeUTokuIzTime = true;
				}
			}


			// Both counters are rewritten each tick, then passed to the localisation helpers with
			// the same values.
			textScore.text = System.Convert.ToString (brojPoenaKojiSePrikazujuUScore);
			LokalizujPrikazTextScore (brojPoenaKojiSePrikazujuUScore);

			textLevelCompleted.text = System.Convert.ToString (brojPoenaIgracaLevelCompleted);
			LokalizujPrikazTextLevelCompleted (brojPoenaIgracaLevelCompleted);

			// Time is shown as mm:ss built digit by digit. For example, 125 seconds shows as
			// 02:05.
			int minuti = vremeKojeSePrikazujeUTime / 60;
			int sekunde = vremeKojeSePrikazujeUTime % 60;
			int sekunde1 = sekunde % 10; 
			int sekunde2 = sekunde / 10; 
			int minuti1 = minuti % 10; 
			int minuti2 = minuti / 10;

			// Only timed mode writes the time text; it gets the stringTimeDveTacke prefix and two
			// digits each for minutes and seconds.
			if (currentPlayerTimedRelaxedMode == 0) {

				textTime.text = stringTimeDveTacke + System.Convert.ToString (minuti2) + System.Convert.ToString (minuti1) + ":" + System.Convert.ToString (sekunde2) + System.Convert.ToString (sekunde1);

			}

			// Finished only when every flight, wait and grow-in has ended. The completed total
			// then already holds the snapped final sum and is stored as the player's points.
			if (!animiranjeUTokuIzScore && !animiranjeUTokuIzTime && !cekamoPrikazPoena && !animiranjeZvezdice1UToku && !animiranjeZvezdice2UToku && !animiranjeZvezdice3UToku) {

				pocetniPrikazPoenaJeZavrsen = true;

				currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
				currentPlayerOsvojenBrojZvezdica = brojZvezdica;

			} else {
				pocetniPrikazPoenaJeZavrsen = false;
			}

			// Clearing the built-up time makes the next tick measure only the frames after this
			// one.
			ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;
		}

		return pocetniPrikazPoenaJeZavrsen;
	}		

	/// <summary>
	/// Clears the big-star state so the next run can trigger and animate all three again; it must
	/// run before a new run. Size and alpha start at 1 here, and a trigger sets size 0 and alpha
	/// 0.5 before the grow-in.
	/// </summary>
	public void SetNaInicijalnoParametreVelikihZvezdica() {

		postavljenaZvezdica1 = false;
		postavljenaZvezdica2 = false;
		postavljenaZvezdica3 = false;

		animiranjeZvezdice1UToku = false;
		animiranjeZvezdice2UToku = false;
		animiranjeZvezdice3UToku = false;

		timeOfAnimationZvezdica1 = 0.0f;
		timeOfAnimationZvezdica2 = 0.0f;
		timeOfAnimationZvezdica3 = 0.0f;			

		sizeZvezdice1 = 1.0f;
		sizeZvezdice2 = 1.0f;
		sizeZvezdice3 = 1.0f;

		alphaZvezdice1 = 1.0f;
		alphaZvezdice2 = 1.0f;
		alphaZvezdice3 = 1.0f;
	}

	/// <summary>
	/// When the hit object is the OK button, its sprite is swapped for the hover sprite held in
	/// mustraWatchOutOK[1] and the method returns true. For any other object nothing changes and it
	/// returns false.
	/// </summary>
	public bool MouseOverWatchOut(GameObject pogodjeniObjekat) {

		bool mouseOverWatchOut = false;

		if (watchOutOK == pogodjeniObjekat)
		{
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK [1].GetComponent<SpriteRenderer> ().sprite; 

			mouseOverWatchOut = true;
		} 

		return mouseOverWatchOut;
	}

	public void MouseNotOverWatchOut() {

		// Restores the normal sprite from mustraWatchOutOK[0], whatever the button currently
		// shows.
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK [0].GetComponent<SpriteRenderer> ().sprite; 
	}

	/// <summary>
	/// Returns 1 when the hit object is the OK button and 0 for anything else, including null.
	/// </summary>
	public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat) {

		int pritisnutasStrelica = 0;

		if (watchOutOK == pogodjeniObjekat)
		{
			pritisnutasStrelica = 1;
		} 

		return pritisnutasStrelica;
	}

	public void SetTimeOfAnimationWatchOutToZero() {

		timeOfAnimationWatchOut = 0.0f;

	}

	public void SetTimeOfAnimationStrelicaToZero() {

		timeOfAnimationStrelica = 0.0f;

	}
}
