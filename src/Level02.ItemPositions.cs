/*
 * Fills the per-item tables of Level02 for all sixty items, indexes 0 through 59. Each item gets a
 * name, a brojPoenaPredmeta value, a base X/Y position and a gdeSeNalaziPredmet flag: 0 for
 * indexes 0–44 and 1 for 45–59. From those bases it derives doubled positions, current positions,
 * POEN positions with their own doubled and current copies, a per-item animation time and star
 * positions. The port gets the same base, doubled and current treatment, and twelve text slots are
 * set on a fixed grid. The steps must run in this order because later tables are copied from ones
 * filled earlier.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public partial class Level02 : MonoBehaviour
{
	/// <summary>
	/// Writes only into fields of the class, so every array must already be allocated. Item arrays
	/// need at least UKUPAN_BROJ_PREDMETA entries, the star arrays MAX_BROJ_ZVEZDICA_PO_POENU times
	/// that, and the text arrays twelve. KRAJNJA_POZICIJA_X/Y_SKRIVENE_POZADINE must hold their
	/// final values before the call, because the second POEN loop reads them.
	/// </summary>
	public void PreuzmiPocetnePozicijePredmeta() {
	
		// Each entry sets the same four things at one index: name, brojPoenaPredmeta (100, 250 or
		// 400 here), base X/Y and gdeSeNalaziPredmet. Later loops read only the coordinates, so an
		// entry's position can be moved by editing just its X/Y pair.
		imenaSvihPredmeta[0] = "Crayon";
		brojPoenaPredmeta[0] = 250;
		PREDMET_KOORDINATA_X[0] = 499; PREDMET_KOORDINATA_Y[0] = -3;
		// Every entry from 0 to 44 gets flag 0. The split loops below use
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI as the boundary between this group
		// and the next, not this flag.
		gdeSeNalaziPredmet[0] = 0;
		
		imenaSvihPredmeta[1] = "Fork";
		brojPoenaPredmeta[1] = 400;
		PREDMET_KOORDINATA_X[1] = -255; PREDMET_KOORDINATA_Y[1] = 13;
		gdeSeNalaziPredmet[1] = 0;
		
		imenaSvihPredmeta[2] = "Lighter";
		brojPoenaPredmeta[2] = 250;
		PREDMET_KOORDINATA_X[2] = -812; PREDMET_KOORDINATA_Y[2] = -48;
		gdeSeNalaziPredmet[2] = 0;
		
		imenaSvihPredmeta[3] = "Paddle";
		brojPoenaPredmeta[3] = 250;
		PREDMET_KOORDINATA_X[3] = -25; PREDMET_KOORDINATA_Y[3] = 133;
		gdeSeNalaziPredmet[3] = 0;
		
		imenaSvihPredmeta[4] = "Metal Nail";
		brojPoenaPredmeta[4] = 400;
		PREDMET_KOORDINATA_X[4] = 882; PREDMET_KOORDINATA_Y[4] = -97;
		gdeSeNalaziPredmet[4] = 0;
		
		imenaSvihPredmeta[5] = "Ice Axe";
		brojPoenaPredmeta[5] = 250;
		PREDMET_KOORDINATA_X[5] = 947; PREDMET_KOORDINATA_Y[5] = 164;
		gdeSeNalaziPredmet[5] = 0;
		
		imenaSvihPredmeta[6] = "Chess Figure";
		brojPoenaPredmeta[6] = 250;
		PREDMET_KOORDINATA_X[6] = 299; PREDMET_KOORDINATA_Y[6] = -113;
		gdeSeNalaziPredmet[6] = 0;
		
		imenaSvihPredmeta[7] = "Dart";
		brojPoenaPredmeta[7] = 250;
		PREDMET_KOORDINATA_X[7] = -509; PREDMET_KOORDINATA_Y[7] = -124;
		gdeSeNalaziPredmet[7] = 0;
		
		imenaSvihPredmeta[8] = "Croissant";
		brojPoenaPredmeta[8] = 400;
		PREDMET_KOORDINATA_X[8] = 80; PREDMET_KOORDINATA_Y[8] = 141;
		gdeSeNalaziPredmet[8] = 0;
		
		imenaSvihPredmeta[9] = "Boxing Gloves";
		brojPoenaPredmeta[9] = 400;
		PREDMET_KOORDINATA_X[9] = -343; PREDMET_KOORDINATA_Y[9] = -83;
		gdeSeNalaziPredmet[9] = 0;
		
		imenaSvihPredmeta[10] = "Dinosaur";
		brojPoenaPredmeta[10] = 250;
		PREDMET_KOORDINATA_X[10] = 779; PREDMET_KOORDINATA_Y[10] = -248;
		gdeSeNalaziPredmet[10] = 0;
		
		imenaSvihPredmeta[11] = "Microphone";
		brojPoenaPredmeta[11] = 250;
		PREDMET_KOORDINATA_X[11] = -131; PREDMET_KOORDINATA_Y[11] = -59;
		gdeSeNalaziPredmet[11] = 0;
		
		imenaSvihPredmeta[12] = "Diamond";
		brojPoenaPredmeta[12] = 250;
		PREDMET_KOORDINATA_X[12] = -687 ; PREDMET_KOORDINATA_Y[12] = 190;
		gdeSeNalaziPredmet[12] = 0;
		
		imenaSvihPredmeta[13] = "Handsaw";
		brojPoenaPredmeta[13] = 250;
		PREDMET_KOORDINATA_X[13] = -16; PREDMET_KOORDINATA_Y[13] = -210;
		gdeSeNalaziPredmet[13] = 0;
		
		imenaSvihPredmeta[14] = "Carton Box";
		brojPoenaPredmeta[14] = 400;
		PREDMET_KOORDINATA_X[14] = 688; PREDMET_KOORDINATA_Y[14] = -112;
		gdeSeNalaziPredmet[14] = 0;
		
		imenaSvihPredmeta[15] = "Balloon";
		brojPoenaPredmeta[15] = 100;
		PREDMET_KOORDINATA_X[15] = 177; PREDMET_KOORDINATA_Y[15] = 299;
		gdeSeNalaziPredmet[15] = 0;
		
		imenaSvihPredmeta[16] = "Bottle Opener";
		brojPoenaPredmeta[16] = 400;
		PREDMET_KOORDINATA_X[16] = 942; PREDMET_KOORDINATA_Y[16] = -75;
		gdeSeNalaziPredmet[16] = 0;
		
		imenaSvihPredmeta[17] = "Bowling Pin";
		brojPoenaPredmeta[17] = 100;
		PREDMET_KOORDINATA_X[17] = -953; PREDMET_KOORDINATA_Y[17] = -253;
		gdeSeNalaziPredmet[17] = 0;
		
		imenaSvihPredmeta[18] = "Playing Card";
		brojPoenaPredmeta[18] = 250;
		PREDMET_KOORDINATA_X[18] = 299;  PREDMET_KOORDINATA_Y[18] = 175;
		gdeSeNalaziPredmet[18] = 0;
		
		imenaSvihPredmeta[19] = "Spinner";
		brojPoenaPredmeta[19] = 250;
		PREDMET_KOORDINATA_X[19] = 294; PREDMET_KOORDINATA_Y[19] = 358;
		gdeSeNalaziPredmet[19] = 0;
		
		imenaSvihPredmeta[20] = "Anchor";
		brojPoenaPredmeta[20] = 400;
		PREDMET_KOORDINATA_X[20] = -348; PREDMET_KOORDINATA_Y[20] = 497;
		gdeSeNalaziPredmet[20] = 0;
		
		imenaSvihPredmeta[21] = "Bell";
		brojPoenaPredmeta[21] = 100;
		PREDMET_KOORDINATA_X[21] = 618; PREDMET_KOORDINATA_Y[21] = 422;
		gdeSeNalaziPredmet[21] = 0;
		
		imenaSvihPredmeta[22] = "Treble Clef";
		brojPoenaPredmeta[22] = 400;
		PREDMET_KOORDINATA_X[22] = -934; PREDMET_KOORDINATA_Y[22] = 160;
		gdeSeNalaziPredmet[22] = 0;
		
		imenaSvihPredmeta[23] = "Parachute";
		brojPoenaPredmeta[23] = 100;
		PREDMET_KOORDINATA_X[23] = -610; PREDMET_KOORDINATA_Y[23] = 320;
		gdeSeNalaziPredmet[23] = 0;
		
		imenaSvihPredmeta[24] = "Electric Fan";
		brojPoenaPredmeta[24] = 250;
		PREDMET_KOORDINATA_X[24] = 294; PREDMET_KOORDINATA_Y[24] = 498;
		gdeSeNalaziPredmet[24] = 0;
		
		imenaSvihPredmeta[25] = "Pinecone";
		brojPoenaPredmeta[25] = 250;
		PREDMET_KOORDINATA_X[25] = -118; PREDMET_KOORDINATA_Y[25] = 195;
		gdeSeNalaziPredmet[25] = 0;
		
		imenaSvihPredmeta[26] = "Shuttlecock";
		brojPoenaPredmeta[26] = 250;
		PREDMET_KOORDINATA_X[26] = -338; PREDMET_KOORDINATA_Y[26] = 127;
		gdeSeNalaziPredmet[26] = 0;
		
		imenaSvihPredmeta[27] = "Phone";
		brojPoenaPredmeta[27] = 250;
		PREDMET_KOORDINATA_X[27] = -950; PREDMET_KOORDINATA_Y[27] = -81;
		gdeSeNalaziPredmet[27] = 0;
		
		imenaSvihPredmeta[28] = "Lifesaver";
		brojPoenaPredmeta[28] = 250;
		PREDMET_KOORDINATA_X[28] = 949; PREDMET_KOORDINATA_Y[28] = 500;
		gdeSeNalaziPredmet[28] = 0;
		
		imenaSvihPredmeta[29] = "Cookie"; 
		brojPoenaPredmeta[29] = 250;
		PREDMET_KOORDINATA_X[29] = 424; PREDMET_KOORDINATA_Y[29] = -92;
		gdeSeNalaziPredmet[29] = 0;
		
		imenaSvihPredmeta[30] = "Magnifying Glass";
		brojPoenaPredmeta[30] = 250;
		PREDMET_KOORDINATA_X[30] = 221; PREDMET_KOORDINATA_Y[30] = -90;
		gdeSeNalaziPredmet[30] = 0;
		
		imenaSvihPredmeta[31] = "Chalk";
		brojPoenaPredmeta[31] = 400;
		PREDMET_KOORDINATA_X[31] = -577; PREDMET_KOORDINATA_Y[31] = -120;
		gdeSeNalaziPredmet[31] = 0;
		
		imenaSvihPredmeta[32] = "Claw Mark";
		brojPoenaPredmeta[32] = 400;
		PREDMET_KOORDINATA_X[32] = 570; PREDMET_KOORDINATA_Y[32] = -70;
		gdeSeNalaziPredmet[32] = 0;
		
		imenaSvihPredmeta[33] = "Razor Blade";
		brojPoenaPredmeta[33] = 400;
		PREDMET_KOORDINATA_X[33] = -940; PREDMET_KOORDINATA_Y[33] = 497;
		gdeSeNalaziPredmet[33] = 0;
		
		imenaSvihPredmeta[34] = "Horseshoe";
		brojPoenaPredmeta[34] = 400;
		PREDMET_KOORDINATA_X[34] = -824; PREDMET_KOORDINATA_Y[34] = 314;
		gdeSeNalaziPredmet[34] = 0;
		
		imenaSvihPredmeta[35] = "Wallet";
		brojPoenaPredmeta[35] = 400;
		PREDMET_KOORDINATA_X[35] = -688; PREDMET_KOORDINATA_Y[35] = -276;
		gdeSeNalaziPredmet[35] = 0;
		
		imenaSvihPredmeta[36] = "Mushroom";
		brojPoenaPredmeta[36] = 250;
		PREDMET_KOORDINATA_X[36] = 774; PREDMET_KOORDINATA_Y[36] = -107;
		gdeSeNalaziPredmet[36] = 0;
		
		imenaSvihPredmeta[37] = "Flag";
		brojPoenaPredmeta[37] = 100;
		PREDMET_KOORDINATA_X[37] = -506; PREDMET_KOORDINATA_Y[37] = 41;
		gdeSeNalaziPredmet[37] = 0;
		
		imenaSvihPredmeta[38] = "Compass";
		brojPoenaPredmeta[38] = 250;
		PREDMET_KOORDINATA_X[38] = -565; PREDMET_KOORDINATA_Y[38] = -346;
		gdeSeNalaziPredmet[38] = 0;
		
		imenaSvihPredmeta[39] = "A Slice Of Bread";
		brojPoenaPredmeta[39] = 250;
		PREDMET_KOORDINATA_X[39] = 947; PREDMET_KOORDINATA_Y[39] = -225;
		gdeSeNalaziPredmet[39] = 0;
		
		imenaSvihPredmeta[40] = "Moustache";
		brojPoenaPredmeta[40] = 250;
		PREDMET_KOORDINATA_X[40] = -22; PREDMET_KOORDINATA_Y[40] = 498;
		gdeSeNalaziPredmet[40] = 0;
		
		imenaSvihPredmeta[41] = "Fishing Pole";
		brojPoenaPredmeta[41] = 250;
		PREDMET_KOORDINATA_X[41] = 298; PREDMET_KOORDINATA_Y[41] = -308;
		gdeSeNalaziPredmet[41] = 0;
		
		imenaSvihPredmeta[42] = "Speedometer";
		brojPoenaPredmeta[42] = 250;
		PREDMET_KOORDINATA_X[42] = 605; PREDMET_KOORDINATA_Y[42] = 259;
		gdeSeNalaziPredmet[42] = 0;
		
		imenaSvihPredmeta[43] = "Hat";
		brojPoenaPredmeta[43] = 400;
		PREDMET_KOORDINATA_X[43] = -600; PREDMET_KOORDINATA_Y[43] = -224;
		gdeSeNalaziPredmet[43] = 0;
		
		imenaSvihPredmeta[44] = "Ladder";
		brojPoenaPredmeta[44] = 400;
		PREDMET_KOORDINATA_X[44] = 605; PREDMET_KOORDINATA_Y[44] = 190;
		gdeSeNalaziPredmet[44] = 0;
		
		//Ovde krece region na redove od 45-59
		
		imenaSvihPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = "Broom";
		// The Broom slot is indexed by UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, the
		// same bound every split loop below starts its second range at. Broom is therefore always
		// the first entry handled as part of the second group. The entries after it are written at
		// the literal indexes 46 to 59.
		brojPoenaPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 400;
		PREDMET_KOORDINATA_X[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 5; PREDMET_KOORDINATA_Y[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 261;
		// Entries from here through 59 carry flag 1. Their POEN positions are later shifted by the
		// KRAJNJA_POZICIJA offsets instead of matching the item position.
		gdeSeNalaziPredmet[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 1;
		
		imenaSvihPredmeta[46] = "Chain";
		brojPoenaPredmeta[46] = 250;
		PREDMET_KOORDINATA_X[46] = -31; PREDMET_KOORDINATA_Y[46] = 171;
		gdeSeNalaziPredmet[46] = 1;
		
		imenaSvihPredmeta[47] = "Skateboard";
		brojPoenaPredmeta[47] = 250;
		PREDMET_KOORDINATA_X[47] = -359; PREDMET_KOORDINATA_Y[47] = -116;
		gdeSeNalaziPredmet[47] = 1;
		
		imenaSvihPredmeta[48] = "Ballpoint Pen";
		brojPoenaPredmeta[48] = 400;
		PREDMET_KOORDINATA_X[48] = -149; PREDMET_KOORDINATA_Y[48] = -251;
		gdeSeNalaziPredmet[48] = 1;
		
		imenaSvihPredmeta[49] = "Coffee Bean";
		brojPoenaPredmeta[49] = 400;
		PREDMET_KOORDINATA_X[49] = 469; PREDMET_KOORDINATA_Y[49] = 248;
		gdeSeNalaziPredmet[49] = 1;
		
		imenaSvihPredmeta[50] = "Watch";
		brojPoenaPredmeta[50] = 250;
		PREDMET_KOORDINATA_X[50] = -121; PREDMET_KOORDINATA_Y[50] = -121;
		gdeSeNalaziPredmet[50] = 1;
		
		imenaSvihPredmeta[51] = "Padlock";
		brojPoenaPredmeta[51] = 250;
		PREDMET_KOORDINATA_X[51] = 372; PREDMET_KOORDINATA_Y[51] = -226;
		gdeSeNalaziPredmet[51] = 1;
		
		imenaSvihPredmeta[52] = "Hammer";
		brojPoenaPredmeta[52] = 250;
		PREDMET_KOORDINATA_X[52] = -180; PREDMET_KOORDINATA_Y[52] = 106;
		gdeSeNalaziPredmet[52] = 1;
		
		imenaSvihPredmeta[53] = "Broccoli";
		brojPoenaPredmeta[53] = 400;
		PREDMET_KOORDINATA_X[53] = -213; PREDMET_KOORDINATA_Y[53] = 188;
		gdeSeNalaziPredmet[53] = 1;
		
		imenaSvihPredmeta[54] = "Tennis Ball";
		brojPoenaPredmeta[54] = 250;
		PREDMET_KOORDINATA_X[54] = -140; PREDMET_KOORDINATA_Y[54] = 72;
		gdeSeNalaziPredmet[54] = 1;
		
		imenaSvihPredmeta[55] = "Statue Of Liberty";
		brojPoenaPredmeta[55] = 100;
		PREDMET_KOORDINATA_X[55] = -425; PREDMET_KOORDINATA_Y[55] = -23;
		gdeSeNalaziPredmet[55] = 1;
		
		imenaSvihPredmeta[56] = "Headphones";
		brojPoenaPredmeta[56] = 250;
		PREDMET_KOORDINATA_X[56] = 257; PREDMET_KOORDINATA_Y[56] = -247;
		gdeSeNalaziPredmet[56] = 1;
		
		imenaSvihPredmeta[57] = "Recycle Bin";
		brojPoenaPredmeta[57] = 100;
		PREDMET_KOORDINATA_X[57] = 466; PREDMET_KOORDINATA_Y[57] = -272;
		gdeSeNalaziPredmet[57] = 1;
		
		imenaSvihPredmeta[58] = "Audio Speaker";
		brojPoenaPredmeta[58] = 250;
		PREDMET_KOORDINATA_X[58] = 117; PREDMET_KOORDINATA_Y[58] = -232;
		gdeSeNalaziPredmet[58] = 1;
		
		imenaSvihPredmeta[59] = "Ice Cream";
		brojPoenaPredmeta[59] = 250;
		PREDMET_KOORDINATA_X[59] = -238; PREDMET_KOORDINATA_Y[59] = -111;
		gdeSeNalaziPredmet[59] = 1;
		
		// The port keeps its own scalar fields instead of an array slot. It goes through the same
		// base, doubled and current steps as an item, further down. Its X is fractional, so its
		// doubled value comes out whole: 62.5 becomes 125, and -78 becomes -156.
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X = +62.5f;
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y = -78;
		
       
		// Every doubled coordinate is exactly twice the base. For example, Crayon at (499, -3)
		// becomes (998, -6). The current position starts equal to the base, so any code that moves
		// items during play begins from the unscaled layout.
		for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++) {
			PREDMET_UVECAN_KOORDINATA_X[i] = 2.0f * PREDMET_KOORDINATA_X[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2.0f * PREDMET_KOORDINATA_Y[i];
			
			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}
		
		// Same body as the loop above, run over the second range. Together the two loops cover
		// every index from 0 to UKUPAN_BROJ_PREDMETA - 1 once each.
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++) {
			PREDMET_UVECAN_KOORDINATA_X[i] = 2.0f * PREDMET_KOORDINATA_X[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2.0f * PREDMET_KOORDINATA_Y[i];
			
			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}
		
		// Computed from the port base values assigned just above, so those assignments must come
		// first.
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = 2.0f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X ;
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = 2.0f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y ;
		
		aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
	
		// Twelve text slots form four columns of three rows. The columns sit at X = -810, -395, 20
		// and 435, 415 apart. The rows sit at Y = -450, -500 and -550, 50 apart. Slot k lands in
		// column k / 3 and row k % 3; slot 7, for example, gets (20, -500).
		TEXT_PREDMETA_KOORDINATA_X[0] = -810; TEXT_PREDMETA_KOORDINATA_Y[0] = -450;
		TEXT_PREDMETA_KOORDINATA_X[1] = -810; TEXT_PREDMETA_KOORDINATA_Y[1] = -500;
		TEXT_PREDMETA_KOORDINATA_X[2] = -810; TEXT_PREDMETA_KOORDINATA_Y[2] = -550;
	
		TEXT_PREDMETA_KOORDINATA_X[3] = -395; TEXT_PREDMETA_KOORDINATA_Y[3] = -450;
		TEXT_PREDMETA_KOORDINATA_X[4] = -395; TEXT_PREDMETA_KOORDINATA_Y[4] = -500;
		TEXT_PREDMETA_KOORDINATA_X[5] = -395; TEXT_PREDMETA_KOORDINATA_Y[5] = -550;
	
		TEXT_PREDMETA_KOORDINATA_X[6] = 20 ; TEXT_PREDMETA_KOORDINATA_Y[6] = -450;
		TEXT_PREDMETA_KOORDINATA_X[7] = 20 ; TEXT_PREDMETA_KOORDINATA_Y[7] = -500;
		TEXT_PREDMETA_KOORDINATA_X[8] = 20 ; TEXT_PREDMETA_KOORDINATA_Y[8] = -550;
	
		TEXT_PREDMETA_KOORDINATA_X[9] = 435 ; TEXT_PREDMETA_KOORDINATA_Y[9] = -450;
		TEXT_PREDMETA_KOORDINATA_X[10] = 435; TEXT_PREDMETA_KOORDINATA_Y[10] = -500;
		TEXT_PREDMETA_KOORDINATA_X[11] = 435; TEXT_PREDMETA_KOORDINATA_Y[11] = -550;
		
		
		// For the first group, each POEN position starts exactly on its item. Its doubled copy
		// scales the same way as the item's, so both stay aligned in the doubled layout.
		for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++) {
			POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
			POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
			
			POEN_UVECAN_KOORDINATA_X[i] = 2.0f * POEN_KOORDINATA_X[i];
			POEN_UVECAN_KOORDINATA_Y[i] = 2.0f * POEN_KOORDINATA_Y[i];
			
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
		}
		
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA ;i++) {
			// For the second group, the POEN position is the item position plus the
			// KRAJNJA_POZICIJA offset, as read at call time. Broom at (5, 261), for example, ends
			// up at (5 + offset X, 261 + offset Y).
			POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i] + KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i] + KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
			
			// The factor here is 1.0, so for this group the doubled POEN copy equals the offset
			// position unchanged, unlike the doubling used for the first group.
			POEN_UVECAN_KOORDINATA_X[i] = 1.0f * POEN_KOORDINATA_X[i];
			POEN_UVECAN_KOORDINATA_Y[i] = 1.0f * POEN_KOORDINATA_Y[i];
			
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
		}
			
		
		// Scratch values reused on every pass of the loop below. Only the final time per item is
		// kept.
		float razlikaX, razlikaY;
		float razlikaTotal;
		
		
		// Runs over every item after both POEN loops, so each distance uses the final POEN
		// position, including the second group's offset. The fixed point it measures from is
		// (-887, 491).
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++) {
			razlikaX = (POEN_KOORDINATA_X[i] - (-887));
			razlikaY = (POEN_KOORDINATA_Y[i] - (+491));
			
			// Straight-line distance. For Crayon, POEN (499, -3) gives dx = 1386 and dy = -494, so
			// sqrt(1386² + 494²) = sqrt(2165032) ≈ 1471.4.
			razlikaTotal = (float) Mathf.Sqrt(razlikaX*razlikaX + razlikaY * razlikaY);
			
			vremeAnimiranjaPoena[i] = (float)(razlikaTotal/BRZINA_POMERANJA_POENA);
			// Replaces the raw travel time t with 0.2 * (1.5 + t). A POEN sitting exactly on the
			// fixed point therefore still gets 0.3. Every further unit of distance adds 0.2 /
			// BRZINA_POMERANJA_POENA, so Crayon's time is 0.3 + 0.2 * 1471.4 /
			// BRZINA_POMERANJA_POENA.
			vremeAnimiranjaPoena[i] = 0.2f * (1.5f + vremeAnimiranjaPoena[i]);
		}
		
		// Must run after the POEN loops, because it copies their base, doubled and current
		// positions.
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++) {
			for(int j=0;j<MAX_BROJ_ZVEZDICA_PO_POENU;j++) {
				// The star arrays are a flattened two-level table. Item i owns the
				// MAX_BROJ_ZVEZDICA_PO_POENU consecutive slots starting at
				// MAX_BROJ_ZVEZDICA_PO_POENU * i. Every star of an item starts stacked on that
				// item's POEN position, in all three of its coordinate sets.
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
