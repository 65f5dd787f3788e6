/*
 * Animates the scene between normal and double size, and pans it when the player drags with the
 * mouse. There are four zoom methods: one pair for the main picture and one pair for the hidden
 * background. Each is called once per frame and returns true once its half second has run out. All
 * four advance the same timeOfAnimationZoomIn field, so that field has to be zero when an
 * animation starts, and only one of them should run at a time. Each method first computes
 * positions into the shared aktuelnaPozicija and trenutnaPozicija arrays, then writes them to the
 * Transforms of the items, cheat circles, score labels, the port and its stars.
 * PomeriElementeZbogZumiranja shifts those same arrays by a clamped per-frame offset, which comes
 * from the drag or, while a hint runs, from automatic movement toward the hinted object.
 */
using UnityEngine;
using UnityEngine.UI;
public partial class Level17: MonoBehaviour {
    /// <summary>
    /// Zooms the main picture from scale 1 to 2 over 0.5 seconds of accumulated frame time.
    /// Positions are the base coordinates multiplied by the zoom factor, which scales them about
    /// the local origin, so any pan offset already in the position arrays is overwritten. The
    /// background only has its scale set here, not its position.
    /// </summary>
    public bool AnimirajUvecavanjeElemenata() {
        bool animacijaZavrsenaFlag = false;

        // A frame with a long deltaTime can push the timer past the end; the clamp below absorbs
        // the overshoot.
        timeOfAnimationZoomIn += Time.deltaTime;

        // Clamping to exactly 0.5 makes the final frame land on zoom 2, with positions at twice
        // the base, whatever the frame timing.
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacijaZavrsenaFlag = true;
        }

