/*
 * Keeps each player's progress in a fixed-layout text file, Player1.text, Player2.text and so on,
 * under Application.persistentDataPath. Every field is stored as ASCII decimal digits at a fixed
 * character position. UpdateFileOAktivnomIgracu rebuilds the whole string from the stored file and
 * current fields, then overwrites the file. The two read methods parse positions back into fields
 * and set the relaxed-mode toggle and sprite. ProslediIndexAktivnogIgraca sets activePlayerIndex,
 * which chooses the file, so it must run before any read or write.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using System.IO;
using UnityEngine.UI;

public partial class Level12 : MonoBehaviour {

    /// <summary>
    /// Rebuilds the player file as a copy, appending position by position, and keeps most positions
    /// unchanged. levelZavrsen 1 records a finished Score Mode level: it raises the unlocked level
    /// and this level's stars and best score when they improve, and zeroes the Timed Mode fields.
    /// Any other value writes the Timed Mode state: level, score, remaining time, item flags and
    /// item indices. Every append must produce exactly the expected number of characters, or all
    /// later positions shift and the readers parse wrong fields.
    /// </summary>
    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen) {

        int tempLevelZavrsen = levelZavrsen; // 1 je za Score Mode, 2 je za Timed Mode

        int stotine, desetice, jedinice;

        string HASH_sa_fajla;
        // Positions 0-1 are always written as this fixed two-character prefix rather than copied
        // from the file.
        string sadrzajCopija = "A2";

        docpath = Application.persistentDataPath;
        // The file must already exist (File.ReadAllText throws otherwise) and hold at least 2200
        // characters, since positions up to 2199 are indexed directly.
        HASH_sa_fajla = System.IO.File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

        for (int i = 2; i < 20; i++)
        {
            sadrzajCopija += HASH_sa_fajla[i];
        }

        int broj = brojLevela;
        // Splits brojLevela into three digits, e.g. 47 gives 0, 4, 7. Levels of 1000 or more would
        // make stotine two characters and shift the layout.
        stotine = broj / 100;
        broj = broj % 100;
        desetice = broj / 10;
        broj = broj % 10;
        jedinice = broj;

        // u sadrzajCopija string dodajemo proverene otkljucane zakljucane nivoe u Score Mode igranja, i to izlazi za brojLevela 1 do najveceg otkljucanog zakljucanog Score Mode nivoa
        int BROJ_LEVELA_IZ_FAJLA;
        if (tempLevelZavrsen == 1)
        {
            // Subtracting 48 turns an ASCII digit into its value ('0' is 48), so "012" at
            // positions 20-22 gives 12.
            BROJ_LEVELA_IZ_FAJLA = 100 * (HASH_sa_fajla[20] - 48) + 10 * (HASH_sa_fajla[21] - 48) + (HASH_sa_fajla[22] - 48);
            // Positions 20-22 only grow: a stored 12 stays when level 9 is finished, while
            // finishing level 12 or higher writes brojLevela.
            if (BROJ_LEVELA_IZ_FAJLA > brojLevela)
            {
                sadrzajCopija += HASH_sa_fajla[20];
                sadrzajCopija += HASH_sa_fajla[21];
                sadrzajCopija += HASH_sa_fajla[22];
            }
            else
            {
                sadrzajCopija += Convert.ToString(stotine);
                sadrzajCopija += Convert.ToString(desetice);
                sadrzajCopija += Convert.ToString(jedinice);
            }
        }
        else
        {
            // Timed Mode finishes leave the Score Mode unlock level untouched.
            sadrzajCopija += HASH_sa_fajla[20];
            sadrzajCopija += HASH_sa_fajla[21];
            sadrzajCopija += HASH_sa_fajla[22];
        }

        // u sadrzajCopija string dodajemo proverene  otkljucane open nivoe u TIMED MODE or RELAXED MODE igranja
        broj = brojLevela;
        stotine = broj / 100;
        broj = broj % 100;
        desetice = broj / 10;
        broj = broj % 10;
        jedinice = broj;

        // Positions 23-25 hold the Timed Mode level; a Score Mode finish resets them to "000".
        if (tempLevelZavrsen == 1)
        {
            sadrzajCopija += "0";
            sadrzajCopija += "0";
            sadrzajCopija += "0";
        }
        else
        {
            sadrzajCopija += Convert.ToString(stotine);
            sadrzajCopija += Convert.ToString(desetice);
            sadrzajCopija += Convert.ToString(jedinice);
        }

        // u sadrzajCopija string dodajemo currentPlayerBrojPoena
        int temp = currentPlayerBrojPoena;
        int cetiri, tri, dve, jedna, nula, devet, osam;
        // Seven digits for positions 26-32, e.g. 1234567 gives 1,2,3,4,5,6,7. A score above
        // 9,999,999 makes cetiri two characters and shifts every later field.
        cetiri = temp / 1000000;

        temp = temp % 1000000;
        tri = temp / 100000;

        temp = temp % 100000;
        dve = temp / 10000;

        temp = temp % 10000;
        jedna = temp / 1000;

        temp = temp % 1000;
        nula = temp / 100;

        temp = temp % 100;
        devet = temp / 10;

        temp = temp % 10;
        osam = temp;

        if (tempLevelZavrsen == 1)
        {
            sadrzajCopija += "0000000";
        }
        else
        {
            sadrzajCopija += Convert.ToString(cetiri);
            sadrzajCopija += Convert.ToString(tri);
            sadrzajCopija += Convert.ToString(dve);
            sadrzajCopija += Convert.ToString(jedna);
            sadrzajCopija += Convert.ToString(nula);
            sadrzajCopija += Convert.ToString(devet);
            sadrzajCopija += Convert.ToString(osam);
        }

        // u sadrzajCopija string dodajemo currentPlayerPreostaloVreme

        int tempPreostaloVreme;
        // Score Mode writes the full Timed Mode time, so the next timed game starts from
        // UKUPNO_VREME_IGRANJA_TIMED_MODE.
        if (tempLevelZavrsen == 1)
        {
            tempPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        }
        else
        {
            tempPreostaloVreme = currentPlayerPreostaloVreme;
        }
        int tri1, dve1, jedna1, nula1;
        int sestaDate;
        // Seconds become mm:ss digits at positions 33-36. For 754: 754 % 60 = 34, 754 / 60 = 12,
        // giving "1234". The reader restores 600*1 + 60*2 + 10*3 + 4 = 754. Minutes above 99 would
        // not fit the four characters.
        sestaDate = tempPreostaloVreme % 60;
        tri1 = tempPreostaloVreme / 60;

        dve1 = tri1 / 10;
        tri1 = tri1 % 10;

        jedna1 = tri1;

        nula1 = sestaDate / 10;
        sestaDate = sestaDate % 10;

        osam = sestaDate;

        sadrzajCopija += Convert.ToString(dve1);
        sadrzajCopija += Convert.ToString(jedna1);
        sadrzajCopija += Convert.ToString(nula1);
        sadrzajCopija += Convert.ToString(osam);

        // u sadrzajCopija string dodajemo currentPlayerTimedRelaxedMode
        tempPreostaloVreme = currentPlayerTimedRelaxedMode;
        // Position 37 is one character, so the mode flag must be a single digit.
        sadrzajCopija += Convert.ToString(tempPreostaloVreme);

        // u sadrzajCopija string dodajemo indekse 38 do 40
        sadrzajCopija += HASH_sa_fajla[38];
        sadrzajCopija += HASH_sa_fajla[39];
        sadrzajCopija += HASH_sa_fajla[40];

        // u sadrzajCopija ide brojLevela
        broj = brojLevela;
        stotine = broj / 100;
        broj = broj % 100;
        desetice = broj / 10;
        broj = broj % 10;
        jedinice = broj;
        // Positions 41-43 always get the level just played, in either mode.
        sadrzajCopija += Convert.ToString(stotine);
        sadrzajCopija += Convert.ToString(desetice);
        sadrzajCopija += Convert.ToString(jedinice);

        // u sadrzajCopija ide indeks 44 do 99, njih nećemo diraju
        for (int i = 44; i < 100; i++) {
            sadrzajCopija += HASH_sa_fajla[i];
        }

        // u sadrzajCopija string dodajemo currentPlayerDaLiSeTraziDatiPredmet[1..60] i 
        // currentPlayerDaLiJeNadjenDatiPredmet[1..60], tj. FIND THIS, kao i FOUND THIS vrednosti za sve 
        // 60 predmeta
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            // Two digits per item, one flag for FIND THIS and one for FOUND THIS, start at 100.
            // Copying resumes at 220, so UKUPAN_BROJ_PREDMETA items must produce exactly 120
            // characters. Score Mode clears all flags.
            if (tempLevelZavrsen == 1)
            {
                sadrzajCopija += "00";
            }
            else
            {
                sadrzajCopija += Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[i]); // FIND THIS
                sadrzajCopija += Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[i]); // FOUND THIS
            }
        }

        // u sadrzajCopija ide indeks 220 do 300 - 1
        for (int i = 220; i < 300; i++) {
            // Positions 220-299 pass through unchanged.
            sadrzajCopija += HASH_sa_fajla[i];
        }

        // u sadrzajCopija string dodajemo osvojeni broj zvezdica u Score Mode igranja za svaki nivo
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            // One star digit per level starts at 300. Copying resumes at 420, so UKUPAN_BROJ_NIVOA
            // must be 120 for the layout to hold.
            if (i == brojLevela - 1)
            {
                if (tempLevelZavrsen == 1)
                {
                    int previousSpriteLevel;
                    // Only the played level's star count is replaced, and only by a higher Score
                    // Mode result. A repeat with fewer stars keeps the old digit.
                    previousSpriteLevel = HASH_sa_fajla[300 + i] - 48;
                    if (currentPlayerOsvojenBrojZvezdica > previousSpriteLevel)
                    {
                        sadrzajCopija += Convert.ToString(currentPlayerOsvojenBrojZvezdica);
                    }
                    else
                    {
                        sadrzajCopija += HASH_sa_fajla[300 + i];
                    }
                }
                else
                {
                    sadrzajCopija += HASH_sa_fajla[300 + i];
                }
            }
            else
            {
                sadrzajCopija += HASH_sa_fajla[300 + i];
            }
        }

        // u sadrzajCopija ide indeks 420 do 1000 - 1
        if (tempLevelZavrsen == 1)
        {
            // Score Mode copies 420-999 as is, which keeps the stored Timed Mode item indices at
            // 600-635.
            for (int i = 420; i < 1000; i++)
            {
                sadrzajCopija += HASH_sa_fajla[i];
            }
        }
        else
        {
            for (int i = 420; i < 600; i++)
            {
                sadrzajCopija += HASH_sa_fajla[i];
            }

            // Timed Mode rewrites 600 onward with three digits per searched item index. Copying
            // resumes at 636, so UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE must be 12 and each index
            // below 1000.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
                int tempIndexPredmeta = nizIndexaDaLiSeTraziDatiPredmet[i];
                int sto, des, jed;

                sto = tempIndexPredmeta / 100;
                tempIndexPredmeta = tempIndexPredmeta % 100;
                des = tempIndexPredmeta / 10;
                tempIndexPredmeta = tempIndexPredmeta % 10;
                jed = tempIndexPredmeta;

                sadrzajCopija += Convert.ToString(sto);
                sadrzajCopija += Convert.ToString(des);
                sadrzajCopija += Convert.ToString(jed);
            }

            // Everything from 636 up to the best-score table is kept.
            for (int i = 636; i < 1000; i++) {
                sadrzajCopija += HASH_sa_fajla[i];
            }
        }

        // u sadrzajCopija string dodajemo najveci broj poena za svaki nivo
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            // Each level owns a 10-character slot at 1000 + 10*i; 120 levels fill positions up to
            // 2199. Only a Score Mode finish of the played level can replace its slot.
            if (i == brojLevela - 1 && tempLevelZavrsen == 1)
            {
                int tempMAX_SCORE_POINTS;
                tempMAX_SCORE_POINTS = 1000000 * (HASH_sa_fajla[1000 + 10 * i] - 48) +
                    100000 * (HASH_sa_fajla[1000 + 10 * i + 1] - 48) +
                    10000 * (HASH_sa_fajla[1000 + 10 * i + 2] - 48) +
                    1000 * (HASH_sa_fajla[1000 + 10 * i + 3] - 48) +
                    100 * (HASH_sa_fajla[1000 + 10 * i + 4] - 48) +
                    10 * (HASH_sa_fajla[1000 + 10 * i + 5] - 48) +
                    (HASH_sa_fajla[1000 + 10 * i + 6] - 48);

                // Only the first seven characters are compared, so a new score must strictly beat
                // the stored one.
                if (currentPlayerBrojPoena > tempMAX_SCORE_POINTS)
                {
                    // promenimo sekvencu od indeksa 1000 + 10 * i, upisemo currentPlayerBrojPoena
                    temp = currentPlayerBrojPoena;
                    cetiri = temp / 1000000;

                    temp = temp % 1000000;
                    tri = temp / 100000;

                    temp = temp % 100000;
                    dve = temp / 10000;

                    temp = temp % 10000;
                    jedna = temp / 1000;

                    temp = temp % 1000;
                    nula = temp / 100;

                    temp = temp % 100;
                    devet = temp / 10;

                    temp = temp % 10;
                    osam = temp;

                    sadrzajCopija += Convert.ToString(cetiri);
                    sadrzajCopija += Convert.ToString(tri);
                    sadrzajCopija += Convert.ToString(dve);
                    sadrzajCopija += Convert.ToString(jedna);
                    sadrzajCopija += Convert.ToString(nula);
                    sadrzajCopija += Convert.ToString(devet);
                    sadrzajCopija += Convert.ToString(osam);
                    // Pads the slot to ten characters; the three trailing characters are reset to
                    // zeros when a new best is written.
                    sadrzajCopija += "000";
                }
                else
                {
                    sadrzajCopija += HASH_sa_fajla[1000 + 10 * i];
                    sadrzajCopija += HASH_sa_fajla[1000 + 10 * i + 1];
                    sadrzajCopija += HASH_sa_fajla[1000 + 10 * i + 2];
                    sadrzajCopija += HASH_sa_fajla[1000 + 10 * i + 3];
                    sadrzajCopija += HASH_sa_fajla[1000 + 10 * i + 4];
                    sadrzajCopija += HASH_sa_fajla[1000 + 10 * i + 5];
                    sadrzajCopija += HASH_sa_fajla[1000 + 10 * i + 6];
                    sadrzajCopija += HASH_sa_fajla[1000 + 10 * i + 7];
                    sadrzajCopija += HASH_sa_fajla[1000 + 10 * i + 8];
                    sadrzajCopija += HASH_sa_fajla[1000 + 10 * i + 9];
                }
            }
            else
            {
                sadrzajCopija += HASH_sa_fajla[1000 + 10 * i];
                sadrzajCopija += HASH_sa_fajla[1000 + 10 * i + 1];
                sadrzajCopija += HASH_sa_fajla[1000 + 10 * i + 2];
                sadrzajCopija += HASH_sa_fajla[1000 + 10 * i + 3];
                sadrzajCopija += HASH_sa_fajla[1000 + 10 * i + 4];
                sadrzajCopija += HASH_sa_fajla[1000 + 10 * i + 5];
                sadrzajCopija += HASH_sa_fajla[1000 + 10 * i + 6];
                sadrzajCopija += HASH_sa_fajla[1000 + 10 * i + 7];
                sadrzajCopija += HASH_sa_fajla[1000 + 10 * i + 8];
                sadrzajCopija += HASH_sa_fajla[1000 + 10 * i + 9];
            }
        }

        // u sadrzajCopija string dodajemo od indeksa 2200 nadalje
        for (int i = 2200; i < HASH_sa_fajla.Length; i++)
        {
            // Anything past position 2199 is appended unchanged, so longer files keep their tail.
            sadrzajCopija += HASH_sa_fajla[i];
        }

        // ispisati string radi ispisivanja u dati fajl
        System.IO.File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", sadrzajCopija);
    }

    /// <summary>
    /// Loads the Timed Mode state from the active player's file, using the same positions the
    /// writer uses. It needs brojLevela of at least 1, because the star lookup indexes 300 +
    /// brojLevela - 1.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index) {
        docpath = Application.persistentDataPath;
        string HASH_sa_fajla = System.IO.File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

        // za score
        currentPlayerBrojPoena = 1000000 * (HASH_sa_fajla[26] - 48) + 100000 * (HASH_sa_fajla[27] - 48) + 10000 * (HASH_sa_fajla[28] - 48) + 1000 * (HASH_sa_fajla[29] - 48) + 100 * (HASH_sa_fajla[MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE] - 48) + 10 * (HASH_sa_fajla[31] - 48) + (HASH_sa_fajla[32] - 48);

        // za preostalo vreme
        currentPlayerPreostaloVreme = 600 * (HASH_sa_fajla[33] - 48) + 60 * (HASH_sa_fajla[34] - 48) + 10 * (HASH_sa_fajla[35] - 48) + (HASH_sa_fajla[36] - 48);
        // Keeps the float time in step with the integer seconds just parsed.
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;

        // za currentPlayerTimedRelaxedMode
        currentPlayerTimedRelaxedMode = HASH_sa_fajla[37] - 48;

        // aktivirati sliku skrivene pozadine u zavisnosti od vrednosti currentPlayerTimedRelaxedMode
        if (currentPlayerTimedRelaxedMode == 0) {
            // Flag 0 turns the toggle off and shows sprite 0; any other digit turns it on and
            // shows sprite 1.
            levelTimedRelaxedModeToggle.isOn = false;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
        }
        else {
            levelTimedRelaxedModeToggle.isOn = true;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
        }

        // za FIND THIS i FOUND THIS
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            // Reads the FIND THIS and FOUND THIS pairs from 100 + 2*i, matching the writer's item
            // loop.
            currentPlayerDaLiSeTraziDatiPredmet[i] = HASH_sa_fajla[100 + 2 * i] - 48;
            currentPlayerDaLiJeNadjenDatiPredmet[i] = HASH_sa_fajla[100 + 2 * i + 1] - 48;
        }

        // azuriranje OSVOJENOG BROJA ZVEZDICA U SCORE LEVEL COMPLETED
        currentPlayerOsvojenBrojZvezdica = HASH_sa_fajla[300 + brojLevela - 1] - 48;

        // za Timed Mode, kao i za nizKojiPamtiIndexe
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
            // Each three-digit index at 600 + 3*i is loaded into both arrays, so they start
            // identical.
            nizIndexaDaLiSeTraziDatiPredmet[i] = 100 * (HASH_sa_fajla[600 + 3 * i] - 48) + 10 * (HASH_sa_fajla[600 + 3 * i + 1] - 48) + (HASH_sa_fajla[600 + 3 * i + 2] - 48);
            nizKojiPamtiIndexe[i] = nizIndexaDaLiSeTraziDatiPredmet[i];
        }
    }

    /// <summary>
    /// Reads only the mode flag at position 37 and updates the toggle and sprite the same way as
    /// the full loader, leaving all other fields untouched.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index) {
        docpath = Application.persistentDataPath;
        string HASH_sa_fajla = System.IO.File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

        // za currentPlayerTimedRelaxedMode
        currentPlayerTimedRelaxedMode = HASH_sa_fajla[37] - 48;

        // aktivirati sliku skrivene pozadine u zavisnosti od vrednosti currentPlayerTimedRelaxedMode
        if (currentPlayerTimedRelaxedMode == 0) {
            levelTimedRelaxedModeToggle.isOn = false;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
        }
        else {
            levelTimedRelaxedModeToggle.isOn = true;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
        }
    }

    /// <summary>
    /// Stores the zero-based player slot; file names add one, so 0 maps to Player1.text.
    /// </summary>
    public void ProslediIndexAktivnogIgraca(int ind) {
        activePlayerIndex = ind;
    }
}
