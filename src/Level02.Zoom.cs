/*
 * Animates the main picture and the hidden location between scale 1 and scale 2 over half a
 * second, and pans the main picture by mouse drag or toward a hinted object. The four animation
 * methods share timeOfAnimationZoomIn. Each call adds Time.deltaTime to it, clamps it at 0.5 and
 * returns true once it gets there, so each method is called once per frame until it returns true.
 * Zooming in multiplies base coordinates by the current scale, while zooming out interpolates from
 * the UVECAN coordinate arrays back to the base ones and moves the background centre too. Item
 * indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI belong to the main picture and
 * the rest to the hidden location, which is drawn shifted by
 * POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU. Panning adds one clamped delta to the background centre
 * and to the cached main-picture positions, then writes them all to the transforms.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level02 : MonoBehaviour
{
    /// <summary>
    /// Advances the main-picture zoom-in by one frame. It sets scale, items, cheat circles, point
    /// labels, port and stars from the base coordinates, and returns true on the frame the
    /// half-second is used up.
    /// </summary>
    public bool AnimirajUvecavanjeElemenata()
    {
        bool aIsFinishAnimation = false;

        // Nothing in these methods sets the timer back to zero, so once it reaches 0.5 every later
        // call of any of the four animations starts from the end state and returns true at once
        // unless the field is cleared elsewhere.
        timeOfAnimationZoomIn = timeOfAnimationZoomIn + Time.deltaTime;

        // Clamping keeps the scale exactly 2 on the last frame even when a long frame overshoots,
        // e.g. 0.45 + 0.1 = 0.55 is cut to 0.5.
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            aIsFinishAnimation = true;
        }

        // Scale rises linearly from 1 to 2: with 0.3 seconds elapsed it is 1 + 0.3 / 0.5 = 1.6.
        vrednostZumiranja = 1.0f + 1.0f * ((float)timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranja > 2.0f)
        {
            vrednostZumiranja = 2.0f;
        }

        // Only main-picture items are touched here; hidden-location items have their own zoom
        // methods.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // Positions use the same factor as the background's scale, so spacing stays
            // proportional: at scale 1.6 an item with base coordinates (100, -50) is placed at
            // (160, -80).
            aktuelnaPozicijaXPredmeta[i] = (float)vrednostZumiranja * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = (float)vrednostZumiranja * PREDMET_KOORDINATA_Y[i];

            aktuelnaPozicijaXPoen[i] = (float)vrednostZumiranja * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = (float)vrednostZumiranja * POEN_KOORDINATA_Y[i];
        }

        aktuelnaPozicijaXPortaDoSkrivenePozadine = (float)vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
        aktuelnaPozicijaYPortaDoSkrivenePozadine = (float)vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

        // Stars around the port are scaled about the same origin as the port, so they keep their
        // layout around it.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = (float)vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i];
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = (float)vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i];
        }

        // Only the background's scale changes here; its localPosition is left where it was.
        pozadina.transform.localScale = new Vector3((float)vrednostZumiranja, (float)vrednostZumiranja, 1);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i]);
            predmeti[i].transform.localScale = new Vector3((float)vrednostZumiranja, (float)vrednostZumiranja, 1);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i]);
            krugZaVaranje[i].transform.localScale = new Vector3((float)vrednostZumiranja, (float)vrednostZumiranja, 1);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i]);
            prikazPoena[i].transform.localScale = new Vector3((float)vrednostZumiranja, (float)vrednostZumiranja, 1);

            // The hidden-location copy of each point label sits at the main-picture point position
            // shifted right by the camera offset and down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
            // Its scale follows the hidden-location factor, not the main one.
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3((float)vrednostZumiranjaSkrivenaLokacija, (float)vrednostZumiranjaSkrivenaLokacija, 1);
        }

        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine);
        portDoSkrivenePozadine.transform.localScale = new Vector3((float)vrednostZumiranja, (float)vrednostZumiranja, 1);

        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3((float)vrednostZumiranja, (float)vrednostZumiranja, 1);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i]);
            // Each star's own size from scaleZvezdiceSkrivenePozadine is multiplied by the zoom,
            // so a star with size 0.5 at zoom 1.6 gets scale 0.8.
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3((float)vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], (float)vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1);
        }

        return aIsFinishAnimation;
    }

    /// <summary>
    /// Runs the main-picture zoom-out one frame at a time. Scale goes from 2 back to 1 while
    /// positions and the background centre move from their enlarged values to the normal ones.
    /// Returns true on the final frame.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenata()
    {
        bool aIsFinishAnimation = false;
        float XOsa = 0;
        float YOsa = 0;

        // Uses the same shared timer as the zoom-in, so it has to start from zero for the full
        // half-second to play.
        timeOfAnimationZoomIn = timeOfAnimationZoomIn + Time.deltaTime;

        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            aIsFinishAnimation = true;
        }

        // Scale falls linearly: at 0.3 seconds it is 2 - 0.3 / 0.5 = 1.4, and at 0.5 it is exactly
        // 1.
        vrednostZumiranja = 2.0f - 1.0f * ((float)timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranja < 1.0f)
        {
            vrednostZumiranja = 1.0f;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // Linear interpolation U + (B - U) * t / 0.5 from the enlarged coordinate U to the
            // base B. For U = 300, B = 150 and 0.3 seconds, 300 + (150 - 300) * 0.6 = 210. The
            // start point comes from the UVECAN arrays, not from the current aktuelna positions.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + ((PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (float)((float)timeOfAnimationZoomIn / 0.5f));
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + ((PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (float)((float)timeOfAnimationZoomIn / 0.5f));
            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + ((POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (float)((float)timeOfAnimationZoomIn / 0.5f));
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + ((POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (float)((float)timeOfAnimationZoomIn / 0.5f));
        }

        aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X + ((PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X) * (float)((float)timeOfAnimationZoomIn / 0.5f));
        aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y + ((PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y) * (float)((float)timeOfAnimationZoomIn / 0.5f));

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + ((ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]) * (float)((float)timeOfAnimationZoomIn / 0.5f));
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + ((ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]) * (float)((float)timeOfAnimationZoomIn / 0.5f));
        }

        // The background centre moves the same way, from its enlarged centre back to
        // pozadinaCentarXOsa/YOsa, so it stays aligned with the items.
        XOsa = pozadinaCentarXOsaUvecan + ((pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (float)((float)timeOfAnimationZoomIn / 0.5f));
        YOsa = pozadinaCentarYOsaUvecan + ((pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (float)((float)timeOfAnimationZoomIn / 0.5f));

        // On the last frame the exact base values are written, so rounding in U + (B - U) * 1
        // cannot leave items, points, port or background a fraction off. Later panning adds its
        // deltas to these values.
        if (aIsFinishAnimation == true)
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

            XOsa = pozadinaCentarXOsa;
            YOsa = pozadinaCentarYOsa;
        }

        // Unlike the zoom-in, the background's position is set here as well as its scale, with z
        // 0.
        pozadina.transform.localScale = new Vector3((float)vrednostZumiranja, (float)vrednostZumiranja, 1);
        pozadina.transform.localPosition = new Vector3((float)XOsa, (float)YOsa, 0);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i]);
            predmeti[i].transform.localScale = new Vector3((float)vrednostZumiranja, (float)vrednostZumiranja, 1);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i]);
            prikazPoena[i].transform.localScale = new Vector3((float)vrednostZumiranja, (float)vrednostZumiranja, 1);

            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3((float)vrednostZumiranjaSkrivenaLokacija, (float)vrednostZumiranjaSkrivenaLokacija, 1);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i]);
            krugZaVaranje[i].transform.localScale = new Vector3((float)vrednostZumiranja, (float)vrednostZumiranja, 1);
        }

        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine);
        portDoSkrivenePozadine.transform.localScale = new Vector3((float)vrednostZumiranja, (float)vrednostZumiranja, 1);

        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3((float)vrednostZumiranja, (float)vrednostZumiranja, 1);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i]);
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3((float)vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], (float)vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1);
        }

        return aIsFinishAnimation;
    }

    /// <summary>
    /// Hidden-location counterpart of the zoom-in. It runs only over indices
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI to UKUPAN_BROJ_PREDMETA - 1 and uses the
    /// separate factor vrednostZumiranjaSkrivenaLokacija. It shares the same timer field as the
    /// main-picture methods.
    /// </summary>
    public bool AnimirajUvecavanjeElemenataSkrivenaLokacija()
    {
        bool aIsFinishAnimation = false;
        timeOfAnimationZoomIn = timeOfAnimationZoomIn + Time.deltaTime;

        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            aIsFinishAnimation = true;
        }

        // At 0.2 seconds the hidden-location scale is 1 + 0.2 / 0.5 = 1.4; it is capped at 2.
        vrednostZumiranjaSkrivenaLokacija = 1.0f + 1.0f * ((float)timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranjaSkrivenaLokacija > 2.0f)
        {
            vrednostZumiranjaSkrivenaLokacija = 2.0f;
        }

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Cached positions are stored without the camera offset; the offset is added only when
            // writing transforms below.
            aktuelnaPozicijaXPredmeta[i] = (float)vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = (float)vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_Y[i];

            aktuelnaPozicijaXPoen[i] = (float)vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = (float)vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_Y[i];
        }

        // Only the hidden background's scale changes; its position is not touched during zoom-in.
        skrivenaPozadina.transform.localScale = new Vector3((float)vrednostZumiranjaSkrivenaLokacija, (float)vrednostZumiranjaSkrivenaLokacija, 1);

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Adding POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU places hidden items in the area the
            // camera shows for the hidden location.
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i]);
            predmeti[i].transform.localScale = new Vector3((float)vrednostZumiranjaSkrivenaLokacija, (float)vrednostZumiranjaSkrivenaLokacija, 1);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i]);
            krugZaVaranje[i].transform.localScale = new Vector3((float)vrednostZumiranjaSkrivenaLokacija, (float)vrednostZumiranjaSkrivenaLokacija, 1);

            // For these items prikazPoena is placed at the unshifted point coordinates and scaled
            // by vrednostZumiranja. The copy in prikazPoenaSkrivenaLokacija is shifted and scaled
            // by the hidden-location factor.
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i]);
            prikazPoena[i].transform.localScale = new Vector3((float)vrednostZumiranja, (float)vrednostZumiranja, 1);

            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3((float)vrednostZumiranjaSkrivenaLokacija, (float)vrednostZumiranjaSkrivenaLokacija, 1);
        }

        return aIsFinishAnimation;
    }

    /// <summary>
    /// Hidden-location counterpart of the zoom-out. It interpolates hidden items from the UVECAN
    /// coordinates to the base ones, brings the hidden background back to its normal centre and
    /// scale 1, and returns true on the final frame.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija()
    {
        bool aIsFinishAnimation = false;
        float XOsa = 0;
        float YOsa = 0;

        timeOfAnimationZoomIn = timeOfAnimationZoomIn + Time.deltaTime;

        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            aIsFinishAnimation = true;
        }

        // At 0.4 seconds the scale is 2 - 0.4 / 0.5 = 1.2, and it never drops below 1.
        vrednostZumiranjaSkrivenaLokacija = 2.0f - 1.0f * ((float)timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranjaSkrivenaLokacija < 1.0f)
        {
            vrednostZumiranjaSkrivenaLokacija = 1.0f;
        }

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + ((PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (float)((float)timeOfAnimationZoomIn / 0.5f));
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + ((PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (float)((float)timeOfAnimationZoomIn / 0.5f));
            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + ((POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (float)((float)timeOfAnimationZoomIn / 0.5f));
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + ((POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (float)((float)timeOfAnimationZoomIn / 0.5f));
        }


        // With 0.25 seconds elapsed the hidden centre lies halfway between
        // skrivenaPozadinaCentarXOsaUvecan and skrivenaPozadinaCentarXOsa.
        XOsa = skrivenaPozadinaCentarXOsaUvecan + ((skrivenaPozadinaCentarXOsa - skrivenaPozadinaCentarXOsaUvecan) * (float)((float)timeOfAnimationZoomIn / 0.5f));
        YOsa = skrivenaPozadinaCentarYOsaUvecan + ((skrivenaPozadinaCentarYOsa - skrivenaPozadinaCentarYOsaUvecan) * (float)((float)timeOfAnimationZoomIn / 0.5f));

        // The final frame writes exact base coordinates and the exact normal centre, so no
        // interpolation rounding is left behind.
        if (aIsFinishAnimation == true)
        {
            for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
            {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }


            XOsa = skrivenaPozadinaCentarXOsa;
            YOsa = skrivenaPozadinaCentarYOsa;
        }

        skrivenaPozadina.transform.localScale = new Vector3((float)vrednostZumiranjaSkrivenaLokacija, (float)vrednostZumiranjaSkrivenaLokacija, 1);
        // The stored hidden centre has no camera offset, so POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU
        // is added here on X only.
        skrivenaPozadina.transform.localPosition = new Vector3((float)XOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, (float)YOsa, 0);

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i]);
            predmeti[i].transform.localScale = new Vector3((float)vrednostZumiranjaSkrivenaLokacija, (float)vrednostZumiranjaSkrivenaLokacija, 1);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i]);
            prikazPoena[i].transform.localScale = new Vector3((float)vrednostZumiranja, (float)vrednostZumiranja, 1);

            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3((float)vrednostZumiranjaSkrivenaLokacija, (float)vrednostZumiranjaSkrivenaLokacija, 1);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i]);
            krugZaVaranje[i].transform.localScale = new Vector3((float)vrednostZumiranjaSkrivenaLokacija, (float)vrednostZumiranjaSkrivenaLokacija, 1);
        }

        return aIsFinishAnimation;
    }

    /// <summary>
    /// Called per frame to pan the main picture. It turns mouse movement, or a pull toward the
    /// hinted object while a hint is running, into one delta. The delta is clamped so the
    /// background centre stays in range and then applied to every main-picture element.
    /// </summary>
    public void PomeriElementeZbogZumiranja()
    {
        Vector3 pozOdHita;
        Vector3 pozPostHita;
        Vector3 pozHitac;

        // On the press frame old and new positions are set equal, so the first frame of a drag
        // produces no jump from wherever the pointer was before.
        if (Input.GetMouseButtonDown(0))
        {
            pozOdHita = (Camera.main).ScreenToWorldPoint(Input.mousePosition);
            mousePosX = pozOdHita.x;
            mousePosY = pozOdHita.y;

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // On release old and new are also made equal, so the release frame adds no movement.
        if (Input.GetMouseButtonUp(0))
        {
            pozPostHita = (Camera.main).ScreenToWorldPoint(Input.mousePosition);
            mousePosX = pozPostHita.x;
            mousePosY = pozPostHita.y;

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // While held, the previous frame's position becomes the old one and the current one the
        // new, so the delta is the drag since the last frame.
        if (Input.GetMouseButton(0))
        {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;

            pozHitac = (Camera.main).ScreenToWorldPoint(Input.mousePosition);
            mousePosX = pozHitac.x;
            mousePosY = pozHitac.y;
        }
        else
        {
            // When the button is not held the delta is forced to zero by making old equal new.
            pozHitac = (Camera.main).ScreenToWorldPoint(Input.mousePosition);
            mousePosX = pozHitac.x;
            mousePosY = pozHitac.y;

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // Pointer positions at or below world y -384 produce no pan; old is reset to new so
        // dragging back up does not jump either.
        if (mousePosY > -384f)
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

        // The horizontal limits below are multiplyResolution * VISINA_EKRANA / 2, so the X range
        // scales with VISINA_EKRANA.
        float multiplyResolution = 1.7777778f;

        // During a hint the user's drag is discarded and the picture is instead pulled so the
        // hinted object comes into view.
        if (hintUToku == true)
        {
            deltaMousePosX = 0;
            deltaMousePosY = 0;

            // The object may sit up to half that width minus 150 from the centre on X before the
            // pull starts.
            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = (multiplyResolution * VISINA_EKRANA / 2) - 150f;

            // Index 100 selects the port to the hidden background as the hint target instead of an
            // item.
            if (redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                // Targets above the centre may be 426 units away on Y and those below only 234, so
                // the allowed window is off-centre vertically.
                if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426f;
                }
                else
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
                }
            }
            else
            {
                if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0)
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426f;
                }
                else
                {
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
                }
            }


            float tmpX;
            float tmpY;

            // The delta was just set to zero, so these values are simply the target's distance
            // from the centre on each axis.
            if (redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                tmpX = Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
                tmpY = Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
            }
            else
            {
                tmpX = Math.Abs(aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX);
                tmpY = Math.Abs(aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY);
            }

            // Outside the window the picture moves toward the target: a target on the positive
            // side gives -1000 * deltaTime, e.g. -20 units at 0.02 seconds per frame. Otherwise it
            // moves by MAX_POMERAJ_JURENJA_HINTA * deltaTime.
            if (tmpX > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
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

            // The Y pull follows the same rule independently, so a target outside both windows is
            // approached diagonally.
            if (tmpY > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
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

        // The delta is trimmed so the background centre lands exactly on the bound. This runs
        // after the hint pull and can shorten it too.
        if (pozadinaCentarXOsa + deltaMousePosX > (multiplyResolution * VISINA_EKRANA / 2))
        {
            deltaMousePosX = (multiplyResolution * VISINA_EKRANA / 2) - pozadinaCentarXOsa;
        }

        if (pozadinaCentarXOsa + deltaMousePosX < -(multiplyResolution * VISINA_EKRANA / 2))
        {
            deltaMousePosX = -(multiplyResolution * VISINA_EKRANA / 2) - pozadinaCentarXOsa;
        }

        // Example: centre at 570 with delta 10 gives 580 > 576, so the delta becomes 6 and the
        // centre stops at 576.
        if (pozadinaCentarYOsa + deltaMousePosY > 576f)
        {
            deltaMousePosY = 576f - pozadinaCentarYOsa;
        }

        if (pozadinaCentarYOsa + deltaMousePosY < -576f)
        {
            deltaMousePosY = -576f - pozadinaCentarYOsa;
        }

        // The same clamped delta is added to every cached position below, so items, points, port
        // and stars stay fixed relative to the background.
        pozadinaCentarXOsa = pozadinaCentarXOsa + deltaMousePosX;
        pozadinaCentarYOsa = pozadinaCentarYOsa + deltaMousePosY;

        aktuelnaPozicijaXPortaDoSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX;
        aktuelnaPozicijaYPortaDoSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY;

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i] + deltaMousePosX;
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i] + deltaMousePosY;
        }

        // Only main-picture items move; hidden-location items are not panned here.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            aktuelnaPozicijaXPredmeta[i] = aktuelnaPozicijaXPredmeta[i] + deltaMousePosX;
            aktuelnaPozicijaYPredmeta[i] = aktuelnaPozicijaYPredmeta[i] + deltaMousePosY;


            aktuelnaPozicijaXPoen[i] = aktuelnaPozicijaXPoen[i] + deltaMousePosX;
            aktuelnaPozicijaYPoen[i] = aktuelnaPozicijaYPoen[i] + deltaMousePosY;
        }

        // The background's z is 1 here, while the zoom-out writes z 0.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i]);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i]);

            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i]);
            // The hidden-location point copies follow the panned main-picture points with the same
            // camera and Y offsets used in the animations.
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE);
        }

        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine);

        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i]);
            // Star scale is rewritten each frame from the current zoom and each star's own size,
            // so changes to scaleZvezdiceSkrivenePozadine made elsewhere show up while panning.
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3((float)vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], (float)vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1);
        }

    }
}
