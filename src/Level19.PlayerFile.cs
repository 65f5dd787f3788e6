/*
 * Loads and saves one player's progress as a fixed-width record of digit characters in
 * Player<n>.text under Application.persistentDataPath, where n is activePlayerIndex plus one.
 * ProslediIndexAktivnogIgraca sets that index. UpdateFileOAktivnomIgracu reads the whole record
 * and rebuilds it character by character, re-encoding the level, points, time, mode, item flags,
 * stars and scores at fixed offsets and copying every other position unchanged, then writes it
 * back. UzmiPodatkeOProgresuIgracaIzFajla decodes the same offsets into the currentPlayer fields
 * and sets the relaxed-mode toggle. UzmiPodatkeOTimedRelaxedMode does only the toggle step.
 * Positions are read by absolute index, so every field has to keep its width for later offsets to
 * line up.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

using Random = UnityEngine.Random;

public partial class Level19 : MonoBehaviour
{
    /// <summary>
    /// Saves the active player's state; levelZavrsen equal to 1 means the current level was
    /// finished, and any other value saves a game in progress. On a finished level the in-progress
    /// fields are reset to zeros and full time, while the best level, stars and score already
    /// stored are kept unless beaten. The record must be at least 2200 characters, since fixed
    /// indices up to 2199 are read. An out-of-range index throws before the single write at the
    /// end, so the file then stays as it was.
    /// </summary>
    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
    {
        int nivoLevelaZavrsen = levelZavrsen;

        string pisiLiniju, zapisivanjeSAktivnimIgracem;
        // Positions 0 and 1 are never copied from the record; the output always starts with this
        // literal.
        zapisivanjeSAktivnimIgracem = "A2";
        docpath = Application.persistentDataPath;

        // Reads the whole record for the active player; File.ReadAllText throws if the file does
        // not exist.
        pisiLiniju = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

        // prepisati stari deo za Poslednji Ukupan Broj Levela u poslednji Ukupan Broj Levela:
        int i, hiljade, stotine, desetice, jedinice;
        // Copies positions 2 to 19 unchanged, so the output is now 20 characters long, matching
        // the offset of the next field.
        for (i = 2; i < 20; i++)
        {
            zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[i];
        }

        // upisati Level za aktivnog igraca:
        int ukupanBrojLevela = brojLevela;
        // Splits brojLevela into hundreds, tens and units, held in hiljade, stotine and desetice
        // in that order; 47 gives 0, 4, 7. Each digit is one character only while the level is
        // below 1000, which the three-character fields need.
        hiljade = (int)ukupanBrojLevela / 100;
        ukupanBrojLevela = ukupanBrojLevela % 100;
        stotine = (int)ukupanBrojLevela / 10;
        ukupanBrojLevela = ukupanBrojLevela % 10;
        desetice = ukupanBrojLevela / 1;
        jedinice = ukupanBrojLevela;

        // Positions 20-22 keep the highest level reached. On a finished level the larger of the
        // stored value and brojLevela is written (stored 052 with level 47 keeps "052", level 60
        // writes "060"); otherwise the stored characters are copied.
        if (nivoLevelaZavrsen == 1)
        {
            int pomPoslednjiUkupanBrojLevela;
            // Subtracting '0' from each character turns the three digits into a number, e.g.
            // '0','5','2' gives 52.
            pomPoslednjiUkupanBrojLevela = 100 * (pisiLiniju[20] - '0') + 10 * (pisiLiniju[21] - '0') + (pisiLiniju[22] - '0');
            if (pomPoslednjiUkupanBrojLevela > brojLevela)
            {
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[20];
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[21];
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[22];
            }
            else
            {
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(hiljade);
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(stotine);
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(desetice);
            }
        }
        else
        {
            zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[20];
            zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[21];
            zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[22];
        }

        // Same three-digit split again, for positions 23-25: the current level while the level is
        // in progress, "000" once it is finished.
        ukupanBrojLevela = brojLevela;
        hiljade = (int)ukupanBrojLevela / 100;
        ukupanBrojLevela = ukupanBrojLevela % 100;
        stotine = (int)ukupanBrojLevela / 10;
        ukupanBrojLevela = ukupanBrojLevela % 10;
        desetice = ukupanBrojLevela / 1;
        jedinice = ukupanBrojLevela;
        if (nivoLevelaZavrsen == 1)
        {
            zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + "0" + "0" + "0";
        }
        else
        {
            zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(hiljade);
            zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(stotine);
            zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(desetice);
        }

        // upisati Current Player Broj Poena za aktivnog igraca:
        int brojPoena;
        brojPoena = currentPlayerBrojPoena;
        // Seven-digit split of the running points for positions 26-32, most significant first:
        // 1234567 gives 1, 2, 3, 4, 5, 6, 7. The field holds one character per digit only below
        // 10,000,000.
        hiljade = (int)brojPoena / 1000000;
        brojPoena = brojPoena % 1000000;
        stotine = (int)brojPoena / 100000;
        brojPoena = brojPoena % 100000;
        desetice = (int)brojPoena / 10000;
        brojPoena = brojPoena % 10000;
        jedinice = (int)brojPoena / 1000;
        brojPoena = brojPoena % 1000;
        int desetineHiljada = (int)brojPoena / 100;
        brojPoena = brojPoena % 100;
        int stoteHiljada = (int)brojPoena / 10;
        brojPoena = brojPoena % 10;
        int milioni = brojPoena / 1;

        // A finished level stores zero points here, and this is the field
        // UzmiPodatkeOProgresuIgracaIzFajla reads back, so a reload after finishing starts from 0.
        if (nivoLevelaZavrsen == 1)
        {
            zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + "0" + "0" + "0" + "0" + "0" + "0" + "0";
        }
        else
        {
            zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(hiljade);
            zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(stotine);
            zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(desetice);
            zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(jedinice);
            zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(desetineHiljada);
            zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(stoteHiljada);
            zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(milioni);
        }

        int preostaloVreme;
        // Positions 33-36 hold the remaining time in seconds as minutes and seconds. A finished
        // level stores the full timed-mode duration instead of what was left.
        if (nivoLevelaZavrsen == 1)
        {
            preostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        }
        else
        {
            preostaloVreme = currentPlayerPreostaloVreme;
        }

        int desetineMinuti;
        int jediniceMinuti;
        int desetineSekunde;
        int jediniceSekunde;
        // Example: 754 seconds gives 12 minutes and 34 seconds, so the digits 1, 2, 3, 4 are
        // written. The loader turns them back into 600*1 + 60*2 + 10*3 + 4 = 754. Minutes must
        // stay below 100 for the two-digit field.
        int jediniceStovany = preostaloVreme % 60;
        int praviStovanyDesetice = preostaloVreme / 60;
        int praviStovanyJedinice = praviStovanyDesetice % 10;
        int jediniceStovanyTemp = jediniceStovany;
        desetineMinuti = praviStovanyDesetice / 10;
        jediniceMinuti = praviStovanyJedinice;
        desetineSekunde = jediniceStovanyTemp / 10;
        jediniceStovanyTemp = jediniceStovanyTemp % 10;
        jediniceSekunde = jediniceStovanyTemp;

        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(desetineMinuti);
        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(jediniceMinuti);
        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(desetineSekunde);
        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(jediniceSekunde);

        int cifraKojaOznacavaDaLiJeIgracUnutarTimedRelaxedMode;
        // Position 37 is the mode digit that both loaders read to set the toggle; the value has to
        // be a single digit to keep later offsets in place.
        cifraKojaOznacavaDaLiJeIgracUnutarTimedRelaxedMode = currentPlayerTimedRelaxedMode;

        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(cifraKojaOznacavaDaLiJeIgracUnutarTimedRelaxedMode);

        // Positions 38-40 are carried over unchanged.
        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[38];
        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[39];
        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[40];
        // ispisati Current Level is = za aktivnog igraca:
        ukupanBrojLevela = brojLevela;
        // Positions 41-43 always get the current level, finished or not. Here desetice takes the
        // units left after both divisions, so 47 again gives 0, 4, 7.
        hiljade = (int)ukupanBrojLevela / 100;
        ukupanBrojLevela = ukupanBrojLevela % 100;
        stotine = (int)ukupanBrojLevela / 10;
        ukupanBrojLevela = ukupanBrojLevela % 10;
        desetice = ukupanBrojLevela;
        jedinice = ukupanBrojLevela / 1;

        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(hiljade);
        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(stotine);
        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(desetice);

        // koristan deo koji treba iz pisiLiniju preneti direktno u zapisivanjeSAktivnimIgracem:
        for (i = 44; i < 100; i++)
        {
            // Positions 44-99 are copied unchanged, so the item pairs start at 100, the offset the
            // loader reads them from.
            zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[i];
        }

        // !!!!!Deo koji govori koji predmet se trazi za aktivnog igraca, dok se ispisuju ostali predmeti "00"

        for (i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // ispisati da li se traze uopste predmeti i da li su nadjeni predmeti za aktivnog igraca:
            if (nivoLevelaZavrsen == 1)
            {
                // Each item takes two characters, the "sought" flag at 100+2*i and the "found"
                // flag at 101+2*i, and a finished level clears both to '0'. The copy below resumes
                // at 220, so these pairs have to fill exactly positions 100-219. Each flag value
                // must be a single digit.
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + "0" + "0";
            }
            else
            {
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[i]);
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[i]);
            }
        }

        // dalji koristan deo koji treba iz pisiLiniju preneti direktno u zapisivanjeSAktivnimIgracem:
        for (i = 220; i < 300; i++)
        {
            // Positions 220-299 are copied unchanged.
            zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[i];
        }

        // !!!!! Deo koji popunjava 120 polja koja pamte osvojene zvezdice za aktivnog igraca:

        for (i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            // One star digit per level sits at 300+i, and the block ends at 419 where the next
            // copy resumes. Only the slot of the current level can change, and only on a finished
            // level when more stars were earned. Stored '2' with 3 earned writes '3'; with 1
            // earned, '2' stays.
            if (i == brojLevela - 1) // levels are used/counted from 1 to 120 (both included), while the i index is used/counted from 0 to 119 (both included)
            {
                if (nivoLevelaZavrsen == 1)
                {
                    int zvezdicaTemp = pisiLiniju[300 + i] - '0';
                    if (currentPlayerOsvojenBrojZvezdica > zvezdicaTemp)
                    {
                        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(currentPlayerOsvojenBrojZvezdica);
                    }
                    else
                    {
                        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[300 + i];
                    }
                }
                else
                {
                    zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[300 + i];
                }
            }
            else
            {
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[300 + i];
            }
        }

        // A finished level copies 420-999 whole, which keeps the stored sought-item indices.
        // Otherwise 420-599 is copied and the indices at 600 onward are rewritten from
        // nizIndexaDaLiSeTraziDatiPredmet.
        if (nivoLevelaZavrsen == 1)
        {
            // ovde ispisati striktno gledajuci iz izvornog pisiLiniju:
            for (i = 420; i < 1000; i++)
            {
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[i];
            }
        }
        else
        {
            // ovde ispisati striktno gledajuci iz izvornog pisiLiniju:
            for (i = 420; i < 600; i++)
            {
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[i];
            }

            // ovde ispisiati za aktivnog igraca za svako polje po tri Cifre koje ce da popune ostala polja:
            for (i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                int indJedanTemp;
                // Each index is written as three digits at 600+3*i; 7 becomes '0','0','7', the
                // layout the loader parses. The copy that follows resumes at 636, so this block
                // has to end at 635, and each index must be below 1000.
                indJedanTemp = nizIndexaDaLiSeTraziDatiPredmet[i];
                hiljade = (int)indJedanTemp / 100;
                indJedanTemp = indJedanTemp % 100;
                stotine = (int)indJedanTemp / 10;
                indJedanTemp = indJedanTemp % 10;
                desetice = (int)indJedanTemp / 1;
                jedinice = indJedanTemp;

                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(hiljade);
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(stotine);
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(desetice);
            }

            // ovde ispisati striktno gledajuci iz izvornog pisiLiniju:
            for (i = 636; i < 1000; i++)
            {
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[i];
            }
        }

        // Positions 1000-2199 hold ten characters per level: a seven-digit best score and three
        // more characters. On a finished level the current level's slot is replaced only when
        // currentPlayerBrojPoena is higher, and its last three characters then become "000". Every
        // other slot is copied.
        if (nivoLevelaZavrsen == 1)
        {
            int brojPoenaTemp;
            for (i = 0; i < UKUPAN_BROJ_NIVOA; i++)
            {
                // azuriraju se BrojPoena po nivoima

                if (i == brojLevela - 1) // && nivoLevelaZavrsen == 1) je obuhvaceno sa if (nivoLevelaZavrsen == 1)
                {
                    // Parses this level's stored seven-digit score, e.g. "0012500" gives 12500.
                    brojPoenaTemp = 1000000 * (pisiLiniju[1000 + 10 * i] - '0') + 100000 * (pisiLiniju[1000 + 10 * i + 1] - '0') + 10000 * (pisiLiniju[1000 + 10 * i + 2] - '0') + 1000 * (pisiLiniju[1000 + 10 * i + 3] - '0') + 100 * (pisiLiniju[1000 + 10 * i + 4] - '0') + 10 * (pisiLiniju[1000 + 10 * i + 5] - '0') + (pisiLiniju[1000 + 10 * i + 6] - '0');
                    // An equal or lower score keeps all ten stored characters, including the last
                    // three.
                    if (currentPlayerBrojPoena > brojPoenaTemp)
                    {
                        brojPoena = currentPlayerBrojPoena;
                        hiljade = (int)brojPoena / 1000000;
                        brojPoena = brojPoena % 1000000;
                        stotine = (int)brojPoena / 100000;
                        brojPoena = brojPoena % 100000;
                        desetice = (int)brojPoena / 10000;
                        brojPoena = brojPoena % 10000;
                        jedinice = (int)brojPoena / 1000;
                        brojPoena = brojPoena % 1000;
                        desetineHiljada = (int)brojPoena / 100;
                        brojPoena = brojPoena % 100;
                        stoteHiljada = (int)brojPoena / 10;
                        brojPoena = brojPoena % 10;
                        milioni = brojPoena;

                        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(hiljade);
                        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(stotine);
                        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(desetice);
                        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(jedinice);
                        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(desetineHiljada);
                        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(stoteHiljada);
                        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + System.Convert.ToString(milioni);
                        // upisi i to 000 sto preostaje da bi bilo zbir 120*10 = 1200 karakterne linije
                        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + "0" + "0" + "0";
                    }
                    else
                    {
                        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i];
                        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 1];
                        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 2];
                        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 3];
                        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 4];
                        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 5];
                        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 6];
                        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 7];
                        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 8];
                        zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 9];
                    }
                }
                else
                {
                    zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i];
                    zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 1];
                    zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 2];
                    zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 3];
                    zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 4];
                    zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 5];
                    zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 6];
                    zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 7];
                    zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 8];
                    zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 9];
                }
            }
        }
        else
        {
            // While a level is in progress the per-level scores are only copied.
            for (i = 0; i < UKUPAN_BROJ_NIVOA; i++)
            {
                // azuriraju se BrojPoena po nivoima
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i];
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 1];
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 2];
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 3];
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 4];
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 5];
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 6];
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 7];
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 8];
                zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[1000 + 10 * i + 9];
            }
        }

        // prepisati sve sto je preostalo iz izvornog pisiLiniju:
        for (i = 2200; i < pisiLiniju.Length; i++)
        {
            // Everything from 2200 to the end is copied. If every number kept its width, the
            // output is exactly as long as the input.
            zapisivanjeSAktivnimIgracem = zapisivanjeSAktivnimIgracem + pisiLiniju[i];
        }

        // Overwrites the file that was read at the start with the rebuilt record in one call.
        File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", zapisivanjeSAktivnimIgracem);
    }

    /// <summary>
    /// Loads the active player's in-progress state for level brojLevela from the offsets
    /// UpdateFileOAktivnomIgracu writes. After a finished level this yields 0 points, the full time
    /// and cleared item flags. It throws if the file is missing or shorter than the highest offset
    /// read, which is 635.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        // !!!!!!!!!!!!!!!!!!!! OVDE UZMI PODATKE:
        docpath = Application.persistentDataPath;

        string pisiLiniju = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

        // Seven digits at 26-32 become the points, e.g. "0001500" gives 1500.
        currentPlayerBrojPoena = 1000000 * (pisiLiniju[26] - '0') + 100000 * (pisiLiniju[27] - '0') + 10000 * (pisiLiniju[28] - '0') + 1000 * (pisiLiniju[29] - '0') + 100 * (pisiLiniju[30] - '0') + 10 * (pisiLiniju[31] - '0') + (pisiLiniju[32] - '0');
        // Converts the mm and ss digits back to seconds: "1234" gives 600 + 120 + 30 + 4 = 754.
        currentPlayerPreostaloVreme = 600 * (pisiLiniju[33] - '0') + 60 * (pisiLiniju[34] - '0') + 10 * (pisiLiniju[35] - '0') + (pisiLiniju[36] - '0');
        // The float copy starts from the same whole-second value.
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
        // A stored 0 turns the toggle off and shows template sprite 0. Any other character turns
        // it on and shows sprite 1, including a non-digit, since only '0' subtracts to zero.
        currentPlayerTimedRelaxedMode = (pisiLiniju[37] - '0');
        if (currentPlayerTimedRelaxedMode == 0)
        {
            // Setting Toggle.isOn through the property raises the toggle's onValueChanged
            // listeners when the value changes, so they run during loading.
            levelTimedRelaxedModeToggle.isOn = false;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
        }

        // Reads the sought and found flags of each item from 100+2*i and 101+2*i.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            currentPlayerDaLiSeTraziDatiPredmet[i] = (pisiLiniju[100 + 2 * i] - '0');
            currentPlayerDaLiJeNadjenDatiPredmet[i] = (pisiLiniju[100 + 2 * i + 1] - '0');
        }

        // osvojen broj zvezdica aktivnog igraca za trenutni level:
        currentPlayerOsvojenBrojZvezdica = pisiLiniju[300 + brojLevela - 1] - '0';
        // The star digit for level brojLevela comes from 300+brojLevela-1, so brojLevela has to be
        // from 1 to the level count. This loop rebuilds each three-digit sought-item index from
        // 600+3*i and stores it in both arrays, so they start equal.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            nizIndexaDaLiSeTraziDatiPredmet[i] = 100 * (pisiLiniju[600 + 3 * i] - '0') + 10 * (pisiLiniju[600 + 3 * i + 1] - '0') + (pisiLiniju[600 + 3 * i + 2] - '0');
            nizKojiPamtiIndexe[i] = nizIndexaDaLiSeTraziDatiPredmet[i];
        }
    }

    /// <summary>
    /// Refreshes only the mode digit at position 37, the toggle and its sprite, using the same rule
    /// as the full loader: 0 is off, anything else is on.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {
        docpath = Application.persistentDataPath;

        // Reads the whole record just for that one character; it throws if the file is missing or
        // shorter than 38 characters.
        string pisiLiniju = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
        currentPlayerTimedRelaxedMode = (pisiLiniju[37] - '0');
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
    /// Stores the player index that all three file methods use to build the path; 0 maps to
    /// Player1.text. Set it before they run, since they read activePlayerIndex directly.
    /// </summary>
    public void ProslediIndexAktivnogIgraca(int ind)
    {
        activePlayerIndex = ind;
    }
}
