/*
 * Animates the level's zoom and lets the player pan the main picture. Four frame-driven animations
 * change between scale 1 and scale 2, for the main picture and for the hidden location. Each adds
 * Time.deltaTime to the shared timeOfAnimationZoomIn, clamps it at 0.5 s, and returns true on the
 * frame it reaches the end. Nothing in these methods sets that timer back to zero, so an animation
 * that starts with it still at 0.5 finishes on its first call. PomeriElementeZbogZumiranja shifts
 * the background and every main-picture object by one clamped per-frame delta, so they all stay
 * aligned.
 */
using UnityEngine;
using UnityEngine.UI;

#pragma warning disable 618
public partial class Level16 : MonoBehaviour
{
    /// <summary>
    /// Zooms the main picture in from scale 1 to 2 over 0.5 s. Call it once per frame until it
    /// returns true. Every position is rebuilt from the base coordinate arrays times the factor, so
    /// each frame's result depends only on elapsed time and not on the previous frame.
    /// </summary>
    public bool AnimirajUvecavanjeElemenata()
    {
        bool animacionZavrsena = false;
        // The timer is capped at 0.5, so a long frame ends the animation exactly at full zoom
        // instead of overshooting.
        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacionZavrsena = true;
        }
        // Linear ramp from 1 to 2. For example, after 0.2 s the factor is 1 + 0.2 / 0.5 = 1.4.
        vrednostZumiranja = 1f + 1f * (timeOfAnimationZoomIn / 0.5f);
        // Keeps the factor at most 2 no matter what the timer holds.
        if (vrednostZumiranja > 2f)
        {
            vrednostZumiranja = 2;
        }
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            // Positions scale about the origin, so an item at base X 100 sits at 140 when the
            // factor is 1.4 and at 200 at full zoom.
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
        }
        aktuelnaPozicijaXPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
        aktuelnaPozicijaYPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i];
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i];
        }

        // Only the background's scale is set here. Its localPosition is left as it was, so it
        // scales about its current centre.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            // The hidden-location score display follows the main score position, shifted by the
            // hidden camera's X and down by the hidden background's Y end. It keeps its own zoom
            // factor, so this animation does not resize it.
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
        }
        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0);
            // Each star's own scale is multiplied by the zoom. A star with scale 0.5 is drawn at 1
            // when the factor is 2.
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1f);
        }

        return animacionZavrsena;
    }

    /// <summary>
    /// Reverses the main-picture zoom over 0.5 s, from scale 2 back to 1. Call it once per frame
    /// until it returns true. Positions start from the enlarged coordinate arrays, which this
    /// method only reads, and are interpolated toward the base arrays.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenata()
    {
        float nasaX, nasaY;
        bool animacionZavrsena = false;

        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacionZavrsena = true;
        }
        // Linear ramp down. For example, 0.1 s in, the factor is 2 - 0.1 / 0.5 = 1.8.
        vrednostZumiranja = 2f - 1f * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranja < 1)
        {
            vrednostZumiranja = 1;
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            // Lerp from the enlarged position to the base position by t / 0.5. At 0.25 s an item
            // moves from enlarged X 300 toward base X 100 and sits at 200.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
        }
        aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X) * (timeOfAnimationZoomIn / 0.5f);
        aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y) * (timeOfAnimationZoomIn / 0.5f);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i)
        {
            // Stars are interpolated the same way. The finish block below does not reassign them,
            // so they keep the value computed for t = 0.5.
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
        }

        // The background centre is lerped from its enlarged centre to pozadinaCentarXOsa/YOsa.
        // Those stored centres are not changed here.
        nasaX = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
        nasaY = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);

        // On the last frame items, scores, port and background centre are snapped to the exact
        // base values, so later pan deltas start from those numbers and not from an interpolated
        // float.
        if (animacionZavrsena == true)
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

            nasaX = pozadinaCentarXOsa;
            nasaY = pozadinaCentarYOsa;
        }

        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        // Unlike the zoom-in, this sets the background position as well as its scale.
        pozadina.transform.localPosition = new Vector3(nasaX, nasaY, 0);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }
        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0);
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1f);
        }

        return animacionZavrsena;
    }

    /// <summary>
    /// Zooms the hidden location in from scale 1 to 2 over 0.5 s, using its own factor
    /// vrednostZumiranjaSkrivenaLokacija. Only item indices from the main-picture count up to
    /// UKUPAN_BROJ_PREDMETA are touched. If the two counts are equal, the loops do nothing and only
    /// the hidden background is rescaled.
    /// </summary>
    public bool AnimirajUvecavanjeElemenataSkrivenaLokacija()
    {
        bool animacionZavrsena = false;
        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacionZavrsena = true;
        }
        // Same ramp as the main zoom-in, for example 1.4 at 0.2 s, but it is stored in the
        // hidden-location factor.
        vrednostZumiranjaSkrivenaLokacija = 1f + 1f * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranjaSkrivenaLokacija > 2f)
        {
            vrednostZumiranjaSkrivenaLokacija = 2;
        }
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            // Stored positions have no camera offset. POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU is
            // added only when a transform is written.
            aktuelnaPozicijaXPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_Y[i];
        }

        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            // Hidden items and their circles are placed at the stored position plus the hidden
            // camera X.
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
            // The main score display for hidden items uses the unshifted score position and the
            // main zoom factor, not the hidden one.
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
        }

        return animacionZavrsena;
    }

    /// <summary>
    /// Reverses the hidden-location zoom over 0.5 s, from 2 back to 1. It lerps hidden items from
    /// the enlarged arrays to the base arrays and returns true on the last frame. It shares
    /// timeOfAnimationZoomIn with the main-picture animations.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija()
    {
        float nasaX, nasaY;
        bool animacionZavrsena = false;

        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacionZavrsena = true;
        }
        // For example, at 0.4 s the factor is 2 - 0.4 / 0.5 = 1.2. The clamp keeps it at least 1.
        vrednostZumiranjaSkrivenaLokacija = 2f - 1f * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranjaSkrivenaLokacija < 1)
        {
            vrednostZumiranjaSkrivenaLokacija = 1;
        }

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            // Same lerp as the main zoom-out, restricted to indices in the hidden range.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
        }

        // The hidden background centre is lerped from its enlarged centre. The camera offset is
        // added only when the transform is written.
        nasaX = skrivenaPozadinaCentarXOsaUvecan + (skrivenaPozadinaCentarXOsa - skrivenaPozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
        nasaY = skrivenaPozadinaCentarYOsaUvecan + (skrivenaPozadinaCentarYOsa - skrivenaPozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);

        // The last frame snaps hidden items and the background centre to their exact base values.
        if (animacionZavrsena == true)
        {
            for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
            {
                aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
                aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
            }

            nasaX = skrivenaPozadinaCentarXOsa;
            nasaY = skrivenaPozadinaCentarYOsa;
        }

        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
        // Shifts the hidden background right by the hidden camera X so it lines up with its items.
        skrivenaPozadina.transform.localPosition = new Vector3(nasaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, nasaY, 0);

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
        }

        return animacionZavrsena;
    }

    /// <summary>
    /// Pans the main picture by mouse drag every frame it is called. It turns the pointer's
    /// world-space motion into a delta. During a hint it replaces that delta with automatic motion,
    /// then clamps the delta so the background centre stays in bounds. The same delta moves the
    /// background, the items, their scores, the port and its stars.
    /// </summary>
    public void PomeriElementeZbogZumiranja()
    {
        // On press the old and new pointer positions are made equal, so the first frame of a drag
        // gives no jump.
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = position.x;
            mousePosY = position.y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // On release the positions are also equalised, so no motion carries past the end of the
        // drag.
        if (Input.GetMouseButtonUp(0))
        {
            Vector3 position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = position.x;
            mousePosY = position.y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // GetMouseButton is also true on the press frame. There old already equals new, so the
        // delta is zero. Only later held frames carry the motion between consecutive frames.
        if (Input.GetMouseButton(0))
        {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            Vector3 position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = position.x;
            mousePosY = position.y;
        }
        else
        {
            // With the button up, the pointer is tracked but old equals new, so moving without
            // pressing never pans.
            Vector3 position = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            mousePosX = position.x;
            mousePosY = position.y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }


        // A pointer at or below world Y -384 gives a zero delta, so dragging there does not move
        // the picture.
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

        // The half-width is taken from a fixed 16:9 ratio times VISINA_EKRANA / 2, not from the
        // real screen aspect.
        float odnosSirineiVisineEkrana = 16f / 9f;

        // While a hint runs, the player's drag is discarded. The view is then moved automatically
        // when the hinted object lies outside a box around the screen centre.
        if (hintUToku)
        {
            deltaMousePosX = 0;
            deltaMousePosY = 0;

            // The X limit is the 16:9 half-width minus 150.
            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = odnosSirineiVisineEkrana * VISINA_EKRANA / 2f - 150;

            // Index 100 means the hint points at the port to the hidden background, not at an
            // item. Any other value is used directly as an item index.
            if (redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                // The Y limit is 426 for an object above centre and 234 for one at or below it.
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

            float apsolutnaVrednostX, apsolutnaVrednostY;
            if (redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                // deltaMousePosX/Y were just set to zero, so these are the object's current
                // absolute distances from the centre.
                apsolutnaVrednostX = Mathf.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
                apsolutnaVrednostY = Mathf.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
            }
            else
            {
                apsolutnaVrednostX = Mathf.Abs(aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX);
                apsolutnaVrednostY = Mathf.Abs(aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY);
            }

            //prvo X
            if (apsolutnaVrednostX > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
            {
                // An object beyond the X limit is pulled back toward the centre. One on the right
                // moves left at 1000 units per second; one on the left moves right at
                // MAX_POMERAJ_JURENJA_HINTA per second, each scaled by this frame's time.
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

            //sada Y
            if (apsolutnaVrednostY > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
            {
                // Same rule on Y. An object above centre moves down at 1000 per second; one at or
                // below centre moves up at MAX_POMERAJ_JURENJA_HINTA per second.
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

        // The delta is trimmed so the background centre stays within plus or minus the 16:9
        // half-width. This runs for both drag and hint deltas.
        if ((pozadinaCentarXOsa + deltaMousePosX) > (odnosSirineiVisineEkrana * VISINA_EKRANA / 2f))
        {
            deltaMousePosX = odnosSirineiVisineEkrana * VISINA_EKRANA / 2f - pozadinaCentarXOsa;
        }
        if ((pozadinaCentarXOsa + deltaMousePosX) < (-odnosSirineiVisineEkrana * VISINA_EKRANA / 2f))
        {
            deltaMousePosX = -odnosSirineiVisineEkrana * VISINA_EKRANA / 2f - pozadinaCentarXOsa;
        }
        // Vertical bound of 576. For example, a centre at 500 with delta 100 would reach 600, so
        // the delta becomes 76 and the centre stops at 576.
        if ((pozadinaCentarYOsa + deltaMousePosY) > 576f)
        {
            deltaMousePosY = 576f - pozadinaCentarYOsa;
        }
        if ((pozadinaCentarYOsa + deltaMousePosY) < -576f)
        {
            deltaMousePosY = -576f - pozadinaCentarYOsa;
        }

        // The clamped delta is applied to the stored centre and to every tracked position, so
        // everything keeps its offset from the background.
        pozadinaCentarXOsa += deltaMousePosX;
        pozadinaCentarYOsa += deltaMousePosY;

        aktuelnaPozicijaXPortaDoSkrivenePozadine += deltaMousePosX;
        aktuelnaPozicijaYPortaDoSkrivenePozadine += deltaMousePosY;
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] += deltaMousePosX;
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] += deltaMousePosY;
        }

        // Only main-picture items move. Hidden-location items (indices from the main count upward)
        // are not panned.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
            aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;
            aktuelnaPozicijaXPoen[i] += deltaMousePosX;
            aktuelnaPozicijaYPoen[i] += deltaMousePosY;
        }

        // The background is written at z = 1 while the other objects here use z = 0.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
        {
            // The two-argument Vector3 constructor sets z to 0.
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i]);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i]);
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            // The hidden-location score display for main items is recomputed from the panned score
            // position with the same camera and Y offsets used elsewhere.
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
        }
        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; ++i)
        {
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0);
            // Star scale is rewritten from the current zoom factor every frame, along with the new
            // position.
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1f);
        }
    }
}
