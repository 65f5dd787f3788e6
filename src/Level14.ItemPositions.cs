/*
 * Fills the parallel arrays of Level14 with starting data for 60 items, indices 0 to 59. Each item
 * gets a name, a point value, a base position and a location flag: 0 for indices 0 to 44 and 1 for
 * indices 45 to 59. The method then builds every other position from those base positions. These
 * are doubled positions, current positions, the hidden-background port, text slots, point markers
 * and their animation times, and the star positions for each marker. The steps must run in the
 * order written, because each later block reads arrays filled by an earlier one.
 */
using UnityEngine;

public partial class Level14 : MonoBehaviour {


	/// <summary>
	/// It overwrites each current-position array it touches with the base values. Calling it again
	/// puts those positions back to the starting layout.
	/// </summary>
	public void PreuzmiPocetnePozicijePredmeta() { // iz pocetnog stanja

		// Ukupan broj predmeta:
		// 48 + 11 + 1 = 60



		// 12 predmeta koji se traze:

		// Walking Stick
		imenaSvihPredmeta[0] = "Walking Stick";
		// One index ties an item's entries together across imenaSvihPredmeta, brojPoenaPredmeta,
		// the coordinate arrays and gdeSeNalaziPredmet. Any new item must write the same index
		// into all of them.
		brojPoenaPredmeta[0] = 400;
		PREDMET_KOORDINATA_X[0] = 670f;
		PREDMET_KOORDINATA_Y[0] = 131f;
		// A flag of 0 is used for every item from index 0 through 44. The later loops use this
		// split to give these items the main-image treatment.
		gdeSeNalaziPredmet[0] = 0;


		// Candle
		imenaSvihPredmeta[1] = "Candle";
		brojPoenaPredmeta[1] = 250;
		PREDMET_KOORDINATA_X[1] = -682f;
		PREDMET_KOORDINATA_Y[1] = 98f;
		gdeSeNalaziPredmet[1] = 0;


		// Bug Swatter
		imenaSvihPredmeta[2] = "Bug Swatter";
		brojPoenaPredmeta[2] = 400;
		PREDMET_KOORDINATA_X[2] = 42f;
		PREDMET_KOORDINATA_Y[2] = 396f;
		gdeSeNalaziPredmet[2] = 0;


		// Microphone
		imenaSvihPredmeta[3] = "Microphone";
		brojPoenaPredmeta[3] = 250;
		PREDMET_KOORDINATA_X[3] = 51f;
		PREDMET_KOORDINATA_Y[3] = 64f;
		gdeSeNalaziPredmet[3] = 0;


		// Hammer
		imenaSvihPredmeta[4] = "Hammer";
		brojPoenaPredmeta[4] = 250;
		PREDMET_KOORDINATA_X[4] = -687f;
		PREDMET_KOORDINATA_Y[4] = 355f;
		gdeSeNalaziPredmet[4] = 0;


		// Wrench
		imenaSvihPredmeta[5] = "Wrench";
		brojPoenaPredmeta[5] = 250;
		PREDMET_KOORDINATA_X[5] = 614f;
		PREDMET_KOORDINATA_Y[5] = -205f;
		gdeSeNalaziPredmet[5] = 0;


		// Bottle Stopper
		imenaSvihPredmeta[6] = "Bottle Stopper";
		brojPoenaPredmeta[6] = 400;
		PREDMET_KOORDINATA_X[6] = -825f;
		PREDMET_KOORDINATA_Y[6] = -75f;
		gdeSeNalaziPredmet[6] = 0;


		// Key
		imenaSvihPredmeta[7] = "Key";
		brojPoenaPredmeta[7] = 250;
		PREDMET_KOORDINATA_X[7] = 856f;
		PREDMET_KOORDINATA_Y[7] = -226f;
		gdeSeNalaziPredmet[7] = 0;


		// Flag
		imenaSvihPredmeta[8] = "Flag";
		brojPoenaPredmeta[8] = 250;
		PREDMET_KOORDINATA_X[8] = -740f;
		PREDMET_KOORDINATA_Y[8] = -58f;
		gdeSeNalaziPredmet[8] = 0;


		// Feather
		imenaSvihPredmeta[9] = "Feather";
		brojPoenaPredmeta[9] = 400;
		PREDMET_KOORDINATA_X[9] = -845f;
		PREDMET_KOORDINATA_Y[9] = 88f;
		gdeSeNalaziPredmet[9] = 0;


		// IceCreamCone
		imenaSvihPredmeta[10] = "Ice Cream Cone";
		brojPoenaPredmeta[10] = 250;
		PREDMET_KOORDINATA_X[10] = 610f;
		PREDMET_KOORDINATA_Y[10] = -59.5f;
		gdeSeNalaziPredmet[10] = 0;


		// Horseshoe
		imenaSvihPredmeta[11] = "Horseshoe";
		brojPoenaPredmeta[11] = 400;
		PREDMET_KOORDINATA_X[11] = 537.5f;
		PREDMET_KOORDINATA_Y[11] = 336f;
		gdeSeNalaziPredmet[11] = 0;


		// Hot Air Ballon
		imenaSvihPredmeta[12] = "Hot Air Balloon";
		// Index 12 is the last entry before the main-image block, so the list above holds 13
		// entries, indices 0 through 12.
		brojPoenaPredmeta[12] = 100;
		PREDMET_KOORDINATA_X[12] = -931f;
		PREDMET_KOORDINATA_Y[12] = 492f;
		gdeSeNalaziPredmet[12] = 0;




		// Ovde su predmeti glavne slike:


		// left Spatula
		imenaSvihPredmeta[13] = "Spatula";
		// Main-image items start at index 13 and keep flag 0, like the entries above them.
		brojPoenaPredmeta[13] = 250;
		PREDMET_KOORDINATA_X[13] = -988f;
		PREDMET_KOORDINATA_Y[13] = -209f;
		gdeSeNalaziPredmet[13] = 0;




		// left Screw
		imenaSvihPredmeta[14] = "Screw";
		brojPoenaPredmeta[14] = 250;
		PREDMET_KOORDINATA_X[14] = -620f;
		PREDMET_KOORDINATA_Y[14] = 44.5f;
		gdeSeNalaziPredmet[14] = 0;




		// left Golf Club
		imenaSvihPredmeta[15] = "Golf Club";
		brojPoenaPredmeta[15] = 250;
		PREDMET_KOORDINATA_X[15] = -53f;
		PREDMET_KOORDINATA_Y[15] = -53f;
		gdeSeNalaziPredmet[15] = 0;




		// left Padlock
		imenaSvihPredmeta[16] = "Padlock";
		brojPoenaPredmeta[16] = 250;
		PREDMET_KOORDINATA_X[16] = 243f;
		PREDMET_KOORDINATA_Y[16] = -235f;
		gdeSeNalaziPredmet[16] = 0;




		// left Clothes Hanger
		imenaSvihPredmeta[17] = "Clothes Hanger";
		brojPoenaPredmeta[17] = 400;
		PREDMET_KOORDINATA_X[17] = 44f;
		PREDMET_KOORDINATA_Y[17] = 229f;
		gdeSeNalaziPredmet[17] = 0;




		// right Handprint
		imenaSvihPredmeta[18] = "Handprint";
		brojPoenaPredmeta[18] = 400;
		PREDMET_KOORDINATA_X[18] = 527f;
		PREDMET_KOORDINATA_Y[18] = -67f;
		gdeSeNalaziPredmet[18] = 0;




		// left Carnival Mask
		imenaSvihPredmeta[19] = "Carnival Mask";
		brojPoenaPredmeta[19] = 250;
		PREDMET_KOORDINATA_X[19] = 330f;
		PREDMET_KOORDINATA_Y[19] = 503f;
		gdeSeNalaziPredmet[19] = 0;




		// left Clock
		imenaSvihPredmeta[20] = "Clock";
		brojPoenaPredmeta[20] = 250;
		PREDMET_KOORDINATA_X[20] = 447f;
		PREDMET_KOORDINATA_Y[20] = -78f;
		gdeSeNalaziPredmet[20] = 0;




		// left Coin
		imenaSvihPredmeta[21] = "Coin";
		brojPoenaPredmeta[21] = 250;
		PREDMET_KOORDINATA_X[21] = 732f;
		PREDMET_KOORDINATA_Y[21] = -232f;
		gdeSeNalaziPredmet[21] = 0;




		// left Anchor
		imenaSvihPredmeta[22] = "Anchor";
		brojPoenaPredmeta[22] = 250;
		PREDMET_KOORDINATA_X[22] = -594f;
		PREDMET_KOORDINATA_Y[22] = 327f;
		gdeSeNalaziPredmet[22] = 0;




		// left Hornet
		imenaSvihPredmeta[23] = "Hornet";
		brojPoenaPredmeta[23] = 250;
		PREDMET_KOORDINATA_X[23] = 112f;
		PREDMET_KOORDINATA_Y[23] = 78f;
		gdeSeNalaziPredmet[23] = 0;




		// left Rake
		imenaSvihPredmeta[24] = "Rake";
		brojPoenaPredmeta[24] = 400;
		PREDMET_KOORDINATA_X[24] = -406f;
		PREDMET_KOORDINATA_Y[24] = 138f;
		gdeSeNalaziPredmet[24] = 0;




		// 2 left Domino
		imenaSvihPredmeta[25] = "Domino";
		// The point values used in this table are 100, 250 and 400.
		brojPoenaPredmeta[25] = 100;
		PREDMET_KOORDINATA_X[25] = -469f;
		PREDMET_KOORDINATA_Y[25] = -221f;
		gdeSeNalaziPredmet[25] = 0;




		// left Daisies
		imenaSvihPredmeta[26] = "Daisies";
		brojPoenaPredmeta[26] = 250;
		PREDMET_KOORDINATA_X[26] = -625f;
		PREDMET_KOORDINATA_Y[26] = -227f;
		gdeSeNalaziPredmet[26] = 0;




		// left Cat
		imenaSvihPredmeta[27] = "Cat";
		brojPoenaPredmeta[27] = 250;
		PREDMET_KOORDINATA_X[27] = -971f;
		PREDMET_KOORDINATA_Y[27] = -105f;
		gdeSeNalaziPredmet[27] = 0;




		// left Cannon
		imenaSvihPredmeta[28] = "Cannon";
		brojPoenaPredmeta[28] = 250;
		PREDMET_KOORDINATA_X[28] = 919f;
		PREDMET_KOORDINATA_Y[28] = -51f;
		gdeSeNalaziPredmet[28] = 0;




		// left Floppy Disc Device
		imenaSvihPredmeta[29] = "Floppy Disc Device";
		brojPoenaPredmeta[29] = 250;
		PREDMET_KOORDINATA_X[29] = -565f;
		PREDMET_KOORDINATA_Y[29] = -76f;
		gdeSeNalaziPredmet[29] = 0;




		// left Duck
		imenaSvihPredmeta[30] = "Duck";
		brojPoenaPredmeta[30] = 250;
		PREDMET_KOORDINATA_X[30] = -438f;
		PREDMET_KOORDINATA_Y[30] = 21f;
		gdeSeNalaziPredmet[30] = 0;




		// left Lettuce
		imenaSvihPredmeta[31] = "Lettuce";
		brojPoenaPredmeta[31] = 400;
		PREDMET_KOORDINATA_X[31] = 806f;
		PREDMET_KOORDINATA_Y[31] = 155f;
		gdeSeNalaziPredmet[31] = 0;




		// 2 left Soccer Ball
		imenaSvihPredmeta[32] = "Soccer Ball";
		brojPoenaPredmeta[32] = 100;
		PREDMET_KOORDINATA_X[32] = 712f;
		PREDMET_KOORDINATA_Y[32] = -87f;
		gdeSeNalaziPredmet[32] = 0;




		// left Gear
		imenaSvihPredmeta[33] = "Gear";
		brojPoenaPredmeta[33] = 400;
		PREDMET_KOORDINATA_X[33] = 145f;
		PREDMET_KOORDINATA_Y[33] = 242f;
		gdeSeNalaziPredmet[33] = 0;




		// left Recycle Symbol
		imenaSvihPredmeta[34] = "Recycle Symbol";
		brojPoenaPredmeta[34] = 400;
		PREDMET_KOORDINATA_X[34] = -192f;
		PREDMET_KOORDINATA_Y[34] = -226f;
		gdeSeNalaziPredmet[34] = 0;




		// left Garlic
		imenaSvihPredmeta[35] = "Garlic";
		brojPoenaPredmeta[35] = 100;
		PREDMET_KOORDINATA_X[35] = -670f;
		PREDMET_KOORDINATA_Y[35] = -137f;
		gdeSeNalaziPredmet[35] = 0;




		// left Apple
		imenaSvihPredmeta[36] = "Apple";
		brojPoenaPredmeta[36] = 400;
		PREDMET_KOORDINATA_X[36] = -429f;
		PREDMET_KOORDINATA_Y[36] = 349f;
		gdeSeNalaziPredmet[36] = 0;




		// left Dragonfly
		imenaSvihPredmeta[37] = "Dragonfly";
		brojPoenaPredmeta[37] = 250;
		PREDMET_KOORDINATA_X[37] = -60f;
		PREDMET_KOORDINATA_Y[37] = 247f;
		gdeSeNalaziPredmet[37] = 0;




		// left Music Note
		imenaSvihPredmeta[38] = "Music Note";
		brojPoenaPredmeta[38] = 400;
		PREDMET_KOORDINATA_X[38] = 54f;
		PREDMET_KOORDINATA_Y[38] = -229f;
		gdeSeNalaziPredmet[38] = 0;




		// left Spade
		imenaSvihPredmeta[39] = "Spade";
		brojPoenaPredmeta[39] = 400;
		PREDMET_KOORDINATA_X[39] = -69f;
		PREDMET_KOORDINATA_Y[39] = -228f;
		gdeSeNalaziPredmet[39] = 0;




		// left Flute
		imenaSvihPredmeta[40] = "Flute";
		brojPoenaPredmeta[40] = 250;
		PREDMET_KOORDINATA_X[40] = -187f;
		PREDMET_KOORDINATA_Y[40] = -171f;
		gdeSeNalaziPredmet[40] = 0;




		// left Hat
		imenaSvihPredmeta[41] = "Hat";
		brojPoenaPredmeta[41] = 250;
		PREDMET_KOORDINATA_X[41] = 421f;
		PREDMET_KOORDINATA_Y[41] = -157f;
		gdeSeNalaziPredmet[41] = 0;




		// left Arrow
		imenaSvihPredmeta[42] = "Arrow";
		brojPoenaPredmeta[42] = 250;
		PREDMET_KOORDINATA_X[42] = 42f;
		PREDMET_KOORDINATA_Y[42] = 145f;
		gdeSeNalaziPredmet[42] = 0;




		// left Ruler
		imenaSvihPredmeta[43] = "Ruler";
		brojPoenaPredmeta[43] = 400;
		PREDMET_KOORDINATA_X[43] = 247f;
		PREDMET_KOORDINATA_Y[43] = 406f;
		gdeSeNalaziPredmet[43] = 0;




		// left Hairpin
		imenaSvihPredmeta[44] = "Hairpin";
		brojPoenaPredmeta[44] = 250;
		PREDMET_KOORDINATA_X[44] = -278f;
		PREDMET_KOORDINATA_Y[44] = 306f;
		gdeSeNalaziPredmet[44] = 0;




		// Predmeti koji se nalaze u nevidljivoj pozadini:


		// left Dagger
		imenaSvihPredmeta[45] = "Dagger";
		brojPoenaPredmeta[45] = 250;
		PREDMET_KOORDINATA_X[45] = -299f;
		PREDMET_KOORDINATA_Y[45] = -137f;
		// From here on each item gets flag 1, for indices 45 through 59. Their point markers are
		// shifted by the hidden background's end position further down.
		gdeSeNalaziPredmet[45] = 1;




		// left Axe
		imenaSvihPredmeta[46] = "Axe";
		brojPoenaPredmeta[46] = 250;
		PREDMET_KOORDINATA_X[46] = -223f;
		PREDMET_KOORDINATA_Y[46] = 79f;
		gdeSeNalaziPredmet[46] = 1;




		// left Fleur-De Lis
		imenaSvihPredmeta[47] = "Fleur-De Lis";
		brojPoenaPredmeta[47] = 400;
		PREDMET_KOORDINATA_X[47] = -143f;
		PREDMET_KOORDINATA_Y[47] = 49f;
		gdeSeNalaziPredmet[47] = 1;




		// left C-Clamp
		imenaSvihPredmeta[48] = "C-Clamp";
		brojPoenaPredmeta[48] = 250;
		PREDMET_KOORDINATA_X[48] = 261f;
		PREDMET_KOORDINATA_Y[48] = 220f;
		gdeSeNalaziPredmet[48] = 1;




		// left Abacus
		imenaSvihPredmeta[49] = "Abacus";
		brojPoenaPredmeta[49] = 250;
		PREDMET_KOORDINATA_X[49] = -452f;
		PREDMET_KOORDINATA_Y[49] = 25f;
		gdeSeNalaziPredmet[49] = 1;




		// left Handgun
		imenaSvihPredmeta[50] = "Handgun";
		brojPoenaPredmeta[50] = 100;
		PREDMET_KOORDINATA_X[50] = -43f;
		PREDMET_KOORDINATA_Y[50] = 61f;
		gdeSeNalaziPredmet[50] = 1;




		// left Fire Alarm
		imenaSvihPredmeta[51] = "Fire Alarm";
		brojPoenaPredmeta[51] = 250;
		PREDMET_KOORDINATA_X[51] = 3f;
		PREDMET_KOORDINATA_Y[51] = -219f;
		gdeSeNalaziPredmet[51] = 1;




		// left Chocolate
		imenaSvihPredmeta[52] = "Chocolate";
		brojPoenaPredmeta[52] = 250;
		PREDMET_KOORDINATA_X[52] = 396f;
		PREDMET_KOORDINATA_Y[52] = 233f;
		gdeSeNalaziPredmet[52] = 1;




		// left Dartboard
		imenaSvihPredmeta[53] = "Dartboard";
		brojPoenaPredmeta[53] = 100;
		PREDMET_KOORDINATA_X[53] = -354f;
		PREDMET_KOORDINATA_Y[53] = 27f;
		gdeSeNalaziPredmet[53] = 1;




		// left Cookie
		imenaSvihPredmeta[54] = "Cookie";
		brojPoenaPredmeta[54] = 250;
		PREDMET_KOORDINATA_X[54] = -436f;
		PREDMET_KOORDINATA_Y[54] = -181f;
		gdeSeNalaziPredmet[54] = 1;




		// left Headphones
		imenaSvihPredmeta[55] = "Headphones";
		brojPoenaPredmeta[55] = 250;
		PREDMET_KOORDINATA_X[55] = -355f;
		PREDMET_KOORDINATA_Y[55] = 110f;
		gdeSeNalaziPredmet[55] = 1;




		// left Garbage Can
		imenaSvihPredmeta[56] = "Garbage Can";
		brojPoenaPredmeta[56] = 250;
		PREDMET_KOORDINATA_X[56] = 42f;
		PREDMET_KOORDINATA_Y[56] = -94f;
		gdeSeNalaziPredmet[56] = 1;




		// left Hen
		imenaSvihPredmeta[57] = "Hen";
		brojPoenaPredmeta[57] = 250;
		PREDMET_KOORDINATA_X[57] = 226f;
		PREDMET_KOORDINATA_Y[57] = -112f;
		gdeSeNalaziPredmet[57] = 1;




		// left Caterpillar
		imenaSvihPredmeta[58] = "Caterpillar";
		brojPoenaPredmeta[58] = 250;
		PREDMET_KOORDINATA_X[58] = -165f;
		PREDMET_KOORDINATA_Y[58] = -144f;
		gdeSeNalaziPredmet[58] = 1;




		// left Glasses
		imenaSvihPredmeta[59] = "Glasses";
		brojPoenaPredmeta[59] = 250;
		PREDMET_KOORDINATA_X[59] = 262f;
		PREDMET_KOORDINATA_Y[59] = -167f;
		gdeSeNalaziPredmet[59] = 1;



		// Ukupno ima 48 + 11 + 1 = 60 predmeta.


		// Port do skrivne pozadine
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X = 537f; // PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X
		// The port gets a base position here, the same way an item does, and gets the same
		// doubling and current-position copy below.
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y = 60f;  // PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y



		// Uvecane (duple) i aktuelne pozicije predmeta:
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			// The enlarged position is twice the base position on both axes. For example, Walking
			// Stick at (670, 131) becomes (1340, 262).
			PREDMET_UVECAN_KOORDINATA_X[i] = 2f * PREDMET_KOORDINATA_X[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2f * PREDMET_KOORDINATA_Y[i];

			// The current position starts equal to the base position, so anything that moves an
			// item starts from its table entry.
			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}


		// This loop continues from where the first one stopped and runs up to
		// UKUPAN_BROJ_PREDMETA. Together the two loops cover every index once, and both apply the
		// same doubling and copy.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			PREDMET_UVECAN_KOORDINATA_X[i] = 2f * PREDMET_KOORDINATA_X[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2f * PREDMET_KOORDINATA_Y[i];

			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}




