/*
 * Handles the hidden location's drag panning, the reset of both views after zooming, and the
 * leave-current-level and times-up menus. The panning method turns left-button drags, or an
 * automatic chase while a hint is active, into a clamped delta. It adds that delta to
 * skrivenaPozadinaCentarXOsa/YOsa and to the stored positions of the hidden-location items, then
 * writes them to transforms. IskljuciZumiranje puts both views back to scale 1 with zero pan and
 * base coordinates. Every menu element exists twice, a main copy and a SkrivenaLokacija copy, and
 * each menu method updates both together. The two leave-menu fades share
 * timeOfAnimationLeaveCurrentLevel, so it must be zeroed before each fade starts.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level15 : MonoBehaviour
{
    /// <summary>
    /// Meant to be called every frame, since the hint chase scales by Time.deltaTime. It turns the
    /// left-button drag into a world-space delta, or swaps it for an automatic chase while a hint
    /// runs. It then clamps the delta so the hidden background center stays inside a 1024 by 768
    /// box. Finally it moves the background and every hidden-location item, cheat circle and point
    /// label by that same delta.
    /// </summary>
    public void PomeriElementeZbogZumiranjaSkrivenaLokacija()
    {
        // Pressing sets the previous position equal to the current one, so the first frame of a
        // drag produces no jump.
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 tempMousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = tempMousePos.x;
            mousePosY = tempMousePos.y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }
        // Releasing resets previous to current in the same way; the else branch below repeats this
        // on every frame the button is not held.
        if (Input.GetMouseButtonUp(0))
        {
            Vector3 tempMousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = tempMousePos.x;
            mousePosY = tempMousePos.y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // While the button is held, last frame's position becomes the previous one before the new
        // position is read. So mousePos minus oldMousePos is this frame's drag in world units.
        if (Input.GetMouseButton(0))
        {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            Vector3 tempMousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = tempMousePos.x;
            mousePosY = tempMousePos.y;
        }
        else
        {
            // With no button held the two positions are equal, so the delta below is zero and
            // nothing pans except during a hint.
            Vector3 tempMousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = tempMousePos.x;
            mousePosY = tempMousePos.y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // A drag only counts while the pointer is within ±512 by ±384 world units. Outside that
        // box previous is set to current, so the delta is zero; for example, a pointer at x = 600
        // stops panning.
        if (Mathf.Abs(mousePosX) <= 512f && Mathf.Abs(mousePosY) <= 384f)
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
        
        // During a hint the user's drag is thrown away and the view is instead pushed toward the
        // item the hint points at.
        if (hintUToku == true)
        {
            deltaMousePosX = 0f;
            deltaMousePosY = 0f;
            // The hinted item may sit up to 362 units horizontally and 234 vertically from the
            // center before the view chases it; both Y branches set the same limit.
            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 362f;

            if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
            }
            else
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
            }
            // The delta is already zero here, so these values are simply the hinted item's
            // absolute distance from the center on each axis.
            float provLokX = Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
            float provLokY = Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);

            // Past the X limit the view moves toward the item. A positive X shifts everything left
            // at 1000 units per second; a negative X shifts it right by MAX_POMERAJ_JURENJA_HINTA
            // per second. At deltaTime 0.0167, an item at x = 400 moves about 16.7 units per frame
            // until its distance falls to 362 or the clamp below stops it.
            if (provLokX > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
            {
                if(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
                {
                    deltaMousePosX = -1000 * Time.deltaTime;
                }
                else
                {
                    deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                }
            }

            // Same rule on Y: a positive Y moves everything down at 1000 units per second, a
            // negative Y moves it up by MAX_POMERAJ_JURENJA_HINTA per second.
            if (provLokY > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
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
        }

        // Cuts the delta to the room left before the center would pass ±512. For example, center
        // 500 with delta 20 becomes delta 12, leaving the center at 512. This also limits the hint
        // chase.
        if (skrivenaPozadinaCentarXOsa + deltaMousePosX > 512)
        {
            deltaMousePosX = 512 - skrivenaPozadinaCentarXOsa;
        }

        if (skrivenaPozadinaCentarXOsa + deltaMousePosX < -512)
        {
            deltaMousePosX = -512 - skrivenaPozadinaCentarXOsa;
        }

        // Same clamp on Y, keeping the center inside [-384, 384].
        if (skrivenaPozadinaCentarYOsa + deltaMousePosY > 384)
        {
            deltaMousePosY = 384 - skrivenaPozadinaCentarYOsa;
        }

        if (skrivenaPozadinaCentarYOsa + deltaMousePosY < -384)
        {
            deltaMousePosY = -384 - skrivenaPozadinaCentarYOsa;
        }

        // The clamped delta goes to the center and, in the loop below, to the items and point
        // labels, so they stay fixed relative to the background.
        skrivenaPozadinaCentarXOsa += deltaMousePosX;
        skrivenaPozadinaCentarYOsa += deltaMousePosY;

        // Only indices from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to
        // UKUPAN_BROJ_PREDMETA move; the lower indices are main-picture items and stay where they
        // are.
        for (int pp = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; pp < UKUPAN_BROJ_PREDMETA; pp++)
        {
            aktuelnaPozicijaXPredmeta[pp] += deltaMousePosX;
            aktuelnaPozicijaYPredmeta[pp] += deltaMousePosY;

            aktuelnaPozicijaXPoen[pp] += deltaMousePosX;
            aktuelnaPozicijaYPoen[pp] += deltaMousePosY;
        }

        // Stored coordinates stay centered on zero. POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU is
        // added only when writing transforms, which is why the clamp bounds above are symmetric
        // around 0.
        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1);

        for (int pp = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; pp < UKUPAN_BROJ_PREDMETA; pp++)
        {
            // Items and cheat circles are placed at z 0, while the background sits at z 1.
            predmeti[pp].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[pp] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[pp], 0);

            krugZaVaranje[pp].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[pp] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[pp], 0);

            // prikazPoena is written without the X offset. The SkrivenaLokacija copy adds it and
            // also subtracts KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, the same shift used for the
            // hidden menu text.
            prikazPoena[pp].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[pp], aktuelnaPozicijaYPoen[pp], 0);
            prikazPoenaSkrivenaLokacija[pp].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[pp] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[pp] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);

        }
    }

    public void IskljuciZumiranje()
    {
        // Both views return to scale 1 and their zoom flags are cleared; every scale written below
        // reads these two values.
        vrednostZumiranja = 1f;
        vrednostZumiranjaSkrivenaLokacija = 1f;

        zumiranjeUkljuceno = false;
        zumiranjeUkljucenoSkrivenaLokacija = false;

        //Zooming img
        int slikaZaZoom = 0;
        // Index 0 of mustraZoomIn is the sprite given to both zoom buttons further down.
        int slikaZaZoomSkrivenaLokacija = 0;

        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();

        PreuzmiPocetnePozicijePredmeta();

        PostaviSkaliranjeIspisaPredmeta();

        // Both pan centers go back to zero, undoing any drag the panning method accumulated.
        pozadinaCentarXOsa = 0;
        pozadinaCentarYOsa = 0;

        skrivenaPozadinaCentarXOsa = 0;
        skrivenaPozadinaCentarYOsa = 0;

        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1);
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);

        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[slikaZaZoom].GetComponent<SpriteRenderer>().sprite;

        zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[slikaZaZoomSkrivenaLokacija].GetComponent<SpriteRenderer>().sprite;


        // Main-picture items go to their base coordinates. Hidden items below get the same base
        // coordinates plus the hidden view's X offset, matching how the panning method writes
        // them.
        for (int pp = 0; pp < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; pp++)
        {
            predmeti[pp].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[pp], PREDMET_KOORDINATA_Y[pp], 1);
            predmeti[pp].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        for (int pp = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; pp < UKUPAN_BROJ_PREDMETA; pp++)
        {
            predmeti[pp].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[pp] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[pp], 1);
            predmeti[pp].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }

        portDoSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

        // Cheat circles use the same split as the items: base coordinates for the main picture and
        // the X offset for the hidden range.
        for (int pp = 0; pp < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; pp++)
        {
            krugZaVaranje[pp].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[pp], PREDMET_KOORDINATA_Y[pp], 1);
            krugZaVaranje[pp].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        for (int pp = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; pp < UKUPAN_BROJ_PREDMETA; pp++)
        {
            // Both zoom values are 1 at this point, so this scale equals the hidden view's scale.
            krugZaVaranje[pp].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[pp] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[pp], 1);
            krugZaVaranje[pp].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        // All 8 hint stars of each view are moved to fixed positions away from the picture; the
        // hidden copies also take the KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE shift.
        for (int pp = 0; pp < 8; pp++)
        {
            zvezdicaZaHint[pp].transform.localPosition = new Vector3(-927, -512, 1);
            zvezdicaZaHint[pp].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            zvezdicaZaHintSkriveneLokacije[pp].transform.localPosition = new Vector3(9073, -512 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
            zvezdicaZaHintSkriveneLokacije[pp].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }

        // Point labels for every item, in both ranges, return to their base coordinates in both
        // views.
        for (int pp = 0; pp < UKUPAN_BROJ_PREDMETA; pp++)
        {
            prikazPoena[pp].transform.localPosition = new Vector3(POEN_KOORDINATA_X[pp], POEN_KOORDINATA_Y[pp], 1);
            prikazPoena[pp].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            prikazPoenaSkrivenaLokacija[pp].transform.localPosition = new Vector3(POEN_KOORDINATA_X[pp] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[pp] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
            prikazPoenaSkrivenaLokacija[pp].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }

        // All 3000 star-point objects go to each view's origin, so both arrays need at least 3000
        // entries.
        for (int pp = 0; pp < 3000; pp++)
        {
            prikazZvezdicaPoen[pp].transform.localPosition = new Vector3(0, 0, 1);
            prikazZvezdicaPoen[pp].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            prikazZvezdicaPoenSkrivenaLokacija[pp].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
            prikazZvezdicaPoenSkrivenaLokacija[pp].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }

        // The hidden camera is switched off only after every transform has been reset.
        UgasiSkrivenuKameru();

    }

    /// <summary>
    /// Highlights the leave-menu button matching the hit object, whether main or hidden copy, and
    /// updates both copies. Index 1 of the mustra arrays is the hover sprite and index 0 the normal
    /// one, so hovering one button resets the other. Any other object returns false and changes no
    /// sprite.
    /// </summary>
    public bool MouseOverLeaveCurrentLevel(GameObject trenutniHitObjektZaIntersect)
    {
        bool bDaLiJeMouseOver = false;
        if (leaveCurrentLevelYes == trenutniHitObjektZaIntersect || leaveCurrentLevelYesSkrivenaLokacija == trenutniHitObjektZaIntersect)
        {
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            bDaLiJeMouseOver = true;
        }
        if (leaveCurrentLevelNo == trenutniHitObjektZaIntersect || leaveCurrentLevelNoSkrivenaLokacija == trenutniHitObjektZaIntersect)
        {
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
            bDaLiJeMouseOver = true;
        }
        return bDaLiJeMouseOver;
    }

    public void MouseNotOverLeaveCurrentLevel()
    {
        // Puts both buttons in both copies back to their normal sprite 0, whatever the pointer is
        // over.
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 for Yes, 2 for No, and 0 for any other object. The No check runs second, so it
    /// would win if one object matched both.
    /// </summary>
    public int PritisnutoDugmeLeaveCurrentLevel(GameObject trenutniHitObjektZaIntersect)
    {
        int iDaLiJePritisnutoDugme = 0;
        if (leaveCurrentLevelYes == trenutniHitObjektZaIntersect || leaveCurrentLevelYesSkrivenaLokacija == trenutniHitObjektZaIntersect)
        {
            iDaLiJePritisnutoDugme = 1;
        }
        if (leaveCurrentLevelNo == trenutniHitObjektZaIntersect || leaveCurrentLevelNoSkrivenaLokacija == trenutniHitObjektZaIntersect)
        {
            iDaLiJePritisnutoDugme = 2;
        }
        return iDaLiJePritisnutoDugme;
    }

    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
    {
        // Both leave-menu fades read and advance this timer, so it needs zeroing before each fade
        // starts.
        timeOfAnimationLeaveCurrentLevel = 0f;
    }

    /// <summary>
    /// Adds Time.deltaTime to the shared timer and maps it to a visibility of t / 0.25, capped at
    /// 1; for example, t = 0.1 gives 0.4. It returns true only once t is strictly above 0.25, so
    /// callers repeat it each frame until then.
    /// </summary>
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool bDaLiJeZavrsenFadeIn = false;

        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;

        float fVidljivostObjekta;

        fVidljivostObjekta = (timeOfAnimationLeaveCurrentLevel) / 0.25f;

        if (fVidljivostObjekta > 1)
        {
            fVidljivostObjekta = 1;
        }

        float fVidljivostPozadine = fVidljivostObjekta;

        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            bDaLiJeZavrsenFadeIn = true;
        }

        //Leave
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(fVidljivostObjekta, fVidljivostObjekta, fVidljivostObjekta, fVidljivostPozadine);
        // Menu renderers get a gray level and alpha both equal to visibility, fading from
        // transparent black up to their untinted colors.
        leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(fVidljivostObjekta, fVidljivostObjekta, fVidljivostObjekta, fVidljivostPozadine);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(fVidljivostObjekta, fVidljivostObjekta, fVidljivostObjekta, fVidljivostPozadine);
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(fVidljivostObjekta, fVidljivostObjekta, fVidljivostObjekta, fVidljivostPozadine);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(fVidljivostObjekta, fVidljivostObjekta, fVidljivostObjekta, fVidljivostPozadine);
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(fVidljivostObjekta, fVidljivostObjekta, fVidljivostObjekta, fVidljivostPozadine);

        //Naslov
        float fR;
        float fG;
        float fB;
        float fA;

        // Every channel of the title color is scaled, so at visibility 0.4 a white title becomes
        // (0.4, 0.4, 0.4, 0.4).
        fR = zavrsniColorNaslov.r * fVidljivostObjekta;
        fG = zavrsniColorNaslov.g * fVidljivostObjekta;
        fB = zavrsniColorNaslov.b * fVidljivostObjekta;
        fA = zavrsniColorNaslov.a * fVidljivostPozadine;

        textUMeniju[0].color = new Color(fR, fG, fB, fA);
        textUMenijuSkrivenaLokacija[0].color = new Color(fR, fG, fB, fA);

        //Text
        for (int pp = 1; pp < 10; pp++)
        {
            // Rows 1 through 9 share the body color; row 0 holds the title.
            fR = zavrsniKolorText.r * fVidljivostObjekta;
            fG = zavrsniKolorText.g * fVidljivostObjekta;
            fB = zavrsniKolorText.b * fVidljivostObjekta;
            fA = zavrsniKolorText.a * fVidljivostPozadine;

            textUMeniju[pp].color = new Color(fR, fG, fB, fA);
            textUMenijuSkrivenaLokacija[pp].color = new Color(fR, fG, fB, fA);
        }

        return bDaLiJeZavrsenFadeIn;

        
    }

    /// <summary>
    /// Mirror of the fade-in: visibility is 1 - t / 0.25, floored at 0; for example, t = 0.2 gives
    /// 0.2. Because the done test is strictly greater than 0.25, a frame landing exactly on 0.25
    /// shows visibility 0 but still returns false.
    /// </summary>
    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool bDaLiJeZavrsenFadeOut = false;

        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;

        float fVidljivostObjekta;

        fVidljivostObjekta = 1f - ((timeOfAnimationLeaveCurrentLevel) / 0.25f);

        if (fVidljivostObjekta < 0)
        {
            fVidljivostObjekta = 0;
        }

        float fVidljivostPozadine = fVidljivostObjekta;

        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            bDaLiJeZavrsenFadeOut = true;
        }

        //Leave
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(fVidljivostObjekta, fVidljivostObjekta, fVidljivostObjekta, fVidljivostPozadine);
        leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(fVidljivostObjekta, fVidljivostObjekta, fVidljivostObjekta, fVidljivostPozadine);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(fVidljivostObjekta, fVidljivostObjekta, fVidljivostObjekta, fVidljivostPozadine);
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(fVidljivostObjekta, fVidljivostObjekta, fVidljivostObjekta, fVidljivostPozadine);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(fVidljivostObjekta, fVidljivostObjekta, fVidljivostObjekta, fVidljivostPozadine);
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(fVidljivostObjekta, fVidljivostObjekta, fVidljivostObjekta, fVidljivostPozadine);

        //Naslov
        float fR;
        float fG;
        float fB;
        float fA;

        fR = zavrsniColorNaslov.r * fVidljivostObjekta;
        fG = zavrsniColorNaslov.g * fVidljivostObjekta;
        fB = zavrsniColorNaslov.b * fVidljivostObjekta;
        // In the fade-out, title and body alpha are scaled by the same visibility as their color
        // channels.
        fA = zavrsniColorNaslov.a * fVidljivostObjekta;

        textUMeniju[0].color = new Color(fR, fG, fB, fA);
        textUMenijuSkrivenaLokacija[0].color = new Color(fR, fG, fB, fA);

        //Text
        for (int pp = 1; pp < 10; pp++)
        {
            fR = zavrsniKolorText.r * fVidljivostObjekta;
            fG = zavrsniKolorText.g * fVidljivostObjekta;
            fB = zavrsniKolorText.b * fVidljivostObjekta;
            fA = zavrsniKolorText.a * fVidljivostObjekta;

            textUMeniju[pp].color = new Color(fR, fG, fB, fA);
            textUMenijuSkrivenaLokacija[pp].color = new Color(fR, fG, fB, fA);
        }

        return bDaLiJeZavrsenFadeOut;


    }

    /// <summary>
    /// Shows both copies of the leave menu and its backdrop. It fills all ten text rows of both
    /// copies from stringoviZaLeaveCurrentLevel, which must hold at least ten entries. Row 0 gets
    /// the title font size and rows 1 to 9 the text size.
    /// </summary>
    public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
    {
        leaveCurrentLevelPozadina.SetActive(true);
        leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(true);
        leaveCurrentLevelYes.SetActive(true);
        leaveCurrentLevelYesSkrivenaLokacija.SetActive(true);
        leaveCurrentLevelNo.SetActive(true);
        leaveCurrentLevelNoSkrivenaLokacija.SetActive(true);

        slikaZaMenijeULevelu.SetActive(true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);


        for (int pp = 0; pp < 10; pp++)
        {
            textUMeniju[pp].text = stringoviZaLeaveCurrentLevel[pp];
            textUMenijuSkrivenaLokacija[pp].text = stringoviZaLeaveCurrentLevel[pp];

            if (pp == 0)
            {
                textUMeniju[pp].fontSize = fontSizeNaslov;
                textUMenijuSkrivenaLokacija[pp].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[pp].fontSize = fontSizeText;
                textUMenijuSkrivenaLokacija[pp].fontSize = fontSizeText;
            }
        }

        // Only rows 0 to 2 are laid out, at y 150, 30 and
        // LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y; rows 3 to 9 go to the origin.
        textUMeniju[0].transform.localPosition = new Vector3(0, 150, 1);
        textUMeniju[1].transform.localPosition = new Vector3(0, 30, 1);
        textUMeniju[2].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1);
        textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);

        // The hidden copy is shifted right by the hidden view's X offset and down by
        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, as the hidden point labels are.
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 150 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 30 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);

        // The hidden copy's unused rows also go to the origin, without the hidden-view offset.
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
        
    }

    public void DeaktivirajLeaveCurrentLevel()
    {
        // Only hides the objects; colors, sprites and texts keep their last values for the next
        // activation.
        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelYesSkrivenaLokacija.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);
        leaveCurrentLevelNoSkrivenaLokacija.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
    }

    public void ZatamniLeaveCurrentLevel()
    {
        //Leave
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        // Sets every leave-menu renderer and all ten text rows in both copies to fully transparent
        // black. This matches what a fade-in shows at time zero and what a fade-out reaches at its
        // end.
        leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        //Text
        for (int pp = 0; pp < 10; pp++)
        {
            textUMeniju[pp].color = new Color(0f, 0f, 0f, 0f);
            textUMenijuSkrivenaLokacija[pp].color = new Color(0f, 0f, 0f, 0f);
        }

    }

    //Times Up
    public bool MouseOverTimesUp(GameObject trenutniHitObjektZaIntersect)
    {
        // The times-up menu has a single Try Again button. Hovering either copy switches both to
        // hover sprite 1 and returns true; anything else returns false with no sprite change.
        bool bDaLiJeMouseOver = false;
        if (timesUpTryAgain == trenutniHitObjektZaIntersect || timesUpTryAgainSkrivenaLokacija == trenutniHitObjektZaIntersect)
        {
            timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            bDaLiJeMouseOver = true;
        }
        return bDaLiJeMouseOver;
    }

    public void MouseNotOverTimesUp()
    {
        // Restores the normal sprite 0 on both Try Again copies, whatever the pointer is over.
        timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
        timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
    }

    public int PritisnutoDugmeTimesUp(GameObject trenutniHitObjektZaIntersect)
    {
        // Returns 1 when either Try Again copy is hit and 0 for any other object.
        int iDaLiJePritisnutoDugme = 0;
        if (timesUpTryAgain == trenutniHitObjektZaIntersect || timesUpTryAgainSkrivenaLokacija == trenutniHitObjektZaIntersect)
        {
            iDaLiJePritisnutoDugme = 1;
        }
        return iDaLiJePritisnutoDugme;
    }

    public void SetTimeOfAnimationTimesUpToZero()
    {
        // Resets the times-up animation timer, which is kept apart from the leave-menu timer.
        timeOfAnimationTimesUp = 0f;
    }
}
