/*
 * Handles drag panning of the hidden-location background and its items, and resets zoom so every
 * object returns to its starting spot. It also runs the leave-current-level and times-up menus:
 * hover sprite swaps, hit codes, timed fades and showing or hiding. Each menu element has a
 * hidden-location twin, and the methods here always update both copies together. Both fades share
 * timeOfAnimationLeaveCurrentLevel, which SetTimeOfAnimationLeaveCurrentLevelToZero must reset
 * before a fade begins. Panning keeps skrivenaPozadinaCentar within ±512 on X and ±384 on Y, and
 * moves the hidden-location item and point arrays by the same delta so they stay attached to the
 * background.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level06 : MonoBehaviour
{
    /// <summary>
    /// Reads the mouse each frame to work out a per-frame delta, replaces it with a pull toward the
    /// hinted item while a hint is showing, clamps it so the background centre stays within bounds,
    /// then applies it to the background, the hidden-location items, their cheat circles and both
    /// point displays.
    /// </summary>
    public void PomeriElementeZbogZumiranjaSkrivenaLokacija()
    {
        //preuzimanje vrednosti na x i y osama gde je kliknuto misem
        if (Input.GetMouseButtonDown(0))
        {
            // On the press frame the old and current positions are set to the same point, so the
            // first frame of a drag has a delta of zero and the scene does not jump.
            Vector3 posMis = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = posMis.x;
            mousePosY = posMis.y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }
        if (Input.GetMouseButtonUp(0))
        {
            // The release frame also makes old equal current, so letting go produces no last
            // movement.
            Vector3 posMis = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = posMis.x;
            mousePosY = posMis.y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }
        // While the button is held, old takes last frame's position before the new one is sampled,
        // so the delta is the movement during this frame alone.
        if (Input.GetMouseButton(0))
        {
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            Vector3 posMis = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = posMis.x;
            mousePosY = posMis.y;
        }
        else
        {
            // With the button not held, old and current match and the delta stays zero, so moving
            // the mouse without pressing pans nothing.
            Vector3 posMis = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = posMis.x;
            mousePosY = posMis.y;
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }
        //ograniceno na centralni dio kao da nema tacki van tog dijela
        if (Mathf.Abs(mousePosX) <= 512 && Mathf.Abs(mousePosY) <= 384)
        {
            // Example: old X 100 and current X 110 give deltaMousePosX 10, so the background moves
            // 10 units with the pointer.
            deltaMousePosX = mousePosX - oldMousePosX;
            deltaMousePosY = mousePosY - oldMousePosY;
        }
        else
        {
            // Outside the ±512 by ±384 area, old is forced to equal current, so both deltas become
            // zero and a drag past that area is ignored.
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            deltaMousePosX = mousePosX - oldMousePosX;
            deltaMousePosY = mousePosY - oldMousePosY;
        }


        //dok je prikazan hint ne smije se vrsiti pomjeranje misem
        //nego se predmet na koji pokazuje hint vraca prema centru ekrana
        if (hintUToku == true)
        {
            //ako nema pomjeranja od drzanja misa ide vracanje u centar ekrana tj u koordinatni pocetak
            deltaMousePosX = 0;
            deltaMousePosY = 0;


            // The hinted item may sit up to 362 units from the centre on X and 234 on Y before the
            // scene is pulled; the Y limit is the same for both signs of the item's Y position.
            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 362;
            if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234;
            }
            else
            {
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234;
            }

            // Because the deltas were just set to zero, these are simply the absolute X and Y
            // positions of the hinted item.
            float vrijednostNaXOsi = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
            float vrijednostNaYOsi = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);

            // If the item is too far out on X, the scene moves back toward centre at a rate scaled
            // by Time.deltaTime. For a positive X the rate is 1000 units per second, so at 0.02 s
            // per frame the delta is -20. For a negative X the rate is MAX_POMERAJ_JURENJA_HINTA
            // per second.
            if (vrijednostNaXOsi > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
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
            // The Y axis uses the same rule. The sign of the item's Y picks between -1000 per
            // second and MAX_POMERAJ_JURENJA_HINTA per second.
            if (vrijednostNaYOsi > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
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
        // The delta is cut so the background centre stops exactly at the bound. Example: centre
        // 500 and delta 20 would give 520, so the delta becomes 12 and the centre lands on 512.
        // This also caps the hint pull.
        if (skrivenaPozadinaCentarXOsa + deltaMousePosX > 512)
        {
            deltaMousePosX = 512 - skrivenaPozadinaCentarXOsa;
        }
        if (skrivenaPozadinaCentarXOsa + deltaMousePosX < -512)
        {
            deltaMousePosX = -512 - skrivenaPozadinaCentarXOsa;
        }

        // The Y clamp works the same way with ±384.
        if (skrivenaPozadinaCentarYOsa + deltaMousePosY > 384)
        {
            deltaMousePosY = 384 - skrivenaPozadinaCentarYOsa;
        }
        if (skrivenaPozadinaCentarYOsa + deltaMousePosY < -384)
        {
            deltaMousePosY = -384 - skrivenaPozadinaCentarYOsa;
        }

        // The background centre and every hidden-location item below get the same clamped delta,
        // which keeps items in place relative to the picture.
        skrivenaPozadinaCentarXOsa += deltaMousePosX;
        skrivenaPozadinaCentarYOsa += deltaMousePosY;
        //kod pomjeranja pozadine pomjerat se trebaju i predmeti da budu uvijek na svojim mjestima 
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            //------------------kod skrivene lokacije-------------------
            aktuelnaPozicijaXPredmeta[i] = aktuelnaPozicijaXPredmeta[i] + deltaMousePosX;
            aktuelnaPozicijaYPredmeta[i] = aktuelnaPozicijaYPredmeta[i] + deltaMousePosY;

            //kod skrivene loakcije, neophodno je i pomjerati pozicije poena osim svih ostalih objekata
            aktuelnaPozicijaXPoen[i] = aktuelnaPozicijaXPoen[i] + deltaMousePosX;
            aktuelnaPozicijaYPoen[i] = aktuelnaPozicijaYPoen[i] + deltaMousePosY;
        }

        // The background is drawn at its centre plus POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, the
        // same X offset the items get. The background uses z 1 and the items use z 0.
        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1);
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
            krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0);
            // prikazPoena uses the point coordinates without any offset. The hidden-location copy
            // adds the camera X offset and subtracts KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE on Y.
            prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0);
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
        }


    }
    /// <summary>
    /// Turns off zoom for both locations. It sets both zoom values to 1.0, reruns the setup
    /// helpers, puts every background, item, cheat circle, star, point and point-star back at its
    /// base position and scale, then calls UgasiSkrivenuKameru last.
    /// </summary>
    public void IskljuciZumiranje()
    {
        vrednostZumiranja = 1.0f;
        vrednostZumiranjaSkrivenaLokacija = 1.0f;
        zumiranjeUkljuceno = false;
        zumiranjeUkljucenoSkrivenaLokacija = false;
        // Index 0 of mustraZoomIn is the sprite both zoom buttons get below.
        int brojMustreZoomIn = 0;
        int brojMuustreZoomInSkrivenaLokacija = 0;

        //ponovna priprema za rad
        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
        // These helpers run before the transforms are reset below. The positions below come
        // straight from the PREDMET_KOORDINATA and POEN_KOORDINATA arrays.
        PreuzmiPocetnePozicijePredmeta();
        PostaviSkaliranjeIspisaPredmeta();
        //pocetne pozicije pozadine
        pozadinaCentarXOsa = 0;
        pozadinaCentarYOsa = 0;
        // Zeroing the hidden background centre matters because the panning method clamps and moves
        // relative to this value.
        skrivenaPozadinaCentarXOsa = 0;
        skrivenaPozadinaCentarYOsa = 0;

        //resetuje se zavrsna i skrivenja scena da bude pogodna za igranje
        pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1);
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1);
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);

        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[brojMustreZoomIn].GetComponent<SpriteRenderer>().sprite;
        zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[brojMuustreZoomInSkrivenaLokacija].GetComponent<SpriteRenderer>().sprite;
        // Main-picture items use indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI
        // and keep their raw coordinates. The next loop covers the rest up to UKUPAN_BROJ_PREDMETA
        // and adds the hidden-camera X offset.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1);
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1);
            // Hidden-location items take vrednostZumiranjaSkrivenaLokacija for their scale.
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }
        portDoSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1);
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1);
            // These circles are scaled with vrednostZumiranja. Both zoom values were set to 1.0
            // above, so the result is the same as using the hidden-location value.
            krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
        }
        // Both star arrays, for the hint and for the hidden-location hint, need at least eight
        // entries. Each star is parked at fixed coordinates, and the hidden copies are shifted
        // down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
        for (int i = 0; i < 8; i++)
        {
            //----kod 8 zvezdica------
            zvezdicaZaHint[i].transform.localPosition = new Vector3(-927, -512, 1);
            zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            //----kod 8 zvezdica za skrivene lokacije-------
            zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(9073, -512 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
            zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }

        // Point displays for every item, in both the main and hidden copies, go back to their
        // POEN_KOORDINATA base, with the same offsets the panning method uses.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1);
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }
        // Both point-star arrays must hold at least 3000 entries. Each entry goes back to the
        // origin of its own view.
        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0, 0, 1);
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
            prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
        }

        // The hidden camera is switched off only after every object has been reset.
        UgasiSkrivenuKameru();
    }







    //------------------ODJELJAK ZA MENI U LEVELU------------------






    public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat)
    {
        // Hover check for the leave-level dialog. Hovering either copy of a button gives both
        // copies the highlighted sprite (index 1) and both copies of the other button the idle
        // sprite (index 0). It returns true if either button is under the pointer.
        bool vrednostVracanja = false;

        if ((pogodjeniObjekat == leaveCurrentLevelYes) || (pogodjeniObjekat == leaveCurrentLevelYesSkrivenaLokacija))
        {
            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;


            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;

            vrednostVracanja = true;
        }
        // This is a separate if rather than an else, but one object cannot match both buttons, so
        // at most one branch runs.
        if ((pogodjeniObjekat == leaveCurrentLevelNo) || (pogodjeniObjekat == leaveCurrentLevelNoSkrivenaLokacija))
        {
            leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;

            leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
            leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;

            vrednostVracanja = true;
        }

        return vrednostVracanja;
    }


    /// <summary>
    /// Puts both copies of both buttons back to the idle sprite, index 0. Callers use this when the
    /// hover check returns false.
    /// </summary>
    public void MouseNotOverLeaveCurrentLevel()
    {
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
    }



    /// <summary>
    /// Maps the clicked object to a code: 1 for either Yes copy, 2 for either No copy, and 0 for
    /// anything else, including null.
    /// </summary>
    public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat)
    {
        int vrednostVracanja = 0;
        if ((pogodjeniObjekat == leaveCurrentLevelYes) || (pogodjeniObjekat == leaveCurrentLevelYesSkrivenaLokacija))
        {
            vrednostVracanja = 1;
        }
        if ((pogodjeniObjekat == leaveCurrentLevelNo) || (pogodjeniObjekat == leaveCurrentLevelNoSkrivenaLokacija))
        {
            vrednostVracanja = 2;
        }

        return vrednostVracanja;
    }


    /// <summary>
    /// Must be called before each fade. Both fade methods only add to this timer.
    /// </summary>
    public void SetTimeOfAnimationLeaveCurrentLevelToZero()
    {
        timeOfAnimationLeaveCurrentLevel = 0;
    }



    /// <summary>
    /// Fades the dialog in over 0.25 s. Each call adds Time.deltaTime and sets gray level and alpha
    /// to t/0.25, capped at 1. Example: at t = 0.1 both are 0.4. The background and buttons get the
    /// gray colour, and the texts get their target colours scaled by the same factor.
    /// </summary>
    public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool vrednostVracanja = false;
        timeOfAnimationLeaveCurrentLevel = timeOfAnimationLeaveCurrentLevel + Time.deltaTime;
        float a = timeOfAnimationLeaveCurrentLevel / 0.25f;
        if (a > 1.0f)
        {
            a = 1.0f;
        }
        float bojaXyz = a;
        float alfa = a;

        // This returns true only once t is strictly above 0.25. At exactly 0.25 the factor is
        // already 1 but the result is false, so the next call reports completion.
        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            vrednostVracanja = true;
        }
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(bojaXyz, bojaXyz, bojaXyz, alfa);
        leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(bojaXyz, bojaXyz, bojaXyz, alfa);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(bojaXyz, bojaXyz, bojaXyz, alfa);
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(bojaXyz, bojaXyz, bojaXyz, alfa);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(bojaXyz, bojaXyz, bojaXyz, alfa);
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(bojaXyz, bojaXyz, bojaXyz, alfa);

        // The RGB values and alpha are all scaled, so the title goes from transparent black to
        // zavrsniColorNaslov.
        float r = zavrsniColorNaslov.r * bojaXyz;
        float g = zavrsniColorNaslov.g * bojaXyz;
        float b = zavrsniColorNaslov.b * bojaXyz;
        float aa = zavrsniColorNaslov.a * alfa;
        textUMeniju[0].color = new Color(r, g, b, aa);
        textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, aa);

        // Entries 1 to 9 take zavrsniKolorText. Both text arrays need ten entries.
        for (int i = 1; i < 10; i++)
        {
            r = zavrsniKolorText.r * bojaXyz;
            g = zavrsniKolorText.g * bojaXyz;
            b = zavrsniKolorText.b * bojaXyz;
            aa = zavrsniKolorText.a * alfa;
            textUMeniju[i].color = new Color(r, g, b, aa);
            textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, aa);
        }


        return vrednostVracanja;
    }

    /// <summary>
    /// The reverse of the fade-in: the factor is 1 - t/0.25, floored at 0. Example: at t = 0.1 it
    /// is 0.6. It returns true once t passes 0.25.
    /// </summary>
    public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool vrednostVracanja = false;
        timeOfAnimationLeaveCurrentLevel = timeOfAnimationLeaveCurrentLevel + Time.deltaTime;
        float a = 1 - (timeOfAnimationLeaveCurrentLevel / 0.25f);
        if (a < 0.0f)
        {
            a = 0.0f;
        }
        float bojaXyz = a;
        float alfa = a;

        if (timeOfAnimationLeaveCurrentLevel > 0.25f)
        {
            vrednostVracanja = true;
        }
        leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = new Color(bojaXyz, bojaXyz, bojaXyz, alfa);
        leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(bojaXyz, bojaXyz, bojaXyz, alfa);
        leaveCurrentLevelYes.GetComponent<Renderer>().material.color = new Color(bojaXyz, bojaXyz, bojaXyz, alfa);
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(bojaXyz, bojaXyz, bojaXyz, alfa);
        leaveCurrentLevelNo.GetComponent<Renderer>().material.color = new Color(bojaXyz, bojaXyz, bojaXyz, alfa);
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(bojaXyz, bojaXyz, bojaXyz, alfa);
        float r = zavrsniColorNaslov.r * bojaXyz;
        float g = zavrsniColorNaslov.g * bojaXyz;
        float b = zavrsniColorNaslov.b * bojaXyz;
        float aa = zavrsniColorNaslov.a * alfa;
        textUMeniju[0].color = new Color(r, g, b, aa);
        textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, aa);

        for (int i = 1; i < 10; i++)
        {
            r = zavrsniKolorText.r * bojaXyz;
            g = zavrsniKolorText.g * bojaXyz;
            b = zavrsniKolorText.b * bojaXyz;
            aa = zavrsniKolorText.a * alfa;
            textUMeniju[i].color = new Color(r, g, b, aa);
            textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, aa);
        }

        return vrednostVracanja;
    }


    /// <summary>
    /// Shows both copies of the dialog background, buttons and menu picture. It then fills all ten
    /// text slots of both copies from stringoviZaLeaveCurrentLevel, which needs at least ten
    /// entries.
    /// </summary>
    public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
    {
        //uvodi se ova nova linija zbog skrivene lokacije
        leaveCurrentLevelPozadina.SetActive(true);
        leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(true);


        leaveCurrentLevelYes.SetActive(true);
        leaveCurrentLevelYesSkrivenaLokacija.SetActive(true);
        leaveCurrentLevelNo.SetActive(true);
        leaveCurrentLevelNoSkrivenaLokacija.SetActive(true);
        slikaZaMenijeULevelu.SetActive(true);
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);




        // xxx always equals i, so slot i gets string i.
        int xxx = 0;

        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].text = (stringoviZaLeaveCurrentLevel[xxx]);
            textUMenijuSkrivenaLokacija[i].text = (stringoviZaLeaveCurrentLevel[xxx]);
            // Slot 0 is the title and gets fontSizeNaslov. The others get fontSizeText.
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
            xxx++;
        }



        //naslov
        textUMeniju[0].transform.localPosition = new Vector3(0, 150, 1);
        //neophodno je za vracanje iz skriveneLokacije na normalnu
        textUMeniju[1].transform.localPosition = new Vector3(0, 30, 1);
        // Only slots 0 to 2 get set positions. Slot 2's Y comes from
        // LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y.
        textUMeniju[2].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1);

        // Slots 3 to 9 are put at the local origin.
        textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);
        //-------------------------------------skrivene lokacije-----------------------------
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 150 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        //neophodno je za vracanje iz skriveneLokacije na normalnu
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 30 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        // The hidden copies of slots 0 to 2 use the same Y values, shifted by the hidden camera's
        // X offset and by -KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
        // Hidden slots 3 to 9 go to the plain origin, with no camera offset.
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
    }


    /// <summary>
    /// Hides both copies of the background, buttons and menu picture. The text objects are not
    /// switched off here.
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
    /// Sets every dialog element and text to fully transparent black. This matches the fade-in's
    /// starting factor of 0, so calling it before the fade-in avoids a flash.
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








    //--------------------ODJELJAK ZA MENI U TIMES UP-------------
    public bool MouseOverTimesUp(GameObject pogodjeniObjekat)
    {
        // The times-up dialog has only the try-again button. Hovering either copy gives both
        // copies the highlighted sprite (index 1) and returns true.
        bool vrednostVracanja = false;

        if ((pogodjeniObjekat == timesUpTryAgain) || (pogodjeniObjekat == timesUpTryAgainSkrivenaLokacija))
        {
            timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
            timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;


            vrednostVracanja = true;
        }

        return vrednostVracanja;
    }










    /// <summary>
    /// Puts both try-again copies back to the idle sprite, index 0.
    /// </summary>
    public void MouseNotOverTimesUp()
    {
        timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
        timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
    }



    /// <summary>
    /// Returns 1 when either try-again copy was clicked, and 0 otherwise.
    /// </summary>
    public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat)
    {
        int vrednostVracanja = 0;
        if ((pogodjeniObjekat == timesUpTryAgain) || (pogodjeniObjekat == timesUpTryAgainSkrivenaLokacija))
        {
            vrednostVracanja = 1;
        }

        return vrednostVracanja;
    }


    /// <summary>
    /// Resets timeOfAnimationTimesUp, a separate timer from the leave-level one.
    /// </summary>
    public void SetTimeOfAnimationTimesUpToZero()
    {
        timeOfAnimationTimesUp = 0;
    }
}
