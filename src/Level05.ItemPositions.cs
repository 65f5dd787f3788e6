/*
 * Builds the level's tables of item names, point values, coordinates and a main/hidden location
 * flag, then derives from them the positions the level animates. The item table has to be filled
 * first, because every later loop reads PREDMET_KOORDINATA_X/Y: items give zoomed and current
 * positions, those give score positions, and the scores give flight times and star positions. The
 * port into the hidden scene and the slots of the list of items to find are set along the way, and
 * the port is set before its own doubling. Main-picture and hidden-scene items share one index
 * range, split at UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, and only the score loops
 * treat the two parts differently.
 */
using UnityEngine;

public partial class Level05 : MonoBehaviour
{
    /// <summary>
    /// Fills the per-item tables for all sixty items, then derives zoomed, current, score and star
    /// positions from them. The per-item arrays must hold at least UKUPAN_BROJ_PREDMETA entries,
    /// since the loops below index every item up to that count.
    /// </summary>
    public void PreuzmiPocetnePozicijePredmeta()
    {
        // Each item is a block of five writes at one index across parallel arrays, so that index
        // alone finds the item's name, points, position and location flag. The name stored here is
        // the text LevelOdaberiKojiPredmetiSeTraze later copies into the list of items to find.
        imenaSvihPredmeta[0] = "Ladder";
        // Every item in this table is worth 100, 250 or 400 points, and 250 is by far the most
        // common value.
        brojPoenaPredmeta[0] = 250;
        // Coordinates are in the unzoomed frame of the item's own scene. Across the whole table X
        // runs from -944 to 960 and Y from -338 to 512.
        PREDMET_KOORDINATA_X[0] = 848f;
        PREDMET_KOORDINATA_Y[0] = 284f;
        // 0 marks a main-picture item. This block sets the pattern that every entry up to Spoon
        // follows.
        gdeSeNalaziPredmet[0] = 0;

        imenaSvihPredmeta[1] = "Umbrella";
        brojPoenaPredmeta[1] = 400;
        PREDMET_KOORDINATA_X[1] = -706f;
        PREDMET_KOORDINATA_Y[1] = 38f;
        gdeSeNalaziPredmet[1] = 0;

        imenaSvihPredmeta[2] = "Fork";
        brojPoenaPredmeta[2] = 400;
        PREDMET_KOORDINATA_X[2] = 739f;
        PREDMET_KOORDINATA_Y[2] = 296f;
        gdeSeNalaziPredmet[2] = 0;

        imenaSvihPredmeta[3] = "Baseball Bat";
        brojPoenaPredmeta[3] = 400;
        // Baseball Bat, at X 960, is the rightmost item, and its zoomed X below becomes 1920.
        PREDMET_KOORDINATA_X[3] = 960f;
        PREDMET_KOORDINATA_Y[3] = 149f;
        gdeSeNalaziPredmet[3] = 0;

        imenaSvihPredmeta[4] = "Microphone";
        brojPoenaPredmeta[4] = 250;
        PREDMET_KOORDINATA_X[4] = -8f;
        PREDMET_KOORDINATA_Y[4] = 218f;
        gdeSeNalaziPredmet[4] = 0;

        imenaSvihPredmeta[5] = "C-Clamp";
        brojPoenaPredmeta[5] = 400;
        PREDMET_KOORDINATA_X[5] = -488f;
        PREDMET_KOORDINATA_Y[5] = 180f;
        gdeSeNalaziPredmet[5] = 0;

        imenaSvihPredmeta[6] = "Walkie-Talkie";
        brojPoenaPredmeta[6] = 250;
        PREDMET_KOORDINATA_X[6] = -173f;
        PREDMET_KOORDINATA_Y[6] = 215f;
        gdeSeNalaziPredmet[6] = 0;

        imenaSvihPredmeta[7] = "Thermometer";
        brojPoenaPredmeta[7] = 250;
        PREDMET_KOORDINATA_X[7] = -340f;
        PREDMET_KOORDINATA_Y[7] = 252f;
        gdeSeNalaziPredmet[7] = 0;

        imenaSvihPredmeta[8] = "Keyboard";
        brojPoenaPredmeta[8] = 250;
        PREDMET_KOORDINATA_X[8] = 399f;
        PREDMET_KOORDINATA_Y[8] = 353f;
        gdeSeNalaziPredmet[8] = 0;

        imenaSvihPredmeta[9] = "Key";
        brojPoenaPredmeta[9] = 250;
        PREDMET_KOORDINATA_X[9] = 594f;
        PREDMET_KOORDINATA_Y[9] = 268f;
        gdeSeNalaziPredmet[9] = 0;

        imenaSvihPredmeta[10] = "Lighter";
        brojPoenaPredmeta[10] = 250;
        PREDMET_KOORDINATA_X[10] = 516f;
        PREDMET_KOORDINATA_Y[10] = 199f;
        gdeSeNalaziPredmet[10] = 0;

        imenaSvihPredmeta[11] = "Teddy Bear";
        brojPoenaPredmeta[11] = 250;
        PREDMET_KOORDINATA_X[11] = -95f;
        PREDMET_KOORDINATA_Y[11] = 194f;
        gdeSeNalaziPredmet[11] = 0;

        imenaSvihPredmeta[12] = "Radiator";
        brojPoenaPredmeta[12] = 250;
        PREDMET_KOORDINATA_X[12] = 256f;
        PREDMET_KOORDINATA_Y[12] = 187f;
        gdeSeNalaziPredmet[12] = 0;

        imenaSvihPredmeta[13] = "Hand Fan";
        brojPoenaPredmeta[13] = 250;
        PREDMET_KOORDINATA_X[13] = -213f;
        PREDMET_KOORDINATA_Y[13] = -191f;
        gdeSeNalaziPredmet[13] = 0;

        imenaSvihPredmeta[14] = "Floppy Disc Device";
        brojPoenaPredmeta[14] = 400;
        PREDMET_KOORDINATA_X[14] = -535f;
        // The half-unit Y stays exact when doubled below: 301.5 becomes a zoomed 603.
        PREDMET_KOORDINATA_Y[14] = 301.5f;
        gdeSeNalaziPredmet[14] = 0;

        imenaSvihPredmeta[15] = "Mail Box";
        brojPoenaPredmeta[15] = 250;
        PREDMET_KOORDINATA_X[15] = 152f;
        PREDMET_KOORDINATA_Y[15] = 292f;
        gdeSeNalaziPredmet[15] = 0;

        imenaSvihPredmeta[16] = "Garbage Can";
        brojPoenaPredmeta[16] = 250;
        PREDMET_KOORDINATA_X[16] = 153f;
        PREDMET_KOORDINATA_Y[16] = 180f;
        gdeSeNalaziPredmet[16] = 0;

        imenaSvihPredmeta[17] = "Mushroom";
        brojPoenaPredmeta[17] = 250;
        PREDMET_KOORDINATA_X[17] = 56f;
        PREDMET_KOORDINATA_Y[17] = 68f;
        gdeSeNalaziPredmet[17] = 0;

        imenaSvihPredmeta[18] = "Cone Hat";
        brojPoenaPredmeta[18] = 250;
        PREDMET_KOORDINATA_X[18] = -34f;
        PREDMET_KOORDINATA_Y[18] = 15f;
        gdeSeNalaziPredmet[18] = 0;

        imenaSvihPredmeta[19] = "Mask";
        brojPoenaPredmeta[19] = 400;
        PREDMET_KOORDINATA_X[19] = 256f;
        PREDMET_KOORDINATA_Y[19] = 284f;
        gdeSeNalaziPredmet[19] = 0;

        imenaSvihPredmeta[20] = "Padlock";
        // Padlock is one of the 100-point items, the lowest value used in the table.
        brojPoenaPredmeta[20] = 100;
        PREDMET_KOORDINATA_X[20] = 687f;
        PREDMET_KOORDINATA_Y[20] = -8f;
        gdeSeNalaziPredmet[20] = 0;

        imenaSvihPredmeta[21] = "Chinese Letter";
        brojPoenaPredmeta[21] = 250;
        PREDMET_KOORDINATA_X[21] = 444f;
        // Chinese Letter has the highest Y in the table, 512, which becomes 1024 when zoomed.
        PREDMET_KOORDINATA_Y[21] = 512f;
        gdeSeNalaziPredmet[21] = 0;

        imenaSvihPredmeta[22] = "Monocular";
        brojPoenaPredmeta[22] = 250;
        PREDMET_KOORDINATA_X[22] = 753f;
        PREDMET_KOORDINATA_Y[22] = 458f;
        gdeSeNalaziPredmet[22] = 0;

        imenaSvihPredmeta[23] = "Crown";
        brojPoenaPredmeta[23] = 250;
        PREDMET_KOORDINATA_X[23] = -853f;
        PREDMET_KOORDINATA_Y[23] = -27f;
        gdeSeNalaziPredmet[23] = 0;

        imenaSvihPredmeta[24] = "Fleur-De Lis";
        brojPoenaPredmeta[24] = 100;
        PREDMET_KOORDINATA_X[24] = 39f;
        PREDMET_KOORDINATA_Y[24] = -191f;
        gdeSeNalaziPredmet[24] = 0;

        imenaSvihPredmeta[25] = "Handgun";
        brojPoenaPredmeta[25] = 250;
        PREDMET_KOORDINATA_X[25] = 91f;
        PREDMET_KOORDINATA_Y[25] = 439f;
        gdeSeNalaziPredmet[25] = 0;

        imenaSvihPredmeta[26] = "Spider";
        brojPoenaPredmeta[26] = 400;
        PREDMET_KOORDINATA_X[26] = -904f;
        PREDMET_KOORDINATA_Y[26] = 250f;
        gdeSeNalaziPredmet[26] = 0;

        imenaSvihPredmeta[27] = "Cannon";
        brojPoenaPredmeta[27] = 100;
        PREDMET_KOORDINATA_X[27] = -555f;
        PREDMET_KOORDINATA_Y[27] = -21f;
        gdeSeNalaziPredmet[27] = 0;

        imenaSvihPredmeta[28] = "Cookie";
        brojPoenaPredmeta[28] = 400;
        PREDMET_KOORDINATA_X[28] = -81f;
        PREDMET_KOORDINATA_Y[28] = 319f;
        gdeSeNalaziPredmet[28] = 0;

        imenaSvihPredmeta[29] = "Garlic";
        brojPoenaPredmeta[29] = 250;
        PREDMET_KOORDINATA_X[29] = 915f;
        PREDMET_KOORDINATA_Y[29] = 183f;
        gdeSeNalaziPredmet[29] = 0;

        imenaSvihPredmeta[30] = "Bottle Stopper";
        brojPoenaPredmeta[30] = 400;
        PREDMET_KOORDINATA_X[30] = 43f;
        PREDMET_KOORDINATA_Y[30] = 198f;
        gdeSeNalaziPredmet[30] = 0;

        imenaSvihPredmeta[31] = "Wrench";
        brojPoenaPredmeta[31] = 400;
        PREDMET_KOORDINATA_X[31] = -183f;
        PREDMET_KOORDINATA_Y[31] = 435f;
        gdeSeNalaziPredmet[31] = 0;

        imenaSvihPredmeta[32] = "Racing Flags";
        brojPoenaPredmeta[32] = 250;
        PREDMET_KOORDINATA_X[32] = 372f;
        PREDMET_KOORDINATA_Y[32] = 179f;
        gdeSeNalaziPredmet[32] = 0;

        imenaSvihPredmeta[33] = "Wallet";
        brojPoenaPredmeta[33] = 250;
        PREDMET_KOORDINATA_X[33] = 493f;
        PREDMET_KOORDINATA_Y[33] = 85f;
        gdeSeNalaziPredmet[33] = 0;

        imenaSvihPredmeta[34] = "Turtle";
        brojPoenaPredmeta[34] = 250;
        PREDMET_KOORDINATA_X[34] = 193f;
        PREDMET_KOORDINATA_Y[34] = 54f;
        gdeSeNalaziPredmet[34] = 0;

        imenaSvihPredmeta[35] = "Cat";
        brojPoenaPredmeta[35] = 250;
        PREDMET_KOORDINATA_X[35] = 345f;
        PREDMET_KOORDINATA_Y[35] = 67f;
        gdeSeNalaziPredmet[35] = 0;

        imenaSvihPredmeta[36] = "Glasses";
        brojPoenaPredmeta[36] = 250;
        PREDMET_KOORDINATA_X[36] = -378f;
        PREDMET_KOORDINATA_Y[36] = -22f;
        gdeSeNalaziPredmet[36] = 0;

        imenaSvihPredmeta[37] = "Life Jacket";
        brojPoenaPredmeta[37] = 250;
        PREDMET_KOORDINATA_X[37] = 154f;
        PREDMET_KOORDINATA_Y[37] = 388f;
        gdeSeNalaziPredmet[37] = 0;

        imenaSvihPredmeta[38] = "Tongs";
        brojPoenaPredmeta[38] = 250;
        PREDMET_KOORDINATA_X[38] = -569f;
        PREDMET_KOORDINATA_Y[38] = -228f;
        gdeSeNalaziPredmet[38] = 0;

        imenaSvihPredmeta[39] = "Walking Stick";
        brojPoenaPredmeta[39] = 250;
        PREDMET_KOORDINATA_X[39] = -529f;
        PREDMET_KOORDINATA_Y[39] = -133f;
        gdeSeNalaziPredmet[39] = 0;

        imenaSvihPredmeta[40] = "Croissant";
        brojPoenaPredmeta[40] = 250;
        PREDMET_KOORDINATA_X[40] = -180f;
        PREDMET_KOORDINATA_Y[40] = 94f;
        gdeSeNalaziPredmet[40] = 0;

        imenaSvihPredmeta[41] = "Comb";
        brojPoenaPredmeta[41] = 250;
        PREDMET_KOORDINATA_X[41] = -944f;
        // Comb sits at the left edge of the X range, and its zoomed position below works out to
        // (-1888, 677).
        PREDMET_KOORDINATA_Y[41] = 338.5f;
        gdeSeNalaziPredmet[41] = 0;

        imenaSvihPredmeta[42] = "Caterpillar";
        brojPoenaPredmeta[42] = 250;
        PREDMET_KOORDINATA_X[42] = -935f;
        PREDMET_KOORDINATA_Y[42] = 393f;
        gdeSeNalaziPredmet[42] = 0;

        imenaSvihPredmeta[43] = "Clothes Button";
        brojPoenaPredmeta[43] = 250;
        PREDMET_KOORDINATA_X[43] = -211f;
        PREDMET_KOORDINATA_Y[43] = 389.5f;
        gdeSeNalaziPredmet[43] = 0;

        imenaSvihPredmeta[44] = "Spoon";
        brojPoenaPredmeta[44] = 250;
        PREDMET_KOORDINATA_X[44] = -631f;
        PREDMET_KOORDINATA_Y[44] = 348f;
        gdeSeNalaziPredmet[44] = 0;

        // Index 45 comes from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI. This is the
        // first item with gdeSeNalaziPredmet = 1, and the score loops below split the items at the
        // same constant. Items before it therefore have to be 0 and items from it onward 1.
        imenaSvihPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = "A Pair Of Compasses";
        // All five writes for this item use the same constant, so they always land on the same
        // index as each other.
        brojPoenaPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 250;
        PREDMET_KOORDINATA_X[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 74f;
        PREDMET_KOORDINATA_Y[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = -179f;
        // 1 marks a hidden-scene item, and every block from here through index 59 sets it.
        gdeSeNalaziPredmet[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 1;

        imenaSvihPredmeta[46] = "Rake";
        brojPoenaPredmeta[46] = 250;
        PREDMET_KOORDINATA_X[46] = 159f;
        PREDMET_KOORDINATA_Y[46] = 218f;
        gdeSeNalaziPredmet[46] = 1;

        imenaSvihPredmeta[47] = "Tape Measure";
        brojPoenaPredmeta[47] = 250;
        PREDMET_KOORDINATA_X[47] = 129f;
        PREDMET_KOORDINATA_Y[47] = 190f;
        gdeSeNalaziPredmet[47] = 1;

        imenaSvihPredmeta[48] = "Candle";
        brojPoenaPredmeta[48] = 250;
        PREDMET_KOORDINATA_X[48] = -209f;
        PREDMET_KOORDINATA_Y[48] = -338f;
        // Candle has the lowest Y in the table. Hidden-scene items lie within X -430 to 423 and Y
        // -338 to 253, a smaller area than the main picture uses.
        gdeSeNalaziPredmet[48] = 1;

        imenaSvihPredmeta[49] = "Clover Leaf";
        brojPoenaPredmeta[49] = 400;
        PREDMET_KOORDINATA_X[49] = -288f;
        PREDMET_KOORDINATA_Y[49] = 94f;
        gdeSeNalaziPredmet[49] = 1;

        imenaSvihPredmeta[50] = "Fishing Lure";
        brojPoenaPredmeta[50] = 400;
        PREDMET_KOORDINATA_X[50] = 423f;
        PREDMET_KOORDINATA_Y[50] = -215f;
        gdeSeNalaziPredmet[50] = 1;

        imenaSvihPredmeta[51] = "Check";
        brojPoenaPredmeta[51] = 250;
        PREDMET_KOORDINATA_X[51] = -18f;
        PREDMET_KOORDINATA_Y[51] = -261f;
        gdeSeNalaziPredmet[51] = 1;

        imenaSvihPredmeta[52] = "Cactus";
        brojPoenaPredmeta[52] = 100;
        PREDMET_KOORDINATA_X[52] = -390f;
        PREDMET_KOORDINATA_Y[52] = 253f;
        gdeSeNalaziPredmet[52] = 1;

        imenaSvihPredmeta[53] = "Treble Clef";
        brojPoenaPredmeta[53] = 100;
        PREDMET_KOORDINATA_X[53] = -415f;
        PREDMET_KOORDINATA_Y[53] = -242f;
        gdeSeNalaziPredmet[53] = 1;

        imenaSvihPredmeta[54] = "Cabbage";
        brojPoenaPredmeta[54] = 250;
        PREDMET_KOORDINATA_X[54] = -430f;
        PREDMET_KOORDINATA_Y[54] = -55f;
        gdeSeNalaziPredmet[54] = 1;

        imenaSvihPredmeta[55] = "Matchstick";
        brojPoenaPredmeta[55] = 250;
        PREDMET_KOORDINATA_X[55] = 161f;
        PREDMET_KOORDINATA_Y[55] = 107f;
        gdeSeNalaziPredmet[55] = 1;

        imenaSvihPredmeta[56] = "Moon";
        brojPoenaPredmeta[56] = 250;
        PREDMET_KOORDINATA_X[56] = 141f;
        PREDMET_KOORDINATA_Y[56] = -93f;
        gdeSeNalaziPredmet[56] = 1;

        imenaSvihPredmeta[57] = "Triangular Ruler";
        brojPoenaPredmeta[57] = 250;
        PREDMET_KOORDINATA_X[57] = 153f;
        PREDMET_KOORDINATA_Y[57] = 13f;
        gdeSeNalaziPredmet[57] = 1;

        imenaSvihPredmeta[58] = "Medal";
        brojPoenaPredmeta[58] = 250;
        PREDMET_KOORDINATA_X[58] = -332f;
        PREDMET_KOORDINATA_Y[58] = -161f;
        gdeSeNalaziPredmet[58] = 1;

        imenaSvihPredmeta[59] = "Can Opener";
        brojPoenaPredmeta[59] = 100;
        PREDMET_KOORDINATA_X[59] = 391f;
        PREDMET_KOORDINATA_Y[59] = -330f;
        // Can Opener at index 59 closes the table. With the split at 45, this leaves 15
        // hidden-scene items, indexes 45 to 59.
        gdeSeNalaziPredmet[59] = 1;


        // Position of the port into the hidden scene. It is doubled for the zoomed view in the
        // same way as the items are.
        PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X = 736f;
        // Only the port's base position is set here. Its zoomed and current values are derived
        // from it after the item loops, so these writes must come before those assignments.
        PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y = -232f;

        // Zoomed coordinates are twice the normal ones. For example, Ladder at (848, 284) becomes
        // (1696, 568). The current position starts out equal to the unzoomed position.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // Zoomed values are always computed from the base table, never from an earlier zoomed
            // value, so running this method again resets them instead of doubling them twice.
            PREDMET_UVECAN_KOORDINATA_X[i] = 2f * PREDMET_KOORDINATA_X[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2f * PREDMET_KOORDINATA_Y[i];

            // The current position is a separate float copy of the base. Writing to
            // aktuelnaPozicija later leaves PREDMET_KOORDINATA unchanged.
            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }

        // This runs the same doubling over the hidden-scene items, so every item from 0 to
        // UKUPAN_BROJ_PREDMETA gets both tables set.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Hidden-scene items are doubled here exactly like main ones. Only their score
            // positions, further down, are handled differently.
            PREDMET_UVECAN_KOORDINATA_X[i] = 2f * PREDMET_KOORDINATA_X[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2f * PREDMET_KOORDINATA_Y[i];

            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }

        // With the port at (736, -232), its zoomed position becomes (1472, -464).
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = 2f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = 2f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

        // As with the items, the port's current position starts at its unzoomed value.
        aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
        aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

        
        // Slots in the list of items to find form four columns of three rows, 50 apart vertically,
        // with column X values -810, -395, 20 and 435. Only twelve slots exist, so the list shows
        // at most twelve items at a time.
        TEXT_PREDMETA_KOORDINATA_X[0] = -810f;
        // Slots are numbered down each column before moving right, so slot k is in column k / 3
        // and row k % 3. For example, slot 7 is column 2, row 1, at (20, -500).
        // LevelOdaberiKojiPredmetiSeTraze puts list entry i into slot i.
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



        // Points for main-scene items start at the item itself, and their zoomed position is
        // doubled like the item's.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // This loop reads PREDMET_KOORDINATA, so it must run after the item table is filled.
            // For Key, the score starts at (594, 268), and its zoomed copy lands at (1188, 536).
            POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
            POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
            // The score's position equals the item position here, so the zoomed score always
            // matches the item's zoomed position.
            POEN_UVECAN_KOORDINATA_X[i] = 2f * POEN_KOORDINATA_X[i];
            POEN_UVECAN_KOORDINATA_Y[i] = 2f * POEN_KOORDINATA_Y[i];

            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
        }


        // Points for hidden-scene items are moved by the hidden scene's final offset, so they
        // appear where the item is drawn once that scene has slid into place. Their "zoomed"
        // position uses a factor of 1, so zooming does not move them.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE and its Y partner are read here but never set
            // in this method, so they must already hold their values before it runs.
            POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i] + KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i] + KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
            POEN_UVECAN_KOORDINATA_X[i] = 1f * POEN_KOORDINATA_X[i];
            POEN_UVECAN_KOORDINATA_Y[i] =  1f * POEN_KOORDINATA_Y[i];

            // For these items the current score position starts at the shifted value, so it
            // already includes the hidden scene's offset.
            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
        }


