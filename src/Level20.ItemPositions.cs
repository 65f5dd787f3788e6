/*
 * Fills this level's item tables and then derives every other position from them. Each item slot
 * gets a display name, a point value, a base position and a picture flag, written by fixed index,
 * and the portal to the hidden background gets a base position too. Later loops read only these
 * base values to build enlarged positions, current positions, point-popup positions, popup flight
 * times and star positions. Each stage must therefore run after the one it reads from. Indices
 * below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI are treated as main-picture items, and
 * the rest up to UKUPAN_BROJ_PREDMETA as hidden-background items.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level20 : MonoBehaviour {

	// Methods

	// Refresh Level20 Initial Items Coordinates
	public void PreuzmiPocetnePozicijePredmeta() {

		// 1
		imenaSvihPredmeta[0] = "Spoon";
		// Items are worth either 250 or 400 points. Location 0 places an item in the main picture,
		// and location 1 places it in the hidden background.
		brojPoenaPredmeta[0] = 250;
		// Base coordinates are the only item positions written by hand. Enlarged, current, popup
		// and star positions are all computed from them further down, so moving an item means
		// changing only this pair.
		PREDMET_KOORDINATA_X[0] = -720f;
		PREDMET_KOORDINATA_Y[0] = 47f;
		// The loops below split main and hidden items by index range, not by this flag, so the
		// flag has to agree with the slot's place in that range.
		gdeSeNalaziPredmet[0] = 0;

		// 2
		imenaSvihPredmeta[1] = "Spear";
		brojPoenaPredmeta[1] = 400;
		PREDMET_KOORDINATA_X[1] = -823f;
		PREDMET_KOORDINATA_Y[1] = 57f;
		// All main-picture slots keep flag 0. Flag 1 first appears at the Lizard's slot.
		gdeSeNalaziPredmet[1] = 0;

		// 3
		imenaSvihPredmeta[2] = "Cactus";
		brojPoenaPredmeta[2] = 250;
		PREDMET_KOORDINATA_X[2] = -965f;
		PREDMET_KOORDINATA_Y[2] = 132f;
		gdeSeNalaziPredmet[2] = 0;

		// 4
		imenaSvihPredmeta[3] = "Statue Of Liberty";
		brojPoenaPredmeta[3] = 250;
		PREDMET_KOORDINATA_X[3] = -990f;
		// The Statue Of Liberty sits near the score corner, so its popup vector is (-103, -155),
		// about 186 units long, which gives a short flight.
		PREDMET_KOORDINATA_Y[3] = 336f;
		gdeSeNalaziPredmet[3] = 0;

		// 5
		imenaSvihPredmeta[4] = "Harp";
		brojPoenaPredmeta[4] = 250;
		PREDMET_KOORDINATA_X[4] = 74f;
		PREDMET_KOORDINATA_Y[4] = 184f;
		gdeSeNalaziPredmet[4] = 0;

		// 6
		imenaSvihPredmeta[5] = "Bone";
		brojPoenaPredmeta[5] = 250;
		PREDMET_KOORDINATA_X[5] = 890f;
		PREDMET_KOORDINATA_Y[5] = -19f;
		gdeSeNalaziPredmet[5] = 0;

		// 7
		imenaSvihPredmeta[6] = "Dagger";
		brojPoenaPredmeta[6] = 400;
		PREDMET_KOORDINATA_X[6] = 225f;
		PREDMET_KOORDINATA_Y[6] = 279f;
		gdeSeNalaziPredmet[6] = 0;

		// 8
		imenaSvihPredmeta[7] = "Lighter";
		brojPoenaPredmeta[7] = 400;
		PREDMET_KOORDINATA_X[7] = 821f;
		PREDMET_KOORDINATA_Y[7] = -22f;
		gdeSeNalaziPredmet[7] = 0;

		// 9
		imenaSvihPredmeta[8] = "Four-Leaf Clover";
		brojPoenaPredmeta[8] = 400;
		PREDMET_KOORDINATA_X[8] = 963f;
		PREDMET_KOORDINATA_Y[8] = -13f;
		gdeSeNalaziPredmet[8] = 0;

		// 10
		imenaSvihPredmeta[9] = "Corkscrew";
		brojPoenaPredmeta[9] = 400;
		PREDMET_KOORDINATA_X[9] = -615f;
		PREDMET_KOORDINATA_Y[9] = 125f;
		gdeSeNalaziPredmet[9] = 0;

		// 11
		imenaSvihPredmeta[10] = "Caterpillar";
		brojPoenaPredmeta[10] = 400;
		PREDMET_KOORDINATA_X[10] = -332f;
		PREDMET_KOORDINATA_Y[10] = -191f;
		gdeSeNalaziPredmet[10] = 0;

		// 12
		imenaSvihPredmeta[11] = "Grater";
		brojPoenaPredmeta[11] = 250;
		PREDMET_KOORDINATA_X[11] = 435f;
		PREDMET_KOORDINATA_Y[11] = 441f;
		gdeSeNalaziPredmet[11] = 0;

		// 13
		imenaSvihPredmeta[12] = "A Pair Of Compasses";
		brojPoenaPredmeta[12] = 400;
		// Half-pixel values stay exact as floats. Doubling below gives 1023 for the enlarged X.
		PREDMET_KOORDINATA_X[12] = 511.5f;
		PREDMET_KOORDINATA_Y[12] = 472f;
		gdeSeNalaziPredmet[12] = 0;

		// 14
		imenaSvihPredmeta[13] =	"Lightning Bolt";
		brojPoenaPredmeta[13] =	250;
		PREDMET_KOORDINATA_X[13] = -90f;
		PREDMET_KOORDINATA_Y[13] = 349f;
		gdeSeNalaziPredmet[13] = 0;

		// 15
		imenaSvihPredmeta[14] =	"Matchstick";
		brojPoenaPredmeta[14] =	250;
		// Integer literals convert to float here, so these values behave the same as the
		// f-suffixed ones.
		PREDMET_KOORDINATA_X[14] = 415;
		PREDMET_KOORDINATA_Y[14] = -101;
		gdeSeNalaziPredmet[14] = 0;

		// 16
		imenaSvihPredmeta[15] =	"Handsaw";
		brojPoenaPredmeta[15] =	400;
		PREDMET_KOORDINATA_X[15] = -357f;
		PREDMET_KOORDINATA_Y[15] = 22f;
		gdeSeNalaziPredmet[15] = 0;

		// 17
		imenaSvihPredmeta[16] =	"Dog";
		brojPoenaPredmeta[16] =	250;
		PREDMET_KOORDINATA_X[16] = -17f;
		PREDMET_KOORDINATA_Y[16] = 86f;
		gdeSeNalaziPredmet[16] = 0;

		// 18
		imenaSvihPredmeta[17] =	"Dragonfly";
		brojPoenaPredmeta[17] =	250;
		// Like the Matchstick's values, these integers convert to float. The Dragonfly's enlarged
		// position becomes (1762, 864).
		PREDMET_KOORDINATA_X[17] = 881;
		PREDMET_KOORDINATA_Y[17] = 432;
		gdeSeNalaziPredmet[17] = 0;

		// 19
		imenaSvihPredmeta[18] =	"Calculator";
		brojPoenaPredmeta[18] =	250;
		PREDMET_KOORDINATA_X[18] = -846f;
		PREDMET_KOORDINATA_Y[18] = 277f;
		gdeSeNalaziPredmet[18] = 0;

		// 20
		imenaSvihPredmeta[19] =	"Pan Flute";
		brojPoenaPredmeta[19] =	250;
		PREDMET_KOORDINATA_X[19] = 346f;
		PREDMET_KOORDINATA_Y[19] = 234f;
		gdeSeNalaziPredmet[19] = 0;

		// 21
		imenaSvihPredmeta[20] =	"Credit Card";
		brojPoenaPredmeta[20] =	250;
		PREDMET_KOORDINATA_X[20] = -280f;
		PREDMET_KOORDINATA_Y[20] = 120.5f;
		gdeSeNalaziPredmet[20] = 0;

		// 22
		imenaSvihPredmeta[21] =	"Leafy Acorn";
		brojPoenaPredmeta[21] =	250;
		PREDMET_KOORDINATA_X[21] = -921f;
		PREDMET_KOORDINATA_Y[21] = -325f;
		gdeSeNalaziPredmet[21] = 0;

		// 23
		imenaSvihPredmeta[22] =	"Ruler";
		brojPoenaPredmeta[22] =	400;
		PREDMET_KOORDINATA_X[22] = 16f;
		PREDMET_KOORDINATA_Y[22] = 264f;
		gdeSeNalaziPredmet[22] = 0;

		// 24
		imenaSvihPredmeta[23] =	"Comb";
		brojPoenaPredmeta[23] =	400;
		PREDMET_KOORDINATA_X[23] = -51f;
		PREDMET_KOORDINATA_Y[23] = 264.5f;
		gdeSeNalaziPredmet[23] = 0;

		// 25
		imenaSvihPredmeta[24] =	"Mail Box";
		brojPoenaPredmeta[24] =	250;
		PREDMET_KOORDINATA_X[24] = 512f;
		PREDMET_KOORDINATA_Y[24] = 112f;
		gdeSeNalaziPredmet[24] = 0;

		// 26
		imenaSvihPredmeta[25] =	"Fir Tree Stem";
		brojPoenaPredmeta[25] =	400;
		PREDMET_KOORDINATA_X[25] = -662f;
		PREDMET_KOORDINATA_Y[25] = -211f;
		gdeSeNalaziPredmet[25] = 0;

		// 27
		imenaSvihPredmeta[26] =	"Pill";
		brojPoenaPredmeta[26] =	250;
		PREDMET_KOORDINATA_X[26] = 653f;
		PREDMET_KOORDINATA_Y[26] = 429.5f;
		gdeSeNalaziPredmet[26] = 0;

		// 28
		imenaSvihPredmeta[27] =	"Blank Note";
		brojPoenaPredmeta[27] =	250;
		PREDMET_KOORDINATA_X[27] = 763f;
		PREDMET_KOORDINATA_Y[27] = -271f;
		gdeSeNalaziPredmet[27] = 0;

		// 29
		imenaSvihPredmeta[28] =	"Chopsticks";
		brojPoenaPredmeta[28] =	250;
		PREDMET_KOORDINATA_X[28] = 100f;
		PREDMET_KOORDINATA_Y[28] = -187f;
		gdeSeNalaziPredmet[28] = 0;

		// 30
		imenaSvihPredmeta[29] =	"Clock";
		brojPoenaPredmeta[29] =	400;
		PREDMET_KOORDINATA_X[29] = 664f;
		PREDMET_KOORDINATA_Y[29] = -131f;
		gdeSeNalaziPredmet[29] = 0;

		// 31
		imenaSvihPredmeta[30] = "Baguette";
		brojPoenaPredmeta[30] = 250;
		PREDMET_KOORDINATA_X[30] = -195f;
		PREDMET_KOORDINATA_Y[30] = 500f;
		gdeSeNalaziPredmet[30] = 0;

		// 32
		imenaSvihPredmeta[31] =	"Candle";
		brojPoenaPredmeta[31] =	250;
		PREDMET_KOORDINATA_X[31] = 583f;
		PREDMET_KOORDINATA_Y[31] = 331f;
		gdeSeNalaziPredmet[31] = 0;

		// 33
		imenaSvihPredmeta[32] =	"Teddy Bear";
		brojPoenaPredmeta[32] =	250;
		PREDMET_KOORDINATA_X[32] = 578f;
		PREDMET_KOORDINATA_Y[32] = 70f;
		gdeSeNalaziPredmet[32] = 0;

		// 34
		imenaSvihPredmeta[33] =	"Mushroom";
		brojPoenaPredmeta[33] =	250;
		PREDMET_KOORDINATA_X[33] = 193f;
		PREDMET_KOORDINATA_Y[33] = 119f;
		gdeSeNalaziPredmet[33] = 0;

		// 35
		imenaSvihPredmeta[34] =	"Bat";
		brojPoenaPredmeta[34] =	400;
		PREDMET_KOORDINATA_X[34] = 45f;
		PREDMET_KOORDINATA_Y[34] = -232f;
		gdeSeNalaziPredmet[34] = 0;

		// 36
		imenaSvihPredmeta[35] =	"A Slice Of Bread";
		brojPoenaPredmeta[35] =	400;
		PREDMET_KOORDINATA_X[35] = -192f;
		PREDMET_KOORDINATA_Y[35] = -203f;
		gdeSeNalaziPredmet[35] = 0;

		// 37
		imenaSvihPredmeta[36] =	"Power Socket";
		brojPoenaPredmeta[36] =	250;
		PREDMET_KOORDINATA_X[36] = 658.5f;
		PREDMET_KOORDINATA_Y[36] = 265f;
		gdeSeNalaziPredmet[36] = 0;

		// 38
		imenaSvihPredmeta[37] =	"Dollar Sign";
		brojPoenaPredmeta[37] =	250;
		PREDMET_KOORDINATA_X[37] = 207f;
		PREDMET_KOORDINATA_Y[37] = 451f;
		gdeSeNalaziPredmet[37] = 0;

		// 39
		imenaSvihPredmeta[38] =	"Horseshoe";
		brojPoenaPredmeta[38] = 250;
		PREDMET_KOORDINATA_X[38] = 215f;
		PREDMET_KOORDINATA_Y[38] = -258f;
		gdeSeNalaziPredmet[38] = 0;

		// 40
		imenaSvihPredmeta[39] =	"Carnival Mask";
		brojPoenaPredmeta[39] =	250;
		// The Carnival Mask is closer still to the score corner. Its popup vector is (-20, 50),
		// about 53.9 units long.
		PREDMET_KOORDINATA_X[39] = -907f;
		PREDMET_KOORDINATA_Y[39] = 541f;
		gdeSeNalaziPredmet[39] = 0;

		// 41
		imenaSvihPredmeta[40] =	"Book";
		brojPoenaPredmeta[40] =	250;
		PREDMET_KOORDINATA_X[40] = 273f;
		PREDMET_KOORDINATA_Y[40] = 20f;
		gdeSeNalaziPredmet[40] = 0;

		// 42
		imenaSvihPredmeta[41] =	"Fireworks";
		brojPoenaPredmeta[41] =	250;
		PREDMET_KOORDINATA_X[41] = 328f;
		PREDMET_KOORDINATA_Y[41] = 524f;
		gdeSeNalaziPredmet[41] = 0;

		// 43
		imenaSvihPredmeta[42] =	"Ladder";
		brojPoenaPredmeta[42] =	400;
		PREDMET_KOORDINATA_X[42] = 142f;
		PREDMET_KOORDINATA_Y[42] = 394f;
		gdeSeNalaziPredmet[42] = 0;

		// 44
		imenaSvihPredmeta[43] =	"Wi-Fi Icon";
		brojPoenaPredmeta[43] =	250;
		PREDMET_KOORDINATA_X[43] = 515f;
		PREDMET_KOORDINATA_Y[43] = 212f;
		gdeSeNalaziPredmet[43] = 0;

		// 45
		imenaSvihPredmeta[44] =	"Scale";
		brojPoenaPredmeta[44] =	250;
		PREDMET_KOORDINATA_X[44] = -444f;
		PREDMET_KOORDINATA_Y[44] = 468.5f;
		gdeSeNalaziPredmet[44] = 0;

		// 46
		imenaSvihPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] =	"Lizard";
		brojPoenaPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] =	250;
		PREDMET_KOORDINATA_X[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 105.0f;
		PREDMET_KOORDINATA_Y[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 96.0f;
		// Flag 1 matches the loops below, which treat this slot and every later one as
		// hidden-background items because they start at the same constant.
		gdeSeNalaziPredmet[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 1;

		// 47
		imenaSvihPredmeta[46] =	"Christmas Tree";
		brojPoenaPredmeta[46] =	250;
		PREDMET_KOORDINATA_X[46] = 470.0f;
		PREDMET_KOORDINATA_Y[46] = 241.0f;
		gdeSeNalaziPredmet[46] = 1;

		// 48
		imenaSvihPredmeta[47] =	"Crane";
		brojPoenaPredmeta[47] =	250;
		PREDMET_KOORDINATA_X[47] = 377.0f;
		PREDMET_KOORDINATA_Y[47] = 231.0f;
		gdeSeNalaziPredmet[47] = 1;

		// 49
		imenaSvihPredmeta[48] =	"Lantern";
		brojPoenaPredmeta[48] =	250;
		PREDMET_KOORDINATA_X[48] = -305f;
		PREDMET_KOORDINATA_Y[48] = 66f;
		gdeSeNalaziPredmet[48] = 1;

		// 50
		imenaSvihPredmeta[49] =	"Baseball Ball";
		brojPoenaPredmeta[49] =	250;
		PREDMET_KOORDINATA_X[49] = 473.0f;
		PREDMET_KOORDINATA_Y[49] = -135f;
		gdeSeNalaziPredmet[49] = 1;

		// 51
		imenaSvihPredmeta[50] =	"Parrot";
		brojPoenaPredmeta[50] =	250;
		PREDMET_KOORDINATA_X[50] = -173f;
		PREDMET_KOORDINATA_Y[50] = 303f;
		gdeSeNalaziPredmet[50] = 1;

		// 52
		imenaSvihPredmeta[51] =	"Walking Stick";
		brojPoenaPredmeta[51] =	250;
		PREDMET_KOORDINATA_X[51] = 304f;
		PREDMET_KOORDINATA_Y[51] = 327.5f;
		gdeSeNalaziPredmet[51] = 1;

		// 53
		imenaSvihPredmeta[52] =	"Rolling Pin";
		brojPoenaPredmeta[52] =	250;
		PREDMET_KOORDINATA_X[52] = -70f;
		PREDMET_KOORDINATA_Y[52] = -248f;
		gdeSeNalaziPredmet[52] = 1;

		// 54
		imenaSvihPredmeta[53] =	"Beetle";
		brojPoenaPredmeta[53] =	400;
		PREDMET_KOORDINATA_X[53] = 383f;
		PREDMET_KOORDINATA_Y[53] = -345f;
		gdeSeNalaziPredmet[53] = 1;

		// 55
		imenaSvihPredmeta[54] =	"Dolphin";
		brojPoenaPredmeta[54] =	250;
		PREDMET_KOORDINATA_X[54] = -73f;
		PREDMET_KOORDINATA_Y[54] = 228f;
		gdeSeNalaziPredmet[54] = 1;

		// 56
		imenaSvihPredmeta[55] =	"Heart";
		brojPoenaPredmeta[55] =	400;
		PREDMET_KOORDINATA_X[55] = 461f;
		PREDMET_KOORDINATA_Y[55] = 37f;
		gdeSeNalaziPredmet[55] = 1;

		// 57
		imenaSvihPredmeta[56] =	"Almond Nut";
		brojPoenaPredmeta[56] =	400;
		PREDMET_KOORDINATA_X[56] = -314f;
		PREDMET_KOORDINATA_Y[56] = -249f;
		gdeSeNalaziPredmet[56] = 1;

		// 58
		imenaSvihPredmeta[57] =	"Seashell";
		brojPoenaPredmeta[57] =	400;
		PREDMET_KOORDINATA_X[57] = -144f;
		PREDMET_KOORDINATA_Y[57] = -125f;
		gdeSeNalaziPredmet[57] = 1;

		// 59
		imenaSvihPredmeta[58] =	"Pipe";
		brojPoenaPredmeta[58] =	250;
		PREDMET_KOORDINATA_X[58] = 328f;
		PREDMET_KOORDINATA_Y[58] = 171f;
		gdeSeNalaziPredmet[58] = 1;

		// 60
		imenaSvihPredmeta[59] =	"Airplane";
		brojPoenaPredmeta[59] =	250;
		PREDMET_KOORDINATA_X[59] = 30f;
		PREDMET_KOORDINATA_Y[59] = 360f;
		// Index 59 is the last slot written here. If UKUPAN_BROJ_PREDMETA is larger, the loops
		// below read slots that this method never fills.
		gdeSeNalaziPredmet[59] = 1;

		// Definisanje koordinata porta do skrivene pozadinie
        PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X = -451;
        // The portal position must be set before the doubling below reads it.
        PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y = 321;

		// Refresh glavne slike
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			// The enlarged position is always twice the base position. For example, the Spoon at
			// (-720, 47) becomes (-1440, 94). The current position starts on the base, not on the
			// enlarged one.
			PREDMET_UVECAN_KOORDINATA_X[i] = 2 * PREDMET_KOORDINATA_X[i];
			// Doubling keeps the sign, so the Caterpillar at (-332, -191) is enlarged to (-664,
			// -382).
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2 * PREDMET_KOORDINATA_Y[i];
			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}

		// Refresh skrivene pozadine
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Hidden-background items are doubled the same way as main-picture ones. Only their
			// point popups, further down, follow a different rule.
			PREDMET_UVECAN_KOORDINATA_X[i] = 2 * PREDMET_KOORDINATA_X[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2 * PREDMET_KOORDINATA_Y[i];
			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}

		// The portal follows the same doubling rule as the items. For example, (-451, 321) becomes
		// (-902, 642).
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = 2 * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = 2 * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
		// The portal's current position also starts on its base value, like the items' current
		// positions.
		aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

		// Text predmeta Koordinate
		TEXT_PREDMETA_KOORDINATA_X[0] =	-810;
		// The label slots form a grid of four columns 415 units apart (x = -810, -395, 20, 435)
		// and three rows 50 units apart (y = -450, -500, -550). Slot k sits in column k / 3 and
		// row k % 3, so slot 4 is at (-395, -500). Only twelve slots are set, so the label
		// coordinate arrays need at least twelve entries.
		TEXT_PREDMETA_KOORDINATA_Y[0] =	-450;
		TEXT_PREDMETA_KOORDINATA_X[1] =	-810;
		TEXT_PREDMETA_KOORDINATA_Y[1] =	-500;
		TEXT_PREDMETA_KOORDINATA_X[2] =	-810;
		TEXT_PREDMETA_KOORDINATA_Y[2] =	-550;
		TEXT_PREDMETA_KOORDINATA_X[3] =	-395;
		TEXT_PREDMETA_KOORDINATA_Y[3] =	-450;
		TEXT_PREDMETA_KOORDINATA_X[4] =	-395;
		TEXT_PREDMETA_KOORDINATA_Y[4] =	-500;
		TEXT_PREDMETA_KOORDINATA_X[5] =	-395;
		TEXT_PREDMETA_KOORDINATA_Y[5] =	-550;
		TEXT_PREDMETA_KOORDINATA_X[6] =	20;
		TEXT_PREDMETA_KOORDINATA_Y[6] =	-450;
		TEXT_PREDMETA_KOORDINATA_X[7] =	20;
		TEXT_PREDMETA_KOORDINATA_Y[7] =	-500;
		TEXT_PREDMETA_KOORDINATA_X[8] =	20;
		TEXT_PREDMETA_KOORDINATA_Y[8] =	-550;
		TEXT_PREDMETA_KOORDINATA_X[9] =	435;
		TEXT_PREDMETA_KOORDINATA_Y[9] =	-450;
		TEXT_PREDMETA_KOORDINATA_X[10] = 435;
		TEXT_PREDMETA_KOORDINATA_Y[10] = -500;
		TEXT_PREDMETA_KOORDINATA_X[11] = 435;
		TEXT_PREDMETA_KOORDINATA_Y[11] = -550;

		// Refresh glavne slike POEN I TEXT
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			// Main-picture popups start exactly on their item. Their enlarged position is doubled
			// like the item's.
			POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
			// For example, the Spoon's popup starts at (-720, 47) and its enlarged popup at
			// (-1440, 94), the same as the Spoon's own enlarged position.
			POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
			POEN_UVECAN_KOORDINATA_X[i] = 2 * POEN_KOORDINATA_X[i];
			POEN_UVECAN_KOORDINATA_Y[i] = 2 * POEN_KOORDINATA_Y[i];
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
			// The star loop at the end copies these current values, so this loop must run before
			// it.
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
		}

		// Refresh skrivene pozadine POEN
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Hidden-background popups are shifted by the background's final offset so that they
			// appear where the background ends up on screen, not at its local coordinates.
			POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i] + KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			// For example, the Lizard's popup is (105 + KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE, 96 +
			// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE). These offsets are read, not set, here, so
			// they must already hold their values when this method runs.
			POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i] + KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
			// Here the enlarged popup position is the shifted position itself, times 1, unlike the
			// main picture where it is doubled.
			POEN_UVECAN_KOORDINATA_X[i] = 1 * POEN_KOORDINATA_X[i];
			POEN_UVECAN_KOORDINATA_Y[i] = 1 * POEN_KOORDINATA_Y[i];
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
			// Hidden popups also start with the current position equal to the base position, which
			// here is the shifted one.
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i]; 
		}

		// Sracunavanje vremena animiranja osvojenog poena za svaki predmet
		// Setujemo poslednju poziciju (gde se nalazi georgeov skor)
		float KRAJNJA_POZICIJA_X = -887;
		// These are locals used only by the flight-time loop below, so the corner is not stored on
		// the object.
		float KRAJNJA_POZICIJA_Y = 491;

		// nadji vektor razlike
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// The flight vector runs from the popup's start to the fixed score corner at (-887,
			// 491), so only its length matters, not its direction.
			float xKomponenta = POEN_KOORDINATA_X[i] - KRAJNJA_POZICIJA_X;
			// Example for the Spoon: the vector is (-720 + 887, 47 - 491) = (167, -444), about
			// 474.4 long. With a BRZINA_POMERANJA_POENA of 500, the raw time would be about 0.949,
			// and the stored time 0.2 × (1.5 + 0.949) ≈ 0.49. The 0.2 × 1.5 term adds a fixed 0.3
			// to every item. A zero speed would divide by zero. Hidden items are measured from
			// their shifted popup positions.
			float yKomponenta = POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y;

			// S obzirom da je vektor - 1D - izracunaj intenzitet usmerenog odseka
			float intenzitetVektora = Mathf.Sqrt(xKomponenta * xKomponenta + yKomponenta * yKomponenta);

			// Izracunaj vreme u odnosu na brzinu na kojoj se pomeramo konstantna
			vremeAnimiranjaPoena[i] = intenzitetVektora / BRZINA_POMERANJA_POENA;

			// Povecaj to vreme za nekih 1.5 puta i uvecaj onda
			vremeAnimiranjaPoena[i] = 0.2f * (1.5f + vremeAnimiranjaPoena[i]);
		}

		// REFRESH ZVEZDICA POEN
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// The inner loop runs for every item, hidden ones included. Stars of hidden items
			// therefore start at the shifted popup positions, and their enlarged positions are not
			// doubled.
			for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++) {
				// Each point popup owns a contiguous block of MAX_BROJ_ZVEZDICA_PO_POENU star
				// slots starting at MAX × i. For example, with 5 stars per point, item 2 uses
				// slots 10 to 14. The star arrays must hold at least UKUPAN_BROJ_PREDMETA ×
				// MAX_BROJ_ZVEZDICA_PO_POENU entries. All stars in a block start on their popup's
				// position.
				ZVEZDICA_POEN_KOORDINATA_X[((MAX_BROJ_ZVEZDICA_PO_POENU * i)+j)] = POEN_KOORDINATA_X[i];
				ZVEZDICA_POEN_KOORDINATA_Y[((MAX_BROJ_ZVEZDICA_PO_POENU * i)+j)] = POEN_KOORDINATA_Y[i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_X[((MAX_BROJ_ZVEZDICA_PO_POENU * i)+j)] = POEN_UVECAN_KOORDINATA_X[i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[((MAX_BROJ_ZVEZDICA_PO_POENU * i)+j)] = POEN_UVECAN_KOORDINATA_Y[i];
				// Star current positions copy the popup's current position, which the loops above
				// set equal to the popup's base position, so every star starts exactly on its
				// popup's base position.
				aktuelnaPozicijaXZvezdicaPoen[((MAX_BROJ_ZVEZDICA_PO_POENU * i)+j)] = aktuelnaPozicijaXPoen[i];
				aktuelnaPozicijaYZvezdicaPoen[((MAX_BROJ_ZVEZDICA_PO_POENU * i)+j)] = aktuelnaPozicijaYPoen[i];
			}
		}
	}
}
