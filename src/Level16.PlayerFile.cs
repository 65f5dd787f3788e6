public partial class Level16 : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// One-based level number: the stars slot is read at offset 300 + brojLevela - 1, and the level
    /// is also written as three digits, so it must stay within 1–999.
    /// </summary>
    public int brojLevela;
    /// <summary>
    /// Zero-based player slot that picks the file Player{activePlayerIndex + 1}.text for every read
    /// and write in this class, so slot 0 uses Player1.text.
    /// </summary>
    private int activePlayerIndex;
    /// <summary>
    /// Seconds written into the time field at offsets 33–36 when levelZavrsen is 1, in place of the
    /// remaining time.
    /// </summary>
    private int UKUPNO_VREME_IGRANJA_TIMED_MODE;
    /// <summary>
    /// One digit per item: the save writes the two item arrays as interleaved pairs starting at
    /// offset 100, and the load reads them back from there.
    /// </summary>
    private int[] currentPlayerDaLiSeTraziDatiPredmet = new int[UKUPAN_BROJ_PREDMETA];
    private int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[UKUPAN_BROJ_PREDMETA];
    /// <summary>
    /// Filled only by the load, with the same three-digit values as
    /// nizIndexaDaLiSeTraziDatiPredmet.
    /// </summary>
    private int[] nizKojiPamtiIndexe = new int[12];
    /// <summary>
    /// Written as three-digit entries at offsets 600–635. Twelve entries times three characters
    /// fill exactly that span.
    /// </summary>
    private int[] nizIndexaDaLiSeTraziDatiPredmet = new int[12];
    /// <summary>
    /// Builds a new copy of the whole player file by appending characters in offset order. Each
    /// field is either copied from the stored text or replaced with a new fixed-width value, and
    /// the result is written back. Because every later copy uses absolute offsets, each written
    /// field must have exactly its stored width. The stored file must hold at least 2200
    /// characters, or the string indexer throws before anything is written.
    /// </summary>
    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
    {
        int levelExitJe1_levelFinishJe0 = levelZavrsen;
        var fajl = "";
        // Offsets 0–1 always become "A2", whatever was stored, and offsets 2–19 are copied
        // unchanged.
        var str = "A2";
        docpath = UnityEngine.Application.persistentDataPath;
        fajl = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(this.activePlayerIndex + 1) + ".text");
        for(int i=2; i<20; i++)
        {
            str = str + fajl[i];
        }
        int cifraStotine1, cifraDesetice1, cifraJedinice1;
        int temp1 = this.brojLevela;
        // Same result as temp1 / 100 for non-negative values. For example, 47 splits into 0, 4 and
        // 7, giving "047".
        cifraStotine1 = (temp1 - (temp1%100))/100;
        temp1 %= 100;
        cifraDesetice1 = (temp1 - (temp1%10)) / 10;
        temp1 %= 10;
        cifraJedinice1 = temp1;
        if (levelExitJe1_levelFinishJe0 == 1)
        {
            // Subtracting 48 ('0') turns each stored character into its digit, so "007" reads as
            // 7.
            var tempBroj = 100 * (fajl[20] - 48) + 10 * (fajl[21] - 48) + (fajl[22] - 48);
            // When the flag is 1, offsets 20–22 keep the larger of the stored value and
            // brojLevela. A stored 7 with brojLevela 12 becomes "012".
            if(tempBroj > this.brojLevela)
            {
                str = str + fajl[20];
                str = str + fajl[21];
                str = str + fajl[22];
            }
            else
            {
                str += System.Convert.ToString(cifraStotine1);
                str += System.Convert.ToString(cifraDesetice1);
                str += System.Convert.ToString(cifraJedinice1);
            }
        }
        else
        {
            str = str + fajl[20];
            str = str + fajl[21];
            str = str + fajl[22];
        }

        int cifraStotine, cifraDesetice, cifraJedinice;
        int temp = this.brojLevela;
        cifraStotine = (temp - (temp%100))/100;
        temp %= 100;
        cifraDesetice = (temp - (temp%10)) / 10;
        temp %= 10;
        cifraJedinice = temp;

        // Offsets 23–25 are zeroed when the flag is 1; otherwise they hold brojLevela.
        if (levelExitJe1_levelFinishJe0 == 1)
        {
            str += "0";
            str += "0";
            str += "0";
        }
        else
        {
            str += System.Convert.ToString(cifraStotine);
            str += System.Convert.ToString(cifraDesetice);
            str += System.Convert.ToString(cifraJedinice);
        }

        int M3, M5, M6, M7, M8, M9, M10;
        temp = this.currentPlayerBrojPoena;
        // Splits the score into seven digits for offsets 26–32, so 45210 becomes "0045210". The
        // score must stay below 10,000,000, or M3 takes two characters.
        M3 = (temp - (temp%1000000))/1000000;
        temp %= 1000000;
        M5 = (temp - (temp%100000))/100000;
        temp %= 100000;
        M6 = (temp - (temp%10000))/10000;
        temp %= 10000;
        M7 = (temp - (temp%1000))/1000;
        temp %= 1000;
        M8 = (temp - (temp%100))/100;
        temp %= 100;
        M9 = (temp - (temp%10))/10;
        temp %= 10;
        M10 = temp;
        if (levelExitJe1_levelFinishJe0 == 1)
        {
            str += "0000000";   
        }
        else
        {
            str += System.Convert.ToString(M3); 
            str += System.Convert.ToString(M5);
            str += System.Convert.ToString(M6); 
            str += System.Convert.ToString(M7);
            str += System.Convert.ToString(M8);
            str += System.Convert.ToString(M9);
            str += System.Convert.ToString(M10);
        }

        if (levelExitJe1_levelFinishJe0 == 1)
        {
            temp = this.UKUPNO_VREME_IGRANJA_TIMED_MODE;
        }
        else
        {
            temp = this.currentPlayerPreostaloVreme;
        }
        // Stored as minutes tens, minutes units, seconds tens, seconds units. 754 seconds gives 12
        // minutes and 34 seconds, written as "1234".
        int M12, M13, M14, M15; //preZano vreme u timed rezimu (u sekundama)
        int ostatak = temp % 60;
        temp = temp / 60;
        M12 = temp / 10;
        temp %= 10;
        M13 = temp;
        M14 = ostatak / 10;
        ostatak %= 10;
        M15 = ostatak;
        str += System.Convert.ToString(M12);
        str += System.Convert.ToString(M13);
        str += System.Convert.ToString(M14);
        str += System.Convert.ToString(M15);

        temp = this.currentPlayerTimedRelaxedMode;
        // Offset 37 is a single character, so the mode value must be 0–9.
        str += System.Convert.ToString(temp);

        // Offsets 38–40 are copied, then offsets 41–43 are rewritten with brojLevela on every
        // call.
        str = str + fajl[38];
        str = str + fajl[39];
        str = str + fajl[40]; //zba nisu bitni ali ostaju ovde
        temp = this.brojLevela;
        cifraStotine = (temp - (temp%100))/100;
        temp %= 100;
        cifraDesetice = (temp - (temp%10)) / 10;
        temp %= 10;
        cifraJedinice = temp;
        str += System.Convert.ToString(cifraStotine);
        str += System.Convert.ToString(cifraDesetice);
        str += System.Convert.ToString(cifraJedinice);

        // Offsets 44–99 are copied unchanged.
        for (int i = 44; i < 100; i++)
        {
           str = str + fajl[i];
        }

        // Item pairs start at offset 100. The copy from offset 220 stays aligned only if the pairs
        // end exactly there, which takes 60 items with single-digit values.
        for(int i=0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (levelExitJe1_levelFinishJe0 == 1)
            {  
                str += "00";
            }
            else
            {
                str += System.Convert.ToString(this.currentPlayerDaLiSeTraziDatiPredmet[i]);
                str += System.Convert.ToString(this.currentPlayerDaLiJeNadjenDatiPredmet[i]);
            }
        }

        // Offsets 220–299 are copied unchanged.
        for (int i = 220; i < 300; i++)
        {
           str = str + fajl[i];
        }

        // One star digit per level starts at offset 300. The copy from offset 420 assumes 120
        // levels.
        for (int i=0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if(i == this.brojLevela - 1)
            {
                if(levelExitJe1_levelFinishJe0 == 1)
                {
                    var tempZvezdica = fajl[300 + i] - 48;
                    // Keeps the higher star count. A stored '2' with 3 current stars becomes "3";
                    // with 1 current star, '2' stays.
                    if(this.currentPlayerOsvojenBrojZvezdica > tempZvezdica)
                    {
                        str += System.Convert.ToString(this.currentPlayerOsvojenBrojZvezdica);
                    }
                    else
                    {
                        str = str + fajl[300 + i];
                    }
                }
                else
                {
                    str = str + fajl[300 + i];
                }
            }
            else
            {
                str = str + fajl[300 + i];
            }
        }

        if (levelExitJe1_levelFinishJe0 == 1)
        {
            // With the flag set to 1, offsets 420–999, including the index block at 600–635, stay
            // as stored.
            for (int i = 420; i < 1000; i++)
            {
           str = str + fajl[i];
            }
        }
        else
        {
            for (int i = 420; i < 600; i++)
            {
           str = str + fajl[i];
            }

            // Writes twelve three-digit entries, 36 characters, at offsets 600–635, so the copy
            // resumes at 636.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                temp = this.nizIndexaDaLiSeTraziDatiPredmet[i];
                cifraStotine = (temp - (temp%100))/100;
                temp %= 100;
                cifraDesetice = (temp - (temp%10)) / 10;
                temp %= 10;
                cifraJedinice = temp;
                str += System.Convert.ToString(cifraStotine);
                str += System.Convert.ToString(cifraDesetice);
                str += System.Convert.ToString(cifraJedinice);
            }

            for (int i = 636; i < 1000; i++)
            {
           str = str + fajl[i];
            }
        }

        // From offset 1000 each level owns a 10-character block whose first seven characters hold
        // its best score.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i == this.brojLevela - 1 && levelExitJe1_levelFinishJe0 == 1)
            {
                // Reads the seven-digit score stored for this level, for example "0012500" as
                // 12500.
                var tempZvezdica = 1000000 * (fajl[1000 + 10 * i] - 48) + 100000 * (fajl[1000 + 10 * i + 1] - 48) + 10000 * (fajl[1000 + 10 * i + 2] - 48) + 1000 * (fajl[1000 + 10 * i + 3] - 48) + 100 * (fajl[1000 + 10 * i + 4] - 48) + 10 * (fajl[1000 + 10 * i + 5] - 48) + (fajl[1000 + 10 * i + 6] - 48);
                if(this.currentPlayerBrojPoena > tempZvezdica)
                {
                    temp = this.currentPlayerBrojPoena;
                    M3 = (temp - (temp%1000000))/1000000;
                    temp %= 1000000;
                    M5 = (temp - (temp%100000))/100000;
                    temp %= 100000;
                    M6 = (temp - (temp%10000))/10000;
                    temp %= 10000;
                    M7 = (temp - (temp%1000))/1000;
                    temp %= 1000;
                    M8 = (temp - (temp%100))/100;
                    temp %= 100;
                    M9 = (temp - (temp%10))/10;
                    temp %= 10;
                    M10 = temp;
                    str += System.Convert.ToString(M3); 
                    str += System.Convert.ToString(M5);
                    str += System.Convert.ToString(M6); 
                    str += System.Convert.ToString(M7);
                    str += System.Convert.ToString(M8);
                    str += System.Convert.ToString(M9);
                    str += System.Convert.ToString(M10);
                    // A new best score also replaces the block's last three characters with "000".
                    str += "000";
                }
                else
                {
                    str = str + fajl[1000 + 10 * i];
                    str = str + fajl[1000 + 10 * i + 1];
                    str = str + fajl[1000 + 10 * i + 2];
                    str = str + fajl[1000 + 10 * i + 3];
                    str = str + fajl[1000 + 10 * i + 4];
                    str = str + fajl[1000 + 10 * i + 5];
                    str = str + fajl[1000 + 10 * i + 6];
                    str = str + fajl[1000 + 10 * i + 7];
                    str = str + fajl[1000 + 10 * i + 8];
                    str = str + fajl[1000 + 10 * i + 9];
                }
            }
            else
            {
                str = str + fajl[1000 + 10 * i];
                str = str + fajl[1000 + 10 * i + 1];
                str = str + fajl[1000 + 10 * i + 2];
                str = str + fajl[1000 + 10 * i + 3];
                str = str + fajl[1000 + 10 * i + 4];
                str = str + fajl[1000 + 10 * i + 5];
                str = str + fajl[1000 + 10 * i + 6];
                str = str + fajl[1000 + 10 * i + 7];
                str = str + fajl[1000 + 10 * i + 8];
                str = str + fajl[1000 + 10 * i + 9];
            }
        }

        // Everything from offset 2200 to the end is kept, whatever its length.
        for (int i = 2200; i < fajl.Length; i++)
        {
            str = str + fajl[i];
        }
        
        // Replaces the whole file with the rebuilt text.
        System.IO.File.WriteAllText(docpath + "/Player" + System.Convert.ToString(this.activePlayerIndex + 1) + ".text", str);

    }

    /// <summary>
    /// Loads points, remaining time, mode, item flags, this level's stars and the twelve indexes
    /// from fixed offsets of the active player's file. The mode toggle and its sprite are set to
    /// match. Offsets 20–25 and the per-level score blocks are not read here.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        docpath = UnityEngine.Application.persistentDataPath;
        var file = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(this.activePlayerIndex + 1) + ".text");
        this.currentPlayerBrojPoena = 1000000 * (file[26] - 48) + 100000 * (file[27] - 48) + 10000 * (file[28] - 48) + 1000 * (file[29] - 48) + 100 * (file[30] - 48) + 10 * (file[31] - 48) + (file[32] - 48);
        // Converts the MMSS digits back to seconds: "1234" gives 600 + 120 + 30 + 4 = 754.
        this.currentPlayerPreostaloVreme = 600 * (file[33] - 48) + 60 * (file[34] - 48) + 10 * (file[35] - 48) + (file[36] - 48);
        this.currentPlayerFloatPreostaloVreme = (float)this.currentPlayerPreostaloVreme;
        this.currentPlayerTimedRelaxedMode = file[37] - 48;
        // A mode of 0 turns the toggle off and uses pattern sprite 0. Any other digit turns it on
        // and uses sprite 1.
        if(this.currentPlayerTimedRelaxedMode == 0)
        {
            this.levelTimedRelaxedModeToggle.isOn = false;
            this.relaxedModeToggleSkrivenaLokacija.GetComponent<UnityEngine.SpriteRenderer>().sprite = this.mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;
        }
        else
        {
            this.levelTimedRelaxedModeToggle.isOn = true;
            this.relaxedModeToggleSkrivenaLokacija.GetComponent<UnityEngine.SpriteRenderer>().sprite = this.mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<UnityEngine.SpriteRenderer>().sprite;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // The interleaved pairs are read back in the same order the save writes them: even
            // offsets hold the first array, odd offsets the second.
            this.currentPlayerDaLiSeTraziDatiPredmet[i] = file[100 + 2 * i] - 48;
            this.currentPlayerDaLiJeNadjenDatiPredmet[i] = file[100 + 2 * i + 1] - 48;
        }

        // Offset 300 is the start of the per-level star digits, so this reads the stars for
        // brojLevela.
        this.currentPlayerOsvojenBrojZvezdica = file[300 + this.brojLevela - 1] - 48;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Each entry is three digits from offset 600 and is copied into both index arrays.
            var temp1 = 100 * (file[600 + 3 * i] - 48) + 10 * (file[600 + 3 * i + 1] - 48) + (file[600 + 3 * i + 2] - 48);
            this.nizIndexaDaLiSeTraziDatiPredmet[i] = temp1;
            this.nizKojiPamtiIndexe[i] = temp1;
        }
    }

    /// <summary>
    /// Re-reads only offset 37 and applies the same toggle and sprite choice as the full load.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {
        docpath = UnityEngine.Application.persistentDataPath;
        var file = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(this.activePlayerIndex + 1) + ".text");
        this.currentPlayerTimedRelaxedMode = file[37] - 48;
        if(this.currentPlayerTimedRelaxedMode == 0)
        {
            this.levelTimedRelaxedModeToggle.isOn = false;
            this.relaxedModeToggleSkrivenaLokacija.GetComponent<UnityEngine.SpriteRenderer>().sprite = this.mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<UnityEngine.SpriteRenderer>().sprite;
        }
        else
        {
            this.levelTimedRelaxedModeToggle.isOn = true;
            this.relaxedModeToggleSkrivenaLokacija.GetComponent<UnityEngine.SpriteRenderer>().sprite = this.mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<UnityEngine.SpriteRenderer>().sprite;
        }
    }

    /// <summary>
    /// Must be called before the file methods, since they choose the file from activePlayerIndex.
    /// </summary>
    public void ProslediIndexAktivnogIgraca(int ind)
    {
        this.activePlayerIndex = ind;
    }
}
