/*
 * Saves and loads a player's progress as digit characters at fixed positions in a text file under
 * Application.persistentDataPath, named Player plus the one-based active player number.
 * ProslediIndexAktivnogIgraca chooses which file the other methods use, so it has to run before
 * them. UzmiPodatkeOProgresuIgracaIzFajla parses fields at fixed offsets into the current-player
 * state and sets the timed/relaxed toggle and its sprite. UzmiPodatkeOTimedRelaxedMode reloads
 * only the mode digit. UpdateFileOAktivnomIgracu rebuilds the whole text character by character,
 * copying untouched ranges from the old file and writing new digits where the session or a better
 * record changes them, then overwrites the file in one write.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;

public partial class Level09 : MonoBehaviour {
    





    //This function modifies and updates the file of a player which is active when game is exited or a level is completed; it saves the progress
    //of the player. Index is not used in this function, it's to satisfy the parameters that the listener needs to be passed, and levelZavrsen
    //is passed with a value of 0 for when game is exited, and 1 for when a level is competed.
    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
    {
        int temp = levelZavrsen;

        //We open a text file named Player(n) and we read it
        docpath = Application.persistentDataPath;
        // The old text is read in full before anything is built, and the file is overwritten only
        // at the very end. The code reads up to position 2199, so a shorter file makes an index
        // throw before the old file is replaced.
        string text = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex+1) + ".text");

        // The first two characters are always written as "A2" whatever the old file held, and
        // positions 2 to 19 are copied unchanged.
        string updatedFile = "A2";

        for (int i = 2; i < 20; i++)
        {
            updatedFile += text[i];
        }

        // Splits brojLevela into three decimal digits. For example, level 7 gives 0, 0 and 7 and
        // is written as "007". Levels above 999 would not fit the three-character field.
        int stotina, desetica, jedinica;
        int value = brojLevela;
        stotina = (value / 100);
        value = (value % 100);
        desetica = (value / 10);
        value = (value % 10);
        jedinica = value;

        if (temp == 1)
        {
            // Positions 20 to 22 hold a three-digit level number, and subtracting 48, the
            // character code of '0', turns each digit character into its value. On completion the
            // larger of that number and brojLevela is kept: stored "004" with level 7 writes
            // "007", while stored "009" stays "009".
            int currentMaxValue = 100 * (text[20] - 48) + 10 * (text[21] - 48) + (text[22] - 48);
            if (currentMaxValue > brojLevela)
            {
                updatedFile += text[20];
                updatedFile += text[21];
                updatedFile += text[22];
            }
            else
            {
                updatedFile += Convert.ToString(stotina);
                updatedFile += Convert.ToString(desetica);
                updatedFile += Convert.ToString(jedinica);
            }
        }
        else
        {
            updatedFile += text[20];
            updatedFile += text[21];
            updatedFile += text[22];
        }

        // Positions 23 to 25 get the current level when the game is exited and "000" when a level
        // is completed.
        value = brojLevela;
        stotina = (value / 100);
        value = (value % 100);
        desetica = (value / 10);
        value = (value % 10);
        jedinica = value;
        if (temp == 1)
        {
            updatedFile += "0";
            updatedFile += "0";
            updatedFile += "0";
        }
        else
        {
            updatedFile += Convert.ToString(stotina);
            updatedFile += Convert.ToString(desetica);
            updatedFile += Convert.ToString(jedinica);
        }

        // Positions 26 to 32 hold the score as seven digits, so 12345 becomes "0012345", and
        // completion zeroes them. A score of 10,000,000 or more makes the first digit two
        // characters long and shifts every later field.
        value = currentPlayerBrojPoena;
        int milioni, stohiljade, desethiljade, hiljade, stotine, desetice, jedinice;
        milioni = (value / 1000000);
        value = (value % 1000000);
        stohiljade = (value / 100000);
        value = (value % 100000);
        desethiljade = (value / 10000);
        value = (value % 10000);
        hiljade = (value / 1000);
        value = (value % 1000);
        stotine = (value / 100);
        value = (value % 100);
        desetice = (value / 10);
        value = (value % 10);
        jedinice = value;
        if (temp == 1)
        {
            updatedFile += "0000000";
        }
        else
        {
            updatedFile += Convert.ToString(milioni);
            updatedFile += Convert.ToString(stohiljade);
            updatedFile += Convert.ToString(desethiljade);
            updatedFile += Convert.ToString(hiljade);
            updatedFile += Convert.ToString(stotine);
            updatedFile += Convert.ToString(desetice);
            updatedFile += Convert.ToString(jedinice);
        }

        //If we exit the game while we are in Relaxed Mode, currentPlayerPreostaloVreme is set a value it had in the last Initialize function invokation, so we change it,
        //because in file we need a time left constant for the exited level
        if (temp == 1)
        {
            // On completion the time field is reset to the full timed-mode length instead of the
            // time left.
            value = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        }
        else
        {
            value = currentPlayerPreostaloVreme;
        }
        // The time is stored as four digits, minutes then seconds, with 60
        // as the divisor. For example, 754 seconds becomes 12 minutes 34 seconds and is written as
        // "1234". UzmiPodatkeOProgresuIgracaIzFajla reads it back as 600*1 + 60*2 + 10*3 + 4 =
        // 754. Times of 6000 seconds or more need a fifth digit and would shift every later field.
        int value2 = value%60;
        desethiljade = (int)(value / 60);
        desetica = (int)(desethiljade/10);
        desethiljade %= 10;
        stotina = desethiljade;
        jedinica = (int)(value2 / 10);
        value2 %= 10;
        desetice = value2;
        updatedFile += Convert.ToString(desetica);
        updatedFile += Convert.ToString(stotina);
        updatedFile += Convert.ToString(jedinica);
        updatedFile += Convert.ToString(desetice);

        // Position 37 holds the mode as a single digit, and positions 38 to 40 are copied
        // unchanged.
        value = currentPlayerTimedRelaxedMode;
        updatedFile += Convert.ToString(value);//Toggle line
        updatedFile += text[38];//Toggle line
        updatedFile += text[39];//Toggle line
        updatedFile += text[40];//Toggle line

        // Positions 41 to 43 receive the current level in both cases.
        value = brojLevela;
        stotina = (value / 100);
        value = (value % 100);
        desetica = (value / 10);
        value = (value % 10);
        jedinica = value;
        updatedFile += Convert.ToString(stotina);
        updatedFile += Convert.ToString(desetica);
        updatedFile += Convert.ToString(jedinica);

        // Positions 44 to 99 are copied unchanged.
        for (int i = 44; i < 100; i++)
        {
            updatedFile += text[i];
        }

        // From position 100 each item takes two single-digit characters, the searched flag and
        // then the found flag, and completion clears both to "00". Copying resumes at 220, so the
        // layout stays aligned only when UKUPAN_BROJ_PREDMETA is 60.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (temp == 1)
            {
                updatedFile += "00";
            }
            else
            {
                updatedFile += Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[i]);
                updatedFile += Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[i]);
            }
        }

        for (int i = 220; i < 300; i++)
        {
            updatedFile += text[i];
        }

        // From position 300 there is one star digit per level, and the level being played sits at
        // 300 + brojLevela - 1. That digit changes only on completion and only upward: stored '2'
        // with 3 stars earned writes "3". Copying restarts at 420, which matches 120 levels.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i == brojLevela - 1)
            {
                if (temp == 1)
                {
                    int currentMaxValue = (text[300 + i]- 48);

                    if (currentPlayerOsvojenBrojZvezdica > currentMaxValue)
                    {
                        updatedFile += Convert.ToString(currentPlayerOsvojenBrojZvezdica);
                    }
                    else
                    {
                        updatedFile += text[300 + i];
                    }
                }
                else
                {
                    updatedFile += text[300 + i];
                }
            }
            else
            {
                updatedFile += text[300 + i];
            }
        }

        // On completion positions 420 to 999 are copied as they are. On exit the three-digit
        // entries of nizIndexaDaLiSeTraziDatiPredmet replace the text from position 600 up to 635,
        // which lines up only when UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE is 12.
        if (temp == 1)
        {
            for (int i = 420; i < 1000; i++)
            {
                updatedFile += text[i];
            }
        }
        else
        {
            for (int i = 420; i < 600; i++)
            {
                updatedFile += text[i];
            }

            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                value = nizIndexaDaLiSeTraziDatiPredmet[i];
                stotina = (value / 100);
                value = (value % 100);
                desetica = (value / 10);
                value = (value % 10);
                jedinica = value;
                updatedFile += Convert.ToString(stotina);
                updatedFile += Convert.ToString(desetica);
                updatedFile += Convert.ToString(jedinica);
            }
            for (int i = 636; i < 1000; i++)
            {
                updatedFile += text[i];
            }
        }

        // From position 1000 each level has a ten-character block whose first seven characters are
        // its best score. Only the level just completed is compared. A higher score is written as
        // seven digits and the block's last three characters become "000"; otherwise the block is
        // copied. For example, stored 0004000 and a score of 5200 write "0005200000".
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i == brojLevela - 1 && temp == 1)
            {
                int currentMaxValue = 1000000*(text[1000 + 10 * i] - 48) + 100000 * (text[1000 + 10 * i + 1] - 48) + 10000 * (text[1000 + 10 * i + 2] - 48) + 1000 * (text[1000 + 10 * i + 3] - 48) + 100 * (text[1000 + 10 * i + 4] - 48) + 10 * (text[1000 + 10 * i + 5] - 48) + (text[1000 + 10 * i + 6] - 48);

                //If the obtained score for a level is larger than the one in the file, we need to save it as a new one in the file,
                //if the score obtained is smaller than the one already in the file, we discard the value and write the one stored in file to the updated file
                if (currentPlayerBrojPoena > currentMaxValue)
                {
                    value = currentPlayerBrojPoena;
                    milioni = (value / 1000000);
                    value = (value % 1000000);
                    stohiljade = (value / 100000);
                    value = (value % 100000);
                    desethiljade = (value / 10000);
                    value = (value % 10000);
                    hiljade = (value / 1000);
                    value = (value % 1000);
                    stotine = (value / 100);
                    value = (value % 100);
                    desetice = (value / 10);
                    value = (value % 10);
                    jedinice = value;
                    updatedFile += Convert.ToString(milioni);
                    updatedFile += Convert.ToString(stohiljade);
                    updatedFile += Convert.ToString(desethiljade);
                    updatedFile += Convert.ToString(hiljade);
                    updatedFile += Convert.ToString(stotine);
                    updatedFile += Convert.ToString(desetice);
                    updatedFile += Convert.ToString(jedinice);

                    updatedFile += "000";
                }
                else
                {
                    updatedFile += text[1000 + 10 * i];
                    updatedFile += text[1000 + 10 * i + 1];
                    updatedFile += text[1000 + 10 * i + 2];
                    updatedFile += text[1000 + 10 * i + 3];
                    updatedFile += text[1000 + 10 * i + 4];
                    updatedFile += text[1000 + 10 * i + 5];
                    updatedFile += text[1000 + 10 * i + 6];
                    updatedFile += text[1000 + 10 * i + 7];
                    updatedFile += text[1000 + 10 * i + 8];
                    updatedFile += text[1000 + 10 * i + 9];
                }
            }
            else
            {
                updatedFile += text[1000 + 10 * i];
                updatedFile += text[1000 + 10 * i + 1];
                updatedFile += text[1000 + 10 * i + 2];
                updatedFile += text[1000 + 10 * i + 3];
                updatedFile += text[1000 + 10 * i + 4];
                updatedFile += text[1000 + 10 * i + 5];
                updatedFile += text[1000 + 10 * i + 6];
                updatedFile += text[1000 + 10 * i + 7];
                updatedFile += text[1000 + 10 * i + 8];
                updatedFile += text[1000 + 10 * i + 9];
            }
        }

        // Everything from position 2200 to the end of the old text is appended unchanged, right
        // after the last level block, so the rebuilt text keeps its original length.
        for (int i = 2200; i < text.Length; i++)
        {
            updatedFile += text[i];
        }

        // The rebuilt text replaces the old file in a single write.
        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", updatedFile);
    }

    //This function initializes the current player by reading the data saved in the file of the active player
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        docpath = Application.persistentDataPath;
        string text = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

        // Each field is read at the same offset UpdateFileOAktivnomIgracu writes it: the score
        // from positions 26 to 32 and the time from 33 to 36. The float copy of the time starts
        // from the same whole-second value.
        currentPlayerBrojPoena = 1000000 * (text[26] - 48) + 100000 * (text[27] - 48) + 10000 * (text[28] - 48) + 1000 * (text[29] - 48) + 100 * (text[30] - 48) + 10 * (text[31] - 48) + (text[32] - 48);
        currentPlayerPreostaloVreme = 600 * (text[33] - 48) + 60 * (text[34] - 48) + 10 * (text[35] - 48) + (text[36] - 48);
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
        currentPlayerTimedRelaxedMode = (text[37] - 48);

        // A mode digit of 0 turns the toggle off and shows the first sprite of
        // mustraRelaxedModeToggleSkrivenaLokacija. Any other digit turns the toggle on and shows
        // the second sprite.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            currentPlayerDaLiSeTraziDatiPredmet[i] = text[100 + 2*i] - 48;
            currentPlayerDaLiJeNadjenDatiPredmet[i] = text[100 + 2 * i + 1] - 48;
        }

        // Only the star count of the current level is loaded, so brojLevela must already be set. A
        // value of 0 would read position 299 instead.
        currentPlayerOsvojenBrojZvezdica = text[300 + brojLevela - 1] - 48;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Each searched-item index is three digits starting at position 600, and the parsed
            // value is stored in both arrays.
            nizIndexaDaLiSeTraziDatiPredmet[i] = 100 * (text[600 + 3 * i] - 48) + 10 * (text[600 + 3 * i + 1] - 48) + (text[600 + 3 * i + 2] - 48);
            nizKojiPamtiIndexe[i] = nizIndexaDaLiSeTraziDatiPredmet[i];
        }
    }

    /// <summary>
    /// Reloads just the mode digit at position 37 and applies the same toggle and sprite choice as
    /// the full load.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {
        docpath = Application.persistentDataPath;
        string text = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

        currentPlayerTimedRelaxedMode = (text[37] - 48);

        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
        }
    }

    public void ProslediIndexAktivnogIgraca(int ind)
    {
        // Stores a zero-based player number, and the file name adds one, so 0 selects
        // Player1.text.
        activePlayerIndex = ind;

    }
}
