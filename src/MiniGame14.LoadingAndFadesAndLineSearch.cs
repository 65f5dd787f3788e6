using System;
using System.IO;                                    //3.05.2019: Da bi se u ovu skriptu mogli ucitati podatci iz fajla.
using System.Text.RegularExpressions;     //??.08.2019: Uzimanje brojeva iz stringa.
using System.Timers;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;      //??.07.2019: Ovde se mora izuzetno obratiti paznja na koji se Random operator referise kao Random!!!


public partial class MiniGame14 : MonoBehaviour {
    //================================================================FUNKCIJE-VEZANE-ZA-KORISTENJE-I-RUKOVANJE-DELOVIMA-LEVEL-I-IGRE===================================================================

    public void LevelAktiviraj(bool nastavljamPostojecuIgru) {
        // Shows the level. With nastavljamPostojecuIgru true, mode, progress and positions come
        // from the player's save. With false, it starts with full timed-mode time, zero score and
        // stars, and initial positions. Score and timer texts are re-placed on every activation.
        textScore.transform.localPosition = new Vector3(-1079f, 491f, 0f);
        textTime.transform.localPosition = new Vector3(779f, 491f, 0f);

        if (nastavljamPostojecuIgru) {
            //??.10.2019: Prvo moramo pozvati ovu funkciju. Ona odredjuje da li je ova igra Timed ili Relaxed mode i na osnovu toga popunjava odredjene prom.
            UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
            // Progress has to be loaded before NaOsnovuFilePostaviPozicijeElemenata places
            // elements from it.
            UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
            NaOsnovuFilePostaviPozicijeElemenata();
        } else {
            //Ovde ce se postaviti potrebni pocetni parametri. 
            //??.10.2019: Prvo moramo pozvati ovu funkciju. Ona odredjuje da li je ova igra Timed ili Relaxed mode i na osnovu toga popunjava odredjene prom.
            UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);
            // Both the whole-second and the float remaining time start at the full timed-mode
            // length, even when the mode is relaxed.
            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
            currentPlayerBrojPoena = 0;
            currentPlayerOsvojenBrojZvezdica = 0;
            brojZvezdica = 0;
            PostaviPocetnePozicijaElemenata();
        }

        //U zavisnosti od pocetnih kordinata koje su ili procitane iz file-a sa sacuvanim podatcima ili su inicijalne, 
        //Svi pokrenti Dugmici nadjenih nizova i Tekstovi nizova se postavljaju na svoje mesto.
        PostaviElementeNaPreracunatimPozicijama();

        indexPrvogAktivnogElementa = -1;                //-1 Znaci da ni jedan drugi element nije prvi aktivan, jer takva matr. koordinata ne postoji
        indexDrugogAktivnogElementa = -1;                   
         
        pozadina.SetActive(true);

        for (int iter = 0; iter < BROJ_ELEMENATA; iter++) {
            miniGameMatricaElemenata[iter].SetActive(true);
        }
        
        //Za svaki od 7 trazenih nizova prikazujemo samo postojece elemente; vec nadjeni nizovi se prikazuju posivljeni i precrtani.
        for (int i = 0; i < 7; i++) {
            //Za one matrice koje su vec nadjene znaci da se svakako te matrice ne trebaju precrtavati, jer je korisnik vec odredio da su te po njemu nadjene.
            if (nadjenNizElemenataKojiSeTraze[i]) {
                // Slot i*7+j belongs to target i, which has up to 7 symbols. Slots with no symbol
                // are hidden together with their strike-through.
                for (int j = 0; j < 7; j++) {
                    //Za elemente takve matrice se proverava da li postoji element na koji ukazuje posmatran element matrice elemenata.
                    if (postojiElementUNizuTrazeniNizElemenata[i * 7 + j]) {
                        miniGameTrazeniNizElemenata[i * 7 + j].SetActive(true);
                        miniGamePrecrtanNizElemenata[i * 7 + j].SetActive(true);
                        // The 0.5 grey with half alpha marks a found target, and the fades keep
                        // this ratio.
                        miniGameTrazeniNizElemenata[i * 7 + j].GetComponent<Renderer>().material.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
                    }
                    else {
                        miniGameTrazeniNizElemenata[i * 7 + j].SetActive(false);
                        miniGamePrecrtanNizElemenata[i * 7 + j].SetActive(false);
                    }
                }
            }
            else {
                for (int j = 0; j < 7; j++) {
                    if (postojiElementUNizuTrazeniNizElemenata[i * 7 + j]) {
                        miniGameTrazeniNizElemenata[i * 7 + j].SetActive(true);
                        miniGamePrecrtanNizElemenata[i * 7 + j].SetActive(false);
                        miniGameTrazeniNizElemenata[i * 7 + j].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                    }
                    else {
                        miniGameTrazeniNizElemenata[i * 7 + j].SetActive(false);
                        miniGamePrecrtanNizElemenata[i * 7 + j].SetActive(false);
                    }
                }
            }
        }

