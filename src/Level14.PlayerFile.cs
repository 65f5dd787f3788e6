/*
 * Keeps one player's progress in a fixed-position text file in the persistent data folder, named
 * "Player" plus the one-based active player index with a ".text" extension, where every field is a
 * run of decimal digit characters at a set offset. ProslediIndexAktivnogIgraca sets the index that
 * picks which file the other methods open, so it has to run before them. UpdateFileOAktivnomIgracu
 * rebuilds the whole string one character at a time, copying untouched ranges from the old text
 * and writing either current in-memory values or reset values into the rest. The two loaders read
 * the same offsets back into the class fields and sync the timed/relaxed toggle and its sprite.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System;

public partial class Level14 : MonoBehaviour
{

    // Ukupan broj predmeta koji mogu biti na levelu




    // Ovde je bool vrednost sacuvana kao 0 ako je false, 1 ako je true










    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
    {
        string s;

        // The new content is built in tmp with the same layout as the file: a fixed two-character
        // prefix replaces the first two characters, then characters 2 to 19 are copied unchanged.
        string tmp = "A2";

        docpath = Application.persistentDataPath;
        // File.ReadAllText throws if the file is missing, and the fixed indexes below expect at
        // least 2200 characters, so a shorter text raises IndexOutOfRangeException before anything
        // is written.
        s = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

        for (int x = 2; x < 20; x++)
        {
            tmp = tmp + s[x];
        }

        int c, a, d, h, i, j, k;
        int brojPreostaloVremeLevel14 = brojLevela;
        c = brojPreostaloVremeLevel14 / 100;
        brojPreostaloVremeLevel14 = brojPreostaloVremeLevel14 % 100;
        a = brojPreostaloVremeLevel14 / 10;
        brojPreostaloVremeLevel14 = brojPreostaloVremeLevel14 % 10;
        d = brojPreostaloVremeLevel14;

        int decenijuMin;
        if (levelZavrsen == 1)
        {
            // Characters 20 to 22 hold a three-digit level number, and subtracting 48, the code of
            // '0', turns each digit character into its value. On a finished level the larger of
            // the stored number and brojLevela is kept, so stored 007 with brojLevela 9 becomes
            // 009, while stored 012 stays.
            decenijuMin = 100 * (s[20] - 48) + 10 * (s[21] - 48) + (s[22] - 48);
            if (decenijuMin > brojLevela)
            {
                tmp = tmp + s[20];
                tmp = tmp + s[21];
                tmp = tmp + s[22];
            }
            else
            {
                tmp += System.Convert.ToString(c);
                tmp += System.Convert.ToString(a);
                tmp += System.Convert.ToString(d);
            }
        }
        else
        {
            tmp = tmp + s[20];
            tmp = tmp + s[21];
            tmp = tmp + s[22];
        }

        // Characters 23 to 25 take the current level while it is still in progress, or 000 once it
        // is finished. brojLevela has to stay between 0 and 999 for every three-digit field to
        // keep its width.
        brojPreostaloVremeLevel14 = brojLevela;
        c = brojPreostaloVremeLevel14 / 100;
        brojPreostaloVremeLevel14 = brojPreostaloVremeLevel14 % 100;
        a = brojPreostaloVremeLevel14 / 10;
        brojPreostaloVremeLevel14 = brojPreostaloVremeLevel14 % 10;
        d = brojPreostaloVremeLevel14;
        if (levelZavrsen == 1)
        {
            tmp += "000";
        }
        else
        {
            tmp += System.Convert.ToString(c);
            tmp += System.Convert.ToString(a);
            tmp += System.Convert.ToString(d);
        }

        // Broj poena se upisuje kao 7 cifara
        int brojPoena = currentPlayerBrojPoena;
        // Each digit is taken by dividing by a power of ten and keeping the remainder, so 1234567
        // yields 1, 2, 3, 4, 5, 6, 7. These go to characters 26 to 32, or all zeros on a finished
        // level, and the value has to stay below 10,000,000 to fit.
        c = brojPoena / 1000000;
        brojPoena = brojPoena % 1000000;
        a = brojPoena / 100000;
        brojPoena = brojPoena % 100000;
        h = brojPoena / 10000;
        brojPoena = brojPoena % 10000;
        i = brojPoena / 1000;
        brojPoena = brojPoena % 1000;
        j = brojPoena / 100;
        brojPoena = brojPoena % 100;
        d = brojPoena / 10;
        brojPoena = brojPoena % 10;
        k = brojPoena;
        if (levelZavrsen == 1)
        {
            tmp += "0000000";
        }
        else
        {
            tmp += System.Convert.ToString(c);
            tmp += System.Convert.ToString(a);
            tmp += System.Convert.ToString(h);
            tmp += System.Convert.ToString(i);
            tmp += System.Convert.ToString(j);
            tmp += System.Convert.ToString(d);
            tmp += System.Convert.ToString(k);
        }

        // Preostalo vreme se upisuje kao minuti (2 cifre) i sekunde (2 cifre)
        int vreme;
        // A finished level stores the full UKUPNO_VREME_IGRANJA_TIMED_MODE in place of the time
        // that was left.
        if (levelZavrsen == 1)
        {
            vreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        }
        else
        {
            vreme = currentPlayerPreostaloVreme;
        }
        // The seconds are split into two minute digits and two second digits at characters 33 to
        // 36, so 125 seconds becomes 0205. Minutes have to stay below 100 to fit.
        int sekunde = vreme % 60;
        int minuti = vreme / 60;
        c = minuti / 10;
        minuti = minuti % 10;
        a = minuti;
        d = sekunde / 10;
        sekunde = sekunde % 10;
        h = sekunde;
        tmp += System.Convert.ToString(c);
        tmp += System.Convert.ToString(a);
        tmp += System.Convert.ToString(d);
        tmp += System.Convert.ToString(h);

        // Character 37 holds the timed/relaxed mode as one digit, characters 38 to 40 are copied,
        // and 41 to 43 take the level number again in both cases.
        tmp += System.Convert.ToString(currentPlayerTimedRelaxedMode);
        tmp = tmp + s[38];
        tmp = tmp + s[39];
        tmp = tmp + s[40];

        brojPreostaloVremeLevel14 = brojLevela;
        c = brojPreostaloVremeLevel14 / 100;
        brojPreostaloVremeLevel14 = brojPreostaloVremeLevel14 % 100;
        a = brojPreostaloVremeLevel14 / 10;
        brojPreostaloVremeLevel14 = brojPreostaloVremeLevel14 % 10;
        d = brojPreostaloVremeLevel14;
        tmp += System.Convert.ToString(c);
        tmp += System.Convert.ToString(a);
        tmp += System.Convert.ToString(d);

        // Characters 44 to 99 are copied unchanged.
        for (int x = 44; x < 100; x++)
        {
            tmp = tmp + s[x];
        }

        // Characters 100 to 219 hold 60 pairs: for item x, the sought flag is at 100+2x and the
        // found flag at 101+2x, the same offsets the loader reads. A finished level clears every
        // pair to 00.
        for (int x = 0; x < 60; x++)
        {
            if (levelZavrsen == 1)
            {
                tmp += "00";
            }
            else
            {
                tmp += System.Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[x]);
                tmp += System.Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[x]);
            }
        }

        // Characters 220 to 299 are copied, then 300 to 419 hold one star-count digit for each of
        // 120 levels.
        for (int x = 220; x < 300; x++)
        {
            tmp = tmp + s[x];
        }
        for (int oz = 0; oz < 120; oz += 1)
        {
            // Only the current level's slot, brojLevela-1, can change, and only on a finished
            // level when the new count is higher, so stored 2 with 3 new stars writes 3, while
            // stored 3 with 1 keeps 3. If brojLevela is outside 1 to 120, no slot matches and
            // every slot is copied.
            if (oz == brojLevela - 1)
            {
                if (levelZavrsen == 1)
                {
                    int mnz = s[300 + oz] - 48;
                    if (currentPlayerOsvojenBrojZvezdica > mnz)
                    {
                        tmp += System.Convert.ToString(currentPlayerOsvojenBrojZvezdica);
                    }
                    else
                    {
                        tmp = tmp + s[300 + oz];
                    }
                }
                else
                {
                    tmp = tmp + s[300 + oz];
                }
            }
            else
            {
                tmp = tmp + s[300 + oz];
            }
        }

        // On a finished level characters 420 to 999 are copied whole, so the saved item indexes
        // stay as they were. Otherwise 420 to 599 are copied and 600 to 635 get the twelve
        // three-digit entries of nizIndexaDaLiSeTraziDatiPredmet, each of which has to stay
        // between 0 and 999.
        if (levelZavrsen == 1)
        {
            for (int x = 420; x < 1000; x++)
            {
                tmp = tmp + s[x];
            }
        }
        else
        {
            for (int x = 420; x < 600; x++)
            {
                tmp = tmp + s[x];
            }

            for (int x = 0; x < 12; x++)
            {
                int brojPreostal = nizIndexaDaLiSeTraziDatiPredmet[x];

                c = brojPreostal / 100;
                brojPreostal = brojPreostal % 100;
                a = brojPreostal / 10;
                brojPreostal = brojPreostal % 10;
                d = brojPreostal;

                tmp += System.Convert.ToString(c);
                tmp += System.Convert.ToString(a);
                tmp += System.Convert.ToString(d);
            }

            // Copying resumes at 636, right after the twelve three-character entries, which keeps
            // every later offset in place.
            for (int x = 636; x < 1000; x++)
            {
                tmp = tmp + s[x];
            }
        }

        // Characters 1000 to 2199 hold 120 ten-character records, with level w+1 starting at
        // 1000+10w, and the first seven characters are read back as the best score.
        for (int w = 0; w < 120; w++)
        {
            if (w == brojLevela - 1 && levelZavrsen == 1)
            {
                // Ovde konvertujemo vrednost iz fajla u dugi broj, int
                int fr = 1000000 * (s[1000 + 10 * w] - 48) + 100000 * (s[1000 + 10 * w + 1] - 48)
                  + 10000 * (s[1000 + 10 * w + 2] - 48) + 1000 * (s[1000 + 10 * w + 3] - 48)
                   + 100 * (s[1000 + 10 * w + 4] - 48) + 10 * (s[1000 + 10 * w + 5] - 48) + (s[1000 + 10 * w + 6] - 48);

                // The record is replaced only when the new score is higher, as seven digits
                // followed by 000. Level 3 uses characters 1020 to 1029, so a stored 0000500
                // against 800 points becomes 0000800000. This reads the in-memory points, not the
                // points field that was just zeroed in tmp.
                if (currentPlayerBrojPoena > fr)
                {
                    int brojPreostal = currentPlayerBrojPoena;

                    c = brojPreostal / 1000000;
                    brojPreostal = brojPreostal % 1000000;
                    a = brojPreostal / 100000;
                    brojPreostal = brojPreostal % 100000;
                    h = brojPreostal / 10000;
                    brojPreostal = brojPreostal % 10000;
                    i = brojPreostal / 1000;
                    brojPreostal = brojPreostal % 1000;
                    j = brojPreostal / 100;
                    brojPreostal = brojPreostal % 100;
                    d = brojPreostal / 10;
                    brojPreostal = brojPreostal % 10;
                    k = brojPreostal;
                    tmp += System.Convert.ToString(c);
                    tmp += System.Convert.ToString(a);
                    tmp += System.Convert.ToString(h);
                    tmp += System.Convert.ToString(i);
                    tmp += System.Convert.ToString(j);
                    tmp += System.Convert.ToString(d);
                    tmp += System.Convert.ToString(k);
                    tmp += "000";
                }
                else
                {
                    tmp = tmp + s[1000 + 10 * w];
                    tmp = tmp + s[1000 + 10 * w + 1];
                    tmp = tmp + s[1000 + 10 * w + 2];
                    tmp = tmp + s[1000 + 10 * w + 3];
                    tmp = tmp + s[1000 + 10 * w + 4];
                    tmp = tmp + s[1000 + 10 * w + 5];
                    tmp = tmp + s[1000 + 10 * w + 6];
                    tmp = tmp + s[1000 + 10 * w + 7];
                    tmp = tmp + s[1000 + 10 * w + 8];
                    tmp = tmp + s[1000 + 10 * w + 9];
                }
            }
            else
            {
                tmp = tmp + s[1000 + 10 * w];
                tmp = tmp + s[1000 + 10 * w + 1];
                tmp = tmp + s[1000 + 10 * w + 2];
                tmp = tmp + s[1000 + 10 * w + 3];
                tmp = tmp + s[1000 + 10 * w + 4];
                tmp = tmp + s[1000 + 10 * w + 5];
                tmp = tmp + s[1000 + 10 * w + 6];
                tmp = tmp + s[1000 + 10 * w + 7];
                tmp = tmp + s[1000 + 10 * w + 8];
                tmp = tmp + s[1000 + 10 * w + 9];
            }
        }

        // Everything from character 2200 to the end is copied as it is.
        for (int x = 2200; x < s.Length; x++)
        {
            tmp = tmp + s[x];
        }

        // The rebuilt string replaces the whole file, and it keeps the old length as long as every
        // numeric field fitted its width.
        System.IO.File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", tmp);
    }


    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        docpath = Application.persistentDataPath;
        string proba = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

        // The seven point digits at 26 to 32 are read back at the offsets
        // UpdateFileOAktivnomIgracu writes, each weighted by its power of ten.
        currentPlayerBrojPoena = 1000000 * (proba[26] - 48) + 100000 * (proba[27] - 48) + 10000 * (proba[28] - 48)
            + 1000 * (proba[29] - 48) + 100 * (proba[30] - 48) + 10 * (proba[31] - 48) + (proba[32] - 48);

        // Characters 33 to 36 are minute tens, minute units, second tens and second units, so the
        // weights are 600, 60, 10 and 1. For example, 0205 gives 120+5 = 125 seconds, and the
        // float timer starts from the same value.
        currentPlayerPreostaloVreme = 600 * (proba[33] - 48) + 60 * (proba[34] - 48) + 10 * (proba[35] - 48) + (proba[36] - 48);
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

        currentPlayerTimedRelaxedMode = (proba[37] - 48);

        // A 0 switches the toggle off and shows the first sample sprite, while any other digit
        // switches it on and shows the second.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite =
                mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite =
                mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
        }

        // The 60 sought/found flag pairs are restored from characters 100 to 219.
        for (int i = 0; i < 60; i ++)
        {
            currentPlayerDaLiSeTraziDatiPredmet[i] = (proba[100 + 2 * i] - 48);
            currentPlayerDaLiJeNadjenDatiPredmet[i] = (proba[100 + 2 * i + 1] - 48);
        }

        // Only the current level's star digit is loaded, so brojLevela has to be set first for the
        // right slot to be read.
        currentPlayerOsvojenBrojZvezdica = proba[300 + brojLevela - 1] - 48;

        // Ovde uzimam iz fajla odredjene indexe koji pocinju od 600. indexa
        for ( int i = 0; i < 12; i++)
        {
            // Each entry is three digits at 600+3i, and the parsed value is stored in both arrays.
            nizIndexaDaLiSeTraziDatiPredmet[i] =  100 * (proba[600 + 3 * i] - 48) +
            10 * (proba[600 + 3 * i + 1] - 48) + (proba[600 + 3 * i + 2] - 48);
             
            nizKojiPamtiIndexe[i] = nizIndexaDaLiSeTraziDatiPredmet[i];

        }

    }

    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {

        docpath = Application.persistentDataPath;
        string proba = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
        // Only the mode digit at 37 is read, and the same toggle and sprite logic as the full
        // loader is applied, leaving the other progress fields untouched.
        currentPlayerTimedRelaxedMode = (proba[37] - 48);

        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite =
                mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite =
                mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
        }


    }

    public void ProslediIndexAktivnogIgraca(int ind)
    {
        // The index is zero-based and the file name adds one, so index 0 opens Player1.text.
        activePlayerIndex = ind; 
    }
}
