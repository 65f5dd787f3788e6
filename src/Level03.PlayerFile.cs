/*
 * Stores one player's progress as a fixed-width text of digit characters in Player<n>.text under
 * the persistent data path, where n is activePlayerIndex plus one, and reads parts of it back into
 * the level's fields. ProslediIndexAktivnogIgraca sets that index, so it has to run before the
 * file methods or they open another player's file. UpdateFileOAktivnomIgracu rebuilds the whole
 * text character by character, copying unchanged ranges from the old file and writing new fields
 * at fixed offsets, then overwrites the file. UzmiPodatkeOProgresuIgracaIzFajla and
 * UzmiPodatkeOTimedRelaxedMode read those same offsets back, decoding each digit by subtracting
 * 48, the code of '0'.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public partial class Level03 : MonoBehaviour {
    
    // ******************** IZMENA PREKO FAJLA ********************
    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen) // levelZavrsen: 1 - zavrsen; 0 - nijeZavrsen;
    {
        // Rebuilds the saved text so every field keeps its offset: 0-1 prefix, 20-22 and 23-25
        // level numbers, 26-32 points, 33-36 time, 37 mode, 41-43 level, item flags from 100,
        // stars from 300, searched item indices from 600 and per-level best scores from 1000, with
        // every other range copied from the old text. With ind 1 (level finished) the running
        // fields are reset and only best values are kept.
        int ind = levelZavrsen;
        string tekst, snimanjeTeksta;
        snimanjeTeksta = "A2"; // "A2" - zbog novog fajla !!!
        docpath = Application.persistentDataPath;
        // The old text must be at least 2200 characters long, because fixed indices up to 2199 are
        // read below and a shorter file throws an IndexOutOfRangeException.
        tekst = File.ReadAllText (docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
        // Starting at 2 drops the old first two characters, so the prefix above takes their place
        // and every later offset stays the same.
        for (int i = 2; i < 20; i++)
        {
            snimanjeTeksta += tekst[i];
        }
        int brojac, prviBroj, drugiBroj, treciBroj, cetvrtiBroj, petiBroj, sestiBroj, sedmiBroj;
        int br = brojLevela;

        // Splits brojLevela into three digits, so it must be below 1000 to fit; for example 47
        // gives 0, 4 and 7.
        prviBroj = br/100;
        br = br%100;
        drugiBroj = br/10;
        br = br%10;
        treciBroj = br;

        int pom;

        if (ind == 1)
        {
            
            pom = (tekst[20]-48)*100+(tekst[21]-48)*10+(tekst[22]-48);

            // On completion positions 20-22 keep the highest finished level: stored '005' with
            // brojLevela 7 gives 5, which is not greater, so '007' is written, while a stored
            // '012' is kept.
            if (pom > brojLevela)
            {
                snimanjeTeksta += tekst[20];
                snimanjeTeksta += tekst[21];
                snimanjeTeksta += tekst[22];
            }
            else
            {

                snimanjeTeksta += System.Convert.ToString(prviBroj);
                snimanjeTeksta += System.Convert.ToString(drugiBroj);
                snimanjeTeksta += System.Convert.ToString(treciBroj);
            }
        }
        else
        {
            // An unfinished level leaves this field as it was.
            snimanjeTeksta += tekst[20];
            snimanjeTeksta += tekst[21];
            snimanjeTeksta += tekst[22];
        }
        
        //*********

        br = brojLevela;
        prviBroj = br/100;
        br = br%100;
        drugiBroj = br/10;
        br = br%10;
        treciBroj = br;
        // Positions 23-25 get 000 on completion and the current level number otherwise.
        if (ind == 1)
        {
            snimanjeTeksta += "0";
            snimanjeTeksta += "0";
            snimanjeTeksta += "0";
        }
        else
        {
            snimanjeTeksta += System.Convert.ToString(prviBroj);
            snimanjeTeksta += System.Convert.ToString(drugiBroj);
            snimanjeTeksta += System.Convert.ToString(treciBroj);
        }
        
        //*********

        br = currentPlayerBrojPoena;
        // Seven digits for positions 26-32, the range the loader reads as points; the value must
        // stay below 10,000,000, because a larger prviBroj adds characters and shifts every field
        // after it.
        prviBroj = br/1000000;
        br = br%1000000;
        drugiBroj = br/100000;
        br = br%100000;
        treciBroj = br/10000;
        br = br%10000;
        cetvrtiBroj = br/1000;
        br = br%1000;
        petiBroj = br/100;
        br = br%100;
        sestiBroj = br/10;
        br = br%10;
        sedmiBroj = br;
        // A finished level zeroes the running score here, so the next load starts from zero; the
        // best score goes to the per-level block at 1000 instead.
        if (ind == 1)
        {
            snimanjeTeksta += "0";
            snimanjeTeksta += "0";
            snimanjeTeksta += "0";
            snimanjeTeksta += "0";

            snimanjeTeksta += "0";
            snimanjeTeksta += "0";
            snimanjeTeksta += "0";
        }
        else
        {
            
            snimanjeTeksta += System.Convert.ToString(prviBroj);
            snimanjeTeksta += System.Convert.ToString(drugiBroj);
            snimanjeTeksta += System.Convert.ToString(treciBroj);
            snimanjeTeksta += System.Convert.ToString(cetvrtiBroj);

            snimanjeTeksta += System.Convert.ToString(petiBroj);
            snimanjeTeksta += System.Convert.ToString(sestiBroj);
            
            snimanjeTeksta += System.Convert.ToString(sedmiBroj);
        }
        
        //*********

        if (ind == 1)
        {
            // On completion the time field is reset to the full timed-mode duration rather than
            // what remained.
            br = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        }
        else
        {
            br = currentPlayerPreostaloVreme;
        }
        
        int brojMinuta, brojSekundi;
        // Writes the time as minutes and seconds in four digits: 754 seconds gives 12 minutes 34
        // seconds and '1234', which the loader turns back into 1*600+2*60+3*10+4 = 754. Minutes
        // must stay below 100 to fit.
        brojSekundi = br%60;
        brojMinuta = (br)/60;
        prviBroj = brojMinuta/10;
        brojMinuta = brojMinuta%10;
        drugiBroj = brojMinuta;
        treciBroj = brojSekundi/10;
        brojSekundi = brojSekundi%10;
        cetvrtiBroj = brojSekundi;
        snimanjeTeksta += System.Convert.ToString(prviBroj);
        snimanjeTeksta += System.Convert.ToString(drugiBroj);
        snimanjeTeksta += System.Convert.ToString(treciBroj);
        snimanjeTeksta += System.Convert.ToString(cetvrtiBroj);
        

        // Position 37 holds the mode as one character, so the value must be a single digit; the
        // loaders treat 0 as off and any other digit as on.
        br = currentPlayerTimedRelaxedMode;
        
        //*********
        snimanjeTeksta += System.Convert.ToString(br);
        
        // Positions 38-40 are copied unchanged, then 41-43 always get the current level number
        // whatever ind is.
        snimanjeTeksta += tekst[38];
        snimanjeTeksta += tekst[39];
        snimanjeTeksta += tekst[40];

        br = brojLevela;
        prviBroj = br/100;
        br = br%100;
        drugiBroj = br/10;
        br = br%10;
        treciBroj = br;
        snimanjeTeksta += System.Convert.ToString(prviBroj);
        snimanjeTeksta += System.Convert.ToString(drugiBroj);
        snimanjeTeksta += System.Convert.ToString(treciBroj);
        // Copies 44-99 unchanged so the item flags begin at 100.
        for (int i = 44; i < 100; i++)
        {
            snimanjeTeksta += tekst[i];
        }
        // Two flag characters per item from position 100, and the copy from 220 that follows
        // assumes these pairs end at 219; completion writes 00 for every item.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (ind == 1)
            {
                snimanjeTeksta += "0";
                snimanjeTeksta += "0";
            }
            else
            {
                snimanjeTeksta += System.Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[i]);
                snimanjeTeksta += System.Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[i]);
            }
        }
        for (int i = 220; i < 300; i++)
        {
            snimanjeTeksta += tekst[i];
        }
        // One star digit per level from position 300, ending at 419 given the copy from 420
        // afterwards.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i == brojLevela-1)
            {
                if (ind == 1) // PROVERA DA LI SE PREKO SMIH STAVLJA NULA, ILI SE VRACA PRETHODNO STANJE...
                {
                    
                    // On completion the stored star count is replaced only when the new one is
                    // higher, so stored '2' with 3 earned writes '3'; appending the int writes its
                    // decimal text, so it must be a single digit to keep the offsets.
                    int stariBr = (tekst[300 + i]-48);
                    if (currentPlayerOsvojenBrojZvezdica > stariBr)
                    {
                        snimanjeTeksta += currentPlayerOsvojenBrojZvezdica;
                    }
                    else
                    {
                        snimanjeTeksta += tekst[300 + i];
                    }
                    
                }
                else
                {
                    snimanjeTeksta += tekst[300 + i];
                }
            }
            else
            {
                snimanjeTeksta += tekst[300 + i];
            }
        }
        
        //*******
        if (ind == 1)
        {
            // A finished level keeps 420-999 as they were, including the searched item indices at
            // 600.
            for (int i = 420; i < 1000; i++)
            {
                snimanjeTeksta += tekst[i];
            }
        }
        else
        {
            for (int i = 420; i < 600; i++)
            {
                snimanjeTeksta += tekst[i];
            }
            // Writes twelve three-digit item indices into 600-635, where the loader reads them
            // back, so each must be below 1000; the copy then resumes at 636.
            for (int i = 0; i < 12; i++)
            {
                br = nizIndexaDaLiSeTraziDatiPredmet[i];
                prviBroj = br/100;
                br = br%100;
                drugiBroj = br/10;
                br = br%10;
                treciBroj = br;
                snimanjeTeksta += System.Convert.ToString(prviBroj);
                snimanjeTeksta += System.Convert.ToString(drugiBroj);
                snimanjeTeksta += System.Convert.ToString(treciBroj);
            }
            for (int i = 636; i < 1000; i++)
            {
                snimanjeTeksta += tekst[i];
            }
        }
        // Ten characters per level from position 1000, seven score digits and three trailing ones;
        // the copy from 2200 assumes these blocks end at 2199.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if ((i == brojLevela-1) && (ind == 1))
            {
                // Only the current level's block can change, and only on completion when the run
                // beats the stored score: stored 0001500 with 2300 points gives '0002300' plus
                // '000', otherwise all ten old characters are kept.
                int poen = (tekst[1000 + i*10]-48)*1000000+(tekst[1001 + i*10]-48)*100000+(tekst[1002 + i*10]-48)*10000+(tekst[1003 + i*10]-48)*1000+(tekst[1004 + i*10]-48)*100+(tekst[1005 + i*10]-48)*10+(tekst[1006 + i*10]-48);
                
                    if (currentPlayerBrojPoena > poen)
                    {
                        br = currentPlayerBrojPoena;
                        prviBroj = br/1000000;
                        br = br%1000000;
                        drugiBroj = br/100000;
                        br = br%100000;
                        treciBroj = br/10000;
                        br = br%10000;
                        cetvrtiBroj = br/1000;
                        br = br%1000;
                        petiBroj = br/100;
                        br = br%100;
                        sestiBroj = br/10;
                        br = br%10;
                        sedmiBroj = br;
                        snimanjeTeksta += System.Convert.ToString(prviBroj);
                        snimanjeTeksta += System.Convert.ToString(drugiBroj);
                        snimanjeTeksta += System.Convert.ToString(treciBroj);
                        snimanjeTeksta += System.Convert.ToString(cetvrtiBroj);
                        
                        snimanjeTeksta += System.Convert.ToString(petiBroj);
                        snimanjeTeksta += System.Convert.ToString(sestiBroj);
                        snimanjeTeksta += System.Convert.ToString(sedmiBroj);

                        snimanjeTeksta += "0";
                        snimanjeTeksta += "0";
                        snimanjeTeksta += "0";
                    }
                    else
                    {
                        snimanjeTeksta += tekst[1000 + i*10];
                        snimanjeTeksta += tekst[1001 + i*10];
                        snimanjeTeksta += tekst[1002 + i*10];
                        snimanjeTeksta += tekst[1003 + i*10];
                        snimanjeTeksta += tekst[1004 + i*10];
                        snimanjeTeksta += tekst[1005 + i*10];
                        snimanjeTeksta += tekst[1006 + i*10];
                        snimanjeTeksta += tekst[1007 + i*10];

                        snimanjeTeksta += tekst[1008 + i*10];
                        snimanjeTeksta += tekst[1009 + i*10];
                    }

                
            }
            else
            {
                snimanjeTeksta += tekst[1000 + i*10];
                snimanjeTeksta += tekst[1001 + i*10];
                snimanjeTeksta += tekst[1002 + i*10];
                snimanjeTeksta += tekst[1003 + i*10];
                snimanjeTeksta += tekst[1004 + i*10];
                snimanjeTeksta += tekst[1005 + i*10];
                snimanjeTeksta += tekst[1006 + i*10];
                snimanjeTeksta += tekst[1007 + i*10];

                snimanjeTeksta += tekst[1008 + i*10];
                snimanjeTeksta += tekst[1009 + i*10];
            }
        }
        //*******
        for (int i = 2200; i < tekst.Length; i++)
        {
            // Any text past 2199 is carried over unchanged before the file is overwritten with the
            // rebuilt string.
            snimanjeTeksta += tekst[i];
        }
        File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", snimanjeTeksta);
    }
    // ******************** IZMENA PREKO FAJLA ********************
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        // Loads the active player's running state from the offsets the save method writes: points
        // from 26-32, remaining time from 33-36, mode from 37, item flags from 100, the current
        // level's stars from 300 and searched item indices from 600.
        docpath = Application.persistentDataPath;
        string tekst = File.ReadAllText (docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
        currentPlayerBrojPoena = (tekst[26]-48)*1000000+(tekst[27]-48)*100000+(tekst[28]-48)*10000+(tekst[29]-48)*1000+(tekst[30]-48)*100+(tekst[31]-48)*10+(tekst[32]-48);

        // Decodes mmss back to seconds, so '1234' gives 1*600+2*60+3*10+4 = 754.
        currentPlayerPreostaloVreme = (tekst[33]-48)*600+(tekst[34]-48)*60+(tekst[35]-48)*10+(tekst[36]-48);
        // The float copy starts equal to the whole-second value.
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

        currentPlayerTimedRelaxedMode = tekst[37]-48;
        // The toggle and the hidden-location sprite follow the mode: 0 switches the toggle off and
        // takes sprite pattern 0, any other digit switches it on and takes pattern 1.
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
            currentPlayerDaLiSeTraziDatiPredmet[i] = tekst[100+2*i]-48;
            currentPlayerDaLiJeNadjenDatiPredmet[i] = tekst[100+2*i+1]-48;
        }
        
        // brojLevela is 1-based, so level 1 reads its stars from position 300.
        currentPlayerOsvojenBrojZvezdica = tekst[300+brojLevela-1]-48;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            nizIndexaDaLiSeTraziDatiPredmet[i] = (tekst[600+3*i]-48)*100+(tekst[600+3*i+1]-48)*10+(tekst[600+3*i+2]-48);
            // nizKojiPamtiIndexe gets the same values as nizIndexaDaLiSeTraziDatiPredmet, so both
            // arrays start equal.
            nizKojiPamtiIndexe[i] = nizIndexaDaLiSeTraziDatiPredmet[i];
        }
    }
    /// <summary>
    /// Reads only the mode digit at 37 and sets the toggle and sprite the same way as the full
    /// load, leaving every other field as it is.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {
        docpath = Application.persistentDataPath;
        string tekst = File.ReadAllText (docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
        currentPlayerTimedRelaxedMode = tekst[37]-48;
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
    /// Sets the index that every file method here uses to pick Player&lt;n&gt;.text, with n one
    /// greater than the index, so 0 selects Player1.text.
    /// </summary>
    public void ProslediIndexAktivnogIgraca(int ind)
    {
        activePlayerIndex = ind;
    }

}
