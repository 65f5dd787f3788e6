/*
 * Fills a table of sixty hidden-object items in parallel arrays indexed by item number: name,
 * score, base X/Y and a location flag (0 or 1). It then derives the rest from those coordinates.
 * Each item gets doubled "enlarged" coordinates and a current position that starts at its base
 * spot, and the port gets the same treatment. Each item's score popup gets a position, a travel
 * time and one copy of that position per star. The steps must run in this order: the popup loops
 * read item coordinates, the timing loop reads popup coordinates, and the star loop reads popup
 * and current popup positions.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level07 : MonoBehaviour {

	//################################################################################################
	//					OVDE POCINJE INICIJALIZACIJA: PRIPREMA SVIH PREDMETA
	//################################################################################################

	public void PreuzmiPocetnePozicijePredmeta ()	{

		// RUCNO UNOSIMO POZICIJE SVIH PREDMETA

		imenaSvihPredmeta [0] = "Tie";			brojPoenaPredmeta [0] = 250;	PREDMET_KOORDINATA_X [0] = -353;	PREDMET_KOORDINATA_Y [0] = 234;		gdeSeNalaziPredmet [0] = 0;
		// Each row writes one item into five parallel arrays at the same index: display name,
		// score (only 100, 250 or 400 appear in this table), base X, base Y and the location flag,
		// which is 0 for every row up to index 44.
		imenaSvihPredmeta [1] = "Fork";			brojPoenaPredmeta [1] = 250;	PREDMET_KOORDINATA_X [1] = 299;		PREDMET_KOORDINATA_Y [1] = 292;		gdeSeNalaziPredmet [1] = 0;
		imenaSvihPredmeta [2] = "Tape Measure";	brojPoenaPredmeta [2] = 250;	PREDMET_KOORDINATA_X [2] = -127;	PREDMET_KOORDINATA_Y [2] = 417;		gdeSeNalaziPredmet [2] = 0;
		imenaSvihPredmeta [3] = "Matchstick";	brojPoenaPredmeta [3] = 400;	PREDMET_KOORDINATA_X [3] = -68;		PREDMET_KOORDINATA_Y [3] = -200;	gdeSeNalaziPredmet [3] = 0;
		imenaSvihPredmeta [4] = "Metal Nail";	brojPoenaPredmeta [4] = 400;	PREDMET_KOORDINATA_X [4] = -571;	PREDMET_KOORDINATA_Y [4] = -117;	gdeSeNalaziPredmet [4] = 0;
		imenaSvihPredmeta [5] = "Daisy";		brojPoenaPredmeta [5] = 250;	PREDMET_KOORDINATA_X [5] = 213;		PREDMET_KOORDINATA_Y [5] = -91;		gdeSeNalaziPredmet [5] = 0;
		imenaSvihPredmeta [6] = "Corkscrew";	brojPoenaPredmeta [6] = 400;	PREDMET_KOORDINATA_X [6] = 440;		PREDMET_KOORDINATA_Y [6] = 115;		gdeSeNalaziPredmet [6] = 0;
		imenaSvihPredmeta [7] = "Key";			brojPoenaPredmeta [7] = 250;	PREDMET_KOORDINATA_X [7] = -808;	PREDMET_KOORDINATA_Y [7] = -116;	gdeSeNalaziPredmet [7] = 0;
		imenaSvihPredmeta [8] = "Screw";		brojPoenaPredmeta [8] = 250;	PREDMET_KOORDINATA_X [8] = -86;		PREDMET_KOORDINATA_Y [8] = 346;		gdeSeNalaziPredmet [8] = 0;
		imenaSvihPredmeta [9] = "Oak Leaf";		brojPoenaPredmeta [9] = 400;	PREDMET_KOORDINATA_X [9] = -776;	PREDMET_KOORDINATA_Y [9] = 208;		gdeSeNalaziPredmet [9] = 0;
		imenaSvihPredmeta [10] = "SIM Card";	brojPoenaPredmeta [10] = 250;	PREDMET_KOORDINATA_X [10] = 887;	PREDMET_KOORDINATA_Y [10] = -257;	gdeSeNalaziPredmet [10] = 0;
		imenaSvihPredmeta [11] = "Hat";			brojPoenaPredmeta [11] = 250;	PREDMET_KOORDINATA_X [11] = -616;	PREDMET_KOORDINATA_Y [11] = 77;		gdeSeNalaziPredmet [11] = 0;

		// This row is indexed through UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE rather than a literal, so
		// where it lands depends on that constant. In the listing it sits between slots 11 and 13,
		// and its statement carries over to the next line.
		imenaSvihPredmeta [UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = "Lighter";		brojPoenaPredmeta [UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = 250;	PREDMET_KOORDINATA_X [UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = -224;
		PREDMET_KOORDINATA_Y [UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = 285.5f;	gdeSeNalaziPredmet [UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE] = 0;

		imenaSvihPredmeta [13] = "Pinecone";				brojPoenaPredmeta [13] = 100;	PREDMET_KOORDINATA_X [13] = 983;	PREDMET_KOORDINATA_Y [13] = -142;	gdeSeNalaziPredmet [13] = 0;
		imenaSvihPredmeta [14] = "Hot Air Balloon";			brojPoenaPredmeta [14] = 100;	PREDMET_KOORDINATA_X [14] = -954;	PREDMET_KOORDINATA_Y [14] = 519;	gdeSeNalaziPredmet [14] = 0;
		imenaSvihPredmeta [15] = "Playing Card";			brojPoenaPredmeta [15] = 250;	PREDMET_KOORDINATA_X [15] = 373;	PREDMET_KOORDINATA_Y [15] = -185;	gdeSeNalaziPredmet [15] = 0;
		imenaSvihPredmeta [16] = "Paper Bag";				brojPoenaPredmeta [16] = 250;	PREDMET_KOORDINATA_X [16] = -13;	PREDMET_KOORDINATA_Y [16] = -244;	gdeSeNalaziPredmet [16] = 0;
		imenaSvihPredmeta [17] = "Cage";					brojPoenaPredmeta [17] = 400;	PREDMET_KOORDINATA_X [17] = -915;	PREDMET_KOORDINATA_Y [17] = 152;	gdeSeNalaziPredmet [17] = 0;
		imenaSvihPredmeta [18] = "Fireworks";				brojPoenaPredmeta [18] = 100;	PREDMET_KOORDINATA_X [18] = 1;		PREDMET_KOORDINATA_Y [18] = 501;	gdeSeNalaziPredmet [18] = 0;
		imenaSvihPredmeta [19] = "Spider";					brojPoenaPredmeta [19] = 400;	PREDMET_KOORDINATA_X [19] = -614;	PREDMET_KOORDINATA_Y [19] = 221;	gdeSeNalaziPredmet [19] = 0;
		imenaSvihPredmeta [20] = "Horseshoe";				brojPoenaPredmeta [20] = 250;	PREDMET_KOORDINATA_X [20] = -8;		PREDMET_KOORDINATA_Y [20] = 325;	gdeSeNalaziPredmet [20] = 0;
		imenaSvihPredmeta [21] = "Power Socket";			brojPoenaPredmeta [21] = 250;	PREDMET_KOORDINATA_X [21] = -188;	PREDMET_KOORDINATA_Y [21] = 476;	gdeSeNalaziPredmet [21] = 0;
		imenaSvihPredmeta [22] = "Gavel";					brojPoenaPredmeta [22] = 250;	PREDMET_KOORDINATA_X [22] = -791;	PREDMET_KOORDINATA_Y [22] = 45;		gdeSeNalaziPredmet [22] = 0;
		imenaSvihPredmeta [23] = "Helicopter";				brojPoenaPredmeta [23] = 100;	PREDMET_KOORDINATA_X [23] = 936;	PREDMET_KOORDINATA_Y [23] = 508;	gdeSeNalaziPredmet [23] = 0;
		imenaSvihPredmeta [24] = "Icicle";					brojPoenaPredmeta [24] = 400;	PREDMET_KOORDINATA_X [24] = 175;	PREDMET_KOORDINATA_Y [24] = 532.5f;	gdeSeNalaziPredmet [24] = 0;
		imenaSvihPredmeta [25] = "Blank Note";				brojPoenaPredmeta [25] = 400;	PREDMET_KOORDINATA_X [25] = -500;	PREDMET_KOORDINATA_Y [25] = 394;	gdeSeNalaziPredmet [25] = 0;
		imenaSvihPredmeta [26] = "Snail";					brojPoenaPredmeta [26] = 250;	PREDMET_KOORDINATA_X [26] = 161;	PREDMET_KOORDINATA_Y [26] = 317;	gdeSeNalaziPredmet [26] = 0;
		imenaSvihPredmeta [27] = "Glasses";					brojPoenaPredmeta [27] = 400;	PREDMET_KOORDINATA_X [27] = 440;	PREDMET_KOORDINATA_Y [27] = 253;	gdeSeNalaziPredmet [27] = 0;
		imenaSvihPredmeta [28] = "Clock";					brojPoenaPredmeta [28] = 250;	PREDMET_KOORDINATA_X [28] = -591;	PREDMET_KOORDINATA_Y [28] = 391;	gdeSeNalaziPredmet [28] = 0;
		imenaSvihPredmeta [29] = "Anchor";					brojPoenaPredmeta [29] = 250;	PREDMET_KOORDINATA_X [29] = -618;	PREDMET_KOORDINATA_Y [29] = -67;	gdeSeNalaziPredmet [29] = 0;

		// Like the Lighter row, this one is addressed by a constant,
		// MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE, and is listed between slots 29 and 31. The Y value
		// and the flag follow on the next line.
		imenaSvihPredmeta [MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE] = "Diamond";		brojPoenaPredmeta [MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE] = 400;	PREDMET_KOORDINATA_X [MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE] = 253;
		PREDMET_KOORDINATA_Y [MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE] = -244;	gdeSeNalaziPredmet [MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE] = 0;

		imenaSvihPredmeta [31] = "Lips";					brojPoenaPredmeta [31] = 400;	PREDMET_KOORDINATA_X [31] = 96;		PREDMET_KOORDINATA_Y [31] = -106;	gdeSeNalaziPredmet [31] = 0;
		imenaSvihPredmeta [32] = "Fish";					brojPoenaPredmeta [32] = 250;	PREDMET_KOORDINATA_X [32] = -332;	PREDMET_KOORDINATA_Y [32] = -89;	gdeSeNalaziPredmet [32] = 0;
		imenaSvihPredmeta [33] = "Star";					brojPoenaPredmeta [33] = 400;	PREDMET_KOORDINATA_X [33] = -500;	PREDMET_KOORDINATA_Y [33] = 93;		gdeSeNalaziPredmet [33] = 0;
		imenaSvihPredmeta [34] = "Air Conditioner";			brojPoenaPredmeta [34] = 250;	PREDMET_KOORDINATA_X [34] = -1;		PREDMET_KOORDINATA_Y [34] = 395;	gdeSeNalaziPredmet [34] = 0;
		imenaSvihPredmeta [35] = "Seahorse";				brojPoenaPredmeta [35] = 250;	PREDMET_KOORDINATA_X [35] = 611;	PREDMET_KOORDINATA_Y [35] = 263;	gdeSeNalaziPredmet [35] = 0;
		imenaSvihPredmeta [36] = "Belt";					brojPoenaPredmeta [36] = 250;	PREDMET_KOORDINATA_X [36] = -687;	PREDMET_KOORDINATA_Y [36] = -132;	gdeSeNalaziPredmet [36] = 0;
		imenaSvihPredmeta [37] = "Corn";					brojPoenaPredmeta [37] = 250;	PREDMET_KOORDINATA_X [37] = -616;	PREDMET_KOORDINATA_Y [37] = -243;	gdeSeNalaziPredmet [37] = 0;
		imenaSvihPredmeta [38] = "Broom";					brojPoenaPredmeta [38] = 250;	PREDMET_KOORDINATA_X [38] = 830;	PREDMET_KOORDINATA_Y [38] = 291;	gdeSeNalaziPredmet [38] = 0;
		imenaSvihPredmeta [39] = "Toothbrush";				brojPoenaPredmeta [39] = 250;	PREDMET_KOORDINATA_X [39] = -544;	PREDMET_KOORDINATA_Y [39] = 282;	gdeSeNalaziPredmet [39] = 0;
		imenaSvihPredmeta [40] = "Arrow";					brojPoenaPredmeta [40] = 250;	PREDMET_KOORDINATA_X [40] = -228;	PREDMET_KOORDINATA_Y [40] = 5;		gdeSeNalaziPredmet [40] = 0;
		imenaSvihPredmeta [41] = "Bullet";					brojPoenaPredmeta [41] = 250;	PREDMET_KOORDINATA_X [41] = -238;	PREDMET_KOORDINATA_Y [41] = 178;	gdeSeNalaziPredmet [41] = 0;
		imenaSvihPredmeta [42] = "Wrench";					brojPoenaPredmeta [42] = 250;	PREDMET_KOORDINATA_X [42] = 842;	PREDMET_KOORDINATA_Y [42] = 214;	gdeSeNalaziPredmet [42] = 0;
		imenaSvihPredmeta [43] = "Bone";					brojPoenaPredmeta [43] = 250;	PREDMET_KOORDINATA_X [43] = -284;	PREDMET_KOORDINATA_Y [43] = -189;	gdeSeNalaziPredmet [43] = 0;
		imenaSvihPredmeta [44] = "Snowflake";				brojPoenaPredmeta [44] = 400;	PREDMET_KOORDINATA_X [44] = 738;	PREDMET_KOORDINATA_Y [44] = -232;	gdeSeNalaziPredmet [44] = 0;

		// This index is also the split point for every loop below. Indices before it are handled
		// as main-picture items, and indices from it up to UKUPAN_BROJ_PREDMETA as
		// hidden-background items. It is also the first row with flag 1, so the flag and the loop
		// ranges agree only while the rows keep this order.
		imenaSvihPredmeta [UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = "Barbwire";	brojPoenaPredmeta [UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 400;
		PREDMET_KOORDINATA_X [UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = -410;
		PREDMET_KOORDINATA_Y [UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = -7;	gdeSeNalaziPredmet [UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 1;

		// These remaining rows all carry flag 1. When their score popups are placed below, their
		// coordinates get the hidden background's end position added, so the X/Y written here are
		// measured from that background, not from the main picture.
		imenaSvihPredmeta [46] = "Ballpoint Pen";		brojPoenaPredmeta [46] = 400;	PREDMET_KOORDINATA_X [46] = 151;	PREDMET_KOORDINATA_Y [46] = 123;	gdeSeNalaziPredmet [46] = 1;
		imenaSvihPredmeta [47] = "DNA";					brojPoenaPredmeta [47] = 250;	PREDMET_KOORDINATA_X [47] = 191;	PREDMET_KOORDINATA_Y [47] = 268;	gdeSeNalaziPredmet [47] = 1;
		imenaSvihPredmeta [48] = "Microphone";			brojPoenaPredmeta [48] = 250;	PREDMET_KOORDINATA_X [48] = -343;	PREDMET_KOORDINATA_Y [48] = -164;	gdeSeNalaziPredmet [48] = 1;
		imenaSvihPredmeta [49] = "Paintbrush";			brojPoenaPredmeta [49] = 250;	PREDMET_KOORDINATA_X [49] = 467;	PREDMET_KOORDINATA_Y [49] = -134;	gdeSeNalaziPredmet [49] = 1;
		imenaSvihPredmeta [MAX_BROJ_ZVEZDICA_PO_POENU] = "Glass Bottle";		brojPoenaPredmeta [50] = 250;	PREDMET_KOORDINATA_X [50] = -465;	PREDMET_KOORDINATA_Y [50] = -61;	gdeSeNalaziPredmet [50] = 1;
		imenaSvihPredmeta [51] = "Lipstick";			brojPoenaPredmeta [51] = 250;	PREDMET_KOORDINATA_X [51] = 215;	PREDMET_KOORDINATA_Y [51] = -173;	gdeSeNalaziPredmet [51] = 1;
		imenaSvihPredmeta [52] = "Lobster";				brojPoenaPredmeta [52] = 400;	PREDMET_KOORDINATA_X [52] = 102;	PREDMET_KOORDINATA_Y [52] = -180;	gdeSeNalaziPredmet [52] = 1;
		imenaSvihPredmeta [53] = "Phone";				brojPoenaPredmeta [53] = 250;	PREDMET_KOORDINATA_X [53] = 317;	PREDMET_KOORDINATA_Y [53] = -126;	gdeSeNalaziPredmet [53] = 1;
		imenaSvihPredmeta [54] = "Parrot";				brojPoenaPredmeta [54] = 250;	PREDMET_KOORDINATA_X [54] = -382;	PREDMET_KOORDINATA_Y [54] = 187;	gdeSeNalaziPredmet [54] = 1;
		imenaSvihPredmeta [55] = "Chess Figure";		brojPoenaPredmeta [55] = 250;	PREDMET_KOORDINATA_X [55] = -410;	PREDMET_KOORDINATA_Y [55] = -236;	gdeSeNalaziPredmet [55] = 1;
		imenaSvihPredmeta [56] = "Rope";				brojPoenaPredmeta [56] = 250;	PREDMET_KOORDINATA_X [56] = -151;	PREDMET_KOORDINATA_Y [56] = 225;	gdeSeNalaziPredmet [56] = 1;
		imenaSvihPredmeta [57] = "Book";				brojPoenaPredmeta [57] = 250;	PREDMET_KOORDINATA_X [57] = -162;	PREDMET_KOORDINATA_Y [57] = -134;	gdeSeNalaziPredmet [57] = 1;
		imenaSvihPredmeta [58] = "Carrot";				brojPoenaPredmeta [58] = 400;	PREDMET_KOORDINATA_X [58] = -108;	PREDMET_KOORDINATA_Y [58] = -46;	gdeSeNalaziPredmet [58] = 1;
		imenaSvihPredmeta [59] = "CD";					brojPoenaPredmeta [59] = 250;	PREDMET_KOORDINATA_X [59] = 357;	PREDMET_KOORDINATA_Y [59] = -352;	gdeSeNalaziPredmet [59] = 1;

		// PORT DO SKRIVENE POZADINE
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X = 838; PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y = -37;

		// PREDMETI KOJI SE NALAZE U GLAVNOJ SLICI
		for (int k = 0 ; k < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI ; k++)
		{
			// Enlarged coordinates are exactly twice the base ones, so the Tie at (-353, 234) gets
			// (-706, 468).
			PREDMET_UVECAN_KOORDINATA_X [k] = 2.0f * PREDMET_KOORDINATA_X [k];
			PREDMET_UVECAN_KOORDINATA_Y [k] = 2.0f * PREDMET_KOORDINATA_Y [k];
			// The current position starts at the base coordinate, not the doubled one.
			aktuelnaPozicijaXPredmeta [k] = PREDMET_KOORDINATA_X [k];
			aktuelnaPozicijaYPredmeta [k] = PREDMET_KOORDINATA_Y [k];
		}

		// PREDMETI KOJI SE NALAZE U SKRIVENOJ POZADINI
		for (int k = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI ; k < UKUPAN_BROJ_PREDMETA ; k++)
		{
			// The body is the same as in the loop above. The two ranges together cover every index
			// from 0 to UKUPAN_BROJ_PREDMETA - 1 with no gap, and hidden-background items are
			// doubled here too, even though their popups below are not.
			PREDMET_UVECAN_KOORDINATA_X [k] = 2.0f * PREDMET_KOORDINATA_X [k];
			PREDMET_UVECAN_KOORDINATA_Y [k] = 2.0f * PREDMET_KOORDINATA_Y [k];
			aktuelnaPozicijaXPredmeta [k] = PREDMET_KOORDINATA_X [k];
			aktuelnaPozicijaYPredmeta [k] = PREDMET_KOORDINATA_Y [k];
		}

		// PODACI O PORTU
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = 2.0f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		// The port uses the same doubling rule as the items, so (838, -37) becomes (1676, -74).
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = 2.0f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
		// As with the items, the port's current position starts at the unenlarged coordinates.
		aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

		// KOORDINATE TEXTOVA PREDMETA
		TEXT_PREDMETA_KOORDINATA_X [0] = -810;	TEXT_PREDMETA_KOORDINATA_Y [0] = -450;
		// The twelve label slots form a grid of four columns (X = -810, -395, 20, 435, each 415
		// apart) and three rows (Y = -450, -500, -550, each 50 apart). Slot k sits in column k / 3
		// and row k % 3, so slot 7 lands at (20, -500).
		TEXT_PREDMETA_KOORDINATA_X [1] = -810;	TEXT_PREDMETA_KOORDINATA_Y [1] = -500;
		TEXT_PREDMETA_KOORDINATA_X [2] = -810;	TEXT_PREDMETA_KOORDINATA_Y [2] = -550;
		TEXT_PREDMETA_KOORDINATA_X [3] = -395;	TEXT_PREDMETA_KOORDINATA_Y [3] = -450;
		TEXT_PREDMETA_KOORDINATA_X [4] = -395;	TEXT_PREDMETA_KOORDINATA_Y [4] = -500;
		TEXT_PREDMETA_KOORDINATA_X [5] = -395;	TEXT_PREDMETA_KOORDINATA_Y [5] = -550;
		TEXT_PREDMETA_KOORDINATA_X [6] = 20;	TEXT_PREDMETA_KOORDINATA_Y [6] = -450;
		TEXT_PREDMETA_KOORDINATA_X [7] = 20;	TEXT_PREDMETA_KOORDINATA_Y [7] = -500;
		TEXT_PREDMETA_KOORDINATA_X [8] = 20;	TEXT_PREDMETA_KOORDINATA_Y [8] = -550;
		TEXT_PREDMETA_KOORDINATA_X [9] = 435;	TEXT_PREDMETA_KOORDINATA_Y [9] = -450;
		TEXT_PREDMETA_KOORDINATA_X [10] = 435;	TEXT_PREDMETA_KOORDINATA_Y [10] = -500;
		TEXT_PREDMETA_KOORDINATA_X [11] = 435;	TEXT_PREDMETA_KOORDINATA_Y [11] = -550;


		// KOORDINATE, ANIMACIJA I VELICINA POENA KOJE DOBIJA KORISNIK PRILIKOM PRONALASKA PREDMETA

		// POENI ZA PREDMETE U GLAVNOJ SLICI
		for (int k = 0 ; k < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI ; k++)
		{
			// A main-picture item's popup starts exactly on the item and is doubled the same way,
			// so the popup and the item stay together in both the base and enlarged layouts.
			POEN_KOORDINATA_X [k] = PREDMET_KOORDINATA_X [k];
			POEN_KOORDINATA_Y [k] = PREDMET_KOORDINATA_Y [k];
			POEN_UVECAN_KOORDINATA_X [k] = 2.0f * POEN_KOORDINATA_X [k];
			POEN_UVECAN_KOORDINATA_Y [k] = 2.0f * POEN_KOORDINATA_Y [k];
			aktuelnaPozicijaXPoen [k] = POEN_KOORDINATA_X [k];
			aktuelnaPozicijaYPoen [k] = POEN_KOORDINATA_Y [k];
		}

		// POENI ZA PREDMETE U SKRIVENOJ POZADINI
		for (int k = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI ; k < UKUPAN_BROJ_PREDMETA ; k++)
		{
			// A hidden-background popup is moved by the background's end position,
			// KRAJNJA_POZICIJA_X/Y_SKRIVENE_POZADINE. Barbwire at (-410, -7), for example, ends up
			// at (-410 + that X, -7 + that Y).
			POEN_KOORDINATA_X [k] = PREDMET_KOORDINATA_X [k] + KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			POEN_KOORDINATA_Y [k] = PREDMET_KOORDINATA_Y [k] + KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
			// The factor 1.0 keeps the enlarged popup position equal to the shifted base one, so
			// these popups do not move when the view is doubled, unlike the main-picture popups.
			POEN_UVECAN_KOORDINATA_X [k] = 1.0f * POEN_KOORDINATA_X [k];
			POEN_UVECAN_KOORDINATA_Y [k] = 1.0f * POEN_KOORDINATA_Y [k];
			// The current popup position starts at the shifted base position. The star loop below
			// copies it, so this assignment must come first.
			aktuelnaPozicijaXPoen [k] = POEN_KOORDINATA_X [k];
			aktuelnaPozicijaYPoen [k] = POEN_KOORDINATA_Y [k];
		}

		// VREME ANIMIRANJA POENA
		for (int k = 0 ; k < UKUPAN_BROJ_PREDMETA ; k++)
		{
			// Measures how far each popup is from the fixed spot (-887, 491). This loop reads
			// POEN_KOORDINATA, so it depends on both popup loops having run. For the Tie at (-353,
			// 234), dx = 534 and dy = -257.
			float rastojanjeX = POEN_KOORDINATA_X [k] - (-887);
			float rastojanjeY = POEN_KOORDINATA_Y [k] - 491;
			// Continuing that example, the distance is sqrt(534² + 257²) = sqrt(351205), about
			// 592.6.
			float rastojanje = Mathf.Sqrt( rastojanjeX * rastojanjeX + rastojanjeY * rastojanjeY );

			// The raw travel time is the distance divided by BRZINA_POMERANJA_POENA. Larger speeds
			// give shorter times, and a zero speed would give infinity or NaN.
			vremeAnimiranjaPoena [k] = rastojanje / BRZINA_POMERANJA_POENA;
			// This overwrites the line above. The travel time gets 1.5 added and is then scaled by
			// 0.2, so even a point at the target spot animates for 0.3 seconds.
			vremeAnimiranjaPoena [k] = 0.2f * (1.5f + vremeAnimiranjaPoena [k] );
		}


		// KOORDINATE I VELICINA ZVEZDICA KOJE SE NALAZE NA SVAKOM POENU
		for (int i = 0 ; i < UKUPAN_BROJ_PREDMETA ; i++)
		{
			// The star arrays are flat, with MAX_BROJ_ZVEZDICA_PO_POENU entries per item. Item i's
			// star j lives at MAX_BROJ_ZVEZDICA_PO_POENU * i + j, so item 2's star 3 is at 2 *
			// MAX_BROJ_ZVEZDICA_PO_POENU + 3. The arrays must hold UKUPAN_BROJ_PREDMETA times that
			// many entries.
			for (int j = 0 ; j < MAX_BROJ_ZVEZDICA_PO_POENU ; j++)
			{
				// Every star of an item starts stacked on its popup's base position, so all of an
				// item's stars share one starting point.
				ZVEZDICA_POEN_KOORDINATA_X [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_X [i];
				ZVEZDICA_POEN_KOORDINATA_Y [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_KOORDINATA_Y [i];
				// Stars inherit the popup's enlarged position, including the unscaled one for
				// hidden-background items.
				ZVEZDICA_POEN_UVECAN_KOORDINATA_X [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_X [i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_Y [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = POEN_UVECAN_KOORDINATA_Y [i];
				// The current star position is copied from the current popup position, not from
				// the base, so the popup loops must fill aktuelnaPozicijaXPoen and
				// aktuelnaPozicijaYPoen before this runs.
				aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaXPoen [i];
				aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + j] = aktuelnaPozicijaYPoen [i];
			}
		}
}
}
