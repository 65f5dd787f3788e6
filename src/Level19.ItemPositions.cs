using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Level19 : MonoBehaviour {

	/// <summary>
	/// Fills every per-item table for this level. Slots 0 to 44 are the main picture (location 0)
	/// and slots 45 to 59 the hidden background (location 1). The two loops below rely on that
	/// split matching UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI and UKUPAN_BROJ_PREDMETA.
	/// Each slot must get a name, points, X, Y and location; a skipped slot keeps whatever the
	/// arrays held before.
	/// </summary>
	public void PreuzmiPocetnePozicijePredmeta()
	{

		/*
		 * Predmeti koji se nalaze u glavnoj slici [TACNO 45 PREDMETA]
		 */
		imenaSvihPredmeta[0] = "Cage";
		brojPoenaPredmeta[0] = 250;
		PREDMET_KOORDINATA_X[0] = -467f;
		PREDMET_KOORDINATA_Y[0] = 416f;
		gdeSeNalaziPredmet[0] = 0;

		imenaSvihPredmeta[1] = "Sword";
		brojPoenaPredmeta[1] = 250;
		PREDMET_KOORDINATA_X[1] = -243f;
		PREDMET_KOORDINATA_Y[1] = 4f;
		gdeSeNalaziPredmet[1] = 0;

		imenaSvihPredmeta[2] = "Ladder";
		brojPoenaPredmeta[2] = 250;
		PREDMET_KOORDINATA_X[2] = 865f;
		PREDMET_KOORDINATA_Y[2] = 125f;
		gdeSeNalaziPredmet[2] = 0;

		imenaSvihPredmeta[3] = "Broom";
		brojPoenaPredmeta[3] = 400;
		PREDMET_KOORDINATA_X[3] = -970f;
		PREDMET_KOORDINATA_Y[3] = -74f;
		gdeSeNalaziPredmet[3] = 0;

		imenaSvihPredmeta[4] = "Anchor";
		brojPoenaPredmeta[4] = 250;
		PREDMET_KOORDINATA_X[4] = -60f;
		PREDMET_KOORDINATA_Y[4] = -68f;
		gdeSeNalaziPredmet[4] = 0;

		imenaSvihPredmeta[5] = "Mermaid";
		brojPoenaPredmeta[5] = 400;
		PREDMET_KOORDINATA_X[5] = -969f;
		PREDMET_KOORDINATA_Y[5] = 277f;
		gdeSeNalaziPredmet[5] = 0;

		imenaSvihPredmeta[6] = "Cactus";
		brojPoenaPredmeta[6] = 250;
		PREDMET_KOORDINATA_X[6] = 671f;
		PREDMET_KOORDINATA_Y[6] = 91f;
		gdeSeNalaziPredmet[6] = 0;

		imenaSvihPredmeta[7] = "Teddy Bear";
		brojPoenaPredmeta[7] = 250;
		PREDMET_KOORDINATA_X[7] = -809f;
		PREDMET_KOORDINATA_Y[7] = -107f;
		gdeSeNalaziPredmet[7] = 0;

		imenaSvihPredmeta[8] = "Hen";
		brojPoenaPredmeta[8] = 250;
		PREDMET_KOORDINATA_X[8] = -596f;
		PREDMET_KOORDINATA_Y[8] = 8f;
		gdeSeNalaziPredmet[8] = 0;

		imenaSvihPredmeta[9] = "Christmas Tree";
		brojPoenaPredmeta[9] = 250;
		PREDMET_KOORDINATA_X[9] = 285f;
		PREDMET_KOORDINATA_Y[9] = 80f;
		gdeSeNalaziPredmet[9] = 0;

		imenaSvihPredmeta[10] = "Mail Box";
		brojPoenaPredmeta[10] = 250;
		PREDMET_KOORDINATA_X[10] = -732f;
		PREDMET_KOORDINATA_Y[10] = 194f;
		gdeSeNalaziPredmet[10] = 0;

		imenaSvihPredmeta[11] = "Number 4";
		brojPoenaPredmeta[11] = 400;
		PREDMET_KOORDINATA_X[11] = -152f;
		PREDMET_KOORDINATA_Y[11] = 32f;
		gdeSeNalaziPredmet[11] = 0;

		imenaSvihPredmeta[12] = "Chocolate";
		brojPoenaPredmeta[12] = 250;
		PREDMET_KOORDINATA_X[12] = -732f;
		PREDMET_KOORDINATA_Y[12] = 317f;
		gdeSeNalaziPredmet[12] = 0;

		imenaSvihPredmeta[13] = "Hashtag Symbol";
		brojPoenaPredmeta[13] = 400;
		PREDMET_KOORDINATA_X[13] = -451f;
		PREDMET_KOORDINATA_Y[13] = 103f;
		gdeSeNalaziPredmet[13] = 0;

		imenaSvihPredmeta[14] = "Hat";
		brojPoenaPredmeta[14] = 250;
		PREDMET_KOORDINATA_X[14] = -294f;
		PREDMET_KOORDINATA_Y[14] = -120f;
		gdeSeNalaziPredmet[14] = 0;

		imenaSvihPredmeta[15] = "Inflatable Chair";
		brojPoenaPredmeta[15] = 100;
		PREDMET_KOORDINATA_X[15] = -418f;
		PREDMET_KOORDINATA_Y[15] = -220f;
		gdeSeNalaziPredmet[15] = 0;

		imenaSvihPredmeta[16] = "Shield";
		brojPoenaPredmeta[16] = 400;
		PREDMET_KOORDINATA_X[16] = -940f;
		PREDMET_KOORDINATA_Y[16] = 128f;
		gdeSeNalaziPredmet[16] = 0;

		imenaSvihPredmeta[17] = "Spider";
		brojPoenaPredmeta[17] = 250;
		PREDMET_KOORDINATA_X[17] = -252f;
		PREDMET_KOORDINATA_Y[17] = 205f;
		gdeSeNalaziPredmet[17] = 0;

		imenaSvihPredmeta[18] = "Dagger";
		brojPoenaPredmeta[18] = 250;
		PREDMET_KOORDINATA_X[18] = 448.5f;
		PREDMET_KOORDINATA_Y[18] = 358f;
		gdeSeNalaziPredmet[18] = 0;

		imenaSvihPredmeta[19] = "Dragonfly";
		brojPoenaPredmeta[19] = 400;
		PREDMET_KOORDINATA_X[19] = 559f;
		PREDMET_KOORDINATA_Y[19] = 150f;
		gdeSeNalaziPredmet[19] = 0;

		imenaSvihPredmeta[20] = "Oak Leaf";
		brojPoenaPredmeta[20] = 400;
		PREDMET_KOORDINATA_X[20] = -571f;
		PREDMET_KOORDINATA_Y[20] = 441f;
		gdeSeNalaziPredmet[20] = 0;

		imenaSvihPredmeta[21] = "Handbag";
		brojPoenaPredmeta[21] = 250;
		PREDMET_KOORDINATA_X[21] = 891f;
		PREDMET_KOORDINATA_Y[21] = -258f;
		gdeSeNalaziPredmet[21] = 0;

		imenaSvihPredmeta[22] = "Gear";
		brojPoenaPredmeta[22] = 400;
		PREDMET_KOORDINATA_X[22] = -403f;
		PREDMET_KOORDINATA_Y[22] = 204f;
		gdeSeNalaziPredmet[22] = 0;

		imenaSvihPredmeta[23] = "Horseshoe";
		brojPoenaPredmeta[23] = 400;
		PREDMET_KOORDINATA_X[23] = -554f;
		PREDMET_KOORDINATA_Y[23] = 202f;
		gdeSeNalaziPredmet[23] = 0;

		imenaSvihPredmeta[24] = "Moose";
		brojPoenaPredmeta[24] = 400;
		PREDMET_KOORDINATA_X[24] = -727f;
		PREDMET_KOORDINATA_Y[24] = 449f;
		gdeSeNalaziPredmet[24] = 0;

		imenaSvihPredmeta[25] = "Treasure Chest";
		brojPoenaPredmeta[25] = 250;
		PREDMET_KOORDINATA_X[25] = 157f;
		PREDMET_KOORDINATA_Y[25] = -78f;
		gdeSeNalaziPredmet[25] = 0;

		imenaSvihPredmeta[26] = "Letter N";
		brojPoenaPredmeta[26] = 250;
		PREDMET_KOORDINATA_X[26] = -373f;
		PREDMET_KOORDINATA_Y[26] = 25f;
		gdeSeNalaziPredmet[26] = 0;

		imenaSvihPredmeta[27] = "Hot Air Balloon";
		brojPoenaPredmeta[27] = 100;
		PREDMET_KOORDINATA_X[27] = 221f;
		PREDMET_KOORDINATA_Y[27] = 305f;
		gdeSeNalaziPredmet[27] = 0;

		imenaSvihPredmeta[28] = "Door Knock";
		brojPoenaPredmeta[28] = 400;
		PREDMET_KOORDINATA_X[28] = -737f;
		PREDMET_KOORDINATA_Y[28] = 79f;
		gdeSeNalaziPredmet[28] = 0;

		imenaSvihPredmeta[29] = "Teapot";
		brojPoenaPredmeta[29] = 250;
		PREDMET_KOORDINATA_X[29] = 411f;
		PREDMET_KOORDINATA_Y[29] = -34f;
		gdeSeNalaziPredmet[29] = 0;

		imenaSvihPredmeta[30] = "High Heel Shoe";
		brojPoenaPredmeta[30] = 250;
		PREDMET_KOORDINATA_X[30] = 966f;
		PREDMET_KOORDINATA_Y[30] = -146f;
		gdeSeNalaziPredmet[30] = 0;

		imenaSvihPredmeta[31] = "Cat";
		brojPoenaPredmeta[31] = 250;
		PREDMET_KOORDINATA_X[31] = 164f;
		PREDMET_KOORDINATA_Y[31] = -169f;
		gdeSeNalaziPredmet[31] = 0;

		imenaSvihPredmeta[32] = "Four-Leaf Clover";
		brojPoenaPredmeta[32] = 400;
		PREDMET_KOORDINATA_X[32] = -9f;
		PREDMET_KOORDINATA_Y[32] = 206f;
		gdeSeNalaziPredmet[32] = 0;

		imenaSvihPredmeta[33] = "Wrench";
		brojPoenaPredmeta[33] = 250;
		PREDMET_KOORDINATA_X[33] = -903f;
		PREDMET_KOORDINATA_Y[33] = 440f;
		gdeSeNalaziPredmet[33] = 0;

		imenaSvihPredmeta[34] = "Seashell";
		brojPoenaPredmeta[34] = 250;
		PREDMET_KOORDINATA_X[34] = 537f;
		PREDMET_KOORDINATA_Y[34] = -200f;
		gdeSeNalaziPredmet[34] = 0;

		imenaSvihPredmeta[35] = "Lighter";
		brojPoenaPredmeta[35] = 400;
		PREDMET_KOORDINATA_X[35] = -164f;
		PREDMET_KOORDINATA_Y[35] = -80f;
		gdeSeNalaziPredmet[35] = 0;

		imenaSvihPredmeta[36] = "Frog";
		brojPoenaPredmeta[36] = 400;
		PREDMET_KOORDINATA_X[36] = -459f;
		PREDMET_KOORDINATA_Y[36] = -139f;
		gdeSeNalaziPredmet[36] = 0;

		imenaSvihPredmeta[37] = "Turtle";
		brojPoenaPredmeta[37] = 250;
		PREDMET_KOORDINATA_X[37] = 362f;
		PREDMET_KOORDINATA_Y[37] = -175f;
		gdeSeNalaziPredmet[37] = 0;

		imenaSvihPredmeta[38] = "Carnival Mask";
		brojPoenaPredmeta[38] = 250;
		PREDMET_KOORDINATA_X[38] = -242f;
		PREDMET_KOORDINATA_Y[38] = 305f;
		gdeSeNalaziPredmet[38] = 0;

		imenaSvihPredmeta[39] = "Baseball Ball";
		brojPoenaPredmeta[39] = 250;
		PREDMET_KOORDINATA_X[39] = 551f;
		PREDMET_KOORDINATA_Y[39] = -57f;
		gdeSeNalaziPredmet[39] = 0;

		imenaSvihPredmeta[40] = "Bat";
		brojPoenaPredmeta[40] = 400;
		PREDMET_KOORDINATA_X[40] = 400f;
		PREDMET_KOORDINATA_Y[40] = 505f;
		gdeSeNalaziPredmet[40] = 0;

		imenaSvihPredmeta[41] = "Lettuce";
		brojPoenaPredmeta[41] = 400;
		PREDMET_KOORDINATA_X[41] = 981f;
		PREDMET_KOORDINATA_Y[41] = 103f;
		gdeSeNalaziPredmet[41] = 0;

		imenaSvihPredmeta[42] = "Brush";
		brojPoenaPredmeta[42] = 250;
		PREDMET_KOORDINATA_X[42] = -491f;
		PREDMET_KOORDINATA_Y[42] = -58f;
		gdeSeNalaziPredmet[42] = 0;

		imenaSvihPredmeta[43] = "Playing Cards";
		brojPoenaPredmeta[43] = 250;
		PREDMET_KOORDINATA_X[43] = -947f;
		PREDMET_KOORDINATA_Y[43] = -300f;
		gdeSeNalaziPredmet[43] = 0;

		imenaSvihPredmeta[44] = "Barbwire";
		brojPoenaPredmeta[44] = 400;
		PREDMET_KOORDINATA_X[44] = -272f;
		PREDMET_KOORDINATA_Y[44] = 486f;
		gdeSeNalaziPredmet[44] = 0;

		/*
		 *  Predmeti koji se nalaze u skrivenoj pozadini [TACNO 15 PREDMETA]
		 */
		imenaSvihPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = "Chopsticks";
		brojPoenaPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 400;
		PREDMET_KOORDINATA_X[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 46f;
		PREDMET_KOORDINATA_Y[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = -91f;
		// Location 1 makes the point-position loop below add the hidden background's end offset
		// and skip doubling.
		gdeSeNalaziPredmet[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 1;

		imenaSvihPredmeta[46] = "Arrow";
		brojPoenaPredmeta[46] = 400;
		PREDMET_KOORDINATA_X[46] = 17.5f;
		PREDMET_KOORDINATA_Y[46] = -85f;
		gdeSeNalaziPredmet[46] = 1;

		imenaSvihPredmeta[47] = "Calculator";
		brojPoenaPredmeta[47] = 250;
		PREDMET_KOORDINATA_X[47] = -255f;
		PREDMET_KOORDINATA_Y[47] = -168f;
		gdeSeNalaziPredmet[47] = 1;

		imenaSvihPredmeta[48] = "Baguette";
		brojPoenaPredmeta[48] = 250;
		PREDMET_KOORDINATA_X[48] = -466f;
		PREDMET_KOORDINATA_Y[48] = -72f;
		gdeSeNalaziPredmet[48] = 1;

		imenaSvihPredmeta[49] = "Lizard";
		brojPoenaPredmeta[49] = 250;
		PREDMET_KOORDINATA_X[49] = -456f;
		PREDMET_KOORDINATA_Y[49] = 70f;
		gdeSeNalaziPredmet[49] = 1;

		imenaSvihPredmeta[50] = "Dollar Sign";
		brojPoenaPredmeta[50] = 250;
		PREDMET_KOORDINATA_X[50] = -106f;
		PREDMET_KOORDINATA_Y[50] = -20f;
		gdeSeNalaziPredmet[50] = 1;

		imenaSvihPredmeta[51] = "Snowflake";
		brojPoenaPredmeta[51] = 400;
		PREDMET_KOORDINATA_X[51] = -268f;
		PREDMET_KOORDINATA_Y[51] = 340f;
		gdeSeNalaziPredmet[51] = 1;

		imenaSvihPredmeta[52] = "Tablet";
		brojPoenaPredmeta[52] = 100;
		PREDMET_KOORDINATA_X[52] = -290f;
		PREDMET_KOORDINATA_Y[52] = -15f;
		gdeSeNalaziPredmet[52] = 1;

		imenaSvihPredmeta[53] = "Ribbon";
		brojPoenaPredmeta[53] = 100;
		PREDMET_KOORDINATA_X[53] = 159f;
		PREDMET_KOORDINATA_Y[53] = -195f;
		gdeSeNalaziPredmet[53] = 1;

		imenaSvihPredmeta[54] = "Icicle";
		brojPoenaPredmeta[54] = 400;
		PREDMET_KOORDINATA_X[54] = -278f;
		PREDMET_KOORDINATA_Y[54] = 193f;
		gdeSeNalaziPredmet[54] = 1;

		imenaSvihPredmeta[55] = "Grapes";
		brojPoenaPredmeta[55] = 250;
		PREDMET_KOORDINATA_X[55] = -147f;
		PREDMET_KOORDINATA_Y[55] = 284f;
		gdeSeNalaziPredmet[55] = 1;

		imenaSvihPredmeta[56] = "Ruler";
		brojPoenaPredmeta[56] = 250;
		PREDMET_KOORDINATA_X[56] = 244f;
		PREDMET_KOORDINATA_Y[56] = 64f;
		gdeSeNalaziPredmet[56] = 1;

		imenaSvihPredmeta[57] = "Ventilation";
		brojPoenaPredmeta[57] = 250;
		PREDMET_KOORDINATA_X[57] = 362f;
		PREDMET_KOORDINATA_Y[57] = -205f;
		gdeSeNalaziPredmet[57] = 1;

		imenaSvihPredmeta[58] = "Adhesive Bandage";
		brojPoenaPredmeta[58] = 400;
		PREDMET_KOORDINATA_X[58] = 361f;
		PREDMET_KOORDINATA_Y[58] = -117f;
		gdeSeNalaziPredmet[58] = 1;

		imenaSvihPredmeta[59] = "Belt";
		brojPoenaPredmeta[59] = 400;
		PREDMET_KOORDINATA_X[59] = 265f;
		PREDMET_KOORDINATA_Y[59] = 238f;
		gdeSeNalaziPredmet[59] = 1;

		// Koordinate mesta kako bi slika postala povecana
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X = 891f;
		// These are the unenlarged coordinates of the port to the hidden background. They are
		// doubled below like the items.
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y = 398.5f;

		// Enlarged coordinates are plain doubles of the start position, e.g. Cage (-467, 416)
		// becomes (-934, 832). The current position starts at the unenlarged value.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			// Racunanje povecanih koordinata svih predmeta
			PREDMET_UVECAN_KOORDINATA_X[i] = 2.0f * PREDMET_KOORDINATA_X[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2.0f * PREDMET_KOORDINATA_Y[i];

			// Staviti tekuce pozicije na pocetne pozicije svih predmeta
			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}

		// The hidden-background items get the same doubling and the same starting current position
		// as the main-picture items.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Racunanje povecanih koordinata svih predmeta
			PREDMET_UVECAN_KOORDINATA_X[i] = 2.0f * PREDMET_KOORDINATA_X[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2.0f * PREDMET_KOORDINATA_Y[i];

			// Staviti tekuce pozicije na pocetne pozicije svih predmeta
			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}

		// Racunanje povecanih koordinata porta do skrivene pozadine
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = 2.0f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = 2.0f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;


		// Port do skrivene pozadine: tekuce koordinate
		aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		// The port's current position starts at its unenlarged coordinates, matching the items.
		aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;


		// Koordinate za tekstove svih predmeta koji se traze
		TEXT_PREDMETA_KOORDINATA_X[0] = -810f;
		// There are twelve label slots in a 4-column by 3-row grid. Columns sit at X -810, -395,
		// 20 and 435, and rows at Y -450, -500 and -550. Only indices 0 to 11 are set here.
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

		TEXT_PREDMETA_KOORDINATA_X[6] = 20;
		TEXT_PREDMETA_KOORDINATA_Y[6] = -450f;

		TEXT_PREDMETA_KOORDINATA_X[7] = 20;
		TEXT_PREDMETA_KOORDINATA_Y[7] = -500f;

		TEXT_PREDMETA_KOORDINATA_X[8] = 20;
		TEXT_PREDMETA_KOORDINATA_Y[8] = -550f;

		TEXT_PREDMETA_KOORDINATA_X[9] = 435f;
		TEXT_PREDMETA_KOORDINATA_Y[9] = -450f;

		TEXT_PREDMETA_KOORDINATA_X[10] = 435f;
		TEXT_PREDMETA_KOORDINATA_Y[10] = -500f;

		TEXT_PREDMETA_KOORDINATA_X[11] = 435f;
		TEXT_PREDMETA_KOORDINATA_Y[11] = -550f;


		// Koordinate poena za prvih 45 (one koji se nalaze u glavnoj slici)
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			// Racunanje primarnih i koordinata za koje treba objekat pomeriti za poene
			POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];					// Primarne - na slici ostaju isto do kraja
			// Points for main-picture items start exactly on the item. Their enlarged target is
			// twice that, e.g. Sword (-243, 4) goes to (-486, 8).
			POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];					// Primarne - na slici ostaju isto do kraja
			POEN_UVECAN_KOORDINATA_X[i] = 2.0f * POEN_KOORDINATA_X[i];		// Koordinate za koje se pomera objekat dok se scale-uje
			POEN_UVECAN_KOORDINATA_Y[i] = 2.0f * POEN_KOORDINATA_Y[i];		// Koordinate za koje se pomera objekat dok se scale-uje

			// Pocetna tekuca pozicija jednaka je primarnoj poziciji, zato sto ostaje do kraja ista
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
		}


		// Koordinate poena za narednih 15 (one koji se nalaze u skrivenoj pozadini)
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Racunanje primarnih i koordinata za koje treba objekat pomeriti za poene
			POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i] + KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;					// Primarne - na slici ostaju isto do kraja
			// Points for hidden items are shifted by the hidden background's end position, so they
			// appear where that background ends up.
			POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i] + KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;					// Primarne - na slici ostaju isto do kraja
			// The factor 1.0 keeps hidden-item points at their shifted position. They are not
			// doubled when the picture is enlarged.
			POEN_UVECAN_KOORDINATA_X[i] = 1.0f * POEN_KOORDINATA_X[i];												// Koordinate za koje se pomera objekat dok se scale-uje - ovde se ne uvecva ni posle toga
			POEN_UVECAN_KOORDINATA_Y[i] = 1.0f * POEN_KOORDINATA_Y[i];												// Koordinate za koje se pomera objekat dok se scale-uje - ovde se ne uvecva ni posle toga

			// Pocetna tekuca pozicija jednaka je primarnoj poziciji, zato sto ostaje do kraja ista
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
		}

		// Racunanje vremena animiranja poena
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Distance is measured from each point's primary position to the fixed spot (-887,
			// 491). For Cage, dx = -467 + 887 = 420 and dy = 416 - 491 = -75, giving a distance of
			// about 426.6.
			float deltaX = POEN_KOORDINATA_X[i] - +(-887);
			float deltaY = POEN_KOORDINATA_Y[i] - +(491);

			float distanca = (float) Mathf.Sqrt(deltaX * deltaX + deltaY * deltaY);
			// Dividing by BRZINA_POMERANJA_POENA turns the distance into a time. A zero speed
			// would give infinity here.
			vremeAnimiranjaPoena[i] = distanca / BRZINA_POMERANJA_POENA;
			// The time is offset and scaled. A raw time of 2 becomes 0.2 * (1.5 + 2) = 0.7, so
			// even a zero distance still takes 0.3.
			vremeAnimiranjaPoena[i] = 0.2f * (1.5f + vremeAnimiranjaPoena[i]);
		}

		// Racunanje zvezdica na tom mestu (kao kod prikazivanja poena)
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Stars are stored flat, with star j of item i at MAX_BROJ_ZVEZDICA_PO_POENU * i + j.
			// The star arrays therefore need at least MAX_BROJ_ZVEZDICA_PO_POENU *
			// UKUPAN_BROJ_PREDMETA entries.
			for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++)
			{
				// Primarne koordinate - stoje do kraja na istom mestu
				ZVEZDICA_POEN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_X[i];			// Nad poenom, isto je i za skrivenu pozadinu i za objekat u velikoj slici
				ZVEZDICA_POEN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_Y[i];			// Nad poenom, isto je i za skrivenu pozadinu i za objekat u velikoj slici

				// Koordinate za koje treba pomeriti zvezdice dok se scale-uju - POMNOZI SA 2
				ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_X[i];		// Objekti u velikoj slici idu u 2 puta koordinate do kraja
				ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_Y[i];		// Objekti u velikoj slici idu u 2 puta koordinate do kraja

				// Tekuce koordinate zvezdica - idu do kraja, tj. do mesta za koje treba zvezdica da se pomeri
				aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaXPoen[i];
				aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaYPoen[i];
			}
		}
	}
}
