/*
 * Builds the scene for a 9×9 grid puzzle and lays out seven straight runs of grid cells whose
 * element kinds become the target lists. GamePlayUcitaj creates every scene object from its
 * prefab. PostaviPocetnePozicijaElemenata fills the grid with random kinds and places the seven
 * runs, using DaLiDolaziDoPreklapanjaSaPostojecimNizovima to reject a run that shares an axis with
 * an earlier one. NaOsnovuFilePostaviPozicijeElemenata does no random draws: it rebuilds the
 * target lists from run data already stored in the fields, then places the circle pieces for runs
 * already found. All three work on shared arrays indexed by cell (9 * row + column), by run
 * (0..6), by target slot (run * 7 + position) and by circle piece (run * 3 + 0..2).
 */
using UnityEngine;

using UnityEngine.UI;

using System;

public partial class MiniGame14 : MonoBehaviour {

	//OBJEKTI U SCENI

	public void GamePlayUcitaj() {
		// Each object is created from its prefab at a fixed position. Button prefab arrays always
		// use their first entry here.
		pozadina = Instantiate(mustraPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928.0f, -544.0f, 0.0f), Quaternion.identity);
		// The score counter uses the same X as the score stars created further down, so those
		// stars start on top of the counter.
		score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544.0f, 0.0f), Quaternion.identity);
		textScore.transform.localPosition = new Vector3(-1079.0f, 491.0f, 0.0f);
		time = Instantiate(mustraTime, new Vector3(889.0f, 544.0f, 0.0f), Quaternion.identity);
		textTime.transform.localPosition = new Vector3(779.0f, 491.0f, 0.0f);

		skip = Instantiate(mustraSkip[0], new Vector3(0.0f, 544.0f, 0.0f), Quaternion.identity);

		textScore.text = string.Empty;
		textTime.text = stringTimeDveTacke;



		// One grid element per cell, placed at that cell's stored X/Y. Every cell starts with
		// prefab variant 0.
		for (int i = 0; i < BROJ_ELEMENATA; i++) {
			miniGameMatricaElemenata [i] = Instantiate (mustraMiniGameElementi [0], new Vector3(krajnjaPozicijaXMatricaElemenata[i], krajnjaPozicijaYMatricaElemenata[i], 0.0f), Quaternion.identity);
		}

		// 49 slots hold 7 runs of up to 7 elements each, with slot index run * 7 + position. Each
		// slot gets a plain element and a crossed-out overlay at the same spot.
		for (int i = 0; i < 7 * 7; i++) {
			miniGameTrazeniNizElemenata [i] = Instantiate (mustraMiniGameElementi [0], new Vector3(krajnjaPozicijaXTrazeniNizElemenata[i], krajnjaPozicijaYTrazeniNizElemenata[i], 0.0f), Quaternion.identity);
			miniGamePrecrtanNizElemenata [i] = Instantiate (mustraMiniGamePrecrtan, new Vector3(krajnjaPozicijaXTrazeniNizElemenata[i], krajnjaPozicijaYTrazeniNizElemenata[i], 0.0f), Quaternion.identity);
		}

		// Three circle pieces per run, 21 in all. i % 3 picks the prefab, so piece 3k uses variant
		// 0, 3k+1 uses variant 1 and 3k+2 uses variant 2. This matches the start, middle and end
		// layout filled in by NaOsnovuFilePostaviPozicijeElemenata. All pieces start at the
		// origin.
		for (int i = 0; i < 3 * 7; i++) {

			int j = i % 3;
			miniGameZaokruzenNizElemenata [i] = Instantiate (mustraMiniGameZaokruzivanjeElemenata [j], new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		}
		// Three extra pieces, one of each variant, that belong to no run index.
		miniGameAktivniZaokruzeni1 = Instantiate (mustraMiniGameZaokruzivanjeElemenata [0], new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		miniGameAktivniZaokruzeni2 = Instantiate (mustraMiniGameZaokruzivanjeElemenata [1], new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		miniGameAktivniZaokruzeni3 = Instantiate (mustraMiniGameZaokruzivanjeElemenata [2], new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);


		leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160.0f, 0.0f), Quaternion.identity);
		leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160.0f, 0.0f), Quaternion.identity);

		timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0.0f, -170.0f, 0.0f), Quaternion.identity);

		levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0.0f, LEVEL_FINISHED_CONTINUE_KOORDINATA_Y, 0.0f), Quaternion.identity);

		watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(657.0f, 50.0f, 0.0f), Quaternion.identity);
		watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(657.0f, WATCH_OUT_OK_KOORDINATA_Y, 0.0f), Quaternion.identity);
		watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(889.0f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0.0f), Quaternion.identity);
		watchOutStrelica.transform.localEulerAngles = new Vector3 (0.0f, 0.0f, 180.0f);

		relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(587.0f, 50.0f, 0.0f), Quaternion.identity);
		relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(587.0f, RELAXED_MODE_OK_KOORDINATA_Y, 0.0f), Quaternion.identity);

		skipPozadina = Instantiate(mustraSkipPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		skipSkip = Instantiate(mustraSkipSkip[0], new Vector3(0.0f, SKIP_SKIP_KOORDINATA_Y, 0.0f), Quaternion.identity);
		skipResume = Instantiate(mustraSkipResume[0], new Vector3(0.0f, SKIP_RESUME_KOORDINATA_Y, 0.0f), Quaternion.identity);


		// The toggle mirrors the stored mode: 0 turns it off and any other value turns it on.
		levelTimedRelaxedModeToggle.transform.localPosition = new Vector3 (RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0.0f);
		if (currentPlayerTimedRelaxedMode == 0) {
			levelTimedRelaxedModeToggle.isOn = false;
		} else {
			levelTimedRelaxedModeToggle.isOn = true;
		}



		// One points display per grid cell, all created at the origin.
		for (int i = 0; i < BROJ_ELEMENATA; i++) {
			prikazPoena [i] = Instantiate (mustraPrikazPoena, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		}

		// Worked values: x = 0 - 2 * 85 = -170 and y = 0 - 50 + 10 = -40. Star 3 uses the same y
		// with its own X constant, and star 2 sits at the origin. Each ghost star is created at
		// the same spot as its matching star.
		zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0.0f - 2.0f * 85.0f, 0.0f - 50.0f + 10.0f, 0.0f), Quaternion.identity);
		zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, 0.0f - 50.0f + 10.0f, 0.0f), Quaternion.identity);
		zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0.0f - 2.0f * 85.0f, 0.0f - 50.0f + 10.0f, 0.0f), Quaternion.identity);
		zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
		zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, 0.0f - 50.0f + 10.0f, 0.0f), Quaternion.identity);
		// The outer stars tilt +20° and -20°. The ghosts get the same angles so they line up with
		// the real stars.
		zvezdica1Velika.transform.localEulerAngles = new Vector3 (0.0f, 0.0f, 20.0f);
		zvezdica3Velika.transform.localEulerAngles = new Vector3 (0.0f, 0.0f, -20.0f);
		zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3 (0.0f, 0.0f, 20.0f);
		zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3 (-0.0f, 0.0f, -20.0f);

		// Score stars start at the score counter's position. Time stars start at the time
		// counter's position (889, 544).
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
			zvezdicaScore [i] = Instantiate (mustraZvezdicaScore, new Vector3 (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544.0f, 0.0f), Quaternion.identity);
		}
		for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
			zvezdicaTime [i] = Instantiate (mustraZvezdicaTime, new Vector3 (889.0f, 544.0f, 0.0f), Quaternion.identity);
		}

		// y works out to 273 - 158 = 115.
		textLevelCompleted.transform.localPosition = new Vector3(130.0f, 273.0f - 158.0f, 0.0f);

	}


	//RAZNO

	public void PostaviPocetnePozicijaElemenata() {

		// Integer Random.Range excludes its upper bound, so each cell gets a kind from 1 to 15.
		// The value 0 is therefore free to mark an empty target slot further down.
		for (int i = 0; i < BROJ_ELEMENATA; i++) {
			vrstaElementaMatricaElemenata [i] = UnityEngine.Random.Range (1, 16);
		}

		// Each of the seven runs keeps redrawing until it does not clash with any earlier run. The
		// loop has no retry limit.
		for (int j = 0; j < 7; j++) {
			bool nadjenNizKojiSeNeraduPreklapa = false;
			while (!nadjenNizKojiSeNeraduPreklapa) {

				// Direction is drawn from 1 to 8 and length from 4 to 7, with both upper bounds
				// excluded.
				pravacNizaElemenata [j] = UnityEngine.Random.Range (1, 9);
				duzinaNizaElemenata [j] = UnityEngine.Random.Range (4, 8);

				// The index steps used further down give each direction its meaning: 1 is
				// column+1, 2 is row+1 and column+1, 3 is row+1, 4 is row+1 and column-1, 5 is
				// column-1, 6 is row-1 and column-1, 7 is row-1, 8 is row-1 and column+1. A start
				// that moves down in a coordinate is drawn from length-1 upward, and one that
				// moves up is drawn below 9-length. Example: direction 4 with length 5 takes its
				// start column from 4 to 8, so the last column, start - 4, is at least 0.
				if (pravacNizaElemenata [j] == 1) {
					pocetnaKolonaNizaElemenata [j] = UnityEngine.Random.Range (0, 9 - duzinaNizaElemenata[j]);
					pocetniRedNizaElemenata [j] = UnityEngine.Random.Range (0, 9);
				}
				if (pravacNizaElemenata [j] == 2) {
					pocetnaKolonaNizaElemenata [j] = UnityEngine.Random.Range (0, 9 - duzinaNizaElemenata[j]);
					pocetniRedNizaElemenata [j] = UnityEngine.Random.Range (0, 9 - duzinaNizaElemenata[j]);
				}
				if (pravacNizaElemenata [j] == 3) {
					pocetnaKolonaNizaElemenata [j] = UnityEngine.Random.Range (0, 9);
					pocetniRedNizaElemenata [j] = UnityEngine.Random.Range (0, 9 - duzinaNizaElemenata[j]);
				}
				if (pravacNizaElemenata [j] == 4) {
					pocetnaKolonaNizaElemenata [j] = UnityEngine.Random.Range (duzinaNizaElemenata[j] - 1, 9);
					pocetniRedNizaElemenata [j] = UnityEngine.Random.Range (0, 9 - duzinaNizaElemenata[j]);
				}
				if (pravacNizaElemenata [j] == 5) {
					pocetnaKolonaNizaElemenata [j] = UnityEngine.Random.Range (duzinaNizaElemenata[j] - 1, 9);
					pocetniRedNizaElemenata [j] = UnityEngine.Random.Range (0, 9);
				}
				if (pravacNizaElemenata [j] == 6) {
					pocetnaKolonaNizaElemenata [j] = UnityEngine.Random.Range (duzinaNizaElemenata[j] - 1, 9);
					pocetniRedNizaElemenata [j] = UnityEngine.Random.Range (duzinaNizaElemenata[j] - 1, 9);
				}
				if (pravacNizaElemenata [j] == 7) {
					pocetnaKolonaNizaElemenata [j] = UnityEngine.Random.Range (0, 9);
					pocetniRedNizaElemenata [j] = UnityEngine.Random.Range (duzinaNizaElemenata[j] - 1, 9);
				}
				if (pravacNizaElemenata [j] == 8) {
					pocetnaKolonaNizaElemenata [j] = UnityEngine.Random.Range (0, 9 - duzinaNizaElemenata[j]);
					pocetniRedNizaElemenata [j] = UnityEngine.Random.Range (duzinaNizaElemenata[j] - 1, 9);
				}

				// The helper returns true only when no clash was found, which ends the while loop.
				nadjenNizKojiSeNeraduPreklapa = DaLiDolaziDoPreklapanjaSaPostojecimNizovima (j);
			}
		}

		// The first length positions of each run's seven slots are marked as used. Example: a
		// length of 4 marks positions 0 to 3 true and 4 to 6 false.
		for (int i = 0; i < 7; i++) {
			for (int j = 0; j < 7; j++) {
				if (duzinaNizaElemenata [i] > j) {
					postojiElementUNizuTrazeniNizElemenata [i * 7 + j] = true;
				} else {
					postojiElementUNizuTrazeniNizElemenata [i * 7 + j] = false;
				}
			}
		}

		// Copies the kind of each cell along the run into its slot. The step per position is +1,
		// +10, +9 or +8, or the negative of these for directions 5 to 8. Example: direction 2 from
		// row 1, column 2, at position 3 gives 9 + 2 + 30 = 41, which is row 4, column 5. Unused
		// slots get 0.
		for (int i = 0; i < 7; i++) {
			for (int j = 0; j < 7; j++) {
				if (postojiElementUNizuTrazeniNizElemenata [i * 7 + j] == true) {
					if (pravacNizaElemenata [i] == 1) {
						vrstaElementaUTrazeniNizElemenata [i * 7 + j] = vrstaElementaMatricaElemenata [9 * pocetniRedNizaElemenata [i] + pocetnaKolonaNizaElemenata [i] + j];
					}
					if (pravacNizaElemenata [i] == 2) {
						vrstaElementaUTrazeniNizElemenata [i * 7 + j] = vrstaElementaMatricaElemenata [9 * pocetniRedNizaElemenata [i] + pocetnaKolonaNizaElemenata [i] + 10 * j];
					}
					if (pravacNizaElemenata [i] == 3) {
						vrstaElementaUTrazeniNizElemenata [i * 7 + j] = vrstaElementaMatricaElemenata [9 * pocetniRedNizaElemenata [i] + pocetnaKolonaNizaElemenata [i] + 9 * j];
					}
					if (pravacNizaElemenata [i] == 4) {
						vrstaElementaUTrazeniNizElemenata [i * 7 + j] = vrstaElementaMatricaElemenata [9 * pocetniRedNizaElemenata [i] + pocetnaKolonaNizaElemenata [i] + 8 * j];
					}
					if (pravacNizaElemenata [i] == 5) {
						vrstaElementaUTrazeniNizElemenata [i * 7 + j] = vrstaElementaMatricaElemenata [9 * pocetniRedNizaElemenata [i] + pocetnaKolonaNizaElemenata [i] - j];
					}
					if (pravacNizaElemenata [i] == 6) {
						vrstaElementaUTrazeniNizElemenata [i * 7 + j] = vrstaElementaMatricaElemenata [9 * pocetniRedNizaElemenata [i] + pocetnaKolonaNizaElemenata [i] - 10 * j];
					}
					if (pravacNizaElemenata [i] == 7) {
						vrstaElementaUTrazeniNizElemenata [i * 7 + j] = vrstaElementaMatricaElemenata [9 * pocetniRedNizaElemenata [i] + pocetnaKolonaNizaElemenata [i] - 9 * j];
					}
					if (pravacNizaElemenata [i] == 8) {
						vrstaElementaUTrazeniNizElemenata [i * 7 + j] = vrstaElementaMatricaElemenata [9 * pocetniRedNizaElemenata [i] + pocetnaKolonaNizaElemenata [i] - 8 * j];
					}
				} else {
					vrstaElementaUTrazeniNizElemenata [i * 7 + j] = 0;
				}
			}
		}

		// A new layout starts with no run found and all 21 circle pieces zeroed. This is the same
		// state NaOsnovuFilePostaviPozicijeElemenata writes for runs not yet found.
		for (int i = 0; i < 7; i++) {
			nadjenNizElemenataKojiSeTraze [i] = false;
		}

		for (int i = 0; i < 21; i++) {
			krajnjaPozicijaXNadjenNizElemenata [i] = 0.0f;
			krajnjaPozicijaYNadjenNizElemenata [i] = 0.0f;
			ugaoZaokruzivanjaNadjenNizElemenata [i] = 0.0f;
			pravacZaokruzivanjaNadjenNizElemenata [i] = 0;
		}
	}

	/// <summary>
	/// Compares the run at index with every earlier run and returns false as soon as any pair is
	/// flagged. A pair is only compared when the two directions lie on the same axis. Each check
	/// looks only at start row and start column, so two runs on the same line are flagged even if
	/// their cells never meet.
	/// </summary>
	public bool DaLiDolaziDoPreklapanjaSaPostojecimNizovima(int index) {

		bool daLiDolaziDoPreklapanja = false;

		// Only runs 0 to index-1 are compared. For index 0 the loop never runs and the result is
		// true.
		for (int i = 0; i < index; i++) {

			// Horizontal runs (1 or 5) clash when they share a start row.
			if (pravacNizaElemenata [index] == 1) {
				if (pravacNizaElemenata [i] == 1 || pravacNizaElemenata [i] == 5) {
					if (pocetniRedNizaElemenata [index] == pocetniRedNizaElemenata [i]) {
						daLiDolaziDoPreklapanja = true;
					}
				}
			}

			// Runs in directions 2 and 6 are compared by |row - column|. Example: row 2, column 4
			// and row 5, column 7 both give 2, so the pair is flagged.
			if (pravacNizaElemenata [index] == 2) {
				if (pravacNizaElemenata [i] == 2 || pravacNizaElemenata [i] == 6) {
					if (Mathf.Abs(pocetniRedNizaElemenata [index] - pocetnaKolonaNizaElemenata [index]) == Mathf.Abs(pocetniRedNizaElemenata [i] - pocetnaKolonaNizaElemenata [i])) {
						daLiDolaziDoPreklapanja = true;
					}
				}
			}

			// Vertical runs (3 or 7) clash when they share a start column.
			if (pravacNizaElemenata [index] == 3) {
				if (pravacNizaElemenata [i] == 3 || pravacNizaElemenata [i] == 7) {
					if (pocetnaKolonaNizaElemenata [index] == pocetnaKolonaNizaElemenata [i]) {
						daLiDolaziDoPreklapanja = true;
					}
				}
			}

			// Runs in directions 4 and 8 are flagged when either |row - column| or row + column
			// matches. Example: row 2, column 5 and row 4, column 3 both sum to 7.
			if (pravacNizaElemenata [index] == 4) {
				if (pravacNizaElemenata [i] == 4 || pravacNizaElemenata [i] == 8) {
					if (Mathf.Abs(pocetniRedNizaElemenata [index] - pocetnaKolonaNizaElemenata [index]) == Mathf.Abs(pocetniRedNizaElemenata [i] - pocetnaKolonaNizaElemenata [i])) {
						daLiDolaziDoPreklapanja = true;
					}
					if (Mathf.Abs(pocetniRedNizaElemenata [index] + pocetnaKolonaNizaElemenata [index]) == Mathf.Abs(pocetniRedNizaElemenata [i] + pocetnaKolonaNizaElemenata [i])) {
						daLiDolaziDoPreklapanja = true;
					}
				}
			}

			// Directions 5, 6, 7 and 8 repeat the checks of 1, 2, 3 and 4, so opposite directions
			// on the same axis are treated alike.
			if (pravacNizaElemenata [index] == 5) {
				if (pravacNizaElemenata [i] == 1 || pravacNizaElemenata [i] == 5) {
					if (pocetniRedNizaElemenata [index] == pocetniRedNizaElemenata [i]) {
						daLiDolaziDoPreklapanja = true;
					}
				}
			}

			if (pravacNizaElemenata [index] == 6) {
				if (pravacNizaElemenata [i] == 2 || pravacNizaElemenata [i] == 6) {
					if (Mathf.Abs(pocetniRedNizaElemenata [index] - pocetnaKolonaNizaElemenata [index]) == Mathf.Abs(pocetniRedNizaElemenata [i] - pocetnaKolonaNizaElemenata [i])) {
						daLiDolaziDoPreklapanja = true;
					}
				}
			}

			if (pravacNizaElemenata [index] == 7) {
				if (pravacNizaElemenata [i] == 3 || pravacNizaElemenata [i] == 7) {
					if (pocetnaKolonaNizaElemenata [index] == pocetnaKolonaNizaElemenata [i]) {
						daLiDolaziDoPreklapanja = true;
					}
				}
			}

			if (pravacNizaElemenata [index] == 8) {
				if (pravacNizaElemenata [i] == 4 || pravacNizaElemenata [i] == 8) {
					if (Mathf.Abs(pocetniRedNizaElemenata [index] - pocetnaKolonaNizaElemenata [index]) == Mathf.Abs(pocetniRedNizaElemenata [i] - pocetnaKolonaNizaElemenata [i])) {
						daLiDolaziDoPreklapanja = true;
					}
					if (Mathf.Abs(pocetniRedNizaElemenata [index] + pocetnaKolonaNizaElemenata [index]) == Mathf.Abs(pocetniRedNizaElemenata [i] + pocetnaKolonaNizaElemenata [i])) {
						daLiDolaziDoPreklapanja = true;
					}
				}
			}

		}

		// The flag is inverted, so true means the run is accepted.
		return !daLiDolaziDoPreklapanja;

	}

	/// <summary>
	/// Relies on each run's length, direction, start row and column, the grid kinds and the found
	/// flags already being set in the fields. It rebuilds the slot flags and target kinds by the
	/// same rules as PostaviPocetnePozicijaElemenata, then lays out the circle pieces.
	/// </summary>
	public void NaOsnovuFilePostaviPozicijeElemenata () {


		for (int i = 0; i < 7; i++) {
			for (int j = 0; j < 7; j++) {
				if (duzinaNizaElemenata [i] > j) {
					postojiElementUNizuTrazeniNizElemenata [i * 7 + j] = true;
				} else {
					postojiElementUNizuTrazeniNizElemenata [i * 7 + j] = false;
				}
			}
		}


		for (int i = 0; i < 7; i++) {
			for (int j = 0; j < 7; j++) {
				if (postojiElementUNizuTrazeniNizElemenata [i * 7 + j] == true) {
					if (pravacNizaElemenata [i] == 1) {
						vrstaElementaUTrazeniNizElemenata [i * 7 + j] = vrstaElementaMatricaElemenata [9 * pocetniRedNizaElemenata [i] + pocetnaKolonaNizaElemenata [i] + j];
					}
					if (pravacNizaElemenata [i] == 2) {
						vrstaElementaUTrazeniNizElemenata [i * 7 + j] = vrstaElementaMatricaElemenata [9 * pocetniRedNizaElemenata [i] + pocetnaKolonaNizaElemenata [i] + 10 * j];
					}
					if (pravacNizaElemenata [i] == 3) {
						vrstaElementaUTrazeniNizElemenata [i * 7 + j] = vrstaElementaMatricaElemenata [9 * pocetniRedNizaElemenata [i] + pocetnaKolonaNizaElemenata [i] + 9 * j];
					}
					if (pravacNizaElemenata [i] == 4) {
						vrstaElementaUTrazeniNizElemenata [i * 7 + j] = vrstaElementaMatricaElemenata [9 * pocetniRedNizaElemenata [i] + pocetnaKolonaNizaElemenata [i] + 8 * j];
					}
					if (pravacNizaElemenata [i] == 5) {
						vrstaElementaUTrazeniNizElemenata [i * 7 + j] = vrstaElementaMatricaElemenata [9 * pocetniRedNizaElemenata [i] + pocetnaKolonaNizaElemenata [i] - j];
					}
					if (pravacNizaElemenata [i] == 6) {
						vrstaElementaUTrazeniNizElemenata [i * 7 + j] = vrstaElementaMatricaElemenata [9 * pocetniRedNizaElemenata [i] + pocetnaKolonaNizaElemenata [i] - 10 * j];
					}
					if (pravacNizaElemenata [i] == 7) {
						vrstaElementaUTrazeniNizElemenata [i * 7 + j] = vrstaElementaMatricaElemenata [9 * pocetniRedNizaElemenata [i] + pocetnaKolonaNizaElemenata [i] - 9 * j];
					}
					if (pravacNizaElemenata [i] == 8) {
						vrstaElementaUTrazeniNizElemenata [i * 7 + j] = vrstaElementaMatricaElemenata [9 * pocetniRedNizaElemenata [i] + pocetnaKolonaNizaElemenata [i] - 8 * j];
					}
				} else {
					vrstaElementaUTrazeniNizElemenata [i * 7 + j] = 0;
				}
			}
		}

		// For each found run, piece 3i goes on the start cell and piece 3i+2 on the cell returned
		// by VratiIndexDrugogAktivnogElementa. Piece 3i+1 goes on the midpoint between them.
		// Example: end X values of 100 and 300 put the middle piece at 200.
		for (int i = 0; i < 7; i++) {
			if (nadjenNizElemenataKojiSeTraze [i] == true) {
				int indexPocetnogAktivnogElementa = pocetniRedNizaElemenata [i] * 9 + pocetnaKolonaNizaElemenata [i];
				int indexDrugogAktivnogElementa = VratiIndexDrugogAktivnogElementa (indexPocetnogAktivnogElementa, pravacNizaElemenata [i], duzinaNizaElemenata [i]);
				krajnjaPozicijaXNadjenNizElemenata [3 * i] = krajnjaPozicijaXMatricaElemenata [indexPocetnogAktivnogElementa];
				krajnjaPozicijaYNadjenNizElemenata [3 * i] = krajnjaPozicijaYMatricaElemenata [indexPocetnogAktivnogElementa];
				krajnjaPozicijaXNadjenNizElemenata [3 * i + 2] = krajnjaPozicijaXMatricaElemenata [indexDrugogAktivnogElementa];
				krajnjaPozicijaYNadjenNizElemenata [3 * i + 2] = krajnjaPozicijaYMatricaElemenata [indexDrugogAktivnogElementa];
				krajnjaPozicijaXNadjenNizElemenata [3 * i + 1] = (krajnjaPozicijaXNadjenNizElemenata [3 * i] + krajnjaPozicijaXNadjenNizElemenata [3 * i + 2]) / 2;
				krajnjaPozicijaYNadjenNizElemenata [3 * i + 1] = (krajnjaPozicijaYNadjenNizElemenata [3 * i] + krajnjaPozicijaYNadjenNizElemenata [3 * i + 2]) / 2;
				// All three pieces share the direction from VratiPravacZaokruzivanja and the angle
				// from VratiUgaoZaokruzivanja. The end piece is turned a further 180°, so an angle
				// of 45 becomes 225.
				pravacZaokruzivanjaNadjenNizElemenata [3 * i] = VratiPravacZaokruzivanja (indexPocetnogAktivnogElementa, indexDrugogAktivnogElementa);
				pravacZaokruzivanjaNadjenNizElemenata [3 * i + 1] = pravacZaokruzivanjaNadjenNizElemenata [3 * i];
				pravacZaokruzivanjaNadjenNizElemenata [3 * i + 2] = pravacZaokruzivanjaNadjenNizElemenata [3 * i];
				ugaoZaokruzivanjaNadjenNizElemenata [3 * i] = VratiUgaoZaokruzivanja (pravacZaokruzivanjaNadjenNizElemenata [3 * i]);
				ugaoZaokruzivanjaNadjenNizElemenata [3 * i + 1] = ugaoZaokruzivanjaNadjenNizElemenata [3 * i];
				ugaoZaokruzivanjaNadjenNizElemenata [3 * i + 2] = ugaoZaokruzivanjaNadjenNizElemenata [3 * i] + 180;
			} else {
				// A run not yet found has all three pieces reset to zero position, direction and
				// angle.
				krajnjaPozicijaXNadjenNizElemenata [3 * i] = 0.0f;
				krajnjaPozicijaYNadjenNizElemenata [3 * i] = 0.0f;
				krajnjaPozicijaXNadjenNizElemenata [3 * i + 1] = 0.0f;
				krajnjaPozicijaYNadjenNizElemenata [3 * i + 1] = 0.0f;
				krajnjaPozicijaXNadjenNizElemenata [3 * i + 2] = 0.0f;
				krajnjaPozicijaYNadjenNizElemenata [3 * i + 2] = 0.0f;
				pravacZaokruzivanjaNadjenNizElemenata [3 * i] = 0;
				pravacZaokruzivanjaNadjenNizElemenata [3 * i + 1] = 0;
				pravacZaokruzivanjaNadjenNizElemenata [3 * i + 2] = 0;
				ugaoZaokruzivanjaNadjenNizElemenata [3 * i] = 0.0f;
				ugaoZaokruzivanjaNadjenNizElemenata [3 * i + 1] = 0.0f;
				ugaoZaokruzivanjaNadjenNizElemenata [3 * i + 2] = 0.0f;
			}
		}

	}
}
