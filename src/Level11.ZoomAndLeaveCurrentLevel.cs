/*
 * Drives panning of a level's SkrivenaLokacija background and runs the leave-level and times-up
 * dialogs. Most elements handled here come in pairs: a main copy and a SkrivenaLokacija copy
 * shifted by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU on X, often also lowered by
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. Each method updates both copies, so whichever view is
 * shown looks the same. The pan method runs once per frame and turns mouse drags into a clamped
 * offset for the background and its items, while IskljuciZumiranje puts every position and scale
 * back to its starting values. The dialog methods cover hover, click lookup, showing and hiding,
 * and per-frame fades that share one timer, which must be zeroed before each fade.
 */
using UnityEngine;

public partial class Level11 : MonoBehaviour
{
    /// <summary>
    /// Per-frame pan of the SkrivenaLokacija background. It reads the pointer in world units and
    /// derives a frame delta only while the left button is held, replacing that delta during a
    /// hint. It then clamps the delta so the background centre stays within ±512 on X and ±384 on
    /// Y, and shifts the background and each item from
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA by that
    /// delta. It has to be called every frame of a drag, because the delta is only the movement
    /// since the previous call.
    /// </summary>
    public void PomeriElementeZbogZumiranjaSkrivenaLokacija()
    {
        // On the press frame the old and new positions are made equal, so the first frame of a
        // drag yields a zero delta instead of a jump from wherever the pointer was last sampled.
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 klikPozicija = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            mousePosX = klikPozicija.x;
            mousePosY = klikPozicija.y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // The release frame also equalises old and new, so letting go never adds a final jump.
        if (Input.GetMouseButtonUp(0))
        {
            Vector3 klikPozicija = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            mousePosX = klikPozicija.x;
            mousePosY = klikPozicija.y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
         
        }

        // While the button is held, the previous sample becomes the old position before the new
        // one is read. For example, a pointer at x 100 last frame and 108 now gives deltaX 8. On
        // the press frame this branch re-reads the point set above, so the delta stays 0.
        if (Input.GetMouseButton(0))
        {


            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;

            Vector3 klikPozicija = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            mousePosX = klikPozicija.x;
            mousePosY = klikPozicija.y;


         
        }
        else
        {
            // With the button up, both positions track the pointer together, which keeps the delta
            // at zero and leaves a fresh starting point for the next drag.
            Vector3 klikPozicija = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            mousePosX = klikPozicija.x;
            mousePosY = klikPozicija.y;

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;

        }

        // A pointer inside the 1024 by 768 area centred on the origin keeps the drag delta.
        // Outside it, old is set equal to new, so the delta becomes zero and nothing moves.
        if (Mathf.Abs(mousePosX) <= 512f && Mathf.Abs(mousePosY) <= 384f)
        {
            //Sve je u redu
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

        
        // During a hint the user's drag is discarded. The view is instead moved automatically
        // whenever the hinted item lies farther than the limits from the screen centre, pulling
        // that item back toward the centre.
        if (hintUToku)
        {
            
            deltaMousePosX = 0;
            deltaMousePosY = 0;
            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 362;//Merljivo je da ovo 362f je maximalna udaljenost do koje stigne Hint predmet koji se jurci, da ne bi pao, ili usao u ugao.
            // Both branches set the same value, so the Y limit is 234 whatever the sign of the
            // item's Y.
            if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234;
            }
            else
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234;//Merljivo je da ovo 234f je maximalna udaljenost do koje stigne Hint predmet koji se jurci, da ne bi pao, ili usao u ugao.
            }
            
            // The deltas were just zeroed, so these are simply the absolute current coordinates of
            // the hinted item.
            float apsAktuelnaPozicijaXPredmeta = Mathf.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
            float apsAktuelnaPozicijaYPredmeta = Mathf.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
            // An item to the right of the limit moves the view left at 1000 units per second; for
            // example, X 400 > 362 with deltaTime 0.02 gives deltaX -20. Otherwise the step is
            // MAX_POMERAJ_JURENJA_HINTA per second. Each axis is checked on its own, so an item
            // near a corner can move on both axes.
            if (apsAktuelnaPozicijaXPredmeta > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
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
            // The same rule applies on Y against the 234 limit, where a positive Y moves the view
            // down at 1000 units per second.
            if (apsAktuelnaPozicijaYPredmeta > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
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
        
        
        // These four clamps trim the delta so the centre lands exactly on the bound instead of
        // passing it. For example, centre X 500 with delta 20 gives 520 > 512, so the delta
        // becomes 12 and the centre ends at 512. They run after the hint step, so automatic moves
        // are bounded too.
        if(skrivenaPozadinaCentarXOsa + deltaMousePosX > 512)
        {
            deltaMousePosX = 512 - skrivenaPozadinaCentarXOsa;
        }

        if (skrivenaPozadinaCentarXOsa + deltaMousePosX < -512)
        {
            deltaMousePosX = -512 - skrivenaPozadinaCentarXOsa;
        }

        if (skrivenaPozadinaCentarYOsa + deltaMousePosY > 384)
        {
            deltaMousePosY = 384 - skrivenaPozadinaCentarYOsa;
        }

        if (skrivenaPozadinaCentarYOsa + deltaMousePosY < -384)
        {
            deltaMousePosY = -384 - skrivenaPozadinaCentarYOsa;
        }

       

        // The clamped delta is applied once to the centre and then to each item's stored position,
        // keeping the items fixed relative to the background.
        skrivenaPozadinaCentarXOsa += deltaMousePosX;
        skrivenaPozadinaCentarYOsa += deltaMousePosY;

        // Only indices from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up are moved.
        // Lower indices are the main picture's items and are not panned here.
        for (int i= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
            aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;

            aktuelnaPozicijaXPoen[i] += deltaMousePosX;
            aktuelnaPozicijaYPoen[i] += deltaMousePosY;
        }

        
        // Stored positions are relative to the SkrivenaLokacija view; the
        // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU offset is added only when the transforms are
        // written.
        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                             skrivenaPozadinaCentarYOsa, 1.0f);//Neophodna je pozicija z-ose da bude 1.0f, e da bi sve ostalo bilo iza ove pozadine.

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                             aktuelnaPozicijaYPredmeta[i], 0.0f);

            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                            aktuelnaPozicijaYPredmeta[i],  0.0f);