        // The zoom rises linearly with elapsed time. After 0.3 seconds the fraction is 0.6 and the
        // zoom 1.6, so an item with base coordinates (100, -50) is placed at (160, -80).
        vrednostZumiranja = 1.0f + 1.0f * (timeOfAnimationZoomIn / 0.5f);
        if(vrednostZumiranja > 2.0f) vrednostZumiranja = 2.0f;
        // Only indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI belong to the
        // main picture; the hidden-background items stored after them are handled by the
        // SkrivenaLokacija methods.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        { 
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
        }

        // The port and its stars use the same scaling about the origin as the items, so they keep
        // their place on the enlarged picture.
        aktuelnaPozicijaXPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
        aktuelnaPozicijaYPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i) { 
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i];
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i];
        }

        // Every object gets its scale together with its position, so a sprite grows at its scaled
        // spot; the z scale stays 1.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        { 
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            // The hidden-location score label follows the item's score position, shifted by
            // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU on X and down by
            // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE on Y.
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
                                                                                 aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
            // This label keeps the hidden location's own zoom factor rather than the main one
            // being animated here.
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }
        
        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, 
                                                                                 aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        for(int i = 0;i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;++i)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i],
                                                                                      trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0.0f);
            // Each star keeps its relative size from scaleZvezdiceSkrivenePozadine times the zoom;
            // a star with factor 0.5 is drawn at 0.75 when the zoom is 1.5.
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i],
                                                                                   vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1.0f);
        }

        // Once the timer is clamped, every later call adds deltaTime, passes 0.5 again and returns
        // true, until the timer is reset to zero.
        return animacijaZavrsenaFlag;
    }

    /// <summary>
    /// Reverses the main-picture zoom from 2 back to 1 over 0.5 seconds. Unlike the zoom-in,
    /// positions are not derived from the zoom factor. They are interpolated linearly from the
    /// enlarged coordinates in the *_UVECAN_* arrays and fields toward the base coordinates. The
    /// background center moves from pozadinaCentarXOsaUvecan/YOsaUvecan toward the current
    /// pozadinaCentarXOsa/YOsa.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenata() {
        bool animacijaZavrsenaFlag = false;
        float trenutnaPozicijaXPozadine = 0.0f, trenutnaPozicijaYPozadine = 0.0f;

        // This shares the timer with the zoom-in. If the timer still holds 0.5 from a finished
        // zoom-in, this call clamps at once, returns true and jumps straight to zoom 1.
        timeOfAnimationZoomIn += Time.deltaTime;

        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacijaZavrsenaFlag = true;
        }

        // At 0.25 seconds the fraction is 0.5 and the zoom 1.5. An item whose enlarged X is 200
        // and base X is 100 sits at 200 + (100 - 200) * 0.5 = 150.
        vrednostZumiranja = 2.0f - 1.0f * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranja < 1.0f) vrednostZumiranja = 1.0f;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
        }

        // The port interpolates the same way, between its enlarged and base coordinates.
        aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X) * (timeOfAnimationZoomIn / 0.5f);
        aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y) * (timeOfAnimationZoomIn / 0.5f);

        for(int i = 0;i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;++i)
        {
            // The stars interpolate between their own enlarged and base coordinate arrays with the
            // same fraction.
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
        }
        
        // The interpolated background center lives in locals and is written to the background
        // below; pozadinaCentarXOsa and pozadinaCentarYOsa themselves are not changed here.
        trenutnaPozicijaXPozadine = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
        trenutnaPozicijaYPozadine = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);

        // On the last frame the items, score positions, port and background are set straight to
        // their targets. This makes the end state equal the base layout exactly, rather than the
        // floating-point result of a + (b - a) * 1.
        if (animacijaZavrsenaFlag)
        {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
            {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }

            aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
            aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

            trenutnaPozicijaXPozadine = pozadinaCentarXOsa;
            trenutnaPozicijaYPozadine = pozadinaCentarYOsa;
        }

        // Unlike the zoom-in, the background's position is written too, because its center moves
        // during this animation.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        pozadina.transform.localPosition = new Vector3(trenutnaPozicijaXPozadine, trenutnaPozicijaYPozadine, 0.0f);        
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
                                                                                 aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
        
        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3( aktuelnaPozicijaXPortaDoSkrivenePozadine, 
                                                                                  aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        for(int i = 0;i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;++i)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], 
                                                                                      trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0.0f);
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 
                                                                                   vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1.0f);
        }
        return animacijaZavrsenaFlag;
    }

    /// <summary>
    /// Zooms the hidden background in, with the same timing and the same 1-to-2 ramp as the main
    /// version. The factor is kept in vrednostZumiranjaSkrivenaLokacija and applied only to items
    /// from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA. The
    /// port, its stars and the main background are left untouched, and the hidden background only
    /// has its scale set.
    /// </summary>
    public bool AnimirajUvecavanjeElemenataSkrivenaLokacija() {
        bool animacijaZavrsenaFlag = false;

        timeOfAnimationZoomIn += Time.deltaTime;

        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacijaZavrsenaFlag = true;
        }

        // This is the same ramp as the main zoom: 0.1 seconds in gives 1.2.
        vrednostZumiranjaSkrivenaLokacija = 1.0f + 1.0f * (timeOfAnimationZoomIn / 0.5f);
        
        if (vrednostZumiranjaSkrivenaLokacija > 2.0f) vrednostZumiranjaSkrivenaLokacija = 2.0f; 
        // Stored positions of hidden items are relative to the hidden background's own origin,
        // without the X offset. They can therefore be scaled and interpolated exactly like the
        // main items.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
        { 
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_Y[i];
        }

        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            // The offset is added only when writing the Transform: an item at stored X 40 with an
            // offset of 2000 is drawn at X 2040.
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
                                                                   aktuelnaPozicijaYPredmeta[i], 0.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
                                                                                 aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }

        return animacijaZavrsenaFlag;
    }

    /// <summary>
    /// The zoom-out counterpart for the hidden background. The scale goes from 2 to 1, the hidden
    /// items interpolate from enlarged to base coordinates, and the hidden background's center
    /// moves from skrivenaPozadinaCentarXOsaUvecan/YOsaUvecan toward
    /// skrivenaPozadinaCentarXOsa/YOsa. The final frame is snapped exactly to the targets.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija() {
        bool animacijaZavrsenaFlag = false;

        float trenutnaPozicijaXSkrivenePozadine = 0.0f, trenutnaPozicijaYSkrivenePozadine = 0.0f;

        timeOfAnimationZoomIn += Time.deltaTime;

        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacijaZavrsenaFlag = true;
        }

        // At 0.4 seconds the fraction is 0.8 and the zoom 1.2.
        vrednostZumiranjaSkrivenaLokacija = 2.0f - 1.0f * (timeOfAnimationZoomIn / 0.5f);
        
        if (vrednostZumiranjaSkrivenaLokacija < 1.0f) vrednostZumiranjaSkrivenaLokacija = 1.0f;
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
        }

        // The center uses the same fraction: with an enlarged center X of 300 and a normal one of
        // 0, at fraction 0.8 the center is at 300 + (0 - 300) * 0.8 = 60.
        trenutnaPozicijaXSkrivenePozadine = skrivenaPozadinaCentarXOsaUvecan + (skrivenaPozadinaCentarXOsa - skrivenaPozadinaCentarXOsaUvecan) 
                                            * (timeOfAnimationZoomIn / 0.5f);
        trenutnaPozicijaYSkrivenePozadine = skrivenaPozadinaCentarYOsaUvecan + (skrivenaPozadinaCentarYOsa - skrivenaPozadinaCentarYOsaUvecan) 
                                            * (timeOfAnimationZoomIn / 0.5f);
        if (animacijaZavrsenaFlag)
        {
            for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
            {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }
            trenutnaPozicijaXSkrivenePozadine = skrivenaPozadinaCentarXOsa;
            trenutnaPozicijaYSkrivenePozadine = skrivenaPozadinaCentarYOsa;
        }

        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        // The hidden background's center is stored without the X offset, like its items, and both
        // get the offset only when placed, so they stay aligned.
        skrivenaPozadina.transform.localPosition = new Vector3(trenutnaPozicijaXSkrivenePozadine + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
                                                                trenutnaPozicijaYSkrivenePozadine, 0.0f);
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
                                                              aktuelnaPozicijaYPredmeta[i], 0.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
                                                                                 aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
                                                                   aktuelnaPozicijaYPredmeta[i], 0.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }
        return animacijaZavrsenaFlag;
    }

    /// <summary>
    /// Pans the main picture and is meant to be called every frame. It takes a per-frame offset in
    /// world units from mouse movement, or automatic movement while a hint runs, and clamps it so
    /// the background center stays in range. It then adds that same offset to the background
    /// center, the port, the stars and the main-picture items and score positions, so everything
    /// moves together. Items of the hidden background are not moved.
    /// </summary>
    public void PomeriElementeZbogZumiranja() {
        // On the press frame the old and new positions are made equal. GetMouseButton is also true
        // on that frame, but it copies these equal values again, so the offset stays zero and a
        // drag never jumps from a stale position.
        if (Input.GetMouseButtonDown(0))
        {
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // On the release frame GetMouseButton is false, so the else branch below also keeps the
        // offset at zero.
        if (Input.GetMouseButtonUp(0))
        {
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // While the button is held, old takes the previous call's position and new reads the
        // current one, so the offset is the movement since the last frame.
        if (Input.GetMouseButton(0))
        {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
        }
        else
        {
            // With no button held, old and new are equal and there is no movement.
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // A pointer at or below y = -384 in world units gives no movement, so pressing or dragging
        // in that bottom strip does not pan the picture.
        if (mousePosY > -384.0f)
        {
            deltaMousePosX = mousePosX - oldMousePosX;
            deltaMousePosY = mousePosY - oldMousePosY;
        }
        else
        {
            // Resetting old to new makes both offsets zero.
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            deltaMousePosX = mousePosX - oldMousePosX;
            deltaMousePosY = mousePosY - oldMousePosY;
        }

        // The horizontal limits below use a fixed 16:9 ratio of VISINA_EKRANA, not the actual
        // camera aspect.
        float ASPECT_RATIO = 16.0f / 9.0f;

        // While a hint runs, the player's drag is discarded, and the picture moves by itself until
        // the hinted object is inside a window around the origin. An index of 100 in
        // redniBrojPredmetaNaKojiPokazujeHint selects the port instead of an item.
        if (hintUToku)
        {
            deltaMousePosX = 0.0f;
            deltaMousePosY = 0.0f;
            // This is half of a 16:9 width minus 150: with VISINA_EKRANA at 900 it is 1600 / 2 -
            // 150 = 650.
            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = ASPECT_RATIO * VISINA_EKRANA * 0.5f - 150.0f;


            if(redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
                {
                    // The vertical window is asymmetric: an object above the origin may be up to
                    // 426 away, one at or below it only 234.
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426.0f; 
                }
                else
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
                }
            }
            else{
                     if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0.0f)
                    {
                        maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426.0f; 
                    }
                    else
                    {
                        maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
                    }
                }
            float apsolutnaVrednostRastojanjaEkranskogCentraDoObjektaNaKojiPokazujeHintXOsa = 0.0f;
            float apsolutnaVrednostRastojanjaEkranskogCentraDoObjektaNaKojiPokazujeHintYOsa = 0.0f;

            // Both offsets were zeroed above, so these distances are simply the absolute
            // coordinates of the hinted object.
            if(redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                apsolutnaVrednostRastojanjaEkranskogCentraDoObjektaNaKojiPokazujeHintXOsa = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
                apsolutnaVrednostRastojanjaEkranskogCentraDoObjektaNaKojiPokazujeHintYOsa = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
            }
            else
            {
                apsolutnaVrednostRastojanjaEkranskogCentraDoObjektaNaKojiPokazujeHintXOsa = System.Math.Abs(aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX);
                apsolutnaVrednostRastojanjaEkranskogCentraDoObjektaNaKojiPokazujeHintYOsa = System.Math.Abs(aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY);
            }

            // Outside the window on X the picture moves toward the object. If the object is on the
            // right (X > 0), everything shifts left by 1000 units per second; otherwise it shifts
            // right by MAX_POMERAJ_JURENJA_HINTA per second. With a deltaTime of 0.02 the leftward
            // step is -20. The step is not capped to the remaining distance; it repeats each frame
            // until the object is back inside.
            if (apsolutnaVrednostRastojanjaEkranskogCentraDoObjektaNaKojiPokazujeHintXOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
            {
                if(redniBrojPredmetaNaKojiPokazujeHint != 100)
                {
                    if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
                    {
                        deltaMousePosX = -1000.0f * Time.deltaTime;
                    }
                    else
                    {
                        deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                    }
                }
                else
                {
                    if (aktuelnaPozicijaXPortaDoSkrivenePozadine > 0.0f)
                    {
                        deltaMousePosX = -1000.0f * Time.deltaTime;
                    }
                    else
                    {
                        deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                    }
                }
                
            }

            // Y follows the same logic: an object above the origin moves the picture down at 1000
            // per second, and one below moves it up at MAX_POMERAJ_JURENJA_HINTA per second.
            if (apsolutnaVrednostRastojanjaEkranskogCentraDoObjektaNaKojiPokazujeHintYOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
            { 
                if(redniBrojPredmetaNaKojiPokazujeHint != 100)
                {
                    if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
                    {
                        deltaMousePosY = -1000.0f * Time.deltaTime;
                    }
                    else
                    {
                        deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                    }
                }
                else
                {
                    if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0.0f)
                    {
                        deltaMousePosY = -1000.0f * Time.deltaTime;
                    }
                    else
                    {
                        deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                    }
                }
            }
        }

        // The offset is clamped rather than the result, so the center stops exactly on the bound
        // and every element still gets the same shift. With a bound of 800, a center at 780 and an
        // offset of 50, the offset becomes 20 and the center lands on 800. Hint movement is
        // clamped in the same way.
        if (pozadinaCentarXOsa + deltaMousePosX > ASPECT_RATIO * VISINA_EKRANA * 0.5f)
        {
            deltaMousePosX = ASPECT_RATIO * VISINA_EKRANA * 0.5f - pozadinaCentarXOsa;
        }

        if (pozadinaCentarXOsa + deltaMousePosX < -ASPECT_RATIO * VISINA_EKRANA * 0.5f)
        {
            deltaMousePosX = -ASPECT_RATIO * VISINA_EKRANA * 0.5f - pozadinaCentarXOsa;
        }

        // The vertical bound is a fixed ±576 and does not depend on VISINA_EKRANA.
        if (pozadinaCentarYOsa + deltaMousePosY > 576.0f)
        {
            deltaMousePosY = 576.0f - pozadinaCentarYOsa;
        }

        if (pozadinaCentarYOsa + deltaMousePosY < -576.0f)
        {
            deltaMousePosY = -576.0f - pozadinaCentarYOsa;
        }

        // The background center persists across frames, and it is also the target the main
        // zoom-out moves back to.
        pozadinaCentarXOsa = pozadinaCentarXOsa + deltaMousePosX;
        pozadinaCentarYOsa = pozadinaCentarYOsa + deltaMousePosY;

        // These positions are shifted from their stored values rather than recomputed from the
        // base coordinates, so the pan accumulates over frames.
        aktuelnaPozicijaXPortaDoSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX;
        aktuelnaPozicijaYPortaDoSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY;

        for(int i = 0;i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;++i)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i] + deltaMousePosX;
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i] + deltaMousePosY;
        }

        // Only the main-picture indices are shifted; the hidden-location score labels of these
        // items are placed again below from the shifted score positions.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            aktuelnaPozicijaXPredmeta[i] = aktuelnaPozicijaXPredmeta[i] + deltaMousePosX;
            aktuelnaPozicijaYPredmeta[i] = aktuelnaPozicijaYPredmeta[i] + deltaMousePosY;
            aktuelnaPozicijaXPoen[i] = aktuelnaPozicijaXPoen[i] + deltaMousePosX;
            aktuelnaPozicijaYPoen[i] = aktuelnaPozicijaYPoen[i] + deltaMousePosY;
        }

        // The background is written at z 1 here, while every other object stays at z 0.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 
                                                                                 aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
        }
        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3( aktuelnaPozicijaXPortaDoSkrivenePozadine, 
                                                                                  aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
        for(int i = 0;i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;++i)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], 
                                                                                      trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0.0f);
            // Star scale is reapplied each frame from the current main zoom and each star's own
            // factor.
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 
                                                                                   vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1.0f);
        }
    }
}
