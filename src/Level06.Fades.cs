/*
 * Hides the level's sprites, UI images and texts, blacks them out, and animates them in and out by
 * rewriting their colours frame by frame. All fades share one accumulator, timeOfAnimationFadeIn,
 * which each fade method advances by Time.deltaTime on every call and never resets itself. Each
 * fade returns false until that accumulated time passes its threshold and true after, so the
 * caller keeps calling it once per frame until it returns true. Because the timer only grows,
 * SetTimeOfAnimationFadeInToZero must run before a new fade, or the fade starts part-way through.
 * For sprites the RGB channels follow the opacity as well as alpha, so objects brighten from black
 * while they turn opaque; score and time texts stay white and only their alpha changes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Level06: MonoBehaviour {
    /// <summary>
    /// Turns off every level object listed here and resets sortingOrder to 1 on the items, hint
    /// stars and score displays, so they start from layer 1 when activated again. Loop bounds are
    /// constants or literals, so each array must hold at least that many entries or an
    /// IndexOutOfRangeException stops the method part-way.
    /// </summary>
    public void LevelDeaktiviraj() {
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
        // zvezdiceZaPortDoSkrivenePozadine must have at least MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE
        // elements; the fade methods loop over the same bound.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i) {
            zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            predmeti[i].SetActive(false);
            // Sorting order is reset while the object is inactive, so whatever layer was raised
            // during play is dropped here.
            predmeti[i].GetComponent<Renderer>().sortingOrder = 1;        
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            krugZaVaranje[i].SetActive(false);
        }


        slikaZaIspisPredmeta.SetActive(false);
        slikaZaOstaleTextoveULevelu.SetActive(false);
        slikaZaHint.SetActive(false);


        // The literal 8 bounds both hint-star arrays here and in every fade method, so both need
        // at least eight elements.
        for (int i = 0; i < 8; ++i)
        {
            zvezdicaZaHint[i].SetActive(false);
            zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1;

            zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder = 1;
        }


        // Both score-display arrays are indexed over all UKUPAN_BROJ_PREDMETA items, so each needs
        // that length even though the fades split them by location.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            prikazPoena[i].SetActive(false);
            prikazPoenaSkrivenaLokacija[i].SetActive(false);
            prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1;
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 1;
        }
        // The literal 3000 bounds both star-point arrays; LevelFadeOut reads the same 3000 entries
        // and also indexes ZVEZDICA_POEN_ALPHA with it.
        for (int i = 0; i < 3000; ++i)
        {
            prikazZvezdicaPoen[i].SetActive(false);
            prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
        }


        zanimacijaLeptir.SetActive(false);
        zanimacijaLeptirBlue.SetActive(false);



        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelYesSkrivenaLokacija.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);
        leaveCurrentLevelNoSkrivenaLokacija.SetActive(false);


        timesUpPozadina.SetActive(false);
        timesUpPozadinaSkrivenaLokacija.SetActive(false);
        timesUpTryAgain.SetActive(false);
        timesUpTryAgainSkrivenaLokacija.SetActive(false);


        levelFinishedPozadina.SetActive(false);
        levelFinishedContinue.SetActive(false);



        watchOutPozadina.SetActive(false);
        watchOutPozadinaSkrivenaLokacija.SetActive(false);
        watchOutOK.SetActive(false);
        watchOutOKSkrivenaLokacija.SetActive(false);
        watchOutStrelica.SetActive(false);
        watchOutStrelicaSkrivenaLokacija.SetActive(false);


        relaxedModePozadina.SetActive(false);
        relaxedModePozadinaSkrivenaLokacija.SetActive(false);
        relaxedModeOK.SetActive(false);
        relaxedModeOKSkrivenaLokacija.SetActive(false);
        relaxedModeToggleSkrivenaLokacija.SetActive(false);
        slikaZaLevelTimedRelaxedMode.SetActive(false);


        zvezdica1Velika.SetActive(false);
        zvezdica2Velika.SetActive(false);
        zvezdica3Velika.SetActive(false);


        zvezdica1VelikaGhost.SetActive(false);
        zvezdica2VelikaGhost.SetActive(false);
        zvezdica3VelikaGhost.SetActive(false);


        // The score and time star arrays have separate maximum counts, so each loop uses its own
        // constant.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; ++i)
        {
            zvezdicaScore[i].SetActive(false);
        }
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; ++i)
        {
            zvezdicaTime[i].SetActive(false);
        }


        slikaZaTextLevelCompleted.SetActive(false);


        slikaZaMenijeULevelu.SetActive(false);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);


        klikUPrazno.SetActive(false);
        klikUPraznoSkriveneLokacije.SetActive(false);
    }

    /// <summary>
    /// Resets the shared fade clock and the per-name clocks used by LevelFadeInImenaPredmeta.
    /// Without resetting timeZaIspisImenaPredmeta, the name scale animation would resume from the
    /// previous values and could skip straight to its shrinking phase.
    /// </summary>
    public void SetTimeOfAnimationFadeInToZero() {
        timeOfAnimationFadeIn = 0.0f;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i) {
            timeZaIspisImenaPredmeta[i] = 0.0f;
        }
    }

    /// <summary>
    /// Sets colour to (0,0,0,0), fully transparent black, without changing active state, so a
    /// following fade-in starts from nothing visible. The item and cheat-circle loops stop at
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, so items from that index on keep
    /// whatever colour they had.
    /// </summary>
    public void LevelZatamni() {
        pozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);


        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        hintHint.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zoomIn.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        score.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        time.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);


        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i) {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }


        // GetComponentsInChildren also returns an Image on slikaZaHint itself and, by default,
        // skips inactive children; the result replaces the shared images field.
        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image i in images) {
            i.color = new Color(0, 0, 0, 0);
        }
        
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }
        
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }


        // Only the names of items being searched for are blanked, indexed by name slot rather than
        // by item index.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i)
        {
            ispisPredmeta[i].color = new Color(0, 0, 0, 0);
        }

        for (int i = 0; i < 8; ++i)
        {
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        }

        textScore.color = new Color(0, 0, 0, 0);
        textTime.color = new Color(0, 0, 0, 0);
    }

    /// <summary>
    /// Fades linearly from pocetnaVrednost to krajnjaVrednost over 0.25 s of accumulated time, with
    /// the value capped at 1 only. Example with 0 and 1: after 0.1 s the value is 0 + 1 × 0.1 /
    /// 0.25 = 0.4, so sprites get colour (0.4, 0.4, 0.4, 0.4). With 0.5 and 1 at 0.125 s it is 0.5
    /// + 0.5 × 0.5 = 0.75.
    /// </summary>
    public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost) {
        bool cheat = cheatOn;
        bool nastavakFunkcije = false;

        float vrednostOpacity, brojacFormule;
        float pocetnaVrednostFormule = pocetnaVrednost, krajnjaVrednostFormule = krajnjaVrednost;


        // The timer is a field and is not reset here, so the ramp continues from wherever the
        // previous call or fade left it.
        timeOfAnimationFadeIn += Time.deltaTime;


        vrednostOpacity = pocetnaVrednostFormule + (krajnjaVrednostFormule - pocetnaVrednostFormule) * timeOfAnimationFadeIn / 0.25f;
        // Past 0.25 s the formula would exceed the end value (0 to 1 at 0.3 s gives 1.2), which
        // this cap holds at 1.
        if (vrednostOpacity > 1) {
            vrednostOpacity = 1;
        }


        brojacFormule = vrednostOpacity;


        // Strictly greater, so the frame that lands exactly on 0.25 s still returns false and one
        // more call is needed.
        if (timeOfAnimationFadeIn > 0.25f) {
            nastavakFunkcije = true;
        }


        // Red, green and blue equal the opacity, so the sprite goes from black to its own colours
        // as it appears.
        pozadina.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);


        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        hintHint.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        zoomIn.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        score.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        time.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);


        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i) {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        }


        // Items and cheat circles are faded together over the full UKUPAN_BROJ_PREDMETA range,
        // hidden location included.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        }


        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image i in images) {
            i.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        }


        // Texts keep a white colour and only their alpha ramps, unlike the sprites.
        textScore.color = new Color(1.0f, 1.0f, 1.0f, brojacFormule);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, brojacFormule);


        // Main-picture indices update prikazPoena and the remaining indices update
        // prikazPoenaSkrivenaLokacija, so each item index touches exactly one of the two arrays
        // here.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        }
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        }


        for (int i = 0; i < 8; ++i)
        {
            // Each hint star keeps its own opacity scaled by the fade; with alphaZvezdiceZaHint[i]
            // = 0.5 and the fade at 0.4 the star gets alpha 0.2.
            float alphaZvezdicaZaHint = brojacFormule * alphaZvezdiceZaHint[i];

            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, alphaZvezdicaZaHint);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, alphaZvezdicaZaHint);
        }


        // nizIndexaDaLiSeTraziDatiPredmet maps name slot i to the item index used by
        // currentPlayerDaLiJeNadjenDatiPredmet. With cheat on, found names turn red and fade;
        // without it, found names stay fully transparent. Unfound names fade in white either way.
        // The x scale is reset to scaleIspisaPredmeta[i] with y at 1, which ends any pop
        // animation.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i)
        {
            if (cheat)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, brojacFormule);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, brojacFormule);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, brojacFormule);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1.0f, 1.0f);
                }
            }
        }


        // Both butterfly sprites follow the same opacity as the rest of the scene.
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);


        return nastavakFunkcije;
    }

    /// <summary>
    /// Same 0.25 s ramp as LevelFadeInAll but fixed from 0 to 1, and the item names are left
    /// untouched for LevelFadeInImenaPredmeta. Example: at 0.2 s the value is 0.2 / 0.25 = 0.8.
    /// </summary>
    public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn) {
        bool nastavakFunkcije = false;


        float vrednostOpacity, brojacFormule;


        timeOfAnimationFadeIn += Time.deltaTime;


        // Uses the same shared timer, so calling this straight after another fade without a reset
        // starts near or at full opacity.
        vrednostOpacity = timeOfAnimationFadeIn / 0.25f;
        if (vrednostOpacity > 1) {
            vrednostOpacity = 1;
        }


        brojacFormule = vrednostOpacity;


        if (timeOfAnimationFadeIn > 0.25f) {
            nastavakFunkcije = true;
        }


        pozadina.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);


        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        hintHint.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        zoomIn.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        score.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        time.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);


        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i) {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        }


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        }


        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image i in images) {
            i.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        }


        textScore.color = new Color(1.0f, 1.0f, 1.0f, brojacFormule);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, brojacFormule);


        // Unlike LevelFadeInAll, both score-display arrays are faded for every item index here.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        }


        for (int i = 0; i < 8; ++i)
        {
            float alphaZvezdicaZaHint = brojacFormule * alphaZvezdiceZaHint[i];

            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, alphaZvezdicaZaHint);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, alphaZvezdicaZaHint);
        }


        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);


        return nastavakFunkcije;
    }

    /// <summary>
    /// Fades item names in one after another, each delayed by 0.05 s per slot and ramped over
    /// UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA, while scaling each name with a
    /// pop-then-settle curve. Slot 0 starts at 0 s and slot 4 at 0.2 s. Returns true after
    /// 1.8000001 s of accumulated time, whatever the number of names.
    /// </summary>
    public bool LevelFadeInImenaPredmeta(bool cheatOn) {
        bool nastavakFunkcije = false;


        bool cheat = cheatOn;


        // These arrays are rebuilt on every call; only timeOfAnimationFadeIn and
        // timeZaIspisImenaPredmeta carry state between frames.
        float[] brojacFormule = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] alphaImenaPredmeta = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];


        float[] skaliranje = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];


        timeOfAnimationFadeIn += Time.deltaTime;


        // A name's own clock advances only once its delay has passed, so
        // timeZaIspisImenaPredmeta[i] measures time since that name began. The whole frame's
        // deltaTime is added on the crossing frame, so it can run slightly ahead of
        // timeOfAnimationFadeIn − 0.05·i.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i) {
            if (timeOfAnimationFadeIn - i * 0.05f >= 0.0f) {
                timeZaIspisImenaPredmeta[i] += Time.deltaTime;
            }
        }


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i) {
            // Alpha for slot i is its delayed time divided by the ramp length, clamped to [0, 1].
            // Example: at 0.1 s slot 4 gives (0.1 − 0.2) / duration < 0, clamped to 0, so that
            // name is still invisible.
            brojacFormule[i] = (timeOfAnimationFadeIn - i * 0.05f) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            if (brojacFormule[i] < 0.0f) {
                brojacFormule[i] = 0.0f;
            }

            if (brojacFormule[i] > 1.0f) {
                brojacFormule[i] = 1.0f;
            }

            alphaImenaPredmeta[i] = brojacFormule[i];
        }


        // The end test uses the shared timer only, so later names may not have reached alpha 1
        // when this returns true if there are many slots or a long ramp.
        if (timeOfAnimationFadeIn > 1.8000001f) {
            nastavakFunkcije = true;
        }


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i) {
            skaliranje[i] = 1.0f;
        }

        float skaliranjeLevaZvezdica;
        // While a name's own time is below 0.72 s its scale grows from 0.8 by 0.5 per ramp length.
        // From 0.72 s on it starts at UVECANJE_ZVEZDICE123 and shrinks by 0.1 / 0.39999998 per
        // ramp length per second, never below 1.0. At exactly 0.72 s the second branch applies and
        // the scale equals UVECANJE_ZVEZDICE123.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i) {
            if (timeZaIspisImenaPredmeta[i] < 0.72f) {
                skaliranjeLevaZvezdica = 0.8f + 0.5f * timeZaIspisImenaPredmeta[i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;

                skaliranje[i] = skaliranjeLevaZvezdica;
            }
            else {
                skaliranjeLevaZvezdica = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta[i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
                if (skaliranjeLevaZvezdica < 1.0f) {
                    skaliranjeLevaZvezdica = 1.0f;
                }

                skaliranje[i] = skaliranjeLevaZvezdica;
            }
        }

        // Once the animation is complete every name is forced to scale 1, so none is left enlarged
        // or shrunk whatever point its curve had reached.
        if (nastavakFunkcije) {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i) {
                skaliranje[i] = 1.0f;
            }
        }


        // Colour rules match LevelFadeInAll, but alpha is per name and the scale is x = skaliranje
        // × scaleIspisaPredmeta, y = skaliranje, so the stored horizontal stretch is kept while
        // the name pops.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i)
        {
            if (cheat)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, alphaImenaPredmeta[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(skaliranje[i] * scaleIspisaPredmeta[i], skaliranje[i], 1.0f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alphaImenaPredmeta[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(skaliranje[i] * scaleIspisaPredmeta[i], skaliranje[i], 1.0f);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
                    ispisPredmeta[i].transform.localScale = new Vector3(skaliranje[i] * scaleIspisaPredmeta[i], skaliranje[i], 1.0f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, alphaImenaPredmeta[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(skaliranje[i] * scaleIspisaPredmeta[i], skaliranje[i], 1.0f);
                }
            }
        }


        return nastavakFunkcije;
    }

    /// <summary>
    /// Fades linearly from pocetnaVrednostZatamnjenja down to krajnjaVrednostZatamnjenja over 0.25
    /// s, holding at the end value and never going below 0. Example with 1 and 0.3: at 0.1 s the
    /// value is 1 − 0.7 × 0.4 = 0.72, and from 0.25 s on it stays 0.3. It reuses the fade-in timer,
    /// so that timer has to be zeroed first.
    /// </summary>
    public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja) {
        bool cheat = cheatOn;
        bool nastavakFunkcije = false;


        float vrednostOpacity, brojacFormule;
        float pocetnaVrednostFormule = pocetnaVrednostZatamnjenja, krajnjaVrednostFormule = krajnjaVrednostZatamnjenja;


        timeOfAnimationFadeIn += Time.deltaTime;


        vrednostOpacity = pocetnaVrednostFormule - (pocetnaVrednostFormule - krajnjaVrednostFormule) * timeOfAnimationFadeIn / 0.25f;
        // Without this clamp the formula would keep falling after 0.25 s (1 to 0.3 at 0.5 s gives
        // −0.4).
        if (vrednostOpacity < krajnjaVrednostFormule) {
            vrednostOpacity = krajnjaVrednostFormule;
        }
        if (vrednostOpacity < 0) {
            vrednostOpacity = 0;
        }


        brojacFormule = vrednostOpacity;


        if (timeOfAnimationFadeIn > 0.25f) {
            nastavakFunkcije = true;
        }


        pozadina.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);


        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        hintHint.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        zoomIn.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        score.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        time.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);


        portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i) {
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        }


        // Every item is faded, but a cheat circle is recoloured only when cheat is on, the item is
        // being searched for and it is not yet found; other circles keep their current colour.
        // Both flag arrays are indexed directly by item index here, not through
        // nizIndexaDaLiSeTraziDatiPredmet.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            predmeti[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
            if (cheat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
            }
        }


        images = slikaZaHint.GetComponentsInChildren<Image>();
        foreach (Image i in images) {
            i.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        }

        // This sets both hint-star arrays to the plain fade value; the loop further down
        // overwrites them with the per-star scaled alpha, so the later loop decides the final
        // colour.
        for (int i = 0; i < 8; ++i)
        {
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        }


        // Same colour rules as the fade-ins, but the name scale is left as it is.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; ++i)
        {
            if (cheat)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1.0f, 0.0f, 0.0f, brojacFormule);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, brojacFormule);
                }
            }
            else
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1.0f, 1.0f, 1.0f, brojacFormule);
                }
            }

        }


        textScore.color = new Color(1.0f, 1.0f, 1.0f, brojacFormule);
        textTime.color = new Color(1.0f, 1.0f, 1.0f, brojacFormule);


        // Both score-display arrays are faded for all items, whichever location each belongs to.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
            prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        }
        // Each of the 3000 star-point sprites keeps its own opacity, scaled by the fade value:
        // with ZVEZDICA_POEN_ALPHA[i] = 0.5 and the fade at 0.72, its alpha is 0.36.
        for (int i = 0; i < 3000; ++i)
        {
            prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule * ZVEZDICA_POEN_ALPHA[i]);
            prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule * ZVEZDICA_POEN_ALPHA[i]);
        }


        // The final hint-star alpha is the fade value times alphaZvezdiceZaHint[i], matching how
        // the fade-ins treat these stars.
        for (int i = 0; i < 8; ++i)
        {
            float alphaZvezdicaZaHint = brojacFormule * alphaZvezdiceZaHint[i];

            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, alphaZvezdicaZaHint);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, alphaZvezdicaZaHint);
        }


        // The butterflies fade with the scene, so they are dark and transparent at the end value
        // as well.
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(vrednostOpacity, vrednostOpacity, vrednostOpacity, brojacFormule);


        return nastavakFunkcije;
    }
}
