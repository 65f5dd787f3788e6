/*
 * Saves and loads one player's progress in a fixed-width text file of digit characters under
 * Application.persistentDataPath. ProslediIndexAktivnogIgraca sets activePlayerIndex, which every
 * read and write uses to pick the file, so it has to be called first. UpdateFileOAktivnomIgracu
 * rebuilds the whole file character by character. It copies untouched ranges from the old text and
 * writes fresh fields at fixed offsets. The two loader methods parse those same offsets back into
 * the class's fields and sync the mode toggle, so the offsets on both sides must stay in step.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;

public partial class Level18 : MonoBehaviour
{
    /// <summary>
    /// Rewrites the active player's file. When levelZavrsen is 1 the level counts as finished: the
    /// saved in-progress fields (level, score, time, item flags) are reset, and the best level,
    /// star count and per-level score are raised if beaten. Any other value stores the current run
    /// so it can be resumed.
    /// </summary>
    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
    {
        int levelIstekao = levelZavrsen;

        string playerText;
        string tekstZaUpis = "A2";

        docpath = Application.persistentDataPath;
        // Throws if the file is missing; the indexing below also throws IndexOutOfRangeException
        // unless the text has at least 2200 characters.
        playerText = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

        // Characters 0-1 are always replaced by "A2"; characters 2-19 are copied unchanged.
        for (int i = 2; i < 20; i++)
        {
            tekstZaUpis += playerText[i];
        }

        // Splits brojLevela into three decimal digits, e.g. 47 gives 0, 4, 7 and is written as
        // "047". Every later offset assumes each field keeps its fixed width.
        int broj = brojLevela;
        int stotine = broj / 100;
        broj %= 100;
        int desetice = broj / 10;
        broj %= 10;
        int jedinice = broj;

        if (levelIstekao == 1)
        {
            // Characters 20-22 hold the highest level reached as three ASCII digits; subtracting
            // 48 turns '0'..'9' into 0..9. A finished level only replaces it when it is not lower,
            // so a stored 012 with brojLevela 9 stays 012.
            int dosadBrLevela = 100 * (playerText[20] - 48) + 10 * (playerText[21] - 48) + (playerText[22] - 48);
            if (dosadBrLevela > brojLevela)
            {
                tekstZaUpis += playerText[20];
                tekstZaUpis += playerText[21];
                tekstZaUpis += playerText[22];
            }
            else
            {
                tekstZaUpis += Convert.ToString(stotine);
                tekstZaUpis += Convert.ToString(desetice);
                tekstZaUpis += Convert.ToString(jedinice);
            }
        }
        else
        {
            tekstZaUpis += playerText[20];
            tekstZaUpis += playerText[21];
            tekstZaUpis += playerText[22];
        }

        broj = brojLevela;
        stotine = broj / 100;
        broj %= 100;
        desetice = broj / 10;
        broj %= 10;
        jedinice = broj;
        // Characters 23-25 hold the level in progress: 000 after finishing, otherwise the current
        // level.
        if (levelIstekao == 1)
        {
            tekstZaUpis += "0";
            tekstZaUpis += "0";
            tekstZaUpis += "0";
        }
        else
        {
            tekstZaUpis += Convert.ToString(stotine);
            tekstZaUpis += Convert.ToString(desetice);
            tekstZaUpis += Convert.ToString(jedinice);
        }

        // Characters 26-32 hold the run's score as seven digits, e.g. 1234567 splits into 1, 2, 3,
        // 4, 5, 6, 7; finishing stores 0000000.
        broj = currentPlayerBrojPoena;
        int milioni = (int)(broj / 1000000);
        broj %= 1000000;
        int stotineHiljada = (int)(broj / 100000);
        broj %= 100000;
        int desetineHiljada = (int)(broj / 10000);
        broj %= 10000;
        int hiljade = (int)(broj / 1000);
        broj %= 1000;
        int stotine2 = (int)(broj / 100);
        broj %= 100;
        int desetice2 = (int)(broj / 10);
        broj %= 10;
        int jedinice2 = (int)broj;
        if (levelIstekao == 1)
        {
            tekstZaUpis += "0000000";
        }
        else
        {
            tekstZaUpis += Convert.ToString(milioni);
            tekstZaUpis += Convert.ToString(stotineHiljada);
            tekstZaUpis += Convert.ToString(desetineHiljada);
            tekstZaUpis += Convert.ToString(hiljade);
            tekstZaUpis += Convert.ToString(stotine2);
            tekstZaUpis += Convert.ToString(desetice2);
            tekstZaUpis += Convert.ToString(jedinice2);
        }

        // Characters 33-36 hold time as minutes and seconds, two digits each. A finished level
        // stores the full timed-mode allowance instead of what remained.
        if (levelIstekao == 1)
        {
            broj = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        }
        else
        {
            broj = currentPlayerPreostaloVreme;
        }
        int brojc;
        int jed;
        // Example: 754 seconds gives jed 34 and brojc 12, written as "1234"; the loader reads it
        // back as 600*1 + 60*2 + 10*3 + 4 = 754.
        jed = broj % 60;
        brojc = (int)broj / 60;
        desetice = brojc / 10;
        brojc %= 10;
        int jedinice4 = brojc;
        int desetice3 = (int)jed / 10;
        jed %= 10;
        int jedinice3 = jed;
        tekstZaUpis += Convert.ToString(desetice);
        tekstZaUpis += Convert.ToString(jedinice4);
        tekstZaUpis += Convert.ToString(desetice3);
        tekstZaUpis += Convert.ToString(jedinice3);

        broj = currentPlayerTimedRelaxedMode;
        // Character 37 is the timed/relaxed flag read back by both loaders; it takes one character
        // only while the value is a single digit.
        tekstZaUpis += Convert.ToString(broj);

        // Characters 38-40 are copied; 41-43 always receive the current level, finished or not.
        tekstZaUpis += playerText[38];
        tekstZaUpis += playerText[39];
        tekstZaUpis += playerText[40];
        broj = brojLevela;
        stotine = broj / 100;
        broj %= 100;
        desetice = broj / 10;
        broj %= 10;
        jedinice = broj;
        tekstZaUpis += Convert.ToString(stotine);
        tekstZaUpis += Convert.ToString(desetice);
        tekstZaUpis += Convert.ToString(jedinice);

        for (int i = 44; i < 100; i++)
        {
            tekstZaUpis += playerText[i];
        }
        // From 100, two digits per item: whether it is sought and whether it was found, reset to
        // 00 after a finish. Copying resumes at 220, so this block lines up only when it fills
        // exactly 120 characters.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (levelIstekao == 1)
            {
                tekstZaUpis += "00";
            }
            else
            {

                tekstZaUpis += Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[i]);
                tekstZaUpis += Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[i]);
            }
        }
        for (int i = 220; i < 300; i++)
        {
            tekstZaUpis += playerText[i];
        }
        // From 300, one star digit per level. Only the entry for brojLevela (zero-based brojLevela
        // - 1) can change, and only upward after a finish.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i == brojLevela - 1)
            {
                if (levelIstekao == 1)
                {
                    int prethodniBrojZvezdica = playerText[300 + i] - 48;
                    if (currentPlayerOsvojenBrojZvezdica > prethodniBrojZvezdica)
                    {
                        tekstZaUpis += Convert.ToString(currentPlayerOsvojenBrojZvezdica);
                    }
                    else
                    {
                        tekstZaUpis += playerText[300 + i];
                    }
                }
                else
                {
                    tekstZaUpis += playerText[300 + i];
                }
            }
            else
            {
                tekstZaUpis += playerText[300 + i];
            }
        }

        // After a finish, 420-999 are copied as is, so the sought-item indices at 600 keep their
        // old values. Otherwise 600-635 are rebuilt at three digits per index, which lines up with
        // the copy from 636 only for twelve entries.
        if (levelIstekao == 1)
        {
            for (int i = 420; i < 1000; i++)
            {
                tekstZaUpis += playerText[i];
            }
        }
        else
        {
            for (int i = 420; i < 600; i++)
            {
                tekstZaUpis += playerText[i];
            }
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                broj = nizIndexaDaLiSeTraziDatiPredmet[i];
                stotine = broj / 100;
                broj %= 100;
                desetice = broj / 10;
                broj %= 10;
                jedinice = broj;
                tekstZaUpis += Convert.ToString(stotine);
                tekstZaUpis += Convert.ToString(desetice);
                tekstZaUpis += Convert.ToString(jedinice);
            }
            for (int i = 636; i < 1000; i++)
            {
                tekstZaUpis += playerText[i];
            }
        }

        // From 1000, ten characters per level: a seven-digit best score followed by three more
        // digits. A finished level with a higher score rewrites its slot as that score plus "000";
        // every other slot is copied. The tail copy from 2200 assumes 120 level slots.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i == brojLevela - 1 && levelIstekao == 1)
            {
                // Parses the stored best score with the same digit weights the loader uses for the
                // run score.
                int prethodniBrojPoena = 1000000 * (playerText[1000 + 10 * i] - 48) + 100000 * (playerText[1000 + 10 * i + 1] - 48) + 10000 * (playerText[1000 + 10 * i + 2] - 48) + 1000 * (playerText[1000 + 10 * i + 3] - 48) + 100 * (playerText[1000 + 10 * i + 4] - 48) + 10 * (playerText[1000 + 10 * i + 5] - 48) + (playerText[1000 + 10 * i + 6] - 48);
                if (currentPlayerBrojPoena > prethodniBrojPoena)
                {
                    broj = currentPlayerBrojPoena;
                    milioni = (int)(broj / 1000000);
                    broj %= 1000000;
                    stotineHiljada = (int)(broj / 100000);
                    broj %= 100000;
                    desetineHiljada = (int)(broj / 10000);
                    broj %= 10000;
                    hiljade = (int)(broj / 1000);
                    broj %= 1000;
                    stotine2 = (int)(broj / 100);
                    broj %= 100;
                    desetice2 = (int)(broj / 10);
                    broj %= 10;
                    jedinice2 = (int)broj;
                    tekstZaUpis += Convert.ToString(milioni);
                    tekstZaUpis += Convert.ToString(stotineHiljada);
                    tekstZaUpis += Convert.ToString(desetineHiljada);
                    tekstZaUpis += Convert.ToString(hiljade);
                    tekstZaUpis += Convert.ToString(stotine2);
                    tekstZaUpis += Convert.ToString(desetice2);
                    tekstZaUpis += Convert.ToString(jedinice2);
                    tekstZaUpis += "000";
                }
                else
                {
                    tekstZaUpis += playerText[1000 + 10 * i];
                    tekstZaUpis += playerText[1000 + 10 * i + 1];
                    tekstZaUpis += playerText[1000 + 10 * i + 2];
                    tekstZaUpis += playerText[1000 + 10 * i + 3];
                    tekstZaUpis += playerText[1000 + 10 * i + 4];
                    tekstZaUpis += playerText[1000 + 10 * i + 5];
                    tekstZaUpis += playerText[1000 + 10 * i + 6];
                    tekstZaUpis += playerText[1000 + 10 * i + 7];
                    tekstZaUpis += playerText[1000 + 10 * i + 8];
                    tekstZaUpis += playerText[1000 + 10 * i + 9];
                }
            }
            else
            {
                tekstZaUpis += playerText[1000 + 10 * i];
                tekstZaUpis += playerText[1000 + 10 * i + 1];
                tekstZaUpis += playerText[1000 + 10 * i + 2];
                tekstZaUpis += playerText[1000 + 10 * i + 3];
                tekstZaUpis += playerText[1000 + 10 * i + 4];
                tekstZaUpis += playerText[1000 + 10 * i + 5];
                tekstZaUpis += playerText[1000 + 10 * i + 6];
                tekstZaUpis += playerText[1000 + 10 * i + 7];
                tekstZaUpis += playerText[1000 + 10 * i + 8];
                tekstZaUpis += playerText[1000 + 10 * i + 9];
            }
        }
        for (int i = 2200; i < playerText.Length; i++)
        {
            tekstZaUpis += playerText[i];
        }

        // The file is replaced in one write, so if any earlier read or index throws, the old file
        // stays as it was.
        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", tekstZaUpis);
    }

    /// <summary>
    /// Loads the in-progress run back from the offsets UpdateFileOAktivnomIgracu writes: score from
    /// 26-32, remaining time from 33-36, mode from 37, item flags from 100, the current level's
    /// stars from 300 and the sought-item indices from 600.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        docpath = Application.persistentDataPath;
        string playerText = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        currentPlayerBrojPoena = 1000000 * (playerText[26] - 48) + 100000 * (playerText[27] - 48) + 10000 * (playerText[28] - 48) + 1000 * (playerText[29] - 48) + 100 * (playerText[30] - 48) + 10 * (playerText[31] - 48) + (playerText[32] - 48);
        // Converts the MMSS digits to seconds; the float copy starts from the same whole-second
        // value.
        currentPlayerPreostaloVreme = 600 * (playerText[33] - 48) + 60 * (playerText[34] - 48) + 10 * (playerText[35] - 48) + (playerText[36] - 48);
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
        currentPlayerTimedRelaxedMode = playerText[37] - 48;
        // Mode 0 unticks the toggle and shows the sprite of pattern 0; any other digit ticks it
        // and shows pattern 1.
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
            currentPlayerDaLiSeTraziDatiPredmet[i] = playerText[100 + 2 * i] - 48;
            currentPlayerDaLiJeNadjenDatiPredmet[i] = playerText[100 + 2 * i + 1] - 48;
        }
        // Reads the star digit for the current level, so brojLevela must already be set before
        // this call.
        currentPlayerOsvojenBrojZvezdica = playerText[300 + brojLevela - 1] - 48;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            nizIndexaDaLiSeTraziDatiPredmet[i] = 100 * (playerText[600 + 3 * i] - 48) + 10 * (playerText[600 + 3 * i + 1] - 48) + (playerText[600 + 3 * i + 2] - 48);
            // Each index is kept twice, in nizIndexaDaLiSeTraziDatiPredmet and nizKojiPamtiIndexe.
            nizKojiPamtiIndexe[i] = nizIndexaDaLiSeTraziDatiPredmet[i];
        }
    }

    /// <summary>
    /// Reads only the mode digit at 37 and applies the same toggle and sprite choice as the full
    /// loader, leaving the other progress fields as they are.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {
        docpath = Application.persistentDataPath;
        string playerText = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        currentPlayerTimedRelaxedMode = playerText[37] - 48;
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

    /// <summary>
    /// Index 0 maps to Player1.text, 1 to Player2.text, and so on, for every read and write in this
    /// class.
    /// </summary>
    public void ProslediIndexAktivnogIgraca(int ind)
    {
        activePlayerIndex = ind;
    }
}
