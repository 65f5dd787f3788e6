/*
 * Manages the attempt history of a four-slot code-guessing board and saves the active player's
 * progress to a fixed-width text file. Each Postavi... method sets up start and end positions or
 * sprites and zeroes a timer. The matching Animiraj... method is then called once per frame,
 * advances that timer by Time.deltaTime and returns true when its motion or fade is done. History
 * is kept in flat arrays of 8 rows by 4 slots, indexed row*4+slot, with row 0 holding the newest
 * scored attempt. UpdateFileOAktivnomIgracu rebuilds the player file character by character,
 * rewriting some fields and copying the rest at fixed offsets.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class MiniGame05 : MonoBehaviour
{
    /// <summary>
    /// Shifts every history row down by one before the slide. Row i takes row i-1's kinds and
    /// success marks, and starts its slide where row i-1 was meant to end. Only rows 1 to
    /// ukupanBrojPokusaja are shown afterwards, and every other row is hidden.
    /// </summary>
    public void PostaviPocetneVrednostiZaPomeranjePrethodnihPokusaja()
    {
        // Pomeranje mini game-a popcetnih pokusaja ka brojevima
        for (int i = 7; i > 0; i--)
        {
            // Rows go from 7 down to 1 so that row i-1 is read before it is overwritten. Going
            // upward would spread row 0 into every row. Whatever row 7 held before is dropped.
            for (int j = 0; j < 4; j++)
            {
                // Row i begins its slide from row i-1's resting slot, so the whole stack visibly
                // moves down one step.
                pocetnaPozicijaXElemenataRanijihPokusaja[i * 4 + j] = krajnjaPozicijaXElemenataRanijihPokusaja[(i - 1) * 4 + j];
                pocetnaPozicijaYElemenataRanijihPokusaja[i * 4 + j] = krajnjaPozicijaYElemenataRanijihPokusaja[(i - 1) * 4 + j];
                // Setting the current position to the new start means the positions applied below
                // place each sprite at the start of the slide.
                trenutnaPozicijaXElemenataRanijihPokusaja[i * 4 + j] = pocetnaPozicijaXElemenataRanijihPokusaja[i * 4 + j];
                trenutnaPozicijaYElemenataRanijihPokusaja[i * 4 + j] = pocetnaPozicijaYElemenataRanijihPokusaja[i * 4 + j];
                // The guessed kinds move with their row, so row 1 now holds what was the active
                // attempt in row 0.
                ranijiPokusaji[i * 4 + j] = ranijiPokusaji[(i - 1) * 4 + j];
            }
        }
        // Pomeranje mini game-a uspesnosti popcetnih pokusaja ka brojevima na dole
        for (int i = 7; i > 0; i--)
        {
            // The success marks shift exactly like the kinds above, so each mark stays beside the
            // attempt it scored.
            for (int j = 0; j < 4; j++)
            {
                pocetnaPozicijaXElemenataUspesnostRanijihPokusaja[i * 4 + j] = krajnjaPozicijaXElemenataUspesnostRanijihPokusaja[(i - 1) * 4 + j];
                pocetnaPozicijaYElemenataUspesnostRanijihPokusaja[i * 4 + j] = krajnjaPozicijaYElemenataUspesnostRanijihPokusaja[(i - 1) * 4 + j];
                trenutnaPozicijaXElemenataUspesnostRanijihPokusaja[i * 4 + j] = pocetnaPozicijaXElemenataUspesnostRanijihPokusaja[i * 4 + j];
                trenutnaPozicijaYElemenataUspesnostRanijihPokusaja[i * 4 + j] = pocetnaPozicijaYElemenataUspesnostRanijihPokusaja[i * 4 + j];
                uspesnostRanijiPokusaji[i * 4 + j] = uspesnostRanijiPokusaji[(i - 1) * 4 + j];
            }
        }
        // Postavljanje prvog reda miniGameRanijiPokusaji na neaktivan
        for (int i = 0; i < 4; i++) miniGameRanijiPokusaji[i].SetActive(false);
        // Samo postavljanje ukupnog broja pokusaja miniGameRanijiPokusaji
        for (int i = 1; i <= ukupanBrojPokusaja; i++)
        {
            for (int j = 0; j < 4; j++)
            {
                // Rows 1 to ukupanBrojPokusaja are shown. With ukupanBrojPokusaja at 0 this loop
                // does nothing and only the hiding loop below runs.
                miniGameRanijiPokusaji[i * 4 + j].SetActive(true);
                miniGameRanijiPokusaji[i * 4 + j].transform.localPosition = new Vector3(trenutnaPozicijaXElemenataRanijihPokusaja[i * 4 + j], trenutnaPozicijaYElemenataRanijihPokusaja[i * 4 + j], 1f);
                // The sprite is copied from the template array at the stored kind, so every shown
                // kind must be a valid template index.
                miniGameRanijiPokusaji[i * 4 + j].GetComponent<SpriteRenderer>().sprite = mustraMiniGameRanijiPokusaji[ranijiPokusaji[i * 4 + j]].GetComponent<SpriteRenderer>().sprite;
            }
        }
        // Postavljanje ostalih pokusaja na neaktivan state
        for (int i = ukupanBrojPokusaja + 1; i < 8; i++)
        {
            for (int j = 0; j < 4; j++)
            {
                miniGameRanijiPokusaji[i * 4 + j].SetActive(false);
            }
        }
        // Postavljanje prvog reda miniGameUspesnostRanijiPokusaji na neaktivan
        for (int i = 0; i < 4; i++) miniGameUspesnostRanijiPokusaji[i].SetActive(false);
        // Samo postavljanje ukupnog broja pokusaja miniGameUspesnostRanijiPokusaji
        for (int i = 1; i < ukupanBrojPokusaja + 1; i++)
        {
            for (int j = 0; j < 4; j++)
            {
                miniGameUspesnostRanijiPokusaji[i * 4 + j].SetActive(true);
                miniGameUspesnostRanijiPokusaji[i * 4 + j].transform.localPosition = new Vector3(trenutnaPozicijaXElemenataUspesnostRanijihPokusaja[i * 4 + j], trenutnaPozicijaYElemenataUspesnostRanijihPokusaja[i * 4 + j], 1f);
                // Success marks are 0, 1 or 2 once scored, and each picks the matching template
                // sprite.
                miniGameUspesnostRanijiPokusaji[i * 4 + j].GetComponent<SpriteRenderer>().sprite = mustraMiniGameUspesnostRanijiPokusaji[uspesnostRanijiPokusaji[i * 4 + j]].GetComponent<SpriteRenderer>().sprite;
            }
        }
        // Postavljanje ostalih pokusaja na neaktivan state
        for (int i = ukupanBrojPokusaja + 1; i < 8; i++)
        {
            for (int j = 0; j < 4; j++)
            {
                miniGameUspesnostRanijiPokusaji[i * 4 + j].SetActive(false);
            }
        }
        // Zeroing the timer makes AnimirajPomeranjePrethodnihPokusaja start its interpolation from
        // the start positions set above.
        timeOfAnimationPomeranjaRanijihPokusaja = 0.0f;
    }

    /// <summary>
    /// Called once per frame. Slides history rows 1 to 7 linearly from start to end positions over
    /// 0.5 seconds, and returns true on the frame the rows reach their end positions.
    /// </summary>
    public bool AnimirajPomeranjePrethodnihPokusaja()
    {
        bool storyBoardLevelEndedRanijiPokusaji = false;
        // With no earlier attempts there is nothing to slide. The timer jumps straight to 0.5, so
        // the first call snaps to the end and returns true.
        if (ukupanBrojPokusaja == 0)
        {
            timeOfAnimationPomeranjaRanijihPokusaja = 0.5f;
        }
        else
        {
            timeOfAnimationPomeranjaRanijihPokusaja += Time.deltaTime;
        }

        if (timeOfAnimationPomeranjaRanijihPokusaja < 0.5f)
        {
            for (int i = 1; i < 8; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    // Linear interpolation by elapsed fraction. For example, start 0, end -1.2 and
                    // timer 0.25 give 0 + (-1.2)*0.25/0.5 = -0.6, halfway.
                    trenutnaPozicijaXElemenataRanijihPokusaja[i * 4 + j] = pocetnaPozicijaXElemenataRanijihPokusaja[i * 4 + j] + (krajnjaPozicijaXElemenataRanijihPokusaja[i * 4 + j] - pocetnaPozicijaXElemenataRanijihPokusaja[i * 4 + j]) * timeOfAnimationPomeranjaRanijihPokusaja / 0.5f;
                    trenutnaPozicijaYElemenataRanijihPokusaja[i * 4 + j] = pocetnaPozicijaYElemenataRanijihPokusaja[i * 4 + j] + (krajnjaPozicijaYElemenataRanijihPokusaja[i * 4 + j] - pocetnaPozicijaYElemenataRanijihPokusaja[i * 4 + j]) * timeOfAnimationPomeranjaRanijihPokusaja / 0.5f;
                    trenutnaPozicijaXElemenataUspesnostRanijihPokusaja[i * 4 + j] = pocetnaPozicijaXElemenataUspesnostRanijihPokusaja[i * 4 + j] + (krajnjaPozicijaXElemenataUspesnostRanijihPokusaja[i * 4 + j] - pocetnaPozicijaXElemenataUspesnostRanijihPokusaja[i * 4 + j]) * timeOfAnimationPomeranjaRanijihPokusaja / 0.5f;
                    trenutnaPozicijaYElemenataUspesnostRanijihPokusaja[i * 4 + j] = pocetnaPozicijaYElemenataUspesnostRanijihPokusaja[i * 4 + j] + (krajnjaPozicijaYElemenataUspesnostRanijihPokusaja[i * 4 + j] - pocetnaPozicijaYElemenataUspesnostRanijihPokusaja[i * 4 + j]) * timeOfAnimationPomeranjaRanijihPokusaja / 0.5f;
                }
            }
        }
        else
        {
            // The timer usually overshoots 0.5 on the last frame, so positions are set exactly to
            // the end instead of being extrapolated past it.
            for (int i = 1; i < 8; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    trenutnaPozicijaXElemenataRanijihPokusaja[i * 4 + j] = krajnjaPozicijaXElemenataRanijihPokusaja[i * 4 + j];
                    trenutnaPozicijaYElemenataRanijihPokusaja[i * 4 + j] = krajnjaPozicijaYElemenataRanijihPokusaja[i * 4 + j];
                    trenutnaPozicijaXElemenataUspesnostRanijihPokusaja[i * 4 + j] = krajnjaPozicijaXElemenataUspesnostRanijihPokusaja[i * 4 + j];
                    trenutnaPozicijaYElemenataUspesnostRanijihPokusaja[i * 4 + j] = krajnjaPozicijaYElemenataUspesnostRanijihPokusaja[i * 4 + j];

                    // Set on every pass of the loop, but its value is simply true once the end
                    // branch runs.
                    storyBoardLevelEndedRanijiPokusaji = true;
                }
            }
        }
        // Positions are applied to all seven history rows every frame, including rows hidden by
        // the setup method.
        for (int i = 1; i < 8; i++)
        {
            for (int j = 0; j < 4; j++)
            {
                miniGameRanijiPokusaji[i * 4 + j].transform.localPosition = new Vector3(trenutnaPozicijaXElemenataRanijihPokusaja[i * 4 + j], trenutnaPozicijaYElemenataRanijihPokusaja[i * 4 + j], 1f);
                miniGameUspesnostRanijiPokusaji[i * 4 + j].transform.localPosition = new Vector3(trenutnaPozicijaXElemenataUspesnostRanijihPokusaja[i * 4 + j], trenutnaPozicijaYElemenataUspesnostRanijihPokusaja[i * 4 + j], 1f);
            }
        }

        return storyBoardLevelEndedRanijiPokusaji;
    }

    /// <summary>
    /// Scores the four placed elements against trazeniNiz into row 0 of the history. A mark of 0
    /// means right kind in the right slot, 1 means a kind the target still needs elsewhere, and 2
    /// means nothing to claim. Then row 0 is shown fully transparent, ready for the fade-in.
    /// </summary>
    public void PostaviPocetneVrednostiZaPrikazAktivnogPokusaja()
    {
        // A mark of -1 means not yet judged. VratiBrojIstihElemenataKojiSuDefinisani ignores such
        // slots, which lets the second pass count only slots that are already claimed.
        for (int i = 0; i < 4; i++) uspesnostRanijiPokusaji[i] = -1;
        for (int i = 0; i < 4; i++)
        {
            ranijiPokusaji[i] = vrstaElementaKojiJePostavljen[i];
            // The first pass marks every exact match before any partial match is judged, so exact
            // hits claim their target copies first.
            if (vrstaElementaKojiJePostavljen[i] == trazeniNiz[i])
            {
                // elementJeResen is only ever set to true here and is not cleared. A slot solved
                // in an earlier attempt stays solved.
                elementJeResen[i] = true;
                uspesnostRanijiPokusaji[i] = 0; // pogodio sve
            }
        }
        // Ako nije resen, onda ispitujemo da li ima definisanih elemenata
        for (int i = 0; i < 4; i++)
        {
            // The second pass goes left to right, so an earlier misplaced slot can use up a target
            // copy before a later one. Example: target [3,1,3,2] and placed [3,3,3,0]. The first
            // pass gives slots 0 and 2 the mark 0. Slot 1, of kind 3, finds 2 copies of 3 in the
            // target and 2 already claimed, so it gets 2. Slot 3, of kind 0, finds 0 copies, so it
            // also gets 2. The result is [0,2,0,2].
            if (vrstaElementaKojiJePostavljen[i] != trazeniNiz[i])
            {
                int trazeniBroj = VratiBrojIstihElemenataIzTrazenogNiza(vrstaElementaKojiJePostavljen[i]);
                int brojDefinisanih = VratiBrojIstihElemenataKojiSuDefinisani(vrstaElementaKojiJePostavljen[i]);
                // While the target holds more copies of this kind than are already claimed, the
                // slot gets 1 and itself becomes a claim for later slots. A kind absent from the
                // target has a count of 0 and always gets 2.
                if (trazeniBroj > brojDefinisanih)
                {
                    uspesnostRanijiPokusaji[i] = 1; // faca 1
                }
                else
                {
                    uspesnostRanijiPokusaji[i] = 2; // faca 2
                }
            }
        }

        for (int i = 0; i < 4; i++)
        {
            // Postavljanje odbrojanog pokusaja
            miniGameRanijiPokusaji[i].SetActive(true);
            // Promena nizova vrste elemenata.
            miniGameRanijiPokusaji[i].GetComponent<SpriteRenderer>().sprite = mustraMiniGameRanijiPokusaji[ranijiPokusaji[i]].GetComponent<SpriteRenderer>().sprite;
            // Alpha starts at 0 so AnimirajFadeInAktivnogPokusaja can raise it. Reading .material
            // gives this renderer its own material instance, so the tint affects only this object.
            miniGameRanijiPokusaji[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
            // Postavljanje niova uspesnosti odbrojanog pokusaja
            miniGameUspesnostRanijiPokusaji[i].SetActive(true);
            // After both passes every slot holds 0, 1 or 2, so this template index is always in
            // range.
            miniGameUspesnostRanijiPokusaji[i].GetComponent<SpriteRenderer>().sprite = mustraMiniGameUspesnostRanijiPokusaji[uspesnostRanijiPokusaji[i]].GetComponent<SpriteRenderer>().sprite;
            miniGameUspesnostRanijiPokusaji[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        }
        // Zeroing the timer starts the fade-in from fully transparent.
        timeOfAnimationFadeInPokusaja = 0.0f;
    }

    /// <summary>
    /// Counts how often kind broj appears in the four-slot target, from 0 to 4.
    /// </summary>
    public int VratiBrojIstihElemenataIzTrazenogNiza(int broj)
    {
        int count = 0;
        for (int i = 0; i < 4; i++)
        {
            if (broj == trazeniNiz[i]) count++;
        }
        return count;
    }

    /// <summary>
    /// Counts slots that hold kind broj and are already marked 0 or 1. The result depends on how
    /// far the scoring loop has got, because slots judged in this call raise the count for later
    /// ones.
    /// </summary>
    public int VratiBrojIstihElemenataKojiSuDefinisani(int broj)
    {
        int count = 0;
        for (int i = 0; i < 4; i++)
        {
            if (broj == vrstaElementaKojiJePostavljen[i])
            {
                // Slots marked -1, not yet judged, or 2, unclaimed, are not counted.
                if (uspesnostRanijiPokusaji[i] == 0 || uspesnostRanijiPokusaji[i] == 1) count++;
            }
        }
        return count;
    }


    /// <summary>
    /// Called once per frame. Raises the alpha of history row 0 and its success marks linearly from
    /// 0 to 1 over 0.5 seconds, and returns true once 0.5 seconds have passed.
    /// </summary>
    public bool AnimirajFadeInAktivnogPokusaja()
    {
        bool storyBoardLevelEndedRanijiPokusaji = false;
        float t = 0;
        timeOfAnimationFadeInPokusaja += Time.deltaTime;

        if (timeOfAnimationFadeInPokusaja < 0.5f)
        {
            // Example: 0.2 seconds elapsed gives alpha 0.2/0.5 = 0.4.
            t = timeOfAnimationFadeInPokusaja / 0.5f;
            if (t > 1)
            {
                t = 1f;
            }
        }
        else
        {
            // Alpha is held at exactly 1 on the finishing frame so the row ends fully opaque.
            storyBoardLevelEndedRanijiPokusaji = true;
            t = 1f;
        }

        // Za pocetnu prirpemu miniGame-a ranijih pokusaja postavljamo prvi red alfa od 0 do 1
        for (int i = 0; i < 4; i++)
        {
            miniGameRanijiPokusaji[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, t);
            // Za pocetnu pripremu miniGame-a uspesnosti ranijih pokusaja postavljamo prvi red alfa od 0 do 1
            miniGameUspesnostRanijiPokusaji[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, t);
        }

        return storyBoardLevelEndedRanijiPokusaji;
    }


    /// <summary>
    /// Sets up the move of active-row elements. Solved slots get equal start and end points, so
    /// they stay in place while the animation runs. Unsolved slots travel from the active row back
    /// to the pickup slot of their kind.
    /// </summary>
    public void PostaviPocetneVrednostiZaVracanjeElemenataKojiNisuNaSvojimPozicijama()
    {
        for (int i = 0; i < 4; i++)
        {
            if (elementJeResen[i])
            {
                // Start, current and end all equal the slot's own resting place, so interpolation
                // gives the same point every frame.
                pocetnaPozicijaXElemenataKojiSeVracaju[i] = krajnjaPozicijaXElemenataAktivnogPokusaja[i];
                pocetnaPozicijaYElemenataKojiSeVracaju[i] = krajnjaPozicijaYElemenataAktivnogPokusaja[i];
                trenutnaPozicijaXElemenataKojiSeVracaju[i] = krajnjaPozicijaXElemenataAktivnogPokusaja[i];
                trenutnaPozicijaYElemenataKojiSeVracaju[i] = krajnjaPozicijaYElemenataAktivnogPokusaja[i];
                krajnjaPozicijaXElemenataKojiSeVracaju[i] = krajnjaPozicijaXElemenataAktivnogPokusaja[i];
                krajnjaPozicijaYElemenataKojiSeVracaju[i] = krajnjaPozicijaYElemenataAktivnogPokusaja[i];
            }
            else
            {
                pocetnaPozicijaXElemenataKojiSeVracaju[i] = krajnjaPozicijaXElemenataAktivnogPokusaja[i];
                pocetnaPozicijaYElemenataKojiSeVracaju[i] = krajnjaPozicijaYElemenataAktivnogPokusaja[i];
                trenutnaPozicijaXElemenataKojiSeVracaju[i] = krajnjaPozicijaXElemenataAktivnogPokusaja[i];
                trenutnaPozicijaYElemenataKojiSeVracaju[i] = krajnjaPozicijaYElemenataAktivnogPokusaja[i];
                // The end point is looked up by the placed kind. An unsolved slot therefore needs
                // a kind index of 0 or more here, and the -1 "empty" value is only set later in
                // PostaviPocetneVrednostiZaNoviPokusaj.
                krajnjaPozicijaXElemenataKojiSeVracaju[i] = krajnjaPozicijaXElemenataKojiSeUzima[vrstaElementaKojiJePostavljen[i]];
                krajnjaPozicijaYElemenataKojiSeVracaju[i] = krajnjaPozicijaYElemenataKojiSeUzima[vrstaElementaKojiJePostavljen[i]];
            }
        }

        // Zeroing the timer starts the return animation from the active-row positions.
        timeOfAnimationVracanjaElementaNaPocetniPolozaj = 0.0f;
    }

    /// <summary>
    /// Called once per frame. Moves the four active elements linearly over
    /// UKUPNO_VREME_ANIMIRANJA_VRACANJA_NA_POCETNI_POLOZAJ seconds, and returns true on the frame
    /// they reach their end points.
    /// </summary>
    public bool AnimirajVracanjeElemenataKojiNisuNaSvojimPozicijama()
    {
        bool storyBoardLevelEndedVracanjeElemenata = false;
        timeOfAnimationVracanjaElementaNaPocetniPolozaj += Time.deltaTime;

        if (timeOfAnimationVracanjaElementaNaPocetniPolozaj < UKUPNO_VREME_ANIMIRANJA_VRACANJA_NA_POCETNI_POLOZAJ)
        {
            for (int i = 0; i < 4; i++)
            {
                // Same interpolation as the history slide. For example, with the constant at 1 and
                // the timer at 0.25, an element a quarter of the way is 25% along from start to
                // end.
                trenutnaPozicijaXElemenataKojiSeVracaju[i] = pocetnaPozicijaXElemenataKojiSeVracaju[i] + (krajnjaPozicijaXElemenataKojiSeVracaju[i] - pocetnaPozicijaXElemenataKojiSeVracaju[i]) * timeOfAnimationVracanjaElementaNaPocetniPolozaj / UKUPNO_VREME_ANIMIRANJA_VRACANJA_NA_POCETNI_POLOZAJ;
                trenutnaPozicijaYElemenataKojiSeVracaju[i] = pocetnaPozicijaYElemenataKojiSeVracaju[i] + (krajnjaPozicijaYElemenataKojiSeVracaju[i] - pocetnaPozicijaYElemenataKojiSeVracaju[i]) * timeOfAnimationVracanjaElementaNaPocetniPolozaj / UKUPNO_VREME_ANIMIRANJA_VRACANJA_NA_POCETNI_POLOZAJ;
            }
        }
        else
        {
            storyBoardLevelEndedVracanjeElemenata = true;
            for (int i = 0; i < 4; i++)
            {
                // Snaps to the end so an overshooting timer does not push elements past their
                // targets.
                trenutnaPozicijaXElemenataKojiSeVracaju[i] = krajnjaPozicijaXElemenataKojiSeVracaju[i];
                trenutnaPozicijaYElemenataKojiSeVracaju[i] = krajnjaPozicijaYElemenataKojiSeVracaju[i];
            }
        }
        for (int i = 0; i < 4; i++)
        {
            // The z value of 1 matches the depth used for history sprites.
            miniGameAktivniPokusaj[i].transform.localPosition = new Vector3(trenutnaPozicijaXElemenataKojiSeVracaju[i], trenutnaPozicijaYElemenataKojiSeVracaju[i], 1f);
        }
        return storyBoardLevelEndedVracanjeElemenata;
    }

    /// <summary>
    /// Prepares the active row for the next guess. Solved slots stay visible and placed in their
    /// resting spot, and unsolved slots are emptied and hidden.
    /// </summary>
    public void PostaviPocetneVrednostiZaNoviPokusaj()
    {
        // update atributa za novi pokusaj
        ukupanBrojPokusaja++;
        // The counter stops at 7 because the history has rows 1 to 7. Beyond that, the oldest
        // attempt is pushed out by the shift instead of adding a row.
        if (ukupanBrojPokusaja > 7) ukupanBrojPokusaja = 7;

        for (int i = 0; i < 4; i++)
        {
            // move both objects to the end position
            miniGameAktivniPokusaj[i].transform.localPosition = new Vector3(krajnjaPozicijaXElemenataAktivnogPokusaja[i], krajnjaPozicijaYElemenataAktivnogPokusaja[i], 1f);
            if (elementJeResen[i])
            {
                miniGameAktivniPokusaj[i].SetActive(true);
                elementJePostavljen[i] = true;
            }
            else
            {
                miniGameAktivniPokusaj[i].SetActive(false);
                elementJePostavljen[i] = false;
                // -1 marks an empty slot. The save file writes it as 0 because it stores kind+1.
                vrstaElementaKojiJePostavljen[i] = -1;
            }
        }
    }

    /// <summary>
    /// Rebuilds the Player file of the active player as one fixed-width digit string. When
    /// levelZavrsen is 1, it updates level-completion fields and zeroes the in-progress board
    /// fields. Otherwise it saves the current board, score, time and attempts. Reads go up to
    /// offset 3080, so a shorter file makes the indexer throw IndexOutOfRangeException.
    /// </summary>
    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
    {
        int temp = levelZavrsen;
        string s;
        string karakteristikeIgraca = "A2";
        docpath = Application.persistentDataPath;
        // The file name uses activePlayerIndex+1, so index 0 reads Player1.text in
        // Application.persistentDataPath.
        s = File.ReadAllText(docpath + "/Player" + Convert.ToString(this.activePlayerIndex + 1) + ".text");
        // The first two characters are always replaced by A2. Characters 2 to 19 are copied
        // unchanged.
        for (int i = 2; i < 20; i++)
        {
            karakteristikeIgraca = karakteristikeIgraca + s[i];
        }

        // update max level
        int temMaxLevelBrojLeveli = this.brojLevela;

        int temMaxLevelBrojLeveliStotine;
        // Splits brojLevela into three digits. For example, 47 gives 0, 4 and 7. Each field here
        // assumes values below 1000, since a larger hundreds part turns into more than one
        // character and shifts every later offset.
        temMaxLevelBrojLeveliStotine = (int)temMaxLevelBrojLeveli / 100;
        temMaxLevelBrojLeveli = temMaxLevelBrojLeveli % 100;

        int temMaxLevelBrojLeveliDesetice;
        temMaxLevelBrojLeveliDesetice = (int)temMaxLevelBrojLeveli / 10;
        temMaxLevelBrojLeveli = temMaxLevelBrojLeveli % 10;

        int temMaxLevelBrojLeveliJedinice;
        temMaxLevelBrojLeveliJedinice = temMaxLevelBrojLeveli;

        // tajmer Level Completed
        if (temp == 1)
        {
            // Preuzet maxLevel za korisnika
            int tempMaxLevel = (s[20] - 48) * 100 + (s[21] - 48) * 10 + ((s[22] - 48));

            // Offsets 20 to 22 hold the stored maximum level, read digit by digit as character
            // minus 48. It is replaced only when the level is completed and the stored value does
            // not exceed brojLevela. For example, "012" with brojLevela 15 becomes "015", while
            // "020" stays.
            if (tempMaxLevel <= this.brojLevela)
            {
                // Story mode i 0 i 1 score mode level completed
                karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojLeveliStotine);
                karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojLeveliDesetice);
                karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojLeveliJedinice);
            }
            else
            {
                // Story mode i 0 i 1 score mode level completed
                karakteristikeIgraca = karakteristikeIgraca + s[20];
                karakteristikeIgraca = karakteristikeIgraca + s[21];
                karakteristikeIgraca = karakteristikeIgraca + s[22];
            }

        }
        else
        {
            // Story mode i 0 i 1 score mode level completed
            karakteristikeIgraca = karakteristikeIgraca + s[20];
            karakteristikeIgraca = karakteristikeIgraca + s[21];
            karakteristikeIgraca = karakteristikeIgraca + s[22];
        }

        // Story mode i 0 i 1 score mode level completed
        temMaxLevelBrojLeveli = this.brojLevela;
        temMaxLevelBrojLeveliStotine = (int)temMaxLevelBrojLeveli / 100;
        temMaxLevelBrojLeveli = temMaxLevelBrojLeveli % 100;
        temMaxLevelBrojLeveliDesetice = (int)temMaxLevelBrojLeveli / 10;
        temMaxLevelBrojLeveli = temMaxLevelBrojLeveli % 10;
        temMaxLevelBrojLeveliJedinice = temMaxLevelBrojLeveli;

        // Offsets 23 to 25 hold "000" when the level is completed. Otherwise they hold brojLevela
        // as three digits.
        if (temp == 1)
        {
            karakteristikeIgraca = karakteristikeIgraca + "0";
            karakteristikeIgraca = karakteristikeIgraca + "0";
            karakteristikeIgraca = karakteristikeIgraca + "0";
        }
        else
        {
            karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojLeveliStotine);
            karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojLeveliDesetice);
            karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojLeveliJedinice);
        }

        // Score mode broj poena skor
        temMaxLevelBrojLeveli = this.currentPlayerBrojPoena;

        int temMaxLevelBrojPoenaMiliona;
        // Offsets 26 to 32 hold currentPlayerBrojPoena as seven digits. For example, 2300 becomes
        // "0002300". On completion they hold seven zeros.
        temMaxLevelBrojPoenaMiliona = (int)temMaxLevelBrojLeveli / 1000000;
        temMaxLevelBrojLeveli = temMaxLevelBrojLeveli % 1000000;

        int temMaxLevelBrojPoenaStotine;
        temMaxLevelBrojPoenaStotine = (int)temMaxLevelBrojLeveli / 100000;
        temMaxLevelBrojLeveli = temMaxLevelBrojLeveli % 100000;

        int temMaxLevelBrojPoenaDesetice;
        temMaxLevelBrojPoenaDesetice = (int)temMaxLevelBrojLeveli / 10000;
        temMaxLevelBrojLeveli = temMaxLevelBrojLeveli % 10000;

        int temMaxLevelBrojPoenaHiljada;
        temMaxLevelBrojPoenaHiljada = (int)temMaxLevelBrojLeveli / 1000;
        temMaxLevelBrojLeveli = temMaxLevelBrojLeveli % 1000;

        int temMaxLevelBrojPoenaStotina;
        temMaxLevelBrojPoenaStotina = (int)temMaxLevelBrojLeveli / 100;
        temMaxLevelBrojLeveli = temMaxLevelBrojLeveli % 100;

        int temMaxLevelBrojPoenaDesetica;
        temMaxLevelBrojPoenaDesetica = (int)temMaxLevelBrojLeveli / 10;
        temMaxLevelBrojLeveli = temMaxLevelBrojLeveli % 10;

        int temMaxLevelBrojPoenaJednica;
        temMaxLevelBrojPoenaJednica = temMaxLevelBrojLeveli;

        if (temp == 1)
        {
            // Timed level completed nema poena
            karakteristikeIgraca = karakteristikeIgraca + "0000000";
        }
        else
        {
            karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojPoenaMiliona);
            karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojPoenaStotine);
            karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojPoenaDesetice);
            karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojPoenaHiljada);
            karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojPoenaStotina);
            karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojPoenaDesetica);
            karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojPoenaJednica);
        }

        if (temp == 1)
        {
            // On completion the time field holds the full timed-mode length. Otherwise it holds
            // the remaining time, both in seconds.
            temMaxLevelBrojLeveli = this.UKUPNO_VREME_IGRANJA_TIMED_MODE; // u sec
        }
        else
        {
            temMaxLevelBrojLeveli = this.currentPlayerPreostaloVreme; // u sec
        }

        int temSec;
        // Writes minutes and seconds as mmss at offsets 33 to 36. For example, 125 seconds gives 2
        // minutes 5 seconds, "0205".
        temSec = temMaxLevelBrojLeveli % 60;
        temMaxLevelBrojLeveli = (int)temMaxLevelBrojLeveli / 60;
        int temBrojMinutaDesetice;
        temBrojMinutaDesetice = (int)temMaxLevelBrojLeveli / 10;
        temMaxLevelBrojLeveli = temMaxLevelBrojLeveli % 10;
        int temBrojMinutaJedinice;
        temBrojMinutaJedinice = temMaxLevelBrojLeveli;

        int temBrojSec;
        temBrojSec = (int)temSec / 10;
        temSec = temSec % 10;
        int temBrojSecDesetice;
        temBrojSecDesetice = temBrojSec;
        int temBrojSecJedinice;
        temBrojSecJedinice = temSec;
        karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temBrojMinutaDesetice);
        karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temBrojMinutaJedinice);
        karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temBrojSecDesetice);
        karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temBrojSecJedinice);

        // Timed Mode Relaxed true(Ako je Time started mode) or false(Ako je untimed mode)
        // Ovo nam treba kako bi znali da na continue da sa datog levela
        temMaxLevelBrojLeveli = this.currentPlayerTimedRelaxedMode;
        int temTimedMode;
        temTimedMode = temMaxLevelBrojLeveli;
        // Offset 37 holds currentPlayerTimedRelaxedMode. It keeps the layout only while that value
        // is a single digit.
        karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temTimedMode);

        // Offsets 38 to 40 are copied unchanged.
        karakteristikeIgraca = karakteristikeIgraca + s[38];
        karakteristikeIgraca = karakteristikeIgraca + s[39];
        karakteristikeIgraca = karakteristikeIgraca + s[40];

        // store LastLevelCompleted
        temMaxLevelBrojLeveli = this.brojLevela;
        temMaxLevelBrojLeveliStotine = (int)temMaxLevelBrojLeveli / 100;
        temMaxLevelBrojLeveli = temMaxLevelBrojLeveli % 100;
        temMaxLevelBrojLeveliDesetice = (int)temMaxLevelBrojLeveli / 10;
        temMaxLevelBrojLeveli = temMaxLevelBrojLeveli % 10;
        temMaxLevelBrojLeveliJedinice = temMaxLevelBrojLeveli;
        // Offsets 41 to 43 always get brojLevela as three digits, whether or not the level was
        // completed.
        karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojLeveliStotine);
        karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojLeveliDesetice);
        karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojLeveliJedinice);

        // zakljucavanje mini igrica Story mode - ne dira se u ovom slucaju
        for (int i = 44; i < 100; i++)
        {
            // Offsets 44 to 299 are copied unchanged.
            karakteristikeIgraca = karakteristikeIgraca + s[i];
        }


        // brojaci za score mode
        for (int i = 100; i < 300; i++)
        {
            karakteristikeIgraca = karakteristikeIgraca + s[i];
        }
        // One star digit per level starts at offset 300. Copying resumes at 420 below, so the
        // layout stays aligned only when UKUPAN_BROJ_NIVOA is 120.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            // i je index nivoa
            if (i == this.brojLevela - 1) // Trenutno zavrseni level
            {
                // Postavljanje osvojenog broja zvezdica
                if (temp == 1)
                {
                    // On completion the stored stars for this level are kept unless the new count
                    // is higher. For example, stored '2' with 3 earned writes 3, and stored '3'
                    // with 2 earned keeps '3'.
                    int tempBrojZvezdicaIzScoreMode = (s[300 + i] - 48);
                    if (this.currentPlayerOsvojenBrojZvezdica > tempBrojZvezdicaIzScoreMode)
                    {
                        karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(this.currentPlayerOsvojenBrojZvezdica);
                    }
                    else
                    {
                        karakteristikeIgraca = karakteristikeIgraca + s[300 + i];
                    }
                }
                else
                {
                    karakteristikeIgraca = karakteristikeIgraca + s[300 + i];
                }
            }
            else
            {
                karakteristikeIgraca = karakteristikeIgraca + s[300 + i];
            }
        }
        // Offsets 420 to 999 are copied unchanged.
        for (int i = 420; i < 1000; i++)
        {
            karakteristikeIgraca = karakteristikeIgraca + s[i];
        }
        // brojaci za time mode
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            // i je index nivoa
            if (i == this.brojLevela - 1 && temp == 1) // Trenutno zavrseni level
            {
                // populacija time moda za trenutni lvl
                int pregledOstvarenog_rekorda = 1000000 * (s[1000 + 10 * i] - 48)
                 + 100000 * (s[1000 + 10 * i + 1] - 48)
                + 10000 * (s[1000 + 10 * i + 2] - 48)
                + 1000 * (s[1000 + 10 * i + 3] - 48)
                + 100 * (s[1000 + 10 * i + 4] - 48)
                + 10 * (s[1000 + 10 * i + 5] - 48)
                + (s[1000 + 10 * i + 6] - 48);

                // Only the first seven characters are read as the stored record. A higher score
                // replaces all ten characters. For example, "0001500..." with 2300 points becomes
                // "0002300000".
                if (this.currentPlayerBrojPoena > pregledOstvarenog_rekorda)
                {
                    temMaxLevelBrojLeveli = this.currentPlayerBrojPoena;

                    temMaxLevelBrojPoenaMiliona = (int)temMaxLevelBrojLeveli / 1000000;
                    temMaxLevelBrojLeveli = temMaxLevelBrojLeveli % 1000000;

                    temMaxLevelBrojPoenaStotine = (int)temMaxLevelBrojLeveli / 100000;
                    temMaxLevelBrojLeveli = temMaxLevelBrojLeveli % 100000;

                    temMaxLevelBrojPoenaDesetice = (int)temMaxLevelBrojLeveli / 10000;
                    temMaxLevelBrojLeveli = temMaxLevelBrojLeveli % 10000;

                    temMaxLevelBrojPoenaHiljada = (int)temMaxLevelBrojLeveli / 1000;
                    temMaxLevelBrojLeveli = temMaxLevelBrojLeveli % 1000;

                    temMaxLevelBrojPoenaStotina = (int)temMaxLevelBrojLeveli / 100;
                    temMaxLevelBrojLeveli = temMaxLevelBrojLeveli % 100;

                    temMaxLevelBrojPoenaDesetica = (int)temMaxLevelBrojLeveli / 10;
                    temMaxLevelBrojLeveli = temMaxLevelBrojLeveli % 10;

                    temMaxLevelBrojPoenaJednica = temMaxLevelBrojLeveli;


                    karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojPoenaMiliona);
                    karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojPoenaStotine);
                    karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojPoenaDesetice);
                    karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojPoenaHiljada);
                    karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojPoenaStotina);
                    karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojPoenaDesetica);
                    karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temMaxLevelBrojPoenaJednica);

                    // The last three characters of the record field are written as zeros whenever
                    // a new record is stored.
                    karakteristikeIgraca = karakteristikeIgraca + "000";

                }
                else
                {
                    // With no new record, all ten characters of this level are copied as they
                    // were.
                    karakteristikeIgraca = karakteristikeIgraca + s[1000 + 10 * i];
                    karakteristikeIgraca = karakteristikeIgraca + s[1000 + 10 * i + 1];
                    karakteristikeIgraca = karakteristikeIgraca + s[1000 + 10 * i + 2];
                    karakteristikeIgraca = karakteristikeIgraca + s[1000 + 10 * i + 3];
                    karakteristikeIgraca = karakteristikeIgraca + s[1000 + 10 * i + 4];
                    karakteristikeIgraca = karakteristikeIgraca + s[1000 + 10 * i + 5];
                    karakteristikeIgraca = karakteristikeIgraca + s[1000 + 10 * i + 6];
                    karakteristikeIgraca = karakteristikeIgraca + s[1000 + 10 * i + 7];
                    karakteristikeIgraca = karakteristikeIgraca + s[1000 + 10 * i + 8];
                    karakteristikeIgraca = karakteristikeIgraca + s[1000 + 10 * i + 9];
                }
            }
            else
            {
                karakteristikeIgraca = karakteristikeIgraca + s[1000 + 10 * i];
                karakteristikeIgraca = karakteristikeIgraca + s[1000 + 10 * i + 1];
                karakteristikeIgraca = karakteristikeIgraca + s[1000 + 10 * i + 2];
                karakteristikeIgraca = karakteristikeIgraca + s[1000 + 10 * i + 3];
                karakteristikeIgraca = karakteristikeIgraca + s[1000 + 10 * i + 4];
                karakteristikeIgraca = karakteristikeIgraca + s[1000 + 10 * i + 5];
                karakteristikeIgraca = karakteristikeIgraca + s[1000 + 10 * i + 6];
                karakteristikeIgraca = karakteristikeIgraca + s[1000 + 10 * i + 7];
                karakteristikeIgraca = karakteristikeIgraca + s[1000 + 10 * i + 8];
                karakteristikeIgraca = karakteristikeIgraca + s[1000 + 10 * i + 9];
            }

        }

        // Offsets 2200 to 2999 are copied unchanged.
        for (int i = 2200; i < 3000; i++)
        {
            karakteristikeIgraca = karakteristikeIgraca + s[i];
        }

        // Za sledeci level ukupan broj pokusaja
        if (temp == 1)
        {
            // Offset 3000 holds the attempt count, a single digit from 0 to 7, or 0 on completion.
            karakteristikeIgraca = karakteristikeIgraca + "0";
        }
        else
        {
            temMaxLevelBrojLeveli = this.ukupanBrojPokusaja;
            int temUkupanBrojPokusaja;
            temUkupanBrojPokusaja = temMaxLevelBrojLeveli;
            karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temUkupanBrojPokusaja);
        }

        if (temp == 1)
        {
            // Offsets 3001 to 3004 hold the four target kinds, one digit each.
            karakteristikeIgraca = karakteristikeIgraca + "0000";
        }
        else
        {
            // Za sledeci level niz trazenog elementa
            for (int i = 0; i < 4; i++)
            {
                temMaxLevelBrojLeveli = this.trazeniNiz[i];
                int temNizTrazenogElementa;
                temNizTrazenogElementa = temMaxLevelBrojLeveli;
                karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temNizTrazenogElementa);
            }
        }

        if (temp == 1)
        {
            karakteristikeIgraca = karakteristikeIgraca + "0000";
        }
        else
        {
            // Za sledeci level niz boolova da li je element resen na svojoj polozaj
            for (int i = 0; i < 4; i++)
            {
                if (this.elementJeResen[i] == true)
                {
                    // Offsets 3005 to 3008 hold the solved flags as 1 or 0.
                    karakteristikeIgraca = karakteristikeIgraca + "1";
                }
                else
                {
                    karakteristikeIgraca = karakteristikeIgraca + "0";
                }   
            }
        }

        if (temp == 1)
        {
            karakteristikeIgraca = karakteristikeIgraca + "0000";
        }
        else
        {
            // Za sledeci level niz boolova da li je element postavljen
            for (int i = 0; i < 4; i++)
            {
                if (this.elementJePostavljen[i] == true)
                {
                    // Offsets 3009 to 3012 hold the placed flags as 1 or 0.
                    karakteristikeIgraca = karakteristikeIgraca + "1";
                }
                else
                {
                    karakteristikeIgraca = karakteristikeIgraca + "0";
                }
            }
        }

        if (temp == 1)
        {
            karakteristikeIgraca = karakteristikeIgraca + "0000";
        }
        else
        {
            // Za sledeci level niz vrste elemnta koji je postavljen
            for (int i = 0; i < 4; i++)
            {
                // Kinds are stored as kind+1 at offsets 3013 to 3016, so the empty value -1 is
                // written as 0.
                temMaxLevelBrojLeveli = this.vrstaElementaKojiJePostavljen[i] + 1;
                int tempVrstaElementaKojiJePostavljen;
                tempVrstaElementaKojiJePostavljen = temMaxLevelBrojLeveli;
                karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(tempVrstaElementaKojiJePostavljen);
            }
        }

        if (temp == 1)
        {
            // The 32 zeros written on completion match BROJ_ELEMENATA entries, covering offsets
            // 3017 to 3048. That count must be 32 for the copy at 3081 to stay aligned.
            karakteristikeIgraca = karakteristikeIgraca + "00000000";
            karakteristikeIgraca = karakteristikeIgraca + "00000000";
            karakteristikeIgraca = karakteristikeIgraca + "00000000";
            karakteristikeIgraca = karakteristikeIgraca + "00000000";
        }
        else
        {
            // Za sledeci level niz za ranije pokusaje
            for (int i = 0; i < BROJ_ELEMENATA; i++)
            {
                // History kinds are stored as kind+1, which keeps each entry a single digit as
                // long as kinds stay below 9.
                temMaxLevelBrojLeveli = this.ranijiPokusaji[i] + 1;
                int temRanijiPokusaji;
                temRanijiPokusaji = temMaxLevelBrojLeveli;
                karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temRanijiPokusaji);
            }
        }

        if (temp == 1)
        {
            karakteristikeIgraca = karakteristikeIgraca + "00000000";
            karakteristikeIgraca = karakteristikeIgraca + "00000000";
            karakteristikeIgraca = karakteristikeIgraca + "00000000";
            karakteristikeIgraca = karakteristikeIgraca + "00000000";
        }
        else
        {
            // Za sledeci level niz za success ranije pokusaje
            for (int i = 0; i < BROJ_ELEMENATA; i++)
            {
                // Success marks are stored as mark+1 at offsets 3049 to 3080, so unscored -1
                // becomes 0 and scored 0, 1 and 2 become 1, 2 and 3.
                temMaxLevelBrojLeveli = this.uspesnostRanijiPokusaji[i] + 1;
                int temUspesnostRanijiPokusaji;
                temUspesnostRanijiPokusaji = temMaxLevelBrojLeveli;
                karakteristikeIgraca = karakteristikeIgraca + System.Convert.ToString(temUspesnostRanijiPokusaji);
            }
        }


        // Nisu dotican nizovi svih story bloka
        for (int i = 3081; i < s.Length; i++)
        {
            // Everything from offset 3081 to the end of the old file is carried over unchanged.
            karakteristikeIgraca = karakteristikeIgraca + s[i];
        }

        // The rebuilt string replaces the whole file at the same path it was read from.
        File.WriteAllText(docpath + "/Player" + Convert.ToString(this.activePlayerIndex + 1) + ".text", karakteristikeIgraca);
    }
}
