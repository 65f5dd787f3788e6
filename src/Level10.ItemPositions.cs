/*
 * Builds the level's item table and derives the start positions that later movement and animation
 * read from it. One method writes a display name, a point value, a base X/Y and a 0/1 location
 * flag for each slot. It then walks the slots in two ranges split at
 * UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI to fill doubled coordinates, current
 * positions and point positions. The current-position arrays start equal to the base ones, so this
 * has to run before anything moves items or points. The fly-off timing and the star arrays read
 * the point positions, so those passes must stay after the point loops.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level10 : MonoBehaviour {

	/// <summary>
	/// Fills slots 0 through 59 in a fixed order. Four entries take their index from named
	/// constants instead of literals. They land between their literal neighbours only if those
	/// constants hold matching values; otherwise one slot is left unwritten and another is
	/// overwritten. Every later loop reads the base coordinates written here, so the table must be
	/// complete before them.
	/// </summary>
	public void PreuzmiPocetnePozicijePredmeta(){ 
		// Each slot takes five parallel writes under one index: name, score, base X, base Y and
		// location flag. A new item needs all five, because later loops read X and Y for every
		// index below UKUPAN_BROJ_PREDMETA.
		imenaSvihPredmeta[0] = "Chopsticks";
		// Scores in this table take only three values: 100, 250 and 400.
		brojPoenaPredmeta[0] = 250;
		PREDMET_KOORDINATA_X[0] = 946.0f;
		PREDMET_KOORDINATA_Y[0] = 288.0f;
		// Flag 0 is written for every slot up to 44, and flag 1 from the Toothbrush entry onward.
		// The point loops below split on that same boundary constant, so the flags and the loop
		// ranges have to agree.
		gdeSeNalaziPredmet[0] = 0;
		
		imenaSvihPredmeta[1] = "Candle";
		brojPoenaPredmeta[1] = 250;
		PREDMET_KOORDINATA_X[1] = -948.0f;
		PREDMET_KOORDINATA_Y[1] = -153.0f;
		gdeSeNalaziPredmet[1] = 0;
		
		imenaSvihPredmeta[2] = "Hammer";
		brojPoenaPredmeta[2] = 250;
		PREDMET_KOORDINATA_X[2] = -496.0f;
		PREDMET_KOORDINATA_Y[2] = 408.0f;
		gdeSeNalaziPredmet[2] = 0;
		
		imenaSvihPredmeta[3] = "Thermometer";
		brojPoenaPredmeta[3] = 400;
		PREDMET_KOORDINATA_X[3] = 893.0f;
		PREDMET_KOORDINATA_Y[3] = 298.0f;
		gdeSeNalaziPredmet[3] = 0;
		
		imenaSvihPredmeta[4] = "Shaving Brush";
		brojPoenaPredmeta[4] = 250;
		PREDMET_KOORDINATA_X[4] = 751.0f;
		PREDMET_KOORDINATA_Y[4] = 355.0f;
		gdeSeNalaziPredmet[4] = 0;
		
		imenaSvihPredmeta[5] = "Wrench";
		brojPoenaPredmeta[5] = 400;
		PREDMET_KOORDINATA_X[5] = -891.0f;
		PREDMET_KOORDINATA_Y[5] = 147.0f;
		gdeSeNalaziPredmet[5] = 0;
		
		imenaSvihPredmeta[6] = "Chocolate";
		brojPoenaPredmeta[6] = 250;
		PREDMET_KOORDINATA_X[6] = -842.0f;
		PREDMET_KOORDINATA_Y[6] = 374.0f;
		gdeSeNalaziPredmet[6] = 0;
		
		imenaSvihPredmeta[7] = "Cabbage";
		brojPoenaPredmeta[7] = 250;
		PREDMET_KOORDINATA_X[7] = 509.0f;
		PREDMET_KOORDINATA_Y[7] = 330.0f;
		gdeSeNalaziPredmet[7] = 0;
		
		imenaSvihPredmeta[8] = "Comb";
		brojPoenaPredmeta[8] = 400;
		PREDMET_KOORDINATA_X[8] = 889.0f;
		PREDMET_KOORDINATA_Y[8] = 86.0f;
		gdeSeNalaziPredmet[8] = 0;
		
		imenaSvihPredmeta[9] = "Horseshoe";
		brojPoenaPredmeta[9] = 250;
		PREDMET_KOORDINATA_X[9] = 47.0f;
		PREDMET_KOORDINATA_Y[9] = -193.0f;
		gdeSeNalaziPredmet[9] = 0;
		
		imenaSvihPredmeta[10] = "Walkie-Talkie";
		brojPoenaPredmeta[10] = 250;
		PREDMET_KOORDINATA_X[10] = 139.0f;
		PREDMET_KOORDINATA_Y[10] = -194.0f;
		gdeSeNalaziPredmet[10] = 0;
		
		imenaSvihPredmeta[11] = "Treble Clef";
		brojPoenaPredmeta[11] = 400;
		PREDMET_KOORDINATA_X[11] = -550.0f;
		PREDMET_KOORDINATA_Y[11] = 170.0f;
		gdeSeNalaziPredmet[11] = 0;
		
		// The index here comes from UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, so renumbering the
		// neighbouring entries means checking that constant as well.
		imenaSvihPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = "Hot Air Balloon";
		brojPoenaPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = 100;
		PREDMET_KOORDINATA_X[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = 242.0f;
		PREDMET_KOORDINATA_Y[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = 474.0f;
		gdeSeNalaziPredmet[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = 0;
		
		imenaSvihPredmeta[13] = "Checkmark";
		brojPoenaPredmeta[13] = 250;
		PREDMET_KOORDINATA_X[13] = -306.0f;
		PREDMET_KOORDINATA_Y[13] = 349.0f;
		gdeSeNalaziPredmet[13] = 0;
		
		imenaSvihPredmeta[14] = "Hand Fan";
		brojPoenaPredmeta[14] = 400;
		PREDMET_KOORDINATA_X[14] = 33.0f;
		PREDMET_KOORDINATA_Y[14] = 169.0f;
		gdeSeNalaziPredmet[14] = 0;
		
		imenaSvihPredmeta[15] = "Bottle Stopper";
		brojPoenaPredmeta[15] = 400;
		PREDMET_KOORDINATA_X[15] = -578.0f;
		PREDMET_KOORDINATA_Y[15] = 362.0f;
		gdeSeNalaziPredmet[15] = 0;
		
		imenaSvihPredmeta[16] = "Mail Box";
		brojPoenaPredmeta[16] = 400;
		PREDMET_KOORDINATA_X[16] = 636.0f;
		PREDMET_KOORDINATA_Y[16] = 208.0f;
		gdeSeNalaziPredmet[16] = 0;
		
		imenaSvihPredmeta[17] = "Statue Of Liberty";
		brojPoenaPredmeta[17] = 400;
		PREDMET_KOORDINATA_X[17] = 309.0f;
		PREDMET_KOORDINATA_Y[17] = 200.0f;
		gdeSeNalaziPredmet[17] = 0;
		
		imenaSvihPredmeta[18] = "Hen";
		brojPoenaPredmeta[18] = 100;
		PREDMET_KOORDINATA_X[18] = -253.0f;
		PREDMET_KOORDINATA_Y[18] = -28.0f;
		gdeSeNalaziPredmet[18] = 0;
		
		imenaSvihPredmeta[19] = "Clover Leaf";
		brojPoenaPredmeta[19] = 400;
		PREDMET_KOORDINATA_X[19] = -817.0f;
		PREDMET_KOORDINATA_Y[19] = -137.0f;
		gdeSeNalaziPredmet[19] = 0;
		
		imenaSvihPredmeta[20] = "Umbrella";
		brojPoenaPredmeta[20] = 400;
		PREDMET_KOORDINATA_X[20] = 36.0f;
		PREDMET_KOORDINATA_Y[20] = 317.0f;
		gdeSeNalaziPredmet[20] = 0;
		
		imenaSvihPredmeta[21] = "Maple Leaf";
		brojPoenaPredmeta[21] = 400;
		PREDMET_KOORDINATA_X[21] = -630.0f;
		PREDMET_KOORDINATA_Y[21] = -16.0f;
		gdeSeNalaziPredmet[21] = 0;
		
		imenaSvihPredmeta[22] = "Cupid";
		brojPoenaPredmeta[22] = 100;
		PREDMET_KOORDINATA_X[22] = 390.0f;
		PREDMET_KOORDINATA_Y[22] = 207.0f;
		gdeSeNalaziPredmet[22] = 0;
		
		imenaSvihPredmeta[23] = "Clothes Button";
		brojPoenaPredmeta[23] = 250;
		PREDMET_KOORDINATA_X[23] = -389.0f;
		PREDMET_KOORDINATA_Y[23] = 200.0f;
		gdeSeNalaziPredmet[23] = 0;
		
		imenaSvihPredmeta[24] = "C-Clamp";
		brojPoenaPredmeta[24] = 250;
		PREDMET_KOORDINATA_X[24] = 703.0f;
		PREDMET_KOORDINATA_Y[24] = 35.0f;
		gdeSeNalaziPredmet[24] = 0;
		
		imenaSvihPredmeta[25] = "Clock";
		brojPoenaPredmeta[25] = 250;
		PREDMET_KOORDINATA_X[25] = -395.0f;
		PREDMET_KOORDINATA_Y[25] = 347.0f;
		gdeSeNalaziPredmet[25] = 0;
		
		imenaSvihPredmeta[26] = "Heart";
		brojPoenaPredmeta[26] = 400;
		PREDMET_KOORDINATA_X[26] = 711.0f;
		PREDMET_KOORDINATA_Y[26] = -130.0f;
		gdeSeNalaziPredmet[26] = 0;
		
		imenaSvihPredmeta[27] = "Starfish";
		brojPoenaPredmeta[27] = 250;
		PREDMET_KOORDINATA_X[27] = -819.0f;
		PREDMET_KOORDINATA_Y[27] = -278.0f;
		gdeSeNalaziPredmet[27] = 0;
		
		imenaSvihPredmeta[28] = "Sock";
		brojPoenaPredmeta[28] = 400;
		PREDMET_KOORDINATA_X[28] = -844.0f;
		PREDMET_KOORDINATA_Y[28] = 480.0f;
		gdeSeNalaziPredmet[28] = 0;
		
		imenaSvihPredmeta[29] = "Handcuffs";
		brojPoenaPredmeta[29] = 400;
		PREDMET_KOORDINATA_X[29] = 440.0f;
		PREDMET_KOORDINATA_Y[29] = -23.0f;
		gdeSeNalaziPredmet[29] = 0;
		
		// The index comes from MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; changing that constant moves
		// this entry away from the slot between 29 and 31.
		imenaSvihPredmeta[MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE] = "A Slice Of Watermelon";
		brojPoenaPredmeta[MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE] = 100;
		PREDMET_KOORDINATA_X[MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE] = 893.0f;
		PREDMET_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE] = -295.0f;
		gdeSeNalaziPredmet[MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE] = 0;
		
		imenaSvihPredmeta[31] = "Duck";
		brojPoenaPredmeta[31] = 100;
		PREDMET_KOORDINATA_X[31] = -185.0f;
		PREDMET_KOORDINATA_Y[31] = 462.0f;
		gdeSeNalaziPredmet[31] = 0;
		
		imenaSvihPredmeta[32] = "Cheese";
		brojPoenaPredmeta[32] = 400;
		PREDMET_KOORDINATA_X[32] = -397.0f;
		PREDMET_KOORDINATA_Y[32] = 441.0f;
		gdeSeNalaziPredmet[32] = 0;
		
		imenaSvihPredmeta[33] = "Chinese Letter";
		brojPoenaPredmeta[33] = 400;
		PREDMET_KOORDINATA_X[33] = -814.0f;
		PREDMET_KOORDINATA_Y[33] = -355.0f;
		gdeSeNalaziPredmet[33] = 0;
		
		imenaSvihPredmeta[34] = "Carnival Mask";
		brojPoenaPredmeta[34] = 400;
		PREDMET_KOORDINATA_X[34] = 887.0f;
		PREDMET_KOORDINATA_Y[34] = -147.0f;
		gdeSeNalaziPredmet[34] = 0;
		
		imenaSvihPredmeta[35] = "Dragonfly";
		brojPoenaPredmeta[35] = 250;
		PREDMET_KOORDINATA_X[35] = 312.0f;
		PREDMET_KOORDINATA_Y[35] = -48.0f;
		gdeSeNalaziPredmet[35] = 0;
		
		imenaSvihPredmeta[36] = "Croissant";
		brojPoenaPredmeta[36] = 400;
		PREDMET_KOORDINATA_X[36] = 478.0f;
		PREDMET_KOORDINATA_Y[36] = -271.0f;
		gdeSeNalaziPredmet[36] = 0;
		
		imenaSvihPredmeta[37] = "Triangular Ruler";
		brojPoenaPredmeta[37] = 250;
		PREDMET_KOORDINATA_X[37] = 612.0f;
		PREDMET_KOORDINATA_Y[37] = -322.0f;
		gdeSeNalaziPredmet[37] = 0;
		
		imenaSvihPredmeta[38] = "Hat";
		brojPoenaPredmeta[38] = 100;
		PREDMET_KOORDINATA_X[38] = 560.0f;
		PREDMET_KOORDINATA_Y[38] = -64.0f;
		gdeSeNalaziPredmet[38] = 0;
		
		imenaSvihPredmeta[39] = "Daisies";
		brojPoenaPredmeta[39] = 250;
		PREDMET_KOORDINATA_X[39] = -311.0f;
		PREDMET_KOORDINATA_Y[39] = 483.0f;
		gdeSeNalaziPredmet[39] = 0;
		
		imenaSvihPredmeta[40] = "Corn";
		brojPoenaPredmeta[40] = 250;
		PREDMET_KOORDINATA_X[40] = 34.0f;
		PREDMET_KOORDINATA_Y[40] = 93.0f;
		gdeSeNalaziPredmet[40] = 0;
		
		imenaSvihPredmeta[41] = "Cookie";
		brojPoenaPredmeta[41] = 400;
		PREDMET_KOORDINATA_X[41] = 411.0f;
		PREDMET_KOORDINATA_Y[41] = -143.0f;
		gdeSeNalaziPredmet[41] = 0;
		
		imenaSvihPredmeta[42] = "Credit Card";
		brojPoenaPredmeta[42] = 250;
		PREDMET_KOORDINATA_X[42] = 564.0f;
		PREDMET_KOORDINATA_Y[42] = 36.0f;
		gdeSeNalaziPredmet[42] = 0;
		
		imenaSvihPredmeta[43] = "Spoon";
		brojPoenaPredmeta[43] = 400;
		PREDMET_KOORDINATA_X[43] = -632.0f;
		PREDMET_KOORDINATA_Y[43] = 68.0f;
		gdeSeNalaziPredmet[43] = 0;
		
		imenaSvihPredmeta[44] = "Walking Stick";
		brojPoenaPredmeta[44] = 400;
		PREDMET_KOORDINATA_X[44] = 400.0f;
		PREDMET_KOORDINATA_Y[44] = 126.0f;
		gdeSeNalaziPredmet[44] = 0;
		
		// Toothbrush sits at the boundary index used by the range loops below, so it is the first
		// entry handled by the hidden-background branches.
		imenaSvihPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = "Toothbrush";
		brojPoenaPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 250;
		PREDMET_KOORDINATA_X[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 472.0f;
		PREDMET_KOORDINATA_Y[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = -172.0f;
		gdeSeNalaziPredmet[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 1;
		
		imenaSvihPredmeta[46] = "Dart";
		brojPoenaPredmeta[46] = 250;
		PREDMET_KOORDINATA_X[46] = -302.0f;
		PREDMET_KOORDINATA_Y[46] = -35.0f;
		gdeSeNalaziPredmet[46] = 1;
		
		imenaSvihPredmeta[47] = "Dagger";
		brojPoenaPredmeta[47] = 400;
		PREDMET_KOORDINATA_X[47] = 353.0f;
		PREDMET_KOORDINATA_Y[47] = -146.0f;
		gdeSeNalaziPredmet[47] = 1;
		
		imenaSvihPredmeta[48] = "Wind Chime";
		brojPoenaPredmeta[48] = 400;
		PREDMET_KOORDINATA_X[48] = 364.0f;
		PREDMET_KOORDINATA_Y[48] = 34.0f;
		gdeSeNalaziPredmet[48] = 1;
		
		imenaSvihPredmeta[49] = "Dollar Sign";
		brojPoenaPredmeta[49] = 250;
		PREDMET_KOORDINATA_X[49] = -108.0f;
		PREDMET_KOORDINATA_Y[49] = -323.0f;
		gdeSeNalaziPredmet[49] = 1;
		
		// The index is MAX_BROJ_ZVEZDICA_PO_POENU, the same constant that sets the number of stars
		// per point in the last loop. Changing the star count therefore also moves this entry.
		imenaSvihPredmeta[MAX_BROJ_ZVEZDICA_PO_POENU] = "Safety Pin";
		brojPoenaPredmeta[MAX_BROJ_ZVEZDICA_PO_POENU] = 400;
		PREDMET_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU] = -410.0f;
		// Y is taken from WATCH_OUT_OK_KOORDINATA_Y rather than a literal, so this item's height
		// follows that constant.
		PREDMET_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU] = WATCH_OUT_OK_KOORDINATA_Y;
		gdeSeNalaziPredmet[MAX_BROJ_ZVEZDICA_PO_POENU] = 1;
		
		imenaSvihPredmeta[51] = "Sword";
		brojPoenaPredmeta[51] = 400;
		PREDMET_KOORDINATA_X[51] = 27.0f;
		PREDMET_KOORDINATA_Y[51] = 176.0f;
		gdeSeNalaziPredmet[51] = 1;
		
		imenaSvihPredmeta[52] = "Skateboard";
		brojPoenaPredmeta[52] = 250;
		PREDMET_KOORDINATA_X[52] = -149.0f;
		PREDMET_KOORDINATA_Y[52] = -17.0f;
		gdeSeNalaziPredmet[52] = 1;
		
		imenaSvihPredmeta[53] = "Scissors";
		brojPoenaPredmeta[53] = 250;
		PREDMET_KOORDINATA_X[53] = -427.0f;
		PREDMET_KOORDINATA_Y[53] = -49.0f;
		gdeSeNalaziPredmet[53] = 1;
		
		imenaSvihPredmeta[54] = "Suitcase";
		brojPoenaPredmeta[54] = 250;
		PREDMET_KOORDINATA_X[54] = -12.0f;
		PREDMET_KOORDINATA_Y[54] = 289.0f;
		gdeSeNalaziPredmet[54] = 1;
		
		imenaSvihPredmeta[55] = "Wallet";
		brojPoenaPredmeta[55] = 250;
		PREDMET_KOORDINATA_X[55] = -143.0f;
		PREDMET_KOORDINATA_Y[55] = 286.5f;
		gdeSeNalaziPredmet[55] = 1;
		
		imenaSvihPredmeta[56] = "Life Jacket";
		brojPoenaPredmeta[56] = 250;
		PREDMET_KOORDINATA_X[56] = 127.0f;
		PREDMET_KOORDINATA_Y[56] = 289.0f;
		gdeSeNalaziPredmet[56] = 1;
		
		imenaSvihPredmeta[57] = "Clothes Hanger";
		brojPoenaPredmeta[57] = 400;
		PREDMET_KOORDINATA_X[57] = -419.0f;
		PREDMET_KOORDINATA_Y[57] = 47.0f;
		gdeSeNalaziPredmet[57] = 1;
		
		imenaSvihPredmeta[58] = "Teddy Bear";
		brojPoenaPredmeta[58] = 250;
		PREDMET_KOORDINATA_X[58] = -186.0f;
		PREDMET_KOORDINATA_Y[58] = -64.0f;
		gdeSeNalaziPredmet[58] = 1;
		
		imenaSvihPredmeta[59] = "Dice";
		brojPoenaPredmeta[59] = 250;
		PREDMET_KOORDINATA_X[59] = 68.0f;
		PREDMET_KOORDINATA_Y[59] = 282.0f;
		gdeSeNalaziPredmet[59] = 1;
		
		
		// The hidden-background port gets its own base position, which is doubled and copied into
		// its current position further down, just as an item's is.
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X = 185.5f;
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y = 144.0f;
		// For main-picture items the enlarged coordinates are twice the base ones, and the current
		// position starts at the base. For example, item 0 at (946, 288) gets enlarged coordinates
		// (1892, 576).
		for(int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++){
			PREDMET_UVECAN_KOORDINATA_X[i] = (float)(2.0*(PREDMET_KOORDINATA_X[i]));
			PREDMET_UVECAN_KOORDINATA_Y[i] = (float)(2.0*(PREDMET_KOORDINATA_Y[i]));
			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}
		
		// Hidden-background items get the same doubling and reset as the main-picture loop; only
		// the point loops treat the two ranges differently.
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++){
			PREDMET_UVECAN_KOORDINATA_X[i] = (float)(2.0*(PREDMET_KOORDINATA_X[i]));
			PREDMET_UVECAN_KOORDINATA_Y[i] = (float)(2.0*(PREDMET_KOORDINATA_Y[i]));
			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}
		
		// The port doubles in the same way: (185.5, 144) becomes (371, 288).
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = (float)(2.0*(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X));
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = (float)(2.0*(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y));
		aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
		
		// The twelve label slots form a grid of 4 columns and 3 rows, filled column by column.
		// Columns sit at X -810, -395, 20 and 435 (415 apart), and rows at Y -450, -500 and -550
		// (50 apart). So slot 4 lands in column 2, row 2.
		TEXT_PREDMETA_KOORDINATA_X[0] = -810.0f;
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
		
		// A main-picture point starts on its item, and its enlarged and current positions use the
		// same doubling as the item arrays.
		for(int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++){
			POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
			POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
			POEN_UVECAN_KOORDINATA_X[i] = (float)(2.0*(POEN_KOORDINATA_X[i]));
			POEN_UVECAN_KOORDINATA_Y[i] = (float)(2.0*(POEN_KOORDINATA_Y[i]));
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
		}
		
		// A hidden-background point is shifted by the hidden background's end position. For
		// example, Toothbrush at (472, -172) lands at 472 plus
		// KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE and -172 plus KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++){
			POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i]+KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i]+KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
			// A factor of 1.0 leaves the enlarged position equal to the shifted one, so
			// hidden-background points do not scale the way main-picture points do.
			POEN_UVECAN_KOORDINATA_X[i] = (float)(1.0*(POEN_KOORDINATA_X[i]));
			POEN_UVECAN_KOORDINATA_Y[i] = (float)(1.0*(POEN_KOORDINATA_Y[i]));
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
		}
		
		
		// Fly-off time grows with the distance from the point's start to (-887, 491). Item 0's
		// point at (946, 288) gives dx = 1833 and dy = -203, a distance of about 1844.2. That
		// distance is divided by BRZINA_POMERANJA_POENA, then 1.5 is added and the result is
		// scaled by 0.2. So even a point at the target
		// takes 0.3.
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++){
			// Distances use POEN_KOORDINATA, so a hidden-background point is measured from its
			// shifted position, not from its item's base position.
			float distanceXPoen = POEN_KOORDINATA_X[i]-(float)(-887.0);
			float distanceYPoen = POEN_KOORDINATA_Y[i]-(float)(491.0);
			
			// This is the straight-line length of the offset. For Hen at (-253, -28), dx is 634
			// and dy is -519, giving about 819.3.
			float distanceOriginalPoen = (float)(Mathf.Sqrt((float)(distanceXPoen*distanceXPoen+distanceYPoen*distanceYPoen)));
			
			// This is float division, so a zero BRZINA_POMERANJA_POENA with a nonzero distance
			// yields infinity instead of throwing.
			vremeAnimiranjaPoena[i] = distanceOriginalPoen/BRZINA_POMERANJA_POENA;
			// This step overwrites the quotient. A quotient of 1.0 becomes 0.2 × 2.5 = 0.5, and a
			// quotient of 3.0 becomes 0.2 × 4.5 = 0.9.
			vremeAnimiranjaPoena[i] = 0.2f*(float)(1.50f+vremeAnimiranjaPoena[i]);
		}
		
		// Each star axis is one flat array holding MAX_BROJ_ZVEZDICA_PO_POENU consecutive entries
		// per point, so these arrays must hold UKUPAN_BROJ_PREDMETA times that count.
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; i++){
			for(int j=0; j<MAX_BROJ_ZVEZDICA_PO_POENU; j++){
				// Entries are indexed by count × i + j. If the count were 5, point 2's stars would
				// fill entries 10 to 14. Every star starts stacked on its point's base, enlarged
				// and current positions.
				ZVEZDICA_POEN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = POEN_KOORDINATA_X[i];
				ZVEZDICA_POEN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = POEN_KOORDINATA_Y[i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = POEN_UVECAN_KOORDINATA_X[i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = POEN_UVECAN_KOORDINATA_Y[i];
				aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = aktuelnaPozicijaXPoen[i];
				aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = aktuelnaPozicijaYPoen[i];
			}
		}
	}
}
