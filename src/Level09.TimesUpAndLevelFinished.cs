/*
 * Drives the Times Up and Level Finished overlays of the level. It turns their objects on and off
 * and fills the ten menu text slots. It fades the overlays in or out over 0.25 seconds or blanks
 * them at once, and it handles hover and click on the Continue button. It also seeds the state for
 * the level-completed star and score animation. The fade methods are meant to be called once per
 * frame: each adds Time.deltaTime to a shared timer field and returns true once that timer passes
 * 0.25, so the timer must be at zero before each fade starts. Every element is written twice, once
 * on the main object and once on its SkrivenaLokacija copy, so that both views stay in step.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level09 : MonoBehaviour {

    // Funkcija zatamnjuje ekran za Times Up
    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        // Becomes true from the first call whose accumulated time exceeds the period; later calls
        // keep writing full colors and keep returning true.
        bool zavrsioFunkciju = false;

        // Adds frame time to timeOfAnimationTimesUp, which is shared with LevelFadeOutTimesUp and
        // never reset in this method, so the field must be zeroed before a fresh fade.
        timeOfAnimationTimesUp += Time.deltaTime;

        // Perioda za koju se ekran zatamnjuje
        float PERIODA_ZA_KOJU_SE_EKRAN_ZATAMNJUJE = 0.25f;

        // Linear ramp from 0 to 1: after 0.1 s, alpha is 0.1 / 0.25 = 0.4.
        float alpha = timeOfAnimationTimesUp / PERIODA_ZA_KOJU_SE_EKRAN_ZATAMNJUJE;

        // Clamps the overshoot of the last frame, so 0.27 s, which gives 1.08, is written as full
        // opacity.
        if (alpha > 1f)
        {
            alpha = 1f;
        }

        // alpha2 equals alpha, so the renderer colors go from transparent black to opaque white,
        // with RGB and alpha moving together.
        float alpha2 = alpha;

        // The test is strict, so at exactly 0.25 s alpha is already 1 but false is still returned,
        // and completion is reported one call later.
        if (timeOfAnimationTimesUp > PERIODA_ZA_KOJU_SE_EKRAN_ZATAMNJUJE)
        {
            zavrsioFunkciju = true;
        }

        // Pozadina dobija na alpha-i.
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
        // Pozadina dobija na alpha-i.
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);

        // Tekst koji dobija na alpha-i.
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
        // The hidden-location copy gets the same color, so both views match on every frame.
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);

        // The title color is scaled by alpha on all four channels; alpha 0.4 on a title with a = 1
        // gives a = 0.4 and RGB at 40 percent.
        float rGB1 = zavrsniColorNaslov.r * alpha;
        float gGB1 = zavrsniColorNaslov.g * alpha;
        float bGB1 = zavrsniColorNaslov.b * alpha;
        float aGB1 = zavrsniColorNaslov.a * alpha;

        // Menjam chrominanciju teksta gore
        textUMeniju[0].color = new Color(rGB1, gGB1, bGB1, aGB1);
        // The title slot of the hidden copy receives the identical scaled color.
        textUMenijuSkrivenaLokacija[0].color = new Color(rGB1, gGB1, bGB1, aGB1);


        // Slots 1 to 9 use the body text color, since slot 0 was set above; both text arrays need
        // at least ten entries.
        for (int i=1;i<10;i++)
        {
            // The scale is recomputed on each pass but does not change, because alpha is fixed for
            // this call.
            float rGB0 = zavrsniKolorText.r * alpha;
            float gGB0 = zavrsniKolorText.g * alpha;
            float bGB0 = zavrsniKolorText.b * alpha;
            float aGB0 = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(rGB0, gGB0, bGB0, aGB0);
            textUMenijuSkrivenaLokacija[i].color = new Color(rGB0, gGB0, bGB0, aGB0);
        }

        // The caller can move to its next step once this returns true.
        return zavrsioFunkciju;
    }



    // Funkcija uklanja zatamnjenje ekrana za Times Up
    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        // Mirrors LevelFadeInTimesUp with the ramp reversed, going from full color to transparent
        // black.
        bool zavrsioFunkciju = false;

        // Uses the same timer as the fade in, so it has to be zeroed between the two, or the fade
        // out starts already finished.
        timeOfAnimationTimesUp += Time.deltaTime;

        // Perioda za koju se ekran zatamnjuje
        float PERIODA_ZA_KOJU_SE_EKRAN_ZATAMNJUJE = 0.25f;

        // After 0.1 s, alpha = 1 - 0.4 = 0.6, and it reaches 0 at 0.25 s.
        float alpha = 1f - timeOfAnimationTimesUp / PERIODA_ZA_KOJU_SE_EKRAN_ZATAMNJUJE;

        // Clamps the overshoot: 0.3 s gives -0.2, which becomes 0.
        if (alpha < 0f)
        {
            alpha = 0f;
        }

        float alpha2 = alpha;

        // The same strict test as the fade in, so true comes one call after alpha first hits 0
        // exactly.
        if (timeOfAnimationTimesUp > PERIODA_ZA_KOJU_SE_EKRAN_ZATAMNJUJE)
        {
            zavrsioFunkciju = true;
        }

        // Pozadina dobija na alpha-i.
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
        // Pozadina dobija na alpha-i.
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);

        // Tekst koji dobija na alpha-i.
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);

        // The title color shrinks toward (0,0,0,0) in step with the background.
        float rGB1 = zavrsniColorNaslov.r * alpha;
        float gGB1 = zavrsniColorNaslov.g * alpha;
        float bGB1 = zavrsniColorNaslov.b * alpha;
        float aGB1 = zavrsniColorNaslov.a * alpha;

        // Menjam chrominanciju teksta gore
        textUMeniju[0].color = new Color(rGB1, gGB1, bGB1, aGB1);
        textUMenijuSkrivenaLokacija[0].color = new Color(rGB1, gGB1, bGB1, aGB1);


        // The body slots fade with the same alpha as the title.
        for (int i = 1; i < 10; i++)
        {
            float rGB0 = zavrsniKolorText.r * alpha;
            float gGB0 = zavrsniKolorText.g * alpha;
            float bGB0 = zavrsniKolorText.b * alpha;
            float aGB0 = zavrsniKolorText.a * alpha;
            textUMeniju[i].color = new Color(rGB0, gGB0, bGB0, aGB0);
            textUMenijuSkrivenaLokacija[i].color = new Color(rGB0, gGB0, bGB0, aGB0);
        }

        // Returns true once the overlay is fully transparent; the objects are still active until
        // DeaktivirajTimesUp runs.
        return zavrsioFunkciju;
    }


    // Metoda aktivira Times Up Pozadinu
    public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
    {
        // The fade methods only change colors and never activate anything, so these objects must
        // be turned on here before a fade can show them.
        timesUpPozadina.SetActive(true);
        timesUpPozadinaSkrivenaLokacija.SetActive(true);

        timesUpTryAgain.SetActive(true);
        timesUpTryAgainSkrivenaLokacija.SetActive(true);

        // Turns on the shared menu image for both views; DeaktivirajLevelFinished switches off the
        // same objects.
        slikaZaMenijeULevelu.SetActive(true);
        
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);


        // Each slot on both copies gets the string with the same index, so stringoviZaTimesUp
        // needs at least ten entries, or indexing throws IndexOutOfRangeException.
        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].text = stringoviZaTimesUp[i];
            textUMenijuSkrivenaLokacija[i].text = stringoviZaTimesUp[i];

            // Slot 0 is the title and gets fontSizeNaslov; slots 1 to 9 get fontSizeText.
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

        // The title sits at y 200, and rows 1 to 4 are stacked below it; row 1 uses
        // TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y. Slots 5 to 9 are parked at the local origin.
        textUMeniju[0].transform.localPosition = new Vector3(0f, 200f, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(0f, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(0f, 60f, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(0f, -20f, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(0f, -80f, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);

        // The hidden copy reuses each y minus KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, at x
        // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU; for example, the title y is 200 minus that
        // constant.
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 60f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -20f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, -80f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        // Unused slots on the hidden copy go to the plain origin, without the camera offsets.
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0f, 0f, 1f);
    }


    // Metoda deaktivira Times Up Pozadinu
    public void DeaktivirajTimesUp()
    {
        // Turns off exactly the objects that AktivirajTimesUp turned on; the text contents, colors
        // and positions are left as they are.
        timesUpPozadina.SetActive(false);
        timesUpPozadinaSkrivenaLokacija.SetActive(false);

        timesUpTryAgain.SetActive(false);
        timesUpTryAgainSkrivenaLokacija.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
        
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
    }


    // Funkcija zatamnjuje Times Up
    public void ZatamniTimesUp()
    {
        // Pozadina dobija na alpha-i.
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        // Every element written in this method ends at (0,0,0,0), which is the state a completed
        // fade out leaves, so the overlay is blanked without running a fade.
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        // Tekst koji dobija na alpha-i.
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);


        // Clears all ten slots on both copies, including the title in slot 0.
        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
            textUMenijuSkrivenaLokacija[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }


    // Metoda da li je mis iznad Level Finished nekog objekta
    public bool MouseOverLevelFinished(GameObject pogodjeniObjekat)
    {
        // Returns true only when the hit object is the Continue button; for any other object,
        // including null, the sprite is left unchanged.
        bool miJeIznad = false;

        // Compares by reference with the object that was hit, not by name or tag.
        if (levelFinishedContinue == pogodjeniObjekat)
        {
            // Copies the sprite from template 1 while the pointer is over the button; template 0
            // holds the look that MouseNotOverLevelFinished restores.
            levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
            miJeIznad = true;
        }

        return miJeIznad;
    }


    // Metoda vraca izgled dugmeta kada mis nije iznad njega
    public void MouseNotOverLevelFinished()
    {
        // Puts back the template 0 sprite whatever the pointer state is, so it is also safe to
        // call when the button was never highlighted.
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }


    // Metoda reaguje na levi klik misa u metodi HendlujLeviKlikMisa(Ray mouseRay)
    public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat)
    {
        // Returns 1 when Continue was hit and 0 otherwise; no other code is produced.
        int koJePritisnut = 0;

        if (levelFinishedContinue == pogodjeniObjekat)
        {
            koJePritisnut = 1;
        }

        return koJePritisnut;
    }


    // Metoda resetuje variablu timeOfAnimation
    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        // Resets only the Level Finished timer; timeOfAnimationTimesUp is not touched here.
        timeOfAnimationLevelFinished = 0f;
    }


    // Funkcija zatamnjuje ekran za Level Finished
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        // Same shape as LevelFadeInTimesUp, but it runs on the Level Finished timer and writes the
        // Level Finished objects.
        bool zavrsioFunkciju = false;

        // This timer is shared with the Continue button fade and with LevelFadeOutLevelFinished.
        // If it is not zeroed between phases, the next phase starts partway through: after a 0.26
        // s fade in, the button fade would return true at alpha 1 on its first call.
        timeOfAnimationLevelFinished += Time.deltaTime;

        // Perioda za koju se ekran zatamnjuje
        float PERIODA_ZA_KOJU_SE_EKRAN_ZATAMNJUJE = 0.25f;

        float alpha = timeOfAnimationLevelFinished / PERIODA_ZA_KOJU_SE_EKRAN_ZATAMNJUJE;

        if (alpha > 1f)
        {
            alpha = 1f;
        }

        float alpha2 = alpha;

        if (timeOfAnimationLevelFinished > PERIODA_ZA_KOJU_SE_EKRAN_ZATAMNJUJE)
        {
            zavrsioFunkciju = true;
        }

        // Pozadina dobija na alpha-i.
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);

        // Only the Ghost stars fade in here; the solid stars are written only by the fade out and
        // by ZatamniLevelFinished.
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);

        // The counter text fades from transparent black to opaque white, and the passed colors do
        // not affect it.
        textLevelCompleted.color = new Color(alpha, alpha, alpha, alpha2);


        // Uses alpha2 for the alpha channel, but alpha2 equals alpha, so the result matches the
        // Times Up title scaling.
        float rGB1 = zavrsniColorNaslov.r * alpha;
        float gGB1 = zavrsniColorNaslov.g * alpha;
        float bGB1 = zavrsniColorNaslov.b * alpha;
        float aGB1 = zavrsniColorNaslov.a * alpha2;

        // Menjam chrominanciju teksta gore
        textUMeniju[0].color = new Color(rGB1, gGB1, bGB1, aGB1);
        textUMenijuSkrivenaLokacija[0].color = new Color(rGB1, gGB1, bGB1, aGB1);
        
        // The body slots 1 to 9 fade with the same alpha.
        for (int i=1;i<10;i++)
        {
            float rGB0 = zavrsniKolorText.r * alpha;
            float gGB0 = zavrsniKolorText.g * alpha;
            float bGB0 = zavrsniKolorText.b * alpha;
            float aGB0 = zavrsniKolorText.a * alpha2;
            textUMeniju[i].color = new Color(rGB0, gGB0, bGB0, aGB0);
            textUMenijuSkrivenaLokacija[i].color = new Color(rGB0, gGB0, bGB0, aGB0);
        }

        return zavrsioFunkciju;
    }


    // Metoda povecava polako alpha vrednost Level Finished dugmeta
    public bool LevelFadeInLevelFinishedContinueButton()
    {
        // Fades only the Continue button, using the same 0.25 s ramp and the same strict
        // completion test.
        bool zavrsioFunkciju = false;

        // Continues the shared Level Finished timer, which must be zeroed again after the panel
        // fade, or the button appears at full alpha at once.
        timeOfAnimationLevelFinished += Time.deltaTime;

        // Perioda za koju se ekran zatamnjuje
        float PERIODA_ZA_KOJU_SE_EKRAN_ZATAMNJUJE = 0.25f;

        float alpha = timeOfAnimationLevelFinished / PERIODA_ZA_KOJU_SE_EKRAN_ZATAMNJUJE;

        if (alpha > 1f)
        {
            alpha = 1f;
        }

        float alpha2 = alpha;

        if (timeOfAnimationLevelFinished > PERIODA_ZA_KOJU_SE_EKRAN_ZATAMNJUJE)
        {
            zavrsioFunkciju = true;
        }

        // Dugmetu se povecava alpha.
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);

        // Returns true one call after the button reaches full opacity.
        return zavrsioFunkciju;
    }


    // Funkcija uklanja zatamnjenje ekrana za Level Finished
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {

        // Returns true once every Level Finished element has reached transparent black.
        bool zavrsioFunkciju = false;

        timeOfAnimationLevelFinished += Time.deltaTime;

        // Perioda za koju se ekran zatamnjuje
        float PERIODA_ZA_KOJU_SE_EKRAN_ZATAMNJUJE = 0.25f;

        // After 0.2 s, alpha = 1 - 0.8 = 0.2.
        float alpha = 1f - timeOfAnimationLevelFinished / PERIODA_ZA_KOJU_SE_EKRAN_ZATAMNJUJE;

        // Clamps any overshoot past 0.25 s to fully transparent.
        if (alpha < 0f)
        {
            alpha = 0f;
        }

        float alpha2 = alpha;

        if (timeOfAnimationLevelFinished > PERIODA_ZA_KOJU_SE_EKRAN_ZATAMNJUJE)
        {
            zavrsioFunkciju = true;
        }

        // Pozadina dobija na alpha-i.
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);

        // Unlike the fade in, this fades the solid stars, the Ghost stars and the Continue button,
        // so everything that was lit during the panel goes dark together.
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);

        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);

        // The button fades with the panel, whatever alpha its own fade reached.
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha2);

        // The counter text fades out with the panel.
        textLevelCompleted.color = new Color(alpha, alpha, alpha, alpha2);


        // The title color is scaled down toward (0,0,0,0).
        float rGB1 = zavrsniColorNaslov.r * alpha;
        float gGB1 = zavrsniColorNaslov.g * alpha;
        float bGB1 = zavrsniColorNaslov.b * alpha;
        float aGB1 = zavrsniColorNaslov.a * alpha2;

        // Menjam chrominanciju teksta gore
        textUMeniju[0].color = new Color(rGB1, gGB1, bGB1, aGB1);
        textUMenijuSkrivenaLokacija[0].color = new Color(rGB1, gGB1, bGB1, aGB1);


        // The body slots fade out at the same rate.
        for (int i=1;i<10;i++)
        {
            float rGB0 = zavrsniKolorText.r * alpha;
            float gGB0 = zavrsniKolorText.g * alpha;
            float bGB0 = zavrsniKolorText.b * alpha;
            float aGB0 = zavrsniKolorText.a * alpha2;
            textUMeniju[i].color = new Color(rGB0, gGB0, bGB0, aGB0);
            textUMenijuSkrivenaLokacija[i].color = new Color(rGB0, gGB0, bGB0, aGB0);
        }
  

        // The objects stay active after this; DeaktivirajLevelFinished turns them off.
        return zavrsioFunkciju;
    }


    // Metoda aktivira Level Finished Pozadinu
    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
    {
        // Activates the background, the Continue button and the three Ghost stars; the solid stars
        // and the score and time stars are not activated here.
        levelFinishedPozadina.SetActive(true);

        levelFinishedContinue.SetActive(true);

        zvezdica1VelikaGhost.SetActive(true);
        zvezdica2VelikaGhost.SetActive(true);
        zvezdica3VelikaGhost.SetActive(true);

        // The counter text is set back to "0" each time the panel is shown.
        textLevelCompleted.text = "0";

        // Turns on the image behind the counter text; DeaktivirajLevelFinished turns it off again.
        slikaZaTextLevelCompleted.SetActive(true);

        slikaZaMenijeULevelu.SetActive(true);
        
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);


        // The same ten-slot fill as for Times Up, so stringoviZaLevelFinished needs at least ten
        // entries.
        for (int i = 0; i < 10; i++)
        {
            textUMeniju[i].text = stringoviZaLevelFinished[i];
            textUMenijuSkrivenaLokacija[i].text = stringoviZaLevelFinished[i];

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

        // Only the title at y 200 and slot 1 at (-160, 115) are placed; slots 2 to 9 sit at the
        // origin.
        textUMeniju[0].transform.localPosition = new Vector3(0f, 200f, 1f);
        textUMeniju[1].transform.localPosition = new Vector3(-160f, 115f, 1f);
        textUMeniju[2].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[3].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[4].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[5].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMeniju[9].transform.localPosition = new Vector3(0f, 0f, 1f);

        // The hidden title is shifted by the same camera constants used for Times Up.
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 200f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        // The hidden slot 1 uses a fixed x of 9840, with y 115 minus the same vertical constant.
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(9840f, 115f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0f, 0f, 1f);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0f, 0f, 1f);
    }


    // Metoda deaktivira Level Finished Pozadinu
    public void DeaktivirajLevelFinished()
    {
        // Turns off more than AktivirajLevelFinished turned on: the solid stars and every score
        // and time star are hidden too.
        levelFinishedPozadina.SetActive(false);

        levelFinishedContinue.SetActive(false);

        zvezdica1Velika.SetActive(false);
        zvezdica2Velika.SetActive(false);
        zvezdica3Velika.SetActive(false);

        zvezdica1VelikaGhost.SetActive(false);
        zvezdica2VelikaGhost.SetActive(false);
        zvezdica3VelikaGhost.SetActive(false);

        // Loops up to the MAX constants, so zvezdicaScore and zvezdicaTime need at least that many
        // entries.
        for (int i=0;i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED;i++)
        {
            zvezdicaScore[i].SetActive(false);
        }

        for (int i=0;i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED;i++)
        {
            zvezdicaTime[i].SetActive(false);
        }

        slikaZaTextLevelCompleted.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false);
        
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
    }


    // Funkcija zatamnjuje Level Finished
    public void ZatamniLevelFinished()
    {
        // Pozadina dobija na alpha-i.
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        // Blanks the Continue button together with the background.
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        // Both the solid and the Ghost stars are set to (0,0,0,0), matching the end state of
        // LevelFadeOutLevelFinished.
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        // The counter text is blanked as well.
        textLevelCompleted.color = new Color(0f, 0f, 0f, 0f);


        // Clears all ten text slots on both copies.
        for (int i=0;i<10;i++)
        {
            textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
            textUMenijuSkrivenaLokacija[i].color = new Color(0f, 0f, 0f, 0f);
        }
    }


    // Postavljam pocetne vrednosti za sve promenljive koje se mecuju kod animiranja Level Completed Zvezdica i Score
    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
    {
        // The score phase is flagged as running and the time phase is not, so the animation begins
        // with the score.
        animiranjeUTokuIzScore = true;
        animiranjeUTokuIzTime = false;

        // The elapsed time since the last point transfer starts at zero.
        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0;

        // The displayed score and time start from the player's current points and remaining time.
        brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
        vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;

        // The points total for the completed level starts at zero.
        brojPoenaIgracaLevelCompleted = 0;
        // The relaxed-mode share is the current points; the timed-mode share stays zero unless the
        // mode value is 0.
        brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;
        brojPoenaIgracaLevelCompletedIzTimedMode = 0;

        // Ako je timed level u pitanju
        if (currentPlayerTimedRelaxedMode == 0)
        {
            // Mode value 0 is the timed mode; each unit of remaining time is worth 15 points, so
            // 20 units left gives 300.
            brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme * 15;
        }

        // The total of transferred points starts at zero.
        ukupanPrebaceniBrojPoena = 0;

        // The wait index starts at zero.
        indexZaCekanje = 0;

        // The last-dropped star indices start at zero for both the score and the time rows.
        indexPoslednjeIspusteneZvezdiceScore = 0;
        indexPoslednjeIspusteneZvezdiceTime = 0;


        // Clears all MAX_BROJ_FREJMOVA_ZA_CEKANJE wait slots: their timers, their running flags
        // and the points queued per frame.
        for (int i=0;i< MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
        {
            vremeCekanjaZaPrikazPoena[i] = 0f;
            uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
            brojPoenaKojiPrebacujemoUFrame[i] = 0;
        }

        // Resets each score star: not animating, alpha 1, timer 0, start x from the constant and
        // start y 544.
        for (int i=0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuScoreLevelCompleted[i] = false;
            alphaZvezdiceIzScore[i] = 1f;
            timeOfAnimationZvezdicaIzScore[i] = 0f;
            trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544f;
        }
        // Only the first score star is activated and marked as animating; its target is set just
        // below.
        zvezdicaScore[0].SetActive(true);
        animacijaUTokuScoreLevelCompleted[0] = true;

        // Za jedan poen u Time modu se prolazi 0.1 sekunda
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
        // The first star flies to ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X at y -40.
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40f;

        // Resets the time stars to start at (697, 544) with alpha 1, none animating; no time star
        // is activated here.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuTimeLevelCompleted[i] = false;
            alphaZvezdiceIzTime[i] = 1f;
            timeOfAnimationZvezdicaIzTime[i] = 0f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544f;
        }
    }
}
