/*
 * Zooms the level's scene elements between scale 1 and 2 over half a second, and pans them by
 * mouse drag or automatically toward a hinted object. All four zoom animations advance the same
 * timer, timeOfAnimationZoomIn, and return true once it reaches 0.5 s, so the caller presumably
 * calls one per frame until it returns true. Two index ranges are handled separately: indices
 * below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI go with pozadina, and indices from
 * there up to UKUPAN_BROJ_PREDMETA go with skrivenaPozadina. PomeriElementeZbogZumiranja turns
 * mouse movement into a per-frame delta, clamps it, and adds it to the cached positions that the
 * zoom animations also write.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level05 : MonoBehaviour {

    /// <summary>
    /// Animira uvecavanje svih elemenata.
    /// </summary>
    public bool AnimirajUvecavanjeElemenata() {
        // Stays false until the shared timer is clamped at 0.5 s during this call.
        bool zavrsenaAnimacija = false;

        // The timer is never reset here. Once it sits at 0.5, every later call returns true right
        // away. A new run only starts after the field is set back below 0.5 somewhere else.
        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f) {
            timeOfAnimationZoomIn = 0.5f;
            zavrsenaAnimacija = true;
        }


        // The scale grows linearly from 1 to 2 across the 0.5 s. For example, at 0.25 s it is 1 +
        // 0.25/0.5 = 1.5.
        vrednostZumiranja = 1.0f + 1.0f * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranja > 2.0f) vrednostZumiranja = 2.0f;


        // Positions are the base coordinates multiplied by the scale, so the zoom is centred on
        // the local origin. At scale 1.5, a base X of 100 gives 150.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];

            aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
        }


        // The port object and its cheat circle are scaled about the origin the same way as the
        // other objects.
        aktuelnaPozicijaXPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
        aktuelnaPozicijaYPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

        // The star positions are scaled about the origin like the object positions.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i];
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i];
        }


        // Only the background's scale changes here. Its position stays where the last pan left it.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

        // This loop pushes the cached positions and the shared scale to every main-scene object,
        // its cheat circle and its points label.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            // This copy of the points label is shifted by the hidden-background camera X and by
            // minus KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. It uses the hidden-location scale, not
            // the main one.
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }

        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

        // Each star keeps its own size ratio from scaleZvezdiceSkrivenePozadine, multiplied by the
        // current zoom.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0.0f);
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1.0f);
        }


        // Returns true on the call where the timer reached 0.5 s, so the final frame is drawn at
        // exactly scale 2.
        return zavrsenaAnimacija;
    }

    /// <summary>
    /// 	Animira umanjenje do normale svih elemenata.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenata() {
        bool zavrsenaAnimacija = false;

        // These locals are always overwritten by the interpolation below; the zeros are only
        // initial values.
        float centarPozadineX = 0.0f;
        float centarPozadineY = 0.0f;

        // This is the same timer the zoom-in uses, so it must be back below 0.5 before this
        // animation can run.
        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f) {
            timeOfAnimationZoomIn = 0.5f;
            zavrsenaAnimacija = true;
        }


        // The scale falls linearly from 2 to 1. At 0.25 s it is 2 − 0.5 = 1.5.
        vrednostZumiranja = 2.0f - 1.0f * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranja < 1.0f) vrednostZumiranja = 1.0f;


        // This does not divide by the scale. Each position is interpolated from its stored
        // *_UVECAN_* value to its base value by the fraction t/0.5. With UVECAN 200, base 100 and
        // t = 0.25, the result is 200 + (−100)·0.5 = 150.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);

            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
        }


        // The port moves along the same kind of straight-line interpolation between its UVECAN and
        // base coordinates.
        aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X) * (timeOfAnimationZoomIn / 0.5f);
        aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y) * (timeOfAnimationZoomIn / 0.5f);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
        }


        // The background centre moves from pozadinaCentarXOsaUvecan/YOsaUvecan back to
        // pozadinaCentarXOsa/YOsa along the same fraction.
        centarPozadineX = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
        centarPozadineY = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);



        // On the last frame, values are assigned directly, so they land exactly on the base
        // coordinates and do not depend on float rounding in a + (b − a)·1.
        if (zavrsenaAnimacija) {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];

                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }

            aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
            aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

            centarPozadineX = pozadinaCentarXOsa;
            centarPozadineY = pozadinaCentarYOsa;
        }


        // Unlike the zoom-in, this also sets the background's position, following the interpolated
        // centre.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        pozadina.transform.localPosition = new Vector3(centarPozadineX, centarPozadineY, 0.0f);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);


            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            // The points-label copy keeps its hidden-location offset and uses
            // vrednostZumiranjaSkrivenaLokacija, which this method leaves unchanged.
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }

        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);


        // The stars use their interpolated positions, which already equal the base coordinates
        // when the fraction is 1.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0.0f);
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1.0f);
        }


        // True only once the timer has reached 0.5 s and every element has been placed at its base
        // position and scale 1.
        return zavrsenaAnimacija;
    }

    /// <summary>
    /// Animira uvecavanje elemenata skrivene lokacije.
    /// </summary>
    public bool AnimirajUvecavanjeElemenataSkrivenaLokacija() {
        bool zavrsenaAnimacija = false;

        // This also shares timeOfAnimationZoomIn, so it cannot overlap with another zoom
        // animation.
        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f) {
            timeOfAnimationZoomIn = 0.5f;
            zavrsenaAnimacija = true;
        }

        // The hidden-location scale has its own field and goes from 1 to 2. vrednostZumiranja is
        // left unchanged.
        vrednostZumiranjaSkrivenaLokacija = 1.0f + 1.0f * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranjaSkrivenaLokacija > 2.0f) vrednostZumiranjaSkrivenaLokacija = 2.0f;

        // Only indices from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to
        // UKUPAN_BROJ_PREDMETA are handled. The cached positions stay unshifted, with the camera
        // offset added only when they are applied.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_Y[i];

            aktuelnaPozicijaXPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_Y[i];
        }


        // As in the main zoom-in, only the scale of skrivenaPozadina is set, not its position.
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);

        // The objects and cheat circles are placed POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU to the
        // right of their cached X.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);

            // prikazPoena gets the cached position with no camera offset and is scaled by
            // vrednostZumiranja, not the hidden-location scale.
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }



        // Returns true once the timer has reached 0.5 s.
        return zavrsenaAnimacija;
    }

    /// <summary>
    /// 	Animira umanjenje do normale elemenata skrivene lokacije.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija() {
        bool zavrsenaAnimacija = false;

        float centarPozadineX = 0.0f;
        float centarPozadineY = 0.0f;


        // This is the shared timer again, so it must have been set below 0.5 before the call.
        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f) {
            timeOfAnimationZoomIn = 0.5f;
            zavrsenaAnimacija = true;
        }


        // The hidden-location scale falls from 2 to 1 over the 0.5 s.
        vrednostZumiranjaSkrivenaLokacija = 2.0f - 1.0f * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranjaSkrivenaLokacija < 1.0f) vrednostZumiranjaSkrivenaLokacija = 1.0f;


        // Positions are interpolated from the UVECAN coordinates to the base coordinates, covering
        // only the hidden-location index range.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);

            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
        }



        // The hidden background centre moves from its UVECAN centre to
        // skrivenaPozadinaCentarXOsa/YOsa.
        centarPozadineX = skrivenaPozadinaCentarXOsaUvecan + (skrivenaPozadinaCentarXOsa - skrivenaPozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
        centarPozadineY = skrivenaPozadinaCentarYOsaUvecan + (skrivenaPozadinaCentarYOsa - skrivenaPozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);



        // On the last frame, the base values are assigned directly, so the result does not depend
        // on rounding in the interpolation.
        if (zavrsenaAnimacija) {
            for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];

                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }


            centarPozadineX = skrivenaPozadinaCentarXOsa;
            centarPozadineY = skrivenaPozadinaCentarYOsa;
        }



        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        // The camera X offset is added here when the position is applied, the same way as for the
        // objects below.
        skrivenaPozadina.transform.localPosition = new Vector3(centarPozadineX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, centarPozadineY, 0.0f);

        // The offsets match the zoom-in: objects and cheat circles shifted by the camera X,
        // prikazPoena unshifted, and the label copy shifted on both axes.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);


            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }



        // True on the call where the timer reached 0.5 s.
        return zavrsenaAnimacija;
    }

    /// <summary>
    /// Each frame, this turns the left-button drag into deltaMousePosX/Y, or replaces it with an
    /// automatic pan while hintUToku is set. It then clamps the delta so the background centre
    /// stays in bounds and adds it to every cached main-scene position. Positions from index
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI onward are not moved.
    /// </summary>
    public void PomeriElementeZbogZumiranja() {
        // On the press frame, old and new positions are the same, so the first frame of a drag
        // gives no movement.
        if (Input.GetMouseButtonDown(0) == true) {
            Vector3 vektor = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = vektor.x;
            mousePosY = vektor.y;

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // Release also sets old equal to new, so lifting the button adds no jump.
        if (Input.GetMouseButtonUp(0) == true) {
            Vector3 vektor = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = vektor.x;
            mousePosY = vektor.y;

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // While held, the previous frame's position becomes the old one, so the delta is the
        // world-space movement since the last frame. On the press frame it is zero, because
        // mousePos was just set to this same point.
        if (Input.GetMouseButton(0) == true) {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;

            Vector3 vektor = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = vektor.x;
            mousePosY = vektor.y;
        } else {
            // When the button is not held, old equals new, which makes the delta zero.
            Vector3 vektor = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = vektor.x;
            mousePosY = vektor.y;

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }


        // A pointer at or below Y −384 gives no drag. Old is reset to new so the delta becomes 0,
        // and no jump is carried into the next frame.
        if (mousePosY > -384.0f) {
            deltaMousePosX = mousePosX - oldMousePosX;
            deltaMousePosY = mousePosY - oldMousePosY;
        } else {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;

            deltaMousePosX = mousePosX - oldMousePosX;
            deltaMousePosY = mousePosY - oldMousePosY;
        }



        // The visible half-width is taken as 16/9 of VISINA_EKRANA, divided by 2.
        float racioEkrana = 16.0f / 9.0f;

        // During a hint, the user's drag is discarded, and the view is moved only when the hinted
        // target lies outside a central box.
        if (hintUToku) {
            deltaMousePosX = 0;
            deltaMousePosY = 0;

            // The horizontal limit is the half-width minus 150. For example, if VISINA_EKRANA were
            // 900, it would be 16/9·900/2 − 150 = 650.
            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = racioEkrana * VISINA_EKRANA / 2.0f - 150.0f;

            // The value 100 selects the port object instead of an entry in the object arrays. Any
            // other value is used directly as an index into aktuelnaPozicijaXPredmeta.
            if (redniBrojPredmetaNaKojiPokazujeHint != 100) {
                // The vertical limit is 426 for a target above the centre line and 234 for one at
                // or below it.
                if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426.0f;

                else
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
            } else {
                if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0.0f)
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426.0f;

                else
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
            }




            float tempX;
            float tempY;

            // Distances are measured from the origin using the target position plus the delta,
            // which is zero at this point.
            if (redniBrojPredmetaNaKojiPokazujeHint != 100) {
                tempX = Mathf.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
                tempY = Mathf.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
            } else {
                tempX = Mathf.Abs(aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX);
                tempY = Mathf.Abs(aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY);
            }


            // When outside the box, the view moves toward the centre at a speed scaled by frame
            // time. A target at positive X moves by −1000·deltaTime, and any other target moves by
            // MAX_POMERAJ_JURENJA_HINTA·deltaTime.
            if (tempX > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa) {
                if (redniBrojPredmetaNaKojiPokazujeHint != 100) {
                    if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
                        deltaMousePosX = -1000.0f * Time.deltaTime;

                    else
                        deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                } else {
                    if (aktuelnaPozicijaXPortaDoSkrivenePozadine > 0.0f)
                        deltaMousePosX = -1000.0f * Time.deltaTime;

                    else
                        deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                }
            }

            // Vertically, the same rule applies: a target above 0 is pushed down at 1000 per
            // second, and any other target is pushed by MAX_POMERAJ_JURENJA_HINTA per second.
            if (tempY > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa) {
                if (redniBrojPredmetaNaKojiPokazujeHint != 100) {
                    if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
                        deltaMousePosY = -1000.0f * Time.deltaTime;

                    else
                        deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                } else {
                    if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0.0f)
                        deltaMousePosY = -1000.0f * Time.deltaTime;

                    else
                        deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                }
            }
        }

        // The delta is trimmed so the background centre stays within ±half-width on X and ±576 on
        // Y. For example, a centre Y of 570 with delta 10 becomes delta 6, which ends exactly at
        // 576.
        if (pozadinaCentarXOsa + deltaMousePosX > racioEkrana * VISINA_EKRANA / 2.0f) deltaMousePosX = racioEkrana * VISINA_EKRANA / 2.0f - pozadinaCentarXOsa;
        if (pozadinaCentarXOsa + deltaMousePosX < -racioEkrana * VISINA_EKRANA / 2.0f) deltaMousePosX = -racioEkrana * VISINA_EKRANA / 2.0f - pozadinaCentarXOsa;
        if (pozadinaCentarYOsa + deltaMousePosY > 576.0f) deltaMousePosY = 576.0f - pozadinaCentarYOsa;
        if (pozadinaCentarYOsa + deltaMousePosY < -576.0f) deltaMousePosY = -576.0f - pozadinaCentarYOsa;


        // Everything below is shifted by the same clamped delta, so the objects, labels, port and
        // stars stay aligned with the background.
        pozadinaCentarXOsa += deltaMousePosX;
        pozadinaCentarYOsa += deltaMousePosY;


        // The port and star positions are cached in the same fields the zoom animations use, so a
        // pan carries over into the next zoom frame.
        aktuelnaPozicijaXPortaDoSkrivenePozadine += deltaMousePosX;
        aktuelnaPozicijaYPortaDoSkrivenePozadine += deltaMousePosY;

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] += deltaMousePosX;
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] += deltaMousePosY;
        }



        // Only main-scene indices are shifted. Indices from
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA keep
        // their cached positions.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
            aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;

            aktuelnaPozicijaXPoen[i] += deltaMousePosX;
            aktuelnaPozicijaYPoen[i] += deltaMousePosY;
        }



        // The background is placed at Z 1, while the other elements are placed at Z 0.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);

        // Positions are applied without touching the scales, so the current zoom level is kept.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);

            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
        }

        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);

        // The star scales are rewritten using the current vrednostZumiranja and each star's own
        // ratio.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0.0f);
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1.0f);
        }


    }


}
