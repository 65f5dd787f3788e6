/*
 * Keeps the active player's progress in a fixed-layout text file under
 * Application.persistentDataPath and drives three in-level pop-ups: leave current level, times up
 * and level finished. The file methods read Player{activePlayerIndex + 1}.text whole, and each
 * field sits at a fixed character index, so activePlayerIndex must be set through
 * ProslediIndexAktivnogIgraca before any of them runs. The skip method rebuilds the whole string,
 * rewriting a few fields and copying the rest, while the two readers turn digit characters back
 * into fields of this class and set the timed/relaxed toggle. Each pop-up fades over 0.25 seconds,
 * driven by its own timer that gains Time.deltaTime on every fade call and must be reset before
 * each fade. All three pop-ups write into the same textUMeniju rows and show the same
 * slikaZaMenijeULevelu image, so activating one replaces the text of another.
 */
using System;
using System.IO;
using Debug = UnityEngine.Debug;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class MiniGame05 : MonoBehaviour
{
    /// <summary>
    /// Rebuilds the file character by character and writes it back over the same file. The new text
    /// rewrites the first two characters, the level record, points, remaining time, mode and
    /// current level fields, and copies every other index unchanged. The copy loops run up to index
    /// 2999, so the old text must be at least 3000 characters long or indexing throws.
    /// </summary>
    public void UpdateFileOAktivnomIgracuSkip(int index)
    {
        string linijaIzFajla;
        // upis is built left to right, so each append lands at the next index and the order of
        // appends is the file layout; "A2" takes indices 0 and 1.
        string upis = "A2";
        docpath = Application.persistentDataPath;
        // The file is read whole. A missing file or a text that is too short throws before
        // anything is written.
        linijaIzFajla = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        // Indices 2 to 19 are copied as they are, so the next append lands at index 20.
        for (int brojac = 2; brojac < 20; brojac++)
        {
            upis += linijaIzFajla[brojac];
        }
        int temp1, temp2, temp3, temp4;
        int temp0;
        temp0 = brojLevela;

        // Splits brojLevela into hundreds, tens and ones for a three-digit field; 47 gives 0, 4,
        // 7. Values above 999 give a hundreds part of 10 or more, which widens the field by one
        // character.
        temp1 = temp0 / 100;
        temp0 %= 100;
        temp2 = temp0 / 10;
        temp0 %= 10;
        temp3 = temp0;

        // Indices 20-22 hold a three-digit number that is kept only when it is larger than
        // brojLevela, so on this path it never decreases. Stored "015" with brojLevela 12 stays
        // "015", while stored "007" becomes "012".
        int test = 100 * (linijaIzFajla[20] - '0') + 10 * (linijaIzFajla[21] - '0') + (linijaIzFajla[22] - '0');
        if (test > brojLevela)
        {
            upis += linijaIzFajla[20];
            upis += linijaIzFajla[21];
            upis += linijaIzFajla[22];
        }
        else
        {
            upis += Convert.ToString(temp1);
            upis += Convert.ToString(temp2);
            upis += Convert.ToString(temp3);
        }

        temp0 = brojLevela;

        temp1 = temp0 / 100;
        temp0 %= 100;
        temp2 = temp0 / 10;
        temp0 %= 10;
        temp3 = temp0;

        // Indices 23-25 become "000" and indices 26-32 seven zeros. 26-32 is the points field read
        // by UzmiPodatkeOProgresuIgracaIzFajla, so after this write the points read back as 0.
        upis += "0";
        upis += "0";
        upis += "0";
        upis += "0000000";

        // Indices 33-36 get UKUPNO_VREME_IGRANJA_TIMED_MODE as two minute digits and two second
        // digits, the layout the loader turns back into seconds. 150 gives 2 minutes 30 seconds,
        // written "0230". At 100 minutes or more temp1 has two digits and every later index shifts
        // by one.
        temp0 = UKUPNO_VREME_IGRANJA_TIMED_MODE;

        int temp01;

        temp01 = temp0 % 60;
        temp0 = temp0 / 60;

        temp1 = temp0 / 10;
        temp0 %= 10;
        temp2 = temp0;

        temp3 = temp01 / 10;
        temp01 %= 10;
        temp4 = temp01;

        upis += Convert.ToString(temp1);
        upis += Convert.ToString(temp2);
        upis += Convert.ToString(temp3);
        upis += Convert.ToString(temp4);
        
        // Index 37 is the mode digit. A value outside 0-9 would take more than one character.
        temp0 = currentPlayerTimedRelaxedMode;
        upis += Convert.ToString(temp0);

        // Indices 38-40 are kept from the old file.
        upis += linijaIzFajla[38];
        upis += linijaIzFajla[39];
        upis += linijaIzFajla[40];

        // Indices 41-43 always get the current brojLevela, unlike the record at 20-22, which only
        // grows.
        temp0 = brojLevela;

        temp1 = temp0 / 100;
        temp0 %= 100;
        temp2 = temp0 / 10;
        temp0 %= 10;
        temp3 = temp0;

        upis += Convert.ToString(temp1);
        upis += Convert.ToString(temp2);
        upis += Convert.ToString(temp3);

        // From index 44 onward the old text is copied unchanged, in ranges that line up with the
        // per-level block at 300 and the ten-character blocks at 1000.
        for (int brojac = 44; brojac < 100; brojac++)
        {
            upis += linijaIzFajla[brojac];
        }
        
        // The copy loops keep each character at its own index only while the ranges meet end to
        // end. 300 + UKUPAN_BROJ_NIVOA must equal 420, and 1000 + 10 * UKUPAN_BROJ_NIVOA must
        // equal 2200, or
        // every later field shifts.
        for (int brojac = 100; brojac < 300; brojac++)
        {
            upis += linijaIzFajla[brojac];
        }

        // One character per level from index 300. The loader reads level n's stars from index 300
        // + n - 1.
        for (int brojac = 0; brojac < UKUPAN_BROJ_NIVOA; brojac++)
        {
            upis += linijaIzFajla[300 + brojac];
        }

        for (int brojac = 420; brojac < 1000; brojac++)
        {
            upis += linijaIzFajla[brojac];
        }

        // Ten characters per level from index 1000, copied in order.
        for (int brojac = 0; brojac < UKUPAN_BROJ_NIVOA; brojac++)
        {
            upis += linijaIzFajla[1000 + 10 * brojac + 0];
            upis += linijaIzFajla[1000 + 10 * brojac + 1];
            upis += linijaIzFajla[1000 + 10 * brojac + 2];
            upis += linijaIzFajla[1000 + 10 * brojac + 3];
            upis += linijaIzFajla[1000 + 10 * brojac + 4];
            upis += linijaIzFajla[1000 + 10 * brojac + 5];
            upis += linijaIzFajla[1000 + 10 * brojac + 6];
            upis += linijaIzFajla[1000 + 10 * brojac + 7];
            upis += linijaIzFajla[1000 + 10 * brojac + 8];
            upis += linijaIzFajla[1000 + 10 * brojac + 9];
        }

        for (int brojac = 2200; brojac < 3000; brojac++)
        {
            upis += linijaIzFajla[brojac];
        }
        
        // The tail from index 3000 holds the puzzle state that UzmiPodatkeOProgresuIgracaIzFajla
        // reads, copied to the end of the old text.
        for (int brojac = 3000; brojac < linijaIzFajla.Length; brojac++)
        {
            upis += linijaIzFajla[brojac];
        }

        // The old file is replaced in a single WriteAllText call, after the whole string is built.
        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", upis);
    }

    /// <summary>
    /// Loads points, remaining time, mode and the saved puzzle state from fixed indices, turning
    /// each character into a number with c - '0', so each field is expected to hold ASCII digits.
    /// The star count is the only read that depends on the level, so brojLevela must be set before
    /// this call and be at least 1.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        docpath = Application.persistentDataPath;
        string linijaIzFajla = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

        // Seven digits at indices 26-32, most significant first. "0001250" gives 1250.
        currentPlayerBrojPoena = 1000000 * (linijaIzFajla[26] - '0') + 100000 * (linijaIzFajla[27] - '0')
            + 10000 * (linijaIzFajla[28] - '0') + 1000 * (linijaIzFajla[29] - '0')
            + 100 * (linijaIzFajla[30] - '0') + 10 * (linijaIzFajla[31] - '0') + (linijaIzFajla[32] - '0');
        // Indices 33-36 are mm then ss, converted to seconds: "0230" gives 0*600 + 2*60 + 3*10 + 0
        // = 150. The float copy starts from the same value.
        currentPlayerPreostaloVreme = 600 * (linijaIzFajla[33] - '0') + 60 * (linijaIzFajla[34] - '0') + 10 * (linijaIzFajla[35] - '0') + (linijaIzFajla[36] - '0');
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
        currentPlayerTimedRelaxedMode = linijaIzFajla[37] - '0';

        // Any stored digit other than 0 turns the toggle on.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
        }

        // ukupanBrojPokusaja is a single character, so only 0-9 can be stored.
        ukupanBrojPokusaja = linijaIzFajla[3000] - '0';
        for (int brojac = 0; brojac < 4; brojac++)
        {
            // Four digits at 3001-3004 fill trazeniNiz[0..3].
            trazeniNiz[brojac] = linijaIzFajla[3001 + brojac] - '0';
        }
        // Flags at 3005-3008 here and at 3009-3012 below: '0' gives false, and any other character
        // gives true.
        for (int brojac = 0; brojac < 4; brojac++)
        {
            int temp = linijaIzFajla[3005 + brojac] - '0';
            if (temp == 0)
            {
                elementJeResen[brojac] = false;
            }
            else
            {
                elementJeResen[brojac] = true;
            }
        }
        for (int brojac = 0; brojac < 4; brojac++)
        {
            int temp = linijaIzFajla[3009 + brojac] - '0';
            if (temp == 0)
            {
                elementJePostavljen[brojac] = false;
            }
            else
            {
                elementJePostavljen[brojac] = true;
            }
        }
        // These fields subtract '1' instead of '0', so a stored '1' becomes 0 and a stored '0'
        // becomes -1.
        for (int brojac = 0; brojac < 4; brojac++)
        {
            vrstaElementaKojiJePostavljen[brojac] = linijaIzFajla[3013 + brojac] - '1';
        }
        // ranijiPokusaji starts at 3017 and uspesnostRanijiPokusaji at 3049. They are 32 apart, so
        // the two blocks stay separate only while BROJ_ELEMENATA is at most 32.
        for (int brojac = 0; brojac < BROJ_ELEMENATA; brojac++)
        {
            ranijiPokusaji[brojac] = linijaIzFajla[3017 + brojac] - '1';
        }
        for (int brojac = 0; brojac < BROJ_ELEMENATA; brojac++)
        {
            uspesnostRanijiPokusaji[brojac] = linijaIzFajla[3049 + brojac] - '1';
        }
        // Stars for the current level come from the block at 300. Level 1 reads index 300, and
        // level 5 reads index 304.
        currentPlayerOsvojenBrojZvezdica = linijaIzFajla[300 + brojLevela - 1] - '0';
    }

    /// <summary>
    /// Reads only the mode digit at index 37 and sets the toggle the same way as the full loader.
    /// No other field is touched.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {
        docpath = Application.persistentDataPath;
        string linijaIzFajla = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        currentPlayerTimedRelaxedMode = linijaIzFajla[37] - '0';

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
    /// The file methods put activePlayerIndex + 1 in the file name, so ind 0 selects Player1.text.
    /// </summary>
    public void ProslediIndexAktivnogIgraca(int ind)
    {
        activePlayerIndex = ind;
    }
    // leave current level pop-up window
    public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat)
    {
        // Element 1 of each mustra array is the hover image and element 0 the normal one. Hovering
        // one button resets the other, so only one is highlighted. Returns true when pogodjeniObjekat is either
        // button.
        bool temp = false;

        if (leaveCurrentLevelYes == pogodjeniObjekat)
        {
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            temp = true;
        }
        if (leaveCurrentLevelNo == pogodjeniObjekat)
        {
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
            temp = true;
        }

        return temp;
    }
    /// <summary>
    /// Puts both buttons back on their normal image, undoing either hover state.
    /// </summary>
    public void MouseNotOverLeaveCurrentLevel()
    {
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Returns 0 when pogodjeniObjekat is neither button.
    /// </summary>
    public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat) // vraca 1 ako je stisnuto dugme DA, 2 ako je stisnuto dugme NE
    {
        int temp = 0;

        if (leaveCurrentLevelYes == pogodjeniObjekat)
        {
            temp = 1;
        }
        if (leaveCurrentLevelNo == pogodjeniObjekat)
        {
            temp = 2;
        }

        return temp;
    }

    /// <summary>
    /// timeOfAnimationLeaveCurrentLevel is shared by this pop-up's fade-in and fade-out, so it must
    /// be reset before each fade. A fade-out started on a timer already past 0.25 computes 0 at
    /// once and ends on its first call.
    /// </summary>
    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
    {
        timeOfAnimationLeaveCurrentLevel = 0f;
    }
    /// <summary>
    /// Each call adds Time.deltaTime to the timer and maps it to a fraction clamped at 1. At 0.1
    /// seconds the fraction is 0.4: the sprites get a 0.4 gray with alpha 0.4, and the text gets
    /// its target colors scaled by 0.4. Returns true on the first call where the timer exceeds 0.25
    /// seconds, when the fraction is already clamped at 1.
    /// </summary>
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText) // zavrsniColor se poprima od LEVELA
    {
        bool levelFadeInLeaveCurrentLevelEnded = false;

        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
        float temp = timeOfAnimationLeaveCurrentLevel / 0.25f;
        if (temp > 1f)
        {
            temp = 1f;
        }

        float razlomak = temp;

        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            levelFadeInLeaveCurrentLevelEnded = true;
        }

        // Color channels and alpha use the same fraction, so the sprites brighten from black while
        // becoming opaque.
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);

        float pomocna = zavrsniColorNaslov.r * temp;
        float pomocna1 = zavrsniColorNaslov.g * temp;
        float pomocna2 = zavrsniColorNaslov.b * temp;
        float pomocna3 = zavrsniColorNaslov.a * razlomak;

        // Row 0 is the title and takes zavrsniColorNaslov. Each other row up to
        // UKUPAN_BROJ_REDOVA_U_MENIJU takes zavrsniKolorText.
        textUMeniju[0].color = new Color(pomocna, pomocna1, pomocna2, pomocna3);

        for (int brojac = 1; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++)
        {
            pomocna = zavrsniKolorText.r * temp;
            pomocna1 = zavrsniKolorText.g * temp;
            pomocna2 = zavrsniKolorText.b * temp;
            pomocna3 = zavrsniKolorText.a * razlomak;

            textUMeniju[brojac].color = new Color(pomocna, pomocna1, pomocna2, pomocna3);
        }

        return levelFadeInLeaveCurrentLevelEnded;
    }
    /// <summary>
    /// Mirror of the fade-in on the same timer. The fraction runs from 1 down to 0 and is clamped
    /// at 0, so at 0.1 seconds it is 0.6. Returns true once the timer passes 0.25 seconds.
    /// </summary>
    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool levelFadeOutLeaveCurrentLevelEnded = false;

        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
        float temp = 1f - (timeOfAnimationLeaveCurrentLevel / 0.25f);
        if (temp < 0f)
        {
            temp = 0f;
        }

        float razlomak = temp;

        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            levelFadeOutLeaveCurrentLevelEnded = true;
        }

        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);

        textUMeniju[0].color = new Color(temp, 0f, 0f, razlomak);

        int brojac;
        for (brojac = 1; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++)
        {
            textUMeniju[brojac].color = new Color(temp, temp, temp, razlomak);
        }

        float pomocna = zavrsniColorNaslov.r * temp;
        float pomocna1 = zavrsniColorNaslov.g * temp;
        float pomocna2 = zavrsniColorNaslov.b * temp;
        float pomocna3 = zavrsniColorNaslov.a * razlomak;

        textUMeniju[0].color = new Color(pomocna, pomocna1, pomocna2, pomocna3);

        for (brojac = 1; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++)
        {
            pomocna = zavrsniKolorText.r * temp;
            pomocna1 = zavrsniKolorText.g * temp;
            pomocna2 = zavrsniKolorText.b * temp;
            pomocna3 = zavrsniKolorText.a * razlomak;

            textUMeniju[brojac].color = new Color(pomocna, pomocna1, pomocna2, pomocna3);
        }

        return levelFadeOutLeaveCurrentLevelEnded;
    }
    /// <summary>
    /// stringoviZaLeaveCurrentLevel needs at least UKUPAN_BROJ_REDOVA_U_MENIJU entries. Row 0 gets
    /// fontSizeNaslov and every other row gets fontSizeText.
    /// </summary>
    public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
    {
        leaveCurrentLevelPozadina.SetActive(true);
        leaveCurrentLevelYes.SetActive(true);
        leaveCurrentLevelNo.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        for (int brojac = 0; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++)
        {
            textUMeniju[brojac].text = stringoviZaLeaveCurrentLevel[brojac];
            if (brojac == 0)
            {
                textUMeniju[brojac].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[brojac].fontSize = fontSizeText;
            }
        }
        // Only rows 0-2 get separate heights, and rows 3-9 are set to the local origin. The fixed
        // indices 0-9 require textUMeniju to hold at least ten rows.
        textUMeniju[0].transform.localPosition = new Vector3(0f, 150f, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(0f, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(0f, -30f, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
    }

    /// <summary>
    /// Also hides slikaZaMenijeULevelu, which the times up pop-up shows too.
    /// </summary>
    public void DeaktivirajLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Leaves every sprite and text row transparent black with alpha 0, the state a completed
    /// fade-out reaches.
    /// </summary>
    public void ZatamniLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        for (int brojac = 0; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++)
        {
            textUMeniju[brojac].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    // times up pop-up window
    public bool MouseOverTimesUp(GameObject pogodjeniObjekat)
    {
        // This pop-up has only the try again button, so there is no second button to reset.
        bool temp = false;

        if (timesUpTryAgain == pogodjeniObjekat)
        {
            timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            temp = true;
        }

        return temp;
    }
    public void MouseNotOverTimesUp()
    {
        timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Returns 0 for any other object.
    /// </summary>
    public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat) // vraca 1 ako je stisnuto dugme TRY AGAIN
    {
        int temp = 0;

        if (timesUpTryAgain == pogodjeniObjekat)
        {
            temp = 1;
        }

        return temp;
    }

    /// <summary>
    /// timeOfAnimationTimesUp drives both fades of this pop-up and must be reset before each one.
    /// </summary>
    public void SetTimeOfAnimationTimesUpToZero()
    {
        timeOfAnimationTimesUp = 0f;
    }
    /// <summary>
    /// Same timing and fractions as LevelFadeInLeaveCurrentLevel, applied to timesUpPozadina,
    /// timesUpTryAgain and the menu rows.
    /// </summary>
    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText) // zavrsniColor se poprima od LEVELA
    {
        bool levelFadeInTimesUpEnded = false;

        timeOfAnimationTimesUp += Time.deltaTime;
        float temp = timeOfAnimationTimesUp / 0.25f;
        if (temp > 1f)
        {
            temp = 1f;
        }

        float razlomak = temp;

        if (timeOfAnimationTimesUp > 0.25f)
        {
            levelFadeInTimesUpEnded = true;
        }

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);

        float pomocna = zavrsniColorNaslov.r * temp;
        float pomocna1 = zavrsniColorNaslov.g * temp;
        float pomocna2 = zavrsniColorNaslov.b * temp;
        float pomocna3 = zavrsniColorNaslov.a * razlomak;

        textUMeniju[0].color = new Color(pomocna, pomocna1, pomocna2, pomocna3);

        for (int brojac = 1; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++)
        {
            pomocna = zavrsniKolorText.r * temp;
            pomocna1 = zavrsniKolorText.g * temp;
            pomocna2 = zavrsniKolorText.b * temp;
            pomocna3 = zavrsniKolorText.a * razlomak;

            textUMeniju[brojac].color = new Color(pomocna, pomocna1, pomocna2, pomocna3);
        }

        return levelFadeInTimesUpEnded;
    }
    /// <summary>
    /// Same 0.25-second fade-out as the leave pop-up, on timeOfAnimationTimesUp. Returns true once
    /// that time has passed.
    /// </summary>
    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool levelFadeOutTimesUpEnded = false;

        timeOfAnimationTimesUp += Time.deltaTime;
        float temp = 1f - (timeOfAnimationTimesUp / 0.25f);
        if (temp < 0f)
        {
            temp = 0f;
        }

        float razlomak = temp;

        if (timeOfAnimationTimesUp > 0.25f)
        {
            levelFadeOutTimesUpEnded = true;
        }

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);

        float pomocna = zavrsniColorNaslov.r * temp;
        float pomocna1 = zavrsniColorNaslov.g * temp;
        float pomocna2 = zavrsniColorNaslov.b * temp;
        float pomocna3 = zavrsniColorNaslov.a * razlomak;

        textUMeniju[0].color = new Color(pomocna, pomocna1, pomocna2, pomocna3);

        for (int brojac = 1; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++)
        {
            pomocna = zavrsniKolorText.r * temp;
            pomocna1 = zavrsniKolorText.g * temp;
            pomocna2 = zavrsniKolorText.b * temp;
            pomocna3 = zavrsniKolorText.a * razlomak;

            textUMeniju[brojac].color = new Color(pomocna, pomocna1, pomocna2, pomocna3);
        }

        return levelFadeOutTimesUpEnded;
    }
    /// <summary>
    /// Works like AktivirajLeaveCurrentLevel, but the title and the second row take their heights
    /// from the TIMES_UP_ constants and the first row sits at 60. stringoviZaTimesUp also needs
    /// UKUPAN_BROJ_REDOVA_U_MENIJU entries.
    /// </summary>
    public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
    {
        timesUpPozadina.SetActive(true);
        timesUpTryAgain.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        for (int brojac = 0; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++)
        {
            textUMeniju[brojac].text = stringoviZaTimesUp[brojac];
            if (brojac == 0)
            {
                textUMeniju[brojac].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[brojac].fontSize = fontSizeText;
            }
        }
        textUMeniju[0].transform.localPosition = new Vector3(0f, TIMES_UP_MENI_NASLOV_KOORDINATA_Y, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(0f, 60f, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(0f, TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
    }

    /// <summary>
    /// Hides the shared slikaZaMenijeULevelu as well.
    /// </summary>
    public void DeaktivirajTimesUp()
    {
        timesUpPozadina.SetActive(false);
        timesUpTryAgain.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets the background, the button and every text row to alpha 0, the end state of
    /// LevelFadeOutTimesUp.
    /// </summary>
    public void ZatamniTimesUp()
    {
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        for (int brojac = 0; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++)
        {
            textUMeniju[brojac].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    // level finished pop-up window
    public bool MouseOverLevelFinished(GameObject pogodjeniObjekat)
    {
        bool temp = false;

        if (levelFinishedContinue == pogodjeniObjekat)
        {
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            temp = true;
        }

        return temp;
    }
    public void MouseNotOverLevelFinished()
    {
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Returns 0 for any other object.
    /// </summary>
    public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat) // vraca 1 ako je stisnuto dugme CONTINUE
    {
        int temp = 0;

        if (levelFinishedContinue == pogodjeniObjekat)
        {
            temp = 1;
        }

        return temp;
    }

    /// <summary>
    /// timeOfAnimationLevelFinished is shared by three fades: the panel fade-in, the
    /// continue-button fade-in and the fade-out. It must be reset before each of them, or the next
    /// fade starts past 0.25 and jumps straight to its end value.
    /// </summary>
    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        timeOfAnimationLevelFinished = 0f;
    }
    /// <summary>
    /// Fades in the background, the ghost stars, textLevelCompleted and the menu rows. The continue
    /// button is faded separately by LevelFadeInLevelFinishedContinueButton, and the solid stars
    /// are not touched here.
    /// </summary>
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText) // zavrsniColor se poprima od LEVELA
    {
        bool levelFadeInLevelFinishedEnded = false;

        timeOfAnimationLevelFinished += Time.deltaTime;
        float temp = timeOfAnimationLevelFinished / 0.25f;
        if (temp > 1f)
        {
            temp = 1f;
        }

        float razlomak = temp;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            levelFadeInLevelFinishedEnded = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);
        textLevelCompleted.color = new Color(temp, temp, temp, razlomak);

        float pomocna = zavrsniColorNaslov.r * temp;
        float pomocna1 = zavrsniColorNaslov.g * temp;
        float pomocna2 = zavrsniColorNaslov.b * temp;
        float pomocna3 = zavrsniColorNaslov.a * razlomak;

        textUMeniju[0].color = new Color(pomocna, pomocna1, pomocna2, pomocna3);

        for (int brojac = 1; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++)
        {
            pomocna = zavrsniKolorText.r * temp;
            pomocna1 = zavrsniKolorText.g * temp;
            pomocna2 = zavrsniKolorText.b * temp;
            pomocna3 = zavrsniKolorText.a * razlomak;

            textUMeniju[brojac].color = new Color(pomocna, pomocna1, pomocna2, pomocna3);
        }

        return levelFadeInLevelFinishedEnded;
    }
    /// <summary>
    /// Fades only levelFinishedContinue with the same 0.25-second timing. It advances the same
    /// timer as the panel fade-in, so running both in the same frames would make each finish in
    /// half the time.
    /// </summary>
    public bool LevelFadeInLevelFinishedContinueButton()
    {
        bool levelFadeInLevelFinishedEnded = false;

        timeOfAnimationLevelFinished += Time.deltaTime;
        float temp = timeOfAnimationLevelFinished / 0.25f;
        if (temp > 1f)
        {
            temp = 1f;
        }

        float razlomak = temp;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            levelFadeInLevelFinishedEnded = true;
        }

        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);

        return levelFadeInLevelFinishedEnded;
    }

    /// <summary>
    /// Fades out every part of the finished pop-up at once, including the solid stars and the
    /// continue button that the panel fade-in leaves alone. Returns true once the shared timer
    /// passes 0.25 seconds.
    /// </summary>
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool levelFadeOutLevelFinishedEnded = false;

        timeOfAnimationLevelFinished += Time.deltaTime;
        float temp = 1f - (timeOfAnimationLevelFinished / 0.25f);
        if (temp < 0f)
        {
            temp = 0f;
        }

        float razlomak = temp;

        if (timeOfAnimationLevelFinished > 0.25f)
        {
            levelFadeOutLevelFinishedEnded = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(temp, temp, temp, razlomak);
        textLevelCompleted.color = new Color(temp, temp, temp, razlomak);

        float pomocna = zavrsniColorNaslov.r * temp;
        float pomocna1 = zavrsniColorNaslov.g * temp;
        float pomocna2 = zavrsniColorNaslov.b * temp;
        float pomocna3 = zavrsniColorNaslov.a * razlomak;

        textUMeniju[0].color = new Color(pomocna, pomocna1, pomocna2, pomocna3);

        for (int brojac = 1; brojac < UKUPAN_BROJ_REDOVA_U_MENIJU; brojac++)
        {
            pomocna = zavrsniKolorText.r * temp;
            pomocna1 = zavrsniKolorText.g * temp;
            pomocna2 = zavrsniKolorText.b * temp;
            pomocna3 = zavrsniKolorText.a * razlomak;

            textUMeniju[brojac].color = new Color(pomocna, pomocna1, pomocna2, pomocna3);
        }

        return levelFadeOutLevelFinishedEnded;
    }
}
