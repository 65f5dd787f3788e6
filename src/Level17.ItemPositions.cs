/*
 * Fills the level's parallel per-item arrays with starting data, then derives every dependent
 * position from that data, all by writing shared fields of Level17. One index i names the same
 * item in every array. Name, point value, base position and a 0/1 location flag are written by
 * hand. Loops then derive enlarged positions, current positions, point-popup positions, popup
 * animation durations and star start positions. Each step reads arrays filled by an earlier one:
 * popups read item positions, durations and star slots read popups. So no step can move above the
 * step it reads from.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level17 : MonoBehaviour { 

	/// <summary>
	/// Writes entries 0 through 59 of the item arrays, so each of those arrays must already hold at
	/// least 60 elements, or the assignments throw IndexOutOfRangeException. The later loops run up
	/// to UKUPAN_BROJ_PREDMETA, and any entry above 59 keeps whatever the array already held. The
	/// method only assigns values; nothing is drawn or moved here. Calling it again resets every
	/// current position back to its base value.
	/// </summary>
	public void PreuzmiPocetnePozicijePredmeta() {
		// Svi predmeti, ukupno broj predmeta je UKUPAN_BROJ_PREDMETA
		imenaSvihPredmeta[0] = "Spear";
		// The point values in this table are only 100, 250 or 400, and nothing in this method
		// scales them.
		brojPoenaPredmeta[0] = 400;
		PREDMET_KOORDINATA_X[0] = -762.5f;
		PREDMET_KOORDINATA_Y[0] = 202.5f;
		gdeSeNalaziPredmet[0] = 0;

		imenaSvihPredmeta[1] = "Metal Nail";
		brojPoenaPredmeta[1] = 400;
		PREDMET_KOORDINATA_X[1] = 931.0f;
		PREDMET_KOORDINATA_Y[1] = -30f;
		gdeSeNalaziPredmet[1] = 0;

		imenaSvihPredmeta[2] = "Candle";
		brojPoenaPredmeta[2] = 250; 
		PREDMET_KOORDINATA_X[2] = 543.0f;
		PREDMET_KOORDINATA_Y[2] = 30.0f;
		gdeSeNalaziPredmet[2] = 0;

		imenaSvihPredmeta[3] = "Statue Of Liberty";
		brojPoenaPredmeta[3] = 250; 
		PREDMET_KOORDINATA_X[3] = 987.0f;
		PREDMET_KOORDINATA_Y[3] = 44.0f;
		gdeSeNalaziPredmet[3] = 0;

		imenaSvihPredmeta[4] = "Ladder";
		brojPoenaPredmeta[4] = 250; 
		PREDMET_KOORDINATA_X[4] = -950.0f;
		PREDMET_KOORDINATA_Y[4] = 250.0f;
		gdeSeNalaziPredmet[4] = 0;

		imenaSvihPredmeta[5] = "Sword";
		brojPoenaPredmeta[5] = 400; 
		PREDMET_KOORDINATA_X[5] = 14.0f;
		PREDMET_KOORDINATA_Y[5] = 17.0f;
		gdeSeNalaziPredmet[5] = 0;

		imenaSvihPredmeta[6] = "Paper Bag";
		brojPoenaPredmeta[6] = 400; 
		PREDMET_KOORDINATA_X[6] = 868.0f;
		PREDMET_KOORDINATA_Y[6] = 75.0f;
		gdeSeNalaziPredmet[6] = 0;

		imenaSvihPredmeta[7] = "Ice Cream Cone";
		brojPoenaPredmeta[7] = 250; 
		PREDMET_KOORDINATA_X[7] = -604.0f;
		PREDMET_KOORDINATA_Y[7] = 422.0f;
		gdeSeNalaziPredmet[7] = 0;

		imenaSvihPredmeta[8] = "Pill";
		brojPoenaPredmeta[8] = 250; 
		PREDMET_KOORDINATA_X[8] = 49.0f;
		PREDMET_KOORDINATA_Y[8] = 462.5f;
		gdeSeNalaziPredmet[8] = 0;

		imenaSvihPredmeta[9] = "Bust";
		brojPoenaPredmeta[9] = 100; 
		PREDMET_KOORDINATA_X[9] = 618.0f;
		PREDMET_KOORDINATA_Y[9] = -21.0f;
		gdeSeNalaziPredmet[9] = 0;

		imenaSvihPredmeta[10] = "Cactus";
		brojPoenaPredmeta[10] = 250; 
		PREDMET_KOORDINATA_X[10] = 276.0f;
		PREDMET_KOORDINATA_Y[10] = 55.0f;
		gdeSeNalaziPredmet[10] = 0;

		imenaSvihPredmeta[11] = "Dragonfly";
		brojPoenaPredmeta[11] = 250; 
		PREDMET_KOORDINATA_X[11] = 390.0f;
		PREDMET_KOORDINATA_Y[11] = 486.0f;
		gdeSeNalaziPredmet[11] = 0;

		imenaSvihPredmeta[12] = "Microscope";
		brojPoenaPredmeta[12] = 250; 
		PREDMET_KOORDINATA_X[12] = -704.0f;
		PREDMET_KOORDINATA_Y[12] = 191.0f;
		gdeSeNalaziPredmet[12] = 0;

		imenaSvihPredmeta[13] = "Glove";
		brojPoenaPredmeta[13] = 250; 
		PREDMET_KOORDINATA_X[13] = 286.0f;
		PREDMET_KOORDINATA_Y[13] = -253f;
		gdeSeNalaziPredmet[13] = 0;

		imenaSvihPredmeta[14] = "Ventilation";
		brojPoenaPredmeta[14] = 400; 
		PREDMET_KOORDINATA_X[14] = -321.0f;
		PREDMET_KOORDINATA_Y[14] = 136.0f;
		gdeSeNalaziPredmet[14] = 0;

		imenaSvihPredmeta[15] = "Letter M";
		brojPoenaPredmeta[15] = 250; 
		PREDMET_KOORDINATA_X[15] = 167.0f;
		PREDMET_KOORDINATA_Y[15] = -40.0f;
		gdeSeNalaziPredmet[15] = 0;

		imenaSvihPredmeta[16] = "Lizard";
		brojPoenaPredmeta[16] = 250; 
		PREDMET_KOORDINATA_X[16] = -65.0f;
		PREDMET_KOORDINATA_Y[16] = 341f;
		gdeSeNalaziPredmet[16] = 0;

		imenaSvihPredmeta[17] = "Seal";
		brojPoenaPredmeta[17] = 100; 
		PREDMET_KOORDINATA_X[17] = -550f;
		PREDMET_KOORDINATA_Y[17] = -100f;
		gdeSeNalaziPredmet[17] = 0;

		imenaSvihPredmeta[18] = "Shopping Cart";
		brojPoenaPredmeta[18] = 250; 
		PREDMET_KOORDINATA_X[18] = -893.0f;
		PREDMET_KOORDINATA_Y[18] = 75.0f;
		gdeSeNalaziPredmet[18] = 0;

		imenaSvihPredmeta[19] = "Crown";
		brojPoenaPredmeta[19] = 250; 
		PREDMET_KOORDINATA_X[19] = 241.0f;
		PREDMET_KOORDINATA_Y[19] = 255.0f;
		gdeSeNalaziPredmet[19] = 0;

		imenaSvihPredmeta[20] = "Lettuce";
		brojPoenaPredmeta[20] = 250; 
		PREDMET_KOORDINATA_X[20] = -410f;
		PREDMET_KOORDINATA_Y[20] = 452.0f;
		gdeSeNalaziPredmet[20] = 0;

		imenaSvihPredmeta[21] = "Bar Code";
		brojPoenaPredmeta[21] = 250; 
		PREDMET_KOORDINATA_X[21] = -421.0f;
		PREDMET_KOORDINATA_Y[21] = 28f;
		gdeSeNalaziPredmet[21] = 0;

		imenaSvihPredmeta[22] = "Dodo";
		brojPoenaPredmeta[22] = 100; 
		PREDMET_KOORDINATA_X[22] = -686f;
		PREDMET_KOORDINATA_Y[22] = -43.0f;
		gdeSeNalaziPredmet[22] = 0;

		imenaSvihPredmeta[23] = "Paper Clip";
		brojPoenaPredmeta[23] = 400; 
		PREDMET_KOORDINATA_X[23] = 395.0f;
		PREDMET_KOORDINATA_Y[23] = 35.0f;
		gdeSeNalaziPredmet[23] = 0;

		imenaSvihPredmeta[24] = "Razor Blade";
		brojPoenaPredmeta[24] = 250; 
		PREDMET_KOORDINATA_X[24] = 869.0f;
		PREDMET_KOORDINATA_Y[24] = 220.0f;
		gdeSeNalaziPredmet[24] = 0;

		imenaSvihPredmeta[25] = "Heart";
		brojPoenaPredmeta[25] = 250; 
		PREDMET_KOORDINATA_X[25] = 776.0f;
		PREDMET_KOORDINATA_Y[25] = -48.0f;
		gdeSeNalaziPredmet[25] = 0;

		imenaSvihPredmeta[26] = "Horseshoe";
		brojPoenaPredmeta[26] = 250; 
		PREDMET_KOORDINATA_X[26] = -421.0f;
		PREDMET_KOORDINATA_Y[26] = 139.0f;
		gdeSeNalaziPredmet[26] = 0;

		imenaSvihPredmeta[27] = "Watering Can";
		brojPoenaPredmeta[27] = 250; 
		PREDMET_KOORDINATA_X[27] = -85.0f;
		PREDMET_KOORDINATA_Y[27] = -76.0f;
		gdeSeNalaziPredmet[27] = 0;

		imenaSvihPredmeta[28] = "Turtle";
		brojPoenaPredmeta[28] = 100; 
		PREDMET_KOORDINATA_X[28] = 923f;
		PREDMET_KOORDINATA_Y[28] = -245f;
		gdeSeNalaziPredmet[28] = 0;

		imenaSvihPredmeta[29] = "Adhesive Bandage";
		brojPoenaPredmeta[29] = 400; 
		PREDMET_KOORDINATA_X[29] = 587f;
		PREDMET_KOORDINATA_Y[29] = -338f;
		gdeSeNalaziPredmet[29] = 0;

		imenaSvihPredmeta[30] = "Anchor";
		brojPoenaPredmeta[30] = 250; 
		PREDMET_KOORDINATA_X[30] = -307f;
		PREDMET_KOORDINATA_Y[30] = 35f;
		gdeSeNalaziPredmet[30] = 0;

		imenaSvihPredmeta[31] = "Carnival Mask";
		brojPoenaPredmeta[31] = 250; 
		PREDMET_KOORDINATA_X[31] = 186f;
		PREDMET_KOORDINATA_Y[31] = -165f;
		gdeSeNalaziPredmet[31] = 0;

		imenaSvihPredmeta[32] = "Key";
		brojPoenaPredmeta[32] = 250; 
		PREDMET_KOORDINATA_X[32] = 147.0f;
		PREDMET_KOORDINATA_Y[32] = 217.0f;
		gdeSeNalaziPredmet[32] = 0;

		imenaSvihPredmeta[33] = "Hashtag Symbol";
		brojPoenaPredmeta[33] = 250; 
		PREDMET_KOORDINATA_X[33] = -527.0f;
		PREDMET_KOORDINATA_Y[33] = 239.0f;
		gdeSeNalaziPredmet[33] = 0;

		imenaSvihPredmeta[34] = "Paint Roller";
		brojPoenaPredmeta[34] = 250; 
		PREDMET_KOORDINATA_X[34] = -313f;
		PREDMET_KOORDINATA_Y[34] = -54.0f;
		gdeSeNalaziPredmet[34] = 0;

		imenaSvihPredmeta[35] = "Airplane";
		brojPoenaPredmeta[35] = 400; 
		PREDMET_KOORDINATA_X[35] = 975f;
		PREDMET_KOORDINATA_Y[35] = 310f;
		gdeSeNalaziPredmet[35] = 0;

		imenaSvihPredmeta[36] = "Belt";
		brojPoenaPredmeta[36] = 100; 
		PREDMET_KOORDINATA_X[36] = -916.0f;
		PREDMET_KOORDINATA_Y[36] = -177.0f;
		gdeSeNalaziPredmet[36] = 0;

		imenaSvihPredmeta[37] = "Dollar Sign";
		brojPoenaPredmeta[37] = 250; 
		PREDMET_KOORDINATA_X[37] = 232.0f;
		PREDMET_KOORDINATA_Y[37] = 169.0f;
		gdeSeNalaziPredmet[37] = 0;

		imenaSvihPredmeta[38] = "Badge";
		brojPoenaPredmeta[38] = 250; 
		PREDMET_KOORDINATA_X[38] = 14.0f;
		PREDMET_KOORDINATA_Y[38] = 156.0f;
		gdeSeNalaziPredmet[38] = 0;

		imenaSvihPredmeta[39] = "Hot Pad";
		brojPoenaPredmeta[39] = 250; 
		PREDMET_KOORDINATA_X[39] = -214.0f;
		PREDMET_KOORDINATA_Y[39] = -181f;
		gdeSeNalaziPredmet[39] = 0;

		imenaSvihPredmeta[40] = "Calligraphy Pen";
		brojPoenaPredmeta[40] = 250; 
		PREDMET_KOORDINATA_X[40] = -435f;
		PREDMET_KOORDINATA_Y[40] = 310f;
		gdeSeNalaziPredmet[40] = 0;

		imenaSvihPredmeta[41] = "Cloud";
		brojPoenaPredmeta[41] = 250; 
		PREDMET_KOORDINATA_X[41] = 482f;
		PREDMET_KOORDINATA_Y[41] = 386f;
		gdeSeNalaziPredmet[41] = 0;

		imenaSvihPredmeta[42] = "Tape Measure";
		brojPoenaPredmeta[42] = 250; 
		PREDMET_KOORDINATA_X[42] = -12.0f;
		PREDMET_KOORDINATA_Y[42] = 270f;
		gdeSeNalaziPredmet[42] = 0;

		imenaSvihPredmeta[43] = "Letter F";
		brojPoenaPredmeta[43] = 250; 
		PREDMET_KOORDINATA_X[43] = -425f;
		PREDMET_KOORDINATA_Y[43] = -57.0f;
		gdeSeNalaziPredmet[43] = 0;

		imenaSvihPredmeta[44] = "Fireworks";
		brojPoenaPredmeta[44] = 250; 
		PREDMET_KOORDINATA_X[44] = -73.0f;
		PREDMET_KOORDINATA_Y[44] = 531.0f;
		gdeSeNalaziPredmet[44] = 0;

		imenaSvihPredmeta[45] = "Checkmark";
		brojPoenaPredmeta[45] = 250; 
		PREDMET_KOORDINATA_X[45] = -233f;
		PREDMET_KOORDINATA_Y[45] = -221.0f;
		// From this entry through entry 59 the flag gdeSeNalaziPredmet is 1, while entries 0
		// through 44 got 0. None of the loops below read this flag; they split items by the
		// constant UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI instead.
		gdeSeNalaziPredmet[45] = 1;

		imenaSvihPredmeta[46] = "Napkin";
		brojPoenaPredmeta[46] = 400; 
		PREDMET_KOORDINATA_X[46] = -451f;
		PREDMET_KOORDINATA_Y[46] = -116f;
		gdeSeNalaziPredmet[46] = 1;

		imenaSvihPredmeta[47] = "Snowflake";
		brojPoenaPredmeta[47] = 250; 
		PREDMET_KOORDINATA_X[47] = 334f;
		PREDMET_KOORDINATA_Y[47] = 164f;
		gdeSeNalaziPredmet[47] = 1;

		imenaSvihPredmeta[48] = "Chinese Letter";
		brojPoenaPredmeta[48] = 250; 
		PREDMET_KOORDINATA_X[48] = 192.0f;
		PREDMET_KOORDINATA_Y[48] = 188.0f;
		gdeSeNalaziPredmet[48] = 1;

		imenaSvihPredmeta[49] = "Notebook";
		brojPoenaPredmeta[49] = 250; 
		PREDMET_KOORDINATA_X[49] = 399.0f;
		PREDMET_KOORDINATA_Y[49] = -106.0f;
		gdeSeNalaziPredmet[49] = 1;

		imenaSvihPredmeta[50] = "Cat";
		brojPoenaPredmeta[50] = 100; 
		PREDMET_KOORDINATA_X[50] = 257f;
		PREDMET_KOORDINATA_Y[50] = -187.0f;
		gdeSeNalaziPredmet[50] = 1;

		imenaSvihPredmeta[51] = "Pan Flute";
		brojPoenaPredmeta[51] = 400; 
		PREDMET_KOORDINATA_X[51] = 456f;
		PREDMET_KOORDINATA_Y[51] = -75.0f;
		gdeSeNalaziPredmet[51] = 1;

		imenaSvihPredmeta[52] = "Pillow";
		brojPoenaPredmeta[52] = 250; 
		PREDMET_KOORDINATA_X[52] = 89f;
		PREDMET_KOORDINATA_Y[52] = 39f;
		gdeSeNalaziPredmet[52] = 1;

		imenaSvihPredmeta[53] = "Hat";
		brojPoenaPredmeta[53] = 250; 
		PREDMET_KOORDINATA_X[53] = -390f;
		PREDMET_KOORDINATA_Y[53] = -219f;
		gdeSeNalaziPredmet[53] = 1;

		imenaSvihPredmeta[54] = "Corkscrew";
		brojPoenaPredmeta[54] = 250; 
		PREDMET_KOORDINATA_X[54] = 79.0f;
		PREDMET_KOORDINATA_Y[54] = 135f;
		gdeSeNalaziPredmet[54] = 1;

		imenaSvihPredmeta[55] = "Chocolate";
		brojPoenaPredmeta[55] = 400; 
		PREDMET_KOORDINATA_X[55] = -409f;
		PREDMET_KOORDINATA_Y[55] = 10f;
		gdeSeNalaziPredmet[55] = 1;

		imenaSvihPredmeta[56] = "World Map";
		brojPoenaPredmeta[56] = 250; 
		PREDMET_KOORDINATA_X[56] = -162f;
		PREDMET_KOORDINATA_Y[56] = 190f;
		gdeSeNalaziPredmet[56] = 1;

		imenaSvihPredmeta[57] = "Claw Mark";
		brojPoenaPredmeta[57] = 250; 
		PREDMET_KOORDINATA_X[57] = 465f;
		PREDMET_KOORDINATA_Y[57] = 145f;
		gdeSeNalaziPredmet[57] = 1;

		imenaSvihPredmeta[58] = "Blank Note";
		brojPoenaPredmeta[58] = 250; 
		PREDMET_KOORDINATA_X[58] = -37f;
		PREDMET_KOORDINATA_Y[58] = 330f;
		gdeSeNalaziPredmet[58] = 1;

		imenaSvihPredmeta[59] = "Croissant";
		brojPoenaPredmeta[59] = 250;
		PREDMET_KOORDINATA_X[59] = 64f;
		PREDMET_KOORDINATA_Y[59] = -231f;
		gdeSeNalaziPredmet[59] = 1;

		// The port into the hidden background has its own scalar fields rather than an array slot,
		// so it is scaled and copied separately after the item loops.
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X = 728f; 
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y = 104f;


		// For the first range of items, the enlarged position is exactly twice the base; a base of
		// (-762.5, 202.5), as entry 0 has, becomes (-1525, 405). The current position starts at
		// the base value, not the enlarged one.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i) {
			PREDMET_UVECAN_KOORDINATA_X [i] = 2.0f * PREDMET_KOORDINATA_X [i];
			PREDMET_UVECAN_KOORDINATA_Y [i] = 2.0f * PREDMET_KOORDINATA_Y [i];

			aktuelnaPozicijaXPredmeta [i] = PREDMET_KOORDINATA_X [i];
			aktuelnaPozicijaYPredmeta [i] = PREDMET_KOORDINATA_Y [i];
		}

		// Items from the main-image count up to UKUPAN_BROJ_PREDMETA get the same doubling and
		// copying as the first loop. The two ranges only diverge later, where their popup
		// positions are computed.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i) {
			PREDMET_UVECAN_KOORDINATA_X [i] = 2.0f * PREDMET_KOORDINATA_X [i];
			PREDMET_UVECAN_KOORDINATA_Y [i] = 2.0f * PREDMET_KOORDINATA_Y [i];
			aktuelnaPozicijaXPredmeta [i] = PREDMET_KOORDINATA_X [i];
			aktuelnaPozicijaYPredmeta [i] = PREDMET_KOORDINATA_Y [i];
		}

		// Same doubling as for the items, so (728, 104) becomes (1456, 208); the current port
		// position starts at the unscaled value.
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = 2.0f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = 2.0f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

		aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

		// Label positions form a grid of four columns 415 apart (x = -810, -395, 20, 435) and
		// three rows 50 apart (y = -450, -500, -550), filled column by column. Index k therefore
		// lands in column k / 3 and row k % 3; entry 7 is column 2, row 1, giving (20, -500).
		// Label entries above 11 are not written here.
		TEXT_PREDMETA_KOORDINATA_X [0] = -810f; // SPEAR
		TEXT_PREDMETA_KOORDINATA_Y [0] = -450f;
		TEXT_PREDMETA_KOORDINATA_X [1] = -810f; // METAL NAIL
		TEXT_PREDMETA_KOORDINATA_Y [1] = -500f;
		TEXT_PREDMETA_KOORDINATA_X [2] = -810f; // CANDLE
		TEXT_PREDMETA_KOORDINATA_Y [2] = -550f;
		TEXT_PREDMETA_KOORDINATA_X [3] = -395f; // STATUE OF LIBERTY
		TEXT_PREDMETA_KOORDINATA_Y [3] = -450f;
		TEXT_PREDMETA_KOORDINATA_X [4] = -395f; // LADDER
		TEXT_PREDMETA_KOORDINATA_Y [4] = -500f;
		TEXT_PREDMETA_KOORDINATA_X [5] = -395f; // SWORD
		TEXT_PREDMETA_KOORDINATA_Y [5] = -550f;
		TEXT_PREDMETA_KOORDINATA_X [6] = 20f; // PAPER BAG
		TEXT_PREDMETA_KOORDINATA_Y [6] = -450f;
		TEXT_PREDMETA_KOORDINATA_X [7] = 20f; // ICE CREAM CONE
		TEXT_PREDMETA_KOORDINATA_Y [7] = -500f;
		TEXT_PREDMETA_KOORDINATA_X [8] = 20f; // PILL
		TEXT_PREDMETA_KOORDINATA_Y [8] = -550f;
		TEXT_PREDMETA_KOORDINATA_X [9] = 435f; // BUST
		TEXT_PREDMETA_KOORDINATA_Y [9] = -450f;
		TEXT_PREDMETA_KOORDINATA_X [10] = 435f; // CACTUS
		TEXT_PREDMETA_KOORDINATA_Y [10] = -500f;
		TEXT_PREDMETA_KOORDINATA_X [11] = 435f; // DRAGONFLY
		TEXT_PREDMETA_KOORDINATA_Y [11] = -550f;

		// A popup in this range starts exactly on its item and scales by the same factor of two,
		// so its enlarged popup position equals the item's enlarged position.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i) {
			POEN_KOORDINATA_X [i] = PREDMET_KOORDINATA_X [i];
			POEN_KOORDINATA_Y [i] = PREDMET_KOORDINATA_Y [i];

			POEN_UVECAN_KOORDINATA_X [i] = 2.0f * POEN_KOORDINATA_X [i];
			POEN_UVECAN_KOORDINATA_Y [i] = 2.0f * POEN_KOORDINATA_Y [i];

			aktuelnaPozicijaXPoen [i] = POEN_KOORDINATA_X [i];
			aktuelnaPozicijaYPoen [i] = POEN_KOORDINATA_Y [i];
		}

		// Popups for items from the main-image count upward are shifted by the hidden background's
		// end position, KRAJNJA_POZICIJA_X/Y_SKRIVENE_POZADINE. They are placed relative to that
		// point rather than at the raw item coordinates that the item arrays keep.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i) {
			POEN_KOORDINATA_X [i] = PREDMET_KOORDINATA_X [i] + KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			POEN_KOORDINATA_Y [i] = PREDMET_KOORDINATA_Y [i] + KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;

			// The factor here is 1.0, not 2.0, so for these items the enlarged popup position is
			// identical to the unenlarged one.
			POEN_UVECAN_KOORDINATA_X [i] = 1.0f * POEN_KOORDINATA_X [i];
			POEN_UVECAN_KOORDINATA_Y [i] = 1.0f * POEN_KOORDINATA_Y [i];
			aktuelnaPozicijaXPoen [i] = POEN_KOORDINATA_X [i];
			aktuelnaPozicijaYPoen [i] = POEN_KOORDINATA_Y [i];
		}

		// Covers every item, including the shifted ones, and must run after both popup loops
		// because it reads POEN_KOORDINATA.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) {
			float pomXPoen = POEN_KOORDINATA_X [i] - (-887); // -887 je koordinata x polja 0. ETA
			float pomYPoen = POEN_KOORDINATA_Y [i] - (491); // 491 je koordinata y polja 0. ETA

			// Straight-line distance from the popup to the point (-887, 491). For a popup at
			// (-762.5, 202.5), dx = 124.5 and dy = -288.5, so the distance is about 314.2. The
			// final time is then 0.2 * (1.5 + 314.2 / BRZINA_POMERANJA_POENA), that is 0.3 + 62.84
			// / BRZINA_POMERANJA_POENA.
			float udaljenostDoLeptira = Mathf.Sqrt (pomXPoen * pomXPoen + pomYPoen * pomYPoen);
			// The raw time is replaced on the next line by 0.2 * (1.5 + t). Even an item sitting
			// on the target point therefore gets 0.3 rather than zero.
			vremeAnimiranjaPoena [i] = udaljenostDoLeptira * 1.0f / BRZINA_POMERANJA_POENA;

			// vremeAnimiranjaPoena[i] -- usporavamo animaciju, jer brzina je tako velika, da nisu ispunjeni svi separatori
			vremeAnimiranjaPoena[i] = 0.2f * (1.5f + vremeAnimiranjaPoena[i]);
		}



		// Star slots are stored flat, MAX_BROJ_ZVEZDICA_PO_POENU per popup, so popup i owns slots
		// M*i through M*i + M - 1. With M = 3, popup 2 owns slots 6, 7 and 8. The star arrays
		// therefore need at least UKUPAN_BROJ_PREDMETA * M elements.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; ++i) {
			for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; ++j) {
				// All stars of one popup start at identical base, enlarged and current
				// coordinates, copied from that popup. That is why this loop has to follow the
				// popup loops.
				ZVEZDICA_POEN_KOORDINATA_X [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_X [i];
				ZVEZDICA_POEN_KOORDINATA_Y [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_Y [i];

				ZVEZDICA_POEN_UVECAN_KOORDINATA_X [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_X [i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_Y [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_Y [i];

				aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaXPoen [i];
				aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaYPoen [i];
			}
		}
	}
}
