/*
 * Fills the level's parallel per-item arrays with fixed starting data, then derives every
 * dependent position from that data. Each index ties together a display name, a point value, base
 * X/Y coordinates and a location flag: 0 marks items in the main image and 1 marks items in the
 * hidden background. Loops after the table then do four things. They copy base coordinates into
 * current-position arrays and double them for the enlarged view. They place each item's point
 * marker, shifting hidden-background markers by the hidden background's end position. They compute
 * how long each marker takes to reach a fixed score spot, and they seed every star copy of each
 * marker. Each derived step reads values written by the steps before it, so the table must be
 * filled first and the loops must keep their order.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level13 : MonoBehaviour {

	/// <summary>
	/// Overwrites rather than adds: every current-position array it touches is reset to base
	/// coordinates, so calling it again puts items, the port, markers and stars back at their
	/// starting spots. Literal indices up to 59 are written, so each per-item array must have at
	/// least 60 slots, or an IndexOutOfRangeException stops the method partway through.
	/// </summary>
	public void PreuzmiPocetnePozicijePredmeta () {
		// Every entry sets the same five arrays at one index. A new item needs all five lines; any
		// array left out keeps its previous value at that index, which for a freshly created array
		// is null or 0.
		imenaSvihPredmeta[0] = "Crayon";
		// Point values in this table take only three levels: 100, 250 and 400.
		brojPoenaPredmeta[0] = 250;
		PREDMET_KOORDINATA_X[0] = -77f;
		PREDMET_KOORDINATA_Y[0] = 48f;
		// Flag 0 places the item in the main image; every entry from index 0 through 44 uses 0.
		gdeSeNalaziPredmet[0] = 0;

		imenaSvihPredmeta[1] = "Sword";
		brojPoenaPredmeta[1] = 400;
		PREDMET_KOORDINATA_X[1] = -826f;
		PREDMET_KOORDINATA_Y[1] = 117f;
		gdeSeNalaziPredmet[1] = 0;

		imenaSvihPredmeta[2] = "Rope";
		brojPoenaPredmeta[2] = 400;
		PREDMET_KOORDINATA_X[2] = 84f;
		PREDMET_KOORDINATA_Y[2] = 126f;
		gdeSeNalaziPredmet[2] = 0;

		imenaSvihPredmeta[3] = "Wrench";
		brojPoenaPredmeta[3] = 400;
		PREDMET_KOORDINATA_X[3] = 488f;
		PREDMET_KOORDINATA_Y[3] = 113f;
		gdeSeNalaziPredmet[3] = 0;

		imenaSvihPredmeta[4] = "Tie";
		brojPoenaPredmeta[4] = 250;
		PREDMET_KOORDINATA_X[4] = -464f;
		PREDMET_KOORDINATA_Y[4] = 178f;
		gdeSeNalaziPredmet[4] = 0;

		imenaSvihPredmeta[5] = "Pea Pod";
		brojPoenaPredmeta[5] = 400;
		PREDMET_KOORDINATA_X[5] = -238f;
		PREDMET_KOORDINATA_Y[5] = 288f;
		gdeSeNalaziPredmet[5] = 0;

		imenaSvihPredmeta[6] = "Bullet";
		brojPoenaPredmeta[6] = 400;
		PREDMET_KOORDINATA_X[6] = 908f;
		PREDMET_KOORDINATA_Y[6] = 322f;
		gdeSeNalaziPredmet[6] = 0;

		imenaSvihPredmeta[7] = "Hot Pepper";
		brojPoenaPredmeta[7] = 400;
		PREDMET_KOORDINATA_X[7] = -113f;
		PREDMET_KOORDINATA_Y[7] = 437f;
		gdeSeNalaziPredmet[7] = 0;

		imenaSvihPredmeta[8] = "Glove";
		brojPoenaPredmeta[8] = 400;
		PREDMET_KOORDINATA_X[8] = 681f;
		PREDMET_KOORDINATA_Y[8] = 90f;
		gdeSeNalaziPredmet[8] = 0;

		imenaSvihPredmeta[9] = "Microphone";
		brojPoenaPredmeta[9] = 250;
		PREDMET_KOORDINATA_X[9] = 714f;
		PREDMET_KOORDINATA_Y[9] = 270f;
		gdeSeNalaziPredmet[9] = 0;

		imenaSvihPredmeta[10] = "Lollipop";
		brojPoenaPredmeta[10] = 100;
		PREDMET_KOORDINATA_X[10] = 178f;
		PREDMET_KOORDINATA_Y[10] = 296f;
		gdeSeNalaziPredmet[10] = 0;

		imenaSvihPredmeta[11] = "Heart";
		brojPoenaPredmeta[11] = 250;
		PREDMET_KOORDINATA_X[11] = 324f;
		PREDMET_KOORDINATA_Y[11] = 304f;
		gdeSeNalaziPredmet[11] = 0;

		imenaSvihPredmeta[12] = "Snowflake";
		brojPoenaPredmeta[12] = 400;
		PREDMET_KOORDINATA_X[12] = -622f;
		PREDMET_KOORDINATA_Y[12] = -266f;
		gdeSeNalaziPredmet[12] = 0;

		imenaSvihPredmeta[13] = "Shuttlecock";
		brojPoenaPredmeta[13] = 250;
		PREDMET_KOORDINATA_X[13] = -551f;
		PREDMET_KOORDINATA_Y[13] = 306f;
		gdeSeNalaziPredmet[13] = 0;

		imenaSvihPredmeta[14] = "Rose";
		brojPoenaPredmeta[14] = 250;
		PREDMET_KOORDINATA_X[14] = 544f;
		PREDMET_KOORDINATA_Y[14] = 373f;
		gdeSeNalaziPredmet[14] = 0;

		imenaSvihPredmeta[15] = "Eiffel Tower";
		brojPoenaPredmeta[15] = 100;
		PREDMET_KOORDINATA_X[15] = -697f;
		PREDMET_KOORDINATA_Y[15] = 303f;
		gdeSeNalaziPredmet[15] = 0;

		imenaSvihPredmeta[16] = "Baseball Cap";
		brojPoenaPredmeta[16] = 250;
		PREDMET_KOORDINATA_X[16] = 155f;
		PREDMET_KOORDINATA_Y[16] = 502f;
		gdeSeNalaziPredmet[16] = 0;


		imenaSvihPredmeta[17] = "Chocolate";
		brojPoenaPredmeta[17] = 250;
		PREDMET_KOORDINATA_X[17] = 4f;
		PREDMET_KOORDINATA_Y[17] = -29f;
		gdeSeNalaziPredmet[17] = 0;

		imenaSvihPredmeta[18] = "Banknote";
		brojPoenaPredmeta[18] = 250;
		PREDMET_KOORDINATA_X[18] = 316f;
		PREDMET_KOORDINATA_Y[18] = -71f;
		gdeSeNalaziPredmet[18] = 0;

		imenaSvihPredmeta[19] = "Cheese";
		brojPoenaPredmeta[19] = 250;
		PREDMET_KOORDINATA_X[19] = 841f;
		PREDMET_KOORDINATA_Y[19] = -180f;
		gdeSeNalaziPredmet[19] = 0;

		imenaSvihPredmeta[20] = "A Slice Of Bread";
		brojPoenaPredmeta[20] = 250;
		PREDMET_KOORDINATA_X[20] = 589f;
		PREDMET_KOORDINATA_Y[20] = -214f;
		gdeSeNalaziPredmet[20] = 0;

		imenaSvihPredmeta[21] = "Four-Leaf Clover";
		brojPoenaPredmeta[21] = 250;
		PREDMET_KOORDINATA_X[21] = 711f;
		PREDMET_KOORDINATA_Y[21] = 372f;
		gdeSeNalaziPredmet[21] = 0;

		imenaSvihPredmeta[22] = "Sparrow";
		brojPoenaPredmeta[22] = 100;
		PREDMET_KOORDINATA_X[22] = 397f;
		PREDMET_KOORDINATA_Y[22] = 14f;
		gdeSeNalaziPredmet[22] = 0;

		imenaSvihPredmeta[23] = "GPS Icon";
		brojPoenaPredmeta[23] = 400;
		PREDMET_KOORDINATA_X[23] = 168f;
		PREDMET_KOORDINATA_Y[23] = 76f;
		gdeSeNalaziPredmet[23] = 0;

		imenaSvihPredmeta[24] = "CD";
		brojPoenaPredmeta[24] = 100;
		PREDMET_KOORDINATA_X[24] = 698f;
		PREDMET_KOORDINATA_Y[24] = -218f;
		gdeSeNalaziPredmet[24] = 0;

		imenaSvihPredmeta[25] = "Clothes Button";
		brojPoenaPredmeta[25] = 250;
		PREDMET_KOORDINATA_X[25] = -929f;
		PREDMET_KOORDINATA_Y[25] = 387f;
		gdeSeNalaziPredmet[25] = 0;

		imenaSvihPredmeta[26] = "Lips";
		brojPoenaPredmeta[26] = 250;
		PREDMET_KOORDINATA_X[26] = -4f;
		PREDMET_KOORDINATA_Y[26] = 295f;
		gdeSeNalaziPredmet[26] = 0;


		imenaSvihPredmeta[27] = "Boot";
		brojPoenaPredmeta[27] = 250;
		PREDMET_KOORDINATA_X[27] = 388f;
		PREDMET_KOORDINATA_Y[27] = 386f;
		gdeSeNalaziPredmet[27] = 0;


		imenaSvihPredmeta[28] = "Sunflower Seed";
		brojPoenaPredmeta[28] = 250;
		PREDMET_KOORDINATA_X[28] = -235f;
		PREDMET_KOORDINATA_Y[28] = -79f;
		gdeSeNalaziPredmet[28] = 0;

		imenaSvihPredmeta[29] = "Ice Cream";
		brojPoenaPredmeta[29] = 250;
		PREDMET_KOORDINATA_X[29] = 784f;
		PREDMET_KOORDINATA_Y[29] = 270f;
		gdeSeNalaziPredmet[29] = 0;

		imenaSvihPredmeta[30] = "Snail";
		brojPoenaPredmeta[30] = 400;
		PREDMET_KOORDINATA_X[30] = -332f;
		PREDMET_KOORDINATA_Y[30] = 127f;
		gdeSeNalaziPredmet[30] = 0;

		imenaSvihPredmeta[31] = "Recycle Symbol";
		brojPoenaPredmeta[31] = 250;
		PREDMET_KOORDINATA_X[31] = -635f;
		PREDMET_KOORDINATA_Y[31] = 434f;
		gdeSeNalaziPredmet[31] = 0;

		imenaSvihPredmeta[32] = "Candy Cane";
		brojPoenaPredmeta[32] = 250;
		PREDMET_KOORDINATA_X[32] = -514f;
		PREDMET_KOORDINATA_Y[32] = -98f;
		gdeSeNalaziPredmet[32] = 0;

		imenaSvihPredmeta[33] = "Croissant";
		brojPoenaPredmeta[33] = 400;
		PREDMET_KOORDINATA_X[33] = 186f;
		PREDMET_KOORDINATA_Y[33] = 145f;
		gdeSeNalaziPredmet[33] = 0;

		imenaSvihPredmeta[34] = "Statue Of Liberty";
		brojPoenaPredmeta[34] = 250;
		PREDMET_KOORDINATA_X[34] = 115f;
		PREDMET_KOORDINATA_Y[34] = 425f;
		gdeSeNalaziPredmet[34] = 0;

		imenaSvihPredmeta[35] = "Seahorse";
		brojPoenaPredmeta[35] = 250;
		PREDMET_KOORDINATA_X[35] = -750f;
		PREDMET_KOORDINATA_Y[35] = 118f;
		gdeSeNalaziPredmet[35] = 0;

		imenaSvihPredmeta[36] = "French Fries";
		brojPoenaPredmeta[36] = 100;
		PREDMET_KOORDINATA_X[36] = -496f;
		PREDMET_KOORDINATA_Y[36] = -5f;
		gdeSeNalaziPredmet[36] = 0;

		imenaSvihPredmeta[37] = "Cookies";
		brojPoenaPredmeta[37] = 100;
		PREDMET_KOORDINATA_X[37] = 199f;
		PREDMET_KOORDINATA_Y[37] = -90f;
		gdeSeNalaziPredmet[37] = 0;

		imenaSvihPredmeta[38] = "Sock";
		brojPoenaPredmeta[38] = 250;
		PREDMET_KOORDINATA_X[38] = -732f;
		PREDMET_KOORDINATA_Y[38] = -106f;
		gdeSeNalaziPredmet[38] = 0;

		imenaSvihPredmeta[39] = "Corn";
		brojPoenaPredmeta[39] = 250;
		PREDMET_KOORDINATA_X[39] = -717f;
		PREDMET_KOORDINATA_Y[39] = -33f;
		gdeSeNalaziPredmet[39] = 0;

		imenaSvihPredmeta[40] = "Moustache";
		brojPoenaPredmeta[40] = 250;
		PREDMET_KOORDINATA_X[40] = 74f;
		PREDMET_KOORDINATA_Y[40] = -128f;
		gdeSeNalaziPredmet[40] = 0;

		imenaSvihPredmeta[41] = "Daisy";
		brojPoenaPredmeta[41] = 100;
		PREDMET_KOORDINATA_X[41] = 785f;
		PREDMET_KOORDINATA_Y[41] = -9f;
		gdeSeNalaziPredmet[41] = 0;

		imenaSvihPredmeta[42] = "Airplane";
		brojPoenaPredmeta[42] = 250;
		PREDMET_KOORDINATA_X[42] = 933f;
		PREDMET_KOORDINATA_Y[42] = 538f;
		gdeSeNalaziPredmet[42] = 0;

		imenaSvihPredmeta[43] = "Belgian Waffle";
		brojPoenaPredmeta[43] = 250;
		PREDMET_KOORDINATA_X[43] = -609f;
		PREDMET_KOORDINATA_Y[43] = -52f;
		gdeSeNalaziPredmet[43] = 0;

		imenaSvihPredmeta[44] = "Seashell";
		brojPoenaPredmeta[44] = 400;
		PREDMET_KOORDINATA_X[44] = 923f;
		PREDMET_KOORDINATA_Y[44] = 75f;
		gdeSeNalaziPredmet[44] = 0;
		
		// This entry is indexed by the main-image count constant rather than a literal, so it
		// always lands at the first slot that the loops below treat as hidden background. It is
		// also the first entry with flag 1. If the constant equals an index filled above, that
		// earlier item is overwritten here.
		imenaSvihPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = "Spear";
		brojPoenaPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 250;
		PREDMET_KOORDINATA_X[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = -306f;
		PREDMET_KOORDINATA_Y[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 177f;
		gdeSeNalaziPredmet[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 1;
		

		// Entries 46 through 59 continue the hidden-background group with flag 1. For these items,
		// the point-marker loop below adds the hidden background's end position to the coordinates
		// given here.
		imenaSvihPredmeta[46] = "Barbwire";
		brojPoenaPredmeta[46] = 250;
		PREDMET_KOORDINATA_X[46] = 232f;
		PREDMET_KOORDINATA_Y[46] = -31f;
		gdeSeNalaziPredmet[46] = 1;

		imenaSvihPredmeta[47] = "Helicopter";
		brojPoenaPredmeta[47] = 100;
		PREDMET_KOORDINATA_X[47] = -144f;
		PREDMET_KOORDINATA_Y[47] = 325f;
		gdeSeNalaziPredmet[47] = 1;

		imenaSvihPredmeta[48] = "Flag";
		brojPoenaPredmeta[48] = 250;
		PREDMET_KOORDINATA_X[48] = 247f;
		PREDMET_KOORDINATA_Y[48] = 342f;
		gdeSeNalaziPredmet[48] = 1;

		imenaSvihPredmeta[49] = "Hot Air Balloon";
		brojPoenaPredmeta[49] = 100;
		PREDMET_KOORDINATA_X[49] = -469f;
		PREDMET_KOORDINATA_Y[49] = 334f;
		gdeSeNalaziPredmet[49] = 1;

		imenaSvihPredmeta[50] = "Binoculars";
		brojPoenaPredmeta[50] = 250;
		PREDMET_KOORDINATA_X[50] = -75f;
		PREDMET_KOORDINATA_Y[50] = -39f;
		gdeSeNalaziPredmet[50] = 1;

		imenaSvihPredmeta[51] = "Squirrel";
		brojPoenaPredmeta[51] = 400;
		PREDMET_KOORDINATA_X[51] = 417f;
		PREDMET_KOORDINATA_Y[51] = -53f;
		gdeSeNalaziPredmet[51] = 1;

		imenaSvihPredmeta[52] = "Speedometer";
		brojPoenaPredmeta[52] = 400;
		PREDMET_KOORDINATA_X[52] = 226f;
		PREDMET_KOORDINATA_Y[52] = 251f;
		gdeSeNalaziPredmet[52] = 1;

		imenaSvihPredmeta[53] = "Starfish";
		brojPoenaPredmeta[53] = 400;
		PREDMET_KOORDINATA_X[53] = 283f;
		PREDMET_KOORDINATA_Y[53] = -191f;
		gdeSeNalaziPredmet[53] = 1;

		imenaSvihPredmeta[54] = "Broccoli";
		brojPoenaPredmeta[54] = 400;
		PREDMET_KOORDINATA_X[54] = 26f;
		PREDMET_KOORDINATA_Y[54] = 263f;
		gdeSeNalaziPredmet[54] = 1;

		imenaSvihPredmeta[55] = "Dart";
		brojPoenaPredmeta[55] = 400;
		PREDMET_KOORDINATA_X[55] = 93f;
		PREDMET_KOORDINATA_Y[55] = 9f;
		gdeSeNalaziPredmet[55] = 1;

		imenaSvihPredmeta[56] = "Screw";
		brojPoenaPredmeta[56] = 250;
		PREDMET_KOORDINATA_X[56] = 374f;
		PREDMET_KOORDINATA_Y[56] = -163f;
		gdeSeNalaziPredmet[56] = 1;

		imenaSvihPredmeta[57] = "Carrot";
		brojPoenaPredmeta[57] = 400;
		PREDMET_KOORDINATA_X[57] = -164f;
		PREDMET_KOORDINATA_Y[57] = -194f;
		gdeSeNalaziPredmet[57] = 1;

		imenaSvihPredmeta[58] = "Safety Pin";
		brojPoenaPredmeta[58] = 400;
		PREDMET_KOORDINATA_X[58] = 386f;
		PREDMET_KOORDINATA_Y[58] = -105f;
		gdeSeNalaziPredmet[58] = 1;

		imenaSvihPredmeta[59] = "Target";
		brojPoenaPredmeta[59] = 250;
		PREDMET_KOORDINATA_X[59] = -369f;
		PREDMET_KOORDINATA_Y[59] = -51f;
		gdeSeNalaziPredmet[59] = 1;
		
		// to je port do skrivene pozadine
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X = -920f;
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y = 160.5f;

		// uvecane koordinate predmeta 45, a predmeti koji se nalaze u pozadini imaju uvecane koordinate 59 - 45
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			// Enlarged coordinates are exactly twice the base ones; for example, item 0 at (-77,
			// 48) becomes (-154, 96).
			PREDMET_UVECAN_KOORDINATA_X[i] = 2f * PREDMET_KOORDINATA_X[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2f * PREDMET_KOORDINATA_Y[i];
			// Current position is reset to the unscaled base position, discarding any earlier
			// movement of the item.
			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}

		// Hidden-background items get the same doubling and reset as main-image items; only their
		// point markers are treated differently further down.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			PREDMET_UVECAN_KOORDINATA_X[i] = 2f * PREDMET_KOORDINATA_X[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2f * PREDMET_KOORDINATA_Y[i];
			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}
		// The port uses its own scalar fields rather than an array slot, but it follows the same
		// rule: the enlarged position is twice the base, so (-920, 160.5) becomes (-1840, 321).
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = 2f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = 2f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

		// Like the items, the port's current position restarts at its unscaled base values.
		aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

		// inicijalizacija koordinata textova predmeta
		TEXT_PREDMETA_KOORDINATA_X[0] = -810f;
		// The twelve text slots form a grid of four columns (X = -810, -395, 20, 435, 415 apart)
		// and three rows (Y = -450, -500, -550, 50 apart), filled column by column. Slot k sits in
		// column k / 3 and row k % 3; for example, slot 7 is column 2, row 1, which gives (20,
		// -500).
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

		// Main-image markers start exactly on their item and scale with it by the same factor of
		// 2, so marker and item stay together in both views.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
			POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
			POEN_UVECAN_KOORDINATA_X[i] = 2f * POEN_KOORDINATA_X[i];
			POEN_UVECAN_KOORDINATA_Y[i] = 2f * POEN_KOORDINATA_Y[i];
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
		}

		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Hidden-background markers are offset by the hidden background's end position. These
			// values must therefore be set before this method runs, or the markers sit at the raw
			// item coordinates plus whatever those fields hold.
			POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i] + KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i] + KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
			// The enlarged coordinates here use a factor of 1, so for these markers the enlarged
			// and normal positions are identical, unlike the doubled main-image markers.
			POEN_UVECAN_KOORDINATA_X[i] = 1f * POEN_KOORDINATA_X[i];
			POEN_UVECAN_KOORDINATA_Y[i] = 1f * POEN_KOORDINATA_Y[i];
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
		}

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// The distance runs from each marker's start position to the fixed point (-887, 491).
			// Hidden-background markers use their shifted coordinates, so the background offset
			// changes their times. For example, item 1 at (-826, 117) gives dx = 61 and dy = -374,
			// a distance of about 378.9.
			float razlikaXkoordinataPoenaINoveZvezdiceIzScorea = POEN_KOORDINATA_X[i] - (-887f);
			float razlikaYkoordinataPoenaINoveZvezdiceIzScorea = POEN_KOORDINATA_Y[i] - 491f;
			// This value is the straight-line distance, not a time; it becomes a time only after
			// division by BRZINA_POMERANJA_POENA. A zero speed would therefore yield infinity, not
			// an exception. The final 0.2 * (1.5 + t) step means even a marker starting on the
			// target gets 0.3.
			float vremePomeranjaObjekta =
				Mathf.Sqrt (razlikaXkoordinataPoenaINoveZvezdiceIzScorea *
	                                    razlikaXkoordinataPoenaINoveZvezdiceIzScorea +
					razlikaYkoordinataPoenaINoveZvezdiceIzScorea *
					razlikaYkoordinataPoenaINoveZvezdiceIzScorea);
			// vreme se racuna apsolutno, a ne kao predhodni segmenti gde se racunalo u odnosu na osu x ili osu y posebno
			vremeAnimiranjaPoena[i] = vremePomeranjaObjekta / BRZINA_POMERANJA_POENA;
			// The raw travel time gets 1.5 added, then is multiplied by
			// 0.2. For object 0, the point at (-77, 48)
			// is dx = 810 and dy = -443 from the target, so the distance is about 923.2. The time
			// is then 0.2 times (1.5 + 923.2 / BRZINA_POMERANJA_POENA).
			vremeAnimiranjaPoena[i] = 0.2f * (1.5f + vremeAnimiranjaPoena[i]);
		}

		// inicijalizacija za poene i za 60 kopije svaka za po 50 zvezdica
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++) {
				// Stars live in one flat array made of consecutive blocks, one block per marker:
				// star j of marker i is at slot MAX_BROJ_ZVEZDICA_PO_POENU * i + j. So marker 2
				// owns slots 2 * MAX through 3 * MAX - 1, and each star array needs at least
				// UKUPAN_BROJ_PREDMETA * MAX slots.
				ZVEZDICA_POEN_KOORDINATA_X [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_X[i];
				ZVEZDICA_POEN_KOORDINATA_Y [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_Y[i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_X[i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_Y[i];
				// Stars copy the marker's current position that was just set above, so this loop
				// must run after the marker loops. All stars of one marker begin stacked on the
				// same point.
				aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaXPoen [i];
				aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaYPoen [i];
			}
		}
	}
}
