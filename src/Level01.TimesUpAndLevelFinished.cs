/*
 * Runs the two end-of-level panels: a time's-up panel and a level-finished panel. Each panel is
 * drawn twice, once at its normal place and once as a copy at a second, hidden location, and the
 * two copies are always set the same way. A caller activates a panel, which fills the ten shared
 * text slots with strings, sizes and positions, then calls a fade method once per frame until it
 * returns true. The fade methods add frame time to a shared timer, so that timer must be zero when
 * a fade starts. The Zatamni methods set everything to transparent black, the Deaktiviraj methods
 * hide the objects, and the last method seeds the state for the level-finished point and star
 * animation.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level01 : MonoBehaviour
{
    


    //parametar preuzeti:
    //kraj preuzetih parametara



    //prema kriterijumima o poenima za osvojene zvezdice:
    














    // Namerno stavljen sa razlicitim nazivom, jer ce bide indeksno isto inicijalizovan sa elementima iz ovog vektora gore:











    public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaJeZavrsena;

        animacijaJeZavrsena = false;

        // Each call adds the last frame's duration, so the fade follows real time rather than
        // frame count. LevelFadeOutTimesUp uses the same timer, so it must be back at zero before
        // either fade starts, or the fade begins part way through.
        timeOfAnimationTimesUp = timeOfAnimationTimesUp + Time.deltaTime;

        // Alpha ramps linearly from 0 to 1 over 0.25 seconds. For example, after 0.1 s it is 0.4,
        // and after 0.3 s the ratio of 1.2 is clamped to 1.
        float alpha = timeOfAnimationTimesUp / 0.25f;
        if(alpha > 1)
        {
            alpha = 1;
        }
        float colorAlpha = alpha;



        // The strict greater-than means the frame landing exactly on 0.25 s still returns false.
        // By the first frame past it, alpha is already clamped at 1, so the final colours are
        // drawn before true is returned.
        if(timeOfAnimationTimesUp > 0.25)
        {
            animacijaJeZavrsena = true;
        }

        // Sprites get a grey tint (alpha, alpha, alpha) with the same alpha, so they go from
        // transparent black to an opaque white tint that shows the texture's own colours.
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,colorAlpha);
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,colorAlpha);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,colorAlpha);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,colorAlpha);



        // All four channels of the title colour are scaled by alpha. For example, a title colour
        // (1, 0.5, 0, 0.8) at alpha 0.5 gives (0.5, 0.25, 0, 0.4), so the text fades out of black
        // as well as out of transparency.
        float red = zavrsniColorNaslov.r * alpha;
        float green = zavrsniColorNaslov.g * alpha;
        float blue = zavrsniColorNaslov.b * alpha;
        float alphaWithSpecialTransparency = zavrsniColorNaslov.a * alpha;
        

        textUMeniju[0].color = new Color(red,green,blue,alphaWithSpecialTransparency);
        textUMenijuSkrivenaLokacija[0].color = new Color(red,green,blue,alphaWithSpecialTransparency); // I u skrivenu pozadinu stavljamo fade in text
        
        // Slot 0 is the title and slots 1 to 9 use the body colour. Both text arrays must hold at
        // least ten entries.
        for(int i = 1; i < 10; i++)
        {
            red = zavrsniKolorText.r * alpha;
            green = zavrsniKolorText.g * alpha;
            blue = zavrsniKolorText.b * alpha;
            alphaWithSpecialTransparency = zavrsniKolorText.a * alpha;
            
            
            // The hidden-location copy gets exactly the same colour, which keeps both copies of
            // the menu in step frame by frame.
            textUMeniju[i].color = new Color(red,green,blue,alphaWithSpecialTransparency);
            textUMenijuSkrivenaLokacija[i].color = new Color(red,green,blue,alphaWithSpecialTransparency);
        }


        return animacijaJeZavrsena;
    }

    public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaJeZavrsena;

        animacijaJeZavrsena = false;

        timeOfAnimationTimesUp = timeOfAnimationTimesUp + Time.deltaTime;

        // Alpha falls from 1 to 0 over 0.25 seconds. For example, after 0.1 s it is 0.6; past 0.25
        // s the value would go negative and is clamped to 0.
        float alpha = 1 - (timeOfAnimationTimesUp / 0.25f);
        if(alpha < 0)
        {
            alpha = 0;
        }
        float colorAlpha = alpha;



        // True is returned on the first frame past 0.25 s, when alpha is already 0 and every
        // object is transparent black.
        if(timeOfAnimationTimesUp > 0.25)
        {
            animacijaJeZavrsena = true;
        }

        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,colorAlpha);
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,colorAlpha);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,colorAlpha);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,colorAlpha);



        float red = zavrsniColorNaslov.r * alpha;
        float green = zavrsniColorNaslov.g * alpha;
        float blue = zavrsniColorNaslov.b * alpha;
        float alphaWithSpecialTransparency = zavrsniColorNaslov.a * alpha;
        

        textUMeniju[0].color = new Color(red,green,blue,alphaWithSpecialTransparency);
        textUMenijuSkrivenaLokacija[0].color = new Color(red,green,blue,alphaWithSpecialTransparency); // I u skrivenu pozadinu stavljamo fade out text

        for(int i = 1; i < 10; i++)
        {
            red = zavrsniKolorText.r * alpha;
            green = zavrsniKolorText.g * alpha;
            blue = zavrsniKolorText.b * alpha;
            alphaWithSpecialTransparency = zavrsniKolorText.a * alpha;
            
            
            textUMeniju[i].color = new Color(red,green,blue,alphaWithSpecialTransparency);
            textUMenijuSkrivenaLokacija[i].color = new Color(red,green,blue,alphaWithSpecialTransparency);
        }
        
        
        return animacijaJeZavrsena;
    }

    /// <summary>
    /// stringoviZaTimesUp must hold at least ten strings, one per text slot. Colours are not set
    /// here, so the texts show in whatever colour they last had until a fade or ZatamniTimesUp sets
    /// them.
    /// </summary>
    public void AktivirajTimesUp(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
    {
        timesUpPozadina.SetActive(true);
        timesUpPozadinaSkrivenaLokacija.SetActive(true);
        timesUpTryAgain.SetActive(true);
        timesUpTryAgainSkrivenaLokacija.SetActive(true);

        slikaZaMenijeULevelu.SetActive(true); // Ovo dugme je zajednicko za timesUp i levelFinished, i pojavljuje se u oba meni-ja.
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

        for(int i = 0; i < 10; i++)
        {
            textUMeniju[i].text = stringoviZaTimesUp[i];
            textUMenijuSkrivenaLokacija[i].text = stringoviZaTimesUp[i];

            // Only slot 0 gets the title size; every other slot, including unused ones, gets the
            // body size.
            if(i == 0)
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
        
        // Only slots 0 to 4 get rows, stacked downward from y 200 to y -80 in local coordinates.
        // Slots 5 to 9 are parked at the local origin.
        textUMeniju[0].transform.localPosition = new Vector3(0.0f,200.0f,1.0f); // "TIME'S UP!" text
        textUMeniju[1].transform.localPosition = new Vector3(0.0f,120.0f,1.0f); // "YOUR SCORE"
        textUMeniju[2].transform.localPosition = new Vector3(0.0f,60.0f,1.0f); // "0"
        textUMeniju[3].transform.localPosition = new Vector3(0.0f,-20.0f,1.0f); // "BEST SCORE"
        textUMeniju[4].transform.localPosition = new Vector3(0.0f,-80.0f,1.0f); // Broj najbolje skore
        textUMeniju[5].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
        textUMeniju[6].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
        textUMeniju[7].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
        textUMeniju[8].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
        textUMeniju[9].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);



        // Each hidden copy reuses the same row height minus KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,
        // with x moved to POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU. For example, the title row at
        // 200 lands at 200 minus that constant.
        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,200.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f); // "TIME'S UP!" text
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,120.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f); // "YOUR SCORE"
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,60.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f); // "0"
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,-20.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f); // "BEST SCORE"
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,-80.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f); // Broj najbolje skore
        // Unused hidden slots go to the plain local origin, not to the shifted position.
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
    }

    /// <summary>
    /// Only the sprite objects are hidden here. The text slots stay active with their strings, so
    /// whether they show depends on their colour, for example after ZatamniTimesUp.
    /// </summary>
    public void DeaktivirajTimesUp()
    {
        timesUpPozadina.SetActive(false);
        timesUpPozadinaSkrivenaLokacija.SetActive(false);
        timesUpTryAgain.SetActive(false);
        timesUpTryAgainSkrivenaLokacija.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false); // Ovo dugme je zajednicko za timesUp i levelFinished, i pojavljuje se u oba meni-ja.
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
    }
    /// <summary>
    /// Sets every sprite and text of the time's-up panel to (0, 0, 0, 0). This is the state a
    /// fade-out ends in and a fade-in starts from.
    /// </summary>
    public void ZatamniTimesUp()
    {
        timesUpPozadina.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
        timesUpPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
        timesUpTryAgain.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
        timesUpTryAgainSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);


        for(int i = 0; i < 10; i++)
        {
            textUMeniju[i].color = new Color(0.0f,0.0f,0.0f,0.0f);
            textUMenijuSkrivenaLokacija[i].color = new Color(0.0f,0.0f,0.0f,0.0f);
        }
    }

    /// <summary>
    /// Returns true only when the hit object is the continue button, and then swaps in the hover
    /// sprite taken from mustraLevelFinishedContinue[1]. Any other object, including null, changes
    /// nothing and returns false.
    /// </summary>
    public bool MouseOverLevelFinished(GameObject pogodjeniObjekat)
    {
        bool nazadUMeniJeAktiviran = false;

        if(levelFinishedContinue == pogodjeniObjekat)
        {
           levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[1].GetComponent<SpriteRenderer>().sprite;
           nazadUMeniJeAktiviran = true;
        }


        return nazadUMeniJeAktiviran;
    }

    /// <summary>
    /// Restores the normal sprite from mustraLevelFinishedContinue[0], whichever object was hovered
    /// before.
    /// </summary>
    public void MouseNotOverLevelFinished()
    {
        levelFinishedContinue.GetComponent<SpriteRenderer>().sprite = mustraLevelFinishedContinue[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns code 1 when the pressed object is the continue button and 0 for anything else, so
    /// the caller can tell the two apart with a plain integer check.
    /// </summary>
    public int PritisnutoDugmeLevelFinished(GameObject pogodjeniObjekat)
    {
        int xxxParametarZaPritisnutoDugme = 0;

        if(levelFinishedContinue == pogodjeniObjekat)
        {
            xxxParametarZaPritisnutoDugme = 1;
        }


        return xxxParametarZaPritisnutoDugme;
    }

    /// <summary>
    /// All three level-finished fades share this timer. It must be reset before each stage;
    /// otherwise a stage starting after an earlier one has run past 0.25 s would jump to full alpha
    /// and finish on its first frame.
    /// </summary>
    public void SetTimeOfAnimationLevelFinishedToZero()
    {
        timeOfAnimationLevelFinished = 0;
    }

    /// <summary>
    /// Fades in the background, the three ghost stars and textLevelCompleted, but not the solid
    /// stars or the continue button. The continue button has its own fade in
    /// LevelFadeInLevelFinishedContinueButton.
    /// </summary>
    public bool LevelFadeInLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaJeZavrsena;

        animacijaJeZavrsena = false;

        timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;

        float alpha = timeOfAnimationLevelFinished / 0.25f;
        if(alpha > 1)
        {
            alpha = 1;
        }
        float colorAlpha = alpha;



        if(timeOfAnimationLevelFinished > 0.25)
        {
            animacijaJeZavrsena = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,colorAlpha);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,colorAlpha);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,colorAlpha);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,colorAlpha);
        textLevelCompleted.color = new Color(alpha,alpha,alpha,colorAlpha);



        float red = zavrsniColorNaslov.r * alpha;
        float green = zavrsniColorNaslov.g * alpha;
        float blue = zavrsniColorNaslov.b * alpha;
        // colorAlpha equals alpha, so the text scaling here matches the time's-up fades. For
        // example, a text alpha of 0.8 at alpha 0.25 gives 0.2.
        float alphaWithSpecialTransparency = zavrsniColorNaslov.a * colorAlpha;
        

        textUMeniju[0].color = new Color(red,green,blue,alphaWithSpecialTransparency);
        textUMenijuSkrivenaLokacija[0].color = new Color(red,green,blue,alphaWithSpecialTransparency); // I u skrivenu pozadinu stavljamo fade in text
        
        for(int i = 1; i < 10; i++)
        {
            red = zavrsniKolorText.r * alpha;
            green = zavrsniKolorText.g * alpha;
            blue = zavrsniKolorText.b * alpha;
            alphaWithSpecialTransparency = zavrsniKolorText.a * colorAlpha;
            
            
            textUMeniju[i].color = new Color(red,green,blue,alphaWithSpecialTransparency);
            textUMenijuSkrivenaLokacija[i].color = new Color(red,green,blue,alphaWithSpecialTransparency);
        }

        return animacijaJeZavrsena;
    }

    /// <summary>
    /// Uses the same 0.25 s ramp and the same timer as LevelFadeInLevelFinished. The timer has to
    /// be reset between the two fades for the button to fade rather than appear at once.
    /// </summary>
    public bool LevelFadeInLevelFinishedContinueButton()
    {
        bool animacijaJeZavrsena;

        animacijaJeZavrsena = false;

        timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;

        float alpha = timeOfAnimationLevelFinished / 0.25f;
        if(alpha > 1)
        {
            alpha = 1;
        }
        float colorAlpha = alpha;



        if(timeOfAnimationLevelFinished > 0.25)
        {
            animacijaJeZavrsena = true;
        }

        // Only the continue button's tint changes. The rest of the panel keeps whatever colours
        // the earlier fade left on it.
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,colorAlpha);

        return animacijaJeZavrsena;
    }
    /// <summary>
    /// The fade-out covers more objects than the fade-in: the solid stars and the continue button
    /// as well. That way everything shown on the panel reaches transparent black together.
    /// </summary>
    public bool LevelFadeOutLevelFinished(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        bool animacijaJeZavrsena;

        animacijaJeZavrsena = false;

        timeOfAnimationLevelFinished = timeOfAnimationLevelFinished + Time.deltaTime;

        // Same clamp as the time's-up fade-out. For example, after 0.2 s alpha is 0.2, and from
        // 0.25 s on it stays at 0.
        float alpha = 1 - (timeOfAnimationLevelFinished / 0.25f);
        if(alpha < 0)
        {
            alpha = 0;
        }
        float colorAlpha = alpha;



        if(timeOfAnimationLevelFinished > 0.25)
        {
            animacijaJeZavrsena = true;
        }

        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,colorAlpha);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,colorAlpha);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,colorAlpha);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,colorAlpha);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,colorAlpha);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,colorAlpha);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,colorAlpha);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(alpha,alpha,alpha,colorAlpha);
        textLevelCompleted.color = new Color(alpha,alpha,alpha,colorAlpha);



        float red = zavrsniColorNaslov.r * alpha;
        float green = zavrsniColorNaslov.g * alpha;
        float blue = zavrsniColorNaslov.b * alpha;
        float alphaWithSpecialTransparency = zavrsniColorNaslov.a * colorAlpha;
        

        textUMeniju[0].color = new Color(red,green,blue,alphaWithSpecialTransparency);
        textUMenijuSkrivenaLokacija[0].color = new Color(red,green,blue,alphaWithSpecialTransparency); // I u skrivenu pozadinu stavljamo fade out text

        for(int i = 1; i < 10; i++)
        {
            red = zavrsniKolorText.r * alpha;
            green = zavrsniKolorText.g * alpha;
            blue = zavrsniKolorText.b * alpha;
            alphaWithSpecialTransparency = zavrsniKolorText.a * colorAlpha;
            
            
            textUMeniju[i].color = new Color(red,green,blue,alphaWithSpecialTransparency);
            textUMenijuSkrivenaLokacija[i].color = new Color(red,green,blue,alphaWithSpecialTransparency);
        }
        
        
        return animacijaJeZavrsena;
    }

    /// <summary>
    /// stringoviZaLevelFinished must hold at least ten strings. Only the ghost stars are activated;
    /// the solid stars and the flying score and time stars are not shown here.
    /// </summary>
    public void AktivirajLevelFinished(string[] stringoviZaLevelFinished, int fontSizeNaslov, int fontSizeText)
    {
        levelFinishedPozadina.SetActive(true);
        levelFinishedContinue.SetActive(true);

        zvezdica1VelikaGhost.SetActive(true);
        zvezdica2VelikaGhost.SetActive(true);
        zvezdica3VelikaGhost.SetActive(true);
        
        // The counter display starts from "0" each time the panel opens.
        textLevelCompleted.text = "0";
        slikaZaTextLevelCompleted.SetActive(true);

        slikaZaMenijeULevelu.SetActive(true); // Ovo dugme je zajednicko za timesUp i levelFinished, i pojavljuje se u oba meni-ja.
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

        for(int i = 0; i < 10; i++)
        {
            textUMeniju[i].text = stringoviZaLevelFinished[i];
            textUMenijuSkrivenaLokacija[i].text = stringoviZaLevelFinished[i];

            if(i == 0)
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
        
        // Only two slots are placed: the title centred at y 200, and slot 1 moved 160 units left
        // at y 115. The rest sit at the local origin.
        textUMeniju[0].transform.localPosition = new Vector3(0.0f,200.0f,1.0f); // "LEVEL FINISHED!"
        textUMeniju[1].transform.localPosition = new Vector3(-160.0f,115.0f,1.0f); // "YOUR TIME 0"
        textUMeniju[2].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
        textUMeniju[3].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
        textUMeniju[4].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
        textUMeniju[5].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
        textUMeniju[6].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
        textUMeniju[7].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
        textUMeniju[8].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
        textUMeniju[9].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);

        textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,200.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f); // "LEVEL FINISHED!"
        // The hidden copy keeps the same 160-unit left offset, applied on top of the shifted x,
        // and the same vertical shift as the title.
        textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU - 160.0f,115.0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f); // "YOUR TIME 0"
        textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
        textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
        textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
        textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
        textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
        textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
        textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
        textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0.0f,0.0f,1.0f);
    }

    /// <summary>
    /// Also hides the solid stars and every flying star. zvezdicaScore and zvezdicaTime must hold
    /// at least MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED and
    /// MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED entries.
    /// </summary>
    public void DeaktivirajLevelFinished()
    {
        levelFinishedPozadina.SetActive(false);
        levelFinishedContinue.SetActive(false);

        zvezdica1Velika.SetActive(false);
        zvezdica2Velika.SetActive(false);
        zvezdica3Velika.SetActive(false);

        zvezdica1VelikaGhost.SetActive(false);
        zvezdica2VelikaGhost.SetActive(false);
        zvezdica3VelikaGhost.SetActive(false);

        // The flying stars are switched off one by one, up to each array's maximum count.
        for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            zvezdicaScore[i].SetActive(false);
        }
        for(int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            zvezdicaTime[i].SetActive(false);
        }

        slikaZaTextLevelCompleted.SetActive(false);

        slikaZaMenijeULevelu.SetActive(false); // Ovo dugme je zajednicko za timesUp i levelFinished, i pojavljuje se u oba meni-ja.
        slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
    }
    /// <summary>
    /// Clears the panel's sprites and texts to (0, 0, 0, 0). The flying score and time stars are
    /// not touched here, only hidden in DeaktivirajLevelFinished.
    /// </summary>
    public void ZatamniLevelFinished()
    {
        levelFinishedPozadina.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
        levelFinishedContinue.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
        zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
        zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
        zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
        zvezdica1VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
        zvezdica2VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
        zvezdica3VelikaGhost.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.0f);
        textLevelCompleted.color = new Color(0.0f,0.0f,0.0f,0.0f);


        for(int i = 0; i < 10; i++)
        {
            textUMeniju[i].color = new Color(0.0f,0.0f,0.0f,0.0f);
            textUMenijuSkrivenaLokacija[i].color = new Color(0.0f,0.0f,0.0f,0.0f);
        }
    }

    /// <summary>
    /// The score stage runs first: its flag is set and the time flag is cleared. The displayed
    /// score and time start from the player's current points and remaining time.
    /// </summary>
    public void PostaviPocetneVrednostiPromenljivihZaAnimiranjeLevelFinished()
    {
        animiranjeUTokuIzScore = true;
        animiranjeUTokuIzTime = false;

        ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;

        brojPoenaKojiSePrikazujuUScore = currentPlayerBrojPoena;
        vremeKojeSePrikazujeUTime = currentPlayerPreostaloVreme;

        // Definisem kriterijum:
        brojPoenaIgracaLevelCompleted = 0;
        
        // In relaxed mode the points equal the player's points. Timed-mode points stay 0 unless
        // currentPlayerTimedRelaxedMode is 0.
        brojPoenaIgracaLevelCompletedIzRelaxedMode = currentPlayerBrojPoena;

        brojPoenaIgracaLevelCompletedIzTimedMode = 0;


        if(currentPlayerTimedRelaxedMode == 0) // Timed Mode
        {
            // Each second left is worth 15 points. For example, 40 seconds remaining gives 600.
            brojPoenaIgracaLevelCompletedIzTimedMode = currentPlayerPreostaloVreme * 15;
        }

        // The transfer total and the waiting index start at zero, and so do the indexes of the
        // last dropped score and time stars.
        ukupanPrebaceniBrojPoena = 0;
        indexZaCekanje = 0;
        
        indexPoslednjeIspusteneZvezdiceScore = 0;
        indexPoslednjeIspusteneZvezdiceTime = 0;


        // Clears every per-frame waiting slot, including its timer, its in-progress flag and the
        // points queued for that frame, up to MAX_BROJ_FREJMOVA_ZA_CEKANJE.
        for(int i = 0; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE; i++)
        {
            vremeCekanjaZaPrikazPoena[i] = 0;
            uTokuVremeZaCekanjeZaPrikazPoena[i] = false;

            brojPoenaKojiPrebacujemoUFrame[i] = 0;
        }

        // Every score star starts idle, fully opaque, with its timer at 0, at the start x constant
        // and y 544.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuScoreLevelCompleted[i] = false;

            alphaZvezdiceIzScore[i] = 1;
            timeOfAnimationZvezdicaIzScore[i] = 0;

            trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X;
            trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544.0f;
        }

        // Only the first score star is activated and flagged as animating. It also gets the only
        // target position set here: ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X, y -40.
        zvezdicaScore[0].SetActive(true);
        animacijaUTokuScoreLevelCompleted[0] = true;
        
        // A 0.1 s countdown comes before the next time star is released.
        preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
        
        krajnjaPozicijaZvezdiceIzScoreKoordinataX[0] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
        krajnjaPozicijaZvezdiceIzScoreKoordinataY[0] = -40.0f;
        


        // Time stars are reset idle and opaque, starting at a fixed point (697, 544). None is
        // activated here.
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            animacijaUTokuTimeLevelCompleted[i] = false;

            alphaZvezdiceIzTime[i] = 1;
            timeOfAnimationZvezdicaIzTime[i] = 0;
            
            trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697.0f;
            trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544.0f;
        }
    }
}
