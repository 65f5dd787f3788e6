/*
 * Keeps the active player's progress in a fixed-position text file, Player<n>.text under
 * Application.persistentDataPath, where n is activePlayerIndex plus one;
 * ProslediIndexAktivnogIgraca must set that field before any read or write.
 * UpdateFileOAktivnomIgracu rebuilds the whole file character by character. It copies most ranges
 * unchanged and rewrites the slots for level numbers, score, remaining time, mode, item flags,
 * stars, searched-item indices and per-level best scores from fields of this class.
 * UzmiPodatkeOProgresuIgracaIzFajla and UzmiPodatkeOTimedRelaxedMode read the same offsets back
 * and sync the timed/relaxed toggle and its sprite.
 */
using UnityEngine;

public partial class Level17 : MonoBehaviour
{
    /// <summary>
    /// Builds the new contents in zaSlanje by appending each slot in file order, so every appended
    /// piece must have exactly the width of the slot it replaces or all later offsets shift.
    /// levelZavrsen equal to 1 selects the finished-level write, which zeroes the running level,
    /// score and item flags, resets the time and raises per-level bests. Any other value saves the
    /// running state instead.
    /// </summary>
    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
    {
        int promena = levelZavrsen;
        
        string zaSlanje;
        string citanje;

        // The output always starts with "A2"; characters 0 and 1 of the old file are not carried
        // over, only 2 to 19.
        zaSlanje = "A2";

        docpath = Application.persistentDataPath;

        citanje = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

        for (int i = 2; i < 20; i++)
        {
            zaSlanje = zaSlanje + citanje[i];
        }

        // brojLevela is split into three decimal digits, so it must stay below 1000 to fit a
        // three-character slot; level 17 gives 0, 1, 7.
        int pom = brojLevela;

        int cifra15, cifra16, cifra17;   //NIVO NA KOM JE ZADNJI

        cifra15 = pom / 100;
        pom = pom % 100;

        cifra16 = pom / 10;
        pom = pom % 10;

        cifra17 = pom;

        // Positions 20-22 hold a three-digit level number; on a finished level it becomes the
        // larger of the stored value and brojLevela, so stored 012 with level 17 becomes 017,
        // while stored 025 is kept.
        int kojiDodatakJePoslednjiOtvoren;
        if (promena == 1)
            kojiDodatakJePoslednjiOtvoren = 100 * (citanje[20] - '0') + 10 * (citanje[21] - '0') + (citanje[22] - '0');
        else
            kojiDodatakJePoslednjiOtvoren = 0;

        if (promena == 1)
        {
            if (kojiDodatakJePoslednjiOtvoren > brojLevela)
            {
                zaSlanje = zaSlanje + citanje[20];
                zaSlanje = zaSlanje + citanje[21];
                zaSlanje = zaSlanje + citanje[22];
            }
            else
            {
                zaSlanje = zaSlanje + System.Convert.ToString(cifra15);
                zaSlanje = zaSlanje + System.Convert.ToString(cifra16);
                zaSlanje = zaSlanje + System.Convert.ToString(cifra17);
            }
        }
        else
        {
            zaSlanje = zaSlanje + citanje[20];
            zaSlanje = zaSlanje + citanje[21];
            zaSlanje = zaSlanje + citanje[22];
        }
        ///////////////////

        pom = brojLevela;
        cifra15 = pom / 100;
        pom = pom % 100;

        cifra16 = pom / 10;
        pom = pom % 10;

        cifra17 = pom;

        // Positions 23-25 are zeroed on a finished level and otherwise set to brojLevela.
        if (promena == 1)
        {
            zaSlanje = zaSlanje + "0";
            zaSlanje = zaSlanje + "0";
            zaSlanje = zaSlanje + "0";
        }
        else
        {
            zaSlanje = zaSlanje + System.Convert.ToString(cifra15);
            zaSlanje = zaSlanje + System.Convert.ToString(cifra16);
            zaSlanje = zaSlanje + System.Convert.ToString(cifra17);
        }

        // Positions 26-32 hold the score as seven zero-padded digits, read back from offset 26;
        // 4520 is written 0004520, and the score must stay below 10,000,000 so the first digit
        // stays one character.
        pom = currentPlayerBrojPoena;

        cifra15 = pom / 1000000;
        pom = pom % 1000000;

        cifra16 = pom / 100000;
        pom = pom % 100000;

        cifra17 = pom / 10000;
        pom = pom % 10000;

        int cifra13, cifra14, cifra18, cifra19;
        cifra13 = pom / 1000;
        pom = pom % 1000;

        cifra14 = pom / 100;
        pom = pom % 100;

        cifra18 = pom / 10;
        pom = pom % 10;

        cifra19 = pom;

        if (promena == 1)
            zaSlanje = zaSlanje + "0000000";
        else
        {
            zaSlanje = zaSlanje + System.Convert.ToString(cifra15);
            zaSlanje = zaSlanje + System.Convert.ToString(cifra16);
            zaSlanje = zaSlanje + System.Convert.ToString(cifra17);

            zaSlanje = zaSlanje + System.Convert.ToString(cifra13);
            zaSlanje = zaSlanje + System.Convert.ToString(cifra14);
            zaSlanje = zaSlanje + System.Convert.ToString(cifra18);
            zaSlanje = zaSlanje + System.Convert.ToString(cifra19);
        }

        // Positions 33-36 hold two minute digits then two second digits; a finished level stores
        // the full UKUPNO_VREME_IGRANJA_TIMED_MODE. 754 seconds is 12 minutes 34 seconds, written
        // 1234, and the reader's 600*1 + 60*2 + 10*3 + 4 gives 754 again. Times of 100 minutes or
        // more do not fit two minute digits.
        if (promena == 1)
            pom = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        else
            pom = currentPlayerPreostaloVreme;

        int dodatak1 = pom % 60;
        pom = pom / 60;

        int cifra1, cifra2, cifra3, cifra4;

        cifra1 = pom / 10;
        pom = pom % 10;

        cifra2 = pom;

        cifra3 = dodatak1 / 10;
        dodatak1 = dodatak1 % 10;

        cifra4 = dodatak1;

        zaSlanje = zaSlanje + System.Convert.ToString(cifra1);
        zaSlanje = zaSlanje + System.Convert.ToString(cifra2);
        zaSlanje = zaSlanje + System.Convert.ToString(cifra3);
        zaSlanje = zaSlanje + System.Convert.ToString(cifra4);

        // Position 37 is the timed/relaxed mode; both branches store the same field, which must be
        // a single digit to keep the layout.
        if (promena == 1)
            pom = currentPlayerTimedRelaxedMode;
        else
            pom = currentPlayerTimedRelaxedMode;

        zaSlanje = zaSlanje + System.Convert.ToString(pom);

        // Positions 38-40 are carried over and 41-43 always receive brojLevela as three digits,
        // whichever branch runs.
        zaSlanje = zaSlanje + citanje[38];
        zaSlanje = zaSlanje + citanje[39];
        zaSlanje = zaSlanje + citanje[40];

        pom = brojLevela;

        cifra15 = pom / 100;
        pom = pom % 100;

        cifra16 = pom / 10;
        pom = pom % 10;

        cifra17 = pom;

        zaSlanje = zaSlanje + System.Convert.ToString(cifra15);
        zaSlanje = zaSlanje + System.Convert.ToString(cifra16);
        zaSlanje = zaSlanje + System.Convert.ToString(cifra17);

        // Positions 44-99 are copied so the item flags start at offset 100, matching the reader's
        // 100 + 2*i.
        for (int i = 44; i < 100; i++)
        {
            zaSlanje = zaSlanje + citanje[i];
        }

        // Each item takes two characters, the searched flag then the found flag, so each value
        // must be one digit; a finished level writes 00 for every item. Copying resumes at 220, so
        // the layout lines up only when UKUPAN_BROJ_PREDMETA items fill exactly 120 characters.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (promena == 1)
            {
                zaSlanje = zaSlanje + "0";
                zaSlanje = zaSlanje + "0";
            }
            else
            {
                zaSlanje = zaSlanje + System.Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[i]);
                zaSlanje = zaSlanje + System.Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[i]);
            }
        }

        for (int i = 220; i < 300; i++)
        {
            zaSlanje = zaSlanje + citanje[i];
        }

        // One star digit per level from offset 300. Only the slot at brojLevela minus one can
        // change, and only on a finished level, where it takes the higher of the stored digit and
        // currentPlayerOsvojenBrojZvezdica: stored 2 with new 3 writes 3, stored 3 with new 1
        // keeps 3.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i == (brojLevela - 1))
            {
                if (promena == 1)
                {
                    int pomocnaPromenljiva = citanje[300 + i] - '0';
                    if (currentPlayerOsvojenBrojZvezdica > pomocnaPromenljiva)
                        zaSlanje = zaSlanje + System.Convert.ToString(currentPlayerOsvojenBrojZvezdica);
                    else
                        zaSlanje = zaSlanje + citanje[300 + i];
                }
                else
                {
                    zaSlanje = zaSlanje + citanje[300 + i];
                }
            }
            else
            {
                zaSlanje = zaSlanje + citanje[300 + i];
            }
        }


        // On a finished level positions 420-999 are copied whole, so the searched-item indices at
        // 600 stay as they were.
        if (promena == 1)
        {
            for (int i = 420; i < 1000; i++)
            {
                zaSlanje = zaSlanje + citanje[i];
            }
        }
        else
        {
            //u svakom slucaju mi prepisujem u ovom pozicijama 420 - 599
            for (int i = 420; i < 600; i++)
            {
                zaSlanje = zaSlanje + citanje[i];
            }

            // Each searched-item index is written as three digits from offset 600, the form the
            // reader parses with 600 + 3*i; copying resumes at 636, so these entries must fill
            // exactly 36 characters.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                pom = nizIndexaDaLiSeTraziDatiPredmet[i];

                cifra15 = pom / 100;
                pom = pom % 100;

                cifra16 = pom / 10;
                pom = pom % 10;

                cifra17 = pom;

                zaSlanje = zaSlanje + System.Convert.ToString(cifra15);
                zaSlanje = zaSlanje + System.Convert.ToString(cifra16);
                zaSlanje = zaSlanje + System.Convert.ToString(cifra17);
            }

            for (int i = 636; i < 1000; i++)
            {
                zaSlanje = zaSlanje + citanje[i];
            }
        }

        // From offset 1000 each level has a ten-character record whose first seven digits are a
        // score. On a finished level the current level's record is replaced only when
        // currentPlayerBrojPoena is strictly higher, by the seven score digits followed by 000. An
        // equal or lower score keeps the old record.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i == (brojLevela - 1) && promena == 1)
            {
                int pomocnaPromenljiva = 1000000 * (citanje[1000 + (10 * i)] - '0') + 100000 * (citanje[1000 + (10 * i) + 1] - '0') + 10000 * (citanje[1000 + (10 * i) + 2] - '0') + 1000 * (citanje[1000 + (10 * i) + 3] - '0')
                + 100 * (citanje[1000 + (10 * i) + 4] - '0') + 10 * (citanje[1000 + (10 * i) + 5] - '0') + 1 * (citanje[1000 + (10 * i) + 6] - '0');

                if (currentPlayerBrojPoena > pomocnaPromenljiva)
                {
                    pom = currentPlayerBrojPoena;

                    cifra15 = pom / 1000000;
                    pom = pom % 1000000;

                    cifra16 = pom / 100000;
                    pom = pom % 100000;

                    cifra17 = pom / 10000;
                    pom = pom % 10000;

                    cifra13 = pom / 1000;
                    pom = pom % 1000;

                    cifra14 = pom / 100;
                    pom = pom % 100;

                    cifra18 = pom / 10;
                    pom = pom % 10;

                    cifra19 = pom;

                    zaSlanje = zaSlanje + System.Convert.ToString(cifra15);
                    zaSlanje = zaSlanje + System.Convert.ToString(cifra16);
                    zaSlanje = zaSlanje + System.Convert.ToString(cifra17);

                    zaSlanje = zaSlanje + System.Convert.ToString(cifra13);
                    zaSlanje = zaSlanje + System.Convert.ToString(cifra14);
                    zaSlanje = zaSlanje + System.Convert.ToString(cifra18);
                    zaSlanje = zaSlanje + System.Convert.ToString(cifra19);

                    zaSlanje = zaSlanje + "0" + "0" + "0";
                }
                else
                {
                    zaSlanje = zaSlanje + citanje[1000 + (10 * i)];
                    zaSlanje = zaSlanje + citanje[1000 + (10 * i) + 1];
                    zaSlanje = zaSlanje + citanje[1000 + (10 * i) + 2];
                    zaSlanje = zaSlanje + citanje[1000 + (10 * i) + 3];
                    zaSlanje = zaSlanje + citanje[1000 + (10 * i) + 4];
                    zaSlanje = zaSlanje + citanje[1000 + (10 * i) + 5];
                    zaSlanje = zaSlanje + citanje[1000 + (10 * i) + 6];
                    zaSlanje = zaSlanje + citanje[1000 + (10 * i) + 7];
                    zaSlanje = zaSlanje + citanje[1000 + (10 * i) + 8];
                    zaSlanje = zaSlanje + citanje[1000 + (10 * i) + 9];
                }
            }
            else
            {
                zaSlanje = zaSlanje + citanje[1000 + (10 * i)];
                zaSlanje = zaSlanje + citanje[1000 + (10 * i) + 1];
                zaSlanje = zaSlanje + citanje[1000 + (10 * i) + 2];
                zaSlanje = zaSlanje + citanje[1000 + (10 * i) + 3];
                zaSlanje = zaSlanje + citanje[1000 + (10 * i) + 4];
                zaSlanje = zaSlanje + citanje[1000 + (10 * i) + 5];
                zaSlanje = zaSlanje + citanje[1000 + (10 * i) + 6];
                zaSlanje = zaSlanje + citanje[1000 + (10 * i) + 7];
                zaSlanje = zaSlanje + citanje[1000 + (10 * i) + 8];
                zaSlanje = zaSlanje + citanje[1000 + (10 * i) + 9];
            }
        }

        // The tail from 2200 on is copied as is; it lines up with the end of the level records
        // only when there are 120 of them, the same count the star slots from 300 to 420 imply.
        for (int i = 2200; i < citanje.Length; i++)
        {
            zaSlanje = zaSlanje + citanje[i];
        }

        // The rebuilt string replaces the whole file; if any read above throws, for example on a
        // file too short for an offset, nothing is written.
        System.IO.File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", zaSlanje);
    }


    /// <summary>
    /// Loads the running state of the current level using the offsets UpdateFileOAktivnomIgracu
    /// writes. The score is at 26, time at 33, mode at 37, item flags at 100, stars at 300 and
    /// searched-item indices at 600; each digit becomes a number by subtracting '0'.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        docpath = Application.persistentDataPath;

        string citanje = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

        // The offsets chain the slot widths: the score starts at 26 and is 7 long, so time starts
        // at 33; time is 4 long, so the mode digit is at 37.
        int prviProjektovanDeo = 26;
        int drugiProjektovanDeo = prviProjektovanDeo + 7;
        int treciProjektovanDeo = drugiProjektovanDeo + 4;

        currentPlayerBrojPoena = 1000000 * (citanje[prviProjektovanDeo + 0] - '0') + 100000 * (citanje[prviProjektovanDeo + 1] - '0') + 10000 * (citanje[prviProjektovanDeo + 2] - '0') + 1000 * (citanje[prviProjektovanDeo + 3] - '0')
                                + 100 * (citanje[prviProjektovanDeo + 4] - '0') + 10 * (citanje[prviProjektovanDeo + 5] - '0') + (citanje[prviProjektovanDeo + 6] - '0');

        // Reverses the minutes-and-seconds encoding: tens of minutes count 600 seconds, single
        // minutes 60, then tens of seconds and seconds.
        currentPlayerPreostaloVreme = 600 * (citanje[drugiProjektovanDeo + 0] - '0') + 60 * (citanje[drugiProjektovanDeo + 1] - '0') + 10 * (citanje[drugiProjektovanDeo + 2] - '0') + (citanje[drugiProjektovanDeo + 3] - '0');

        currentPlayerTimedRelaxedMode = citanje[treciProjektovanDeo + 0] - '0';

        // The float copy is seeded from the integer seconds so both start equal.
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

        // Element 0 of mustraRelaxedModeToggleSkrivenaLokacija supplies the sprite for mode 0,
        // element 1 for any other digit.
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
            currentPlayerDaLiSeTraziDatiPredmet[i] = citanje[100 + 2 * i] - '0';
            currentPlayerDaLiJeNadjenDatiPredmet[i] = citanje[100 + 2 * i + 1] - '0';
        }

        // 300 is the start offset of the per-level star digits, where the writer places them.
        currentPlayerOsvojenBrojZvezdica = citanje[300 + brojLevela - 1] - '0'; //-1 jer je indeks od 0 a brojLevela od 1

        // Both arrays receive the same three-digit values parsed from offset 600.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // 000 do 059
            nizIndexaDaLiSeTraziDatiPredmet[i] = 100 * (citanje[600 + 3 * i] - '0') + 10 * (citanje[600 + 3 * i + 1] - '0') + (citanje[600 + 3 * i + 2] - '0');
            nizKojiPamtiIndexe[i] = nizIndexaDaLiSeTraziDatiPredmet[i];
        }
    }

    /// <summary>
    /// Reads only the mode digit at offset 37 and applies it to the toggle and sprite the same way
    /// the full load does.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {
        docpath = Application.persistentDataPath;
        string citanje;

        citanje = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

        currentPlayerTimedRelaxedMode = citanje[37] - '0';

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
    /// Prosledjuje se index aktivnog igraca.
    /// </summary>
    public void ProslediIndexAktivnogIgraca(int ind)
    {
        // Every read and write in this class opens Player followed by this value plus one, so 0
        // selects Player1.text.
        activePlayerIndex = ind;
    }
}
