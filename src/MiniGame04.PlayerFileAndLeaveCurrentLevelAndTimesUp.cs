/*
 * Saves and loads a player's progress in a fixed-position text file named Player plus the
 * one-based player index, and drives three in-level overlay menus: leave current level, time's up
 * and level finished. The file is read as single characters at fixed offsets, with each number
 * stored as decimal digits, so the writer and both readers here must agree on every position. Each
 * menu follows one pattern: an activate method shows its objects and fills the shared textUMeniju
 * rows, and hover and press methods compare the object passed in with the menu's buttons. Fade
 * methods advance a per-menu timer by Time.deltaTime over 0.25 seconds. A menu's fade-in and
 * fade-out share that timer, so it must be zeroed before each fade starts.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame04 : MonoBehaviour
{
    /// <summary>
    /// Rewrites the active player's file after a skip. The score is reset to zero, the time to the
    /// full timed-mode total, and the three-digit field at 20 to 22 can only go up. The string is
    /// rebuilt in order from position 0, and most ranges are copied unchanged, so each appended
    /// piece must be exactly as long as the range it replaces or every later offset shifts.
    /// ReadAllText throws if the file is missing, and a file shorter than any index read here
    /// throws IndexOutOfRangeException.
    /// </summary>
    public void UpdateFileOAktivnomIgracuSkip(int index)
    {
        string textIzFajla;
        // The first two characters are always written as A2, whatever the file held, and
        // characters 2 to 19 are copied after them.
        string text = "A2";
        docpath = Application.persistentDataPath;
        textIzFajla = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

        for (int i = 2; i < 20; i++)
        {
            text = text + textIzFajla[i];
        }

        // Splits brojLevela into hundreds, tens and units so it can be written as three
        // characters, for example 47 gives 0, 4 and 7.
        int brojReda;
        brojReda = brojLevela;
        int stoticeBrojReda = brojReda / 100;

        brojReda = brojReda % 100;
        int deseticeBrojReda = brojReda / 10;

        brojReda = brojReda % 10;
        int jediniceBrojReda = brojReda;

        // Reads positions 20 to 22 as a three-digit number, for example "052" gives 52. The larger
        // of it and brojLevela is written back, so this field never goes down on a skip. On a tie
        // brojLevela is written, which is the same value.
        int brLevTimedRelaxedModeIzFajlaSkip = 100 * (textIzFajla[20] - '0') + 10 * (textIzFajla[21] - '0') + (textIzFajla[22] - '0');
        if(brLevTimedRelaxedModeIzFajlaSkip > brojLevela)
        {
            text = text + textIzFajla[20];
            text = text + textIzFajla[21];
            text = text + textIzFajla[22];
        }
        else
        {
            text = text + System.Convert.ToString(stoticeBrojReda);
            text = text + System.Convert.ToString(deseticeBrojReda);
            text = text + System.Convert.ToString(jediniceBrojReda);
        }

        brojReda = brojLevela;
        stoticeBrojReda = brojReda / 100;

        brojReda = brojReda % 100;
        deseticeBrojReda = brojReda / 10;

        brojReda = brojReda % 10;
        jediniceBrojReda = brojReda;

        // Positions 23 to 25 become 000, and the seven-digit score at 26 to 32, which
        // UzmiPodatkeOProgresuIgracaIzFajla reads, becomes 0000000.
        text = text + "0";
        text = text + "0";
        text = text + "0";

        text = text + "0000000";

        // The full timed-mode time in seconds is written at 33 to 36 as minute tens, minute units,
        // second tens and second units, whatever the variable names say. For example 150 seconds
        // gives 2 minutes and 30 seconds, written 0230, and the reader's weights of 600, 60, 10
        // and 1 turn that back into 150. The total must stay under 6000 seconds, or the minute
        // tens take two characters and every later offset shifts.
        brojReda = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        int minute = brojReda / 60;
        int sekunde = brojReda % 60;

        stoticeBrojReda = minute / 10;
        minute = minute % 10;
        deseticeBrojReda = minute;
        jediniceBrojReda = sekunde / 10;
        sekunde = sekunde % 10;
        int jediniceDesetinaSekunde = sekunde;

        text = text + System.Convert.ToString(stoticeBrojReda);
        text = text + System.Convert.ToString(deseticeBrojReda);
        text = text + System.Convert.ToString(jediniceBrojReda);
        text = text + System.Convert.ToString(jediniceDesetinaSekunde);

        // Position 37 holds the relaxed-mode setting as one digit, the same digit both loaders
        // below read back.
        brojReda = currentPlayerTimedRelaxedMode;
        text = text + System.Convert.ToString(brojReda);

        // Positions 38 to 40 are copied, and positions 41 to 43 get brojLevela as three digits.
        text = text + textIzFajla[38];
        text = text + textIzFajla[39];
        text = text + textIzFajla[40];

        brojReda = brojLevela;
        stoticeBrojReda = brojReda / 100;

        brojReda = brojReda % 100;
        deseticeBrojReda = brojReda / 10;

        brojReda = brojReda % 10;
        jediniceBrojReda = brojReda;

        text = text + System.Convert.ToString(stoticeBrojReda);
        text = text + System.Convert.ToString(deseticeBrojReda);
        text = text + System.Convert.ToString(jediniceBrojReda);

        // Positions 44 to 299 are copied unchanged.
        for (int i = 44; i < 100; i++)
        {
            text = text + textIzFajla[i];
        }

        for (int i = 100; i < 300; i++)
        {
            text = text + textIzFajla[i];
        }

        // One character per level starting at 300, the same star digit the loader reads at 300 +
        // brojLevela - 1. The next copy resumes at 420, so offsets stay aligned only when
        // UKUPAN_BROJ_NIVOA is 120.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            text = text + textIzFajla[300 + i];
        }

        for (int i = 420; i < 1000; i++)
        {
            text = text + textIzFajla[i];
        }

        // Ten characters per level starting at 1000 are copied. With 120 levels this block ends at
        // 2199, matching the next copy's start at 2200.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            text = text + textIzFajla[1000 + 10 * i];
            text = text + textIzFajla[1000 + 10 * i + 1];
            text = text + textIzFajla[1000 + 10 * i + 2];
            text = text + textIzFajla[1000 + 10 * i + 3];
            text = text + textIzFajla[1000 + 10 * i + 4];
            text = text + textIzFajla[1000 + 10 * i + 5];
            text = text + textIzFajla[1000 + 10 * i + 6];
            text = text + textIzFajla[1000 + 10 * i + 7];
            text = text + textIzFajla[1000 + 10 * i + 8];
            text = text + textIzFajla[1000 + 10 * i + 9];
        }

        for (int i = 2200; i < 3000; i++)
        {
            text = text + textIzFajla[i];
        }

        // Everything from 3000 to the end of the file is kept as it was, including the grid and
        // line data that UzmiPodatkeOProgresuIgracaIzFajla reads.
        for (int i = 3000; i < textIzFajla.Length; i++)
        {
            text = text + textIzFajla[i];
        }

        // WriteAllText replaces the whole file with the rebuilt string.
        System.IO.File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", text);
    }

    /// <summary>
    /// Loads the saved score, the remaining time, the relaxed-mode setting, the grid piece types,
    /// the target lines and the current level's star count from fixed positions in the active
    /// player's file. The grid and line fields it fills are the inputs
    /// NaOsnovuFilePostaviPozicijeElemenata rebuilds targets and rings from. Each digit is decoded
    /// as the character minus '0' with no check, so a non-digit character gives a wrong number
    /// rather than an error.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        docpath = Application.persistentDataPath;
        string textIzFajla = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

        // Seven digits at 26 to 32 with place values from a million down, so "0001250" gives 1250.
        currentPlayerBrojPoena = 1000000 * (textIzFajla[26] - '0') + 100000 * (textIzFajla[27] - '0') + 10000 * (textIzFajla[28] - '0') + 1000 * (textIzFajla[29] - '0') + 100 * (textIzFajla[30] - '0') + 10 * (textIzFajla[31] - '0') + (textIzFajla[32] - '0');
        // Four digits at 33 to 36 are read as minutes and seconds and converted to seconds, so
        // "0230" gives 120 + 30 = 150. The float copy holds the same value.
        currentPlayerPreostaloVreme = 600 * (textIzFajla[33] - '0') + 60 * (textIzFajla[34] - '0') + 10 * (textIzFajla[35] - '0') + (textIzFajla[36] - '0');
        currentPlayerFloatPreostaloVreme = (float)currentPlayerPreostaloVreme;

        currentPlayerTimedRelaxedMode = (textIzFajla[37] - '0');
        if(currentPlayerTimedRelaxedMode == 0)
            levelTimedRelaxedModeToggle.isOn = false;
        else
            levelTimedRelaxedModeToggle.isOn = true;

        // Two characters per grid cell starting at 3000, tens then units, so "07" gives 7 and "15"
        // gives 15. This fits the piece types 1 to 15 drawn by PostaviPocetnePozicijaElemenata.
        for(int i=0; i<BROJ_ELEMENATA; ++i)
        {
            vrstaElementaMatricaElemenata[i] = (10) * (textIzFajla[3000 + 2 * i] - '0') + (textIzFajla[3000 + 2*i + 1] - '0');
        }

        // Five characters per line starting at 3200: start column, start row, direction, length
        // and a found flag, where 0 means not found and any other digit means found. Each field is
        // a single digit, which covers rows and columns 0 to 7, directions 1 to 8 and lengths 4 to
        // 6.
        for(int i=0; i<BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE; ++i)
        {
            pocetnaKolonaNizaElemenata[i] = (textIzFajla[3200 + 5 * i] - '0');
            pocetniRedNizaElemenata[i] = (textIzFajla[3200 + 5 * i + 1] - '0');
            pravacNizaElemenata[i] = (textIzFajla[3200 + 5 * i + 2] - '0');
            duzinaNizaElemenata[i] = (textIzFajla[3200 + 5 * i + 3] - '0');

            int nadjenNizElemenataBinaryForm = (textIzFajla[3200 + 5 * i + 4] - '0');
            if(nadjenNizElemenataBinaryForm == 0)
                nadjenNizElemenataKojiSeTraze[i] = false;
            else
                nadjenNizElemenataKojiSeTraze[i] = true;
        }

        // One star digit per level starting at 300. brojLevela counts from one, so level 1 reads
        // position 300.
        currentPlayerOsvojenBrojZvezdica = textIzFajla[300 + brojLevela - 1] - '0';
    }

    /// <summary>
    /// Reads only the relaxed-mode digit at position 37 and sets the toggle to match. No other
    /// progress field is changed.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {
        docpath = Application.persistentDataPath;
        string textIzFajla = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

        currentPlayerTimedRelaxedMode = (textIzFajla[37] - '0');
        if (currentPlayerTimedRelaxedMode == 0)
            levelTimedRelaxedModeToggle.isOn = false;
        else
            levelTimedRelaxedModeToggle.isOn = true;
    }

    /// <summary>
    /// The index counts from zero: 0 selects Player1.text, the file used by the load and save
    /// methods above.
    /// </summary>
    public void ProslediIndexAktivnogIgraca(int ind)
    {
        activePlayerIndex = ind;
    }

    /// <summary>
    /// Highlights whichever button equals the object passed in by giving it the prefab's second
    /// sprite, and gives the other button its first sprite so only one is lit. Returns true when
    /// the object is either button and false for any other object.
    /// </summary>
    public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat)
    {
        bool IsPointeMouseOverLeaveCurrentLevel = false;
        if (leaveCurrentLevelYes == pogodjeniObjekat)
        {
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            IsPointeMouseOverLeaveCurrentLevel = true;
        }
        if (leaveCurrentLevelNo == pogodjeniObjekat)
        {
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
            IsPointeMouseOverLeaveCurrentLevel = true;
        }
        return IsPointeMouseOverLeaveCurrentLevel;
    }

    /// <summary>
    /// Puts both buttons back on their normal sprites, for when the pointer is over neither of
    /// them.
    /// </summary>
    public void MouseNotOverLeaveCurrentLevel()
    {
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 for the Yes button, 2 for the No button and 0 for any other object.
    /// </summary>
    public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat)
    {
        int PritisnutoDugmeLeaveCurrentLevel = 0;
        if (leaveCurrentLevelYes == pogodjeniObjekat)
        {
            PritisnutoDugmeLeaveCurrentLevel = 1;
        }
        if (leaveCurrentLevelNo == pogodjeniObjekat)
        {
            PritisnutoDugmeLeaveCurrentLevel = 2;
        }
        return PritisnutoDugmeLeaveCurrentLevel;
    }

    /// <summary>
    /// Call this before each fade-in or fade-out of this menu. Both fades add to this one timer, so
    /// a fade started without the reset would begin partly or fully done.
    /// </summary>
    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
    {
        timeOfAnimationLeaveCurrentLevel = 0.0f;
    }

    /// <summary>
    /// Adds the frame time and sets alpha to time / 0.25, capped at 1, so 0.1 seconds gives 0.4.
    /// Returns true once the timer passes 0.25 seconds, so the caller keeps calling it each frame
    /// until then. Sprites get grey (alpha, alpha, alpha) with the same alpha. Row 0 takes the
    /// title color and the other rows take the text color, with every channel scaled by alpha.
    /// </summary>
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool IsLevelFadeIn = false;

        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
        float alpha = timeOfAnimationLeaveCurrentLevel / 0.250f;
        if (alpha > 1.0f) alpha = 1.0f;

        float alphaRGB = alpha;
        if(timeOfAnimationLeaveCurrentLevel > 0.250f)
        {
            IsLevelFadeIn = true;
        }

        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);

        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);

        float rgbColorNaslova1 = zavrsniColorNaslov.r * alpha;
        float rgbColorNaslova2 = zavrsniColorNaslov.g * alpha;
        float rgbColorNaslova3 = zavrsniColorNaslov.b * alpha;
        float rgbColorNaslova4 = zavrsniColorNaslov.a * alphaRGB;
        textUMeniju[0].color = new Color(rgbColorNaslova1, rgbColorNaslova2, rgbColorNaslova3, rgbColorNaslova4);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; ++i)
        {
            float rgbKolorText1 = zavrsniKolorText.r * alpha;
            float rgbKolorText2 = zavrsniKolorText.g * alpha;
            float rgbKolorText3 = zavrsniKolorText.b * alpha;
            float rgbKolorText4 = zavrsniKolorText.a * alphaRGB;
            textUMeniju[i].color = new Color(rgbKolorText1, rgbKolorText2, rgbKolorText3, rgbKolorText4);
        }

        return IsLevelFadeIn;
    }

    /// <summary>
    /// Mirrors the fade-in: alpha = 1 - time / 0.25, floored at 0, so 0.1 seconds gives 0.6, and it
    /// returns true after 0.25 seconds. The text rows end with their target colors scaled by alpha.
    /// </summary>
    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool IsLevelFadeOut = false;
        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
        float alpha = 1.0f - timeOfAnimationLeaveCurrentLevel / 0.250f;
        if (alpha < 0.0f) alpha = 0.0f;

        float alphaRGB = alpha;
        if (timeOfAnimationLeaveCurrentLevel > 0.250f)
        {
            IsLevelFadeOut = true;
        }

        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);

        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);

        textUMeniju[0].color = new Color(alpha, 0.0f, 0.0f, alphaRGB);
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; ++i)
            textUMeniju[i].color = new Color(alpha, alpha, alpha, alphaRGB);

        float rgbColorNaslova1 = zavrsniColorNaslov.r * alpha;
        float rgbColorNaslova2 = zavrsniColorNaslov.g * alpha;
        float rgbColorNaslova3 = zavrsniColorNaslov.b * alpha;
        float rgbColorNaslova4 = zavrsniColorNaslov.a * alphaRGB;
        textUMeniju[0].color = new Color(rgbColorNaslova1, rgbColorNaslova2, rgbColorNaslova3, rgbColorNaslova4);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; ++i)
        {
            float rgbKolorText1 = zavrsniKolorText.r * alpha;
            float rgbKolorText2 = zavrsniKolorText.g * alpha;
            float rgbKolorText3 = zavrsniKolorText.b * alpha;
            float rgbKolorText4 = zavrsniKolorText.a * alphaRGB;
            textUMeniju[i].color = new Color(rgbKolorText1, rgbKolorText2, rgbKolorText3, rgbKolorText4);
        }
        return IsLevelFadeOut;
    }

    /// <summary>
    /// Shows the menu objects and the shared menu image, then fills each of the
    /// UKUPAN_BROJ_REDOVA_U_MENIJU text rows from the array, which must hold at least that many
    /// strings. Row 0 gets the title font size and every other row gets the text size.
    /// </summary>
    public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
    {
        leaveCurrentLevelPozadina.SetActive(true);
        leaveCurrentLevelYes.SetActive(true);
        leaveCurrentLevelNo.SetActive(true);

        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; ++i)
        {
            textUMeniju[i].text = stringoviZaLeaveCurrentLevel[i];
            if (i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        // Only rows 0 to 2 get their own heights. Rows 3 to 9 are all placed at the origin, so
        // textUMeniju must have at least ten entries.
        textUMeniju[0].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y, 1.0f);

        textUMeniju[1].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
        textUMeniju[2].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1.0f);

        textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1.0f);
    }

    /// <summary>
    /// Hides the objects that AktivirajLeaveCurrentLevel shows, including the shared menu image.
    /// The text rows are not changed here.
    /// </summary>
    public void DeaktivirajLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets every sprite and text row to transparent black, the same colors the fade-out reaches at
    /// alpha 0.
    /// </summary>
    public void ZatamniLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; ++i)
        {
            textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }

    /// <summary>
    /// Only the Try Again button reacts, and it shows the prefab's second sprite while the pointer
    /// is over it.
    /// </summary>
    public bool MouseOverTimesUp(GameObject pogodjeniObjekat)
    {
        bool IsPointeMouseOverTimesUp = false;
        if (timesUpTryAgain == pogodjeniObjekat)
        {
            timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            IsPointeMouseOverTimesUp = true;
        }
        return IsPointeMouseOverTimesUp;
    }

    public void MouseNotOverTimesUp()
    {
        timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 for the Try Again button and 0 for any other object.
    /// </summary>
    public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat)
    {
        int PritisnutoDugmeTimesUp = 0;
        if (timesUpTryAgain == pogodjeniObjekat)
        {
            PritisnutoDugmeTimesUp = 1;
        }
        return PritisnutoDugmeTimesUp;
    }

    /// <summary>
    /// Zeroes the timer shared by LevelFadeInTimesUp and LevelFadeOutTimesUp.
    /// </summary>
    public void SetTimeOfAnimationTimesUpToZero()
    {
        timeOfAnimationTimesUp = 0.0f;
    }

    /// <summary>
    /// Uses the same 0.25-second ramp as the leave-level fade-in, applied to the times-up
    /// background, its button and the menu text rows.
    /// </summary>
    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool IsLevelFadeIn = false;

        timeOfAnimationTimesUp += Time.deltaTime;
        float alpha = timeOfAnimationTimesUp / 0.250f;
        if (alpha > 1.0f) alpha = 1.0f;

        float alphaRGB = alpha;
        if (timeOfAnimationTimesUp > 0.250f)
        {
            IsLevelFadeIn = true;
        }

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);

        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);

        float rgbColorNaslova1 = zavrsniColorNaslov.r * alpha;
        float rgbColorNaslova2 = zavrsniColorNaslov.g * alpha;
        float rgbColorNaslova3 = zavrsniColorNaslov.b * alpha;
        float rgbColorNaslova4 = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(rgbColorNaslova1, rgbColorNaslova2, rgbColorNaslova3, rgbColorNaslova4);

        for(int i=1; i<UKUPAN_BROJ_REDOVA_U_MENIJU; ++i)
        {
            float rgbKolorText1 = zavrsniKolorText.r * alpha;
            float rgbKolorText2 = zavrsniKolorText.g * alpha;
            float rgbKolorText3 = zavrsniKolorText.b * alpha;
            float rgbKolorText4 = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(rgbKolorText1, rgbKolorText2, rgbKolorText3, rgbKolorText4);
        }

        return IsLevelFadeIn;
    }

    /// <summary>
    /// Counts alpha down from 1 to 0 over 0.25 seconds for the same objects the times-up fade-in
    /// brightens.
    /// </summary>
    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool IsLevelFadeOut = false;
        timeOfAnimationTimesUp += Time.deltaTime;
        float alpha = 1.0f - timeOfAnimationTimesUp / 0.250f;
        if (alpha < 0.0f) alpha = 0.0f;

        float alphaRGB = alpha;
        if (timeOfAnimationTimesUp > 0.250f)
        {
            IsLevelFadeOut = true;
        }

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);

        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);

        float rgbColorNaslova1 = zavrsniColorNaslov.r * alpha;
        float rgbColorNaslova2 = zavrsniColorNaslov.g * alpha;
        float rgbColorNaslova3 = zavrsniColorNaslov.b * alpha;
        float rgbColorNaslova4 = zavrsniColorNaslov.a * alpha;
        textUMeniju[0].color = new Color(rgbColorNaslova1, rgbColorNaslova2, rgbColorNaslova3, rgbColorNaslova4);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; ++i)
        {
            float rgbKolorText1 = zavrsniKolorText.r * alpha;
            float rgbKolorText2 = zavrsniKolorText.g * alpha;
            float rgbKolorText3 = zavrsniKolorText.b * alpha;
            float rgbKolorText4 = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(rgbKolorText1, rgbKolorText2, rgbKolorText3, rgbKolorText4);
        }

        return IsLevelFadeOut;
    }

    /// <summary>
    /// Fills the rows and font sizes as AktivirajLeaveCurrentLevel does. Row 1 sits at a fixed
    /// height of 60, and rows 3 to 9 are placed at the origin.
    /// </summary>
    public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
    {
        timesUpPozadina.SetActive(true);

        timesUpTryAgain.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; ++i)
        {
            textUMeniju[i].text = stringoviZaTimesUp[i];
            if (i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        textUMeniju[0].transform.localPosition = new Vector3(0, TIMES_UP_MENI_NASLOV_KOORDINATA_Y, 1.0f);
        textUMeniju[1].transform.localPosition = new Vector3(0, 60.0f, 1.0f);
        textUMeniju[2].transform.localPosition = new Vector3(0, (TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y), 1.0f);
        textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1.0f);
    }

    public void DeaktivirajTimesUp()
    {
        timesUpPozadina.SetActive(false);

        timesUpTryAgain.SetActive(false);
        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets the times-up sprites and every text row to transparent black, the state its fade-out
    /// ends in.
    /// </summary>
    public void ZatamniTimesUp()
    {
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; ++i)
        {
            textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }

    /// <summary>
    /// Only the Continue button reacts, and it shows the prefab's second sprite while the pointer
    /// is over it.
    /// </summary>
    public bool MouseOverLevelFinished(GameObject pogodjeniObjekat)
    {
        bool IsPointeMouseOverLevelFinished = false;
        if (levelFinishedContinue == pogodjeniObjekat)
        {
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            IsPointeMouseOverLevelFinished = true;
        }
        return IsPointeMouseOverLevelFinished;
    }

    public void MouseNotOverLevelFinished()
    {
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 for the Continue button and 0 for any other object.
    /// </summary>
    public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat)
    {
        int PritisnutoDugmeLevelFinished = 0;
        if (levelFinishedContinue == pogodjeniObjekat)
        {
            PritisnutoDugmeLevelFinished = 1;
        }
        return PritisnutoDugmeLevelFinished;
    }

    /// <summary>
    /// Zeroes the one timer used by all three level-finished fades, the Continue button fade
    /// included.
    /// </summary>
    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        timeOfAnimationLevelFinished = 0.0f;
    }

    /// <summary>
    /// Fades in the background, the three ghost stars, the completion text and the menu rows. The
    /// solid stars and the Continue button are not touched here.
    /// </summary>
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool IsLevelFadeIn = false;

        timeOfAnimationLevelFinished += Time.deltaTime;
        float alpha = timeOfAnimationLevelFinished / 0.250f;
        if (alpha > 1.0f) alpha = 1.0f;

        float alphaRGB = alpha;
        if (timeOfAnimationLevelFinished > 0.250f)
        {
            IsLevelFadeIn = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);

        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);

        textLevelCompleted.color = new Color(alpha, alpha, alpha, alphaRGB);

        float rgbColorNaslova1 = zavrsniColorNaslov.r * alpha;
        float rgbColorNaslova2 = zavrsniColorNaslov.g * alpha;
        float rgbColorNaslova3 = zavrsniColorNaslov.b * alpha;
        float rgbColorNaslova4 = zavrsniColorNaslov.a * alphaRGB;
        textUMeniju[0].color = new Color(rgbColorNaslova1, rgbColorNaslova2, rgbColorNaslova3, rgbColorNaslova4);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; ++i)
        {
            float rgbKolorText1 = zavrsniKolorText.r * alpha;
            float rgbKolorText2 = zavrsniKolorText.g * alpha;
            float rgbKolorText3 = zavrsniKolorText.b * alpha;
            float rgbKolorText4 = zavrsniKolorText.a * alphaRGB;
            textUMeniju[i].color = new Color(rgbKolorText1, rgbKolorText2, rgbKolorText3, rgbKolorText4);
        }

        return IsLevelFadeIn;
    }

    /// <summary>
    /// Fades in only the Continue button, on the same timer as the other level-finished fades. The
    /// timer must be zeroed between the panel fade-in and this one, or it is already past 0.25 and
    /// the button appears at full alpha at once.
    /// </summary>
    public bool LevelFadeInLevelFinishedContinueButton()
    {
        bool IsLevelFadeIn = false;

        timeOfAnimationLevelFinished += Time.deltaTime;
        float alpha = timeOfAnimationLevelFinished / 0.250f;
        if (alpha > 1.0f) alpha = 1.0f;

        float alphaRGB = alpha;
        if (timeOfAnimationLevelFinished > 0.250f)
        {
            IsLevelFadeIn = true;
        }

        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);

        return IsLevelFadeIn;
    }

    /// <summary>
    /// Fades out everything the level-finished screen shows over 0.25 seconds, including the solid
    /// and ghost stars and the Continue button.
    /// </summary>
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool IsLevelFadeOut = false;
        timeOfAnimationLevelFinished += Time.deltaTime;
        float alpha = 1.0f - timeOfAnimationLevelFinished / 0.250f;
        if (alpha < 0.0f) alpha = 0.0f;

        float alphaRGB = alpha;
        if (timeOfAnimationLevelFinished > 0.250f)
        {
            IsLevelFadeOut = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);

        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);

        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);

        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);

        textLevelCompleted.color = new Color(alpha, alpha, alpha, alphaRGB);

        float rgbColorNaslova1 = zavrsniColorNaslov.r * alpha;
        float rgbColorNaslova2 = zavrsniColorNaslov.g * alpha;
        float rgbColorNaslova3 = zavrsniColorNaslov.b * alpha;
        float rgbColorNaslova4 = zavrsniColorNaslov.a * alphaRGB;
        textUMeniju[0].color = new Color(rgbColorNaslova1, rgbColorNaslova2, rgbColorNaslova3, rgbColorNaslova4);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; ++i)
        {
            float rgbKolorText1 = zavrsniKolorText.r * alpha;
            float rgbKolorText2 = zavrsniKolorText.g * alpha;
            float rgbKolorText3 = zavrsniKolorText.b * alpha;
            float rgbKolorText4 = zavrsniKolorText.a * alphaRGB;
            textUMeniju[i].color = new Color(rgbKolorText1, rgbKolorText2, rgbKolorText3, rgbKolorText4);
        }

        return IsLevelFadeOut;
    }
}
