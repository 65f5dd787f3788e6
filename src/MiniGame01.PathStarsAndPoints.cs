/*
 * Runs the end-of-level reward sequence: a path of stars is oriented, nudged at corners and faded
 * in one after another, then one +100 point display per star triple flies off, fades and adds to
 * the score. SetDataForAnimationZvezdiceResenNivo must run first; it resets the per-star state,
 * sets each triple's rotation from the path direction and commits the nudged positions.
 * AnimirajZvezdiceResenNivo is then called once per frame and returns true when every star has had
 * time to finish. PostaviParametreZaPocetakAnimacijePoena resets the point timers and durations,
 * and AnimirajPoene is then called once per frame to start, move, fade and retire each point
 * display. The flag animiranjePoena, shared with the rest of the class, ends each AnimirajPoene
 * call true only while some point display is moving.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public partial class MiniGame01 : MonoBehaviour
{
    /// <summary>
    /// Prepares every star slot for a new fade-in. Each slot is activated at its base position,
    /// made fully transparent, rotated to follow the path, and shifted 20 units if it sits on a
    /// corner.
    /// </summary>
    public void SetDataForAnimationZvezdiceResenNivo()
    {
        // This shared clock is the one AnimirajZvezdiceResenNivo measures each star's start delay
        // against, so it must be zero before the first frame.
        timeOfAnimationZvezdiceResenNivo = 0;
        for (int i = 0; i < BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA; i++)
        {
            // Zero time, size and alpha keep every star invisible and at zero scale until
            // AnimirajZvezdiceResenNivo ramps it up.
            timeOfAnimationPojedinacneZvezdice[i] = 0;
            animacijaPojedinacneZvezdiceResenNivo[i] = false;
            alphaPojedinacneZvezdice[i] = 0;
            sizePojedinacneZvezdice[i] = 0;
        }
        // Corner nudges go into the New arrays so the comparisons below keep reading unshifted
        // positions. The middle star of one triple is also the previous or next star for its
        // neighbours, and moving it in place would change their results.
        for (int i = 0; i < BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA; i++)
        {
            pozicijaXZvezdicaResenNivoNew[i] = pozicijaXZvezdicaResenNivo[i];
            pozicijaYZvezdicaResenNivoNew[i] = pozicijaYZvezdicaResenNivo[i];
        }
        for (int i = 0; i < BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA; i++)
        {
            zvezdicaResenNivo[i].SetActive(true);
            zvezdicaResenNivo[i].transform.localPosition = new Vector3(pozicijaXZvezdicaResenNivo[i], pozicijaYZvezdicaResenNivo[i], 1);
            // Stars come in triples and only the middle one (i % 3 == 1) decides rotation. For i =
            // 4, blok is 0, so the middle stars 1, 4 and 7 are compared and the triple 3..5 is
            // rotated.
            if (i % 3 == 1)
            {
                int blok = i / 3 - 1;
                // i < 4 leaves only i = 1, where blok would be -1 and the previous middle star
                // would not exist. The upper bound keeps 3 * (blok + 2) + 1 inside the placed
                // stars: with 15 stars, i must be above 8, so the triples around stars 10 and 13
                // keep angle 0 and are never compared.
                if (i < 4 || i > ukupanBrojZvezdicaKojeTrebaPostaviti - 7)
                {
                    rotacijaZvezdiceResenNivo[i - 1] = 0;
                    rotacijaZvezdiceResenNivo[i] = 0;
                    rotacijaZvezdiceResenNivo[i + 1] = 0;
                }
                else
                {

                    // The twelve blocks cover four incoming directions (larger X, smaller Y,
                    // smaller X, larger Y between the previous and current middle stars), each
                    // followed by going straight or turning one of two ways. izrotiran lets only
                    // the first match apply. When nothing matches, this triple's entries in
                    // rotacijaZvezdiceResenNivo are left as they were.
                    bool izrotiran = false;
                    // Larger X, then larger Y: a corner. The middle star moves (-20, +20), and its
                    // angle -135 (225) lies halfway between the straight angles 180 and -90 of its
                    // neighbours, so the triple bends through the turn.
                    if (pozicijaXZvezdicaResenNivo[3 * blok + 1] < pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * blok + 1] == pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1] == pozicijaXZvezdicaResenNivo[3 * (blok + 2) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1] < pozicijaYZvezdicaResenNivo[3 * (blok + 2) + 1])
                    {
                        pozicijaXZvezdicaResenNivoNew[3 * (blok + 1) + 1] -= 20;
                        pozicijaYZvezdicaResenNivoNew[3 * (blok + 1) + 1] += 20;
                        // These are rotation angles in degrees.
                        rotacijaZvezdiceResenNivo[3 * (blok + 1)] = 180;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 1] = -135;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 2] = -90;
                        izrotiran = true;
                    }

                    // Straight toward larger X: all three stars face 180 and none moves.
                    if (!izrotiran && pozicijaXZvezdicaResenNivo[3 * blok + 1] < pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * blok + 1] == pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1] < pozicijaXZvezdicaResenNivo[3 * (blok + 2) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1] == pozicijaYZvezdicaResenNivo[3 * (blok + 2) + 1])
                    {
                        rotacijaZvezdiceResenNivo[3 * (blok + 1)] = 180;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 1] = 180;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 2] = 180;
                        izrotiran = true;
                    }

                    // Larger X, then smaller Y: the mirror of the first corner, nudged (-20, -20)
                    // with angles 180, 135, 90.
                    if (!izrotiran && pozicijaXZvezdicaResenNivo[3 * blok + 1] < pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * blok + 1] == pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1] == pozicijaXZvezdicaResenNivo[3 * (blok + 2) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1] > pozicijaYZvezdicaResenNivo[3 * (blok + 2) + 1])
                    {
                        pozicijaXZvezdicaResenNivoNew[3 * (blok + 1) + 1] -= 20;
                        pozicijaYZvezdicaResenNivoNew[3 * (blok + 1) + 1] -= 20;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1)] = 180;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 1] = 135;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 2] = 90;
                        izrotiran = true;
                    }

                    // Smaller Y, then larger X: nudged (+20, +20), turning from 90 through 135 to
                    // 180.
                    if (!izrotiran && pozicijaXZvezdicaResenNivo[3 * blok + 1] == pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * blok + 1] > pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1] < pozicijaXZvezdicaResenNivo[3 * (blok + 2) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1] == pozicijaYZvezdicaResenNivo[3 * (blok + 2) + 1])
                    {
                        pozicijaXZvezdicaResenNivoNew[3 * (blok + 1) + 1] += 20;
                        pozicijaYZvezdicaResenNivoNew[3 * (blok + 1) + 1] += 20;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1)] = 90;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 1] = 135;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 2] = 180;
                        izrotiran = true;
                    }

                    // Straight toward smaller Y: all three at 90, no nudge.
                    if (!izrotiran && pozicijaXZvezdicaResenNivo[3 * blok + 1] == pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * blok + 1] > pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1] == pozicijaXZvezdicaResenNivo[3 * (blok + 2) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1] > pozicijaYZvezdicaResenNivo[3 * (blok + 2) + 1])
                    {
                        rotacijaZvezdiceResenNivo[3 * (blok + 1)] = 90;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 1] = 90;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 2] = 90;
                        izrotiran = true;
                    }

                    // Smaller Y, then smaller X: nudged (-20, +20), turning from 90 through 45 to
                    // 0.
                    if (!izrotiran && pozicijaXZvezdicaResenNivo[3 * blok + 1] == pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * blok + 1] > pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1] > pozicijaXZvezdicaResenNivo[3 * (blok + 2) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1] == pozicijaYZvezdicaResenNivo[3 * (blok + 2) + 1])
                    {
                        pozicijaXZvezdicaResenNivoNew[3 * (blok + 1) + 1] -= 20;
                        pozicijaYZvezdicaResenNivoNew[3 * (blok + 1) + 1] += 20;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1)] = 90;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 1] = 45;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 2] = 0;
                        izrotiran = true;
                    }

                    // Smaller X, then smaller Y: nudged (+20, -20), turning from 0 through 45 to
                    // 90.
                    if (!izrotiran && pozicijaXZvezdicaResenNivo[3 * blok + 1] > pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * blok + 1] == pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1] == pozicijaXZvezdicaResenNivo[3 * (blok + 2) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1] > pozicijaYZvezdicaResenNivo[3 * (blok + 2) + 1])
                    {
                        pozicijaXZvezdicaResenNivoNew[3 * (blok + 1) + 1] += 20;
                        pozicijaYZvezdicaResenNivoNew[3 * (blok + 1) + 1] -= 20;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1)] = 0;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 1] = 45;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 2] = 90;
                        izrotiran = true;
                    }

                    // Straight toward smaller X: all three at 0, no nudge.
                    if (!izrotiran && pozicijaXZvezdicaResenNivo[3 * blok + 1] > pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * blok + 1] == pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1] > pozicijaXZvezdicaResenNivo[3 * (blok + 2) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1] == pozicijaYZvezdicaResenNivo[3 * (blok + 2) + 1])
                    {
                        rotacijaZvezdiceResenNivo[3 * (blok + 1)] = 0;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 1] = 0;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 2] = 0;
                        izrotiran = true;
                    }

                    // Smaller X, then larger Y: nudged (+20, +20), turning from 0 through -45 to
                    // -90.
                    if (!izrotiran && pozicijaXZvezdicaResenNivo[3 * blok + 1] > pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * blok + 1] == pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1] == pozicijaXZvezdicaResenNivo[3 * (blok + 2) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1] < pozicijaYZvezdicaResenNivo[3 * (blok + 2) + 1])
                    {
                        pozicijaXZvezdicaResenNivoNew[3 * (blok + 1) + 1] += 20;
                        pozicijaYZvezdicaResenNivoNew[3 * (blok + 1) + 1] += 20;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1)] = 0;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 1] = -45;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 2] = -90;
                        izrotiran = true;
                    }

                    // Larger Y, then smaller X: nudged (-20, -20), turning from -90 through -45 to
                    // 0.
                    if (!izrotiran && pozicijaXZvezdicaResenNivo[3 * blok + 1] == pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * blok + 1] < pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1] > pozicijaXZvezdicaResenNivo[3 * (blok + 2) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1] == pozicijaYZvezdicaResenNivo[3 * (blok + 2) + 1])
                    {
                        pozicijaXZvezdicaResenNivoNew[3 * (blok + 1) + 1] -= 20;
                        pozicijaYZvezdicaResenNivoNew[3 * (blok + 1) + 1] -= 20;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1)] = -90;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 1] = -45;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 2] = 0;
                        izrotiran = true;
                    }

                    // Straight toward larger Y: all three at -90, no nudge.
                    if (!izrotiran && pozicijaXZvezdicaResenNivo[3 * blok + 1] == pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * blok + 1] < pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1] == pozicijaXZvezdicaResenNivo[3 * (blok + 2) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1] < pozicijaYZvezdicaResenNivo[3 * (blok + 2) + 1])
                    {
                        rotacijaZvezdiceResenNivo[3 * (blok + 1)] = -90;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 1] = -90;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 2] = -90;
                        izrotiran = true;
                    }

                    // Larger Y, then larger X: nudged (+20, -20), turning from -90 through -135 to
                    // 180.
                    if (!izrotiran && pozicijaXZvezdicaResenNivo[3 * blok + 1] == pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * blok + 1] < pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1]
                        && pozicijaXZvezdicaResenNivo[3 * (blok + 1) + 1] < pozicijaXZvezdicaResenNivo[3 * (blok + 2) + 1]
                        && pozicijaYZvezdicaResenNivo[3 * (blok + 1) + 1] == pozicijaYZvezdicaResenNivo[3 * (blok + 2) + 1])
                    {
                        pozicijaXZvezdicaResenNivoNew[3 * (blok + 1) + 1] += 20;
                        pozicijaYZvezdicaResenNivoNew[3 * (blok + 1) + 1] -= 20;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1)] = -90;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 1] = -135;
                        rotacijaZvezdiceResenNivo[3 * (blok + 1) + 2] = 180;
                        izrotiran = true;
                    }
                }
                zvezdicaResenNivo[i - 1].transform.localEulerAngles = new Vector3(0, 0, rotacijaZvezdiceResenNivo[i - 1]);
            }
            // The triple being rotated is i - 1..i + 1 (3..5 when i is 4). Star i - 1 was already
            // placed, so it is turned again above; stars i and i + 1 get their angles applied
            // here.
            zvezdicaResenNivo[i].transform.localEulerAngles = new Vector3(0, 0, rotacijaZvezdiceResenNivo[i]);
            // Alpha 0 hides the star until AnimirajZvezdiceResenNivo writes white with a rising
            // alpha.
            zvezdicaResenNivo[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
        }
        // This pass runs only after every triple has been compared, so the corner nudges take
        // effect together, and the base arrays then hold the shifted positions.
        for (int i = 0; i < BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA; i++)
        {
            pozicijaXZvezdicaResenNivo[i] = pozicijaXZvezdicaResenNivoNew[i];
            pozicijaYZvezdicaResenNivo[i] = pozicijaYZvezdicaResenNivoNew[i];
            zvezdicaResenNivo[i].transform.localPosition = new Vector3(pozicijaXZvezdicaResenNivo[i], pozicijaYZvezdicaResenNivo[i], 1);
        }
        // The point flags and timers are cleared for all BROJ_ELEMENATA slots, not only for the
        // triples of this level.
        animiranjePoena = true;
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            animacijaUTokuPoeni[i] = false;
            timeOfAnimationPoeni[i] = 0;
        }
    }
    /// <summary>
    /// Advances the shared clock by one frame and updates the scale and alpha of each star from its
    /// own clock. Returns true once the whole sequence has had time to finish, false before that.
    /// </summary>
    public bool AnimirajZvezdiceResenNivo()
    {
        bool zavrsenaAnimacija = false;
        timeOfAnimationZvezdiceResenNivo += Time.deltaTime;
        for (int i = 0; i < ukupanBrojZvezdicaKojeTrebaPostaviti; i++)
        {
            // Star i starts i delays after the sequence begins, so star 0 starts on the first
            // frame and star 3 waits three delays.
            if (timeOfAnimationZvezdiceResenNivo > (i * VREME_NAKON_KOGA_SE_PALI_SLEDECA_ZVEZDICA_RESEN_NIVO))
            {
                timeOfAnimationPojedinacneZvezdice[i] += Time.deltaTime;
                animacijaPojedinacneZvezdiceResenNivo[i] = true;
                // Alpha and size grow linearly on the star's own clock and are capped at 1. With a
                // fade time f, a star that has run for f / 2 seconds is at half scale and half
                // alpha.
                alphaPojedinacneZvezdice[i] = timeOfAnimationPojedinacneZvezdice[i] / UKUPNO_VREME_FADE_IN_ZVEZDICE_RESEN_NIVO;
                if (alphaPojedinacneZvezdice[i] > 1)
                {
                    alphaPojedinacneZvezdice[i] = 1;
                }
                sizePojedinacneZvezdice[i] = timeOfAnimationPojedinacneZvezdice[i] / UKUPNO_VREME_FADE_IN_ZVEZDICE_RESEN_NIVO;
                if (sizePojedinacneZvezdice[i] > 1)
                {
                    sizePojedinacneZvezdice[i] = 1;
                }
            }
        }

        // The last star, index n - 1, starts at (n - 1) delays and is fully shown one fade time
        // later. The test waits for the fade time plus (n + 1) delays, which leaves two extra
        // delays after that.
        if (timeOfAnimationZvezdiceResenNivo >= (UKUPNO_VREME_FADE_IN_ZVEZDICE_RESEN_NIVO + (ukupanBrojZvezdicaKojeTrebaPostaviti + 1) * VREME_NAKON_KOGA_SE_PALI_SLEDECA_ZVEZDICA_RESEN_NIVO))
        {
            zavrsenaAnimacija = true;
        }

        // All position slots are written. Slots at or beyond ukupanBrojZvezdicaKojeTrebaPostaviti
        // keep size and alpha 0 from the reset, so they stay invisible.
        for (int i = 0; i < BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA; i++)
        {
            zvezdicaResenNivo[i].transform.localScale = new Vector3(sizePojedinacneZvezdice[i], sizePojedinacneZvezdice[i], 1);
            zvezdicaResenNivo[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaPojedinacneZvezdice[i]);
        }
        return zavrsenaAnimacija;
    }

    /// <summary>
    /// Resets the point sequence before AnimirajPoene runs: its shared clock, each point's started
    /// and running flags, its timer, its alpha and its flight duration.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijePoena()
    {
        animiranjePoena = false;
        ukupnoVremeAnimiranjaPoena = 0;
        // One point per star triple, by integer division: 10 stars give 3 points, and the leftover
        // star earns none.
        int ukupanBrojPoena = ukupanBrojZvezdicaKojeTrebaPostaviti / 3;
        for (int i = 0; i < ukupanBrojPoena; i++)
        {
            animacijaUTokuPoeni[i] = false;
            startovalaAnimacijaPrikazaPoena[i] = false;
            timeOfAnimationPoeni[i] = 0;
            // The float casts make the whole expression floating point, so the ratio
            // BROJ_ELEMENATA / count is not truncated. Point 0 lasts 2 seconds. When
            // BROJ_ELEMENATA equals the star count, point 10 lasts (1 - 0.15) * 2 = 1.7, so later
            // points fly a little faster.
            vremeAnimiranjaPoena[i] = ((float)1 - ((float)0.015) * i * BROJ_ELEMENATA / ukupanBrojZvezdicaKojeTrebaPostaviti) * 2;
            alphaAnimiranjaPoena[i] = 1;
        }
    }

    /// <summary>
    /// Call once per frame after PostaviParametreZaPocetakAnimacijePoena. It starts each point
    /// display on its schedule, moves and fades the running ones, and retires the finished ones.
    /// </summary>
    public void AnimirajPoene ()
    {
        int ukupanBrojPoena = ukupanBrojZvezdicaKojeTrebaPostaviti / 3;
        ukupnoVremeAnimiranjaPoena += Time.deltaTime;
        for (int i = 0; i < ukupanBrojPoena; i++)
        {
            // Point i starts at (3i + 1) delays, the same offset at which star 3i + 1, the middle
            // of triple i, begins fading in. The started flag makes the +100 and the activation
            // happen once per point, even though the clock keeps passing the threshold.
            if ( (ukupnoVremeAnimiranjaPoena > ((3 * i + 1) * VREME_NAKON_KOGA_SE_PALI_SLEDECA_ZVEZDICA_RESEN_NIVO)) && (!startovalaAnimacijaPrikazaPoena[i]))
            {
                startovalaAnimacijaPrikazaPoena[i] = true;
                animacijaUTokuPoeni[i] = true;
                prikazPoena[i].SetActive(true);
                // The running score rises by 100 as each point starts. The plain number is written
                // to textScore first, then LokalizujPrikazTextScore is called with the same total.
                currentPlayerBrojPoena += 100;
                textScore.text = Convert.ToString(currentPlayerBrojPoena);
                LokalizujPrikazTextScore(this.currentPlayerBrojPoena);
            }
        }
        for (int i = 0; i < ukupanBrojPoena; i++)
        {
            // A running point is drawn with sorting order 100 so it stays on top. An idle one
            // falls back to its index.
            if (animacijaUTokuPoeni[i])
            {
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
            } else
            {
                prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
            }
            if (animacijaUTokuPoeni[i])
            {
                timeOfAnimationPoeni[i] += Time.deltaTime;
                // Once the point's timer passes its duration, the display is hidden and reset. The
                // score animation is set up only if it is not already running, so several points
                // that finish do not restart it.
                if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
                {
                    timeOfAnimationPoeni[i] = 0;
                    animacijaUTokuPoeni[i] = false;
                    prikazPoena[i].SetActive(false);
                    alphaAnimiranjaPoena[i] = 0;
                    if(!this.animiranjeScore) {
                        PostaviParametreZaPocetakAnimacijeScore();
                    }
                }
                else
                {
                    float krajnjaX = krajnjaPozicijaXPoen[i];
                    float aktuelnaX = aktuelnaPozicijaXPoen[i];
                    float krajnjaY = krajnjaPozicijaYPoen[i];
                    float aktuelnaY = aktuelnaPozicijaYPoen[i];
                    // Linear interpolation from the stored current position toward the stored end
                    // position by the elapsed fraction. At half the duration the point is halfway
                    // between them.
                    float sledecaPozicijaX = aktuelnaX + (krajnjaX - aktuelnaX) * (timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i]);
                    float sledecaPozicijaY = aktuelnaY + (krajnjaY - aktuelnaY) * (timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i]);
                    prikazPoena[i].transform.localPosition = new Vector3(sledecaPozicijaX, sledecaPozicijaY, 1);
                    // Alpha falls from 1 to 0 over the same fraction. The clamp guards against a
                    // fraction above 1 on the frame where the timer crosses the duration.
                    alphaAnimiranjaPoena[i] = 1 - (timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
                    if (alphaAnimiranjaPoena[i] < 0)
                    {
                        alphaAnimiranjaPoena[i] = 0;
                    }
                    prikazPoena[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaAnimiranjaPoena[i]);
                }
            }
        }
        // The flag is rebuilt from the running flags of all BROJ_ELEMENATA slots. It stays true
        // while any point is moving and becomes false between points or after the last one ends.
        animiranjePoena = false;
        for(int i = 0; i < BROJ_ELEMENATA; i++)
        {
            if(animacijaUTokuPoeni[i])
            {
                this.animiranjePoena = true;
            }
        }
    }
}
