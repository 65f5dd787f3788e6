/*
 * Persists one player's progress as a fixed-position digit string in Player{n}.text under
 * Application.persistentDataPath, where n is activePlayerIndex plus one.
 * ProslediIndexAktivnogIgraca sets that index, so it must run before the other methods pick a
 * file. UpdateFileOAktivnomIgracu rebuilds the whole text by walking the old string in offset
 * order, copying untouched ranges and writing fresh digits into the progress fields, then
 * overwrites the file. The two loaders read the same offsets back into the shared currentPlayer
 * fields and set the mode toggle and its sprite to match. Every field is plain decimal digits
 * decoded as character minus '0', with no check that the character is a digit.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public partial class Level20 : MonoBehaviour
{
    /// <summary>
    /// Saves after a level. A levelZavrsen of 1 marks a completed level: it clears the in-progress
    /// fields and may raise the best-level, star and score records. Any other value stores the
    /// current run so it can be resumed. Appending in strict offset order is what places each
    /// field, so a value wider than its field would add characters and shift every later offset.
    /// Examples are points of 10,000,000 or more and a level of 1000 or more.
    /// </summary>
    public void UpdateFileOAktivnomIgracu(int index,int levelZavrsen)
    {
        int levelElementUspeh = levelZavrsen;
        docpath = Application.persistentDataPath;
        // Offsets 0 and 1 are always rewritten as "A2", and offsets 2 to 19 are carried over from
        // the old text.
        string noviString = "A2";
        // ReadAllText throws if the file does not exist. Indexing throws if the text is shorter
        // than the offsets read below, which reach at least 1000 plus ten per level.
        string stariString = System.IO.File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex+1) + ".text");
        for (int i = 2; i < 20; i++)
        {
            noviString += stariString[i];
        }

        int stotinaBrojLevela = brojLevela/100;
        int desetinaBrojLevela = (brojLevela%100)/10;
        int jedinicaBrojLevela = (brojLevela%100)%10;
        int stotinaStariBrojLevela;
        int stotinaPoena,hiljadaPoena,desetinaPoena,jedinicaPoena,stotinaZvezdica,desetinaZvezdica,jedinicaZvezdica;
        int pom;
        if (levelElementUspeh == 1)
        {
            // Offsets 20-22 hold the highest level reached as three digits, and that value is only
            // raised. An old value of 7 with brojLevela 5 keeps "007", while brojLevela 9 writes
            // "009". An equal value is rewritten with the same digits.
            stotinaStariBrojLevela = 100* ((int)stariString[20] - '0') + 10 * ((int)stariString[21] - '0') + (int)stariString[22] - '0';
            if (stotinaStariBrojLevela > brojLevela)
            {
                noviString += stariString[20];
                noviString += stariString[21];
                noviString += stariString[22];
            }
            else
            {
                noviString += Convert.ToString(stotinaBrojLevela);
                noviString += Convert.ToString(desetinaBrojLevela);
                noviString += Convert.ToString(jedinicaBrojLevela);
            }
        }
        else
        {
            noviString += stariString[20];
            noviString += stariString[21];
            noviString += stariString[22];
        }

        stotinaBrojLevela = brojLevela / 100;
        desetinaBrojLevela = (brojLevela % 100) / 10;
        jedinicaBrojLevela = (brojLevela % 100) % 10;
        // Offsets 23-25 hold the level of an unfinished run, and completing the level clears them
        // to "000".
        if (levelElementUspeh == 1)
        {
            noviString += "0";
            noviString += "0";
            noviString += "0";
        }
        else
        {
            noviString += Convert.ToString(stotinaBrojLevela);
            noviString += Convert.ToString(desetinaBrojLevela);
            noviString += Convert.ToString(jedinicaBrojLevela);
        }

        // Splits the score into its seven decimal digits from millions down to units, whatever the
        // variable names say. For example, 1234567 gives 1,2,3,4,5,6,7 for offsets 26-32.
        pom = currentPlayerBrojPoena;
        stotinaPoena = pom / 1000000;
        pom = pom % 1000000;
        hiljadaPoena = pom / 100000;
        pom = pom % 100000;
        desetinaPoena=pom/10000;
        pom = pom % 10000;
        stotinaZvezdica = pom / 1000;
        pom = pom % 1000;
        desetinaZvezdica = pom / 100;
        pom = pom % 100;
        jedinicaZvezdica=pom/10;
        pom = pom % 10;
        jedinicaPoena=pom;
        if (levelElementUspeh == 1)
        {
            noviString += "0000000";
        }
        else
        {
            noviString += Convert.ToString(stotinaPoena);
            noviString += Convert.ToString(hiljadaPoena);
            noviString += Convert.ToString(desetinaPoena);
            noviString += Convert.ToString(stotinaZvezdica);
            noviString += Convert.ToString(desetinaZvezdica);
            noviString += Convert.ToString(jedinicaZvezdica);
            noviString += Convert.ToString(jedinicaPoena);
        }

        

        // Offsets 33-36 hold time as MMSS. A completed level stores the full timed-mode allowance;
        // otherwise the remaining time is stored. For 125 seconds that is 2 minutes and 5 seconds,
        // written "0205". More than 99 minutes would not fit in two digits.
        if (levelElementUspeh == 1)
        {
            pom = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        }
        else
        {
            pom = currentPlayerPreostaloVreme;
        }
        int pom2;
        int pom3 = pom % 60;
        pom2 = pom / 60;
        int desetinaMinuta = pom2 / 10;
        pom2 = pom2 % 10;
        int jedinicaMinuta = pom2;
        int desetinaSekundi= pom3 / 10;
        pom3 = pom3 % 10;
        int jedinicaSekundi = pom3;
        noviString += Convert.ToString(desetinaMinuta);
        noviString += Convert.ToString(jedinicaMinuta);
        noviString += Convert.ToString(desetinaSekundi);
        noviString += Convert.ToString(jedinicaSekundi);

        // Offset 37 is the mode digit that both loaders read. Offsets 38-40 are copied, then 41-43
        // always get the current level.
        int trenutniTimedRelaxedMode = currentPlayerTimedRelaxedMode;
        noviString += Convert.ToString(trenutniTimedRelaxedMode);
        for (int i = 38; i < 41; i++)
        {
            noviString += stariString[i];
        }
        stotinaBrojLevela = brojLevela / 100;
        desetinaBrojLevela = (brojLevela % 100) / 10;
        jedinicaBrojLevela = (brojLevela % 100) % 10;
        noviString += Convert.ToString(stotinaBrojLevela);
        noviString += Convert.ToString(desetinaBrojLevela);
        noviString += Convert.ToString(jedinicaBrojLevela);
        for (int i = 44; i < 100; i++)
        {
            noviString += stariString[i];
        }

        // From offset 100 there are two digits per item: whether it is sought, then whether it was
        // found. A completed level clears both. The copy from 220 lines up only when these pairs
        // end at 219, that is, with 60 items.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (levelElementUspeh == 1)
            {
                noviString += "00";
            }
            else
            {
                noviString += Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[i]);
                noviString += Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[i]);
            }
        }

        for(int i=220;i<300;i++)
        {
            noviString += stariString[i];
        }


        // One star digit per level starts at 300, indexed by level minus one. Only a completed
        // current level can change its digit, and only upward. An old 2 with a new 3 writes "3";
        // an old 3 with a new 2 keeps "3". Ten or more stars would add a character. The copy from
        // 420 assumes 120 levels.
        for(int i=0;i<UKUPAN_BROJ_NIVOA;i++)
        {
            if (i == (brojLevela - 1))
            {
                if (levelElementUspeh == 1)
                {
                    int onajStari = (int)stariString[300+i] - '0';
                    if (currentPlayerOsvojenBrojZvezdica > onajStari)
                    {
                        noviString += Convert.ToString(currentPlayerOsvojenBrojZvezdica);
                    }
                    else
                    {
                        noviString += stariString[300 + i];
                    }
                }
                else
                {
                    noviString += stariString[300 + i];
                }
            }
            else
            {
                noviString += stariString[300 + i];
            }
        }

        //"memcpy"
        if (levelElementUspeh == 1)
        {
            for(int i=420;i<1000;i++)
            {
                noviString += stariString[i];
            }
        }
        else
        {
            // For an unfinished run, offsets 600-635 are rewritten with the indices of the sought
            // items, three digits each, so the copy resuming at 636 expects 12 of them. A
            // completed run keeps the old indices.
            for (int i = 420; i < 600; i++)
            {
                noviString += stariString[i];
            }
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                pom = nizIndexaDaLiSeTraziDatiPredmet[i];
                stotinaBrojLevela = pom / 100;
                pom = pom % 100;
                desetinaBrojLevela = pom / 10;
                pom = pom % 10;
                jedinicaBrojLevela = pom;
                noviString += Convert.ToString(stotinaBrojLevela);
                noviString += Convert.ToString(desetinaBrojLevela);
                noviString += Convert.ToString(jedinicaBrojLevela);
            }
            for (int i = 636; i < 1000; i++)
            {
                noviString += stariString[i];
            }
        }

        // One 10-character record per level, starting at
        // 1000. The first seven digits are the best score. It
        // is replaced only when a completed level scores strictly higher; a tie keeps the old
        // record.
        for (int i=0;i<UKUPAN_BROJ_NIVOA;i++)
        {
            // The stored score is rebuilt as a sum of digits times powers of ten, so "0001500"
            // reads as 1500. A winning score writes its seven digits and then "000" in the entry's
            // last three places.
            if(i== (brojLevela - 1) && levelElementUspeh == 1)
            {
                if (currentPlayerBrojPoena > ( (int)(stariString[1000 + 10 * i] - '0') * 1000000 + (int)(stariString[1000 + 10*i+1] - '0') * 100000 + (int)(stariString[1000 + 10*i+2] - '0') * 10000 + (int)(stariString[1000 + 10*i+3] - '0') * 1000 + (int)(stariString[1000 + 10 * i + 4] - '0') * 100 + (int)(stariString[1000 + 10 * i + 5] - '0') * 10 + (int)(stariString[1000 + 10 * i + 6] - '0')) )
                {
                    pom = currentPlayerBrojPoena;
                    stotinaPoena = pom / 1000000;
                    pom = pom % 1000000;
                    hiljadaPoena = pom / 100000;
                    pom = pom % 100000;
                    desetinaPoena = pom / 10000;
                    pom = pom % 10000;
                    stotinaZvezdica = pom / 1000;
                    pom = pom % 1000;
                    desetinaZvezdica = pom / 100;
                    pom = pom % 100;
                    jedinicaZvezdica = pom / 10;
                    pom = pom % 10;
                    jedinicaPoena = pom;

                    noviString += Convert.ToString(stotinaPoena);
                    noviString += Convert.ToString(hiljadaPoena);
                    noviString += Convert.ToString(desetinaPoena);
                    noviString += Convert.ToString(stotinaZvezdica);
                    noviString += Convert.ToString(desetinaZvezdica);
                    noviString += Convert.ToString(jedinicaZvezdica);
                    noviString += Convert.ToString(jedinicaPoena);
                    noviString += "000";
                }
                else
                {
                    noviString += stariString[1000 + 10 * i];
                    noviString += stariString[1000 + 10*i+1];
                    noviString += stariString[1000 + 10*i+2];
                    noviString += stariString[1000 + 10*i+3];
                    noviString += stariString[1000 + 10 * i + 4];
                    noviString += stariString[1000 + 10 * i + 5];
                    noviString += stariString[1000 + 10 * i + 6];
                    noviString += stariString[1000 + 10 * i + 7];
                    noviString += stariString[1000 + 10 * i + 8];
                    noviString += stariString[1000 + 10 * i + 9];
                }
            }
            else
            {
                noviString += stariString[1000 + 10 * i];
                noviString += stariString[1000 + 10 * i + 1];
                noviString += stariString[1000 + 10 * i + 2];
                noviString += stariString[1000 + 10 * i + 3];
                noviString += stariString[1000 + 10 * i + 4];
                noviString += stariString[1000 + 10 * i + 5];
                noviString += stariString[1000 + 10 * i + 6];
                noviString += stariString[1000 + 10 * i + 7];
                noviString += stariString[1000 + 10 * i + 8];
                noviString += stariString[1000 + 10 * i + 9];
            }
        }
        // Everything from 2200 on is copied unchanged. That offset equals 1000 plus ten for each
        // of 120 levels.
        for (int i=2200;i< stariString.Length;i++)
        {
            noviString += stariString[i];
        }

        // The whole file is replaced in one write. Nothing is saved if an earlier index read
        // throws.
        System.IO.File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex+1) + ".text", noviString);
    }

    /// <summary>
    /// Loads the saved run from the active player's file into the shared fields, reading the
    /// offsets the save method writes. These are score at 26-32, time at 33-36, mode at 37, item
    /// pairs from 100, the current level's stars from 300 and sought indices from 600.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        docpath = Application.persistentDataPath;

        string currentVremeNesortiranoString = System.IO.File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        currentPlayerBrojPoena = 1000000 * (currentVremeNesortiranoString[20+6] - '0') + 100000 * (currentVremeNesortiranoString[21+6] - '0') + 10000 * (currentVremeNesortiranoString[22+6] - '0') + 1000 * (currentVremeNesortiranoString[23+6] - '0') + 100 * (currentVremeNesortiranoString[24+6] - '0') + 10 * (currentVremeNesortiranoString[25+6] - '0') + (currentVremeNesortiranoString[26+6] - '0');
        // Converts MMSS back to seconds, so "0205" gives 0*600 + 2*60 + 0*10 + 5 = 125. The float
        // copy starts from that whole value.
        currentPlayerPreostaloVreme = 600 * (currentVremeNesortiranoString[27+6] - '0') + 60 * (currentVremeNesortiranoString[28+6] - '0') + 10 * (currentVremeNesortiranoString[29+6] - '0') + (currentVremeNesortiranoString[30+6] - '0');
        currentPlayerFloatPreostaloVreme = (float)currentPlayerPreostaloVreme;
        currentPlayerTimedRelaxedMode = currentVremeNesortiranoString[31+6] - '0';
        // Mode 0 turns the toggle off and shows the first sprite. Any other digit turns it on and
        // shows the second.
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

        for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
        {
            currentPlayerDaLiSeTraziDatiPredmet[i] = currentVremeNesortiranoString[100 + 2*i] - '0';
            currentPlayerDaLiJeNadjenDatiPredmet[i] = currentVremeNesortiranoString[100+ 2*i + 1] - '0';
        }

        // Depends on brojLevela already being set; level 1 reads offset 300.
        currentPlayerOsvojenBrojZvezdica = currentVremeNesortiranoString[300 + brojLevela - 1] - '0';

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Each index is three digits, so "042" gives 42. The same value is also kept in
            // nizKojiPamtiIndexe.
            nizIndexaDaLiSeTraziDatiPredmet[i] = (currentVremeNesortiranoString[600 + 3*i] - '0')*100+ (currentVremeNesortiranoString[600+3*i + 1] - '0')*10+ (currentVremeNesortiranoString[600 + 3*i + 2] - '0');
            nizKojiPamtiIndexe[i] = nizIndexaDaLiSeTraziDatiPredmet[i];
        }
    }

    /// <summary>
    /// Reads only the mode digit at 37 and updates the toggle and sprite, leaving the other
    /// progress fields untouched.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {
        docpath = Application.persistentDataPath;
        string currentVremeNesortiranoString = System.IO.File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex+1) + ".text");
        currentPlayerTimedRelaxedMode = currentVremeNesortiranoString[37] - '0';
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
    /// Selects the file, with index 0 mapping to Player1.text. The other methods read
    /// activePlayerIndex, not their own index parameter.
    /// </summary>
    public void ProslediIndexAktivnogIgraca(int ind)
    {
        activePlayerIndex = ind;
    }
}