		// This doubles the port the same way as the items, so the base (537, 60) becomes (1074,
		// 120).
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = 2f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X; //  PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = 2f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y; //  PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y




		// aktuelnaPozicijaXPortaDoSkrivenePozadine i aktuelnaPozicijaYPortaDoSkrivenePozadine su aktuelne pozicije porta do skrivene pozadine
		aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		// The port's current position starts at its base position, not at the doubled one.
		aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;




		// Pozicije teksta za predmete koji se traze:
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




		// Poeni predmeta iz glavne slike:
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			
			// A main-image point marker starts exactly where its item sits.
			POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
			POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];


			// As with the items, the enlarged marker position is twice the base.
			POEN_UVECAN_KOORDINATA_X[i] = 2f * POEN_KOORDINATA_X[i];
			POEN_UVECAN_KOORDINATA_Y[i] = 2f * POEN_KOORDINATA_Y[i];

			// aktuelnaPozicijaXPoen i aktuelnaPozicijaYPoen su aktuelne pozicije poena
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
		}



		// Poeni predmeta iz nevidljive pozadine:
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			
			// Items from the other range get markers offset by the hidden background's end
			// position. The item coordinates are read relative to that background, and the marker
			// is placed in the same space as the others.
			POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i] + KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE; // poeni od skrivenih predmeta
			POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i] + KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE; // poeni od skrivenih predmeta


			// The factor here is 1, so these enlarged marker positions equal the offset ones
			// instead of being doubled.
			POEN_UVECAN_KOORDINATA_X[i] = 1f * POEN_KOORDINATA_X[i];
			POEN_UVECAN_KOORDINATA_Y[i] = 1f * POEN_KOORDINATA_Y[i];

			// aktuelnaPozicijaXPoen i aktuelnaPozicijaYPoen su aktuelne pozicije poena
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
		}


		// vreme animiranja poena zavisi od rastojanja poena do tacke (-887, 491):
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++){
			// The distance is measured from the marker's base position in POEN_KOORDINATA to
			// (-887, 491). It is computed after both marker loops, so the hidden items' offset is
			// already included.
			float rastojanjeX = POEN_KOORDINATA_X[i] - -887f;
			float rastojanjeY = POEN_KOORDINATA_Y[i] - 491f;
			float rastojanje = Mathf.Sqrt(rastojanjeX * rastojanjeX + rastojanjeY * rastojanjeY);

			// Time is distance divided by speed, so a marker twice as far away takes roughly twice
			// as long. This is float division, so a zero BRZINA_POMERANJA_POENA would give
			// infinity instead of throwing.
			vremeAnimiranjaPoena[i] = rastojanje / BRZINA_POMERANJA_POENA;
			// The added 1.5 keeps the time above zero even for a marker sitting on the target
			// point. For the Walking Stick this gives 0.2
			// * (1.5 + 1598.1 / BRZINA_POMERANJA_POENA).
			vremeAnimiranjaPoena[i] = 0.2f * (1.5f + vremeAnimiranjaPoena[i]);
		}




		// Za svaki poen od jednog od UKUPAN_BROJ_PREDMETA
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

			// adding 50 zvezdica for each of UKUPAN_BROJ_PREDMETA poena:
			for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++) {
				
				// The stars of all markers share flat arrays. Item i owns the block that starts at
				// MAX_BROJ_ZVEZDICA_PO_POENU * i, and j picks the star inside it. The arrays
				// therefore need at least UKUPAN_BROJ_PREDMETA * MAX_BROJ_ZVEZDICA_PO_POENU
				// entries.
				ZVEZDICA_POEN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_X[i];
				ZVEZDICA_POEN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_Y[i];


				// Each star copies its marker's enlarged position. For hidden items this equals
				// the unscaled marker position, because of the factor 1 above.
				ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_X[i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_Y[i];


				// aktuelnaPozicijaXZvezdicaPoen i aktuelnaPozicijaYZvezdicaPoen su aktuelne pozicije zvezdica poena
				aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaXPoen[i];
				aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaYPoen[i];				
			}
		}
	}


}
