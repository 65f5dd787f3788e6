/*
 * Builds and resets one hidden-object level. It sets per-level time and star thresholds, zeroes
 * the hint, item, score and butterfly animation state, creates the level's sprites from their
 * prefabs, and prepares a second camera for a hidden background placed at an x offset from the
 * main scene. InitLevel drives loading: the reset methods run first because GamePlayUcitaj reads
 * the hint star sizes and butterfly scale they set, and the camera setup comes after. Many objects
 * are created twice, once for the main picture and once shifted to the hidden location, so that
 * overlays exist in both views. LevelAktiviraj then switches on the main-picture objects, and the
 * zoom start and end pairs save the positions reached into the UVECAN arrays, separately for the
 * main and hidden pictures.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level16 : MonoBehaviour
{

    /// <summary>
    /// Sets the level number, and for levels 31, 69 and 107 the play time and the two- and
    /// three-star thresholds. The one-star threshold is never changed here.
    /// </summary>
    public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
    {
        brojLevela = brLevela;
        // The three checks are independent. A level number that matches none of them keeps the
        // play time and thresholds the fields already hold.
        if (brojLevela == 31)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 660;
            BROJ_POENA_DVE_ZVEZDICE = 9150;
            BROJ_POENA_TRI_ZVEZDICE = 11400;
        }
        if (brojLevela == 69)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 480;
            BROJ_POENA_DVE_ZVEZDICE = 7800;
            BROJ_POENA_TRI_ZVEZDICE = 9600;
        }
        if (brojLevela == 107)
        {
            UKUPNO_VREME_IGRANJA_TIMED_MODE = 270;
            BROJ_POENA_DVE_ZVEZDICE = 6000;
            BROJ_POENA_TRI_ZVEZDICE = 6900;
        }
    }

    /// <summary>
    /// Resets the per-level animation state, loads gameplay, then sets up the hidden-background
    /// camera with a collapsed viewport at the port.
    /// </summary>
    public void InitLevel()
    {
        // These resets must come before GamePlayUcitaj. Its hint-star loop scales by
        // sizeZvezdiceZaHint and the butterflies take scaleLeptir, both set here, so reordering
        // would build sprites from old or zero values.
        InicijalizujPromenljiveZaHint();
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
        InicijalizujPromenljiveZaZanimacijuLeptir();
        InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine();

        GamePlayUcitaj();

        // The tracked camera position starts where the transform is placed two lines below, with y
        // at 0.
        trenutnaPozicijaXKamereZaSkrivenuPozadinu = POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU;
        trenutnaPozicijaYKamereZaSkrivenuPozadinu = 0.0f;
        kameraZaSkrivenuPozadinu.orthographicSize = VISINA_EKRANA / 3;
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
        // Converts the port's centre-origin coordinates to normalized viewport fractions from 0 to
        // 1. For example, a port at x 480 on a 1920-wide screen gives (480 + 960) / 1920 = 0.75.
        float PORT_DO_SKRIVENE_POZADINE_SIRINA = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float PORT_DO_SKRIVENE_POZADINE_VISINA = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + VISINA_EKRANA / 2) / VISINA_EKRANA;
        // Zero width and height collapse the viewport to a point at the port, so this camera draws
        // nothing until its rect is enlarged.
        kameraZaSkrivenuPozadinu.rect = new Rect(PORT_DO_SKRIVENE_POZADINE_SIRINA, PORT_DO_SKRIVENE_POZADINE_VISINA, 0, 0);
        // The matrix is read after orthographicSize is set, so the edit starts from that size.
        // Assigning projectionMatrix makes Unity keep this custom matrix, and ignore later
        // orthographicSize changes, until ResetProjectionMatrix is called.
        Matrix4x4 matrica = kameraZaSkrivenuPozadinu.projectionMatrix;
        // 1/512: the horizontal projection spans the 1024-unit hidden background.
        matrica.m00 = 0.001953125f;
        kameraZaSkrivenuPozadinu.projectionMatrix = matrica;
    }

    /// <summary>
    /// Returns the hidden-background camera to the collapsed viewport InitLevel gives it and
    /// centres the hidden background again at zoom 1.
    /// </summary>
    public void UgasiSkrivenuKameru()
    {
        // Uses the same collapsed-viewport values as InitLevel. The projection matrix edited there
        // is not touched here, so it stays in effect.
        kameraZaSkrivenuPozadinu.orthographicSize = VISINA_EKRANA / 3;
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
        float PORT_DO_SKRIVENE_POZADINE_SIRINA = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA;
        float PORT_DO_SKRIVENE_POZADINE_VISINA = (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + VISINA_EKRANA / 2) / VISINA_EKRANA;
        kameraZaSkrivenuPozadinu.rect = new Rect(PORT_DO_SKRIVENE_POZADINE_SIRINA, PORT_DO_SKRIVENE_POZADINE_VISINA, 0, 0);
        // The active flag and the centre offsets are cleared before the sprite is moved. As a
        // result the hidden background sits exactly at the camera's x with no pan, and its scale
        // returns to zoom 1.
        skrivenaPozadinaAktivna = false;
        skrivenaPozadinaCentarXOsa = 0;
        skrivenaPozadinaCentarYOsa = 0;
        vrednostZumiranjaSkrivenaLokacija = 1.0f;
        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 0);
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
    }

    /// <summary>
    /// The hint starts fully charged; -100 means it points at no item.
    /// </summary>
    public void InicijalizujPromenljiveZaHint()
    {
        redniBrojPredmetaNaKojiPokazujeHint = -100;
        trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        // All eight hint-star slots are cleared for each of the three hint animation phases.
        for (int i = 0; i < 8; i++)
        {
            animacija1HintUToku[i] = false;
            animacija2HintUToku[i] = false;
            animacija3HintUToku[i] = false;
        }
        for (int i = 0; i < 8; i++)
        {
            // Each star further along the trail is 0.08 more transparent: star 0 is fully opaque
            // and star 7 gets 1 - 0.56 = 0.44.
            float rastojanjeMeduZvezdicama = i * 0.08f;
            // The stars start at the same spot where GamePlayUcitaj puts the hint pad, hint button
            // and hint image.
            trenutnaPozicijaXZvezdiceZaHint[i] = -927.0f;
            trenutnaPozicijaYZvezdiceZaHint[i] = -512.0f;
            alphaZvezdiceZaHint[i] = 1.0f - rastojanjeMeduZvezdicama;
        }
        // Sizes shrink along the trail and level off at 0.3 for the last three stars.
        // GamePlayUcitaj multiplies them by the view's zoom when it scales the star sprites.
        sizeZvezdiceZaHint[0] = 0.9f;
        sizeZvezdiceZaHint[1] = 0.7f;
        sizeZvezdiceZaHint[2] = 0.5f;
        sizeZvezdiceZaHint[3] = 0.4f;
        sizeZvezdiceZaHint[4] = 0.35f;
        sizeZvezdiceZaHint[5] = 0.3f;
        sizeZvezdiceZaHint[6] = 0.3f;
        sizeZvezdiceZaHint[7] = 0.3f;
        for (int i = 0; i < 8; i++)
        {
            timeOfAnimationHint1[i] = 0.0f;
            timeOfAnimationHint2[i] = 0.0f;
            timeOfAnimationHint3[i] = 0.0f;
        }
        timeOfAnimationHintTotal = 0.0f;
        slikaZaHint.SetActive(true);
    }

    public void InicijalizujPromenljiveZaAnimaciju()
    {
        // Both animation flags and both timers are cleared for every item, including the items in
        // the hidden picture.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacija1UToku[i] = false;
            animacija2UToku[i] = false;
            timeOfAnimation1[i] = 0;
            timeOfAnimation2[i] = 0;
        }
    }

    public void InicijalizujPromenljiveZaPoene()
    {
        animiranjeScore = false;
        animiranjePoena = false;
        animiranjeZvezdicaPoen = false;
        timeOfAnimationScore = 0;
        // The per-item points timers and the two timers that pace star release are zeroed for
        // every item.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0;
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0;
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
        }
        // The star timer array is reset for 50 slots per item, so it must hold at least
        // UKUPAN_BROJ_PREDMETA * 50 entries.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA * 50; i++)
        {
            timeOfAnimationZvezdicaPoen[i] = 0;
        }
    }

    /// <summary>
    /// The butterfly first appears after 20 to 21.98 seconds and starts at x 1300, past the
    /// right edge.
    /// </summary>
    public void InicijalizujPromenljiveZaZanimacijuLeptir()
    {
        zanimacijaUTokuLeptir = false;
        protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
        protekloVremeNakonPromeneSmeraLeptira = 0.0f;
        // Random.Range with int arguments excludes the upper bound. It yields 0 to 99, so the
        // delay moves in 0.02-second steps.
        vremeNakonKogaSePojavljujeZanimacijaLeptir = 20.0f + 0.02f * UnityEngine.Random.Range(0, 100);
        // -100 is the same sentinel value the hint uses for its item index.
        redniBrojZanimacijeLeptir = -100;
        pocetnaPozicijaXZanimacijeLeptir = POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR;
        pocetnaPozicijaYZanimacijeLeptir = POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR;
        timeOfAnimationZanimacijeLeptir = 0.0f;
        scaleLeptir = SCALE_NORMAL_LEPTIR;
    }

    public void GamePlayUcitaj()
    {
        PreuzmiPocetnePozicijePredmeta();
        
        // Label scales must be computed before the label loop further down applies
        // scaleIspisaPredmeta to each name.
        PostaviSkaliranjeIspisaPredmeta();

        pozadina = Instantiate(mustraPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);

        // The hint pad, hint button, hint image and hint stars all share the spot (-927, -512).
        podlogaZaHint = Instantiate(mustraPodlogaZaHint, new Vector3(-927, -512, 0), Quaternion.identity);

        hintHint = Instantiate(mustraHint[0], new Vector3(-927, -512, 0), Quaternion.identity);

        podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0f, -480, 0), Quaternion.identity);

        // Two zoom buttons are created at the same spot. LevelAktiviraj shows the main one and
        // hides the hidden-location one.
        zoomIn = Instantiate(mustraZoomIn[0], new Vector3(928, -480, 0), Quaternion.identity);
        zoomInSkrivenaLokacija = Instantiate(mustraZoomIn[0], new Vector3(928, -480, 0), Quaternion.identity);

        backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928, -544, 0), Quaternion.identity);

        score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity);
        textScore.transform.localPosition = new Vector3(-887, 491f, 0f);

        time = Instantiate(mustraTime, new Vector3(697, 544, 0), Quaternion.identity);
        textTime.transform.localPosition = new Vector3(587, 491f, 0f);


        portDoSkrivenePozadine = Instantiate(mustraPortDoSkrivenePozadine[0], new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f), Quaternion.identity);

        krugZaVaranjePortaSkrivenePozadine = Instantiate(mustraKrugZaVaranje, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f), Quaternion.identity);

        skrivenaPozadina = Instantiate(mustraSkrivenaPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, 0f), Quaternion.identity);

        okvirSkrivenePozadine = Instantiate(mustraOkvirSkrivenePozadine, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, 0f), Quaternion.identity);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        { zvezdiceZaPortDoSkrivenePozadine[i] = Instantiate(mustraZvezdiceZaPortDoSkrivenePozadine, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f), Quaternion.identity);  }
     
        // Indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI belong to the main
        // picture and use their coordinates as given. The remaining indices up to
        // UKUPAN_BROJ_PREDMETA belong to the hidden picture.
        for (int i = 0; i < (UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI); i++)
        {
            predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
        }

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < (UKUPAN_BROJ_PREDMETA); i++)
        {
            // Hidden-picture items are shifted right by the hidden camera's x, so their stored
            // coordinates are relative to the hidden background's centre.
            predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
        }


        // The cheat circles follow the item layout: one circle per item, at the item's spot, with
        // the same x shift for hidden-picture items.
        for (int i = 0; i < (UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI); i++)
        {
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
            
            if (i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) { krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4"; }
            else { krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2"; }
        }

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < (UKUPAN_BROJ_PREDMETA); i++)
        {
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 0), Quaternion.identity);
            
            if (i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) { krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4"; }
            else { krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2"; }
        }



        // Only the items being searched for get a label. Long names are squeezed in x by the scale
        // from PostaviSkaliranjeIspisaPredmeta, while the y scale stays 1.
        for (int i = 0; i < (UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE); i++)
        {
            ispisPredmeta[i].text = imenaSvihPredmeta[i];
            ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0f);
            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1f, 1f);
            


        }

        textScore.text = string.Empty;
        textTime.text = stringTimeDveTacke;

        slikaZaHint.transform.localPosition = new Vector3(-927, -512, 0f);

        // Each of the eight hint stars gets a main copy and a hidden-location copy. Each copy is
        // scaled by its trail size times the zoom of its view, so at zoom 1 star 0 has scale 0.9.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(-927, -512, 0), Quaternion.identity);
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);

            // The hidden copy is offset by 10000 in x and moved down by
            // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, the same offsets used for the watch-out and
            // relaxed-mode copies below.
            zvezdicaZaHintSkriveneLokacije[i] = Instantiate(mustraZvezdicaZaHint, new Vector3(-927 + 10000, -512 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
            zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0f);
        }

        for (int i = 0; i < (UKUPAN_BROJ_PREDMETA); i++)
        {
            // The points sprite follows the item's value: 100 picks prefab 0, 250 picks 1 and 400
            // picks 2. Any other value falls back to prefab 0.
            int imeMustre = 0;

            if (brojPoenaPredmeta[i] == 100) { imeMustre = 0; }
            if (brojPoenaPredmeta[i] == 250) { imeMustre = 1; }
            if (brojPoenaPredmeta[i] == 400) { imeMustre = 2; }


            // Every item gets both a main and a hidden-location points display, whichever picture
            // the item is in.
            prikazPoena[i] = Instantiate(mustraPrikazPoena[imeMustre], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0), Quaternion.identity);

            prikazPoenaSkrivenaLokacija[i] = Instantiate(mustraPrikazPoena[imeMustre], new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        }

        // 3000 points-star sprites are created for each view at z 1.
        // PostaviKrajnjuPozicjiuElemenataZumiranja copies positions for the same 3000 slots.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0, 0, 1), Quaternion.identity);
            prikazZvezdicaPoenSkrivenaLokacija[i] = Instantiate(mustraZvezdicaPoen, new Vector3(0, 0, 1), Quaternion.identity);
        }

        zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, new Vector3(0, 0, 0), Quaternion.identity);

        zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0, 0, 0), Quaternion.identity);

        // Both butterflies start at the scale set by InicijalizujPromenljiveZaZanimacijuLeptir.
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);

        leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);

        leaveCurrentLevelPozadinaSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160f, 0f), Quaternion.identity);
        leaveCurrentLevelYesSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelYes[0], new Vector3(9865f, -160f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160f, 0f), Quaternion.identity);
        leaveCurrentLevelNoSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelNo[0], new Vector3(10135f, -160f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        timesUpPozadina = Instantiate(mustraTimesUpPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);

        timesUpPozadinaSkrivenaLokacija = Instantiate(mustraTimesUpPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0], new Vector3(0f, -190f, 0f), Quaternion.identity);
        timesUpTryAgainSkrivenaLokacija = Instantiate(mustraTimesUpTryAgain[0], new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -190f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);

        levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0], new Vector3(0f, -190f, 0f), Quaternion.identity);

        watchOutPozadina = Instantiate(mustraWatchOutPozadina, new Vector3(687f, 50f, 0f), Quaternion.identity);
        watchOutPozadinaSkrivenaLokacija = Instantiate(mustraWatchOutPozadina, new Vector3(687f + 10000f, 50f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        watchOutOK = Instantiate(mustraWatchOutOK[0], new Vector3(687f, WATCH_OUT_OK_KOORDINATA_Y, 0f), Quaternion.identity);
        watchOutOKSkrivenaLokacija = Instantiate(mustraWatchOutOK[0], new Vector3(687f + 10000f, WATCH_OUT_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        watchOutStrelica = Instantiate(mustraWatchOutStrelica, new Vector3(697f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0), Quaternion.identity);
        watchOutStrelica.transform.localEulerAngles = new Vector3(0f, 0f, 180);

        watchOutStrelicaSkrivenaLokacija = Instantiate(mustraWatchOutStrelica, new Vector3(697f + 10000f, WATCH_OUT_STRELICA_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0), Quaternion.identity);
        watchOutStrelicaSkrivenaLokacija.transform.localEulerAngles = new Vector3(0f, 0f, 180);



        relaxedModePozadina = Instantiate(mustraRelaxedModePozadina, new Vector3(597f, 50f, 0f), Quaternion.identity);
        relaxedModePozadinaSkrivenaLokacija = Instantiate(mustraRelaxedModePozadina, new Vector3(597f + 10000f, 50f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        relaxedModeOK = Instantiate(mustraRelaxedModeOK[0], new Vector3(597f, RELAXED_MODE_OK_KOORDINATA_Y, 0f), Quaternion.identity);
        relaxedModeOKSkrivenaLokacija = Instantiate(mustraRelaxedModeOK[0], new Vector3(597f + 10000f, RELAXED_MODE_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        // Only the hidden-location relaxed toggle is a sprite. The main view uses the UI Toggle
        // positioned on the next line.
        relaxedModeToggleSkrivenaLokacija = Instantiate(mustraRelaxedModeToggleSkrivenaLokacija[0], new Vector3(10357f, RELAXED_MODE_TOGLE_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + 42f, 0f), Quaternion.identity);

        levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0f);
        // A stored mode of 0 means off and shows sprite 0. Any other value means on and shows
        // sprite 1. Setting isOn raises the toggle's onValueChanged event when the value changes.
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



        // Star 2 sits at the origin with no tilt. Stars 1 and 3, and their ghosts, are tilted by
        // +20 and -20 degrees.
        zvezdica1Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
        zvezdica2Velika = Instantiate(mustraZvezdicaVelika, new Vector3(0, 0, 0), Quaternion.identity);
        zvezdica3Velika = Instantiate(mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);


        zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);
        zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(0, 0, 0), Quaternion.identity);
        zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40, 0), Quaternion.identity);

        zvezdica1Velika.transform.localEulerAngles = new Vector3(0, 0, 20);
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0, 0, -20);

        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0, 0, 20);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0, 0, -20);

        

        // The score and time stars start at the positions of the score and time panels, at y 544.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        { zvezdicaScore[i] = Instantiate(mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544, 0), Quaternion.identity); }

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        { zvezdicaTime[i] = Instantiate(mustraZvezdicaTime, new Vector3(697, 544, 0), Quaternion.identity); }

        textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115, 0f);


        

        klikUPrazno = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0), Quaternion.identity);
        klikUPraznoSkriveneLokacije = Instantiate(mustraKlikUPrazno, new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0), Quaternion.identity);
       


    }
        
    public void PostaviSkaliranjeIspisaPredmeta()
        {
            
        // Estimates each name's width as its character count times PROSECNA_SIRINA_SLOVA. A null
        // name would make the foreach throw.
        for (int i = 0; i < (UKUPAN_BROJ_PREDMETA); i++)
        {
            float aktuelnaSirinaIspisaPredmeta = 0;
            string aktuelnoImeIDuzinaPredmeta = imenaSvihPredmeta[i];

            foreach (char pojedinacnaDuzinaPredmeta in aktuelnoImeIDuzinaPredmeta)
            {
                aktuelnaSirinaIspisaPredmeta = aktuelnaSirinaIspisaPredmeta + PROSECNA_SIRINA_SLOVA;
             }

            // Names wider than 411.1111 are squeezed: the stored width becomes
            // SIRINA_ZA_ISPIS_IMENA_PREDMETA and the scale 333 / width, so an estimated width of
            // 500 gives 0.666. Shorter names, and empty ones at width 0, keep their own width and
            // the standard scale.
            if (aktuelnaSirinaIspisaPredmeta > 411.1111f)
            {
                sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
                scaleIspisaPredmeta[i] = 333f / aktuelnaSirinaIspisaPredmeta;
            }
            else
            {
                sirinaIspisaPredmetaUPixelima[i] = aktuelnaSirinaIspisaPredmeta;
                scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
            }
        }
    }

    public void PostaviPocetnuPozicjiuElemenataZumiranja()
    {
        // Starting a main-picture zoom only resets the timer and raises the flag.
        // PostaviKrajnjuPozicjiuElemenataZumiranja is the matching end call that lowers the flag
        // again.
        timeOfAnimationZoomIn = 0;
        zumiranjeUkljuceno = true;

       
    }

    public void PostaviKrajnjuPozicjiuElemenataZumiranja()
    {
        timeOfAnimationZoomIn = 0;

        // The current positions of the main-picture items and their points are copied into the
        // UVECAN arrays, which keep the layout as it stood when the zoom ended.
        for (int i = 0; i < (UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI); i++)
        {
            PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];

            POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
            POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];

        }

        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = aktuelnaPozicijaXPortaDoSkrivenePozadine;
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = aktuelnaPozicijaYPortaDoSkrivenePozadine;

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        { ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i]; }


        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        { ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i]; }


        // All 3000 points-star slots are copied, matching the pool size built in GamePlayUcitaj.
        for (int i = 0; i < 3000; i++)
        {
            ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXZvezdicaPoen[i];
            ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYZvezdicaPoen[i];
        }


        // The background centre is saved into the UVECAN fields before it is zeroed. Swapping
        // these two steps would save 0.
        pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
        pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;

        pozadinaCentarXOsa = 0;
        pozadinaCentarYOsa = 0;

        zumiranjeUkljuceno = false;
    }

    public void PostaviPocetnuPozicjiuElemenataZumiranjaSkrivenaLokacija()
    {
        // This timer is the same timeOfAnimationZoomIn used by the main-picture zoom.
        timeOfAnimationZoomIn = 0;
        zumiranjeUkljucenoSkrivenaLokacija = true;
    }

    public void PostaviKrajnjuPozicjiuElemenataZumiranjaSkrivenaLokacija()
    {
        timeOfAnimationZoomIn = 0;

        // Mirrors the main-picture end call, but only for items from
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI onward. The port, its stars and the
        // points stars are not saved here.
        for (int i = (UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI); i < (UKUPAN_BROJ_PREDMETA); i++)
        {
            PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];

            POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
            POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];

        }

        // The centre is saved before it is zeroed, as in the main-picture version.
        skrivenaPozadinaCentarXOsaUvecan = skrivenaPozadinaCentarXOsa;
        skrivenaPozadinaCentarYOsaUvecan = skrivenaPozadinaCentarYOsa;

        skrivenaPozadinaCentarXOsa = 0;
        skrivenaPozadinaCentarYOsa = 0;

        zumiranjeUkljucenoSkrivenaLokacija = false;
    }
        
        public void LevelAktiviraj(bool cheatOn, int cheatOnSwitch)
        {
        
            
            // Puts the score and time labels back at the positions GamePlayUcitaj gives them.
            textScore.transform.localPosition = new Vector3(-887, 491f, 0f);
            textTime.transform.localPosition = new Vector3(587, 491f, 0f);

            bool cheat = cheatOn;
            int cheatSwitch = cheatOnSwitch;

            pozadina.SetActive(true);

            portDoSkrivenePozadine.SetActive(true);
            // The port's cheat circle shows only when cheats are on and the switch is 4 or more.
            if (cheatOn == true && cheatSwitch >= 4) { krugZaVaranjePortaSkrivenePozadine.SetActive(true); }
            else { krugZaVaranjePortaSkrivenePozadine.SetActive(false); }

            podlogaZaHint.SetActive(true);
            slikaZaHint.SetActive(true);
            podlogaZaImenaPredmeta.SetActive(true);
            zoomIn.SetActive(true);
            // The hidden-location zoom button stays off while the main view is active.
            zoomInSkrivenaLokacija.SetActive(false);
            backToMainMenu.SetActive(true);
            score.SetActive(true);
            time.SetActive(true);

           

            // Only main-picture items are updated here. Found items (flag 1) are hidden and the
            // rest shown. A cheat circle appears only when cheats are on and the item is searched
            // for (flag 1) but not yet found (flag 0).
            for (int i = 0; i < (UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI); i++)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 1) { predmeti[i].SetActive(false); }
                else { predmeti[i].SetActive(true); }

                if (cheat == true && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) { krugZaVaranje[i].SetActive(true); }
                else { krugZaVaranje[i].SetActive(false); }
            }

            // The hint button shows only when the charge has reached the full time, which
            // InicijalizujPromenljiveZaHint sets at level start.
            if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT) { hintHint.SetActive(true); }
            else { hintHint.SetActive(false); }

            slikaZaIspisPredmeta.SetActive(true);
            slikaZaOstaleTextoveULevelu.SetActive(true);

            // The hint stars of both views are switched off.
            for (int i = 0; i < 8; i++)
            {
                zvezdicaZaHint[i].SetActive(false);
                zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
            }

            watchOutJeAktiviran = false;
    }

    public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
    {
        // A new game refills the hint charge. A continued game keeps whatever value the field
        // already holds.
        if(nastavljaSePrethodnaIgra == false) { trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT; }
        }
}
