/*---- Biblioteke ---- */

using UnityEngine;

using UnityEngine.UI;


/*---- Biblioteke ---- */

public partial class Level16 : MonoBehaviour 
{
	/// <summary>
	/// Fills Level16's parallel per-item arrays with fixed data for indices 0–59: a name, a score
	/// value, base X/Y coordinates and a location flag for each. It also sets the hidden-background
	/// port position and twelve label slots. From the base positions it then derives, in order,
	/// doubled (enlarged) positions, current positions, score-marker positions, marker animation
	/// times and per-star copies of the marker positions, so each later loop reads arrays that an
	/// earlier loop filled. Every array written here must already be allocated long enough for its
	/// highest index, or the first out-of-range write throws IndexOutOfRangeException and leaves
	/// the later tables unset. The method only assigns values, so calling it again resets every
	/// current position it writes to its starting value.
	/// </summary>
	public void PreuzmiPocetnePozicijePredmeta() 
	{	
		//  12 predmeta koje igrac treba da pronadje
		imenaSvihPredmeta[0] = "Paddle";
		// The score values set in this table are 100, 250 or 400. One index ties together an
		// item's name, score, coordinates and flag, so reordering one array without the others
		// mismatches them.
		brojPoenaPredmeta[0] = 250;	
		PREDMET_KOORDINATA_X[0] = -697f; 
	 	PREDMET_KOORDINATA_Y[0] = -100f; 
	 	// gdeSeNalaziPredmet is 0 for indices 0–44 and 1 for indices 45–59. The loops below split
	 	// the same index range at UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, so moving
	 	// an item between the groups means changing both its flag and its place relative to that
	 	// split.
	 	gdeSeNalaziPredmet[0] = 0;		
	  
		imenaSvihPredmeta[1] = "Pillar";
		brojPoenaPredmeta[1] = 250;	
		PREDMET_KOORDINATA_X[1] = -560f; 
	 	PREDMET_KOORDINATA_Y[1] = -76f; 
	 	gdeSeNalaziPredmet[1] = 0;		

		imenaSvihPredmeta[2] = "Metal Nail";
		brojPoenaPredmeta[2] = 400;	
		PREDMET_KOORDINATA_X[2] = -232f; 
	 	PREDMET_KOORDINATA_Y[2] = 126f; 
	 	gdeSeNalaziPredmet[2] = 0;		
	 	
		imenaSvihPredmeta[3] = "Pea Pod";
		brojPoenaPredmeta[3] = 400;	
		PREDMET_KOORDINATA_X[3] = -615f; 
	 	PREDMET_KOORDINATA_Y[3] = 389f; 
	 	gdeSeNalaziPredmet[3] = 0;		
	 	
		imenaSvihPredmeta[4] = "Lion";
		brojPoenaPredmeta[4] = 250;	
		PREDMET_KOORDINATA_X[4] = 955f; 
	 	PREDMET_KOORDINATA_Y[4] = -65f; 
	 	gdeSeNalaziPredmet[4] = 0;	
	 	
		imenaSvihPredmeta[5] = "Ice Hockey Stick";
		brojPoenaPredmeta[5] = 250;	
		PREDMET_KOORDINATA_X[5] = -6f; 
	 	PREDMET_KOORDINATA_Y[5] = 66f; 
	 	gdeSeNalaziPredmet[5] = 0;		
	 	 
		imenaSvihPredmeta[6] = "Cupid";
		brojPoenaPredmeta[6] = 400;	
		PREDMET_KOORDINATA_X[6] = -10f; 
	 	PREDMET_KOORDINATA_Y[6] = 433f; 
	 	gdeSeNalaziPredmet[6] = 0;		
	 	
		imenaSvihPredmeta[7] = "Arrow";
		brojPoenaPredmeta[7] = 100;	
		PREDMET_KOORDINATA_X[7] = -905f; 
	 	PREDMET_KOORDINATA_Y[7] = 141f; 
	 	gdeSeNalaziPredmet[7] = 0;			 	 	 
	
		imenaSvihPredmeta[8] = "Sunflower";
		brojPoenaPredmeta[8] = 250;	
		PREDMET_KOORDINATA_X[8] = -786f; 
	 	PREDMET_KOORDINATA_Y[8] = -159f; 
	 	gdeSeNalaziPredmet[8] = 0;		
	 	 
		imenaSvihPredmeta[9] = "Surfboard";
		brojPoenaPredmeta[9] = 250;	
		PREDMET_KOORDINATA_X[9] = 644f; 
	 	PREDMET_KOORDINATA_Y[9] = -6f; 
	 	gdeSeNalaziPredmet[9] = 0;		

		imenaSvihPredmeta[10] = "Parrot";
		brojPoenaPredmeta[10] = 250;	
		PREDMET_KOORDINATA_X[10] = -809f; 
	 	PREDMET_KOORDINATA_Y[10] = 380f; 
	 	gdeSeNalaziPredmet[10] = 0;		
	 	
		imenaSvihPredmeta[11] = "Hot Pepper";
		brojPoenaPredmeta[11] = 250;	
		PREDMET_KOORDINATA_X[11] = -465f; 
	 	PREDMET_KOORDINATA_Y[11] = 413f; 
	 	gdeSeNalaziPredmet[11] = 0;		
	 	
		imenaSvihPredmeta[12] = "Dragonfly";
		brojPoenaPredmeta[12] = 250;	
		PREDMET_KOORDINATA_X[12] = 939f; 
	 	PREDMET_KOORDINATA_Y[12] = 363f; 
	 	gdeSeNalaziPredmet[12] = 0;		
	 	
		imenaSvihPredmeta[13] = "Lizard";
		brojPoenaPredmeta[13] = 250;	
		PREDMET_KOORDINATA_X[13] = 493f; 
	 	PREDMET_KOORDINATA_Y[13] = -342f; 
	 	gdeSeNalaziPredmet[13] = 0;		

		imenaSvihPredmeta[14] = "Carnival Mask";
		brojPoenaPredmeta[14] = 250;	
		PREDMET_KOORDINATA_X[14] = 585f; 
	 	PREDMET_KOORDINATA_Y[14] = 395f; 
	 	gdeSeNalaziPredmet[14] = 0;		

		imenaSvihPredmeta[15] = "Key Chain";
		brojPoenaPredmeta[15] = 250;	
		PREDMET_KOORDINATA_X[15] = -199f; 
	 	PREDMET_KOORDINATA_Y[15] = -169f; 
	 	gdeSeNalaziPredmet[15] = 0;			
	 	 
		imenaSvihPredmeta[16] = "Broom";
		brojPoenaPredmeta[16] = 100;	
		PREDMET_KOORDINATA_X[16] = -869f; 
	 	PREDMET_KOORDINATA_Y[16] = -174f; 
	 	gdeSeNalaziPredmet[16] = 0;			
	 	
		imenaSvihPredmeta[17] = "Knit Hat";
		brojPoenaPredmeta[17] = 400;	
		PREDMET_KOORDINATA_X[17] = -232f; 
	 	PREDMET_KOORDINATA_Y[17] = 458f; 
	 	gdeSeNalaziPredmet[17] = 0;		

		imenaSvihPredmeta[18] = "Grasshopper";
		brojPoenaPredmeta[18] = 250;	
		PREDMET_KOORDINATA_X[18] = 887f; 
	 	PREDMET_KOORDINATA_Y[18] = -308f; 
	 	gdeSeNalaziPredmet[18] = 0;		
	 	
		imenaSvihPredmeta[19] = "Flag";
		brojPoenaPredmeta[19] = 400;	
		PREDMET_KOORDINATA_X[19] = 366f; 
	 	PREDMET_KOORDINATA_Y[19] = 6f; 
	 	gdeSeNalaziPredmet[19] = 0;		
	 	
		imenaSvihPredmeta[20] = "Rooster";
		brojPoenaPredmeta[20] = 100;	
		PREDMET_KOORDINATA_X[20] = -482f; 
	 	PREDMET_KOORDINATA_Y[20] = -14f; 
	 	gdeSeNalaziPredmet[20] = 0;		

		imenaSvihPredmeta[21] = "Street Lamp";
		brojPoenaPredmeta[21] = 250;	
		PREDMET_KOORDINATA_X[21] = -184f; 
	 	PREDMET_KOORDINATA_Y[21] = 277f; 
	 	gdeSeNalaziPredmet[21] = 0;		
	 	
		imenaSvihPredmeta[22] = "Ship's Wheel";
		brojPoenaPredmeta[22] = 400;	
		PREDMET_KOORDINATA_X[22] = 524f; 
	 	PREDMET_KOORDINATA_Y[22] = -142f; 
	 	gdeSeNalaziPredmet[22] = 0;		

		imenaSvihPredmeta[23] = "Shield";
		brojPoenaPredmeta[23] = 250;	
		PREDMET_KOORDINATA_X[23] = -303f; 
	 	PREDMET_KOORDINATA_Y[23] = -126f; 
	 	gdeSeNalaziPredmet[23] = 0;		
	 	
		imenaSvihPredmeta[24] = "Mushroom";
		brojPoenaPredmeta[24] = 250;	
		PREDMET_KOORDINATA_X[24] = 726f; 
	 	PREDMET_KOORDINATA_Y[24] = -223f; 
	 	gdeSeNalaziPredmet[24] = 0;		

		imenaSvihPredmeta[25] = "Squirrel";
		brojPoenaPredmeta[25] = 250;	
		PREDMET_KOORDINATA_X[25] = 303f; 
	 	PREDMET_KOORDINATA_Y[25] = 425f; 
	 	gdeSeNalaziPredmet[25] = 0;		
	 	
		imenaSvihPredmeta[26] = "Dog";
		brojPoenaPredmeta[26] = 100;	
		PREDMET_KOORDINATA_X[26] = 698f; 
	 	PREDMET_KOORDINATA_Y[26] = -103f; 
	 	gdeSeNalaziPredmet[26] = 0;		

		imenaSvihPredmeta[27] = "Leaf Bug";
		brojPoenaPredmeta[27] = 400;	
		PREDMET_KOORDINATA_X[27] = 736f; 
	 	PREDMET_KOORDINATA_Y[27] = 270f; 
	 	gdeSeNalaziPredmet[27] = 0;		

		imenaSvihPredmeta[28] = "Lips";
		brojPoenaPredmeta[28] = 250;	
		PREDMET_KOORDINATA_X[28] = -8f; 
	 	PREDMET_KOORDINATA_Y[28] = 220f; 
	 	gdeSeNalaziPredmet[28] = 0;		
	 	
		imenaSvihPredmeta[29] = "Fir Tree Stem";
		brojPoenaPredmeta[29] = 400;	
		PREDMET_KOORDINATA_X[29] = 856f; 
	 	PREDMET_KOORDINATA_Y[29] = 292f; 
	 	gdeSeNalaziPredmet[29] = 0;		
	 	
		imenaSvihPredmeta[30] = "Caterpillar";
		brojPoenaPredmeta[30] = 250;	
		PREDMET_KOORDINATA_X[30] = -796f; 
	 	PREDMET_KOORDINATA_Y[30] = -345f; 
	 	gdeSeNalaziPredmet[30] = 0;		
	 	 
		imenaSvihPredmeta[31] = "Broccoli";
		brojPoenaPredmeta[31] = 400;	
		PREDMET_KOORDINATA_X[31] = 281f; 
	 	PREDMET_KOORDINATA_Y[31] = 519f; 
	 	gdeSeNalaziPredmet[31] = 0;				
	 	
		imenaSvihPredmeta[32] = "UFO";
		brojPoenaPredmeta[32] = 250;	
		PREDMET_KOORDINATA_X[32] = 445f; 
	 	PREDMET_KOORDINATA_Y[32] = 539f; 
	 	gdeSeNalaziPredmet[32] = 0;						

		imenaSvihPredmeta[33] = "Heart";
		brojPoenaPredmeta[33] = 250;	
		PREDMET_KOORDINATA_X[33] = -67f; 
	 	PREDMET_KOORDINATA_Y[33] = -141f; 
	 	gdeSeNalaziPredmet[33] = 0;				
	 	
		imenaSvihPredmeta[34] = "Snail";
		brojPoenaPredmeta[34] = 250;	
		PREDMET_KOORDINATA_X[34] = 825f; 
	 	PREDMET_KOORDINATA_Y[34] = -154f; 
	 	gdeSeNalaziPredmet[34] = 0;				

		imenaSvihPredmeta[35] = "Four-Leaf Clover";
		brojPoenaPredmeta[35] = 400;	
		PREDMET_KOORDINATA_X[35] = -744f; 
	 	PREDMET_KOORDINATA_Y[35] = 375f; 
	 	gdeSeNalaziPredmet[35] = 0;						
	 	
		imenaSvihPredmeta[36] = "Cat";
		brojPoenaPredmeta[36] = 250;	
		PREDMET_KOORDINATA_X[36] = -493f; 
	 	PREDMET_KOORDINATA_Y[36] = -312f; 
	 	gdeSeNalaziPredmet[36] = 0;						

		imenaSvihPredmeta[37] = "Leafy Acorn";
		brojPoenaPredmeta[37] = 250;	
		PREDMET_KOORDINATA_X[37] = -671f; 
	 	PREDMET_KOORDINATA_Y[37] = 210f; 
	 	gdeSeNalaziPredmet[37] = 0;							
	 	 
		imenaSvihPredmeta[38] = "Icicle";
		brojPoenaPredmeta[38] = 250;	
		PREDMET_KOORDINATA_X[38] = 140f; 
	 	PREDMET_KOORDINATA_Y[38] = 251f; 
	 	gdeSeNalaziPredmet[38] = 0;							
	 	
		imenaSvihPredmeta[39] = "Starfish";
		brojPoenaPredmeta[39] = 100;	
		PREDMET_KOORDINATA_X[39] = -853f; 
	 	PREDMET_KOORDINATA_Y[39] = 246f; 
	 	gdeSeNalaziPredmet[39] = 0;						

		imenaSvihPredmeta[40] = "GPS Icon";
		brojPoenaPredmeta[40] = 400;	
		PREDMET_KOORDINATA_X[40] = 332f; 
	 	PREDMET_KOORDINATA_Y[40] = -153f; 
	 	gdeSeNalaziPredmet[40] = 0;				
	 	
		imenaSvihPredmeta[41] = "Spade";
		brojPoenaPredmeta[41] = 400;	
		PREDMET_KOORDINATA_X[41] = 898f; 
	 	PREDMET_KOORDINATA_Y[41] = 141f; 
	 	gdeSeNalaziPredmet[41] = 0;						

		imenaSvihPredmeta[42] = "Book";
		brojPoenaPredmeta[42] = 250;	
		PREDMET_KOORDINATA_X[42] = -306f; 
	 	PREDMET_KOORDINATA_Y[42] = -48f; 
	 	gdeSeNalaziPredmet[42] = 0;										

		imenaSvihPredmeta[43] = "Claw Mark";
		brojPoenaPredmeta[43] = 250;	
		PREDMET_KOORDINATA_X[43] = -299f; 
	 	PREDMET_KOORDINATA_Y[43] = 329f; 
	 	gdeSeNalaziPredmet[43] = 0;					

		imenaSvihPredmeta[44] = "World Map";
		brojPoenaPredmeta[44] = 250;	
		PREDMET_KOORDINATA_X[44] = -335f; 
	 	PREDMET_KOORDINATA_Y[44] = 100f; 
	 	gdeSeNalaziPredmet[44] = 0;							
	 	 
		imenaSvihPredmeta[45] = "Sailing Boat";
		brojPoenaPredmeta[45] = 400;	
		PREDMET_KOORDINATA_X[45] = 241f; 
	 	PREDMET_KOORDINATA_Y[45] = -65f; 
	 	// This is the first entry flagged 1. It and the entries after it, up to 59, fall in the
	 	// second-range loops below, where each score marker gets the hidden background's end
	 	// position added to the item coordinates.
	 	gdeSeNalaziPredmet[45] = 1;				
	 	
		imenaSvihPredmeta[46] = "Seahorse";
		brojPoenaPredmeta[46] = 250;	
		PREDMET_KOORDINATA_X[46] = 84f; 
	 	PREDMET_KOORDINATA_Y[46] = 37f; 
	 	gdeSeNalaziPredmet[46] = 1;						
	 	
		imenaSvihPredmeta[47] = "Anchor";
		brojPoenaPredmeta[47] = 400;	
		PREDMET_KOORDINATA_X[47] = 430f; 
	 	PREDMET_KOORDINATA_Y[47] = 204f; 
	 	gdeSeNalaziPredmet[47] = 1;						

		imenaSvihPredmeta[48] = "Cactus";
		brojPoenaPredmeta[48] = 250;	
		PREDMET_KOORDINATA_X[48] = -11f; 
	 	PREDMET_KOORDINATA_Y[48] = 29f; 
	 	gdeSeNalaziPredmet[48] = 1;						
	 	
		imenaSvihPredmeta[49] = "Frog";
		brojPoenaPredmeta[49] = 250;	
		PREDMET_KOORDINATA_X[49] = 330f; 
	 	PREDMET_KOORDINATA_Y[49] = 33f; 
	 	gdeSeNalaziPredmet[49] = 1;								

		imenaSvihPredmeta[50] = "Dollar Sign";
		brojPoenaPredmeta[50] = 250;	
		PREDMET_KOORDINATA_X[50] = 88f; 
	 	PREDMET_KOORDINATA_Y[50] = 165f; 
	 	gdeSeNalaziPredmet[50] = 1;											

		imenaSvihPredmeta[51] = "Treble Clef";
		brojPoenaPredmeta[51] = 250;	
		PREDMET_KOORDINATA_X[51] = 222f; 
	 	PREDMET_KOORDINATA_Y[51] = 133f; 
	 	gdeSeNalaziPredmet[51] = 1;										
	 	
		imenaSvihPredmeta[52] = "Badge";
		brojPoenaPredmeta[52] = 400;	
		PREDMET_KOORDINATA_X[52] = -392f; 
	 	PREDMET_KOORDINATA_Y[52] = 226f; 
	 	gdeSeNalaziPredmet[52] = 1;										

		imenaSvihPredmeta[53] = "Glove";
		brojPoenaPredmeta[53] = 400;	
		PREDMET_KOORDINATA_X[53] = 369f; 
	 	PREDMET_KOORDINATA_Y[53] = -299f; 
	 	gdeSeNalaziPredmet[53] = 1;								
	 	
		imenaSvihPredmeta[54] = "Dolphin";
		brojPoenaPredmeta[54] = 250;	
		PREDMET_KOORDINATA_X[54] = 337f; 
	 	PREDMET_KOORDINATA_Y[54] = 203f; 
	 	gdeSeNalaziPredmet[54] = 1;								

		imenaSvihPredmeta[55] = "Sheep";
		brojPoenaPredmeta[55] = 400;	
		PREDMET_KOORDINATA_X[55] = 437f; 
	 	PREDMET_KOORDINATA_Y[55] = 69f; 
	 	gdeSeNalaziPredmet[55] = 1;												

		imenaSvihPredmeta[56] = "Bell";
		brojPoenaPredmeta[56] = 400;	
		PREDMET_KOORDINATA_X[56] = -148f; 
	 	PREDMET_KOORDINATA_Y[56] = 201f; 
	 	gdeSeNalaziPredmet[56] = 1;						
	 	
		imenaSvihPredmeta[57] = "Moon";
		brojPoenaPredmeta[57] = 250;	
		PREDMET_KOORDINATA_X[57] = -4f; 
	 	PREDMET_KOORDINATA_Y[57] = 168f; 
	 	gdeSeNalaziPredmet[57] = 1;												

		imenaSvihPredmeta[58] = "Lightning Bolt";
		brojPoenaPredmeta[58] = 250;	
		PREDMET_KOORDINATA_X[58] = 206f; 
	 	PREDMET_KOORDINATA_Y[58] = -222f; 
	 	gdeSeNalaziPredmet[58] = 1;								

		imenaSvihPredmeta[59] = "Drumsticks";
		brojPoenaPredmeta[59] = 250;	
		PREDMET_KOORDINATA_X[59] = -229f; 
	 	PREDMET_KOORDINATA_Y[59] = -122f; 
	 	gdeSeNalaziPredmet[59] = 1;						

		PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X = 429.5f;// ovo su originalne koordinate prozora kroz koje lepim skrivenu pozadinu na glavnu sliku - za orginalno rezolustion 1920x1080
	 	PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y = -26f;
	 	
		// Enlarged positions are exactly twice the base ones; for example, item 0 at (-697, -100)
		// becomes (-1394, -200). Current positions start at the base coordinates, not at the
		// enlarged ones.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) // unutrasnja petlja za niz koji sadrzi 45 predmeta od default-a 45 - 60 predmeta, koji se nalaze na glavnoj slici
		{
			PREDMET_UVECAN_KOORDINATA_X[i] = 2f * PREDMET_KOORDINATA_X[i]; 
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2f * PREDMET_KOORDINATA_Y[i]; 
			
			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
 			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}

		// Does the same per-index work as the previous loop for the remaining indices up to
		// UKUPAN_BROJ_PREDMETA. Unlike the score markers further down, item positions in this
		// range are not shifted by the hidden-background end position.
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) // unutrasnja petlja za niz koji sadrzi preostalih 15 od default-a 45 - 60 predmeta, koji se nalaze na pozadini koji se lepe na glavnu sliku
		{
			PREDMET_UVECAN_KOORDINATA_X[i] = 2f * PREDMET_KOORDINATA_X[i]; 
			PREDMET_UVECAN_KOORDINATA_Y[i] = 2f * PREDMET_KOORDINATA_Y[i]; 
			
			aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
 			aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
		}
		
