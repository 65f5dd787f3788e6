/*
 * Animates a two-step zoom of the scene and pans it by mouse drag, writing Transform localPosition
 * and localScale on every frame. The four animation methods share the timer timeOfAnimationZoomIn.
 * Each adds Time.deltaTime to it, clamps it at 0.5 seconds and returns true once it has been
 * clamped. The main-picture pair drives vrednostZumiranja for items, the port and the stars, while
 * the hidden-location pair drives vrednostZumiranjaSkrivenaLokacija for the items from index
 * UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA. None of them
 * resets the timer, so the caller must zero it before each animation starts. The pan method shifts
 * the cached positions, the background center and the stars by one shared, clamped delta per
 * frame, and in hint mode it replaces the drag with an automatic move toward the hinted object.
 */
using UnityEngine;

public partial class Level15 : MonoBehaviour {

    /// <summary>
    /// Advances the main-picture zoom-in by one frame, moving the scale factor from 1 to 2 over 0.5
    /// seconds. Call it every frame until it returns true.
    /// </summary>
    public bool AnimirajUvecavanjeElemenata()
    {
        bool animacijaJeZavrsena = false;

        // This timer is shared with the other three animations and only ever grows here. If a
        // previous animation left it at 0.5, this call finishes at once in the full-zoom state.
        timeOfAnimationZoomIn += Time.deltaTime;

        // Clamping stops an overshooting last deltaTime from pushing the factor past its end
        // value, and it makes the finishing frame land exactly on 2.
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacijaJeZavrsena = true;
          
        }
        // This is a linear ramp: at 0.25 seconds the factor is 1 + 0.25 / 0.5 = 1.5, and at 0.5
        // seconds it is 2. The check below is a second guard on the same upper bound.
        vrednostZumiranja = 1.0f + 1.0f * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranja > 2.0f)
        {
            vrednostZumiranja = 2.0f;
        }
        // Positions are rebuilt from the base coordinates scaled about the origin, so any pan
        // offset held in the aktuelnaPozicija arrays is overwritten. For example, a base X of 100
        // becomes 150 at factor 1.5.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
        }

        // The port and its stars scale the same way, so they keep their layout relative to the
        // items.
        aktuelnaPozicijaXPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
        aktuelnaPozicijaYPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

        for(int i=0;i< MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i];
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i];
        }

        // Only the background's scale is set here; its localPosition stays wherever the last pan
        // left it.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            // The krugZaVaranje circle copies its item's position and scale so the two stay
            // together.
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            // The hidden-location point display is shifted right by
            // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and down by
            // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. It is scaled by the hidden-location factor,
            // not the main one.
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }
     

        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0.0f);
            // Each star keeps its own scaleZvezdiceSkrivenePozadine multiplier on top of the zoom.
            // For example, a star with multiplier 0.5 is drawn at 1.0 when the zoom is 2.
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1.0f);
        }




        // Returns true on the frame the timer reaches 0.5, and again on any later call before the
        // timer is reset. By then every element is already in its final state.
        return animacijaJeZavrsena;
    }
    /// <summary>
    /// Reverses the main zoom: the factor falls from 2 to 1 over 0.5 seconds. Positions are
    /// interpolated from the stored enlarged coordinates (the UVECAN arrays and
    /// pozadinaCentar*Uvecan) back to the base ones, so those enlarged values must be filled in
    /// before this runs.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenata()
    {
        bool animacijaJeZavrsena = false;

        // These locals hold the background center for this frame and are filled by the
        // interpolation below.
        float trenutnaPozicijaCentraXOsaPozadine=0;
        float trenutnaPozicijaCentraYOsaPozadine=0;
        timeOfAnimationZoomIn += Time.deltaTime;

        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacijaJeZavrsena = true;
        }
        // At 0.25 seconds the factor is 2 - 0.25 / 0.5 = 1.5. The check below stops it from
        // dropping under 1.
        vrednostZumiranja = 2.0f - 1.0f * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranja < 1.0f)
        {
            vrednostZumiranja = 1.0f;
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // Uses start + (end - start) * t / 0.5. For example, an enlarged X of 300, a base X of
            // 100 and 0.25 seconds elapsed give 300 + (100 - 300) * 0.5 = 200. Unlike the zoom-in,
            // the path follows the stored enlarged positions rather than multiplying the base ones
            // by the factor.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
        }
        aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X) * (timeOfAnimationZoomIn / 0.5f);
        aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y) * (timeOfAnimationZoomIn / 0.5f);

        
        // The stars are interpolated the same way and are not snapped in the final block below, so
        // their last value comes from this formula.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
        }

        // The background center slides from its enlarged center back to pozadinaCentarXOsa and
        // pozadinaCentarYOsa. The pan method keeps those two values current.
        trenutnaPozicijaCentraXOsaPozadine = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa- pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
        trenutnaPozicijaCentraYOsaPozadine = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);



        // On the finishing frame the interpolated values are replaced by the exact base
        // coordinates, so float rounding in the formula cannot leave items or the port slightly
        // off.
        if (animacijaJeZavrsena == true)
        {
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
            {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }
            aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X ;
            aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y ;

            trenutnaPozicijaCentraXOsaPozadine = pozadinaCentarXOsa;
            trenutnaPozicijaCentraYOsaPozadine = pozadinaCentarYOsa ;
        }

        // Unlike the zoom-in, this method also writes the background's localPosition, using the
        // interpolated center.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        pozadina.transform.localPosition = new Vector3(trenutnaPozicijaCentraXOsaPozadine, trenutnaPozicijaCentraYOsaPozadine, 0.0f);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            // The hidden-location point display uses the same right and down offset as in the
            // zoom-in. Its scale comes from vrednostZumiranjaSkrivenaLokacija, which this method
            // does not change.
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }

        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);


        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0.0f);
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1.0f);
        }




        // The rule is the same as for the zoom-in: true once the timer is clamped at 0.5.
        return animacijaJeZavrsena;
    }
    /// <summary>
    /// Hidden-location version of the zoom-in. It handles only the items from
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA, drives
    /// vrednostZumiranjaSkrivenaLokacija from 1 to 2 and scales skrivenaPozadina. The port and
    /// stars are not touched.
    /// </summary>
    public bool AnimirajUvecavanjeElemenataSkrivenaLokacija()
    {
        bool animacijaJeZavrsena = false;

        // This is the same shared timer, so it also depends on the caller resetting it first.
        timeOfAnimationZoomIn += Time.deltaTime;

        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacijaJeZavrsena = true;

        }
        vrednostZumiranjaSkrivenaLokacija = 1.0f + 1.0f * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranjaSkrivenaLokacija > 2.0f)
        {
            vrednostZumiranjaSkrivenaLokacija = 2.0f;
        }
        // The cached positions stay in unshifted coordinates. The
        // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU offset is added only when the transforms are
        // written below.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_Y[i];
        }

        // Only the hidden background's scale is set here; its position is left unchanged.
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // The item and its circle are placed right of the main picture by the camera offset,
            // and their Y is used as is.
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);

            // The plain point display for these items gets no offset and uses the main factor
            // vrednostZumiranja. The hidden-location point display below gets both offsets and the
            // hidden-location factor.
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }


        // Returns true once the timer is clamped at 0.5, with the hidden-location elements at
        // factor 2.
        return animacijaJeZavrsena;
    }
    /// <summary>
    /// Hidden-location version of the zoom-out. The factor goes from 2 to 1, items move from the
    /// UVECAN arrays to their base coordinates, and the hidden background center moves from
    /// skrivenaPozadinaCentar*Uvecan to skrivenaPozadinaCentar*.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija()
    {
        bool animacijaJeZavrsena = false;

        float trenutnaPozicijaCentraXOsaPozadine = 0;
        float trenutnaPozicijaCentraYOsaPozadine = 0;
        timeOfAnimationZoomIn += Time.deltaTime;

        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacijaJeZavrsena = true;
        }
        // At 0.25 seconds this gives 1.5. The lower bound of 1 is enforced right after.
        vrednostZumiranjaSkrivenaLokacija = 2.0f - 1.0f * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranjaSkrivenaLokacija < 1.0f)
        {
            vrednostZumiranjaSkrivenaLokacija = 1.0f;
        }
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // This is the same linear interpolation as the main zoom-out, applied only to the
            // hidden-location index range.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
        }
       

        // The center is kept without the camera offset, which is added when the background's
        // localPosition is written.
        trenutnaPozicijaCentraXOsaPozadine = skrivenaPozadinaCentarXOsaUvecan + (skrivenaPozadinaCentarXOsa - skrivenaPozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
        trenutnaPozicijaCentraYOsaPozadine = skrivenaPozadinaCentarYOsaUvecan + (skrivenaPozadinaCentarYOsa - skrivenaPozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);



        // The finishing frame snaps these items and the hidden background center to their exact
        // base values.
        if (animacijaJeZavrsena == true)
        {
            for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }
            trenutnaPozicijaCentraXOsaPozadine = skrivenaPozadinaCentarXOsa;
            trenutnaPozicijaCentraYOsaPozadine = skrivenaPozadinaCentarYOsa;
        }

        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        // The hidden background sits right of the main picture by
        // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, the same offset applied to its items.
        skrivenaPozadina.transform.localPosition = new Vector3(trenutnaPozicijaCentraXOsaPozadine + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaCentraYOsaPozadine, 0.0f);

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
            // As in the zoom-in, the plain point display uses no offset and the main factor.
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }


        // Returns true once the timer is clamped at 0.5.
        return animacijaJeZavrsena;
    }


    /// <summary>
    /// Pans the main picture once per frame from mouse drag. In hint mode it ignores the drag and
    /// pans automatically until the hinted object is within a box around the origin. Only the
    /// main-picture items, their points, the port, the stars and the background move; the
    /// hidden-location items are not shifted.
    /// </summary>
    public void PomeriElementeZbogZumiranja()
    {
        // On press, old equals new, so the pan does not jump from where the pointer was before.
        // GetMouseButton is also true on this frame, so the hold branch below copies the same
        // value into old and the delta is 0.
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 pozicijaMisaZaline = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = pozicijaMisaZaline.x;
            mousePosY = pozicijaMisaZaline.y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;

        }
        // On release, the hold branch is skipped and the else branch below runs, so this frame's
        // delta is 0 as well.
        if (Input.GetMouseButtonUp(0))
        {
            Vector3 pozicijaMisaZaline = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = pozicijaMisaZaline.x;
            mousePosY = pozicijaMisaZaline.y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;

        }
        // While the button is held, old takes last frame's position before new is read. The delta
        // is therefore the world-space pointer movement during this frame.
        if (Input.GetMouseButton(0))
        {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            Vector3 pozicijaMisaZaline = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = pozicijaMisaZaline.x;
            mousePosY = pozicijaMisaZaline.y;
        }
        else
        {
            // When the button is not held, the pointer is still tracked with old equal to new, so
            // the next drag starts from zero movement.
            Vector3 pozicijaMisaZaline = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = pozicijaMisaZaline.x;
            mousePosY = pozicijaMisaZaline.y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // The drag counts only while the pointer is above world Y of -384. Below that, old is set
        // to new, so the delta is 0; a pointer at Y = -400 pans nothing.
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

        // This factor times VISINA_EKRANA / 2 sets the horizontal bound used both for the hint box
        // and for the background center clamp.
        float pomerajOdnosaStranicaXProcenat = 1.7777778f;
        if (hintUToku)
        {
            // In hint mode any drag is discarded before the automatic move is worked out.
            deltaMousePosX = 0;
            deltaMousePosY = 0;
            // For example, with VISINA_EKRANA at 1152 this is 1.7777778 * 576 - 150, about 874
            // units either side of the origin.
            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = pomerajOdnosaStranicaXProcenat * VISINA_EKRANA / 2 - 150;
            // The value 100 selects the port as the hint target. Any other value indexes the
            // aktuelnaPozicija arrays, so it must be a valid item index.
            if(redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                // The vertical limit depends on the target's side: 426 when it is above 0, and 234
                // when it is at or below 0.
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

            
            float trenutnaX;
            float trenutnaY;
            if (redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                // The delta was just set to 0, so these are the target's absolute distances from
                // the origin on each axis.
                trenutnaX = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
                trenutnaY = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
            }
            else
            {
                trenutnaX = System.Math.Abs(aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX);
                trenutnaY = System.Math.Abs(aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY);
            }

            // When the target is beyond the horizontal limit, the whole picture shifts toward it
            // each frame until it is inside. A target on the positive side moves everything by
            // -1000 * deltaTime (about -16.7 at deltaTime 0.0167); otherwise the shift is
            // MAX_POMERAJ_JURENJA_HINTA * deltaTime.
            if (trenutnaX > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
            {
                if (redniBrojPredmetaNaKojiPokazujeHint != 100)
                {
                    if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
                    {
                        deltaMousePosX = -1000f * Time.deltaTime;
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
                        deltaMousePosX = -1000f * Time.deltaTime;
                    }
                    else
                    {
                        deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                    }
                }
            }
            // The vertical chase uses the same rule, checked against the side-dependent Y limit
            // chosen above.
            if (trenutnaY > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
            {
                if (redniBrojPredmetaNaKojiPokazujeHint != 100)
                {
                    if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
                    {
                        deltaMousePosY = -1000f * Time.deltaTime;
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
                        deltaMousePosY = -1000f * Time.deltaTime;
                    }
                    else
                    {
                        deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                    }
                }
            }
        }
       

        // The delta is cut so the background center lands exactly on the bound. For example, with
        // a bound of 1024, a center at 1000 and a delta of 50, the delta becomes 24. Every element
        // then gets this same clamped delta, so they stay aligned with the background, and the
        // clamp can also stop a hint chase at the edge.
        if (pozadinaCentarXOsa + deltaMousePosX > pomerajOdnosaStranicaXProcenat * VISINA_EKRANA / 2 ) 
        {
            deltaMousePosX = pomerajOdnosaStranicaXProcenat * VISINA_EKRANA / 2 - pozadinaCentarXOsa;
        }
        if (pozadinaCentarXOsa + deltaMousePosX < -pomerajOdnosaStranicaXProcenat * VISINA_EKRANA / 2 )
        {
            deltaMousePosX = -pomerajOdnosaStranicaXProcenat * VISINA_EKRANA / 2- pozadinaCentarXOsa;
        }
        // Vertically, the background center is kept within plus or minus 576 in the same way.
        if (pozadinaCentarYOsa + deltaMousePosY > 576 + 0 )
        {
            deltaMousePosY = 576 + 0 - pozadinaCentarYOsa;
        }
        if (pozadinaCentarYOsa + deltaMousePosY < -576 - 0 )
        {
            deltaMousePosY = -576 - 0 - pozadinaCentarYOsa;
        }
        // The background center, port, stars, items and points are all shifted by the same delta,
        // which accumulates into their cached positions frame by frame.
        pozadinaCentarXOsa = pozadinaCentarXOsa+ deltaMousePosX;
        pozadinaCentarYOsa = pozadinaCentarYOsa + deltaMousePosY;
        aktuelnaPozicijaXPortaDoSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX;
        aktuelnaPozicijaYPortaDoSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY;

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i] + deltaMousePosX;
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i] + deltaMousePosY;
        }


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            aktuelnaPozicijaXPredmeta[i] = aktuelnaPozicijaXPredmeta[i] + deltaMousePosX;
            aktuelnaPozicijaYPredmeta[i] = aktuelnaPozicijaYPredmeta[i] + deltaMousePosY;
            aktuelnaPozicijaXPoen[i] = aktuelnaPozicijaXPoen[i] + deltaMousePosX;
            aktuelnaPozicijaYPoen[i] = aktuelnaPozicijaYPoen[i] + deltaMousePosY;
        }
        // The background is placed at z 1.0, while the other elements here are placed at z 0.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0.0f);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);

            // The hidden-location point displays are derived from the main points' cached
            // positions, so they follow the pan too.
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU , aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
        }
        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);


        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0.0f);
            // The star scales are reapplied from the current zoom factor and each star's own
            // multiplier.
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1.0f);
        }
    }
}
