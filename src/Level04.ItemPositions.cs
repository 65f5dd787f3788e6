/*
 * Fills Level04's per-item tables with fixed data and then derives every dependent position from
 * it. Each of the 60 item indices gets a display name, a point value, base X/Y coordinates and a 0
 * or 1 in gdeSeNalaziPredmet. Later loops double those coordinates into the enlarged tables, copy
 * them into the current-position tables, place the point labels, time each label's animation by
 * its distance, and seed the star tables. The stages must run in the written order, because each
 * one reads arrays filled by the stage before it. Every array must already be allocated with room
 * for each index written here, or the writes throw IndexOutOfRangeException.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level04 : MonoBehaviour {

	/// <summary>
	/// Total items, including both scenes. This must equal the sum of the main-scene count and the
	/// hidden-scene items, which is 45 + 15.
	/// </summary>
	/// <summary>
	/// The sought list holds 12 entries, which matches the 12 text slots filled below.
	/// </summary>
























	public void PreuzmiPocetnePozicijePredmeta () {
		
		// Each block below fills one item index with its name, its score, its base coordinates and
		// its gdeSeNalaziPredmet flag. Indices 0 to 44 get flag 0 and indices 45 to 59 get flag 1.
		// The later loops split items by UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, not
		// by these flags, so moving an item between groups means changing both.
		imenaSvihPredmeta[0] = "Hairpin";

		brojPoenaPredmeta[0] = 400;

		// These are base, unenlarged coordinates, and the doubling loops below derive the enlarged
		// ones from them. For example, Hairpin's (-484, 169) becomes (-968, 338) in
		// PREDMET_UVECAN_KOORDINATA_X/Y.
		PREDMET_KOORDINATA_X[0] = -484f;
		PREDMET_KOORDINATA_Y[0] = 169f;

		gdeSeNalaziPredmet[0] = 0;

		imenaSvihPredmeta[1] = "Bottle Opener";

		brojPoenaPredmeta[1] = 400;

		PREDMET_KOORDINATA_X[1] = -476f;
		PREDMET_KOORDINATA_Y[1] = -259f;

		gdeSeNalaziPredmet[1] = 0;

		imenaSvihPredmeta[2] = "Paper Clip";

		brojPoenaPredmeta[2] = 400;

		PREDMET_KOORDINATA_X[2] = 821f;
		PREDMET_KOORDINATA_Y[2] = 62f;

		gdeSeNalaziPredmet[2] = 0;

		imenaSvihPredmeta[3] = "Paddle";

		brojPoenaPredmeta[3] = 250;

		PREDMET_KOORDINATA_X[3] = -169f;
		PREDMET_KOORDINATA_Y[3] = -61f;

		gdeSeNalaziPredmet[3] = 0;

		imenaSvihPredmeta[4] = "Napkin";

		brojPoenaPredmeta[4] = 250;

		PREDMET_KOORDINATA_X[4] = 940f;
		PREDMET_KOORDINATA_Y[4] = 64f;

		gdeSeNalaziPredmet[4] = 0;

		imenaSvihPredmeta[5] = "Earring";

		brojPoenaPredmeta[5] = 400;

		PREDMET_KOORDINATA_X[5] = -429f;
		PREDMET_KOORDINATA_Y[5] = 419f;

		gdeSeNalaziPredmet[5] = 0;

		imenaSvihPredmeta[6] = "Axe";

		brojPoenaPredmeta[6] = 250;

		PREDMET_KOORDINATA_X[6] = -982f;
		PREDMET_KOORDINATA_Y[6] = -7f;

		gdeSeNalaziPredmet[6] = 0;

		imenaSvihPredmeta[7] = "Air Pump";

		brojPoenaPredmeta[7] = 250;

		PREDMET_KOORDINATA_X[7] = -357f;
		PREDMET_KOORDINATA_Y[7] = -291f;

		gdeSeNalaziPredmet[7] = 0;

		imenaSvihPredmeta[8] = "Seahorse";

		brojPoenaPredmeta[8] = 250;

		PREDMET_KOORDINATA_X[8] = 84f;
		PREDMET_KOORDINATA_Y[8] = -55f;

		gdeSeNalaziPredmet[8] = 0;

		imenaSvihPredmeta[9] = "Shaving Brush";

		brojPoenaPredmeta[9] = 250;

		PREDMET_KOORDINATA_X[9] = -914f;
		PREDMET_KOORDINATA_Y[9] = 45f;

		gdeSeNalaziPredmet[9] = 0;

		imenaSvihPredmeta[10] = "Eiffel Tower";

		brojPoenaPredmeta[10] = 250;

		PREDMET_KOORDINATA_X[10] = 126f;
		PREDMET_KOORDINATA_Y[10] = 423f;

		gdeSeNalaziPredmet[10] = 0;

		imenaSvihPredmeta[11] = "Dog Bone";

		brojPoenaPredmeta[11] = 250;

		PREDMET_KOORDINATA_X[11] = 355f;
		PREDMET_KOORDINATA_Y[11] = -335f;

		gdeSeNalaziPredmet[11] = 0;

		imenaSvihPredmeta[12] = "Basket";

		brojPoenaPredmeta[12] = 400;

		PREDMET_KOORDINATA_X[12] = 149f;
		PREDMET_KOORDINATA_Y[12] = 299f;

		gdeSeNalaziPredmet[12] = 0;

		imenaSvihPredmeta[13] = "Bicycle Helmet";

		brojPoenaPredmeta[13] = 250;

		PREDMET_KOORDINATA_X[13] = -796f;
		PREDMET_KOORDINATA_Y[13] = -168f;

		gdeSeNalaziPredmet[13] = 0;

		imenaSvihPredmeta[14] = "Seashell";

		brojPoenaPredmeta[14] = 250;

		PREDMET_KOORDINATA_X[14] = -604f;
		PREDMET_KOORDINATA_Y[14] = 141f;

		gdeSeNalaziPredmet[14] = 0;

		imenaSvihPredmeta[15] = "Piggy Bank";

		brojPoenaPredmeta[15] = 250;

		PREDMET_KOORDINATA_X[15] = -328f;
		// The half-unit Y doubles to exactly 697 in the enlarged table, since multiplying by two
		// is exact in float.
		PREDMET_KOORDINATA_Y[15] = 348.5f;

		gdeSeNalaziPredmet[15] = 0;

		imenaSvihPredmeta[16] = "Notebook";

		brojPoenaPredmeta[16] = 250;

		PREDMET_KOORDINATA_X[16] = -289f;
		PREDMET_KOORDINATA_Y[16] = -305f;

		gdeSeNalaziPredmet[16] = 0;

		imenaSvihPredmeta[17] = "Heart";

		brojPoenaPredmeta[17] = 250;

		PREDMET_KOORDINATA_X[17] = 733f;
		PREDMET_KOORDINATA_Y[17] = -245f;

		gdeSeNalaziPredmet[17] = 0;

		imenaSvihPredmeta[18] = "Bag";

		brojPoenaPredmeta[18] = 250;

		PREDMET_KOORDINATA_X[18] = -26f;
		PREDMET_KOORDINATA_Y[18] = -266f;

		gdeSeNalaziPredmet[18] = 0;

		imenaSvihPredmeta[19] = "Carnival Mask";

		brojPoenaPredmeta[19] = 250;

		PREDMET_KOORDINATA_X[19] = 892f;
		PREDMET_KOORDINATA_Y[19] = -126f;

		gdeSeNalaziPredmet[19] = 0;

		imenaSvihPredmeta[20] = "Hot Air Balloon";

		// Only two items are worth 100: this one and Abacus at index 50. Every other item is worth
		// 250 or 400.
		brojPoenaPredmeta[20] = 100;

		PREDMET_KOORDINATA_X[20] = 898f;
		PREDMET_KOORDINATA_Y[20] = 462f;

		gdeSeNalaziPredmet[20] = 0;

		imenaSvihPredmeta[21] = "Cone Hat";

		brojPoenaPredmeta[21] = 250;

		PREDMET_KOORDINATA_X[21] = -286f;
		PREDMET_KOORDINATA_Y[21] = 4f;

		gdeSeNalaziPredmet[21] = 0;

		imenaSvihPredmeta[22] = "Snail";

		brojPoenaPredmeta[22] = 250;

		PREDMET_KOORDINATA_X[22] = 643f;
		PREDMET_KOORDINATA_Y[22] = 87f;

		gdeSeNalaziPredmet[22] = 0;

		imenaSvihPredmeta[23] = "Owl";

		brojPoenaPredmeta[23] = 250;

		PREDMET_KOORDINATA_X[23] = 589f;
		PREDMET_KOORDINATA_Y[23] = 377f;

		gdeSeNalaziPredmet[23] = 0;

		imenaSvihPredmeta[24] = "Snowflake";

		brojPoenaPredmeta[24] = 250;

		PREDMET_KOORDINATA_X[24] = 206f;
		PREDMET_KOORDINATA_Y[24] = 121f;

		gdeSeNalaziPredmet[24] = 0;

		imenaSvihPredmeta[25] = "Baseball Ball";

		brojPoenaPredmeta[25] = 250;

		PREDMET_KOORDINATA_X[25] = -616f;
		PREDMET_KOORDINATA_Y[25] = 441f;

		gdeSeNalaziPredmet[25] = 0;

		imenaSvihPredmeta[26] = "Anchor";

		brojPoenaPredmeta[26] = 400;

		PREDMET_KOORDINATA_X[26] = -337f;
		PREDMET_KOORDINATA_Y[26] = 125f;

		gdeSeNalaziPredmet[26] = 0;

		imenaSvihPredmeta[27] = "Horseshoe";

		brojPoenaPredmeta[27] = 250;

		PREDMET_KOORDINATA_X[27] = -95f;
		PREDMET_KOORDINATA_Y[27] = -101f;

		gdeSeNalaziPredmet[27] = 0;

		imenaSvihPredmeta[28] = "Baguette";

		brojPoenaPredmeta[28] = 250;

		PREDMET_KOORDINATA_X[28] = -905f;
		PREDMET_KOORDINATA_Y[28] = 418f;

		gdeSeNalaziPredmet[28] = 0;

		imenaSvihPredmeta[29] = "Elephant";

		brojPoenaPredmeta[29] = 250;

		PREDMET_KOORDINATA_X[29] = 294f;
		PREDMET_KOORDINATA_Y[29] = 366f;

		gdeSeNalaziPredmet[29] = 0;

		imenaSvihPredmeta[30] = "Adhesive Bandage";

		brojPoenaPredmeta[30] = 400;

		PREDMET_KOORDINATA_X[30] = 31f;
		PREDMET_KOORDINATA_Y[30] = -53f;

		gdeSeNalaziPredmet[30] = 0;

		imenaSvihPredmeta[31] = "Dagger";

		brojPoenaPredmeta[31] = 400;

		PREDMET_KOORDINATA_X[31] = 892f;
		PREDMET_KOORDINATA_Y[31] = -272f;

		gdeSeNalaziPredmet[31] = 0;

		imenaSvihPredmeta[32] = "Dynamite";

		brojPoenaPredmeta[32] = 250;

		PREDMET_KOORDINATA_X[32] = -762f;
		PREDMET_KOORDINATA_Y[32] = 430f;

		gdeSeNalaziPredmet[32] = 0;

		imenaSvihPredmeta[33] = "Shoe Print";

		brojPoenaPredmeta[33] = 250;

		PREDMET_KOORDINATA_X[33] = 29f;
		PREDMET_KOORDINATA_Y[33] = 123f;

		gdeSeNalaziPredmet[33] = 0;

		imenaSvihPredmeta[34] = "Peace Sign";

		brojPoenaPredmeta[34] = 250;

		PREDMET_KOORDINATA_X[34] = -828f;
		PREDMET_KOORDINATA_Y[34] = -16f;

		gdeSeNalaziPredmet[34] = 0;

		imenaSvihPredmeta[35] = "Spade";

		brojPoenaPredmeta[35] = 250;

		PREDMET_KOORDINATA_X[35] = 343f;
		PREDMET_KOORDINATA_Y[35] = 141f;

		gdeSeNalaziPredmet[35] = 0;

		imenaSvihPredmeta[36] = "Anvil";

		brojPoenaPredmeta[36] = 250;

		PREDMET_KOORDINATA_X[36] = -334f;
		PREDMET_KOORDINATA_Y[36] = -125f;

		gdeSeNalaziPredmet[36] = 0;
	
		imenaSvihPredmeta[37] = "Scissors";

		brojPoenaPredmeta[37] = 250;

		PREDMET_KOORDINATA_X[37] = -934f;
		PREDMET_KOORDINATA_Y[37] = 227f;

		gdeSeNalaziPredmet[37] = 0;

		imenaSvihPredmeta[38] = "Sailing Boat";

		brojPoenaPredmeta[38] = 400;

		PREDMET_KOORDINATA_X[38] = -93f;
		PREDMET_KOORDINATA_Y[38] = 125f;

		gdeSeNalaziPredmet[38] = 0;

		imenaSvihPredmeta[39] = "Sheriff's Badge";

		brojPoenaPredmeta[39] = 250;

		PREDMET_KOORDINATA_X[39] = -379f;
		PREDMET_KOORDINATA_Y[39] = 14f;

		gdeSeNalaziPredmet[39] = 0;

		imenaSvihPredmeta[40] = "Domino";

		brojPoenaPredmeta[40] = 250;

		PREDMET_KOORDINATA_X[40] = 253f;
		PREDMET_KOORDINATA_Y[40] = -225f;

		gdeSeNalaziPredmet[40] = 0;

		imenaSvihPredmeta[41] = "Letter M";

		brojPoenaPredmeta[41] = 400;

		PREDMET_KOORDINATA_X[41] = -590f;
		PREDMET_KOORDINATA_Y[41] = -101f;

		gdeSeNalaziPredmet[41] = 0;

		imenaSvihPredmeta[42] = "Duck";

		brojPoenaPredmeta[42] = 250;

		PREDMET_KOORDINATA_X[42] = -613f;
		PREDMET_KOORDINATA_Y[42] = 7f;

		gdeSeNalaziPredmet[42] = 0;

		imenaSvihPredmeta[43] = "Adjustable Wrench";

		brojPoenaPredmeta[43] = 400;

		PREDMET_KOORDINATA_X[43] = -566f;
		PREDMET_KOORDINATA_Y[43] = 369f;

		gdeSeNalaziPredmet[43] = 0;

		imenaSvihPredmeta[44] = "Pipe";

		brojPoenaPredmeta[44] = 400;

		PREDMET_KOORDINATA_X[44] = -55f;
		PREDMET_KOORDINATA_Y[44] = 417f;

		gdeSeNalaziPredmet[44] = 0;

		imenaSvihPredmeta[45] = "Drumstick";

		brojPoenaPredmeta[45] = 400;

		PREDMET_KOORDINATA_X[45] = -450f;
		PREDMET_KOORDINATA_Y[45] = -83f;

		// From this index on the flag is 1. The second point-label loop adds
		// KRAJNJA_POZICIJA_X/Y_SKRIVENE_POZADINE to the coordinates of items at or above the
		// main-scene count, so these base values are offsets from that position.
		gdeSeNalaziPredmet[45] = 1;

		imenaSvihPredmeta[46] = "Screw";

		brojPoenaPredmeta[46] = 250;

		PREDMET_KOORDINATA_X[46] = 404f;
		PREDMET_KOORDINATA_Y[46] = -129f;

		gdeSeNalaziPredmet[46] = 1;

		imenaSvihPredmeta[47] = "Crayon";

		brojPoenaPredmeta[47] = 400;

		PREDMET_KOORDINATA_X[47] = 9f;
		PREDMET_KOORDINATA_Y[47] = 38f;

		gdeSeNalaziPredmet[47] = 1;

		imenaSvihPredmeta[48] = "Pan Flute";

		brojPoenaPredmeta[48] = 400;

		PREDMET_KOORDINATA_X[48] = 301f;
		PREDMET_KOORDINATA_Y[48] = -5f;

		gdeSeNalaziPredmet[48] = 1;

		imenaSvihPredmeta[49] = "Dolphins";

		brojPoenaPredmeta[49] = 250;

		PREDMET_KOORDINATA_X[49] = -231f;
		PREDMET_KOORDINATA_Y[49] = -136f;

		gdeSeNalaziPredmet[49] = 1;

		imenaSvihPredmeta[50] = "Abacus";

		brojPoenaPredmeta[50] = 100;

		PREDMET_KOORDINATA_X[50] = 91f;
		PREDMET_KOORDINATA_Y[50] = -45f;

		gdeSeNalaziPredmet[50] = 1;

		imenaSvihPredmeta[51] = "Hen";

		brojPoenaPredmeta[51] = 250;

		PREDMET_KOORDINATA_X[51] = 371f;
		PREDMET_KOORDINATA_Y[51] = 230f;

		gdeSeNalaziPredmet[51] = 1;

		imenaSvihPredmeta[52] = "Baby Pacifier";

		brojPoenaPredmeta[52] = 250;

		PREDMET_KOORDINATA_X[52] = 384f;
		PREDMET_KOORDINATA_Y[52] = 121f;

		gdeSeNalaziPredmet[52] = 1;

		imenaSvihPredmeta[53] = "Bell";

		brojPoenaPredmeta[53] = 250;

		PREDMET_KOORDINATA_X[53] = 188f;
		PREDMET_KOORDINATA_Y[53] = -116f;

		gdeSeNalaziPredmet[53] = 1;

		imenaSvihPredmeta[54] = "Panda";

		brojPoenaPredmeta[54] = 250;

		PREDMET_KOORDINATA_X[54] = -121f;
		PREDMET_KOORDINATA_Y[54] = -72f;

		gdeSeNalaziPredmet[54] = 1;

		imenaSvihPredmeta[55] = "Bug";

		brojPoenaPredmeta[55] = 400;

		PREDMET_KOORDINATA_X[55] = 236f;
		PREDMET_KOORDINATA_Y[55] = -182f;

		gdeSeNalaziPredmet[55] = 1;

		imenaSvihPredmeta[56] = "Antlers";

		brojPoenaPredmeta[56] = 250;

		PREDMET_KOORDINATA_X[56] = -332f;
		PREDMET_KOORDINATA_Y[56] = 111f;

		gdeSeNalaziPredmet[56] = 1;

		imenaSvihPredmeta[57] = "Oak Leaf";

		brojPoenaPredmeta[57] = 250;

		PREDMET_KOORDINATA_X[57] = -12f;
		PREDMET_KOORDINATA_Y[57] = 272f;

		gdeSeNalaziPredmet[57] = 1;

		imenaSvihPredmeta[58] = "Dart";

		brojPoenaPredmeta[58] = 250;

		PREDMET_KOORDINATA_X[58] = -194f;
		PREDMET_KOORDINATA_Y[58] = 42f;

		gdeSeNalaziPredmet[58] = 1;

		imenaSvihPredmeta[59] = "Daisy";

		brojPoenaPredmeta[59] = 250;

		PREDMET_KOORDINATA_X[59] = -354f;
		PREDMET_KOORDINATA_Y[59] = -120f;

		gdeSeNalaziPredmet[59] = 1;


		// The port's base position is set here and is doubled further down in the same way as the
		// item coordinates.
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X = 747f;
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y = 292.5f;

		// For main-scene items, this doubles the base coordinates into the enlarged tables and
		// starts each current position at the base position, not the doubled one.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			PREDMET_UVECAN_KOORDINATA_X[i] = 2*PREDMET_KOORDINATA_X[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2*PREDMET_KOORDINATA_Y[i];

			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}

		// This applies the same doubling and copy to the remaining indices up to
		// UKUPAN_BROJ_PREDMETA. Between the two loops, each item index below the total is handled
		// once.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			PREDMET_UVECAN_KOORDINATA_X[i] = 2*PREDMET_KOORDINATA_X[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2*PREDMET_KOORDINATA_Y[i];

			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}


		// With the base values above, the enlarged port position comes out to (1494, 585).
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = 2f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = 2f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

		//Pocetna pozicija porta do skrivene pozadine je njegova umanjena pozicija (dokle dolazi - umanjena pozicija)
		aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

		// The twelve label slots form a grid of four columns and three rows. X steps by 415 from
		// -810 to 435, and Y steps by 50 from -450 to -550. Consecutive indices run down a column
		// before moving right, so index 3 starts the second column at (-395, -450).
		TEXT_PREDMETA_KOORDINATA_X[0] = -810f;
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

		// Main-scene point labels start exactly on their item. Their enlarged position is double
		// the base one, and their current position starts at the base.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {

			POEN_KOORDINATA_X [i] = PREDMET_KOORDINATA_X[i];
			POEN_KOORDINATA_Y [i] = PREDMET_KOORDINATA_Y[i];

			POEN_UVECAN_KOORDINATA_X [i] = 2f*POEN_KOORDINATA_X[i];
			POEN_UVECAN_KOORDINATA_Y [i] = 2f*POEN_KOORDINATA_Y[i];

			aktuelnaPozicijaXPoen [i] = POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen [i] = POEN_KOORDINATA_Y[i];

		}


		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {

			// Labels for items at or above the main-scene count are shifted by the hidden
			// background's end position. Their coordinates are no longer the item's own, which is
			// why this shift must come before the timing and star loops that read
			// POEN_KOORDINATA_X/Y.
			POEN_KOORDINATA_X [i] = PREDMET_KOORDINATA_X[i] + KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			POEN_KOORDINATA_Y [i] = PREDMET_KOORDINATA_Y[i] + KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;

			// Multiplying by 1 makes the enlarged label position equal to the shifted base
			// position, whereas main-scene labels are doubled.
			POEN_UVECAN_KOORDINATA_X [i] = 1f*POEN_KOORDINATA_X[i];
			POEN_UVECAN_KOORDINATA_Y [i] = 1f*POEN_KOORDINATA_Y[i];

			aktuelnaPozicijaXPoen [i] = POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen [i] = POEN_KOORDINATA_Y[i];

		}


		// This runs over every item only after both label loops, because the animation time
		// depends on the final label position.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

			// Measures the distance from the label to the fixed point (-887, 491). For Hairpin, dx
			// = -484 + 887 = 403 and dy = 169 - 491 = -322, so the distance is sqrt(162409 +
			// 103684), about 515.8.
			float razlikaKoordinataX = POEN_KOORDINATA_X[i] - (-887f);
			float razlikaKoordinataY = POEN_KOORDINATA_Y[i] - 491f;

			float rastojanjeIzmedju2Koordinate = Mathf.Sqrt (razlikaKoordinataX * razlikaKoordinataX + razlikaKoordinataY * razlikaKoordinataY);

			// Dividing by BRZINA_POMERANJA_POENA turns distance into time, so a label twice as far
			// gets twice the raw time. If that speed were zero, float division would give infinity
			// for any nonzero distance and NaN for a label sitting on the point.
			vremeAnimiranjaPoena [i] = rastojanjeIzmedju2Koordinate / BRZINA_POMERANJA_POENA;

			// The raw time is then rescaled to 0.2 * (1.5 + t). Continuing the example, 0.43 s
			// becomes about 0.39 s, and an item at the target still gets 0.3 s.
			vremeAnimiranjaPoena [i] = 0.2f * (1.5f + vremeAnimiranjaPoena[i]);

		}

		// Each item owns MAX_BROJ_ZVEZDICA_PO_POENU consecutive star slots starting at
		// MAX_BROJ_ZVEZDICA_PO_POENU * i. With 5 per item, for instance, item 2 owns slots 10 to
		// 14. The star arrays therefore need at least UKUPAN_BROJ_PREDMETA times that many
		// entries.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

			for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++) {

				// Every star of an item starts on that item's label position, in both its base and
				// enlarged form.
				ZVEZDICA_POEN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_X[i];
				ZVEZDICA_POEN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_Y[i];

				ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_X[i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_Y[i];

				// Stars copy the label's current position, which at this point still equals its
				// base position, because nothing has moved it since the label loops.
				aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaXPoen[i];
				aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaYPoen[i];

			}
		}
	}
}
