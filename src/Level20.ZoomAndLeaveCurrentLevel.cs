/*
 * Pans the hidden location's background and items, either by mouse drag or by steering toward a
 * hinted item, and resets all zoom state and object placement to the unzoomed start. It also
 * drives the leave-current-level dialog (hover sprites, button results, timed fades, showing and
 * hiding) and the try-again button of the times-up screen. Each dialog element exists twice, a
 * main copy and a hidden-location copy placed with POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, and the methods update both copies together. The two
 * dialog fades share timeOfAnimationLeaveCurrentLevel, so
 * SetTimeOfAnimationLeaveCurrentLevelToZero must run before each fade, which is then called once
 * per frame until it returns true.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level20 : MonoBehaviour
{

    /// <summary>
    /// Must run once per frame, since it compares this frame's mouse world position with the
    /// previous frame's and scales hint moves by Time.deltaTime. It turns that into one delta and
    /// applies it to the hidden background centre and to the items from index
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA.
    /// </summary>
    public void PomeriElementeZbogZumiranjaSkrivenaLokacija()
    {
        // On the press frame old and new are made equal; the held branch below then copies them
        // again before re-reading the same position, so the first drag frame yields zero delta and
        // the view does not jump.
        if (Input.GetMouseButtonDown(0))
        {
            // Positions are world coordinates through Camera.main, so the limits below are in
            // world units.
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }
        // On release, and in the else branch whenever the button is up, old equals new, so the
        // delta collapses to zero.
        if (Input.GetMouseButtonUp(0))
        {
            mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }
        // While held, old takes last frame's position before the new one is read, so the delta is
        // the movement since last frame; moving from x 100 to 112 gives +12.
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
        // A drag only counts while the pointer stays within ±512 by ±384; outside, old is reset to
        // current so the delta is zero and the view stops.
        if(Mathf.Abs(mousePosX) <= 512f && Mathf.Abs(mousePosY) <= 384f)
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

        // During a hint the user's drag is discarded and the view is steered instead, until the
        // hinted item lies within 362 of the centre on x and 234 on y.
        if (hintUToku)
        {
            deltaMousePosX = 0f;
            deltaMousePosY = 0f;
            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 362f;//362
            if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0f)
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;//234
            }
            else
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;//234
            }
            // The delta was just zeroed, so this is simply the hinted item's current offset from
            // the centre.
            float rastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = Mathf.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
            float rastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = Mathf.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
            // Beyond the x limit, an item right of centre (x > 0) is pulled by -1000 units per
            // second, e.g. -20 per frame at deltaTime 0.02; otherwise the move is
            // MAX_POMERAJ_JURENJA_HINTA times deltaTime.
            if (rastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
            {
                if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0f)
                {
                    deltaMousePosX = -1000f * Time.deltaTime;
                }
                else
                {
                    deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                }
            }
            // Same rule on y with the 234 limit: an item above centre is pulled by -1000 per
            // second, otherwise by MAX_POMERAJ_JURENJA_HINTA per second.
            if (rastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
            {
                if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0f)
                {
                    deltaMousePosY = -1000f * Time.deltaTime;
                }
                else
                {
                    deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                }
            }
        }

        // Clamps the delta so the background centre never leaves ±512 on x and ±384 on y, for
        // drags and hint moves alike; a centre at 500 with delta 20 would reach 520, so the delta
        // becomes 12 and the centre lands on 512.
        if (skrivenaPozadinaCentarXOsa + deltaMousePosX > 512f)
        {
            deltaMousePosX = 512f - skrivenaPozadinaCentarXOsa; 
        }
        if (skrivenaPozadinaCentarXOsa + deltaMousePosX < -512f)
        {
            deltaMousePosX = -512f - skrivenaPozadinaCentarXOsa;
        }
        if (skrivenaPozadinaCentarYOsa + deltaMousePosY > 384f)
        {
            deltaMousePosY = 384f - skrivenaPozadinaCentarYOsa;
        }
        if (skrivenaPozadinaCentarYOsa + deltaMousePosY < -384f)
        {
            deltaMousePosY = -384f - skrivenaPozadinaCentarYOsa;
        }
          
        // The clamped delta, not the raw one, goes to the centre and to every hidden item below,
        // so items stay aligned with the background when it hits an edge.
        skrivenaPozadinaCentarXOsa += deltaMousePosX;
        skrivenaPozadinaCentarYOsa += deltaMousePosY;

        // Only hidden-location items move; indices below
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI belong to the main picture and stay
        // put, and each item's point position shifts with it.
        for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
            aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;
            aktuelnaPozicijaXPoen[i] += deltaMousePosX;
            aktuelnaPozicijaYPoen[i] += deltaMousePosY;
        }       

        // Tracked coordinates are relative to the hidden view;
        // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU is added only when writing transforms, with the
        // background at z 1 and items at z 0.
        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1f);

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0f);                        
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0f); 
            // prikazPoena gets the raw point position with no offset, while its hidden-location
            // copy adds the camera x offset and subtracts KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0f);
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
        }               
    }

    /// <summary>
    /// Both zoom factors become 1 and both flags false before any transform is written, so every
    /// scale set below is 1 and positions come from the constant start coordinates.
    /// </summary>
    public void IskljuciZumiranje()
    {
        vrednostZumiranja = 1f;
        vrednostZumiranjaSkrivenaLokacija = 1f;
        zumiranjeUkljuceno = false;
        zumiranjeUkljucenoSkrivenaLokacija = false;

        // These are locals fixed at 0, so both zoom buttons get the first mustraZoomIn sprite
        // here.
        int indeksMustreZoomIn = 0;
        int indeksMustreZoomInSkrivenaLokacija = 0;

        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();

        PreuzmiPocetnePozicijePredmeta();

        PostaviSkaliranjeIspisaPredmeta();

        // Centres are zeroed so the next pan starts from the middle; the hidden background again
        // gets the camera x offset, as the panning method writes it.
        pozadinaCentarXOsa = 0f;
        pozadinaCentarYOsa = 0f;
        skrivenaPozadinaCentarXOsa = 0f;
        skrivenaPozadinaCentarYOsa = 0f;
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1f);
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1f);
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksMustreZoomIn].GetComponent<SpriteRenderer>().sprite;
        zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksMustreZoomInSkrivenaLokacija].GetComponent<SpriteRenderer>().sprite;

        // Main-picture items sit at their constant coordinates, and hidden ones (from
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI on) at the same coordinates shifted
        // by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
        }

        // The port and its cheat circle share one position and scale.
        portDoSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1f);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1f);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        // Cheat circles follow the same split as the items, the hidden ones shifted by the camera
        // x offset.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        }
        // All eight hint stars of each view are parked at fixed coordinates, the hidden copy also
        // shifted down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE; both arrays need at least eight
        // entries.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].transform.localPosition = new Vector3(-927f, -512f, 1f);
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

            zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(9073f, -512f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
            zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
        }
        // Point displays are reset for every item, main and hidden, from the POEN constants.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
        }
        // All 3000 point stars of each view go back to that view's origin, so both arrays must
        // hold at least 3000 entries.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0f, 0f, 1f);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
        }
        UgasiSkrivenuKameru();
    }

    //Funkcije za leave current level

    public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat)
    {
        // Returns true when the hit object is either copy of Yes or No; the hovered button gets
        // sprite index 1 in both views and the other goes to index 0, so only one is highlighted.
        // For any other object nothing changes and false is returned.
        bool mouseJePrekoDugmica = false;

        if (leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat)
        {            
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            mouseJePrekoDugmica = true;
        }
        if (leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat)
        {
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
            mouseJePrekoDugmica = true;
        }

        return mouseJePrekoDugmica;
    }
    public void MouseNotOverLeaveCurrentLevel()
    {
        // Clears any hover highlight by putting both buttons of both views back on sprite index 0.
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
    }
    public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat)
    {
        // The result is 0 for neither button, 1 for Yes and 2 for No, and either view's copy
        // counts.
        int izlazIzAnimacije = 0;

        if (leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat)
        {
            izlazIzAnimacije = 1;//Vraca na poravni meni
        }
        if (leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat)
        {
            izlazIzAnimacije = 2;//Ostaje na trenutnom levelu
        }
        return izlazIzAnimacije;//ako se pritisne nista od dugmica, vraca nulu
    }    
    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
    {
        // Both fades accumulate this timer, so it must be zeroed before each one; otherwise a fade
        // out started at 0.27 s gets proteklo clamped to 0 and reports done on its first frame.
        timeOfAnimationLeaveCurrentLevel = 0f;
    }    
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        // Returns true on the first frame the timer passes 0.25 s; the clamp below means the
        // colours are already at full on that frame.
        bool fadeInJeZavrsen = false;
        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;

        // proteklo is the fraction of the 0.25 s fade, e.g. 0.1 s gives 0.4, clamped to 1 so late
        // frames stay at full.
        float proteklo = timeOfAnimationLeaveCurrentLevel / 0.25f;
        if (proteklo > 1f)
        {
            proteklo = 1f;
        }
        float alphaChannelPrednjegPlana = proteklo;

        if (timeOfAnimationLeaveCurrentLevel > 0.25f)//0.25f
        {
            fadeInJeZavrsen = true;
        }
        
        // Background and buttons go from transparent black to opaque white because every channel
        // equals proteklo; at 0.4 the colour is (0.4, 0.4, 0.4, 0.4).
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(proteklo, proteklo, proteklo, alphaChannelPrednjegPlana); ;
        leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(proteklo, proteklo, proteklo, alphaChannelPrednjegPlana); ;

        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(proteklo, proteklo, proteklo, alphaChannelPrednjegPlana); ;
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(proteklo, proteklo, proteklo, alphaChannelPrednjegPlana); ;
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(proteklo, proteklo, proteklo, alphaChannelPrednjegPlana); ;
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(proteklo, proteklo, proteklo, alphaChannelPrednjegPlana); ;

        // Title row 0 fades toward zavrsniColorNaslov and rows 1 to 9 toward zavrsniKolorText,
        // each channel scaled by proteklo; both text arrays need ten entries.
        float r, g, b, a;
        r = zavrsniColorNaslov.r * proteklo;
        g = zavrsniColorNaslov.g * proteklo;
        b = zavrsniColorNaslov.b * proteklo;
        a = zavrsniColorNaslov.a * alphaChannelPrednjegPlana;

        textUMeniju[0].color = new Color(r, g, b, a);
        textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);

        for (int i = 1; i < 10; i++)
        {
            r = zavrsniKolorText.r * proteklo;
            g = zavrsniKolorText.g * proteklo;
            b = zavrsniKolorText.b * proteklo;
            a = zavrsniKolorText.a * alphaChannelPrednjegPlana;

            textUMeniju[i].color = new Color(r, g, b, a);
            textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
        }

        return fadeInJeZavrsen;
    }
    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool fadeOutJeZavrsen = false;
        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;

        // Mirror of the fade in: 0.1 s gives 0.6, clamped at 0 so the dialog ends fully
        // transparent.
        float proteklo = 1f - timeOfAnimationLeaveCurrentLevel / 0.25f;
        if (proteklo < 0f)
        {
            proteklo = 0f;
        }
        float alphaChannelPrednjegPlana = proteklo;

        if (timeOfAnimationLeaveCurrentLevel > 0.25f)//0.25f
        {
            fadeOutJeZavrsen = true;
        }

        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(proteklo, proteklo, proteklo, alphaChannelPrednjegPlana); ;
        leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(proteklo, proteklo, proteklo, alphaChannelPrednjegPlana);

        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(proteklo, proteklo, proteklo, alphaChannelPrednjegPlana); ;
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(proteklo, proteklo, proteklo, alphaChannelPrednjegPlana);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(proteklo, proteklo, proteklo, alphaChannelPrednjegPlana);
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(proteklo, proteklo, proteklo, alphaChannelPrednjegPlana);

        float r, g, b, a;
        r = zavrsniColorNaslov.r * proteklo;
        g = zavrsniColorNaslov.g * proteklo;
        b = zavrsniColorNaslov.b * proteklo;
        // Alpha scales by proteklo directly, the same value the fade in keeps in
        // alphaChannelPrednjegPlana.
        a = zavrsniColorNaslov.a * proteklo;

        textUMeniju[0].color = new Color(r, g, b, a);
        textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);

        for (int i = 1; i < 10; i++)
        {
            r = zavrsniKolorText.r * proteklo;
            g = zavrsniKolorText.g * proteklo;
            b = zavrsniKolorText.b * proteklo;
            a = zavrsniKolorText.a * proteklo;

            textUMeniju[i].color = new Color(r, g, b, a);
            textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
        }

        return fadeOutJeZavrsen;
    }
    public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
    {
        //Aktiviranje foregraunda pritiskom na dugme
        leaveCurrentLevelPozadina.SetActive(true);
        // Shows the eight dialog objects of both views, then fills ten text rows from the given
        // strings, so the array needs at least ten entries.
        leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(true);
        leaveCurrentLevelYes.SetActive(true);
        leaveCurrentLevelYesSkrivenaLokacija.SetActive(true);
        leaveCurrentLevelNo.SetActive(true);
        leaveCurrentLevelNoSkrivenaLokacija.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].text = stringoviZaLeaveCurrentLevel[i];
            textUMenijuSkrivenaLokacija[i].text = stringoviZaLeaveCurrentLevel[i];
            // Row 0 is the title and gets its own font size; rows 1 to 9 share the text size.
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

        // Only rows 0 to 2 are laid out, at y 150, 30 and
        // LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y; rows 3 to 9 sit at the origin.
        textUMeniju[0].transform.localPosition = new Vector3(0f, 150f, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(0f, 30f, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);

        // Hidden copies use the same rows shifted by the camera x offset and down by
        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE; rows 3 to 9 stay at the origin without that shift.
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 150f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 30f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0f, 0f, 1f);
    }

    public void DeaktivirajLeaveCurrentLevel()
    {
        // Hides exactly the eight objects AktivirajLeaveCurrentLevel shows.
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
        // Sets dialog sprites and all ten text rows of both views to transparent black, the same
        // colours a fade in produces at proteklo 0.
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0f,0f,0f,0f);
        leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
            textUMenijuSkrivenaLokacija[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    //Funkcije za TryAgain,SelectNewLevel i PurchaseFullVerzion prilikom isteka vremena
    public bool MouseOverTimesUp(GameObject pogodjeniObjekat)
    {
        // Only the try-again button reacts: a hit on either copy sets sprite index 1 on both and
        // returns true, and any other object leaves the sprites unchanged.
        bool mouseJePrekoDugmica = false;

        if (timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat)
        {            
            timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;            
            mouseJePrekoDugmica = true;
        }

        return mouseJePrekoDugmica;
    }
    public void MouseNotOverTimesUp()
    {
        // Puts both try-again copies back on sprite index 0.
        timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
        timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
    }
    public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat)
    {
        // Returns 1 for either try-again copy and 0 for anything else.
        int izlazIzAnimacije = 0;

        if (timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat)
        {
            izlazIzAnimacije = 1;//Probaj ponovo 
        }       
        return izlazIzAnimacije;//ako se pritisne nista od dugmica, vraca nulu
    }
    public void SetTimeOfAnimationTimesUpToZero()
    {
        timeOfAnimationTimesUp = 0f;
    }
}
