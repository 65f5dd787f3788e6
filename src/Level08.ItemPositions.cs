/*
 * Fills the Level08 tables for every hidden object (display name, point value, base position and a
 * 0/1 flag), then derives from those base positions the doubled "enlarged" coordinates, the
 * current positions, the score-label positions, each score's animation time and the start
 * positions of each score's star slots. The steps depend on their order: object coordinates are
 * written first because every loop reads them, and score positions must exist before the timing
 * and star loops read them. The offsets KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE and
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE are read but not set here, so they must already hold their
 * values. Each call overwrites the current-position arrays with base values, so calling it again
 * puts moved objects, scores and stars back where they started.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class Level08 : MonoBehaviour {


    /// <summary>
    /// Returns nothing; every effect is a write to a class field. Indices 0 to 59 are written
    /// directly, so the parallel object arrays must be at least 60 long, the text arrays at least
    /// 12, and the star arrays at least MAX_BROJ_ZVEZDICA_PO_POENU times UKUPAN_BROJ_PREDMETA, or
    /// C# throws IndexOutOfRangeException at the first write past the end.
    /// </summary>
    public void PreuzmiPocetnePozicijePredmeta () {


        // Each entry writes the same index into five parallel arrays: name, points, base X, base Y
        // and flag. In this table the points are always 100, 250 or 400. A new entry needs all
        // five writes, and the derived loops below reach it only if its index is below
        // UKUPAN_BROJ_PREDMETA.
        imenaSvihPredmeta[0] = "Pillar";
        brojPoenaPredmeta[0] = 250;
        PREDMET_KOORDINATA_X[0] = -920f;            
        PREDMET_KOORDINATA_Y[0] = 79f;                
        // Entries 0 through 44 all get flag 0.
        gdeSeNalaziPredmet[0] = 0;

        imenaSvihPredmeta[1] = "Sword";
        brojPoenaPredmeta[1] = 400;
        PREDMET_KOORDINATA_X[1] = -288f;            
        PREDMET_KOORDINATA_Y[1] = 172f;                
        gdeSeNalaziPredmet[1] = 0;

        imenaSvihPredmeta[2] = "Plunger";
        brojPoenaPredmeta[2] = 250;
        PREDMET_KOORDINATA_X[2] = 132f;            
        PREDMET_KOORDINATA_Y[2] = -153f;                
        gdeSeNalaziPredmet[2] = 0;
        
        imenaSvihPredmeta[3] = "Baguette";
        brojPoenaPredmeta[3] = 250;
        PREDMET_KOORDINATA_X[3] = 520f;            
        PREDMET_KOORDINATA_Y[3] = -148f;                
        gdeSeNalaziPredmet[3] = 0;
        
        imenaSvihPredmeta[4] = "Screwdriver";
        brojPoenaPredmeta[4] = 250;
        PREDMET_KOORDINATA_X[4] = -754f;            
        PREDMET_KOORDINATA_Y[4] = -24f;                
        gdeSeNalaziPredmet[4] = 0;   
        
        imenaSvihPredmeta[5] = "Chocolate";
        brojPoenaPredmeta[5] = 100;
        PREDMET_KOORDINATA_X[5] = 784f;            
        PREDMET_KOORDINATA_Y[5] = -138f;                
        gdeSeNalaziPredmet[5] = 0;
        
        imenaSvihPredmeta[6] = "Knife";
        brojPoenaPredmeta[6] = 250;
        PREDMET_KOORDINATA_X[6] = -480f;            
        PREDMET_KOORDINATA_Y[6] = -19f;                
        gdeSeNalaziPredmet[6] = 0;

        imenaSvihPredmeta[7] = "Skateboard";
        brojPoenaPredmeta[7] = 100;
        PREDMET_KOORDINATA_X[7] = 420f;            
        PREDMET_KOORDINATA_Y[7] = -164f;                
        gdeSeNalaziPredmet[7] = 0; 


        imenaSvihPredmeta[8] = "Fishing Pole";
        brojPoenaPredmeta[8] = 250;
        PREDMET_KOORDINATA_X[8] = 277f;            
        PREDMET_KOORDINATA_Y[8] = -110f;                
        gdeSeNalaziPredmet[8] = 0; 


        imenaSvihPredmeta[9] = "Wi-Fi Icon";
        brojPoenaPredmeta[9] = 250;
        PREDMET_KOORDINATA_X[9] = 25f;            
        PREDMET_KOORDINATA_Y[9] = -166f;                
        gdeSeNalaziPredmet[9] = 0;


        imenaSvihPredmeta[10] = "Watch";
        brojPoenaPredmeta[10] = 100;
        PREDMET_KOORDINATA_X[10] = 201f;            
        PREDMET_KOORDINATA_Y[10] = 308f;                
        gdeSeNalaziPredmet[10] = 0;

        imenaSvihPredmeta[11] = "Coffee Machine";
        brojPoenaPredmeta[11] = 100;
        PREDMET_KOORDINATA_X[11] = 511f;            
        PREDMET_KOORDINATA_Y[11] = 71f;                
        gdeSeNalaziPredmet[11] = 0;

        imenaSvihPredmeta[12] = "Dartboard";
        brojPoenaPredmeta[12] = 250;
        PREDMET_KOORDINATA_X[12] = -689f;            
        PREDMET_KOORDINATA_Y[12] = -93f;                
        gdeSeNalaziPredmet[12] = 0;

        imenaSvihPredmeta[13] = "Soccer Ball";
        brojPoenaPredmeta[13] = 250;
        PREDMET_KOORDINATA_X[13] = 807f;            
        PREDMET_KOORDINATA_Y[13] = 374f;                
        gdeSeNalaziPredmet[13] = 0;

        imenaSvihPredmeta[14] = "Bulb";
        brojPoenaPredmeta[14] = 250;
        // Several coordinates here and below carry half units (954.5, -611.5, 57.5, -476.5); they
        // pass through the doubling below unchanged in kind, so 954.5 becomes 1909.
        PREDMET_KOORDINATA_X[14] = 954.5f;            
        PREDMET_KOORDINATA_Y[14] = 302f;                
        gdeSeNalaziPredmet[14] = 0;

        imenaSvihPredmeta[15] = "Pea Pod";
        brojPoenaPredmeta[15] = 400;
        PREDMET_KOORDINATA_X[15] = -88f;            
        PREDMET_KOORDINATA_Y[15] = -4f;                
        gdeSeNalaziPredmet[15] = 0;

        imenaSvihPredmeta[16] = "Bottle Opener";
        brojPoenaPredmeta[16] = 400;
        PREDMET_KOORDINATA_X[16] = -1f;            
        PREDMET_KOORDINATA_Y[16] = 73f;                
        gdeSeNalaziPredmet[16] = 0;

        imenaSvihPredmeta[17] = "Magnifying Glass";
        brojPoenaPredmeta[17] = 400;
        PREDMET_KOORDINATA_X[17] = -411f;            
        PREDMET_KOORDINATA_Y[17] = -41f;                
        gdeSeNalaziPredmet[17] = 0;

        imenaSvihPredmeta[18] = "Traffic Cone";
        brojPoenaPredmeta[18] = 100;
        PREDMET_KOORDINATA_X[18] = -882f;            
        PREDMET_KOORDINATA_Y[18] = -262f;                
        gdeSeNalaziPredmet[18] = 0;

        imenaSvihPredmeta[19] = "Coin";
        brojPoenaPredmeta[19] = 400;
        PREDMET_KOORDINATA_X[19] = -27f;            
        PREDMET_KOORDINATA_Y[19] = 284f;                
        gdeSeNalaziPredmet[19] = 0;

        imenaSvihPredmeta[20] = "Lettuce";
        brojPoenaPredmeta[20] = 400;
        PREDMET_KOORDINATA_X[20] = -611f;            
        PREDMET_KOORDINATA_Y[20] = 254f;                
        gdeSeNalaziPredmet[20] = 0;

        imenaSvihPredmeta[21] = "Parachute";
        brojPoenaPredmeta[21] = 100;
        PREDMET_KOORDINATA_X[21] = -349f;            
        PREDMET_KOORDINATA_Y[21] = 497f;                
        gdeSeNalaziPredmet[21] = 0;

        imenaSvihPredmeta[22] = "USB";
        brojPoenaPredmeta[22] = 250;
        PREDMET_KOORDINATA_X[22] = -524f;            
        PREDMET_KOORDINATA_Y[22] = -118f;                
        gdeSeNalaziPredmet[22] = 0;

        imenaSvihPredmeta[23] = "Walnut";
        brojPoenaPredmeta[23] = 250;
        PREDMET_KOORDINATA_X[23] = 641f;            
        PREDMET_KOORDINATA_Y[23] = -237f;                
        gdeSeNalaziPredmet[23] = 0;

        imenaSvihPredmeta[24] = "Bell";
        brojPoenaPredmeta[24] = 250;
        PREDMET_KOORDINATA_X[24] = -849f;            
        PREDMET_KOORDINATA_Y[24] = 185f;                
        gdeSeNalaziPredmet[24] = 0;

        imenaSvihPredmeta[25] = "Claw Mark";
        brojPoenaPredmeta[25] = 250;
        PREDMET_KOORDINATA_X[25] = 91f;            
        PREDMET_KOORDINATA_Y[25] = 303f;                
        gdeSeNalaziPredmet[25] = 0;

        imenaSvihPredmeta[26] = "Ladder";
        brojPoenaPredmeta[26] = 250;
        PREDMET_KOORDINATA_X[26] = 575f;            
        PREDMET_KOORDINATA_Y[26] = 311f;                
        gdeSeNalaziPredmet[26] = 0;

        imenaSvihPredmeta[27] = "Safety Pin";
        brojPoenaPredmeta[27] = 400;
        PREDMET_KOORDINATA_X[27] = -843f;            
        PREDMET_KOORDINATA_Y[27] = 428f;                
        gdeSeNalaziPredmet[27] = 0;

        imenaSvihPredmeta[28] = "Olives";
        brojPoenaPredmeta[28] = 400;
        PREDMET_KOORDINATA_X[28] = -399f;            
        PREDMET_KOORDINATA_Y[28] = 321f;                
        gdeSeNalaziPredmet[28] = 0;

        imenaSvihPredmeta[29] = "Cabbage";
        brojPoenaPredmeta[29] = 400;
        PREDMET_KOORDINATA_X[29] = -235f;            
        PREDMET_KOORDINATA_Y[29] = 308f;                
        gdeSeNalaziPredmet[29] = 0;

        imenaSvihPredmeta[30] = "Ice Cream";
        brojPoenaPredmeta[30] = 250;
        PREDMET_KOORDINATA_X[30] = 776f;            
        PREDMET_KOORDINATA_Y[30] = 58f;                
        gdeSeNalaziPredmet[30] = 0;

        imenaSvihPredmeta[31] = "Cactus";
        brojPoenaPredmeta[31] = 400;
        PREDMET_KOORDINATA_X[31] = -321f;            
        PREDMET_KOORDINATA_Y[31] = 35f;                
        gdeSeNalaziPredmet[31] = 0;

        imenaSvihPredmeta[32] = "Calculator";
        brojPoenaPredmeta[32] = 250;
        PREDMET_KOORDINATA_X[32] = -868f;            
        PREDMET_KOORDINATA_Y[32] = 336f;                
        gdeSeNalaziPredmet[32] = 0;

        imenaSvihPredmeta[33] = "Radio";
        brojPoenaPredmeta[33] = 250;
        PREDMET_KOORDINATA_X[33] = 390f;            
        PREDMET_KOORDINATA_Y[33] = 48f;                
        gdeSeNalaziPredmet[33] = 0;

        imenaSvihPredmeta[34] = "Carnival Mask";
        brojPoenaPredmeta[34] = 400;
        PREDMET_KOORDINATA_X[34] = -754f;            
        PREDMET_KOORDINATA_Y[34] = 320f;                
        gdeSeNalaziPredmet[34] = 0;

        imenaSvihPredmeta[35] = "Envelope";
        brojPoenaPredmeta[35] = 250;
        PREDMET_KOORDINATA_X[35] = -154f;            
        PREDMET_KOORDINATA_Y[35] = -85f;                
        gdeSeNalaziPredmet[35] = 0;

        imenaSvihPredmeta[36] = "Coffee Bean";
        brojPoenaPredmeta[36] = 400;
        PREDMET_KOORDINATA_X[36] = -606f;            
        PREDMET_KOORDINATA_Y[36] = -111f;                
        gdeSeNalaziPredmet[36] = 0;

        imenaSvihPredmeta[37] = "Audio Tape";
        brojPoenaPredmeta[37] = 250;
        PREDMET_KOORDINATA_X[37] = 338f;            
        PREDMET_KOORDINATA_Y[37] = 456f;                
        gdeSeNalaziPredmet[37] = 0;

        imenaSvihPredmeta[38] = "Ginger";
        brojPoenaPredmeta[38] = 400;
        PREDMET_KOORDINATA_X[38] = 183f;            
        PREDMET_KOORDINATA_Y[38] = 50f;                
        gdeSeNalaziPredmet[38] = 0;

        imenaSvihPredmeta[39] = "Handgun";
        brojPoenaPredmeta[39] = 400;
        PREDMET_KOORDINATA_X[39] = -166f;            
        PREDMET_KOORDINATA_Y[39] = -184f;                
        gdeSeNalaziPredmet[39] = 0;

        imenaSvihPredmeta[40] = "Heart";
        brojPoenaPredmeta[40] = 400;
        PREDMET_KOORDINATA_X[40] = 268f;            
        PREDMET_KOORDINATA_Y[40] = 159f;                
        gdeSeNalaziPredmet[40] = 0;

        imenaSvihPredmeta[41] = "Keyboard";
        brojPoenaPredmeta[41] = 250;
        PREDMET_KOORDINATA_X[41] = -604f;            
        PREDMET_KOORDINATA_Y[41] = -278f;                
        gdeSeNalaziPredmet[41] = 0;

        imenaSvihPredmeta[42] = "Feather";
        brojPoenaPredmeta[42] = 400;
        PREDMET_KOORDINATA_X[42] = -754f;            
        PREDMET_KOORDINATA_Y[42] = 224f;                
        gdeSeNalaziPredmet[42] = 0;

        imenaSvihPredmeta[43] = "Chain";
        brojPoenaPredmeta[43] = 400;
        PREDMET_KOORDINATA_X[43] = -611.5f;            
        PREDMET_KOORDINATA_Y[43] = -219f;                
        gdeSeNalaziPredmet[43] = 0;

        imenaSvihPredmeta[44] = "Tennis Ball";
        brojPoenaPredmeta[44] = 400;
        PREDMET_KOORDINATA_X[44] = -997f;            
        PREDMET_KOORDINATA_Y[44] = 194f;                
        gdeSeNalaziPredmet[44] = 0;


        // From this entry through 59 the flag is 1. The score loops below split indices by
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, not by this flag, so changing a
        // flag alone does not move an entry into the other score loop.
        imenaSvihPredmeta[45] = "Dart";
        brojPoenaPredmeta[45] = 250;
        PREDMET_KOORDINATA_X[45] = 70f;            
        PREDMET_KOORDINATA_Y[45] = -127f;                
        gdeSeNalaziPredmet[45] = 1;

        imenaSvihPredmeta[46] = "Crayon";
        brojPoenaPredmeta[46] = 250;
        PREDMET_KOORDINATA_X[46] = -310f;            
        PREDMET_KOORDINATA_Y[46] = -253f;                
        gdeSeNalaziPredmet[46] = 1;

        imenaSvihPredmeta[47] = "Spear";
        brojPoenaPredmeta[47] = 250;
        PREDMET_KOORDINATA_X[47] = 454f;            
        PREDMET_KOORDINATA_Y[47] = -32f;                
        gdeSeNalaziPredmet[47] = 1;
        
        imenaSvihPredmeta[48] = "Candy Cane";
        brojPoenaPredmeta[48] = 250;
        PREDMET_KOORDINATA_X[48] = 375f;            
        PREDMET_KOORDINATA_Y[48] = -78f;                
        gdeSeNalaziPredmet[48] = 1;
        
        imenaSvihPredmeta[49] = "A Slice Of Watermelon";
        brojPoenaPredmeta[49] = 100;
        PREDMET_KOORDINATA_X[49] = -378f;            
        PREDMET_KOORDINATA_Y[49] = 9f;                
        gdeSeNalaziPredmet[49] = 1;
        
        imenaSvihPredmeta[50] = "Dragonfly";
        brojPoenaPredmeta[50] = 400;
        PREDMET_KOORDINATA_X[50] = -424f;            
        PREDMET_KOORDINATA_Y[50] = 252f;                
        gdeSeNalaziPredmet[50] = 1;

        imenaSvihPredmeta[51] = "Starfish";
        brojPoenaPredmeta[51] = 400;
        PREDMET_KOORDINATA_X[51] = 50f;            
        PREDMET_KOORDINATA_Y[51] = 224f;                
        gdeSeNalaziPredmet[51] = 1;

        imenaSvihPredmeta[52] = "Shuttlecock";
        brojPoenaPredmeta[52] = 100;
        PREDMET_KOORDINATA_X[52] = 377f;            
        PREDMET_KOORDINATA_Y[52] = 57.5f;                
        gdeSeNalaziPredmet[52] = 1;

        imenaSvihPredmeta[53] = "Treble Clef";
        brojPoenaPredmeta[53] = 250;
        PREDMET_KOORDINATA_X[53] = 168f;            
        PREDMET_KOORDINATA_Y[53] = -156f;                
        gdeSeNalaziPredmet[53] = 1;

        imenaSvihPredmeta[54] = "Seashell";
        brojPoenaPredmeta[54] = 400;
        PREDMET_KOORDINATA_X[54] = 436f;            
        PREDMET_KOORDINATA_Y[54] = 125f;                
        gdeSeNalaziPredmet[54] = 1;

        imenaSvihPredmeta[55] = "Paddle";
        brojPoenaPredmeta[55] = 250;
        PREDMET_KOORDINATA_X[55] = -93f;            
        PREDMET_KOORDINATA_Y[55] = 54f;                
        gdeSeNalaziPredmet[55] = 1;

        imenaSvihPredmeta[56] = "Smiley";
        brojPoenaPredmeta[56] = 250;
        PREDMET_KOORDINATA_X[56] = 442f;            
        PREDMET_KOORDINATA_Y[56] = 362f;                
        gdeSeNalaziPredmet[56] = 1;

        imenaSvihPredmeta[57] = "Pizza";
        brojPoenaPredmeta[57] = 100;
        PREDMET_KOORDINATA_X[57] = -178f;            
        PREDMET_KOORDINATA_Y[57] = -146f;                
        gdeSeNalaziPredmet[57] = 1;

        imenaSvihPredmeta[58] = "Candles";
        brojPoenaPredmeta[58] = 250;
        PREDMET_KOORDINATA_X[58] = 186f;            
        PREDMET_KOORDINATA_Y[58] = 16f;                
        gdeSeNalaziPredmet[58] = 1;

        imenaSvihPredmeta[59] = "Bicycle Helmet";
        brojPoenaPredmeta[59] = 250;
        PREDMET_KOORDINATA_X[59] = -476.5f;            
        PREDMET_KOORDINATA_Y[59] = -78f;                
        gdeSeNalaziPredmet[59] = 1;  



        // Base position of the port; the enlarged pair derived below from it is (1900, 156).
        PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X = 950f;
        PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y = 78f;

        // Enlarged coordinates are twice the base ones, and the current position starts at the
        // base. For entry 1, (-288, 172) gives enlarged (-576, 344) and current (-288, 172).
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i) {

            PREDMET_UVECAN_KOORDINATA_X[i] = 2f * PREDMET_KOORDINATA_X[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2f * PREDMET_KOORDINATA_Y[i];

            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }

        // Same body as the loop above, so together the two loops treat indices 0 to
        // UKUPAN_BROJ_PREDMETA - 1 identically; for objects the split has no effect, and only the
        // score loops further down differ between the ranges.
        for (int i =  UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i) {

            PREDMET_UVECAN_KOORDINATA_X[i] = 2f * PREDMET_KOORDINATA_X[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2f * PREDMET_KOORDINATA_Y[i];

            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }

        // Doubled exactly like the objects, so the port scales with them: (950, 78) becomes (1900,
        // 156).
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X             = 2f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y             = 2f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
        
        // Resets the port's current position to its base, undoing any earlier movement.
        aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
        aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

        // Twelve text slots laid out as four columns at x = -810, -395, 20 and 435 (415 apart) and
        // three rows at y = -450, -500 and -550 (50 apart), filled column by column: slot k sits
        // in column k / 3 and row k % 3, so slot 4 is at (-395, -500).
        TEXT_PREDMETA_KOORDINATA_X[0]  = -810f;             
        TEXT_PREDMETA_KOORDINATA_Y[0]  = -450f;
        TEXT_PREDMETA_KOORDINATA_X[1]  = -810f;            
        TEXT_PREDMETA_KOORDINATA_Y[1]  = -500f;
        TEXT_PREDMETA_KOORDINATA_X[2]  = -810f;            
        TEXT_PREDMETA_KOORDINATA_Y[2]  = -550f;

        TEXT_PREDMETA_KOORDINATA_X[3]  = -395f;            
        TEXT_PREDMETA_KOORDINATA_Y[3]  = -450f;
        TEXT_PREDMETA_KOORDINATA_X[4]  = -395f;            
        TEXT_PREDMETA_KOORDINATA_Y[4]  = -500f;
        TEXT_PREDMETA_KOORDINATA_X[5]  = -395f;            
        TEXT_PREDMETA_KOORDINATA_Y[5]  = -550f;

        TEXT_PREDMETA_KOORDINATA_X[6]  = 20f;            
        TEXT_PREDMETA_KOORDINATA_Y[6]  = -450f;
        TEXT_PREDMETA_KOORDINATA_X[7]  = 20f;            
        TEXT_PREDMETA_KOORDINATA_Y[7]  = -500f;
        TEXT_PREDMETA_KOORDINATA_X[8]  = 20f;            
        TEXT_PREDMETA_KOORDINATA_Y[8]  = -550f;

        TEXT_PREDMETA_KOORDINATA_X[9]  = 435f;            
        TEXT_PREDMETA_KOORDINATA_Y[9]  = -450f;
        TEXT_PREDMETA_KOORDINATA_X[10]  = 435f;            
        TEXT_PREDMETA_KOORDINATA_Y[10]  = -500f;
        TEXT_PREDMETA_KOORDINATA_X[11]  = 435f;            
        TEXT_PREDMETA_KOORDINATA_Y[11]  = -550f;


        // In the first range a score starts exactly on its object's base position and its enlarged
        // position is doubled, matching the object's enlarged position.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i) {

            POEN_KOORDINATA_X[i]         = PREDMET_KOORDINATA_X[i];
            POEN_KOORDINATA_Y[i]         = PREDMET_KOORDINATA_Y[i];

            POEN_UVECAN_KOORDINATA_X[i]  = 2f * POEN_KOORDINATA_X[i];
            POEN_UVECAN_KOORDINATA_Y[i]  = 2f * POEN_KOORDINATA_Y[i];
            
            aktuelnaPozicijaXPoen[i]     = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i]     = POEN_KOORDINATA_Y[i];
        }

        for (int i =  UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i) {

            // In the second range the score is shifted by the end position of the hidden
            // background, so an entry at (70, -127) gets its score at (70 +
            // KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE, -127 + KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE).
            // Its object's own coordinates stay unshifted.
            POEN_KOORDINATA_X[i]         = PREDMET_KOORDINATA_X[i] + KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            POEN_KOORDINATA_Y[i]         = PREDMET_KOORDINATA_Y[i] + KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;

            // Multiplied by 1, not 2, so for these scores the enlarged and normal coordinates are
            // equal, unlike the first range where they differ by a factor of two.
            POEN_UVECAN_KOORDINATA_X[i]  = 1f * POEN_KOORDINATA_X[i];
            POEN_UVECAN_KOORDINATA_Y[i]  = 1f * POEN_KOORDINATA_Y[i];
            
            // The current score position starts at the base score position, including the
            // background offset for this range.
            aktuelnaPozicijaXPoen[i]     = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i]     = POEN_KOORDINATA_Y[i];
        }




        // For each score, a and b are the offsets from the fixed point (-887, 491) to the score's
        // base position and c is the straight-line distance between them. For a score at (-920,
        // 79): a = -33, b = -412, c = sqrt(1089 + 169744) = sqrt(170833), about 413.3.
        // Second-range scores include the background offset, so their distances reflect the
        // shifted position.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) {
            
            float a = POEN_KOORDINATA_X[i] - (-887f);
            float b = POEN_KOORDINATA_Y[i] - 491f;
                     
            float c = Mathf.Sqrt (a * a + b * b);

            // Distance over speed gives a time in the same units as BRZINA_POMERANJA_POENA. In
            // float arithmetic a zero speed yields infinity, or NaN when c is also zero. With c
            // about 413.3 the final value is 0.2 times (1.5 + 413.3 / BRZINA_POMERANJA_POENA).
            vremeAnimiranjaPoena[i] = c / BRZINA_POMERANJA_POENA;
            // The result is 1.5 plus distance over speed, scaled by
            // 0.2. Even a score at the point itself
            // therefore gets 0.3.
            vremeAnimiranjaPoena[i] = 0.2f * (1.5f + vremeAnimiranjaPoena[i]);
        }
        


        
        // Every score owns MAX_BROJ_ZVEZDICA_PO_POENU star slots laid out back to back in flat
        // arrays: score i uses indices MAX_BROJ_ZVEZDICA_PO_POENU * i through
        // MAX_BROJ_ZVEZDICA_PO_POENU * i + MAX_BROJ_ZVEZDICA_PO_POENU - 1. With three stars per
        // score, score 2 would use slots 6, 7 and 8.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) {
                        
            for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; ++j) {
                
                // All stars of one score start on that score's base, enlarged and current
                // positions, so they sit stacked at one point until other code moves them.
                ZVEZDICA_POEN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j]             = POEN_KOORDINATA_X[i];
                ZVEZDICA_POEN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j]             = POEN_KOORDINATA_Y[i];
                
                ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j]     = POEN_UVECAN_KOORDINATA_X[i];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j]     = POEN_UVECAN_KOORDINATA_Y[i];
                
                // Copies the current score positions set a few loops above, so this loop has to
                // stay after the score loops; moved earlier it would copy whatever the
                // current-position arrays held before.
                aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j]          = aktuelnaPozicijaXPoen[i];
                aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j]          = aktuelnaPozicijaYPoen[i];
            }
        }

    }
    
}
