/*
 * Animates a scene's zoom and lets the player pan it by dragging. The zoom runs in two halves.
 * Indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI belong to pozadina and are
 * scaled by vrednostZumiranja. Indices from there up to UKUPAN_BROJ_PREDMETA belong to
 * skrivenaPozadina and are scaled by vrednostZumiranjaSkrivenaLokacija. The four Animiraj methods
 * are per-frame steps from 1x to 2x and back, all driven by the one timer timeOfAnimationZoomIn.
 * PomeriElementeZbogZumiranja turns mouse drags, or the hint chase, into a clamped per-frame delta
 * that it adds to the aktuelnaPozicija and trenutnaPozicija arrays. Those arrays are the only
 * record of where panned elements are, and the transforms are written from them.
 */
using System;

using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine.UI;

public partial class Level04 : MonoBehaviour
{
    /// <summary>
    /// Zooms the main scene from 1x to 2x over UKUPNO_VREME_ANIMACIJE_ZOOM_IN seconds, one
    /// step per call, and returns true on the call that reaches the end. timeOfAnimationZoomIn is
    /// only ever added to here, so it has to be zeroed before the animation starts. It is shared by
    /// all four zoom methods, so only one of them should run per frame, or time advances twice.
    /// </summary>
    public Boolean AnimirajUvecavanjeElemenata()
    {
        // kraj turns true on the call whose accumulated time passes the duration. While frames
        // keep advancing, later calls return true again, because each call adds deltaTime past the
        // clamped value.
        Boolean kraj = false;

        timeOfAnimationZoomIn += Time.deltaTime;
        // Clamping keeps the ratio time/duration at no more than 1, so the final frame lands
        // exactly on scale 2. With a duration of 0.5, time 0.48 and deltaTime 0.04, time reaches
        // 0.52, is set back to 0.5, and the ratio is 1.
        if (timeOfAnimationZoomIn > UKUPNO_VREME_ANIMACIJE_ZOOM_IN)
        {
            timeOfAnimationZoomIn = UKUPNO_VREME_ANIMACIJE_ZOOM_IN;
            kraj = true;
        }

        // The scale rises linearly from 1 to 2. At time 0.25 of a 0.5 duration the ratio is 0.5,
        // giving scale 1.5.
        vrednostZumiranja = 1 + 1.0f * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
        if (vrednostZumiranja > 2.0f)
        {
            vrednostZumiranja = 2.0f;
        }
       
        // Positions are rebuilt from the base tables rather than from the current arrays, so any
        // pan offset already added to these arrays is replaced. Scaling is about the local origin:
        // an item at (100, -40) sits at (150, -60) at scale 1.5.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];

            aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
        }


        aktuelnaPozicijaXPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
        aktuelnaPozicijaYPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

