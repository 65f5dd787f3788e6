/*
 * Saves and loads a player's progress in a fixed-layout text file under
 * Application.persistentDataPath, and runs three in-level overlays: leave current level, times up
 * and level finished. Every field in the file is one or more digit characters at a fixed offset.
 * The writer therefore rebuilds the whole string one character at a time, and the readers decode
 * each digit as c - '0'. All file methods choose Player(activePlayerIndex + 1).text, so
 * ProslediIndexAktivnogIgraca must run before them. Each overlay keeps one animation timer that
 * its fade methods add Time.deltaTime to on every call, so the matching SetTimeOfAnimation…ToZero
 * call must come before each fade.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame14 : MonoBehaviour
{
    /// <summary>
    /// Rebuilds the active player's file with the same layout and overwrites it. Characters 0 and 1
    /// become "A2", and the field at 20 to 22 is raised to brojLevela if it is smaller. Positions
    /// 23 to 32 are zeroed, 33 to 37 get the time and mode, and 41 to 43 get brojLevela. Every
    /// other character is copied unchanged. Output offsets match input offsets only while each
    /// written field keeps its width.
    /// </summary>
    public void UpdateFileOAktivnomIgracuSkip(int index)
    {
        string textIzFajla;
        string text = "A2";
        docpath = Application.persistentDataPath;
        // ReadAllText throws if the file is missing. The old text must be long enough for every
        // index below, at least 3000 characters. Otherwise the copy throws an
        // IndexOutOfRangeException before anything is written.
        textIzFajla = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

        // Copies characters 2 to 19 unchanged, so text is 20 characters long and lines up with the
        // file's offsets from here on.
        for (int i = 2; i < 20; i++)
        {
            text = text + textIzFajla[i];
        }

        int brojReda;
        // Splits brojLevela into three decimal digits, so 57 gives 0, 5, 7. It must lie in 0 to
        // 999, because a hundreds value of 10 or more prints two characters and shifts every later
        // field.
        brojReda = brojLevela;
        int stoticeBrojReda = brojReda / 100;

        brojReda = brojReda % 100;
        int deseticeBrojReda = brojReda / 10;

        brojReda = brojReda % 10;
        int jediniceBrojReda = brojReda;

        // Decodes the three digits at 20 to 22, most significant first, so "012" gives 12.
        int brLevTimedRelaxedModeIzFajlaSkip = 100 * (textIzFajla[20] - '0') + 10 * (textIzFajla[21] - '0') + (textIzFajla[22] - '0');
        // Keeps the larger of the stored value and brojLevela. With "012" stored and brojLevela
        // 15, 12 is not greater, so "015" is written. With brojLevela 9, "012" is kept. Equal
        // values take the else branch and write the same digits.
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

        // Positions 23 to 25 and the seven-digit field at 26 to 32 are written as zeros.
        // UzmiPodatkeOProgresuIgracaIzFajla then reads currentPlayerBrojPoena as 0.
        text = text + "0";
        text = text + "0";
        text = text + "0";

        text = text + "0000000";

        // Positions 33 to 36 hold the time as tens of minutes, minutes, tens of seconds and
        // seconds. The reader weighs them 600, 60, 10 and 1 to get whole
        // seconds back. Each quotient must stay one character wide.
        brojReda = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        // Worked example: 125 seconds gives minute 2 and sekunde 5, which write as "0", "2", "0",
        // "5". The reader computes 60 * 2 + 5 = 125. A total of 6000 seconds or more makes
        // stoticeBrojReda two digits wide.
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

        // Position 37 needs currentPlayerTimedRelaxedMode to be a single digit from 0 to 9, or the
        // string grows and every later field shifts. The readers treat any nonzero digit as the
        // toggle being on.
        brojReda = currentPlayerTimedRelaxedMode;
        text = text + System.Convert.ToString(brojReda);


        // Positions 38 to 40 are carried over unchanged.
        text = text + textIzFajla[38];
        text = text + textIzFajla[39];
        text = text + textIzFajla[40];

        // brojLevela is written again as three digits at 41 to 43. This write is unconditional,
        // unlike the one at 20 to 22.
        brojReda = brojLevela;
        stoticeBrojReda = brojReda / 100;

        brojReda = brojReda % 100;
        deseticeBrojReda = brojReda / 10;

        brojReda = brojReda % 10;
        jediniceBrojReda = brojReda;

        text = text + System.Convert.ToString(stoticeBrojReda);
        text = text + System.Convert.ToString(deseticeBrojReda);
        text = text + System.Convert.ToString(jediniceBrojReda);

        // Positions 44 to 299 are copied as is, in two loops.
        for (int i = 44; i < 100; i++)
        {
            text = text + textIzFajla[i];
        }

        for (int i = 100; i < 300; i++)
        {
            text = text + textIzFajla[i];
        }

        // One character per level, starting at 300, holds
        // the star count. The output stays aligned with the input only if this block ends exactly
        // at 420, where the next copy resumes.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            // These are the cells UzmiPodatkeOProgresuIgracaIzFajla reads for the star count, at
            // 300 + brojLevela - 1.
            text = text + textIzFajla[300 + i];
        }

        // Copies 420 to 999, so the per-level block below starts exactly at 1000.
        for (int i = 420; i < 1000; i++)
        {
            text = text + textIzFajla[i];
        }

        // Ten characters are taken per level at a stride of 10.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            // This block covers 1000 to 1000 + 10 * UKUPAN_BROJ_NIVOA - 1 and must end at 2200,
            // where the next copy resumes. Together with the star block ending at 420, both blocks
            // stay aligned only when UKUPAN_BROJ_NIVOA is 120.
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


        // Everything from 2200 to the end is copied unchanged. That includes the board element
        // digits at 3000 and the seven five-character records at 3200, which the loader reads.
        for (int i = 2200; i < 3000; i++)
        {
            text = text + textIzFajla[i];
        }

        for (int i = 3000; i < textIzFajla.Length; i++)
        {
            text = text + textIzFajla[i];
        }


        // WriteAllText replaces the whole file. This is the only write, so an exception earlier in
        // the method leaves the old file as it was.
        System.IO.File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", text);
    }

    /// <summary>
    /// Loads saved state from the active player's file into fields: score, time, mode with its
    /// toggle, board elements, seven sequence records, and the star count for brojLevela. Digits
    /// are decoded as c - '0' without any check. A non-digit character gives a value outside 0 to 9
    /// rather than an error.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        docpath = Application.persistentDataPath;
        string textIzFajla = System.IO.File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

        // The score is seven digits, most significant first.
        currentPlayerBrojPoena = 1000000 * (textIzFajla[26] - '0') + 100000 * (textIzFajla[27] - '0') + 10000 * (textIzFajla[28] - '0') + 1000 * (textIzFajla[29] - '0') + 100 * (textIzFajla[30] - '0') + 10 * (textIzFajla[31] - '0') + (textIzFajla[32] - '0');
        // Reverses the time encoding in UpdateFileOAktivnomIgracuSkip, so "0205" gives 600 * 0 +
        // 60 * 2 + 10 * 0 + 5 = 125 seconds. The result is also kept as a float.
        currentPlayerPreostaloVreme = 600 * (textIzFajla[33] - '0') + 60 * (textIzFajla[34] - '0') + 10 * (textIzFajla[35] - '0') + (textIzFajla[36] - '0');
        currentPlayerFloatPreostaloVreme = (float)currentPlayerPreostaloVreme;

        // Setting isOn on a UI Toggle calls its onValueChanged listeners whenever the value
        // actually changes.
        currentPlayerTimedRelaxedMode = (textIzFajla[37] - '0');
        if(currentPlayerTimedRelaxedMode == 0)
            levelTimedRelaxedModeToggle.isOn = false;
        else
            levelTimedRelaxedModeToggle.isOn = true;

        for(int i=0; i<BROJ_ELEMENATA; ++i)
        {
            // Two characters per board element from position 3000, the first weighted by
            // 10. The last one used is 3000 + 2 * BROJ_ELEMENATA - 1,
            // which must stay below 3200, where the sequences start.
            vrstaElementaMatricaElemenata[i] = (10) * (textIzFajla[3000 + 2 * i] - '0') + (textIzFajla[3000 + 2*i + 1] - '0');
        }

        // Seven records of five single digits each, at 3200 + 5 * i, cover positions 3200 to 3234.
        // The fifth digit is a flag: 0 means false and any other digit means true.
        for(int i=0; i<7; ++i)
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

        // Stars are stored one digit per level starting at 300, with brojLevela counted from 1.
        // Level 1 reads position 300 and level 5 reads 304.
        currentPlayerOsvojenBrojZvezdica = textIzFajla[300 + brojLevela - 1] - '0';
    }

    /// <summary>
    /// Reads only position 37 and sets currentPlayerTimedRelaxedMode and the toggle the same way
    /// the full loader does, leaving every other field alone.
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
    /// Sets the field that every file method uses to pick Player(ind + 1).text, so index 0 opens
    /// Player1.text. Call it before any of them.
    /// </summary>
    public void ProslediIndexAktivnogIgraca(int ind)
    {
        activePlayerIndex = ind;
    }

    /// <summary>
    /// Gives the hit button sprite 1 of its pattern array and puts the other button back to sprite
    /// 0, so at most one button shows highlighted. When the object is neither button, it returns
    /// false and changes no sprite. MouseNotOverLeaveCurrentLevel restores both.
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

    public void MouseNotOverLeaveCurrentLevel()
    {
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 for the yes button, 2 for the no button and 0 for any other object.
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
    /// Call this before each fade in and each fade out of this overlay, because both add to this
    /// one timer. Without the reset, a fade out started after a finished fade in begins at alpha 0
    /// and reports done on its first frame.
    /// </summary>
    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
    {
        timeOfAnimationLeaveCurrentLevel = 0.0f;
    }

    /// <summary>
    /// Fades in over 0.25 seconds, one call per frame. The timer grows by Time.deltaTime and alpha
    /// = t / 0.25, clamped at 1, so after 0.1 s alpha is 0.4. Returns true from the first frame
    /// whose timer is past 0.25.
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

        // Sprites get a grey of (alpha, alpha, alpha) with the same opacity, so they rise from
        // transparent black to full brightness.
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);

        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alphaRGB);



        // Every channel of the final colors is scaled by alpha. At alpha 1, row 0 shows exactly
        // zavrsniColorNaslov and the other rows show exactly zavrsniKolorText.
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
    /// Mirrors the fade in: alpha = 1 - t / 0.25, clamped at 0. After 0.1 s alpha is 0.6, and at
    /// the end every element is transparent black.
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
    /// Shows the overlay and fills the shared textUMeniju rows, with fontSizeNaslov for row 0 and
    /// fontSizeText for the rest. stringoviZaLeaveCurrentLevel needs at least
    /// UKUPAN_BROJ_REDOVA_U_MENIJU entries. textUMeniju needs at least ten, because rows 3 to 9 are
    /// indexed directly.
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

        textUMeniju[0].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y, 1.0f);

        textUMeniju[1].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
        textUMeniju[2].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1.0f);

        // Rows 3 to 9 are moved to the center, and only rows 0 to 2 get heights specific to this
        // overlay. textUMeniju is shared with the times-up overlay, so this resets whatever that
        // overlay left in those rows.
        textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1.0f);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1.0f);
    }

    /// <summary>
    /// Also hides slikaZaMenijeULevelu, which the times-up overlay uses too, so hiding either menu
    /// hides it for both.
    /// </summary>
    public void DeaktivirajLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
    }

    /// <summary>
    /// Sets every sprite and text row of the overlay to transparent black, the same colors a fade
    /// in writes at alpha 0.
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
    /// Only the try-again button reacts, and sprite 1 of mustraTimesUpTryAgain marks the highlight.
    /// For any other object, it returns false and leaves the sprite alone.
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
    /// Returns 1 when the try-again button is hit, otherwise 0.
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
    /// Reset this before each fade in and fade out of the times-up overlay, because they share this
    /// timer.
    /// </summary>
    public void SetTimeOfAnimationTimesUpToZero()
    {
        timeOfAnimationTimesUp = 0.0f;
    }

    /// <summary>
    /// Uses the same 0.25 second ramp as the leave overlay. The opacity of each text row is the
    /// final color's alpha times the current alpha.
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
    /// Goes from alpha 1 at timer 0 to 0 at 0.25, fading the background, the try-again button and
    /// all text rows together.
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
    /// Row 1 is placed at a fixed height of 60. Rows 3 to 9 are moved to the center, as in
    /// AktivirajLeaveCurrentLevel.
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
    /// Makes the background, the button and every text row transparent black, the colors a fade in
    /// writes at alpha 0.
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
    /// Only the continue button reacts, and sprite 1 of mustraLevelFinishedContinue marks the
    /// highlight.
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
    /// This timer is shared by LevelFadeInLevelFinished, LevelFadeInLevelFinishedContinueButton and
    /// LevelFadeOutLevelFinished, so reset it before each of them.
    /// </summary>
    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        timeOfAnimationLevelFinished = 0.0f;
    }

    /// <summary>
    /// Fades in the background, the three Ghost stars, textLevelCompleted and the menu rows.
    /// levelFinishedContinue has its own fade below, and the stars without Ghost are not touched
    /// here.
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

        // textLevelCompleted gets the same grey-scaled color as the sprites, not a color passed
        // in.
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
    /// Fades in only levelFinishedContinue, using the same timer and 0.25 second ramp. If it runs
    /// without a reset right after LevelFadeInLevelFinished finishes, the timer is already past
    /// 0.25. It then returns true at once with full alpha.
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
    /// Fades out every element of the finished overlay, including the stars without Ghost and the
    /// continue button. Alpha goes from 1 at timer 0 to 0 at 0.25.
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
