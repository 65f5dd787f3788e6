/*
 * Shows, hides and fades every visual element of one level: the main picture, the hidden location,
 * hint stars, point displays, dialog windows and the list of item names. LevelDeaktiviraj hides
 * everything, and LevelZatamni sets the main renderers to transparent black as a starting state.
 * The bool-returning fade methods are called once per frame and each adds Time.deltaTime to the
 * shared timeOfAnimationFadeIn. Each returns true once its duration has passed, so
 * SetTimeOfAnimationFadeInToZero must run before every new fade, or the next fade starts already
 * finished. Each item name's colour depends on the cheat flag and on whether that item has been
 * found.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level09 : MonoBehaviour
{
    // ******************************* VAZNO *******************************

    // do not touch this method:
    public void LevelDeaktiviraj()
    {
        // glavni elementi
        pozadina.SetActive(false);
        podlogaZaHint.SetActive(false);
        hintHint.SetActive(false);
        podlogaZaImenaPredmeta.SetActive(false);
        zoomIn.SetActive(false);
        zoomInSkrivenaLokacija.SetActive(false);
        backToMainMenu.SetActive(false);
        score.SetActive(false);
        time.SetActive(false);
        portDoSkrivenePozadine.SetActive(false);
        krugZaVaranjePortaSkrivenePozadine.SetActive(false);
        skrivenaPozadina.SetActive(false);
        okvirSkrivenePozadine.SetActive(false);
        // Every array walked here must hold at least as many entries as its loop bound, or the
        // loop throws IndexOutOfRangeException.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);
        }

        // predmeti u banani
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) { predmeti[i].SetActive(false);
            // Resets the sorting order while the item is hidden, so a raised order from an earlier
            // highlight does not carry over to the next activation.
            predmeti[i].GetComponent<Renderer>().sortingOrder = 1;
        }
        // The cheat circles are indexed like the items, so krugZaVaranje needs at least
        // UKUPAN_BROJ_PREDMETA entries.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) { krugZaVaranje[i].SetActive(false); }
        slikaZaIspisPredmeta.SetActive(false);
        slikaZaOstaleTextoveULevelu.SetActive(false);
        slikaZaHint.SetActive(false);
        // The bound is a fixed 8, so both hint-star arrays must hold at least 8 objects.
        for (int i = 0; i < 8; i++) { zvezdicaZaHint[i].SetActive(false); zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1;
            zvezdicaZaHintSkriveneLokacije[i].SetActive(false); zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder = 1;
        }

        // prikaz poena u banani
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) { prikazPoena[i].SetActive(false);
            prikazPoenaSkrivenaLokacija[i].SetActive(false);
            prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1;
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 1;
        }
        // Both point-star arrays are walked up to a fixed 3000, so each must hold at least 3000
        // objects.
        for (int i = 0; i < 3000; i++) { prikazZvezdicaPoen[i].SetActive(false);
            prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
        }
        zanimacijaLeptir.SetActive(false);
        zanimacijaLeptirBlue.SetActive(false);

        // leave current level prozor
        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelYesSkrivenaLokacija.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);
        leaveCurrentLevelNoSkrivenaLokacija.SetActive(false);

        // time's up prozor
        timesUpPozadina.SetActive(false);
        timesUpPozadinaSkrivenaLokacija.SetActive(false);
        timesUpTryAgain.SetActive(false);
        timesUpTryAgainSkrivenaLokacija.SetActive(false);

        // level finished prozor
        levelFinishedPozadina.SetActive(false);
        levelFinishedContinue.SetActive(false);

        // watch out prozor
        watchOutPozadina.SetActive(false);
        watchOutPozadinaSkrivenaLokacija.SetActive(false);
        watchOutOK.SetActive(false);
        watchOutOKSkrivenaLokacija.SetActive(false);
        watchOutStrelica.SetActive(false);
        watchOutStrelicaSkrivenaLokacija.SetActive(false);

        // relaxed mode prozor
        relaxedModePozadina.SetActive(false);
        relaxedModePozadinaSkrivenaLokacija.SetActive(false);
        relaxedModeOK.SetActive(false);
        relaxedModeOKSkrivenaLokacija.SetActive(false);
        relaxedModeToggleSkrivenaLokacija.SetActive(false);

        // level terminated prozor
        slikaZaLevelTimedRelaxedMode.SetActive(false);

        // level completed
        // velike zvezdice
        zvezdica1Velika.SetActive(false);
        zvezdica2Velika.SetActive(false);
        zvezdica3Velika.SetActive(false);
        // velike zvezdice Ghost
        zvezdica1VelikaGhost.SetActive(false);
        zvezdica2VelikaGhost.SetActive(false);
        zvezdica3VelikaGhost.SetActive(false);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) { zvezdicaScore[i].SetActive(false); }
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) { zvezdicaTime[i].SetActive(false); }
        slikaZaTextLevelCompleted.SetActive(false);

        // menije
        slikaZaMenijeULevelu.SetActive(false);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);

        // klik u prazno
        klikUPrazno.SetActive(false);
        klikUPraznoSkriveneLokacije.SetActive(false);
    }

    /// <summary>
    /// Clears the shared fade timer and the per-name timers used by LevelFadeInImenaPredmeta. The
    /// fade methods only ever add to these timers, so without this reset a fade started after
    /// another would begin past its end and report done on its first frame.
    /// </summary>
    public void SetTimeOfAnimationFadeInToZero()
    {
        timeOfAnimationFadeIn = 0f;
        // Only the names that are searched for have their own timer, so this loop runs up to
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            timeZaIspisImenaPredmeta[i] = 0f;
        }
    }

    /// <summary>
    /// Puts the level into its fully dark starting state before a fade-in. Colour and alpha are
    /// both 0, so these objects are invisible and black. A later fade can then raise all four
    /// channels together without any first-frame flash.
    /// </summary>
    public void LevelZatamni()
    {
        // glavni elementi
        pozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        hintHint.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zoomIn.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        score.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        time.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        }

        // slika za hint
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images) { image.color = new Color(0f, 0f, 0f, 0f); }

        // predmeti u banani
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) { predmeti[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f); }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) { krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f); }

        // imena predmeta
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) { ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f); }

        // zvezdice za hint
        for (int i = 0; i < 8; i++) { zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        }

        // tekstovi za prikazivanje score-a i time-a
        textScore.color = new Color(0f, 0f, 0f, 0f);
        textTime.color = new Color(0f, 0f, 0f, 0f);
    }

    /// <summary>
    /// Fades everything, names included, from pocetnaVrednost toward krajnjaVrednost over 0.25
    /// seconds of accumulated frame time. For sprites, alpha is written into all four channels, so
    /// they brighten from black while becoming opaque. Texts stay white and only their alpha
    /// changes. Call it once per frame until it returns true.
    /// </summary>
    public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
    {
        // indikator za izlazak iz ove funckije
        bool isDone = false;

        // cheat mode ON or OFF
        bool myCheat;
        // The cheat flag is only read, in the item-name loop below.
        myCheat = cheatOn;

        // za racunanje alfa vrednosti
        float alphaValue;

        // pocetak animacija
        timeOfAnimationFadeIn += Time.deltaTime;

        // Linear interpolation over 0.25 s. With start 0 and end 1, a timer of 0.1 gives 0 + 1 ×
        // 0.1 / 0.25 = 0.4, and 0.25 gives 1.
        alphaValue = pocetnaVrednost + (krajnjaVrednost - pocetnaVrednost) * timeOfAnimationFadeIn / 0.25f;

        // da mi opacity ne predje 1
        if (alphaValue > 1f) { alphaValue = 1f; }

        // The comparison is strict, so the frame on which the timer first goes past 0.25 is the
        // last one. It still writes colours, with alpha clamped to 1 when the end value is 1. At
        // 60 frames per second that is about 16 calls.
        if (timeOfAnimationFadeIn > 0.25f) { isDone = true; }

        // sad pozivam set za opacity vrednosti
        pozadina.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        hintHint.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        zoomIn.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        score.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        time.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        }

        // animiranje slike za hint
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images) { image.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue); }

        // predmeti i krug za varanje
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) { predmeti[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue); }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) { krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue); }

        // tekstovi za prikazivanje score-a i time-a
        textScore.color = new Color(1f, 1f, 1f, alphaValue);
        textTime.color = new Color(1f, 1f, 1f, alphaValue);

        // prikaz poena u banani
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        }
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        }

        // promena alfa kanala za hint
        for (int i = 0; i < 8; i++)
        {
            // Each hint star's own alpha from alphaZvezdiceZaHint scales the fade. A star stored
            // at 0.5 reaches at most 0.5 when alphaValue is 1, while its colour channels still
            // follow alphaValue.
            float alphaPomocnaZaFadeInFadeOut = alphaValue * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaPomocnaZaFadeInFadeOut);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaPomocnaZaFadeInFadeOut);
        }

        // animiranje tekstova koji su vezanie za pronalazak trazenih predmeta
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // kod za cheat mode
            if (myCheat)
            {
                // ako sam nasao a pri tom je cheat mode upaljen
                // tekst za trazen predmet obojen u crveno
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    // Only the x scale takes the per-name factor scaleIspisaPredmeta; y and z stay
                    // at 1, so the text is stretched or squeezed only horizontally.
                    ispisPredmeta[i].color = new Color(1f, 0f, 0f, alphaValue);
                    // scaling imena predmeta
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
                // ako NIJE nasao a pri tom je cheat mode upaljen
                // tekst za trazen predmet obojen u belo
                else
                {
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, alphaValue);
                    // scaling imena predmeta
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
            }
            // kod za default mode
            else
            {
                // ako sam nasao i pri tom je cheat mode ugasen
                // zadrzavam transparent boju
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    // With alpha fixed at 0, a found name stays hidden for the whole fade,
                    // whatever alphaValue is.
                    ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
                    // scaling imena predmeta
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
                // ako NIJE nasao i pri tom je cheat mode ugasen
                // ispisujem ime predmetu
                else
                {
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, alphaValue);
                    // scaling imena predmeta
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
            }
            // kod za default mode
        }
        // animiranje tekstova koji su vezanie za pronalazak trazenih predmeta

        // deklaracija za animaciju leptira
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);

        return isDone;
    }

    /// <summary>
    /// Fades every element except the item-name texts from 0 to 1 over 0.25 s, one call per frame,
    /// returning true when done. The names can then be faded in separately by
    /// LevelFadeInImenaPredmeta, which uses the same timer, so the timer should be reset between
    /// the two.
    /// </summary>
    public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
    {
        bool isDone = false;

        // pocetak animacija
        timeOfAnimationFadeIn += Time.deltaTime;

        // A fixed 0→1 ramp: a timer of 0.125 gives 0.5. Clamping at 1 keeps the last frame, when
        // the timer has gone past 0.25, from over-brightening.
        float alphaValuePomocna = timeOfAnimationFadeIn / 0.25f;

        if (alphaValuePomocna > 1f) { alphaValuePomocna = 1f; }
        float alphaValue = alphaValuePomocna;

        if (timeOfAnimationFadeIn > 0.25f)
        {
            isDone = true;
        }

        // sad pozivam set za opacity vrednosti
        pozadina.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        hintHint.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        zoomIn.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        score.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        time.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        }

        // animiranje slike za hint
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images) { image.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue); }

        // Items in both the main picture and the hidden location are faded, since the loop runs to
        // UKUPAN_BROJ_PREDMETA.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) { predmeti[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue); }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) { krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue); }

        textScore.color = new Color(1f, 1f, 1f, alphaValue);
        textTime.color = new Color(1f, 1f, 1f, alphaValue);

        // Unlike LevelFadeInAll, both point-display arrays are faded for every item index here.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        }

        // promena alfa kanala za hint
        for (int i = 0; i < 8; i++)
        {
            // Each star's stored alpha caps its final opacity, as in the other fades.
            float alphaPomocnaZaFadeInFadeOut = alphaValue * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaPomocnaZaFadeInFadeOut);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaPomocnaZaFadeInFadeOut);
        }

        // deklaracija za animaciju leptira
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);

        return isDone;
    }

    /// <summary>
    /// Fades in the list of item names one after another, 0.05 s apart, each growing from a smaller
    /// scale to an enlarged one and then easing back. It is called once per frame and returns true
    /// once the shared timer passes its threshold, at which point every scale is set back to 1.
    /// </summary>
    public bool LevelFadeInImenaPredmeta(bool cheatOn)
    {
        bool isDone = false;

        // cheat mode ON or OFF
        bool myCheat;
        myCheat = cheatOn;

        // The three working arrays are allocated anew on each call and hold only this frame's
        // values; the per-name timers that persist between frames live in
        // timeZaIspisImenaPredmeta.
        float[] alphaValuePomocnaImenaPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] alphaValueImenaPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] scaleImenaPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

        // pocetak animacija
        // deo za animaciju koja je vezana za imena predmeta
        timeOfAnimationFadeIn += Time.deltaTime;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Name i starts its own timer only once the shared timer has reached i × 0.05. For
            // example, name 4 waits until 0.2 s, so each name's scale animation begins when that
            // name starts to appear.
            if (timeOfAnimationFadeIn - i * 0.05f >= 0f)
            {
                timeZaIspisImenaPredmeta[i] += Time.deltaTime;
            }
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Alpha for name i is (timer − i × 0.05) /
            // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA, clamped to 0..1. Names whose delay
            // has not yet passed come out negative and are held at 0.
            alphaValuePomocnaImenaPredmeta[i] = (timeOfAnimationFadeIn - i * 0.05f) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            // predmeti koji jos nisu na redu ostaju providni
            if (alphaValuePomocnaImenaPredmeta[i] < 0) { alphaValuePomocnaImenaPredmeta[i] = 0f; }

            if (alphaValuePomocnaImenaPredmeta[i] > 1f) { alphaValuePomocnaImenaPredmeta[i] = 1f; }

            alphaValueImenaPredmeta[i] = alphaValuePomocnaImenaPredmeta[i];
        }

        // Completion depends only on the shared timer, not on whether each name has reached full
        // alpha or finished its scale animation.
        if (timeOfAnimationFadeIn > 1.8000001f)
        {
            isDone = true;
        }

        // Every scale starts at 1 each frame before the per-name calculation below overwrites it.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            scaleImenaPredmeta[i] = 1;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Before 0.72 s on its own timer, a name grows linearly from 0.8. At timer 0 the scale
            // is exactly 0.8, and it rises by 0.5 per
            // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds.
            if (timeZaIspisImenaPredmeta[i] < 0.72f)
            {
                scaleImenaPredmeta[i] = 0.8f + 0.5f * timeZaIspisImenaPredmeta[i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            }
            else
            {
                // After 0.72 s the scale starts from UVECANJE_ZVEZDICE123 and shrinks linearly
                // with the time past 0.72, and it is floored at 1 so the name never settles
                // smaller than normal size.
                scaleImenaPredmeta[i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta[i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
                if (scaleImenaPredmeta[i] < 1) { scaleImenaPredmeta[i] = 1; }
            }
        }

        // On the finishing frame all scales are forced to 1, so every name ends at its normal size
        // whatever point its own animation had reached.
        if (isDone)
        {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                scaleImenaPredmeta[i] = 1;
            }
        }

        // animiranje tekstova koji su vezanie za pronalazak trazenih predmeta
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // kod za cheat mode
            if (myCheat)
            {
                // ako sam nasao a pri tom je cheat mode upaljen
                // tekst za trazen predmet obojen u crveno
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1f, 0f, 0f, alphaValueImenaPredmeta[i]);
                    // scaling imena predmeta
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleImenaPredmeta[i] * scaleIspisaPredmeta[i], scaleImenaPredmeta[i], 1);
                }
                // ako NIJE nasao a pri tom je cheat mode upaljen
                // tekst za trazen predmet obojen u belo
                else
                {
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, alphaValueImenaPredmeta[i]);
                    // scaling imena predmeta
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleImenaPredmeta[i] * scaleIspisaPredmeta[i], scaleImenaPredmeta[i], 1);
                }
            }
            // kod za default mode
            else
            {
                // ako sam nasao i pri tom je cheat mode ugasen
                // zadrzavam transparent boju
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    // A found name stays fully transparent in normal mode, though its scale is
                    // still updated.
                    ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
                    // scaling imena predmeta
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleImenaPredmeta[i] * scaleIspisaPredmeta[i], scaleImenaPredmeta[i], 1);
                }
                // ako NIJE nasao i pri tom je cheat mode ugasen
                // ispisujem ime predmetu
                else
                {
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, alphaValueImenaPredmeta[i]);
                    // scaling imena predmeta
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleImenaPredmeta[i] * scaleIspisaPredmeta[i], scaleImenaPredmeta[i], 1);
                }
            }
            // kod za default mode
        }
        // animiranje tekstova koji su vezanie za pronalazak trazenih predmeta

        return isDone;
    }

    /// <summary>
    /// Fades the level from pocetnaVrednostZatamnjenja down toward krajnjaVrednostZatamnjenja over
    /// 0.25 s. It uses the same timer as the fade-ins, so it needs a reset before it starts. Call
    /// it each frame until it returns true. Cheat circles are updated only for items still being
    /// searched for.
    /// </summary>
    public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
    {
        // indikator za izlazak iz ove funckije
        bool isDone = false;

        // cheat mode ON or OFF
        bool myCheat;
        myCheat = cheatOn;

        // za racunanje alfa vrednosti
        float alphaValue;
        float pocetnaVrednost;
        float krajnjaVrednost;

        // pocetak animacija
        timeOfAnimationFadeIn += Time.deltaTime;

        pocetnaVrednost = pocetnaVrednostZatamnjenja;
        krajnjaVrednost = krajnjaVrednostZatamnjenja;
        // Linear decrease over 0.25 s. With start 1 and end 0.3, a timer of 0.1 gives 1 − 0.7 ×
        // 0.4 = 0.72, and any timer of 0.25 or more is clamped to 0.3.
        alphaValue = pocetnaVrednost - (pocetnaVrednost - krajnjaVrednost) * timeOfAnimationFadeIn / 0.25f;
        if (alphaValue < krajnjaVrednost) { alphaValue = krajnjaVrednost; }
        // After the end-value clamp, alpha is also kept from going below 0 when a negative end
        // value is passed.
        if (alphaValue < 0) { alphaValue = 0f; }

        // output alpha value
        float alphaForImenaPredmeta = alphaValue;

        if (timeOfAnimationFadeIn > 0.25f)
        {
            isDone = true;
        }

        // sad pozivam set za opacity vrednosti
        pozadina.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        hintHint.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        zoomIn.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        score.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        time.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        }

        // animiranje slike za hint
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image image in images) { image.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue); }

        // predmeti i krug za varanje (zeleni krug iza uociranog trazenog predmeta)
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
            // The cheat circle is indexed directly by item index i, unlike the name loop, which
            // maps slots through nizIndexaDaLiSeTraziDatiPredmet. It changes only when cheat is
            // on, the item is searched for and it has not been found yet.
            if (myCheat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
            }
        }

        // promena alfa kanala za hint
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        }

        // animiranje tekstova koji su vezanie za pronalazak trazenih predmeta
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // kod za cheat mode
            if (myCheat)
            {
                // ako sam nasao a pri tom je cheat mode upaljen
                // tekst za trazen predmet obojen u crveno
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1f, 0f, 0f, alphaForImenaPredmeta);
                }
                // ako NIJE nasao a pri tom je cheat mode upaljen
                // tekst za trazen predmet obojen u belo
                else
                {
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, alphaForImenaPredmeta);
                }
            }
            // kod za default mode
            else
            {
                // ako sam nasao i pri tom je cheat mode ugasen
                // zadrzavam transparent boju
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
                }
                // ako NIJE nasao i pri tom je cheat mode ugasen
                // ispisujem ime predmetu
                else
                {
                    ispisPredmeta[i].color = new Color(1f, 1f, 1f, alphaForImenaPredmeta);
                }
            }
            // kod za default mode
        }

        // tekstovi za prikazivanje score-a i time-a
        textScore.color = new Color(1f, 1f, 1f, alphaForImenaPredmeta);
        textTime.color = new Color(1f, 1f, 1f, alphaForImenaPredmeta);

        // prikaz poena u banani
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        }
        // Each of the 3000 point stars keeps its relative brightness through ZVEZDICA_POEN_ALPHA.
        // A star stored at 0.5 shows 0.36 when the fade alpha is 0.72.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaForImenaPredmeta * ZVEZDICA_POEN_ALPHA[i]);
            prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaForImenaPredmeta * ZVEZDICA_POEN_ALPHA[i]);
        }

        // promena alfa kanala za hint
        for (int i = 0; i < 8; i++)
        {
            // Multiplies the fade alpha by each star's stored alpha, as the fade-ins do, so the
            // fade-out starts from the same per-star opacity they reached.
            float alphaPomocnaZaFadeInFadeOut = alphaForImenaPredmeta * alphaZvezdiceZaHint[i];
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaPomocnaZaFadeInFadeOut);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaPomocnaZaFadeInFadeOut);
        }

        // deklaracija za animaciju leptira
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(alphaValue, alphaValue, alphaValue, alphaValue);

        return isDone;
    }
}