        //Svi nizovi elemenata koji su vec nadjeni se zaokruzuju. Nema potrebe za zaokruzivanjem slobodnih nizova elemenata
        //jer oni treba da prikazuju tacke bez animacije i bez trenutnog zaokruzivanja, pa zato na ukazivanje nemaju trenutni prikaz.
        for (int i = 0; i < 7; i++) {
            // Circle pieces of target i are 3*i (start), 3*i+1 (stretched middle) and 3*i+2 (end).
            if (nadjenNizElemenataKojiSeTraze[i]) {
                miniGameZaokruzenNizElemenata[3 * i].SetActive(true);
                miniGameZaokruzenNizElemenata[3 * i + 1].SetActive(true);
                miniGameZaokruzenNizElemenata[3 * i + 2].SetActive(true);

                //Da bi se izbeglo ponavljanje Sqrt da bismo znali razdaljinu izmedju koordinata na krajevima niza i na osnovo razdaljine KOORD_Y_PRVOG_I_POSLEDNJEG_ELEMENTA_KOJI_SE_TRAZI
                //izracunali skaliranje sredn. elementa u nizu, izracunavamo mu tu razdaljinu
                float xKomponentaRastojanja = (krajnjaPozicijaXNadjenNizElemenata[3 * i + 2] - krajnjaPozicijaXNadjenNizElemenata[3 * i]) / RASTOJANJE_SUSEDNIH_NIZOVA_TRAZENIH_ELEMENATA;
                float yKomponentaRastojanja = (krajnjaPozicijaYNadjenNizElemenata[3 * i + 2] - krajnjaPozicijaYNadjenNizElemenata[3 * i]) / RASTOJANJE_SUSEDNIH_NIZOVA_TRAZENIH_ELEMENATA;

                miniGameZaokruzenNizElemenata[3 * i].transform.localPosition = new Vector3(krajnjaPozicijaXNadjenNizElemenata[3 * i], krajnjaPozicijaYNadjenNizElemenata[3 * i], 1f);
                miniGameZaokruzenNizElemenata[3 * i + 1].transform.localPosition = new Vector3(krajnjaPozicijaXNadjenNizElemenata[3 * i + 1], krajnjaPozicijaYNadjenNizElemenata[3 * i + 1], 1f);
                miniGameZaokruzenNizElemenata[3 * i + 2].transform.localPosition = new Vector3(krajnjaPozicijaXNadjenNizElemenata[3 * i + 2], krajnjaPozicijaYNadjenNizElemenata[3 * i + 2], 1f);
                //Da bi se izbeglo ponavljanje Sqrt da bismo znali razdaljinu izmedju koordinata na krajevima niza i na osnovo razdaljine KOORD_Y_PRVOG_I_POSLEDNJEG_ELEMENTA_KOJI_SE_TRAZI
                //izracunali skaliranje sredn. elementa u nizu, ujedno izracunavamo mu i skalirue koje mu treba 
                float scale = 1.25f * Mathf.Sqrt(xKomponentaRastojanja * xKomponentaRastojanja + yKomponentaRastojanja * yKomponentaRastojanja);
                // Only the middle piece is scaled, along its local x; the end pieces keep scale 1.
                miniGameZaokruzenNizElemenata[3 * i + 1].transform.localScale = new Vector3(scale, 1f, 1f);
                miniGameZaokruzenNizElemenata[3 * i].transform.localEulerAngles = new Vector3(0, 0, ugaoZaokruzivanjaNadjenNizElemenata[3 * i]);
                miniGameZaokruzenNizElemenata[3 * i + 1].transform.localEulerAngles = new Vector3(0, 0, ugaoZaokruzivanjaNadjenNizElemenata[3 * i + 1]);
                miniGameZaokruzenNizElemenata[3 * i + 2].transform.localEulerAngles = new Vector3(0, 0, ugaoZaokruzivanjaNadjenNizElemenata[3 * i + 2]);
            }
            else {
                miniGameZaokruzenNizElemenata[3 * i].SetActive(false);
                miniGameZaokruzenNizElemenata[3 * i + 1].SetActive(false);
                miniGameZaokruzenNizElemenata[3 * i + 2].SetActive(false);
            }
        }

        // The live drag circle stays hidden until a new press on the grid.
        miniGameAktivniZaokruzeni1.SetActive(false);
        miniGameAktivniZaokruzeni2.SetActive(false);
        miniGameAktivniZaokruzeni3.SetActive(false);
        
        backToMainMenu.SetActive(true);
        score.SetActive(true);
        time.SetActive(true);
        slikaZaOstaleTextoveULevelu.SetActive(true);
        skip.SetActive(true);

        watchOutJeAktiviran = false;                //Defaultno se stavlja ova vrednost false pri svakom aktiviranju levela.

