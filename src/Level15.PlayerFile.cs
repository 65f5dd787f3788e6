/*
 * Saves and loads one player's progress in a fixed-position text file, "PlayerN.text", under
 * Unity's persistent data path. ProslediIndexAktivnogIgraca sets activePlayerIndex, and every
 * other method here uses it to choose N. UpdateFileOAktivnomIgracu reads the whole file and
 * rebuilds it character by character, replacing some fields with this object's live state and
 * copying the rest unchanged, then writes it back. The two loaders parse digits at the same
 * offsets back into fields and set the timed/relaxed toggle and its sprite. The writer and the
 * loaders work only while both keep the same offsets and field widths.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public partial class Level15 : MonoBehaviour
{
    /// <summary>
    /// Builds the new file text in file order, one field after another, so each append must add
    /// exactly as many characters as its field takes, or every later offset shifts. The stored text
    /// must be at least 2200 characters long, since indices up to 2199 are read in every case. With
    /// levelZavrsen equal to 1, the fields at 23, 26 and 100 are zeroed, the time is set to
    /// UKUPNO_VREME_IGRANJA_TIMED_MODE, and the current level's star and best-score entries can
    /// only go up; any other value writes the live state and copies those entries.
    /// </summary>
    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen) //index ovde nije potreban
    {
        string pomocniString;
        string stringSaPodacima;
        int pocetnaCifraIspred;
        int brojDesetica;
        int brojJedinica;
        int jedinicaDesetice;
        int jedinicaJedinice;

        int i;
        int brojL;

        int brojDeseticaH;
        int brojJedinicaH;

        int ll;

        // Characters 0 and 1 are written as this literal instead of being copied; the loop then
        // copies characters 2 to 19 unchanged.
        pomocniString = "A2";
        docpath = Application.persistentDataPath;
        // The file number is activePlayerIndex + 1, so index 0 reads Player1.text.
        stringSaPodacima = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text" );

        for (i = 2; i < 20; i += 1)
        {
            pomocniString += stringSaPodacima[i];
        }

        brojL = brojLevela;

        // Splits the level into three digits, e.g. brojLevela 47 gives 0, 4, 7 and the text "047";
        // only levels 0 to 999 fit the three characters.
        pocetnaCifraIspred = brojL / 100; brojL %= 100;
        brojDesetica = brojL / 10; brojL %= 10;
        brojJedinica = brojL;

        // Characters 20 to 22 hold a three-digit level. With levelZavrsen 1 the field ends up as
        // the larger of the stored value and brojLevela: stored 012 with level 9 keeps "012",
        // while level 15 writes "015". Otherwise it is copied.
        if (levelZavrsen == 1) //ako igra iz relaxed mode pa je naletela na reklamu i posle reklame se vratila na isti nivo
        {
            ll = stringSaPodacima[20] - '0';
            int reklamaBudeGledanaAliLevelNeBudeIgran = 100 * (ll) + 10 * (stringSaPodacima[21] - '0') + (stringSaPodacima[22] - '0');
            if (reklamaBudeGledanaAliLevelNeBudeIgran > brojLevela)
            {
                pomocniString += stringSaPodacima[20];
                pomocniString += stringSaPodacima[21];
                pomocniString += stringSaPodacima[22];
            }
            else
            {
                pomocniString += System.Convert.ToString(pocetnaCifraIspred);
                pomocniString += System.Convert.ToString(brojDesetica);
                pomocniString += System.Convert.ToString(brojJedinica);
            }
        }
        else //ako se vratio na level.scene a nije gledao reklamu
        {
            pomocniString += stringSaPodacima[20];
            pomocniString += stringSaPodacima[21];
            pomocniString += stringSaPodacima[22];
        }


        brojL = brojLevela;

        pocetnaCifraIspred = brojL / 100; brojL %= 100;
        brojDesetica = brojL / 10; brojL %= 10;
        brojJedinica = brojL;

        // Characters 23 to 25 are zeros with levelZavrsen 1, otherwise the current level.
        if (levelZavrsen == 1) //ako igra iz relaxed mode pa je naletela na reklamu i posle reklame se vratila na isti nivo
        {
            pomocniString += "0";
            pomocniString += "0";
            pomocniString += "0";
        }
        else //ako se vratio na level.cs a nije gledao reklamu
        {
            pomocniString += System.Convert.ToString(pocetnaCifraIspred);
            pomocniString += System.Convert.ToString(brojDesetica);
            pomocniString += System.Convert.ToString(brojJedinica);
        }

        // Seven digits for characters 26 to 32, the range UzmiPodatkeOProgresuIgracaIzFajla reads
        // the score from; e.g. 4520 becomes "0004520". Only scores below 10,000,000 fit the seven
        // characters.
        brojL = currentPlayerBrojPoena;

        pocetnaCifraIspred = brojL / 1000000; brojL %= 1000000;
        brojDesetica = brojL / 100000; brojL %= 100000;
        brojJedinica = brojL / 10000; brojL %= 10000;
        jedinicaDesetice = brojL / 1000; brojL %= 1000;
        jedinicaJedinice = brojL / 100; brojL %= 100;
        brojDeseticaH = brojL / 10; brojL %= 10;
        brojJedinicaH = brojL;

        if (levelZavrsen == 1) //ako je level zavrsen u relaxed mode i u relaxed mode nije zabelezena poslednja itteracija (pre ulaska u reklamu)
        {
            pomocniString += "0000000";
        }
        else //u ostalim slucajevima kad je zabelezen/upisan poslednji BrojPoena, i to je bez obzira da li je razlicito od brojaPoena iz vec zabelezene iteracije
        {
            pomocniString += System.Convert.ToString(pocetnaCifraIspred);
            pomocniString += System.Convert.ToString(brojDesetica);
            pomocniString += System.Convert.ToString(brojJedinica);
            pomocniString += System.Convert.ToString(jedinicaDesetice);
            pomocniString += System.Convert.ToString(jedinicaJedinice);
            pomocniString += System.Convert.ToString(brojDeseticaH);
            pomocniString += System.Convert.ToString(brojJedinicaH);
        }

        /////////////zabelezi poslednju iteraciju
        if (levelZavrsen == 1) //ako je nalet na reklamu iz relaxed warunkovanog moda, upisi stvarno najveće moguće vreme jer se igranja ne nastabljuju, baca se koliko god da je se potroši
        {
            brojL = UKUPNO_VREME_IGRANJA_TIMED_MODE; //nije currentPlayerPreostaloVreme; zato sto je ovo zadnje azurirano pre reklame
        }
        else //u ostalim situcijama uzima se preostalo vreme
        {
            brojL = currentPlayerPreostaloVreme;
        }

        int cifraDesetica;
        // Time in seconds is stored as four characters, minutes then seconds, at 33 to 36. For
        // example, 754 is 12 min 34 s, written "1234", and the loader computes 600*1 + 60*2 + 10*3
        // + 4 = 754. Only values up to 5999 fit.
        i = brojL % 60;

        cifraDesetica = brojL / 60;
        pocetnaCifraIspred = cifraDesetica / 10; cifraDesetica %= 10;
        jedinicaDesetice = cifraDesetica;

        brojDesetica = i / 10; i %= 10;
        jedinicaJedinice = i;

        pomocniString += System.Convert.ToString(pocetnaCifraIspred);
        pomocniString += System.Convert.ToString(jedinicaDesetice);
        pomocniString += System.Convert.ToString(brojDesetica);
        pomocniString += System.Convert.ToString(jedinicaJedinice);

        // Character 37 is the mode digit and must be a single digit to keep later offsets. The
        // loaders treat 0 as off and any other digit as on.
        brojL = currentPlayerTimedRelaxedMode;
        pomocniString += System.Convert.ToString(brojL);

        // Characters 38 to 40 are copied unchanged.
        pomocniString += stringSaPodacima[38];
        pomocniString += stringSaPodacima[39];
        pomocniString += stringSaPodacima[40];


        // Characters 41 to 43 always get the current level, whatever levelZavrsen is.
        brojL = brojLevela;

        pocetnaCifraIspred = brojL / 100; brojL %= 100;
        brojDesetica = brojL / 10; brojL %= 10;
        brojJedinica = brojL;

        pomocniString += System.Convert.ToString(pocetnaCifraIspred);
        pomocniString += System.Convert.ToString(brojDesetica);
        pomocniString += System.Convert.ToString(brojJedinica);



        // Characters 44 to 99 are copied unchanged.
        for (i = 44; i < 100; ++i)
        {
            pomocniString += stringSaPodacima[i];
        }

        // Two characters per item from 100, the sought flag and then the found flag, which the
        // loader reads at 100 + 2j and 100 + 2j + 1. Each flag must be one digit. With
        // levelZavrsen 1 both are written as 0.
        for (i = 0; i < UKUPAN_BROJ_PREDMETA; i += 1)
        {
            if (levelZavrsen == 1)
            {
                pomocniString += "00";
            }
            else
            {
                pomocniString += System.Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[i]);
                pomocniString += System.Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[i]);
            }
        }


        // Copies the gap between the item flags and the star table, which needs 100 + 2 *
        // UKUPAN_BROJ_PREDMETA to be no more than 300.
        for (i = 100 + 2 * UKUPAN_BROJ_PREDMETA; i < 300; i += 1)
        {
            pomocniString += stringSaPodacima[i];
        }

        // The star table holds one digit per level, starting at
        // 300. Only the current level's entry can change,
        // and only after an advert. It never goes down: the new star count is written only if it
        // beats the stored one.
        for (i = 0; i < UKUPAN_BROJ_NIVOA; i += 1)
        {
            if (i == (brojLevela - 1))
            {
                if (levelZavrsen == 1)
                {
                    // Stored star digit for this level. For example, stored 2 with 3 earned writes
                    // "3"; stored 2 with 1 earned keeps "2".
                    int brzv = stringSaPodacima[300 + i] - '0';
                    if (currentPlayerOsvojenBrojZvezdica > brzv)
                    {
                        pomocniString += System.Convert.ToString(currentPlayerOsvojenBrojZvezdica);
                    }
                    else
                    {
                        pomocniString += stringSaPodacima[300  + i];
                    }
                }
                else
                {
                    pomocniString += stringSaPodacima[300 + i];
                }
            }
            else
            {
                pomocniString += stringSaPodacima[300 + i];
            }
        }



        ///////////////////////////Zvezdica iz timed ili relaxed mode - START

        if (levelZavrsen == 1)
        {
            // The hard-coded 420 assumes the star table ends there, that is,
            // 300 + UKUPAN_BROJ_NIVOA == 420. Otherwise
            // characters are skipped or duplicated.
            for (int kk = 420; kk < 1000; kk += 1)
            {
                // With levelZavrsen 1, everything from 420 to 999 is copied, including the item
                // index table at 600.
                pomocniString += stringSaPodacima[kk];
            }
        }
        else
        {
            // Otherwise characters 600 to 635 are rewritten with the item index table, three
            // digits per entry (index 7 becomes "007"), the layout the loader reads at 600 + 3i.
            for (int kk = 420; kk < 600; kk += 1)
            {
                pomocniString += stringSaPodacima[kk];
            }

            for (i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i += 1)
            {
                brojL = nizIndexaDaLiSeTraziDatiPredmet[i];

                pocetnaCifraIspred = brojL / 100; brojL %= 100;
                brojDesetica = brojL / 10; brojL %= 10;
                brojJedinica = brojL;

                pomocniString += System.Convert.ToString(pocetnaCifraIspred);
                pomocniString += System.Convert.ToString(brojDesetica);
                pomocniString += System.Convert.ToString(brojJedinica);

            }

            // Copying resumes at 636, which matches the table's end only when
            // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE is 12.
            for (int kk = 636; kk < 1000; kk += 1)
            {
                pomocniString += stringSaPodacima[kk];
            }
        }

        // Each level has a 10-character record from 1000. All
        // records are copied verbatim except the current level's record after an advert.
        for (i = 0; i < UKUPAN_BROJ_NIVOA; i += 1)
        {
            if (i == (brojLevela - 1))
            {

                if (levelZavrsen == 1)
                {
                    int pbpomp;

                    // The level's stored best score is the first seven characters of its
                    // 10-character record, read as a decimal number.
                    pbpomp = 1000000 * (stringSaPodacima[(1000 + 10 * i)] - '0');

                    pbpomp += 100000 * (stringSaPodacima[(1000 + 10 * i + 1)] - '0') + 10000 * (stringSaPodacima[(1000 + 10 * i + 2)] - '0');
                    pbpomp += 1000 * (stringSaPodacima[(1000 + 10 * i + 3)] - '0') + 100 * (stringSaPodacima[(1000 + 10 * i + 4)] - '0');
                    pbpomp += 10 * (stringSaPodacima[(1000 + 10 * i + 5)] - '0') + (stringSaPodacima[(1000 + 10 * i + 6)] - '0');


                    // The record is replaced only by a higher score. The new record is the
                    // seven-digit score followed by "000", so its last three characters are reset.
                    // For example, stored 0005000 with score 7200 becomes "0007200000".
                    if (currentPlayerBrojPoena > pbpomp)
                    {
                        brojL = currentPlayerBrojPoena;

                        pocetnaCifraIspred = brojL / 1000000; brojL %= 1000000;
                        brojDesetica = brojL / 100000; brojL %= 100000;
                        brojJedinica = brojL / 10000; brojL %= 10000;
                        jedinicaDesetice = brojL / 1000; brojL %= 1000;
                        jedinicaJedinice = brojL / 100; brojL %= 100;
                        brojDeseticaH = brojL / 10; brojL %= 10;
                        brojJedinicaH = brojL;


                        pomocniString += System.Convert.ToString(pocetnaCifraIspred);
                        pomocniString += System.Convert.ToString(brojDesetica);
                        pomocniString += System.Convert.ToString(brojJedinica);
                        pomocniString += System.Convert.ToString(jedinicaDesetice);
                        pomocniString += System.Convert.ToString(jedinicaJedinice);
                        pomocniString += System.Convert.ToString(brojDeseticaH);
                        pomocniString += System.Convert.ToString(brojJedinicaH);

                        pomocniString += "0";
                        pomocniString += "0";
                        pomocniString += "0";




                    }
                    else
                    {
                        pomocniString += stringSaPodacima[(1000 + 10 * i)];
                        pomocniString += stringSaPodacima[(1000 + 10 * i + 1)];
                        pomocniString += stringSaPodacima[(1000 + 10 * i + 2)];
                        pomocniString += stringSaPodacima[(1000 + 10 * i + 3)];
                        pomocniString += stringSaPodacima[(1000 + 10 * i + 4)];
                        pomocniString += stringSaPodacima[(1000 + 10 * i + 5)];
                        pomocniString += stringSaPodacima[(1000 + 10 * i + 6)];
                        pomocniString += stringSaPodacima[(1000 + 10 * i + 7)];
                        pomocniString += stringSaPodacima[(1000 + 10 * i + 8)];
                        pomocniString += stringSaPodacima[(1000 + 10 * i + 9)];

                    }

                }
                else
                {
                    pomocniString += stringSaPodacima[(1000 + 10 * i)];
                    pomocniString += stringSaPodacima[(1000 + 10 * i + 1)];
                    pomocniString += stringSaPodacima[(1000 + 10 * i + 2)];
                    pomocniString += stringSaPodacima[(1000 + 10 * i + 3)];
                    pomocniString += stringSaPodacima[(1000 + 10 * i + 4)];
                    pomocniString += stringSaPodacima[(1000 + 10 * i + 5)];
                    pomocniString += stringSaPodacima[(1000 + 10 * i + 6)];
                    pomocniString += stringSaPodacima[(1000 + 10 * i + 7)];
                    pomocniString += stringSaPodacima[(1000 + 10 * i + 8)];
                    pomocniString += stringSaPodacima[(1000 + 10 * i + 9)];

                }

            }
            else
            {
                pomocniString += stringSaPodacima[(1000 + 10 * i)];
                pomocniString += stringSaPodacima[(1000 + 10 * i + 1)];
                pomocniString += stringSaPodacima[(1000 + 10 * i + 2)];
                pomocniString += stringSaPodacima[(1000 + 10 * i + 3)];
                pomocniString += stringSaPodacima[(1000 + 10 * i + 4)];
                pomocniString += stringSaPodacima[(1000 + 10 * i + 5)];
                pomocniString += stringSaPodacima[(1000 + 10 * i + 6)];
                pomocniString += stringSaPodacima[(1000 + 10 * i + 7)];
                pomocniString += stringSaPodacima[(1000 + 10 * i + 8)];
                pomocniString += stringSaPodacima[(1000 + 10 * i + 9)];

            }
        }

        ///////////////////////////Zvezdica iz timed ili relaxed mode - END


        for (i = 2200; i < stringSaPodacima.Length; i += 1)
        {
            // Everything from 2200 on is copied unchanged. This start matches the end of the level
            // records (1000 + 10 * 120) only when UKUPAN_BROJ_NIVOA is 120.
            pomocniString += stringSaPodacima[i];
        }

        // Overwrites the whole file with the rebuilt text, which keeps its length as long as every
        // field kept its width.
        System.IO.File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", pomocniString);
    }

    /// <summary>
    /// Loads live state from the offsets the writer uses: score at 26 to 32, time at 33 to 36, mode
    /// at 37, item flags from 100, this level's stars from the table at 300, and item indices from
    /// 600. Every character read is taken as a digit by subtracting '0'.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index) //index ovde nije potreban
    {
        docpath = Application.persistentDataPath;
        string stringSaPodacima = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

        currentPlayerBrojPoena = (1000000 * (stringSaPodacima[26] - '0')) + (100000 * (stringSaPodacima[27] - '0')) + (10000 * (stringSaPodacima[28] - '0')) +
            (1000 * (stringSaPodacima[29] - '0')) + (100 * (stringSaPodacima[30] - '0')) + (10 * (stringSaPodacima[31] - '0')) + (stringSaPodacima[32] - '0');

        // Minutes-and-seconds digits back to seconds, e.g. "1234" gives 600 + 120 + 30 + 4 = 754.
        currentPlayerPreostaloVreme = (600 * (stringSaPodacima[33] - '0')) + (60 * (stringSaPodacima[34] - '0')) + (10 * (stringSaPodacima[35] - '0')) + (stringSaPodacima[36] - '0');
        // The float copy starts from the same whole number of seconds.
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

        currentPlayerTimedRelaxedMode = (stringSaPodacima[37] - '0');
        // 0 turns the toggle off and shows the sprite of sample 0; any other digit turns it on and
        // shows sample 1, so only those two samples are ever used.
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


        for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j += 1)
        {
            currentPlayerDaLiSeTraziDatiPredmet[j] = stringSaPodacima[100 + 2 * j] - '0';
            currentPlayerDaLiJeNadjenDatiPredmet[j] = stringSaPodacima[100 + 2 * j + 1] - '0';
        }

        // brojLevela counts from 1, so level 1 reads character 300; it must be set before this
        // call.
        currentPlayerOsvojenBrojZvezdica = stringSaPodacima[300 + (brojLevela - 1)] - '0';


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i += 1)
        {
            nizIndexaDaLiSeTraziDatiPredmet[i] = 100 * (stringSaPodacima[600 + 3 * i] - '0') + 10 * (stringSaPodacima[600 + 3 * i + 1] - '0') + (stringSaPodacima[600 + 3 * i + 2] - '0');
            // Both arrays get the same values, so nizKojiPamtiIndexe holds the table as loaded.
            nizKojiPamtiIndexe[i] = nizIndexaDaLiSeTraziDatiPredmet[i];
        }

    }

    /// <summary>
    /// Reads only the mode digit at 37 and applies the same toggle and sprite choice as the full
    /// loader, leaving the other fields as they are.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index) //index ovde nije potreban
    {
        docpath = Application.persistentDataPath;
        string stringSaPodacima = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");


        currentPlayerTimedRelaxedMode = (stringSaPodacima[37] - '0');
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
    /// Chooses the file for every method here: index 0 maps to Player1.text, so this must run
    /// before them for another player's file to be used.
    /// </summary>
    public void ProslediIndexAktivnogIgraca(int ind)
    {
        activePlayerIndex = ind;
    }
}
