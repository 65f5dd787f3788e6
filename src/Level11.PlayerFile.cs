/*
 * Keeps a player's progress in a text file of decimal digit characters named "Player" plus
 * activePlayerIndex+1 plus ".text" under Application.persistentDataPath, with each field at a
 * fixed character offset. UzmiPodatkeOProgresuIgracaIzFajla and UzmiPodatkeOTimedRelaxedMode parse
 * digits at those offsets into the shared currentPlayer fields and the mode toggle.
 * UpdateFileOAktivnomIgracu rebuilds the whole string from those fields and writes it back. It
 * copies untouched ranges character for character, so the offsets it writes must match the ones
 * the readers parse. ProslediIndexAktivnogIgraca sets activePlayerIndex, which chooses the file
 * for every other method.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;

public partial class Level11 : MonoBehaviour {

    /// <summary>
    /// Rebuilds the file as a new string in offset order and overwrites it. When levelZavrsen is 1,
    /// the in-progress fields (score, remaining time, item flags) are reset, and the level's record
    /// values at 20, 300 and 1000 change only when beaten. Otherwise the current fields are saved
    /// so they can be loaded again. The source must have at least 2200 characters or indexing
    /// throws IndexOutOfRangeException, and because writing happens last, any exception leaves the
    /// file unchanged.
    /// </summary>
    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
    {
        docpath = Application.persistentDataPath;

        // File.ReadAllText throws FileNotFoundException when no file exists for this player;
        // nothing here creates one.
        string player = File.ReadAllText(docpath + "/Player"+Convert.ToString(activePlayerIndex+1)+".text");

        // Sve inicijalizacije vezane za player-a oznaciti sa 'A' na 0. mestu koje oznacava ime fajla za datog igraca.
        string stroka = "A2";

        // Positions 0 and 1 become "A2" and positions 2 to 19 are copied unchanged, so the new
        // string keeps the old offsets.
        for (int i = 2; i < 20; i++)
        {
            stroka = stroka + player[i];
        }
        // Splits brojLevela into three decimal digits for a three-character field, so only values
        // up to 999 keep the width. Example: 27 gives 0, 2, 7.
        int a = brojLevela, stotine, desetice, jedinice;
        stotine = a / 100; a = a % 100;
        desetice = a / 10; a = a % 10;
        jedinice = a;

        int novoZavrsenLevelNIO = 0;
        if (levelZavrsen == 1)
        {
            // Subtracting 48, the code of '0', turns each digit character into its value, so "015"
            // gives 15.
            novoZavrsenLevelNIO = 100 * (player[20] - 48) + 10 * (player[21] - 48) + (player[22] - 48);
            // Keeps the larger of the stored value and brojLevela. A stored 15 with brojLevela 12
            // keeps 015, while a stored 10 with brojLevela 12 writes 012.
            if (novoZavrsenLevelNIO > brojLevela)
            {
                stroka = stroka + player[20];
                stroka = stroka + player[21];
                stroka = stroka + player[22];
            }
            else
            {
                stroka = stroka + Convert.ToString(stotine);
                stroka = stroka + Convert.ToString(desetice);
                stroka = stroka + Convert.ToString(jedinice);
            }
        }
        else
        {
            // When the level is not completed, positions 20 to 22 stay as they were.
            stroka = stroka + player[20];
            stroka = stroka + player[21];
            stroka = stroka + player[22];
        }

        // The digits are recomputed because the modulo steps above used up a. Positions 23 to 25
        // get zeros after a completed level and brojLevela otherwise.
        a = brojLevela;
        stotine = a / 100; a = a % 100;
        desetice = a / 10; a = a % 10;
        jedinice = a;

        // Ovo se radi kao update! Updateujemo poslednji!
        if (levelZavrsen == 1)
        {
            stroka = stroka + "0";
            stroka = stroka + "0";
            stroka = stroka + "0";

        }
        else
        {
            stroka = stroka + Convert.ToString(stotine);
            stroka = stroka + Convert.ToString(desetice);
            stroka = stroka + Convert.ToString(jedinice);
        }

        a = currentPlayerBrojPoena;
        int desethiljade, hiljade, stotine2, desetice2, jedinice2, jedinice2buduceZvezdice, desetice2buduceZvezdice, stotine3buduceZvezde;
        // Splits the score into the seven digits at indices 26 to 32 that
        // UzmiPodatkeOProgresuIgracaIzFajla reads with weights 1000000 down to 1.
        desethiljade = a / 1000000; a = a % 1000000;
        hiljade = a / 100000; a = a % 100000;
        stotine2 = a / 10000; a = a % 10000;
        stotine3buduceZvezde = a / 1000; a = a % 1000;
        desetice2buduceZvezdice = a / 100; a = a % 100;
        jedinice2buduceZvezdice = a / 10; a = a % 10;
        desetice2 = a;

        // A completed level clears the saved score to 0000000; otherwise the current score is
        // stored for the reader to restore. The leading digit a / 1000000 is a single character
        // only for scores up to 9,999,999.
        if (levelZavrsen == 1)
        {
            stroka = stroka + "0";
            stroka = stroka + "0";
            stroka = stroka + "0";
            stroka = stroka + "0";
            stroka = stroka + "0";
            stroka = stroka + "0";
            stroka = stroka + "0";
        }
        else
        {
            stroka = stroka + Convert.ToString(desethiljade);
            stroka = stroka + Convert.ToString(hiljade);
            stroka = stroka + Convert.ToString(stotine2);
            stroka = stroka + Convert.ToString(stotine3buduceZvezde);
            stroka = stroka + Convert.ToString(desetice2buduceZvezdice);
              stroka = stroka + Convert.ToString(jedinice2buduceZvezdice);
            stroka = stroka + Convert.ToString(desetice2);
        }

        int decimale, minuti, sekunde;
        // Positions 33 to 36 hold a number of seconds. A completed level stores
        // UKUPNO_VREME_IGRANJA_TIMED_MODE, and otherwise the remaining time is stored.
        if (levelZavrsen == 1) { a = UKUPNO_VREME_IGRANJA_TIMED_MODE; }
        else a = currentPlayerPreostaloVreme;
        // The four digits are tens of minutes, minutes, tens of seconds and seconds. Example: 125
        // seconds gives minuti 2 and sekunde 5 and is written as 0205. Only values up to 5999 keep
        // four characters.
        minuti = a / 60;
        sekunde = a % 60;
        decimale = minuti / 10;
        minuti = minuti % 10;
        stotine2 = sekunde / 10;
        sekunde = sekunde % 10;
        desetice2 = sekunde;
        stroka = stroka + Convert.ToString(decimale);
        stroka = stroka + Convert.ToString(minuti);
        stroka = stroka + Convert.ToString(stotine2);
        stroka = stroka + Convert.ToString(desetice2);

        // podatak - trenutna vrednost da li se koristi timed ili relaxed mode za datog igraca.
        int trenutnaVrednostTimedRelaxedMode;
        trenutnaVrednostTimedRelaxedMode = currentPlayerTimedRelaxedMode;

        // Position 37 holds the mode digit. The readers treat 0 as the toggle being off and any
        // other digit as on, and only a one-digit value keeps the later offsets.
        stroka = stroka + Convert.ToString(trenutnaVrednostTimedRelaxedMode);

        // Dakle, 38. 39. i 40. indeks se ispisuje u novi string svakako.
        stroka = stroka + player[38];
        stroka = stroka + player[39];
        stroka = stroka + player[40];


        // Positions 41 to 43 always receive brojLevela, whether or not the level was completed.
        a = brojLevela;
        stotine = a / 100; a = a % 100;
        desetice = a / 10; a = a % 10;
        jedinice = a;
        stroka = stroka + Convert.ToString(stotine);
        stroka = stroka + Convert.ToString(desetice);
        stroka = stroka + Convert.ToString(jedinice);

        // Unazad od 44. pa do 100. 
        for (int i = 44; i < 100; i++)
        {
            stroka = stroka + player[i];

        }

        // UPDATE
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // From position 100 each item takes two digits, the search flag and then the found
            // flag, matching the reader's 100+2*i. A completed level clears both. The copy that
            // follows starts at 220, so the offsets line up only when UKUPAN_BROJ_PREDMETA is 60
            // and each flag is one digit.
            if (levelZavrsen == 1) { stroka = stroka + "00"; }
            else
            {
                stroka = stroka + Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[i]);
                stroka = stroka + Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[i]);
            }
        }

        for (int i = 220; i < 300; i++)
        {
            stroka = stroka + player[i];

        }

        // From position 300 each level has one star digit, level n at 300+n-1. Only the current
        // level after completion can change, and only upward: a stored 2 with 3 earned writes 3,
        // and a stored 2 with 1 earned keeps 2. The copy from 420 lines up when UKUPAN_BROJ_NIVOA
        // is 120.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i == (brojLevela - 1))
            {
                int sigurno;
                if (levelZavrsen == 1)
                {
                    sigurno = (player[300 + i] - 48);

                    if (currentPlayerOsvojenBrojZvezdica > sigurno)
                    {
                        stroka = stroka + Convert.ToString(currentPlayerOsvojenBrojZvezdica);
                    }
                    else
                    {
                        stroka = stroka + player[300 + i];
                    }
                }
                else
                {
                    stroka = stroka + player[300 + i];
                }



            }
            else
            {
                stroka = stroka + player[300 + i];

            }
        }


        // IndeksBrojeva
        if (levelZavrsen == 1)
        {
            // After completion, positions 420 to 999 are copied whole, so the sought-item indices
            // at 600 to 635 keep their old values.
            for (int i = 420; i < 1000; i++)
            {
                stroka = stroka + player[i];
            }

        }
        else
        {
            for (int i = 420; i < 600; i++)
            {
                stroka = stroka + player[i];
            }
            // Writes each entry of nizIndexaDaLiSeTraziDatiPredmet as three digits at 600+3*i, so
            // 47 becomes 047. The copy resuming at 636 assumes UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE
            // is 12 and every index is at most 999.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                // UPDATE!
                decimale = this.nizIndexaDaLiSeTraziDatiPredmet[i];
                stotine2 = decimale / 100;
                decimale = decimale % 100;
                desetice2 = decimale / 10;
                decimale = decimale % 10;
                jedinice2 = decimale;
                stroka = stroka + Convert.ToString(stotine2);
                stroka = stroka + Convert.ToString(desetice2);
                stroka = stroka + Convert.ToString(jedinice2);
            }

            for (int i = 636; i < 1000; i++)
            {
                stroka = stroka + player[i];
            }
        }

        // From position 1000 each level has a ten-character block whose first seven digits are a
        // stored score; level n starts at 1000+10*(n-1).
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i == (brojLevela - 1) && (levelZavrsen == 1))
            {
                // Izracunaj novo, pa ili ispisi i to i ih ko nema, ili ispisi staro.
                int staroVreme;
                staroVreme = 1000000 * (player[1000 + 10 * i] - 48) + 100000 * (player[1000 + 10 * i + 1] - 48) + 10000 * (player[1000 + 10 * i + 2] - 48) + 1000 * (player[1000 + 10 * i + 3] - 48)
                    + 100 * (player[1000 + 10 * i + 4] - 48) + 10 * (player[1000 + 10 * i + 5] - 48) + (player[1000 + 10 * i + 6] - 48);
                // A higher score replaces the seven digits and puts 000 in the block's last three
                // positions, while an equal or lower score keeps all ten characters. Example: a
                // stored 0004500 with 5200 points writes 0005200000.
                if (currentPlayerBrojPoena > staroVreme)
                {
                    a = currentPlayerBrojPoena;
                    desethiljade = a / 1000000; a = a % 1000000;
                    hiljade = a / 100000; a = a % 100000;
                    stotine2 = a / 10000; a = a % 10000;
                    stotine3buduceZvezde = a / 1000; a = a % 1000;
                    desetice2buduceZvezdice = a / 100; a = a % 100;
                    jedinice2buduceZvezdice = a / 10; a = a % 10;
                    desetice2 = a;

                    stroka = stroka + Convert.ToString(desethiljade);
                    stroka = stroka + Convert.ToString(hiljade);
                    stroka = stroka + Convert.ToString(stotine2);
                    stroka = stroka + Convert.ToString(stotine3buduceZvezde);
                    stroka = stroka + Convert.ToString(desetice2buduceZvezdice);
                    stroka = stroka + Convert.ToString(jedinice2buduceZvezdice);
                    stroka = stroka + Convert.ToString(desetice2);

                    stroka = stroka + "000";
                }
                else
                {
                    stroka = stroka + player[1000 + 10 * i];
                    stroka = stroka + player[1000 + 10 * i + 1];
                    stroka = stroka + player[1000 + 10 * i + 2];
                    stroka = stroka + player[1000 + 10 * i + 3];
                    stroka = stroka + player[1000 + 10 * i + 4];
                    stroka = stroka + player[1000 + 10 * i + 5];
                    stroka = stroka + player[1000 + 10 * i + 6];
                    stroka = stroka + player[1000 + 10 * i + 7];
                    stroka = stroka + player[1000 + 10 * i + 8];
                    stroka = stroka + player[1000 + 10 * i + 9];
                }


            }
            else
            {
                stroka = stroka + player[1000 + 10 * i];
                stroka = stroka + player[1000 + 10 * i + 1];
                stroka = stroka + player[1000 + 10 * i + 2];
                stroka = stroka + player[1000 + 10 * i + 3];
                stroka = stroka + player[1000 + 10 * i + 4];
                stroka = stroka + player[1000 + 10 * i + 5];
                stroka = stroka + player[1000 + 10 * i + 6];
                stroka = stroka + player[1000 + 10 * i + 7];
                stroka = stroka + player[1000 + 10 * i + 8];
                stroka = stroka + player[1000 + 10 * i + 9];
            }
        }



        // Od 2200. indeksa pa na dalje do kraja.
        for (int i = 2200; i < player.Length; i++)
        {
            // Everything from 2200 to the end is copied, so the file keeps its length as long as
            // every field kept its width.
            stroka = stroka + player[i];
        }

        // Overwrites the same file that was read, so the readers see the new values on their next
        // call.
        System.IO.File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex+1)  + ".text", stroka);
    }

    /// <summary>
    /// Loads the fields that UpdateFileOAktivnomIgracu saves when a level is not completed, using
    /// the same offsets and the same char-minus-48 decoding. It also sets
    /// levelTimedRelaxedModeToggle and the sprite of relaxedModeToggleSkrivenaLokacija from the
    /// mode digit.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        docpath = Application.persistentDataPath;
        string player = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

        currentPlayerBrojPoena = 1000000*(player[26] - 48) + 100000 * (player[27] -48)+10000 * (player[28]-48)+1000 * (player[29]-48)+
            100 * (player[30]-48)+10 * (player[31]-48)+(player[32]-48);
        // Reverses the writer's time encoding: the digits 0, 2, 0, 5 give 600*0 + 60*2 + 10*0 + 5
        // = 125 seconds.
        currentPlayerPreostaloVreme = 600*(player[33] - 48) +
            60*(player[34] - 48)+10 *(player[35] - 48)+(player[36] - 48);
        // Copies the integer seconds into the float field as well, so both start from the same
        // saved value.
        currentPlayerFloatPreostaloVreme  = currentPlayerPreostaloVreme;
        currentPlayerTimedRelaxedMode = player[37]-48;
        // A 0 turns the toggle off and copies the sprite of template 0; any other digit turns it
        // on and copies the sprite of template 1.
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
            currentPlayerDaLiSeTraziDatiPredmet[i] = (player[100+2*i] - 48);
            currentPlayerDaLiJeNadjenDatiPredmet[i] = (player[100+2*i+1] - 48);
        }
        // Reads only the current level's star digit, so brojLevela must be set before this call
        // because it picks position 300+brojLevela-1.
        currentPlayerOsvojenBrojZvezdica = (player[300+(brojLevela-1)] - 48);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Each sought-item index is three digits at 600+3*i. The value goes into both arrays,
            // so nizKojiPamtiIndexe starts equal to nizIndexaDaLiSeTraziDatiPredmet.
            nizIndexaDaLiSeTraziDatiPredmet[i] = 100* (player[600+3*i]-48)+ 10*(player[600 + 3 * i+1]-48)+ (player[600 + 3 * i + 2]-48);
            nizKojiPamtiIndexe[i] = this.nizIndexaDaLiSeTraziDatiPredmet[i];
        }
    }

    /// <summary>
    /// Reads only the mode digit at position 37 and updates the toggle and sprite as the full
    /// loader does, leaving score, time and items untouched.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {
        docpath = Application.persistentDataPath;
        string player = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

        currentPlayerTimedRelaxedMode = player[37]-48;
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
    /// Stores a zero-based index, and the file methods add 1, so index 0 uses Player1.text. Call it
    /// before the load and save methods, because they all read activePlayerIndex.
    /// </summary>
    public void ProslediIndexAktivnogIgraca(int ind)
    {
        activePlayerIndex = ind;
    }
}