        //??.10.2019: Prikazujemo tajmer:
        if (currentPlayerTimedRelaxedMode == 0) {
            // Example: 125 s gives min 2, sec 5. The digits are shown only when
            // currentPlayerTimedRelaxedMode is 0; any other value shows stringRELAXED.
            int min = currentPlayerPreostaloVreme / 60;
            int sec = currentPlayerPreostaloVreme % 60;

            //Broj se razdvaja na cifre: ostatak pri deljenju daje nizu cifru, a celobrojno deljenje visu cifru.
            int sec1 = sec % 10;
            int sec0 = sec / 10;

            int min1 = min % 10;
            int min0 = min / 10;

            textTime.text = stringTimeDveTacke + Convert.ToString(min0) + Convert.ToString(min1) + ":" + Convert.ToString(sec0) + Convert.ToString(sec1);
        }
        else {
            textTime.text = stringRELAXED;
        }

        //Ovde se dodeljuje broj poena trenutno aktivne igre
        textScore.text = Convert.ToString(currentPlayerBrojPoena);
        LokalizujPrikazTextScore(currentPlayerBrojPoena);
    }
	
	/// <summary>
	/// Hides everything the level can show, including dialogs, stars and points pop-ups, whether or
	/// not they are visible. The counts 49 and 21 must stay 7 × 7 target slots and 7 × 3 circle
	/// pieces.
	/// </summary>
	public void LevelDeaktiviraj() {
        pozadina.SetActive(false);
        backToMainMenu.SetActive(false);
        score.SetActive(false);
        time.SetActive(false);
        skip.SetActive(false);
        slikaZaOstaleTextoveULevelu.SetActive(false);
        
        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            miniGameMatricaElemenata[i].SetActive(false);
        }
        for (int i = 0; i < 49; i++) {
            miniGameTrazeniNizElemenata[i].SetActive(false);
            miniGamePrecrtanNizElemenata[i].SetActive(false);
        }
        for (int i = 0; i < 21; i++) {
            miniGameZaokruzenNizElemenata[i].SetActive(false);
        }
        miniGameAktivniZaokruzeni1.SetActive(false);
        miniGameAktivniZaokruzeni2.SetActive(false);
        miniGameAktivniZaokruzeni3.SetActive(false);

        // One points pop-up exists per grid element.
        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            prikazPoena[i].SetActive(false);
        }

        leaveCurrentLevelPozadina.SetActive(false);
        leaveCurrentLevelYes.SetActive(false);
        leaveCurrentLevelNo.SetActive(false);

        timesUpPozadina.SetActive(false);
        timesUpTryAgain.SetActive(false);

        levelFinishedPozadina.SetActive(false);
        levelFinishedContinue.SetActive(false);

        watchOutPozadina.SetActive(false);
        watchOutOK.SetActive(false);
        watchOutStrelica.SetActive(false);

        relaxedModePozadina.SetActive(false);
        relaxedModeOK.SetActive(false);

        skipPozadina.SetActive(false);
        skipSkip.SetActive(false);
        skipResume.SetActive(false);

        slikaZaLevelTimedRelaxedMode.SetActive(false);

        //??.10.2019: Deaktiviramo sve zvezdice:
        zvezdica1Velika.SetActive(false);
        zvezdica2Velika.SetActive(false);
        zvezdica3Velika.SetActive(false);

        zvezdica1VelikaGhost.SetActive(false);
        zvezdica2VelikaGhost.SetActive(false);
        zvezdica3VelikaGhost.SetActive(false);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
            zvezdicaScore[i].SetActive(false);
        }
        for (int i =0; i< MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
            zvezdicaTime[i].SetActive(false);
        }
        
        slikaZaTextLevelCompleted.SetActive(false);
    }




    //Glavna rutina za animaciju fade-in i fade-out.
    public void SetTimeOfAnimationFadeInToZero() {
        // Must be called before each LevelFadeIn or LevelFadeOut sequence, since both read and
        // advance this one timer.
        timeOfAnimationFadeIn = 0f;
    }
    /// <summary>
    /// Puts every level visual at fully transparent black, so a fade-in starting from 0 begins with
    /// nothing visible.
    /// </summary>
    public void LevelZatamni() {
        pozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        score.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        time.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        skip.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            miniGameMatricaElemenata[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        }
        for (int i = 0; i < 49; i++) {
            miniGameTrazeniNizElemenata[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
            miniGamePrecrtanNizElemenata[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        }
        for (int i = 0; i < 21; i++) {
            miniGameZaokruzenNizElemenata[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        }
        miniGameAktivniZaokruzeni1.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        miniGameAktivniZaokruzeni2.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        miniGameAktivniZaokruzeni3.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

        textScore.color = new Color(0f, 0f, 0f, 0f);
        textTime.color = new Color(0f, 0f, 0f, 0f);
    }
    /// <summary>
    /// One fade step per frame. Brightness and alpha move linearly from pocetnaVrednost to
    /// krajnjaVrednost over 0.25 s and are capped only at 1. Example: fading 0 to 1, the level is
    /// at 0.4 after 0.1 s. Returns true on the first frame with more than 0.25 s elapsed.
    /// </summary>
    public bool LevelFadeIn(float pocetnaVrednost, float krajnjaVrednost) {
        bool temp = false;
        timeOfAnimationFadeIn += Time.deltaTime;
        float tempN = pocetnaVrednost + (krajnjaVrednost - pocetnaVrednost) * timeOfAnimationFadeIn / 0.25f;
        if (tempN > 1f)
            tempN = 1f;

        float tempAlpha = tempN;
        if (timeOfAnimationFadeIn > 0.25f) {
            temp = true;
        }

        pozadina.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        score.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        time.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        skip.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);

        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            miniGameMatricaElemenata[i].GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        }

        for (int i = 0; i < 7; i++) {
            for (int j = 0; j < 7; j++) {
                if (nadjenNizElemenataKojiSeTraze[i]) {
                    // Found targets get half the fade value for both colour and alpha, so they end
                    // at the 0.5 grey they were given when crossed out.
                    float nadjenNiz = tempN * 0.5f;
                    miniGameTrazeniNizElemenata[i * 7 + j].GetComponent<Renderer>().material.color = new Color(nadjenNiz, nadjenNiz, nadjenNiz, nadjenNiz);
                } else
                    miniGameTrazeniNizElemenata[i * 7 + j].GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
            }
        }
        for (int i = 0; i < 49; i++) {
            miniGamePrecrtanNizElemenata[i].GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        }
        for (int i = 0; i < 21; i++) {
            miniGameZaokruzenNizElemenata[i].GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        }

        miniGameAktivniZaokruzeni1.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        miniGameAktivniZaokruzeni2.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        miniGameAktivniZaokruzeni3.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);

        // Texts stay white and fade by alpha only.
        textScore.color = new Color(1f, 1f, 1f, tempAlpha);
        textTime.color = new Color(1f, 1f, 1f, tempAlpha);

        return temp;    //temp se aktivira u scripti, i time se detektuje kraj animacije FadeIn
    }
    /// <summary>
    /// The same 0.25 s ramp run downward and clamped at krajnjaVrednostZatamnjenja and at 0.
    /// Example: fading 1 to 0, the value is 0.6 after 0.1 s.
    /// </summary>
    public bool LevelFadeOut(float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja) {
        bool temp = false;
        timeOfAnimationFadeIn += Time.deltaTime;
        float tempN = pocetnaVrednostZatamnjenja - (pocetnaVrednostZatamnjenja - krajnjaVrednostZatamnjenja) * timeOfAnimationFadeIn / 0.25f;

        if (tempN < krajnjaVrednostZatamnjenja)
            tempN = krajnjaVrednostZatamnjenja;
        if (tempN < 0f)
            tempN = 0f;

        float tempAlpha = tempN;
        if (timeOfAnimationFadeIn > 0.25f) {
            temp = true;
        }

        pozadina.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        score.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        time.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        skip.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);

        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            miniGameMatricaElemenata[i].GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        }

        for (int i = 0; i < 7; i++) {
            for (int j = 0; j < 7; j++) {
                if (nadjenNizElemenataKojiSeTraze[i]) {
                    // Found targets get half the fade value, as in LevelFadeIn.
                    float nadjenNiz = tempN * 0.5f;
                    miniGameTrazeniNizElemenata[i * 7 + j].GetComponent<Renderer>().material.color = new Color(nadjenNiz, nadjenNiz, nadjenNiz, nadjenNiz);
                }
                else
                    miniGameTrazeniNizElemenata[i * 7 + j].GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
            }
        }
        for (int i = 0; i < 49; i++) {
            miniGamePrecrtanNizElemenata[i].GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        }
        for (int i = 0; i < 21; i++) {
            miniGameZaokruzenNizElemenata[i].GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        }

        miniGameAktivniZaokruzeni1.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        miniGameAktivniZaokruzeni2.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);
        miniGameAktivniZaokruzeni3.GetComponent<Renderer>().material.color = new Color(tempN, tempN, tempN, tempAlpha);

        textScore.color = new Color(1f, 1f, 1f, tempAlpha);
        textTime.color = new Color(1f, 1f, 1f, tempAlpha);

        return temp;    //temp se aktivira u scripti, i time se detektuje kraj animacije FadeIn
    }


    /// <summary>
    /// The hovered button gets sprite 1 and the other is reset to sprite 0, so at most one is
    /// highlighted. For any other object it returns false and changes no sprite.
    /// </summary>
    public bool MouseOver(GameObject pogodjeniObjekat) {
        bool temp = false;

        if (backToMainMenu == pogodjeniObjekat) {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[0].GetComponent<SpriteRenderer>().sprite;
            temp = true;
        }
        if (skip == pogodjeniObjekat) {
            skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            temp = true;
        }
        
        return temp;
    }
    public void MouseNotOver() {
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Returns 109 for Back, 102 for Skip and -10 for any other object.
    /// </summary>
    public int PritisnutoDugme(GameObject pogodjeniObjekat) {
        int tempStasiObjekat = -10;

        if (backToMainMenu == pogodjeniObjekat) {
            tempStasiObjekat = 109;
        }
        if (skip == pogodjeniObjekat) {
            tempStasiObjekat = 102;
        }
        
        return tempStasiObjekat;
    }
    /// <summary>
    /// A press on a grid element makes it the drag start. A press on anything else that is neither
    /// Skip nor Back leaves indexPrvogAktivnogElementa unchanged. Returns true only for Skip or
    /// Back.
    /// </summary>
    public bool AzurirajIznadKogElementaJePritisnutoDugme(int index, GameObject pogodjeniObjekat) {
        bool temp = false;

        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            if (miniGameMatricaElemenata[i] == pogodjeniObjekat) {
                indexPrvogAktivnogElementa = i;
            }
        }

        //Pritisak na Skip ili Back dugme ne pocinje zaokruzivanje
        if (pogodjeniObjekat == skip ||  pogodjeniObjekat == backToMainMenu) {
            indexPrvogAktivnogElementa = -1;
            temp = true;
        }

        return temp;
    }
    /// <summary>
    /// If the pointer is not over a grid element, the previous end index is kept, so dragging off
    /// the grid holds the last element reached.
    /// </summary>
    public void PronadjiDrugiAktivniElement(int index, GameObject pogodjeniObjekat) {   
        for (int i = 0; i < BROJ_ELEMENATA; i++) {
            if (miniGameMatricaElemenata[i] == pogodjeniObjekat) {
                indexDrugogAktivnogElementa = i;
            }
        }
    }
    /// <summary>
    /// Must run while the two active indices, pravacZaokruzivanja and the circle coordinates from
    /// the last NacrtajZaokruzivanje are still set. The indices are cleared only after the check,
    /// so swapping these steps would test a drag starting at -1.
    /// </summary>
    public void AzurirajDaJeOtpustenoDugme() {   
        DaLiJeNadjenNizElemenata();   

        indexPrvogAktivnogElementa = -1;        		
        indexDrugogAktivnogElementa = -1;

        miniGameAktivniZaokruzeni1.SetActive(false);
        miniGameAktivniZaokruzeni2.SetActive(false);
        miniGameAktivniZaokruzeni3.SetActive(false);
    }
    /// <summary>
    /// Compares the dragged run against every target not yet found. The loop does not stop at the
    /// first hit, so two unfound targets with the same length and symbols are both marked by one
    /// drag.
    /// </summary>
    public void DaLiJeNadjenNizElemenata() {
        for (int i = 0; i < 7; i++) {
            //Za svaki jos nenadjen niz proveravamo da li zaokruzeni elementi u matrici odgovaraju njegovoj duzini i sadrzaju.
            if (nadjenNizElemenataKojiSeTraze[i] == false) {
                //Za svaki od elemenata ove liste je izvrsena provera i da li je duzina izabranog niza jednaka dozvoljenoj
                int duzinaIzmedjuDvaElementaKojaSeTrazi = VratiDuzinuNiza(indexPrvogAktivnogElementa, indexDrugogAktivnogElementa, pravacZaokruzivanja);
                // Length is checked first, so a drag one element short or long never matches, even
                // when its first symbols do.
                if (duzinaIzmedjuDvaElementaKojaSeTrazi == duzinaNizaElemenata[i]) {
                    bool tempPoklapanje = true;
                    //Ako je duzina ista, dodatno se trazi da se svi njegovi elementi poklapaju sa elementima u matrici elemenata.
                    for (int j = 0; j < 7; j++) {
                        // Only the first duzinaNizaElemenata[i] of the 7 slots in row i hold this
                        // target. Slots past that length are not compared.
                        if (j < duzinaNizaElemenata[i]) {     //Izvrsimo sva testiranja elemenata koje su unutar duzine date u datoj matrici poklapanja
                            int temp = VratiElementIzMatrice(indexPrvogAktivnogElementa, pravacZaokruzivanja, j);
                            if (temp != vrstaElementaUTrazeniNizElemenata[i * 7 + j]) {
                                tempPoklapanje = false;
                            }
                        }
                    }
                    //Ako je kompletan niz elemenata pronadjen, zaokruzujemo ga, precrtavamo i pokrecemo animaciju poena
                    if (tempPoklapanje == true) {
                        nadjenNizElemenataKojiSeTraze[i] = true;
                        NacrtajNadjeniNizElemenata(i);
                        PrecrtajNizElemenataKojiJeNadjen(i);
                        PostaviParametreZaPocetakAnimacijePoena(i, koorXDrugogZaokruzenogElementa, koorYDrugogZaokruzenogElementa);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Counts the elements between two grid indices, both ends included, on a 9-column grid (column
    /// = index % 9, row = index / 9). Directions 1 and 2 use the column difference, 3 and 4 the row
    /// difference, and 5 to 8 the same differences reversed. Example: ind1 = 10 (column 1, row 1),
    /// ind2 = 13 (column 4, row 1), direction 1 gives 4 - 1 + 1 = 4. Any direction outside 1..8
    /// gives 0.
    /// </summary>
    public int VratiDuzinuNiza(int ind1, int ind2, int pravac) { 
        int temp = 0;
        int ind1X = ind1 % 9;
        int ind1Y = ind1 / 9;
        int ind2X = ind2 % 9;
        int ind2Y = ind2 / 9;

        
        if (pravac == 1) {
            temp = ind2X - ind1X + 1; // + 1 Potrebimo, jer se ovom funkcijom racuna ukupni broj elemenata izmedju, tako da i oni odredjeni pocetnim i krajnjim indeksima
        }
        if (pravac == 2) {
            temp = ind2X - ind1X + 1; // + 1 Potrebimo, jer se ovom funkcijom racuna ukupni broj elemenata izmedju, tako da i oni odredjeni pocetnim i krajnjim indeksima
        }
        if (pravac == 3) {
            temp = ind2Y - ind1Y + 1; // + 1 Potrebimo, jer se ovom funkcijom racuna ukupni broj elemenata izmedju, tako da i oni odredjeni pocetnim i krajnjim indeksima
        }
        if (pravac == 4) {
            temp = ind2Y - ind1Y + 1; // + 1 Potrebimo, jer se ovom funkcijom racuna ukupni broj elemenata izmedju, tako da i oni odredjeni pocetnim i krajnjim indeksima
        }
        if (pravac == 5) {
            temp = ind1X - ind2X + 1; // + 1 Potrebimo, jer se ovom funkcijom racuna ukupni broj elemenata izmedju, tako da i oni odredjeni pocetnim i krajnjim indeksima
        }
        if (pravac == 6) {
            temp = ind1X - ind2X + 1; // + 1 Potrebimo, jer se ovom funkcijom racuna ukupni broj elemenata izmedju, tako da i oni odredjeni pocetnim i krajnjim indeksima
        }
        if (pravac == 7) {
            temp = ind1Y - ind2Y + 1; // + 1 Potrebimo, jer se ovom funkcijom racuna ukupni broj elemenata izmedju, tako da i oni odredjeni pocetnim i krajnjim indeksima
        }
        if (pravac == 8) {
            temp = ind1Y - ind2Y + 1; // + 1 Potrebimo, jer se ovom funkcijom racuna ukupni broj elemenata izmedju, tako da i oni odredjeni pocetnim i krajnjim indeksima
        }
        
        return temp;   //Ovde se vraca broj elemenata izmedju ova 2 elementa, tako da se ovim postize ukazivanje da se trazi niza ovolike duzine (+1 da bi se racunali pocetni i krajnji elementi).
    }              
    /// <summary>
    /// Reads the symbol redniBrojElementa steps from pocetniIndex. Directions 5 to 8 subtract the
    /// step that 1 to 4 add. Direction 1 steps +1, 3 steps +9 (one row) and 4 steps +8. Example:
    /// start 10, direction 3, step 2 reads index 28. Step counts must stay within the length
    /// already accepted through VratiDuzinuNiza.
    /// </summary>
    public int VratiElementIzMatrice(int pocetniIndex, int pravac, int redniBrojElementa) {
        int temp = 0;

        if (pravac == 1) {
            temp = vrstaElementaMatricaElemenata[pocetniIndex + redniBrojElementa];
        }
        if (pravac == 2) {
            temp = vrstaElementaMatricaElemenata[pocetniIndex + 10 * redniBrojElementa];
        }
        if (pravac == 3) {
            temp = vrstaElementaMatricaElemenata[pocetniIndex + 9 * redniBrojElementa];
        }
        if (pravac == 4) {
            temp = vrstaElementaMatricaElemenata[pocetniIndex + 8 * redniBrojElementa];
        }
        if (pravac == 5) {
            temp = vrstaElementaMatricaElemenata[pocetniIndex - redniBrojElementa];
        }
        if (pravac == 6) {
            temp = vrstaElementaMatricaElemenata[pocetniIndex - 10 * redniBrojElementa];
        }
        if (pravac == 7) {
            temp = vrstaElementaMatricaElemenata[pocetniIndex - 9 * redniBrojElementa];
        }
        if (pravac == 8) {
            temp = vrstaElementaMatricaElemenata[pocetniIndex - 8 * redniBrojElementa];
        }

        return temp;
    }
    /// <summary>
    /// Stores the live drag's three circle-piece positions in slots 3*index (start), 3*index+1
    /// (stretched middle) and 3*index+2 (end). LevelAktiviraj later redraws found circles from
    /// these arrays.
    /// </summary>
    public void NacrtajNadjeniNizElemenata(int index) {
        krajnjaPozicijaXNadjenNizElemenata[3 * index] = koorXPrvogZaokruzenogElementa;
        krajnjaPozicijaYNadjenNizElemenata[3 * index] = koorYPrvogZaokruzenogElementa;
        krajnjaPozicijaXNadjenNizElemenata[3 * index + 2] = koorXTrecegZaokruzenogElementa;
        krajnjaPozicijaYNadjenNizElemenata[3 * index + 2] = koorYTrecegZaokruzenogElementa;
        krajnjaPozicijaXNadjenNizElemenata[3 * index + 1] = koorXDrugogZaokruzenogElementa;
        krajnjaPozicijaYNadjenNizElemenata[3 * index + 1] = koorYDrugogZaokruzenogElementa;


        //Da bi znali razdaljinu izmedju koordinata na krajevima niza i na osnovo razdaljine KOORD_Y_PRVOG_I_POSLEDNJEG_ELEMENTA_KOJI_SE_TRAZI
        //izracunali skaliranje sredn. elementa u nizu, izracunavamo mu tu razdaljinu
        float xKomponentaRastojanja = (koorXTrecegZaokruzenogElementa - koorXPrvogZaokruzenogElementa) / RASTOJANJE_SUSEDNIH_NIZOVA_TRAZENIH_ELEMENATA;
        float yKomponentaRastojanja = (koorYTrecegZaokruzenogElementa - koorYPrvogZaokruzenogElementa) / RASTOJANJE_SUSEDNIH_NIZOVA_TRAZENIH_ELEMENATA;

        pravacNizaElemenata[index] = VratiPravacZaokruzivanja(indexPrvogAktivnogElementa, indexDrugogAktivnogElementa);
        //Ovde racunamo koeficijent skaliranja duzeg krilanceta zaokruzenja 
        scaleDrugogAktivnogElementa = 1.25f * Mathf.Sqrt(xKomponentaRastojanja * xKomponentaRastojanja + yKomponentaRastojanja * yKomponentaRastojanja);
        pravacZaokruzivanja = VratiPravacZaokruzivanja(indexPrvogAktivnogElementa, indexDrugogAktivnogElementa);
        ugaoAktivniZaokruzeni1 = VratiUgaoZaokruzivanja(pravacZaokruzivanja);
        ugaoAktivniZaokruzeni2 = ugaoAktivniZaokruzeni1;
        ugaoAktivniZaokruzeni3 = ugaoAktivniZaokruzeni1 +  180;
        
        miniGameZaokruzenNizElemenata[3 * index].SetActive(true);
        miniGameZaokruzenNizElemenata[3 * index + 1].SetActive(true);
        miniGameZaokruzenNizElemenata[3 * index + 2].SetActive(true);

        miniGameZaokruzenNizElemenata[3 * index].transform.localPosition = new Vector3(koorXPrvogZaokruzenogElementa, koorYPrvogZaokruzenogElementa, 1f);
        miniGameZaokruzenNizElemenata[3 * index + 1].transform.localPosition = new Vector3(koorXDrugogZaokruzenogElementa, koorYDrugogZaokruzenogElementa, 1f);
        miniGameZaokruzenNizElemenata[3 * index + 2].transform.localPosition = new Vector3(koorXTrecegZaokruzenogElementa, koorYTrecegZaokruzenogElementa, 1f);

        miniGameZaokruzenNizElemenata[3 * index+1].transform.localScale = new Vector3(scaleDrugogAktivnogElementa, 1f, 1f);

        miniGameZaokruzenNizElemenata[3 * index].transform.localEulerAngles = new Vector3(0, 0, ugaoAktivniZaokruzeni1);
        miniGameZaokruzenNizElemenata[3 * index + 1].transform.localEulerAngles = new Vector3(0, 0, ugaoAktivniZaokruzeni2);
        miniGameZaokruzenNizElemenata[3 * index + 2].transform.localEulerAngles = new Vector3(0, 0, ugaoAktivniZaokruzeni3);
    }
    /// <summary>
    /// Records the start column and row of the found run. It then greys and crosses only the first
    /// duzinaNizaElemenata[index] slots of that target, using the same 0.5 grey that LevelAktiviraj
    /// uses when restoring.
    /// </summary>
    public void PrecrtajNizElemenataKojiJeNadjen(int index) {
        pocetnaKolonaNizaElemenata[index] = indexPrvogAktivnogElementa % 9;
        pocetniRedNizaElemenata[index] = indexPrvogAktivnogElementa / 9;

        for (int i = 0; i < duzinaNizaElemenata[index]; i++) {
            miniGameTrazeniNizElemenata[index * 7 + i].GetComponent<Renderer>().material.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
            miniGamePrecrtanNizElemenata[index * 7 + i].SetActive(true);
        }
    }
    /// <summary>
    /// Called while dragging. It does nothing until a press has landed on a grid element
    /// (indexPrvogAktivnogElementa &gt;= 0). The end index is replaced by
    /// VratiNajverovatnijiMoguciIndexDrugogAktivnogElementa before any coordinate is read. The
    /// coordinates, direction and angles set here are what the release check and
    /// NacrtajNadjeniNizElemenata reuse.
    /// </summary>
    public void NacrtajZaokruzivanje() {

        if (indexPrvogAktivnogElementa >= 0) {
            indexDrugogAktivnogElementa = VratiNajverovatnijiMoguciIndexDrugogAktivnogElementa(indexDrugogAktivnogElementa);
        }

        if (indexPrvogAktivnogElementa >= 0) {
            koorXPrvogZaokruzenogElementa = krajnjaPozicijaXMatricaElemenata[indexPrvogAktivnogElementa];
            koorYPrvogZaokruzenogElementa = krajnjaPozicijaYMatricaElemenata[indexPrvogAktivnogElementa];
            koorXTrecegZaokruzenogElementa = krajnjaPozicijaXMatricaElemenata[indexDrugogAktivnogElementa];
            koorYTrecegZaokruzenogElementa = krajnjaPozicijaYMatricaElemenata[indexDrugogAktivnogElementa];
            // The middle piece sits halfway between the two end pieces, and its x scale stretches
            // it over the gap.
            koorXDrugogZaokruzenogElementa = (koorXPrvogZaokruzenogElementa + koorXTrecegZaokruzenogElementa) / 2;
            koorYDrugogZaokruzenogElementa = (koorYPrvogZaokruzenogElementa + koorYTrecegZaokruzenogElementa) / 2;

            // Distance between the ends is measured in units of
            // RASTOJANJE_SUSEDNIH_NIZOVA_TRAZENIH_ELEMENATA and multiplied by 1.25. Example: ends
            // three units apart in a row give sqrt(9) = 3, so the scale is 3.75. Two units apart
            // diagonally give sqrt(8) ≈ 2.83, so the scale is ≈ 3.54.
            float xKomponentaRastojanja = (koorXTrecegZaokruzenogElementa - koorXPrvogZaokruzenogElementa) / RASTOJANJE_SUSEDNIH_NIZOVA_TRAZENIH_ELEMENATA;
            float yKomponentaRastojanja = (koorYTrecegZaokruzenogElementa - koorYPrvogZaokruzenogElementa) / RASTOJANJE_SUSEDNIH_NIZOVA_TRAZENIH_ELEMENATA;

            //Ovde racunamo koeficijent skaliranja duzeg krilanceta zaokruzenja 
            scaleDrugogAktivnogElementa = 1.25f * Mathf.Sqrt(xKomponentaRastojanja * xKomponentaRastojanja + yKomponentaRastojanja * yKomponentaRastojanja);

            pravacZaokruzivanja = VratiPravacZaokruzivanja(indexPrvogAktivnogElementa, indexDrugogAktivnogElementa);
            ugaoAktivniZaokruzeni1 = VratiUgaoZaokruzivanja(pravacZaokruzivanja);
            ugaoAktivniZaokruzeni2 = ugaoAktivniZaokruzeni1;
            ugaoAktivniZaokruzeni3 = ugaoAktivniZaokruzeni1 + 180;

            miniGameAktivniZaokruzeni1.SetActive(true);
            miniGameAktivniZaokruzeni2.SetActive(true);
            miniGameAktivniZaokruzeni3.SetActive(true);         

            miniGameAktivniZaokruzeni1.transform.localPosition = new Vector3(koorXPrvogZaokruzenogElementa, koorYPrvogZaokruzenogElementa, 1f);          
            miniGameAktivniZaokruzeni2.transform.localPosition = new Vector3(koorXDrugogZaokruzenogElementa, koorYDrugogZaokruzenogElementa, 1f);
            miniGameAktivniZaokruzeni3.transform.localPosition = new Vector3(koorXTrecegZaokruzenogElementa, koorYTrecegZaokruzenogElementa, 1f);

            miniGameAktivniZaokruzeni2.transform.localScale = new Vector3(scaleDrugogAktivnogElementa, 1f, 1f);

            miniGameAktivniZaokruzeni1.transform.localEulerAngles = new Vector3(0, 0, ugaoAktivniZaokruzeni1);                                           
            miniGameAktivniZaokruzeni2.transform.localEulerAngles = new Vector3(0, 0, ugaoAktivniZaokruzeni2);
            miniGameAktivniZaokruzeni3.transform.localEulerAngles = new Vector3(0, 0, ugaoAktivniZaokruzeni3);
        }
    }
}
