/*
 * Builds the scene objects for a grid game and sets up the five straight lines of element kinds
 * the player must find on an 8 by 8 grid, where a cell is addressed as 8 * row + column.
 * GamePlayUcitaj instantiates every prefab at fixed coordinates and fills the instance arrays that
 * the rest of the class works with. PostaviPocetnePozicijaElemenata rolls random kinds into the
 * grid and places five lines of length 4 to 6 in eight directions, re-rolling any placement that
 * the overlap check rejects. It then copies the kinds under each line into a 30-slot target list,
 * six slots per line, and clears the found state. NaOsnovuFilePostaviPozicijeElemenata derives the
 * same target list from line data that is already set, and rebuilds the start, middle and end ring
 * placement for each line already marked found.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame04 : MonoBehaviour
{
    #region Game play metode
    /// <summary>
    /// Creates one instance of each prefab for a play session and stores it in its field, at fixed
    /// scene coordinates. Grid cells and target slots are placed from the krajnjaPozicija arrays,
    /// so those arrays must hold positions before this runs. The instance arrays must already be
    /// long enough for BROJ_ELEMENATA, 30 and 15 entries, or the indexing throws.
    /// </summary>
    public void GamePlayUcitaj()
    {
        pozadina = Instantiate(mustraPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928f, -544f, 0), Quaternion.identity);
        // The score object shares its x with the score stars created further down, so those stars
        // start stacked on it.
        score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
        // The text objects already exist; they are only moved with localPosition, not
        // instantiated.
        textScore.transform.localPosition = new Vector3(-1079f, 491f, 0);
        time = Instantiate(mustraTime, new Vector3(889, 544, 0), Quaternion.identity);
        textTime.transform.localPosition = new Vector3(779f, 491f, 0);
        skip = Instantiate(mustraSkip[0], new Vector3(0, 544, 0), Quaternion.identity);

        // Score text starts empty, while the time text gets the value kept in stringTimeDveTacke.
        textScore.GetComponent<Text>().text = string.Empty;
        textTime.GetComponent<Text>().text = stringTimeDveTacke;

        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            // Every grid cell starts from the first element prefab at its final grid position.
            miniGameMatricaElemenata[i] = Instantiate(mustraMiniGameElementi[0], new Vector3(krajnjaPozicijaXMatricaElemenata[i], krajnjaPozicijaYMatricaElemenata[i], 0), Quaternion.identity);
        }
        // 30 slots is five lines times six, matching the 6 * line + slot indexing used for the
        // target list. Each slot also gets a crossed-out overlay at the same position.
        for (int i = 0; i < 30; i++)
        {
            miniGameTrazeniNizElemenata[i] = Instantiate(mustraMiniGameElementi[0], new Vector3(krajnjaPozicijaXTrazeniNizElemenata[i], krajnjaPozicijaYTrazeniNizElemenata[i], 0), Quaternion.identity);
            miniGamePrecrtanNizElemenata[i] = Instantiate(mustraMiniGamePrecrtan, new Vector3(krajnjaPozicijaXTrazeniNizElemenata[i], krajnjaPozicijaYTrazeniNizElemenata[i], 0), Quaternion.identity);
        }

        for (int i = 0; i < 15; i++)
        {
            // i % 3 cycles through the three ring prefabs, so each line's triple of slots 3i, 3i+1
            // and 3i+2 gets prefabs 0, 1 and 2 in order. This matches the start, middle and end
            // rings that NaOsnovuFilePostaviPozicijeElemenata fills in.
            miniGameZaokruzenNizElemenata[i] = Instantiate(mustraMiniGameZaokruzivanjeElemenata[i % 3], new Vector3(0, 0, 0), Quaternion.identity);
        }

        // Three more rings, one from each ring prefab, are created at the origin apart from the 15
        // per-line slots.
        miniGameAktivniZaokruzeni1 = Instantiate(mustraMiniGameZaokruzivanjeElemenata[0], new Vector3(0, 0, 0), Quaternion.identity);
        miniGameAktivniZaokruzeni2 = Instantiate(mustraMiniGameZaokruzivanjeElemenata[1], new Vector3(0, 0, 0), Quaternion.identity);
        miniGameAktivniZaokruzeni3 = Instantiate(mustraMiniGameZaokruzivanjeElemenata[2], new Vector3(0, 0, 0), Quaternion.identity);

        leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160, 0), Quaternion.identity);
        leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160, 0), Quaternion.identity);

        timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0, -170f, 0), Quaternion.identity);

        levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0, LEVEL_FINISHED_CONTINUE_KOORDINATA_Y, 0), Quaternion.identity);

        watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(657f, 50f, 0), Quaternion.identity);
        watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(657f, WATCH_OUT_OK_KOORDINATA_Y, 0), Quaternion.identity);
        watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(889f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0), Quaternion.identity);
        // The watch-out arrow is turned 180 degrees about z after it is created.
        watchOutStrelica.transform.localEulerAngles = new Vector3(0, 0, 180);

        relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(587f, 50f, 0), Quaternion.identity);
        relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(587f, RELAXED_MODE_OK_KOORDINATA_Y, 0), Quaternion.identity);

        skipPozadina = Instantiate(mustraSkipPozadina, new Vector3(0, 0, 0), Quaternion.identity);
        skipSkip = Instantiate(mustraSkipSkip[0], new Vector3(0, SKIP_SKIP_KOORDINATA_Y, 0), Quaternion.identity);
        skipResume = Instantiate(mustraSkipResume[0], new Vector3(0, SKIP_RESUME_KOORDINATA_Y, 0), Quaternion.identity);

        objasnjenjePrviNivoPozadina = Instantiate(mustraObjasnjenjePrviNivoPozadina, new Vector3(230, 0, 0), Quaternion.identity);
        objasnjenjePrviNivoSlicica = Instantiate(mustraObjasnjenjePrviNivoSlicica, new Vector3(230, 230, 0), Quaternion.identity);
        objasnjenjePrviNivoOK = Instantiate(mustraObjasnjenjePrviNivoOK[0], new Vector3(230, OBJASNJENJE_PRVI_NIVO_OK_KOORDINATA_Y, 0), Quaternion.identity);

        levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0);
        // A stored value of 0 turns the relaxed-mode toggle off, and any other value turns it on.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.GetComponent<Toggle>().isOn = false;
        }
        else
        {
            levelTimedRelaxedModeToggle.GetComponent<Toggle>().isOn = true;
        }

        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            // One points display per grid cell, all created at the origin.
            prikazPoena[i] = Instantiate(mustraPrikazPoena, new Vector3(0, 0, 0), Quaternion.identity);
        }

        // Stars 1 and 3 are mirrored about the centre and tilted +20 and -20 degrees below, while
        // star 2 stays centred and upright.
        zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(-170, -40, 0), Quaternion.identity);
        zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0, 0, 0), Quaternion.identity);
        zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);

        // Ghost stars use the same positions and angles as the big stars, so each pair coincides.
        zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(-170, -40, 0), Quaternion.identity);
        zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0, 0, 0), Quaternion.identity);
        zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);

        zvezdica1Velika.transform.localEulerAngles = new Vector3(0, 0, 20f);
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0, 0, -20f);

        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, 20f);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0, 0, -20f);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            // All score stars start at the score object's position; the time stars below start at
            // the time object's position (889, 544).
            zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
        }

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(889, 544, 0), Quaternion.identity);
        }

        textLevelCompleted.transform.localPosition = new Vector3(130, 115, 0);
    }
    #endregion

    #region Dodatne metode
    /// <summary>
    /// Generates a fresh level: random grid kinds, five non-clashing lines, their target list, and
    /// a cleared found state. Because everything is derived from Random.Range, each call gives a
    /// new layout.
    /// </summary>
    public void PostaviPocetnePozicijaElemenata()
    {
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            // Random.Range with int arguments excludes the upper bound, so kinds are 1 to 15. They
            // are never 0, which the target list uses to mark an empty slot.
            vrstaElementaMatricaElemenata[i] = Random.Range(1, 16);
        }

        for (int i = 0; i < 5; i++)
        {
            // Direction, length and start are re-rolled together until the overlap check accepts
            // them; there is no cap on the number of attempts.
            bool uslovSatisfied = false;
            while (uslovSatisfied == false)
            {
                // Direction is 1 to 8 and length is 4 to 6. In index terms the directions step +1,
                // +9, +8, +7, -1, -9, -8 and -7 per cell, so each start range below keeps the
                // whole line on the grid.
                pravacNizaElemenata[i] = Random.Range(1, 9);
                duzinaNizaElemenata[i] = Random.Range(4, 7);
                // Direction 1 moves one column right per step. The start column is 0 to 7 -
                // length; for example, length 6 allows only column 0 or 1.
                if (pravacNizaElemenata[i] == 1)
                {
                    pocetnaKolonaNizaElemenata[i] = Random.Range(0, 8 - duzinaNizaElemenata[i]);
                    pocetniRedNizaElemenata[i] = Random.Range(0, 8);
                }
                // Direction 2 steps +9, so row and column both grow, and both starts are limited
                // to 0 to 7 - length.
                if (pravacNizaElemenata[i] == 2)
                {
                    pocetnaKolonaNizaElemenata[i] = Random.Range(0, 8 - duzinaNizaElemenata[i]);
                    pocetniRedNizaElemenata[i] = Random.Range(0, 8 - duzinaNizaElemenata[i]);
                }
                // Direction 3 steps +8, down one row in the same column, so only the row is
                // limited.
                if (pravacNizaElemenata[i] == 3)
                {
                    pocetnaKolonaNizaElemenata[i] = Random.Range(0, 8);
                    pocetniRedNizaElemenata[i] = Random.Range(0, 8 - duzinaNizaElemenata[i]);
                }
                // Direction 4 steps +7, so the row grows while the column shrinks. The start
                // column is length - 1 to 7; for length 5 it is 4 to 7, which ends at column 0 to
                // 3.
                if (pravacNizaElemenata[i] == 4)
                {
                    pocetnaKolonaNizaElemenata[i] = Random.Range(duzinaNizaElemenata[i] - 1, 8);
                    pocetniRedNizaElemenata[i] = Random.Range(0, 8 - duzinaNizaElemenata[i]);
                }
                // Direction 5 steps -1, moving left along the row.
                if (pravacNizaElemenata[i] == 5)
                {
                    pocetnaKolonaNizaElemenata[i] = Random.Range(duzinaNizaElemenata[i] - 1, 8);
                    pocetniRedNizaElemenata[i] = Random.Range(0, 8);
                }
                // Direction 6 steps -9, so row and column both shrink, and both starts are at
                // least length - 1.
                if (pravacNizaElemenata[i] == 6)
                {
                    pocetnaKolonaNizaElemenata[i] = Random.Range(duzinaNizaElemenata[i] - 1, 8);
                    pocetniRedNizaElemenata[i] = Random.Range(duzinaNizaElemenata[i] - 1, 8);
                }
                // Direction 7 steps -8, up one row in the same column.
                if (pravacNizaElemenata[i] == 7)
                {
                    pocetnaKolonaNizaElemenata[i] = Random.Range(0, 8);
                    pocetniRedNizaElemenata[i] = Random.Range(duzinaNizaElemenata[i] - 1, 8);
                }
                // Direction 8 steps -7, so the row shrinks while the column grows.
                if (pravacNizaElemenata[i] == 8)
                {
                    pocetnaKolonaNizaElemenata[i] = Random.Range(0, 8 - duzinaNizaElemenata[i]);
                    pocetniRedNizaElemenata[i] = Random.Range(duzinaNizaElemenata[i] - 1, 8);
                }
                // The check returns true when the line is acceptable, which ends the re-roll loop.
                uslovSatisfied = DaLiDolaziDoPreklapanjaSaPostojecimNizovima(i);
            }
        }

        for (int i = 0; i < 5; i++)
        {
            for (int j = 0; j < 6; j++)
            {
                // Slot j of a line exists only when j is less than its length, so a length-4 line
                // uses slots 0 to 3 and leaves 4 and 5 empty.
                if (duzinaNizaElemenata[i] > j)
                {
                    postojiElementUNizuTrazeniNizElemenata[6 * i + j] = true;
                }
                else
                {
                    postojiElementUNizuTrazeniNizElemenata[6 * i + j] = false;
                }
            }
        }

        for (int i = 0; i < 5; i++)
        {
            for (int j = 0; j < 6; j++)
            {
                if (postojiElementUNizuTrazeniNizElemenata[6 * i + j] == true)
                {
                    if (pravacNizaElemenata[i] == 1)
                    {
                        // Cell j of the line is start index plus j times the direction step. For
                        // example, direction 3 from row 1, column 2 with length 4 reads cells 10,
                        // 18, 26 and 34.
                        vrstaElementaUTrazeniNizElemenata[6 * i + j] = vrstaElementaMatricaElemenata[8 * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] + j];
                    }
                    if (pravacNizaElemenata[i] == 2)
                    {
                        vrstaElementaUTrazeniNizElemenata[6 * i + j] = vrstaElementaMatricaElemenata[8 * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] + 9 * j];
                    }
                    if (pravacNizaElemenata[i] == 3)
                    {
                        vrstaElementaUTrazeniNizElemenata[6 * i + j] = vrstaElementaMatricaElemenata[8 * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] + 8 * j];
                    }
                    if (pravacNizaElemenata[i] == 4)
                    {
                        vrstaElementaUTrazeniNizElemenata[6 * i + j] = vrstaElementaMatricaElemenata[8 * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] + 7 * j];
                    }
                    if (pravacNizaElemenata[i] == 5)
                    {
                        vrstaElementaUTrazeniNizElemenata[6 * i + j] = vrstaElementaMatricaElemenata[8 * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] - j];
                    }
                    if (pravacNizaElemenata[i] == 6)
                    {
                        vrstaElementaUTrazeniNizElemenata[6 * i + j] = vrstaElementaMatricaElemenata[8 * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] - 9 * j];
                    }
                    if (pravacNizaElemenata[i] == 7)
                    {
                        vrstaElementaUTrazeniNizElemenata[6 * i + j] = vrstaElementaMatricaElemenata[8 * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] - 8 * j];
                    }
                    if (pravacNizaElemenata[i] == 8)
                    {
                        vrstaElementaUTrazeniNizElemenata[6 * i + j] = vrstaElementaMatricaElemenata[8 * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] - 7 * j];
                    }
                }
                else
                {
                    // Unused slots hold 0, which can never clash with a real kind.
                    vrstaElementaUTrazeniNizElemenata[6 * i + j] = 0;
                }
            }
        }

        // Clears the found flags and all 15 ring slots (five lines times three rings) so nothing
        // from an earlier level remains.
        for (int i = 0; i < 5; i++)
        {
            nadjenNizElemenataKojiSeTraze[i] = false;
        }
        for (int i = 0; i < 15; i++)
        {
            krajnjaPozicijaXNadjenNizElemenata[i] = 0;
            krajnjaPozicijaYNadjenNizElemenata[i] = 0;
            ugaoZaokruzivanjaNadjenNizElemenata[i] = 0;
            pravacZaokruzivanjaNadjenNizElemenata[i] = 0;
        }
    }

    public bool DaLiDolaziDoPreklapanjaSaPostojecimNizovima(int index)
    {
        // The flag is only ever set, never cleared, so a single clashing earlier line is enough to
        // reject the placement.
        bool povratnaVrednostMetode = false;
        for (int i = 0; i < index; i++)
        {
            if (pravacNizaElemenata[index] == 1)
            {
                if (pravacNizaElemenata[i] == 1 || pravacNizaElemenata[i] == 5)
                {
                    if (pocetniRedNizaElemenata[index] == pocetniRedNizaElemenata[i])
                    {
                        povratnaVrednostMetode = true;
                    }
                }
            }
            if (pravacNizaElemenata[index] == 2)
            {
                if (pravacNizaElemenata[i] == 2 || pravacNizaElemenata[i] == 6)
                {
                    // The absolute difference is compared, so starts at row 1, column 3 and row 3,
                    // column 1 both give 2 and count as a clash.
                    if (Mathf.Abs(pocetniRedNizaElemenata[index] - pocetnaKolonaNizaElemenata[index]) == Mathf.Abs(pocetniRedNizaElemenata[i] - pocetnaKolonaNizaElemenata[i]))
                    {
                        povratnaVrednostMetode = true;
                    }
                }
            }
            if (pravacNizaElemenata[index] == 3)
            {
                if (pravacNizaElemenata[i] == 3 || pravacNizaElemenata[i] == 7)
                {
                    if (pocetnaKolonaNizaElemenata[index] == pocetnaKolonaNizaElemenata[i])
                    {
                        povratnaVrednostMetode = true;
                    }
                }
            }
            if (pravacNizaElemenata[index] == 4)
            {
                if (pravacNizaElemenata[i] == 4 || pravacNizaElemenata[i] == 8)
                {
                    if (Mathf.Abs(pocetniRedNizaElemenata[index] - pocetnaKolonaNizaElemenata[index]) == Mathf.Abs(pocetniRedNizaElemenata[i] - pocetnaKolonaNizaElemenata[i]))
                    {
                        povratnaVrednostMetode = true;
                    }
                    // For anti-diagonal directions the sum is also compared; starts at row 0,
                    // column 5 and row 2, column 3 both give 5.
                    if (Mathf.Abs(pocetniRedNizaElemenata[index] + pocetnaKolonaNizaElemenata[index]) == Mathf.Abs(pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i]))
                    {
                        povratnaVrednostMetode = true;
                    }
                }
            }
            if (pravacNizaElemenata[index] == 5)
            {
                if (pravacNizaElemenata[i] == 1 || pravacNizaElemenata[i] == 5)
                {
                    if (pocetniRedNizaElemenata[index] == pocetniRedNizaElemenata[i])
                    {
                        povratnaVrednostMetode = true;
                    }
                }
            }
            if (pravacNizaElemenata[index] == 6)
            {
                if (pravacNizaElemenata[i] == 2 || pravacNizaElemenata[i] == 6)
                {
                    if (Mathf.Abs(pocetniRedNizaElemenata[index] - pocetnaKolonaNizaElemenata[index]) == Mathf.Abs(pocetniRedNizaElemenata[i] - pocetnaKolonaNizaElemenata[i]))
                    {
                        povratnaVrednostMetode = true;
                    }
                }
            }
            if (pravacNizaElemenata[index] == 7)
            {
                if (pravacNizaElemenata[i] == 3 || pravacNizaElemenata[i] == 7)
                {
                    if (pocetnaKolonaNizaElemenata[index] == pocetnaKolonaNizaElemenata[i])
                    {
                        povratnaVrednostMetode = true;
                    }
                }
            }
            if (pravacNizaElemenata[index] == 8)
            {
                if (pravacNizaElemenata[i] == 4 || pravacNizaElemenata[i] == 8)
                {
                    if (Mathf.Abs(pocetniRedNizaElemenata[index] - pocetnaKolonaNizaElemenata[index]) == Mathf.Abs(pocetniRedNizaElemenata[i] - pocetnaKolonaNizaElemenata[i]))
                    {
                        povratnaVrednostMetode = true;
                    }
                    if (Mathf.Abs(pocetniRedNizaElemenata[index] + pocetnaKolonaNizaElemenata[index]) == Mathf.Abs(pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i]))
                    {
                        povratnaVrednostMetode = true;
                    }
                }
            }
        }
        // The clash flag is inverted so the caller's loop stops when there is no clash.
        return !povratnaVrednostMetode;
    }

    /// <summary>
    /// Rebuilds the target list and ring placement from line data that is already set: grid kinds,
    /// directions, lengths, starts and found flags. It does not write those inputs. Unlike
    /// PostaviPocetnePozicijaElemenata it keeps the found flags, so rings are restored for lines
    /// already found.
    /// </summary>
    public void NaOsnovuFilePostaviPozicijeElemenata()
    {
        for (int i = 0; i < 5; i++)
        {
            for (int j = 0; j < 6; j++)
            {
                if (duzinaNizaElemenata[i] > j)
                {
                    postojiElementUNizuTrazeniNizElemenata[6 * i + j] = true;
                }
                else
                {
                    postojiElementUNizuTrazeniNizElemenata[6 * i + j] = false;
                }
            }
        }

        for (int i = 0; i < 5; i++)
        {
            for (int j = 0; j < 6; j++)
            {
                if (postojiElementUNizuTrazeniNizElemenata[6 * i + j] == true)
                {
                    if (pravacNizaElemenata[i] == 1)
                    {
                        vrstaElementaUTrazeniNizElemenata[6 * i + j] = vrstaElementaMatricaElemenata[8 * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] + j];
                    }
                    if (pravacNizaElemenata[i] == 2)
                    {
                        vrstaElementaUTrazeniNizElemenata[6 * i + j] = vrstaElementaMatricaElemenata[8 * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] + 9 * j];
                    }
                    if (pravacNizaElemenata[i] == 3)
                    {
                        vrstaElementaUTrazeniNizElemenata[6 * i + j] = vrstaElementaMatricaElemenata[8 * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] + 8 * j];
                    }
                    if (pravacNizaElemenata[i] == 4)
                    {
                        vrstaElementaUTrazeniNizElemenata[6 * i + j] = vrstaElementaMatricaElemenata[8 * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] + 7 * j];
                    }
                    if (pravacNizaElemenata[i] == 5)
                    {
                        vrstaElementaUTrazeniNizElemenata[6 * i + j] = vrstaElementaMatricaElemenata[8 * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] - j];
                    }
                    if (pravacNizaElemenata[i] == 6)
                    {
                        vrstaElementaUTrazeniNizElemenata[6 * i + j] = vrstaElementaMatricaElemenata[8 * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] - 9 * j];
                    }
                    if (pravacNizaElemenata[i] == 7)
                    {
                        vrstaElementaUTrazeniNizElemenata[6 * i + j] = vrstaElementaMatricaElemenata[8 * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] - 8 * j];
                    }
                    if (pravacNizaElemenata[i] == 8)
                    {
                        vrstaElementaUTrazeniNizElemenata[6 * i + j] = vrstaElementaMatricaElemenata[8 * pocetniRedNizaElemenata[i] + pocetnaKolonaNizaElemenata[i] - 7 * j];
                    }
                }
                else
                {
                    vrstaElementaUTrazeniNizElemenata[6 * i + j] = 0;
                }
            }
        }

        for (int i = 0; i < 5; i++)
        {
            // Each found line gets three ring slots: 3i at its start cell, 3i+2 at its end cell,
            // and 3i+1 halfway between them.
            if (nadjenNizElemenataKojiSeTraze[i] == true)
            {
                // Start cell index in the same 8 * row + column form used for the grid arrays.
                int indexInicijalnog = pocetniRedNizaElemenata[i] * 8 + pocetnaKolonaNizaElemenata[i];
                // The index returned by VratiIndexDrugogAktivnogElementa, given start, direction
                // and length, is used as the end ring's cell.
                int indexFinalnog = VratiIndexDrugogAktivnogElementa(indexInicijalnog, pravacNizaElemenata[i], duzinaNizaElemenata[i]);
                krajnjaPozicijaXNadjenNizElemenata[3 * i] = krajnjaPozicijaXMatricaElemenata[indexInicijalnog];
                krajnjaPozicijaYNadjenNizElemenata[3 * i] = krajnjaPozicijaYMatricaElemenata[indexInicijalnog];
                krajnjaPozicijaXNadjenNizElemenata[3 * i + 2] = krajnjaPozicijaXMatricaElemenata[indexFinalnog];
                krajnjaPozicijaYNadjenNizElemenata[3 * i + 2] = krajnjaPozicijaYMatricaElemenata[indexFinalnog];
                // The middle ring sits at the midpoint of the start and end positions; for
                // example, start x 100 and end x 400 give x 250.
                krajnjaPozicijaXNadjenNizElemenata[3 * i + 1] = (krajnjaPozicijaXNadjenNizElemenata[3 * i] + krajnjaPozicijaXNadjenNizElemenata[3 * i + 2]) / 2f;
                krajnjaPozicijaYNadjenNizElemenata[3 * i + 1] = (krajnjaPozicijaYNadjenNizElemenata[3 * i] + krajnjaPozicijaYNadjenNizElemenata[3 * i + 2]) / 2f;
                // A single direction value, worked out from the start and end cells, is shared by
                // all three rings of the line.
                pravacZaokruzivanjaNadjenNizElemenata[3 * i] = VratiPravacZaokruzivanja(indexInicijalnog, indexFinalnog);
                pravacZaokruzivanjaNadjenNizElemenata[3 * i + 1] = pravacZaokruzivanjaNadjenNizElemenata[3 * i];
                pravacZaokruzivanjaNadjenNizElemenata[3 * i + 2] = pravacZaokruzivanjaNadjenNizElemenata[3 * i];
                // The angle comes from that direction, and the middle ring reuses the start ring's
                // angle.
                ugaoZaokruzivanjaNadjenNizElemenata[3 * i] = VratiUgaoZaokruzivanja(pravacZaokruzivanjaNadjenNizElemenata[3 * i]);
                ugaoZaokruzivanjaNadjenNizElemenata[3 * i + 1] = ugaoZaokruzivanjaNadjenNizElemenata[3 * i];
                // The end ring uses the same angle plus 180, so it is turned relative to
                // the start ring.
                ugaoZaokruzivanjaNadjenNizElemenata[3 * i + 2] = ugaoZaokruzivanjaNadjenNizElemenata[3 * i] + 180;
            }
            else
            {
                // A line that is not found has all three ring slots zeroed, the same state
                // PostaviPocetnePozicijaElemenata leaves after a fresh level.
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
    #endregion
}
