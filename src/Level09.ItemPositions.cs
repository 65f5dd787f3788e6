/*
 * Fills Level09's tables for its hidden items. Each of 60 slots gets a display name, a point
 * value, a base position and a 0/1 location flag, and the rest is derived from those. Base
 * positions are copied into the current-position arrays and doubled into the enlarged arrays, and
 * the port into the hidden background is treated the same way. Score markers start at their item's
 * spot, shifted by the hidden background's end position for items past the main-picture count.
 * Each score gets an animation time from its distance to (-887, 491), and several star entries per
 * score are then copied from it. The blocks must stay in this order because each later block reads
 * arrays that the earlier ones fill.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level09 : MonoBehaviour {

	
	/// <summary>
	/// Every array indexed here must already be allocated, or the first out-of-range index throws
	/// IndexOutOfRangeException. The item tables need at least UKUPAN_BROJ_PREDMETA entries and at
	/// least 60, since the highest literal index is 59. The text tables need 12 entries, and the
	/// star tables need MAX_BROJ_ZVEZDICA_PO_POENU times UKUPAN_BROJ_PREDMETA. Calling the method
	/// resets all current positions to their base values.
	/// </summary>
	public void PreuzmiPocetnePozicijePredmeta() {

		// Each item block writes one index into five parallel arrays: name, points, base X, base Y
		// and location flag. The index is the only link between them, so adding, removing or
		// reordering an item means changing all five lines together.
		imenaSvihPredmeta [0] = "Riffle";
		// The point values used in this list are 100, 250 or 400.
		brojPoenaPredmeta [0] = 250;
		PREDMET_KOORDINATA_X [0] = -376f;
		PREDMET_KOORDINATA_Y [0] = -217f;
		// Flag 0 is given to indices 0 through 44; the block at index 45 switches to 1.
		gdeSeNalaziPredmet [0] = 0;

		imenaSvihPredmeta [1] = "Baguette";
		brojPoenaPredmeta [1] = 250;
		PREDMET_KOORDINATA_X [1] = -952f;
		PREDMET_KOORDINATA_Y [1] = -194f;
		gdeSeNalaziPredmet [1] = 0;
		
		imenaSvihPredmeta [2] = "Axe";
		brojPoenaPredmeta [2] = 400;
		PREDMET_KOORDINATA_X [2] = 502f;
		PREDMET_KOORDINATA_Y [2] = 164f;
		gdeSeNalaziPredmet [2] = 0;

		imenaSvihPredmeta [3] = "Arrow";
		brojPoenaPredmeta [3] = 400;
		PREDMET_KOORDINATA_X [3] = -761f;
		PREDMET_KOORDINATA_Y [3] = -164f;
		gdeSeNalaziPredmet [3] = 0;
		

		imenaSvihPredmeta [4] = "Paperclip";
		brojPoenaPredmeta [4] = 400;
		PREDMET_KOORDINATA_X [4] = -453f;
		PREDMET_KOORDINATA_Y [4] = -233f;
		gdeSeNalaziPredmet [4] = 0;


		imenaSvihPredmeta [5] = "Anchor";
		brojPoenaPredmeta [5] = 400;
		PREDMET_KOORDINATA_X [5] = -678f;
		PREDMET_KOORDINATA_Y [5] = -220f;
		gdeSeNalaziPredmet [5] = 0;


		imenaSvihPredmeta [6] = "Fleur-De Lis";
		brojPoenaPredmeta [6] = 400;
		PREDMET_KOORDINATA_X [6] = -1f;
		PREDMET_KOORDINATA_Y [6] = -218f;
		gdeSeNalaziPredmet [6] = 0;

		imenaSvihPredmeta [7] = "Compass";
		brojPoenaPredmeta [7] = 100;
		PREDMET_KOORDINATA_X [7] = 744f;
		PREDMET_KOORDINATA_Y [7] = -199f;
		gdeSeNalaziPredmet [7] = 0;


		imenaSvihPredmeta [8] = "Boomerang";
		brojPoenaPredmeta [8] = 250;
		PREDMET_KOORDINATA_X [8] = -864f;
		PREDMET_KOORDINATA_Y [8] = -241f;
		gdeSeNalaziPredmet [8] = 0;



		imenaSvihPredmeta [9] = "Belgian Waffle";
		brojPoenaPredmeta [9] = 100;
		PREDMET_KOORDINATA_X [9] = 529f;
		PREDMET_KOORDINATA_Y [9] = -175f;
		gdeSeNalaziPredmet [9] = 0;


		imenaSvihPredmeta [10] = "Paper Bag";
		brojPoenaPredmeta [10] = 250;
		PREDMET_KOORDINATA_X [10] = -150f;
		PREDMET_KOORDINATA_Y [10] = -245f;
		gdeSeNalaziPredmet [10] = 0;


		imenaSvihPredmeta [11] = "Radio";
		brojPoenaPredmeta [11] = 250;
		PREDMET_KOORDINATA_X [11] = -605f;
		PREDMET_KOORDINATA_Y [11] = 119f;
		gdeSeNalaziPredmet [11] = 0;


		imenaSvihPredmeta [12] = "Hand Fan";
		brojPoenaPredmeta [12] = 250;
		PREDMET_KOORDINATA_X [12] = 351f;
		PREDMET_KOORDINATA_Y [12] = 487f;
		gdeSeNalaziPredmet [12] = 0;


		imenaSvihPredmeta [13] = "Snowflake";
		brojPoenaPredmeta [13] = 250;
		PREDMET_KOORDINATA_X [13] = 641f;
		PREDMET_KOORDINATA_Y [13] = -117f;
		gdeSeNalaziPredmet [13] = 0;

		imenaSvihPredmeta [14] = "Beaver";
		brojPoenaPredmeta [14] = 250;
		PREDMET_KOORDINATA_X [14] = 45f;
		PREDMET_KOORDINATA_Y [14] = 100f;
		gdeSeNalaziPredmet [14] = 0;


		imenaSvihPredmeta [15] = "Seashell";
		brojPoenaPredmeta [15] = 250;
		PREDMET_KOORDINATA_X [15] = 301f;
		PREDMET_KOORDINATA_Y [15] = -312f;
		gdeSeNalaziPredmet [15] = 0;


		imenaSvihPredmeta [16] = "Rolling Pin";
		brojPoenaPredmeta [16] = 400;
		PREDMET_KOORDINATA_X [16] = -512f;
		PREDMET_KOORDINATA_Y [16] = -203f;
		gdeSeNalaziPredmet [16] = 0;


		imenaSvihPredmeta [17] = "Snorkel Cue";
		brojPoenaPredmeta [17] = 400;
		PREDMET_KOORDINATA_X [17] = -265f;
		PREDMET_KOORDINATA_Y [17] = 157f;
		gdeSeNalaziPredmet [17] = 0;


		imenaSvihPredmeta [18] = "Hammer";
		brojPoenaPredmeta [18] = 400;
		PREDMET_KOORDINATA_X [18] = -709f;
		PREDMET_KOORDINATA_Y [18] = 170f;
		gdeSeNalaziPredmet [18] = 0;
		
		imenaSvihPredmeta [19] = "Spatula";
		brojPoenaPredmeta [19] = 250;
		PREDMET_KOORDINATA_X [19] = -302f;
		PREDMET_KOORDINATA_Y [19] = -152f;
		gdeSeNalaziPredmet [19] = 0;


		imenaSvihPredmeta [20] = "Hairbrush";
		brojPoenaPredmeta [20] = 250;
		PREDMET_KOORDINATA_X [20] = -808f;
		PREDMET_KOORDINATA_Y [20] = -258f;
		gdeSeNalaziPredmet [20] = 0;
	

		imenaSvihPredmeta [21] = "Fork";
		brojPoenaPredmeta [21] = 400;
		PREDMET_KOORDINATA_X [21] = 185f;
		PREDMET_KOORDINATA_Y [21] = -62f;
		gdeSeNalaziPredmet [21] = 0;


		imenaSvihPredmeta [22] = "Ruler";
		brojPoenaPredmeta [22] = 400;
		PREDMET_KOORDINATA_X [22] = 204f;
		PREDMET_KOORDINATA_Y [22] = 135f;
		gdeSeNalaziPredmet [22] = 0;


		imenaSvihPredmeta [23] = "Clothespin";
		brojPoenaPredmeta [23] = 400;
		PREDMET_KOORDINATA_X [23] = -806f;
		PREDMET_KOORDINATA_Y [23] = 335f;
		gdeSeNalaziPredmet [23] = 0;
		

		imenaSvihPredmeta [24] = "Art Palette";
		brojPoenaPredmeta [24] = 400;
		PREDMET_KOORDINATA_X [24] = -195f;
		PREDMET_KOORDINATA_Y [24] = 303f;
		gdeSeNalaziPredmet [24] = 0;
	

		imenaSvihPredmeta [25] = "Snail";
		brojPoenaPredmeta [25] = 250;
		PREDMET_KOORDINATA_X [25] = -67f;
		PREDMET_KOORDINATA_Y [25] = 81f;
		gdeSeNalaziPredmet [25] = 0;
	
		imenaSvihPredmeta [26] = "Letter N";
		brojPoenaPredmeta [26] = 100;
		PREDMET_KOORDINATA_X [26] = 4f;
		PREDMET_KOORDINATA_Y [26] = -30f;
		gdeSeNalaziPredmet [26] = 0;
	

		imenaSvihPredmeta [27] = "Razor";
		brojPoenaPredmeta [27] = 400;
		PREDMET_KOORDINATA_X [27] = -467f;
		PREDMET_KOORDINATA_Y [27] = 109f;
		gdeSeNalaziPredmet [27] = 0;


		imenaSvihPredmeta [28] = "Badge";
		brojPoenaPredmeta [28] = 400;
		PREDMET_KOORDINATA_X [28] = -692f;
		PREDMET_KOORDINATA_Y [28] = -32f;
		gdeSeNalaziPredmet [28] = 0;
	

		imenaSvihPredmeta [29] = "Keys";
		brojPoenaPredmeta [29] = 250;
		PREDMET_KOORDINATA_X [29] = 313f;
		PREDMET_KOORDINATA_Y [29] = 306f;
		gdeSeNalaziPredmet [29] = 0;
	

		imenaSvihPredmeta [30] = "Piggy Bank";
		brojPoenaPredmeta [30] = 250;
		PREDMET_KOORDINATA_X [30] = 187f;
		PREDMET_KOORDINATA_Y [30] = -182f;
		gdeSeNalaziPredmet [30] = 0;


		imenaSvihPredmeta [31] = "Pan Flute";
		brojPoenaPredmeta [31] = 250;
		PREDMET_KOORDINATA_X [31] = 343f;
		PREDMET_KOORDINATA_Y [31] = -190f;
		gdeSeNalaziPredmet [31] = 0;
		

		imenaSvihPredmeta [32] = "Racing Flags";
		brojPoenaPredmeta [32] = 250;
		PREDMET_KOORDINATA_X [32] = 873f;
		PREDMET_KOORDINATA_Y [32] = -179f;
		gdeSeNalaziPredmet [32] = 0;
		

		imenaSvihPredmeta [33] = "Crow";
		brojPoenaPredmeta [33] = 100;
		PREDMET_KOORDINATA_X [33] = -356f;
		PREDMET_KOORDINATA_Y [33] = 482f;
		gdeSeNalaziPredmet [33] = 0;
		

		imenaSvihPredmeta [34] = "Screw";
		brojPoenaPredmeta [34] = 400;
		PREDMET_KOORDINATA_X [34] = 650f;
		PREDMET_KOORDINATA_Y [34] = 49f;
		gdeSeNalaziPredmet [34] = 0;
		

		imenaSvihPredmeta [35] = "Ball Of Yarn";
		brojPoenaPredmeta [35] = 250;
		PREDMET_KOORDINATA_X [35] = -119f;
		PREDMET_KOORDINATA_Y [35] = 403f;
		gdeSeNalaziPredmet [35] = 0;


		imenaSvihPredmeta [36] = "Spider";
		brojPoenaPredmeta [36] = 400;
		PREDMET_KOORDINATA_X [36] = -892f;
		PREDMET_KOORDINATA_Y [36] = 154f;
		gdeSeNalaziPredmet [36] = 0;
		

		imenaSvihPredmeta [37] = "Lighter";
		brojPoenaPredmeta [37] = 250;
		PREDMET_KOORDINATA_X [37] = -542f;
		PREDMET_KOORDINATA_Y [37] = 12f;
		gdeSeNalaziPredmet [37] = 0;
		

		imenaSvihPredmeta [38] = "Iron";
		brojPoenaPredmeta [38] = 250;
		PREDMET_KOORDINATA_X [38] = -380f;
		PREDMET_KOORDINATA_Y [38] = 125f;
		gdeSeNalaziPredmet [38] = 0;


		imenaSvihPredmeta [39] = "Baseball Glove";
		brojPoenaPredmeta [39] = 250;
		PREDMET_KOORDINATA_X [39] = 887f;
		PREDMET_KOORDINATA_Y [39] = -290f;
		gdeSeNalaziPredmet [39] = 0;


		imenaSvihPredmeta [40] = "Bonnet";
		brojPoenaPredmeta [40] = 400;
		PREDMET_KOORDINATA_X [40] = -826f;
		PREDMET_KOORDINATA_Y [40] = 24f;
		gdeSeNalaziPredmet [40] = 0;


		imenaSvihPredmeta [41] = "Rake";
		brojPoenaPredmeta [41] = 400;
		PREDMET_KOORDINATA_X [41] = 638f;
		PREDMET_KOORDINATA_Y [41] = -30f;
		gdeSeNalaziPredmet [41] = 0;



		imenaSvihPredmeta [42] = "Racing Car";
		brojPoenaPredmeta [42] = 250;
		PREDMET_KOORDINATA_X [42] = -324f;
		PREDMET_KOORDINATA_Y [42] = -10f;
		gdeSeNalaziPredmet [42] = 0;


		imenaSvihPredmeta [43] = "Adjustable Wrench";
		brojPoenaPredmeta [43] = 400;
		PREDMET_KOORDINATA_X [43] = 860f;
		PREDMET_KOORDINATA_Y [43] = -35f;
		gdeSeNalaziPredmet [43] = 0;


		imenaSvihPredmeta [44] = "Seahorse";
		brojPoenaPredmeta [44] = 250;
		PREDMET_KOORDINATA_X [44] = -615f;
		PREDMET_KOORDINATA_Y [44] = 264f;
		gdeSeNalaziPredmet [44] = 0;
		


		imenaSvihPredmeta [45] = "Peace Sign";
		brojPoenaPredmeta [45] = 100;
		PREDMET_KOORDINATA_X [45] = 352f;
		PREDMET_KOORDINATA_Y [45] = -313f;
		// From here through index 59 the flag is 1. The loops below split items by the constant
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, not by this flag, so changing one
		// does not change the other.
		gdeSeNalaziPredmet [45] = 1;
		

		imenaSvihPredmeta [46] = "Adhesive Bandage";
		brojPoenaPredmeta [46] = 400;
		PREDMET_KOORDINATA_X [46] = -408f;
		PREDMET_KOORDINATA_Y [46] = -163f;
		gdeSeNalaziPredmet [46] = 1;


		imenaSvihPredmeta [47] = "Ladder";
		brojPoenaPredmeta [47] = 250;
		PREDMET_KOORDINATA_X [47] = 25f;
		PREDMET_KOORDINATA_Y [47] = -168f;
		gdeSeNalaziPredmet [47] = 1;


		imenaSvihPredmeta [48] = "Bowling Pin";
		brojPoenaPredmeta [48] = 250;
		PREDMET_KOORDINATA_X [48] = 471f;
		PREDMET_KOORDINATA_Y [48] = -182f;
		gdeSeNalaziPredmet [48] = 1;
		

		imenaSvihPredmeta [49] = "Bar Code";
		brojPoenaPredmeta [49] = 100;
		PREDMET_KOORDINATA_X [49] = -353f;
		PREDMET_KOORDINATA_Y [49] = -325f;
		gdeSeNalaziPredmet [49] = 1;
		

		imenaSvihPredmeta [50] = "Abacus";
		brojPoenaPredmeta [50] = 400;
		PREDMET_KOORDINATA_X [50] = -89f;
		PREDMET_KOORDINATA_Y [50] = 138f;
		gdeSeNalaziPredmet [50] = 1;


		imenaSvihPredmeta [51] = "Female Symbol";
		brojPoenaPredmeta [51] = 250;
		PREDMET_KOORDINATA_X [51] = 463f;
		PREDMET_KOORDINATA_Y [51] = 192f;
		gdeSeNalaziPredmet [51] = 1;
		

		imenaSvihPredmeta [52] = "Fire Alarm";
		brojPoenaPredmeta [52] = 250;
		PREDMET_KOORDINATA_X [52] = 372f;
		PREDMET_KOORDINATA_Y [52] = 195f;
		gdeSeNalaziPredmet [52] = 1;
		

		imenaSvihPredmeta [53] = "Sailing Boat";
		brojPoenaPredmeta [53] = 400;
		PREDMET_KOORDINATA_X [53] = -177f;
		PREDMET_KOORDINATA_Y [53] = -164f;
		gdeSeNalaziPredmet [53] = 1;
		

		imenaSvihPredmeta [54] = "Fingerprint";
		brojPoenaPredmeta [54] = 250;
		PREDMET_KOORDINATA_X [54] = -182f;
		PREDMET_KOORDINATA_Y [54] = 187f;
		gdeSeNalaziPredmet [54] = 1;
		


		imenaSvihPredmeta [55] = "Ice Cream Cone";
		brojPoenaPredmeta [55] = 250;
		PREDMET_KOORDINATA_X [55] = 266f;
		PREDMET_KOORDINATA_Y [55] = -169f;
		gdeSeNalaziPredmet [55] = 1;
		

		imenaSvihPredmeta [56] = "Level Instrument";
		brojPoenaPredmeta [56] = 250;
		PREDMET_KOORDINATA_X [56] = -72f;
		PREDMET_KOORDINATA_Y [56] = -81f;
		gdeSeNalaziPredmet [56] = 1;
		

		imenaSvihPredmeta [57] = "Banana";
		brojPoenaPredmeta [57] = 250;
		PREDMET_KOORDINATA_X [57] = 154f;
		PREDMET_KOORDINATA_Y [57] = -63f;
		gdeSeNalaziPredmet [57] = 1;
		

		imenaSvihPredmeta [58] = "Lantern";
		brojPoenaPredmeta [58] = 100;
		PREDMET_KOORDINATA_X [58] = 420f;
		PREDMET_KOORDINATA_Y [58] = -110f;
		gdeSeNalaziPredmet [58] = 1;


		imenaSvihPredmeta [59] = "Playing Card";
		brojPoenaPredmeta [59] = 100;
		PREDMET_KOORDINATA_X [59] = -12f;
		PREDMET_KOORDINATA_Y [59] = -318f;
		gdeSeNalaziPredmet [59] = 1;


		// Base position of the port into the hidden background. It is handled like an item below:
		// doubled for the enlarged view and copied to its current position.
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X = 715.5f;
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y = 169.5f;


		// First of two loops. Between them, every index from 0 to UKUPAN_BROJ_PREDMETA - 1 is
		// visited exactly once.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			// Enlarged coordinates are exactly twice the base ones; item 0 at (-376, -217) becomes
			// (-752, -434).
			PREDMET_UVECAN_KOORDINATA_X[i] = 2 * PREDMET_KOORDINATA_X[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2 * PREDMET_KOORDINATA_Y[i]; 
			
			
			
			// Current positions are reset to the base spot, so any earlier movement held in these
			// arrays is discarded.
			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}


		// Items past the main-picture count get the same doubling and reset. The body matches the
		// loop above, so the split only changes results in the score loops further down.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			PREDMET_UVECAN_KOORDINATA_X[i] = 2 * PREDMET_KOORDINATA_X[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2 * PREDMET_KOORDINATA_Y[i]; 	
			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}
		
		// The port's base (715.5, 169.5) doubles to (1431, 339).
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = 2 * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = 2 * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
		

		// Like the items, the port's current position starts at its unscaled base, not the
		// enlarged one.
		aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
		
		// Twelve text slots form four columns at X -810, -395, 20 and 435, each with three rows at
		// Y -450, -500 and -550. Slot k sits in column k / 3 and row k % 3; for example, slot 4 is
		// (-395, -500).
		TEXT_PREDMETA_KOORDINATA_X [0] = -810f;
		TEXT_PREDMETA_KOORDINATA_Y [0] = -450f;
		TEXT_PREDMETA_KOORDINATA_X [1] = -810f;
		TEXT_PREDMETA_KOORDINATA_Y [1] = -500f;
		TEXT_PREDMETA_KOORDINATA_X [2] = -810f;
		TEXT_PREDMETA_KOORDINATA_Y [2] = -550f;

		TEXT_PREDMETA_KOORDINATA_X [3] = -395f;
		TEXT_PREDMETA_KOORDINATA_Y [3] = -450f;
		TEXT_PREDMETA_KOORDINATA_X [4] = -395f;
		TEXT_PREDMETA_KOORDINATA_Y [4] = -500f;
		TEXT_PREDMETA_KOORDINATA_X [5] = -395f;
		TEXT_PREDMETA_KOORDINATA_Y [5] = -550f;

		TEXT_PREDMETA_KOORDINATA_X [6] = 20f;
		TEXT_PREDMETA_KOORDINATA_Y [6] = -450f;
		TEXT_PREDMETA_KOORDINATA_X [7] = 20f;
		TEXT_PREDMETA_KOORDINATA_Y [7] = -500f;
		TEXT_PREDMETA_KOORDINATA_X [8] = 20f;
		TEXT_PREDMETA_KOORDINATA_Y [8] = -550f;

		TEXT_PREDMETA_KOORDINATA_X [9] = 435f;
		TEXT_PREDMETA_KOORDINATA_Y [9] = -450f;
		TEXT_PREDMETA_KOORDINATA_X [10] = 435f;
		TEXT_PREDMETA_KOORDINATA_Y [10] = -500f;
		TEXT_PREDMETA_KOORDINATA_X [11] = 435f;
		TEXT_PREDMETA_KOORDINATA_Y [11] = -550f;

			
		// Scores for main-picture items start exactly on their item and use the same factor of 2
		// for the enlarged view.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {

			POEN_KOORDINATA_X [i] = PREDMET_KOORDINATA_X[i]; 
			POEN_KOORDINATA_Y [i] = PREDMET_KOORDINATA_Y[i];
			POEN_UVECAN_KOORDINATA_X [i] = 2 * POEN_KOORDINATA_X[i];
			POEN_UVECAN_KOORDINATA_Y [i] = 2 * POEN_KOORDINATA_Y[i];

			
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
		}
		
		// Scores for the remaining items are shifted by KRAJNJA_POZICIJA_X/Y_SKRIVENE_POZADINE.
		// The method does not set those fields, so whatever they hold at the moment of the call is
		// built into these positions.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			
			POEN_KOORDINATA_X [i] = PREDMET_KOORDINATA_X[i] + KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE; 
			POEN_KOORDINATA_Y [i] = PREDMET_KOORDINATA_Y[i] + KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
			
			// A multiplier of 1 leaves the enlarged score position equal to the shifted one for
			// these items, unlike the factor 2 used for main-picture scores.
			POEN_UVECAN_KOORDINATA_X [i] = 1 * POEN_KOORDINATA_X[i];
			POEN_UVECAN_KOORDINATA_Y [i] = 1 * POEN_KOORDINATA_Y[i];
			
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
		}
		

		// This loop must follow both score loops, because it reads every POEN_KOORDINATA entry,
		// including the shifted ones.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			
			// Offset from the point (-887, 491). For item 0, whose score sits at (-376, -217), x =
			// -376 + 887 = 511 and y = -217 - 491 = -708.
			float x = POEN_KOORDINATA_X [i] - (-887f);
			float y = POEN_KOORDINATA_Y [i] - 491f;
			
			// Euclidean distance to that point; for item 0 it is sqrt(511² + 708²) = sqrt(762385),
			// about 873.1.
			float temp = Mathf.Sqrt(x * x + y * y);
			
			
			// Dividing the distance by BRZINA_POMERANJA_POENA turns it into a travel time, so
			// farther scores take longer. A zero speed would give infinity here, or NaN for a
			// score lying exactly on the point.
			vremeAnimiranjaPoena[i] = temp / BRZINA_POMERANJA_POENA;
			// The 1.5 added before scaling sets a floor. A score sitting exactly on (-887, 491)
			// still gets 1.5 times 0.2, and every time
			// grows linearly with distance.
			vremeAnimiranjaPoena[i] = 0.2f * (1.5f + vremeAnimiranjaPoena[i]);
		}
		
		
		// Each score owns MAX_BROJ_ZVEZDICA_PO_POENU consecutive entries in the flat star arrays.
		// Score i uses indices MAX_BROJ_ZVEZDICA_PO_POENU * i up to MAX_BROJ_ZVEZDICA_PO_POENU *
		// (i + 1) - 1, so star j of score 2 is at 2 * MAX_BROJ_ZVEZDICA_PO_POENU + j.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			
			for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++) {
				// Every star of a score starts on that score's base and enlarged positions. That
				// is why this loop has to follow the score loops: run earlier, it would copy stale
				// or default values.
				ZVEZDICA_POEN_KOORDINATA_X [MAX_BROJ_ZVEZDICA_PO_POENU*i + j] = POEN_KOORDINATA_X [i];
				ZVEZDICA_POEN_KOORDINATA_Y [MAX_BROJ_ZVEZDICA_PO_POENU*i + j] = POEN_KOORDINATA_Y [i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_X [MAX_BROJ_ZVEZDICA_PO_POENU*i + j] = POEN_UVECAN_KOORDINATA_X [i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_Y [MAX_BROJ_ZVEZDICA_PO_POENU*i + j] = POEN_UVECAN_KOORDINATA_Y [i];

				// Current star positions copy the score's current position, which at this point
				// still equals its base position.
				aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + j] = aktuelnaPozicijaXPoen [i];
				aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + j] = aktuelnaPozicijaYPoen [i];				
			}
		}
	}
	

}