            // The main-view point display uses the stored coordinates unchanged. Its
            // SkrivenaLokacija copy adds the X offset and subtracts
            // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);//ispred sviju nalazi se poen, znaci mora biti pozicija z-ose da bude 0.0f.
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
        }

    }

    /// <summary>
    /// Returns both views to their starting state: zoom factors 1, zoom flags off and centres at
    /// the origin. Every item, marker circle, hint star and point display goes to its table
    /// position with scale 1, and UgasiSkrivenuKameru is called at the end. The helper calls run
    /// first, before the transforms are written from the constant coordinate tables.
    /// </summary>
    public void IskljuciZumiranje()
    {
        //ne iskljucuje nego podesava vrednosti na pocetne vrednosti
        vrednostZumiranja = 1.0f;
        vrednostZumiranjaSkrivenaLokacija = 1.0f;
        zumiranjeUkljuceno = false;
        zumiranjeUkljucenoSkrivenaLokacija = false;

        // x and y stay 0, so both zoom buttons receive sprite 0 from mustraZoomIn.
        int x = 0, y = 0;

        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();

        PreuzmiPocetnePozicijePredmeta();

        PostaviSkaliranjeIspisaPredmeta();

        // The centres are zeroed so the next pan starts from an unshifted background.
        pozadinaCentarXOsa = 0f;
        pozadinaCentarYOsa = 0f;

        skrivenaPozadinaCentarXOsa = 0f;
        skrivenaPozadinaCentarYOsa = 0f;

        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa,
                                               pozadinaCentarYOsa, 1.0f);
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                                               skrivenaPozadinaCentarYOsa, 1.0f);
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);


        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[x].GetComponent<SpriteRenderer>().sprite;
        zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[y].GetComponent<SpriteRenderer>().sprite;
        // Main-picture items go to PREDMET_KOORDINATA_X/Y unchanged. The next loop places the
        // remaining items at the same table coordinates plus the SkrivenaLokacija X offset.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) //legenda nije u nizu jer nema zumiranja za nju.
        {
            predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i],
                                              1.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i],
                                              1.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }

        // The port object and its marker circle get only a main-view position and use the main
        // zoom factor.
        portDoSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y,
                                              1.0f);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y,
                                              1.0f);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) //legenda nije u nizu jer nema zumiranja za nju.
        {

            krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i],
                                               1.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
           krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i],
                                              1.0f);
        krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }

        // The 8 hint stars in each view are parked at fixed coordinates; both star arrays need at
        // least 8 entries. The SkrivenaLokacija stars sit 10000 units further along X (9073 versus
        // -927) and are lowered by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].transform.localPosition = new Vector3(-927, -512,1.0f);
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(9073, -512 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
            zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }

        // The point displays for every item in both views return to their POEN_KOORDINATA
        // positions. The SkrivenaLokacija copy uses the same offset pair as the pan method.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i],
                1.0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);


            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,
                1.0f);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }

        // All 3000 star point objects in each array are reset, so both arrays need at least 3000
        // entries. The main ones go to the origin and the SkrivenaLokacija ones to the offset
        // origin.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0f, 0f, 1.0f);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }

        // This call comes last, after every transform has been reset.
        UgasiSkrivenuKameru();//ugasi skrivene lokacije.
    }



    /// <summary>
    /// Highlights whichever leave-level button is under the pointer. A match on either the main or
    /// the hidden copy updates both copies, so the two views look the same. Sprite 1 marks the
    /// hovered button and the other button is set back to sprite 0. Returns false and changes no
    /// sprite when pogodjeniObjekat is neither button.
    /// </summary>
    public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat)
    {
        bool provera = false;
        if (leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat)
        {
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;

            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            provera = true;
        }

        if (leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat)
        {
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;

            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
            provera = true;
        }

        return provera;
    }

    /// <summary>
    /// Sets both buttons in both views back to sprite 0. It is the counterpart of
    /// MouseOverLeaveCurrentLevel for when the pointer is over neither button.
    /// </summary>
    public void MouseNotOverLeaveCurrentLevel()
    {
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;

        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Maps a hit object to a button code: 1 for Yes, 2 for No and 0 for anything else. Either
    /// view's copy of a button counts.
    /// </summary>
    public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat)
    {
        int provera = 0;
        if (leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat)
        {
            provera = 1;
        }

        if (leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat)
        {
            provera = 2;
        }

        return provera;
    }

    /// <summary>
    /// Both leave-level fades add to this one timer, so it must be zeroed before a fade in or a
    /// fade out. Otherwise the new fade starts part-way through or is already finished.
    /// </summary>
    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
    {
        timeOfAnimationLeaveCurrentLevel = 0.0f;
    }

    /// <summary>
    /// Called once per frame until it returns true. Alpha is elapsed time divided by 0.25 s, capped
    /// at 1, and the same value is used for RGB, so the dialog materials go from transparent black
    /// to opaque white. With deltaTime 0.1 the factor goes 0.4, 0.8, then 1.0 at t 0.3, which is
    /// the first frame that returns true.
    /// </summary>
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool fadeInZavrsen = false;


        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
        float trenutnaAlfaVrednost = timeOfAnimationLeaveCurrentLevel / 0.25f;
        if (trenutnaAlfaVrednost > 1.0f)
            trenutnaAlfaVrednost = 1.0f;
        float vreiednostAlfe = trenutnaAlfaVrednost;

        // Because the test is strictly greater, a frame landing exactly on 0.25 shows full alpha
        // but still returns false; the next call returns true.
        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            fadeInZavrsen = true;
        }

        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(trenutnaAlfaVrednost,
                                                                               trenutnaAlfaVrednost,
                                                                               trenutnaAlfaVrednost,
                                                                               vreiednostAlfe);
        leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(trenutnaAlfaVrednost,
                                                                                trenutnaAlfaVrednost,
                                                                                trenutnaAlfaVrednost,
                                                                                vreiednostAlfe);

        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(trenutnaAlfaVrednost,
                                                                         trenutnaAlfaVrednost,
                                                                         trenutnaAlfaVrednost,
                                                                         vreiednostAlfe);
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(trenutnaAlfaVrednost,
                                                                       trenutnaAlfaVrednost,
                                                                       trenutnaAlfaVrednost,
                                                                       vreiednostAlfe);

        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(trenutnaAlfaVrednost,
                                                                        trenutnaAlfaVrednost,
                                                                        trenutnaAlfaVrednost,
                                                                        vreiednostAlfe);
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(trenutnaAlfaVrednost,
                                                                      trenutnaAlfaVrednost,
                                                                      trenutnaAlfaVrednost,
                                                                      vreiednostAlfe);

        // The title colour is the passed colour scaled by the same factor on every channel, so at
        // the end of the fade it equals zavrsniColorNaslov.
        float zavrsniColorNaslovR = zavrsniColorNaslov.r * trenutnaAlfaVrednost;
        float zavrsniColorNaslovG = zavrsniColorNaslov.g * trenutnaAlfaVrednost;
        float zavrsniColorNaslovB = zavrsniColorNaslov.b * trenutnaAlfaVrednost;
        float zavrsniColorNaslovA = zavrsniColorNaslov.a * vreiednostAlfe;

        textUMeniju[0].color = new Color(zavrsniColorNaslovR, zavrsniColorNaslovG, zavrsniColorNaslovB, zavrsniColorNaslovA);
        textUMenijuSkrivenaLokacija[0].color = new Color(zavrsniColorNaslovR, zavrsniColorNaslovG, zavrsniColorNaslovB, zavrsniColorNaslovA);

        // Entries 1 to 9 share zavrsniKolorText, so both text arrays must hold at least 10
        // entries. The computed colour is the same on every pass.
        for (int i = 1; i < 10; i++)
        {
            float ccolorTory1 = zavrsniKolorText.r * trenutnaAlfaVrednost;
            float ccolorTory2 = zavrsniKolorText.g * trenutnaAlfaVrednost;
            float ccolorTory3 = zavrsniKolorText.b * trenutnaAlfaVrednost;
            float ccolorTory4 = zavrsniKolorText.a * vreiednostAlfe;

            textUMeniju[i].color = new Color(ccolorTory1, ccolorTory2, ccolorTory3, ccolorTory4);
            textUMenijuSkrivenaLokacija[i].color = new Color(ccolorTory1, ccolorTory2, ccolorTory3, ccolorTory4);
        }

        return fadeInZavrsen;
    }

    /// <summary>
    /// Mirrors the fade-in with a factor of 1 - t/0.25, floored at 0. With deltaTime 0.1 it goes
    /// 0.6, 0.2, then 0 at t 0.3, where it returns true. The timer must be zeroed first here as
    /// well.
    /// </summary>
    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool fadeOutZavrseno = false;


        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
        float trenutnaAlfaVrednost = 1.0f - (timeOfAnimationLeaveCurrentLevel / 0.25f);
        if (trenutnaAlfaVrednost < 0.0f)
            trenutnaAlfaVrednost = 0.0f;
        float vreiednostAlfe = trenutnaAlfaVrednost;

        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            fadeOutZavrseno = true;
        }

        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(trenutnaAlfaVrednost,
                                                                               trenutnaAlfaVrednost,
                                                                               trenutnaAlfaVrednost,
                                                                               vreiednostAlfe);
        leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(trenutnaAlfaVrednost,
                                                                                trenutnaAlfaVrednost,
                                                                                trenutnaAlfaVrednost,
                                                                                vreiednostAlfe);

        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(trenutnaAlfaVrednost,
                                                                         trenutnaAlfaVrednost,
                                                                         trenutnaAlfaVrednost,
                                                                         vreiednostAlfe);
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(trenutnaAlfaVrednost,
                                                                       trenutnaAlfaVrednost,
                                                                       trenutnaAlfaVrednost,
                                                                       vreiednostAlfe);

        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(trenutnaAlfaVrednost,
                                                                        trenutnaAlfaVrednost,
                                                                        trenutnaAlfaVrednost,
                                                                        vreiednostAlfe);
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(trenutnaAlfaVrednost,
                                                                      trenutnaAlfaVrednost,
                                                                      trenutnaAlfaVrednost,
                                                                      vreiednostAlfe);
        float zavrsniColorNaslovR = zavrsniColorNaslov.r * trenutnaAlfaVrednost;
        float zavrsniColorNaslovG = zavrsniColorNaslov.g * trenutnaAlfaVrednost;
        float zavrsniColorNaslovB = zavrsniColorNaslov.b * trenutnaAlfaVrednost;
        float zavrsniColorNaslovA = zavrsniColorNaslov.a * vreiednostAlfe;

        textUMeniju[0].color = new Color(zavrsniColorNaslovR, zavrsniColorNaslovG, zavrsniColorNaslovB, zavrsniColorNaslovA);
        textUMenijuSkrivenaLokacija[0].color = new Color(zavrsniColorNaslovR, zavrsniColorNaslovG, zavrsniColorNaslovB, zavrsniColorNaslovA);

        for (int i = 1; i < 10; i++)
        {
            float ccolorTory1 = zavrsniKolorText.r * trenutnaAlfaVrednost;
            float ccolorTory2 = zavrsniKolorText.g * trenutnaAlfaVrednost;
            float ccolorTory3 = zavrsniKolorText.b * trenutnaAlfaVrednost;
            float ccolorTory4 = zavrsniKolorText.a * vreiednostAlfe;

            textUMeniju[i].color = new Color(ccolorTory1, ccolorTory2, ccolorTory3, ccolorTory4);
            textUMenijuSkrivenaLokacija[i].color = new Color(ccolorTory1, ccolorTory2, ccolorTory3, ccolorTory4);
        }

        return fadeOutZavrseno;
    }

    /// <summary>
    /// Shows the dialog in both views and fills its 10 text lines from
    /// stringoviZaLeaveCurrentLevel, which must have at least 10 entries. Index 0 gets
    /// fontSizeNaslov and the rest get fontSizeText. Colours are not set here, so the texts keep
    /// whatever ZatamniLeaveCurrentLevel or a fade last gave them.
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


        for (int i = 0; i < 10; i++)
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

        textUMeniju[0].transform.localPosition = new Vector3(0.0f, 150.0f, 1.0f);
        textUMeniju[1].transform.localPosition = new Vector3(0.0f, 30.0f, 1.0f);
        textUMeniju[2].transform.localPosition = new Vector3(0.0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1.0f);

        textUMeniju[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMeniju[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);

        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 150.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 30.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
    }

    /// <summary>
    /// Hides the same eight objects that AktivirajLeaveCurrentLevel shows; the text objects are not
    /// deactivated here.
    /// </summary>
    public void DeaktivirajLeaveCurrentLevel()
    {
        //ova smo animacija zavrsili i slova se ne vide, nema potrebe da se prikazuje, tj. vidi, gasim.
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
    /// Sets the dialog materials and all 10 texts in both views to transparent black, the same
    /// colour the fade-in produces at time 0. The menu image slikaZaMenijeULevelu is not changed.
    /// </summary>
    public void ZatamniLeaveCurrentLevel()
    {
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
            textUMenijuSkrivenaLokacija[i].color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        }
    }

    /// <summary>
    /// The times-up dialog has a single button, so a hit on either copy sets both copies to sprite
    /// 1 and returns true. Any other object returns false and changes nothing.
    /// </summary>
    public bool MouseOverTimesUp(GameObject pogodjeniObjekat)
    {
        bool provera = false;
        if (timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat)
        {
            timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            provera = true;
        }

        return provera;
    }

    /// <summary>
    /// Sets both copies of the try-again button back to sprite 0.
    /// </summary>
    public void MouseNotOverTimesUp()
    {
        timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
        timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
    }
    /// <summary>
    /// Returns 1 when either copy of the try-again button was hit, otherwise 0.
    /// </summary>
    public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat)
    {
        int provera = 0;
        if (timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat)
        {
            provera = 1;
        }

        return provera;
    }

    /// <summary>
    /// Zeroes the times-up animation timer, which is kept apart from the leave-level timer.
    /// </summary>
    public void SetTimeOfAnimationTimesUpToZero()
    {
        timeOfAnimationTimesUp = 0.0f;
    }
}
