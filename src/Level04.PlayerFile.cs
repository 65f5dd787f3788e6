/*
 * Saves and restores the active player's progress in a fixed-layout text file, Player<n>.text
 * under Application.persistentDataPath, where n is activePlayerIndex + 1 as set by
 * ProslediIndexAktivnogIgraca. UpdateFileOAktivnomIgracu rebuilds the whole file one character at
 * a time. It copies most spans from the old file and rewrites the level counters, points, time,
 * mode, item flags, stars and best score. UzmiPodatkeOProgresuIgracaIzFajla and
 * UzmiPodatkeOTimedRelaxedMode read the same offsets back into the currentPlayer fields and update
 * the mode toggle. The writer and the readers must agree on every offset, the active index must be
 * set before any of them runs, and the file must already exist.
 */
using UnityEngine;
using System.IO;
using UnityEngine.UI;
public partial class Level04 : MonoBehaviour {

    // metoda koja azurira fajl aktivnog igraca, prebacuju se informacije o tom igracu u nov fajl, svashta nesto
    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
    {
        // A levelZavrsen of 1 is the finished-level case, as the branch comments below say. Any
        // other value is treated as a pause, which keeps the in-progress points, items and time
        // instead of resetting them.
        int uAkciji = levelZavrsen;
        docpath = Application.persistentDataPath;
        // The file is read once, and every later step indexes this string by absolute position, so
        // a file shorter than any offset used here throws IndexOutOfRangeException.
        string procitanoIzFajla = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

        // Positions 0 and 1 are always replaced with "A2", and positions 2..19 are copied as they
        // are, so the string is exactly 20 characters long before the level fields.
        string noviFajl = "A2";
        for (int i = 2; i < 20; i++)
        {
            noviFajl += procitanoIzFajla[i];
        }
        // ovaj deo obuhvata CurrentLevel, cilj je da on uvek da najveci level do kog je igrac stigao

        int temp = brojLevela;
        // Splits brojLevela into three decimal digits, e.g. 47 gives k1=0, k2=4, k3=7, written as
        // "047".
        int k1 = temp / 100;
        temp %= 100;
        int k2 = temp / 10;
        temp %= 10;
        int k3 = temp;

        if (uAkciji == 1)
        {

            // On a finished level the stored level at 20..22 is parsed and kept if it is larger,
            // so this field never goes down. Stored "012" with brojLevela 9 stays "012"; with
            // brojLevela 15 it becomes "015".
            int proveraLevela = 100 * (procitanoIzFajla[20] - '0') + 10 * (procitanoIzFajla[21] - '0') + (procitanoIzFajla[22] - '0');
            if (proveraLevela > brojLevela)
            {

                noviFajl += procitanoIzFajla[20];
                noviFajl += procitanoIzFajla[21];
                noviFajl += procitanoIzFajla[22];
            }
            else
            {
                noviFajl += System.Convert.ToString(k1);
                noviFajl += System.Convert.ToString(k2);
                noviFajl += System.Convert.ToString(k3);
            }

        }
        else
        {
            noviFajl += procitanoIzFajla[20];
            noviFajl += procitanoIzFajla[21];
            noviFajl += procitanoIzFajla[22];
        }

        // ovaj deo se odnosi na CompletedSceneLev
        temp = brojLevela;
        k1 = temp / 100;
        temp %= 100;
        k2 = temp / 10;
        temp %= 10;
        k3 = temp;
        // Positions 23..25: finishing clears them to "000", while a pause writes the current level
        // number there.
        if (uAkciji == 1)
        {
            noviFajl += "0";
            noviFajl += "0";
            noviFajl += "0";
        }
        else
        {
            noviFajl += System.Convert.ToString(k1);
            noviFajl += System.Convert.ToString(k2);
            noviFajl += System.Convert.ToString(k3);
        }

        // onda je i deo za CurrentPoints

        temp = currentPlayerBrojPoena;
        // Points are spread over seven digits at 26..32, e.g. 1234 gives "0001234"; the reader
        // rebuilds the value with the same powers of ten. Finishing writes all zeros.
        int a1 = temp/1000000;
        temp %= 1000000;
        int a2 = temp / 100000;
        temp %= 100000;
        int a3 = temp / 10000;
        temp %= 10000;
        int a4 = temp / 1000;
        temp %= 1000;
        int a5 = temp / 100;
        temp %= 100;
        int a6 = temp / 10;
        temp %= 10;
        int a7 = temp;

        if (uAkciji == 1)
        {
           noviFajl += "0000000";
            
        }
        else
        {
            noviFajl += System.Convert.ToString(a1);
            noviFajl += System.Convert.ToString(a2);
            noviFajl += System.Convert.ToString(a3);
            noviFajl += System.Convert.ToString(a4);
            noviFajl += System.Convert.ToString(a5);
            noviFajl += System.Convert.ToString(a6);
            noviFajl += System.Convert.ToString(a7);
        }


        // A finished level stores the full timed-mode duration, so the next start begins with a
        // full clock; a pause stores the seconds still left.
        if(uAkciji == 1)
        {
            // level je zavrsen
            temp = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        }
        else
        {
            //u pitanju je pauza, sacuvaj zaostalo vreme
            temp = currentPlayerPreostaloVreme;
        }
        // Seconds become two minute digits and two second digits at 33..36. For 605: t3=5,
        // minutes=10, so t1=1, t2=0, t4=0, giving "1005". The reader computes 600*1 + 60*0 + 10*0
        // + 5 = 605.
        int t3 = temp % 60;
        temp /= 60;
        int t1 = temp / 10;
        temp %= 10;
        int t2 = temp;

        int t4 = t3/10;
        t3 %= 10;

        noviFajl += System.Convert.ToString(t1);
        noviFajl += System.Convert.ToString(t2);
        noviFajl += System.Convert.ToString(t4);
        noviFajl += System.Convert.ToString(t3);

        // deo za timer koji je timedrelaxed
        temp = currentPlayerTimedRelaxedMode;
        // Position 37 holds the timed/relaxed mode. The reader takes a single character minus '0',
        // so the layout holds only one digit here.
        noviFajl += System.Convert.ToString(temp);

        // delovi za sound i vibro
        noviFajl += procitanoIzFajla[38];
        // Positions 38..40 are copied as they are. The current level is then written again at
        // 41..43 whatever levelZavrsen is.
        noviFajl += procitanoIzFajla[39];
        noviFajl += procitanoIzFajla[40];



        // deo za currentlevel

        temp = brojLevela;
        k1 = temp / 100;
        temp %= 100;
        k2 = temp / 10;
        temp %= 10;
        k3 = temp;

            noviFajl += System.Convert.ToString(k1);
            noviFajl += System.Convert.ToString(k2);
            noviFajl += System.Convert.ToString(k3);
        


        // deo za SettingsPanel
        for (int i = 44; i <100; i++)
        {
            // Positions 44..99 are copied unchanged.
            noviFajl += procitanoIzFajla[i];
        }

        // deo za niz 20 0 i 0 1
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Each item adds two characters from position 100 on, the sought flag then the found
            // flag, matching the reader's 100 + 2*i; finishing writes "00". The copy below
            // restarts at absolute 220, so offsets only stay aligned when these pairs end at 219.
            if(uAkciji == 1)
            {
                noviFajl += "00";
            }
            else
            {
                noviFajl += System.Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[i]);
                noviFajl += System.Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[i]);
            }
        }


        // deo za niz20
        for (int i = 220; i < 300; i++)
        {
            // Positions 220..299 are copied unchanged.
            noviFajl += procitanoIzFajla[i];
        }

        // Stars per level sit at 300 + i. Only the entry for brojLevela - 1 can change, and only
        // on a finished level with more stars than stored: stored '2' with 3 earned becomes '3',
        // with 1 earned it stays '2'.
        for (int i = 0; i<UKUPAN_BROJ_NIVOA; i++)
        {
            if(i == brojLevela - 1)
            {
                if (uAkciji == 1)
                {
                    temp = procitanoIzFajla[300 + i] - '0';
                    if (currentPlayerOsvojenBrojZvezdica > temp)
                    {
                        noviFajl += System.Convert.ToString(currentPlayerOsvojenBrojZvezdica);
                    }
                    else
                    {
                        noviFajl += procitanoIzFajla[300 + i];
                    }

                }
                else
                {
                    noviFajl += procitanoIzFajla[300 + i];
                }
            }
            else
            {
                noviFajl += procitanoIzFajla[300 + i];
            }
        }

        if (uAkciji == 1)
        {
            // On finish, 420..999 are copied verbatim, so the sought-item indices at 600 keep
            // their old values.
            for (int i = 420; i <1000; i++)
            {
                noviFajl += procitanoIzFajla[i];
            }
        }
        else
        {
            // On a pause, 420..599 are copied, then each sought index is written as three digits
            // from 600. Copying resumes at 636, which lines up only when
            // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE * 3 equals 36.
            for (int i = 420; i < 600; i++)
            {
                noviFajl += procitanoIzFajla[i];
            }
            for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                temp = nizIndexaDaLiSeTraziDatiPredmet[i];
                k1 = temp / 100;
                temp %= 100;
                k2 = temp / 10;
                temp %= 10;
                k3 = temp;

                noviFajl += System.Convert.ToString(k1);
                noviFajl += System.Convert.ToString(k2);
                noviFajl += System.Convert.ToString(k3);
            }

            // deo nakon toga FoundLevScore
            for (int i = 636; i < 1000; i++)
            {
                noviFajl += procitanoIzFajla[i];
            }

        }

        // Each level has a 10-character record at 1000 + 10*i whose first seven digits are the
        // best score. On finish with a higher score, the record is replaced by the new seven
        // digits plus "000", e.g. stored 0000500 and 800 points gives "0000800000". Otherwise all
        // ten characters are copied.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA;  i++)
        {
            if (i == brojLevela - 1 && uAkciji == 1)
            {
                int score = 1000000 * (procitanoIzFajla[1000 + 10 * i] - '0') + 100000 * (procitanoIzFajla[1000 + 10 * i + 1] - '0') + 10000 * (procitanoIzFajla[1000 + 10 * i + 2] - '0')
                    + 1000 * (procitanoIzFajla[1000 + 10 * i + 3] - '0') + 100 * (procitanoIzFajla[1000 + 10 * i + 4] - '0') + 10 * (procitanoIzFajla[1000 + 10 * i + 5] - '0')
                    + (procitanoIzFajla[1000 + 10 * i + 6] - '0');
                if (currentPlayerBrojPoena > score)
                {
                    temp = currentPlayerBrojPoena;
                    a1 = temp / 1000000;
                    temp %= 1000000;
                    a2 = temp / 100000;
                    temp %= 100000;
                    a3 = temp / 10000;
                    temp %= 10000;
                    a4 = temp / 1000;
                    temp %= 1000;
                    a5 = temp / 100;
                    temp %= 100;
                    a6 = temp / 10;
                    temp %= 10;
                    a7 = temp;

                    noviFajl += System.Convert.ToString(a1);
                    noviFajl += System.Convert.ToString(a2);
                    noviFajl += System.Convert.ToString(a3);
                    noviFajl += System.Convert.ToString(a4);
                    noviFajl += System.Convert.ToString(a5);
                    noviFajl += System.Convert.ToString(a6);
                    noviFajl += System.Convert.ToString(a7);

                    noviFajl += "000";
                }
                else
                {
                    noviFajl += procitanoIzFajla[1000 + 10 * i];
                    noviFajl += procitanoIzFajla[1000 + 10 * i + 1];
                    noviFajl += procitanoIzFajla[1000 + 10 * i + 2];
                    noviFajl += procitanoIzFajla[1000 + 10 * i + 3];
                    noviFajl += procitanoIzFajla[1000 + 10 * i + 4];
                    noviFajl += procitanoIzFajla[1000 + 10 * i + 5];
                    noviFajl += procitanoIzFajla[1000 + 10 * i + 6];
                    noviFajl += procitanoIzFajla[1000 + 10 * i + 7];
                    noviFajl += procitanoIzFajla[1000 + 10 * i + 8];
                    noviFajl += procitanoIzFajla[1000 + 10 * i + 9];

                }
            }
            else
            {
                noviFajl += procitanoIzFajla[1000 + 10 * i];
                noviFajl += procitanoIzFajla[1000 + 10 * i + 1];
                noviFajl += procitanoIzFajla[1000 + 10 * i + 2];
                noviFajl += procitanoIzFajla[1000 + 10 * i + 3];
                noviFajl += procitanoIzFajla[1000 + 10 * i + 4];
                noviFajl += procitanoIzFajla[1000 + 10 * i + 5];
                noviFajl += procitanoIzFajla[1000 + 10 * i + 6];
                noviFajl += procitanoIzFajla[1000 + 10 * i + 7];
                noviFajl += procitanoIzFajla[1000 + 10 * i + 8];
                noviFajl += procitanoIzFajla[1000 + 10 * i + 9];

            }
        }

        // Everything from 2200 to the end is kept. The records above write 10 * UKUPAN_BROJ_NIVOA
        // characters, which meet 2200 only when that product is 1200.
        for (int i = 2200; i < procitanoIzFajla.Length; i++)
        {
            noviFajl += procitanoIzFajla[i];
        }
        

        // The rebuilt string replaces the old file's contents in one write.
        File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", noviFajl);

    
    }

    // metoda koja preuzima iz fajla podatke aktivnog igraca
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        docpath = Application.persistentDataPath;
        string procitanoIzFajla = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
        // Reads the seven point digits at 26..32, the same layout the writer produces.
        currentPlayerBrojPoena = 1000000 * (procitanoIzFajla[26] - '0')
            + 100000 * (procitanoIzFajla[27] - '0') + 10000 * (procitanoIzFajla[28] - '0') + 1000 * (procitanoIzFajla[29] - '0')
            + 100 * (procitanoIzFajla[30] - '0') + 10 * (procitanoIzFajla[31] - '0') + (procitanoIzFajla[32] - '0');

        // Minutes and seconds at 33..36 become total seconds, e.g. "1005" gives 605.
        currentPlayerPreostaloVreme = 600 * (procitanoIzFajla[33] - '0') + 60 * (procitanoIzFajla[34] - '0') +
            10 * (procitanoIzFajla[35] - '0') + (procitanoIzFajla[36] - '0');

        // The float timer starts from the same whole number of seconds.
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
        currentPlayerTimedRelaxedMode = procitanoIzFajla[37] - '0';
        // Mode 0 turns the toggle off and copies the sprite from pattern 0; any other digit turns
        // it on and uses pattern 1.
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
            // Reads the sought and found flag pair for each item from 100 + 2*i, one digit each.
            currentPlayerDaLiSeTraziDatiPredmet[i] = procitanoIzFajla[100 + 2 * i] - '0';
            currentPlayerDaLiJeNadjenDatiPredmet[i] = procitanoIzFajla[100 + 2 * i + 1] - '0';
        }
        // a na 300 + brojlevela se cuva maksimalan broj osvojenih zvezdica


        currentPlayerOsvojenBrojZvezdica = procitanoIzFajla[300 + brojLevela - 1] - '0';

        // ovaj deo se odnosi na niz od 12 indeksa

        for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Each sought index is three digits from 600 + 3*i, and nizKojiPamtiIndexe receives
            // the same value.
            nizIndexaDaLiSeTraziDatiPredmet[i] = 100 * (procitanoIzFajla[600 + 3 * i] - '0') + 10 * (procitanoIzFajla[600 + 3 * i + 1] - '0') + (procitanoIzFajla[600 + 3 * i + 2] - '0');
            nizKojiPamtiIndexe[i] = nizIndexaDaLiSeTraziDatiPredmet[i];
        }
    }
    /// <summary>
    /// Reads only the mode digit at 37 and applies the same toggle and sprite update as the full
    /// progress reader.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {
        docpath = Application.persistentDataPath;
        string procitanoIzFajla = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
        currentPlayerTimedRelaxedMode = procitanoIzFajla[37] - '0';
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
        // Sets the index that all three file methods use to pick the file, e.g. 0 selects
        // Player1.text.
        activePlayerIndex = ind;
    }
}
