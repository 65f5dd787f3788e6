/*
 * Builds the playing screen for a grid game and lays out eight hidden straight-line sequences of
 * element types in that grid. GamePlayUcitaj creates the scene objects from prefab fields and
 * stores them in fields and arrays that the other methods index into.
 * PostaviPocetnePozicijaElemenata draws a fresh random grid and sequence layout, calling
 * DaLiDolaziDoPreklapanjaSaPostojecimNizovima for each new sequence against those already placed.
 * NaOsnovuFilePostaviPozicijeElemenata takes a layout already held in the direction, length, start
 * and found arrays and rebuilds the per-slot types plus marker positions and angles for found
 * sequences. All of this shares class fields, with sequence i owning slots i*7 to i*7+6 and marker
 * slots 3*i to 3*i+2.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class MiniGame24 : MonoBehaviour
{
    /// <summary>
    /// Instantiates the gameplay and dialog objects at fixed screen coordinates and keeps each copy
    /// in a field or array slot; every call creates a full new set of objects.
    /// </summary>
    public void GamePlayUcitaj()
    {
        pozadina = (GameObject)Instantiate(mustraPozadina, new Vector3(0, 0, 0), Quaternion.identity);

        // The background is centered at the origin, and the back button is placed at (928, -544)
        // in the same absolute coordinate space as the other objects here.
        backToMainMenu = (GameObject)Instantiate(mustraBackToMainMenu[0], new Vector3(928, -544, 0), Quaternion.identity);

        // The score display and every score star created further down start at the same point,
        // POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X and y 544; the time display and the time
        // stars likewise share x 889 and y 544.
        score = (GameObject)Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
        // The score and time texts are existing objects that are only moved here, not
        // instantiated; below, the score text starts empty and the time text starts with
        // stringTimeDveTacke.
        textScore.transform.localPosition = new Vector2(-1079, 491);

        time = (GameObject)Instantiate(mustraTime, new Vector3(889, 544, 0), Quaternion.identity);
        textTime.transform.localPosition = new Vector2(779, 491);

        // The skip button sits at x 0 on the same y 544 row as the score and time displays.
        skip = (GameObject)Instantiate(mustraSkip[0], new Vector3(0, 544, 0), Quaternion.identity);

        textScore.text = "";
        textTime.text = stringTimeDveTacke;

        // One grid tile per cell, all from the first element prefab, placed at the precomputed
        // final coordinates stored for that cell index.
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            miniGameMatricaElemenata[i] = (GameObject)Instantiate(mustraMiniGameElementi[0], new Vector3(krajnjaPozicijaXMatricaElemenata[i], krajnjaPozicijaYMatricaElemenata[i], 0), Quaternion.identity);
        }

        // 56 slots is 8 sequences times 7, the greatest sequence length; each slot gets a tile and
        // a crossed-out overlay at the same position, whether or not its sequence is long enough
        // to use that slot.
        for (int i = 0; i < 56; i++)
        {
            miniGameTrazeniNizElemenata[i] = (GameObject)Instantiate(mustraMiniGameElementi[0], new Vector3(krajnjaPozicijaXTrazeniNizElemenata[i], krajnjaPozicijaYTrazeniNizElemenata[i], 0), Quaternion.identity);
            miniGamePrecrtanNizElemenata[i] = (GameObject)Instantiate(mustraMiniGamePrecrtan, new Vector3(krajnjaPozicijaXTrazeniNizElemenata[i], krajnjaPozicijaYTrazeniNizElemenata[i], 0), Quaternion.identity);
        }

        for (int i = 0; i < 24; i++)
        {
            // 24 markers is 8 sequences times 3; i % 3 cycles through prefabs 0, 1 and 2, so slot
            // 3*i uses prefab 0, 3*i+1 prefab 1 and 3*i+2 prefab 2, matching the start, middle and
            // end entries that NaOsnovuFilePostaviPozicijeElemenata fills for each sequence.
            int indexZaokruzivanja = i % 3;
            miniGameZaokruzenNizElemenata[i] = (GameObject)Instantiate(mustraMiniGameZaokruzivanjeElemenata[indexZaokruzivanja], new Vector3(0, 0, 0), Quaternion.identity);
        }

        // A separate trio of markers, one from each of the three marker prefabs, all created at
        // the origin.
        miniGameAktivniZaokruzeni1 = (GameObject)Instantiate(mustraMiniGameZaokruzivanjeElemenata[0], new Vector3(0, 0, 0), Quaternion.identity);
        miniGameAktivniZaokruzeni2 = (GameObject)Instantiate(mustraMiniGameZaokruzivanjeElemenata[1], new Vector3(0, 0, 0), Quaternion.identity);
        miniGameAktivniZaokruzeni3 = (GameObject)Instantiate(mustraMiniGameZaokruzivanjeElemenata[2], new Vector3(0, 0, 0), Quaternion.identity);

        // Dialog backgrounds and their buttons; the button prefab fields are arrays, and index 0
        // is the one instantiated for each.
        leaveCurrentLevelPozadina = (GameObject)Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0, 0, 0), Quaternion.identity);

        leaveCurrentLevelYes = (GameObject)Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160, 0), Quaternion.identity);

        leaveCurrentLevelNo = (GameObject)Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160, 0), Quaternion.identity);

        timesUpPozadina = (GameObject)Instantiate(mustraTimesUpPozadina, new Vector3(0, 0, 0), Quaternion.identity);

        timesUpTryAgain = (GameObject)Instantiate(mustraTimesUpTryAgain[0], new Vector3(0, -170, 0), Quaternion.identity);


        levelFinishedPozadina = (GameObject)Instantiate(mustraLevelFinishedPozadina, new Vector3(0, 0, 0), Quaternion.identity);

        levelFinishedContinue = (GameObject)Instantiate(mustraLevelFinishedContinue[0], new Vector3(0, LEVEL_FINISHED_CONTINUE_KOORDINATA_Y, 0), Quaternion.identity);


        // The watch-out panel and its OK button share x 657, while its arrow uses x 889, the same
        // x as the time display.
        watchOutPozadina = (GameObject)Instantiate(mustraWatchOutPozadina, new Vector3(657, 50, 0), Quaternion.identity);

        watchOutOK = (GameObject)Instantiate(mustraWatchOutOK[0], new Vector3(657, WATCH_OUT_OK_KOORDINATA_Y, 0), Quaternion.identity);

        watchOutStrelica = (GameObject)Instantiate(mustraWatchOutStrelica, new Vector3(889, WATCH_OUT_STRELICA_KOORDINATA_Y, 0), Quaternion.identity);

        // The arrow is turned by 180 degrees, the same offset that is added to the end marker's
        // angle when found sequences are restored.
        watchOutStrelica.transform.localEulerAngles = new Vector3(0, 0, 180);

        // The relaxed-mode panel and its OK button share x 587.
        relaxedModePozadina = (GameObject)Instantiate(mustraRelaxedModePozadina, new Vector3(587, 50, 0), Quaternion.identity);

        relaxedModeOK = (GameObject)Instantiate(mustraRelaxedModeOK[0], new Vector3(587, RELAXED_MODE_OK_KOORDINATA_Y, 0), Quaternion.identity);


        skipPozadina = (GameObject)Instantiate(mustraSkipPozadina, new Vector3(0, 0, 0), Quaternion.identity);

        skipSkip = (GameObject)Instantiate(mustraSkipSkip[0], new Vector3(0, SKIP_SKIP_KOORDINATA_Y, 0), Quaternion.identity);

        skipResume = (GameObject)Instantiate(mustraSkipResume[0], new Vector3(0, SKIP_RESUME_KOORDINATA_Y, 0), Quaternion.identity);

        levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0);
        // Any nonzero currentPlayerTimedRelaxedMode turns the toggle on; only 0 turns it off.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
        }

        // One points display per grid cell, all created at the origin.
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            prikazPoena[i] = (GameObject)Instantiate(mustraPrikazPoena, new Vector3(0, 0, 0), Quaternion.identity);
        }

        // Each big star and its ghost copy are placed at the same point: star 1 at (-170, -40),
        // star 2 at the origin, star 3 at ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X and -40.
        zvezdica1Velika = (GameObject)Instantiate(mustraZvezdicaVelika, new Vector3(-170, -40, 0), Quaternion.identity);
        zvezdica2Velika = (GameObject)Instantiate(mustraZvezdicaVelika, new Vector3(0, 0, 0), Quaternion.identity);
        zvezdica3Velika = (GameObject)Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);

        zvezdica1VelikaGhost = (GameObject)Instantiate(mustraZvezdicaVelikaGhost, new Vector3(-170, -40, 0), Quaternion.identity);
        zvezdica2VelikaGhost = (GameObject)Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0, 0, 0), Quaternion.identity);
        zvezdica3VelikaGhost = (GameObject)Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);

        // Stars 1 and 3 are turned by +20 and -20 degrees, and their ghosts get the same angles,
        // so each star stays matched with its ghost.
        zvezdica1Velika.transform.localEulerAngles = new Vector3(0, 0, 20);
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0, 0, -20);
        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, 20);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, -20);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            zvezdicaScore[i] = (GameObject)Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
        }

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            zvezdicaTime[i] = (GameObject)Instantiate(mustraZvezdicaTime, new Vector3(889, 544, 0), Quaternion.identity);
        }

        textLevelCompleted.transform.localPosition = new Vector2(130, 115);
    }

    /// <summary>
    /// Generates a new random level: element types for every cell, then eight sequences each with a
    /// direction, length and start, then per-slot existence flags and types read from the grid, and
    /// finally cleared found flags and marker data. A cell index is BROJ_KOLONA * row + column, and
    /// the row bounds assume 9 rows, 0 to 8.
    /// </summary>
    public void PostaviPocetnePozicijaElemenata()
    {
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            // Random.Range with int arguments excludes its maximum, so types run from 1 to 15; 0
            // is kept for unused sequence slots further down.
            vrstaElementaMatricaElemenata[i] = Random.Range(1, 16);
        }

        // Sequence i is redrawn until the check against sequences 0 to i-1 reports no conflict;
        // the loop has no attempt limit.
        for (int i = 0; i < 8; i++)
        {
            // The variable receives the check's return value, which is true when no conflict was
            // found, so the while loop ends on the first candidate that passes.
            bool daLiDolaziDoPrekolapanjaKojeJeNemoguce = false;
            while (!daLiDolaziDoPrekolapanjaKojeJeNemoguce)
            {
                // Direction is 1 to 8 and length 5 to 7, since both upper bounds are excluded by
                // Random.Range.
                pravacNizaElemenata[i] = Random.Range(1, 9);
                duzinaNizaElemenata[i] = Random.Range(5, 8);

                // Directions 1, 2 and 8 keep the start column below BROJ_KOLONA - length; 4, 5 and
                // 6 keep it at length - 1 or more; 3 and 7 allow any column. For rows, 2, 3 and 4
                // keep the start below 9 - length; 6, 7 and 8 keep it at length - 1 or more; 1 and
                // 5 allow any row from 0 to 8.
                if (pravacNizaElemenata[i] == 1)
                {
                    // Example with length 7: Random.Range(0, BROJ_KOLONA - 7) gives start columns
                    // 0 to BROJ_KOLONA - 8.
                    pocetnaKolonaNizaElemenata[i] = Random.Range(0, BROJ_KOLONA - duzinaNizaElemenata[i]);
                    pocetniRedNizaElemenata[i] = Random.Range(0, 9);
                }
                if(pravacNizaElemenata[i] == 2)
                {
                    pocetnaKolonaNizaElemenata[i] = Random.Range(0, BROJ_KOLONA - duzinaNizaElemenata[i]);
                    pocetniRedNizaElemenata[i] = Random.Range(0, 9 - duzinaNizaElemenata[i]);
                }
                if (pravacNizaElemenata[i] == 3)
                {
                    pocetnaKolonaNizaElemenata[i] = Random.Range(0, BROJ_KOLONA);
                    pocetniRedNizaElemenata[i] = Random.Range(0, 9 - duzinaNizaElemenata[i]);
                }
                if (pravacNizaElemenata[i] == 4)
                {
                    pocetnaKolonaNizaElemenata[i] = Random.Range(duzinaNizaElemenata[i] - 1, BROJ_KOLONA);
                    pocetniRedNizaElemenata[i] = Random.Range(0, 9 - duzinaNizaElemenata[i]);
                }
                if(pravacNizaElemenata[i] == 5)
                {
                    // Example with length 6: start columns run from 5 to BROJ_KOLONA - 1, and
                    // because direction 5 steps by -1, the sixth cell is at start - 5, never below
                    // column 0.
                    pocetnaKolonaNizaElemenata[i] = Random.Range(duzinaNizaElemenata[i] - 1, BROJ_KOLONA);
                    pocetniRedNizaElemenata[i] = Random.Range(0, 9);
                }
                if (pravacNizaElemenata[i] == 6)
                {
                    pocetnaKolonaNizaElemenata[i] = Random.Range(duzinaNizaElemenata[i] - 1, BROJ_KOLONA);
                    pocetniRedNizaElemenata[i] = Random.Range(duzinaNizaElemenata[i] - 1, 9);
                }
                if (pravacNizaElemenata[i] == 7)
                {
                    pocetnaKolonaNizaElemenata[i] = Random.Range(0, BROJ_KOLONA);
                    // Example with length 5: start rows run from 4 to 8, and because direction 7
                    // steps back one row each time, the last cell is at row start - 4, never below
                    // row 0.
                    pocetniRedNizaElemenata[i] = Random.Range(duzinaNizaElemenata[i] - 1, 9);
                }
                if (pravacNizaElemenata[i] == 8)
                {
                    pocetnaKolonaNizaElemenata[i] = Random.Range(0, BROJ_KOLONA - duzinaNizaElemenata[i]);
                    pocetniRedNizaElemenata[i] = Random.Range(duzinaNizaElemenata[i] - 1, 9);
                }

                // The candidate is checked only after its start has been set, and a rejected
                // candidate is redrawn in full, including its direction and length.
                daLiDolaziDoPrekolapanjaKojeJeNemoguce = DaLiDolaziDoPreklapanjaSaPostojecimNizovima(i);
            }
        }

        // Slot j of sequence i is used only when j is less than the length, so length 5 marks
        // slots 0 to 4 true and slots 5 and 6 false.
        for(int i = 0; i < 8; i++)
        {
            for(int j = 0; j < 7; j++)
            {
                if(duzinaNizaElemenata[i] > j)
                {
                    postojiElementUNizuTrazeniNizElemenata[i * 7 + j] = true;
                }
                else
                {
                    postojiElementUNizuTrazeniNizElemenata[i * 7 + j] = false;
                }
            }
        }

        // Each used slot copies the grid type found by stepping from the start cell j times by the
        // direction's offset; for example, direction 3 from row 2, column 4 reads rows 2, 3, 4 and
        // onward, all in column 4.
        for(int i = 0; i < 8; i++)
        {
            for(int j = 0; j < 7; j++)
            {
                if(postojiElementUNizuTrazeniNizElemenata[i * 7 + j] == true)
                {
                    if (pravacNizaElemenata[i] == 1)
                    {
                        vrstaElementaUTrazeniNizElemenata[i*7+j] = vrstaElementaMatricaElemenata[BROJ_KOLONA * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] + j];
                    }
                    if (pravacNizaElemenata[i] == 2)
                    {
                        // Direction 2 steps by +12 cells and direction 6 by -12. Direction 4 steps
                        // by +10 and direction 8 by -10.
                        vrstaElementaUTrazeniNizElemenata[i * 7 + j] = vrstaElementaMatricaElemenata[BROJ_KOLONA * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] + 12 * j];
                    }
                    if (pravacNizaElemenata[i] == 3)
                    {
                        vrstaElementaUTrazeniNizElemenata[i * 7 + j] = vrstaElementaMatricaElemenata[BROJ_KOLONA * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] + BROJ_KOLONA * j];
                    }
                    if (pravacNizaElemenata[i] == 4)
                    {
                        vrstaElementaUTrazeniNizElemenata[i * 7 + j] = vrstaElementaMatricaElemenata[BROJ_KOLONA * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] + 10 * j];
                    }
                    if (pravacNizaElemenata[i] == 5)
                    {
                        vrstaElementaUTrazeniNizElemenata[i * 7 + j] = vrstaElementaMatricaElemenata[BROJ_KOLONA * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] - j];
                    }
                    if (pravacNizaElemenata[i] == 6)
                    {
                        vrstaElementaUTrazeniNizElemenata[i * 7 + j] = vrstaElementaMatricaElemenata[BROJ_KOLONA * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] - 12 * j];
                    }
                    if (pravacNizaElemenata[i] == 7)
                    {
                        vrstaElementaUTrazeniNizElemenata[i * 7 + j] = vrstaElementaMatricaElemenata[BROJ_KOLONA * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] - BROJ_KOLONA * j];
                    }
                    if (pravacNizaElemenata[i] == 8)
                    {
                        vrstaElementaUTrazeniNizElemenata[i * 7 + j] = vrstaElementaMatricaElemenata[BROJ_KOLONA * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] - 10 * j];
                    }
                }
                else
                {
                    // Unused slots get type 0, which lies outside the 1 to 15 range drawn for grid
                    // cells.
                    vrstaElementaUTrazeniNizElemenata[i * 7 + j] = 0;
                }
            }
        }

        // A new layout starts with no sequence found, and all 24 marker positions, angles and
        // directions set to 0.
        for(int i = 0; i < 8; i++)
        {
            nadjenNizElemenataKojiSeTraze[i] = false;
        }

        for(int i = 0; i < 24; i++)
        {
            krajnjaPozicijaXNadjenNizElemenata[i] = 0;
            krajnjaPozicijaYNadjenNizElemenata[i] = 0;
            ugaoZaokruzivanjaNadjenNizElemenata[i] = 0;
            pravacZaokruzivanjaNadjenNizElemenata[i] = 0;
        }
    }

    /// <summary>
    /// Decides whether the candidate at index may stay, returning true when no earlier sequence
    /// conflicts with it. Only sequences along the same kind of line are compared: 1 and 5 on the
    /// same row, 3 and 7 on the same column, 2 and 6 with equal |row - column|, and 4 and 8 with
    /// equal |row - column| or equal row + column. Pairs of different line kinds are never
    /// compared.
    /// </summary>
    public bool DaLiDolaziDoPreklapanjaSaPostojecimNizovima(int index)
    {
        // Once set, this flag is never cleared, so a single matching earlier sequence is enough to
        // reject the candidate.
        bool daLiDolaziDoPrekolapanja = false;

        // Only sequences 0 to index-1 are compared; for index 0 the loop does not run and the
        // result is true.
        for(int m = 0; m < index; m++)
        {
            if(pravacNizaElemenata[index] == 1)
            {
                if (pravacNizaElemenata[m] == 1 || pravacNizaElemenata[m] == 5)
                {
                    if (pocetniRedNizaElemenata[index] == pocetniRedNizaElemenata[m])
                    {
                        daLiDolaziDoPrekolapanja = true;
                    }
                }
            }
            if (pravacNizaElemenata[index] == 2)
            {
                if (pravacNizaElemenata[m] == 2 || pravacNizaElemenata[m] == 6)
                {
                    // Example: a start at row 1, column 3 and an earlier start at row 5, column 7
                    // both give |row - column| = 2, so the candidate is rejected even if the two
                    // never share a cell.
                    if (Mathf.Abs(pocetniRedNizaElemenata[index] - pocetnaKolonaNizaElemenata[index]) == Mathf.Abs(pocetniRedNizaElemenata[m] - pocetnaKolonaNizaElemenata[m]))
                    {
                        daLiDolaziDoPrekolapanja = true;
                    }
                }
            }
            if (pravacNizaElemenata[index] == 3)
            {
                if (pravacNizaElemenata[m] == 3 || pravacNizaElemenata[m] == 7)
                {
                    if (pocetnaKolonaNizaElemenata[index] == pocetnaKolonaNizaElemenata[m])
                    {
                        daLiDolaziDoPrekolapanja = true;
                    }
                }
            }
            if (pravacNizaElemenata[index] == 4)
            {
                if (pravacNizaElemenata[m] == 4 || pravacNizaElemenata[m] == 8)
                {
                    if (Mathf.Abs(pocetniRedNizaElemenata[index] - pocetnaKolonaNizaElemenata[index]) == Mathf.Abs(pocetniRedNizaElemenata[m] - pocetnaKolonaNizaElemenata[m]))
                    {
                        daLiDolaziDoPrekolapanja = true;
                    }
                    // Directions 4 and 8 reject when either the difference or the sum matches; a
                    // start at row 2, column 5 (sum 7) conflicts with an earlier one at row 4,
                    // column 3 (sum 7), even though their differences are 3 and 1.
                    if (Mathf.Abs(pocetniRedNizaElemenata[index] + pocetnaKolonaNizaElemenata[index]) == Mathf.Abs(pocetniRedNizaElemenata[m] + pocetnaKolonaNizaElemenata[m]))
                    {
                        daLiDolaziDoPrekolapanja = true;
                    }
                }
            }
            if (pravacNizaElemenata[index] == 5)
            {
                if (pravacNizaElemenata[m] == 1 || pravacNizaElemenata[m] == 5)
                {
                    if (pocetniRedNizaElemenata[index] == pocetniRedNizaElemenata[m])
                    {
                        daLiDolaziDoPrekolapanja = true;
                    }
                }
            }
            if (pravacNizaElemenata[index] == 6)
            {
                if (pravacNizaElemenata[m] == 2 || pravacNizaElemenata[m] == 6)
                {
                    if (Mathf.Abs(pocetniRedNizaElemenata[index] - pocetnaKolonaNizaElemenata[index]) == Mathf.Abs(pocetniRedNizaElemenata[m] - pocetnaKolonaNizaElemenata[m]))
                    {
                        daLiDolaziDoPrekolapanja = true;
                    }
                }
            }
            if (pravacNizaElemenata[index] == 7)
            {
                if (pravacNizaElemenata[m] == 3 || pravacNizaElemenata[m] == 7)
                {
                    if (pocetnaKolonaNizaElemenata[index] == pocetnaKolonaNizaElemenata[m])
                    {
                        daLiDolaziDoPrekolapanja = true;
                    }
                }
            }
            if (pravacNizaElemenata[index] == 8)
            {
                if (pravacNizaElemenata[m] == 4 || pravacNizaElemenata[m] == 8)
                {
                    if (Mathf.Abs(pocetniRedNizaElemenata[index] - pocetnaKolonaNizaElemenata[index]) == Mathf.Abs(pocetniRedNizaElemenata[m] - pocetnaKolonaNizaElemenata[m]))
                    {
                        daLiDolaziDoPrekolapanja = true;
                    }
                    if (Mathf.Abs(pocetniRedNizaElemenata[index] + pocetnaKolonaNizaElemenata[index]) == Mathf.Abs(pocetniRedNizaElemenata[m] + pocetnaKolonaNizaElemenata[m]))
                    {
                        daLiDolaziDoPrekolapanja = true;
                    }
                }
            }
        }

        // The result is negated, so true means no conflict was found.
        return !daLiDolaziDoPrekolapanja;
    }

    /// <summary>
    /// Rebuilds the derived sequence data from the direction, length and start arrays,
    /// vrstaElementaMatricaElemenata and nadjenNizElemenataKojiSeTraze, all of which must already
    /// hold a layout. The first two loops repeat the slot flag and type steps of
    /// PostaviPocetnePozicijaElemenata. Unlike that method, this one keeps the found flags and
    /// turns each found sequence into three marker entries.
    /// </summary>
    public void NaOsnovuFilePostaviPozicijeElemenata()
    {
        for (int i = 0; i < 8; i++)
        {
            for (int j = 0; j < 7; j++)
            {
                if (duzinaNizaElemenata[i] > j)
                {
                    postojiElementUNizuTrazeniNizElemenata[i * 7 + j] = true;
                }
                else
                {
                    postojiElementUNizuTrazeniNizElemenata[i * 7 + j] = false;
                }
            }
        }

        for (int i = 0; i < 8; i++)
        {
            for (int j = 0; j < 7; j++)
            {
                if (postojiElementUNizuTrazeniNizElemenata[i * 7 + j] == true)
                {
                    if (pravacNizaElemenata[i] == 1)
                    {
                        vrstaElementaUTrazeniNizElemenata[i * 7 + j] = vrstaElementaMatricaElemenata[BROJ_KOLONA * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] + j];
                    }
                    if (pravacNizaElemenata[i] == 2)
                    {
                        vrstaElementaUTrazeniNizElemenata[i * 7 + j] = vrstaElementaMatricaElemenata[BROJ_KOLONA * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] + 12 * j];
                    }
                    if (pravacNizaElemenata[i] == 3)
                    {
                        vrstaElementaUTrazeniNizElemenata[i * 7 + j] = vrstaElementaMatricaElemenata[BROJ_KOLONA * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] + BROJ_KOLONA * j];
                    }
                    if (pravacNizaElemenata[i] == 4)
                    {
                        vrstaElementaUTrazeniNizElemenata[i * 7 + j] = vrstaElementaMatricaElemenata[BROJ_KOLONA * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] + 10 * j];
                    }
                    if (pravacNizaElemenata[i] == 5)
                    {
                        vrstaElementaUTrazeniNizElemenata[i * 7 + j] = vrstaElementaMatricaElemenata[BROJ_KOLONA * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] - j];
                    }
                    if (pravacNizaElemenata[i] == 6)
                    {
                        vrstaElementaUTrazeniNizElemenata[i * 7 + j] = vrstaElementaMatricaElemenata[BROJ_KOLONA * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] - 12 * j];
                    }
                    if (pravacNizaElemenata[i] == 7)
                    {
                        vrstaElementaUTrazeniNizElemenata[i * 7 + j] = vrstaElementaMatricaElemenata[BROJ_KOLONA * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] - BROJ_KOLONA * j];
                    }
                    if (pravacNizaElemenata[i] == 8)
                    {
                        vrstaElementaUTrazeniNizElemenata[i * 7 + j] = vrstaElementaMatricaElemenata[BROJ_KOLONA * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] - 10 * j];
                    }
                }
                else
                {
                    vrstaElementaUTrazeniNizElemenata[i * 7 + j] = 0;
                }
            }
        }

        // Marker slot 3*i goes on the first cell, slot 3*i+2 on the cell returned by
        // VratiIndexDrugogAktivnogElementa for the start index, direction and length, and slot
        // 3*i+1 halfway between them.
        for(int i = 0; i < 8; i++)
        {
            if (nadjenNizElemenataKojiSeTraze[i])
            {
                // This uses the same cell index formula as the grid, row times BROJ_KOLONA plus
                // column.
                int indexPrvogAktivnogElementa = pocetniRedNizaElemenata[i] * BROJ_KOLONA + pocetnaKolonaNizaElemenata[i];
                int indexDrugogAktivnogElementa = VratiIndexDrugogAktivnogElementa(indexPrvogAktivnogElementa, pravacNizaElemenata[i], duzinaNizaElemenata[i]);

                krajnjaPozicijaXNadjenNizElemenata[3 * i] = krajnjaPozicijaXMatricaElemenata[indexPrvogAktivnogElementa];
                krajnjaPozicijaYNadjenNizElemenata[3 * i] = krajnjaPozicijaYMatricaElemenata[indexPrvogAktivnogElementa];

                krajnjaPozicijaXNadjenNizElemenata[3 * i + 2] = krajnjaPozicijaXMatricaElemenata[indexDrugogAktivnogElementa];
                krajnjaPozicijaYNadjenNizElemenata[3 * i + 2] = krajnjaPozicijaYMatricaElemenata[indexDrugogAktivnogElementa];

                // This is the midpoint of the two ends; for example, a start x of 100 and an end x
                // of 300 give 200.
                krajnjaPozicijaXNadjenNizElemenata[3 * i + 1] = (krajnjaPozicijaXNadjenNizElemenata[3 * i] + krajnjaPozicijaXNadjenNizElemenata[3 * i + 2]) / 2f;
                krajnjaPozicijaYNadjenNizElemenata[3 * i + 1] = (krajnjaPozicijaYNadjenNizElemenata[3 * i] + krajnjaPozicijaYNadjenNizElemenata[3 * i + 2]) / 2f;

                // All three markers of a sequence share the direction from
                // VratiPravacZaokruzivanja, and the start and middle markers share the angle that
                // VratiUgaoZaokruzivanja derives from it.
                pravacZaokruzivanjaNadjenNizElemenata[3 * i] = VratiPravacZaokruzivanja(indexPrvogAktivnogElementa, indexDrugogAktivnogElementa);
                pravacZaokruzivanjaNadjenNizElemenata[3 * i + 1] = pravacZaokruzivanjaNadjenNizElemenata[3 * i];
                pravacZaokruzivanjaNadjenNizElemenata[3 * i + 2] = pravacZaokruzivanjaNadjenNizElemenata[3 * i];

                ugaoZaokruzivanjaNadjenNizElemenata[3*i] = VratiUgaoZaokruzivanja(pravacZaokruzivanjaNadjenNizElemenata[3*i]);
                ugaoZaokruzivanjaNadjenNizElemenata[3*i + 1] = ugaoZaokruzivanjaNadjenNizElemenata[3*i];
                // The end marker uses the same angle plus 180, so it faces the other
                // way from the start marker.
                ugaoZaokruzivanjaNadjenNizElemenata[3*i + 2] = ugaoZaokruzivanjaNadjenNizElemenata[3*i] + 180;
            }
            else
            {
                // A sequence not yet found has all three of its marker slots zeroed in position,
                // direction and angle, so no values from a previous layout remain in them.
                krajnjaPozicijaXNadjenNizElemenata[3 * i] = 0;
                krajnjaPozicijaYNadjenNizElemenata[3 * i] = 0;

                krajnjaPozicijaXNadjenNizElemenata[3 * i + 1] = 0;
                krajnjaPozicijaYNadjenNizElemenata[3 * i + 1] = 0;

                krajnjaPozicijaXNadjenNizElemenata[3 * i + 2] = 0;
                krajnjaPozicijaYNadjenNizElemenata[3 * i + 2] = 0;

                pravacZaokruzivanjaNadjenNizElemenata[3 * i] = 0;
                pravacZaokruzivanjaNadjenNizElemenata[3 * i + 1] = 0;
                pravacZaokruzivanjaNadjenNizElemenata[3 * i + 2] = 0;
               
                ugaoZaokruzivanjaNadjenNizElemenata[3 * i] = 0;
                ugaoZaokruzivanjaNadjenNizElemenata[3 * i + 1] = 0;
                ugaoZaokruzivanjaNadjenNizElemenata[3 * i + 2] = 0;
            }
        }
    }
}
