/*
 * Reads and rewrites a per-player save file, Player{activePlayerIndex + 1}.text under
 * Application.persistentDataPath, which stores progress as decimal digit characters at fixed
 * positions. Each writer reads the whole file and builds a new string. It copies the untouched
 * ranges and re-encodes the changed fields at the same offsets, then writes the string back. Those
 * offsets must therefore match the ones UzmiPodatkeOProgresuIgracaIzFajla decodes into the
 * current-player fields. Every method finds the file through the shared activePlayerIndex and
 * docpath fields; some first set activePlayerIndex from their argument, and the rest use whatever
 * ProslediIndexAktivnogIgraca last stored.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;

public partial class MiniGame03 : MonoBehaviour
{
    /// <summary>
    /// Saves the active player's state. levelZavrsen equal to 1 means the level was finished, and
    /// any other value saves the level in progress. On finish, the in-progress fields are reset and
    /// the level's star count and best score are kept only if they beat the stored ones. Otherwise
    /// the current points, remaining time and element layout are written. The file must hold at
    /// least 3000 characters, or indexing throws.
    /// </summary>
    public void UpdateFileOAktivnomIgracu (int index, int levelZavrsen)
    {
        int xx = levelZavrsen;
        int hhaa, hhbb, hhcc, hhdd, hhee, hhff, hhgg;
        int hhaa2, hhbb2, hhcc2;
        int q;
        string str0;
        // The first two characters are always rewritten as "A2", whatever the file held.
        // Characters 2 to 19, including the tutorial flags at 6 to 8, are copied unchanged.
        string str11 = "A2";
        string str1;
        docpath = Application.persistentDataPath;
        str1 = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");        //čita se iz fajla "Player.text" ...

        for (int ii = 2; ii < 20; ii++)
        {
            str11 += str1[ii];
        }

        int index1 = brojLevela;

        // Three-digit encoding by hundreds, tens and units: brojLevela 7 gives 0, 0 and 7, written
        // as "007".
        hhaa2 = (int)(index1 / 100);
        index1 = index1 % 100;
        hhbb2 = (int)(index1 / 10);
        index1 = index1 % 10;
        hhcc2 = index1;

        if (xx == 1)
        {
            // Characters 20 to 22 hold a three-digit level number. On finish it becomes the larger
            // of itself and brojLevela: a stored 005 with brojLevela 7 writes "007", and a stored
            // 010 stays "010".
            int valueNextAvaliable = ((str1 [20] - '0') * 100) + ((str1 [21] - '0') * 10) + (str1 [22] - '0');
            if (valueNextAvaliable > brojLevela)
            {
                str11 += str1 [20];
                str11 += str1 [21];
                str11 += str1 [22];
            }
            else
            {
                str11 += Convert.ToString (hhaa2);
                str11 += Convert.ToString (hhbb2);
                str11 += Convert.ToString (hhcc2);
            }
        }
        else
        {
            str11 += str1 [20];
            str11 += str1 [21];
            str11 += str1 [22];
        }

        index1 = brojLevela;
        hhaa2 = (int)(index1 / 100);
        index1 = index1 % 100;
        hhbb2 = (int)(index1 / 10);
        index1 = index1 % 10;
        hhcc2 = index1;

        // Characters 23 to 25 get "000" after a finish and the current brojLevela otherwise.
        if (xx == 1)
        {
            str11 += "0";

            str11 += "0";
            str11 += "0";
        }
        else
        {
            str11 += Convert.ToString (hhaa2);

            str11 += Convert.ToString (hhbb2);
            str11 += Convert.ToString (hhcc2);
        }

        index1 = currentPlayerBrojPoena;
        // Seven-digit zero-padded score for characters 26 to 32: 1234567 gives "1234567" and 42
        // gives "0000042". On finish this is "0000000" instead.
        hhaa = (int)(index1 / 1000000);
        index1 = index1 % 1000000;
        hhbb = (int)(index1 / 100000);
        index1 = index1 % 100000;
        hhcc = (int)(index1 / 10000);
        index1 = index1 % 10000;
        hhdd = (int)(index1 / 1000);
        index1 = index1 % 1000;
        hhee = (int)(index1 / 100);
        index1 = index1 % 100;
        hhff = (int)(index1 / 10);
        index1 = index1 % 10;
        hhgg = index1;

        if (xx == 1)
        {
            str11 += "0000000";
        }
        else
        {
            str11 += Convert.ToString (hhaa);
            str11 += Convert.ToString (hhbb);
            str11 += Convert.ToString (hhcc);
            str11 += Convert.ToString (hhdd);
            str11 += Convert.ToString (hhee);
            str11 += Convert.ToString (hhff);
            str11 += Convert.ToString (hhgg);
        }

        // Characters 33 to 36 store seconds as two minute digits and two second digits. On finish
        // the full UKUPNO_VREME_IGRANJA_TIMED_MODE is stored. For example, 125 seconds gives 2
        // minutes and 5 seconds, written "0205", and the reader turns that back into 0*600 + 2*60
        // + 0*10 + 5 = 125.
        if (xx == 1)
        {
            index1 = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        }
        else
        {
            index1 = currentPlayerPreostaloVreme;
        }

        int index2 = index1 % 60;
        index1 = (int)(index1 / 60);

        hhaa = (int)(index1 / 10);
        index1 = index1 % 10;
        hhbb = index1;

        hhcc = (int)(index2 / 10);
        index2 = index2 % 10;
        hhdd = index2;

        str11 += Convert.ToString (hhaa);
        str11 += Convert.ToString (hhbb);
        str11 += Convert.ToString (hhcc);
        str11 += Convert.ToString (hhdd);

        // Character 37 is the mode digit, which UpisiUFilePromenuModaTimedRelaxedMode also
        // rewrites on its own. Characters 38 to 40 are copied.
        index1 = currentPlayerTimedRelaxedMode;
        str11 += Convert.ToString (index1);

        str11 += str1[38];
        str11 += str1[39];
        str11 += str1[40];

        // Characters 41 to 43 always get brojLevela, for a finish as well as a save in progress.
        // An unchanged copy of characters 44 to 299 follows.
        index1 = brojLevela;

        hhaa2 = (int)(index1 / 100);
        index1 = index1 % 100;
        hhbb2 = (int)(index1 / 10);
        index1 = index1 % 10;
        hhcc2 = index1;

        str11 += Convert.ToString (hhaa2);
        str11 += Convert.ToString (hhbb2);
        str11 += Convert.ToString (hhcc2);

        for (int pp = 44; pp < 100; pp++)
        {
            str11 += str1 [pp];
        }

        for (int gg = 100; gg < 300; gg++)
        {
            str11 += str1 [gg];
        }

        // Characters 300 to 419 hold one star digit per level, with level n at 300 + n - 1. Only
        // the current level's digit can change, only on finish, and only upward: a stored 2 with 3
        // earned writes "3", and a stored 3 with 1 earned keeps "3".
        for (int gg = 0; gg < 120; gg++)
        {
            if (gg == brojLevela - 1)
            {
                if (xx == 1)
                {
                    int index223 = str1 [300 + gg] - '0';
                    if (currentPlayerOsvojenBrojZvezdica > index223)
                    {
                        str11 += Convert.ToString (currentPlayerOsvojenBrojZvezdica);
                    }
                    else
                    {
                        str11 += str1 [300 + gg];
                    }
                }
                else
                {
                    str11 += str1 [300 + gg];
                }
            }
            else
            {
                str11 += str1 [300 + gg];
            }
        }

        for (int pp = 420; pp < 1000; pp++)
        {
            str11 += str1 [pp];
        }

        // From 1000, each level has a 10-character record whose first seven digits are its best
        // score. On finish, a higher currentPlayerBrojPoena replaces the record with the new seven
        // digits followed by "000". Otherwise all 10 characters are copied.
        for (int gg = 0; gg < UKUPAN_BROJ_NIVOA; gg++)
        {
            if (gg == brojLevela - 1 && xx == 1)
            {
                int broj10ovaj11 = ((str1 [1000 + 10 * (gg)])-'0')*1000000+((str1 [1000 + 10 * (gg) + 1])-'0')*100000+((str1 [1000+10 * (gg) + 2])-'0')*10000+((str1 [1000+10 * (gg) + 3])-'0')*1000+((str1 [1000+10 * (gg) + 4])-'0')*100+((str1 [1000+10 * (gg) + 5])-'0')*10+((str1 [1000+10 * (gg) + 6])-'0');
                if (currentPlayerBrojPoena > broj10ovaj11)
                {
                    index1 = currentPlayerBrojPoena;
                    hhaa = (int)(index1 / 1000000);
                    index1 = index1 % 1000000;
                    hhbb = (int)(index1 / 100000);
                    index1 = index1 % 100000;
                    hhcc = (int)(index1 / 10000);
                    index1 = index1 % 10000;
                    hhdd = (int)(index1 / 1000);
                    index1 = index1 % 1000;
                    hhee = (int)(index1 / 100);
                    index1 = index1 % 100;
                    hhff = (int)(index1 / 10);
                    index1 = index1 % 10;
                    hhgg = index1;

                    str11 += Convert.ToString (hhaa);
                    str11 += Convert.ToString (hhbb);
                    str11 += Convert.ToString (hhcc);
                    str11 += Convert.ToString (hhdd);
                    str11 += Convert.ToString (hhee);
                    str11 += Convert.ToString (hhff);
                    str11 += Convert.ToString (hhgg);

                    str11 += "000";
                }
                else
                {
                    str11 += str1 [1000 + 10 * gg];
                    str11 += str1 [1000 + 10 * gg + 1];
                    str11 += str1 [1000 + 10 * gg + 2];
                    str11 += str1 [1000 + 10 * gg + 3];
                    str11 += str1 [1000 + 10 * gg + 4];
                    str11 += str1 [1000 + 10 * gg + 5];
                    str11 += str1 [1000 + 10 * gg + 6];
                    str11 += str1 [1000 + 10 * gg + 7];
                    str11 += str1 [1000 + 10 * gg + 8];
                    str11 += str1 [1000 + 10 * gg + 9];
                }
            }
            else
            {
                str11 += str1 [1000 + 10 * gg];
                str11 += str1 [1000 + 10 * gg + 1];
                str11 += str1 [1000 + 10 * gg + 2];
                str11 += str1 [1000 + 10 * gg + 3];
                str11 += str1 [1000 + 10 * gg + 4];
                str11 += str1 [1000 + 10 * gg + 5];
                str11 += str1 [1000 + 10 * gg + 6];
                str11 += str1 [1000 + 10 * gg + 7];
                str11 += str1 [1000 + 10 * gg + 8];
                str11 += str1 [1000 + 10 * gg + 9];
            }
        }

        // Characters 2200 to 2999 are copied. From 3000, each element takes two characters: the
        // vrstaElementa digit, then '1' or '0' for podlogaPostoji. A finish writes "00" for every
        // element.
        for (int pp = 2200; pp < 3000; pp++)
        {
            str11 += str1 [pp];
        }

        for (int gg = 0; gg < BROJ_ELEMENATA; gg++)
        {
            if (xx == 1)
            {
                str11 += "0";
                str11 += "0";
            }
            else
            {
                str11 += Convert.ToString (vrstaElementa [gg]);
                str11 += podlogaPostoji [gg] ? "1" : "0";
            }
        }

        // Everything after the element block is copied as is, so the output keeps the input's
        // length when each written field has its expected width.
        for (q = 2 * BROJ_ELEMENATA + 3000; q < str1.Length; q++)
        {
            str11 += str1 [q];
        }

        str0 = str11;

        // The whole file is overwritten in one call, replacing what was read at the start.
        File.WriteAllText (docpath + "/Player" + Convert.ToString (activePlayerIndex + 1) + ".text", str0);
    }

    /// <summary>
    /// Writes the same reset as a finished level, including raising the level at 20 to 22 to at
    /// least brojLevela. It differs in that the star digits and best-score records are copied
    /// unchanged instead of being compared with the current result.
    /// </summary>
    public void UpdateFileOAktivnomIgracuSkip (int index)
    {
        int hhaa, hhbb, hhcc, hhdd;
        int hhaa2, hhbb2, hhcc2;
        int q;
        string str0;
        string str11 = "A2";
        string str1;

        docpath = Application.persistentDataPath;
        str1 = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");        //čita se iz fajla "Player.text" ...

        for (int ii = 2; ii < 20; ii++)
        {
            str11 += str1[ii];
        }

        int index1 = brojLevela;

        hhaa2 = (int)(index1 / 100);
        index1 = index1 % 100;
        hhbb2 = (int)(index1 / 10);
        index1 = index1 % 10;
        hhcc2 = index1;

        int valueNextAvaliable = ((str1 [20] - '0') * 100) + ((str1 [21] - '0') * 10) + (str1 [22] - '0');
        if (valueNextAvaliable > brojLevela)
        {
            str11 += str1 [20];
            str11 += str1 [21];
            str11 += str1 [22];
        }
        else
        {
            str11 += Convert.ToString (hhaa2);
            str11 += Convert.ToString (hhbb2);
            str11 += Convert.ToString (hhcc2);
        }

        index1 = brojLevela;
        hhaa2 = (int)(index1 / 100);
        index1 = index1 % 100;
        hhbb2 = (int)(index1 / 10);
        index1 = index1 % 10;
        hhcc2 = index1;

        // The level field at 23 to 25 and the score get the same zero values as a finish, and the
        // time gets the full UKUPNO_VREME_IGRANJA_TIMED_MODE.
        str11 += "0";

        str11 += "0";
        str11 += "0";
        str11 += "0000000";

        index1 = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        int index2 = index1 % 60;
        index1 = (int)(index1 / 60);

        hhaa = (int)(index1 / 10);
        index1 = index1 % 10;
        hhbb = index1;

        hhcc = (int)(index2 / 10);
        index2 = index2 % 10;
        hhdd = index2;

        str11 += Convert.ToString (hhaa);
        str11 += Convert.ToString (hhbb);
        str11 += Convert.ToString (hhcc);
        str11 += Convert.ToString (hhdd);

        index1 = currentPlayerTimedRelaxedMode;
        str11 += Convert.ToString (index1);

        str11 += str1[38];
        str11 += str1[39];
        str11 += str1[40];

        index1 = brojLevela;

        hhaa2 = (int)(index1 / 100);
        index1 = index1 % 100;
        hhbb2 = (int)(index1 / 10);
        index1 = index1 % 10;
        hhcc2 = index1;

        str11 += Convert.ToString (hhaa2);
        str11 += Convert.ToString (hhbb2);
        str11 += Convert.ToString (hhcc2);

        for (int pp = 44; pp < 100; pp++)
        {
            str11 += str1 [pp];
        }

        for (int gg = 100; gg < 300; gg++)
        {
            str11 += str1 [gg];
        }

        for (int gg = 0; gg < 120; gg++)
        {
            str11 += str1 [300 + gg];
        }

        for (int pp = 420; pp < 1000; pp++)
        {
            str11 += str1 [pp];
        }

        for (int gg = 0; gg < UKUPAN_BROJ_NIVOA; gg++)
        {
            str11 += str1 [1000 + 10 * gg];
            str11 += str1 [1000 + 10 * gg + 1];
            str11 += str1 [1000 + 10 * gg + 2];
            str11 += str1 [1000 + 10 * gg + 3];
            str11 += str1 [1000 + 10 * gg + 4];
            str11 += str1 [1000 + 10 * gg + 5];
            str11 += str1 [1000 + 10 * gg + 6];
            str11 += str1 [1000 + 10 * gg + 7];
            str11 += str1 [1000 + 10 * gg + 8];
            str11 += str1 [1000 + 10 * gg + 9];
        }

        for (int pp = 2200; pp < 3000; pp++)
        {
            str11 += str1 [pp];
        }

        for (int gg = 0; gg < BROJ_ELEMENATA; gg++)
            {
                str11 += "0";
                str11 += "0";
            }

        for (q = 2 * BROJ_ELEMENATA + 3000; q < str1.Length; q++)
        {
            str11 += str1 [q];
        }

        str0 = str11;

        File.WriteAllText (docpath + "/Player" + Convert.ToString (activePlayerIndex + 1) + ".text", str0);
    }

    /// <summary>
    /// Loads the saved in-progress state back into the current-player fields, using the offsets the
    /// writers use. It also syncs levelTimedRelaxedModeToggle with the stored mode. brojLevela must
    /// be set first, because it selects which star digit is read.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla (int index)
    {
        docpath = Application.persistentDataPath;
        string str1 = File.ReadAllText(docpath + "/Player" + Convert.ToString (activePlayerIndex + 1) + ".text");
        currentPlayerBrojPoena = ((str1 [26] - '0') * 1000000) +((str1 [27] - '0') * 100000) + ((str1 [28] - '0') * 10000) + ((str1 [29] - '0') * 1000) + ((str1 [30] - '0') * 100) + ((str1 [31] - '0') * 10) + (str1 [32] - '0');
        // Reverses the minutes-and-seconds encoding into a count of seconds. The float copy is set
        // from it so that both start equal.
        currentPlayerPreostaloVreme = ((str1 [33] - '0') * 600) + ((str1 [34] - '0') * 60) + ((str1 [35] - '0') * 10) + (str1 [36] - '0');
        currentPlayerFloatPreostaloVreme = (float)currentPlayerPreostaloVreme;
        currentPlayerTimedRelaxedMode = (str1 [37] - '0');

        // Any stored mode digit other than 0 turns the toggle on.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
        }

        for (int ii = 0; ii < BROJ_ELEMENATA; ii++)
        {
            // Each element reads two characters from 3000 onward: a type digit, and a flag where
            // only '1' makes podlogaPostoji true.
            vrstaElementa [ii] = str1 [3000 + 2 * ii] - '0';
            podlogaPostoji [ii] = str1 [3000 + 2 * ii + 1] == '1';
        }

        // The star count is read for brojLevela only, so it reflects the best stored result for
        // that level, not the current attempt.
        currentPlayerOsvojenBrojZvezdica = str1 [300 + brojLevela - 1] - '0';
    }

    /// <summary>
    /// Reads only the mode digit at 37 and updates the toggle, leaving all other fields untouched.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {
        docpath = Application.persistentDataPath;
        string str1 = File.ReadAllText(docpath + "/Player" + Convert.ToString (activePlayerIndex + 1) + ".text");
        currentPlayerTimedRelaxedMode = (str1 [37] - '0');

        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
        }
    }

    /// <summary>
    /// Sets the index that file methods without their own index assignment use to build the file
    /// name; index 0 maps to Player1.text.
    /// </summary>
    public void ProslediIndexAktivnogIgraca (int ind)
    {
        activePlayerIndex = ind;
    }

    /// <summary>
    /// Rewrites only character 37 from currentPlayerTimedRelaxedMode, writing 0 as '0' and any
    /// other value as '1', and copies everything before and after it. It also makes index the
    /// active player.
    /// </summary>
    public void UpisiUFilePromenuModaTimedRelaxedMode(int index) {
        activePlayerIndex = index;
        string lines;
        docpath = Application.persistentDataPath;

        lines = System.IO.File.ReadAllText (docpath + "/Player" + System.Convert.ToString (activePlayerIndex + 1) + ".text");

        string novi_String = string.Empty;
        for (int i = 0; i < 37; i++) {
            novi_String = novi_String + lines[i];
         }
        if (currentPlayerTimedRelaxedMode == 0) {
            novi_String = novi_String + '0';
        } else {
            novi_String = novi_String + '1';
        }
        for (int i = 38; i < lines.Length; i++) {
            novi_String = novi_String + lines[i];
        }

        System.IO.File.WriteAllText (docpath + "/Player" + System.Convert.ToString (activePlayerIndex + 1) + ".text", novi_String);
    }

    /// <summary>
    /// Changes textScore only for values above 999, and smaller values leave the text as it was.
    /// For example, 12345 splits into 12 and the digits 3, 4 and 5, shown as "12" +
    /// stringZaLokalizacijuHiljada + "345".
    /// </summary>
    public void LokalizujPrikazTextScore(int brojPoena) {
        if (brojPoena > 999) {
            int a, b, c, d;
            a = brojPoena / 1000;
            brojPoena = brojPoena % 1000;
            b = brojPoena / 100;
            brojPoena = brojPoena % 100;
            c = brojPoena / 10;
            brojPoena = brojPoena % 10;
            d = brojPoena;
            textScore.text = System.Convert.ToString (a) + stringZaLokalizacijuHiljada + System.Convert.ToString (b) + System.Convert.ToString (c) + System.Convert.ToString (d);
        }
    }

    /// <summary>
    /// Uses the same split as LokalizujPrikazTextScore but writes to textLevelCompleted. The three
    /// low digits keep their zeros, so 5005 shows as "5", the separator, then "005".
    /// </summary>
    public void LokalizujPrikazTextLevelCompleted(int brojPoena) {
        if (brojPoena > 999) {
            int a, b, c, d;
            a = brojPoena / 1000;
            brojPoena = brojPoena % 1000;
            b = brojPoena / 100;
            brojPoena = brojPoena % 100;
            c = brojPoena / 10;
            brojPoena = brojPoena % 10;
            d = brojPoena;
            textLevelCompleted.text = System.Convert.ToString (a) + stringZaLokalizacijuHiljada + System.Convert.ToString (b) + System.Convert.ToString (c) + System.Convert.ToString (d);
        }
    }

    /// <summary>
    /// Each of these three wrappers checks one tutorial flag for the given player, and each also
    /// makes index the active player.
    /// </summary>
    public bool ObjasnjenoUputstvoZaPrviNivo(int index)
    {
        return ProcitajDaJeObjasnjeno(index, 6);
    }

    public bool ObjasnjenoUputstvoZaPrviNivoPowerElement(int index)
    {
        return ProcitajDaJeObjasnjeno(index, 7);
    }

    public bool ObjasnjenoUputstvoZaPrviNivoWrongClick(int index)
    {
        return ProcitajDaJeObjasnjeno(index, 8);
    }

    /// <summary>
    /// Marks a tutorial flag as done by writing '1' at its position; repeated calls leave it at
    /// '1'.
    /// </summary>
    public void PostaviUFajluDaJeObjasnjenPrviNivo(int index)
    {
        PostaviUFajluDaJeObjasnjeno(index, 6);
    }

    public void PostaviUFajluDaJeObjasnjenPrviNivoPowerElement(int index)
    {
        PostaviUFajluDaJeObjasnjeno(index, 7);
    }

    public void PostaviUFajluDaJeObjasnjenPrviNivoWrongClick(int index)
    {
        PostaviUFajluDaJeObjasnjeno(index, 8);
    }

    // Znakovi 6, 7 i 8 fajla igraca: objasnjenje prvog nivoa, power elementa i pogresnog klika ('0' - nije objasnjeno)
    bool ProcitajDaJeObjasnjeno(int index, int pozicija)
    {
        activePlayerIndex = index;
        docpath = Application.persistentDataPath;
        string lines = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

        return lines[pozicija] != '0';
    }

    /// <summary>
    /// Replaces exactly one character, so the file length and every other field stay as they were.
    /// </summary>
    void PostaviUFajluDaJeObjasnjeno(int index, int pozicija)
    {
        activePlayerIndex = index;
        docpath = Application.persistentDataPath;
        string lines = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

        string novi_String = lines.Substring(0, pozicija) + "1" + lines.Substring(pozicija + 1);

        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", novi_String);
    }
}
