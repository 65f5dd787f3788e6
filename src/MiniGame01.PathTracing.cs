/*
 * Traces pipe-style links across a grid of cells, marks the cells each trace passes through,
 * redraws every cell's sprite to match, and reports whether the trace from the start cells reached
 * the end cells. PrikaziElemente runs the whole pass. It resets two marker arrays, seeds cells 0-2
 * as the start, and calls PostojiVezaSaSledecimElementomIzlaznogNiza once per step until no step
 * is found. It then does the same from cells 53-55 with PostojiVezaSaSledecimElementomUlaznogNiza.
 * Each step method reads the current cell and its open side, and writes the next cell and its open
 * side back into the shared fields indexTekucegElementa and slobodnaVezaZaNaredniElement, so the
 * loop feeds each step's output into the next call. Each cell's two openings come from veza1 and
 * veza2, coded as 1 for left (index-1), 3 for right (index+1), 2 for up (index-10) and 4 for down
 * (index+10).
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class MiniGame01 : MonoBehaviour {

    /// <summary>
    /// Maps a cell index to its grid column. The first row holds indices 0-12 in columns 1-13, and
    /// each later row of ten starts at column 4, so index 3 (column 4) sits directly above index 13
    /// (column 4). That alignment is why the step methods can use ±10 for vertical moves.
    /// </summary>
    public int VratiKolonuElementa(int index)
    {
        int indeks = index;
        int kolona = 0;
        // Indices 0-12 form the first row, so column = index + 1; for example, index 2 gives
        // column 3.
        if (indeks < 13)
        {
            kolona = indeks + 1;
        }
        // The second row begins at column 4, so index 13 gives 13 - 9 = 4 and index 22 gives 13.
        if (indeks >= 13 && indeks < 23)
        {
            kolona = indeks - 9;
        }
        // The third row works the same way: index 23 gives 4 and index 32 gives 13.
        if (indeks >= 23 && indeks < 33)
        {
            kolona = indeks - 19;
        }
        if (indeks >= 33 && indeks < 43)
        {
            kolona = indeks - 29;
        }
        // This branch has no upper bound, so the end cells continue past column 13: index 52 gives
        // 13, 53 gives 14 and 55 gives 16. That puts 53 immediately right of 52.
        if (indeks >= 43)
        {
            kolona = indeks - 39;
        }
        return kolona;
    }


    /// <summary>
    /// Runs one full trace-and-redraw pass and returns true when the start trace reached cell 53.
    /// The result is also stored in putJeNadjen. Both marker arrays, indexTekucegElementa and
    /// slobodnaVezaZaNaredniElement are overwritten on every call, so no state carries over between
    /// passes.
    /// </summary>
    public bool PrikaziElemente()
    {
        bool odgovor = false;
        int brojac;
        // -100 means "not on this trace" and 0 means "on it". Clearing both arrays first stops
        // markers from an earlier board layout from surviving a rotation.
        for (brojac = 0; brojac < BROJ_ELEMENATA; brojac++)
        {
            indexIzlaznogNiza[brojac] = -100;
            indexUlaznogNiza[brojac] = -100;
        }
        // Cells 0, 1 and 2 always count as part of the start trace, even if no link reaches them,
        // so they are drawn lit.
        indexIzlaznogNiza[0] = 0;
        indexIzlaznogNiza[1] = 0;
        indexIzlaznogNiza[2] = 0;
        indexTekucegElementa = 2;
        // The walk begins at cell 2 with its right side open, so the first step checks whether
        // cell 3 opens to the left (side 1).
        slobodnaVezaZaNaredniElement = 3;
        bool postojiMinimalnoJednaVezaIzlaznogNiza = true;
        // Each call either advances one cell and returns true, or finds no matching neighbour and
        // returns false, which ends the walk. The loop condition is the only exit.
        while (postojiMinimalnoJednaVezaIzlaznogNiza)
        {
            postojiMinimalnoJednaVezaIzlaznogNiza = PostojiVezaSaSledecimElementomIzlaznogNiza(indexTekucegElementa, slobodnaVezaZaNaredniElement);
        }


        // The end trace is seeded the same way, with cells 53, 54 and 55 marked, and it walks in
        // the opposite direction.
        indexUlaznogNiza[55] = 0;
        indexUlaznogNiza[54] = 0;
        indexUlaznogNiza[53] = 0;
        indexTekucegElementa = 53;
        // The walk starts at cell 53 with its left side open, so the first step checks whether
        // cell 52 opens to the right (side 3).
        slobodnaVezaZaNaredniElement = 1;
        bool postojiMinimalnoJednaVezaUlaznogNiza = true;
        while (postojiMinimalnoJednaVezaUlaznogNiza)
        {
            postojiMinimalnoJednaVezaUlaznogNiza = PostojiVezaSaSledecimElementomUlaznogNiza(indexTekucegElementa, slobodnaVezaZaNaredniElement);
        }

        // Redraws every cell from the prefab sprites in mustraMiniGameElementi, choosing the
        // sprite by the cell's piece value in element and its trace markers.
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            int indeks;
            // A cell on either trace uses the sprite six slots further on: element[i] = 2 on a
            // trace draws slot 8, and off any trace it draws slot 2. The seeded start and end
            // cells always take this branch.
            if (indexIzlaznogNiza[i] == 0 || indexUlaznogNiza[i] == 0)
            {
                indeks = element[i] + 6;
            }
            else
            {
                indeks = element[i];
            }
            // A cell that DaLiJeElementKamen reports for the current level draws slot 12, whatever
            // its trace markers say.
            if (!DaLiJeElementKamen(brojLevela, i))
            {
                miniGameElementi[i].GetComponent<SpriteRenderer>().sprite = mustraMiniGameElementi[indeks].GetComponent<SpriteRenderer>().sprite;
            }
            else
            {
                miniGameElementi[i].GetComponent<SpriteRenderer>().sprite = mustraMiniGameElementi[12].GetComponent<SpriteRenderer>().sprite;
            }
        }
        // Only the start trace decides success. indexIzlaznogNiza[53] was reset to -100 above, so
        // it is 0 only if a step walked into cell 53. The end trace's seeding of 53 uses the other
        // array and does not count.
        if (indexIzlaznogNiza[53] == 0)
        {
            odgovor = true;

        }
        // The outcome is kept in putJeNadjen as well as returned, so other code can read it
        // without running the pass again.
        putJeNadjen = odgovor;
        return odgovor;
    }

    /// <summary>
    /// Takes at most one step of the start trace. It looks at the neighbour on side
    /// slVezaZaNaredniEl of cell indTekEl. If that neighbour has the opposite opening in veza1 or
    /// veza2, the method marks it in indexIzlaznogNiza, moves indexTekucegElementa onto it, sets
    /// the open side to the neighbour's other opening, and returns true. Row range and edge guards
    /// stop moves that would wrap from one row's end to the next row's start.
    /// </summary>
    public bool PostojiVezaSaSledecimElementomIzlaznogNiza(int indTekEl, int slVezaZaNaredniEl)
    {
        bool odgovor = false;
        // Cells in the first row, indices 0-12. Up moves get no block here because there is no row
        // above.
        if (indTekEl < 13)
        {
            // Moving left (side 1) needs a neighbour that opens right (side 3).
            if (slVezaZaNaredniEl == 1)
            {
                if (veza1[indTekEl -  1] == 3)
                {
                    odgovor = true;
                    indexTekucegElementa =indTekEl - 1;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    // The neighbour's other opening becomes the side to leave by. For example, if
                    // veza1[3] = 1 and veza2[3] = 4, the trace enters 3 from the left and next
                    // heads down toward 13.
                    slobodnaVezaZaNaredniElement=veza2[indTekEl - 1];
                }
                // This check uses the parameter indTekEl rather than the just-updated field, so it
                // still tests the same neighbour. If both openings match, this branch runs last
                // and its values win.
                if (veza2[indTekEl - 1] == 3)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 1;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl - 1];
                }
            }

            // Cell 12 is the last cell in its row, and 13 is the start of the next row at column
            // 4, so a right move from 12 is blocked.
            if (slVezaZaNaredniEl == 3 && indTekEl < 12)
            {
                // Moving right (side 3) needs a neighbour that opens left (side 1). From the
                // seeded start, cell 2, this is the first check made.
                if (veza1[indTekEl + 1] == 1)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 1;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl + 1];
                }
                if (veza2[indTekEl + 1] == 1)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 1;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl + 1];
                }
            }
            // Moving down (side 4) goes +10 and needs the neighbour's up opening (side 2). For
            // example, cell 5 (column 6) moves down to 15, which is also column 6.
            if (slVezaZaNaredniEl == 4)
            {
                if (veza1[indTekEl + 10] == 2)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 10;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl + 10];
                }
                if (veza2[indTekEl + 10] == 2)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 10;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl + 10];
                }
            }
        }
        // Second row, indices 13-22. It is the first row that allows all four directions.
        if (indTekEl >= 13 && indTekEl < 23)
        {
            // Cell 13 is at column 4, and cell 12 sits at column 13 of the row above, so a left
            // move from 13 is blocked.
            if (slVezaZaNaredniEl == 1 && indTekEl > 13)
            {
                if (veza1[indTekEl - 1] == 3)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 1;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl - 1];
                }
                if (veza2[indTekEl - 1] == 3)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 1;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl - 1];
                }
            }

            // Cell 22 ends the row at column 13, and 23 starts the next row at column 4, so a
            // right move from 22 is blocked.
            if (slVezaZaNaredniEl == 3 && indTekEl < 22)
            {
                if (veza1[indTekEl + 1] == 1)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 1;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl + 1];
                }
                if (veza2[indTekEl + 1] == 1)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 1;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl + 1];
                }
            }
            // A down move lands on 23-32 directly below, since both rows span columns 4-13.
            if (slVezaZaNaredniEl == 4)
            {
                if (veza1[indTekEl + 10] == 2)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 10;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl + 10];
                }
                if (veza2[indTekEl + 10] == 2)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 10;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl + 10];
                }
            }
            // Moving up (side 2) goes -10 and needs the neighbour's down opening (side 4). For
            // example, 13 goes back to 3, both in column 4.
            if (slVezaZaNaredniEl == 2)
            {
                if (veza1[indTekEl - 10] == 4)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 10;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl - 10];
                }
                if (veza2[indTekEl - 10] == 4)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 10;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl - 10];
                }
            }

        }

        // Third row, indices 23-32. It uses the same four checks, with row edges at 23 and 32.
        if (indTekEl >= 23 && indTekEl < 33)
        {
            // The left edge is at 23, so a left move from 23 cannot reach 22 at the end of the row
            // above.
            if (slVezaZaNaredniEl == 1 && indTekEl > 23)
            {
                if (veza1[indTekEl - 1] == 3)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 1;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl - 1];
                }
                if (veza2[indTekEl - 1] == 3)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 1;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl - 1];
                }
            }

            // The right edge is at 32, so a right move from 32 cannot reach 33.
            if (slVezaZaNaredniEl == 3 && indTekEl < 32)
            {
                if (veza1[indTekEl + 1] == 1)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 1;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl + 1];
                }
                if (veza2[indTekEl + 1] == 1)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 1;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl + 1];
                }
            }
            // Down from this row lands on 33-42.
            if (slVezaZaNaredniEl == 4)
            {
                if (veza1[indTekEl + 10] == 2)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 10;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl + 10];
                }
                if (veza2[indTekEl + 10] == 2)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 10;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl + 10];
                }
            }
            // Up from this row lands on 13-22.
            if (slVezaZaNaredniEl == 2)
            {
                if (veza1[indTekEl - 10] == 4)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 10;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl - 10];
                }
                if (veza2[indTekEl - 10] == 4)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 10;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl - 10];
                }
            }

        }
        // Fourth row, indices 33-42, with edges at 33 and 42.
        if (indTekEl >= 33 && indTekEl < 43)
        {
            // The left edge is at 33.
            if (slVezaZaNaredniEl == 1 && indTekEl > 33)
            {
                if (veza1[indTekEl - 1] == 3)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 1;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl - 1];
                }
                if (veza2[indTekEl - 1] == 3)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 1;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl - 1];
                }
            }

            // The right edge is at 42.
            if (slVezaZaNaredniEl == 3 && indTekEl < 42)
            {
                if (veza1[indTekEl + 1] == 1)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 1;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl + 1];
                }
                if (veza2[indTekEl + 1] == 1)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 1;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl + 1];
                }
            }
            // Down from this row lands on 43-52, the last full row.
            if (slVezaZaNaredniEl == 4)
            {
                if (veza1[indTekEl + 10] == 2)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 10;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl + 10];
                }
                if (veza2[indTekEl + 10] == 2)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 10;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl + 10];
                }
            }
            // Up from this row lands on 23-32.
            if (slVezaZaNaredniEl == 2)
            {
                if (veza1[indTekEl - 10] == 4)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 10;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl - 10];
                }
                if (veza2[indTekEl - 10] == 4)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 10;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl - 10];
                }
            }

        }
        // Last row, indices 43-52. It has no down block because no row lies below.
        if (indTekEl >= 43 && indTekEl < 53)
        {
            // The left edge is at 43.
            if (slVezaZaNaredniEl == 1 && indTekEl > 43)
            {
                if (veza1[indTekEl - 1] == 3)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 1;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl - 1];
                }
                if (veza2[indTekEl - 1] == 3)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 1;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl - 1];
                }
            }

            // There is no right-edge guard here. From 52 (column 13), a right move checks 53
            // (column 14), which is how the start trace can reach cell 53 and make PrikaziElemente
            // report success.
            if (slVezaZaNaredniEl == 3)
            {
                if (veza1[indTekEl + 1] == 1)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 1;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl + 1];
                }
                if (veza2[indTekEl + 1] == 1)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 1;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl + 1];
                }
            }
            // Up from this row lands on 33-42.
            if (slVezaZaNaredniEl == 2)
            {
                if (veza1[indTekEl - 10] == 4)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 10;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl - 10];
                }
                if (veza2[indTekEl - 10] == 4)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 10;
                    indexIzlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl - 10];
                }
            }
        }
        // False means no neighbour matched. The shared fields are left unchanged in that case, so
        // they still hold the last cell reached.
        return odgovor;
    }

    /// <summary>
    /// Takes at most one step of the end trace, using the same neighbour and opening rules as the
    /// start-trace step. It marks cells in indexUlaznogNiza instead. Its bounds differ in two
    /// places: the first row requires indTekEl &gt; 1, and the last range runs up to BROJ_ELEMENATA
    /// so that the seeded cells 53-55 are covered.
    /// </summary>
    public bool PostojiVezaSaSledecimElementomUlaznogNiza(int indTekEl, int slVezaZaNaredniEl)
    {
        bool odgovor = false;
        // Cells 0 and 1 get no step from this method at all. Cells 2-12 are handled like the first
        // row of the start trace.
        if (indTekEl >1 && indTekEl < 13)
        {
            // A left move needs a neighbour that opens right (side 3). The second check again uses
            // the parameter, so a double match leaves the veza2 case in effect.
            if (slVezaZaNaredniEl == 1)
            {
                if (veza1[indTekEl - 1] == 3)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 1;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl - 1];
                }
                if (veza2[indTekEl - 1] == 3)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 1;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl - 1];
                }
            }

            // A right move from 12 is blocked for the same row-wrap reason as in the start trace.
            if (slVezaZaNaredniEl == 3 && indTekEl < 12)
            {
                if (veza1[indTekEl + 1] == 1)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 1;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl + 1];
                }
                if (veza2[indTekEl + 1] == 1)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 1;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl + 1];
                }
            }
            // Down from the first row uses +10, so cell 3 leads to 13.
            if (slVezaZaNaredniEl == 4)
            {
                if (veza1[indTekEl + 10] == 2)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 10;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl + 10];
                }
                if (veza2[indTekEl + 10] == 2)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 10;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl + 10];
                }
            }
        }
        // Second row, indices 13-22, with the same four directions and row edges at 13 and 22 as
        // the start-trace step.
        if (indTekEl >= 13 && indTekEl < 23)
        {
            if (slVezaZaNaredniEl == 1 && indTekEl > 13)
            {
                if (veza1[indTekEl - 1] == 3)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 1;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl - 1];
                }
                if (veza2[indTekEl - 1] == 3)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 1;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl - 1];
                }
            }

            if (slVezaZaNaredniEl == 3 && indTekEl < 22)
            {
                if (veza1[indTekEl + 1] == 1)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 1;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl + 1];
                }
                if (veza2[indTekEl + 1] == 1)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 1;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl + 1];
                }
            }
            if (slVezaZaNaredniEl == 4)
            {
                if (veza1[indTekEl + 10] == 2)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 10;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl + 10];
                }
                if (veza2[indTekEl + 10] == 2)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 10;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl + 10];
                }
            }
            // Up from the second row leads back into the first row, for example 22 to 12, both in
            // column 13.
            if (slVezaZaNaredniEl == 2)
            {
                if (veza1[indTekEl - 10] == 4)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 10;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl - 10];
                }
                if (veza2[indTekEl - 10] == 4)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 10;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl - 10];
                }
            }

        }
        // Third row, indices 23-32, with edges at 23 and 32.
        if (indTekEl >= 23 && indTekEl < 33)
        {
            if (slVezaZaNaredniEl == 1 && indTekEl > 23)
            {
                if (veza1[indTekEl - 1] == 3)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 1;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl - 1];
                }
                if (veza2[indTekEl - 1] == 3)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 1;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl - 1];
                }
            }

            if (slVezaZaNaredniEl == 3 && indTekEl < 32)
            {
                if (veza1[indTekEl + 1] == 1)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 1;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl + 1];
                }
                if (veza2[indTekEl + 1] == 1)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 1;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl + 1];
                }
            }
            if (slVezaZaNaredniEl == 4)
            {
                if (veza1[indTekEl + 10] == 2)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 10;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl + 10];
                }
                if (veza2[indTekEl + 10] == 2)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 10;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl + 10];
                }
            }
            // An up move needs the cell above to open down (side 4).
            if (slVezaZaNaredniEl == 2)
            {
                if (veza1[indTekEl - 10] == 4)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 10;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl - 10];
                }
                if (veza2[indTekEl - 10] == 4)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 10;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl - 10];
                }
            }

        }
        // Fourth row, indices 33-42, with edges at 33 and 42.
        if (indTekEl >= 33 && indTekEl < 43)
        {
            if (slVezaZaNaredniEl == 1 && indTekEl > 33)
            {
                if (veza1[indTekEl - 1] == 3)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 1;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl - 1];
                }
                if (veza2[indTekEl - 1] == 3)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 1;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl - 1];
                }
            }

            if (slVezaZaNaredniEl == 3 && indTekEl < 42)
            {
                if (veza1[indTekEl + 1] == 1)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 1;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl + 1];
                }
                if (veza2[indTekEl + 1] == 1)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 1;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl + 1];
                }
            }
            // Down from here reaches 43-52, the row this trace starts beside.
            if (slVezaZaNaredniEl == 4)
            {
                if (veza1[indTekEl + 10] == 2)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 10;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl + 10];
                }
                if (veza2[indTekEl + 10] == 2)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 10;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl + 10];
                }
            }
            if (slVezaZaNaredniEl == 2)
            {
                if (veza1[indTekEl - 10] == 4)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 10;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl - 10];
                }
                if (veza2[indTekEl - 10] == 4)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 10;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl - 10];
                }
            }

        }
        // Covers the last row 43-52 and every index after it up to BROJ_ELEMENATA, which includes
        // the seeded cells 53-55. Cell 55 is written in PrikaziElemente, so the arrays must hold
        // at least 56 entries.
        if (indTekEl >= 43 && indTekEl < BROJ_ELEMENATA)
        {
            // The seeded first step lands here. With indTekEl = 53 and side 1, this checks whether
            // cell 52 opens right (side 3).
            if (slVezaZaNaredniEl == 1 && indTekEl > 43)
            {
                if (veza1[indTekEl - 1] == 3)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 1;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl - 1];
                }
                if (veza2[indTekEl - 1] == 3)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 1;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl - 1];
                }
            }

            // There is no right-edge guard, so a right move from 52 checks 53, and a right move
            // from 53 checks 54.
            if (slVezaZaNaredniEl == 3)
            {
                if (veza1[indTekEl + 1] == 1)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 1;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl + 1];
                }
                if (veza2[indTekEl + 1] == 1)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl + 1;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl + 1];
                }
            }
            // An up move from any cell in this range checks the cell ten indices lower, for
            // example 45 to 35.
            if (slVezaZaNaredniEl == 2)
            {
                if (veza1[indTekEl - 10] == 4)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 10;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza2[indTekEl - 10];
                }
                if (veza2[indTekEl - 10] == 4)
                {
                    odgovor = true;
                    indexTekucegElementa = indTekEl - 10;
                    indexUlaznogNiza[indexTekucegElementa] = 0;
                    slobodnaVezaZaNaredniElement = veza1[indTekEl - 10];
                }
            }
        }
        // As in the start-trace step, false leaves indexTekucegElementa and
        // slobodnaVezaZaNaredniElement as they were, which ends the calling loop.
        return odgovor;
    }
}
