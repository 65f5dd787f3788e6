/*
 * Sets the starting layout of sixty entries, indices 0 to 59: each gets a name, a point value, a
 * base X/Y position and a gdeSeNalaziPredmet flag. The rest of the method derives parallel arrays
 * from those base positions: doubled UVECAN coordinates and working aktuelnaPozicija copies for
 * the items, for PORT_DO_SKRIVENE_POZADINE, for each POEN pop-up and for its ZVEZDICA entries,
 * plus a pop-up duration per item. The steps depend on their order, because each later loop reads
 * arrays filled by an earlier one. KRAJNJA_POZICIJA_X/Y_SKRIVENE_POZADINE and
 * BRZINA_POMERANJA_POENA are read here but never set, so they must already hold their values.
 */
using UnityEngine;

public partial class Level18 : MonoBehaviour {

  /// <summary>
  /// Every per-item array written here must have at least 60 elements, or the first out-of-range
  /// index throws IndexOutOfRangeException. The star arrays need MAX_BROJ_ZVEZDICA_PO_POENU *
  /// UKUPAN_BROJ_PREDMETA elements, because the last loop writes one entry per star of every item.
  /// </summary>
  public void PreuzmiPocetnePozicijePredmeta() {
        // Each index takes five consecutive assignments: name, points, base X, base Y and the
        // gdeSeNalaziPredmet flag. The same index ties an item together across all the arrays
        // filled later in this method.
        imenaSvihPredmeta[0] = "Spear";
        brojPoenaPredmeta[0] = 400;
        PREDMET_KOORDINATA_X[0] = -120.5f;
        PREDMET_KOORDINATA_Y[0] = -16.0f;
        // Indices 0 through 44 get flag 0, and indices 45 through 59 get flag 1.
        gdeSeNalaziPredmet[0] = 0;

        imenaSvihPredmeta[1] = "Crayon";
        brojPoenaPredmeta[1] = 400;
        PREDMET_KOORDINATA_X[1] = -164.0f;
        PREDMET_KOORDINATA_Y[1] = 341.0f;
        gdeSeNalaziPredmet[1] = 0;

        imenaSvihPredmeta[2] = "Statue Of Liberty";
        brojPoenaPredmeta[2] = 250;
        PREDMET_KOORDINATA_X[2] = -761.0f;
        PREDMET_KOORDINATA_Y[2] = -204;
        gdeSeNalaziPredmet[2] = 0;

        imenaSvihPredmeta[3] = "Carnival Mask";
        brojPoenaPredmeta[3] = 250;
        PREDMET_KOORDINATA_X[3] = -717.0f;
        PREDMET_KOORDINATA_Y[3] = 430.0f;
        gdeSeNalaziPredmet[3] = 0;

        imenaSvihPredmeta[4] = "Lightning Bolt";
        brojPoenaPredmeta[4] = 250;
        PREDMET_KOORDINATA_X[4] = -392.0f;
        PREDMET_KOORDINATA_Y[4] = 225.0f;
        gdeSeNalaziPredmet[4] = 0;

        imenaSvihPredmeta[5] = "Cap";
        brojPoenaPredmeta[5] = 250;
        PREDMET_KOORDINATA_X[5] = -634.0f;
        PREDMET_KOORDINATA_Y[5] = -264.0f;
        gdeSeNalaziPredmet[5] = 0;

        imenaSvihPredmeta[6] = "Pill";
        brojPoenaPredmeta[6] = 250;
        PREDMET_KOORDINATA_X[6] = 122.0f;
        PREDMET_KOORDINATA_Y[6] = 325.0f;
        gdeSeNalaziPredmet[6] = 0;

        imenaSvihPredmeta[7] = "Envelope";
        brojPoenaPredmeta[7] = 250;
        // Integer literals such as 375 convert implicitly to float, and values of this size
        // convert exactly, so 375 and 375.0f store the same value.
        PREDMET_KOORDINATA_X[7] = 375;
        PREDMET_KOORDINATA_Y[7] = 193.0f;
        gdeSeNalaziPredmet[7] = 0;

        imenaSvihPredmeta[8] = "Helicopter";
        // Index 8 is the only entry worth 100. Every other entry is worth 250 or 400.
        brojPoenaPredmeta[8] = 100;
        PREDMET_KOORDINATA_X[8] = -14.0f;
        PREDMET_KOORDINATA_Y[8] = 524.0f;
        gdeSeNalaziPredmet[8] = 0;

        imenaSvihPredmeta[9] = "Shaving Brush";
        brojPoenaPredmeta[9] = 250;
        PREDMET_KOORDINATA_X[9] = -810.0f;
        PREDMET_KOORDINATA_Y[9] = -73.0f;
        gdeSeNalaziPredmet[9] = 0;

        imenaSvihPredmeta[10] = "Cat";
        brojPoenaPredmeta[10] = 250;
        PREDMET_KOORDINATA_X[10] = 960;
        PREDMET_KOORDINATA_Y[10] = -265.0f;
        gdeSeNalaziPredmet[10] = 0;

        imenaSvihPredmeta[11] = "Remote Control";
        brojPoenaPredmeta[11] = 250;
        PREDMET_KOORDINATA_X[11] = 422.0f;
        PREDMET_KOORDINATA_Y[11] = 417.0f;
        gdeSeNalaziPredmet[11] = 0;

        imenaSvihPredmeta[12] = "Hand Fan";
        brojPoenaPredmeta[12] = 250;
        PREDMET_KOORDINATA_X[12] = 41.0f;
        PREDMET_KOORDINATA_Y[12] = -77.0f;
        gdeSeNalaziPredmet[12] = 0;

        imenaSvihPredmeta[13] = "Footprint";
        brojPoenaPredmeta[13] = 250;
        PREDMET_KOORDINATA_X[13] = 7;
        PREDMET_KOORDINATA_Y[13] = -325.0f;
        gdeSeNalaziPredmet[13] = 0;

        imenaSvihPredmeta[14] = "Rug";
        brojPoenaPredmeta[14] = 250;
        PREDMET_KOORDINATA_X[14] = 743;
        PREDMET_KOORDINATA_Y[14] = -353.0f;
        gdeSeNalaziPredmet[14] = 0;

        imenaSvihPredmeta[15] = "Snail";
        brojPoenaPredmeta[15] = 250;
        PREDMET_KOORDINATA_X[15] = -295.0f;
        PREDMET_KOORDINATA_Y[15] = -265.0f;
        gdeSeNalaziPredmet[15] = 0;

        imenaSvihPredmeta[16] = "Ladder";
        brojPoenaPredmeta[16] = 400;
        PREDMET_KOORDINATA_X[16] = 299.5f;
        PREDMET_KOORDINATA_Y[16] = 280;
        gdeSeNalaziPredmet[16] = 0;

        imenaSvihPredmeta[17] = "Domino";
        brojPoenaPredmeta[17] = 250;
        PREDMET_KOORDINATA_X[17] = 392.0f;
        PREDMET_KOORDINATA_Y[17] = 344.5f;
        gdeSeNalaziPredmet[17] = 0;

        imenaSvihPredmeta[18] = "Seashell";
        brojPoenaPredmeta[18] = 250;
        PREDMET_KOORDINATA_X[18] = -45.0f;
        PREDMET_KOORDINATA_Y[18] = -47.0f;
        gdeSeNalaziPredmet[18] = 0;

        imenaSvihPredmeta[19] = "Book";
        brojPoenaPredmeta[19] = 250;
        PREDMET_KOORDINATA_X[19] = -692.0f;
        PREDMET_KOORDINATA_Y[19] = -68.0f;
        gdeSeNalaziPredmet[19] = 0;

        imenaSvihPredmeta[20] = "Bell";
        brojPoenaPredmeta[20] = 250;
        PREDMET_KOORDINATA_X[20] = -478.0f;
        PREDMET_KOORDINATA_Y[20] = 22.0f;
        gdeSeNalaziPredmet[20] = 0;

        imenaSvihPredmeta[21] = "Clothes Hanger";
        brojPoenaPredmeta[21] = 250;
        PREDMET_KOORDINATA_X[21] = 497.5f;
        PREDMET_KOORDINATA_Y[21] = 283.5f;
        gdeSeNalaziPredmet[21] = 0;

        imenaSvihPredmeta[22] = "Golf Club";
        brojPoenaPredmeta[22] = 400;
        PREDMET_KOORDINATA_X[22] = 450;
        PREDMET_KOORDINATA_Y[22] = 525.0f;
        gdeSeNalaziPredmet[22] = 0;

        imenaSvihPredmeta[23] = "Starfish";
        brojPoenaPredmeta[23] = 400;
        PREDMET_KOORDINATA_X[23] = 939;
        PREDMET_KOORDINATA_Y[23] = -382.0f;
        gdeSeNalaziPredmet[23] = 0;

        imenaSvihPredmeta[24] = "Heart";
        brojPoenaPredmeta[24] = 400;
        PREDMET_KOORDINATA_X[24] = 337.5f;
        PREDMET_KOORDINATA_Y[24] = 83.0f;
        gdeSeNalaziPredmet[24] = 0;

        imenaSvihPredmeta[25] = "Ship's Wheel";
        brojPoenaPredmeta[25] = 250;
        PREDMET_KOORDINATA_X[25] = 417.0f;
        PREDMET_KOORDINATA_Y[25] = -333.0f;
        gdeSeNalaziPredmet[25] = 0;

        imenaSvihPredmeta[26] = "Cupid";
        brojPoenaPredmeta[26] = 400;
        PREDMET_KOORDINATA_X[26] = 639.0f;
        PREDMET_KOORDINATA_Y[26] = 307.0f;
        gdeSeNalaziPredmet[26] = 0;

        imenaSvihPredmeta[27] = "Dragonfly";
        brojPoenaPredmeta[27] = 400;
        PREDMET_KOORDINATA_X[27] = -984;
        PREDMET_KOORDINATA_Y[27] = 315.0f;
        gdeSeNalaziPredmet[27] = 0;

        imenaSvihPredmeta[28] = "Cannon Ball";
        brojPoenaPredmeta[28] = 400;
        PREDMET_KOORDINATA_X[28] = -602.0f;
        PREDMET_KOORDINATA_Y[28] = -123.5f;
        gdeSeNalaziPredmet[28] = 0;

        imenaSvihPredmeta[29] = "Wi-Fi Icon";
        brojPoenaPredmeta[29] = 250;
        PREDMET_KOORDINATA_X[29] = 821.0f;
        PREDMET_KOORDINATA_Y[29] = -85.0f;
        gdeSeNalaziPredmet[29] = 0;

        imenaSvihPredmeta[30] = "Safe";
        brojPoenaPredmeta[30] = 250;
        PREDMET_KOORDINATA_X[30] = 970;
        PREDMET_KOORDINATA_Y[30] = 41.0f;
        gdeSeNalaziPredmet[30] = 0;

        imenaSvihPredmeta[31] = "Playing Card";
        brojPoenaPredmeta[31] = 250;
        PREDMET_KOORDINATA_X[31] = 931.0f;
        PREDMET_KOORDINATA_Y[31] = -149.0f;
        gdeSeNalaziPredmet[31] = 0;

        imenaSvihPredmeta[32] = "Saturn";
        brojPoenaPredmeta[32] = 250;
        PREDMET_KOORDINATA_X[32] = 818;
        PREDMET_KOORDINATA_Y[32] = 21.0f;
        gdeSeNalaziPredmet[32] = 0;

        imenaSvihPredmeta[33] = "Horse";
        brojPoenaPredmeta[33] = 250;
        PREDMET_KOORDINATA_X[33] = 906;
        PREDMET_KOORDINATA_Y[33] = -38.0f;
        gdeSeNalaziPredmet[33] = 0;

        imenaSvihPredmeta[34] = "World Map";
        brojPoenaPredmeta[34] = 250;
        PREDMET_KOORDINATA_X[34] = 238.0f;
        PREDMET_KOORDINATA_Y[34] = 197.0f;
        gdeSeNalaziPredmet[34] = 0;

        imenaSvihPredmeta[35] = "Chinese Letter";
        brojPoenaPredmeta[35] = 250;
        PREDMET_KOORDINATA_X[35] = -658.0f;
        PREDMET_KOORDINATA_Y[35] = 2.0f;
        gdeSeNalaziPredmet[35] = 0;

        imenaSvihPredmeta[36] = "Ice Cubes";
        brojPoenaPredmeta[36] = 250;
        PREDMET_KOORDINATA_X[36] = -186;
        PREDMET_KOORDINATA_Y[36] = -333.0f;
        gdeSeNalaziPredmet[36] = 0;

        imenaSvihPredmeta[37] = "Webcam";
        brojPoenaPredmeta[37] = 250;
        PREDMET_KOORDINATA_X[37] = 743.0f;
        PREDMET_KOORDINATA_Y[37] = 48.0f;
        gdeSeNalaziPredmet[37] = 0;

        imenaSvihPredmeta[38] = "Audio Tape";
        brojPoenaPredmeta[38] = 250;
        PREDMET_KOORDINATA_X[38] = 888;
        PREDMET_KOORDINATA_Y[38] = 265.5f;
        gdeSeNalaziPredmet[38] = 0;

        imenaSvihPredmeta[39] = "Blank Note";
        brojPoenaPredmeta[39] = 250;
        PREDMET_KOORDINATA_X[39] = -215.0f;
        PREDMET_KOORDINATA_Y[39] = 314.0f;
        gdeSeNalaziPredmet[39] = 0;

        imenaSvihPredmeta[40] = "Lion's Head";
        brojPoenaPredmeta[40] = 250;
        PREDMET_KOORDINATA_X[40] = -921.0f;
        PREDMET_KOORDINATA_Y[40] = 45.0f;
        gdeSeNalaziPredmet[40] = 0;

        imenaSvihPredmeta[41] = "Maple Leaf";
        brojPoenaPredmeta[41] = 400;
        PREDMET_KOORDINATA_X[41] = -892;
        PREDMET_KOORDINATA_Y[41] = -73.0f;
        gdeSeNalaziPredmet[41] = 0;

        imenaSvihPredmeta[42] = "Lips";
        brojPoenaPredmeta[42] = 400;
        PREDMET_KOORDINATA_X[42] = -314.0f;
        PREDMET_KOORDINATA_Y[42] = -61.0f;
        gdeSeNalaziPredmet[42] = 0;

        imenaSvihPredmeta[43] = "Gecko";
        brojPoenaPredmeta[43] = 400;
        PREDMET_KOORDINATA_X[43] = -446.0f;
        PREDMET_KOORDINATA_Y[43] = -33.0f;
        gdeSeNalaziPredmet[43] = 0;

        imenaSvihPredmeta[44] = "Ventilation";
        brojPoenaPredmeta[44] = 250;
        PREDMET_KOORDINATA_X[44] = 880.0f;
        PREDMET_KOORDINATA_Y[44] = 317.0f;
        gdeSeNalaziPredmet[44] = 0;

        imenaSvihPredmeta[45] = "Tape Measure";
        brojPoenaPredmeta[45] = 250;
        PREDMET_KOORDINATA_X[45] = -308.0f;
        PREDMET_KOORDINATA_Y[45] = 195.0f;
        // From here to index 59 the flag is 1. The loops below split the items by the constant
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, not by reading these flag values.
        gdeSeNalaziPredmet[45] = 1;

        imenaSvihPredmeta[46] = "Plunger";
        brojPoenaPredmeta[46] = 250;
        PREDMET_KOORDINATA_X[46] = 261.0f;
        PREDMET_KOORDINATA_Y[46] = 29.0f;
        gdeSeNalaziPredmet[46] = 1;

        imenaSvihPredmeta[47] = "DNA";
        brojPoenaPredmeta[47] = 400;
        PREDMET_KOORDINATA_X[47] = 473;
        PREDMET_KOORDINATA_Y[47] = 153.0f;
        gdeSeNalaziPredmet[47] = 1;

        imenaSvihPredmeta[48] = "Parachute";
        brojPoenaPredmeta[48] = 250;
        PREDMET_KOORDINATA_X[48] = 412.0f;
        PREDMET_KOORDINATA_Y[48] = 340.0f;
        gdeSeNalaziPredmet[48] = 1;

        imenaSvihPredmeta[49] = "Shopping Cart";
        brojPoenaPredmeta[49] = 400;
        PREDMET_KOORDINATA_X[49] = 374.0f;
        PREDMET_KOORDINATA_Y[49] = 199.0f;
        gdeSeNalaziPredmet[49] = 1;

        imenaSvihPredmeta[50] = "Anchor";
        brojPoenaPredmeta[50] = 250;
        PREDMET_KOORDINATA_X[50] = -479.0f;
        PREDMET_KOORDINATA_Y[50] = -33.0f;
        gdeSeNalaziPredmet[50] = 1;

        imenaSvihPredmeta[51] = "Letter E";
        brojPoenaPredmeta[51] = 400;
        PREDMET_KOORDINATA_X[51] = -171;
        PREDMET_KOORDINATA_Y[51] = 17.0f;
        gdeSeNalaziPredmet[51] = 1;

        imenaSvihPredmeta[52] = "Dandelions";
        brojPoenaPredmeta[52] = 250;
        PREDMET_KOORDINATA_X[52] = 184;
        PREDMET_KOORDINATA_Y[52] = 14.0f;
        gdeSeNalaziPredmet[52] = 1;

        imenaSvihPredmeta[53] = "Ginger Bread Man";
        brojPoenaPredmeta[53] = 400;
        PREDMET_KOORDINATA_X[53] = -153;
        PREDMET_KOORDINATA_Y[53] = 166.0f;
        gdeSeNalaziPredmet[53] = 1;

        imenaSvihPredmeta[54] = "French Curve Ruler";
        brojPoenaPredmeta[54] = 400;
        PREDMET_KOORDINATA_X[54] = 265.0f;
        PREDMET_KOORDINATA_Y[54] = 230.0f;
        gdeSeNalaziPredmet[54] = 1;

        imenaSvihPredmeta[55] = "Dog";
        brojPoenaPredmeta[55] = 250;
        PREDMET_KOORDINATA_X[55] = -175;
        PREDMET_KOORDINATA_Y[55] = -50.0f;
        gdeSeNalaziPredmet[55] = 1;

        imenaSvihPredmeta[56] = "Adhesive Bandage";
        brojPoenaPredmeta[56] = 400;
        PREDMET_KOORDINATA_X[56] = -178.0f;
        PREDMET_KOORDINATA_Y[56] = 290.0f;
        gdeSeNalaziPredmet[56] = 1;

        imenaSvihPredmeta[57] = "Cookie";
        brojPoenaPredmeta[57] = 400;
        PREDMET_KOORDINATA_X[57] = 83.0f;
        PREDMET_KOORDINATA_Y[57] = 110.0f;
        gdeSeNalaziPredmet[57] = 1;

        imenaSvihPredmeta[58] = "Caterpillar";
        brojPoenaPredmeta[58] = 250;
        PREDMET_KOORDINATA_X[58] = -245.0f;
        PREDMET_KOORDINATA_Y[58] = -166.0f;
        gdeSeNalaziPredmet[58] = 1;

        imenaSvihPredmeta[59] = "Grater";
        brojPoenaPredmeta[59] = 250;
        PREDMET_KOORDINATA_X[59] = -64;
        PREDMET_KOORDINATA_Y[59] = -340.0f;
        gdeSeNalaziPredmet[59] = 1;

        // These fields are set apart from the item arrays, and they get their own doubled and
        // current copies once the item loops finish.
        PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X = -352.5f;
        PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y = 60f;

        // Items below the constant get a doubled copy and a working copy of their base position.
        // For Spear, for example, (-120.5, -16) gives UVECAN (-241, -32), and its current position
        // starts at (-120.5, -16).
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            PREDMET_UVECAN_KOORDINATA_X[i] = 2.0f * PREDMET_KOORDINATA_X[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2.0f * PREDMET_KOORDINATA_Y[i];

            // The aktuelnaPozicija arrays start equal to the unscaled base positions, not the
            // doubled ones.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }

        // The second range, up to UKUPAN_BROJ_PREDMETA, repeats the same doubling and copying as
        // the first loop. For these items the two ranges differ only in how the POEN arrays are
        // filled further down.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            PREDMET_UVECAN_KOORDINATA_X[i] = 2.0f * (PREDMET_KOORDINATA_X[i]);
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2.0f * (PREDMET_KOORDINATA_Y[i]);

            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }        

        // The doubling uses the same 2.0 factor as the items, so (-352.5, 60) becomes (-705, 120).
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = 2.0f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = 2.0f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

        // The working position starts at the unscaled coordinates, matching how item positions are
        // initialised.
        aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
        aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

        // The twelve TEXT slots form four columns, at X = -810, -395, 20 and 435 (415 apart), each
        // with three rows at Y = -450, -500 and -550. Slot indices run down a column before moving
        // to the next one, so slot 4 sits at (-395, -500).
        TEXT_PREDMETA_KOORDINATA_X[0] = -810.0f;
        TEXT_PREDMETA_KOORDINATA_Y[0] = -450.0f;

        TEXT_PREDMETA_KOORDINATA_X[1] = -810.0f;
        TEXT_PREDMETA_KOORDINATA_Y[1] = -500.0f;

        TEXT_PREDMETA_KOORDINATA_X[2] = -810.0f;
        TEXT_PREDMETA_KOORDINATA_Y[2] = -550;

        TEXT_PREDMETA_KOORDINATA_X[3] = -395;
        TEXT_PREDMETA_KOORDINATA_Y[3] = -450.0f;

        TEXT_PREDMETA_KOORDINATA_X[4] = -395;
        TEXT_PREDMETA_KOORDINATA_Y[4] = -500.0f;

        TEXT_PREDMETA_KOORDINATA_X[5] = -395;
        TEXT_PREDMETA_KOORDINATA_Y[5] = -550;

        TEXT_PREDMETA_KOORDINATA_X[6] = 20.0f;
        TEXT_PREDMETA_KOORDINATA_Y[6] = -450.0f;

        TEXT_PREDMETA_KOORDINATA_X[7] = 20.0f;
        TEXT_PREDMETA_KOORDINATA_Y[7] = -500.0f;

        TEXT_PREDMETA_KOORDINATA_X[8] = 20.0f;
        TEXT_PREDMETA_KOORDINATA_Y[8] = -550;

        TEXT_PREDMETA_KOORDINATA_X[9] = 435;
        TEXT_PREDMETA_KOORDINATA_Y[9] = -450.0f;

        TEXT_PREDMETA_KOORDINATA_X[10] = 435;
        TEXT_PREDMETA_KOORDINATA_Y[10] = -500.0f;

        TEXT_PREDMETA_KOORDINATA_X[11] = 435;
        TEXT_PREDMETA_KOORDINATA_Y[11] = -550;

        // For items in the first range, a pop-up starts exactly at its item's base position and is
        // doubled like the item itself. For Crayon, for example, POEN is (-164, 341) and
        // POEN_UVECAN is (-328, 682). This loop must run after the item positions are set above.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
            POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
            POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];

