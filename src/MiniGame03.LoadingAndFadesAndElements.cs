/*
 * Runs one board of the tile-matching mini game: it sets the level up and tears it down, fades it
 * in and out, maps clicks to tiles or buttons, and animates every frame of play. Every per-cell
 * array is indexed as row * BROJ_KOLONA + column, with row 0 at the top, and elementPostoji marks
 * which cells belong to the board. A valid click on a tile calls PritisnutElement, which removes
 * the group, destroys its wooden boards for points and works out at once which kinds fall where.
 * AnimirajElemente, called each frame, then shrinks the group, drives any power particles, drops
 * the tiles and, once all are still, looks for possible moves and shows a hint. The level counts
 * as done when LevelCompleted finds no board left, and the timer in SmanjujVreme stops counting
 * from then on.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Random = UnityEngine.Random;

public partial class MiniGame03 : MonoBehaviour
{
    // power elementi su slike 7 i 8 u mustraMiniGameElementi (obicni elementi su 0 - 6), poeni se dobijaju za svaku unistenu drvenu podlogu
    const int VRSTA_POWER_2 = 7;
    const int VRSTA_POWER_4 = 8;
    const int BROJ_POENA_DRVENA_PODLOGA = 100;

    /// <summary>
    /// Prepares the board for play, either from saved progress or as a new game with full time and
    /// zero score. The board layout (elementPostoji and the frame flags) must already be filled in,
    /// because every visibility and kind decision here reads it.
    /// </summary>
    public void LevelAktiviraj(bool nastavljamPostojecuIgru)
    {
        textScore.transform.localPosition = new Vector3(-1079.0f, 491.0f, 0.0f);
        textTime.transform.localPosition = new Vector3(779.0f, 491.0f, 0.0f);

        // The mode is read first because the time text further down branches on it.
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);

        if (nastavljamPostojecuIgru == true)
        {
            // A continued game takes its tile kinds, boards, time and score from the save, so none
            // of the new-game defaults below are applied.
            UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
        }
        else
        {
            // A new game fills every board cell and resets time, score and stars; the float copy
            // of the time is the one SmanjujVreme counts down.
            PostaviPocetneElemente();
            currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
            currentPlayerFloatPreostaloVreme = (float)currentPlayerPreostaloVreme;
            currentPlayerBrojPoena = 0;
            currentPlayerOsvojenBrojZvezdica = 0;
            brojZvezdica = 0;
        }

        // Clears all in-progress animation state; setting ukupanBrojMogucihPoteza to -1 makes the
        // first still frame search for possible moves again.
        ukupanBrojVezanihElemenata = 0;
        aktivanPowerElement = -1;
        kretanjePowerElemenataZavrseno = true;
        animiranjeMogucegPotezaUToku = false;
        ukupnoVremeAnimiranjaMogucegPoteza = 0;
        ukupanBrojMogucihPoteza = -1;
        animacijaUTokuKlikUPrazno = false;

        // The destination sprite is picked by the mini game number from the template list.
        destinacija.GetComponent<SpriteRenderer>().sprite = mustraDestinacija[redniBrojMiniGame].GetComponent<SpriteRenderer>().sprite;

        pozadina.SetActive(true);
        destinacija.SetActive(true);
        klikUPrazno.SetActive(false);
        for (int i = 0; i < 4; i++)
        {
            powerElementiParticle[i].SetActive(false);
        }

        // Start position equals final position, so after PrikaziElemente nothing is left to fall
        // and ElementiMiruju can report the board as still right away.
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            pocetnaPozicijaXElementa[i] = krajnjaPozicijaXElementa[i];
            pocetnaPozicijaYElementa[i] = krajnjaPozicijaYElementa[i];
            animacijaUTokuParticles[i] = false;

            // Tiles, boards and the four frame sides are shown only where their flags say they
            // exist; board particles start hidden.
            miniGameElementi[i].SetActive(elementPostoji[i]);
            miniGameDrvenaPodloga[i].SetActive(podlogaPostoji[i]);
            miniGameOkvirLevo[i].SetActive(okvirLevoPostoji[i]);
            miniGameOkvirDesno[i].SetActive(okvirDesnoPostoji[i]);
            miniGameOkvirGore[i].SetActive(okvirGorePostoji[i]);
            miniGameOkvirDole[i].SetActive(okvirDolePostoji[i]);
            for (int k = 0; k < BROJ_PARTICLE; k++)
            {
                miniGameParticlesDrvenePodloge[BROJ_PARTICLE * i + k].SetActive(false);
            }
        }
        PrikaziElemente();

        backToMainMenu.SetActive(true);
        score.SetActive(true);
        time.SetActive(true);
        slikaZaOstaleTextoveULevelu.SetActive(true);
        skip.SetActive(true);

        // Mode 0 is the timed mode. Minutes and seconds are each written as two digits, so 125
        // seconds gives 2 and 5 and appears as 02:05 after the prefix.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            int preostaoBrojMinuta = currentPlayerPreostaloVreme / 60;
            int preostaoBrojSekundi = currentPlayerPreostaloVreme % 60;
            textTime.text = stringTimeDveTacke + preostaoBrojMinuta / 10 + preostaoBrojMinuta % 10 + ":" + preostaoBrojSekundi / 10 + preostaoBrojSekundi % 10;
        }
        else
        {
            textTime.text = stringRELAXED;
        }

        // The raw number is written first and then passed to LokalizujPrikazTextScore for display.
        textScore.text = "" + currentPlayerBrojPoena;
        LokalizujPrikazTextScore(currentPlayerBrojPoena);

        watchOutJeAktiviran = false;
    }

    /// <summary>
    /// Hides every object the level uses, including every dialog, the star images and the floating
    /// point labels, so the next screen starts with none of them visible.
    /// </summary>
    public void LevelDeaktiviraj()
    {
        pozadina.SetActive(false);
        destinacija.SetActive(false);
        backToMainMenu.SetActive(false);
        score.SetActive(false);
        time.SetActive(false);
        skip.SetActive(false);
        slikaZaOstaleTextoveULevelu.SetActive(false);
        klikUPrazno.SetActive(false);

        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            miniGameElementi[i].SetActive(false);
            miniGameDrvenaPodloga[i].SetActive(false);
            miniGameOkvirLevo[i].SetActive(false);
            miniGameOkvirDesno[i].SetActive(false);
            miniGameOkvirGore[i].SetActive(false);
            miniGameOkvirDole[i].SetActive(false);
            prikazPoena[i].SetActive(false);
        }
        for (int i = 0; i < BROJ_PARTICLE * BROJ_ELEMENATA; i++)
        {
            miniGameParticlesDrvenePodloge[i].SetActive(false);
        }
        for (int i = 0; i < 4; i++)
        {
            powerElementiParticle[i].SetActive(false);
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

        DeaktivirajObjasnjenjePrviNivo();

        zvezdica1Velika.SetActive(false);
        zvezdica2Velika.SetActive(false);
        zvezdica3Velika.SetActive(false);
        zvezdica1VelikaGhost.SetActive(false);
        zvezdica2VelikaGhost.SetActive(false);
        zvezdica3VelikaGhost.SetActive(false);

        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++)
        {
            zvezdicaScore[i].SetActive(false);
        }
        for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++)
        {
            zvezdicaTime[i].SetActive(false);
        }
        slikaZaTextLevelCompleted.SetActive(false);
    }

    /// <summary>
    /// LevelFadeIn and LevelFadeOut share this timer, so it must be reset before each fade starts
    /// or the fade would end at once.
    /// </summary>
    public void SetTimeOfAnimationFadeInToZero()
    {
        timeOfAnimationFadeIn = 0.0f;
    }

    /// <summary>
    /// Sets the level objects to black and fully transparent and hides both texts, which is the
    /// starting state for a fade in.
    /// </summary>
    public void LevelZatamni()
    {
        ObojiLevel(0.0f);

        textScore.color = new Color(0, 0, 0, 0);
        textTime.color = new Color(0, 0, 0, 0);
    }

    /// <summary>
    /// Blends linearly from pocetnaVrednost toward krajnjaVrednost over
    /// UKUPNO_VREME_ANIMIRANJA_FADE_IN; for example, from 0 to 1 over 0.5 s, after 0.25 s the level
    /// is drawn at 0.5.
    /// </summary>
    public bool LevelFadeIn(float pocetnaVrednost, float krajnjaVrednost)
    {
        timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;

        float bojaPromeniti = pocetnaVrednost + (krajnjaVrednost - pocetnaVrednost) * timeOfAnimationFadeIn / UKUPNO_VREME_ANIMIRANJA_FADE_IN;
        // Only the top is capped, so a start value above the end value is not held at the end
        // value here.
        if (bojaPromeniti > 1.0f)
            bojaPromeniti = 1.0f;

        ObojiLevel(bojaPromeniti);

        textScore.color = new Color(1, 1, 1, bojaPromeniti);
        textTime.color = new Color(1, 1, 1, bojaPromeniti);

        // Returns true once the elapsed time has passed the duration; the caller is expected to
        // stop calling after that.
        return timeOfAnimationFadeIn > UKUPNO_VREME_ANIMIRANJA_FADE_IN;
    }

    /// <summary>
    /// Blends down from pocetnaVrednostZatamnjenja to krajnjaVrednostZatamnjenja; for example, from
    /// 1 to 0.3 over 0.5 s, after 0.25 s the value is 1 - 0.7 * 0.5 = 0.65.
    /// </summary>
    public bool LevelFadeOut(float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
    {
        timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;

        float bojaPromeniti = pocetnaVrednostZatamnjenja - (pocetnaVrednostZatamnjenja - krajnjaVrednostZatamnjenja) * timeOfAnimationFadeIn / UKUPNO_VREME_ANIMIRANJA_FADE_IN;
        // The value is held at the target and never goes below zero, so extra frames past the
        // duration keep the final shade.
        if (bojaPromeniti < krajnjaVrednostZatamnjenja)
            bojaPromeniti = krajnjaVrednostZatamnjenja;
        if (bojaPromeniti < 0.0f)
            bojaPromeniti = 0.0f;

        ObojiLevel(bojaPromeniti);

        textScore.color = new Color(1, 1, 1, bojaPromeniti);
        textTime.color = new Color(1, 1, 1, bojaPromeniti);

        return timeOfAnimationFadeIn > UKUPNO_VREME_ANIMIRANJA_FADE_IN;
    }

    /// <summary>
    /// Writes the same value into red, green, blue and alpha, so 0 gives black and fully
    /// transparent, and 1 gives untinted and opaque. Only the background, destination, the three
    /// buttons and the board pieces are tinted; the texts are coloured by the callers.
    /// </summary>
    void ObojiLevel(float boja)
    {
        Color c = new Color(boja, boja, boja, boja);

        pozadina.GetComponent<Renderer>().material.color = c;
        destinacija.GetComponent<Renderer>().material.color = c;
        backToMainMenu.GetComponent<Renderer>().material.color = c;
        score.GetComponent<Renderer>().material.color = c;
        time.GetComponent<Renderer>().material.color = c;
        skip.GetComponent<Renderer>().material.color = c;
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            miniGameElementi[i].GetComponent<Renderer>().material.color = c;
            miniGameDrvenaPodloga[i].GetComponent<Renderer>().material.color = c;
            miniGameOkvirLevo[i].GetComponent<Renderer>().material.color = c;
            miniGameOkvirDesno[i].GetComponent<Renderer>().material.color = c;
            miniGameOkvirGore[i].GetComponent<Renderer>().material.color = c;
            miniGameOkvirDole[i].GetComponent<Renderer>().material.color = c;
        }
    }

    /// <summary>
    /// Highlights whichever button is under the pointer and resets the other, so at most one shows
    /// its hover sprite; returns whether either button was hit.
    /// </summary>
    public bool MouseOver(GameObject pogodjeniObjekat)
    {
        bool otkrivenjeMousOver = false;

        if (backToMainMenu == pogodjeniObjekat)
        {
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[0].GetComponent<SpriteRenderer>().sprite;
            otkrivenjeMousOver = true;
        }

        if (skip == pogodjeniObjekat)
        {
            skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            otkrivenjeMousOver = true;
        }

        return otkrivenjeMousOver;
    }

    /// <summary>
    /// Puts both buttons back to their normal sprites.
    /// </summary>
    public void MouseNotOver()
    {
        backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
        skip.GetComponent<SpriteRenderer>().sprite = mustraSkip[0].GetComponent<SpriteRenderer>().sprite;
    }

    // Vraca index elementa (0 - 83) na koji je kliknuto, 109 za back to main menu, 102 za skip, -10 za ostalo.
    public int PritisnutoDugme(GameObject pogodjeniObjekat)
    {
        // Tiles are matched only where a tile exists, so a hit on a hidden tile object gives -10.
        // The button checks run last and take precedence over a tile match.
        int vrednostPovratna = -10;

        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            if (elementPostoji[i] && miniGameElementi[i] == pogodjeniObjekat)
                vrednostPovratna = i;
        }

        if (backToMainMenu == pogodjeniObjekat)
            vrednostPovratna = 109;

        if (skip == pogodjeniObjekat)
            vrednostPovratna = 102;

        return vrednostPovratna;
    }

    /// <summary>
    /// Builds all positions for the current level: cell centres, frame pieces and board particle
    /// start points, and sets every tile's start, final and current position to the same point so
    /// nothing falls.
    /// </summary>
    public void PreracunajPozicijeElemenata()
    {
        // The level's existing cells are set first because the frame flags below depend on them.
        PostaviKojaPoljaPostoje(brojLevela);

        // The offset arrays hold five entries, so BROJ_PARTICLE above five would index past their
        // end.
        float[] offsetXParticle = { OFFSET_X_PARTICLE_1, OFFSET_X_PARTICLE_2, OFFSET_X_PARTICLE_3, OFFSET_X_PARTICLE_4, OFFSET_X_PARTICLE_5 };
        float[] offsetYParticle = { OFFSET_Y_PARTICLE_1, OFFSET_Y_PARTICLE_2, OFFSET_Y_PARTICLE_3, OFFSET_Y_PARTICLE_4, OFFSET_Y_PARTICLE_5 };

        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            int kolona = i % BROJ_KOLONA;
            int red = i / BROJ_KOLONA;

            // tabla 12 x 7 polja je centrirana na ekranu, red 0 je gore
            krajnjaPozicijaXElementa[i] = (kolona - (BROJ_KOLONA - 1) / 2.0f) * SIRINA_PODLOGE;
            // Columns and rows are centred around zero; with 12 columns, column 0 lands at -5.5
            // widths and column 11 at +5.5 widths, and with 7 rows row 0 is at +3 heights.
            krajnjaPozicijaYElementa[i] = ((BROJ_REDOVA - 1) / 2.0f - red) * VISINA_PODLOGE;
            krajnjaPozicijaXPodlogeElementa[i] = krajnjaPozicijaXElementa[i];
            krajnjaPozicijaYPodlogeElementa[i] = krajnjaPozicijaYElementa[i];
            pocetnaPozicijaXElementa[i] = krajnjaPozicijaXElementa[i];
            pocetnaPozicijaYElementa[i] = krajnjaPozicijaYElementa[i];
            trenutnaPozicijaXElementa[i] = krajnjaPozicijaXElementa[i];
            trenutnaPozicijaYElementa[i] = krajnjaPozicijaYElementa[i];

            // okvir se crta sa one strane polja table gde nema susednog polja
            okvirLevoPostoji[i] = elementPostoji[i] && (kolona == 0 || !elementPostoji[i - 1]);
            // Each neighbour index is read only after the edge test fails, so index i - 1 is never
            // read for column 0 and does not wrap to the previous row; the same holds for the
            // other three sides.
            okvirDesnoPostoji[i] = elementPostoji[i] && (kolona == BROJ_KOLONA - 1 || !elementPostoji[i + 1]);
            okvirGorePostoji[i] = elementPostoji[i] && (red == 0 || !elementPostoji[i - BROJ_KOLONA]);
            okvirDolePostoji[i] = elementPostoji[i] && (red == BROJ_REDOVA - 1 || !elementPostoji[i + BROJ_KOLONA]);

            // Each frame piece sits half a cell plus half a frame width from the centre, so it
            // lines up with the outer edge of the cell.
            pozicijaXOkviraLevo[i] = krajnjaPozicijaXElementa[i] - (SIRINA_PODLOGE + SIRINA_OKVIRA) / 2;
            pozicijaYOkviraLevo[i] = krajnjaPozicijaYElementa[i];
            pozicijaXOkviraDesno[i] = krajnjaPozicijaXElementa[i] + (SIRINA_PODLOGE + SIRINA_OKVIRA) / 2;
            pozicijaYOkviraDesno[i] = krajnjaPozicijaYElementa[i];
            pozicijaXOkviraGore[i] = krajnjaPozicijaXElementa[i];
            pozicijaYOkviraGore[i] = krajnjaPozicijaYElementa[i] + (VISINA_PODLOGE + SIRINA_OKVIRA) / 2;
            pozicijaXOkviraDole[i] = krajnjaPozicijaXElementa[i];
            pozicijaYOkviraDole[i] = krajnjaPozicijaYElementa[i] - (VISINA_PODLOGE + SIRINA_OKVIRA) / 2;

            for (int k = 0; k < BROJ_PARTICLE; k++)
            {
                // Particle start points are stored per cell, BROJ_PARTICLE entries apiece, at
                // fixed offsets around the cell centre.
                pocetnaPozicijaXParticleDrvenePodloge[BROJ_PARTICLE * i + k] = krajnjaPozicijaXElementa[i] + offsetXParticle[k];
                pocetnaPozicijaYParticleDrvenePodloge[BROJ_PARTICLE * i + k] = krajnjaPozicijaYElementa[i] + offsetYParticle[k];
            }
        }
    }

    // Nova igra: svako polje table dobija drvenu podlogu i slucajan obican element.
    void PostaviPocetneElemente()
    {
        // Only cells that exist get a board and an ordinary kind; Random.Range with int arguments
        // leaves out the upper bound, hence the + 1 so VRSTA_ELEMENTA_MAX can appear.
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            podlogaPostoji[i] = elementPostoji[i];
            vrstaElementa[i] = elementPostoji[i] ? Random.Range(VRSTA_ELEMENTA_MIN, VRSTA_ELEMENTA_MAX + 1) : 0;
        }
    }

    /// <summary>
    /// One draw in 0 to 1 picks the kind: below VEROVATNOCA_POWER_4 it gives power 4, below the sum
    /// of both chances it gives power 2, otherwise an ordinary kind. For example, with chances 0.02
    /// and 0.05, a draw of 0.04 gives power 2 and 0.5 gives an ordinary tile.
    /// </summary>
    int NovaVrstaElementa()
    {
        float slucajanBroj = Random.Range(0.0f, 1.0f);

        if (slucajanBroj < VEROVATNOCA_POWER_4)
            return VRSTA_POWER_4;
        if (slucajanBroj < VEROVATNOCA_POWER_4 + VEROVATNOCA_POWER_2)
            return VRSTA_POWER_2;
        return Random.Range(VRSTA_ELEMENTA_MIN, VRSTA_ELEMENTA_MAX + 1);
    }

    /// <summary>
    /// The two power kinds are told apart from ordinary tiles by the kind value alone.
    /// </summary>
    bool JePowerElement(int index)
    {
        return vrstaElementa[index] == VRSTA_POWER_2 || vrstaElementa[index] == VRSTA_POWER_4;
    }

    /// <summary>
    /// Returns true as soon as any existing cell holds a power kind.
    /// </summary>
    public bool PostojiPowerElement()
    {
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            if (elementPostoji[i] && JePowerElement(i))
                return true;
        }
        return false;
    }

    // Elementi se iscrtavaju na pocetnim pozicijama (odakle krecu da padaju) sa slikom svoje vrste.
    void PrikaziElemente()
    {
        // Draws each existing tile at its start position with its kind's sprite and resets scale,
        // rotation and opacity. This also undoes the shrink and fade that removed tiles got, and
        // restarts their pulse timers.
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            if (elementPostoji[i])
            {
                trenutnaPozicijaXElementa[i] = pocetnaPozicijaXElementa[i];
                trenutnaPozicijaYElementa[i] = pocetnaPozicijaYElementa[i];
                miniGameElementi[i].GetComponent<SpriteRenderer>().sprite = mustraMiniGameElementi[vrstaElementa[i]].GetComponent<SpriteRenderer>().sprite;
                miniGameElementi[i].transform.localPosition = new Vector3(trenutnaPozicijaXElementa[i], trenutnaPozicijaYElementa[i], 0);
                miniGameElementi[i].transform.localScale = new Vector3(1, 1, 1);
                miniGameElementi[i].transform.localEulerAngles = new Vector3(0, 0, 0);
                miniGameElementi[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, 1);
                timeOfAnimationPowerElemenata[i] = 0;
            }
        }
    }

    // Skuplja u vezani[] elemente iste vrste povezane levo, desno, gore i dole sa elementom index i vraca njihov broj.
    int NadjiVezaneElemente(int index, int[] vezani)
    {
        // A breadth-first flood fill: vezani serves as the queue and the result, and the loop
        // below runs until it has reached entries added during the scan. The buffer must hold up
        // to BROJ_ELEMENATA entries.
        int broj = 0;
        vezani[broj++] = index;
        // A power tile forms a group of one and never joins neighbours, even ones of its own kind.
        if (JePowerElement(index))
            return broj;

        for (int k = 0; k < broj; k++)
        {
            int i = vezani[k];
            int kolona = i % BROJ_KOLONA;
            int red = i / BROJ_KOLONA;
            // An edge neighbour is given as -1, which the check below skips.
            int[] susedi = { kolona > 0 ? i - 1 : -1, kolona < BROJ_KOLONA - 1 ? i + 1 : -1, red > 0 ? i - BROJ_KOLONA : -1, red < BROJ_REDOVA - 1 ? i + BROJ_KOLONA : -1 };

            foreach (int sused in susedi)
            {
                // A neighbour joins if it exists, has the clicked tile's kind and is not yet among
                // the first broj entries, so no cell is added twice.
                if (sused >= 0 && elementPostoji[sused] && vrstaElementa[sused] == vrstaElementa[index] && Array.IndexOf(vezani, sused, 0, broj) < 0)
                {
                    vezani[broj++] = sused;
                }
            }
        }
        return broj;
    }

    // Klik na element: grupa od dva ili vise istih elemenata nestaje zajedno sa drvenim podlogama ispod njih,
    // power element salje particle koji unistavaju podloge u svojoj koloni (i redu). Vraca false za pogresan klik
    // (element bez suseda iste vrste); klik dok se elementi pomeraju se ne racuna.
    public bool PritisnutElement(int index)
    {
        // Out-of-range indices, missing tiles and clicks while anything moves are ignored and
        // return true, so no miss animation plays for them.
        if (index < 0 || index >= BROJ_ELEMENATA || !elementPostoji[index] || !ElementiMiruju())
            return true;

        // Any hint wobble is stopped and its idle timer reset, so the next hint waits a full
        // period again.
        ZaustaviAnimacijuMogucegPoteza();

        ukupanBrojVezanihElemenata = NadjiVezaneElemente(index, indexiVezanihElemenata);

        // A power tile is removed alone and also sends its particles along its row and column.
        if (JePowerElement(index))
        {
            AktivirajPowerElement(index);
        }
        else if (ukupanBrojVezanihElemenata < 2)
        {
            // A single ordinary tile is a miss: the count goes back to zero so ElementiMiruju
            // stays true, and the miss animation starts at the pointer.
            ukupanBrojVezanihElemenata = 0;
            PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno();
            return false;
        }

        // Restarting this timer begins the shrink in AnimirajElemente.
        indexAktivnogElementa = index;
        timeOfAnimationIscezavanjaElemenata = 0;

        // Each cell in the group is marked as removed and loses its board, which is what scores.
        bool[] uklonjen = new bool[BROJ_ELEMENATA];
        for (int k = 0; k < ukupanBrojVezanihElemenata; k++)
        {
            uklonjen[indexiVezanihElemenata[k]] = true;
            UnistiPodlogu(indexiVezanihElemenata[k]);
        }
        // New kinds and fall start points are worked out now, but the sprites keep the old kinds
        // until the shrink ends and AnimirajElemente calls PrikaziElemente.
        SpustiElemente(uklonjen);
        // Moves are counted again only once the board is still.
        ukupanBrojMogucihPoteza = -1;

        return true;
    }

    /// <summary>
    /// Destroys a cell's wooden board once: it adds the points, animates the score and the floating
    /// label, and starts that cell's board particles.
    /// </summary>
    void UnistiPodlogu(int index)
    {
        // A cell whose board is already gone gives no points, so a cell reached by both a group
        // and a power particle scores once.
        if (!podlogaPostoji[index])
            return;

        podlogaPostoji[index] = false;
        miniGameDrvenaPodloga[index].SetActive(false);

        currentPlayerBrojPoena += BROJ_POENA_DRVENA_PODLOGA;
        textScore.text = Convert.ToString(currentPlayerBrojPoena);
        LokalizujPrikazTextScore(currentPlayerBrojPoena);
        PostaviParametreZaPocetakAnimacijeScore();
        PostaviParametreZaPocetakAnimacijePoena(index);

        // The particle timer restarts from zero, so a cell whose earlier particles are still
        // flying starts them over.
        timeOfAnimationParticles[index] = 0;
        animacijaUTokuParticles[index] = true;
        for (int k = 0; k < BROJ_PARTICLE; k++)
        {
            miniGameParticlesDrvenePodloge[BROJ_PARTICLE * index + k].SetActive(true);
        }
    }

    // Preostali elementi svake kolone padaju na najniza slobodna polja, a odozgo ulaze novi elementi.
    // Nove vrste se upisuju odmah; pocetnaPozicijaY pamti odakle svaki element krece da pada.
    void SpustiElemente(bool[] uklonjen)
    {
        // Per column, the surviving tiles keep their bottom-to-top order and fill the lowest
        // existing cells, and new kinds fill the cells above them. Cells that are not on the board
        // are skipped, so tiles fall past gaps in a column.
        int[] vrste = new int[BROJ_REDOVA];
        float[] pozicijeY = new float[BROJ_REDOVA];

        for (int kolona = 0; kolona < BROJ_KOLONA; kolona++)
        {
            int brojPreostalih = 0;
            float vrhKolone = 0;
            // Rows are scanned from the bottom up, so the survivors land in the buffers in
            // bottom-to-top order.
            for (int red = BROJ_REDOVA - 1; red >= 0; red--)
            {
                int i = red * BROJ_KOLONA + kolona;
                if (elementPostoji[i])
                {
                    // Holds the centre of the topmost existing cell once the scan ends; new tiles
                    // are stacked above it.
                    vrhKolone = krajnjaPozicijaYElementa[i];
                    if (!uklonjen[i])
                    {
                        vrste[brojPreostalih] = vrstaElementa[i];
                        pozicijeY[brojPreostalih] = krajnjaPozicijaYElementa[i];
                        brojPreostalih++;
                    }
                }
            }

            // The second pass visits the same existing cells in the same order and hands out
            // survivors first, then new kinds.
            int brojPolja = 0;
            for (int red = BROJ_REDOVA - 1; red >= 0; red--)
            {
                int i = red * BROJ_KOLONA + kolona;
                if (elementPostoji[i])
                {
                    if (brojPolja < brojPreostalih)
                    {
                        vrstaElementa[i] = vrste[brojPolja];
                        pocetnaPozicijaYElementa[i] = pozicijeY[brojPolja];
                    }
                    else
                    {
                        vrstaElementa[i] = NovaVrstaElementa();
                        // New tiles start one cell height apart above the column's top cell: with
                        // 7 cells and 5 survivors, the two new tiles start 1 and 2 cell heights
                        // above it.
                        pocetnaPozicijaYElementa[i] = vrhKolone + (brojPolja - brojPreostalih + 1) * VISINA_PODLOGE;
                    }
                    pocetnaPozicijaXElementa[i] = krajnjaPozicijaXElementa[i];
                    brojPolja++;
                }
            }
        }
    }

    /// <summary>
    /// Starts the power particles from the clicked cell. The progress counters start at the cell
    /// itself and are advanced by AnimirajPowerParticles. Setting kretanjePowerElemenataZavrseno to
    /// false keeps the board busy until every particle is done.
    /// </summary>
    void AktivirajPowerElement(int index)
    {
        aktivanPowerElement = index;
        kretanjePowerElemenataZavrseno = false;
        // Row and column come from the cell index, so the particles follow the row and column of
        // that cell.
        powerParticlePocetnaKolona = index % BROJ_KOLONA;
        powerParticlePocetniRed = index / BROJ_KOLONA;
        powerParticle1StigaoDoKolone = powerParticlePocetnaKolona;
        powerParticle2StigaoDoReda = powerParticlePocetniRed;
        powerParticle3StigaoDoKolone = powerParticlePocetnaKolona;
        powerParticle4StigaoDoReda = powerParticlePocetniRed;

        float[] offsetX = { OFFSET_X_POWER_PARTICLE1, OFFSET_X_POWER_PARTICLE2, OFFSET_X_POWER_PARTICLE3, OFFSET_X_POWER_PARTICLE4 };
        float[] offsetY = { OFFSET_Y_POWER_PARTICLE1, OFFSET_Y_POWER_PARTICLE2, OFFSET_Y_POWER_PARTICLE3, OFFSET_Y_POWER_PARTICLE4 };
        for (int k = 0; k < 4; k++)
        {
            // power 2 salje particle gore i dole (2 i 4), power 4 na sve cetiri strane
            bool aktivan = vrstaElementa[index] == VRSTA_POWER_4 || k == 1 || k == 3;
            // Each particle starts at its own offset from the cell centre.
            trenutnaPozicijaXPowerElementaParticle[k] = krajnjaPozicijaXElementa[index] + offsetX[k];
            trenutnaPozicijaYPowerElementaParticle[k] = krajnjaPozicijaYElementa[index] + offsetY[k];
            powerElementiParticle[k].transform.localPosition = new Vector3(trenutnaPozicijaXPowerElementaParticle[k], trenutnaPozicijaYPowerElementaParticle[k], 0);
            powerElementiParticle[k].SetActive(aktivan);
        }
    }

    // Particle power elementa idu brzinom BRZINA_KRETANJA_POWER_ELEMENATA i unistavaju podloge polja do kojih stignu.
    void AnimirajPowerParticles()
    {
        // Particle 0 goes left, 1 up, 2 right and 3 down, each by the same distance per frame, and
        // destroys a board whenever it passes the centre of the next cell in its row or column.
        float pomeraj = BRZINA_KRETANJA_POWER_ELEMENATA * Time.deltaTime;
        int red = powerParticlePocetniRed;
        int kolona = powerParticlePocetnaKolona;

        if (powerElementiParticle[0].activeSelf)
        {
            trenutnaPozicijaXPowerElementaParticle[0] -= pomeraj;
            // The loop lets one frame pass several cell centres when deltaTime is large, so no
            // cell is skipped; the bound check stops it at the board edge.
            while (powerParticle1StigaoDoKolone >= 0 && trenutnaPozicijaXPowerElementaParticle[0] <= krajnjaPozicijaXElementa[red * BROJ_KOLONA + powerParticle1StigaoDoKolone])
            {
                UnistiPodloguPowerParticle(red * BROJ_KOLONA + powerParticle1StigaoDoKolone);
                powerParticle1StigaoDoKolone--;
            }
            // The particle turns itself off after passing the last cell on its side, and that is
            // what ends its movement.
            powerElementiParticle[0].SetActive(powerParticle1StigaoDoKolone >= 0);
        }
        if (powerElementiParticle[1].activeSelf)
        {
            trenutnaPozicijaYPowerElementaParticle[1] += pomeraj;
            while (powerParticle2StigaoDoReda >= 0 && trenutnaPozicijaYPowerElementaParticle[1] >= krajnjaPozicijaYElementa[powerParticle2StigaoDoReda * BROJ_KOLONA + kolona])
            {
                UnistiPodloguPowerParticle(powerParticle2StigaoDoReda * BROJ_KOLONA + kolona);
                powerParticle2StigaoDoReda--;
            }
            powerElementiParticle[1].SetActive(powerParticle2StigaoDoReda >= 0);
        }
        if (powerElementiParticle[2].activeSelf)
        {
            trenutnaPozicijaXPowerElementaParticle[2] += pomeraj;
            while (powerParticle3StigaoDoKolone < BROJ_KOLONA && trenutnaPozicijaXPowerElementaParticle[2] >= krajnjaPozicijaXElementa[red * BROJ_KOLONA + powerParticle3StigaoDoKolone])
            {
                UnistiPodloguPowerParticle(red * BROJ_KOLONA + powerParticle3StigaoDoKolone);
                powerParticle3StigaoDoKolone++;
            }
            powerElementiParticle[2].SetActive(powerParticle3StigaoDoKolone < BROJ_KOLONA);
        }
        if (powerElementiParticle[3].activeSelf)
        {
            trenutnaPozicijaYPowerElementaParticle[3] -= pomeraj;
            while (powerParticle4StigaoDoReda < BROJ_REDOVA && trenutnaPozicijaYPowerElementaParticle[3] <= krajnjaPozicijaYElementa[powerParticle4StigaoDoReda * BROJ_KOLONA + kolona])
            {
                UnistiPodloguPowerParticle(powerParticle4StigaoDoReda * BROJ_KOLONA + kolona);
                powerParticle4StigaoDoReda++;
            }
            powerElementiParticle[3].SetActive(powerParticle4StigaoDoReda < BROJ_REDOVA);
        }

        // Movement counts as finished only when all four particles are inactive.
        kretanjePowerElemenataZavrseno = true;
        for (int k = 0; k < 4; k++)
        {
            powerElementiParticle[k].transform.localPosition = new Vector3(trenutnaPozicijaXPowerElementaParticle[k], trenutnaPozicijaYPowerElementaParticle[k], 0);
            if (powerElementiParticle[k].activeSelf)
                kretanjePowerElemenataZavrseno = false;
        }
    }

    /// <summary>
    /// Destroys the board under a power particle, but only on cells that are on the board.
    /// </summary>
    void UnistiPodloguPowerParticle(int index)
    {
        // The clicked power cell already lost its board in PritisnutElement, so this check skips
        // it when the particles pass over it.
        if (elementPostoji[index] && podlogaPostoji[index])
        {
            UnistiPodlogu(index);
            animacijaUTokuParticlesDrvenePodlogeIzPowerParticles[index] = true;
            timeOfAnimationParticlesIzPowerParticles[index] = 0;
        }
    }

    /// <summary>
    /// The board is still when no group is being removed, no power particle is moving and every
    /// existing tile is at its final height. Exact equality works because the fall clamps the
    /// height to the final value.
    /// </summary>
    public bool ElementiMiruju()
    {
        if (ukupanBrojVezanihElemenata > 0 || !kretanjePowerElemenataZavrseno)
            return false;

        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            if (elementPostoji[i] && trenutnaPozicijaYElementa[i] != krajnjaPozicijaYElementa[i])
                return false;
        }
        return true;
    }

    // Poziva se svakog frejma u toku igre: nestajanje kliknute grupe (i particle power elementa), zatim padanje elemenata,
    // particle drvenih podloga, pulsiranje power elemenata i prikaz moguceg poteza. Vraca true kada elementi miruju.
    public bool AnimirajElemente()
    {
        // First phase: the clicked group shrinks and fades while any power particles travel.
        if (ukupanBrojVezanihElemenata > 0)
        {
            if (!kretanjePowerElemenataZavrseno)
            {
                AnimirajPowerParticles();
            }

            timeOfAnimationIscezavanjaElemenata += Time.deltaTime;
            // Size falls linearly from 1 to 0; for example, halfway through
            // UKUPNO_VREME_ISCEZAVANJA_ELEMENATA the group is drawn at half size and half opacity.
            float velicina = 1.0f - timeOfAnimationIscezavanjaElemenata / UKUPNO_VREME_ISCEZAVANJA_ELEMENATA;
            if (velicina < 0)
                velicina = 0;

            for (int k = 0; k < ukupanBrojVezanihElemenata; k++)
            {
                miniGameElementi[indexiVezanihElemenata[k]].transform.localScale = new Vector3(velicina, velicina, 1);
                miniGameElementi[indexiVezanihElemenata[k]].GetComponent<Renderer>().material.color = new Color(1, 1, 1, velicina);
            }

            // The fall does not begin until both the shrink has ended and all power particles have
            // stopped.
            if (velicina <= 0 && kretanjePowerElemenataZavrseno)
            {
                ukupanBrojVezanihElemenata = 0;
                aktivanPowerElement = -1;
                timeOfAnimationPomeranjaElemenata = 0;
                // The new kinds worked out by SpustiElemente now replace the sprites, each tile is
                // drawn at its fall start point, and the fall timer starts at zero.
                PrikaziElemente();
            }
        }
        else
        {
            // Second phase: every tile not yet at its final height falls at the same constant
            // speed, measured from its own start point.
            timeOfAnimationPomeranjaElemenata += Time.deltaTime;
            for (int i = 0; i < BROJ_ELEMENATA; i++)
            {
                if (elementPostoji[i] && trenutnaPozicijaYElementa[i] != krajnjaPozicijaYElementa[i])
                {
                    // Height is start minus speed times elapsed time; with a speed of 1000 and a
                    // start two cells of 100 up, the tile lands after 0.2 s and is then clamped.
                    trenutnaPozicijaYElementa[i] = pocetnaPozicijaYElementa[i] - BRZINA_SPUSTANJA_ELEMENATA * timeOfAnimationPomeranjaElemenata;
                    if (trenutnaPozicijaYElementa[i] < krajnjaPozicijaYElementa[i])
                        trenutnaPozicijaYElementa[i] = krajnjaPozicijaYElementa[i];
                    miniGameElementi[i].transform.localPosition = new Vector3(trenutnaPozicijaXElementa[i], trenutnaPozicijaYElementa[i], 0);
                }
            }
        }

        // Board particles animate in both phases, so they keep flying while tiles fall.
        AnimirajParticles();

        bool miruju = ElementiMiruju();
        if (miruju)
        {
            // The search runs once per still period, because a removal sets the count back to -1.
            if (ukupanBrojMogucihPoteza < 0)
            {
                PronadjiMogucePoteze();
            }
            AnimirajPowerElemente();
            AnimirajMoguciPotez();
        }
        return miruju;
    }

    /// <summary>
    /// Moves each cell's board particles along a thrown path and fades them; when none of a cell's
    /// particles is still visible on screen, they are hidden and that cell's particle flags
    /// cleared.
    /// </summary>
    void AnimirajParticles()
    {
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            if (animacijaUTokuParticles[i])
            {
                // The particle clock runs UBRZANJE_VREMENA times faster than real time.
                timeOfAnimationParticles[i] += UBRZANJE_VREMENA * Time.deltaTime;
                float t = timeOfAnimationParticles[i];
                bool particlesNaEkranu = false;

                for (int k = 0; k < BROJ_PARTICLE; k++)
                {
                    int j = BROJ_PARTICLE * i + k;
                    // svaki particle leti od sredine podloge u pravcu svog offseta i pada pod gravitacijom
                    float pravacX = pocetnaPozicijaXParticleDrvenePodloge[j] - krajnjaPozicijaXElementa[i];
                    float pravacY = pocetnaPozicijaYParticleDrvenePodloge[j] - krajnjaPozicijaYElementa[i];
                    // Each particle moves along the unit vector from the cell centre to its own
                    // start offset, and gravity pulls it down by GRAVITACIJA_PARTICLES * t * t /
                    // 2.
                    float duzina = Mathf.Sqrt(pravacX * pravacX + pravacY * pravacY);

                    trenutnaPozicijaXParticleDrvenePodloge[j] = pocetnaPozicijaXParticleDrvenePodloge[j] + BRZINA_PARTICLES * pravacX / duzina * t;
                    trenutnaPozicijaYParticleDrvenePodloge[j] = pocetnaPozicijaYParticleDrvenePodloge[j] + BRZINA_PARTICLES * pravacY / duzina * t - GRAVITACIJA_PARTICLES * t * t / 2;
                    // Opacity falls over twice the group shrink time; at t equal to
                    // UKUPNO_VREME_ISCEZAVANJA_ELEMENATA it is 0.5.
                    alphaParticleDrvenePodloge[j] = 1.0f - t / (2 * UKUPNO_VREME_ISCEZAVANJA_ELEMENATA);
                    if (alphaParticleDrvenePodloge[j] < 0)
                        alphaParticleDrvenePodloge[j] = 0;

                    miniGameParticlesDrvenePodloge[j].transform.localPosition = new Vector3(trenutnaPozicijaXParticleDrvenePodloge[j], trenutnaPozicijaYParticleDrvenePodloge[j], 0);
                    miniGameParticlesDrvenePodloge[j].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaParticleDrvenePodloge[j]);

                    // A particle still counts while it is above the exit height and not fully
                    // transparent.
                    if (trenutnaPozicijaYParticleDrvenePodloge[j] > PARTICLE_IZASAO_VAN_EKRANA_KOORDINATA_Y && alphaParticleDrvenePodloge[j] > 0)
                        particlesNaEkranu = true;
                }

                if (!particlesNaEkranu)
                {
                    animacijaUTokuParticles[i] = false;
                    // This also clears the flag set when a power particle destroyed the board.
                    animacijaUTokuParticlesDrvenePodlogeIzPowerParticles[i] = false;
                    for (int k = 0; k < BROJ_PARTICLE; k++)
                    {
                        miniGameParticlesDrvenePodloge[BROJ_PARTICLE * i + k].SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Power tiles pulse with a sine on their own timers, which PrikaziElemente resets, and the
    /// size is held between MIN_SIZE_POWER_ELEMENATA and MAX_SIZE_POWER_ELEMENATA.
    /// </summary>
    void AnimirajPowerElemente()
    {
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            if (elementPostoji[i] && JePowerElement(i))
            {
                timeOfAnimationPowerElemenata[i] += Time.deltaTime;
                sizePowerElemenata[i] = 1.0f + AMPLITUDA_POWER_ELEMENATA * Mathf.Sin(BRZINA_PULSIRANJA_POWER_ELEMENATA * timeOfAnimationPowerElemenata[i]);
                if (sizePowerElemenata[i] < MIN_SIZE_POWER_ELEMENATA)
                    sizePowerElemenata[i] = MIN_SIZE_POWER_ELEMENATA;
                if (sizePowerElemenata[i] > MAX_SIZE_POWER_ELEMENATA)
                    sizePowerElemenata[i] = MAX_SIZE_POWER_ELEMENATA;
                miniGameElementi[i].transform.localScale = new Vector3(sizePowerElemenata[i], sizePowerElemenata[i], 1);
            }
        }
    }

    // Mogući potezi: power elementi i elementi koji imaju suseda iste vrste desno ili dole.
    // Ako ih nema, elementi na tabli dobijaju nove vrste.
    void PronadjiMogucePoteze()
    {
        // Each pass gathers the possible moves; when none turn up, the whole board gets new kinds
        // and the search runs again.
        ukupanBrojMogucihPoteza = 0;
        while (ukupanBrojMogucihPoteza == 0)
        {
            for (int i = 0; i < BROJ_ELEMENATA; i++)
            {
                if (elementPostoji[i])
                {
                    // Testing only the right and lower neighbour is enough, because a left or
                    // upper match is found when the scan reaches that neighbour.
                    bool desno = i % BROJ_KOLONA < BROJ_KOLONA - 1 && elementPostoji[i + 1] && vrstaElementa[i + 1] == vrstaElementa[i];
                    bool dole = i / BROJ_KOLONA < BROJ_REDOVA - 1 && elementPostoji[i + BROJ_KOLONA] && vrstaElementa[i + BROJ_KOLONA] == vrstaElementa[i];
                    if (JePowerElement(i) || desno || dole)
                    {
                        indexiMogucihPoteza[ukupanBrojMogucihPoteza++] = i;
                    }
                }
            }

            if (ukupanBrojMogucihPoteza == 0)
            {
                // The reshuffle uses only ordinary kinds, so any power tiles on the board are
                // replaced too.
                for (int i = 0; i < BROJ_ELEMENATA; i++)
                {
                    vrstaElementa[i] = Random.Range(VRSTA_ELEMENTA_MIN, VRSTA_ELEMENTA_MAX + 1);
                    // Start equals final, so the reshuffled tiles appear in place without falling.
                    pocetnaPozicijaYElementa[i] = krajnjaPozicijaYElementa[i];
                }
                PrikaziElemente();
            }
        }
    }

    // Posle UKUPNO_VREME_ANIMIRANJA_MOGUCEG_POTEZA sekundi bez poteza jedan moguci potez se klati levo - desno isto toliko dugo.
    void AnimirajMoguciPotez()
    {
        // Idle time keeps counting while the board is still; ZaustaviAnimacijuMogucegPoteza sets
        // it back to zero after each click and after each hint.
        ukupnoVremeAnimiranjaMogucegPoteza += Time.deltaTime;

        if (!animiranjeMogucegPotezaUToku)
        {
            // A hint starts only after the idle period and only when at least one move exists; it
            // picks a random candidate and wobbles its whole group.
            if (ukupnoVremeAnimiranjaMogucegPoteza > UKUPNO_VREME_ANIMIRANJA_MOGUCEG_POTEZA && ukupanBrojMogucihPoteza > 0)
            {
                animiranjeMogucegPotezaUToku = true;
                ukupnoVremeAnimiranjaMogucegPotezaZaUgao = 0;
                ugao = 0;
                pravacUgla = 1;
                // For a power tile the group found is just that tile.
                indexElementaKojeAnimiramo = indexiMogucihPoteza[Random.Range(0, ukupanBrojMogucihPoteza)];
                ukupanBrojVezanihElemenataKojeAnimiramo = NadjiVezaneElemente(indexElementaKojeAnimiramo, indexiVezanihElemenataKojeAnimiramo);
            }
            return;
        }

        ukupnoVremeAnimiranjaMogucegPotezaZaUgao += Time.deltaTime;
        // The angle swings back and forth at a constant rate between plus and minus
        // UGAO_POMERAJA_MOGUCEG_POTEZA, reversing at each limit.
        ugao += pravacUgla * UBRZANJE_ANIMIRANJA_MOGUCEG_POTEZA * Time.deltaTime;
        if (ugao > UGAO_POMERAJA_MOGUCEG_POTEZA)
        {
            ugao = UGAO_POMERAJA_MOGUCEG_POTEZA;
            pravacUgla = -1;
        }
        if (ugao < -UGAO_POMERAJA_MOGUCEG_POTEZA)
        {
            ugao = -UGAO_POMERAJA_MOGUCEG_POTEZA;
            pravacUgla = 1;
        }

        // The wobble lasts as long as the idle wait; stopping it also restarts the wait, so hints
        // repeat while the player stays idle.
        if (ukupnoVremeAnimiranjaMogucegPotezaZaUgao > UKUPNO_VREME_ANIMIRANJA_MOGUCEG_POTEZA)
        {
            ZaustaviAnimacijuMogucegPoteza();
        }
        else
        {
            for (int k = 0; k < ukupanBrojVezanihElemenataKojeAnimiramo; k++)
            {
                miniGameElementi[indexiVezanihElemenataKojeAnimiramo[k]].transform.localEulerAngles = new Vector3(0, 0, ugao);
            }
        }
    }

    /// <summary>
    /// Tiles are turned back upright only if a hint was running; the idle timer is always reset.
    /// </summary>
    void ZaustaviAnimacijuMogucegPoteza()
    {
        if (animiranjeMogucegPotezaUToku)
        {
            for (int k = 0; k < ukupanBrojVezanihElemenataKojeAnimiramo; k++)
            {
                miniGameElementi[indexiVezanihElemenataKojeAnimiramo[k]].transform.localEulerAngles = new Vector3(0, 0, 0);
            }
        }
        animiranjeMogucegPotezaUToku = false;
        ukupnoVremeAnimiranjaMogucegPoteza = 0;
    }

    /// <summary>
    /// Starts the miss animation at the pointer's world position, fully transparent, so it fades in
    /// from nothing.
    /// </summary>
    public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
    {
        timeOfAnimationKlikUPrazno = 0;
        animacijaUTokuKlikUPrazno = true;

        klikUPrazno.SetActive(true);
        Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        klikUPraznoKoordinataX = mousePos.x;
        klikUPraznoKoordinataY = mousePos.y;
        klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
        klikUPrazno.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
    }

    /// <summary>
    /// Runs the miss marker through one half sine wave, then hides it and clears its flag.
    /// </summary>
    public void AnimirajKlikUPrazno()
    {
        if (animacijaUTokuKlikUPrazno)
        {
            timeOfAnimationKlikUPrazno += Time.deltaTime;

            // Opacity and scale rise from 0 to 1 at half the duration and fall back to 0 at the
            // end; for example, at a quarter of the duration both are about 0.71.
            float alpha = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
            if (alpha < 0)
                alpha = 0;
            float scaleKlikUPrazno = alpha;

            if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
            {
                animacijaUTokuKlikUPrazno = false;
                timeOfAnimationKlikUPrazno = 0;
                klikUPrazno.SetActive(false);
            }
            else
            {
                klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
                klikUPrazno.transform.localScale = new Vector3(scaleKlikUPrazno, scaleKlikUPrazno, 1.0f);
                klikUPrazno.GetComponent<Renderer>().material.color = new Color(alpha, alpha, alpha, alpha);
            }
        }
    }

    /// <summary>
    /// Starts or restarts the score pulse; a new board destroyed during a pulse starts it again
    /// from zero.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijeScore()
    {
        animiranjeScore = true;
        timeOfAnimationScore = 0.0f;
    }

    /// <summary>
    /// Grows the score font and shrinks it back over UKUPNO_VREME_ANIMIRANJA_SCORE, then sets it
    /// exactly to the base size.
    /// </summary>
    public void AnimirajScore()
    {
        if (animiranjeScore == true)
        {
            timeOfAnimationScore = timeOfAnimationScore + Time.deltaTime;
            if (timeOfAnimationScore > UKUPNO_VREME_ANIMIRANJA_SCORE)
            {
                timeOfAnimationScore = 0.0f;
                animiranjeScore = false;
                textScore.fontSize = SCORE_VELICINA_FONTA;
            }
            else
            {
                // The font peaks at one and a half times its size halfway through, so a base of 40
                // reaches 60.
                float pomeraj = 1.0f + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / UKUPNO_VREME_ANIMIRANJA_SCORE);
                textScore.fontSize = (int)(pomeraj * SCORE_VELICINA_FONTA);
            }
        }
    }

    /// <summary>
    /// In relaxed mode only the label is written; in timed mode the remaining time drops by each
    /// frame's deltaTime until the level is completed.
    /// </summary>
    public void SmanjujVreme()
    {
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = stringRELAXED;
        }
        else
        {
            if (LevelCompleted() == false)
            {
                currentPlayerFloatPreostaloVreme = currentPlayerFloatPreostaloVreme - Time.deltaTime;
                // The float holds the exact remainder and the int is its truncation for display,
                // so 59.7 seconds shows as 00:59.
                currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;

                int preostaoBrojMinuta = currentPlayerPreostaloVreme / 60;
                int preostaoBrojSekundi = currentPlayerPreostaloVreme % 60;
                textTime.text = stringTimeDveTacke + preostaoBrojMinuta / 10 + preostaoBrojMinuta % 10 + ":" + preostaoBrojSekundi / 10 + preostaoBrojSekundi % 10;
            }
        }
    }

    // Level je zavrsen kada su unistene sve drvene podloge.
    public bool LevelCompleted()
    {
        // Any board still standing on any cell means the level goes on.
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            if (podlogaPostoji[i])
                return false;
        }
        return true;
    }

    /// <summary>
    /// Moves each active point label linearly from its start to its end height while its opacity
    /// fades from 1 to 0, then hides it.
    /// </summary>
    public void AnimirajPoene()
    {
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            if (animacijaUTokuPoeni[i])
            {
                timeOfAnimationPoeni[i] += Time.deltaTime;

                if (timeOfAnimationPoeni[i] > UKUPNO_VREME_ANIMIRANJA_POEN)
                {
                    trenutnaPozicijaYPoen[i] = krajnjaPozicijaYPoen[i];
                    animacijaUTokuPoeni[i] = false;
                    timeOfAnimationPoeni[i] = 0;
                    prikazPoena[i].SetActive(false);
                }
                else
                {
                    // Linear blend by elapsed fraction; halfway through the label is midway
                    // between both heights at 0.5 opacity.
                    trenutnaPozicijaYPoen[i] = pocetnaPozicijaYPoen[i] + (krajnjaPozicijaYPoen[i] - pocetnaPozicijaYPoen[i]) * timeOfAnimationPoeni[i] / UKUPNO_VREME_ANIMIRANJA_POEN;
                    float alpha = 1 - timeOfAnimationPoeni[i] / UKUPNO_VREME_ANIMIRANJA_POEN;
                    if (alpha < 0) alpha = 0;

                    prikazPoena[i].transform.localPosition = new Vector3(pocetnaPozicijaXPoen[i], trenutnaPozicijaYPoen[i], 1);
                    prikazPoena[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alpha);
                }
            }
        }

        // animiranjePoena ends up true when at least one label is still animating after this
        // frame.
        animiranjePoena = false;
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            if (animacijaUTokuPoeni[i])
            {
                animiranjePoena = true;
            }
        }
    }
}
