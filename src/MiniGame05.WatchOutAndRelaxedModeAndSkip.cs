using System;
using System.IO;
using UnityEngine;               // Required for Unity
using UnityEngine.UI;            // Required when Using UI elements.

public partial class MiniGame05 : MonoBehaviour
{
    public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        // One frame of the warning fade-in; call it every frame until it returns true.
        // timeOfAnimationWatchOut is only added to here, so it has to be zeroed before each fade.
        bool da = false;
        timeOfAnimationWatchOut += Time.deltaTime;
        // The arrow has its own clock, which AnimirajStrelicuWatchOut also advances, so the bounce
        // carries on without a jump from fade to idle. Calling both in one frame would double the
        // bounce speed.
        timeOfAnimationStrelica += Time.deltaTime;


        // Linear ramp over 0.25 s. At t = 0.1 f is 0.4, and from 0.25 on f stays 1. RGB and alpha
        // both follow f, so the sprites brighten from black as they become opaque.
        float f = timeOfAnimationWatchOut / 0.25f;

        if (f > 1f)
        {
            f = 1f;
        }

        float alpha = f;

        // Done is reported on the first frame past 0.25 s. That same frame already draws f = 1, so
        // the final look is applied before the caller moves on.
        if (timeOfAnimationWatchOut > 0.25f)
        {
            da = true;
        }

        //Objekat - Pozadina u LevelCompleted-u
        //Podesavanje transparencije za Texture objekat
        this.watchOutPozadina.GetComponent<Renderer>().material.color = new Color(f, f, f, alpha);

        //Objekat - OK u LevelCompleted-u
        //Podesavanje transparencije za Texture objekat
        this.watchOutOK.GetComponent<Renderer>().material.color = new Color(f, f, f, alpha);

        //Objekat - Strelica u LevelCompleted-u
        //Podesavanje transparencije za Texture objekat
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(f, f, f, alpha);

        //Postavljanje pocetne pozicije strelice
        trenutnaPozicijaXWatchOutStrelica = 889f;
        // y swings 20 units above and below WATCH_OUT_STRELICA_KOORDINATA_Y. At 10 rad/s one full
        // bounce takes about 0.63 s. x stays at 889.
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin((10f) * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);

        //Text elementi u LevelCompleted-u
        float zavrsnaVrednostR = zavrsniColorNaslov.r * f;
        float zavrsnaVrednostG = zavrsniColorNaslov.g * f;
        float zavrsnaVrednostB = zavrsniColorNaslov.b * f;
        float zavrsnaVrednostA = zavrsniColorNaslov.a * alpha;

        //Podesavanje transparencije za naslov
        textUMeniju[0].color = new Color(zavrsnaVrednostR, zavrsnaVrednostG, zavrsnaVrednostB, zavrsnaVrednostA);

        // Row 0 is the title in its own color; rows 1 to UKUPAN_BROJ_REDOVA_U_MENIJU - 1 share the
        // body color.
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            zavrsnaVrednostR = zavrsniKolorText.r * f;
            zavrsnaVrednostG = zavrsniKolorText.g * f;
            zavrsnaVrednostB = zavrsniKolorText.b * f;
            zavrsnaVrednostA = zavrsniKolorText.a * alpha;