            POEN_UVECAN_KOORDINATA_X[i] = 2.0f * (POEN_KOORDINATA_X[i]);
            POEN_UVECAN_KOORDINATA_Y[i] = 2.0f * (POEN_KOORDINATA_Y[i]);

            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
        }

        // For items in the second range, the pop-up position is the item position shifted by
        // KRAJNJA_POZICIJA_X/Y_SKRIVENE_POZADINE. Tape Measure, for example, becomes (-308 +
        // KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE, 195 + KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE).
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
            POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i] +
                KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i] +
                KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;

            // Here the factor is 1.0 rather than 2.0, so the UVECAN pop-up coordinates of the
            // second range equal the unscaled ones.
            POEN_UVECAN_KOORDINATA_X[i] = 1.0f * (POEN_KOORDINATA_X[i]);
            POEN_UVECAN_KOORDINATA_Y[i] = 1.0f * (POEN_KOORDINATA_Y[i]);

            // The working pop-up position starts at the unscaled coordinates, just as in the first
            // range.
            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
        }

        // This loop must follow both POEN loops, since it measures each item's final pop-up
        // position against the fixed point (-887, 491).
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            // Subtracting -887 adds 887 to X. Helicopter at (-14, 524), for example, gives delta_x
            // = 873 and delta_y = 33.
            float delta_x = POEN_KOORDINATA_X[i] - (-887.0f);
            float delta_y = POEN_KOORDINATA_Y[i] - 491.0f;

            // This is the straight-line Euclidean distance. For Helicopter it is sqrt(873² + 33²)
            // = sqrt(763218), about 873.6.
            float rastojanjePoenaIzoglaLeptira = Mathf.Sqrt(
                delta_x * delta_x + delta_y * delta_y);

            // Dividing distance by speed gives a raw time that grows linearly with distance. A
            // zero BRZINA_POMERANJA_POENA would produce infinity for a nonzero distance, or NaN
            // for a pop-up at the fixed point itself.
            vremeAnimiranjaPoena[i] = rastojanjePoenaIzoglaLeptira / BRZINA_POMERANJA_POENA;
            // The 1.5 is added before scaling, so even a pop-up starting at (-887, 491) gets a
            // duration of 1.5 * 0.2. For Spear the
            // duration is 0.2 * (1.5 + 919 /
            // BRZINA_POMERANJA_POENA).
            vremeAnimiranjaPoena[i] = 0.2f *
                (1.5f + vremeAnimiranjaPoena[i]);
        }

        // Each item owns a contiguous block of MAX_BROJ_ZVEZDICA_PO_POENU star entries, starting
        // at MAX_BROJ_ZVEZDICA_PO_POENU * i. If MAX_BROJ_ZVEZDICA_PO_POENU were 5, for example,
        // item 3 would use entries 15 to 19. This loop must come last, because it copies the POEN
        // values that the loops above filled.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
            for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++) {
                // Every star in a block starts at its item's pop-up position, so all stars of one
                // item coincide at first.
                ZVEZDICA_POEN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] =
                POEN_KOORDINATA_X[i];

                ZVEZDICA_POEN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] =
                    POEN_KOORDINATA_Y[i];

                // The stars copy POEN_UVECAN directly rather than doubling again. Stars of
                // second-range items therefore keep the unscaled values produced by the 1.0
                // factor.
                ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] =
                    POEN_UVECAN_KOORDINATA_X[i];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] =
                    POEN_UVECAN_KOORDINATA_Y[i];

                // The stars' working positions come from aktuelnaPozicijaXPoen/YPoen, which at
                // this point still equal POEN_KOORDINATA.
                aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] =
                    aktuelnaPozicijaXPoen[i];
                aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] =
                    aktuelnaPozicijaYPoen[i];

            }
        }
    }
}
