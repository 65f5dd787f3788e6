/*
 * Pans the hidden-location scene with the mouse, resets both views when zoom is switched off, and
 * drives the "leave current level" and "times up" menus. Each frame the pan method turns mouse
 * movement into a world-space delta. During a hint it replaces that delta with an automatic move
 * toward the hinted item, clamps the background centre, and shifts the hidden-location items,
 * their circles and point labels by the same amount. The menu methods act on each main-view object
 * and its hidden-location copy together, so both views stay in step. The fade methods add to a
 * shared timer that has to be zeroed with SetTimeOfAnimationLeaveCurrentLevelToZero before each
 * fade starts.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level08 : MonoBehaviour
{
    /// <summary>
    /// Works out this frame's pan delta from the mouse and applies it only to the background of the
    /// hidden location and to items with indices from
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA. Items in the
    /// main picture are never moved here.
    /// </summary>
    public void PomeriElementeZbogZumiranjaSkrivenaLokacija()
    {
        // On the press frame, old and current positions are set equal. The held-button block below
        // then also runs and rereads the same cursor, so the first frame of a drag gives a delta
        // of 0 instead of a jump from a stale stored position.
        if (Input.GetMouseButtonDown(0))
        {
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // On release, old and current are equalised as well, so a drag that ends leaves no
        // leftover delta.
        if (Input.GetMouseButtonUp(0))
        {
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // Holding the button moves the previous current value into old before rereading, so the
        // delta is exactly the cursor travel since the last frame.
        if (Input.GetMouseButton(0)) //za svaki frejm ispitujemo da li je dugme misa pritisnuto
        {
            oldMousePosX = mousePosX; //ako je dugme pritisnuto,upisujemo vrednost trenutne pozicije misa u promenljvivu staraPozicija, i tek nakon toga pozicija misa se azurira
            oldMousePosY = mousePosY;

            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x; //azuriramo trenutnu poziciju misa
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
        }
        else
        {
            // With the button up, old equals current, so merely moving the cursor never pans the
            // scene.
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // A delta is kept only while the cursor's world position lies within ±512 on X and ±384 on
        // Y. Outside that window, old is snapped to current and the delta becomes 0. Example: a
        // drag from x 100 to x 120 gives deltaX 20, while a cursor at x 600 gives 0.
        if (Mathf.Abs(mousePosX) <= 512 && Mathf.Abs(mousePosY) <= 384)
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

        // While a hint is running, the player's drag is discarded and the delta is recomputed so
        // the whole scene slides until the hinted item is inside the limits set below.
        if (hintUToku == true)
        {
            deltaMousePosX = 0.0f;
            deltaMousePosY = 0.0f;

            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 512.0f - 150.0f; //oduzimamo polovinu sirine predmeta

            if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0) //u ovom uslovu oduzimamo polovinu visine predmeta; oduzimamo ove konstante da bi objekt koji pokazuje hint bio potpuno u vidljivom delu ekrana, i tek na tom mestu da se zaustavi
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 384.0f - 150.0f;
            }
            else
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 384.0f - 150.0f;
            }

            // Because the delta was just zeroed, these distances are simply the absolute current
            // coordinates of the hinted item.
            float rastojanjePredmetaHintaOdCentraEkranaPoXOsi = Mathf.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
            float rastojanjePredmetaHintaOdCentraEkranaPoYOsi = Mathf.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);

            // When the item is past the X limit of 362 (for example at x 400), the scene moves
            // toward the centre. A positive coordinate gives a negative step of 1000 units per
            // second, about -16.7 per frame at 60 fps, and a negative coordinate uses
            // MAX_POMERAJ_JURENJA_HINTA per second. Inside the limit, the X delta stays 0.
            if (rastojanjePredmetaHintaOdCentraEkranaPoXOsi > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
            {
                if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
                {
                    deltaMousePosX = (-1000.0f) * Time.deltaTime;
                }
                else
                {
                    deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                }
            }

            // Same rule for Y with a limit of 234, so the hinted item can be pulled in on both
            // axes at once.
            if (rastojanjePredmetaHintaOdCentraEkranaPoYOsi > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
            {
                if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
                {
                    deltaMousePosY = (-1000.0f) * Time.deltaTime;
                }
                else
                {
                    deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                }
            }
        }

        // Clamps the background centre to ±512 on X and ±384 on Y by shrinking the delta so the
        // centre lands exactly on the bound. Example: centre 500 and delta 30 give delta 12 and
        // centre 512. This also stops a hint-driven move at the edge.
        if ((skrivenaPozadinaCentarXOsa + deltaMousePosX) > 512.0f)
        {
            deltaMousePosX = 512.0f - skrivenaPozadinaCentarXOsa;
        }

        if ((skrivenaPozadinaCentarXOsa + deltaMousePosX) < (-512.0f))
        {
            deltaMousePosX = (-512.0f) - skrivenaPozadinaCentarXOsa;
        }

        if ((skrivenaPozadinaCentarYOsa + deltaMousePosY) > 384.0f)
        {
            deltaMousePosY = 384.0f - skrivenaPozadinaCentarYOsa;
        }

        if ((skrivenaPozadinaCentarYOsa + deltaMousePosY) < (-384.0f))
        {
            deltaMousePosY = (-384.0f) - skrivenaPozadinaCentarYOsa;
        }

        // The centre is committed only after clamping. Every object below is shifted by the same
        // clamped delta, which keeps the items aligned with the background.
        skrivenaPozadinaCentarXOsa = skrivenaPozadinaCentarXOsa + deltaMousePosX;
        skrivenaPozadinaCentarYOsa = skrivenaPozadinaCentarYOsa + deltaMousePosY;

        // Item and point-label coordinates are stored without the camera X offset and accumulate
        // the delta each frame. The offset is added only when the transforms are written below.
        for (int IndexPredmeta2 = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; IndexPredmeta2 < UKUPAN_BROJ_PREDMETA; IndexPredmeta2++)
        {
            aktuelnaPozicijaXPredmeta[IndexPredmeta2] = aktuelnaPozicijaXPredmeta[IndexPredmeta2] + deltaMousePosX;
            aktuelnaPozicijaYPredmeta[IndexPredmeta2] = aktuelnaPozicijaYPredmeta[IndexPredmeta2] + deltaMousePosY;

            aktuelnaPozicijaXPoen[IndexPredmeta2] = aktuelnaPozicijaXPoen[IndexPredmeta2] + deltaMousePosX;
            aktuelnaPozicijaYPoen[IndexPredmeta2] = aktuelnaPozicijaYPoen[IndexPredmeta2] + deltaMousePosY;
        }

        // The background keeps a Z of 1, while the moved items and labels below are placed at Z 0.
        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1.0f);

        for (int IndexPredmeta3 = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; IndexPredmeta3 < UKUPAN_BROJ_PREDMETA; IndexPredmeta3++)
        {
            // Each item and its krugZaVaranje object get identical positions, so the circle
            // follows the item while panning.
            predmeti[IndexPredmeta3].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[IndexPredmeta3] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[IndexPredmeta3], 0.0f);

            krugZaVaranje[IndexPredmeta3].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[IndexPredmeta3] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[IndexPredmeta3], 0.0f);

            // prikazPoena uses the stored point coordinates as they are. The hidden-location copy
            // adds the camera X offset and subtracts KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
            prikazPoena[IndexPredmeta3].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[IndexPredmeta3], aktuelnaPozicijaYPoen[IndexPredmeta3], 0.0f);

            prikazPoenaSkrivenaLokacija[IndexPredmeta3].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[IndexPredmeta3] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[IndexPredmeta3] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
        }
    }



    /// <summary>
    /// Returns both views to the unzoomed state: zoom factors go to 1, zoom flags go off, animation
    /// and point state is reinitialised, and every object is placed back at its configured
    /// coordinates at scale 1. The hidden camera is turned off as the last step.
    /// </summary>
    public void IskljuciZumiranje()
    {
        vrednostZumiranja = 1.0f;
        vrednostZumiranjaSkrivenaLokacija = 1.0f;

        zumiranjeUkljuceno = false;
        zumiranjeUkljucenoSkrivenaLokacija = false;

        // Both indices are 0, so both zoom buttons below get the sprite of mustraZoomIn[0].
        int IndexMustre, IndexMustre2;

        IndexMustre = 0;
        IndexMustre2 = 0;



        // These helpers run before any transform is written. The rest of the method depends on the
        // state they prepare, for example the coordinate arrays.
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();

        PreuzmiPocetnePozicijePredmeta();
        PostaviSkaliranjeIspisaPredmeta();

        // The centres are reset to 0 because PomeriElementeZbogZumiranjaSkrivenaLokacija clamps
        // and accumulates from skrivenaPozadinaCentar. A stale value would shift the next pan.
        pozadinaCentarXOsa = 0.0f;
        pozadinaCentarYOsa = 0.0f;

        skrivenaPozadinaCentarXOsa = 0.0f;
        skrivenaPozadinaCentarYOsa = 0.0f;

        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1.0f);
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);



        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[IndexMustre].GetComponent<SpriteRenderer>().sprite;

        zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[IndexMustre2].GetComponent<SpriteRenderer>().sprite;



        // Items in the main picture use their raw coordinates. The hidden-location range starting
        // at UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI is offset by
        // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU on X.
        for (int IndexPredmeta2 = 0; IndexPredmeta2 < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; IndexPredmeta2++)
        {
            predmeti[IndexPredmeta2].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[IndexPredmeta2], PREDMET_KOORDINATA_Y[IndexPredmeta2], 1.0f);
            predmeti[IndexPredmeta2].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }

        for (int IndexPredmeta2 = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; IndexPredmeta2 < UKUPAN_BROJ_PREDMETA; IndexPredmeta2++)
        {
            predmeti[IndexPredmeta2].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[IndexPredmeta2] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[IndexPredmeta2], 1.0f);
            predmeti[IndexPredmeta2].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }



        // The port to the hidden background and its circle share the same coordinates and scale,
        // so they coincide after the reset.
        portDoSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1.0f);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);



        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1.0f);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);



        for (int IndexPredmeta2 = 0; IndexPredmeta2 < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; IndexPredmeta2++)
        {
            krugZaVaranje[IndexPredmeta2].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[IndexPredmeta2], PREDMET_KOORDINATA_Y[IndexPredmeta2], 1.0f);
            krugZaVaranje[IndexPredmeta2].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }

        for (int IndexPredmeta2 = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; IndexPredmeta2 < UKUPAN_BROJ_PREDMETA; IndexPredmeta2++)
        {
            krugZaVaranje[IndexPredmeta2].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[IndexPredmeta2] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[IndexPredmeta2], 1.0f);
            krugZaVaranje[IndexPredmeta2].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }



        //Predmeti koji se pojavljuju kada igrac pritisne hint:
        for (int IndexPredmeta2 = 0; IndexPredmeta2 < 8; IndexPredmeta2++)
        {
            // All eight hint stars are parked at one fixed position and rescaled. The loop bound
            // of 8 requires zvezdicaZaHint to hold at least eight entries.
            zvezdicaZaHint[IndexPredmeta2].transform.localPosition = new Vector3(-927.0f, -512.0f, 1.0f);
            zvezdicaZaHint[IndexPredmeta2].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }

        //Predmet koji se pojavljuju kada igrac pritisne hint u slici koja predstavlja skrivenu lokaciju:
        for (int IndexPredmeta2 = 0; IndexPredmeta2 < 8; IndexPredmeta2++)
        {
            // The hidden-location stars are parked at a spot shifted down by
            // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, the same Y shift used for the other
            // hidden-location copies.
            zvezdicaZaHintSkriveneLokacije[IndexPredmeta2].transform.localPosition = new Vector3(9073.0f, -512.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
            zvezdicaZaHintSkriveneLokacije[IndexPredmeta2].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }



        // The point labels cover both item ranges. Each label returns to POEN_KOORDINATA, and its
        // hidden-location copy gets the camera X offset and the Y shift.
        for (int IndexPredmeta2 = 0; IndexPredmeta2 < UKUPAN_BROJ_PREDMETA; IndexPredmeta2++)
        {
            prikazPoena[IndexPredmeta2].transform.localPosition = new Vector3(POEN_KOORDINATA_X[IndexPredmeta2], POEN_KOORDINATA_Y[IndexPredmeta2], 1.0f);
            prikazPoena[IndexPredmeta2].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            prikazPoenaSkrivenaLokacija[IndexPredmeta2].transform.localPosition = new Vector3(POEN_KOORDINATA_X[IndexPredmeta2] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[IndexPredmeta2] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
            prikazPoenaSkrivenaLokacija[IndexPredmeta2].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }



        // A fixed count of 3000 point-star objects per view is reset to the origin of its view.
        // Both arrays must hold at least 3000 entries.
        for (int IndexPredmeta2 = 0; IndexPredmeta2 < 3000; IndexPredmeta2++)
        {
            prikazZvezdicaPoen[IndexPredmeta2].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
            prikazZvezdicaPoen[IndexPredmeta2].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

            prikazZvezdicaPoenSkrivenaLokacija[IndexPredmeta2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
            prikazZvezdicaPoenSkrivenaLokacija[IndexPredmeta2].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }

        // The hidden camera is switched off only after every object in both views has been
        // repositioned and rescaled.
        UgasiSkrivenuKameru();
    }



    /// <summary>
    /// Highlights the hovered Yes or No in both the main and hidden copies and resets the other
    /// button. Sprite 1 is highlighted and sprite 0 is normal. If pogodjeniObjekat matches neither button,
    /// nothing changes and false is returned.
    /// </summary>
    public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat)
    {
        bool mouseJeIznadNekogOdDugmadiIzMenijaLeaveCurrentLevel = false;

        // Yes is checked before No. If one object matched both, the No block would run second and
        // its sprites would win.
        if (leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat)
        {
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;

            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;

            mouseJeIznadNekogOdDugmadiIzMenijaLeaveCurrentLevel = true;
        }

        if (leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat)
        {
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;

            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;

            mouseJeIznadNekogOdDugmadiIzMenijaLeaveCurrentLevel = true;
        }

        // True only when pogodjeniObjekat is one of the four button objects.
        return mouseJeIznadNekogOdDugmadiIzMenijaLeaveCurrentLevel;
    }

    /// <summary>
    /// Puts both buttons in both views back to sprite 0. This is the normal state
    /// MouseOverLeaveCurrentLevel uses for the button that is not hovered.
    /// </summary>
    public void MouseNotOverLeaveCurrentLevel()
    {
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;

        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
    }


    /// <summary>
    /// Returns 1 for Yes, 2 for No and 0 for anything else, with the copy in either view counting.
    /// Because No is checked last, it wins if an object matched both.
    /// </summary>
    public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat)
    {
        int redniBrojDugmeta = 0;

        if (leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat)
        {
            redniBrojDugmeta = 1;
        }

        if (leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat)
        {
            redniBrojDugmeta = 2;
        }

        return redniBrojDugmeta;
    }



    /// <summary>
    /// Both fade methods add Time.deltaTime to timeOfAnimationLeaveCurrentLevel and decide
    /// completion from it. It has to be zeroed before each fade, or the fade ends at once.
    /// </summary>
    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
    {
        timeOfAnimationLeaveCurrentLevel = 0.0f;
    }

    /// <summary>
    /// Called once per frame. The fade level rises linearly over 0.25 s and is capped at 1.
    /// Example: after 0.1 s it is 0.4. Returns true once the timer passes 0.25.
    /// </summary>
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaMenijaLeaveCurrentLevelIskljucena = false;

        timeOfAnimationLeaveCurrentLevel = timeOfAnimationLeaveCurrentLevel + Time.deltaTime;

        float alphaBackgroung = (timeOfAnimationLeaveCurrentLevel / 0.25f);

        if (alphaBackgroung > 1.0f)
        {
            alphaBackgroung = 1.0f;
        }

        // Text alpha equals the fade level, so the background and buttons are tinted from
        // (0,0,0,0) to (1,1,1,1) as the level grows.
        float alphaText = alphaBackgroung;

        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            animacijaMenijaLeaveCurrentLevelIskljucena = true;
        }



        //U nastavku ove funkcije se pozadina meni-ja animira:
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(alphaBackgroung, alphaBackgroung, alphaBackgroung, alphaText);
        leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaBackgroung, alphaBackgroung, alphaBackgroung, alphaText);

        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(alphaBackgroung, alphaBackgroung, alphaBackgroung, alphaText);
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaBackgroung, alphaBackgroung, alphaBackgroung, alphaText);

        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(alphaBackgroung, alphaBackgroung, alphaBackgroung, alphaText);
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaBackgroung, alphaBackgroung, alphaBackgroung, alphaText);



        float alpha = 0.0f;

        alpha = zavrsniColorNaslov.r * alphaBackgroung;
        float redColor = alpha;

        alpha = zavrsniColorNaslov.g * alphaBackgroung;
        float greenColor = alpha;

        alpha = zavrsniColorNaslov.b * alphaBackgroung;
        float blueColor = alpha;

        alpha = zavrsniColorNaslov.a * alphaText;
        float alphaTextColor = alpha;

        textUMeniju[0].color = new Color(redColor, greenColor, blueColor, alphaTextColor);
        textUMenijuSkrivenaLokacija[0].color = new Color(redColor, greenColor, blueColor, alphaTextColor);



        for (int IndexLinijeTeksta = 1; IndexLinijeTeksta < 10; IndexLinijeTeksta++)
        {
            alpha = zavrsniKolorText.r * alphaBackgroung;
            redColor = alpha;

            alpha = zavrsniKolorText.g * alphaBackgroung;
            greenColor = alpha;

            alpha = zavrsniKolorText.b * alphaBackgroung;
            blueColor = alpha;

            alpha = zavrsniKolorText.a * alphaText;
            alphaTextColor = alpha;

            textUMeniju[IndexLinijeTeksta].color = new Color(redColor, greenColor, blueColor, alphaTextColor);
            textUMenijuSkrivenaLokacija[IndexLinijeTeksta].color = new Color(redColor, greenColor, blueColor, alphaTextColor);
        }

        return animacijaMenijaLeaveCurrentLevelIskljucena;
    }

    /// <summary>
    /// Mirror of LevelFadeInLeaveCurrentLevel: the level is 1 - t/0.25, clamped at 0. Example: at t
    /// = 0.1 it is 0.6. When true is returned, everything has been drawn at alpha 0.
    /// </summary>
    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaMenijaLeaveCurrentLevelIskljucena = false;

        timeOfAnimationLeaveCurrentLevel = timeOfAnimationLeaveCurrentLevel + Time.deltaTime;

        float alphaBackgroung = 1.0f - (timeOfAnimationLeaveCurrentLevel / 0.25f);

        if (alphaBackgroung < 0.0f)
        {
            alphaBackgroung = 0.0f;
        }

        float alphaText = alphaBackgroung;

        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            animacijaMenijaLeaveCurrentLevelIskljucena = true;
        }



        //U nastavku ove funkcije se pozadina meni-ja animira:
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(alphaBackgroung, alphaBackgroung, alphaBackgroung, alphaText);
        leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaBackgroung, alphaBackgroung, alphaBackgroung, alphaText);

        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(alphaBackgroung, alphaBackgroung, alphaBackgroung, alphaText);
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaBackgroung, alphaBackgroung, alphaBackgroung, alphaText);

        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(alphaBackgroung, alphaBackgroung, alphaBackgroung, alphaText);
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alphaBackgroung, alphaBackgroung, alphaBackgroung, alphaText);



        float alpha = 0.0f;

        alpha = zavrsniColorNaslov.r * alphaBackgroung;
        float redColor = alpha;

        alpha = zavrsniColorNaslov.g * alphaBackgroung;
        float greenColor = alpha;

        alpha = zavrsniColorNaslov.b * alphaBackgroung;
        float blueColor = alpha;

        alpha = zavrsniColorNaslov.a * alphaText;
        float alphaTextColor = alpha;

        textUMeniju[0].color = new Color(redColor, greenColor, blueColor, alphaTextColor);
        textUMenijuSkrivenaLokacija[0].color = new Color(redColor, greenColor, blueColor, alphaTextColor);



        for (int IndexLinijeTeksta = 1; IndexLinijeTeksta < 10; IndexLinijeTeksta++)
        {
            alpha = zavrsniKolorText.r * alphaBackgroung;
            redColor = alpha;

            alpha = zavrsniKolorText.g * alphaBackgroung;
            greenColor = alpha;

            alpha = zavrsniKolorText.b * alphaBackgroung;
            blueColor = alpha;

            alpha = zavrsniKolorText.a * alphaText;
            alphaTextColor = alpha;

            textUMeniju[IndexLinijeTeksta].color = new Color(redColor, greenColor, blueColor, alphaTextColor);
            textUMenijuSkrivenaLokacija[IndexLinijeTeksta].color = new Color(redColor, greenColor, blueColor, alphaTextColor);
        }

        return animacijaMenijaLeaveCurrentLevelIskljucena;
    }



    /// <summary>
    /// Shows the menu objects in both views and fills ten text lines from the string array. The
    /// array must have at least ten entries, or indexing throws IndexOutOfRangeException.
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


        for (int IndexStringaZaLeaveCurrentLevel = 0; IndexStringaZaLeaveCurrentLevel < 10; IndexStringaZaLeaveCurrentLevel++)
        {
            textUMeniju[IndexStringaZaLeaveCurrentLevel].text = stringoviZaLeaveCurrentLevel[IndexStringaZaLeaveCurrentLevel];
            textUMenijuSkrivenaLokacija[IndexStringaZaLeaveCurrentLevel].text = stringoviZaLeaveCurrentLevel[IndexStringaZaLeaveCurrentLevel];

            if (IndexStringaZaLeaveCurrentLevel == 0)
            {
                textUMeniju[IndexStringaZaLeaveCurrentLevel].fontSize = fontSizeNaslov;
                textUMenijuSkrivenaLokacija[IndexStringaZaLeaveCurrentLevel].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[IndexStringaZaLeaveCurrentLevel].fontSize = fontSizeText;
                textUMenijuSkrivenaLokacija[IndexStringaZaLeaveCurrentLevel].fontSize = fontSizeText;
            }
        }


        // Only the first three lines get layout positions: y 150, y 30 and
        // LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y. Their hidden-location copies are moved
        // by the camera X offset and shifted down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
        textUMeniju[0].transform.localPosition = new Vector3(0.0f, 150.0f, 1.0f);
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 150.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

        textUMeniju[1].transform.localPosition = new Vector3(0.0f, 30.0f, 1.0f);
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 30.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

        textUMeniju[2].transform.localPosition = new Vector3(0.0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1.0f);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

        textUMeniju[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);

        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
    }

    /// <summary>
    /// Hides the same eight objects AktivirajLeaveCurrentLevel shows. The text objects are left
    /// active, so their colours are not changed here.
    /// </summary>
    public void DeaktivirajLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(false);

        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelYesSkrivenaLokacija.SetActive(false);

        leaveCurrentLevelNo.SetActive(false);
        leaveCurrentLevelNoSkrivenaLokacija.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
    }

    /// <summary>
    /// Sets every menu part and all ten text lines in both views to fully transparent black. This
    /// is the same colour LevelFadeInLeaveCurrentLevel produces when its timer is 0.
    /// </summary>
    public void ZatamniLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);


        for (int IndexLinijeTeksta = 0; IndexLinijeTeksta < 10; IndexLinijeTeksta++)
        {
            textUMeniju[IndexLinijeTeksta].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
            textUMenijuSkrivenaLokacija[IndexLinijeTeksta].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }



    /// <summary>
    /// Same hover pattern as the leave menu but with a single button. When the object does not
    /// match, no sprite changes and false is returned, so resetting is left to MouseNotOverTimesUp.
    /// </summary>
    public bool MouseOverTimesUp(GameObject pogodjeniObjekat)
    {
        bool mouseJeIznadDugmetaTimesUpTryAgain = false;

        if (timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat)
        {
            timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;

            mouseJeIznadDugmetaTimesUpTryAgain = true;
        }
        return mouseJeIznadDugmetaTimesUpTryAgain;
    }

    /// <summary>
    /// Restores the Try Again button in both views to sprite 0.
    /// </summary>
    public void MouseNotOverTimesUp()
    {
        timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
        timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 when either view's Try Again object is given, otherwise 0.
    /// </summary>
    public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat)
    {
        int redniBrojDugmeta = 0;

        if (timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat)
        {
            redniBrojDugmeta = 1;
        }

        return redniBrojDugmeta;
    }



    /// <summary>
    /// Zeroes timeOfAnimationTimesUp, the times-up counterpart of the leave-menu timer reset.
    /// </summary>
    public void SetTimeOfAnimationTimesUpToZero()
    {
        timeOfAnimationTimesUp = 0.0f;
    }
}
