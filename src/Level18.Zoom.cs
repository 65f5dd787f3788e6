/*
 * Animates the zoom of this level's scene and pans its main picture. Four methods each advance one
 * step of a half-second zoom in or out per call. Each adds Time.deltaTime to the shared timer
 * timeOfAnimationZoomIn, caps it at 0.5 seconds, and turns it into a scale between 1 and 2. It
 * then writes that scale and the derived positions into the transforms of the background, objects,
 * cheat circles, score labels, the port to the hidden background and its stars. The main-picture
 * methods handle object indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, and the
 * hidden-location methods handle the rest up to UKUPAN_BROJ_PREDMETA. The timer is only ever
 * increased here, so the caller has to zero it before each animation; otherwise it starts at 0.5
 * and finishes on its first frame. PomeriElementeZbogZumiranja shifts everything in the main
 * picture by the mouse drag, clamped to the background's bounds. While a hint runs it replaces the
 * drag with an automatic scroll toward the hinted target.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level18 : MonoBehaviour
{
    /// <summary>
    /// Zooms the main picture in. Call it once per frame until it returns true. The scale is 1 + t
    /// / 0.5, so t = 0.25 gives 1.5 and t = 0.5 gives 2. Positions are the base coordinates
    /// multiplied by the scale, which grows the picture about the parent's origin (0, 0). The
    /// background is only scaled here, never moved.
    /// </summary>
    public bool AnimirajUvecavanjeElemenata()
    {
        bool animacijaZavrsila = false;
        // The timer is shared by all four animation methods. Its value at entry decides where the
        // animation resumes.
        timeOfAnimationZoomIn += Time.deltaTime;
        // Capping at 0.5 sets the scale to exactly 2 on the finishing frame, even if that frame's
        // deltaTime overshoots.
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacijaZavrsila = true;
        } 
        vrednostZumiranja = 1 + 1 * (timeOfAnimationZoomIn/0.5f);
        if (vrednostZumiranja > 2)
        {
            vrednostZumiranja = 2; //dupla vrednost
        }
        

        for (int indeksPredmeta = 0; indeksPredmeta < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; indeksPredmeta++)
        {
            // Scaling about the origin keeps each object on the same spot of the enlarged
            // background, e.g. base x 100 at scale 1.5 gives 150. Both object and score-label
            // coordinates are recomputed from the base arrays each frame, not accumulated.
            aktuelnaPozicijaXPredmeta[indeksPredmeta] = vrednostZumiranja * PREDMET_KOORDINATA_X[indeksPredmeta];
            aktuelnaPozicijaYPredmeta[indeksPredmeta] = vrednostZumiranja * PREDMET_KOORDINATA_Y[indeksPredmeta];

            aktuelnaPozicijaXPoen[indeksPredmeta] = vrednostZumiranja * POEN_KOORDINATA_X[indeksPredmeta];
            aktuelnaPozicijaYPoen[indeksPredmeta] = vrednostZumiranja * POEN_KOORDINATA_Y[indeksPredmeta];
        }

        aktuelnaPozicijaXPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
        aktuelnaPozicijaYPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

        for (int indeksZvezdice = 0; indeksZvezdice < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; indeksZvezdice++)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[indeksZvezdice] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[indeksZvezdice];
            trenutnaPozicijaYZvezdiceSkrivenePozadine[indeksZvezdice] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[indeksZvezdice];
        }

        // Only the scale is set, so the background keeps whatever localPosition it already had.
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

        for (int indeksPredmeta = 0; indeksPredmeta < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; indeksPredmeta++)
        {
            predmeti[indeksPredmeta].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[indeksPredmeta], aktuelnaPozicijaYPredmeta[indeksPredmeta], 0);
            predmeti[indeksPredmeta].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            krugZaVaranje[indeksPredmeta].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[indeksPredmeta], aktuelnaPozicijaYPredmeta[indeksPredmeta], 0);
            krugZaVaranje[indeksPredmeta].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            prikazPoena[indeksPredmeta].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[indeksPredmeta], aktuelnaPozicijaYPoen[indeksPredmeta], 0);
            prikazPoena[indeksPredmeta].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            // The hidden-location score label sits at the same coordinates shifted right by
            // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and down by
            // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. It is scaled by the hidden-location zoom, not
            // by vrednostZumiranja, so this animation moves it but does not resize it.
            prikazPoenaSkrivenaLokacija[indeksPredmeta].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[indeksPredmeta] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[indeksPredmeta] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            prikazPoenaSkrivenaLokacija[indeksPredmeta].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
        }

        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);


        for (int indeksZvezdice = 0; indeksZvezdice < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; indeksZvezdice++)
        {
            zvezdiceZaPortDoSkrivenePozadine[indeksZvezdice].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[indeksZvezdice], trenutnaPozicijaYZvezdiceSkrivenePozadine[indeksZvezdice], 0);
            // Each star keeps its own size factor from scaleZvezdiceSkrivenePozadine, multiplied
            // by the current zoom.
            zvezdiceZaPortDoSkrivenePozadine[indeksZvezdice].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[indeksZvezdice], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[indeksZvezdice], 1f);
        }


        // Returns true once the timer has been capped at 0.5. Because the timer is not reset here,
        // later calls keep returning true with the scale at 2 as long as Time.deltaTime is
        // positive.
        return animacijaZavrsila;

    }

    /// <summary>
    /// Zooms the main picture back to scale 1 over 0.5 seconds, using a scale of 2 - t / 0.5.
    /// Positions are not divided by the scale. They are interpolated linearly from the enlarged
    /// coordinates (the *_UVECAN_* arrays and the pozadinaCentar*Uvecan fields) to the base
    /// coordinates. That also slides a panned view back to its resting place while it shrinks.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenata()
    {
        bool animacijaZavrsila = false;

        float posX, posY;

        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacijaZavrsila = true;
           
        }
        // At t = 0.25 this gives 1.5. The clamp below keeps the scale at least 1.
        vrednostZumiranja = 2 - 1 * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranja < 1)
        {
            vrednostZumiranja = 1;
        }


        for (int indeksPredmeta = 0; indeksPredmeta < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; indeksPredmeta++)
        {
            // Linear interpolation from enlarged to base position, e.g. enlarged x 300, base x
            // 100, t = 0.25: 300 + (100 - 300) * 0.5 = 200.
            aktuelnaPozicijaXPredmeta[indeksPredmeta] = PREDMET_UVECAN_KOORDINATA_X[indeksPredmeta] + (PREDMET_KOORDINATA_X[indeksPredmeta] - PREDMET_UVECAN_KOORDINATA_X[indeksPredmeta])*(timeOfAnimationZoomIn/0.5f);
            aktuelnaPozicijaYPredmeta[indeksPredmeta] = PREDMET_UVECAN_KOORDINATA_Y[indeksPredmeta] + (PREDMET_KOORDINATA_Y[indeksPredmeta] - PREDMET_UVECAN_KOORDINATA_Y[indeksPredmeta]) * (timeOfAnimationZoomIn / 0.5f);

            aktuelnaPozicijaXPoen[indeksPredmeta] = POEN_UVECAN_KOORDINATA_X[indeksPredmeta] + (POEN_KOORDINATA_X[indeksPredmeta] - POEN_UVECAN_KOORDINATA_X[indeksPredmeta]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPoen[indeksPredmeta] = POEN_UVECAN_KOORDINATA_Y[indeksPredmeta] + (POEN_KOORDINATA_Y[indeksPredmeta] - POEN_UVECAN_KOORDINATA_Y[indeksPredmeta]) * (timeOfAnimationZoomIn / 0.5f);
        }

        // The port uses the same interpolation. Its enlarged start point comes from the
        // PORT_DO_SKRIVENE_POZADINE_UVECAN fields.
        aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X) * (timeOfAnimationZoomIn / 0.5f);
        aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y) * (timeOfAnimationZoomIn / 0.5f);

        for (int indeksZvezdice = 0; indeksZvezdice < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; indeksZvezdice++)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[indeksZvezdice] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[indeksZvezdice] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[indeksZvezdice] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[indeksZvezdice]) * (timeOfAnimationZoomIn / 0.5f);
            trenutnaPozicijaYZvezdiceSkrivenePozadine[indeksZvezdice] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[indeksZvezdice] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[indeksZvezdice] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[indeksZvezdice]) * (timeOfAnimationZoomIn / 0.5f);
        }

        // The background center is interpolated the same way and is written into the transform
        // below. The zoom-in method, by contrast, never moves the background.
        posX = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
        posY = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);

        // On the finishing frame, objects, score labels, the port and the background are snapped
        // to their exact base values. This avoids float rounding from the interpolation. The stars
        // are not in this block; they keep the interpolated value, which at t = 0.5 works out to
        // their base coordinates.
        if (animacijaZavrsila)
        {
            for (int indeksPredmeta = 0; indeksPredmeta < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; indeksPredmeta++)
            {
                aktuelnaPozicijaXPredmeta[indeksPredmeta] = PREDMET_KOORDINATA_X[indeksPredmeta];
                aktuelnaPozicijaYPredmeta[indeksPredmeta] = PREDMET_KOORDINATA_Y[indeksPredmeta];

                aktuelnaPozicijaXPoen[indeksPredmeta] = POEN_KOORDINATA_X[indeksPredmeta];
                aktuelnaPozicijaYPoen[indeksPredmeta] = POEN_KOORDINATA_Y[indeksPredmeta];
            }

            aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
            aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

            posX = pozadinaCentarXOsa;
            posY = pozadinaCentarYOsa;
        }
        

        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        // posX and posY are always assigned above, either interpolated or snapped, before this
        // write.
        pozadina.transform.localPosition = new Vector3(posX, posY, 0);

        for (int indeksPredmeta = 0; indeksPredmeta < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; indeksPredmeta++)
        {
            predmeti[indeksPredmeta].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[indeksPredmeta], aktuelnaPozicijaYPredmeta[indeksPredmeta], 0);
            predmeti[indeksPredmeta].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            prikazPoena[indeksPredmeta].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[indeksPredmeta], aktuelnaPozicijaYPoen[indeksPredmeta], 0);
            prikazPoena[indeksPredmeta].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            // As in the zoom in, hidden-location score labels take the hidden zoom scale and the
            // fixed camera and Y offsets.
            prikazPoenaSkrivenaLokacija[indeksPredmeta].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[indeksPredmeta] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[indeksPredmeta] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            prikazPoenaSkrivenaLokacija[indeksPredmeta].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

            // The cheat circle follows its object's position and scale, so the two stay aligned at
            // every frame of the animation.
            krugZaVaranje[indeksPredmeta].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[indeksPredmeta], aktuelnaPozicijaYPredmeta[indeksPredmeta], 0);
            krugZaVaranje[indeksPredmeta].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

        }

        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

        for (int indeksZvezdice = 0; indeksZvezdice < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; indeksZvezdice++)
        {
            zvezdiceZaPortDoSkrivenePozadine[indeksZvezdice].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[indeksZvezdice], trenutnaPozicijaYZvezdiceSkrivenePozadine[indeksZvezdice], 0);
            zvezdiceZaPortDoSkrivenePozadine[indeksZvezdice].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[indeksZvezdice], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[indeksZvezdice], 1f);
        }


        // Returns true from the frame the timer reaches 0.5. Until the timer is reset, further
        // calls keep returning true and re-apply scale 1.
        return animacijaZavrsila;
    }

    /// <summary>
    /// Zooms the hidden location in, using the same timer and curve as the main zoom but writing
    /// vrednostZumiranjaSkrivenaLokacija. Only objects with indices from
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA are touched.
    /// If the two counts are equal, only the hidden background is scaled.
    /// </summary>
    public bool AnimirajUvecavanjeElemenataSkrivenaLokacija()
    {
        bool animacijaZavrsila = false;
        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacijaZavrsila = true;

        }
        // Same curve as the main zoom: 1 at t = 0, 1.5 at t = 0.25, 2 at t = 0.5.
        vrednostZumiranjaSkrivenaLokacija = 1 + 1 * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranjaSkrivenaLokacija > 2)
        {
            vrednostZumiranjaSkrivenaLokacija = 2; //dupla vrednost
        }

        for (int indeksPredmeta = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; indeksPredmeta < UKUPAN_BROJ_PREDMETA; indeksPredmeta++)
        {
            // Stored positions are scaled about the origin and do not include the camera offset.
            // The offset is added only when the transforms are written.
            aktuelnaPozicijaXPredmeta[indeksPredmeta] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_X[indeksPredmeta];
            aktuelnaPozicijaYPredmeta[indeksPredmeta] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_Y[indeksPredmeta];

            aktuelnaPozicijaXPoen[indeksPredmeta] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_X[indeksPredmeta];
            aktuelnaPozicijaYPoen[indeksPredmeta] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_Y[indeksPredmeta];
        }

      
        // The hidden background is only scaled here; its position is left unchanged.
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

        for (int indeksPredmeta = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; indeksPredmeta < UKUPAN_BROJ_PREDMETA; indeksPredmeta++)
        {
            // Adding POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU places the hidden objects in the
            // hidden area while the stored coordinates stay centered on 0.
            predmeti[indeksPredmeta].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[indeksPredmeta] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[indeksPredmeta], 0);
            predmeti[indeksPredmeta].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

            krugZaVaranje[indeksPredmeta].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[indeksPredmeta] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[indeksPredmeta], 0);
            krugZaVaranje[indeksPredmeta].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

            // In this range, prikazPoena takes the stored position with no camera offset and the
            // main zoom vrednostZumiranja. prikazPoenaSkrivenaLokacija below takes the offsets and
            // the hidden zoom.
            prikazPoena[indeksPredmeta].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[indeksPredmeta], aktuelnaPozicijaYPoen[indeksPredmeta], 0);
            prikazPoena[indeksPredmeta].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            prikazPoenaSkrivenaLokacija[indeksPredmeta].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[indeksPredmeta] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[indeksPredmeta] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            prikazPoenaSkrivenaLokacija[indeksPredmeta].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

        }

        // Returns true once the timer is capped at 0.5, and keeps doing so until the caller resets
        // it.
        return animacijaZavrsila;

    }


    /// <summary>
    /// Zooms the hidden location back to scale 1. Hidden objects, their score labels and the hidden
    /// background center are interpolated from their enlarged values to their base values,
    /// mirroring the main zoom-out.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija()
    {
        bool animacijaZavrsila = false;

        float posX, posY;

        timeOfAnimationZoomIn += Time.deltaTime;
        if (timeOfAnimationZoomIn > 0.5f)
        {
            timeOfAnimationZoomIn = 0.5f;
            animacijaZavrsila = true;

        }
        // Decreases from 2 at t = 0 to 1 at t = 0.5, and is clamped to no less than 1.
        vrednostZumiranjaSkrivenaLokacija = 2 - 1 * (timeOfAnimationZoomIn / 0.5f);
        if (vrednostZumiranjaSkrivenaLokacija < 1)
        {
            vrednostZumiranjaSkrivenaLokacija = 1;
        }

        for (int indeksPredmeta = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; indeksPredmeta < UKUPAN_BROJ_PREDMETA; indeksPredmeta++)
        {
            // Same interpolation as the main zoom-out, e.g. enlarged y -200, base y -100, t = 0.4:
            // -200 + 100 * 0.8 = -180.
            aktuelnaPozicijaXPredmeta[indeksPredmeta] = PREDMET_UVECAN_KOORDINATA_X[indeksPredmeta] + (PREDMET_KOORDINATA_X[indeksPredmeta] - PREDMET_UVECAN_KOORDINATA_X[indeksPredmeta]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPredmeta[indeksPredmeta] = PREDMET_UVECAN_KOORDINATA_Y[indeksPredmeta] + (PREDMET_KOORDINATA_Y[indeksPredmeta] - PREDMET_UVECAN_KOORDINATA_Y[indeksPredmeta]) * (timeOfAnimationZoomIn / 0.5f);

            aktuelnaPozicijaXPoen[indeksPredmeta] = POEN_UVECAN_KOORDINATA_X[indeksPredmeta] + (POEN_KOORDINATA_X[indeksPredmeta] - POEN_UVECAN_KOORDINATA_X[indeksPredmeta]) * (timeOfAnimationZoomIn / 0.5f);
            aktuelnaPozicijaYPoen[indeksPredmeta] = POEN_UVECAN_KOORDINATA_Y[indeksPredmeta] + (POEN_KOORDINATA_Y[indeksPredmeta] - POEN_UVECAN_KOORDINATA_Y[indeksPredmeta]) * (timeOfAnimationZoomIn / 0.5f);
        }

        // The hidden background center is interpolated without the camera offset, which is added
        // when the transform is written.
        posX = skrivenaPozadinaCentarXOsaUvecan + (skrivenaPozadinaCentarXOsa - skrivenaPozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
        posY = skrivenaPozadinaCentarYOsaUvecan + (skrivenaPozadinaCentarYOsa - skrivenaPozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);

        // Snaps hidden objects, score labels and the center to exact base values on the last
        // frame, so float rounding cannot leave them slightly off.
        if (animacijaZavrsila)
        {
            for (int indeksPredmeta = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; indeksPredmeta < UKUPAN_BROJ_PREDMETA; indeksPredmeta++)
            {
                aktuelnaPozicijaXPredmeta[indeksPredmeta] = PREDMET_KOORDINATA_X[indeksPredmeta];
                aktuelnaPozicijaYPredmeta[indeksPredmeta] = PREDMET_KOORDINATA_Y[indeksPredmeta];

                aktuelnaPozicijaXPoen[indeksPredmeta] = POEN_KOORDINATA_X[indeksPredmeta];
                aktuelnaPozicijaYPoen[indeksPredmeta] = POEN_KOORDINATA_Y[indeksPredmeta];
            }

            posX = skrivenaPozadinaCentarXOsa;
            posY = skrivenaPozadinaCentarYOsa;
        }


        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
        // The camera X offset moves the background into the hidden area. Y is used as computed.
        skrivenaPozadina.transform.localPosition = new Vector3(posX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, posY, 0);

        for (int indeksPredmeta = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; indeksPredmeta < UKUPAN_BROJ_PREDMETA; indeksPredmeta++)
        {
            // Objects and cheat circles get the same camera X offset as the background, so they
            // stay aligned with it.
            predmeti[indeksPredmeta].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[indeksPredmeta] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[indeksPredmeta], 0);
            predmeti[indeksPredmeta].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

            prikazPoena[indeksPredmeta].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[indeksPredmeta], aktuelnaPozicijaYPoen[indeksPredmeta], 0);
            prikazPoena[indeksPredmeta].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            prikazPoenaSkrivenaLokacija[indeksPredmeta].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[indeksPredmeta] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[indeksPredmeta] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            prikazPoenaSkrivenaLokacija[indeksPredmeta].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

            krugZaVaranje[indeksPredmeta].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[indeksPredmeta] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[indeksPredmeta], 0);
            krugZaVaranje[indeksPredmeta].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
        }

        // Returns true from the frame the timer reaches 0.5.
        return animacijaZavrsila;
    }

    /// <summary>
    /// Pans the main picture. It is meant to be called every frame. It turns the left-button drag
    /// into a per-frame world-space delta and limits that delta so the background center stays
    /// within its bounds. It then adds the same delta to the background, port, stars, objects,
    /// cheat circles and score labels so they move as one. Hidden-location objects (indices from
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI on) are not moved.
    /// </summary>
    public void PomeriElementeZbogZumiranja()
    {

        // On the press frame, old and new positions are set equal so a stale position cannot cause
        // a jump. GetMouseButton is also true on this frame, so the branch below reads the same
        // point again and the delta stays 0.
        if (Input.GetMouseButtonDown(0))
        {
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }
        // On release the delta is zeroed. GetMouseButton is false on that frame, so the else
        // branch does the same.
        if (Input.GetMouseButtonUp(0))
        {
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // While the button is held, the last reading becomes the old one before the pointer is
        // read again. The difference is therefore the motion since the previous frame.
        if (Input.GetMouseButton(0))
        {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
        }
        else
        {
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // Motion only counts while the pointer is above world y -384. Lower down, old is set equal
        // to new, so the delta is 0 and dragging there does not pan.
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

        // Multiplied by VISINA_EKRANA / 2, this factor gives the horizontal limit for the
        // background center, used below and for the hint margin.
        float DUZINA_JEDNE_SLICE_U_2_D_IGRI = 1.7777778f;

        // During a hint the user's drag is dropped and the delta is rebuilt so the scene scrolls
        // toward the hinted target until it lies within the margins.
        if (hintUToku)
        {
            deltaMousePosX = 0;
            deltaMousePosY = 0;

            // Horizontal margin: half the span from the factor above, minus 150 world units.
            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = DUZINA_JEDNE_SLICE_U_2_D_IGRI * VISINA_EKRANA / 2 - 150; //-150 da se ne vidi obod roze

            // Index 100 marks that the hint points at the port to the hidden background rather
            // than at an object, so the port's position is used instead of the object array.
            if (redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                // The vertical margin is asymmetric: 426 when the target is above the center and
                // 234 when it is below.
                if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426;
                else
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234;
            }
            else
            {
                if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0)
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426;
                else
                    maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234;
            }

            float tempAktuelnaPozicijaXPredmeta; //za centar
            float tempAktuelnaPozicijaYPredmeta;

            if (redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                // The drag delta is already 0 here, so this is just the target's absolute distance
                // from the center on each axis.
                tempAktuelnaPozicijaXPredmeta = Mathf.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
                tempAktuelnaPozicijaYPredmeta = Mathf.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
            }
            else
            {
                tempAktuelnaPozicijaXPredmeta = Mathf.Abs(aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX);
                tempAktuelnaPozicijaYPredmeta = Mathf.Abs(aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY);
            }


            // If the target is too far out on X, the scene moves toward it. A target on the right
            // (x > 0) gives a delta of -1000 * deltaTime, e.g. -20 at 0.02 seconds per frame. A
            // target on the left gives MAX_POMERAJ_JURENJA_HINTA * deltaTime.
            if (tempAktuelnaPozicijaXPredmeta > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
            {
                if (redniBrojPredmetaNaKojiPokazujeHint != 100)
                {
                    if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
                        deltaMousePosX = -1000 * Time.deltaTime;
                    else
                        deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                }
                else
                {
                    if (aktuelnaPozicijaXPortaDoSkrivenePozadine > 0)
                        deltaMousePosX = -1000 * Time.deltaTime;
                    else
                        deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                }
            }
            // Same rule on Y: a target above the center moves the scene down at 1000 units per
            // second, and one below moves it up by MAX_POMERAJ_JURENJA_HINTA per second.
            if (tempAktuelnaPozicijaYPredmeta > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
            {
                if (redniBrojPredmetaNaKojiPokazujeHint != 100)
                {
                    if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
                        deltaMousePosY = -1000 * Time.deltaTime;
                    else
                        deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                }
                else
                {
                    if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0)
                        deltaMousePosY = -1000 * Time.deltaTime;
                    else
                        deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                }
            }

        }

        // The delta is trimmed so the background center lands exactly on the horizontal bound
        // instead of passing it. This applies to both the drag and the hint scroll.
        if (pozadinaCentarXOsa + deltaMousePosX > DUZINA_JEDNE_SLICE_U_2_D_IGRI * VISINA_EKRANA / 2)
        {
            deltaMousePosX = DUZINA_JEDNE_SLICE_U_2_D_IGRI * VISINA_EKRANA / 2 - pozadinaCentarXOsa;
        }
        if (pozadinaCentarXOsa + deltaMousePosX < -DUZINA_JEDNE_SLICE_U_2_D_IGRI * VISINA_EKRANA / 2)
        {
            deltaMousePosX = -DUZINA_JEDNE_SLICE_U_2_D_IGRI * VISINA_EKRANA / 2 - pozadinaCentarXOsa;
        }

        // Vertical bound of ±576, e.g. center y 500 with delta 100 would give 600, so the delta
        // becomes 76 and the center ends at 576.
        if (pozadinaCentarYOsa + deltaMousePosY > 576)
        {
            deltaMousePosY = 576 - pozadinaCentarYOsa;
        }
        if (pozadinaCentarYOsa + deltaMousePosY < -576)
        {
            deltaMousePosY = -576 - pozadinaCentarYOsa;
        }

        // The same clamped delta is added to every tracked position, keeping objects, the port and
        // the stars fixed relative to the background.
        pozadinaCentarXOsa = pozadinaCentarXOsa + deltaMousePosX;
        pozadinaCentarYOsa = pozadinaCentarYOsa + deltaMousePosY;

        aktuelnaPozicijaXPortaDoSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX;
        aktuelnaPozicijaYPortaDoSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY;

        for (int indeksZvezdice = 0; indeksZvezdice < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; indeksZvezdice++)
        {
            trenutnaPozicijaXZvezdiceSkrivenePozadine[indeksZvezdice] = trenutnaPozicijaXZvezdiceSkrivenePozadine[indeksZvezdice] + deltaMousePosX;
            trenutnaPozicijaYZvezdiceSkrivenePozadine[indeksZvezdice] = trenutnaPozicijaYZvezdiceSkrivenePozadine[indeksZvezdice] + deltaMousePosY;
        }

        for (int indeksPredmeta = 0; indeksPredmeta < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; indeksPredmeta++)
        {
            aktuelnaPozicijaXPredmeta[indeksPredmeta] = aktuelnaPozicijaXPredmeta[indeksPredmeta] + deltaMousePosX;
            aktuelnaPozicijaYPredmeta[indeksPredmeta] = aktuelnaPozicijaYPredmeta[indeksPredmeta] + deltaMousePosY;

            aktuelnaPozicijaXPoen[indeksPredmeta] = aktuelnaPozicijaXPoen[indeksPredmeta] + deltaMousePosX;
            aktuelnaPozicijaYPoen[indeksPredmeta] = aktuelnaPozicijaYPoen[indeksPredmeta] + deltaMousePosY;
        }

        // The background is placed at z 1, while every other element here is placed at z 0.
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);

        for (int indeksPredmeta = 0; indeksPredmeta < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; indeksPredmeta++)
        {
            predmeti[indeksPredmeta].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[indeksPredmeta], aktuelnaPozicijaYPredmeta[indeksPredmeta], 0);
            krugZaVaranje[indeksPredmeta].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[indeksPredmeta], aktuelnaPozicijaYPredmeta[indeksPredmeta], 0);

            prikazPoena[indeksPredmeta].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[indeksPredmeta], aktuelnaPozicijaYPoen[indeksPredmeta], 0);
            // Hidden-location score labels move with the main picture, keeping their camera and Y
            // offsets.
            prikazPoenaSkrivenaLokacija[indeksPredmeta].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[indeksPredmeta] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[indeksPredmeta] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);

        }

        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0);

        for (int indeksZvezdice = 0; indeksZvezdice < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; indeksZvezdice++)
        {
            zvezdiceZaPortDoSkrivenePozadine[indeksZvezdice].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[indeksZvezdice], trenutnaPozicijaYZvezdiceSkrivenePozadine[indeksZvezdice], 0);
            // Star scale is re-applied from the current zoom and each star's own factor, so stars
            // keep the size set by the last zoom step.
            zvezdiceZaPortDoSkrivenePozadine[indeksZvezdice].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[indeksZvezdice], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[indeksZvezdice], 1f);
        }

    }
}
