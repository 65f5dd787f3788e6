/*
 * Animates zoom in and zoom out, and drag-panning, for the main picture and for a second "hidden"
 * location of a level, and writes the results straight into Unity transforms each frame. The four
 * Animiraj methods share the timer timeOfAnimationZoomIn. Each is meant to be called once per
 * frame until it returns true. The two zoom-in methods scale stored base coordinates by a linear
 * zoom factor. The two zoom-out methods interpolate from the *_UVECAN_* coordinates back to the
 * base ones. PomeriElementeZbogZumiranja turns a mouse drag, or an automatic hint pull, into one
 * clamped delta and adds it to every main-picture position, so the background and its objects keep
 * moving together.
 */
using UnityEngine;
using System;
using UnityEngine.UI;


public partial class Level10 : MonoBehaviour
{

    /// <summary>
    /// Zoom-in for the main picture. Every object position is the base coordinate times the current
    /// zoom, so the objects spread out from the parent's local origin. It returns true once the
    /// timer has reached the full duration.
    /// </summary>
    public bool AnimirajUvecavanjeElemenata()
    {
        bool kraj = false;
        // timeOfAnimationZoomIn is shared by all four zoom animations and is only ever increased
        // here, so the caller must reset it before starting each animation. UKUPNO_VREME_ANIMACIJE_ZOOM_IN
        // must be positive; at 0 the fraction is 0/0 and every position becomes NaN.
        timeOfAnimationZoomIn += Time.deltaTime;
        // While the animation is finished, each later call with a positive Time.deltaTime pushes
        // the timer over the limit again and returns true. With a deltaTime of 0 the timer stays
        // equal to the limit, so the call returns false.
        if (timeOfAnimationZoomIn > UKUPNO_VREME_ANIMACIJE_ZOOM_IN)
        {
            timeOfAnimationZoomIn = UKUPNO_VREME_ANIMACIJE_ZOOM_IN;
            kraj = true;
        }
        // Linear from 1 to MAX_ZUMIRANJE. For example, with MAX_ZUMIRANJE = 2 at half the duration,
        // the zoom is 1.5.
        vrednostZumiranja = 1.0f + ((MAX_ZUMIRANJE - 1.0f) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN));
        // The timer is already clamped, so the formula can only overshoot MAX_ZUMIRANJE through
        // float rounding. This cap pins the end value exactly.
        if(vrednostZumiranja > MAX_ZUMIRANJE)
        { vrednostZumiranja = MAX_ZUMIRANJE; }

