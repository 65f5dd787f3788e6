/*
 * Keeps each player's progress in a fixed-width text file, Player{n}.text under
 * Application.persistentDataPath, where n is activePlayerIndex + 1. Every field sits at a fixed
 * character offset, and numbers are stored as zero-padded decimal digits, so the reader and writer
 * must agree on each offset. ProslediIndexAktivnogIgraca sets which file is used and should run
 * first. UzmiPodatkeOProgresuIgracaIzFajla then loads the saved session into the currentPlayer
 * fields and index arrays. UpdateFileOAktivnomIgracu rebuilds the whole record from those fields
 * and writes it back, either saving the in-progress level or, on completion, resetting session
 * data and keeping best results.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.IO;

public partial class Level07: MonoBehaviour
{
    /// <summary>
    /// Rebuilds the record by appending, in offset order, either characters copied from the old
    /// file or freshly encoded digits, then overwrites the file. levelZavrsen 1 marks a finished
    /// level: the session fields are reset and the best level, stars and score are updated. Any
    /// other value saves the current session as is. The old text is indexed up to offset 2199 and
    /// beyond, so a shorter file throws.
    /// </summary>
    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
    {
        int preostaloVremeZaUpis;
        int currentBrojPoena;
        int preostaloVreme;

        string tekst;
        // The first two characters are always replaced by these two, and the old ones are dropped.
        string noviTekst = "A2";
        	
        docpath = Application.persistentDataPath;
        tekst = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

        // Offsets 2 to 19 are carried over unchanged.
        for (int i = 2; i < 20; i++)
        {
            noviTekst = noviTekst + tekst[i];
        }

        // Splits brojLevela into hundreds, tens and units. Level 7 gives 0, 0, 7, written as
        // "007". Only 0 to 999 fit in three characters; a larger value gives a multi-digit first
        // part and shifts every later offset.
        preostaloVremeZaUpis = brojLevela;
        int s1 = preostaloVremeZaUpis / 100;
        preostaloVremeZaUpis =  preostaloVremeZaUpis % 100;
        int s2 = preostaloVremeZaUpis / 10;
        preostaloVremeZaUpis = preostaloVremeZaUpis % 10;
        int s3 = preostaloVremeZaUpis;

        int saveLevelNaznakaIndeksaSveSobeZakljucane;
        if (levelZavrsen == 1)
        {
        	// Subtracting 48, the code of '0', turns each stored digit character into its value.
        	// For example, "012" reads as 12.
        	saveLevelNaznakaIndeksaSveSobeZakljucane = 100 * (tekst[20] - 48) + 10 * (tekst[21] - 48) + (tekst[22] - 48);
        	// On completion, offsets 20 to 22 keep the larger of the stored level and this one.
        	// Stored 12 against level 7 keeps "012"; stored 5 against level 7 writes "007".
        	if (saveLevelNaznakaIndeksaSveSobeZakljucane > brojLevela)
        	{
            	noviTekst = noviTekst + tekst[20];
            	noviTekst = noviTekst + tekst[21];
            	noviTekst = noviTekst + tekst[22];
        	}
        	else
        	{
        		noviTekst = noviTekst + Convert.ToString(s1);
        		noviTekst = noviTekst + Convert.ToString(s2);
        		noviTekst = noviTekst + Convert.ToString(s3);
        	}
        }
        else
        {
            noviTekst = noviTekst + tekst[20];
            noviTekst = noviTekst + tekst[21];
            noviTekst = noviTekst + tekst[22]; 
        }
        

        preostaloVremeZaUpis = brojLevela;
        s1 = preostaloVremeZaUpis / 100;  //index[23]
        preostaloVremeZaUpis = preostaloVremeZaUpis % 100;
        s2 = preostaloVremeZaUpis / 10;  //index[24]
        preostaloVremeZaUpis = preostaloVremeZaUpis % 10;
        s3 = preostaloVremeZaUpis;       //index[25]
        // Offsets 23 to 25 hold the level in progress, cleared to "000" once it is finished.
        if (levelZavrsen == 1)
        {
            noviTekst = noviTekst + "0";
            noviTekst = noviTekst + "0";
            noviTekst = noviTekst + "0";
        }
        else
        {
            noviTekst = noviTekst + Convert.ToString(s1);
            noviTekst = noviTekst + Convert.ToString(s2);
            noviTekst = noviTekst + Convert.ToString(s3);
        }


        // Seven digits for the score at offsets 26 to 32; 12345 becomes "0012345". The reader
        // rebuilds it with the matching powers of ten.
        currentBrojPoena = currentPlayerBrojPoena;
        int s11 = currentBrojPoena / 1000000;
        currentBrojPoena = currentBrojPoena % 1000000;
        int s22 = currentBrojPoena / 100000;
        currentBrojPoena = currentBrojPoena % 100000;
        int s33 = currentBrojPoena / 10000;
        currentBrojPoena = currentBrojPoena % 10000;

        int s44 = currentBrojPoena / 1000;
        currentBrojPoena = currentBrojPoena % 1000;
        int s55 = currentBrojPoena / 100;
        currentBrojPoena = currentBrojPoena % 100;
        int s66 = currentBrojPoena / 10;
        currentBrojPoena = currentBrojPoena % 10;
        int s77 = currentBrojPoena;



        if (levelZavrsen == 1)
        {
            noviTekst = noviTekst + "0000000";
        }
        else
        {
            noviTekst = noviTekst + Convert.ToString(s11);
            noviTekst = noviTekst + Convert.ToString(s22);
            noviTekst = noviTekst + Convert.ToString(s33);
            noviTekst = noviTekst + Convert.ToString(s44);
            noviTekst = noviTekst + Convert.ToString(s55);
            noviTekst = noviTekst + Convert.ToString(s66);
            noviTekst = noviTekst + Convert.ToString(s77);
        }

        


        // A finished level resets the saved time to the full timed-mode allowance for the next
        // run.
        if (levelZavrsen == 1)
        {
            preostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        }
        else
        {
            preostaloVreme = currentPlayerPreostaloVreme;
        }

        int relaxedResavanjeChecked;

        // Time is stored as minutes and seconds, two digits each, at offsets 33 to 36. For
        // example, 754 seconds is 12 min 34 s, giving "1234". Minutes above 99 do not fit.
        int preostaloVreme3SekJed = preostaloVreme % 60;
        int preostaloVreme3SekMinuti = preostaloVreme / 60;

        int s5 = preostaloVreme3SekMinuti / 10;
        preostaloVreme3SekMinuti = preostaloVreme3SekMinuti % 10;
        int s6 = preostaloVreme3SekMinuti;

        int s7 = preostaloVreme3SekJed / 10;
        preostaloVreme3SekJed = preostaloVreme3SekJed % 10;
        int s8 = preostaloVreme3SekJed;

        noviTekst = noviTekst + Convert.ToString(s5);
        noviTekst = noviTekst + Convert.ToString(s6);
        noviTekst = noviTekst + Convert.ToString(s7);
        noviTekst = noviTekst + Convert.ToString(s8);

        relaxedResavanjeChecked = currentPlayerTimedRelaxedMode;

        // Offset 37 takes one character only when the mode value is a single digit.
        noviTekst = noviTekst + Convert.ToString(relaxedResavanjeChecked);

        // Offsets 38 to 40 are carried over unchanged.
        noviTekst = noviTekst + tekst[38];
        noviTekst = noviTekst + tekst[39];
        noviTekst = noviTekst + tekst[40];
        

        // Offsets 41 to 43 always receive the current level, whether or not it was finished.
        preostaloVremeZaUpis = brojLevela;
        s1 = preostaloVremeZaUpis / 100;
        preostaloVremeZaUpis = preostaloVremeZaUpis % 100;
        s2 = preostaloVremeZaUpis / 10;
        preostaloVremeZaUpis = preostaloVremeZaUpis % 10;
        s3 = preostaloVremeZaUpis;

        noviTekst = noviTekst + Convert.ToString(s1);
        noviTekst = noviTekst + Convert.ToString(s2);
        noviTekst = noviTekst + Convert.ToString(s3);

        // Offsets 44 to 99 are carried over, so the item block below starts at offset 100, where
        // the reader expects it.
        for (int i = 44; i < 100; i++)
        {
            noviTekst = noviTekst + tekst[i];
        }

        // Each item takes two digits, whether it is sought and whether it was found. On completion
        // all pairs are cleared. The copy at 220 lines up only if the item count times two is 120.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (levelZavrsen == 1)
            {
                noviTekst = noviTekst + "00";
            }
            else
            {
                noviTekst = noviTekst + Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[i]);
                noviTekst = noviTekst + Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[i]);
            }
        }

        // Copies the gap between the item block and the star block, which starts at offset 300.
        for (int i = 220; i < 300; i++)
        {
            noviTekst = noviTekst + tekst[i];
        }

        // One star digit per level from offset 300, level n at 300 + n - 1. The next copy starting
        // at 420 assumes 120 levels.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i == brojLevela - 1)
            {
                if (levelZavrsen == 1)
                {
                    // On completion the stored star count is replaced only by a higher one, so
                    // replaying a level never lowers it.
                    int currentNumberOfStars = tekst[300 + i] - 48;
                    if (currentPlayerOsvojenBrojZvezdica > currentNumberOfStars)
                    {
                        noviTekst = noviTekst + Convert.ToString(currentPlayerOsvojenBrojZvezdica);
                    }
                    else
                    {
                        noviTekst = noviTekst + tekst[300 + i];
                    }
                }
                else
                {
                    noviTekst = noviTekst + tekst[300 + i];
                }
            }
            else
            {
                noviTekst = noviTekst + tekst[300 + i];
            }
        }
        


        if (levelZavrsen == 1)
        {
            // On completion the sought-item indices at 600 onward are copied unchanged with the
            // rest of this range. The loop ending at this constant must bring the length to 1000,
            // where the score block starts.
            for (int i = 420; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
            {
                noviTekst = noviTekst + tekst[i];
            }
        }
        else
        {

            // Offsets 420 to 599 are carried over before the index block.
            for (int i = 420; i < 600; i++)
            {
                noviTekst = noviTekst + tekst[i];
            }

            // Three digits per sought-item index from offset 600, mirroring the reader. Reaching
            // 636 with the next copy needs exactly 12 indices.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {

                preostaloVreme = nizIndexaDaLiSeTraziDatiPredmet[i];
                s1 = preostaloVreme / 100;
                preostaloVreme = preostaloVreme % 100;
                s2 = preostaloVreme / 10;
                preostaloVreme = preostaloVreme % 10;
                s3 = preostaloVreme;

                noviTekst = noviTekst + Convert.ToString(s1);
                noviTekst = noviTekst + Convert.ToString(s2);
                noviTekst = noviTekst + Convert.ToString(s3);
            }



            for (int i = 636; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
            {
                noviTekst = noviTekst + tekst[i];
            }

        }

        // Best scores take ten characters per level, starting at offset 1000: a seven-digit
        // score followed by three more characters.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {


            // Only the finished current level can change its score slot; every other slot is
            // copied as ten characters.
            if (i == brojLevela - 1 && levelZavrsen == 1)
            {
                int currentNumberOfPoints = 1000000 * (tekst[1000 + 10 * i] - 48) +
                                            100000 * (tekst[1000 + 10 * i + 1] - 48) +
                                            10000 * (tekst[1000 + 10 * i + 2] - 48) +
                                            1000 * (tekst[1000 + 10 * i + 3] - 48) +
                                            100 * (tekst[1000 + 10 * i + 4] - 48) +
                                            10 * (tekst[1000 + 10 * i + 5] - 48) +
                                            (tekst[1000 + 10 * i + 6] - 48);

                // A new score replaces the stored one only if it is strictly higher; ties keep the
                // old entry.
                if (currentPlayerBrojPoena > currentNumberOfPoints)
                {
                    currentBrojPoena = currentPlayerBrojPoena;
                    s11 = currentBrojPoena / 1000000;
                    currentBrojPoena = currentBrojPoena % 1000000;
                    s22 = currentBrojPoena / 100000;
                    currentBrojPoena = currentBrojPoena % 100000;
                    s33 = currentBrojPoena / 10000;
                    currentBrojPoena = currentBrojPoena % 10000;

                    s44 = currentBrojPoena / 1000;
                    currentBrojPoena = currentBrojPoena % 1000;
                    s55 = currentBrojPoena / 100;
                    currentBrojPoena = currentBrojPoena % 100;
                    s66 = currentBrojPoena / 10;
                    currentBrojPoena = currentBrojPoena % 10;
                    s77 = currentBrojPoena;


                    noviTekst = noviTekst + Convert.ToString(s11);
                    noviTekst = noviTekst + Convert.ToString(s22);
                    noviTekst = noviTekst + Convert.ToString(s33);
                    noviTekst = noviTekst + Convert.ToString(s44);
                    noviTekst = noviTekst + Convert.ToString(s55);
                    noviTekst = noviTekst + Convert.ToString(s66);
                    noviTekst = noviTekst + Convert.ToString(s77);

                    // The three characters after the score are reset to "000" whenever a new best
                    // is written.
                    noviTekst = noviTekst + "000";
                }
                else
                {
                	noviTekst = noviTekst + tekst[1000 + 10 * i];
	                noviTekst = noviTekst + tekst[1000 + 10 * i + 1];
	                noviTekst = noviTekst + tekst[1000 + 10 * i + 2];
	                noviTekst = noviTekst + tekst[1000 + 10 * i + 3];
	                noviTekst = noviTekst + tekst[1000 + 10 * i + 4];
	                noviTekst = noviTekst + tekst[1000 + 10 * i + 5];
	                noviTekst = noviTekst + tekst[1000 + 10 * i + 6];
	                noviTekst = noviTekst + tekst[1000 + 10 * i + 7];
	                noviTekst = noviTekst + tekst[1000 + 10 * i + 8];
	                noviTekst = noviTekst + tekst[1000 + 10 * i + 9];
                }
            }
            else
            {
            	noviTekst = noviTekst + tekst[1000 + 10 * i];
                noviTekst = noviTekst + tekst[1000 + 10 * i + 1];
                noviTekst = noviTekst + tekst[1000 + 10 * i + 2];
                noviTekst = noviTekst + tekst[1000 + 10 * i + 3];
                noviTekst = noviTekst + tekst[1000 + 10 * i + 4];
                noviTekst = noviTekst + tekst[1000 + 10 * i + 5];
                noviTekst = noviTekst + tekst[1000 + 10 * i + 6];
                noviTekst = noviTekst + tekst[1000 + 10 * i + 7];
                noviTekst = noviTekst + tekst[1000 + 10 * i + 8];
                noviTekst = noviTekst + tekst[1000 + 10 * i + 9];
            }
        }


        // Everything from offset 2200, just past 120 ten-character slots, is carried over to the
        // end of the file.
        for (int i = 2200; i < tekst.Length; i++)
        {
            noviTekst = noviTekst + tekst[i];
        }

        // The rebuilt text replaces the whole file, so its length must match the old layout for
        // later reads to land on the right offsets.
        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", noviTekst);
    }


    /// <summary>
    /// Loads the saved session for the current level from the same fixed offsets the writer uses.
    /// It fills score, time, relaxed mode, item flags, the level's stars and the sought-item
    /// indices, and syncs the relaxed-mode toggle and its sprite.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        docpath = Application.persistentDataPath;
        string text = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");


     
        currentPlayerBrojPoena = 1000000 * (text[26] - 48) +
                     100000 * (text[27] - 48) +
                     10000 * (text[28] - 48) +
                     1000 * (text[29] - 48) +
                     100 * (text[30] - 48) +
                     10 * (text[31] - 48) +
                     (text[32] - 48);

        // Inverts the mm:ss encoding: "1234" gives 600·1 + 60·2 + 10·3 + 4 = 754 seconds.
        currentPlayerPreostaloVreme = 600 * (text[33] - 48) +
                                     60 * (text[34] - 48) +
                                     10 * (text[35] - 48) +
                                     (text[36] - 48);
        // Keeps the float timer in step with the whole-second value just loaded.
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;


        currentPlayerTimedRelaxedMode = text[37] - 48;


        // Only the digit 0 means off; any other digit turns the toggle on. The sprite is copied
        // from the matching template, index 0 for off and 1 for on.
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
            // Reads the sought and found flags back from the two-digit pairs starting at offset
            // 100.
            currentPlayerDaLiSeTraziDatiPredmet[i] = text[100 + 2 * i] - 48;
            currentPlayerDaLiJeNadjenDatiPredmet[i] = text[100 + 2 * i + 1] - 48;
        }

        // Reads only this level's star digit, which brojLevela must already hold.
        currentPlayerOsvojenBrojZvezdica = text[300 + brojLevela - 1] - 48;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Decodes each three-digit index from offset 600 and keeps a second copy in
            // nizKojiPamtiIndexe.
            nizIndexaDaLiSeTraziDatiPredmet[i] = 100 * (text[600 + 3 * i] - 48) +
                                                10 * (text[600 + 3 * i + 1] - 48) +
                                                (text[600 + 3 * i + 2] - 48);
            nizKojiPamtiIndexe[i] = nizIndexaDaLiSeTraziDatiPredmet[i];



        }
    }

    /// <summary>
    /// Reloads just the relaxed-mode digit at offset 37 and applies the same toggle and sprite
    /// rule, without touching other progress fields.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {
        docpath = Application.persistentDataPath;
        string text = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

        currentPlayerTimedRelaxedMode = text[37] - 48;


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
    /// Index 0 selects Player1.text; every read and write uses this value, so it must be set before
    /// them.
    /// </summary>
    public void ProslediIndexAktivnogIgraca(int ind)
    {
        activePlayerIndex = ind;
    }
    
}
