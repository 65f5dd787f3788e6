/*
 * Fills the per-item tables of Level11 for sixty indexed items: a name string, a point value, a
 * base position and a 0/1 group flag. It then derives further tables from those base positions:
 * doubled positions, current positions, point positions, point animation durations and star start
 * positions. The data moves one way: the literal coordinates feed the first two loops and the
 * point loops, and the point tables feed the duration loop and the star loop. Reordering these
 * blocks would make later steps read values that have not yet been written. The same method also
 * sets the port position and twelve fixed text slot positions, all in fields shared with the rest
 * of the partial class.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level11 : MonoBehaviour {

	/// <summary>
	/// Writes every starting value from scratch, including the current-position arrays, which are
	/// reset to the base coordinates. Calling it again therefore puts every item, point and star
	/// back where it began. It must run before any code reads the derived tables, since each of
	/// them is computed here from the literal coordinates.
	/// </summary>
	public void PreuzmiPocetnePozicijePredmeta()
	{
		// Each block writes the same index into four parallel arrays (name, points, X, Y, plus the
		// flag), so that index is the only link between an item's name, value and position.
		// Changing one array at an index without the others splits that link.
		imenaSvihPredmeta[0] = "Crayon";
		
		// In this method the point values are only ever 100, 250 or 400.
		brojPoenaPredmeta[0] = 250;
		
		// Every base coordinate is a literal multiplied by 2f, so 435.5 becomes 871 and 140.5
		// becomes 281. The loops below double these again for the enlarged arrays, which gives
		// this item an enlarged position of (1742, 562).
		PREDMET_KOORDINATA_X[0] = 2f * 435.5f;
		PREDMET_KOORDINATA_Y[0] = 2f * 140.5f;
		
		// The flag is 0 for literal indices 0 through 44 and 1 from the constant-indexed entry
		// onward. This matches the split the loops below make at
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI.
		gdeSeNalaziPredmet[0] = 0;
		
		imenaSvihPredmeta[1] = "Baseball Bat";
		
		brojPoenaPredmeta[1] = 400;
		
		PREDMET_KOORDINATA_X[1] = 2f * 409.5f;
		PREDMET_KOORDINATA_Y[1] = 2f * 138.5f;
		
		gdeSeNalaziPredmet[1] = 0;
		
		
		imenaSvihPredmeta[2] = "Knife";
		
		brojPoenaPredmeta[2] = 400;
		
		PREDMET_KOORDINATA_X[2] = 2f * 495.5f;
		PREDMET_KOORDINATA_Y[2] = 2f * 127f;
		
		gdeSeNalaziPredmet[2] = 0;
		
		
		imenaSvihPredmeta[3] = "Paddle";
		
		brojPoenaPredmeta[3] = 400;
		
		PREDMET_KOORDINATA_X[3] = 2f * 467f;
		PREDMET_KOORDINATA_Y[3] = 2f * -179.5f;
		
		gdeSeNalaziPredmet[3] = 0;
		
		
		imenaSvihPredmeta[4] = "Phone";
		
		brojPoenaPredmeta[4] = 250;
		
		PREDMET_KOORDINATA_X[4] = 2f * 473f;
		PREDMET_KOORDINATA_Y[4] = 2f * 110f;
		
		gdeSeNalaziPredmet[4] = 0;
		
		
		imenaSvihPredmeta[5] = "Key";
		
		brojPoenaPredmeta[5] = 400;
		
		PREDMET_KOORDINATA_X[5] = 2f * 145.5f;
		PREDMET_KOORDINATA_Y[5] = 2f * -109f;
		
		gdeSeNalaziPredmet[5] = 0;
		
		
		imenaSvihPredmeta[6] = "Africa";
		
		brojPoenaPredmeta[6] = 400;
		
		PREDMET_KOORDINATA_X[6] = 2f * -89f;
		PREDMET_KOORDINATA_Y[6] = 2f * 226f;
		
		gdeSeNalaziPredmet[6] = 0;
		
		
		imenaSvihPredmeta[7] = "Fire Extinguisher";
		
		brojPoenaPredmeta[7] = 250;
		
		PREDMET_KOORDINATA_X[7] = 2f * -315f;
		PREDMET_KOORDINATA_Y[7] = 2f * -62.5f;
		
		gdeSeNalaziPredmet[7] = 0;
		
		
		imenaSvihPredmeta[8] = "Knit Hat";
		
		brojPoenaPredmeta[8] = 250;
		
		PREDMET_KOORDINATA_X[8] = 2f * 91.5f;
		PREDMET_KOORDINATA_Y[8] = 2f * 95f;
		
		gdeSeNalaziPredmet[8] = 0;
		
		
		imenaSvihPredmeta[9] = "Cactus";
		
		brojPoenaPredmeta[9] = 250;
		
		PREDMET_KOORDINATA_X[9] = 2f * -480.5f;
		PREDMET_KOORDINATA_Y[9] = 2f * -59f;
		
		gdeSeNalaziPredmet[9] = 0;
		
		
		imenaSvihPredmeta[10] = "Gloves";
		
		brojPoenaPredmeta[10] = 250;
		
		PREDMET_KOORDINATA_X[10] = 2f * -449.5f;
		PREDMET_KOORDINATA_Y[10] = 2f * 25.5f;
		
		gdeSeNalaziPredmet[10] = 0;
		
		
		imenaSvihPredmeta[11] = "Shoe Print";
		
		brojPoenaPredmeta[11] = 250;
		
		PREDMET_KOORDINATA_X[11] = 2f * 373f;
		PREDMET_KOORDINATA_Y[11] = 2f * -158.5f;
		
		gdeSeNalaziPredmet[11] = 0;

		
		imenaSvihPredmeta[12] = "Leaf";
		
		brojPoenaPredmeta[12] = 250;
		
		PREDMET_KOORDINATA_X[12] = 2f * 357.5f;
		PREDMET_KOORDINATA_Y[12] = 2f * -116f;
		
		gdeSeNalaziPredmet[12] = 0;
		
		
		imenaSvihPredmeta[13] = "Check";
		
		brojPoenaPredmeta[13] = 250;
		
		PREDMET_KOORDINATA_X[13] = 2f * 226.5f;
		PREDMET_KOORDINATA_Y[13] = 2f * -170.5f;
		
		gdeSeNalaziPredmet[13] = 0;

		
		imenaSvihPredmeta[14] = "Calculator";
		
		brojPoenaPredmeta[14] = 100;
		
		PREDMET_KOORDINATA_X[14] = 2f * -70f;
		PREDMET_KOORDINATA_Y[14] = 2f * -70.5f;
		
		gdeSeNalaziPredmet[14] = 0;
		
		
		imenaSvihPredmeta[15] = "Domino";
		
		brojPoenaPredmeta[15] = 100;
		
		PREDMET_KOORDINATA_X[15] = 2f * 357f;
		PREDMET_KOORDINATA_Y[15] = 2f * 138.5f;
		
		gdeSeNalaziPredmet[15] = 0;
		
		
		imenaSvihPredmeta[16] = "Hairpin";
		
		brojPoenaPredmeta[16] = 250;
		
		PREDMET_KOORDINATA_X[16] = 2f * -377f;
		PREDMET_KOORDINATA_Y[16] = 2f * 86f;
		
		gdeSeNalaziPredmet[16] = 0;
		
		
		imenaSvihPredmeta[17] = "Spade";
		
		brojPoenaPredmeta[17] = 400;
		
		PREDMET_KOORDINATA_X[17] = 2f * -411.5f;
		PREDMET_KOORDINATA_Y[17] = 2f * -144f;
		
		gdeSeNalaziPredmet[17] = 0;
		
		
		imenaSvihPredmeta[18] = "Napkin";
		
		brojPoenaPredmeta[18] = 400;
		
		PREDMET_KOORDINATA_X[18] = 2f * -439.5f;
		PREDMET_KOORDINATA_Y[18] = 2f * -58f;
		
		gdeSeNalaziPredmet[18] = 0;
		
		
		imenaSvihPredmeta[19] = "Basket";
		
		brojPoenaPredmeta[19] = 250;
		
		PREDMET_KOORDINATA_X[19] = 2f * 6f;
		PREDMET_KOORDINATA_Y[19] = 2f * -64.5f;
		
		gdeSeNalaziPredmet[19] = 0;
		
		
		imenaSvihPredmeta[20] = "Handgun";
		
		brojPoenaPredmeta[20] = 100;
		
		PREDMET_KOORDINATA_X[20] = 2f * 361f;
		PREDMET_KOORDINATA_Y[20] = 2f * 200f;
		
		gdeSeNalaziPredmet[20] = 0;
		
		
		imenaSvihPredmeta[21] = "Bullet";
		
		brojPoenaPredmeta[21] = 250;
		
		PREDMET_KOORDINATA_X[21] = 2f * 215.5f;
		PREDMET_KOORDINATA_Y[21] = 2f * -97.5f;
		
		gdeSeNalaziPredmet[21] = 0;
		
		
		imenaSvihPredmeta[22] = "Bag";
		
		brojPoenaPredmeta[22] = 250;
		
		PREDMET_KOORDINATA_X[22] = 2f * 266.5f;
		PREDMET_KOORDINATA_Y[22] = 2f * -65.5f;
		
		gdeSeNalaziPredmet[22] = 0;
		
		
		imenaSvihPredmeta[23] = "Cat";
		
		brojPoenaPredmeta[23] = 100;
		
		PREDMET_KOORDINATA_X[23] = 2f * 290.5f;
		PREDMET_KOORDINATA_Y[23] = 2f * 223f;
		
		gdeSeNalaziPredmet[23] = 0;
		
		
		imenaSvihPredmeta[24] = "Pea Pod";
		
		brojPoenaPredmeta[24] = 400;
		
		PREDMET_KOORDINATA_X[24] = 2f * -365.5f;
		PREDMET_KOORDINATA_Y[24] = 2f * -11f;
		
		gdeSeNalaziPredmet[24] = 0;
		
		
		imenaSvihPredmeta[25] = "Fish";
		
		brojPoenaPredmeta[25] = 250;
		
		PREDMET_KOORDINATA_X[25] = 2f * -181f;
		PREDMET_KOORDINATA_Y[25] = 2f * -70.5f;
		
		gdeSeNalaziPredmet[25] = 0;
		
		
		imenaSvihPredmeta[26] = "Koala";
		
		brojPoenaPredmeta[26] = 250;
		
		PREDMET_KOORDINATA_X[26] = 2f * 460f;
		PREDMET_KOORDINATA_Y[26] = 2f * -108.5f;
		
		gdeSeNalaziPredmet[26] = 0;
		
		
		imenaSvihPredmeta[27] = "Pillow";
		
		brojPoenaPredmeta[27] = 250;
		
		PREDMET_KOORDINATA_X[27] = 2f * 460.5f;
		PREDMET_KOORDINATA_Y[27] = 2f * 187.5f;
		
		gdeSeNalaziPredmet[27] = 0;
		
		
		imenaSvihPredmeta[28] = "Mushroom";
		
		brojPoenaPredmeta[28] = 250;
		
		PREDMET_KOORDINATA_X[28] = 2f * 473.25f;
		PREDMET_KOORDINATA_Y[28] = 2f * -69.5f;
		
		gdeSeNalaziPredmet[28] = 0;
		
		
		imenaSvihPredmeta[29] = "Anvil";
		
		brojPoenaPredmeta[29] = 250;
		
		PREDMET_KOORDINATA_X[29] = 2f * 178.5f;
		PREDMET_KOORDINATA_Y[29] = 2f * -92f;
		
		gdeSeNalaziPredmet[29] = 0;
		
		
		imenaSvihPredmeta[30] = "Remote Control";
		
		brojPoenaPredmeta[30] = 250;
		
		PREDMET_KOORDINATA_X[30] = 2f * 355.75f;
		PREDMET_KOORDINATA_Y[30] = 2f * 105.5f;
		
		gdeSeNalaziPredmet[30] = 0;
		
		
		imenaSvihPredmeta[31] = "Envelope";
		
		brojPoenaPredmeta[31] = 250;
		
		PREDMET_KOORDINATA_X[31] = 2f * -383f;
		PREDMET_KOORDINATA_Y[31] = 2f * 55.5f;
		
		gdeSeNalaziPredmet[31] = 0;
		
		
		imenaSvihPredmeta[32] = "Candy Cane";
		
		brojPoenaPredmeta[32] = 250;
		
		PREDMET_KOORDINATA_X[32] = 2f * -146.5f;
		PREDMET_KOORDINATA_Y[32] = 2f * 56f;
		
		gdeSeNalaziPredmet[32] = 0;
		
		
		imenaSvihPredmeta[33] = "Megaphone";
		
		brojPoenaPredmeta[33] = 250;
		
		PREDMET_KOORDINATA_X[33] = 2f * 266f;
		PREDMET_KOORDINATA_Y[33] = 2f * 17.5f;
		
		gdeSeNalaziPredmet[33] = 0;
		
		
		imenaSvihPredmeta[34] = "Feather";
		
		brojPoenaPredmeta[34] = 250;
		
		PREDMET_KOORDINATA_X[34] = 2f * -424f;
		PREDMET_KOORDINATA_Y[34] = 2f * -95f;
		
		gdeSeNalaziPredmet[34] = 0;
		
		
		imenaSvihPredmeta[35] = "Lips";
		
		brojPoenaPredmeta[35] = 400;
		
		PREDMET_KOORDINATA_X[35] = 2f * -412.5f;
		PREDMET_KOORDINATA_Y[35] = 2f * -172.5f;
		
		gdeSeNalaziPredmet[35] = 0;
		
		
		imenaSvihPredmeta[36] = "Matchstick";
		
		brojPoenaPredmeta[36] = 250;
		
		PREDMET_KOORDINATA_X[36] = 2f * -303f;
		PREDMET_KOORDINATA_Y[36] = 2f * 69.5f;
		
		gdeSeNalaziPredmet[36] = 0;
		
		
		imenaSvihPredmeta[37] = "Recycle Symbol";
		
		brojPoenaPredmeta[37] = 250;
		
		PREDMET_KOORDINATA_X[37] = 2f * -279.5f;
		PREDMET_KOORDINATA_Y[37] = 2f * -119.5f;
		
		gdeSeNalaziPredmet[37] = 0;
		
		
		imenaSvihPredmeta[38] = "Bell";
		
		brojPoenaPredmeta[38] = 250;
		
		PREDMET_KOORDINATA_X[38] = 2f * 284.5f;
		PREDMET_KOORDINATA_Y[38] = 2f * 176f;
		
		gdeSeNalaziPredmet[38] = 0;
		
		
		imenaSvihPredmeta[39] = "Bug Swatter";
		
		brojPoenaPredmeta[39] = 250;
		
		PREDMET_KOORDINATA_X[39] = 2f * -368.5f;
		PREDMET_KOORDINATA_Y[39] = 2f * 34f;
		
		gdeSeNalaziPredmet[39] = 0;
		
		
		imenaSvihPredmeta[40] = "Golf Ball";
		
		brojPoenaPredmeta[40] = 250;
		
		PREDMET_KOORDINATA_X[40] = 2f * -260f;
		PREDMET_KOORDINATA_Y[40] = 2f * 156.5f;
		
		gdeSeNalaziPredmet[40] = 0;
		
		
		imenaSvihPredmeta[41] = "Glasses";
		
		brojPoenaPredmeta[41] = 250;
		
		PREDMET_KOORDINATA_X[41] = 2f * 191.5f;
		PREDMET_KOORDINATA_Y[41] = 2f * 200f;
		
		gdeSeNalaziPredmet[41] = 0;
		
		
		imenaSvihPredmeta[42] = "Floppy Disc Device";
		
		brojPoenaPredmeta[42] = 250;
		
		PREDMET_KOORDINATA_X[42] = 2f * 356.25f;
		PREDMET_KOORDINATA_Y[42] = 2f * 168.5f;
		
		gdeSeNalaziPredmet[42] = 0;
		
		
		imenaSvihPredmeta[43] = "Carrot";
		
		brojPoenaPredmeta[43] = 400;
		
		PREDMET_KOORDINATA_X[43] = 2f * 102f;
		PREDMET_KOORDINATA_Y[43] = 2f * 35f;
		
		gdeSeNalaziPredmet[43] = 0;
		
		
		imenaSvihPredmeta[44] = "Spear";
		
		brojPoenaPredmeta[44] = 250;
		
		PREDMET_KOORDINATA_X[44] = 2f * -158f;
		PREDMET_KOORDINATA_Y[44] = 2f * -99.5f;
		
		gdeSeNalaziPredmet[44] = 0;
		
		
		// This block is indexed by the same constant that ends the first loops and starts the
		// second ones. It is therefore the first entry those loops treat as part of the flag-1
		// group, and it sits between literal indices 44 and 46.
		imenaSvihPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = "Keyboard";
		
		brojPoenaPredmeta[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 250;
		
		PREDMET_KOORDINATA_X[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 2f * 119.5f;
		PREDMET_KOORDINATA_Y[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 2f * 45.5f;
		
		// From here on the flag is 1, the group whose point positions are later shifted by the
		// hidden background's end position.
		gdeSeNalaziPredmet[UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI] = 1;
		
		
		// Literal indices resume at 46 and run to 59, all with flag 1.
		imenaSvihPredmeta[46] = "Flag";
		
		brojPoenaPredmeta[46] = 100;
		
		PREDMET_KOORDINATA_X[46] = 2f * -223.5f;
		PREDMET_KOORDINATA_Y[46] = 2f * -41.5f;
		
		gdeSeNalaziPredmet[46] = 1;
		
		
		imenaSvihPredmeta[47] = "Shield";
		
		brojPoenaPredmeta[47] = 100;
		
		PREDMET_KOORDINATA_X[47] = 2f * -167f;
		PREDMET_KOORDINATA_Y[47] = 2f * -88f;
		
		gdeSeNalaziPredmet[47] = 1;
		
		
		imenaSvihPredmeta[48] = "Candle";
		
		brojPoenaPredmeta[48] = 100;
		
		PREDMET_KOORDINATA_X[48] = 2f * -152.5f;
		PREDMET_KOORDINATA_Y[48] = 2f * 55f;
		
		gdeSeNalaziPredmet[48] = 1;
		
		
		imenaSvihPredmeta[49] = "Notebook";
		
		brojPoenaPredmeta[49] = 250;
		
		PREDMET_KOORDINATA_X[49] = 2f * 116f;
		PREDMET_KOORDINATA_Y[49] = 2f * 127.5f;
		
		gdeSeNalaziPredmet[49] = 1;
		
		
		imenaSvihPredmeta[50] = "Photo Frame";
		
		brojPoenaPredmeta[50] = 400;
		
		PREDMET_KOORDINATA_X[50] = 2f * 23.5f;
		PREDMET_KOORDINATA_Y[50] = 2f * 92.5f;
		
		gdeSeNalaziPredmet[50] = 1;
		

		imenaSvihPredmeta[51] = "Colosseum";
		
		brojPoenaPredmeta[51] = 250;
		
		PREDMET_KOORDINATA_X[51] = 2f * 228f;
		PREDMET_KOORDINATA_Y[51] = 2f * 86.5f;
		
		gdeSeNalaziPredmet[51] = 1;
	
		
		imenaSvihPredmeta[52] = "Sheriff's Badge";
		
		brojPoenaPredmeta[52] = 250;
		
		PREDMET_KOORDINATA_X[52] = 2f * 24.5f;
		PREDMET_KOORDINATA_Y[52] = 2f * 15.5f;
		
		gdeSeNalaziPredmet[52] = 1;
		
		
		imenaSvihPredmeta[53] = "Crown";
		
		brojPoenaPredmeta[53] = 250;
		
		PREDMET_KOORDINATA_X[53] = 2f * -81f;
		PREDMET_KOORDINATA_Y[53] = 2f * -67f;
		
		gdeSeNalaziPredmet[53] = 1;
		
		
		imenaSvihPredmeta[54] = "Bicycle Helmet";
		
		brojPoenaPredmeta[54] = 250;
		
		PREDMET_KOORDINATA_X[54] = 2f * 163.5f;
		PREDMET_KOORDINATA_Y[54] = 2f * -83.5f;
		
		gdeSeNalaziPredmet[54] = 1;
		
		
		imenaSvihPredmeta[55] = "Clothespin";
		
		brojPoenaPredmeta[55] = 250;
		
		PREDMET_KOORDINATA_X[55] = 2f * 209f;
		PREDMET_KOORDINATA_Y[55] = 2f * 0.5f;
		
		gdeSeNalaziPredmet[55] = 1;
		
		
		imenaSvihPredmeta[56] = "Broom";
		
		brojPoenaPredmeta[56] = 250;
		
		PREDMET_KOORDINATA_X[56] = 2f * 30f;
		PREDMET_KOORDINATA_Y[56] = 2f * -46f;
		
		gdeSeNalaziPredmet[56] = 1;
		
		
		imenaSvihPredmeta[57] = "Earring";
		
		brojPoenaPredmeta[57] = 400;
		
		PREDMET_KOORDINATA_X[57] = 2f * 111f;
		PREDMET_KOORDINATA_Y[57] = 2f * -68f;
		
		gdeSeNalaziPredmet[57] = 1;
		
		
		imenaSvihPredmeta[58] = "Camera";
		
		brojPoenaPredmeta[58] = 250;
		
		PREDMET_KOORDINATA_X[58] = 2f * -224f;
		PREDMET_KOORDINATA_Y[58] = 2f * -106.5f;
		
		gdeSeNalaziPredmet[58] = 1;
		
		
		imenaSvihPredmeta[59] = "Caterpillar";
		
		brojPoenaPredmeta[59] = 250;
		
		PREDMET_KOORDINATA_X[59] = 2f * 217f;
		PREDMET_KOORDINATA_Y[59] = 2f * -37.75f;
		
		gdeSeNalaziPredmet[59] = 1;
		
		

		
		// -----------------------------------------------------------------------
		
		
		// PORT DO SKRIVENE POZADINE (KOORDINATE SU LOKALNE)
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X = 2f * -104f;
		// The port position is local, as the existing comment says, and works out to (-208,
		// 228.5). It is stored before the loops but is not doubled until after them.
		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y = 2f * 114.25f;
		
		// The first group gets enlarged coordinates equal to twice the base, for example (1742,
		// 562) for item 0, and its current position starts on the base position. Because these
		// loops read the base arrays, they must follow every item block above.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			PREDMET_UVECAN_KOORDINATA_X[i] = 2f * PREDMET_KOORDINATA_X[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2f * PREDMET_KOORDINATA_Y[i];
			
			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}
		
		// POCETNE KOORDINATE PREDMETA KOJI SE NALAZIAJU NA SKRIVENOJ POZADINI (DOK SE NE UPISU NOVI PODACI)
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			PREDMET_UVECAN_KOORDINATA_X[i] = 2f * PREDMET_KOORDINATA_X[i];
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2f * PREDMET_KOORDINATA_Y[i];
			
			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}
		
		// PORT DO SKRIVENE POZADINE (KOORDINATE SU LOKALNE)
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = 2f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = 2f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
		
		aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
		
		// -----------------------------------------------------------------------
		
		
		TEXT_PREDMETA_KOORDINATA_X[0] = 2f * -405f;
		// The twelve text slots double their X but quadruple their Y. They form four columns of
		// three, and the index walks down a column before moving right: slot 0 is at (-810, -450),
		// slot 1 at (-810, -500) and slot 2 at (-810, -550).
		TEXT_PREDMETA_KOORDINATA_Y[0] = 4f * -112.5f;
		
		TEXT_PREDMETA_KOORDINATA_X[1] = 2f * -405f;
		TEXT_PREDMETA_KOORDINATA_Y[1] = 4f * -125f;
		
		TEXT_PREDMETA_KOORDINATA_X[2] = 2f * -405f;
		TEXT_PREDMETA_KOORDINATA_Y[2] = 4f * -137.5f;
		
		
		// The second column starts here with slot 3 at (-395, -450).
		TEXT_PREDMETA_KOORDINATA_X[3] = 2f * -197.5f;
		TEXT_PREDMETA_KOORDINATA_Y[3] = 4f * -112.5f;
		
		TEXT_PREDMETA_KOORDINATA_X[4] = 2f * -197.5f;
		TEXT_PREDMETA_KOORDINATA_Y[4] = 4f * -125f;
		
		TEXT_PREDMETA_KOORDINATA_X[5] = 2f * -197.5f;
		TEXT_PREDMETA_KOORDINATA_Y[5] = 4f * -137.5f;
		
		
		// The third column sits at X = 20.
		TEXT_PREDMETA_KOORDINATA_X[6] = 2f * 10f;
		TEXT_PREDMETA_KOORDINATA_Y[6] = 4f * -112.5f;
		
		TEXT_PREDMETA_KOORDINATA_X[7] = 2f * 10f;
		TEXT_PREDMETA_KOORDINATA_Y[7] = 4f * -125f;
		
		TEXT_PREDMETA_KOORDINATA_X[8] = 2f * 10f;
		TEXT_PREDMETA_KOORDINATA_Y[8] = 4f * -137.5f;
		
		
		// The fourth column sits at X = 435 and holds slots 9 through 11.
		TEXT_PREDMETA_KOORDINATA_X[9] = 2f * 217.5f;
		TEXT_PREDMETA_KOORDINATA_Y[9] = 4f * -112.5f;
		
		TEXT_PREDMETA_KOORDINATA_X[10] = 2f * 217.5f;
		TEXT_PREDMETA_KOORDINATA_Y[10] = 4f * -125f;
		
		TEXT_PREDMETA_KOORDINATA_X[11] = 2f * 217.5f;
		TEXT_PREDMETA_KOORDINATA_Y[11] = 4f * -137.5f;
		


		

		// -----------------------------------------------------------------------
		
		// CUVANJE POCETNIH POZICIJA POENA
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			// For the first group each point starts exactly on its item, with an enlarged copy at
			// twice the value and a current position equal to the start.
			POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
			POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
			
			POEN_UVECAN_KOORDINATA_X[i] = 2f * POEN_KOORDINATA_X[i];
			POEN_UVECAN_KOORDINATA_Y[i] = 2f * POEN_KOORDINATA_Y[i];
			
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
		}
		
		
		// POCETNE KOORDINATE PROZIVODA KOJI SE NALAZIAJU NA SKRIVENOJ POZADINI (DOK SE NE UPISU NOVI PODACI)
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			// Points of the second group are shifted by KRAJNJA_POZICIJA_X/Y_SKRIVENE_POZADINE, so
			// they start relative to the hidden background's end position rather than on the
			// item's own base position.
			POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i] + KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i] + KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
			
			// The multiplier here is 1f, not 2f as in the first group, so for this group the
			// enlarged point position equals the unenlarged one.
			POEN_UVECAN_KOORDINATA_X[i] = 1f * POEN_KOORDINATA_X[i];
			POEN_UVECAN_KOORDINATA_Y[i] = 1f * POEN_KOORDINATA_Y[i];
			
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
		}
		
		
		// POCETNA KOORDINATA KUCA ZA PODATKE O POENIMA KOJIMA JE IGRAC DOSAO
		float KUCA_X_KOORDINATA = 2f * -443.5f;
		float KUCA_Y_KOORDINATA = 2f * 245.5f;
		
		// This loop has to follow both point loops because it reads POEN_KOORDINATA, including the
		// shifted values of the second group.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			float duzina = POEN_KOORDINATA_X[i] - KUCA_X_KOORDINATA;
			float visina = POEN_KOORDINATA_Y[i] - KUCA_Y_KOORDINATA;
			
			// This is the straight-line distance from the point to the target. For item 0 the
			// point is at (871, 281), so dx = 1758, dy = -210 and the distance is about 1770.5.
			float udaljenost = Mathf.Sqrt(((duzina) * (duzina)) + ((visina) * (visina)));
			
			// Dividing the distance by the speed gives the time the travel would take. Item 0's
			// raw time is therefore about 1770.5 / BRZINA_POMERANJA_POENA. This is float division,
			// so a zero speed gives infinity instead of throwing.
			vremeAnimiranjaPoena[i] = udaljenost / BRZINA_POMERANJA_POENA;
			
			// The raw time gets 1.5 added and is then scaled by
			// 0.2. Even a point sitting on the score
			// display therefore gets a nonzero duration of 0.3.
			vremeAnimiranjaPoena[i] = 0.2f * (1.5f + vremeAnimiranjaPoena[i]);
		}
		
		
		// CUVANJE POCETNIH POZICIJA SVIH ZVEZDICA
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// The star arrays are flat, with MAX_BROJ_ZVEZDICA_PO_POENU consecutive slots per item
			// at MAX*i + j. If that constant were 4, item 2 would own slots 8 through 11, so the
			// arrays need at least UKUPAN_BROJ_PREDMETA times that many entries.
			for(int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++)
			{
				// Every star of an item starts stacked on that item's point position.
				ZVEZDICA_POEN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU*i + j] = POEN_KOORDINATA_X[i];
				ZVEZDICA_POEN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU*i + j] = POEN_KOORDINATA_Y[i];
				
				// The stars copy the point's enlarged position as well, so second-group stars also
				// keep the 1f scale.
				ZVEZDICA_POEN_UVECAN_KOORDINATA_X[MAX_BROJ_ZVEZDICA_PO_POENU*i + j] = POEN_UVECAN_KOORDINATA_X[i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[MAX_BROJ_ZVEZDICA_PO_POENU*i + j] = POEN_UVECAN_KOORDINATA_Y[i];
				
				// The stars are seeded from the current point positions set just above, which at
				// this moment equal the start positions. That is why this loop must come after
				// both point loops.
				aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + j] = aktuelnaPozicijaXPoen[i];
				aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + j] = aktuelnaPozicijaYPoen[i];
			}
		}
	}
}
