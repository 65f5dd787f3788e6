/*
 * Animates the level's zoom between scale 1 and 2 and pans the zoomed view by mouse drag. Four
 * animation methods share one timer, timeOfAnimationZoomIn: each call adds Time.deltaTime, clamps
 * it at 0.5 s and returns true once that is reached, so a caller polls one method per frame until
 * it reports done. Two methods work on the main picture, which is array indices below
 * UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI. The other two work on the hidden location,
 * which is indices from there up to UKUPAN_BROJ_PREDMETA. Zooming in multiplies base coordinates
 * by the scale, and zooming out interpolates from the *_UVECAN_* coordinates back to the base
 * ones. PomeriElementeZbogZumiranja turns pointer movement, or during a hint a steady pull toward
 * the hint target, into a delta, clamps the background centre and adds that delta to every
 * main-picture element.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level08 : MonoBehaviour
{
    /// <summary>
    /// AnimirajUvecavanjeElemenata animira uvecavanje elemenata - predmeta, poena i pozadine nivoa
    /// </summary>
    /// <returns><c>true</c> if the animation is finished; otherwise, <c>false</c>.</returns>
    public bool AnimirajUvecavanjeElemenata()
    {
        bool animacijaJeZavrsena = false;

        // Advances the shared timer by frame time. Nothing in this file resets it, so it must be
        // set to 0 before the animation starts. If it is left at 0.5 by an earlier animation, this
        // call finishes on its first frame.
        timeOfAnimationZoomIn += Time.deltaTime;
        // Clamping at 0.5 s pins the last frame to exactly scale 2 even when frame time
        // overshoots. For example, t 0.45 plus deltaTime 0.1 gives 0.55, which is cut back to 0.5,
        // and the animation reports done.
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacijaJeZavrsena = true;
        }
        // The scale rises linearly from 1 to 2 over half a second: at t = 0.3 it is 1 + 0.3 / 0.5
        // = 1.6.
        vrednostZumiranja = 1.0f + 1.0f * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranja > 2.0f)
        {
            vrednostZumiranja = 2.0f;
        }

        // Multiplying each base coordinate by the zoom value enlarges the layout around the
        // parent's origin. A point at (100, -50) moves to (160, -80) at scale 1.6 and so stays on
        // the same spot of the enlarged background.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
        }
        // The port and its stars use the same multiply rule, so they stay aligned with the
        // background while it grows.
        aktuelnaPozicijaXPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
        aktuelnaPozicijaYPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i];
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i];
        }

        // Only the background's scale is set here; its position is left untouched, so it grows
        // around whatever local position it already has.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            // krugZaVaranje gets the same position and scale as its predmeti entry, so the two
            // stay matched throughout the animation.
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            // The prikazPoenaSkrivenaLokacija copy sits at the zoomed score point shifted by
            // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU on X and lowered by
            // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE on Y. It keeps the scale
            // vrednostZumiranjaSkrivenaLokacija rather than the main zoom.
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }
        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0);
            // Each star multiplies the zoom by its own factor from scaleZvezdiceSkrivenePozadine;
            // a star with factor 0.5 is drawn at 0.8 when the zoom is 1.6.
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1);
        }

        // Returns false on every frame before the clamp, and true from the frame on which the
        // timer reaches 0.5.
        return animacijaJeZavrsena;
    }

    /// <summary>
    /// AnimirajUmanjenjeDoNormaleElemenata animira umanjenje do normale elemenata - predmeta, poena, pozadine
    /// </summary>
    /// <returns><c>true</c> if the animation is finished; otherwise, <c>false</c>.</returns>
    public bool AnimirajUmanjenjeDoNormaleElemenata()
    {
        bool animacijaJeZavrsena = false;
        // The background centre for this frame is built in these locals and written to the
        // transform once, near the end.
        float pozadinaCentarXOsaHolder = 0;
        float pozadinaCentarYOsaHolder = 0;

        // This uses the same shared timer as the zoom-in, so it has to start at 0 here too. A
        // timer left at 0.5 ends the zoom-out at once at scale 1.
        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacijaJeZavrsena = true;
        }
        // The scale falls linearly from 2 to 1: at t = 0.2 it is 2 - 0.2 / 0.5 = 1.6.
        vrednostZumiranja = 2.0f - 1.0f * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranja < 1.0f)
        {
            vrednostZumiranja = 1.0f;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // Positions here are not taken from the scale but interpolated from the *_UVECAN_*
            // start points to the base coordinates by the fraction t / 0.5. For example, going
            // from 200 to 100 at t = 0.25 gives 200 + (100 - 200) * 0.5 = 150. The *_UVECAN_*
            // arrays are only read in this file, so they must already hold the positions the
            // elements have when the zoom-out begins.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
        }
        // The port and each star follow the same interpolation from their *_UVECAN_* start points.
        aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X) * (timeOfAnimationZoomIn / 0.5f);
        aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y) * (timeOfAnimationZoomIn / 0.5f);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
        }

        //Osa x holder value za pozadinu
        pozadinaCentarXOsaHolder = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
        //Osa y holder value za pozadinu
        pozadinaCentarYOsaHolder = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);

        // On the last frame the objects, scores, port and background centre are set straight to
        // their base values, so the end state does not depend on the float result of the
        // interpolation. The stars keep their interpolated values.
        if (animacijaJeZavrsena == true)
        {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
            {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }
            aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
            aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

            pozadinaCentarXOsaHolder = pozadinaCentarXOsa;
            pozadinaCentarYOsaHolder = pozadinaCentarYOsa;
        }

        // Unlike the zoom-in, this method also sets the background's position, moving its centre
        // from pozadinaCentarXOsaUvecan back to pozadinaCentarXOsa as the scale shrinks.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsaHolder, pozadinaCentarYOsaHolder, 0);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            // The hidden-location score copy follows the main score with the same fixed offsets
            // and is still scaled by vrednostZumiranjaSkrivenaLokacija.
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }
        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0);
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1);
        }

        return animacijaJeZavrsena;
    }

    /// <summary>
    /// AnimirajUvecavanjeElemenataSkrivenaLokacija animira uvecavanje elemenata skrivene pozadine - predmeti, poeni, pozadina
    /// </summary>
    /// <returns><c>true</c> if the animation is finished; otherwise, <c>false</c>.</returns>
    public bool AnimirajUvecavanjeElemenataSkrivenaLokacija()
    {
        bool animacijaJeZavrsena = false;

        // This shares timeOfAnimationZoomIn with the main-picture animations. Two of these methods
        // polled in the same frame would each add deltaTime to the same timer and end early.
        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacijaJeZavrsena = true;
        }
        // Drives vrednostZumiranjaSkrivenaLokacija from 1 to 2 and leaves the main zoom
        // vrednostZumiranja as it is.
        vrednostZumiranjaSkrivenaLokacija = 1.0f + 1.0f * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranjaSkrivenaLokacija > 2.0f)
        {
            vrednostZumiranjaSkrivenaLokacija = 2.0f;
        }

        // Only the slice after the main-picture entries is touched, indices
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA. If the
        // two counts are equal, both loops do nothing and only the hidden background is scaled.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_Y[i];
        }

        // Only the hidden background's scale is set; its position stays as set elsewhere.
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // The stored position stays in the hidden location's own coordinates, and
            // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU is added only when writing the transform. A
            // stored x of 80 with an offset of 2000 places the object at 2080, while interpolation
            // keeps working on 80.
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);

            // The main score display uses the unshifted position and the main zoom value.
            // prikazPoenaSkrivenaLokacija below gets the camera offset, the Y offset and the
            // hidden-location zoom.
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }

        return animacijaJeZavrsena;
    }

    /// <summary>
    /// AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija animira umanjenje do normale elemenata skrivene pozadine - predmeti, poeni, pozadina
    /// </summary>
    /// <returns><c>true</c> if the animation is finished; otherwise, <c>false</c>.</returns>
    public bool AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija()
    {
        // These locals hold the hidden background centre; they are filled by interpolation below
        // and written once at the end.
        float skrivenaPozadinaCentarXOsaHolder = 0;
        float skrivenaPozadinaCentarYOsaHolder = 0;
        bool animacijaJeZavrsena = false;

        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacijaJeZavrsena = true;
        }
        // The hidden-location scale goes from 2 back to 1; at t = 0.4 it is 2 - 0.4 / 0.5 = 1.2.
        vrednostZumiranjaSkrivenaLokacija = 2.0f - 1.0f * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranjaSkrivenaLokacija < 1.0f)
        {
            vrednostZumiranjaSkrivenaLokacija = 1.0f;
        }

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // This is the same interpolation as the main-picture zoom-out, from the *_UVECAN_*
            // start points to the base coordinates, limited to the hidden-location slice.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
        }

        //Osa x holder value za skrivenu pozadinu
        skrivenaPozadinaCentarXOsaHolder = skrivenaPozadinaCentarXOsaUvecan + (skrivenaPozadinaCentarXOsa - skrivenaPozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
        //Osa y holder value za skrivenu pozadinu
        skrivenaPozadinaCentarYOsaHolder = skrivenaPozadinaCentarYOsaUvecan + (skrivenaPozadinaCentarYOsa - skrivenaPozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);

        // On the last frame the hidden positions and the background centre are snapped to their
        // base values rather than left at the interpolated float result.
        if (animacijaJeZavrsena == true)
        {
            for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }

            skrivenaPozadinaCentarXOsaHolder = skrivenaPozadinaCentarXOsa;
            skrivenaPozadinaCentarYOsaHolder = skrivenaPozadinaCentarYOsa;
        }

        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        // The centre is stored without the camera offset, and
        // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU is added here, matching how the hidden objects
        // are placed.
        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsaHolder + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsaHolder, 0);
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }

        return animacijaJeZavrsena;
    }

    /// <summary>
    /// PomeriElementeZbogZumiranja pomera elemente podloge zbog zumiranja
    /// </summary>
    public void PomeriElementeZbogZumiranja()
    {
        // On the press frame the current and previous values both take the pointer's world
        // position. The first drag frame then measures movement from the press point rather than
        // from a stale value.
        if (Input.GetMouseButtonDown(0))
        {
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }
        // The release frame also syncs old and current, so letting go produces no movement.
        if (Input.GetMouseButtonUp(0))
        {
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // While the button is held, the previous frame's pointer becomes the old value and the new
        // pointer is read. The delta below is therefore the world-space movement during this
        // frame; moving from x 100 to 112 gives deltaMousePosX 12.
        if (Input.GetMouseButton(0))
        {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;

            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
        }
        else
        {
            // With no button held, old and current match, so the delta is zero and nothing pans.
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // A pointer at or below world Y -384 produces no pan this frame. The old value is synced
        // to the current one, so a drag continuing from there measures from this point.
        if (mousePosY > -384)
        {
            deltaMousePosX = mousePosX - oldMousePosX;
            deltaMousePosY = mousePosY - oldMousePosY;
        }
        else
        {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            deltaMousePosX = mousePosX - oldMousePosX;
            deltaMousePosY = mousePosY - oldMousePosY;
        }

        // RATIO2 * VISINA_EKRANA / 2 serves as half the visible width in the horizontal limits
        // below.
        float RATIO2 = 16.0f / 9.0f;

        // While a hint is running, the user's drag is dropped. The view is instead moved
        // automatically until the hint's target lies inside a margin around the centre.
        if (hintUToku == true)
        {
            deltaMousePosX = 0;
            deltaMousePosY = 0;

            // The horizontal margin is half the width minus 150. The vertical margin is 426 when
            // the target is above the centre and 234 when it is at or below it.
            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = (RATIO2 * VISINA_EKRANA / 2.0f) - 150;
            // An index of 100 means the hint points at the port; any other index selects an entry
            // of the predmeti position arrays.
            if (redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426;
                }
                else
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234;
                }
            }
            else
            {
                if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0)
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426;
                }
                else
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234;
                }
            }

            float koordinataOsePredmetaX;
            float koordinataOsePredmetaY;
            if (redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                // deltaMousePos was zeroed above, so these values are just the target's absolute
                // distance from the centre on each axis.
                koordinataOsePredmetaX = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
                koordinataOsePredmetaY = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
            }
            else
            {
                koordinataOsePredmetaX = System.Math.Abs(aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX);
                koordinataOsePredmetaY = System.Math.Abs(aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY);
            }

            // A target outside the margin pulls the view: a positive coordinate gives -1000 *
            // deltaTime, any other gives MAX_POMERAJ_JURENJA_HINTA * deltaTime. With deltaTime
            // 0.02, a target at a positive x beyond the margin shifts everything 20 units left
            // this frame.
            if (koordinataOsePredmetaX > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
            {
                if (redniBrojPredmetaNaKojiPokazujeHint != 100)
                {
                    if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
                    {
                        deltaMousePosX = -1000 * Time.deltaTime;
                    }
                    else
                    {
                        deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                    }
                }
                else
                {
                    if (aktuelnaPozicijaXPortaDoSkrivenePozadine > 0)
                    {
                        deltaMousePosX = -1000 * Time.deltaTime;
                    }
                    else
                    {
                        deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                    }
                }
            }
            // The vertical pull follows the same rule with the Y margin chosen above. Each axis is
            // checked on its own, so both can move in the same frame.
            if (koordinataOsePredmetaY > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
            {
                if (redniBrojPredmetaNaKojiPokazujeHint != 100)
                {
                    if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
                    {
                        deltaMousePosY = -1000 * Time.deltaTime;
                    }
                    else
                    {
                        deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                    }
                }
                else
                {
                    if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0)
                    {
                        deltaMousePosY = -1000 * Time.deltaTime;
                    }
                    else
                    {
                        deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                    }
                }
            }
        }

        //Extra ograničenja
        if (pozadinaCentarXOsa + deltaMousePosX > (RATIO2 * VISINA_EKRANA / 2.0f))
        {
            // Trims the delta so the background centre lands exactly on the horizontal limit
            // instead of passing it. This runs for both user drags and hint pulls.
            deltaMousePosX = (RATIO2 * VISINA_EKRANA / 2.0f) - pozadinaCentarXOsa;
        }
        if (pozadinaCentarXOsa + deltaMousePosX < (-RATIO2 * VISINA_EKRANA / 2.0f))
        {
            deltaMousePosX = (-RATIO2 * VISINA_EKRANA / 2.0f) - pozadinaCentarXOsa;
        }
        // Vertical limits are ±576 for the centre; a centre at y 570 with delta 10 gets delta 6
        // and ends at 576.
        if (pozadinaCentarYOsa + deltaMousePosY > 576)
        {
            deltaMousePosY = 576 - pozadinaCentarYOsa;
        }
        if (pozadinaCentarYOsa + deltaMousePosY < -576)
        {
            deltaMousePosY = -576 - pozadinaCentarYOsa;
        }

        // The trimmed delta is the one every other element receives, so all elements move with the
        // background and keep their places on it.
        pozadinaCentarXOsa = pozadinaCentarXOsa + deltaMousePosX;
        pozadinaCentarYOsa = pozadinaCentarYOsa + deltaMousePosY;

        // The port and its stars are moved by the same delta, even while their own transforms are
        // not being scaled.
        aktuelnaPozicijaXPortaDoSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX;
        aktuelnaPozicijaYPortaDoSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY;
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i] + deltaMousePosX;
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i] + deltaMousePosY;
        }

        // Only main-picture entries are shifted; hidden-location objects keep their stored
        // positions.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            aktuelnaPozicijaXPredmeta[i] = aktuelnaPozicijaXPredmeta[i] + deltaMousePosX;
            aktuelnaPozicijaYPredmeta[i] = aktuelnaPozicijaYPredmeta[i] + deltaMousePosY;
            aktuelnaPozicijaXPoen[i] = aktuelnaPozicijaXPoen[i] + deltaMousePosX;
            aktuelnaPozicijaYPoen[i] = aktuelnaPozicijaYPoen[i] + deltaMousePosY;
        }

        // The background is written with z 1, while the other elements use z 0.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            // The hidden-location score copy is recomputed from the shifted score position with
            // the same fixed offsets used by the zoom methods.
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
        }
        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0);
            // Star scale is rewritten every frame from the current main zoom and each star's own
            // factor.
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1);
        }
    }
}