            //Podesavanje transparencije za iteme u listi od 9 text iteama
            textUMeniju[i].color = new Color(zavrsnaVrednostR, zavrsnaVrednostG, zavrsnaVrednostB, zavrsnaVrednostA);
        }

        return da;
    }

    public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        // Mirror of the fade-in and uses the same timer, so it must be zeroed between the two
        // fades.
        bool da = false;
        timeOfAnimationWatchOut += Time.deltaTime;
        timeOfAnimationStrelica += Time.deltaTime;


        // At t = 0.1 f is 0.6, clamped to 0 from 0.25 s on. The frame that returns true draws
        // everything fully transparent.
        float f = 1.0f - (timeOfAnimationWatchOut / 0.25f);

        if (f < 0.0f)
        {
            f = 0.0f;
        }

        float alpha = f;

        if (timeOfAnimationWatchOut > 0.25f)
        {
            da = true;
        }

        //Objekat - Pozadina u LevelCompleted-u
        //Podesavanje transparencije za Texture objekat
        watchOutPozadina.GetComponent<Renderer>().material.color = new Color(f, f, f, alpha);

        //Objekat - OK u LevelCompleted-u
        //Podesavanje transparencije za Texture objekat
        watchOutOK.GetComponent<Renderer>().material.color = new Color(f, f, f, alpha);

        //Objekat - Strelica u LevelCompleted-u
        //Podesavanje transparencije za Texture objekat
        watchOutStrelica.GetComponent<Renderer>().material.color = new Color(f, f, f, alpha);

        //Postavljanje pocetne pozicije strelice
        trenutnaPozicijaXWatchOutStrelica = 889f;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin((10f) * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);

        //Text elementi u LevelCompleted-u
        float zavrsnaVrednostR = zavrsniColorNaslov.r * f;
        float zavrsnaVrednostG = zavrsniColorNaslov.g * f;
        float zavrsnaVrednostB = zavrsniColorNaslov.b * f;
        float zavrsnaVrednostA = zavrsniColorNaslov.a * alpha;

        //Podesavanje transparencije za naslov
        textUMeniju[0].color = new Color(zavrsnaVrednostR, zavrsnaVrednostG, zavrsnaVrednostB, zavrsnaVrednostA);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            zavrsnaVrednostR = zavrsniKolorText.r * f;
            zavrsnaVrednostG = zavrsniKolorText.g * f;
            zavrsnaVrednostB = zavrsniKolorText.b * f;
            zavrsnaVrednostA = zavrsniKolorText.a * alpha;

            //Podesavanje transparencije za iteme u listi od 9 text iteama
            textUMeniju[i].color = new Color(zavrsnaVrednostR, zavrsnaVrednostG, zavrsnaVrednostB, zavrsnaVrednostA);
        }

        return da;
    }

    /// <summary>
    /// stringoviZaWatchOut must hold at least UKUPAN_BROJ_REDOVA_U_MENIJU entries. textUMeniju
    /// needs at least 10 elements, because rows up to 9 are placed below.
    /// </summary>
    public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
    {
        //Aktiviranje objekata za WatchOut
        watchOutPozadina.SetActive(true);
        watchOutOK.SetActive(true);
        watchOutStrelica.SetActive(true);

        //Aktiviranje slike za watchOut, da bi se videlo sta se nalazi iza i ispod strelice
        slikaZaMenijeULevelu.SetActive(true);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].text = stringoviZaWatchOut[i];

            if (i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        //Pomeranje bloka sa 10 text iteama da bi se smestili na ekran
        this.textUMeniju[0].transform.localPosition = new Vector3(657f, 240f, 1f);
        this.textUMeniju[1].transform.localPosition = new Vector3(657f, 140f, 1f);
        this.textUMeniju[2].transform.localPosition = new Vector3(657f, 60f, 1f);
        this.textUMeniju[3].transform.localPosition = new Vector3(657f, 0f, 1f);
        // Rows this menu does not use are parked at the origin. They still show whatever string
        // the array gives them.
        this.textUMeniju[4].transform.localPosition = new Vector3(0f, 0f, 1f);
        this.textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1f);
        this.textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        this.textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        this.textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        this.textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
    }

    /// <summary>
    /// slikaZaMenijeULevelu is shared by the watch-out, relaxed-mode and skip menus, so turning it
    /// off here hides it for all of them.
    /// </summary>
    public void DeaktivirajWatchOut()
    {
        //Deaktiviranje objekata za WatchOut
        watchOutPozadina.SetActive(false);
        watchOutOK.SetActive(false);
        watchOutStrelica.SetActive(false);

        //Deaktiviranje slike za watchOut
        slikaZaMenijeULevelu.SetActive(false);
    }


    /// <summary>
    /// Sets everything to transparent black so the next fade-in starts from nothing rather than
    /// from the colors of the last frame drawn. Renderer.material gives each object its own
    /// material instance, so only that object changes.
    /// </summary>
    public void ZatamniWatchOut()
    {
        //Sve podesiti na 0 transparency
        this.watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        this.watchOutOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        this.watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);


        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            this.textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }



    /// <summary>
    /// Idle bounce shown between the fades. It uses the same formula and clock as the fades, so the
    /// arrow does not jump.
    /// </summary>
    public void AnimirajStrelicuWatchOut()
    {
        timeOfAnimationStrelica += Time.deltaTime;
        trenutnaPozicijaXWatchOutStrelica = 889f;
        trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f * Mathf.Sin((10f) * timeOfAnimationStrelica);
        watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1f);
    }

    public bool MouseOverRelaxedMode(GameObject pogodjeniObjekat)
    {
        //return da li je mis stao preko nekog lajna ga pointa, ili ne
        bool mouseHoveringOn = false;

        if (this.relaxedModeOK == pogodjeniObjekat)
        {
            // Element 1 of the mustra array is the hover look and element 0 the normal one.
            // Nothing is reset when pogodjeniObjekat is another object; MouseNotOverRelaxedMode does that.
            this.relaxedModeOK.GetComponent<SpriteRenderer>().sprite = this.mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
            mouseHoveringOn = true;
        }

        return mouseHoveringOn;
    }

    public void MouseNotOverRelaxedMode()
    {
        this.relaxedModeOK.GetComponent<SpriteRenderer>().sprite = this.mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    public int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat)
    {
        // Returns 0 when pogodjeniObjekat is not the OK button, 1 when it is.
        int vratiMiRB = 0;

        if (this.relaxedModeOK == pogodjeniObjekat)
        {
            vratiMiRB = 1;
        }

        return vratiMiRB;
    }

    public void SetTimeOfAnimationRelaxedModeToZero()
    {
        this.timeOfAnimationRelaxedMode = 0f;
    }

    //Prikazivanje moda - Text, Slika i OK
    public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool da = false;
        // Same 0.25 s ramp as the warning fade. Zero the timer with
        // SetTimeOfAnimationRelaxedModeToZero before each fade.
        this.timeOfAnimationRelaxedMode += Time.deltaTime;

        float f = this.timeOfAnimationRelaxedMode / 0.25f;

        if (f > 1f)
        {
            f = 1f;
        }

        float alpha = f;

        if (this.timeOfAnimationRelaxedMode > 0.25f)
        {
            da = true;
        }

        //Objekat - Pozadina u LevelCompleted-u
        //Podesavanje transparencije za Texture objekat
        this.relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(f, f, f, alpha);

        //Objekat - OK u LevelCompleted-u
        //Podesavanje transparencije za Texture objekat
        this.relaxedModeOK.GetComponent<Renderer>().material.color = new Color(f, f, f, alpha);

        //Slika preko celog ekrana (koja ide iza)
        this.images = this.slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        // The Image list is fetched again on every call. GetComponentsInChildren skips inactive
        // objects by default, so slikaZaLevelTimedRelaxedMode must be active for its images to
        // fade.
        foreach (Image x in this.images)
        {
            x.color = new Color(f, f, f, alpha);
        }

        //Text elementi u LevelCompleted-u
        float zavrsnaVrednostR = zavrsniColorNaslov.r * f;
        float zavrsnaVrednostG = zavrsniColorNaslov.g * f;
        float zavrsnaVrednostB = zavrsniColorNaslov.b * f;
        float zavrsnaVrednostA = zavrsniColorNaslov.a * alpha;

        //Podesavanje transparencije za naslov
        this.textUMeniju[0].color = new Color(zavrsnaVrednostR, zavrsnaVrednostG, zavrsnaVrednostB, zavrsnaVrednostA);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            zavrsnaVrednostR = zavrsniKolorText.r * f;
            zavrsnaVrednostG = zavrsniKolorText.g * f;
            zavrsnaVrednostB = zavrsniKolorText.b * f;
            zavrsnaVrednostA = zavrsniKolorText.a * alpha;

            //Podesavanje transparencije za iteme u listi od 9 text iteama
            this.textUMeniju[i].color = new Color(zavrsnaVrednostR, zavrsnaVrednostG, zavrsnaVrednostB, zavrsnaVrednostA);
        }

        return da;
    }

    public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool da = false;
        // Shares timeOfAnimationRelaxedMode with the fade-in, so it must be zeroed between them.
        timeOfAnimationRelaxedMode += Time.deltaTime;

        float f = 1.0f - (timeOfAnimationRelaxedMode / 0.25f);

        if (f < 0.0f)
        {
            f = 0.0f;
        }

        float alpha = f;

        if (timeOfAnimationRelaxedMode > 0.25f)
        {
            da = true;
        }

        //Objekat - Pozadina u LevelCompleted-u
        //Podesavanje transparencije za Texture objekat
        relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(f, f, f, alpha);

        //Objekat - OK u LevelCompleted-u
        //Podesavanje transparencije za Texture objekat
        relaxedModeOK.GetComponent<Renderer>().material.color = new Color(f, f, f, alpha);

        //Slika preko celog ekrana (koja ide iza)
        images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image x in images)
        {
            x.color = new Color(f, f, f, alpha);
        }

        //Text elementi u LevelCompleted-u
        float zavrsnaVrednostR = zavrsniColorNaslov.r * f;
        float zavrsnaVrednostG = zavrsniColorNaslov.g * f;
        float zavrsnaVrednostB = zavrsniColorNaslov.b * f;
        float zavrsnaVrednostA = zavrsniColorNaslov.a * alpha;

        //Podesavanje transparencije za naslov
        textUMeniju[0].color = new Color(zavrsnaVrednostR, zavrsnaVrednostG, zavrsnaVrednostB, zavrsnaVrednostA);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            zavrsnaVrednostR = zavrsniKolorText.r * f;
            zavrsnaVrednostG = zavrsniKolorText.g * f;
            zavrsnaVrednostB = zavrsniKolorText.b * f;
            zavrsnaVrednostA = zavrsniKolorText.a * alpha;

            //Podesavanje transparencije za iteme u listi od 9 text iteama
            textUMeniju[i].color = new Color(zavrsnaVrednostR, zavrsnaVrednostG, zavrsnaVrednostB, zavrsnaVrednostA);
        }

        return da;
    }

    public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText)
    {
        //Aktiviranje objekata za RelaxedMode
        relaxedModePozadina.SetActive(true);
        relaxedModeOK.SetActive(true);
        // Unlike the other menus, this one also turns on slikaZaLevelTimedRelaxedMode, whose Image
        // children fade along with it.
        slikaZaLevelTimedRelaxedMode.SetActive(true);

        //Aktiviranje slike za RelaxedMode/TimedRelaxedMode
        slikaZaMenijeULevelu.SetActive(true);

        //Postavljanje text elemenata koje zelimo da se iscrtaju
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].text = stringoviRelaxedMode[i];

            if (i == 0)
            {
                textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                textUMeniju[i].fontSize = fontSizeText;
            }
        }

        //Pomeranje bloka sa 10 text iteama da bi se smestili na ekran
        textUMeniju[0].transform.localPosition = new Vector3(587f, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(587f, 200f, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(587f, 140f, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(587f, 60f, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(587f, 0f, 1f);
        // Row 5 takes its own coordinate constants. Rows 6 to 9 are parked at the origin.
        textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, RELAXED_MODE_PETI_RED_KOORDINATA_Y, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
    }

    public void DeaktivirajRelaxedMode()
    {
        //Deaktiviranje objekata za RelaxedMode
        relaxedModePozadina.SetActive(false);
        relaxedModeOK.SetActive(false);
        slikaZaLevelTimedRelaxedMode.SetActive(false);

        //Deaktiviranje slike za RelaxedMode
        slikaZaMenijeULevelu.SetActive(false);
    }

    public void ZatamniRelaxedMode()
    {
        //Sve podesiti na 0 transparency
        this.relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        this.relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        // Children must be active here too, or GetComponentsInChildren returns nothing to clear.
        this.images = this.slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
        foreach (Image x in this.images)
        {
            x.color = new Color(0f, 0f, 0f, 0f);
        }

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            this.textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }

    public void CurrentPlayerTimedRelaxedModeUpdate()
    {
        // The toggle is read only once submitted is set. Until then currentPlayerTimedRelaxedMode
        // keeps its previous value, and that is the value UpisiUFilePromenuModaTimedRelaxedMode
        // writes.
        if (levelTimedRelaxedModeScript.submitted)
        {
            if (levelTimedRelaxedModeToggle.isOn)
            {
                this.currentPlayerTimedRelaxedMode = 1;
            }
            else
            {
                this.currentPlayerTimedRelaxedMode = 0;
            }
        }
    }

    public bool MouseOverSkip(GameObject pogodjeniObjekat)
    {
        //return da li je mis stao preko nekog lajna ga pointa, ili ne
        bool mouseHoveringOn = false;

        if (skipSkip == pogodjeniObjekat)
        {
            // Hovering one button resets the other, so at most one is highlighted at a time.
            skipSkip.GetComponent<SpriteRenderer>().sprite = mustraSkipSkip[1].GetComponent<SpriteRenderer>().sprite;
            skipResume.GetComponent<SpriteRenderer>().sprite = mustraSkipResume[0].GetComponent<SpriteRenderer>().sprite;
            mouseHoveringOn = true;
        }

        if (skipResume == pogodjeniObjekat)
        {
            skipSkip.GetComponent<SpriteRenderer>().sprite = mustraSkipSkip[0].GetComponent<SpriteRenderer>().sprite;
            skipResume.GetComponent<SpriteRenderer>().sprite = mustraSkipResume[1].GetComponent<SpriteRenderer>().sprite;
            mouseHoveringOn = true;
        }

        // Returns false when pogodjeniObjekat is neither button. No sprite changes then; MouseNotOverSkip
        // restores both.
        return mouseHoveringOn;
    }

    public void MouseNotOverSkip()
    {
        skipSkip.GetComponent<SpriteRenderer>().sprite = mustraSkipSkip[0].GetComponent<SpriteRenderer>().sprite;
        skipResume.GetComponent<SpriteRenderer>().sprite = mustraSkipResume[0].GetComponent<SpriteRenderer>().sprite;
    }

    public int PritisnutoDugmeSkip(GameObject pogodjeniObjekat)
    {
        // Returns 0 for no button, 1 for Skip and 2 for Resume.
        int vratiMiRB = 0;

        if (skipSkip == pogodjeniObjekat)
        {
            vratiMiRB = 1;
        }

        if (skipResume == pogodjeniObjekat)
        {
            vratiMiRB = 2;
        }

        return vratiMiRB;
    }

    public void SetTimeOfAnimationSkipToZero()
    {
        this.timeOfAnimationSkip = 0f;
    }

    //Prikazivanje moda - Text, Slika i OK
    public bool LevelFadeInSkip(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        // Same ramp, driven by timeOfAnimationSkip. Zero it with SetTimeOfAnimationSkipToZero
        // before each fade.
        bool da = false;
        this.timeOfAnimationSkip += Time.deltaTime;

        float f = this.timeOfAnimationSkip / 0.25f;

        if (f > 1f)
        {
            f = 1f;
        }

        float alpha = f;

        if (this.timeOfAnimationSkip > 0.25f)
        {
            da = true;
        }

        //Objekat - Pozadina u LevelCompleted-u

        //Podesavanje transparencije za Texture objekat
        this.skipPozadina.GetComponent<Renderer>().material.color = new Color(f, f, f, alpha);

        //Objekat - Skip u LevelCompleted-u

        //Podesavanje transparencije za Texture objekat
        this.skipSkip.GetComponent<Renderer>().material.color = new Color(f, f, f, alpha);

        //Objekat - Resume u LevelCompleted-u

        //Podesavanje transparencije za Texture objekat
        this.skipResume.GetComponent<Renderer>().material.color = new Color(f, f, f, alpha);

        //Text elementi u LevelCompleted-u
        float zavrsnaVrednostR = zavrsniColorNaslov.r * f;
        float zavrsnaVrednostG = zavrsniColorNaslov.g * f;
        float zavrsnaVrednostB = zavrsniColorNaslov.b * f;
        float zavrsnaVrednostA = zavrsniColorNaslov.a * alpha;

        //Podesavanje transparencije za naslov
        this.textUMeniju[0].color = new Color(zavrsnaVrednostR, zavrsnaVrednostG, zavrsnaVrednostB, zavrsnaVrednostA);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            zavrsnaVrednostR = zavrsniKolorText.r * f;
            zavrsnaVrednostG = zavrsniKolorText.g * f;
            zavrsnaVrednostB = zavrsniKolorText.b * f;
            zavrsnaVrednostA = zavrsniKolorText.a * alpha;

            //Podesavanje transparencije za iteme u listi od 9 text iteama
            this.textUMeniju[i].color = new Color(zavrsnaVrednostR, zavrsnaVrednostG, zavrsnaVrednostB, zavrsnaVrednostA);
        }

        return da;
    }

    public bool LevelFadeOutSkip(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool da = false;
        // Shares timeOfAnimationSkip with the fade-in, so it must be zeroed between them.
        this.timeOfAnimationSkip += Time.deltaTime;

        float f = 1.0f - (this.timeOfAnimationSkip / 0.25f);

        if (f < 0.0f)
        {
            f = 0.0f;
        }

        float alpha = f;

        if (this.timeOfAnimationSkip > 0.25f)
        {
            da = true;
        }

        //Objekat - Pozadina u LevelCompleted-u

        //Podesavanje transparencije za Texture objekat
        this.skipPozadina.GetComponent<Renderer>().material.color = new Color(f, f, f, alpha);

        //Objekat - Skip u LevelCompleted-u

        //Podesavanje transparencije za Texture objekat
        this.skipSkip.GetComponent<Renderer>().material.color = new Color(f, f, f, alpha);

        //Objekat - Resume u LevelCompleted-u

        //Podesavanje transparencije za Texture objekat
        this.skipResume.GetComponent<Renderer>().material.color = new Color(f, f, f, alpha);

        //Text elementi u LevelCompleted-u
        float zavrsnaVrednostR = zavrsniColorNaslov.r * f;
        float zavrsnaVrednostG = zavrsniColorNaslov.g * f;
        float zavrsnaVrednostB = zavrsniColorNaslov.b * f;
        // alpha equals f in this method, so scaling by f gives the same fade as the other menus.
        float zavrsnaVrednostA = zavrsniColorNaslov.a * f;

        //Podesavanje transparencije za naslov
        this.textUMeniju[0].color = new Color(zavrsnaVrednostR, zavrsnaVrednostG, zavrsnaVrednostB, zavrsnaVrednostA);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            zavrsnaVrednostR = zavrsniKolorText.r * f;
            zavrsnaVrednostG = zavrsniKolorText.g * f;
            zavrsnaVrednostB = zavrsniKolorText.b * f;
            zavrsnaVrednostA = zavrsniKolorText.a * f;

            //Podesavanje transparencije za iteme u listi od 9 text iteama
            this.textUMeniju[i].color = new Color(zavrsnaVrednostR, zavrsnaVrednostG, zavrsnaVrednostB, zavrsnaVrednostA);
        }

        return da;
    }

    public void AktivirajSkip(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
    {
        //Aktiviranje objekata za Skip
        this.skipPozadina.SetActive(true);
        this.skipSkip.SetActive(true);
        this.skipResume.SetActive(true);

        //Aktiviranje slike za Skip
        this.slikaZaMenijeULevelu.SetActive(true);


        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            this.textUMeniju[i].text = stringoviZaTimesUp[i];

            if (i == 0)
            {
                this.textUMeniju[i].fontSize = fontSizeNaslov;
            }
            else
            {
                this.textUMeniju[i].fontSize = fontSizeText;
            }
        }

        // The skip menu rows are centered at x = 0. The title and second row take their heights
        // from constants.
        this.textUMeniju[0].transform.localPosition = new Vector3(0f, SKIP_MENI_NASLOV_KOORDINATA_Y, 1f);
        this.textUMeniju[1].transform.localPosition = new Vector3(0f, 130f, 1f);
        this.textUMeniju[2].transform.localPosition = new Vector3(0f, SKIP_MENI_DRUGI_RED_KOORDINATA_Y, 1f);
        this.textUMeniju[3].transform.localPosition = new Vector3(0f, 10f, 1f);
        // Rows 4 to 9 are parked at the origin.
        this.textUMeniju[4].transform.localPosition = new Vector3(0f, 0f, 1f);
        this.textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1f);
        this.textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        this.textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        this.textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        this.textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);
    }

    public void DeaktivirajSkip()
    {
        //Deaktiviranje objekata za Skip
        this.skipPozadina.SetActive(false);
        this.skipSkip.SetActive(false);
        this.skipResume.SetActive(false);

        //Deaktiviranje slike za Skip
        this.slikaZaMenijeULevelu.SetActive(false);
    }


    public void ZatamniSkip()
    {
        //Sve podesiti na 0 transparency
        this.skipPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        this.skipSkip.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        this.skipResume.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            this.textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }



    //MARK ~ Upis u file promene modova
    public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
    {
        // Rewrites Player{index+1}.text under persistentDataPath, so index 0 is Player1.text. It
        // stores the timed/relaxed flag from currentPlayerTimedRelaxedMode and keeps every other
        // character as read. ReadAllText throws if the file does not exist.
        this.activePlayerIndex = index;

        // Unity - opsti path do Player.text
        docpath = Application.persistentDataPath;

        // procitati text iz Player1.text, u jednu string promenljivu
        string playerTexttemp = System.IO.File.ReadAllText(docpath + "/Player" + Convert.ToString(this.activePlayerIndex + 1) + ".text");

        string playerText = "";

        // The first 37 characters are copied unchanged, so the file must hold at least 37
        // characters or indexing throws. Character 37 is then replaced. If the file is exactly 37
        // long, the flag is appended instead.
        for (int i = 0; i < 37; i++)
        {
            playerText = playerText + playerTexttemp[i];
        }

        //na poziciji 37 u file-u je '0' ili '1' za TimedRelaxedMode
        if (this.currentPlayerTimedRelaxedMode == 0)
        {
            // Only 0 is written as '0'; any other mode value is stored as '1'.
            playerText = playerText + '0';
        }
        else
        {
            playerText = playerText + '1';
        }

        // Copying resumes at 38, which drops the old flag at 37. A file longer than 37 characters
        // therefore keeps its length.
        for (int i = 38; i < playerTexttemp.Length; i++)
        {
            playerText = playerText + playerTexttemp[i];
        }

        System.IO.File.WriteAllText(docpath + "/Player" + Convert.ToString(this.activePlayerIndex + 1) + ".text", playerText);
    }

    public void LokalizujPrikazTextScore(int brojPoena)
    {
        // Scores of 999 or less leave textScore untouched, so it shows whatever was set before.
        if (brojPoena > 999)
        {
            // Splits the score into a leading part and three single digits, each converted on its
            // own so the lower places keep their zeros. For example, a remainder of 45 after the
            // first division prints as "045" behind the separator.
            int hiljade = brojPoena / 1000;
            brojPoena = brojPoena % 1000;
            int stotice = brojPoena / 100;
            brojPoena = brojPoena % 100;
            int desetice = brojPoena / 10;
            brojPoena = brojPoena % 10;
            int jedinice = brojPoena;

            this.textScore.text = Convert.ToString(hiljade) + this.stringZaLokalizacijuHiljada + Convert.ToString(stotice) + Convert.ToString(desetice) + Convert.ToString(jedinice);
        }
    }

    public void LokalizujPrikazTextLevelCompleted(int brojPoena)
    {
        // Same split as for textScore. Scores of 999 or less leave textLevelCompleted unchanged.
        if (brojPoena > 999)
        {
            int hiljade = brojPoena / 1000;
            brojPoena = brojPoena % 1000;
            int stotice = brojPoena / 100;
            brojPoena = brojPoena % 100;
            int desetice = brojPoena / 10;
            brojPoena = brojPoena % 10;
            int jedinice = brojPoena;

            this.textLevelCompleted.text = Convert.ToString(hiljade) + this.stringZaLokalizacijuHiljada + Convert.ToString(stotice) + Convert.ToString(desetice) + Convert.ToString(jedinice);
        }
    }

    public bool ObjasnjenoUputstvoZaPrviNivo(int index)
    {
        // Reads the tutorial flag from the same player file. The file needs at least 11
        // characters.
        bool vratiMi = false;

        this.activePlayerIndex = index;

        // Unity - opsti path do Player.text
        docpath = Application.persistentDataPath;

        // procitati text iz Player1.text, u jednu string promenljivu
        string playerTexttemp = System.IO.File.ReadAllText(docpath + "/Player" + Convert.ToString(this.activePlayerIndex + 1) + ".text");

        //u file-u, na poziciji 10 je '0' ili '1'
        if (playerTexttemp[10] == '0')
        {
            vratiMi = false;
        }
        else
        {
            vratiMi = true;
        }

        return vratiMi;
    }

    public bool MouseOverObjasnjenjePrviNivo(GameObject pogodjeniObjekat)
    {
        //return da li je mis stao preko nekog lajna ga pointa, ili ne
        bool mouseHoveringOn = false;

        if (this.objasnjenjePrviNivoOK == pogodjeniObjekat)
        {
            // Element 1 of the mustra array is the hover look and element 0 the normal one.
            // MouseNotOverObjasnjenjePrviNivo restores element 0.
            this.objasnjenjePrviNivoOK.GetComponent<SpriteRenderer>().sprite = this.mustraObjasnjenjePrviNivoOK[1].GetComponent<SpriteRenderer>().sprite;
            mouseHoveringOn = true;
        }

        return mouseHoveringOn;
    }

    public void MouseNotOverObjasnjenjePrviNivo()
    {
        this.objasnjenjePrviNivoOK.GetComponent<SpriteRenderer>().sprite = this.mustraObjasnjenjePrviNivoOK[0].GetComponent<SpriteRenderer>().sprite;
    }

    public int PritisnutoDugmeObjasnjenjePrviNivo(GameObject pogodjeniObjekat)
    {
        // Returns 0 when pogodjeniObjekat is not the OK button, 1 when it is.
        int vratiMiRB = 0;

        if (this.objasnjenjePrviNivoOK == pogodjeniObjekat)
        {
            vratiMiRB = 1;
        }

        return vratiMiRB;
    }

    public void SetTimeOfAnimationObjasnjenjePrviNivoToZero()
    {
        this.timeOfAnimationObjasnjenjePrviNivo = 0f;
    }

    //Prikazivanje moda - Text, Slika i OK
    public bool LevelFadeInObjasnjenjePrviNivo(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        // One frame of the first-level tutorial fade-in. Zero the timer with
        // SetTimeOfAnimationObjasnjenjePrviNivoToZero first, and call it every frame until it
        // returns true.
        bool da = false;
        this.timeOfAnimationObjasnjenjePrviNivo += Time.deltaTime;

        float f = this.timeOfAnimationObjasnjenjePrviNivo / 0.25f;

        if (f > 1f)
        {
            f = 1f;
        }

        float alpha = f;

        if (this.timeOfAnimationObjasnjenjePrviNivo > 0.25f)
        {
            da = true;
        }

        //Objekat - Pozadina u LevelCompleted-u
        //Podesavanje transparencije za Texture objekat
        this.objasnjenjePrviNivoPozadina.GetComponent<Renderer>().material.color = new Color(f, f, f, alpha);

        //Pojedinacni elementi objasnjenja prvog nivoa
        this.objasnjenjePrviNivoSlicica.GetComponent<Renderer>().material.color = new Color(f, f, f, alpha);
        // All tutorial parts fade with the same factor, so they appear together with the
        // background.
        this.objasnjenjePrviNivoElementTacno.GetComponent<Renderer>().material.color = new Color(f, f, f, alpha);
        this.objasnjenjePrviNivoZnakPitanja.GetComponent<Renderer>().material.color = new Color(f, f, f, alpha);
        this.objasnjenjePrviNivoElementNijePrisutan.GetComponent<Renderer>().material.color = new Color(f, f, f, alpha);
        this.objasnjenjePrviNivoOK.GetComponent<Renderer>().material.color = new Color(f, f, f, alpha);

        //Text elementi u LevelCompleted-u
        float zavrsnaVrednostR = zavrsniColorNaslov.r * f;
        float zavrsnaVrednostG = zavrsniColorNaslov.g * f;
        float zavrsnaVrednostB = zavrsniColorNaslov.b * f;
        float zavrsnaVrednostA = zavrsniColorNaslov.a * alpha;

        //Podesavanje transparencije za naslov
        this.textUMeniju[0].color = new Color(zavrsnaVrednostR, zavrsnaVrednostG, zavrsnaVrednostB, zavrsnaVrednostA);

        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            zavrsnaVrednostR = zavrsniKolorText.r * f;
            zavrsnaVrednostG = zavrsniKolorText.g * f;
            zavrsnaVrednostB = zavrsniKolorText.b * f;
            zavrsnaVrednostA = zavrsniKolorText.a * alpha;

            //Podesavanje transparencije za iteme u listi od 9 text iteama
            this.textUMeniju[i].color = new Color(zavrsnaVrednostR, zavrsnaVrednostG, zavrsnaVrednostB, zavrsnaVrednostA);
        }

        return da;
    }
}