		// The port gets the same doubling as the items, so (429.5, -26) becomes (859, -52). Its
		// current position starts at the base value, matching how item positions are initialised.
		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = 2f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
 		PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = 2f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
 		
 		aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
 		aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;		
		
		// sledece definisem text predmeta u odnosu na crtez - za orginalno rezolustion 1920x1080
		TEXT_PREDMETA_KOORDINATA_X[0] = -810f; 
 		// The label slots form a grid of four columns (X = -810, -395, 20, 435, spaced 415 apart)
 		// and three rows (Y = -450, -500, -550, spaced 50 apart). Slot k sits in column k / 3 and
 		// row k % 3; for example, slot 7 is at (20, -500).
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

		// Score markers for the first range start exactly on their item. The marker, the doubled
		// marker and the current marker therefore equal the item's own base, enlarged and current
		// values from the first loop.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{			
			POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
			POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
			
			POEN_UVECAN_KOORDINATA_X[i] = 2f * POEN_KOORDINATA_X[i];
			POEN_UVECAN_KOORDINATA_Y[i] = 2f * POEN_KOORDINATA_Y[i];
			
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i]; 
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i]; 
		}	
		
		// Marker positions here add the hidden background's end position to the item's base
		// coordinates. For example, item 45 at (241, -65) lands at (241 +
		// KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE, -65 + KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE).
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{			
			POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i] + KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i] + KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
			
			POEN_UVECAN_KOORDINATA_X[i] = 1f *POEN_KOORDINATA_X[i];// za predmete iz skrivene pozadine, jer u njenim koordinatama one vec imaju velicinu kao da se koristi 2x sto je neophodno za crtez u originalnoj velicini 
			POEN_UVECAN_KOORDINATA_Y[i] = 1f *POEN_KOORDINATA_Y[i];
			
			// Current marker positions copy the shifted value. They do not copy the raw item
			// coordinate that the earlier loop stored as the item's current position.
			aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i]; 
			aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i]; 
		}		
		  
		// Runs after both marker loops because it reads POEN_KOORDINATA_*, including the shifted
		// values for the second range.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Takes the straight-line distance from the fixed point (-887, 491) to the marker's
			// base position. For example, item 0's marker at (-697, -100) gives dx = 190, dy =
			// -591 and a distance of about 620.8.
			float x_excentricnost = POEN_KOORDINATA_X[i] - (-887);
			float y_excentricnost = POEN_KOORDINATA_Y[i] - 491;
			float promenitDistancu = Mathf.Sqrt(x_excentricnost * x_excentricnost + y_excentricnost * y_excentricnost);			
			// The raw time is distance divided by BRZINA_POMERANJA_POENA. With a distance of 620.8
			// and a speed s, the value stored after the next step is 0.2 × (1.5 + 620.8 / s).
			// Float division by a zero speed gives infinity (NaN at zero distance) rather than
			// throwing.
			vremeAnimiranjaPoena[i] = promenitDistancu / BRZINA_POMERANJA_POENA;			
			
			// This overwrites the raw distance/speed value. The 1.5 term keeps a floor, so a
			// marker already at the target still animates for 1.5 ×
			// 0.2. Farther markers get proportionally
			// longer times.
			vremeAnimiranjaPoena[i] = 0.2f * (1.5f + vremeAnimiranjaPoena[i]);
		}

		// Each score owns MAX_BROJ_ZVEZDICA_PO_POENU consecutive star slots starting at
		// MAX_BROJ_ZVEZDICA_PO_POENU × i. For example, with 4 stars per score, score 2 uses slots
		// 8–11. The star arrays therefore need at least UKUPAN_BROJ_PREDMETA ×
		// MAX_BROJ_ZVEZDICA_PO_POENU elements.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{			
			for(int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++) 
			{
				// Every star of a score starts at that score's marker position, both base and
				// enlarged. For the second range, the stars therefore inherit the background
				// offset and the 1× enlarged value.
				ZVEZDICA_POEN_KOORDINATA_X[(MAX_BROJ_ZVEZDICA_PO_POENU*i)+j] = POEN_KOORDINATA_X[i];
				ZVEZDICA_POEN_KOORDINATA_Y[(MAX_BROJ_ZVEZDICA_PO_POENU*i)+j] = POEN_KOORDINATA_Y[i];
				
				ZVEZDICA_POEN_UVECAN_KOORDINATA_X[(MAX_BROJ_ZVEZDICA_PO_POENU*i)+j] = POEN_UVECAN_KOORDINATA_X[i];
				ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[(MAX_BROJ_ZVEZDICA_PO_POENU*i)+j] = POEN_UVECAN_KOORDINATA_Y[i];
				
				// Star current positions copy the marker current positions, so this loop has to
				// come after the marker loops that fill aktuelnaPozicijaXPoen and
				// aktuelnaPozicijaYPoen.
				aktuelnaPozicijaXZvezdicaPoen[(MAX_BROJ_ZVEZDICA_PO_POENU*i)+j] = aktuelnaPozicijaXPoen[i];
				aktuelnaPozicijaYZvezdicaPoen[(MAX_BROJ_ZVEZDICA_PO_POENU*i)+j] = aktuelnaPozicijaYPoen[i];					
			}
		}	 
	}	
}
