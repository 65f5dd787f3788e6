/*
 * Pans the hidden location by mouse drag or hint-driven auto-scroll, resets zoom and layout for
 * both the main picture and the hidden location, and drives the leave-current-level and times-up
 * menus. The pan routine is meant to run each frame. It turns mouse movement into one delta,
 * clamps it, and applies the same delta to the hidden background and to every hidden-location
 * item, so all of them stay aligned. Each menu element has a twin in the hidden location, offset
 * by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU in X and KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE in Y,
 * and every hover, click or fade touches both twins. The fade methods share
 * timeOfAnimationLeaveCurrentLevel, so it must be reset to zero before each fade sequence starts.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Level17:MonoBehaviour
{



    /// <summary>
    /// Per-frame pan of the hidden location. The delta is the mouse's world-space movement since
    /// the previous frame while button 0 is held, and zero otherwise. For example, if the mouse is
    /// held, its previous world x was 100 and it is now 130, deltaMousePosX is 30, and the hidden
    /// background and its items all move 30 to the right. Only items from index
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA are moved;
    /// main-picture items are untouched.
    /// </summary>
    public void PomeriElementeZbogZumiranjaSkrivenaLokacija()
    {
        /*
        * Kada igrac pritisne dugme misa ostvaricemo celokupno pomeranje u osi Y.
        * Kako bi nam pomeranje bilo za svako napredovanje misa, i upisali novu vrednost u liniju oldMousePosY,
        * ovu operaciju moramo raditi samo jednom kada postoji pritisnuto dugme misa, jer iako je pritisnuto
        * mozda igrac nije pomerao mis. Stoga funckija update mora imati dve mogucnosti, ima nove vrednosti
        * misa kao i da ih nema, jer mis se mozda ne pomerao.
        *
        */


        if (Input.GetMouseButtonDown(0))
        {
            // pozovi jednom

            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

            // Old and new are made equal on the press frame. The held branch below then copies
            // this same value into old, so the first drag frame yields a delta of 0 instead of a
            // jump from a stale position.
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;

        }


        if (Input.GetMouseButtonUp(0))
        {
            // pozovi jednom

            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

            // On the release frame GetMouseButton(0) is already false, so the else branch below
            // also keeps the delta at zero.
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;

        }




        // While held, old takes last frame's position before new is read, which makes the
        // difference a one-frame step. When not held, old equals new, so the delta is zero and
        // only the tracked position is refreshed.
        if (Input.GetMouseButton(0))
        {
            // pozovi u svakom update-u
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;

            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
        }
        else
        {
            // pozovi u svakom update-u

            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;

        }


        // Movement counts only while the pointer is inside ±512 by ±384 world units. Outside that
        // range old is set to new, so the delta is 0. For example, a pointer at x = 600 does not
        // pan even while dragging.
        if ((System.Math.Abs(mousePosX) <= 512.0f) && (System.Math.Abs(mousePosY) <= 384.0f))
        {
            deltaMousePosX = mousePosX - oldMousePosX;
            deltaMousePosY = mousePosY - oldMousePosY;
        }
        else
        {
            // mis se otisao izvan ekrana u ravnini Z=0
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            deltaMousePosX = mousePosX - oldMousePosX;
            deltaMousePosY = mousePosY - oldMousePosY;
        }


        // During a hint, user drag is discarded and the view auto-scrolls instead. Because the
        // delta is zeroed first, the distances below are simply the absolute current coordinates
        // of the hinted item.
        if (hintUToku == true)
        {
            // setuj delta mis da bude nula

            deltaMousePosX = 0.0f;
            deltaMousePosY = 0.0f;

            // ovde zadamo rastojanje od centra ekrana do predmeta na koji pokazuje hint, tako da on na tom predmetu ostane
            //  najduze moguce, a da se njegov centar ne pomera iz ekrana

            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 362.0f;

            // The Y limit comes out as 234 whether the hinted item lies above or below the centre.
            if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
            }
            else
            { maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
            }



            // pomeri pozadinu tako da hint pokazuje na predmet, pri cemu se predmet ne pomera preko centra ekrana

            float rastojanjeCentraOdPredmetaXOsa =
                  (float)System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);

            float rastojanjeCentraOdPredmetaYOsa =
                  (float)System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);

            // If the hinted item is further than the limit from centre, the view steps toward it,
            // scaled by frame time. For example, an item at x = 400 (> 362, positive) gives
            // deltaMousePosX = -1000 × 0.02 = -20 at 50 fps, moving everything left. An item on
            // the negative side moves by MAX_POMERAJ_JURENJA_HINTA × deltaTime instead.
            if (rastojanjeCentraOdPredmetaXOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
            {
                if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
                { deltaMousePosX = -1000.0f * Time.deltaTime; }
                else
                { deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime; }
            }


            // Same rule on the Y axis against the 234 limit.
            if (rastojanjeCentraOdPredmetaYOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
            {
                if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
                { deltaMousePosY = -1000.0f * Time.deltaTime; }
                else
                { deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime; }
            }

        }



        // ogranici brzinu pomeranja misa kako se listovi zumirane slike ne bi razdvojili
        // brze od one koja popuni slike

        if (skrivenaPozadinaCentarXOsa + deltaMousePosX > 512.0f)
        { deltaMousePosX = 512.0f - skrivenaPozadinaCentarXOsa; }

        // The delta itself is clamped, not the centre, so that the items below receive exactly the
        // movement the background gets. For example, with a centre of 500 and a delta of 30, the X
        // delta becomes 12 and the centre lands on 512. The centre stays within [-512, 512] ×
        // [-384, 384].
        if (skrivenaPozadinaCentarXOsa + deltaMousePosX < (-512.0f))
        { deltaMousePosX = (-512.0f) - skrivenaPozadinaCentarXOsa; }


        if (skrivenaPozadinaCentarYOsa + deltaMousePosY > 384.0f)
        { deltaMousePosY = 384.0f - skrivenaPozadinaCentarYOsa; }

        if (skrivenaPozadinaCentarYOsa + deltaMousePosY < (-384.0f))
        { deltaMousePosY = (-384.0f) - skrivenaPozadinaCentarYOsa; }




        // The background centre is kept relative to the hidden location. The camera offset is
        // added only when the transform is written.
        skrivenaPozadinaCentarXOsa = skrivenaPozadinaCentarXOsa + deltaMousePosX;
        skrivenaPozadinaCentarYOsa = skrivenaPozadinaCentarYOsa + deltaMousePosY;


        // samo za lokaciju skrivene pozadine razliku u kameri od official i unofficial glavne kamere dajem u skrivenaPozadinaCentarXOsa

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Item and points-label positions accumulate the same clamped delta, so their offset
            // from the background never drifts.
            aktuelnaPozicijaXPredmeta[i] = aktuelnaPozicijaXPredmeta[i] + deltaMousePosX;
            aktuelnaPozicijaYPredmeta[i] = aktuelnaPozicijaYPredmeta[i] + deltaMousePosY;
            aktuelnaPozicijaXPoen[i] = aktuelnaPozicijaXPoen[i] + deltaMousePosX;
            aktuelnaPozicijaYPoen[i] = aktuelnaPozicijaYPoen[i] + deltaMousePosY;
        }


        // The background sits at z = 1 and items at z = 0. The X camera offset is added here
        // because the stored positions exclude it.
        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1.0f);
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(
                       aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                       aktuelnaPozicijaYPredmeta[i],
                        0.0f);
            krugZaVaranje[i].transform.localPosition = new Vector3(
                       aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                       aktuelnaPozicijaYPredmeta[i],
                       0.0f);


            // prikazPoena gets the stored points position without any camera offset. Its
            // hidden-location twin gets the X offset and the Y shift.
            prikazPoena[i].transform.localPosition = new Vector3(
                   aktuelnaPozicijaXPoen[i],
                   aktuelnaPozicijaYPoen[i],
                     0.0f);

            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(
                   aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                   aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,
                     0.0f);




        }
    }


    /// <summary>
    /// Turns off zoom for both the main picture and the hidden location and puts every managed
    /// object back at its base coordinates and scale. Zoom values go to 1, the zoom flags are
    /// cleared, and animation and points state are reinitialised. Both pan centres return to 0. The
    /// hidden camera is switched off as the last step.
    /// </summary>
    public void IskljuciZumiranje()
    {
        // iskljuci zumiranje u slucaju kada to nije dozvoljeno

        vrednostZumiranja = 1.0f;
        vrednostZumiranjaSkrivenaLokacija = 1.0f;


        zumiranjeUkljuceno = false;
        zumiranjeUkljucenoSkrivenaLokacija = false;

        // Index 0 of mustraZoomIn is used for both zoom-in buttons. Both buttons show the first
        // sprite pattern after the reset.
        int indeksValueZoomInRiblja = 0;
        int indeksValueZoomInSkrivenaLokacija = 0;

        // These helpers run before the transforms are rewritten, but the transforms below read the
        // PREDMET_KOORDINATA and POEN_KOORDINATA constants, not the current-position arrays.
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();

        PreuzmiPocetnePozicijePredmeta();
        PostaviSkaliranjeIspisaPredmeta();

        pozadinaCentarXOsa = 0.0f;
        pozadinaCentarYOsa = 0.0f;

        skrivenaPozadinaCentarXOsa = 0.0f;
        skrivenaPozadinaCentarYOsa = 0.0f;



        pozadina.transform.localPosition = new Vector3
                         (pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);

        pozadina.transform.localScale = new Vector3
                         (vrednostZumiranja, vrednostZumiranja, 1.0f);


        zoomIn.GetComponent<SpriteRenderer>().sprite =
                    mustraZoomIn[indeksValueZoomInRiblja].GetComponent<SpriteRenderer>().sprite;

        zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite =
                mustraZoomIn[indeksValueZoomInSkrivenaLokacija].GetComponent<SpriteRenderer>().sprite;



        skrivenaPozadina.transform.localPosition = new Vector3
                               (skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                       skrivenaPozadinaCentarYOsa, 1.0f);

        skrivenaPozadina.transform.localScale = new Vector3
                         (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);




        // Main-picture items, indices 0 up to UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI,
        // go to their base coordinates at the main zoom scale.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].transform.localPosition = new Vector3
                 (PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1.0f);
            predmeti[i].transform.localScale = new Vector3
                         (vrednostZumiranja, vrednostZumiranja, 1.0f);
        }


        // Hidden-location items take the same base coordinates plus the hidden camera's X offset,
        // and they use the hidden-location zoom for scale.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {

            predmeti[i].transform.localPosition = new Vector3
                 (PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                 PREDMET_KOORDINATA_Y[i], 1.0f);

            predmeti[i].transform.localScale = new Vector3
                                  (vrednostZumiranjaSkrivenaLokacija,
                                   vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }
        


        // The port into the hidden location and its cheat circle share one fixed coordinate pair
        // and use the main zoom scale.
        portDoSkrivenePozadine.transform.localPosition = new Vector3
                         (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X,
                          PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1.0f);
        portDoSkrivenePozadine.transform.localScale = new Vector3
                         (vrednostZumiranja, vrednostZumiranja, 1.0f);

        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3
                         (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X,
                           PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1.0f);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3
                         (vrednostZumiranja, vrednostZumiranja, 1.0f);




        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {

            krugZaVaranje[i].transform.localPosition = new Vector3
                 (PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1.0f);
            krugZaVaranje[i].transform.localScale = new Vector3
                         (vrednostZumiranja, vrednostZumiranja, 1.0f);
        }

        // Cheat circles for hidden-location items use the X camera offset. Their scale comes from
        // vrednostZumiranja, which is 1 here just like the hidden-location zoom.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {

            krugZaVaranje[i].transform.localPosition = new Vector3
                 (PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1.0f);

            krugZaVaranje[i].transform.localScale = new Vector3
                                 (vrednostZumiranja,
                                  vrednostZumiranja, 1.0f);
        }



        // Eight hint stars per location are parked at fixed coordinates. The hidden-location stars
        // also subtract the hidden location's Y shift. Both arrays need at least eight entries.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].transform.localPosition = new Vector3
                (-927.0f, -512.0f, 1.0f);
            zvezdicaZaHint[i].transform.localScale = new Vector3
                         (vrednostZumiranja, vrednostZumiranja, 1.0f);
            

            zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3
                (9073.0f, 
                -512.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
            zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3
                                  (vrednostZumiranjaSkrivenaLokacija, 
                                   vrednostZumiranjaSkrivenaLokacija, 1.0f);

        }

        // Points labels return to their base coordinates. The hidden twins receive the X offset
        // and the negative Y shift, matching how the pan routine places them.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {

            prikazPoena[i].transform.localPosition = new Vector3
                   (POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1.0f);
            prikazPoena[i].transform.localScale = new Vector3
                         (vrednostZumiranja, vrednostZumiranja, 1.0f);

            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3
                   (POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                       POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3
                         (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);





            
        }

        // All 3000 star sprites return to the origin of their own location. Both arrays must hold
        // at least 3000 entries.
        for(int i=0;i< 3000; i++)
        {

            prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3
                         (vrednostZumiranja, vrednostZumiranja, 1.0f);

            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f -                KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3
                                  (vrednostZumiranjaSkrivenaLokacija, 
                                    vrednostZumiranjaSkrivenaLokacija, 1.0f);

        }

        UgasiSkrivenuKameru();
    }


    /*
     * Funkcije za spec menije
     */




    public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat)
    {
        // Every menu button has a twin in the hidden location, and both get the same sprite.
        // Whichever camera shows the menu then displays the same highlight. Sprite index 1 is the
        // hovered look and 0 the normal look. Returns true when pogodjeniObjekat is one of the four buttons.
        bool vrati = false;
        if ((leaveCurrentLevelYes == pogodjeniObjekat)||
            (leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat))
        {

            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite =
                          mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite =
                          mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite =
                         mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite =
                 mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;

            vrati = true;
        }

        // Hovering No switches Yes back to normal, and the Yes branch above does the reverse, so
        // at most one pair is highlighted.
        if ((leaveCurrentLevelNo == pogodjeniObjekat)||
            (leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat))
        {

            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite =
                          mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;

            leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite =
                          mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;

            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite =
                        mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;

            leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite =
                        mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;

            vrati = true;

        }

        return vrati;
    }


    /// <summary>
    /// Restores the normal sprite (index 0) on all four buttons. This clears whatever highlight
    /// MouseOverLeaveCurrentLevel left.
    /// </summary>
    public void MouseNotOverLeaveCurrentLevel()
    {
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite =
                      mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite =
                     mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite =
                      mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite =
                      mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
    }


    /// <summary>
    /// Returns 1 for Yes, 2 for No, and 0 for anything else, including null. Clicking either twin
    /// of a button gives the same code.
    /// </summary>
    public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat)
    {
        int vrati = 0;

        if ((leaveCurrentLevelYes == pogodjeniObjekat)||
            (leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat))
        { vrati = 1; }


        if ((leaveCurrentLevelNo == pogodjeniObjekat)||
             (leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat))
        { vrati = 2; }

       
        return vrati;
    }




    /// <summary>
    /// Both fade methods add frame time to this one timer, so calling this resets the start of a
    /// fade in or fade out.
    /// </summary>
    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
    {
        timeOfAnimationLeaveCurrentLevel = 0.0f;
    }


    // ovu funkciju zovi svaki frame dok je aktivirana pozadina

    // funkcija za ispisivanje jednog od teksta u leave current level menu
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov,
                                  Color zavrsniKolorText)
    {
        bool vrati = false;
        // Alpha rises linearly over 0.25 s and is clamped at 1. For example, t = 0.1 gives alpha
        // 0.4. The method returns true only once t exceeds 0.25, so the caller keeps calling until
        // it reports completion.
        timeOfAnimationLeaveCurrentLevel = timeOfAnimationLeaveCurrentLevel + Time.deltaTime;

        float vrednostaLpha = timeOfAnimationLeaveCurrentLevel / 
                         0.25f;
        if (vrednostaLpha > 1) { vrednostaLpha = 1;  }
        float vrednostaLphaTexta = vrednostaLpha;

        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            vrati = true;
        }


        // RGB is scaled together with alpha, so the sprites fade up from black as well as from
        // transparent. At alpha 0.4 each colour becomes (0.4, 0.4, 0.4, 0.4).
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color
          = new Color(vrednostaLpha, vrednostaLpha,
                       vrednostaLpha, vrednostaLphaTexta);

        leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color
         = new Color(vrednostaLpha, vrednostaLpha,
                       vrednostaLpha, vrednostaLphaTexta);

        leaveCurrentLevelYes.GetComponent<Renderer>().material.color
           = new Color(vrednostaLpha, vrednostaLpha,
                        vrednostaLpha, vrednostaLphaTexta);

        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color
           = new Color(vrednostaLpha, vrednostaLpha,
                        vrednostaLpha, vrednostaLphaTexta);

        leaveCurrentLevelNo.GetComponent<Renderer>().material.color
           = new Color(vrednostaLpha, vrednostaLpha,
                        vrednostaLpha, vrednostaLphaTexta);

        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color
          = new Color(vrednostaLpha, vrednostaLpha,
                        vrednostaLpha, vrednostaLphaTexta);

        float kolirR, kolorG, kolorB, kolorAlpha;


        // Every channel of the title's target colour is multiplied by the current alpha. For
        // example, target (1, 0.5, 0, 1) at alpha 0.4 gives (0.4, 0.2, 0, 0.4).
        kolirR = zavrsniColorNaslov.r * vrednostaLpha;
        kolorG = zavrsniColorNaslov.g * vrednostaLpha;
        kolorB = zavrsniColorNaslov.b * vrednostaLpha;
        kolorAlpha = zavrsniColorNaslov.a * vrednostaLphaTexta;

        textUMeniju[0].color = new Color(kolirR, kolorG, kolorB, kolorAlpha);
        textUMenijuSkrivenaLokacija[0].color = new Color(kolirR, kolorG, kolorB, kolorAlpha);

        // Rows 1 to 9 use the body text colour. Both text arrays must hold at least ten entries.
        for (int i=1; i < 10; i++)
        {
            kolirR = zavrsniKolorText.r * vrednostaLpha;
            kolorG = zavrsniKolorText.g * vrednostaLpha;
            kolorB = zavrsniKolorText.b * vrednostaLpha;
            kolorAlpha = zavrsniKolorText.a * vrednostaLphaTexta;
            textUMeniju[i].color = new Color(kolirR, kolorG, kolorB, kolorAlpha);
            textUMenijuSkrivenaLokacija[i].color = new Color(kolirR, kolorG, kolorB, kolorAlpha);
        }


        
        return vrati;


    }



    // ovu funkciju zovi svaki frame dok je aktivirana pozadina

    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov,
        Color zavrsniKolorText)
    {
        bool vrati = false;
        timeOfAnimationLeaveCurrentLevel =
            timeOfAnimationLeaveCurrentLevel + Time.deltaTime;

        // This mirrors the fade in: alpha = 1 − t/0.25, clamped at 0. For example, t = 0.2 gives
        // 0.2. At the end, every sprite and text colour is (0, 0, 0, 0).
        float vrednostaLpha = 1.0f -
                       (timeOfAnimationLeaveCurrentLevel / 0.25f);
        if (vrednostaLpha < 0) { vrednostaLpha = 0;  }
        float vrednostaLphaTexta = vrednostaLpha;

        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            vrati = true;
        }


        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color
           = new Color(vrednostaLpha, vrednostaLpha,
                       vrednostaLpha, vrednostaLphaTexta);

        leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color
          = new Color(vrednostaLpha, vrednostaLpha,
                       vrednostaLpha, vrednostaLphaTexta);

        leaveCurrentLevelYes.GetComponent<Renderer>().material.color
           = new Color(vrednostaLpha, vrednostaLpha,
                       vrednostaLpha, vrednostaLphaTexta);

        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color
         = new Color(vrednostaLpha, vrednostaLpha,
                       vrednostaLpha, vrednostaLphaTexta);

        leaveCurrentLevelNo.GetComponent<Renderer>().material.color
            = new Color(vrednostaLpha, vrednostaLpha,
                       vrednostaLpha, vrednostaLphaTexta);

        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color
            = new Color(vrednostaLpha, vrednostaLpha,
                       vrednostaLpha, vrednostaLphaTexta);



        float boja_r, boja_g, boja_b, boja_alpha;


        boja_r = zavrsniColorNaslov.r * vrednostaLpha;
        boja_g = zavrsniColorNaslov.g * vrednostaLpha;
        boja_b = zavrsniColorNaslov.b * vrednostaLpha;
        boja_alpha = zavrsniColorNaslov.a * vrednostaLphaTexta;


        textUMeniju[0].color = new Color(boja_r, boja_g, boja_b, boja_alpha);
        textUMenijuSkrivenaLokacija[0].color = new Color(boja_r, boja_g, boja_b, boja_alpha);

        for (int i = 1; i < 10; i++)
        {
            boja_r = zavrsniKolorText.r * vrednostaLpha;
            boja_g = zavrsniKolorText.g * vrednostaLpha;
            boja_b = zavrsniKolorText.b * vrednostaLpha;
            boja_alpha = zavrsniKolorText.a * vrednostaLphaTexta;
            textUMeniju[i].color = new Color(boja_r, boja_g, boja_b, boja_alpha);
            textUMenijuSkrivenaLokacija[i].color = new Color(boja_r, boja_g, boja_b, boja_alpha);
        }


        return vrati;
    }



    /// <summary>
    /// Shows both copies of the menu and fills the ten text rows from stringoviZaLeaveCurrentLevel,
    /// which must have at least ten entries. Row 0 uses the title font size and the rest use the
    /// body size. Only rows 0 to 2 get real positions; rows 3 to 9 are placed at the origin.
    /// Colours are not set here, so the fade methods or ZatamniLeaveCurrentLevel decide visibility.
    /// </summary>
    public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel,
                          int fontSizeNaslov, int fontSizeText)
    {
        leaveCurrentLevelPozadina.SetActive(true);
        leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(true);
        leaveCurrentLevelYes.SetActive(true);
        leaveCurrentLevelYesSkrivenaLokacija.SetActive(true);
        leaveCurrentLevelNo.SetActive(true);
        leaveCurrentLevelNoSkrivenaLokacija.SetActive(true);

        slikaZaMenijeULevelu.SetActive(true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

      


        for (int i=0; i < 10; i++)
        {


            textUMeniju[i].text = stringoviZaLeaveCurrentLevel[i];
            textUMenijuSkrivenaLokacija[i].text = stringoviZaLeaveCurrentLevel[i];

            if (i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
                textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
            }

            

        }



        textUMeniju[0].transform.localPosition =
                         new Vector3(0.0f, 150.0f, 1.0f);
        textUMeniju[1].transform.localPosition =
                 new Vector3(0.0f, 30.0f, 1.0f);
        textUMeniju[2].transform.localPosition =
                 new Vector3(0.0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1.0f);
        textUMeniju[3].transform.localPosition =
                 new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[4].transform.localPosition =
                 new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[5].transform.localPosition =
                 new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[6].transform.localPosition =
                 new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[7].transform.localPosition =
                 new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[8].transform.localPosition =
                 new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[9].transform.localPosition =
                 new Vector3(0.0f, 0.0f, 1.0f);


        // Hidden-location rows are placed at the hidden camera's X and with the Y shift
        // subtracted, which keeps them aligned with the main rows on the other camera.
        textUMenijuSkrivenaLokacija[0].transform.localPosition =
                        new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                         150.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        textUMenijuSkrivenaLokacija[1].transform.localPosition =
                 new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                 30.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        textUMenijuSkrivenaLokacija[2].transform.localPosition =
                 new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                      LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y -  KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        textUMenijuSkrivenaLokacija[3].transform.localPosition =
                 new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[4].transform.localPosition =
                 new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[5].transform.localPosition =
                 new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[6].transform.localPosition =
                 new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[7].transform.localPosition =
                 new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[8].transform.localPosition =
                 new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[9].transform.localPosition =
                 new Vector3(0.0f, 0.0f, 1.0f);
    

    }



    /// <summary>
    /// Hides both copies of the background, the buttons and the menu image. Text colours and
    /// contents are left as they are.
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
    /// Sets every menu sprite and text row to fully transparent black. This is the same state the
    /// fade out reaches at its end.
    /// </summary>
    public void ZatamniLeaveCurrentLevel()
    {


        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);


        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].color = new Color(0, 0, 0, 0);
            textUMenijuSkrivenaLokacija[i].color = new Color(0, 0, 0, 0);
        }
       


    }



    /*
     *      MENI IZGUBILI SI VREME OVDE POCINJU POZIVI FUNKCIJA ZA MENI SA TIMES UP
     *      
     */


    public bool MouseOverTimesUp(GameObject pogodjeniObjekat)
    {
        bool vrati = false;
        // The times-up menu has one button. Hovering it shows sprite 1 on both twins; nothing here
        // switches it back, which is left to MouseNotOverTimesUp.
        if ((timesUpTryAgain == pogodjeniObjekat)||
            (timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat))
        {

            timesUpTryAgain.GetComponent<SpriteRenderer>().sprite =
                          mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite =
                 mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
 

            vrati = true;
        }

        return vrati;
    }


    /// <summary>
    /// Restores the normal sprite (index 0) on both twins of the try-again button.
    /// </summary>
    public void MouseNotOverTimesUp()
    {
        timesUpTryAgain.GetComponent<SpriteRenderer>().sprite =
                      mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;

        timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite =
                      mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;

    }


    /// <summary>
    /// Returns 1 when either twin of the try-again button is the object passed in, and 0 otherwise.
    /// </summary>
    public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat)
    {
        int vrati = 0;

        if ((timesUpTryAgain == pogodjeniObjekat)||
            (timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat))
        { vrati = 1; }



        return vrati;
    }



    /// <summary>
    /// Resets the times-up animation timer, which is separate from the leave-current-level timer.
    /// </summary>
    public void SetTimeOfAnimationTimesUpToZero()
    {
        timeOfAnimationTimesUp = 0.0f;
    }




}
