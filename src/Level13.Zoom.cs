/*
 * Animates the zoom in and out of the level's main picture and of its hidden location, and pans
 * the main picture by mouse drag. Each Animiraj method is meant to be called once per frame. It
 * advances the shared timer timeOfAnimationZoomIn, turns it into a scale between 1 and 2, and
 * recomputes the cached aktuelnaPozicija* coordinates. It then writes them to the transforms and
 * returns true once 0.5 s has passed. None of them resets the timer, so it must be zeroed before
 * each animation starts. PomeriElementeZbogZumiranja adds a per-frame delta to those same cached
 * coordinates, so it depends on the zoom methods having left them consistent.
 */
using System;
using UnityEngine.UI;
using UnityEngine;

public partial class Level13 : MonoBehaviour
{
    /// <summary>
    /// Grows the main picture from scale 1 to 2 over 0.5 s. Each element's position is its base
    /// coordinate multiplied by the current scale, so the zoom is centred on the parent's local
    /// origin. The background is only rescaled and is not moved.
    /// </summary>
    public bool AnimirajUvecavanjeElemenata ()
    {
        // Becomes true once the timer has been clamped. Because the timer stays at 0.5, every
        // later call also returns true until the caller resets it.
        bool AnimacijaZavrsena = false;

        // The timer is shared with the other three animation methods. Its starting value decides
        // how far into the animation the first frame lands.
        timeOfAnimationZoomIn += Time.deltaTime;
        // Clamping to 0.5 makes the final frame land exactly on the end scale instead of
        // overshooting when a frame's deltaTime crosses the limit.
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            AnimacijaZavrsena = true;
        }
        // Maps the timer linearly onto the scale. For example, after 0.25 s the scale is 1 + 0.25
        // / 0.5 = 1.5, and at 0.5 s it is 2.
        vrednostZumiranja = 1.0f + (1.0f * (timeOfAnimationZoomIn / 0.5f));
        // This keeps the scale from exceeding 2 even if the timer were ever above 0.5 here.
        if (vrednostZumiranja > 2.0f)
        {
            vrednostZumiranja = 2.0f;
        }
        // Only the items of the main picture, indices 0 up to
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, are rescaled. For example, a base x
        // of 100 at scale 1.5 becomes 150. The same factor applies to each item's point label.
        for (int i = 0; i < (int)UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            aktuelnaPozicijaXPredmeta [i] = vrednostZumiranja * PREDMET_KOORDINATA_X [i];
            aktuelnaPozicijaYPredmeta [i] = vrednostZumiranja * PREDMET_KOORDINATA_Y [i];
            aktuelnaPozicijaXPoen [i] = vrednostZumiranja * POEN_KOORDINATA_X [i];
            aktuelnaPozicijaYPoen [i] = vrednostZumiranja * POEN_KOORDINATA_Y [i];
        }
        // The port and its stars are scaled about the same origin, so they keep their place
        // relative to the items.
        aktuelnaPozicijaXPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
        aktuelnaPozicijaYPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
        for (int i = 0; i < (int)MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine [i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X [i];
            trenutnaPozicijaYZvezdiceSkrivenePozadine [i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y [i];
        }

        // Scale is applied on X and Y only; Z stays 1 so depth ordering is unaffected.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

        for (int i = 0; i < (int)UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            // krugZaVaranje shares the item's position and scale, so it stays over the item at
            // every zoom level.
            krugZaVaranje [i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta [i], 0);
            krugZaVaranje [i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            prikazPoena [i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0);
            prikazPoena [i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            // The hidden-location copy of each label sits at the main label's position, shifted
            // right by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and down by
            // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. It keeps the hidden location's own zoom value,
            // not the main one.
            prikazPoenaSkrivenaLokacija [i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen [i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            prikazPoenaSkrivenaLokacija [i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }
        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        for (int i = 0; i < (int)MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine [i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine [i], trenutnaPozicijaYZvezdiceSkrivenePozadine [i], 0);
            // Each star's own base scale is multiplied by the zoom. For example, a star with scale
            // 0.8 at zoom 1.5 is drawn at 1.2.
            zvezdiceZaPortDoSkrivenePozadine [i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine [i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine [i], 1.0f);
        }

        return AnimacijaZavrsena;
    }

    /// <summary>
    /// Shrinks the main picture from scale 2 back to 1 over 0.5 s. Unlike the zoom-in, positions
    /// are not derived from the scale. They are interpolated from the stored zoomed coordinates
    /// (the *UVECAN* values) to the base ones, and the background centre is interpolated and
    /// applied as well.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenata ()
    {
        bool AnimacijaZavrsena = false;
        // These hold the background's local position for this frame, computed below.
        float podniVarijablaZaPozicijuX = 0.0f;
        float podniVarijablaZaPozicijuY = 0.0f;

        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            AnimacijaZavrsena = true;
        }
        // Linear from 2 down to 1. For example, at 0.125 s the scale is 2 - 0.125 / 0.5 = 1.75.
        vrednostZumiranja = 2.0f - (1.0f * (timeOfAnimationZoomIn / 0.5f));
        if (vrednostZumiranja < 1.0f)
        {
            vrednostZumiranja = 1.0f;
        }
        for (int i = 0; i < (int)UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // Linear interpolation with fraction t / 0.5: a fraction of 0 gives the zoomed
            // coordinate and 1 gives the base one. For example, zoomed 300, base 150 and t = 0.25
            // give 300 + (-150) * 0.5 = 225.
            aktuelnaPozicijaXPredmeta [i] = PREDMET_UVECAN_KOORDINATA_X [i] + (PREDMET_KOORDINATA_X [i] - PREDMET_UVECAN_KOORDINATA_X [i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPredmeta [i] = PREDMET_UVECAN_KOORDINATA_Y [i] + (PREDMET_KOORDINATA_Y [i] - PREDMET_UVECAN_KOORDINATA_Y [i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaXPoen [i] = POEN_UVECAN_KOORDINATA_X [i] + (POEN_KOORDINATA_X [i] - POEN_UVECAN_KOORDINATA_X [i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPoen [i] = POEN_UVECAN_KOORDINATA_Y [i] + (POEN_KOORDINATA_Y [i] - POEN_UVECAN_KOORDINATA_Y [i]) * (timeOfAnimationZoomIn / 0.5f);
        }

        // The port is interpolated in the same way, so it arrives at its base position in step
        // with the items.
        aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X) * (timeOfAnimationZoomIn / 0.5f);
        aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y) * (timeOfAnimationZoomIn / 0.5f);
        for (int i = 0; i < (int)MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine [i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X [i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X [i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X [i]) * (timeOfAnimationZoomIn / 0.5f);
            trenutnaPozicijaYZvezdiceSkrivenePozadine [i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y [i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y [i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y [i]) * (timeOfAnimationZoomIn / 0.5f);
        }

        // The background centre moves from its zoomed centre back to pozadinaCentarXOsa/YOsa over
        // the same fraction, so the picture and the items stay aligned during the shrink.
        podniVarijablaZaPozicijuX = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
        podniVarijablaZaPozicijuY = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);

        // On the last frame, items, labels, port and background are set to their exact target
        // values, because a + (b - a) * 1 is not guaranteed to equal b exactly in floating point.
        if (AnimacijaZavrsena == true)
        {
            for (int i = 0; i < (int)UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
            {
                aktuelnaPozicijaXPredmeta [i] = PREDMET_KOORDINATA_X [i];
                aktuelnaPozicijaYPredmeta [i] = PREDMET_KOORDINATA_Y [i];
                aktuelnaPozicijaXPoen [i] = POEN_KOORDINATA_X [i];
                aktuelnaPozicijaYPoen [i] = POEN_KOORDINATA_Y [i];
            }
            aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
            aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

            podniVarijablaZaPozicijuX = pozadinaCentarXOsa;
            podniVarijablaZaPozicijuY = pozadinaCentarYOsa;
        }

        // The scale and position are written together so the background lands in the same frame as
        // the elements that sit on it.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        pozadina.transform.localPosition = new Vector3(podniVarijablaZaPozicijuX, podniVarijablaZaPozicijuY, 0.0f);

        for (int i = 0; i < (int)UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            prikazPoena [i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0);
            prikazPoena [i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            // As in the zoom-in, the hidden-location labels use the hidden location's own zoom
            // value for their scale.
            prikazPoenaSkrivenaLokacija [i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            prikazPoenaSkrivenaLokacija [i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
            krugZaVaranje [i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta [i], 0);
            krugZaVaranje [i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        for (int i = 0; i < (int)MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine [i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine [i], trenutnaPozicijaYZvezdiceSkrivenePozadine [i], 0);
            // The star scale follows the shrinking zoom, reaching each star's base scale when the
            // zoom reaches 1.
            zvezdiceZaPortDoSkrivenePozadine [i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine [i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine [i], 1.0f);
        }

        return AnimacijaZavrsena;
    }

    /// <summary>
    /// This is the zoom-in for the hidden location. It handles only items with indices from
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA, which come
    /// after the main-picture items in the same arrays. It uses its own scale,
    /// vrednostZumiranjaSkrivenaLokacija, but the same shared timer.
    /// </summary>
    public bool AnimirajUvecavanjeElemenataSkrivenaLokacija ()
    {
        bool AnimacijaZavrsena = false;

        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            AnimacijaZavrsena = true;
        }
        // Same 1-to-2 mapping as the main zoom-in. For example, t = 0.1 gives 1.2.
        vrednostZumiranjaSkrivenaLokacija = 1.0f + (1.0f * (timeOfAnimationZoomIn / 0.5f));
        if (vrednostZumiranjaSkrivenaLokacija > 2.0f)
        {
            vrednostZumiranjaSkrivenaLokacija = 2.0f;
        }
        // Starting at the main-picture count skips the items that belong to the main picture. With
        // a main count of 10 and a total of 15, for example, only indices 10 to 14 are touched.
        for (int i = (int)UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < (int)UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta [i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_X [i];
            aktuelnaPozicijaYPredmeta [i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_Y [i];
            aktuelnaPozicijaXPoen [i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_X [i];
            aktuelnaPozicijaYPoen [i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_Y [i];
        }

        // Only the hidden background is rescaled here; its position is not changed.
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);

        for (int i = (int)UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < (int)UKUPAN_BROJ_PREDMETA; i++)
        {
            // The hidden items are drawn shifted right by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU.
            // Their cached coordinates stay relative to the hidden background's own origin.
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
            krugZaVaranje [i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta [i], 0);
            krugZaVaranje [i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
            // The ordinary labels for these items keep the unshifted position and the main
            // picture's zoom value. Only the SkrivenaLokacija labels below follow the hidden zoom.
            prikazPoena [i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0);
            prikazPoena [i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            prikazPoenaSkrivenaLokacija [i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen [i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen [i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            prikazPoenaSkrivenaLokacija [i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }

        return AnimacijaZavrsena;
    }

    /// <summary>
    /// Shrinks the hidden location from scale 2 back to 1. It interpolates the hidden items, their
    /// labels and the hidden background centre from the zoomed values to the base ones, mirroring
    /// the main-picture zoom-out.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija ()
    {
        bool AnimacijaZavrsena = false;
        float podniVarijablaZaPozicijuX = 0.0f;
        float podniVarijablaZaPozicijuY = 0.0f;

        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            AnimacijaZavrsena = true;
        }
        // From 2 down to 1. For example, t = 0.4 gives 2 - 0.8 = 1.2.
        vrednostZumiranjaSkrivenaLokacija = 2.0f - (1.0f * (timeOfAnimationZoomIn / 0.5f));
        if (vrednostZumiranjaSkrivenaLokacija < 1.0f)
        {
            vrednostZumiranjaSkrivenaLokacija = 1.0f;
        }
        // Same lerp as for the main items, restricted to the hidden-location index range.
        for (int i = (int)UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < (int)UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta [i] = PREDMET_UVECAN_KOORDINATA_X [i] + (PREDMET_KOORDINATA_X [i] - PREDMET_UVECAN_KOORDINATA_X [i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPredmeta [i] = PREDMET_UVECAN_KOORDINATA_Y [i] + (PREDMET_KOORDINATA_Y [i] - PREDMET_UVECAN_KOORDINATA_Y [i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaXPoen [i] = POEN_UVECAN_KOORDINATA_X [i] + (POEN_KOORDINATA_X [i] - POEN_UVECAN_KOORDINATA_X [i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPoen [i] = POEN_UVECAN_KOORDINATA_Y [i] + (POEN_KOORDINATA_Y [i] - POEN_UVECAN_KOORDINATA_Y [i]) * (timeOfAnimationZoomIn / 0.5f);
        }
        // The hidden background centre is interpolated from skrivenaPozadinaCentar*Uvecan back to
        // skrivenaPozadinaCentar*Osa.
        podniVarijablaZaPozicijuX = skrivenaPozadinaCentarXOsaUvecan + (skrivenaPozadinaCentarXOsa - skrivenaPozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
        podniVarijablaZaPozicijuY = skrivenaPozadinaCentarYOsaUvecan + (skrivenaPozadinaCentarYOsa - skrivenaPozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);

        // On the last frame the hidden items, labels and background centre are set exactly to
        // their base values.
        if (AnimacijaZavrsena == true)
        {
            for (int i = (int)UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < (int)UKUPAN_BROJ_PREDMETA; i++)
            {
                aktuelnaPozicijaXPredmeta [i] = PREDMET_KOORDINATA_X [i];
                aktuelnaPozicijaYPredmeta [i] = PREDMET_KOORDINATA_Y [i];
                aktuelnaPozicijaXPoen [i] = POEN_KOORDINATA_X [i];
                aktuelnaPozicijaYPoen [i] = POEN_KOORDINATA_Y [i];
            }
            podniVarijablaZaPozicijuX = skrivenaPozadinaCentarXOsa;
            podniVarijablaZaPozicijuY = skrivenaPozadinaCentarYOsa;
        }

        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        // The X offset is added here, as for the items, so the background and its items keep the
        // same shift.
        skrivenaPozadina.transform.localPosition = new Vector3(podniVarijablaZaPozicijuX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, podniVarijablaZaPozicijuY, 0.0f);

        for (int i = (int)UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < (int)UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
            prikazPoena [i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0);
            // As in the zoom-in, these labels take the main picture's zoom, not the hidden one.
            prikazPoena [i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            prikazPoenaSkrivenaLokacija [i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            prikazPoenaSkrivenaLokacija [i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
            krugZaVaranje [i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta [i], 0);
            krugZaVaranje [i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }

        return AnimacijaZavrsena;
    }

    /// <summary>
    /// Called each frame to pan the main picture. It turns the pointer movement since the last
    /// frame into a delta and, while a hint runs, replaces that delta with an automatic move that
    /// brings the hinted object toward the screen. The delta is then clamped so the background
    /// centre stays in range and added to the background and to every main-picture element.
    /// </summary>
    public void PomeriElementeZbogZumiranja ()
    {
        // On the frame of a press, the old and new positions are made equal so the first frame of
        // a drag produces no jump.
        if (Input.GetMouseButtonDown(0))
        {
            var tempMousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = tempMousePosition.x;
            mousePosY = tempMousePosition.y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }
        // On release the old and new positions are made equal again, so the release frame adds no
        // movement.
        if (Input.GetMouseButtonUp(0))
        {
            var tempMousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = tempMousePosition.x;
            mousePosY = tempMousePosition.y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }
        // While the button is held, the previous frame's position moves into old* before new* is
        // read, so the delta is the movement since the last frame.
        if (Input.GetMouseButton(0))
        {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            var tempMousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = tempMousePosition.x;
            mousePosY = tempMousePosition.y;
        } else
        {
            // When the button is not held, old equals new, so hovering never pans.
            var tempMousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = tempMousePosition.x;
            mousePosY = tempMousePosition.y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }
        // When the pointer is at or below y = -384 in world units, old is set equal to new, so
        // both deltas come out as zero and dragging there never pans.
        if (mousePosY > -384f)
        {
            deltaMousePosX = mousePosX - oldMousePosX;
            deltaMousePosY = mousePosY - oldMousePosY;
        } else
        {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            deltaMousePosX = mousePosX - oldMousePosX;
            deltaMousePosY = mousePosY - oldMousePosY;
        }

        // The aspect ratio is fixed at 1920/1080, about 1.778. Multiplied by VISINA_EKRANA / 2 it
        // gives the half-width used for every X limit below.
        float aspectRatio = 1920f/1080f;
        // During a hint the user's drag is discarded. The delta stays zero unless the hinted
        // object lies outside the limits computed below.
        if (hintUToku == true)
        {
            deltaMousePosX = 0.0f;
            deltaMousePosY = 0.0f;
            // The X limit is the half-width minus a 150-unit margin. For example, with a
            // VISINA_EKRANA of 1080 it is 1.778 * 1080 / 2 - 150 = 810.
            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = aspectRatio * VISINA_EKRANA / 2.0f - 150f;
            // Index 100 selects the port to the hidden background instead of an item. Any other
            // value is used directly as an item index.
            if (redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                // The Y limit depends on the side: 426 when the target is above the centre line
                // and 234 when it is at or below it.
                if (aktuelnaPozicijaYPredmeta [redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426f;
                } else
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
                }
            } else
            {
                if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0.0f)
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426f;
                } else
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
                }
            }
            float refVareijablaX, refVariajbla;
            if (redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                // Because the delta was just zeroed, these are simply the absolute distances of
                // the target from the centre.
                refVareijablaX = Math.Abs (aktuelnaPozicijaXPredmeta [redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
                refVariajbla = Math.Abs (aktuelnaPozicijaYPredmeta [redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
            } else
            {
                refVareijablaX = Math.Abs (aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX);
                refVariajbla = Math.Abs (aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY);
            }
            // Past the X limit, a target on the right moves the scene left by 1000 * deltaTime. A
            // target on the left moves it right by MAX_POMERAJ_JURENJA_HINTA * deltaTime. For
            // example, deltaTime 0.02 gives -20 units per frame for a right-hand target.
            if ((refVareijablaX) > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
            {
                if (redniBrojPredmetaNaKojiPokazujeHint != 100)
                {
                    if (aktuelnaPozicijaXPredmeta [redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
                    {
                        deltaMousePosX = -1000.0f * Time.deltaTime;
                    } else
                    {
                        deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                    }
                } else
                {
                    if (aktuelnaPozicijaXPortaDoSkrivenePozadine > 0.0f)
                    {
                        deltaMousePosX = -1000.0f * Time.deltaTime;
                    } else
                    {
                        deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                    }
                }
            }
            // The Y axis follows the same rule with its own side-dependent limit. The picture
            // keeps moving each frame until the target is back inside the limit.
            if ((refVariajbla) > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
            {
                if (redniBrojPredmetaNaKojiPokazujeHint != 100)
                {
                    if (aktuelnaPozicijaYPredmeta [redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
                    {
                        deltaMousePosY = -1000.0f * Time.deltaTime;
                    } else
                    {
                        deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                    }
                } else
                {
                    if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0.0f)
                    {
                        deltaMousePosY = -1000.0f * Time.deltaTime;
                    } else
                    {
                        deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                    }
                }
            }
        }

        // This clamps the delta so the background centre never passes the half-width. For example,
        // with a half-width of 960, a centre of 950 and a delta of 30, the delta becomes 10.
        if (pozadinaCentarXOsa + deltaMousePosX > aspectRatio * VISINA_EKRANA / 2.0f)
        {
            deltaMousePosX = aspectRatio * VISINA_EKRANA / 2.0f - pozadinaCentarXOsa;
        }
        if (pozadinaCentarXOsa + deltaMousePosX < -aspectRatio * VISINA_EKRANA / 2.0f)
        {
            deltaMousePosX = -aspectRatio * VISINA_EKRANA / 2.0f - pozadinaCentarXOsa;
        }
        // The vertical range of the background centre is fixed at ±576, independent of
        // VISINA_EKRANA.
        if (pozadinaCentarYOsa + deltaMousePosY > 576f)
        {
            deltaMousePosY = 576f - pozadinaCentarYOsa;
        }
        if (pozadinaCentarYOsa + deltaMousePosY < -576f)
        {
            deltaMousePosY = -576f - pozadinaCentarYOsa;
        }

        // The clamped delta is added to the centre, which is the value the zoom-out later
        // interpolates back to.
        pozadinaCentarXOsa += deltaMousePosX;
        pozadinaCentarYOsa += deltaMousePosY;

        // The port, its stars, the items and the labels all receive the same delta so they keep
        // their offsets from the background. Only main-picture items are moved; hidden-location
        // items are left alone.
        aktuelnaPozicijaXPortaDoSkrivenePozadine += deltaMousePosX;
        aktuelnaPozicijaYPortaDoSkrivenePozadine += deltaMousePosY;

        for (int i = 0; i < (int)MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine [i] += deltaMousePosX;
            trenutnaPozicijaYZvezdiceSkrivenePozadine [i] += deltaMousePosY;
        }

        for (int i = 0; i < (int)UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            aktuelnaPozicijaXPredmeta [i] += deltaMousePosX;
            aktuelnaPozicijaYPredmeta [i] += deltaMousePosY;
            aktuelnaPozicijaXPoen [i] += deltaMousePosX;
            aktuelnaPozicijaYPoen [i] += deltaMousePosY;
        }

        // The background is placed at z = 1 while the other elements stay at z = 0.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);
        for (int i = 0; i < (int)UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje [i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            prikazPoena [i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen [i], aktuelnaPozicijaYPoen [i], 0);
            // The hidden-location labels follow the panned main labels with the same fixed offsets
            // used by the zoom methods.
            prikazPoenaSkrivenaLokacija [i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
        }
        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        for (int i = 0; i < (int)MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine [i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine [i], trenutnaPozicijaYZvezdiceSkrivenePozadine [i], 0);
            // The star scale is rewritten every frame from the current zoom, so it matches
            // whatever scale the last zoom animation left.
            zvezdiceZaPortDoSkrivenePozadine [i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine [i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine [i], 1.0f);
        }
    }
}
