using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public partial class Level09 : MonoBehaviour
{
    /// <summary>
    /// Builds every object of the level once, so it must run before LevelAktiviraj, which only
    /// toggles what this creates. The two calls come first because the label loop below reads
    /// scaleIspisaPredmeta, which PostaviSkaliranjeIspisaPredmeta fills.
    /// </summary>
    public void GamePlayUcitaj()
    {
        PreuzmiPocetnePozicijePredmeta();
        PostaviSkaliranjeIspisaPredmeta();

        // Instanciranje pozadine sa defaultnom pozicijom u sredini glavne slike
        this.pozadina = Instantiate(mustraPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        // Instanciranje podloge u kojoj se nalazi hint (podloga i hint se instanciraju zajedno, jer hint treba da stoji ispred podloge)
        this.podlogaZaHint = Instantiate(mustraPodlogaZaHint, new Vector3(-927f, -512f, 0f), Quaternion.identity);        // hint
        // Hint and its backing share the position (-927, -512), so the hint is created right after
        // the backing to stand in front of it.
        this.hintHint = Instantiate(mustraHint[0], new Vector3(-927f, -512f, 0f), Quaternion.identity);
        // Instanciranje podloge za ispis imena predmeta, koji nedostaje u igri, a koje igrac treba da nadje da bi otkljucao sledecu slicu u nizu 
        this.podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta, new Vector3(0f, -480f, 0f), Quaternion.identity);
        // Instanciranje dugmeta "Zoom In" i instanciranej za Hidden Location
        this.zoomIn = Instantiate(mustraZoomIn[0], new Vector3(928f, -480f, 0f), Quaternion.identity);
        // Both zoom buttons start at the same spot. LevelAktiviraj shows only the main one, so
        // they never appear together at start.
        this.zoomInSkrivenaLokacija = Instantiate(mustraZoomIn[0], new Vector3(928f, -480f, 0f), Quaternion.identity);
        // Instanciranje dugmeta "BackToMainMenu"
        this.backToMainMenu = Instantiate(mustraBackToMainMenu[0], new Vector3(928f, -544f, 0f), Quaternion.identity);


        // Instanciranje dugmeta Score
        this.score = Instantiate(mustraScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0f), Quaternion.identity);
        // The score and time texts are placed here and again in LevelAktiviraj at the same
        // coordinates. Both places must change together or the texts will jump on activation.
        textScore.transform.localPosition = new Vector3(-887f, 491f, 0f);

        // Instanciranje dugmeta Time
        this.time = Instantiate(mustraTime, new Vector3(697f, 544f, 0f), Quaternion.identity);
        textTime.transform.localPosition = new Vector3(587f, 491f, 0f);

        // Instanciranje porta u skrivenu pozadinu sa defaultnom pozicijom u sredini glavne slike
        this.portDoSkrivenePozadine = Instantiate(mustraPortDoSkrivenePozadine[0], new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f), Quaternion.identity);
        // Instanciranje kruga za varanje oko porta u skrivenu pozadinu 
        this.krugZaVaranjePortaSkrivenePozadine = Instantiate(mustraKrugZaVaranje, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f), Quaternion.identity);

        // Instanciranje skrivene pozadine sa defaultnom pozicijom u sredini glavne slike
        this.skrivenaPozadina = Instantiate(mustraSkrivenaPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, 0f), Quaternion.identity);
        // Instanciranje okvira za skrivenu pozadinu sa defaultnom pozicijom u sredini glavne slike
        this.okvirSkrivenePozadine = Instantiate(mustraOkvirSkrivenePozadine, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, 0f), Quaternion.identity);

        // Instanciranje zvezdica oko porta do skrivene pozadine
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            // Every star starts on the port centre; their own positions are kept later in
            // trenutnaPozicijaXZvezdiceSkrivenePozadine.
            zvezdiceZaPortDoSkrivenePozadine[i] = Instantiate(mustraZvezdiceZaPortDoSkrivenePozadine, new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f), Quaternion.identity);
        }


        // Instanciranje predmeta koji se nalaze u glavnoj slici
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // mustraPredmeti, PREDMET_KOORDINATA_X and PREDMET_KOORDINATA_Y must hold at least
            // UKUPAN_BROJ_PREDMETA entries, indexed the same way as predmeti.
            this.predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
        }
        // Instanciranje predmeta koji se nalaze u skrivenoj lokaciji
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Hidden-room objects keep coordinates relative to that room and are shifted by
            // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU. For example, a stored X of 100 with a shift
            // of 5000 lands at 5100.
            this.predmeti[i] = Instantiate(mustraPredmeti[i], new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
        }


        // Instanciranje krugova za varanje oko svakog predmeta 
        // Za Glavnu Sliku
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // Main-picture circles use the raw coordinates, matching the objects created above.
            this.krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
            // Within this loop i is always below the main count, so only "New Layer 2" is ever
            // assigned here.
            if (i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
            {
                this.krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
            }
            else
            {
                this.krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
            }
        }
        // Za Skrivenu Lokaciju, jer se predmet nalaze u skrivenoj lokaciji
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Same shift as the hidden-room objects, so each circle sits on its item.
            this.krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje, new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 0f), Quaternion.identity);
            // Within this loop i is always at least the main count, so only "New Layer 4" is ever
            // assigned here.
            if (i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
            {
                this.krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
            }
            else
            {
                this.krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
            }
        }



        // Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE names get labels. Only X is scaled, so
        // long names are squeezed horizontally and keep their height.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Postavljanje teksta predmeta            
            this.ispisPredmeta[i].text = imenaSvihPredmeta[i];

            // Postavljanje default pozicije za tekst predmeta            
            this.ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0);
            // Postavljanje scale za tekst predmeta, ta scale ce u slucaju da se primeni na nekom tekstu, da bude jedinstvena za sve elemente u tekstu
            this.ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1f, 1f);
        }

        // Sakrivanje teksta score i postavljanje teksta za vreme
        this.textScore.text = string.Empty;
        // The score label starts empty, and time shows the preset stringTimeDveTacke text.
        this.textTime.text = this.stringTimeDveTacke;

        // Postavljam default poziciju iza podloge na -927  
        this.slikaZaHint.transform.localPosition = new Vector3(-927f, -512f, 0f);


        // Instanciranje Zvezdica koje su postavljene za Hint
        for (int i = 0; i < 8; i++)
        {
            // There are exactly 8 hint stars per room. zvezdicaZaHint,
            // zvezdicaZaHintSkriveneLokacije and sizeZvezdiceZaHint need at least 8 entries, and
            // the count matches the hide loop in LevelAktiviraj.
            this.zvezdicaZaHint[i] = Instantiate(this.mustraZvezdicaZaHint, new Vector3(-927f, -512f, 0f), Quaternion.identity);
            // Star size follows the zoom factor of its own room at load time. Z scale is 0 because
            // the stars are flat sprites.
            this.zvezdicaZaHint[i].transform.localScale = new Vector3(this.vrednostZumiranja * this.sizeZvezdiceZaHint[i], this.vrednostZumiranja * this.sizeZvezdiceZaHint[i], 0f);
            // The hidden-room copy is shifted by the hidden room's X offset and lowered by
            // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
            this.zvezdicaZaHintSkriveneLokacije[i] = Instantiate(this.mustraZvezdicaZaHint, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU - 927f, -512f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
            this.zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(this.vrednostZumiranjaSkrivenaLokacija * this.sizeZvezdiceZaHint[i], this.vrednostZumiranjaSkrivenaLokacija * this.sizeZvezdiceZaHint[i], 0f);
        }


        // Ucitavanje vrednosti PoenBrojacaPredmeta koje se prikazuju pored predmeta kada nadjemo pojedinacan predmet 
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Chooses which point prefab to show. Values other than 100, 250 or
            // 400 fall back to prefab 0.
            int brojacification = 0;
            if (brojPoenaPredmeta[i] == 100)
            {
                brojacification = 0;
            }
            if (brojPoenaPredmeta[i] == 250)
            {
                brojacification = 1;
            }
            if (brojPoenaPredmeta[i] == 400)
            {
                brojacification = 2;
            }
            // Vrednost svakog prikaza se postavlja na default poziciju
            this.prikazPoena[i] = Instantiate(mustraPrikazPoena[brojacification], new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0f), Quaternion.identity);

            // Each object gets its point display in both rooms, whichever room the object belongs
            // to.
            this.prikazPoenaSkrivenaLokacija[i] = Instantiate(mustraPrikazPoena[brojacification], new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        }



        // Instanciranje svih zvezdica koje se prikazuju prilikom pojavljivanja PoenBrojaca
        for (int i = 0; i < 3000; i++)
        {
            // 3000 star pairs are made up front and parked at z = 1. This count must match the
            // copy loop in PostaviKrajnjuPozicjiuElemenataZumiranja and the size of the position
            // arrays.
            this.prikazZvezdicaPoen[i] = Instantiate(this.mustraZvezdicaPoen, new Vector3(0f, 0f, 1f), Quaternion.identity);
            this.prikazZvezdicaPoenSkrivenaLokacija[i] = Instantiate(this.mustraZvezdicaPoen, new Vector3(0f, 0f, 1f), Quaternion.identity);
        }


        // Postavljanje animacije leptira od zelenog i od plavog materijala
        this.zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir, new Vector3(0f, 0f, 0f), Quaternion.identity);
        // Both butterflies share one scale, scaleLeptir, in X and Y.
        this.zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue, new Vector3(0f, 0f, 0f), Quaternion.identity);
        this.zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        this.zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);



        // Instanciranje Podloge LeaveCurrentLevel
        this.leaveCurrentLevelPozadina = Instantiate(this.mustraLeaveCurrentLevelPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        // Each dialog has a main-picture copy and a hidden-room copy. The second is offset by the
        // hidden room's X shift and lowered by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
        this.leaveCurrentLevelPozadinaSkrivenaLokacija = Instantiate(this.mustraLeaveCurrentLevelPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        // Za Glavnu Sliku
        this.leaveCurrentLevelYes = Instantiate(this.mustraLeaveCurrentLevelYes[0], new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160f, 0f), Quaternion.identity);
        // The Yes button copy uses the same offsets as its dialog.
        this.leaveCurrentLevelYesSkrivenaLokacija = Instantiate(this.mustraLeaveCurrentLevelYes[0], new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU + LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        // Za Glavnu Sliku
        this.leaveCurrentLevelNo = Instantiate(this.mustraLeaveCurrentLevelNo[0], new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160f, 0f), Quaternion.identity);
        // The No button copy uses the same offsets as its dialog.
        this.leaveCurrentLevelNoSkrivenaLokacija = Instantiate(this.mustraLeaveCurrentLevelNo[0], new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU + LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);


        // Instanciranje Podloge TimesUp
        this.timesUpPozadina = Instantiate(this.mustraTimesUpPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        // The TimesUp background copy uses the same offsets.
        this.timesUpPozadinaSkrivenaLokacija = Instantiate(this.mustraTimesUpPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        // Instanciranje Dugmeta TimesUp TryAgain
        // Za Glavnu Sliku
        this.timesUpTryAgain = Instantiate(this.mustraTimesUpTryAgain[0], new Vector3(0f, -190f, 0f), Quaternion.identity);
        // The TryAgain button copy uses the same offsets.
        this.timesUpTryAgainSkrivenaLokacija = Instantiate(this.mustraTimesUpTryAgain[0], new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -190f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        // Instanciranje Podloge LevelFinished 
        this.levelFinishedPozadina = Instantiate(this.mustraLevelFinishedPozadina, new Vector3(0f, 0f, 0f), Quaternion.identity);
        // Instanciranje Dugmeta LevelFinished Continue
        this.levelFinishedContinue = Instantiate(this.mustraLevelFinishedContinue[0], new Vector3(0f, -190f, 0f), Quaternion.identity);

        // Instanciranje WatchOut Podloge
        this.watchOutPozadina = Instantiate(this.mustraWatchOutPozadina, new Vector3(687f, 50f, 0f), Quaternion.identity);
        // The WatchOut background copy uses the same offsets.
        this.watchOutPozadinaSkrivenaLokacija = Instantiate(this.mustraWatchOutPozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU + 687f, 50f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        // Instanciranje WatchOut Dugmeta OK
        // Za Glavnu Sliku
        this.watchOutOK = Instantiate(this.mustraWatchOutOK[0], new Vector3(687f, WATCH_OUT_OK_KOORDINATA_Y, 0f), Quaternion.identity);
        // The WatchOut OK button copy uses the same offsets.
        this.watchOutOKSkrivenaLokacija = Instantiate(this.mustraWatchOutOK[0], new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU + 687f, WATCH_OUT_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        // Instanciranje WatchOut Strelice
        // Za Glavnu Sliku
        this.watchOutStrelica = Instantiate(this.mustraWatchOutStrelica, new Vector3(697f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0f), Quaternion.identity);
        // The arrow is turned 180 degrees about Z in both rooms.
        this.watchOutStrelica.transform.localEulerAngles = new Vector3(0f, 0f, 180f);
        this.watchOutStrelicaSkrivenaLokacija = Instantiate(this.mustraWatchOutStrelica, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU + 697f, WATCH_OUT_STRELICA_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        // The hidden-room arrow gets the same 180 degree turn.
        this.watchOutStrelicaSkrivenaLokacija.transform.localEulerAngles = new Vector3(0f, 0f, 180f);


        // Instanciranje RelaxedMode Podloge
        this.relaxedModePozadina = Instantiate(this.mustraRelaxedModePozadina, new Vector3(597f, 50f, 0f), Quaternion.identity);
        // The RelaxedMode background copy uses the same offsets.
        this.relaxedModePozadinaSkrivenaLokacija = Instantiate(this.mustraRelaxedModePozadina, new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU + 597f, 50f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);
        // Instanciranje RelaxedMode Dugmeta OK
        // Za Glavnu Sliku
        this.relaxedModeOK = Instantiate(this.mustraRelaxedModeOK[0], new Vector3(597f, RELAXED_MODE_OK_KOORDINATA_Y, 0f), Quaternion.identity);
        // The RelaxedMode OK button copy uses the same offsets.
        this.relaxedModeOKSkrivenaLokacija = Instantiate(this.mustraRelaxedModeOK[0], new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU + 597f, RELAXED_MODE_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f), Quaternion.identity);

        // Za SkrivenuLokaciju, jer je RelaxedModeToggle dosta veci u odnosu na ogromnu sliku u Skrivenoj Lokaciji
        this.relaxedModeToggleSkrivenaLokacija = Instantiate(this.mustraRelaxedModeToggleSkrivenaLokacija[0], new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU + 357f, RELAXED_MODE_TOGLE_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + 42f, 0f), Quaternion.identity);

        // Postavljanje RelaxedMode Toggle-a
        this.levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, RELAXED_MODE_TOGLE_KOORDINATA_Y, 0f);
        // The saved mode chooses the toggle state. 0 means off, and any other value means on. The
        // hidden-room sprite copy follows the same choice, index 0 for off and 1 for on.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            this.levelTimedRelaxedModeToggle.isOn = false;
            this.relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = this.mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
        }
        else
        {
            this.levelTimedRelaxedModeToggle.isOn = true;
            this.relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = this.mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
        }


        // Instanciranje Zvezdica koje se ispisuju u Podlozi LevelFinished screena
        this.zvezdica1Velika = Instantiate(this.mustraZvezdicaVelika, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        // The middle star is built at the origin, while the side ones sit at y = -40.
        this.zvezdica2Velika = Instantiate(this.mustraZvezdicaVelika, new Vector3(0f, 0f, 0f), Quaternion.identity);
        this.zvezdica3Velika = Instantiate(this.mustraZvezdicaVelika, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        // Each ghost star copies its star's position and tilt, so it lines up behind it.
        this.zvezdica1VelikaGhost = Instantiate(this.mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        this.zvezdica2VelikaGhost = Instantiate(this.mustraZvezdicaVelikaGhost, new Vector3(0f, 0f, 0f), Quaternion.identity);
        this.zvezdica3VelikaGhost = Instantiate(this.mustraZvezdicaVelikaGhost, new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f), Quaternion.identity);
        // Rotiranje Oko Z ose
        // Rotiranje Prve Zvezdice
        this.zvezdica1Velika.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
        // Rotiranje Poslednje Zvezdice
        this.zvezdica3Velika.transform.localEulerAngles = new Vector3(0f, 0f, -20f);
        // The ghost stars take the same plus and minus 20 degree tilts as the real ones.
        this.zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
        this.zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0f, 0f, -20f);




        // Instanciranje svih zvezdica koje se citaju u Score-u kada se on ispise u LevelFinished screenu
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            // Score stars start at the score button's position.
            this.zvezdicaScore[i] = Instantiate(this.mustraZvezdicaScore, new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0f), Quaternion.identity);
        }
        // Instanciranje svih zvezdica koje se citaju u Time-u kada se on ispise u LevelFinished screenu
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            // Time stars start at the time button's position.
            this.zvezdicaTime[i] = Instantiate(this.mustraZvezdicaTime, new Vector3(697f, 544f, 0f), Quaternion.identity);
        }

        // Inicijalno se postavlja na default poziciju
        textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115f, 0f);


        // Instanciranje FxNo Slike (klikUPrazno)
        this.klikUPrazno = Instantiate(this.mustraKlikUPrazno, new Vector3(this.klikUPraznoKoordinataX, this.klikUPraznoKoordinataY, 0f), Quaternion.identity);
        // Klik u prazno mi treba u skrivenoj lokaciji od momenta kada postavim da pozadinaFxNoKliknutaUPrazno treba da se prikazuje
        this.klikUPraznoSkriveneLokacije = Instantiate(this.mustraKlikUPrazno, new Vector3(this.klikUPraznoSkriveneLokacijeKoordinataX, this.klikUPraznoSkriveneLokacijeKoordinataY, 0f), Quaternion.identity);
    }

    /// <summary>
    /// Estimates label width as the letter count times PROSECNA_SIRINA_SLOVA. An empty name gives
    /// width 0 and falls into the standard branch.
    /// </summary>
    public void PostaviSkaliranjeIspisaPredmeta()
    {
        // Runs over all UKUPAN_BROJ_PREDMETA names, not only the searched ones. imenaSvihPredmeta
        // must have that many entries.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            float sirinaStringa = 0f;
            string trenutnoImePredmeta = imenaSvihPredmeta[i];
            foreach (char slovo in trenutnoImePredmeta)
            {
                sirinaStringa = sirinaStringa + PROSECNA_SIRINA_SLOVA;
            }
            // Names wider than the 411.1111 limit are shrunk by 333 / width. For example, a width
            // of 666 gives a scale of 0.5.
            if (sirinaStringa > 411.1111f)
            {
                sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
                scaleIspisaPredmeta[i] = 333f / sirinaStringa;
            }
            else
            {
                sirinaIspisaPredmetaUPixelima[i] = sirinaStringa;
                scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
            }
        }
    }


    /// <summary>
    /// Starts the main-picture zoom animation from time 0.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranja()
    {
        this.timeOfAnimationZoomIn = 0f;
        this.zumiranjeUkljuceno = true;
    }

    /// <summary>
    /// Saves the current positions as the zoomed ones so the next zoom starts from them, then
    /// resets the backdrop centre and clears the zoom flag. Only main-picture objects are touched
    /// here; the hidden-room objects are handled by the SkrivenaLokacija method.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranja()
    {
        // Postavljanje svih Vrednosti za zumiranje nazad na pocetnu vrednost
        this.timeOfAnimationZoomIn = 0f;

        // Za svaki predmet u glavnoj slici
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // Keeps the current object and point positions as the zoomed coordinates.
            this.PREDMET_UVECAN_KOORDINATA_X[i] = this.aktuelnaPozicijaXPredmeta[i];
            this.PREDMET_UVECAN_KOORDINATA_Y[i] = this.aktuelnaPozicijaYPredmeta[i];
            this.POEN_UVECAN_KOORDINATA_X[i] = this.aktuelnaPozicijaXPoen[i];
            this.POEN_UVECAN_KOORDINATA_Y[i] = this.aktuelnaPozicijaYPoen[i];
        }

        // Keeps the current port position as the zoomed coordinate.
        this.PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = aktuelnaPozicijaXPortaDoSkrivenePozadine;
        this.PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = aktuelnaPozicijaYPortaDoSkrivenePozadine;

        // Keeps the current position of each port star.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = this.trenutnaPozicijaXZvezdiceSkrivenePozadine[i];
            this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = this.trenutnaPozicijaYZvezdiceSkrivenePozadine[i];
        }



        // Za svaki Poen Redom 
        for (int i = 0; i < 3000; i++)
        {
            // Must cover all 3000 point stars created in GamePlayUcitaj.
            this.ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = this.aktuelnaPozicijaXZvezdicaPoen[i];
            this.ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = this.aktuelnaPozicijaYZvezdicaPoen[i];
        }

        // Pozicija Pozadine na 0
        this.pozadinaCentarXOsaUvecan = this.pozadinaCentarXOsa;
        // The centre is saved before it is zeroed. Swapping these lines would lose the centre.
        this.pozadinaCentarYOsaUvecan = this.pozadinaCentarYOsa;
        pozadinaCentarXOsa = 0f;
        pozadinaCentarYOsa = 0f;

        this.zumiranjeUkljuceno = false;
    }


    /// <summary>
    /// Same as the main version, but it sets the hidden-room flag. Both share
    /// timeOfAnimationZoomIn.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranjaSkrivenaLokacija()
    {
        this.timeOfAnimationZoomIn = 0f;
        this.zumiranjeUkljucenoSkrivenaLokacija = true;
    }
    /// <summary>
    /// The hidden-room counterpart. It saves only the items with index at or above the main count,
    /// then recentres the hidden backdrop.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranjaSkrivenaLokacija()
    {
        // Postavljanje svih Vrednosti za zumiranje Skrivene Lokacije nazad na pocetnu vrednost
        this.timeOfAnimationZoomIn = 0f;

        // Za svaki Predmet U Skrivenoj Lokaciji Redom 
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Keeps the current positions of the hidden-room objects and points as their zoomed
            // coordinates.
            this.PREDMET_UVECAN_KOORDINATA_X[i] = this.aktuelnaPozicijaXPredmeta[i];
            this.PREDMET_UVECAN_KOORDINATA_Y[i] = this.aktuelnaPozicijaYPredmeta[i];
            this.POEN_UVECAN_KOORDINATA_X[i] = this.aktuelnaPozicijaXPoen[i];
            this.POEN_UVECAN_KOORDINATA_Y[i] = this.aktuelnaPozicijaYPoen[i];
        }


        // Pozicija Skrivene Pozadine na 0
        this.skrivenaPozadinaCentarXOsaUvecan = this.skrivenaPozadinaCentarXOsa;
        // The centre is saved before it is zeroed, as in the main version.
        this.skrivenaPozadinaCentarYOsaUvecan = this.skrivenaPozadinaCentarYOsa;
        skrivenaPozadinaCentarXOsa = 0f;
        skrivenaPozadinaCentarYOsa = 0f;

        this.zumiranjeUkljucenoSkrivenaLokacija = false;
    }



    /// <summary>
    /// Shows the main picture, hides found items, and shows cheat circles only when cheatOn is set.
    /// </summary>
    public void LevelAktiviraj(bool cheatOn, int cheatOnSwitch)
    {
        this.textScore.transform.localPosition = new Vector3(-887f, 491f, 0f);
        this.textTime.transform.localPosition = new Vector3(587f, 491f, 0f);


        // These are local copies used in the checks below.
        bool tmpCheatOn = cheatOn;
        int tmpCheatOnSwitch = cheatOnSwitch;

        // Aktiviranje pozadine       
        this.pozadina.SetActive(true);
        // Aktiviranje porta u skrivenu pozadinu 
        this.portDoSkrivenePozadine.SetActive(true);
        // Aktiviranje kruga za varanje porta u skrivenu pozadinu
        if (cheatOn == true && tmpCheatOnSwitch >= 4)
        {
            // The port circle needs cheat mode and a switch value of at least 4.
            this.krugZaVaranjePortaSkrivenePozadine.SetActive(true);
        }
        else
        {
            this.krugZaVaranjePortaSkrivenePozadine.SetActive(false);
        }


        // Aktiviranje podloge u kojoj se nalazi hint (podloga i hint se instanciraju zajedno, jer hint treba da stoji ispred podloge)
        this.podlogaZaHint.SetActive(true);        // hint
        // slikaZaHint is not created here, so it must already exist in the scene.
        this.slikaZaHint.SetActive(true);
        // Aktiviranje podloge za ispis imena predmeta, koji nedostaje u igri, a koje igrac treba da nadje da bi otkljucao sledecu slicu u nizu 
        this.podlogaZaImenaPredmeta.SetActive(true);
        // Aktiviranje dugmeta "Zoom In"
        this.zoomIn.SetActive(true);
        // The level opens in the main picture, so the hidden-room zoom button stays off.
        this.zoomInSkrivenaLokacija.SetActive(false);
        // Aktiviranje dugmeta "BackToMainMenu"
        this.backToMainMenu.SetActive(true);

        // Aktiviranje dugmeta Score
        this.score.SetActive(true);

        // Aktiviranje dugmeta Time
        this.time.SetActive(true);

        // Prikazuju se samo predmeti glavne slike koji jos nisu nadjeni
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // A value of 1 means the item is already found, so it is hidden.
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 1)
            {
                this.predmeti[i].SetActive(false);
            }
            else
            {
                this.predmeti[i].SetActive(true);
            }

            // A circle shows only for items that are searched for and not yet found. Other flag
            // values leave it off.
            if (tmpCheatOn == true && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                this.krugZaVaranje[i].SetActive(true);
            }
            else
            {
                this.krugZaVaranje[i].SetActive(false);
            }
        }

        // Hint se prikazuje samo ako je vreme punjenja hint-a isteklo
        if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
        {
            // The hint is usable only after a full refill.
            this.hintHint.SetActive(true);
        }
        else
        {
            this.hintHint.SetActive(false);
        }




        // Aktiviranje slike za ispis predmeta
        this.slikaZaIspisPredmeta.SetActive(true);

        // Aktiviranje slike za ostale textove u levelu
        this.slikaZaOstaleTextoveULevelu.SetActive(true);


        // Sakrivanje Zvezdica koje su postavljene za Hint
        for (int i = 0; i < 8; i++)
        {
            // Hides the hint stars in both rooms at the start.
            this.zvezdicaZaHint[i].SetActive(false);
            this.zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
        }


        // Resets the WatchOut state on every activation.
        watchOutJeAktiviran = false;
    }

    /// <summary>
    /// A new game starts with a full hint. A continued game keeps the saved refill time.
    /// </summary>
    public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
    {
        if (nastavljaSePrethodnaIgra == false)
        {
            // trenutnoVremePunjenjaHint se apsolutno postavlja na inicijalnu vrednost, kada se ne nastavlja prethodna igra
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }
    }

}
