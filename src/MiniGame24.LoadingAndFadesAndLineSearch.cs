/*
 * Runs one level of a grid mini game. The player presses on one cell of the element grid, drags to
 * another, and releases; if the straight line between them spells one of the searched sequences,
 * it is marked as found. AzurirajIznadKogElementaJePritisnutoDugme sets the first cell,
 * PronadjiDrugiAktivniElement and NacrtajZaokruzivanje track the second cell and draw the active
 * three-piece circle, and AzurirajDaJeOtpustenoDugme checks for a match and then clears the drag.
 * The methods share the two cell indices, pravacZaokruzivanja and the koor* circle coordinates, so
 * that order matters. LevelZatamni, LevelFadeIn and LevelFadeOut share timeOfAnimationFadeIn,
 * which SetTimeOfAnimationFadeInToZero must reset before each fade.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public partial class MiniGame24 : MonoBehaviour {
    /// <summary>
    /// Shows the level and rebuilds its whole visual state from the level fields. With
    /// nastavljamPostojecuIgru true, it reloads progress for activePlayerIndex and lays elements
    /// out from that data. Otherwise it starts a fresh game. Either way it ends with every
    /// searched-sequence icon, found-line circle, button and text set to match the found flags.
    /// </summary>
    public void LevelAktiviraj(bool nastavljamPostojecuIgru) {
        // The score and time texts are pinned to fixed local positions on every activation.
        textScore.transform.localPosition = new Vector3(-1079f, 491f, 0f);
        textTime.transform.localPosition = new Vector3(779f, 491f, 0f);

        if (nastavljamPostojecuIgru) {
            // Both branches read the timed/relaxed setting first, because the time text at the end
            // depends on currentPlayerTimedRelaxedMode.
            UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
            UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
            NaOsnovuFilePostaviPozicijeElemenata();
        } else {
            // A new game gets the full timed-mode budget, zero points and zero stars, and the
            // starting element layout, even when the mode is relaxed.
            UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
            currentPlayerBrojPoena = 0;
            currentPlayerOsvojenBrojZvezdica = 0;
            brojZvezdica = 0;
            PostaviPocetnePozicijaElemenata();
        }

        // Runs after either branch, so the positions it applies come from the file or from the
        // fresh layout.
        PostaviElementeNaPreracunatimPozicijama();

        // -1 in both indices means no drag is in progress; NacrtajZaokruzivanje draws nothing
        // while the first index is negative.
        indexPrvogAktivnogElementa = -1;
        indexDrugogAktivnogElementa = -1;

        pozadina.SetActive(true);

        for (int iter = 0; iter < BROJ_ELEMENATA; iter++) {
            miniGameMatricaElemenata[iter].SetActive(true);
        }

        // Searched sequences are stored flat, with MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE slots per
        // sequence, so element j of sequence i sits at i * MAX + j. Slots not used by a sequence
        // are hidden. A found sequence shows its icons greyed to half colour and alpha, with the
        // cross-out shown. An unfound one shows full white icons and no cross-out.
        for (int i = 0; i < BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE; i++) {
            if (nadjenNizElemenataKojiSeTraze[i]) {
                for (int j = 0; j < MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE; j++) {
                    if (postojiElementUNizuTrazeniNizElemenata[i * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + j]) {
                        miniGameTrazeniNizElemenata[i * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + j].SetActive(true);
                        miniGamePrecrtanNizElemenata[i * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + j].SetActive(true);
                        miniGameTrazeniNizElemenata[i * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + j].GetComponent<Renderer>().material.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
                    }
                    else {
                        miniGameTrazeniNizElemenata[i * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + j].SetActive(false);
                        miniGamePrecrtanNizElemenata[i * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + j].SetActive(false);
                    }
                }
            }
            else {
                for (int j = 0; j < MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE; j++) {
                    if (postojiElementUNizuTrazeniNizElemenata[i * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + j]) {
                        miniGameTrazeniNizElemenata[i * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + j].SetActive(true);
                        miniGamePrecrtanNizElemenata[i * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + j].SetActive(false);
                        miniGameTrazeniNizElemenata[i * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + j].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                    }
                    else {
                        miniGameTrazeniNizElemenata[i * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + j].SetActive(false);
                        miniGamePrecrtanNizElemenata[i * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + j].SetActive(false);
                    }
                }
            }
        }

        // Each sequence owns three circle pieces at 3*i, 3*i+1 and 3*i+2: the cap at the first
        // cell, the stretched middle and the cap at the last cell. Only found sequences show them.
        for (int i = 0; i < BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE; i++) {
            if (nadjenNizElemenataKojiSeTraze[i]) {
                miniGameZaokruzenNizElemenata[3 * i].SetActive(true);
                miniGameZaokruzenNizElemenata[3 * i + 1].SetActive(true);
                miniGameZaokruzenNizElemenata[3 * i + 2].SetActive(true);

                // The end-to-end offset is measured in units of
                // RASTOJANJE_SUSEDNIH_NIZOVA_TRAZENIH_ELEMENATA, so the middle piece stretches in
                // whole-cell steps.
                float xKomponentaRastojanja = (krajnjaPozicijaXNadjenNizElemenata[3 * i + 2] - krajnjaPozicijaXNadjenNizElemenata[3 * i]) / RASTOJANJE_SUSEDNIH_NIZOVA_TRAZENIH_ELEMENATA;
                float yKomponentaRastojanja = (krajnjaPozicijaYNadjenNizElemenata[3 * i + 2] - krajnjaPozicijaYNadjenNizElemenata[3 * i]) / RASTOJANJE_SUSEDNIH_NIZOVA_TRAZENIH_ELEMENATA;

                miniGameZaokruzenNizElemenata[3 * i].transform.localPosition = new Vector3(krajnjaPozicijaXNadjenNizElemenata[3 * i], krajnjaPozicijaYNadjenNizElemenata[3 * i], 1f);
                miniGameZaokruzenNizElemenata[3 * i + 1].transform.localPosition = new Vector3(krajnjaPozicijaXNadjenNizElemenata[3 * i + 1], krajnjaPozicijaYNadjenNizElemenata[3 * i + 1], 1f);
                miniGameZaokruzenNizElemenata[3 * i + 2].transform.localPosition = new Vector3(krajnjaPozicijaXNadjenNizElemenata[3 * i + 2], krajnjaPozicijaYNadjenNizElemenata[3 * i + 2], 1f);
                // Example: ends 3 units apart in x and 4 in y give a distance of 5, so the middle
                // piece is scaled 6.25 along x and left at 1 in y.
                float scale = 1.25f * Mathf.Sqrt(xKomponentaRastojanja * xKomponentaRastojanja + yKomponentaRastojanja * yKomponentaRastojanja);
                miniGameZaokruzenNizElemenata[3 * i + 1].transform.localScale = new Vector3(scale, 1f, 1f);
                // Rotations come from ugaoZaokruzivanjaNadjenNizElemenata, one angle per piece, in
                // the same 3*i layout as the positions.
                miniGameZaokruzenNizElemenata[3 * i].transform.localEulerAngles = new Vector3(0, 0, ugaoZaokruzivanjaNadjenNizElemenata[3 * i]);
                miniGameZaokruzenNizElemenata[3 * i + 1].transform.localEulerAngles = new Vector3(0, 0, ugaoZaokruzivanjaNadjenNizElemenata[3 * i + 1]);
                miniGameZaokruzenNizElemenata[3 * i + 2].transform.localEulerAngles = new Vector3(0, 0, ugaoZaokruzivanjaNadjenNizElemenata[3 * i + 2]);
            }
            else {
                miniGameZaokruzenNizElemenata[3 * i].SetActive(false);
                miniGameZaokruzenNizElemenata[3 * i + 1].SetActive(false);
                miniGameZaokruzenNizElemenata[3 * i + 2].SetActive(false);
            }
        }

        // The live drag circle is hidden until a new press starts a drag.
        miniGameAktivniZaokruzeni1.SetActive(false);
        miniGameAktivniZaokruzeni2.SetActive(false);
        miniGameAktivniZaokruzeni3.SetActive(false);

        backToMainMenu.SetActive(true);
        score.SetActive(true);
        time.SetActive(true);
        slikaZaOstaleTextoveULevelu.SetActive(true);
        skip.SetActive(true);

        watchOutJeAktiviran = false;

        // Timed mode (0) shows remaining seconds as two-digit minutes and seconds after the
        // stringTimeDveTacke prefix. Example: 125 s gives min 2, sec 5, digits 0,2 and 0,5, so the
        // text reads "02:05". Any other mode shows the relaxed label instead.
        if (currentPlayerTimedRelaxedMode == 0) {
            int min = currentPlayerPreostaloVreme / 60;
            int sec = currentPlayerPreostaloVreme % 60;

            int sec1 = sec % 10;
            int sec0 = sec / 10;

            int min1 = min % 10;
            int min0 = min / 10;

            textTime.text = stringTimeDveTacke + Convert.ToString(min0) + Convert.ToString(min1) + ":" + Convert.ToString(sec0) + Convert.ToString(sec1);
        }
        else {
            textTime.text = stringRELAXED;
        }

        // The raw number is written first; LokalizujPrikazTextScore then formats it for display.
        textScore.text = Convert.ToString(currentPlayerBrojPoena);
        LokalizujPrikazTextScore(currentPlayerBrojPoena);
    }

	/// <summary>
	/// Hides everything the level can show: grid, sequence icons and cross-outs, found and active
	/// circles, per-cell point popups, every dialog (leave, time's up, finished, watch out,
	/// relaxed, skip), stars and the completed text. Activation state alone is changed; colours and
	/// positions are left as they are.
	/// </summary>
	public void LevelDeaktiviraj() {
        pozadina.SetActive(false);
        backToMainMenu.SetActive(false);
        score.SetActive(false);
        time.SetActive(false);
        skip.SetActive(false);
        slikaZaOstaleTextoveULevelu.SetActive(false);

        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            miniGameMatricaElemenata[i].SetActive(false);
        }
        for (int i = 0; i < BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE; i++) {
            miniGameTrazeniNizElemenata[i].SetActive(false);
            miniGamePrecrtanNizElemenata[i].SetActive(false);
        }
        for (int i = 0; i < 3 * BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE; i++) {
            miniGameZaokruzenNizElemenata[i].SetActive(false);
        }
        miniGameAktivniZaokruzeni1.SetActive(false);
        miniGameAktivniZaokruzeni2.SetActive(false);
        miniGameAktivniZaokruzeni3.SetActive(false);

        // prikazPoena has one entry per grid cell, so it is walked with BROJ_ELEMENATA.
        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            prikazPoena[i].SetActive(false);
        }

        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);

        timesUpPozadina.SetActive(false);
        timesUpTryAgain.SetActive(false);

        levelFinishedPozadina.SetActive(false);
        levelFinishedContinue.SetActive(false);

        watchOutPozadina.SetActive(false);
        watchOutOK.SetActive(false);
        watchOutStrelica.SetActive(false);

        relaxedModePozadina.SetActive(false);
        relaxedModeOK.SetActive(false);

        skipPozadina.SetActive(false);
        skipSkip.SetActive(false);
        skipResume.SetActive(false);

        slikaZaLevelTimedRelaxedMode.SetActive(false);

        zvezdica1Velika.SetActive(false);
        zvezdica2Velika.SetActive(false);
        zvezdica3Velika.SetActive(false);

        zvezdica1VelikaGhost.SetActive(false);
        zvezdica2VelikaGhost.SetActive(false);
        zvezdica3VelikaGhost.SetActive(false);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            zvezdicaScore[i].SetActive(false);
        }
        for (int i =0; i< MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
            zvezdicaTime[i].SetActive(false);
        }

        slikaZaTextLevelCompleted.SetActive(false);
    }

    /// <summary>
    /// Must be called before a run of LevelFadeIn or LevelFadeOut calls, because both add frame
    /// time to this one shared timer and use it to decide when they are done.
    /// </summary>
    public void SetTimeOfAnimationFadeInToZero() {
        timeOfAnimationFadeIn = 0f;
    }
    /// <summary>
    /// Sets every level sprite and both texts to fully transparent black, so a LevelFadeIn that
    /// follows starts from invisible. Dialogs and stars are not touched.
    /// </summary>
    public void LevelZatamni() {
        pozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        score.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        time.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        skip.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            miniGameMatricaElemenata[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        }
        for (int i = 0; i < BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE; i++) {
            miniGameTrazeniNizElemenata[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
            miniGamePrecrtanNizElemenata[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        }
        for (int i = 0; i < 3 * BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE; i++) {
            miniGameZaokruzenNizElemenata[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        }
        miniGameAktivniZaokruzeni1.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        miniGameAktivniZaokruzeni2.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        miniGameAktivniZaokruzeni3.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        textScore.color = new Color(0f, 0f, 0f, 0f);
        textTime.color = new Color(0f, 0f, 0f, 0f);
    }
    /// <summary>
    /// Called once per frame. It moves brightness and alpha linearly from pocetnaVrednost toward
    /// krajnjaVrednost over 0.25 s of accumulated time and applies the value to every level sprite.
    /// It returns true once more than 0.25 s has passed.
    /// </summary>
    public bool LevelFadeIn(float pocetnaVrednost, float krajnjaVrednost) {
        bool temp = false;
        timeOfAnimationFadeIn += Time.deltaTime;
        // Example: from 0 to 1, after 0.1 s the value is 0 + 1 * 0.1 / 0.25 = 0.4. Only the upper
        // bound of 1 is enforced here.
        float tempN = pocetnaVrednost + (krajnjaVrednost - pocetnaVrednost) * timeOfAnimationFadeIn / 0.25f;
        if (tempN > 1f)
            tempN = 1f;

        float tempAlpha = tempN;
        // The frame that returns true has already drawn the value for that time, so the caller can
        // stop calling without a further frame.
        if (timeOfAnimationFadeIn > 0.25f) {
            temp = true;
        }

        pozadina.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        score.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        time.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        skip.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);

        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            miniGameMatricaElemenata[i].GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        }

        // Icons of found sequences are drawn at half brightness and half alpha, matching the
        // greyed look set in LevelAktiviraj and PrecrtajNizElemenataKojiJeNadjen, so the fade
        // keeps that look.
        for (int i = 0; i < BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE; i++) {
            for (int j = 0; j < MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE; j++) {
                if (nadjenNizElemenataKojiSeTraze[i]) {
                    float nadjenNiz = tempN * 0.5f;
                    miniGameTrazeniNizElemenata[i * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + j].GetComponent<Renderer>().material.color = new Color(nadjenNiz, nadjenNiz, nadjenNiz, nadjenNiz);
                } else
                    miniGameTrazeniNizElemenata[i * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + j].GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
            }
        }
        // Cross-outs are faded unconditionally; the ones for unfound sequences are inactive, so
        // only visible ones are affected.
        for (int i = 0; i < BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE; i++) {
            miniGamePrecrtanNizElemenata[i].GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        }
        for (int i = 0; i < 3 * BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE; i++) {
            miniGameZaokruzenNizElemenata[i].GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        }

        miniGameAktivniZaokruzeni1.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        miniGameAktivniZaokruzeni2.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        miniGameAktivniZaokruzeni3.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);

        // Text keeps its white colour and only its alpha follows the fade.
        textScore.color = new Color(1f, 1f, 1f, tempAlpha);
        textTime.color = new Color(1f, 1f, 1f, tempAlpha);

        return temp;
    }
    /// <summary>
    /// Mirror of LevelFadeIn: the value falls linearly from the start toward the end over 0.25 s of
    /// the shared timer, with the same per-object colouring, and it returns true after 0.25 s.
    /// </summary>
    public bool LevelFadeOut(float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja) {
        bool temp = false;
        timeOfAnimationFadeIn += Time.deltaTime;
        // Example: from 1 to 0, after 0.1 s the value is 1 - 1 * 0.1 / 0.25 = 0.6. After 0.25 s it
        // would go below the end value.
        float tempN = pocetnaVrednostZatamnjenja - (pocetnaVrednostZatamnjenja - krajnjaVrednostZatamnjenja) * timeOfAnimationFadeIn / 0.25f;

        // Clamped first to the requested end value and then to 0, so a negative end still yields a
        // colour no lower than 0.
        if (tempN < krajnjaVrednostZatamnjenja)
            tempN = krajnjaVrednostZatamnjenja;
        if (tempN < 0f)
            tempN = 0f;

        float tempAlpha = tempN;
        if (timeOfAnimationFadeIn > 0.25f) {
            temp = true;
        }

        pozadina.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        score.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        time.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        skip.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);

        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            miniGameMatricaElemenata[i].GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        }

        for (int i = 0; i < BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE; i++) {
            for (int j = 0; j < MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE; j++) {
                if (nadjenNizElemenataKojiSeTraze[i]) {
                    float nadjenNiz = tempN * 0.5f;
                    miniGameTrazeniNizElemenata[i * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + j].GetComponent<Renderer>().material.color = new Color(nadjenNiz, nadjenNiz, nadjenNiz, nadjenNiz);
                }
                else
                    miniGameTrazeniNizElemenata[i * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + j].GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
            }
        }
        for (int i = 0; i < BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE; i++) {
            miniGamePrecrtanNizElemenata[i].GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        }
        for (int i = 0; i < 3 * BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE; i++) {
            miniGameZaokruzenNizElemenata[i].GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        }

        miniGameAktivniZaokruzeni1.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        miniGameAktivniZaokruzeni2.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        miniGameAktivniZaokruzeni3.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);

        textScore.color = new Color(1f, 1f, 1f, tempAlpha);
        textTime.color = new Color(1f, 1f, 1f, tempAlpha);

        return temp;
    }

    /// <summary>
    /// Hover feedback for the two level buttons. The hovered button gets sprite 1 from its pattern
    /// array, and the other is reset to sprite 0, so at most one looks highlighted. It returns true
    /// when the object is one of them, and otherwise leaves both sprites as they were.
    /// </summary>
    public bool MouseOver(GameObject pogodjeniObjekat) {
        bool temp = false;

        if (backToMainMenu == pogodjeniObjekat) {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[0].GetComponent<SpriteRenderer>().sprite;
            temp = true;
        }
        if (skip == pogodjeniObjekat) {
            skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            temp = true;
        }

        return temp;
    }
    /// <summary>
    /// Resets both buttons to their normal sprite 0.
    /// </summary>
    public void MouseNotOver() {
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Maps a pressed object to a code: 109 for backToMainMenu, 102 for skip, and -10 for anything
    /// else.
    /// </summary>
    public int PritisnutoDugme(GameObject pogodjeniObjekat) {
        int tempStasiObjekat = -10;

        if (backToMainMenu == pogodjeniObjekat) {
            tempStasiObjekat = 109;
        }
        if (skip == pogodjeniObjekat) {
            tempStasiObjekat = 102;
        }

        return tempStasiObjekat;
    }
    /// <summary>
    /// On press, records the grid cell under the pointer as the first drag cell. If no cell
    /// matches, the previous value stays.
    /// </summary>
    public bool AzurirajIznadKogElementaJePritisnutoDugme(int index, GameObject pogodjeniObjekat) {
        bool temp = false;

        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            if (miniGameMatricaElemenata[i] == pogodjeniObjekat) {
                indexPrvogAktivnogElementa = i;
            }
        }

        // A press on skip or backToMainMenu cancels any drag start and returns true, so the caller
        // can treat it as a button press instead.
        if (pogodjeniObjekat == skip ||  pogodjeniObjekat == backToMainMenu) {
            indexPrvogAktivnogElementa = -1;
            temp = true;
        }

        return temp;
    }
    /// <summary>
    /// Records the grid cell under the pointer as the second drag cell while dragging. A pointer
    /// outside the grid leaves the last value, so the drag end sticks to the last cell touched.
    /// </summary>
    public void PronadjiDrugiAktivniElement(int index, GameObject pogodjeniObjekat) {
        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            if (miniGameMatricaElemenata[i] == pogodjeniObjekat) {
                indexDrugogAktivnogElementa = i;
            }
        }
    }
    public void AzurirajDaJeOtpustenoDugme() {
        // The match check must run before the indices are cleared, because it reads both drag
        // indices and the direction set while dragging.
        DaLiJeNadjenNizElemenata();

        indexPrvogAktivnogElementa = -1;
        indexDrugogAktivnogElementa = -1;

        miniGameAktivniZaokruzeni1.SetActive(false);
        miniGameAktivniZaokruzeni2.SetActive(false);
        miniGameAktivniZaokruzeni3.SetActive(false);
    }
    /// <summary>
    /// Tests the current drag against every sequence not yet found. The loop does not stop at the
    /// first hit, so every unfound sequence whose length and contents match is marked.
    /// </summary>
    public void DaLiJeNadjenNizElemenata() {
        for (int i = 0; i < BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE; i++) {
            if (nadjenNizElemenataKojiSeTraze[i] == false) {
                // Length is the number of cells from the first to the second drag cell along
                // pravacZaokruzivanja. A sequence of a different length is rejected without
                // reading the grid.
                int duzinaIzmedjuDvaElementaKojaSeTrazi = VratiDuzinuNiza(indexPrvogAktivnogElementa, indexDrugogAktivnogElementa, pravacZaokruzivanja);
                if (duzinaIzmedjuDvaElementaKojaSeTrazi == duzinaNizaElemenata[i]) {
                    bool tempPoklapanje = true;
                    // Compares only the first duzinaNizaElemenata[i] slots; the rest of the
                    // fixed-size slot block is ignored. Cells are read from the first drag cell in
                    // drag direction, so the line must be dragged in sequence order.
                    for (int j = 0; j < MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE; j++) {
                        if (j < duzinaNizaElemenata[i]) {
                            int temp = VratiElementIzMatrice(indexPrvogAktivnogElementa, pravacZaokruzivanja, j);
                            if (temp != vrstaElementaUTrazeniNizElemenata[i * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + j]) {
                                tempPoklapanje = false;
                            }
                        }
                    }
                    // On a match, the found flag is set first, then the circle is drawn and kept,
                    // the list entry is crossed out and points start animating from the circle's
                    // midpoint.
                    if (tempPoklapanje == true) {
                        nadjenNizElemenataKojiSeTraze[i] = true;
                        NacrtajNadjeniNizElemenata(i);
                        PrecrtajNizElemenataKojiJeNadjen(i);
                        PostaviParametreZaPocetakAnimacijePoena(i, koorXDrugogZaokruzenogElementa, koorYDrugogZaokruzenogElementa);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Returns how many cells lie between two flat grid indices along a direction, counting both
    /// ends. Directions 1 and 2 count columns upward, 3 and 4 rows upward, 5 and 6 columns
    /// downward, and 7 and 8 rows downward. Any other direction gives 0.
    /// </summary>
    public int VratiDuzinuNiza(int ind1, int ind2, int pravac) {
        int temp = 0;
        // Flat index = row * BROJ_KOLONA + column. Example with 10 columns: index 12 is column 2,
        // row 1.
        int ind1X = ind1 % BROJ_KOLONA;
        int ind1Y = ind1 / BROJ_KOLONA;
        int ind2X = ind2 % BROJ_KOLONA;
        int ind2Y = ind2 / BROJ_KOLONA;

        // Example with 10 columns and direction 1: from 12 to 15 gives 5 - 2 + 1 = 4 cells. From
        // 15 back to 12 gives -2, which matches no sequence length.
        if (pravac == 1) {
            temp = ind2X - ind1X + 1;
        }
        if (pravac == 2) {
            temp = ind2X - ind1X + 1;
        }
        if (pravac == 3) {
            temp = ind2Y - ind1Y + 1;
        }
        if (pravac == 4) {
            temp = ind2Y - ind1Y + 1;
        }
        if (pravac == 5) {
            temp = ind1X - ind2X + 1;
        }
        if (pravac == 6) {
            temp = ind1X - ind2X + 1;
        }
        if (pravac == 7) {
            temp = ind1Y - ind2Y + 1;
        }
        if (pravac == 8) {
            temp = ind1Y - ind2Y + 1;
        }

        return temp;
    }
    /// <summary>
    /// Returns the element kind at step redniBrojElementa from pocetniIndex along a direction. Any
    /// other direction returns 0.
    /// </summary>
    public int VratiElementIzMatrice(int pocetniIndex, int pravac, int redniBrojElementa) {
        int temp = 0;

        // Offsets per step: 1 is +1 (next column), 2 is +(BROJ_KOLONA+1) (next row and column), 3
        // is +BROJ_KOLONA (next row), 4 is +(BROJ_KOLONA-1) (next row, previous column); 5 to 8
        // are the same steps negated. Example with 10 columns: start 12, direction 2, step 2 reads
        // index 34, which is row 3, column 4.
        if (pravac == 1) {
            temp = vrstaElementaMatricaElemenata[pocetniIndex + redniBrojElementa];
        }
        if (pravac == 2) {
            temp = vrstaElementaMatricaElemenata[pocetniIndex + (BROJ_KOLONA + 1) * redniBrojElementa];
        }
        if (pravac == 3) {
            temp = vrstaElementaMatricaElemenata[pocetniIndex + BROJ_KOLONA * redniBrojElementa];
        }
        if (pravac == 4) {
            temp = vrstaElementaMatricaElemenata[pocetniIndex + (BROJ_KOLONA - 1) * redniBrojElementa];
        }
        if (pravac == 5) {
            temp = vrstaElementaMatricaElemenata[pocetniIndex - redniBrojElementa];
        }
        if (pravac == 6) {
            temp = vrstaElementaMatricaElemenata[pocetniIndex - (BROJ_KOLONA + 1) * redniBrojElementa];
        }
        if (pravac == 7) {
            temp = vrstaElementaMatricaElemenata[pocetniIndex - BROJ_KOLONA * redniBrojElementa];
        }
        if (pravac == 8) {
            temp = vrstaElementaMatricaElemenata[pocetniIndex - (BROJ_KOLONA - 1) * redniBrojElementa];
        }

        return temp;
    }
    /// <summary>
    /// Copies the current drag circle's three positions into found-circle slot 3*index and shows
    /// and places that slot's three pieces. The koor* fields must already hold the values set by
    /// NacrtajZaokruzivanje for this drag.
    /// </summary>
    public void NacrtajNadjeniNizElemenata(int index) {
        krajnjaPozicijaXNadjenNizElemenata[3 * index] = koorXPrvogZaokruzenogElementa;
        krajnjaPozicijaYNadjenNizElemenata[3 * index] = koorYPrvogZaokruzenogElementa;
        krajnjaPozicijaXNadjenNizElemenata[3 * index + 2] = koorXTrecegZaokruzenogElementa;
        krajnjaPozicijaYNadjenNizElemenata[3 * index + 2] = koorYTrecegZaokruzenogElementa;
        krajnjaPozicijaXNadjenNizElemenata[3 * index + 1] = koorXDrugogZaokruzenogElementa;
        krajnjaPozicijaYNadjenNizElemenata[3 * index + 1] = koorYDrugogZaokruzenogElementa;

        float xKomponentaRastojanja = (koorXTrecegZaokruzenogElementa - koorXPrvogZaokruzenogElementa) / RASTOJANJE_SUSEDNIH_NIZOVA_TRAZENIH_ELEMENATA;
        float yKomponentaRastojanja = (koorYTrecegZaokruzenogElementa - koorYPrvogZaokruzenogElementa) / RASTOJANJE_SUSEDNIH_NIZOVA_TRAZENIH_ELEMENATA;

        // The direction is recomputed from the same two indices and kept per sequence in
        // pravacNizaElemenata.
        pravacNizaElemenata[index] = VratiPravacZaokruzivanja(indexPrvogAktivnogElementa, indexDrugogAktivnogElementa);
        scaleDrugogAktivnogElementa = 1.25f * Mathf.Sqrt(xKomponentaRastojanja * xKomponentaRastojanja + yKomponentaRastojanja * yKomponentaRastojanja);
        pravacZaokruzivanja = VratiPravacZaokruzivanja(indexPrvogAktivnogElementa, indexDrugogAktivnogElementa);
        ugaoAktivniZaokruzeni1 = VratiUgaoZaokruzivanja(pravacZaokruzivanja);
        ugaoAktivniZaokruzeni2 = ugaoAktivniZaokruzeni1;
        // The end cap is the start cap turned half a turn, so the two caps face opposite ways and
        // close the ends of the line.
        ugaoAktivniZaokruzeni3 = ugaoAktivniZaokruzeni1 +  180;

        miniGameZaokruzenNizElemenata[3 * index].SetActive(true);
        miniGameZaokruzenNizElemenata[3 * index + 1].SetActive(true);
        miniGameZaokruzenNizElemenata[3 * index + 2].SetActive(true);

        miniGameZaokruzenNizElemenata[3 * index].transform.localPosition = new Vector3(koorXPrvogZaokruzenogElementa, koorYPrvogZaokruzenogElementa, 1f);
        miniGameZaokruzenNizElemenata[3 * index + 1].transform.localPosition = new Vector3(koorXDrugogZaokruzenogElementa, koorYDrugogZaokruzenogElementa, 1f);
        miniGameZaokruzenNizElemenata[3 * index + 2].transform.localPosition = new Vector3(koorXTrecegZaokruzenogElementa, koorYTrecegZaokruzenogElementa, 1f);

        miniGameZaokruzenNizElemenata[3 * index+1].transform.localScale = new Vector3(scaleDrugogAktivnogElementa, 1f, 1f);

        miniGameZaokruzenNizElemenata[3 * index].transform.localEulerAngles = new Vector3(0, 0, ugaoAktivniZaokruzeni1);
        miniGameZaokruzenNizElemenata[3 * index + 1].transform.localEulerAngles = new Vector3(0, 0, ugaoAktivniZaokruzeni2);
        miniGameZaokruzenNizElemenata[3 * index + 2].transform.localEulerAngles = new Vector3(0, 0, ugaoAktivniZaokruzeni3);
    }
    /// <summary>
    /// Stores the found line's starting column and row from the first drag cell, then greys out and
    /// crosses out the list entries of that sequence. Only its real length is touched, not the
    /// whole slot block.
    /// </summary>
    public void PrecrtajNizElemenataKojiJeNadjen(int index) {
        pocetnaKolonaNizaElemenata[index] = indexPrvogAktivnogElementa % BROJ_KOLONA;
        pocetniRedNizaElemenata[index] = indexPrvogAktivnogElementa / BROJ_KOLONA;

        for (int i = 0; i < duzinaNizaElemenata[index]; i++) {
            miniGameTrazeniNizElemenata[index * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + i].GetComponent<Renderer>().material.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
            miniGamePrecrtanNizElemenata[index * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + i].SetActive(true);
        }
    }
    /// <summary>
    /// Draws the active circle for the drag in progress and does nothing while no first cell is
    /// set. It also fixes pravacZaokruzivanja, which the match check on release uses.
    /// </summary>
    public void NacrtajZaokruzivanje() {
        if (indexPrvogAktivnogElementa >= 0) {
            // The raw second cell is replaced by the result of
            // VratiNajverovatnijiMoguciIndexDrugogAktivnogElementa, and the drawing and later
            // match use that adjusted index.
            indexDrugogAktivnogElementa = VratiNajverovatnijiMoguciIndexDrugogAktivnogElementa(indexDrugogAktivnogElementa);
        }

        if (indexPrvogAktivnogElementa >= 0) {
            koorXPrvogZaokruzenogElementa = krajnjaPozicijaXMatricaElemenata[indexPrvogAktivnogElementa];
            koorYPrvogZaokruzenogElementa = krajnjaPozicijaYMatricaElemenata[indexPrvogAktivnogElementa];
            koorXTrecegZaokruzenogElementa = krajnjaPozicijaXMatricaElemenata[indexDrugogAktivnogElementa];
            koorYTrecegZaokruzenogElementa = krajnjaPozicijaYMatricaElemenata[indexDrugogAktivnogElementa];
            // The middle piece sits at the midpoint of the two ends. Example: ends at x 0 and 200
            // put it at x 100.
            koorXDrugogZaokruzenogElementa = (koorXPrvogZaokruzenogElementa + koorXTrecegZaokruzenogElementa) / 2;
            koorYDrugogZaokruzenogElementa = (koorYPrvogZaokruzenogElementa + koorYTrecegZaokruzenogElementa) / 2;

            float xKomponentaRastojanja = (koorXTrecegZaokruzenogElementa - koorXPrvogZaokruzenogElementa) / RASTOJANJE_SUSEDNIH_NIZOVA_TRAZENIH_ELEMENATA;
            float yKomponentaRastojanja = (koorYTrecegZaokruzenogElementa - koorYPrvogZaokruzenogElementa) / RASTOJANJE_SUSEDNIH_NIZOVA_TRAZENIH_ELEMENATA;

            // Stretch factor is 1.25 times the end distance in cell units. Ends 3 and 4 units
            // apart give 5, so the scale is 6.25.
            scaleDrugogAktivnogElementa = 1.25f * Mathf.Sqrt(xKomponentaRastojanja * xKomponentaRastojanja + yKomponentaRastojanja * yKomponentaRastojanja);

            // Direction and angle are derived from the two indices, and the end cap is turned 180
            // degrees from the start cap, as in the found-circle drawing.
            pravacZaokruzivanja = VratiPravacZaokruzivanja(indexPrvogAktivnogElementa, indexDrugogAktivnogElementa);
            ugaoAktivniZaokruzeni1 = VratiUgaoZaokruzivanja(pravacZaokruzivanja);
            ugaoAktivniZaokruzeni2 = ugaoAktivniZaokruzeni1;
            ugaoAktivniZaokruzeni3 = ugaoAktivniZaokruzeni1 + 180;

            miniGameAktivniZaokruzeni1.SetActive(true);
            miniGameAktivniZaokruzeni2.SetActive(true);
            miniGameAktivniZaokruzeni3.SetActive(true);

            miniGameAktivniZaokruzeni1.transform.localPosition = new Vector3(koorXPrvogZaokruzenogElementa, koorYPrvogZaokruzenogElementa, 1f);
            miniGameAktivniZaokruzeni2.transform.localPosition = new Vector3(koorXDrugogZaokruzenogElementa, koorYDrugogZaokruzenogElementa, 1f);
            miniGameAktivniZaokruzeni3.transform.localPosition = new Vector3(koorXTrecegZaokruzenogElementa, koorYTrecegZaokruzenogElementa, 1f);

            miniGameAktivniZaokruzeni2.transform.localScale = new Vector3(scaleDrugogAktivnogElementa, 1f, 1f);

            miniGameAktivniZaokruzeni1.transform.localEulerAngles = new Vector3(0, 0, ugaoAktivniZaokruzeni1);
            miniGameAktivniZaokruzeni2.transform.localEulerAngles = new Vector3(0, 0, ugaoAktivniZaokruzeni2);
            miniGameAktivniZaokruzeni3.transform.localEulerAngles = new Vector3(0, 0, ugaoAktivniZaokruzeni3);
        }
    }
}
