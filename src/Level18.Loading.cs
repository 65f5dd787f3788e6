/*
 * Builds and shows Level 18's play screen in two stages. GamePlayUcitaj creates the level's
 * objects from their prefabs and places many of them twice: once in the main location and once
 * shifted to the hidden background, with overlays there also moved down by
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. LevelAktiviraj then turns main-location objects on or off
 * from the player's found and sought flags, the cheat arguments and the hint fill time. The zoom
 * helpers form start/end pairs that share timeOfAnimationZoomIn: a start method clears it and
 * raises a zoom flag, and an end method saves the current positions as the enlarged ones and
 * lowers the flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public partial class Level18 : MonoBehaviour
{
   
    // način uključivanje akcija za Level 18. Uključiće se u slučaju prve igre  
    public void GamePlayUcitaj()
    {
        PreuzmiPocetnePozicijePredmeta();
        // This must run before the name-label loop further down, because that loop reads
        // scaleIspisaPredmeta, which this call fills.
        PostaviSkaliranjeIspisaPredmeta();

        // ********** Ovde farbam elemente levela - ono sto se vidi u levelu (pozadinu i dr.) ************************************************************
        // *********** i ubacim SVE (i one koje ce u igri biti aktivirane i one koje nece) ***************************************************************

        // ubaci pozadinu
        pozadina = Instantiate(mustraPozadina,
                        new Vector3(0, 0, 0f),
                        Quaternion.identity);

        // ubaci PodlogaZaHint
        podlogaZaHint = Instantiate(mustraPodlogaZaHint,
                                        new Vector3(-927f, -512f, 0f),
                                        Quaternion.identity);

        // ubaci hintHint
        hintHint = Instantiate(mustraHint[0],
                            new Vector3(-927f, -512f, 0f),
                            Quaternion.identity);


        // ubaci PodlogaZaImenaPredmeta
        podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta,
                                                new Vector3(0, -480f, 0f),
                                                Quaternion.identity);


        // ubaci ZoomIn 
        zoomIn = Instantiate(mustraZoomIn[0],
                            new Vector3(928f, -480f, 0f),
                            Quaternion.identity);


        // ubacimo ga i za skrivenu lokaciju
        zoomInSkrivenaLokacija = Instantiate(mustraZoomIn[0],
                            new Vector3(928f, -480f, 0f),
                            Quaternion.identity);


        // ubaci BackToMainMenu
        backToMainMenu = Instantiate(mustraBackToMainMenu[0],
                                        new Vector3(928f, -544f, 0f),
                                        Quaternion.identity);


        // ubaci Score
        score = Instantiate(mustraScore,
                                new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0f),
                                Quaternion.identity);
        // textScore is not instantiated here. It is an existing object that is only moved to a
        // fixed local position, and LevelAktiviraj puts it back on this same spot.
        textScore.transform.localPosition = new Vector3(-887f, 491f, 0f);

        // ubaci Time
        time = Instantiate(mustraTime,
                                new Vector3(697f, 544f, 0f),
                                Quaternion.identity);
        // Like the score text, the time text is moved rather than created, and LevelAktiviraj
        // resets it to this position again.
        textTime.transform.localPosition = new Vector3(587f, 491f, 0f);
       

        // *** sve ono što ide u skrivenu pozadinu ***
        // ubaci port do skrivene pozadine
        portDoSkrivenePozadine = Instantiate(mustraPortDoSkrivenePozadine[0],
                                           new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f),
                                           Quaternion.identity);


        // staklo za varanje za port - isti prefabrikati kao u svim ostalim levelima
        krugZaVaranjePortaSkrivenePozadine = Instantiate(mustraKrugZaVaranje,
                                                   new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X,
                                                               PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f),
                                                         Quaternion.identity);



        // ubaci prefabrikat skrivene pozadine. On se nalazi na istoj visini kao glavna pozadina - isto y za bacanje pozadine
        skrivenaPozadina = Instantiate(mustraSkrivenaPozadina,
                                       new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, 0f),
                                       Quaternion.identity);


        // ubaci prefabrikat okvira skrivene pozadine
        okvirSkrivenePozadine = Instantiate(mustraOkvirSkrivenePozadine,
                                            new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, 0f),
                                            Quaternion.identity);

        // ubaci prefabrikate zvezdica za port do skrivene pozadine
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            // All MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE stars start stacked on the port's own
            // coordinates. The array needs at least that many slots, or the assignment throws
            // IndexOutOfRangeException.
            zvezdiceZaPortDoSkrivenePozadine[i] = Instantiate(mustraZvezdiceZaPortDoSkrivenePozadine,
                                                            new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X,
                                                                        PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 0f),
                                                            Quaternion.identity);
        }

        // ************* predmeti se ubacuju prvo u glavnu sliku, pa u skrivenu pozadinu, 
        // tako da se jasno razluce i da je lakse da se razmenjuju u taj jedan prefabricirani niz vidljivih predmeta ****************
        // prvo u glavnu sliku
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // Items 0 up to UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI - 1 belong to the
            // main picture and use their coordinates unchanged. The prefab, X and Y arrays are all
            // indexed by the same i, so they must stay aligned item for item.
            predmeti[i] = Instantiate(mustraPredmeti[i],
                                           new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 0f),
                                           Quaternion.identity);

        }

        
        // ovi predmeti se nalaze u skrivenoj pozadini
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // The remaining items, up to UKUPAN_BROJ_PREDMETA, are shifted right by the
            // hidden-background X offset but keep their Y. This matches skrivenaPozadina, which
            // was placed above at y 0 like the main background.
            predmeti[i] = Instantiate(mustraPredmeti[i],
                                      new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                            PREDMET_KOORDINATA_Y[i], 0f),
                                      Quaternion.identity);
        }
        


        // sada ubacimo zuto staklo za sve predmete koji se traze 
        // prvo u glavnu sliku
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // One cheat ring is created per main-picture item, centred on that item's coordinates.
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje,
                                                new Vector3(PREDMET_KOORDINATA_X[i],
                                                                PREDMET_KOORDINATA_Y[i], 0f),
                                                Quaternion.identity);

            // definisati sortlayer name objekta
            if (i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
            {
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
            }
            else
            {
                // Every ring from this loop takes this branch and gets sorting layer "New Layer
                // 2", because i stays below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI
                // throughout the loop.
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
            }

        }

        // sada ubacim ovu drugu grupu objekata u drugi deo lokacije za zuto staklo
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Hidden-background rings get the same X shift as their items, so each ring still
            // overlays its item.
            krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje,
                                           new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                        PREDMET_KOORDINATA_Y[i], 0f),
                                           Quaternion.identity);

            // definisati sortlayer name objekta
            if (i >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
            {
                // Every ring from this loop takes this branch and gets sorting layer "New Layer
                // 4", because i starts at UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI.
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
            }
            else
            {
                krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
            }

        }


        // ******* sada ubacimo ispise predmeta *************************
        // predmeti koji se traze
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE names get a label. The
            // ispisPredmeta entries are existing text objects that are filled and placed here, not
            // instantiated.
            ispisPredmeta[i].text = imenaSvihPredmeta[i];
            ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i], TEXT_PREDMETA_KOORDINATA_Y[i], 0f);
            // Only X is scaled, so a long name is squeezed horizontally while keeping its height.
            // The factor comes from PostaviSkaliranjeIspisaPredmeta.
            ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1f, 1f);
        }

        // The score text starts out empty, and the time text starts as the stringTimeDveTacke
        // string.
        textScore.text = string.Empty;

        textTime.text = stringTimeDveTacke;

        // postavim sliku za hint
        slikaZaHint.transform.localPosition = new Vector3(-927f, -512f, 0f);


        // ubacim svih 8 zvezdica za hint i 8 zvezdica za skriveno mesto 

        for (int i = 0; i < 8; i++)
        {
            // The loop count 8 is a literal, so both hint-star arrays need at least 8 slots. The
            // main-location stars all sit on the hint pad at (-927, -512).
            zvezdicaZaHint[i] = Instantiate(mustraZvezdicaZaHint,
                                      new Vector3(-927f, -512f, 0f),
                                      Quaternion.identity);
            // Each star's size is its own sizeZvezdiceZaHint factor times the main zoom value. For
            // example, zoom 2 with factor 0.5 gives scale 1. The Z scale is 0.
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i],
                                                                  vrednostZumiranja * sizeZvezdiceZaHint[i], 0f);

            // ubacim i za skriveno mesto
            zvezdicaZaHintSkriveneLokacije[i] = Instantiate(mustraZvezdicaZaHint,
                                                              new Vector3(9073f, -512f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f),
                                                              Quaternion.identity);

            // The hidden copies sit at X 9073, which is -927 + 10000, and lower by
            // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. Their scale uses
            // vrednostZumiranjaSkrivenaLokacija instead of the main zoom value.
            zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i],
                                                                                  vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0f);
        }

        // ovde ubacim brojeve koje ce igrac zaraditi kada pronadje neki predmet
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // This picks which mustraPrikazPoena prefab shows the item's points: 100 gives 0, 250
            // gives 1 and 400 gives 2. Any other value leaves 0, so it reuses the 100-point
            // prefab. For example, brojPoenaPredmeta[i] = 250 selects mustraPrikazPoena[1], and
            // the same index is used for both the main and the hidden copy.
            int switchPoena = 0;

            // These are separate ifs, not else-ifs.
            if (brojPoenaPredmeta[i] == 100)
            {
                switchPoena = 0;
            }
            if (brojPoenaPredmeta[i] == 250)
            {
                switchPoena = 1;
            }
            // The third points prefab is picked for an item worth 400.
            if (brojPoenaPredmeta[i] == 400)
            {
                switchPoena = 2;
            }

            // ubacim prikaz poena za trazene predmete
            prikazPoena[i] = Instantiate(mustraPrikazPoena[switchPoena],
                                             new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 0f),
                                            Quaternion.identity);


            // ubacim ih i za skrivenu lokaciju
            prikazPoenaSkrivenaLokacija[i] = Instantiate(mustraPrikazPoena[switchPoena],
                                                            new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                                        POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f),
                                                            Quaternion.identity);
        }

        // ubacim maksimalan broj zvezdica za objekat koji predstavlja zvezdicu za prikaz poena u odnosu na nadjeni predmet
        for (int i = 0; i < 3000; i++)
        {
            // 3000 point stars are created for each location, all parked at (0, 0, 1).
            // PostaviKrajnjuPozicjiuElemenataZumiranja loops over the same 3000, so every
            // point-star array must hold at least that many entries.
            prikazZvezdicaPoen[i] = Instantiate(mustraZvezdicaPoen,
                                                new Vector3(0f, 0f, 1f),
                                                Quaternion.identity);

            // The hidden-location pool starts at the same origin point as the main one, without
            // the hidden offset.
            prikazZvezdicaPoenSkrivenaLokacija[i] = Instantiate(mustraZvezdicaPoen,
                                                   new Vector3(0f, 0f, 1f),
                                                   Quaternion.identity);

        }

        // ubaci zanimacijaLeptir
        zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir,
                                       new Vector3(0f, 0f, 0f),
                                       Quaternion.identity);

        // ubaci plavog leptira
        zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue,
                                           new Vector3(0f, 0f, 0f),
                                           Quaternion.identity);

        // Both butterflies share scaleLeptir on X and Y, and Z stays 1.
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);


        // ubaci leaveCurrentLevelPozadina
        // za glavnu lokaciju
        leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina,
                                                new Vector3(0f, 0f, 0f),
                                                Quaternion.identity);

        // za skrivenu
        leaveCurrentLevelPozadinaSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelPozadina,
                                                                new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                                                            0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f),
                                                                Quaternion.identity);

        // ubaci leaveCurrentLevelYes
        leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0],
                                                new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X, -160f, 0f),
                                                Quaternion.identity);

        // The hidden copies of the Yes and No buttons use literal X values (9865 and 10135) rather
        // than the main X constants plus the offset. Changing LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X
        // or LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X therefore does not move them.
        leaveCurrentLevelYesSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelYes[0],
                                                new Vector3(9865f,
                                                           -160f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f),
                                                Quaternion.identity);


        // ubaci leaveCurrentLevelNo
        leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0],
                                            new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X, -160f, 0f),
                                            Quaternion.identity);

        leaveCurrentLevelNoSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelNo[0],
                                                            new Vector3(10135f, 
                                                                        -160f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f),
                                                            Quaternion.identity);


        // ubaci timesUpPozadina
        // u glavnoj
        timesUpPozadina = Instantiate(mustraTimesUpPozadina,
                                    new Vector3(0f, 0f, 0f),
                                    Quaternion.identity);

        // za skrivenu lokaciju
        timesUpPozadinaSkrivenaLokacija = Instantiate(mustraTimesUpPozadina,
                                   new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
                                                0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f),
                                   Quaternion.identity);


        // ubaci timesUpTryAgain
        timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0],
                                    new Vector3(0f, -190f, 0f),
                                    Quaternion.identity);

        // The hidden try-again button takes the main X of 0 plus the hidden X offset, and the same
        // -190 Y minus the hidden Y drop.
        timesUpTryAgainSkrivenaLokacija = Instantiate(mustraTimesUpTryAgain[0],
                            new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -190f -KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f),
                            Quaternion.identity);

        // ubacim levelFinishedPozadina
        levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina,
                                            new Vector3(0f, 0f, 0f),
                                            Quaternion.identity);

        // ubacim levelFinishedContinue
        levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0],
                                            new Vector3(0f, -190f, 0f),
                                            Quaternion.identity);

        // ovde ubacujem watchOut, watchOutOK i watchOutStrelicu (i u skrivenu lokaciju)

        // ubaci watchOutPozadina
        watchOutPozadina = Instantiate(mustraWatchOutPozadina,
                                       new Vector3(687f, 50f, 0f),
                                       Quaternion.identity);

        // The hidden watch-out copies sit 10000 further right (687 becomes 10687, 697 becomes
        // 10697) and KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE lower.
        watchOutPozadinaSkrivenaLokacija = Instantiate(mustraWatchOutPozadina,
                                       new Vector3(10687f, 50f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f),
                                       Quaternion.identity);

        // ubaci watchOutOK
        watchOutOK = Instantiate(mustraWatchOutOK[0],
                                       new Vector3(687f, WATCH_OUT_OK_KOORDINATA_Y, 0f),
                                       Quaternion.identity);

        watchOutOKSkrivenaLokacija = Instantiate(mustraWatchOutOK[0],
                                                  new Vector3(10687f, WATCH_OUT_OK_KOORDINATA_Y -
                                                                      KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f),
                                                  Quaternion.identity);

        // ubaci watchOutStrelica
        watchOutStrelica = Instantiate(mustraWatchOutStrelica,
                                       new Vector3(697f, WATCH_OUT_STRELICA_KOORDINATA_Y, 0f),
                                       Quaternion.identity);

        // A 180-degree turn around Z flips the arrow to point the opposite way from its prefab.
        // The hidden copy gets the same turn below.
        watchOutStrelica.transform.localEulerAngles = new Vector3(0f, 0f, 180f);

        watchOutStrelicaSkrivenaLokacija = Instantiate(mustraWatchOutStrelica,
                                       new Vector3(10697f, WATCH_OUT_STRELICA_KOORDINATA_Y -
                                                KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f),
                                       Quaternion.identity);

        watchOutStrelicaSkrivenaLokacija.transform.localEulerAngles = new Vector3(0f, 0f, 180f);

        
        // ***relaxedMode u glavnoj i skrivenoj lokaciji
        // ubaci relaxedModePozadinu
        relaxedModePozadina = Instantiate(mustraRelaxedModePozadina,
                                       new Vector3(597f, 50f, 0f),
                                       Quaternion.identity);

        // The relaxed-mode dialog follows the same pattern as watch-out: 597 becomes 10597 for the
        // hidden copy, with the same Y drop.
        relaxedModePozadinaSkrivenaLokacija = Instantiate(mustraRelaxedModePozadina,
                                       new Vector3(10597f, 50f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f),
                                       Quaternion.identity);

        // ubaci relaxedModeOK
        relaxedModeOK = Instantiate(mustraRelaxedModeOK[0],
                                       new Vector3(597f, RELAXED_MODE_OK_KOORDINATA_Y, 0f),
                                       Quaternion.identity);

        relaxedModeOKSkrivenaLokacija = Instantiate(mustraRelaxedModeOK[0],
                                       new Vector3(10597f, RELAXED_MODE_OK_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f),
                                       Quaternion.identity);


        // ubaci relaxedModeToggle
        relaxedModeToggleSkrivenaLokacija = Instantiate(mustraRelaxedModeToggleSkrivenaLokacija[0],
                                      new Vector3(10357f,
                                                    RELAXED_MODE_TOGLE_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + 42f, 0f),
                                                     Quaternion.identity);

        // The main-location toggle is an existing UI Toggle that is only moved here. Its hidden
        // counterpart is the sprite instantiated just above, with its Y raised by 42.
        levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X, 
                                                                RELAXED_MODE_TOGLE_KOORDINATA_Y, 0f);


        // A relaxed-mode value of 0 means off, and any other value counts as on. The main UI
        // toggle and the hidden sprite are kept in step: the hidden sprite takes prefab sprite 0
        // for off and sprite 1 for on.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            // Assigning isOn raises the Toggle's onValueChanged event when the value actually
            // changes, so any listener attached to it runs during loading.
            levelTimedRelaxedModeToggle.isOn = false;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite =
                    mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite =
                   mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
        }


        // zvezdice Velike na Level Finished, kao i njihovi slabi odsjaji
        zvezdica1Velika = Instantiate(mustraZvezdicaVelika,
                                     new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f),
                                     Quaternion.identity);
        // The middle big star and its ghost are placed at the origin, while the outer two use
        // their X constants and Y -40.
        zvezdica2Velika = Instantiate(mustraZvezdicaVelika,
                                     new Vector3(0, 0f, 0f),
                                     Quaternion.identity);
        zvezdica3Velika = Instantiate(mustraZvezdicaVelika,
                                     new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f),
                                     Quaternion.identity);

        zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost,
                                     new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f),
                                     Quaternion.identity);

        zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost,
                                     new Vector3(0, 0f, 0f),
                                     Quaternion.identity);
        zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost,
                                      new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X, -40f, 0f),
                                      Quaternion.identity);

        // The outer stars are tilted 20 degrees in opposite directions. The ghosts get the same
        // angles, so each ghost lines up with its star.
        zvezdica1Velika.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
        zvezdica3Velika.transform.localEulerAngles = new Vector3(0f, 0f, -20f);
        zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0f, 0f, 20f);
        zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0f, 0f, -20f);


        // ubaci zvezdice za score level completed ljuljuskanje
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            // All score stars start at the score display's spawn point
            // (POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544), the same point used for the
            // score object.
            zvezdicaScore[i] = Instantiate(mustraZvezdicaScore,
                                              new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X, 544f, 0f),
                                              Quaternion.identity);
        }

        // ubaci zvezdice za time level completed ljuljuskanje
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            // All time stars start at the time display's position (697, 544).
            zvezdicaTime[i] = Instantiate(mustraZvezdicaTime,
                                              new Vector3(697f, 544f, 0f),
                                              Quaternion.identity);
        }

        // The level-completed text is an existing object that is only repositioned here.
        textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X, 115f, 0f);

        // ubaci klikUPrazno za glavnu i skrivenu lokaciju
        klikUPrazno = Instantiate(mustraKlikUPrazno,
                                    new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0),
                                    Quaternion.identity);

        // The empty-click catchers take their positions from coordinate fields rather than
        // constants, so they land wherever those fields point at the time of this call.
        klikUPraznoSkriveneLokacije = Instantiate(mustraKlikUPrazno,
                                                    new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0),
                                                    Quaternion.identity);
    }

    #region GamePlayUcitaj - pomoćni metodi

    // za svako ime predmeta izracunam sirinu ispisa i odnos skaliranja
    public void PostaviSkaliranjeIspisaPredmeta()
    {
        // Each name's width is estimated as PROSECNA_SIRINA_SLOVA per character, with no
        // per-letter widths. The loop covers all UKUPAN_BROJ_PREDMETA names, although labels are
        // filled only for the sought ones. Each name must be non-null, or the foreach throws
        // NullReferenceException.
        for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            float brojPixelaIspisa = 0f;
            string strIspisa = imenaSvihPredmeta[i];
            foreach (char chr in strIspisa)
            {
                // An empty name adds nothing here, so it leaves a width of 0 and takes the
                // standard branch.
                brojPixelaIspisa += PROSECNA_SIRINA_SLOVA;
            }

            // ako je dugacak ispis, tada se normira na 333, a scale se racuna u odnosu na originalni
            if(brojPixelaIspisa > 411.1111f)
            {
                // A long name stores the fixed SIRINA_ZA_ISPIS_IMENA_PREDMETA as its width and
                // gets a scale of 333 divided by its estimate, so the longer the name, the smaller
                // the scale. Just past the threshold the scale is about 333 / 411.1111 ≈ 0.81, and
                // an estimate of 666 gives 0.5.
                sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
                scaleIspisaPredmeta[i]= 333f / brojPixelaIspisa;
            }
            else
            {
                // inace se ispis postavlja na sirinu brojPixelaIspisa i standardno skaliranje
                sirinaIspisaPredmetaUPixelima[i] = brojPixelaIspisa;
                // A short name keeps its estimated width and takes
                // STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA as its X scale.
                scaleIspisaPredmeta[i] = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
            }
        }
    }

    // pocetak zumiranja glavne lokacije
    public void PostaviPocetnuPozicjiuElemenataZumiranja()
    {
        // nulira se vreme animacije zumiranja
        timeOfAnimationZoomIn = 0f;

        // ukljucim zumiranje
        zumiranjeUkljuceno = true;
    }

    /// <summary>
    /// This ends a main-location zoom. It records the current positions of the main-picture items,
    /// their points labels, the port, the port stars and all point stars as the enlarged positions.
    /// It then moves the background centre into its enlarged fields and clears the zoom flag.
    /// Hidden-background item indices are left to the hidden-location version.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranja()
    {

        // timeOfAnimationZoomIn is shared with the hidden-location zoom methods, so ending either
        // zoom resets the timer that both use.
        timeOfAnimationZoomIn = 0f;

        // zapamtim aktuelne pozicije kao uvecane
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // Only indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI are copied,
            // for both the items and their points labels.
            PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];

            POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
            POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
        }

        // The port's current position becomes its enlarged position, and the loop below does the
        // same for each of its MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE stars.
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = aktuelnaPozicijaXPortaDoSkrivenePozadine;
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = aktuelnaPozicijaYPortaDoSkrivenePozadine;

        for(int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i];
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i];
        }

        // The literal 3000 matches the size of the point-star pool created in GamePlayUcitaj. The
        // enlarged and current point-star arrays must each hold at least 3000 entries.
        for(int i = 0; i < 3000; i++)
        {
            ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXZvezdicaPoen[i];
            ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYZvezdicaPoen[i];
        }

        // The centre is copied into the enlarged fields before it is zeroed. Swapping these two
        // steps would save 0 instead of the real centre.
        pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
        pozadinaCentarYOsaUvecan = pozadinaCentarYOsa;

        pozadinaCentarXOsa = 0f;
        pozadinaCentarYOsa = 0f;

        // The flag is lowered only after all the snapshots have been taken.
        zumiranjeUkljuceno = false;
    }

    // metodi za zumiranje u skrivenoj lokaciji -------------------------
    public void PostaviPocetnuPozicjiuElemenataZumiranjaSkrivenaLokacija()
    {
        // nulira se vreme animacije zumiranja
        timeOfAnimationZoomIn = 0f;

        // ukljucim zumiranje skrivene lokacije
        zumiranjeUkljucenoSkrivenaLokacija = true;
    }

    /// <summary>
    /// This is the hidden-location counterpart. It copies only the items from
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA, plus the
    /// hidden background centre. The port, port-star and point-star snapshots are not touched here.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranjaSkrivenaLokacija()
    {

        timeOfAnimationZoomIn = 0f;

        // zapamtim aktuelne pozicije kao uvecane
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];

            POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
            POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
        }

        // This uses the same save-then-zero order as the main version, applied to the hidden
        // background centre.
        skrivenaPozadinaCentarXOsaUvecan = skrivenaPozadinaCentarXOsa;
        skrivenaPozadinaCentarYOsaUvecan = skrivenaPozadinaCentarYOsa;

        skrivenaPozadinaCentarXOsa = 0f;
        skrivenaPozadinaCentarYOsa = 0f;

        zumiranjeUkljucenoSkrivenaLokacija = false;
    }

    #endregion GamePlayUcitaj - pomoćni metodi

    /// <summary>
    /// This shows the main-location interface for play and hides the hidden-location zoom button.
    /// When cheatOn is true, cheat rings appear on items that are sought and not yet found; the
    /// port's own ring also needs cheatOnSwitch of at least 4. Found items are hidden, the hint
    /// icon appears only when fully charged, all 16 hint stars are switched off and the watch-out
    /// flag is cleared.
    /// </summary>
    public void LevelAktiviraj(bool cheatOn, int cheatOnSwitch)
    {
        // vraćam score i time na normalne pozicije
        textScore.transform.localPosition = new Vector3(-887f, 491f, 0f);
        // Score and time text go back to the same spots used at load, whatever moved them since.
        textTime.transform.localPosition = new Vector3(587f, 491f, 0f);
        // ovaj deo koda se tiče prikaza svih elemenata levela

        // omoguci prikaz pozadine
        pozadina.SetActive(true);

        // omogući prikaz portDoSkrivenePozadine
        portDoSkrivenePozadine.SetActive(true);

        // staklo za varanje na portu skrivene pozadine
        bool cheatPraznaPozicija = cheatOn;
        int switchCheat = cheatOnSwitch;
        // For example, cheatOn true with switch 3 leaves the port ring off while item rings can
        // still show, and switch 4 or more shows both. When cheatOn is false, the switch value
        // does not matter.
        if (cheatOn && switchCheat >= 4)
        {
            // omogući prikaz krugZaVaranjePortSkrivenePozadine
            krugZaVaranjePortaSkrivenePozadine.SetActive(true);
        }
        else
        {
            krugZaVaranjePortaSkrivenePozadine.SetActive(false);
        }

        // omoguci prikaz PodlogaZaHint
        podlogaZaHint.SetActive(true);

        // omogućimo sliku za hint
        slikaZaHint.SetActive(true);



        // omoguci prikaz PodlogaZaImenaPredmeta
        podlogaZaImenaPredmeta.SetActive(true);

        // omoguci prikaz ZoomIn
        zoomIn.SetActive(true);

        // iskljucim ga u skrivenoj lokaciji
        zoomInSkrivenaLokacija.SetActive(false);

        // omoguci prikaz BackToMainMenu
        backToMainMenu.SetActive(true);

        // omoguci prikaz Score
        score.SetActive(true);

        // omoguci prikaz Time
        time.SetActive(true);


        // omoguci prikaz objekata koji moraju biti pronadjeni - predmeti
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // A found flag of 1 hides the item, and any other value shows it.
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 1)
            {
                predmeti[i].SetActive(false);
            }
            else
            {
                predmeti[i].SetActive(true);
            }

            // ovde je dodata opcija ako je cheat ukljucen
            if (cheatPraznaPozicija && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 
                    && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                // A ring appears only when all three conditions hold: cheat on, item sought (1)
                // and item not found (0). A found item therefore never gets a ring, even with the
                // cheat on.
                krugZaVaranje[i].SetActive(true);
            }
            else
            {
                krugZaVaranje[i].SetActive(false);
            }


        }

        // omoguci prikaz hintHint
        if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
        {
            // hintHint shows only once the fill time has reached or passed
            // UKUPNO_VREME_PUNJENJA_HINT.
            hintHint.SetActive(true);
        }
        else
        {
            hintHint.SetActive(false);
        }

        slikaZaIspisPredmeta.SetActive(true);

        slikaZaOstaleTextoveULevelu.SetActive(true);

        // isključi prikaze 16 zvezdica pri hint-u
        for (int j = 0; j < 8; j++)
        {
            // j runs up to 8, matching the 8 stars created per location in GamePlayUcitaj.
            zvezdicaZaHint[j].SetActive(false);
            zvezdicaZaHintSkriveneLokacije[j].SetActive(false);
        }

        watchOutJeAktiviran = false;
    }

    // ako se ne nastavlja prethodna igra, hint je odmah napunjen
    public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
    {
        // When the previous game is not continued, the hint is set to full, so a LevelAktiviraj
        // after this shows hintHint at once. When it is continued, the stored fill time stays as
        // it is.
        if(nastavljaSePrethodnaIgra == false)
        {
            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }
    }


}
