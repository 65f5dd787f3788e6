/*
 * Runs the per-frame board logic of a minigame in which the player builds four-piece attempts
 * against a randomly drawn four-entry target sequence. The logic covers fading the whole board,
 * hover and click handling for two buttons, dragging pieces into four slots, a countdown clock, a
 * score pulse, and floating point labels. The methods share state: position arrays, the per-slot
 * flags elementJePostavljen and elementJeResen, indexAktivnogElementa as the held piece kind (-1
 * when none), and odakleJeUzetElement as the pickup source. A pickup flows from
 * AzurirajIznadKojihElemenataJePritisnutoDugme to NadjiAktivniElement and then to
 * PomerajAktivniElement each frame. On release, AzurirajDaJeOtpustenoDugme either snaps the piece
 * into a slot or leaves it active, so PostaviPocetneVrednosti... and
 * VratiAktivniElementNaPocetniPolozaj can slide it back. PreracunajPozicijeElemenata must run
 * before PostaviElementeNaPreracunatimPozicijama and UpaliOneElemente..., because those two read
 * the arrays it fills.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame05 : MonoBehaviour {

    /// <summary>
    /// Moves a shared grey level from pocetnaVrednost toward krajnjaVrednost linearly over 0.25 s
    /// and paints every board object with it. timeOfAnimationFadeIn is only ever increased here, so
    /// it must be zeroed before each new fade. Example: with start 0, end 1 and 0.1 s elapsed, the
    /// level is 0 + 1 * 0.1 / 0.25 = 0.4. The method returns true on the first frame the timer
    /// passes 0.25 s.
    /// </summary>
    public bool LevelFadeIn(float pocetnaVrednost, float krajnjaVrednost)
    {
        bool animacijaZavrsena = false;

        float pocetnaVrednostZatamnjenja = pocetnaVrednost;
        float krajnjaVrednostZatamnjenja = krajnjaVrednost;
        
        // Accumulates frame time across calls; the fade progress depends entirely on this running
        // total.
        timeOfAnimationFadeIn += Time.deltaTime;
        float trenutnaVrednostZatamnjenja = pocetnaVrednostZatamnjenja
                + (krajnjaVrednostZatamnjenja - pocetnaVrednostZatamnjenja) * timeOfAnimationFadeIn / 0.25f;
        // Only the upper bound is clamped. The frame that crosses 0.25 s overshoots, for example
        // 0.27 s gives 1.08, and this line cuts it back to 1.
        if (trenutnaVrednostZatamnjenja > 1.0f) trenutnaVrednostZatamnjenja = 1.0f;

        // Alpha equals brightness, so objects darken and turn transparent together.
        float providnost = trenutnaVrednostZatamnjenja;
        // The flag is set after the level is computed, so the finishing frame still draws the
        // final colors before true is returned.
        if (timeOfAnimationFadeIn > 0.25f) animacijaZavrsena = true;

        pozadina.GetComponent<Renderer>().material.color = new Color(
            trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);

        backToMainMenu.GetComponent<Renderer>().material.color = new Color(
            trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);

        score.GetComponent<Renderer>().material.color = new Color(
            trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);

        time.GetComponent<Renderer>().material.color = new Color(
            trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);

        skip.GetComponent<Renderer>().material.color = new Color(
            trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);

        // The four slots of the attempt currently being built.
        for (int indexAktivnogPokusaja = 0; indexAktivnogPokusaja < 4; indexAktivnogPokusaja++) {
            miniGameAktivniPokusaj[indexAktivnogPokusaja].GetComponent<Renderer>().material.color = new Color(
                trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);
        }

        // Only the first TRENUTNI_BROJ_RAZLICITIH_ELEMENATA of the six pickable pieces fade. The
        // rest get fully transparent black, so with 4 kinds, pieces 4 and 5 stay invisible through
        // the fade.
        for (int indexElementaKojiSeUzima = 0; indexElementaKojiSeUzima < 6; indexElementaKojiSeUzima++) {
            if(indexElementaKojiSeUzima < TRENUTNI_BROJ_RAZLICITIH_ELEMENATA) {
                miniGameElementiKojiSeUzimaju[indexElementaKojiSeUzima].GetComponent<Renderer>().material.color = new Color(
                    trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);
            } else {
                miniGameElementiKojiSeUzimaju[indexElementaKojiSeUzima].GetComponent<Renderer>().material.color = new Color(
                    0, 0, 0, 0);
            }
        }

        // Earlier-attempt pieces and their result markers share one index, row * 4 + column, as
        // laid out by PreracunajPozicijeElemenata.
        for (int indexRanijiPokusaj = 0; indexRanijiPokusaj < BROJ_ELEMENATA; indexRanijiPokusaj++) {
            miniGameRanijiPokusaji[indexRanijiPokusaj].GetComponent<Renderer>().material.color = new Color(
                trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);

            miniGameUspesnostRanijiPokusaji[indexRanijiPokusaj].GetComponent<Renderer>().material.color = new Color(
                trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);
        }

        aktivniElement.GetComponent<Renderer>().material.color = new Color(
            trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);

        senkaAktivnogElementa.GetComponent<Renderer>().material.color = new Color(
            trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);

        // Texts keep white color and change only alpha; their RGB is not darkened like the
        // sprites.
        textScore.color = new Color(
            1, 1, 1, providnost);

        textTime.color = new Color(
            1, 1, 1, providnost);

        return animacijaZavrsena;
    }

    /// <summary>
    /// Mirror of LevelFadeIn that lowers the level from the start value to the end value over 0.25
    /// s. It reuses the same timeOfAnimationFadeIn counter, which it also never resets. Example:
    /// start 1, end 0, after 0.1 s gives 1 - 1 * 0.1 / 0.25 = 0.6. At 0.3 s the raw value is -0.2
    /// and is clamped to 0.
    /// </summary>
    public bool LevelFadeOut(float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
    {
        bool animacijaZavrsena = false;

        timeOfAnimationFadeIn += Time.deltaTime;
        float trenutnaVrednostZatamnjenja = pocetnaVrednostZatamnjenja
            - (pocetnaVrednostZatamnjenja - krajnjaVrednostZatamnjenja) * timeOfAnimationFadeIn / 0.25f;
        // Holds the level at the end value once the timer overshoots, so the last frame lands
        // exactly on it.
        if (trenutnaVrednostZatamnjenja < krajnjaVrednostZatamnjenja)
            trenutnaVrednostZatamnjenja = krajnjaVrednostZatamnjenja;
        // A second floor keeps the level non-negative even if a negative end value is passed.
        if (trenutnaVrednostZatamnjenja < 0.0f)
            trenutnaVrednostZatamnjenja = 0.0f;
        float providnost = trenutnaVrednostZatamnjenja;
        // True is returned on the first frame past 0.25 s, after the clamped colors were applied.
        if (timeOfAnimationFadeIn > 0.25f) animacijaZavrsena = true;

        pozadina.GetComponent<Renderer>().material.color = new Color(
            trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);

        backToMainMenu.GetComponent<Renderer>().material.color = new Color(
            trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);

        score.GetComponent<Renderer>().material.color = new Color(
            trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);

        time.GetComponent<Renderer>().material.color = new Color(
            trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);

        skip.GetComponent<Renderer>().material.color = new Color(
            trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);

        for (int indexAktivnogPokusaja = 0; indexAktivnogPokusaja < 4; indexAktivnogPokusaja++) {
            miniGameAktivniPokusaj[indexAktivnogPokusaja].GetComponent<Renderer>().material.color = new Color(
                trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);
        }

        for (int indexElementaKojiSeUzima = 0; indexElementaKojiSeUzima < 4; indexElementaKojiSeUzima++) {
            miniGameElementiKojiSeUzimaju[indexElementaKojiSeUzima].GetComponent<Renderer>().material.color = new Color(
                trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);
        }

        // As in the fade-in, the pickable pieces beyond the current kind count are forced to
        // transparent black on every frame of the fade.
        for (int indexElementaKojiSeUzima = 0; indexElementaKojiSeUzima < 6; indexElementaKojiSeUzima++) {
            if (indexElementaKojiSeUzima < TRENUTNI_BROJ_RAZLICITIH_ELEMENATA) {
                miniGameElementiKojiSeUzimaju[indexElementaKojiSeUzima].GetComponent<Renderer>().material.color = new Color(
                    trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);
            } else {
                miniGameElementiKojiSeUzimaju[indexElementaKojiSeUzima].GetComponent<Renderer>().material.color = new Color(
                    0, 0, 0, 0);
            }
        }

        for (int indexRanijiPokusaj = 0; indexRanijiPokusaj < BROJ_ELEMENATA; indexRanijiPokusaj++) {
            miniGameRanijiPokusaji[indexRanijiPokusaj].GetComponent<Renderer>().material.color = new Color(
                trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);

            miniGameUspesnostRanijiPokusaji[indexRanijiPokusaj].GetComponent<Renderer>().material.color = new Color(
                trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);
        }

        aktivniElement.GetComponent<Renderer>().material.color = new Color(
            trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);

        senkaAktivnogElementa.GetComponent<Renderer>().material.color = new Color(
            trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, trenutnaVrednostZatamnjenja, providnost);

        textScore.color = new Color(
            1, 1, 1, providnost);

        textTime.color = new Color(
            1, 1, 1, providnost);

        return animacijaZavrsena;
    }

    /// <summary>
    /// Handles hovering over the two buttons by swapping sprites. The hovered button takes sprite 1
    /// of its pattern array, and the other button is reset to sprite 0. The method returns true
    /// only if the hit object is one of the two buttons. Both pattern arrays therefore need at
    /// least two entries.
    /// </summary>
    public bool MouseOver(GameObject pogodjeniObjekat)
    {
        bool activeMouseOverDugme = false;

        if (backToMainMenu == pogodjeniObjekat)
        {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[0].GetComponent<SpriteRenderer>().sprite;
            activeMouseOverDugme = true;
        }

        if (skip == pogodjeniObjekat)
        {
            skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            activeMouseOverDugme = true;
        }

        return activeMouseOverDugme;
    }

    /// <summary>
    /// Puts both buttons back to their index-0 sprites; used when the pointer is over neither
    /// button.
    /// </summary>
    public void MouseNotOver()
    {
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[0].GetComponent<SpriteRenderer>().sprite;
    }

    /// <summary>
    /// Maps the hit object to a button code for the caller. If the same object were assigned to
    /// both fields, skip would win, because it is checked last.
    /// </summary>
    public int PritisnutoDugme(GameObject pogodjeniObjekat)
    {
        int pritisnutoDugme = -10; //-10: ni jedno

        if (backToMainMenu == pogodjeniObjekat)
        {
            pritisnutoDugme = 109; //109: backToMainMenu
        }

        if (skip == pogodjeniObjekat)
        {
            pritisnutoDugme = 102; //NEXT
        }

        return pritisnutoDugme;
    }

    /// <summary>
    /// Handles a press by finding what was hit. A pickable piece sets indexAktivnogElementa to its
    /// own index, which is also its kind, with source 1. A filled, unsolved slot hands its stored
    /// kind back with source 2 and is emptied at once. The returned flag is true only when the
    /// press landed on skip or backToMainMenu. Nothing is made visible here; NadjiAktivniElement
    /// does that from the state set here.
    /// </summary>
    public bool AzurirajIznadKojihElemenataJePritisnutoDugme(int index, GameObject pogodjeniObjekat)
    {
        bool doneUpdatingActiveElement = false;

        for (int i = 0; i < 6; i++)
        {
            if (miniGameElementiKojiSeUzimaju[i] == pogodjeniObjekat)
            {
                indexAktivnogElementa = i;
                odakleJeUzetElement = 1;
            }
        }

        for (int i = 0; i < 4; i++)
        {
            // Solved slots stay locked, and empty slots have nothing to lift, so both are skipped.
            if (miniGameAktivniPokusaj[i] == pogodjeniObjekat && !elementJeResen[i] && elementJePostavljen[i])
            {
                indexAktivnogElementa = vrstaElementaKojiJePostavljen[i];

                // Remembers the slot so NadjiAktivniElement can start the drag from that slot's
                // position.
                indexOdakleUzimamoElementIzAktivnihElemenata = i;
                odakleJeUzetElement = 2;
                // Because the slot is cleared at pickup, a piece that is later returned rather
                // than dropped back leaves this slot empty.
                elementJePostavljen[i] = false;
                vrstaElementaKojiJePostavljen[i] = -1;
                miniGameAktivniPokusaj[i].SetActive(false);
            }
        }

        if (pogodjeniObjekat == skip || pogodjeniObjekat == backToMainMenu)
        {
            doneUpdatingActiveElement = true;
        }

        return doneUpdatingActiveElement;
    }

    /// <summary>
    /// Handles release of the button. The method returns 1 when a piece is held and no slot
    /// accepted it; that piece stays active for the return animation. Otherwise it returns 0 and
    /// hides and clears the held piece. The snap method already does that clearing on success, so
    /// this path repeats it, and it also covers the case with no piece held.
    /// </summary>
    public int AzurirajDaJeOtpustenoDugme()
    {
        int doNext = 0;
        

        // Short-circuit evaluation means the snap method, which changes slot state, runs only when
        // a piece is actually held.
        if (aktivniElementPostoji && !AkoJeElementSpustenUBliziniKrajnjePozicijePostaviGaNaKrajnjuPoziciju())
        {
            doNext = 1;
        }
        if (doNext == 0)
        {
            aktivniElement.SetActive(false);
            senkaAktivnogElementa.SetActive(false);
            indexAktivnogElementa = -1;
            aktivniElementPostoji = false;
        }

        return doNext;
    }

    /// <summary>
    /// Snaps the held piece into the first unsolved slot, in index order, whose centre lies within
    /// 76.5 units horizontally and 96 units vertically. Each difference is truncated to int before
    /// the test, so a gap of 76.9 becomes 76 and passes. A slot already holding an unsolved piece
    /// is overwritten. Example: a piece at x = -600 over slot 0 at x = -673 gives |-73| &lt; 76.5,
    /// so slot 0 takes it if the vertical gap is under 96.
    /// </summary>
    public bool AkoJeElementSpustenUBliziniKrajnjePozicijePostaviGaNaKrajnjuPoziciju()
    {
        bool vratecemNa = false;
        bool mogucaJeDatapostavka = false;
        for (int i = 0; i < 4; i++)
        {
            if (!mogucaJeDatapostavka && Mathf.Abs((int)(trenutnaPozicijaXAktivniElement - krajnjaPozicijaXElemenataAktivnogPokusaja[i])) < 76.5f &&
                Mathf.Abs((int)(trenutnaPozicijaYAktivniElement - krajnjaPozicijaYElemenataAktivnogPokusaja[i])) < 96f && !elementJeResen[i])
            {
                // Once set, this flag makes the remaining slots fail the test, so one drop fills
                // at most one slot.
                mogucaJeDatapostavka = true;
                elementJePostavljen[i] = true;
                vrstaElementaKojiJePostavljen[i] = indexAktivnogElementa;
                // The slot sprite is chosen by piece kind from mustraMiniGameAktivniPokusaj, so
                // that array must have an entry for every kind in use.
                miniGameAktivniPokusaj[i].GetComponent<SpriteRenderer>().sprite = mustraMiniGameAktivniPokusaj[indexAktivnogElementa].GetComponent<SpriteRenderer>().sprite;
                miniGameAktivniPokusaj[i].SetActive(true);
                aktivniElementPostoji = false;
                indexAktivnogElementa = -1;
                aktivniElement.SetActive(false);
                senkaAktivnogElementa.SetActive(false);
                vratecemNa = true;
            }
        }

        return vratecemNa;
    }

    /// <summary>
    /// Arms the score pulse; AnimirajScore does the work on later frames.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijeScore()
    {
        animiranjeScore = true;
        timeOfAnimationScore = 0.0f;
    }

    /// <summary>
    /// Scales the score font over 0.5 s with the formula 40 * (1 + 0.5 * sin(3.14 * t / 0.5)). It
    /// rises to about 60 at 0.25 s and falls back. Example: at t = 0.125 the factor is 1 + 0.5 *
    /// 0.707 = 1.354, so the size is 54. After 0.5 s the size is set to exactly 40 and the pulse
    /// stops.
    /// </summary>
    public void AnimirajScore()
    {
        if(animiranjeScore)
        {
            timeOfAnimationScore += Time.deltaTime;
            if (timeOfAnimationScore > 0.5f)
            {
                timeOfAnimationScore = 0.0f;
                animiranjeScore = false;
                textScore.fontSize = 40;
            }
            else
            {
                float izemedju1i2 = 1.0f + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);
                textScore.fontSize = (int)(izemedju1i2 * 40);
            }
        }
    }

    /// <summary>
    /// Updates the clock text. In relaxed mode (value 1) it only shows stringRELAXED. Otherwise
    /// time counts down only while the level is unfinished, so the clock freezes once all four
    /// slots are solved. The float total keeps the fractions of deltaTime, which an int counter
    /// would lose every frame.
    /// </summary>
    public void SmanjujVreme()
    {
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = stringRELAXED;
        }
        else if (!LevelCompleted())
        {
            currentPlayerFloatPreostaloVreme -= Time.deltaTime;
            // The cast truncates toward zero. Example: 125.7 s becomes 125, which gives 2 minutes
            // and 5 seconds.
            currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;

            int ukupnoSekundi = currentPlayerPreostaloVreme;
            int preostalihMinuta = ukupnoSekundi / 60;
            int preostalihSekundi = ukupnoSekundi % 60;

            // The digits are split so both fields always show two digits. In the example above,
            // the output is the prefix followed by 02:05.
            int sekundi1Cifra = preostalihSekundi % 10;
            int sekundi10Cifra = preostalihSekundi / 10;

            int minuti1Cifra = preostalihMinuta % 10;
            int minuti10Cifra = preostalihMinuta / 10;

            textTime.text = stringTimeDveTacke + System.Convert.ToString(minuti10Cifra)
                + System.Convert.ToString(minuti1Cifra) + ":" + System.Convert.ToString(sekundi10Cifra) 
                + System.Convert.ToString(sekundi1Cifra);
        }
    }

    /// <summary>
    /// Returns true only when all four slots are marked solved.
    /// </summary>
    public bool LevelCompleted()
    {
        bool zavrsio = true;
        for (int i = 0; i < 4; i++)
        {
            if (!elementJeResen[i]) zavrsio = false;
        }
        return zavrsio;
    }

    /// <summary>
    /// Rebuilds the board layout and resets the round. Earlier attempts form 8 rows of 4 at index
    /// row * 4 + column, with x = -673 + column * 150 and y = 135 - row * 66. Example: index 9 is
    /// row 2, column 1, placed at (-523, 3). The method also clears all slot flags, sets the
    /// attempt count to 0, draws a new target, and marks every earlier-attempt entry as -1.
    /// </summary>
    public void PreracunajPozicijeElemenata()
    {
        //PONOVO PRERACUNAJ POZICIJE SVIH ELEMENATA!:

        //1) Element trenutnog pokusaja:
        for (int indexPokusaja = 0; indexPokusaja < 4; indexPokusaja++)
        {
            // The current-attempt slots start at x = -673 and are spaced by
            // SIRINA_POLJA_AKTIVNI_POKUSAJ, all on one row.
            krajnjaPozicijaXElemenataAktivnogPokusaja[indexPokusaja] = -673 + indexPokusaja * SIRINA_POLJA_AKTIVNI_POKUSAJ;
            krajnjaPozicijaYElemenataAktivnogPokusaja[indexPokusaja] = KRAJNJA_POZICIJA_Y_AKTIVNOG_POKUSAJA_NULTOG_ELEMENTA;
        }

        //2) Elementi ranijih pokusaja:
        for (int indexRanijegPokusaja = 0; indexRanijegPokusaja < 8; indexRanijegPokusaja++)
        {
            for (int indexElementaRanijegPokusaja = 0; indexElementaRanijegPokusaja < 4; indexElementaRanijegPokusaja++)
            {
                krajnjaPozicijaXElemenataRanijihPokusaja[indexRanijegPokusaja * 4 + indexElementaRanijegPokusaja] =
                    -673 + indexElementaRanijegPokusaja * 150;
                krajnjaPozicijaYElemenataRanijihPokusaja[indexRanijegPokusaja * 4 + indexElementaRanijegPokusaja] =
                    135 - indexRanijegPokusaja * 66;
            }
        }
        // Start and current positions are copied from the final ones, so the earlier-attempt
        // pieces begin at rest with nothing to interpolate.
        for (int indexRanijegPokusaja = 0; indexRanijegPokusaja < BROJ_ELEMENATA; indexRanijegPokusaja++)
        {
            pocetnaPozicijaXElemenataRanijihPokusaja[indexRanijegPokusaja] = 
                krajnjaPozicijaXElemenataRanijihPokusaja[indexRanijegPokusaja];
            pocetnaPozicijaYElemenataRanijihPokusaja[indexRanijegPokusaja] = 
                krajnjaPozicijaYElemenataRanijihPokusaja[indexRanijegPokusaja];
            trenutnaPozicijaXElemenataRanijihPokusaja[indexRanijegPokusaja] = 
                krajnjaPozicijaXElemenataRanijihPokusaja[indexRanijegPokusaja];
            trenutnaPozicijaYElemenataRanijihPokusaja[indexRanijegPokusaja] = 
                krajnjaPozicijaYElemenataRanijihPokusaja[indexRanijegPokusaja];
        }

        //2b) Uspesnost ranijih pokusaja:
        for (int indexRanijegPokusaja = 0; indexRanijegPokusaja < 8; indexRanijegPokusaja++)
        {
            for (int indexElementaRanijegPokusaja = 0; indexElementaRanijegPokusaja < 4; indexElementaRanijegPokusaja++)
            {
                // Result markers use the same row heights as the attempt pieces but their own x
                // origin and column width.
                krajnjaPozicijaXElemenataUspesnostRanijihPokusaja[indexRanijegPokusaja * 4 + indexElementaRanijegPokusaja] =
                    KRAJNJA_POZICIJA_X_USPESNOSTI_POKUSAJA_NULTOG_ELEMENTA + indexElementaRanijegPokusaja * SIRINA_POLJA_USPESNOST;
                krajnjaPozicijaYElemenataUspesnostRanijihPokusaja[indexRanijegPokusaja * 4 + indexElementaRanijegPokusaja] =
                    135 - indexRanijegPokusaja * 66;
            }
        }
        for (int indexRanijegPokusaja = 0; indexRanijegPokusaja < BROJ_ELEMENATA; indexRanijegPokusaja++)
        {
            pocetnaPozicijaXElemenataUspesnostRanijihPokusaja[indexRanijegPokusaja] =
                krajnjaPozicijaXElemenataUspesnostRanijihPokusaja[indexRanijegPokusaja];
            pocetnaPozicijaYElemenataUspesnostRanijihPokusaja[indexRanijegPokusaja] =
                krajnjaPozicijaYElemenataUspesnostRanijihPokusaja[indexRanijegPokusaja];
            trenutnaPozicijaXElemenataUspesnostRanijihPokusaja[indexRanijegPokusaja] =
                krajnjaPozicijaXElemenataUspesnostRanijihPokusaja[indexRanijegPokusaja];
            trenutnaPozicijaYElemenataUspesnostRanijihPokusaja[indexRanijegPokusaja] =
                krajnjaPozicijaYElemenataUspesnostRanijihPokusaja[indexRanijegPokusaja];
        }

        //3) Elementi koji se uzimaju:
        for (int indexElementaKojiSeUzima = 0; indexElementaKojiSeUzima < 6; indexElementaKojiSeUzima++)
        {
            // The six pickable pieces sit in one row, 170 units apart.
            krajnjaPozicijaXElemenataKojiSeUzima[indexElementaKojiSeUzima] = KRAJNJA_POZICIJA_X_ELEMENATA_KOJE_UZIMAMO_NULTOG_ELEMENTA
                    + indexElementaKojiSeUzima * 170;
            krajnjaPozicijaYElemenataKojiSeUzima[indexElementaKojiSeUzima] = KRAJNJA_POZICIJA_Y_ELEMENATA_KOJE_UZIMAMO_NULTOG_ELEMENTA;
        }

        //OSTALI PARAMETRI:
        for (int i = 0; i < 4; i++)
        {
            elementJeResen[i] = false;
            elementJePostavljen[i] = false;
            vrstaElementaKojiJePostavljen[i] = -1;
        }
        // -1 means no piece is held; NadjiAktivniElement relies on this to keep the held piece
        // hidden.
        indexAktivnogElementa = -1;
        aktivniElementPostoji = false;
        ukupanBrojPokusaja = 0;

        for (int i = 0; i < 4; i++)
        {
            // The integer overload of Random.Range excludes its upper bound, so each entry is a
            // valid kind from 0 to TRENUTNI_BROJ_RAZLICITIH_ELEMENATA - 1. The same kind may
            // appear more than once in the target.
            trazeniNiz[i] = Random.Range(0, TRENUTNI_BROJ_RAZLICITIH_ELEMENATA);
        }
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            // -1 marks an empty earlier-attempt entry. Only rows below ukupanBrojPokusaja are ever
            // drawn from these arrays.
            ranijiPokusaji[i] = -1;
            uspesnostRanijiPokusaji[i] = -1;
        }
    }

    /// <summary>
    /// Moves every board object to the final positions computed by PreracunajPozicijeElemenata, so
    /// that method must run first.
    /// </summary>
    public void PostaviElementeNaPreracunatimPozicijama()    //POSTAVLJAMO ELEMENTE NA PRERACUNATE POZICIJE
    {
        //1) Element trenutnog pokusaja:
        for (int indexPokusaja = 0; indexPokusaja < 4; indexPokusaja++)
        {
            miniGameAktivniPokusaj[indexPokusaja].transform.localPosition = new Vector3(
                        krajnjaPozicijaXElemenataAktivnogPokusaja[indexPokusaja],
                        krajnjaPozicijaYElemenataAktivnogPokusaja[indexPokusaja], 0);
        }

        //3) Elementi koji se uzimaju:
        for (int indexElementaKojiSeUzima = 0; indexElementaKojiSeUzima < 6; indexElementaKojiSeUzima++)
        {
            miniGameElementiKojiSeUzimaju[indexElementaKojiSeUzima].transform.localPosition = new Vector3(
                        krajnjaPozicijaXElemenataKojiSeUzima[indexElementaKojiSeUzima],
                        krajnjaPozicijaYElemenataKojiSeUzima[indexElementaKojiSeUzima], 0);
        }

        //2) Elementi ranijih pokusaja:
        //2a) Pokusaji:
        for (int indexRanijegPokusaja = 0; indexRanijegPokusaja < BROJ_ELEMENATA; indexRanijegPokusaja++)
        {
            miniGameRanijiPokusaji[indexRanijegPokusaja].transform.localPosition = new Vector3(
                        krajnjaPozicijaXElemenataRanijihPokusaja[indexRanijegPokusaja],
                        krajnjaPozicijaYElemenataRanijihPokusaja[indexRanijegPokusaja], 0);

            // The y value is read from the attempt-piece array rather than the marker array. Both
            // hold 135 - row * 66 for each index, so the markers line up with their row.
            miniGameUspesnostRanijiPokusaji[indexRanijegPokusaja].transform.localPosition = new Vector3(
                        krajnjaPozicijaXElemenataUspesnostRanijihPokusaja[indexRanijegPokusaja],
                        krajnjaPozicijaYElemenataRanijihPokusaja[indexRanijegPokusaja], 0);
        }
        // The held piece and its shadow are parked at the origin until NadjiAktivniElement
        // positions them.
        aktivniElement.transform.localPosition = new Vector3(0, 0, 0);
        senkaAktivnogElementa.transform.localPosition = new Vector3(0, 0, 0);
    }

    /// <summary>
    /// Switches on what the stored state says should be visible: the pickable pieces for the
    /// current kind count, the filled slots, and all finished earlier rows with their result
    /// markers. Unfilled slots are not switched off here. Every value read for rows below
    /// ukupanBrojPokusaja must be a valid sprite index; a leftover -1 would index outside the
    /// pattern arrays.
    /// </summary>
    public void UpaliOneElementeKojeTrebaNaOsnovuRaspolozivihPodataka()
    {
        //UTVRDJIVANJE STA JE SVE NEOPHODNO UCITAVATI(RANIJI POKUSAJI, ELEMENTI KOJE TREBA SEACI, RAZBACATI I ACTIVATI):
        //1)Obradjujemo prethodne elemente koje uzimamo, da znamo koji element je vec uzet:
        for (int indexElementaKojiSeUzima = 0; indexElementaKojiSeUzima < 6; indexElementaKojiSeUzima++)
        {
            if (indexElementaKojiSeUzima < TRENUTNI_BROJ_RAZLICITIH_ELEMENATA)
            {
                miniGameElementiKojiSeUzimaju[indexElementaKojiSeUzima].SetActive(true);
            }
            else
            {
                miniGameElementiKojiSeUzimaju[indexElementaKojiSeUzima].SetActive(false);
            }
        }
        //2)Obradjujemo aktivne pokusaje:
        for (int indexAktivnogPokusaja = 0; indexAktivnogPokusaja < 4; indexAktivnogPokusaja++)
        {
            if (elementJePostavljen[indexAktivnogPokusaja])
            {
                miniGameAktivniPokusaj[indexAktivnogPokusaja].GetComponent<SpriteRenderer>().sprite = mustraMiniGameAktivniPokusaj[vrstaElementaKojiJePostavljen[indexAktivnogPokusaja]].GetComponent<SpriteRenderer>().sprite;
                miniGameAktivniPokusaj[indexAktivnogPokusaja].SetActive(true);
            }
        }
        //3)Obradjujemo prethodne pokusaje:
        for (int indexRanijegPokusaja = 0; indexRanijegPokusaja < ukupanBrojPokusaja; indexRanijegPokusaja++)
        {
            for (int indexElementaRanijegPokusaja = 0; indexElementaRanijegPokusaja < 4; indexElementaRanijegPokusaja++)
            {
                miniGameRanijiPokusaji[indexRanijegPokusaja * 4 + indexElementaRanijegPokusaja].GetComponent<SpriteRenderer>().sprite = 
                    mustraMiniGameRanijiPokusaji[ranijiPokusaji[indexRanijegPokusaja * 4 + indexElementaRanijegPokusaja]].GetComponent<SpriteRenderer>().sprite;
                miniGameRanijiPokusaji[indexRanijegPokusaja * 4 + indexElementaRanijegPokusaja].SetActive(true);
            }
        }
        //4)Obradjujemo najavu rezultata ranijih pokusaja:
        for (int indexRanijegPokusaja = 0; indexRanijegPokusaja < ukupanBrojPokusaja; indexRanijegPokusaja++)
        {
            for (int indexElementaRanijegPokusaja = 0; indexElementaRanijegPokusaja < 4; indexElementaRanijegPokusaja++)
            {
                miniGameUspesnostRanijiPokusaji[indexRanijegPokusaja * 4 + indexElementaRanijegPokusaja].GetComponent<SpriteRenderer>().sprite = 
                    mustraMiniGameUspesnostRanijiPokusaji[uspesnostRanijiPokusaji[indexRanijegPokusaja * 4 + indexElementaRanijegPokusaja]].GetComponent<SpriteRenderer>().sprite;
                miniGameUspesnostRanijiPokusaji[indexRanijegPokusaja * 4 + indexElementaRanijegPokusaja].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Shows the held piece when indexAktivnogElementa is 0 or more. Its start position comes from
    /// the pickup source: a pickable slot for source 1 or a current-attempt slot for source 2. The
    /// source is then set to 0, so repeated calls keep the current position instead of jumping
    /// back.
    /// </summary>
    public void NadjiAktivniElement()
    {
        if (indexAktivnogElementa >= 0)
        {
            aktivniElementPostoji = true;
        }
        else
        {
            aktivniElementPostoji = false;
        }
        if (aktivniElementPostoji)
        {
            if (odakleJeUzetElement == 1)   //uzet element sa elemenata koje uzimamo
            {
                // For pickups from the row of six, the piece index and the kind are the same
                // number, so the same index selects both the position and the sprite.
                trenutnaPozicijaXAktivniElement = krajnjaPozicijaXElemenataKojiSeUzima[indexAktivnogElementa];
                trenutnaPozicijaYAktivniElement = krajnjaPozicijaYElemenataKojiSeUzima[indexAktivnogElementa];
                odakleJeUzetElement = 0;
            }
            else if (odakleJeUzetElement == 2) //uzet element sa elemenata koje smo postavili
            {
                trenutnaPozicijaXAktivniElement = krajnjaPozicijaXElemenataAktivnogPokusaja[indexOdakleUzimamoElementIzAktivnihElemenata];
                trenutnaPozicijaYAktivniElement = krajnjaPozicijaYElemenataAktivnogPokusaja[indexOdakleUzimamoElementIzAktivnihElemenata];
                odakleJeUzetElement = 0;
            }
            aktivniElement.SetActive(true);
            senkaAktivnogElementa.SetActive(true);
            aktivniElement.GetComponent<SpriteRenderer>().sprite = mustraMiniGameAktivniElement[indexAktivnogElementa].GetComponent<SpriteRenderer>().sprite;
            senkaAktivnogElementa.GetComponent<SpriteRenderer>().sprite = mustraMiniGameSenkaAktivnogElementa[indexAktivnogElementa].GetComponent<SpriteRenderer>().sprite;
            aktivniElement.transform.localPosition = new Vector3(trenutnaPozicijaXAktivniElement, trenutnaPozicijaYAktivniElement, 0);
            // The shadow always trails the piece by +5 in x and -5 in y.
            senkaAktivnogElementa.transform.localPosition = new Vector3(trenutnaPozicijaXAktivniElement + 5, trenutnaPozicijaYAktivniElement - 5, 0);

            Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosX = mousePosition.x;
            mousePosY = mousePosition.y;
            // Setting the previous mouse position equal to the current one makes the first drag
            // delta zero, so the piece does not jump at pickup.
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
        }
    }

    /// <summary>
    /// Drags the held piece by the change in mouse world position since the last frame. While the
    /// button is up, the old and new values are made equal, so the delta is zero and the piece
    /// stays still. Example: a mouse move from x = 10 to x = 13 shifts the piece by +3.
    /// </summary>
    public void PomerajAktivniElement()
    {
        if (aktivniElementPostoji)
        {
            if (Input.GetMouseButton(0))
            {
                oldMousePosX = mousePosX;
                oldMousePosY = mousePosY;
                Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                mousePosX = mousePosition.x;
                mousePosY = mousePosition.y;
            }
            else
            {
                Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                mousePosX = mousePosition.x;
                mousePosY = mousePosition.y;
                oldMousePosX = mousePosX;
                oldMousePosY = mousePosY;
            }
            deltaMousePosX = mousePosX - oldMousePosX;
            deltaMousePosY = mousePosY - oldMousePosY;

            trenutnaPozicijaXAktivniElement += deltaMousePosX;
            trenutnaPozicijaYAktivniElement += deltaMousePosY;
            aktivniElement.transform.localPosition = new Vector3(trenutnaPozicijaXAktivniElement, trenutnaPozicijaYAktivniElement, 0);
            senkaAktivnogElementa.transform.localPosition = new Vector3(trenutnaPozicijaXAktivniElement + 5, trenutnaPozicijaYAktivniElement - 5, 0);
        }
    }

    /// <summary>
    /// Prepares the glide back for a piece no slot accepted. It starts from the current spot and
    /// ends at the pickable slot of the piece's kind, even if the piece was lifted from an attempt
    /// slot. The duration is distance divided by
    /// BRZINA_VRACANJA_AKTIVNOG_ELEMENTA_NA_POCETNI_POLOZAJ; for example, a piece 300 units away
    /// takes 300 / that speed seconds. indexAktivnogElementa must still be 0 or more when this
    /// runs.
    /// </summary>
    public void PostaviPocetneVrednostiZaVracanjeAktivnogElementaNaPocetniPolozaj()
    {
        pocetnaPozicijaXAktivniElement = trenutnaPozicijaXAktivniElement;
        pocetnaPozicijaYAktivniElement = trenutnaPozicijaYAktivniElement;
        krajnjaPozicijaXAktivniElement = krajnjaPozicijaXElemenataKojiSeUzima[indexAktivnogElementa];
        krajnjaPozicijaYAktivniElement = krajnjaPozicijaYElemenataKojiSeUzima[indexAktivnogElementa];
        
        float pocetnaRastojanjeXOdKrajnje = pocetnaPozicijaXAktivniElement - krajnjaPozicijaXAktivniElement;
        float pocetnaRastojanjeYOdKrajnje = pocetnaPozicijaYAktivniElement - krajnjaPozicijaYAktivniElement;
        float rastojanjeOdKrajnje = Mathf.Sqrt(pocetnaRastojanjeXOdKrajnje * pocetnaRastojanjeXOdKrajnje
            + pocetnaRastojanjeYOdKrajnje * pocetnaRastojanjeYOdKrajnje);

        ukupnoVremeVracanjaAktivnogElementaNaPocetniPolozaj = 
            rastojanjeOdKrajnje / BRZINA_VRACANJA_AKTIVNOG_ELEMENTA_NA_POCETNI_POLOZAJ;
        timeOfAnimationVracanjaElementaNaPocetniPolozaj = 0.0f;
    }

    /// <summary>
    /// Moves the held piece linearly from the stored start toward the end over the computed
    /// duration; halfway through the time, it is halfway along the line. When time runs out, the
    /// piece is hidden and the held state is cleared instead of being drawn at the end point, and
    /// true is returned.
    /// </summary>
    public bool VratiAktivniElementNaPocetniPolozaj()
    {
        bool animacijaZavrsena = false;
        timeOfAnimationVracanjaElementaNaPocetniPolozaj += Time.deltaTime;

        // The strict comparison sends a zero duration straight to the finishing branch, so the
        // division below never runs with a zero divisor.
        if (timeOfAnimationVracanjaElementaNaPocetniPolozaj < ukupnoVremeVracanjaAktivnogElementaNaPocetniPolozaj)
        {
            trenutnaPozicijaXAktivniElement = pocetnaPozicijaXAktivniElement + (krajnjaPozicijaXAktivniElement -
                    pocetnaPozicijaXAktivniElement) * timeOfAnimationVracanjaElementaNaPocetniPolozaj /
                    ukupnoVremeVracanjaAktivnogElementaNaPocetniPolozaj;
            trenutnaPozicijaYAktivniElement = pocetnaPozicijaYAktivniElement + (krajnjaPozicijaYAktivniElement -
                    pocetnaPozicijaYAktivniElement) * timeOfAnimationVracanjaElementaNaPocetniPolozaj /
                    ukupnoVremeVracanjaAktivnogElementaNaPocetniPolozaj;
            aktivniElement.transform.localPosition = new Vector3(trenutnaPozicijaXAktivniElement, trenutnaPozicijaYAktivniElement, 0);
            senkaAktivnogElementa.transform.localPosition = new Vector3(trenutnaPozicijaXAktivniElement + 5, trenutnaPozicijaYAktivniElement - 5, 0);
        }
        else
        {
            timeOfAnimationVracanjaElementaNaPocetniPolozaj = 0.0f;
            animacijaZavrsena = true;
            indexAktivnogElementa = -1;
            aktivniElementPostoji = false;
            aktivniElement.SetActive(false);
            senkaAktivnogElementa.SetActive(false);
        }

        return animacijaZavrsena;
    }

    /// <summary>
    /// Returns true once every one of the four slots holds a piece, whether or not any is solved.
    /// </summary>
    public bool ZavrsenPokusaj()
    {
        bool zavrsio = true;
        for (int i = 0; i < 4; i++)
        {
            if (!elementJePostavljen[i]) zavrsio = false;
        }

        return zavrsio;
    }

    /// <summary>
    /// Adds a fixed 1600 points and refreshes the score text, first as a plain number and then
    /// through LokalizujPrikazTextScore. It then starts four floating labels, one at each slot
    /// position. Each label is set to rise 20 units, at z = 1.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijePoena()
    {
        animiranjePoena = true;
        currentPlayerBrojPoena += 1600;
        textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
        LokalizujPrikazTextScore(currentPlayerBrojPoena);



        for (int indexPrikazaPoena = 0; indexPrikazaPoena < 4; indexPrikazaPoena++)
        {
            timeOfAnimationPoeni[indexPrikazaPoena] = 0.0f;
            animacijaUTokuPoeni[indexPrikazaPoena] = true;
            prikazPoena[indexPrikazaPoena].SetActive(true);
            pocetnaPozicijaXPoen[indexPrikazaPoena] = krajnjaPozicijaXElemenataAktivnogPokusaja[indexPrikazaPoena];
            pocetnaPozicijaYPoen[indexPrikazaPoena] = krajnjaPozicijaYElemenataAktivnogPokusaja[indexPrikazaPoena];
            krajnjaPozicijaYPoen[indexPrikazaPoena] = pocetnaPozicijaYPoen[indexPrikazaPoena] + 20;
            prikazPoena[indexPrikazaPoena].transform.localPosition = new Vector3(pocetnaPozicijaXPoen[indexPrikazaPoena],
                    pocetnaPozicijaYPoen[indexPrikazaPoena], 1);
        }
    }

    /// <summary>
    /// Advances each running label for 1 s: it rises linearly by 20 units and fades from alpha 1 to
    /// 0. Example: at 0.25 s a label is 5 units up with alpha 0.75. Past 1 s the label is hidden
    /// and its timer is cleared.
    /// </summary>
    public void AnimirajPoene()
    {
        for (int indexPrikazaPoena = 0; indexPrikazaPoena < 4; indexPrikazaPoena++)
        {
            if (animacijaUTokuPoeni[indexPrikazaPoena])
            {
                timeOfAnimationPoeni[indexPrikazaPoena] += Time.deltaTime;
                if (timeOfAnimationPoeni[indexPrikazaPoena] > 1.0f)
                {
                    trenutnaPozicijaYPoen[indexPrikazaPoena] = krajnjaPozicijaYPoen[indexPrikazaPoena];
                    animacijaUTokuPoeni[indexPrikazaPoena] = false;
                    timeOfAnimationPoeni[indexPrikazaPoena] = 0.0f;
                    prikazPoena[indexPrikazaPoena].SetActive(false);
                }
                else
                {
                    trenutnaPozicijaYPoen[indexPrikazaPoena] = pocetnaPozicijaYPoen[indexPrikazaPoena] + 
                            (krajnjaPozicijaYPoen[indexPrikazaPoena] - pocetnaPozicijaYPoen[indexPrikazaPoena]) *
                            timeOfAnimationPoeni[indexPrikazaPoena]/1.0f;
                    float alphaKanal = 1 - (timeOfAnimationPoeni[indexPrikazaPoena]/1.0f);
                    if (alphaKanal < 0) alphaKanal = 0;
                    prikazPoena[indexPrikazaPoena].transform.localPosition = new Vector3(pocetnaPozicijaXPoen[indexPrikazaPoena],
                            trenutnaPozicijaYPoen[indexPrikazaPoena], 1);
                    prikazPoena[indexPrikazaPoena].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaKanal);
                }
            }
        }

        // The overall flag is recomputed every call, so it stays true while any of the four labels
        // is still running.
        animiranjePoena = false;
        for (int indexPrikazaPoena = 0; indexPrikazaPoena < 4; indexPrikazaPoena++)
        {
            if (animacijaUTokuPoeni[indexPrikazaPoena]) animiranjePoena = true;
        }
    }
}