        // Flight time of each score to the fixed point (-887, 491). The straight-line distance is
        // divided by BRZINA_POMERANJA_POENA, then the result plus 1.5 is multiplied by
        // 0.2. For example, a score at (-887, 91) is 400
        // away. At a speed of 400 the base time is 1, and the final time is 2.5 × 0.2.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // The distance uses POEN_KOORDINATA, the unzoomed score position, so the flight time
            // does not depend on the zoom state.
            float razlikaX = POEN_KOORDINATA_X[i] - (-887f);
            float razlikaY = POEN_KOORDINATA_Y[i] - 491f;

            // For Ladder's score at (848, 284), the differences are 1735 and -207, which give a
            // distance of about 1747.3.
            float rastojanje = Mathf.Sqrt(razlikaX *  razlikaX + razlikaY * razlikaY);

            // A zero BRZINA_POMERANJA_POENA does not throw in float division. Instead it makes
            // these times infinite, or NaN for a score sitting exactly on (-887, 491).
            vremeAnimiranjaPoena[i] = rastojanje / BRZINA_POMERANJA_POENA;

            // The second assignment uses the value from the first one, so the two lines have to
            // stay in this order.
            vremeAnimiranjaPoena[i] = 0.2f *  (1.5f + vremeAnimiranjaPoena[i]);
        }
        

        // Each point has MAX_BROJ_ZVEZDICA_PO_POENU stars stored side by side at index
        // MAX_BROJ_ZVEZDICA_PO_POENU * i + j. The star arrays therefore need UKUPAN_BROJ_PREDMETA
        // × that count entries. All stars of a point start stacked on it.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // i runs over the whole item range, so hidden-scene scores get stars too, and those
            // stars inherit the shifted score positions.
            for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++)
            {
                // Example: if MAX_BROJ_ZVEZDICA_PO_POENU were 4, item 2's stars would use indexes
                // 8 to 11 and item 3's would start at 12, so no two items share a slot.
                ZVEZDICA_POEN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_X[i];
                ZVEZDICA_POEN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_Y[i];
                // Zoomed star positions copy POEN_UVECAN, so a hidden-scene item's stars also keep
                // the factor of 1 and stay put when zooming.
                ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_X[i];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_Y[i];

                // Stars are seeded from the point's current position rather than its base
                // position. This loop has to run after aktuelnaPozicijaXPoen and
                // aktuelnaPozicijaYPoen are filled above.
                aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaXPoen[i];
                aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaYPoen[i];
            }
        }

    }
}