        // The port's stars use the same scaling about the origin as the items.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i];
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i];
        }
        
        
       
        // Only the scale of pozadina changes here; its localPosition is left where the last pan or
        // zoom put it.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
       
        // krugZaVaranje shares its item's position and scale. prikazPoenaSkrivenaLokacija is
        // placed at the point position plus POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU in x and minus
        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE in y. It keeps vrednostZumiranjaSkrivenaLokacija as
        // its scale, which this method never changes.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }

        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

        for (int i=0; i< MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0);
            // Each star's own base scale is multiplied by the zoom: a star with scale 0.5 is drawn
            // at 1.0 when the zoom is 2.
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1);
        }

        return kraj;
    }



    /// <summary>
    /// Reverses the main-scene zoom from 2 back to 1 over the same duration and with the same
    /// timer, so the timer must be zeroed before the first call. Instead of deriving positions from
    /// the scale, it interpolates each position from the *_UVECAN_* tables toward the base tables.
    /// It also moves the background centre, and on the last call it snaps positions to the exact
    /// targets.
    /// </summary>
    public Boolean AnimirajUmanjenjeDoNormaleElemenata()
    {

        Boolean kraj = false;

        // These hold this frame's interpolated background centre; the zeros are always overwritten
        // before use.
        float centarPozadineXNew = 0;
        float centarPozadineYNew = 0;

        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > UKUPNO_VREME_ANIMACIJE_ZOOM_IN)
        {
            timeOfAnimationZoomIn = UKUPNO_VREME_ANIMACIJE_ZOOM_IN;
            kraj = true;
        }

        // The scale falls linearly: at ratio 0.25 it is 1.75, and at ratio 1 it is exactly 1.
        vrednostZumiranja = 2.0f - 1.0f * ( timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
        if (vrednostZumiranja < 1.0f)
        {
            vrednostZumiranja = 1.0f;
        }
       
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            // Linear interpolation start + (end - start) * t. With an enlarged x of 200, a base x
            // of 100 and t 0.5, the result is 150. At t = 0 elements appear at the *_UVECAN_*
            // values, whatever the zoom-in left in the arrays.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);

            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
        }


        aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
        aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);

        // The stars are interpolated like the items, but the snap block below leaves them at the
        // value computed on the final frame.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
        }

        // The end value is the field pozadinaCentarXOsa that panning updates, so the background
        // returns to its current pan centre rather than to a fixed point.
        centarPozadineXNew = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
        centarPozadineYNew = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);


        // On the last call the exact base values replace the interpolated ones, so later panning
        // adds its deltas to the stored coordinates and not to a float-rounded result.
        if (kraj)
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

            centarPozadineXNew = pozadinaCentarXOsa;
            centarPozadineYNew = pozadinaCentarYOsa;
        }

        // Unlike the zoom-in, this also sets the background position, taking it from the
        // interpolated centre. pozadinaCentarXOsa and pozadinaCentarYOsa themselves are only read
        // here.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        pozadina.transform.localPosition = new Vector3(centarPozadineXNew, centarPozadineYNew, 0);


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] , aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            // As in the zoom-in, this display keeps the other scene's zoom factor as its scale.
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU , aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);


            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0);
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1);
        }

        return kraj;
    }



    /// <summary>
    /// The zoom-in for the indices from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to
    /// UKUPAN_BROJ_PREDMETA. It writes vrednostZumiranjaSkrivenaLokacija and scales
    /// skrivenaPozadina. It uses the same timer and the same end rule as the main-scene version, so
    /// the timer must be zeroed before the first call.
    /// </summary>
    public Boolean AnimirajUvecavanjeElemenataSkrivenaLokacija()
    {
        Boolean kraj = false;

        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > UKUPNO_VREME_ANIMACIJE_ZOOM_IN)
        {
            timeOfAnimationZoomIn = UKUPNO_VREME_ANIMACIJE_ZOOM_IN;
            kraj = true;
        }

        // Same linear 1-to-2 ramp as the main scene, stored in the separate factor so the two
        // scenes can sit at different zooms.
        vrednostZumiranjaSkrivenaLokacija = 1 + 1.0f * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
        if (vrednostZumiranjaSkrivenaLokacija > 2.0f)
        {
            vrednostZumiranjaSkrivenaLokacija = 2.0f;
        }
 
        // If the two counts are equal, both loops are empty and only the background scale changes.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            // The arrays keep unshifted coordinates; the x offset is added only when writing
            // transforms. With base x 50, scale 2 and offset
            // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, the item's local x is 100 plus that offset.
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_Y[i];

            aktuelnaPozicijaXPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_Y[i];
        }


        // Only the scale of skrivenaPozadina is set; its position is untouched.
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);

            // For these indices prikazPoena uses the unshifted position and the main-scene factor
            // vrednostZumiranja. The other elements use the shifted position and the
            // hidden-location factor.
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);


            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }

        return kraj;
    }



    /// <summary>
    /// Mirrors the main-scene zoom-out for the later index range and skrivenaPozadina. It
    /// interpolates from the *_UVECAN_* tables and from skrivenaPozadinaCentar*Uvecan toward the
    /// base values, and snaps on the final call. It shares timeOfAnimationZoomIn, so the timer
    /// needs zeroing first.
    /// </summary>
    public Boolean AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija()
    {

        Boolean kraj = false;

        float centarPozadineXNew = 0;
        float centarPozadineYNew = 0;

        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > UKUPNO_VREME_ANIMACIJE_ZOOM_IN)
        {
            timeOfAnimationZoomIn = UKUPNO_VREME_ANIMACIJE_ZOOM_IN;
            kraj = true;
        }

        // Falls from 2 at ratio 0 to 1 at ratio 1; the lower clamp holds the factor at 1.
        vrednostZumiranjaSkrivenaLokacija = 2.0f - 1.0f * ( timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
        if (vrednostZumiranjaSkrivenaLokacija < 1.0f)
        {
            vrednostZumiranjaSkrivenaLokacija = 1.0f;
        }
       
        // Same start + (end - start) * t interpolation as the main scene, applied only to the
        // later indices.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);

            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
        }

        centarPozadineXNew = skrivenaPozadinaCentarXOsaUvecan + (skrivenaPozadinaCentarXOsa - skrivenaPozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);
        centarPozadineYNew = skrivenaPozadinaCentarYOsaUvecan + (skrivenaPozadinaCentarYOsa - skrivenaPozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / UKUPNO_VREME_ANIMACIJE_ZOOM_IN);

        // The exact targets replace the interpolated values on the final call. This covers items,
        // points and the centre; there are no stars in this range.
        if (kraj)
        {           
            for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
            {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];

                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }

            centarPozadineXNew = skrivenaPozadinaCentarXOsa;
            centarPozadineYNew = skrivenaPozadinaCentarYOsa;
        }

        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        // The stored centre stays in the same unshifted frame as the item coordinates, and the
        // camera offset is added only here when the transform is written.
        skrivenaPozadina.transform.localPosition = new Vector3(centarPozadineXNew + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, centarPozadineYNew, 0);


        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);

            // As in the zoom-in, prikazPoena for these indices stays unshifted and uses
            // vrednostZumiranja.
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU , aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE , 0);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);


            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU , aktuelnaPozicijaYPredmeta[i] , 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }

        return kraj;
    }

    /// <summary>
    /// Pans the main-scene elements once per frame. It derives a delta from the drag. While a hint
    /// runs, it replaces that delta with a fixed-speed move toward the hinted target. It then trims
    /// the delta so the background centre stays in bounds and adds it to the centre, the port, the
    /// stars and every main-scene item. Indices at or above
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI are not moved.
    /// </summary>
    public void PomeriElementeZbogZumiranja()
    {
        Vector3 mousePos;
        Vector3 mousePosGoriraju;

        // On the press frame old and new become the same point, and the held branch below reads
        // the same pointer again. The first frame therefore gives zero delta, and only movement
        // after the press counts.
        if (Input.GetMouseButtonDown(0))
        {
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            mousePosX = mousePos.x;
            mousePosY = mousePos.y;

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }
        // Release also syncs old to new, and the not-held branch does so again on that frame, so
        // letting go leaves no residual movement.
        if (Input.GetMouseButtonUp(0))
        {
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            mousePosX = mousePos.x;
            mousePosY = mousePos.y;

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // While the button is held, old takes last frame's value before the current pointer is
        // read, so the delta is the movement since the previous frame. If x was 10 last frame and
        // is 14 now, deltaMousePosX is 4 world units.
        if (Input.GetMouseButton(0))
        {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;

            mousePosGoriraju = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            mousePosX = mousePosGoriraju.x;
            mousePosY = mousePosGoriraju.y;                       
        }
        else
        {
            // When the button is not held, old and new are equal, so the delta is 0 and the scene
            // never keeps drifting.
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            mousePosX = mousePos.x;
            mousePosY = mousePos.y;

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }


        // A pointer below world y -384 moves nothing: old is set equal to new, so both deltas
        // become 0. The check uses the current pointer, so a drag that crosses that line stops for
        // those frames.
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
        
        // The fixed 16:9 ratio gives the half screen width as aspectRatio * VISINA_EKRANA / 2. For
        // a VISINA_EKRANA of 900 that is 800 units.
        float aspectRatio = 16.0f / 9.0f;

        // During a hint the player's drag is discarded. The view moves only when the hinted target
        // lies outside a margin box around the screen centre.
        if (hintUToku == true)
        {
            deltaMousePosX = 0;
            deltaMousePosY = 0;

            // The horizontal margin is the half width minus 150, so 650 units when VISINA_EKRANA
            // is 900.
            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = aspectRatio * VISINA_EKRANA / 2.0f - 150.0f;

            // A value of 100 selects the port position instead of an entry of the item arrays.
            if (redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                // The vertical margin depends on the target's side of centre. With VISINA_EKRANA
                // 900 a target above centre may go 300 units up, but one below may go only 108
                // units down.
                if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = VISINA_EKRANA / 2.0f - 150.0f;
                }
                else
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = VISINA_EKRANA / 2.0f - 342.0f;
                }
            }
            else
            {
                if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0.0f)
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = VISINA_EKRANA / 2.0f - 150.0f;
                }
                else
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = VISINA_EKRANA / 2.0f - 342.0f;
                }
            }

            float aktuelnaPozicijaXPredmetaUHintu;
            float aktuelnaPozicijaYPredmetaUHintu;

            if (redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                // The deltas were zeroed above, so this is just the target's absolute distance
                // from centre on each axis.
                aktuelnaPozicijaXPredmetaUHintu = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
                aktuelnaPozicijaYPredmetaUHintu = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
            }
            else
            {
                aktuelnaPozicijaXPredmetaUHintu = System.Math.Abs(aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX);
                aktuelnaPozicijaYPredmetaUHintu = System.Math.Abs(aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY);
            }
            


            // A target too far out on x moves everything back toward centre. A positive x gives
            // -1000 * deltaTime, which is -20 at deltaTime 0.02. A negative x gives
            // MAX_POMERAJ_JURENJA_HINTA * deltaTime.
            if (aktuelnaPozicijaXPredmetaUHintu > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa )
            {
                if (redniBrojPredmetaNaKojiPokazujeHint != 100)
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
            // The same rule on y, checked against the side-dependent vertical margin. The two axes
            // are decided independently, so a target can be chased diagonally.
            if (aktuelnaPozicijaYPredmetaUHintu > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa )
            {
                if (redniBrojPredmetaNaKojiPokazujeHint != 100)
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

        // These four checks trim the delta rather than reject it, keeping the background centre
        // within ±half width in x and ±MAX_Y_POZADINE * 2 / 2 in y. With a half width of 800, a
        // centre of 790 and a delta of 25, the delta becomes 10 and the centre ends at 800. Hint
        // deltas are trimmed the same way, so the chase stops at the edge.
        if (pozadinaCentarXOsa + deltaMousePosX > aspectRatio * VISINA_EKRANA / 2)
        {
            deltaMousePosX = aspectRatio * VISINA_EKRANA / 2 - pozadinaCentarXOsa;
        }
        if (pozadinaCentarXOsa + deltaMousePosX < -aspectRatio * VISINA_EKRANA / 2)
        {
            deltaMousePosX = -aspectRatio * VISINA_EKRANA / 2 - pozadinaCentarXOsa;
        }
        if (pozadinaCentarYOsa + deltaMousePosY > MAX_Y_POZADINE * 2 / 2)
        {
            deltaMousePosY = MAX_Y_POZADINE * 2 / 2 - pozadinaCentarYOsa;
        }
        if (pozadinaCentarYOsa + deltaMousePosY < -MAX_Y_POZADINE * 2 / 2)
        {
            deltaMousePosY = -MAX_Y_POZADINE * 2 / 2 - pozadinaCentarYOsa;
        }

        

        // The same trimmed delta goes to the centre and to every cached position, so elements keep
        // their offsets from the background.
        pozadinaCentarXOsa = pozadinaCentarXOsa + deltaMousePosX;
        pozadinaCentarYOsa = pozadinaCentarYOsa + deltaMousePosY;



        aktuelnaPozicijaXPortaDoSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX;
        aktuelnaPozicijaYPortaDoSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY;

        // The port's stars shift by the same delta so they stay grouped around the port.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i] + deltaMousePosX;
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i] + deltaMousePosY;
        }


        // Only main-scene indices are panned; the later index range keeps its positions.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            aktuelnaPozicijaXPredmeta[i] = aktuelnaPozicijaXPredmeta[i] + deltaMousePosX;
            aktuelnaPozicijaYPredmeta[i] = aktuelnaPozicijaYPredmeta[i] + deltaMousePosY;

            aktuelnaPozicijaXPoen[i] = aktuelnaPozicijaXPoen[i] + deltaMousePosX;
            aktuelnaPozicijaYPoen[i] = aktuelnaPozicijaYPoen[i] + deltaMousePosY;
        }

        // The background gets z 1 here while every other element in this file is written with z 0.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] , aktuelnaPozicijaYPoen[i], 0);

            // The hidden-location point displays of main-scene items also follow the pan, with the
            // same x and y offsets the zoom methods use.
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU , aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE , 0);
        }

        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0);
            // Star scale is recomputed each frame from vrednostZumiranja and each star's base
            // scale; no other scale is changed during panning.
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1);
        }
    }


}
