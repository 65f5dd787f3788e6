/*
 * Drives per-frame panning of the hidden-location view, a full reset of zoom and layout, and the
 * leave-level confirmation and times-up menus for Level02. Nearly every visual element exists
 * twice: one copy for the main image and one for the hidden location. The hidden copy is placed at
 * POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU on x and, for menus, hint stars and points labels,
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE lower on y. The methods update both copies together so the
 * two views show the same state. Panning shares state among the mouse fields, the hidden
 * background centre and the per-item position arrays, which stay in step because one delta is
 * added to all of them. The leave-level menu follows a fixed order: AktivirajLeaveCurrentLevel
 * fills and shows it, SetTimeOfAnimationLeaveCurrentLevelToZero resets the timer, then a fade
 * method runs each frame until it returns true, while the hover and press methods turn a hit
 * object into sprite changes or a button code.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level02 : MonoBehaviour
{

    /// <summary>
    /// Relies on per-frame input events (GetMouseButtonDown/Up) and Time.deltaTime, so it works as
    /// a per-frame update. It turns the pointer's movement since the previous frame into a pan
    /// delta, or into an automatic pan while a hint is running. It clamps that delta so the
    /// background centre stays within ±512 by ±384, then shifts the hidden background and every
    /// hidden-location item, cheat circle and points label by it.
    /// </summary>
    public void PomeriElementeZbogZumiranjaSkrivenaLokacija()
    {
       
        // On the press frame the old and new positions are set to the same point, so the first
        // frame of a drag gives zero movement instead of a jump from wherever the pointer was last
        // sampled.
        if (Input.GetMouseButtonDown(0))
        {
            
            Vector3 pozicijaMisaUCetvrtomKvadrataKuloroteta = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = pozicijaMisaUCetvrtomKvadrataKuloroteta.x;
            mousePosY = pozicijaMisaUCetvrtomKvadrataKuloroteta.y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        // Release equalises the pair the same way; GetMouseButton is already false on this frame,
        // so the held-button block below does not run.
        if (Input.GetMouseButtonUp(0))
        {
            Vector3 pozicijaMisaUCetvrtomKvadrataKuloroteta = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = pozicijaMisaUCetvrtomKvadrataKuloroteta.x;
            mousePosY = pozicijaMisaUCetvrtomKvadrataKuloroteta.y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }

        
        // While held, the previous sample becomes the old position before the new one is read, so
        // mouse minus old is the movement over one frame: a pointer at x 100 last frame and 112
        // now gives a delta of 12.
        if (Input.GetMouseButton(0))
        {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            Vector3 pozicijaMisaUCetvrtomKvadrataKuloroteta = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = pozicijaMisaUCetvrtomKvadrataKuloroteta.x;
            mousePosY = pozicijaMisaUCetvrtomKvadrataKuloroteta.y;
        }

        // The break makes this body run at most once, so it acts as an if: with no button held the
        // pair is kept equal and hovering never pans.
        while (Input.GetMouseButton(0) == false)
        {
            Vector3 pozicijaMisaUCetvrtomKvadrataKuloroteta = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = pozicijaMisaUCetvrtomKvadrataKuloroteta.x;
            mousePosY = pozicijaMisaUCetvrtomKvadrataKuloroteta.y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            break;
        }


        // A drag only counts while the pointer lies within 512 of the origin horizontally and 384
        // vertically in world units; outside that box old is snapped to the current point, which
        // forces both deltas to zero for this frame.
        if (Mathf.Abs(mousePosX) <= 512.0f && Mathf.Abs(mousePosY) <= 384.0f)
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

        // During a hint the drag is discarded and replaced by an automatic pan that pulls the item
        // at redniBrojPredmetaNaKojiPokazujeHint back to within 362 horizontally and 234
        // vertically of the centre.
        if (hintUToku == true)
        {
            deltaMousePosX = 0.0f;
            deltaMousePosY = 0.0f;
            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 362.0f;
            if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
            }
            else
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
            }
            // The deltas were just zeroed, so these are simply the absolute stored coordinates of
            // the hinted item.
            float transformacijaPozitivnaVrednostXOseObjektaNaKojiPokazujeHint = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
            float transformacijaPozitivnaVrednostYOseObjektaNaKojiPokazujeHint = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
            // An item past the limit is moved toward the centre at a rate scaled by
            // Time.deltaTime. A positive x pans at -1000 units per second, about -16.7 per frame
            // at 60 frames per second, and a negative x pans at MAX_POMERAJ_JURENJA_HINTA per
            // second. Inside the limit the delta stays zero.
            if (transformacijaPozitivnaVrednostXOseObjektaNaKojiPokazujeHint > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
            {
                if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
                {
                    deltaMousePosX = (-1000.0f) * Time.deltaTime;
                }
                else
                {
                    deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                }
            }
            
            // Same rule on the vertical axis, checked independently of the horizontal one, so an
            // item off on both axes is panned diagonally in the same frame.
            if (transformacijaPozitivnaVrednostYOseObjektaNaKojiPokazujeHint > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
            {
                if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
                {
                    deltaMousePosY = (-1000.0f) * Time.deltaTime;
                }
                else
                {
                    deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
                }
            }
            
        }

        
        //efekat zidova na skrivenoj pozadini
        if ((skrivenaPozadinaCentarXOsa + deltaMousePosX ) > 512.0f)
        {
            // The delta is trimmed so the centre lands exactly on the wall instead of passing it.
            // With the centre at 500 and a delta of 20, 520 exceeds 512, so the delta becomes 12
            // and the centre ends at 512. The hint pan is clamped too, so it stops once the
            // background reaches a wall.
            deltaMousePosX = 512.0f - skrivenaPozadinaCentarXOsa;
        }
        if ((skrivenaPozadinaCentarXOsa + deltaMousePosX) < -512.0f)
        {
            deltaMousePosX = -512.0f - skrivenaPozadinaCentarXOsa;
        }
        // Vertical walls work the same way with ±384 as the limits.
        if ((skrivenaPozadinaCentarYOsa + deltaMousePosY) > 384.0f)
        {
            deltaMousePosY = 384.0f - skrivenaPozadinaCentarYOsa;
        }
        if ((skrivenaPozadinaCentarYOsa + deltaMousePosY) < -384.0f)
        {
            deltaMousePosY = -384.0f - skrivenaPozadinaCentarYOsa;
        }


        //pomeranje skrivene
        //pomeranje pozicije predmeta iz skrivene lokacije i dodelu u varijable anim.asocirane sa njima
        skrivenaPozadinaCentarXOsa += deltaMousePosX;
        skrivenaPozadinaCentarYOsa += deltaMousePosY;
        // The same delta is added to every stored hidden-location position, so items and their
        // points labels keep their offsets from the background. Only indices from
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA move;
        // main-image items are untouched.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
            aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;
            aktuelnaPozicijaXPoen[i] += deltaMousePosX;
            aktuelnaPozicijaYPoen[i] += deltaMousePosY;
        }
        //animiranje pozicije skrivene pozadine i svih predmeta koji se na njoj nalaze
        //i svih krugova za varanje (koji se nalaze na sve predmetima)
        //i svih prikaza poena
        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1.0f);
        // Stored positions share the background centre's coordinates, and
        // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU is added only when writing transforms.
        // prikazPoena gets the raw stored point, while prikazPoenaSkrivenaLokacija also has
        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE subtracted from y.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0.0f);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0.0f);
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0.0f);
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
        }
        
    }

    /// <summary>
    /// Restores the unzoomed layout for both the main image and the hidden location. Both zoom
    /// factors go back to 1, both zoom flags go off and both backgrounds are recentred at the
    /// origin. Every item, cheat circle, hint star and points display is moved to fixed starting
    /// coordinates at scale 1, and UgasiSkrivenuKameru is called last.
    /// </summary>
    public void IskljuciZumiranje()
    {
        vrednostZumiranja = 1.0f;
        vrednostZumiranjaSkrivenaLokacija = 1.0f;
        zumiranjeUkljuceno = false;
        zumiranjeUkljucenoSkrivenaLokacija = false;
        // These locals only select entry 0 of mustraZoomIn for both zoom buttons below; no field
        // records which image is shown.
        int indeksSlikeZaPrikazZumInLevel01 = 0;
        int indeksSlikeZaPrikazLZumInSkrivenaLokacija = 0;
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
        PreuzmiPocetnePozicijePredmeta();
        PostaviSkaliranjeIspisaPredmeta();
        pozadinaCentarXOsa = 0.0f;
        pozadinaCentarYOsa = 0.0f;
        skrivenaPozadinaCentarXOsa = 0.0f;
        skrivenaPozadinaCentarYOsa = 0.0f;
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1.0f);
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1.0f);
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksSlikeZaPrikazZumInLevel01].GetComponent<SpriteRenderer>().sprite;
        zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[indeksSlikeZaPrikazLZumInSkrivenaLokacija].GetComponent<SpriteRenderer>().sprite;
        // Main-image items go straight to PREDMET_KOORDINATA_X/Y; the hidden-location items in the
        // next loop read the same tables plus the hidden background's x offset, matching how the
        // pan method places them.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1.0f);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1.0f); 
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }
        portDoSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1.0f);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1.0f);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1.0f);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        }
        // Both sets of eight hint stars are parked at fixed coordinates; the hidden-location set
        // also has KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE subtracted from y like the other hidden
        // copies.
        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].transform.localPosition = new Vector3(-927.0f, -512.0f, 1.0f);
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(9073.0f, -512.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
            zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }
        // Points labels for every item, main and hidden alike, are reset from POEN_KOORDINATA_X/Y,
        // with the hidden copies offset on both axes as in the pan method.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1.0f);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }
        // Both pools of 3000 star point displays are gathered back at the origin of their own
        // view.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0.0f, 0.0f, 1.0f);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
        }
        UgasiSkrivenuKameru();
    }
   
    /// <summary>
    /// Returns true if pogodjeniObjekat is either scene's copy of Yes or No. Sprite index 1 is the highlighted
    /// look and 0 the normal one. Both scenes' copies are updated together so they always match. A
    /// miss leaves the sprites as they were.
    /// </summary>
    public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat)
    {
        bool almouseover;
        almouseover = false;
        if ((leaveCurrentLevelYes == pogodjeniObjekat) || (leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat))
        {
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            almouseover = true;
        }
        // This check is independent of the one above, so if both matched, the No highlight would
        // be applied last and win.
        if ((leaveCurrentLevelNo == pogodjeniObjekat) || (leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat))
        {
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
            almouseover = true;
        }
        return almouseover;
    }

    /// <summary>
    /// Puts all four Yes/No copies back to the normal sprite at index 0, undoing any highlight left
    /// by MouseOverLeaveCurrentLevel.
    /// </summary>
    public void MouseNotOverLeaveCurrentLevel()
    {
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 0 for neither button, 1 for Yes and 2 for No. If pogodjeniObjekat somehow matched both, No would
    /// win because it is checked second.
    /// </summary>
    public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat)
    {
       int pritisno;
       pritisno = 0;
       if ((leaveCurrentLevelYes == pogodjeniObjekat) || (leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat))
       {
           pritisno = 1;
       }
       if ((leaveCurrentLevelNo == pogodjeniObjekat) || (leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat))
       {
           pritisno = 2;
       }
       return pritisno;
    }

    
    /// <summary>
    /// Both LevelFadeInLeaveCurrentLevel and LevelFadeOutLeaveCurrentLevel add to
    /// timeOfAnimationLeaveCurrentLevel, so this must run before either fade starts. After a
    /// finished fade-in the timer is past 0.25, and a fade-out started without a reset would
    /// compute a negative value, clamp to 0 and finish on its first frame.
    /// </summary>
    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
    {
        timeOfAnimationLeaveCurrentLevel = 0.0f;
    }

    /// <summary>
    /// Advances one frame of a 0.25-second fade-in and returns true once it is over. Brightness and
    /// alpha share one value, elapsed time divided by 0.25 and capped at 1. At 0.1 s every element
    /// is grey 0.4 with alpha 0.4; at 0.26 s the value is 1 and the method returns true.
    /// </summary>
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaFadeIZavrsena = false;
        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
        float vrednostZatamljenosti = timeOfAnimationLeaveCurrentLevel / 0.25f;
        if (vrednostZatamljenosti > 1.0f)
        {
            vrednostZatamljenosti = 1.0f;
        }
        float vrednostProzirnosti = vrednostZatamljenosti;
        // Completion tests the raw time with a strict >, so a frame landing exactly on 0.25 shows
        // full brightness but still returns false, and the next call returns true.
        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            animacijaFadeIZavrsena = true;
        }
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(vrednostZatamljenosti, vrednostZatamljenosti, vrednostZatamljenosti, vrednostProzirnosti);
        leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostZatamljenosti, vrednostZatamljenosti, vrednostZatamljenosti, vrednostProzirnosti);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(vrednostZatamljenosti, vrednostZatamljenosti, vrednostZatamljenosti, vrednostProzirnosti);
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostZatamljenosti, vrednostZatamljenosti, vrednostZatamljenosti, vrednostProzirnosti);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(vrednostZatamljenosti, vrednostZatamljenosti, vrednostZatamljenosti, vrednostProzirnosti);
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostZatamljenosti, vrednostZatamljenosti, vrednostZatamljenosti, vrednostProzirnosti);
        // Text colours are the target colours scaled by the fade value, so row 0 reaches
        // zavrsniColorNaslov and rows 1 to 9 reach zavrsniKolorText at the end; all nine rows in
        // the loop get the same colour.
        float nijansaCrvene = zavrsniColorNaslov.r * vrednostZatamljenosti;
        float nijansaZelene = zavrsniColorNaslov.g * vrednostZatamljenosti;
        float nijansaPlave = zavrsniColorNaslov.b * vrednostZatamljenosti;
        float zasicenostLevelCompleted = zavrsniColorNaslov.a * vrednostProzirnosti;
        textUMeniju[0].color = new Color(nijansaCrvene, nijansaZelene, nijansaPlave, zasicenostLevelCompleted);
        textUMenijuSkrivenaLokacija[0].color = new Color(nijansaCrvene, nijansaZelene, nijansaPlave, zasicenostLevelCompleted);
        for (int i = 1; i < 10; i++)
        {
            nijansaCrvene = zavrsniKolorText.r * vrednostZatamljenosti;
            nijansaZelene = zavrsniKolorText.g * vrednostZatamljenosti;
            nijansaPlave = zavrsniKolorText.b * vrednostZatamljenosti;
            zasicenostLevelCompleted = zavrsniKolorText.a * vrednostProzirnosti;
            textUMeniju[i].color = new Color(nijansaCrvene, nijansaZelene, nijansaPlave, zasicenostLevelCompleted);
            textUMenijuSkrivenaLokacija[i].color = new Color(nijansaCrvene, nijansaZelene, nijansaPlave, zasicenostLevelCompleted);
        }
        return animacijaFadeIZavrsena;
    }

    /// <summary>
    /// Mirror of the fade-in: the value is 1 minus time divided by 0.25, floored at 0. At 0.1 s
    /// everything is at 0.6, and past 0.25 s it is the fully transparent black that
    /// ZatamniLeaveCurrentLevel sets, and true is returned.
    /// </summary>
    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaFadeOutZavrsena = false;
        timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
        float vrednostZatamljenosti = 1.0f - timeOfAnimationLeaveCurrentLevel / 0.25f;
        if (vrednostZatamljenosti < 0.0f)
        {
            vrednostZatamljenosti = 0.0f;
        }
        float vrednostProzirnosti = vrednostZatamljenosti;
        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            animacijaFadeOutZavrsena = true;
        }
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(vrednostZatamljenosti, vrednostZatamljenosti, vrednostZatamljenosti, vrednostProzirnosti);
        leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostZatamljenosti, vrednostZatamljenosti, vrednostZatamljenosti, vrednostProzirnosti);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(vrednostZatamljenosti, vrednostZatamljenosti, vrednostZatamljenosti, vrednostProzirnosti);
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostZatamljenosti, vrednostZatamljenosti, vrednostZatamljenosti, vrednostProzirnosti);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(vrednostZatamljenosti, vrednostZatamljenosti, vrednostZatamljenosti, vrednostProzirnosti);
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(vrednostZatamljenosti, vrednostZatamljenosti, vrednostZatamljenosti, vrednostProzirnosti);
        float nijansaCrvene = zavrsniColorNaslov.r * vrednostZatamljenosti;
        float nijansaZelene = zavrsniColorNaslov.g * vrednostZatamljenosti;
        float nijansaPlave = zavrsniColorNaslov.b * vrednostZatamljenosti;
        float zasicenostLevelCompleted = zavrsniColorNaslov.a * vrednostProzirnosti;
        textUMeniju[0].color = new Color(nijansaCrvene, nijansaZelene, nijansaPlave, zasicenostLevelCompleted);
        textUMenijuSkrivenaLokacija[0].color = new Color(nijansaCrvene, nijansaZelene, nijansaPlave, zasicenostLevelCompleted);
        for (int i = 1; i < 10; i++)
        {
            nijansaCrvene = zavrsniKolorText.r * vrednostZatamljenosti;
            nijansaZelene = zavrsniKolorText.g * vrednostZatamljenosti;
            nijansaPlave = zavrsniKolorText.b * vrednostZatamljenosti;
            zasicenostLevelCompleted = zavrsniKolorText.a * vrednostProzirnosti;
            textUMeniju[i].color = new Color(nijansaCrvene, nijansaZelene, nijansaPlave, zasicenostLevelCompleted);
            textUMenijuSkrivenaLokacija[i].color = new Color(nijansaCrvene, nijansaZelene, nijansaPlave, zasicenostLevelCompleted);
        }
        return animacijaFadeOutZavrsena;
    }

    /// <summary>
    /// Shows the menu objects for both views and fills the ten text rows of each copy from
    /// stringoviZaLeaveCurrentLevel, which must hold at least ten entries or the array indexing
    /// throws. Row 0 takes fontSizeNaslov and rows 1 to 9 take fontSizeText.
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
            if ( i == 0)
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
        // Only rows 0 to 2 get layout positions, at y 150, 30 and
        // LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y; rows 3 to 9 are placed at the origin.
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
        // Hidden-location rows 0 to 2 use the same y values shifted down by
        // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE and moved to the hidden camera's x; their rows 3 to
        // 9 go to the plain origin without either offset.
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
    /// Hides the same eight objects AktivirajLeaveCurrentLevel shows; text contents, colours and
    /// positions are left as they were.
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
    /// Sets every menu sprite and all twenty text rows to fully transparent black, the state a
    /// fade-in computes at time zero and a fade-out ends on.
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
    /// Same pattern as MouseOverLeaveCurrentLevel for the single try-again button: a hit on either
    /// copy highlights both with sprite index 1 and returns true, and a miss changes nothing and
    /// returns false.
    /// </summary>
    public bool MouseOverTimesUp(GameObject pogodjeniObjekat)
    {
        bool almouseover;
        almouseover = false;
        if ((timesUpTryAgain == pogodjeniObjekat) || (timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat))
        {
            timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            almouseover = true;
        }
        return almouseover;
    }

    /// <summary>
    /// Restores both try-again copies to the normal sprite at index 0.
    /// </summary>
    public void MouseNotOverTimesUp()
    {
        timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
        timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 1 if either try-again copy was hit and 0 otherwise, the same code
    /// PritisnutoDugmeLeaveCurrentLevel uses for Yes.
    /// </summary>
    public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat)
    {
        int pritisno;
        pritisno = 0;
        if ((timesUpTryAgain == pogodjeniObjekat) || (timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat))
        {
            pritisno = 1;
        }
        return pritisno;
    }
    
    /// <summary>
    /// Resets timeOfAnimationTimesUp, a timer separate from timeOfAnimationLeaveCurrentLevel, so
    /// resetting one menu's animation leaves the other's progress alone.
    /// </summary>
    public void SetTimeOfAnimationTimesUpToZero()
    {
        timeOfAnimationTimesUp = 0.0f;
    }

}
