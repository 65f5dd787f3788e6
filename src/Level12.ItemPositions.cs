/*
 * Seeds a level's item table and derives every position that depends on it. Each entry gets a
 * name, point value, base X/Y and a 0/1 location flag. From the base coordinates the method
 * computes doubled "uvecan" coordinates, starting current positions, score-popup positions, popup
 * animation times, and per-star copies of the popup positions. All of these are fields of the
 * partial Level12 class, filled in place, so the arrays must already be allocated large enough.
 * Order matters: popup positions read item positions, and the timing and star blocks read popup
 * positions.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level12 : MonoBehaviour {
    /// <summary>
    /// Returns nothing and only writes fields. Calling it again resets every aktuelna* current
    /// position to its base value, because each loop overwrites those arrays unconditionally.
    /// </summary>
    public void PreuzmiPocetnePozicijePredmeta()  {
		// Each entry writes five parallel arrays at the same index, and that index is the only
		// link between a name, its points, its coordinates and its flag. Inserting an entry means
		// renumbering everything after it. Point values in this table are 100, 250 or 400.
		imenaSvihPredmeta [0] = "Arrow";
		brojPoenaPredmeta [0] = 250;
		PREDMET_KOORDINATA_X [0] = -913.0f;
		PREDMET_KOORDINATA_Y [0] = 46.0f;
		gdeSeNalaziPredmet [0] = 0;
		imenaSvihPredmeta [1] = "Matchstick";
		brojPoenaPredmeta [1] = 250;
		PREDMET_KOORDINATA_X [1] = -716.0f;
		PREDMET_KOORDINATA_Y [1] = 175.0f;
		gdeSeNalaziPredmet [1] = 0;
		imenaSvihPredmeta [2] = "Ballpoint Pen";
		brojPoenaPredmeta [2] = 400;
		PREDMET_KOORDINATA_X [2] = -606.0f;
		PREDMET_KOORDINATA_Y [2] = 191.0f;
		gdeSeNalaziPredmet [2] = 0;
		imenaSvihPredmeta [3] = "Tape Measure";
		brojPoenaPredmeta [3] = 400;
		PREDMET_KOORDINATA_X [3] = -918.0f;
		PREDMET_KOORDINATA_Y [3] = 422.0f;
		gdeSeNalaziPredmet [3] = 0;
		imenaSvihPredmeta [4] = "Fireworks";
		// Fireworks and Cage are the only entries worth 100; the rest use 250 or 400.
		brojPoenaPredmeta [4] = 100;
		PREDMET_KOORDINATA_X [4] = 934.0f;
		PREDMET_KOORDINATA_Y [4] = 439.0f;
		gdeSeNalaziPredmet [4] = 0;
		imenaSvihPredmeta [5] = "Paintbrush";
		brojPoenaPredmeta [5] = 400;
		PREDMET_KOORDINATA_X [5] = -173.0f;
		PREDMET_KOORDINATA_Y [5] = 218.0f;
		gdeSeNalaziPredmet [5] = 0;
		imenaSvihPredmeta [6] = "Music Note";
		brojPoenaPredmeta [6] = 400;
		PREDMET_KOORDINATA_X [6] = 279.0f;
		PREDMET_KOORDINATA_Y [6] = 146.0f;
		gdeSeNalaziPredmet [6] = 0;
		imenaSvihPredmeta [7] = "Chess Figure";
		brojPoenaPredmeta [7] = 400;
		PREDMET_KOORDINATA_X [7] = -844.0f;
		PREDMET_KOORDINATA_Y [7] = -41.0f;
		gdeSeNalaziPredmet [7] = 0;
		imenaSvihPredmeta [8] = "Horseshoe";
		brojPoenaPredmeta [8] = 250;
		PREDMET_KOORDINATA_X [8] = 456.0f;
		PREDMET_KOORDINATA_Y [8] = 219.0f;
		gdeSeNalaziPredmet [8] = 0;
		imenaSvihPredmeta [9] = "DNA";
		brojPoenaPredmeta [9] = 400;
		PREDMET_KOORDINATA_X [9] = 195.0f;
		PREDMET_KOORDINATA_Y [9] = 210.0f;
		gdeSeNalaziPredmet [9] = 0;
		imenaSvihPredmeta [10] = "Headphones";
		brojPoenaPredmeta [10] = 250;
		PREDMET_KOORDINATA_X [10] = -68.0f;
		PREDMET_KOORDINATA_Y [10] = 219.0f;
		gdeSeNalaziPredmet [10] = 0;
		imenaSvihPredmeta [11] = "Compass";
		brojPoenaPredmeta [11] = 250;
		PREDMET_KOORDINATA_X [11] = -885.0f;
		PREDMET_KOORDINATA_Y [11] = -326.0f;
		gdeSeNalaziPredmet [11] = 0;
		imenaSvihPredmeta [12] = "Wi-Fi Icon";
		brojPoenaPredmeta [12] = 250;
		PREDMET_KOORDINATA_X [12] = 626.0f;
		PREDMET_KOORDINATA_Y [12] = -267.0f;
		gdeSeNalaziPredmet [12] = 0;
		imenaSvihPredmeta [13] = "Power Socket";
		brojPoenaPredmeta [13] = 250;
		PREDMET_KOORDINATA_X [13] = -369.0f;
		PREDMET_KOORDINATA_Y [13] = 132.5f;
		gdeSeNalaziPredmet [13] = 0;
		imenaSvihPredmeta [14] = "Clock";
		brojPoenaPredmeta [14] = 250;
		PREDMET_KOORDINATA_X [14] = -661.0f;
		PREDMET_KOORDINATA_Y [14] = 284.0f;
		gdeSeNalaziPredmet [14] = 0;
		imenaSvihPredmeta [15] = "Calculator";
		brojPoenaPredmeta [15] = 250;
		PREDMET_KOORDINATA_X [15] = -440.0f;
		PREDMET_KOORDINATA_Y [15] = 283.0f;
		gdeSeNalaziPredmet [15] = 0;
		imenaSvihPredmeta [16] = "Icicle";
		brojPoenaPredmeta [16] = 250;
		PREDMET_KOORDINATA_X [16] = -665.0f;
		PREDMET_KOORDINATA_Y [16] = 388.0f;
		gdeSeNalaziPredmet [16] = 0;
		imenaSvihPredmeta [17] = "Lighter";
		brojPoenaPredmeta [17] = 250;
		PREDMET_KOORDINATA_X [17] = -786.0f;
		PREDMET_KOORDINATA_Y [17] = -41.0f;
		gdeSeNalaziPredmet [17] = 0;
		imenaSvihPredmeta [18] = "Glasses";
		brojPoenaPredmeta [18] = 250;
		PREDMET_KOORDINATA_X [18] = -874.0f;
		PREDMET_KOORDINATA_Y [18] = 266.0f;
		gdeSeNalaziPredmet [18] = 0;
		imenaSvihPredmeta [19] = "Shield";
		brojPoenaPredmeta [19] = 250;
		PREDMET_KOORDINATA_X [19] = 191.0f;
		PREDMET_KOORDINATA_Y [19] = 429.0f;
		gdeSeNalaziPredmet [19] = 0;
		imenaSvihPredmeta [20] = "Microscope";
		brojPoenaPredmeta [20] = 250;
		PREDMET_KOORDINATA_X [20] = -508.0f;
		PREDMET_KOORDINATA_Y [20] = 123.0f;
		gdeSeNalaziPredmet [20] = 0;
		imenaSvihPredmeta [21] = "Bowling Pin";
		brojPoenaPredmeta [21] = 250;
		PREDMET_KOORDINATA_X [21] = 566.0f;
		PREDMET_KOORDINATA_Y [21] = -69.0f;
		gdeSeNalaziPredmet [21] = 0;
		imenaSvihPredmeta [22] = "Corkscrew";
		brojPoenaPredmeta [22] = 400;
		PREDMET_KOORDINATA_X [22] = -811.0f;
		PREDMET_KOORDINATA_Y [22] = 285.0f;
		gdeSeNalaziPredmet [22] = 0;
		imenaSvihPredmeta [23] = "Spider";
		brojPoenaPredmeta [23] = 400;
		PREDMET_KOORDINATA_X [23] = -372.0f;
		PREDMET_KOORDINATA_Y [23] = 285.0f;
		gdeSeNalaziPredmet [23] = 0;
		imenaSvihPredmeta [24] = "Blank Note";
		brojPoenaPredmeta [24] = 250;
		PREDMET_KOORDINATA_X [24] = -512.0f;
		PREDMET_KOORDINATA_Y [24] = 272.0f;
		gdeSeNalaziPredmet [24] = 0;
		imenaSvihPredmeta [25] = "Carabiner";
		brojPoenaPredmeta [25] = 400;
		PREDMET_KOORDINATA_X [25] = -706.0f;
		PREDMET_KOORDINATA_Y [25] = -127.0f;
		gdeSeNalaziPredmet [25] = 0;
		imenaSvihPredmeta [26] = "Bulb";
		brojPoenaPredmeta [26] = 250;
		PREDMET_KOORDINATA_X [26] = -833.0f;
		PREDMET_KOORDINATA_Y [26] = 378.0f;
		gdeSeNalaziPredmet [26] = 0;
		imenaSvihPredmeta [27] = "Shopping Cart";
		brojPoenaPredmeta [27] = 250;
		PREDMET_KOORDINATA_X [27] = 670.0f;
		PREDMET_KOORDINATA_Y [27] = 220.0f;
		gdeSeNalaziPredmet [27] = 0;
		imenaSvihPredmeta [28] = "SIM Card";
		brojPoenaPredmeta [28] = 250;
		PREDMET_KOORDINATA_X [28] = -16.5f;
		PREDMET_KOORDINATA_Y [28] = -275.0f;
		gdeSeNalaziPredmet [28] = 0;
		imenaSvihPredmeta [29] = "Smiley";
		brojPoenaPredmeta [29] = 250;
		PREDMET_KOORDINATA_X [29] = 875.0f;
		PREDMET_KOORDINATA_Y [29] = -332.0f;
		gdeSeNalaziPredmet [29] = 0;
		imenaSvihPredmeta [30] = "Razor Blade";
		brojPoenaPredmeta [30] = 400;
		PREDMET_KOORDINATA_X [30] = 457.0f;
		PREDMET_KOORDINATA_Y [30] = 53.0f;
		gdeSeNalaziPredmet [30] = 0;
		imenaSvihPredmeta [31] = "Dragonfly";
		brojPoenaPredmeta [31] = 400;
		PREDMET_KOORDINATA_X [31] = 455.0f;
		PREDMET_KOORDINATA_Y [31] = -14.0f;
		gdeSeNalaziPredmet [31] = 0;
		imenaSvihPredmeta [32] = "Heart";
		brojPoenaPredmeta [32] = 400;
		PREDMET_KOORDINATA_X [32] = 833.0f;
		PREDMET_KOORDINATA_Y [32] = 108.0f;
		gdeSeNalaziPredmet [32] = 0;
		imenaSvihPredmeta [33] = "Keyboard";
		brojPoenaPredmeta [33] = 250;
		PREDMET_KOORDINATA_X [33] = 458.5f;
		PREDMET_KOORDINATA_Y [33] = -80.0f;
		gdeSeNalaziPredmet [33] = 0;
		imenaSvihPredmeta [34] = "Carnival Mask";
		brojPoenaPredmeta [34] = 400;
		PREDMET_KOORDINATA_X [34] = -79.0f;
		PREDMET_KOORDINATA_Y [34] = 309.0f;
		gdeSeNalaziPredmet [34] = 0;
		imenaSvihPredmeta [35] = "Playing Card";
		brojPoenaPredmeta [35] = 250;
		PREDMET_KOORDINATA_X [35] = -808.0f;
		PREDMET_KOORDINATA_Y [35] = 127.0f;
		gdeSeNalaziPredmet [35] = 0;
		imenaSvihPredmeta [36] = "Gamepad";
		brojPoenaPredmeta [36] = 250;
		PREDMET_KOORDINATA_X [36] = -369.0f;
		PREDMET_KOORDINATA_Y [36] = 200.0f;
		gdeSeNalaziPredmet [36] = 0;
		imenaSvihPredmeta [37] = "Claw Mark";
		brojPoenaPredmeta [37] = 250;
		PREDMET_KOORDINATA_X [37] = -364.0f;
		PREDMET_KOORDINATA_Y [37] = -20.0f;
		gdeSeNalaziPredmet [37] = 0;
		imenaSvihPredmeta [38] = "Air Conditioner";
		brojPoenaPredmeta [38] = 250;
		PREDMET_KOORDINATA_X [38] = -66.0f;
		PREDMET_KOORDINATA_Y [38] = 115.0f;
		gdeSeNalaziPredmet [38] = 0;
		imenaSvihPredmeta [39] = "Traffic Cone";
		brojPoenaPredmeta [39] = 250;
		PREDMET_KOORDINATA_X [39] = -479.0f;
		PREDMET_KOORDINATA_Y [39] = -145.0f;
		gdeSeNalaziPredmet [39] = 0;
		imenaSvihPredmeta [40] = "Chain";
		brojPoenaPredmeta [40] = 400;
		PREDMET_KOORDINATA_X [40] = -36.0f;
		PREDMET_KOORDINATA_Y [40] = -337.0f;
		gdeSeNalaziPredmet [40] = 0;
		imenaSvihPredmeta [41] = "Magnifying Glass";
		brojPoenaPredmeta [41] = 400;
		PREDMET_KOORDINATA_X [41] = 796.0f;
		PREDMET_KOORDINATA_Y [41] = -178.0f;
		gdeSeNalaziPredmet [41] = 0;
		imenaSvihPredmeta [42] = "Ladder";
		brojPoenaPredmeta [42] = 400;
		PREDMET_KOORDINATA_X [42] = 690.0f;
		PREDMET_KOORDINATA_Y [42] = 118.0f;
		gdeSeNalaziPredmet [42] = 0;
		imenaSvihPredmeta [43] = "Ribbon";
		brojPoenaPredmeta [43] = 400;
		PREDMET_KOORDINATA_X [43] = -813.5f;
		PREDMET_KOORDINATA_Y [43] = 466.0f;
		gdeSeNalaziPredmet [43] = 0;
		imenaSvihPredmeta [44] = "Bone";
		brojPoenaPredmeta [44] = 400;
		PREDMET_KOORDINATA_X [44] = 454.0f;
		PREDMET_KOORDINATA_Y [44] = 120.0f;
		gdeSeNalaziPredmet [44] = 0;

		// From index 45 on, the flag is 1 instead of 0. The later loops split on
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI rather than on this flag. These
		// entries get the offset, undoubled popup treatment only if that constant equals 45.
		imenaSvihPredmeta [45] = "Metal Nail";
		brojPoenaPredmeta [45] = 400;
		PREDMET_KOORDINATA_X [45] = 24.0f;
		PREDMET_KOORDINATA_Y [45] = -112.0f;
		gdeSeNalaziPredmet [45] = 1;
		imenaSvihPredmeta [46] = "Knife";
		brojPoenaPredmeta [46] = 400;
		PREDMET_KOORDINATA_X [46] = 259.0f;
		PREDMET_KOORDINATA_Y [46] = -110.0f;
		gdeSeNalaziPredmet [46] = 1;
		imenaSvihPredmeta [47] = "Anchor";
		brojPoenaPredmeta [47] = 400;
		PREDMET_KOORDINATA_X [47] = -182.0f;
		PREDMET_KOORDINATA_Y [47] = 50.0f;
		gdeSeNalaziPredmet [47] = 1;
		imenaSvihPredmeta [48] = "Cage";
		brojPoenaPredmeta [48] = 100;
		PREDMET_KOORDINATA_X [48] = 375.0f;
		PREDMET_KOORDINATA_Y [48] = 117.0f;
		gdeSeNalaziPredmet [48] = 1;
		imenaSvihPredmeta [49] = "Key";
		brojPoenaPredmeta [49] = 250;
		PREDMET_KOORDINATA_X [49] = -438.0f;
		PREDMET_KOORDINATA_Y [49] = -166.0f;
		gdeSeNalaziPredmet [49] = 1;
		imenaSvihPredmeta [50] = "Eraser";
		brojPoenaPredmeta [50] = 250;
		PREDMET_KOORDINATA_X [50] = 141.0f;
		PREDMET_KOORDINATA_Y [50] = -146.0f;
		gdeSeNalaziPredmet [50] = 1;
		imenaSvihPredmeta [51] = "Lips";
		brojPoenaPredmeta [51] = 250;
		PREDMET_KOORDINATA_X [51] = -131.0f;
		PREDMET_KOORDINATA_Y [51] = -126.0f;
		gdeSeNalaziPredmet [51] = 1;
		imenaSvihPredmeta [52] = "Book";
		brojPoenaPredmeta [52] = 250;
		PREDMET_KOORDINATA_X [52] = 373.0f;
		PREDMET_KOORDINATA_Y [52] = -25.0f;
		gdeSeNalaziPredmet [52] = 1;
		imenaSvihPredmeta [53] = "Diamond";
		brojPoenaPredmeta [53] = 400;
		PREDMET_KOORDINATA_X [53] = -54.0f;
		PREDMET_KOORDINATA_Y [53] = 44.0f;
		gdeSeNalaziPredmet [53] = 1;
		imenaSvihPredmeta [54] = "Bell";
		brojPoenaPredmeta [54] = 250;
		PREDMET_KOORDINATA_X [54] = -250.0f;
		PREDMET_KOORDINATA_Y [54] = 220.0f;
		gdeSeNalaziPredmet [54] = 1;
		imenaSvihPredmeta [55] = "Envelope";
		brojPoenaPredmeta [55] = 400;
		PREDMET_KOORDINATA_X [55] = 337.0f;
		PREDMET_KOORDINATA_Y [55] = -123.0f;
		gdeSeNalaziPredmet [55] = 1;
		imenaSvihPredmeta [56] = "Electric Fan";
		brojPoenaPredmeta [56] = 250;
		PREDMET_KOORDINATA_X [56] = -275.0f;
		PREDMET_KOORDINATA_Y [56] = 9.0f;
		gdeSeNalaziPredmet [56] = 1;
		imenaSvihPredmeta [57] = "Number 4";
		brojPoenaPredmeta [57] = 250;
		PREDMET_KOORDINATA_X [57] = 94.0f;
		PREDMET_KOORDINATA_Y [57] = 72.0f;
		gdeSeNalaziPredmet [57] = 1;
		imenaSvihPredmeta [58] = "Coin";
		brojPoenaPredmeta [58] = 400;
		PREDMET_KOORDINATA_X [58] = 66.0f;
		PREDMET_KOORDINATA_Y [58] = -321.0f;
		gdeSeNalaziPredmet [58] = 1;
		imenaSvihPredmeta [59] = "Fork";
		brojPoenaPredmeta [59] = 250;
		PREDMET_KOORDINATA_X [59] = 144.0f;
		PREDMET_KOORDINATA_Y [59] = -78.0f;
		gdeSeNalaziPredmet [59] = 1;

		// The portal to the hidden background has a single base point. Its doubled and current
		// values are derived further down, after the item loops.
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X = -357.0f;
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y = 464.5f;
		// Below the split constant, the uvecan coordinates are base times two and the current
		// position starts at base. For example, Arrow at (-913, 46) gets uvecan (-1826, 92) and
		// current (-913, 46).
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI ; i++ ) {
			PREDMET_UVECAN_KOORDINATA_X [i] = 2.0f * PREDMET_KOORDINATA_X[i];
			PREDMET_UVECAN_KOORDINATA_Y [i] = 2.0f * PREDMET_KOORDINATA_Y[i];
			aktuelnaPozicijaXPredmeta [i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta [i] = PREDMET_KOORDINATA_Y[i];
		}
		// Repeats the same doubling and reset for indices from the split constant up to
		// UKUPAN_BROJ_PREDMETA. Items on both sides of the split therefore get doubled uvecan
		// coordinates, unlike their popup positions below.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA ; i++ ) {
			PREDMET_UVECAN_KOORDINATA_X [i] = 2.0f * PREDMET_KOORDINATA_X[i];
			PREDMET_UVECAN_KOORDINATA_Y [i] = 2.0f * PREDMET_KOORDINATA_Y[i];
			aktuelnaPozicijaXPredmeta [i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta [i] = PREDMET_KOORDINATA_Y [i];
		}
		// The portal follows the same base-times-two rule: (-357, 464.5) becomes (-714, 929). Its
		// current position starts at base.
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = 2.0f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = 2.0f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
		aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
		// Twelve label slots are laid out in a 4 by 3 grid. The columns sit at X -810, -395, 20
		// and 435 (415 apart), and the rows at Y -450, -500 and -550 (50 apart). Slots fill down
		// each column before moving right. These indices are label slots, not item indices.
		TEXT_PREDMETA_KOORDINATA_X [0] = -810.0f;
		TEXT_PREDMETA_KOORDINATA_Y [0] = -450.0f;
		TEXT_PREDMETA_KOORDINATA_X [1] = -810.0f;
		TEXT_PREDMETA_KOORDINATA_Y [1] = -500.0f;
		TEXT_PREDMETA_KOORDINATA_X [2] = -810.0f;
		TEXT_PREDMETA_KOORDINATA_Y [2] = -550.0f;
		TEXT_PREDMETA_KOORDINATA_X [3] = -395.0f;
		TEXT_PREDMETA_KOORDINATA_Y [3] = -450.0f;
		TEXT_PREDMETA_KOORDINATA_X [4] = -395.0f;
		TEXT_PREDMETA_KOORDINATA_Y [4] = -500.0f;
		TEXT_PREDMETA_KOORDINATA_X [5] = -395.0f;
		TEXT_PREDMETA_KOORDINATA_Y [5] = -550.0f;
		TEXT_PREDMETA_KOORDINATA_X [6] = 20.0f;
		TEXT_PREDMETA_KOORDINATA_Y [6] = -450.0f;
		TEXT_PREDMETA_KOORDINATA_X [7] = 20.0f;
		TEXT_PREDMETA_KOORDINATA_Y [7] = -500.0f;
		TEXT_PREDMETA_KOORDINATA_X [8] = 20.0f;
		TEXT_PREDMETA_KOORDINATA_Y [8] = -550.0f;
		TEXT_PREDMETA_KOORDINATA_X [9] = 435.0f;
		TEXT_PREDMETA_KOORDINATA_Y [9] = -450.0f;
		TEXT_PREDMETA_KOORDINATA_X [10] = 435.0f;
		TEXT_PREDMETA_KOORDINATA_Y [10] = -500.0f;
		TEXT_PREDMETA_KOORDINATA_X [11] = 435.0f;
		TEXT_PREDMETA_KOORDINATA_Y [11] = -550.0f;
        // For the first range, each popup starts exactly on its item. Its uvecan values are
        // doubled like the item's, and its current position is reset. For example, Matchstick at
        // (-716, 175) gets a popup at (-716, 175) with uvecan (-1432, 350).
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
            POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
            POEN_UVECAN_KOORDINATA_X[i] = 2.0f * POEN_KOORDINATA_X[i];
            POEN_UVECAN_KOORDINATA_Y[i] = 2.0f * POEN_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
        }
        // For the second range, the popup position is the item's base coordinate shifted by
        // KRAJNJA_POZICIJA_X/Y_SKRIVENE_POZADINE. Item coordinates here are therefore added to
        // that end position of the hidden background. The 1.0 factor makes uvecan equal the
        // unscaled popup position, so these popups are not doubled.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i] + KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i] + KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
            POEN_UVECAN_KOORDINATA_X[i] = 1.0f * POEN_KOORDINATA_X[i];
            POEN_UVECAN_KOORDINATA_Y[i] = 1.0f * POEN_KOORDINATA_Y[i];
            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
        }
        // The time is the straight-line distance from the popup position to the fixed point (-887,
        // 491), divided by BRZINA_POMERANJA_POENA. For Arrow's popup at (-913, 46), dx = -26 and
        // dy = -445. The distance is sqrt(676 + 198025) ≈ 445.76, so the raw time is 445.76 /
        // BRZINA_POMERANJA_POENA.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            float apscise = POEN_KOORDINATA_X[i] - (-887.0f);
            float ordinate = POEN_KOORDINATA_Y[i] - 491.0f;
            float putanja = Mathf.Sqrt(apscise * apscise + ordinate * ordinate);
            vremeAnimiranjaPoena[i] = putanja / BRZINA_POMERANJA_POENA;
            // Remaps the raw time as 0.2 * (1.5 + t). A popup sitting on the fixed point still
            // gets 0.3, and each extra unit of raw time adds only 0.2. With a raw time of 2.0 the
            // result is 0.2 * 3.5 = 0.7.
            vremeAnimiranjaPoena[i] = 0.2f * (1.5f + vremeAnimiranjaPoena[i]);
        }
        // The star arrays are flat, with star j of item i stored at MAX_BROJ_ZVEZDICA_PO_POENU * i
        // + j. If that constant were 5, item 2, star 3 would land at 13. Each array needs at least
        // UKUPAN_BROJ_PREDMETA * MAX_BROJ_ZVEZDICA_PO_POENU slots.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++)
            {
                // Every star of an item copies that item's popup base, uvecan and current
                // positions, so all its stars start stacked on the popup. This must run after the
                // popup loops above, or the stars would copy stale or zero positions.
                ZVEZDICA_POEN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_X[i];
                ZVEZDICA_POEN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_Y[i];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_X[i];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_Y[i];
                aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaXPoen[i];
                aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaYPoen[i];
            }
        }
    }
}