        // Example: an object based at (100, -50) with a zoom of 1.5 gets its current position set
        // to (150, -75). These current arrays are the same ones that panning adds deltas to later.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
        }
        {//skrivena pozadina
            // The port and its stars are scaled the same way about the origin, so they stay in
            // place relative to the objects.
            aktuelnaPozicijaXPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
            aktuelnaPozicijaYPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

            for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            {
                {
                    trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i];
                    trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i];
                }            
            }
        }

        // Only the scale of the background is set here. Its localPosition stays whatever it
        // already was.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {

            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            // The krugZaVaranje circles copy the position and scale of the object with the same
            // index, so they stay on top of it.
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            // This display is shifted right by the hidden-location camera X and down by
            // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. Its position follows the main-picture zoom,
            // but its scale uses vrednostZumiranjaSkrivenaLokacija, which this method does not
            // change.
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }     
        {//skrivena pozadina
            portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
            portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
            krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0);
            // Each star keeps its own scale factor. Example: a star factor of 0.5 at a zoom of 2
            // gives a scale of 1.
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1);
        }

        return kraj;
    }

    /// <summary>
    /// Zoom-out for the main picture. The zoom goes down linearly from MAX_ZUMIRANJE to 1.
    /// Positions move linearly from the *_UVECAN_* values, and the background center from
    /// pozadinaCentar*Uvecan, toward the base coordinates and pozadinaCentar*Osa. It returns true
    /// on completion, like the zoom-in.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenata()
    {
        bool kraj = false;
        // These locals are always overwritten by the interpolation below before they are used.
        float aktuelnaPozicijaPozadineXOsa = 0;
        float aktuelnaPozicijaPozadineYOsa = 0;
        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > UKUPNO_VREME_ANIMACIJE_ZOOM_IN)
        {
            timeOfAnimationZoomIn = UKUPNO_VREME_ANIMACIJE_ZOOM_IN;
            kraj = true;
        }
        // For example, with MAX_ZUMIRANJE = 2 at a quarter of the duration, the zoom is 2 - 1 *
        // 0.25 = 1.75.
        vrednostZumiranja = MAX_ZUMIRANJE - ((MAX_ZUMIRANJE - 1.0f) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN));
        if (vrednostZumiranja < 1.0f)
        { vrednostZumiranja = 1.0f; }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // Linear interpolation by the time fraction f: U + (B - U) * f. Example: with U = 300,
            // B = 100 and f = 0.5, the position is 300 + (-200) * 0.5 = 200. At f = 1 it reaches
            // B.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
        }
        {//skrivena pozadina
            aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
            aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);

            for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            {

                trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
                trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
            }
        }
        // The background center goes from its enlarged center to pozadinaCentarXOsa/YOsa, the same
        // fields that panning moves.
        aktuelnaPozicijaPozadineXOsa = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
        aktuelnaPozicijaPozadineYOsa = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);

        // On the last frame, the objects, points, port and background center are set to the exact
        // target values, so float rounding from the interpolation cannot leave them slightly off.
        if (kraj)
        {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
            {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }
            {//skrivena pozadina
                aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
                aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
            }
            aktuelnaPozicijaPozadineXOsa = pozadinaCentarXOsa;
            aktuelnaPozicijaPozadineYOsa = pozadinaCentarYOsa;
        }

        // Unlike the zoom-in, this method also positions the background, so it ends up exactly at
        // its center.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        pozadina.transform.localPosition = new Vector3(aktuelnaPozicijaPozadineXOsa, aktuelnaPozicijaPozadineYOsa, 0);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }
        {//skrivena pozadina
            portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
            portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
            krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            // The stars take the interpolated positions on every frame, including the last one.
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            {
                zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0);
                zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1);
            }
        }
        return kraj;
    }

    /// <summary>
    /// Zoom-in for the hidden location. It works like the main-picture zoom-in, but only on object
    /// indices from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA,
    /// and it uses the separate factor vrednostZumiranjaSkrivenaLokacija. The port and stars are
    /// not touched.
    /// </summary>
    public bool AnimirajUvecavanjeElemenataSkrivenaLokacija()
    {
        bool kraj = false;
        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > UKUPNO_VREME_ANIMACIJE_ZOOM_IN)
        {
            timeOfAnimationZoomIn = UKUPNO_VREME_ANIMACIJE_ZOOM_IN;
            kraj = true;
        }
        vrednostZumiranjaSkrivenaLokacija = 1.0f + ((MAX_ZUMIRANJE - 1.0f) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN));
        if (vrednostZumiranjaSkrivenaLokacija > MAX_ZUMIRANJE)
        { vrednostZumiranjaSkrivenaLokacija = MAX_ZUMIRANJE; }

        // If both counts are equal, the range is empty and only the background scale changes.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_Y[i];
        }
        // Only the scale of the hidden background is set. Its position is left as it is.
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {

            // The stored positions for these objects have no camera offset.
            // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU is added only when the transform is written,
            // so the arrays stay in the same coordinate frame as the base coordinates.
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);

            // For these indices, prikazPoena gets the unshifted point position and the
            // main-picture zoom. The shifted, hidden-zoom placement goes to
            // prikazPoenaSkrivenaLokacija just below.
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }

        return kraj;
    }

    /// <summary>
    /// Zoom-out for the hidden location. It uses the same interpolation as the main-picture
    /// zoom-out, applied to the hidden-location index range and the hidden background center. It
    /// returns true on completion.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija()
    {
        bool kraj = false;
        float aktuelnaPozicijaPozadineXOsa = 0;
        float aktuelnaPozicijaPozadineYOsa = 0;
        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > UKUPNO_VREME_ANIMACIJE_ZOOM_IN)
        {
            timeOfAnimationZoomIn = UKUPNO_VREME_ANIMACIJE_ZOOM_IN;
            kraj = true;
        }
        vrednostZumiranjaSkrivenaLokacija = MAX_ZUMIRANJE - ((MAX_ZUMIRANJE - 1.0f) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN));
        if (vrednostZumiranjaSkrivenaLokacija < 1.0f)
        { vrednostZumiranjaSkrivenaLokacija = 1.0f; }

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
        }

        // The hidden background center is interpolated without the camera offset. The offset is
        // added when the transform is set further down.
        aktuelnaPozicijaPozadineXOsa = skrivenaPozadinaCentarXOsaUvecan + (skrivenaPozadinaCentarXOsa - skrivenaPozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
        aktuelnaPozicijaPozadineYOsa = skrivenaPozadinaCentarYOsaUvecan + (skrivenaPozadinaCentarYOsa - skrivenaPozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);

        if (kraj)
        {
            for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }
            aktuelnaPozicijaPozadineXOsa = skrivenaPozadinaCentarXOsa;
            aktuelnaPozicijaPozadineYOsa = skrivenaPozadinaCentarYOsa;
        }

        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        // Adding POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU here keeps the background in the same
        // shifted frame as the objects drawn at the hidden location.
        skrivenaPozadina.transform.localPosition = new Vector3(aktuelnaPozicijaPozadineXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaPozadineYOsa, 0);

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
        return kraj;
    }

    /// <summary>
    /// Runs once per frame. It turns the mouse movement in world units since the last frame into a
    /// delta, or replaces it with an automatic pull while a hint is active. It then clamps the
    /// delta so the background center stays within bounds and adds it to the background, port,
    /// stars and main-picture objects and points.
    /// </summary>
    public void PomeriElementeZbogZumiranja()
    {

        // On the press frame, the old and new positions are both set to the cursor, so the first
        // drag frame gives a delta of 0 and does not jump from a stale position.
        if (Input.GetMouseButtonDown(0))
        {
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        if (Input.GetMouseButtonUp(0))
        {
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }
        // This is true on the press frame too. There the old value is already the current cursor,
        // so the delta stays 0. On later held frames, old becomes the previous frame's position.
        if (Input.GetMouseButton(0))
        {

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

        }
        else
        {
            // When the button is not held, including the release frame, old and new are equal, so
            // nothing pans.
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // With the cursor at or below y = -384 in world units, panning is suppressed by making old
        // equal new, so a drag there gives a delta of 0.
        if (mousePosY > -384.0f)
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

        // Half of this factor times VISINA_EKRANA is the horizontal limit on the background
        // center. Example: with VISINA_EKRANA = 768, the limit is about 682.67.
        float BROJ_RACUNJAJUCI_MAXIMALNO_ODSTOJANJE_OD_CENTRA_PREDEMETA = 1.7777778f;


        // During a hint, the user's drag is thrown away. The delta is rebuilt to pull the hinted
        // object back inside a window around the origin.
        if (hintUToku == true)
        {

            deltaMousePosX = 0.0f;
            deltaMousePosY = 0.0f;

            // The horizontal window is 150 narrower than the background limit. With VISINA_EKRANA
            // = 768, that is about 532.67.
            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = BROJ_RACUNJAJUCI_MAXIMALNO_ODSTOJANJE_OD_CENTRA_PREDEMETA * VISINA_EKRANA / 2 - 150.0f;
            // An index of 100 selects the port to the hidden background instead of an object from
            // the arrays.
            if (redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                // The vertical window depends on the side the target is on: 426 above zero and 234
                // at or below zero.
                if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426.0f;
                }
                else
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
                }
            }
            else
            {
                if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0)
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426.0f;
                }
                else
                {

                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
                }
            }
                 if (redniBrojPredmetaNaKojiPokazujeHint != 100)
                 {
                     // The deltas were zeroed above, so these values are simply the target's
                     // current distance from the origin on each axis.
                     float trenutnoRastojanjePredmetaOdCentraEkranaUHintuXOsa = Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
                     float trenutnoRastojanjePredmetaOdCentraEkranaUHintuYOsa = Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);

                     if (trenutnoRastojanjePredmetaOdCentraEkranaUHintuXOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
                     {
                         if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
                         {
                             // A target past the window on the positive side moves back by 1000
                             // units per second. Example: with deltaTime = 0.016, that is -16 this
                             // frame.
                             deltaMousePosX = -1000.0f * Time.deltaTime;
                         }
                         else
                         {
                             // On the negative side, the pull uses MAX_POMERAJ_JURENJA_HINTA per
                             // second instead of the fixed 1000.
                             deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                         }
                     }

                     if (trenutnoRastojanjePredmetaOdCentraEkranaUHintuYOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
                     {
                         if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
                         {
                             deltaMousePosY = -1000.0f * Time.deltaTime;
                         }
                         else
                         {
                             deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                         }
                     }

                 }
                 else
                 {
                     // Same window test as above, using the port's current position.
                     float trenutnoRastojanjePredmetaOdCentraEkranaUHintuXOsa = Math.Abs(aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX);
                     float trenutnoRastojanjePredmetaOdCentraEkranaUHintuYOsa = Math.Abs(aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY);

                     if (trenutnoRastojanjePredmetaOdCentraEkranaUHintuXOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
                     {
                         if (aktuelnaPozicijaXPortaDoSkrivenePozadine > 0)
                         {
                             deltaMousePosX = -1000.0f * Time.deltaTime;
                         }
                         else
                         {
                             deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                         }
                     }

                     if (trenutnoRastojanjePredmetaOdCentraEkranaUHintuYOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
                     {
                         if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0)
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


        // The delta is cut so the background center lands exactly on the bound. Example: with a
        // center of 670, a delta of 20 and a limit of about 682.67, the delta becomes about 12.67.
        // This also caps the hint pull.
        if (pozadinaCentarXOsa + deltaMousePosX > BROJ_RACUNJAJUCI_MAXIMALNO_ODSTOJANJE_OD_CENTRA_PREDEMETA * VISINA_EKRANA / 2)
        {
            deltaMousePosX = BROJ_RACUNJAJUCI_MAXIMALNO_ODSTOJANJE_OD_CENTRA_PREDEMETA * VISINA_EKRANA / 2 - pozadinaCentarXOsa;
        }
        if (pozadinaCentarXOsa + deltaMousePosX < -BROJ_RACUNJAJUCI_MAXIMALNO_ODSTOJANJE_OD_CENTRA_PREDEMETA * VISINA_EKRANA / 2)
        {
            deltaMousePosX = -BROJ_RACUNJAJUCI_MAXIMALNO_ODSTOJANJE_OD_CENTRA_PREDEMETA * VISINA_EKRANA / 2 - pozadinaCentarXOsa;
        }
        // The vertical bound on the background center is fixed at ±576.
        if (pozadinaCentarYOsa + deltaMousePosY > 576.0f)
        {
            deltaMousePosY = 576.0f - pozadinaCentarYOsa;
        }
        if (pozadinaCentarYOsa + deltaMousePosY < -576.0f)
        {
            deltaMousePosY = -576.0f - pozadinaCentarYOsa;
        }
        // The same clamped delta goes to every element below, so the background and the objects
        // drawn on it stay aligned.
        pozadinaCentarXOsa += deltaMousePosX;
        pozadinaCentarYOsa += deltaMousePosY;

        aktuelnaPozicijaXPortaDoSkrivenePozadine += deltaMousePosX;
        aktuelnaPozicijaYPortaDoSkrivenePozadine += deltaMousePosY;

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] += deltaMousePosX;
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] += deltaMousePosY;
        }

        // Only main-picture indices are moved. Objects at the hidden location keep their positions
        // while panning.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
            aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;
            aktuelnaPozicijaXPoen[i] += deltaMousePosX;
            aktuelnaPozicijaYPoen[i] += deltaMousePosY;
        }
        // The background is written with z = 1, while the other elements use z = 0.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
        }

        {//skrivena pozadina
            portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
            krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
            for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
            {
                zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0);
                // The star scale is rewritten every frame from the current vrednostZumiranja and
                // each star's own factor.
                zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1);
            }
        }
    }//kraj PomeriElementeZbogZumiranja
}
