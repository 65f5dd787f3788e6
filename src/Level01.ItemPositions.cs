/*
 * Sets up a level's starting layout as parallel arrays indexed by item. Each item's string, point
 * value, base screen position and gdeSeNalaziPredmet flag are assigned as literals, then the
 * derived values are computed from them in a fixed order. Zoomed positions are twice the base and
 * current positions start at the base. Point markers start on their item, or, past
 * UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, are offset by the
 * KRAJNJA_POZICIJA_*_SKRIVENE_POZADINE values. Point positions then feed a flight duration toward
 * a fixed target and the start positions of each point's star slots, so the shared arrays and
 * those offsets must exist before this runs.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level01 : MonoBehaviour {

	//
    public void PreuzmiPocetnePozicijePredmeta()
    {
		// Each block of five assignments fills one item's slot across the parallel arrays: string,
		// point value (always 100, 250 or 400 here), base X/Y and gdeSeNalaziPredmet. Indices 0 to
		// 59 are written directly, so every one of these arrays needs at least 60 entries, or the
		// first out-of-range write throws IndexOutOfRangeException. Items 0 to 44 get 0 for
		// gdeSeNalaziPredmet.
		imenaSvihPredmeta[0] = "Heart";
		brojPoenaPredmeta[0] = 250;
		PREDMET_KOORDINATA_X[0] = 453.0f;
		PREDMET_KOORDINATA_Y[0] = 59.0f;
		gdeSeNalaziPredmet[0] = 0;
		
		
		imenaSvihPredmeta[1] = "Calculator";
		brojPoenaPredmeta[1] = 250;
		PREDMET_KOORDINATA_X[1] = 886.0f;
		PREDMET_KOORDINATA_Y[1] = 365.0f;
		gdeSeNalaziPredmet[1] = 0;
		
		
		imenaSvihPredmeta[2] = "Shield";
		brojPoenaPredmeta[2] = 250;
		PREDMET_KOORDINATA_X[2] = 966.0f;
		PREDMET_KOORDINATA_Y[2] = -136.0f;
		gdeSeNalaziPredmet[2] = 0;
		
		
		imenaSvihPredmeta[3] = "Seashell";
		brojPoenaPredmeta[3] = 250;
		PREDMET_KOORDINATA_X[3] = 150.0f;
		PREDMET_KOORDINATA_Y[3] = 501f;
		gdeSeNalaziPredmet[3] = 0;
		
		
		imenaSvihPredmeta[4] = "DNA";
		brojPoenaPredmeta[4] = 250;
		PREDMET_KOORDINATA_X[4] = -31.0f;
		PREDMET_KOORDINATA_Y[4] = 495f;
		gdeSeNalaziPredmet[4] = 0;
		
		
		imenaSvihPredmeta[5] = "Cactus";
		brojPoenaPredmeta[5] = 250;
		PREDMET_KOORDINATA_X[5] = -842.0f;
		PREDMET_KOORDINATA_Y[5] = 44.0f;
		gdeSeNalaziPredmet[5] = 0;
		
		
		imenaSvihPredmeta[6] = "Key";
		brojPoenaPredmeta[6] = 250;
		PREDMET_KOORDINATA_X[6] = -338.0f;
		PREDMET_KOORDINATA_Y[6] = 484f;
		gdeSeNalaziPredmet[6] = 0;
		
		
		imenaSvihPredmeta[7] = "Starfish";
		brojPoenaPredmeta[7] = 400;
		PREDMET_KOORDINATA_X[7] = 142.0f;
		PREDMET_KOORDINATA_Y[7] = -219f;
		gdeSeNalaziPredmet[7] = 0;
		
		
		imenaSvihPredmeta[8] = "Lips";
		brojPoenaPredmeta[8] = 400;
		PREDMET_KOORDINATA_X[8] = 637.0f;
		PREDMET_KOORDINATA_Y[8] = 381f;
		gdeSeNalaziPredmet[8] = 0;
		
		
		imenaSvihPredmeta[9] = "Sock";
		brojPoenaPredmeta[9] = 400;
		PREDMET_KOORDINATA_X[9] = 612.0f;
		PREDMET_KOORDINATA_Y[9] = 262f;
		gdeSeNalaziPredmet[9] = 0;
		
		
		imenaSvihPredmeta[10] = "Carnival Mask";
		brojPoenaPredmeta[10] = 400;
		PREDMET_KOORDINATA_X[10] = 612.0f;
		PREDMET_KOORDINATA_Y[10] = 62f;
		gdeSeNalaziPredmet[10] = 0;
		
		
		imenaSvihPredmeta[11] = "Keyboard";
		brojPoenaPredmeta[11] = 250;
		PREDMET_KOORDINATA_X[11] = -743.0f;
		PREDMET_KOORDINATA_Y[11] = -278f;
		gdeSeNalaziPredmet[11] = 0;
		
		
		imenaSvihPredmeta[12] = "Ribbon";
		brojPoenaPredmeta[12] = 400;
		PREDMET_KOORDINATA_X[12] = -559.0f;
		PREDMET_KOORDINATA_Y[12] = 379f;
		gdeSeNalaziPredmet[12] = 0;
		
		
		imenaSvihPredmeta[13] = "Antlers";
		brojPoenaPredmeta[13] = 250;
		PREDMET_KOORDINATA_X[13] = 611.0f;
		PREDMET_KOORDINATA_Y[13] = 162f;
		gdeSeNalaziPredmet[13] = 0;
		
		
		imenaSvihPredmeta[14] = "Power Socket";
		brojPoenaPredmeta[14] = 250;
		PREDMET_KOORDINATA_X[14] = 290f;
		PREDMET_KOORDINATA_Y[14] = 11f;
		gdeSeNalaziPredmet[14] = 0;
		
		
		imenaSvihPredmeta[15] = "Envelope";
		brojPoenaPredmeta[15] = 400;
		PREDMET_KOORDINATA_X[15] = 284.0f;
		PREDMET_KOORDINATA_Y[15] = 214f;
		gdeSeNalaziPredmet[15] = 0;
		
		
		imenaSvihPredmeta[16] = "Fir Tree";
		brojPoenaPredmeta[16] = 250;
		PREDMET_KOORDINATA_X[16] = -915.0f;
		PREDMET_KOORDINATA_Y[16] = 70f;
		gdeSeNalaziPredmet[16] = 0;
		
		
		imenaSvihPredmeta[17] = "GPS Icon";
		brojPoenaPredmeta[17] = 250;
		PREDMET_KOORDINATA_X[17] = 312.0f;
		PREDMET_KOORDINATA_Y[17] = 505f;
		gdeSeNalaziPredmet[17] = 0;
		
		
		imenaSvihPredmeta[18] = "Bat";
		brojPoenaPredmeta[18] = 400;
		PREDMET_KOORDINATA_X[18] = 888.0f;
		PREDMET_KOORDINATA_Y[18] = 46f;
		gdeSeNalaziPredmet[18] = 0;
		
		
		imenaSvihPredmeta[19] = "Tie";
		brojPoenaPredmeta[19] = 400;
		PREDMET_KOORDINATA_X[19] = 250.0f;
		PREDMET_KOORDINATA_Y[19] = -223f;
		gdeSeNalaziPredmet[19] = 0;
		
		
		imenaSvihPredmeta[20] = "Computer Mouse";
		brojPoenaPredmeta[20] = 250;
		PREDMET_KOORDINATA_X[20] = -965.0f;
		PREDMET_KOORDINATA_Y[20] = 65f;
		gdeSeNalaziPredmet[20] = 0;
		
		
		imenaSvihPredmeta[21] = "Candy Cane";
		brojPoenaPredmeta[21] = 250;
		PREDMET_KOORDINATA_X[21] = -615.0f;
		PREDMET_KOORDINATA_Y[21] = 170.0f;
		gdeSeNalaziPredmet[21] = 0;
		
		
		imenaSvihPredmeta[22] = "Fireworks";
		brojPoenaPredmeta[22] = 100;
		PREDMET_KOORDINATA_X[22] = -923.0f;
		PREDMET_KOORDINATA_Y[22] = 481f;
		gdeSeNalaziPredmet[22] = 0;
		
		
		imenaSvihPredmeta[23] = "Snowflake";
		brojPoenaPredmeta[23] = 400;
		PREDMET_KOORDINATA_X[23] = 928.0f;
		PREDMET_KOORDINATA_Y[23] = 210f;
		gdeSeNalaziPredmet[23] = 0;
		
		
		imenaSvihPredmeta[24] = "Cage";
		brojPoenaPredmeta[24] = 250;
		PREDMET_KOORDINATA_X[24] = -544.0f;
		PREDMET_KOORDINATA_Y[24] = 26f;
		gdeSeNalaziPredmet[24] = 0;
		
		
		imenaSvihPredmeta[25] = "Joystick";
		brojPoenaPredmeta[25] = 100;
		PREDMET_KOORDINATA_X[25] = -711.0f;
		PREDMET_KOORDINATA_Y[25] = 144f;
		gdeSeNalaziPredmet[25] = 0;
		
		
		imenaSvihPredmeta[26] = "Snail";
		brojPoenaPredmeta[26] = 100;
		PREDMET_KOORDINATA_X[26] = -912.0f;
		PREDMET_KOORDINATA_Y[26] = -265f;
		gdeSeNalaziPredmet[26] = 0;
		
		
		imenaSvihPredmeta[27] = "Owl";
		brojPoenaPredmeta[27] = 250;
		PREDMET_KOORDINATA_X[27] = -650.0f;
		PREDMET_KOORDINATA_Y[27] = 15.0f;
		gdeSeNalaziPredmet[27] = 0;
		
		
		imenaSvihPredmeta[28] = "SIM Card";
		brojPoenaPredmeta[28] = 250;
		PREDMET_KOORDINATA_X[28] = 614.0f;
		PREDMET_KOORDINATA_Y[28] = -38f;
		gdeSeNalaziPredmet[28] = 0;
		
		
		imenaSvihPredmeta[29] = "Backpack";
		brojPoenaPredmeta[29] = 100;
		PREDMET_KOORDINATA_X[29] = -187.0f;
		PREDMET_KOORDINATA_Y[29] = -48f;
		gdeSeNalaziPredmet[29] = 0;



		imenaSvihPredmeta[30] = "Dragonfly";
		brojPoenaPredmeta[30] = 400;
		PREDMET_KOORDINATA_X[30] = 799.0f;
		PREDMET_KOORDINATA_Y[30] = -199f;
		gdeSeNalaziPredmet[30] = 0;
		
		
		imenaSvihPredmeta[31] = "Moon";
		brojPoenaPredmeta[31] = 100;
		PREDMET_KOORDINATA_X[31] = -452.0f;
		PREDMET_KOORDINATA_Y[31] = 512f;
		gdeSeNalaziPredmet[31] = 0;



		imenaSvihPredmeta[32] = "Four-Leaf Clover";
		brojPoenaPredmeta[32] = 250;
		PREDMET_KOORDINATA_X[32] = -354.0f;
		PREDMET_KOORDINATA_Y[32] = -100f;
		gdeSeNalaziPredmet[32] = 0;
		
		
		imenaSvihPredmeta[33] = "Fly";
		brojPoenaPredmeta[33] = 250;
		PREDMET_KOORDINATA_X[33] = -355.0f;
		PREDMET_KOORDINATA_Y[33] = 367f;
		gdeSeNalaziPredmet[33] = 0;
		
		
		imenaSvihPredmeta[34] = "Blank Note";
		brojPoenaPredmeta[34] = 250;
		PREDMET_KOORDINATA_X[34] = 65.0f;
		PREDMET_KOORDINATA_Y[34] = -9f;
		gdeSeNalaziPredmet[34] = 0;
		
		
		imenaSvihPredmeta[35] = "Book";
		brojPoenaPredmeta[35] = 250;
		PREDMET_KOORDINATA_X[35] = -82.0f;
		PREDMET_KOORDINATA_Y[35] = -225f;
		gdeSeNalaziPredmet[35] = 0;
		
		
		imenaSvihPredmeta[36] = "Glasses";
		brojPoenaPredmeta[36] = 250;
		PREDMET_KOORDINATA_X[36] = -807.0f;
		PREDMET_KOORDINATA_Y[36] = -133f;
		gdeSeNalaziPredmet[36] = 0;
		
		
		imenaSvihPredmeta[37] = "CD";
		brojPoenaPredmeta[37] = 250;
		PREDMET_KOORDINATA_X[37] = -648.0f;
		PREDMET_KOORDINATA_Y[37] = -77f;
		gdeSeNalaziPredmet[37] = 0;
		
		
		imenaSvihPredmeta[38] = "Feather";
		brojPoenaPredmeta[38] = 250;
		PREDMET_KOORDINATA_X[38] = 706.0f;
		PREDMET_KOORDINATA_Y[38] = -80f;
		gdeSeNalaziPredmet[38] = 0;
		
		
		imenaSvihPredmeta[39] = "Belgian Waffle";
		brojPoenaPredmeta[39] = 250;
		PREDMET_KOORDINATA_X[39] = -71.0f;
		PREDMET_KOORDINATA_Y[39] = 281f;
		gdeSeNalaziPredmet[39] = 0;
		
		
		imenaSvihPredmeta[40] = "Chocolate";
		brojPoenaPredmeta[40] = 100;
		PREDMET_KOORDINATA_X[40] = 83.0f;
		PREDMET_KOORDINATA_Y[40] = 98f;
		gdeSeNalaziPredmet[40] = 0;
		
		
		imenaSvihPredmeta[41] = "Icicle";
		brojPoenaPredmeta[41] = 400;
		PREDMET_KOORDINATA_X[41] = -363.0f;
		PREDMET_KOORDINATA_Y[41] = 278f;
		gdeSeNalaziPredmet[41] = 0;
		
		
		imenaSvihPredmeta[42] = "Safety Pin";
		brojPoenaPredmeta[42] = 400;
		PREDMET_KOORDINATA_X[42] = -780.0f;
		PREDMET_KOORDINATA_Y[42] = -74f;
		gdeSeNalaziPredmet[42] = 0;
		
		
		imenaSvihPredmeta[43] = "Bone";
		brojPoenaPredmeta[43] = 400;
		PREDMET_KOORDINATA_X[43] = 620.0f;
		PREDMET_KOORDINATA_Y[43] = -218f;
		gdeSeNalaziPredmet[43] = 0;
		
		
		imenaSvihPredmeta[44] = "Matchstick";
		brojPoenaPredmeta[44] = 250;
		PREDMET_KOORDINATA_X[44] = 127.0f;
		PREDMET_KOORDINATA_Y[44] = 212.5f;
		gdeSeNalaziPredmet[44] = 0;
		
		
		imenaSvihPredmeta[45] = "Coffee Machine";
		brojPoenaPredmeta[45] = 100;
		PREDMET_KOORDINATA_X[45] = 123.0f;
		PREDMET_KOORDINATA_Y[45] = 149.5f;
		// From index 45 through 59 gdeSeNalaziPredmet is 1 instead of 0. Otherwise this method
		// writes these entries exactly as it writes items 0 to 44, so the flag value is the only
		// per-item difference set here.
		gdeSeNalaziPredmet[45] = 1;
		
		
		imenaSvihPredmeta[46] = "Lipstick";
		brojPoenaPredmeta[46] = 100;
		PREDMET_KOORDINATA_X[46] = 428.0f;
		PREDMET_KOORDINATA_Y[46] = -185f;
		gdeSeNalaziPredmet[46] = 1;
		
		
		imenaSvihPredmeta[47] = "Women's Bag";
		brojPoenaPredmeta[47] = 250;
		PREDMET_KOORDINATA_X[47] = 152.0f;
		PREDMET_KOORDINATA_Y[47] = -185f;
		gdeSeNalaziPredmet[47] = 1;
		
		
		imenaSvihPredmeta[48] = "Clock";
		brojPoenaPredmeta[48] = 250;
		PREDMET_KOORDINATA_X[48] = 269.0f;
		PREDMET_KOORDINATA_Y[48] = 146f;
		gdeSeNalaziPredmet[48] = 1;
		
		
		imenaSvihPredmeta[49] = "Clothes Button";
		brojPoenaPredmeta[49] = 250;
		PREDMET_KOORDINATA_X[49] = 334.0f;
		PREDMET_KOORDINATA_Y[49] = -70f;
		gdeSeNalaziPredmet[49] = 1;
		
		
		imenaSvihPredmeta[50] = "Seahorse";
		brojPoenaPredmeta[50] = 250;
		PREDMET_KOORDINATA_X[50] = 260.0f;
		PREDMET_KOORDINATA_Y[50] = -190f;
		gdeSeNalaziPredmet[50] = 1;
		
		
		imenaSvihPredmeta[51] = "Belt";
		brojPoenaPredmeta[51] = 400;
		PREDMET_KOORDINATA_X[51] = -95.0f;
		PREDMET_KOORDINATA_Y[51] = 14f;
		gdeSeNalaziPredmet[51] = 1;
		
		
		imenaSvihPredmeta[52] = "Gloves";
		brojPoenaPredmeta[52] = 100;
		PREDMET_KOORDINATA_X[52] = -196.0f;
		PREDMET_KOORDINATA_Y[52] = 168f;
		gdeSeNalaziPredmet[52] = 1;
		
		
		imenaSvihPredmeta[53] = "Cocktail";
		brojPoenaPredmeta[53] = 100;
		PREDMET_KOORDINATA_X[53] = 186.0f;
		PREDMET_KOORDINATA_Y[53] = -50f;
		gdeSeNalaziPredmet[53] = 1;
		
		
		imenaSvihPredmeta[54] = "Boot";
		brojPoenaPredmeta[54] = 250;
		PREDMET_KOORDINATA_X[54] = -398.0f;
		PREDMET_KOORDINATA_Y[54] = -151f;
		gdeSeNalaziPredmet[54] = 1;
		
		
		imenaSvihPredmeta[55] = "Spider";
		brojPoenaPredmeta[55] = 400;
		PREDMET_KOORDINATA_X[55] = 49.0f;
		PREDMET_KOORDINATA_Y[55] = -39f;
		gdeSeNalaziPredmet[55] = 1;
		
		
		imenaSvihPredmeta[56] = "Rose";
		brojPoenaPredmeta[56] = 400;
		PREDMET_KOORDINATA_X[56] = 108.0f;
		PREDMET_KOORDINATA_Y[56] = 32f;
		gdeSeNalaziPredmet[56] = 1;
		
		
		imenaSvihPredmeta[57] = "Crown";
		brojPoenaPredmeta[57] = 250;
		PREDMET_KOORDINATA_X[57] = -315.0f;
		PREDMET_KOORDINATA_Y[57] = 262f;
		gdeSeNalaziPredmet[57] = 1;
		
		
		imenaSvihPredmeta[58] = "Daisy";
		brojPoenaPredmeta[58] = 400;
		PREDMET_KOORDINATA_X[58] = 3.0f;
		PREDMET_KOORDINATA_Y[58] = -152f;
		gdeSeNalaziPredmet[58] = 1;
		
		
		imenaSvihPredmeta[59] = "Wi-Fi Icon";
		brojPoenaPredmeta[59] = 400;
		PREDMET_KOORDINATA_X[59] = 10.0f;
		PREDMET_KOORDINATA_Y[59] = -282f;
		gdeSeNalaziPredmet[59] = 1;
		
		
		
		
		
		
		
		
		// The port gets a single base position. Its zoomed and current values are derived from
		// these two fields further down, so they must be assigned before those lines run.
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X = 197.5f;
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y = 103f;
		
    	
    	// Zoomed coordinates are exactly twice the base coordinates, and the current position
    	// starts at the base. For example, index 0 at (453, 59) gets zoomed (906, 118) and current
    	// (453, 59). These loops read the literals above, so they must follow all of them.
    	for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
    	{
			PREDMET_UVECAN_KOORDINATA_X[i] = 2.0f*PREDMET_KOORDINATA_X[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2.0f*PREDMET_KOORDINATA_Y[i];
			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}
		


		// Applies the same derivation to the remaining indices up to UKUPAN_BROJ_PREDMETA.
		// Provided the main-picture count does not exceed the total, the two loops together cover
		// each index from 0 to UKUPAN_BROJ_PREDMETA − 1 exactly once.
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; ++i)
		{
			PREDMET_UVECAN_KOORDINATA_X[i] = 2.0f*PREDMET_KOORDINATA_X[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2.0f*PREDMET_KOORDINATA_Y[i];
			
			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}
		
		
		
		// The port follows the same doubling rule, so base (197.5, 103) gives zoomed (395, 206),
		// while its current position starts at the unzoomed base.
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = 2.0f*PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = 2.0f*PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
		
		
		aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
		
		




		// Lays out 12 label slots as 4 columns by 3 rows. Column i has X = -810 + 415·i, which
		// gives -810, -395, 20 and 435. The slot index 3·i + row keeps one column's three rows
		// adjacent, so slots 0–2 are column 0 and slots 9–11 are column 3. Both TEXT_PREDMETA
		// arrays therefore need at least 12 entries.
		for(int i=0;i<4;++i)
		{
			TEXT_PREDMETA_KOORDINATA_X[3*i+0] = -810.0f + 415.0f*i;
			TEXT_PREDMETA_KOORDINATA_Y[3*i+0] = -450.0f;	// Postoje 3 reda naziva predmeta i svaki sledeci je red, je iznad predhodnog.
															// Granice 1. reda naziva predmeta: [-450f,-425f]
			
			
			TEXT_PREDMETA_KOORDINATA_X[3*i+1] = -810.0f + 415.0f*i;
			TEXT_PREDMETA_KOORDINATA_Y[3*i+1] = -500.0f;	// Granice 2. reda naziva predmeta: [-500f,-475f]

			TEXT_PREDMETA_KOORDINATA_X[3*i+2] = -810.0f + 415.0f*i;
			TEXT_PREDMETA_KOORDINATA_Y[3*i+2] = -550.0f;	// Granice 3. reda naziva predmeta: [-550f,-525f]
		}
		

		
		
		
		
		
		

		// In the first range a point starts exactly on its item and doubles when zoomed, like the
		// item does. For example, a point for index 0 starts at (453, 59) with zoomed (906, 118).
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; ++i)
		{
			POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
			POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
			
			
			POEN_UVECAN_KOORDINATA_X[i] = 2.0f*POEN_KOORDINATA_X[i];
			POEN_UVECAN_KOORDINATA_Y[i] = 2.0f*POEN_KOORDINATA_Y[i];
			
			
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
		}
		

		
		// In the remaining range the point is shifted by KRAJNJA_POZICIJA_X/Y_SKRIVENE_POZADINE,
		// so those fields must already hold their final values when this method runs. Here the
		// zoomed value equals the unzoomed one, because the multiplier is 1.0 rather than the 2.0
		// used for items and first-range points.
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i < UKUPAN_BROJ_PREDMETA; ++i)
		{
			POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i] +
										KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i] +
										KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
			
			POEN_UVECAN_KOORDINATA_X[i] = 1.0f*POEN_KOORDINATA_X[i];
			POEN_UVECAN_KOORDINATA_Y[i] = 1.0f*POEN_KOORDINATA_Y[i];
			
			
			
			
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
		}
		
		


		
		
		// Racunamo koliko sekundi ce biti potrebno bacenom poenu da stigne do
		// target-a.
		//
		
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;++i)
		{
			// The raw time is the straight-line pixel distance from the point to the fixed target
			// (-887, 491), divided by BRZINA_POMERANJA_POENA. For a point at (453, 59) the
			// differences are 1340 and -432, giving sqrt(1795600 + 186624) ≈ 1407.9 pixels. This
			// loop reads POEN_KOORDINATA, so it must run after both point loops above.
			float razlikaXKoordinate = POEN_KOORDINATA_X[i] - (-887.0f);
			float razlikaYKoordinate = POEN_KOORDINATA_Y[i] - 491.0f;
			
			float duzinaUPikselima = Mathf.Sqrt(
												razlikaXKoordinate*razlikaXKoordinate +
												razlikaYKoordinate*razlikaYKoordinate);
			
			
			// This raw value is only held until the next statement overwrites it with the
			// stretched one. For example, a raw 2.5 seconds becomes 0.2 × (1.5 + 2.5) = 0.8
			// seconds, and a raw 0 becomes 0.3 seconds.
			vremeAnimiranjaPoena[i] = duzinaUPikselima/Level01.BRZINA_POMERANJA_POENA;
			
			
			// The raw time is stretched, not used as is: it becomes
			// 0.2 times (1.5 + raw time). The 1.5 keeps
			// even a point that starts right at the target from getting a zero duration.
			vremeAnimiranjaPoena[i] = 0.2f*
										(1.5f + vremeAnimiranjaPoena[i]);
		}
		
		
		// Each point owns a block of MAX_BROJ_ZVEZDICA_PO_POENU consecutive star slots starting at
		// MAX_BROJ_ZVEZDICA_PO_POENU·i. With 5 stars per point, point 2 would use slots 10–14. The
		// star arrays therefore need at least UKUPAN_BROJ_PREDMETA × MAX_BROJ_ZVEZDICA_PO_POENU
		// entries.
		for(int i=0; i<UKUPAN_BROJ_PREDMETA; ++i)
		{
			for(int j=0;j<Level01.MAX_BROJ_ZVEZDICA_PO_POENU;++j)
			{
				// Every star in a block starts on its point's base position, so all stars of one
				// point begin stacked at the same spot.
				ZVEZDICA_POEN_KOORDINATA_X[Level01.MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = POEN_KOORDINATA_X[i];
				ZVEZDICA_POEN_KOORDINATA_Y[Level01.MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = POEN_KOORDINATA_Y[i];
				
				// Stars copy the point's zoomed value rather than doubling their own base. They
				// therefore inherit the 1.0 multiplier for points past the main-picture range and
				// the 2.0 multiplier before it.
				ZVEZDICA_POEN_UVECAN_KOORDINATA_X[Level01.MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = POEN_UVECAN_KOORDINATA_X[i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[Level01.MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = POEN_UVECAN_KOORDINATA_Y[i];
				
				// Copied from the point's current position, which at this moment still equals the
				// base POEN coordinates just computed. That keeps stars and points in step, as
				// long as nothing moves the points before this loop.
				aktuelnaPozicijaXZvezdicaPoen[Level01.MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = aktuelnaPozicijaXPoen[i];
				aktuelnaPozicijaYZvezdicaPoen[Level01.MAX_BROJ_ZVEZDICA_PO_POENU*i+j] = aktuelnaPozicijaYPoen[i];
			}
		}
    }	// Kraj metode 'PreuzmiPocetnePozicijePredmeta'
}
