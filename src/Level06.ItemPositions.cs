/*
 * Fills the parallel per-item tables of Level06 for sixty items, indices 0 to 59, and then derives
 * every other starting position from them. Each index ties together a name, a point value of 100,
 * 250 or 400, a base X/Y position, and a gdeSeNalaziPredmet code that is 0 for indices 0 to 44 and
 * 1 for indices 45 to 59. After the literal tables, a chain of loops builds several things:
 * doubled enlarged-view positions, current positions, point-marker positions, a flight time per
 * marker toward the fixed point (-887, 491), and a block of star positions per marker. Each loop
 * reads arrays that an earlier step wrote, so the steps must keep this order.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level06 : MonoBehaviour
{
    /// <summary>
    /// Writes only fields of the class and returns nothing. Calling it again resets every
    /// aktuelnaPozicija array written here back to the base positions, so any movement stored in
    /// them is lost. Every index from 0 to 59 is written directly, so each per-item array must hold
    /// at least 60 entries. Otherwise the first out-of-range write throws IndexOutOfRangeException
    /// and the later tables stay unfilled.
    /// </summary>
    public void PreuzmiPocetnePozicijePredmeta()
    {
        //inicijalizacija pocetnih vrednosti :
        //inicijalizacija imena, pocetnih koordinata, brojPoena i da li se nalazi u ocekujucoj uredno slici (gdeSeNalaziPredmet = 0), ili u uvecanoj silici na desnoj strani (gdeSeNalaziPredmet = 1) ili se uopste ne trazi u slici, vec se nalazi u pozadini scene (icegdeSeNalaziPredmet = 2) za svaki od predmeta...

        imenaSvihPredmeta[0] = "Chopsticks";
        // The index is the item's identity across every table: slot 0 of the name, point, position
        // and view-code arrays all describe the same item. Adding, removing or reordering an item
        // therefore means changing every array at that index together.
        brojPoenaPredmeta[0] = 250;
        // These are base positions in the unscaled view. The loops below derive the enlarged
        // position by doubling them, so here (-73, 306) becomes (-146, 612).
        PREDMET_KOORDINATA_X[0] = -73f;
        PREDMET_KOORDINATA_Y[0] = 306f;
        // Only this table splits items into groups by view code. The loops further down split by
        // the constant UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI instead, so changing
        // which items carry code 1 does not by itself move them into the other loop range.
        gdeSeNalaziPredmet[0] = 0;

        imenaSvihPredmeta[1] = "Ruler";
        brojPoenaPredmeta[1] = 250;
        PREDMET_KOORDINATA_X[1] = -127f;
        PREDMET_KOORDINATA_Y[1] = -18f;
        gdeSeNalaziPredmet[1] = 0;

        imenaSvihPredmeta[2] = "Sword";
        brojPoenaPredmeta[2] = 400;
        PREDMET_KOORDINATA_X[2] = 586f;
        PREDMET_KOORDINATA_Y[2] = -178f;
        gdeSeNalaziPredmet[2] = 0;

        imenaSvihPredmeta[3] = "Statue Of Liberty";
        brojPoenaPredmeta[3] = 250;
        PREDMET_KOORDINATA_X[3] = -806f;
        PREDMET_KOORDINATA_Y[3] = -63f;
        gdeSeNalaziPredmet[3] = 0;

        imenaSvihPredmeta[4] = "Dart";
        brojPoenaPredmeta[4] = 400;
        PREDMET_KOORDINATA_X[4] = +582f;
        PREDMET_KOORDINATA_Y[4] = 305f;
        gdeSeNalaziPredmet[4] = 0;

        imenaSvihPredmeta[5] = "Airplane";
        brojPoenaPredmeta[5] = 250;
        PREDMET_KOORDINATA_X[5] = -308f;
        PREDMET_KOORDINATA_Y[5] = -180f;
        gdeSeNalaziPredmet[5] = 0;

        imenaSvihPredmeta[6] = "Pizza Cutter";
        brojPoenaPredmeta[6] = 250;
        PREDMET_KOORDINATA_X[6] = -638f;
        PREDMET_KOORDINATA_Y[6] = 438f;
        gdeSeNalaziPredmet[6] = 0;

        imenaSvihPredmeta[7] = "Checkmark";
        brojPoenaPredmeta[7] = 100;
        PREDMET_KOORDINATA_X[7] = +240f;
        PREDMET_KOORDINATA_Y[7] = 339f;
        gdeSeNalaziPredmet[7] = 0;

        imenaSvihPredmeta[8] = "Broom";
        brojPoenaPredmeta[8] = 250;
        PREDMET_KOORDINATA_X[8] = +916f;
        PREDMET_KOORDINATA_Y[8] = 227f;
        gdeSeNalaziPredmet[8] = 0;

        imenaSvihPredmeta[9] = "Glove";
        brojPoenaPredmeta[9] = 250;
        PREDMET_KOORDINATA_X[9] = 868f;
        PREDMET_KOORDINATA_Y[9] = -174f;
        gdeSeNalaziPredmet[9] = 0;

        imenaSvihPredmeta[10] = "Ginger";
        brojPoenaPredmeta[10] = 400;
        PREDMET_KOORDINATA_X[10] = 873f;
        PREDMET_KOORDINATA_Y[10] = -19f;
        gdeSeNalaziPredmet[10] = 0;

        imenaSvihPredmeta[11] = "Calculator";
        brojPoenaPredmeta[11] = 250;
        PREDMET_KOORDINATA_X[11] = +255f;
        PREDMET_KOORDINATA_Y[11] = -117f;
        gdeSeNalaziPredmet[11] = 0;

        imenaSvihPredmeta[12] = "Female Symbol";
        brojPoenaPredmeta[12] = 400;
        PREDMET_KOORDINATA_X[12] = +63f;
        PREDMET_KOORDINATA_Y[12] = +253f;
        gdeSeNalaziPredmet[12] = 0;

        imenaSvihPredmeta[13] = "Sock";
        brojPoenaPredmeta[13] = 400;
        PREDMET_KOORDINATA_X[13] = 308f;
        PREDMET_KOORDINATA_Y[13] = 445f;
        gdeSeNalaziPredmet[13] = 0;

        imenaSvihPredmeta[14] = "Skull";
        brojPoenaPredmeta[14] = 400;
        PREDMET_KOORDINATA_X[14] = +333f;
        PREDMET_KOORDINATA_Y[14] = -37f;
        gdeSeNalaziPredmet[14] = 0;

        imenaSvihPredmeta[15] = "Pea Pods";
        brojPoenaPredmeta[15] = 400;
        PREDMET_KOORDINATA_X[15] = +773f;
        PREDMET_KOORDINATA_Y[15] = 398f;
        gdeSeNalaziPredmet[15] = 0;

        imenaSvihPredmeta[16] = "Pineapple";
        brojPoenaPredmeta[16] = 250;
        PREDMET_KOORDINATA_X[16] = -936f;
        PREDMET_KOORDINATA_Y[16] = 48f;
        gdeSeNalaziPredmet[16] = 0;

        imenaSvihPredmeta[17] = "Cupid";
        brojPoenaPredmeta[17] = 100;
        PREDMET_KOORDINATA_X[17] = -957f;
        PREDMET_KOORDINATA_Y[17] = 506f;
        gdeSeNalaziPredmet[17] = 0;

        imenaSvihPredmeta[18] = "Starfish";
        brojPoenaPredmeta[18] = 250;
        PREDMET_KOORDINATA_X[18] = 30f;
        PREDMET_KOORDINATA_Y[18] = -15f;
        gdeSeNalaziPredmet[18] = 0;

        imenaSvihPredmeta[19] = "Artichoke";
        brojPoenaPredmeta[19] = 400;
        PREDMET_KOORDINATA_X[19] = -977f;
        PREDMET_KOORDINATA_Y[19] = 244f;
        gdeSeNalaziPredmet[19] = 0;

        imenaSvihPredmeta[20] = "Ship's Wheel";
        brojPoenaPredmeta[20] = 400;
        PREDMET_KOORDINATA_X[20] = +952f;
        PREDMET_KOORDINATA_Y[20] = 358f;
        gdeSeNalaziPredmet[20] = 0;

        imenaSvihPredmeta[21] = "Shield";
        brojPoenaPredmeta[21] = 250;
        PREDMET_KOORDINATA_X[21] = 195f;
        PREDMET_KOORDINATA_Y[21] = 80f;
        gdeSeNalaziPredmet[21] = 0;

        imenaSvihPredmeta[22] = "Bottle Cap";
        brojPoenaPredmeta[22] = 250;
        PREDMET_KOORDINATA_X[22] = +960f;
        PREDMET_KOORDINATA_Y[22] = -187f;
        gdeSeNalaziPredmet[22] = 0;

        imenaSvihPredmeta[23] = "Flag";
        brojPoenaPredmeta[23] = 250;
        PREDMET_KOORDINATA_X[23] = 357f;
        PREDMET_KOORDINATA_Y[23] = 129f;
        gdeSeNalaziPredmet[23] = 0;

        imenaSvihPredmeta[24] = "Binoculars";
        brojPoenaPredmeta[24] = 250;
        PREDMET_KOORDINATA_X[24] = -379f;
        PREDMET_KOORDINATA_Y[24] = 162f;
        gdeSeNalaziPredmet[24] = 0;

        imenaSvihPredmeta[25] = "Guitar";
        brojPoenaPredmeta[25] = 250;
        PREDMET_KOORDINATA_X[25] = +707f;
        PREDMET_KOORDINATA_Y[25] = -304f;
        gdeSeNalaziPredmet[25] = 0;

        imenaSvihPredmeta[26] = "Dragonfly";
        brojPoenaPredmeta[26] = 400;
        PREDMET_KOORDINATA_X[26] = +968f;
        PREDMET_KOORDINATA_Y[26] = 37f;
        gdeSeNalaziPredmet[26] = 0;

        imenaSvihPredmeta[27] = "Fish";
        brojPoenaPredmeta[27] = 250;
        PREDMET_KOORDINATA_X[27] = -233f;
        PREDMET_KOORDINATA_Y[27] = 16f;
        gdeSeNalaziPredmet[27] = 0;

        imenaSvihPredmeta[28] = "Maple Leaf";
        brojPoenaPredmeta[28] = 400;
        PREDMET_KOORDINATA_X[28] = -112f;
        PREDMET_KOORDINATA_Y[28] = -198f;
        gdeSeNalaziPredmet[28] = 0;

        imenaSvihPredmeta[29] = "Bicycle";
        brojPoenaPredmeta[29] = 250;
        PREDMET_KOORDINATA_X[29] = 152f;
        PREDMET_KOORDINATA_Y[29] = -134f;
        gdeSeNalaziPredmet[29] = 0;

        imenaSvihPredmeta[30] = "Safety Pin";
        brojPoenaPredmeta[30] = 400;
        PREDMET_KOORDINATA_X[30] = 70f;
        PREDMET_KOORDINATA_Y[30] = 392f;
        gdeSeNalaziPredmet[30] = 0;

        imenaSvihPredmeta[31] = "Pillow";
        brojPoenaPredmeta[31] = 250;
        PREDMET_KOORDINATA_X[31] = +338f;
        PREDMET_KOORDINATA_Y[31] = -135f;
        gdeSeNalaziPredmet[31] = 0;

        imenaSvihPredmeta[32] = "Boomerang";
        brojPoenaPredmeta[32] = 400;
        PREDMET_KOORDINATA_X[32] = 449f;
        PREDMET_KOORDINATA_Y[32] = -333f;
        gdeSeNalaziPredmet[32] = 0;

        imenaSvihPredmeta[33] = "Ball Of Yarn";
        brojPoenaPredmeta[33] = 250;
        PREDMET_KOORDINATA_X[33] = -39f;
        PREDMET_KOORDINATA_Y[33] = -127f;
        gdeSeNalaziPredmet[33] = 0;

        imenaSvihPredmeta[34] = "Pretzel";
        brojPoenaPredmeta[34] = 250;
        PREDMET_KOORDINATA_X[34] = 965f;
        PREDMET_KOORDINATA_Y[34] = -94f;
        gdeSeNalaziPredmet[34] = 0;

        imenaSvihPredmeta[35] = "Clock";
        brojPoenaPredmeta[35] = 100;
        PREDMET_KOORDINATA_X[35] = +170f;
        PREDMET_KOORDINATA_Y[35] = -28f;
        gdeSeNalaziPredmet[35] = 0;

        imenaSvihPredmeta[36] = "A Slice Of Cheese";
        brojPoenaPredmeta[36] = 250;
        PREDMET_KOORDINATA_X[36] = -249f;
        PREDMET_KOORDINATA_Y[36] = 146f;
        gdeSeNalaziPredmet[36] = 0;

        imenaSvihPredmeta[37] = "Handcuffs";
        brojPoenaPredmeta[37] = 250;
        PREDMET_KOORDINATA_X[37] = -896f;
        PREDMET_KOORDINATA_Y[37] = -38f;
        gdeSeNalaziPredmet[37] = 0;

        imenaSvihPredmeta[38] = "Clothes Hanger";
        brojPoenaPredmeta[38] = 250;
        PREDMET_KOORDINATA_X[38] = 4f;
        PREDMET_KOORDINATA_Y[38] = 148f;
        gdeSeNalaziPredmet[38] = 0;

        imenaSvihPredmeta[39] = "Playing Card";
        brojPoenaPredmeta[39] = 250;
        PREDMET_KOORDINATA_X[39] = -577f;
        PREDMET_KOORDINATA_Y[39] = 102f;
        gdeSeNalaziPredmet[39] = 0;

        imenaSvihPredmeta[40] = "Credit Card";
        brojPoenaPredmeta[40] = 250;
        PREDMET_KOORDINATA_X[40] = -692f;
        PREDMET_KOORDINATA_Y[40] = -72f;
        gdeSeNalaziPredmet[40] = 0;

        imenaSvihPredmeta[41] = "Envelope";
        brojPoenaPredmeta[41] = 250;
        PREDMET_KOORDINATA_X[41] = -703f;
        PREDMET_KOORDINATA_Y[41] = 35f;
        gdeSeNalaziPredmet[41] = 0;

        imenaSvihPredmeta[42] = "Bonnet";
        brojPoenaPredmeta[42] = 400;
        PREDMET_KOORDINATA_X[42] = +646f;
        PREDMET_KOORDINATA_Y[42] = -265f;
        gdeSeNalaziPredmet[42] = 0;

        imenaSvihPredmeta[43] = "Brush";
        brojPoenaPredmeta[43] = 250;
        PREDMET_KOORDINATA_X[43] = -243f;
        PREDMET_KOORDINATA_Y[43] = 325f;
        gdeSeNalaziPredmet[43] = 0;

        imenaSvihPredmeta[44] = "Carrot";
        brojPoenaPredmeta[44] = 400;
        PREDMET_KOORDINATA_X[44] = +646f;
        PREDMET_KOORDINATA_Y[44] = 476f;
        gdeSeNalaziPredmet[44] = 0;

        imenaSvihPredmeta[45] = "Screwdriver";
        brojPoenaPredmeta[45] = 250;
        PREDMET_KOORDINATA_X[45] = -162f;
        PREDMET_KOORDINATA_Y[45] = -17f;
        // From this index to the end of the table, each item carries view code 1. Indices 45 to 59
        // give fifteen items in this group, against forty-five with code 0.
        gdeSeNalaziPredmet[45] = 1;

        imenaSvihPredmeta[46] = "Bayonet";
        brojPoenaPredmeta[46] = 400;
        PREDMET_KOORDINATA_X[46] = 93f;
        PREDMET_KOORDINATA_Y[46] = 42f;
        gdeSeNalaziPredmet[46] = 1;

        imenaSvihPredmeta[47] = "Plunger";
        brojPoenaPredmeta[47] = 250;
        PREDMET_KOORDINATA_X[47] = -341f;
        PREDMET_KOORDINATA_Y[47] = -70f;
        gdeSeNalaziPredmet[47] = 1;

        imenaSvihPredmeta[48] = "Hammer";
        brojPoenaPredmeta[48] = 250;
        PREDMET_KOORDINATA_X[48] = 393f;
        PREDMET_KOORDINATA_Y[48] = 176f;
        gdeSeNalaziPredmet[48] = 1;

        imenaSvihPredmeta[49] = "Bat";
        brojPoenaPredmeta[49] = 400;
        PREDMET_KOORDINATA_X[49] = 358f;
        PREDMET_KOORDINATA_Y[49] = 9f;
        gdeSeNalaziPredmet[49] = 1;

        imenaSvihPredmeta[50] = "Bucket";
        brojPoenaPredmeta[50] = 100;
        PREDMET_KOORDINATA_X[50] = +34f;
        PREDMET_KOORDINATA_Y[50] = 94f;
        gdeSeNalaziPredmet[50] = 1;

        imenaSvihPredmeta[51] = "Soccer Ball";
        brojPoenaPredmeta[51] = 100;
        PREDMET_KOORDINATA_X[51] = -74f;
        PREDMET_KOORDINATA_Y[51] = 155f;
        gdeSeNalaziPredmet[51] = 1;

        imenaSvihPredmeta[52] = "Snorkel Mask";
        brojPoenaPredmeta[52] = 250;
        PREDMET_KOORDINATA_X[52] = -430f;
        PREDMET_KOORDINATA_Y[52] = -166f;
        gdeSeNalaziPredmet[52] = 1;

        imenaSvihPredmeta[53] = "Glass";
        brojPoenaPredmeta[53] = 250;
        PREDMET_KOORDINATA_X[53] = -197f;
        PREDMET_KOORDINATA_Y[53] = 150f;
        gdeSeNalaziPredmet[53] = 1;

        imenaSvihPredmeta[54] = "Pouch";
        brojPoenaPredmeta[54] = 400;
        PREDMET_KOORDINATA_X[54] = -135f;
        PREDMET_KOORDINATA_Y[54] = 241f;
        gdeSeNalaziPredmet[54] = 1;

        imenaSvihPredmeta[55] = "Santa Hat";
        brojPoenaPredmeta[55] = 100;
        PREDMET_KOORDINATA_X[55] = 281f;
        PREDMET_KOORDINATA_Y[55] = -66f;
        gdeSeNalaziPredmet[55] = 1;

        imenaSvihPredmeta[56] = "Bullet";
        brojPoenaPredmeta[56] = 250;
        // Fractional base values are allowed, and doubling keeps them exact in float, giving an
        // enlarged X of -669 for this item.
        PREDMET_KOORDINATA_X[56] = -334.5f;
        PREDMET_KOORDINATA_Y[56] = 155f;
        gdeSeNalaziPredmet[56] = 1;

        imenaSvihPredmeta[57] = "Razor";
        brojPoenaPredmeta[57] = 250;
        PREDMET_KOORDINATA_X[57] = 133.5f;
        PREDMET_KOORDINATA_Y[57] = 212f;
        gdeSeNalaziPredmet[57] = 1;

        imenaSvihPredmeta[58] = "Koala";
        brojPoenaPredmeta[58] = 100;
        PREDMET_KOORDINATA_X[58] = 166f;
        PREDMET_KOORDINATA_Y[58] = -65f;
        gdeSeNalaziPredmet[58] = 1;

        imenaSvihPredmeta[59] = "Dollar Sign";
        brojPoenaPredmeta[59] = 400;
        PREDMET_KOORDINATA_X[59] = 32f;
        PREDMET_KOORDINATA_Y[59] = 242f;
        gdeSeNalaziPredmet[59] = 1;

        
        //inicijalizacija koordinata porta ka skrivenoj pozadini
        PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X = -522f;
        // The port has its own base point outside the item arrays. Like the items, it is doubled
        // for the enlarged view and copied into its own current position further down.
        PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y = -269f;


        //inicijalizacija realnih koordinata svih predmeta i uvecanih koordinata, inicijalizacija aktuelnih pozicija, za svaki od predmeta
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // Doubling is the only scaling applied to item positions, so enlarged equals two times
            // base. For the Ruler at index 1, (-127, -18) becomes (-254, -36).
            PREDMET_UVECAN_KOORDINATA_X[i] = 2f * PREDMET_KOORDINATA_X[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2f * PREDMET_KOORDINATA_Y[i];
            // Current positions start from the base positions, not the enlarged ones, so whatever
            // reads them begins in the unscaled frame.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }
        // This loop starts where the previous one stopped and makes the same four assignments.
        // Together the two loops give doubled and current positions to every index below
        // UKUPAN_BROJ_PREDMETA.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            PREDMET_UVECAN_KOORDINATA_X[i] = 2f * PREDMET_KOORDINATA_X[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2f * PREDMET_KOORDINATA_Y[i];
            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }
        // The port is scaled the same way as the items: (-522, -269) becomes (-1044, -538).
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = 2f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = 2f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

        // As with the items, the port's current position starts at its base point rather than its
        // enlarged point.
        aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
        aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;


        //inicijalizacija koordinata za text predmeta u pozitivu
        TEXT_PREDMETA_KOORDINATA_X[0] = -810f;
        // The twelve text slots sit on a grid of four columns 415 apart (-810, -395, 20, 435) and
        // three rows 50 apart (-450, -500, -550). Slot k uses column k / 3 and row k % 3, so slot
        // 4 is (-395, -500) and slot 11 is (435, -550).
        TEXT_PREDMETA_KOORDINATA_Y[0] = -450f;
        TEXT_PREDMETA_KOORDINATA_X[1] = -810f;
        TEXT_PREDMETA_KOORDINATA_Y[1] = -500f;
        TEXT_PREDMETA_KOORDINATA_X[2] = -810f;
        TEXT_PREDMETA_KOORDINATA_Y[2] = -550f;
        TEXT_PREDMETA_KOORDINATA_X[3] = -395f;
        TEXT_PREDMETA_KOORDINATA_Y[3] = -450f;
        TEXT_PREDMETA_KOORDINATA_X[4] = -395f;
        TEXT_PREDMETA_KOORDINATA_Y[4] = -500f;
        TEXT_PREDMETA_KOORDINATA_X[5] = -395f;
        TEXT_PREDMETA_KOORDINATA_Y[5] = -550f;
        TEXT_PREDMETA_KOORDINATA_X[6] = 20f;
        TEXT_PREDMETA_KOORDINATA_Y[6] = -450f;
        TEXT_PREDMETA_KOORDINATA_X[7] = 20f;
        TEXT_PREDMETA_KOORDINATA_Y[7] = -500f;
        TEXT_PREDMETA_KOORDINATA_X[8] = 20f;
        TEXT_PREDMETA_KOORDINATA_Y[8] = -550f;
        TEXT_PREDMETA_KOORDINATA_X[9] = 435f;
        TEXT_PREDMETA_KOORDINATA_Y[9] = -450f;
        TEXT_PREDMETA_KOORDINATA_X[10] = 435f;
        TEXT_PREDMETA_KOORDINATA_Y[10] = -500f;
        TEXT_PREDMETA_KOORDINATA_X[11] = 435f;
        TEXT_PREDMETA_KOORDINATA_Y[11] = -550f;


        //inicijalizacija koordinata svih elemenata koji se krecu, koordinata na koje zelimo da idu, i inicijalizacija aktuelnih pozicija, za svaki od elemenata koji se krecu
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // In the first range a point marker starts exactly on its item, and its enlarged
            // position is doubled the same way. Marker 0 therefore starts at (-73, 306) with an
            // enlarged position of (-146, 612).
            POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
            POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
            POEN_UVECAN_KOORDINATA_X[i] = 2f * POEN_KOORDINATA_X[i];
            POEN_UVECAN_KOORDINATA_Y[i] = 2f * POEN_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
        }
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // In the second range the marker is shifted by the
            // KRAJNJA_POZICIJA_X/Y_SKRIVENE_POZADINE offset. It sits at the item's base position
            // measured from that offset point rather than from the origin.
            POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i] + KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i] + KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
            // Multiplying by 1 leaves the enlarged marker position equal to the shifted one. For
            // this range the two marker positions hold the same value, unlike the doubled first
            // range.
            POEN_UVECAN_KOORDINATA_X[i] = 1f * POEN_KOORDINATA_X[i];
            POEN_UVECAN_KOORDINATA_Y[i] = 1f * POEN_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
        }

        ///inicijalizacija vremena za animiranje poena, da se svi istovremeno dosle u ciljanu poziciju leptira
        for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++)
        {
            // Every marker uses the same target (-887, 491). For marker 0 at (-73, 306), delta_x
            // is -73 + 887 = 814 and delta_y is 306 - 491 = -185. In the second range the distance
            // is measured from the shifted marker positions, so the offset point changes those
            // times.
            float delta_x = POEN_KOORDINATA_X[j] - (-887f);
            float delta_y = POEN_KOORDINATA_Y[j] - 491f;
            // This is the straight-line distance from marker to target. For marker 0 it is
            // sqrt(814² + 185²) = sqrt(696821) ≈ 834.8, which the next line turns into a raw time
            // of 834.8 / BRZINA_POMERANJA_POENA. The time grows with distance, so markers farther
            // from the target get longer times.
            float length = Mathf.Sqrt(delta_x * delta_x + delta_y * delta_y);
            vremeAnimiranjaPoena[j] = length / BRZINA_POMERANJA_POENA;
            // The raw time (distance / speed) is offset by 1.5 and then scaled by
            // 0.2. This line must run after the division
            // above, because it overwrites the same slot with the scaled value. A zero speed would
            // produce infinity here.
            vremeAnimiranjaPoena[j] = 0.2f * (1.5f + vremeAnimiranjaPoena[j]);
        }

        //inicijalizacija koordinata, aktuelnih pozicija svih zvezdica po poenu
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // The stars for one marker occupy a contiguous block of MAX_BROJ_ZVEZDICA_PO_POENU
            // slots, and marker i owns slots i × MAX_BROJ_ZVEZDICA_PO_POENU up to (i + 1) ×
            // MAX_BROJ_ZVEZDICA_PO_POENU − 1. Each star array therefore needs UKUPAN_BROJ_PREDMETA
            // × MAX_BROJ_ZVEZDICA_PO_POENU entries, or a write throws.
            for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++)
            {
                // All stars of a marker start stacked on the marker's own base point. If the
                // per-marker count were 3, marker 2 would fill slots 6, 7 and 8 with the same
                // coordinates.
                ZVEZDICA_POEN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_X[i];
                ZVEZDICA_POEN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_Y[i];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_X[i];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_Y[i];
                // A star's current position copies its marker's current position, which the marker
                // loops above wrote. This loop must therefore run after them; run earlier, it
                // would copy values left over from before this method.
                aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaXPoen[i];
                aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaYPoen[i];
            }
        }
    }

}
