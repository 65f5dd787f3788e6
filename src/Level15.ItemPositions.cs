/*
 * Fills the Level15 item tables with each item's name, point value, starting position and which
 * picture it starts in, then works out every position the drawing code starts from.
 * PreuzmiPocetnePozicijePredmeta sets the hand-entered per-item values first, then the single
 * hidden-background port. It then uses those coordinates to compute doubled ("UVECAN") copies,
 * current positions, the point labels' start positions and flight times, and finally copies each
 * label's values into its block of star slots. All state lives in shared partial-class fields, so
 * the hand-written coordinates must be set before the loops that read them, and the star loop must
 * run after the label loops.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Level15 : MonoBehaviour  
{
    /// <summary>
    /// Index i ties together slot i of imenaSvihPredmeta, brojPoenaPredmeta, PREDMET_KOORDINATA_X/Y
    /// and gdeSeNalaziPredmet. Every array written here must hold at least UKUPAN_BROJ_PREDMETA
    /// entries, and the star arrays MAX_BROJ_ZVEZDICA_PO_POENU times that. Otherwise an
    /// IndexOutOfRangeException stops the method part-way. Calling it again resets every current
    /// position to its start value.
    /// </summary>
    public void PreuzmiPocetnePozicijePredmeta()
    {
        // Items 0 to 44 get gdeSeNalaziPredmet 0 and items 45 to 59 get 1. That split has to agree
        // with UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, because the loops below treat
        // indices at or past that constant as hidden-background items and offset their point
        // labels. Point values are only 100, 250 or 400.
        imenaSvihPredmeta[0] = "Drumstick";           // 400
        brojPoenaPredmeta[0] = 400;
        // These X/Y pairs are the only hand-entered item positions. Every doubled, current,
        // point-label and star position below is derived from them, so moving an item means
        // editing just this pair.
        PREDMET_KOORDINATA_X[0] = -577.0f;
        PREDMET_KOORDINATA_Y[0] = -111.0f;
        gdeSeNalaziPredmet[0] = 0;

        imenaSvihPredmeta[1] = "Crayon";               // 250
        brojPoenaPredmeta[1] = 250;
        PREDMET_KOORDINATA_X[1] = 473.0f;
        PREDMET_KOORDINATA_Y[1] = -128.0f;
        gdeSeNalaziPredmet[1] = 0;

        imenaSvihPredmeta[2] = "Checkmark";            // 100
        brojPoenaPredmeta[2] = 100;
        PREDMET_KOORDINATA_X[2] = 630.0f;
        PREDMET_KOORDINATA_Y[2] = -37.0f;
        gdeSeNalaziPredmet[2] = 0;

        imenaSvihPredmeta[3] = "Paddle";               // 250
        brojPoenaPredmeta[3] = 250;
        PREDMET_KOORDINATA_X[3] = 449.5f;
        PREDMET_KOORDINATA_Y[3] = 175.0f;
        gdeSeNalaziPredmet[3] = 0;

        imenaSvihPredmeta[4] = "Playing Card";        // 100
        brojPoenaPredmeta[4] = 100;
        PREDMET_KOORDINATA_X[4] = 704.0f;
        PREDMET_KOORDINATA_Y[4] = 8.0f;
        gdeSeNalaziPredmet[4] = 0;

        imenaSvihPredmeta[5] = "Ladder";             // 250
        brojPoenaPredmeta[5] = 250;
        PREDMET_KOORDINATA_X[5] = 890.0f;
        PREDMET_KOORDINATA_Y[5] = 62.0f;
        gdeSeNalaziPredmet[5] = 0;

        imenaSvihPredmeta[6] = "Badge";            // 400
        brojPoenaPredmeta[6] = 400; 
        PREDMET_KOORDINATA_X[6] = 658.0f;
        PREDMET_KOORDINATA_Y[6] = -252.0f;
        gdeSeNalaziPredmet[6] = 0;

        imenaSvihPredmeta[7] = "Baseball Bat";         // 250
        brojPoenaPredmeta[7] = 250;
        PREDMET_KOORDINATA_X[7] = 843.0f;
        PREDMET_KOORDINATA_Y[7] = 63.0f;
        gdeSeNalaziPredmet[7] = 0;

        imenaSvihPredmeta[8] = "Thermometer";          // 250
        brojPoenaPredmeta[8] = 250;
        PREDMET_KOORDINATA_X[8] = -432.0f;
        PREDMET_KOORDINATA_Y[8] = 495.0f;
        gdeSeNalaziPredmet[8] = 0;

        imenaSvihPredmeta[9] = "Baguette";             // 400
        brojPoenaPredmeta[9] = 400;
        PREDMET_KOORDINATA_X[9] = 950.0f;   
        PREDMET_KOORDINATA_Y[9] = 68.0f;      
        gdeSeNalaziPredmet[9] = 0;

        imenaSvihPredmeta[10] = "Boomerang";                     // 250
        brojPoenaPredmeta[10] = 250;   
        PREDMET_KOORDINATA_X[10] = 755.0f;                                                     
        PREDMET_KOORDINATA_Y[10] = 257.0f;                                                   
        gdeSeNalaziPredmet[10] = 0;

        imenaSvihPredmeta[11] = "Spider";                        // 250
        brojPoenaPredmeta[11] = 250;   
        PREDMET_KOORDINATA_X[11] = -691.0f;                                                    
        PREDMET_KOORDINATA_Y[11] = 137.0f;                                                     
        gdeSeNalaziPredmet[11] = 0;

        imenaSvihPredmeta[12] = "Seahorse";                      // 250
        brojPoenaPredmeta[12] = 250;   
        PREDMET_KOORDINATA_X[12] = -187.0f;                                                    
        PREDMET_KOORDINATA_Y[12] = 205.0f;                                                     
        gdeSeNalaziPredmet[12] = 0;

        imenaSvihPredmeta[13] = "Treble Clef";                   // 400
        brojPoenaPredmeta[13] = 400;  
        PREDMET_KOORDINATA_X[13] = -393.0f;                                                    
        PREDMET_KOORDINATA_Y[13] = -179.0f;                                                    
        gdeSeNalaziPredmet[13] = 0;

        // Indices 26 down to 14 are filled in descending order. Each block writes only its own
        // index, so the order has no effect. Each index from 0 to 59 must still appear exactly
        // once, or that slot keeps whatever it held before.
        imenaSvihPredmeta[26] = "Snowflake";           // 250
        brojPoenaPredmeta[26] = 250; 
        PREDMET_KOORDINATA_X[26] = -422.0f; 
        PREDMET_KOORDINATA_Y[26] = 55.0f; 
        gdeSeNalaziPredmet[26] = 0;

        imenaSvihPredmeta[25] = "Heart";               // 400
        brojPoenaPredmeta[25] = 400; 
        PREDMET_KOORDINATA_X[25] = -153.0f; 
        PREDMET_KOORDINATA_Y[25] = 33.0f; 
        gdeSeNalaziPredmet[25] = 0;

        imenaSvihPredmeta[24] = "Dollar Sign";         // 250
        brojPoenaPredmeta[24] = 250; 
        PREDMET_KOORDINATA_X[24] = 826.0f; 
        PREDMET_KOORDINATA_Y[24] = -337.0f; 
        gdeSeNalaziPredmet[24] = 0;

        imenaSvihPredmeta[23] = "Racing Flags";       // 250 
        brojPoenaPredmeta[23] = 250; 
        PREDMET_KOORDINATA_X[23] = -192.0f; 
        PREDMET_KOORDINATA_Y[23] = 465.0f; 
        gdeSeNalaziPredmet[23] = 0;

        imenaSvihPredmeta[22] = "Golf Ball";          // 400
        brojPoenaPredmeta[22] = 400; 
        PREDMET_KOORDINATA_X[22] = 377.0f; 
        PREDMET_KOORDINATA_Y[22] = 417.0f; 
        gdeSeNalaziPredmet[22] = 0;

        imenaSvihPredmeta[21] = "Starfish";            // 400
        brojPoenaPredmeta[21] = 400; 
        PREDMET_KOORDINATA_X[21] = 95.0f; 
        PREDMET_KOORDINATA_Y[21] = -157.0f; 
        gdeSeNalaziPredmet[21] = 0;

        imenaSvihPredmeta[20] = "Dice";                // 250
        brojPoenaPredmeta[20] = 250; 
        PREDMET_KOORDINATA_X[20] = -963.0f; 
        PREDMET_KOORDINATA_Y[20] = -255.0f; 
        gdeSeNalaziPredmet[20] = 0;

        imenaSvihPredmeta[19] = "Credit Card";        // 250
        brojPoenaPredmeta[19] = 250; 
        PREDMET_KOORDINATA_X[19] = -894.0f; 
        PREDMET_KOORDINATA_Y[19] = -118.0f; 
        gdeSeNalaziPredmet[19] = 0;

        imenaSvihPredmeta[18] = "Theatre Mask";       // 400
        brojPoenaPredmeta[18] = 400; 
        PREDMET_KOORDINATA_X[18] = 783.0f; 
        PREDMET_KOORDINATA_Y[18] = 67.0f; 
        gdeSeNalaziPredmet[18] = 0;

        imenaSvihPredmeta[17] = "Oak Leaf";           // 400
        brojPoenaPredmeta[17] = 400; 
        PREDMET_KOORDINATA_X[17] = -947.0f; 
        PREDMET_KOORDINATA_Y[17] = 490.0f; 
        gdeSeNalaziPredmet[17] = 0;

        imenaSvihPredmeta[16] = "Hot Air Balloon";    // 250
        brojPoenaPredmeta[16] = 250; 
        PREDMET_KOORDINATA_X[16] = 188.0f; 
        PREDMET_KOORDINATA_Y[16] = 419.0f; 
        gdeSeNalaziPredmet[16] = 0;

        imenaSvihPredmeta[15] = "Cone Hat";           // 250
        brojPoenaPredmeta[15] = 250; 
        PREDMET_KOORDINATA_X[15] = 289.0f; 
        PREDMET_KOORDINATA_Y[15] = 40.0f; 
        gdeSeNalaziPredmet[15] = 0;

        imenaSvihPredmeta[14] = "Keyboard";           // 250
        brojPoenaPredmeta[14] = 250; 
        PREDMET_KOORDINATA_X[14] = -947.0f; 
        PREDMET_KOORDINATA_Y[14] = -184.0f; 
        gdeSeNalaziPredmet[14] = 0;

        // From here the indices ascend again, continuing after 26 up to 59.
        imenaSvihPredmeta[27] = "Floppy Disc";                   // 250
        brojPoenaPredmeta[27] = 250; 
        PREDMET_KOORDINATA_X[27] = -512.0f; 
        PREDMET_KOORDINATA_Y[27] = -201.0f; 
        gdeSeNalaziPredmet[27] = 0;

        imenaSvihPredmeta[28] = "Paper Bag";                     // 250
        brojPoenaPredmeta[28] = 250; 
        PREDMET_KOORDINATA_X[28] = -825.0f; 
        PREDMET_KOORDINATA_Y[28] = -243.0f; 
        gdeSeNalaziPredmet[28] = 0;

        imenaSvihPredmeta[29] = "Dynamite";                      // 250
        brojPoenaPredmeta[29] = 250; 
        PREDMET_KOORDINATA_X[29] = -624.5f; 
        PREDMET_KOORDINATA_Y[29] = -239.0f; 
        gdeSeNalaziPredmet[29] = 0;

        imenaSvihPredmeta[30] = "Panda";                         // 250
        brojPoenaPredmeta[30] = 250;
        PREDMET_KOORDINATA_X[30] = -715.0f; 
        PREDMET_KOORDINATA_Y[30] = -71.0f; 
        gdeSeNalaziPredmet[30] = 0;

        imenaSvihPredmeta[31] = "Spoon";                         // 250
        brojPoenaPredmeta[31] = 250; 
        PREDMET_KOORDINATA_X[31] = -766.0f; 
        PREDMET_KOORDINATA_Y[31] = -213.0f; 
        gdeSeNalaziPredmet[31] = 0;

        imenaSvihPredmeta[32] = "Lips";                          // 250
        brojPoenaPredmeta[32] = 250; 
        PREDMET_KOORDINATA_X[32] = -429.0f; 
        PREDMET_KOORDINATA_Y[32] = 212.0f; 
        gdeSeNalaziPredmet[32] = 0;

        imenaSvihPredmeta[33] = "Helicopter";                    // 100
        brojPoenaPredmeta[33] = 100; 
        PREDMET_KOORDINATA_X[33] = 872.0f; 
        PREDMET_KOORDINATA_Y[33] = 443.0f; 
        gdeSeNalaziPredmet[33] = 0;

        imenaSvihPredmeta[34] = "Sailing Boat";               // 400
        brojPoenaPredmeta[34] = 400; 
        PREDMET_KOORDINATA_X[34] = 786.0f; 
        PREDMET_KOORDINATA_Y[34] = -238.0f; 
        gdeSeNalaziPredmet[34] = 0;

        imenaSvihPredmeta[35] = "Airplane";                      // 400
        brojPoenaPredmeta[35] = 400; 
        PREDMET_KOORDINATA_X[35] = 900.0f; 
        PREDMET_KOORDINATA_Y[35] = -245.0f; 
        gdeSeNalaziPredmet[35] = 0;

        imenaSvihPredmeta[36] = "Female Symbol";              // 400
        brojPoenaPredmeta[36] = 400; 
        PREDMET_KOORDINATA_X[36] = -733.0f; 
        PREDMET_KOORDINATA_Y[36] = -335.0f; 
        gdeSeNalaziPredmet[36] = 0;

        imenaSvihPredmeta[37] = "Dart";                          // 400
        brojPoenaPredmeta[37] = 400; 
        PREDMET_KOORDINATA_X[37] = -140.0f; 
        PREDMET_KOORDINATA_Y[37] = -260.0f; 
        gdeSeNalaziPredmet[37] = 0;

        imenaSvihPredmeta[38] = "Adhesive Bandage";           // 400
        brojPoenaPredmeta[38] = 400; 
        PREDMET_KOORDINATA_X[38] = 236.0f; 
        PREDMET_KOORDINATA_Y[38] = -149.0f; 
        gdeSeNalaziPredmet[38] = 0;

        imenaSvihPredmeta[39] = "Fish";                          // 400
        brojPoenaPredmeta[39] = 400; 
        PREDMET_KOORDINATA_X[39] = 56.0f; 
        PREDMET_KOORDINATA_Y[39] = 270.0f; 
        gdeSeNalaziPredmet[39] = 0;

        imenaSvihPredmeta[40] = "Paper Clip";                    // 400
        brojPoenaPredmeta[40] = 400; 
        PREDMET_KOORDINATA_X[40] = -921.0f; 
        PREDMET_KOORDINATA_Y[40] = 410.0f; 
        gdeSeNalaziPredmet[40] = 0;

        imenaSvihPredmeta[41] = "Banana";                        // 250
        brojPoenaPredmeta[41] = 250; 
        PREDMET_KOORDINATA_X[41] = 570.0f; 
        PREDMET_KOORDINATA_Y[41] = 194.0f; 
        gdeSeNalaziPredmet[41] = 0;

        imenaSvihPredmeta[42] = "Tape Measure";                  // 250
        brojPoenaPredmeta[42] = 250; 
        PREDMET_KOORDINATA_X[42] = 855.0f; 
        PREDMET_KOORDINATA_Y[42] = -135.0f; 
        gdeSeNalaziPredmet[42] = 0;

        imenaSvihPredmeta[43] = "Matchstick";                  // 250
        brojPoenaPredmeta[43] = 250; 
        PREDMET_KOORDINATA_X[43] = -375.0f; 
        PREDMET_KOORDINATA_Y[43] = -47.0f; 
        gdeSeNalaziPredmet[43] = 0;

        imenaSvihPredmeta[44] = "Fork";                          // 400
        brojPoenaPredmeta[44] = 400; 
        PREDMET_KOORDINATA_X[44] = -906.0f; 
        PREDMET_KOORDINATA_Y[44] = 257.0f; 
        gdeSeNalaziPredmet[44] = 0;

        imenaSvihPredmeta[45] = "Candy Cane";                    // 400
        brojPoenaPredmeta[45] = 400; 
        PREDMET_KOORDINATA_X[45] = 491.5f; 
        PREDMET_KOORDINATA_Y[45] = 52.0f; 
        // Candy Cane at index 45 is the first item with gdeSeNalaziPredmet 1. The point-label loop
        // further down adds the KRAJNJA_POZICIJA_X/Y_SKRIVENE_POZADINE offset to the coordinates
        // of this index and of every later one.
        gdeSeNalaziPredmet[45] = 1;

        imenaSvihPredmeta[46] = "Pan Flute";                     // 250
        brojPoenaPredmeta[46] = 250; 
        PREDMET_KOORDINATA_X[46] = 441.0f; 
        PREDMET_KOORDINATA_Y[46] = -67.0f; 
        gdeSeNalaziPredmet[46] = 1;

        imenaSvihPredmeta[47] = "Comb";                          // 250
        brojPoenaPredmeta[47] = 250; 
        PREDMET_KOORDINATA_X[47] = 68.0f; 
        PREDMET_KOORDINATA_Y[47] = 52.0f; 
        gdeSeNalaziPredmet[47] = 1;

        imenaSvihPredmeta[48] = "Fire Extinguisher";          // 100
        brojPoenaPredmeta[48] = 100; 
        PREDMET_KOORDINATA_X[48] = 4.0f; 
        PREDMET_KOORDINATA_Y[48] = -126.0f; 
        gdeSeNalaziPredmet[48] = 1;

        imenaSvihPredmeta[49] = "Bowling Pin";                    // 250
        brojPoenaPredmeta[49] = 250; 
        PREDMET_KOORDINATA_X[49] = -30.0f;     
        PREDMET_KOORDINATA_Y[49] = 32.0f;       
        gdeSeNalaziPredmet[49] = 1;

        imenaSvihPredmeta[50] = "Calculator";                    // 250
        brojPoenaPredmeta[50] = 250; 
        PREDMET_KOORDINATA_X[50] = 65.0f; 
        PREDMET_KOORDINATA_Y[50] = -130.0f; 
        gdeSeNalaziPredmet[50] = 1;

        imenaSvihPredmeta[51] = "Peace Symbol";                  // 250
        brojPoenaPredmeta[51] = 250; 
        PREDMET_KOORDINATA_X[51] = 354.0f; 
        PREDMET_KOORDINATA_Y[51] = -330.0f; 
        gdeSeNalaziPredmet[51] = 1;

        imenaSvihPredmeta[52] = "Triangular Ruler";             // 250
        brojPoenaPredmeta[52] = 250; 
        PREDMET_KOORDINATA_X[52] = 175.0f; 
        PREDMET_KOORDINATA_Y[52] = -126.0f; 
        gdeSeNalaziPredmet[52] = 1;

        imenaSvihPredmeta[53] = "Napkin";                        // 400 
        brojPoenaPredmeta[53] = 400; 
        PREDMET_KOORDINATA_X[53] = -298.0f; 
        PREDMET_KOORDINATA_Y[53] = 313.0f; 
        gdeSeNalaziPredmet[53] = 1;

        imenaSvihPredmeta[54] = "Clover Leaf";                    // 400
        brojPoenaPredmeta[54] = 400; 
        PREDMET_KOORDINATA_X[54] = -164.0f; 
        PREDMET_KOORDINATA_Y[54] = 329.0f; 
        gdeSeNalaziPredmet[54] = 1;

        imenaSvihPredmeta[55] = "Bell";                         // 250
        brojPoenaPredmeta[55] = 250; 
        PREDMET_KOORDINATA_X[55] = 148.0f; 
        PREDMET_KOORDINATA_Y[55] = 2.0f; 
        gdeSeNalaziPredmet[55] = 1;

        imenaSvihPredmeta[56] = "Owl";                          // 250
        brojPoenaPredmeta[56] = 250; 
        PREDMET_KOORDINATA_X[56] = 345.0f; 
        PREDMET_KOORDINATA_Y[56] = -14.0f; 
        gdeSeNalaziPredmet[56] = 1;

        imenaSvihPredmeta[57] = "Clothes Button";               // 400
        brojPoenaPredmeta[57] = 400; 
        PREDMET_KOORDINATA_X[57] = -368.0f; 
        PREDMET_KOORDINATA_Y[57] = -169.0f; 
        gdeSeNalaziPredmet[57] = 1;

        imenaSvihPredmeta[58] = "Seashell";                    // 250
        brojPoenaPredmeta[58] = 250; 
        PREDMET_KOORDINATA_X[58] = -103.0f; 
        PREDMET_KOORDINATA_Y[58] = 16.0f; 
        gdeSeNalaziPredmet[58] = 1;

        imenaSvihPredmeta[59] = "Bar Code";                   // 250
        brojPoenaPredmeta[59] = 250; 
        PREDMET_KOORDINATA_X[59] = -313.0f; 
        PREDMET_KOORDINATA_Y[59] = -240.0f; 
        gdeSeNalaziPredmet[59] = 1;


        ///////////////////////////////////////////////////////////////////////
        // ZA PORT DO SKRIVENE POZADINE:
        PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X = -533.5f;
        // The port is a single object rather than an array entry, so it gets its own start pair.
        // Its doubled and current values are derived further down, after the item loops.
        PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y =  160.5f;





        ///////////////////////////////////////////////////////////////////////
        // inicijalizacija parametara za iscrtavanje predmeta na pocetnim koordinatama

        // za svaki od 45 predmeta iz glavne slike:
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // Doubled copy: item 0 at (-577, -111) gets a UVECAN pair of (-1154, -222). The
            // current position starts at the plain start coordinates, not the doubled ones.
            PREDMET_UVECAN_KOORDINATA_X[i] = 2*PREDMET_KOORDINATA_X[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2*PREDMET_KOORDINATA_Y[i];
            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }

        // za svaki od 15 predmeta iz skrivene pozadine:
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Hidden-background items get the same doubling and current-position reset as
            // main-picture items; only their point labels are handled differently. For example,
            // item 45 at (491.5, 52) gets a UVECAN pair of (983, 104).
            PREDMET_UVECAN_KOORDINATA_X[i] = 2*PREDMET_KOORDINATA_X[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2*PREDMET_KOORDINATA_Y[i];
            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }


        ///////////////////////////////////////////////////////////////////////
        // ZA PORT DO SKRIVENE POZADINE:
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = 2*PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
        // The port uses the same factor of 2: (-533.5, 160.5) becomes (-1067, 321).
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = 2*PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
        // As with the items, the port's current position starts at its unscaled start pair.
        aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
        aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;





        ///////////////////////////////////////////////////////////////////////
        // pravimo listu koordinata za svaki od Texta koji se ispisuju u kutku desno:
        TEXT_PREDMETA_KOORDINATA_X[0] = -810.0f;
        // The twelve text slots form four columns at X -810, -395, 20 and 435, 415 apart. Each
        // column holds three rows at Y -450, -500 and -550, 50 apart. Slots are numbered down each
        // column first, so slot 3 starts the second column. Adding a slot means choosing its pair
        // here and making sure TEXT_PREDMETA_KOORDINATA_X/Y are long enough.
        TEXT_PREDMETA_KOORDINATA_Y[0] = -450.0f;

        TEXT_PREDMETA_KOORDINATA_X[1] = -810.0f;
        TEXT_PREDMETA_KOORDINATA_Y[1] = -500.0f;

        TEXT_PREDMETA_KOORDINATA_X[2] = -810.0f;
        TEXT_PREDMETA_KOORDINATA_Y[2] = -550.0f;
                                                        
        TEXT_PREDMETA_KOORDINATA_X[3] = -395.0f;
        TEXT_PREDMETA_KOORDINATA_Y[3] = -450.0f;
                                                     
        TEXT_PREDMETA_KOORDINATA_X[4] = -395.0f;
        TEXT_PREDMETA_KOORDINATA_Y[4] = -500.0f;
                                                     
        TEXT_PREDMETA_KOORDINATA_X[5] = -395.0f;
        TEXT_PREDMETA_KOORDINATA_Y[5] = -550.0f;
                                                      
        TEXT_PREDMETA_KOORDINATA_X[6] = 20.0f;
        TEXT_PREDMETA_KOORDINATA_Y[6] = -450.0f;
                                                      
        TEXT_PREDMETA_KOORDINATA_X[7] = 20.0f;
        TEXT_PREDMETA_KOORDINATA_Y[7] = -500.0f;
                                                     
        TEXT_PREDMETA_KOORDINATA_X[8] = 20.0f;
        TEXT_PREDMETA_KOORDINATA_Y[8] = -550.0f;
                                                     
        TEXT_PREDMETA_KOORDINATA_X[9] = 435.0f;
        TEXT_PREDMETA_KOORDINATA_Y[9] = -450.0f;
                                                     
        TEXT_PREDMETA_KOORDINATA_X[10] = 435.0f;
        TEXT_PREDMETA_KOORDINATA_Y[10] = -500.0f;
                                                     
        TEXT_PREDMETA_KOORDINATA_X[11] = 435.0f;
        TEXT_PREDMETA_KOORDINATA_Y[11] = -550.0f;





        //////////////////////////////////////////////////////////////////////////
        // inicijalizacija parametara za iscrtavanje poena u ceu pocetnim koordinatama

        // za svaki od 45 predmeta iz glavne slike:
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // A main-picture item's point label starts exactly where the item sits.
            POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
            POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
            // The label's UVECAN pair is doubled like the item's own, so for item 0 it is also
            // (-1154, -222).
            POEN_UVECAN_KOORDINATA_X[i] = 2*POEN_KOORDINATA_X[i];
            POEN_UVECAN_KOORDINATA_Y[i] = 2*POEN_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
        }

        // za svaki od 15 predmeta iz skrivene pozadine:
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // For hidden-background items the label start is shifted by
            // KRAJNJA_POZICIJA_X/Y_SKRIVENE_POZADINE. Those fields are only read here, so they
            // must already hold their values when this method runs. For example, if they were
            // (100, 50), item 45's label would start at (591.5, 102).
            POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i] + KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i] + KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
            // The UVECAN label pair here is a plain copy (factor 1), unlike the doubling used for
            // main-picture labels. Code reading POEN_UVECAN_KOORDINATA for these indices therefore
            // gets the offset position, unscaled.
            POEN_UVECAN_KOORDINATA_X[i] = 1*POEN_KOORDINATA_X[i];
            POEN_UVECAN_KOORDINATA_Y[i] = 1*POEN_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
        }

        // za svaki od 60 poena:
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // inicijalizacija parametara za iscrtavanje poena u ceu     
            float razlikaXKoordinata = POEN_KOORDINATA_X[i] - (-887.0f);
            // The straight-line distance is measured from the label's start position to the fixed
            // point (-887, 491). For hidden items, the background offset added above is already
            // included.
            float razlikaYKoordinata = POEN_KOORDINATA_Y[i] - 491.0f;
            // Worked example for item 0: the differences are 310 and -602, giving sqrt(96100 +
            // 362404) = sqrt(458504), about 677.1.
            float razliaZaSaberanjeNaX = Mathf.Sqrt((razlikaXKoordinata * razlikaXKoordinata)
                                                  + (razlikaYKoordinata * razlikaYKoordinata));
            // Dividing by BRZINA_POMERANJA_POENA turns distance into time at a constant speed, so
            // labels farther from the fixed point animate longer. For item 0 the final duration
            // becomes 0.2 * (1.5 + 677.1 / BRZINA_POMERANJA_POENA). If that constant were 0, float
            // division would yield infinity, or NaN at distance 0.
            vremeAnimiranjaPoena[i] = razliaZaSaberanjeNaX/BRZINA_POMERANJA_POENA;
            // Adding 1.5 before scaling means even a label at distance 0 gets 1.5 times
            // 0.2. The duration grows linearly with
            // distance from that base.
            vremeAnimiranjaPoena[i] = 0.2f*(1.5f+vremeAnimiranjaPoena[i]);
        }




        
        //////////////////////////////////////////////////////////////////////////
        // inicijalizacija parametara za iscrtavanje zvezdica poena u ceu pocetnim koordinatama
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Every point owns MAX_BROJ_ZVEZDICA_PO_POENU consecutive star slots starting at
            // MAX_BROJ_ZVEZDICA_PO_POENU * i. With 4 stars per point, for example, point 2 uses
            // slots 8 to 11 and point 3 starts at 12. Blocks never overlap as long as j stays
            // below that constant.
            for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++)
            {
                // All stars of a point start stacked on that point's label, with start and doubled
                // positions copied from the label arrays. This loop must therefore follow the
                // label loops. Hidden-item stars inherit both the background offset and the
                // factor-1 UVECAN pair.
                ZVEZDICA_POEN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_X[i];
                ZVEZDICA_POEN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_Y[i];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_X[i];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_Y[i];
                // Stars copy the label's current position. At this point it equals the label's
                // start position, because aktuelnaPozicijaXPoen/YPoen were just reset above.
                aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaXPoen[i];
                aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaYPoen[i];
            }
        }
    }

}
