/*
 * Fills the level's parallel per-item tables (name, point value, base position and a 0/1 placement
 * flag) for sixty item slots, then derives every other position from those base values. Items get
 * doubled "magnified" coordinates, and their current positions are reset to the base. A port
 * element gets a base, a magnified and a current position. Twelve result-text slots are laid out
 * in a grid. Each item gets a point label, an animation duration and a block of star slots. Later
 * sections read arrays that earlier sections fill, so the order of the sections matters.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Ova klasa sluzi za komunikaciju sa Scenom 3 u kojoj igrac treba da trazi predmete i zaradjuje poene
/// </summary>
public partial class Level03 : MonoBehaviour
{
	/// <summary>
	/// Preuzima pocetne pozicije za predmete. Vodi racuna da se predmeti rasporede u ogranicene prozore
	/// na glavnoj slici i u onima sa skrivene pozadine
	/// </summary>
    public void PreuzmiPocetnePozicijePredmeta()
    { 
        //Paintbrush
        imenaSvihPredmeta[0] = "Paintbrush";
        // Each item uses the same index in the name, point, X, Y and flag arrays. Adding or
        // reordering an item means writing all five arrays at that one index, or the entries
        // describe different items.
        brojPoenaPredmeta[0] = 250;
        PREDMET_KOORDINATA_X[0] = 581.0f;
        PREDMET_KOORDINATA_Y[0] = 184.0f;
        // Entries 0 to 44 are all flagged 0; entries 45 to 59 are all flagged 1.
        gdeSeNalaziPredmet[0] = 0;

        //Barbwire
        imenaSvihPredmeta[1] = "Barbwire";
        brojPoenaPredmeta[1] = 400;
        PREDMET_KOORDINATA_X[1] = 799.0f;
        PREDMET_KOORDINATA_Y[1] = 192.0f;
        gdeSeNalaziPredmet[1] = 0;

        //Scissors
        imenaSvihPredmeta[2] = "Scissors";
        brojPoenaPredmeta[2] = 250;
        PREDMET_KOORDINATA_X[2] = 255.0f;
        PREDMET_KOORDINATA_Y[2] = 184.0f;
        gdeSeNalaziPredmet[2] = 0;

        //Screwdriver
        imenaSvihPredmeta[3] = "Screwdriver";
        brojPoenaPredmeta[3] = 400;
        // Some coordinates are integer literals such as -86. C# converts them implicitly to float,
        // so they give the same value as -86.0f.
        PREDMET_KOORDINATA_X[3] = -86;
        PREDMET_KOORDINATA_Y[3] = -94.0f;
        gdeSeNalaziPredmet[3] = 0;

        //Guitar
        imenaSvihPredmeta[4] = "Guitar";
        brojPoenaPredmeta[4] = 250;
        PREDMET_KOORDINATA_X[4] = 67;
        PREDMET_KOORDINATA_Y[4] = -115.0f;
        gdeSeNalaziPredmet[4] = 0;

        //Knife
        imenaSvihPredmeta[5] = "Knife";
        brojPoenaPredmeta[5] = 250;
        PREDMET_KOORDINATA_X[5] = 80;
        PREDMET_KOORDINATA_Y[5] = 180.0f;
        gdeSeNalaziPredmet[5] = 0;

        //Axe
        imenaSvihPredmeta[6] = "Axe";
        brojPoenaPredmeta[6] = 250;
        PREDMET_KOORDINATA_X[6] = 167;
        PREDMET_KOORDINATA_Y[6] = 175.0f;
        gdeSeNalaziPredmet[6] = 0;
        //SHOVEL

        imenaSvihPredmeta[7] = "Shovel";
        brojPoenaPredmeta[7] = 400;
        PREDMET_KOORDINATA_X[7] = -608.0f;
        PREDMET_KOORDINATA_Y[7] = -70.0f;
        gdeSeNalaziPredmet[7] = 0;
        //Tape measure

        imenaSvihPredmeta[8] = "Tape Measure";
        brojPoenaPredmeta[8] = 400;
        PREDMET_KOORDINATA_X[8] = -798.0f;
        PREDMET_KOORDINATA_Y[8] = 4.0f;
        gdeSeNalaziPredmet[8] = 0;

        //STEERING WHEEL
        imenaSvihPredmeta[9] = "Steering Wheel";
        brojPoenaPredmeta[9] = 400;
        PREDMET_KOORDINATA_X[9] = 487.0f;
        PREDMET_KOORDINATA_Y[9] = -76.0f;
        gdeSeNalaziPredmet[9] = 0;

        //GLASS BOTTLE
        imenaSvihPredmeta[10] = "Glass Bottle";
        brojPoenaPredmeta[10] = 250;
        PREDMET_KOORDINATA_X[10] = 533.0f;
        PREDMET_KOORDINATA_Y[10] = 127;
        gdeSeNalaziPredmet[10] = 0;

        //WALNUT
        imenaSvihPredmeta[11] = "Walnut";
        brojPoenaPredmeta[11] = 250;
        PREDMET_KOORDINATA_X[11] = -27.0f;
        PREDMET_KOORDINATA_Y[11] = -154.0f;
        gdeSeNalaziPredmet[11] = 0;

        //FIRE HYDRANT
        imenaSvihPredmeta[12] = "Fire Hydrant";
        brojPoenaPredmeta[12] = 250;
        PREDMET_KOORDINATA_X[12] = -902.0f;
        PREDMET_KOORDINATA_Y[12] = -40.0f;
        gdeSeNalaziPredmet[12] = 0;


        //PEA POD
        imenaSvihPredmeta[13] = "Pea Pod";
        brojPoenaPredmeta[13] = 400;
        PREDMET_KOORDINATA_X[13] = -769.0f;
        PREDMET_KOORDINATA_Y[13] = 230.0f;
        gdeSeNalaziPredmet[13] = 0;

        //USB STICK
        imenaSvihPredmeta[14] = "USB";
        brojPoenaPredmeta[14] = 250;
        PREDMET_KOORDINATA_X[14] = 582.0f;
        PREDMET_KOORDINATA_Y[14] = -333.0f;
        gdeSeNalaziPredmet[14] = 0;

        //Audio tape
        imenaSvihPredmeta[15] = "Audio Tape";
        brojPoenaPredmeta[15] = 400;
        PREDMET_KOORDINATA_X[15] = -840.0f;
        PREDMET_KOORDINATA_Y[15] = -4.0f;
        gdeSeNalaziPredmet[15] = 0;

        //TARGET
        imenaSvihPredmeta[16] = "Target";
        brojPoenaPredmeta[16] = 250;
        PREDMET_KOORDINATA_X[16] = -615.0f;
        PREDMET_KOORDINATA_Y[16] = 230.0f;
        gdeSeNalaziPredmet[16] = 0;

        //BANANAS
        imenaSvihPredmeta[17] = "Bananas";
        brojPoenaPredmeta[17] = 250;
        PREDMET_KOORDINATA_X[17] = -834.0f;
        PREDMET_KOORDINATA_Y[17] = -233.0f;
        gdeSeNalaziPredmet[17] = 0;

        //BINOCULARS
        imenaSvihPredmeta[18] = "Binoculars";
        brojPoenaPredmeta[18] = 250;
        PREDMET_KOORDINATA_X[18] = 657.0f;
        PREDMET_KOORDINATA_Y[18] = 113.0f;
        gdeSeNalaziPredmet[18] = 0;

        //Grapes
        imenaSvihPredmeta[19] = "Grapes";
        brojPoenaPredmeta[19] = 400;
        PREDMET_KOORDINATA_X[19] = -229.0f;
        PREDMET_KOORDINATA_Y[19] = 86.0f;
        gdeSeNalaziPredmet[19] = 0;

        //SUNFLOWER SEED
        imenaSvihPredmeta[20] = "Sunflower Seed";
        brojPoenaPredmeta[20] = 400;
        PREDMET_KOORDINATA_X[20] = -456.0f;
        PREDMET_KOORDINATA_Y[20] = 26.0f;
        gdeSeNalaziPredmet[20] = 0;

        //HANDGUN
        imenaSvihPredmeta[21] = "Handgun";
        brojPoenaPredmeta[21] = 250;
        PREDMET_KOORDINATA_X[21] = 887.0f;
        PREDMET_KOORDINATA_Y[21] = -169.0f;
        gdeSeNalaziPredmet[21] = 0;

        //Baseball cap
        imenaSvihPredmeta[22] = "Baseball Cap";
        brojPoenaPredmeta[22] = 250;
        PREDMET_KOORDINATA_X[22] = -149.0f;
        PREDMET_KOORDINATA_Y[22] = -270.0f;
        gdeSeNalaziPredmet[22] = 0;

        //Gavel
        imenaSvihPredmeta[23] = "Gavel";
        brojPoenaPredmeta[23] = 250;
        PREDMET_KOORDINATA_X[23] = 743.0f;
        PREDMET_KOORDINATA_Y[23] = 9.0f;
        gdeSeNalaziPredmet[23] = 0;

        //DRUM
        imenaSvihPredmeta[24] = "Drum";
        brojPoenaPredmeta[24] = 250;
        PREDMET_KOORDINATA_X[24] = 562;
        PREDMET_KOORDINATA_Y[24] = -231.0f;
        gdeSeNalaziPredmet[24] = 0;

        //WATERMELON SLICE
        imenaSvihPredmeta[25] = "A Slice Of Watermelon";
        brojPoenaPredmeta[25] = 250;
        PREDMET_KOORDINATA_X[25] = 358.0f;
        PREDMET_KOORDINATA_Y[25] = 103.0f;
        gdeSeNalaziPredmet[25] = 0;

        //Corn
        imenaSvihPredmeta[26] = "Corn";
        brojPoenaPredmeta[26] = 250;
        PREDMET_KOORDINATA_X[26] = -399.0f;
        PREDMET_KOORDINATA_Y[26] = -241.0f;
        gdeSeNalaziPredmet[26] = 0;

        //Hot Pepper
        imenaSvihPredmeta[27] = "Hot Pepper";
        brojPoenaPredmeta[27] = 400;
        PREDMET_KOORDINATA_X[27] = -609.0f;
        PREDMET_KOORDINATA_Y[27] = 399.0f;
        gdeSeNalaziPredmet[27] = 0;

        //Cucumber
        imenaSvihPredmeta[28] = "Cucumber";
        brojPoenaPredmeta[28] = 400;
        PREDMET_KOORDINATA_X[28] = -211.0f;
        PREDMET_KOORDINATA_Y[28] = 351.0f;
        gdeSeNalaziPredmet[28] = 0;

        //Rubicon cube
        imenaSvihPredmeta[29] = "Rubicon Cube";
        // The 100-point entries are indices 29, 32, 46, 48 and 52. Every other entry in this table
        // scores 250 or 400.
        brojPoenaPredmeta[29] = 100;
        PREDMET_KOORDINATA_X[29] = 466.0f;
        PREDMET_KOORDINATA_Y[29] = 103.0f;
        gdeSeNalaziPredmet[29] = 0;

        //BICYCLE HELMET
        imenaSvihPredmeta[30] = "Bicycle Helmet";
        brojPoenaPredmeta[30] = 250;
        PREDMET_KOORDINATA_X[30] = 371.0f;
        PREDMET_KOORDINATA_Y[30] = -114.0f;
        gdeSeNalaziPredmet[30] = 0;

        //Lollipop
        imenaSvihPredmeta[31] = "Lollipop";
        brojPoenaPredmeta[31] = 250;
        PREDMET_KOORDINATA_X[31] = 530.0f;
        PREDMET_KOORDINATA_Y[31] = 350.0f;
        gdeSeNalaziPredmet[31] = 0;

        //Airplane

        imenaSvihPredmeta[32] = "Airplane";
        brojPoenaPredmeta[32] = 100;
        PREDMET_KOORDINATA_X[32] = -12.0f;
        PREDMET_KOORDINATA_Y[32] = 521.0f;
        gdeSeNalaziPredmet[32] = 0;

        //Shopping cart
        imenaSvihPredmeta[33] = "Shopping Cart";
        brojPoenaPredmeta[33] = 250;
        PREDMET_KOORDINATA_X[33] = 371.0f;
        PREDMET_KOORDINATA_Y[33] = -51.0f;
        gdeSeNalaziPredmet[33] = 0;

        //Pliers
        imenaSvihPredmeta[34] = "Pliers";
        brojPoenaPredmeta[34] = 250;
        PREDMET_KOORDINATA_X[34] = -86.0f;
        PREDMET_KOORDINATA_Y[34] = -339.0f;
        gdeSeNalaziPredmet[34] = 0;

        //Heart
        imenaSvihPredmeta[35] = "Heart";
        brojPoenaPredmeta[35] = 400;
        PREDMET_KOORDINATA_X[35] = 7.0f;
        PREDMET_KOORDINATA_Y[35] = 329.0f;
        gdeSeNalaziPredmet[35] = 0;

        //FRIES
        imenaSvihPredmeta[36] = "French Fries";
        brojPoenaPredmeta[36] = 250;
        PREDMET_KOORDINATA_X[36] = 170.0f;
        PREDMET_KOORDINATA_Y[36] = 4.0f;
        gdeSeNalaziPredmet[36] = 0;

        //Carrot
        imenaSvihPredmeta[37] = "Carrot";
        brojPoenaPredmeta[37] = 400;
        PREDMET_KOORDINATA_X[37] = -817.0f;
        PREDMET_KOORDINATA_Y[37] = 158.0f;
        gdeSeNalaziPredmet[37] = 0;

        //Star
        imenaSvihPredmeta[38] = "Star";
        brojPoenaPredmeta[38] = 250;
        PREDMET_KOORDINATA_X[38] = 702.0f;
        PREDMET_KOORDINATA_Y[38] = -325.0f;
        gdeSeNalaziPredmet[38] = 0;

        //Music Note
        imenaSvihPredmeta[39] =  "Music Note";
        brojPoenaPredmeta[39] = 400;
        PREDMET_KOORDINATA_X[39] = 185.0f;
        PREDMET_KOORDINATA_Y[39] = 337.0f;
        gdeSeNalaziPredmet[39] = 0;

        //Hashtag
        imenaSvihPredmeta[40] = "Hashtag Symbol";
        brojPoenaPredmeta[40] = 400;
        PREDMET_KOORDINATA_X[40] = 395.0f;
        PREDMET_KOORDINATA_Y[40] = 344.0f;
        gdeSeNalaziPredmet[40] = 0;


        //Arrow
        imenaSvihPredmeta[41] = "Arrow";
        brojPoenaPredmeta[41] = 400;
        PREDMET_KOORDINATA_X[41] = -348.0f;
        PREDMET_KOORDINATA_Y[41] = -116.0f;
        gdeSeNalaziPredmet[41] = 0;

        //SHOTGUN
        imenaSvihPredmeta[42] = "Shotgun";
        brojPoenaPredmeta[42] = 250;
        PREDMET_KOORDINATA_X[42] = -368.0f;
        PREDMET_KOORDINATA_Y[42] = -172.0f;
        gdeSeNalaziPredmet[42] = 0;

        //Smiley face
        imenaSvihPredmeta[43] = "Smiley";
        brojPoenaPredmeta[43] = 250;
        PREDMET_KOORDINATA_X[43] = 378.0f;
        PREDMET_KOORDINATA_Y[43] = 403.0f;
        gdeSeNalaziPredmet[43] = 0;

        //Pistacio
        imenaSvihPredmeta[44] = "Pistachio Nut";
        brojPoenaPredmeta[44] = 250;
        PREDMET_KOORDINATA_X[44] = -706.0f;
        PREDMET_KOORDINATA_Y[44] = -122.0f;
        gdeSeNalaziPredmet[44] = 0;

        //Crane
        imenaSvihPredmeta[45] = "Crane";
        brojPoenaPredmeta[45] = 250;
        PREDMET_KOORDINATA_X[45] = 432.0f;
        PREDMET_KOORDINATA_Y[45] = 160.0f;
        // The loops further down split items by index at
        // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI rather than by reading this flag.
        // The flag and that split agree only while every entry flagged 1 sits at or after that
        // count.
        gdeSeNalaziPredmet[45] = 1;//Skrivena pozadiona

        //Helicopter
        imenaSvihPredmeta[46] = "Helicopter";
        brojPoenaPredmeta[46] = 100;
        PREDMET_KOORDINATA_X[46] = -444.0f;
        PREDMET_KOORDINATA_Y[46] = 215.0f;
        gdeSeNalaziPredmet[46] = 1;//Skrivena pozadiona

        //LETTUCE
        imenaSvihPredmeta[47] = "Lettuce";
        brojPoenaPredmeta[47] = 250;
        PREDMET_KOORDINATA_X[47] = 431.0f;
        PREDMET_KOORDINATA_Y[47] = -13.0f;
        gdeSeNalaziPredmet[47] = 1;//Skrivena pozadiona

        //Hot Air Balloon
        imenaSvihPredmeta[48] = "Hot Air Balloon";
        brojPoenaPredmeta[48] = 100;
        PREDMET_KOORDINATA_X[48] = 384.0f;
        PREDMET_KOORDINATA_Y[48] = 336.0f;
        gdeSeNalaziPredmet[48] = 1;//Skrivena pozadiona

        //Rope
        imenaSvihPredmeta[49] = "Rope";
        brojPoenaPredmeta[49] = 250;
        PREDMET_KOORDINATA_X[49] = -145;
        PREDMET_KOORDINATA_Y[49] = 59;
        gdeSeNalaziPredmet[49] = 1;//Skrivena pozadiona

        //Plunger
        imenaSvihPredmeta[50] = "Plunger";
        brojPoenaPredmeta[50] = 250;
        PREDMET_KOORDINATA_X[50] = -95;
        PREDMET_KOORDINATA_Y[50] = 223;
        gdeSeNalaziPredmet[50] = 1;//Skrivena pozadiona

        //Ginger
        imenaSvihPredmeta[51] = "Ginger";
        brojPoenaPredmeta[51] = 400;
        PREDMET_KOORDINATA_X[51] = 44.0f;
        PREDMET_KOORDINATA_Y[51] = -168;
        gdeSeNalaziPredmet[51] = 1;//Skrivena pozadiona

        //Medal
        imenaSvihPredmeta[52] = "Medal";
        brojPoenaPredmeta[52] = 100;
        PREDMET_KOORDINATA_X[52] = 177;
        PREDMET_KOORDINATA_Y[52] = 186.5f;
        // 186.5 is the only fractional item coordinate in the table; all others are whole numbers.
        gdeSeNalaziPredmet[52] = 1;//skrivena pozadiona

        //ERASER
        imenaSvihPredmeta[53] = "Eraser";
        brojPoenaPredmeta[53] = 250;
        PREDMET_KOORDINATA_X[53] = 75;
        PREDMET_KOORDINATA_Y[53] = 247;
        gdeSeNalaziPredmet[53] = 1;//skrivena pozadiona

        //SCREW
        imenaSvihPredmeta[54] = "Screw";
        brojPoenaPredmeta[54] = 400;
        PREDMET_KOORDINATA_X[54] = -242;
        PREDMET_KOORDINATA_Y[54] = -86;
        gdeSeNalaziPredmet[54] = 1;//skrivena pozadiona

        //SANDAL
        imenaSvihPredmeta[55] = "Sandal";
        brojPoenaPredmeta[55] = 250;
        PREDMET_KOORDINATA_X[55] = -156;
        PREDMET_KOORDINATA_Y[55] = -147;
        gdeSeNalaziPredmet[55] = 1;//skrivena pozadiona

        //TRAFFIC CONE
        imenaSvihPredmeta[56] = "Traffic Cone";
        brojPoenaPredmeta[56] = 250;
        PREDMET_KOORDINATA_X[56] = 304;
        PREDMET_KOORDINATA_Y[56] = 252;
        gdeSeNalaziPredmet[56] = 1;//skrivena pozadiona

        //BULLET
        imenaSvihPredmeta[57] = "Bullet";
        brojPoenaPredmeta[57] = 400;
        PREDMET_KOORDINATA_X[57] = 17f;
        PREDMET_KOORDINATA_Y[57] = 99;
        gdeSeNalaziPredmet[57] = 1;//skrivena pozadiona

        // WRENCH
        imenaSvihPredmeta[58] = "Adjustable Wrench";
        brojPoenaPredmeta[58] = 250;
        PREDMET_KOORDINATA_X[58] = 188;
        PREDMET_KOORDINATA_Y[58] = 71;
        gdeSeNalaziPredmet[58] = 1;//skrivena pozadiona

        //HANDCUFFS
        imenaSvihPredmeta[59] = "Handcuffs";
        brojPoenaPredmeta[59] = 400;
        PREDMET_KOORDINATA_X[59] = -291f;
        PREDMET_KOORDINATA_Y[59] = -203;
        gdeSeNalaziPredmet[59] = 1;//skrivena pozadiona

        //Parametri za pozadinu koja se prikazuje
        PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X = 479.25f * 2.0f;
        PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y = 34.75f * 2.0f;

        // Magnified coordinates are twice the base ones, while current positions restart at the
        // unmagnified base. For the Paintbrush at (581, 184) that gives magnified (1162, 368) and
        // current (581, 184). Because this runs on every call, calling the method again snaps all
        // items back to their starting positions.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {          
            PREDMET_UVECAN_KOORDINATA_X[i] = 2.0f * PREDMET_KOORDINATA_X[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2.0f * PREDMET_KOORDINATA_Y[i];
            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }

        // Items past the main-picture count get the same doubling and reset in this second loop.
        // Their stored item coordinates are not shifted here; only their point labels receive the
        // hidden-background offset further below.
        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) //OSTALI PREDMETI SE NALAZE NA SKRIVENOJ POZADINI
        {

            PREDMET_UVECAN_KOORDINATA_X[i] = 2.0f * PREDMET_KOORDINATA_X[i];
            PREDMET_UVECAN_KOORDINATA_Y[i] = 2.0f * PREDMET_KOORDINATA_Y[i];
            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
        }

        // The port's magnified position is double its base: (958.5, 69.5) becomes (1917, 139). Its
        // current position starts at the unmagnified base, matching how items are reset above.
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = 2.0f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = 2.0f * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
        aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
        aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
        

        //Pocetne pozicije za ispis rezultata predmeta
        TEXT_PREDMETA_KOORDINATA_X[0] = -810.0f;
        // The twelve text slots form four columns at x = -810, -395, 20 and 435, each 415 apart.
        // Each column has three rows at y = -450, -500 and -550, each 50 apart. Slots are numbered
        // down a column first, so slots 0 to 2 fill the first column and slot 3 starts the second.
        TEXT_PREDMETA_KOORDINATA_Y[0] = -450.0f ;

        TEXT_PREDMETA_KOORDINATA_X[1] = -810.0f ;
        TEXT_PREDMETA_KOORDINATA_Y[1] = -500.0f;

        TEXT_PREDMETA_KOORDINATA_X[2] = -810.0f ;
        TEXT_PREDMETA_KOORDINATA_Y[2] = -550.0f ;

        // Second column, slots 3 to 5.
        TEXT_PREDMETA_KOORDINATA_X[3] = -395.0f ;
        TEXT_PREDMETA_KOORDINATA_Y[3] = -450.0f ;

        TEXT_PREDMETA_KOORDINATA_X[4] = -395.0f ;
        TEXT_PREDMETA_KOORDINATA_Y[4] = -500.0f ;

        TEXT_PREDMETA_KOORDINATA_X[5] = -395.0f ;
        TEXT_PREDMETA_KOORDINATA_Y[5] = -550.0f ;

        // Third column, slots 6 to 8.
        TEXT_PREDMETA_KOORDINATA_X[6] = 20.0f ;
        TEXT_PREDMETA_KOORDINATA_Y[6] = -450.0f ;

        TEXT_PREDMETA_KOORDINATA_X[7] = 20.0f ;
        TEXT_PREDMETA_KOORDINATA_Y[7] = -500.0f ;

        TEXT_PREDMETA_KOORDINATA_X[8] = 20.0f ;
        TEXT_PREDMETA_KOORDINATA_Y[8] = -550.0f ;

        // Fourth column, slots 9 to 11.
        TEXT_PREDMETA_KOORDINATA_X[9] = 435.0f ;
        TEXT_PREDMETA_KOORDINATA_Y[9] = -450.0f ;

        TEXT_PREDMETA_KOORDINATA_X[10] = 435.0f ;
        TEXT_PREDMETA_KOORDINATA_Y[10] = -500.0f ;

        TEXT_PREDMETA_KOORDINATA_X[11] = 435.0f ;
        TEXT_PREDMETA_KOORDINATA_Y[11] = -550.0f ;

        //Parametri za poene i zvezdice
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
        {
            // A main-picture item's point label starts exactly on the item. It uses the same
            // factor-of-two magnification as the item, so the label and the item line up in both
            // views.
            POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i];
            POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i];
            POEN_UVECAN_KOORDINATA_X[i] = 2.0f * POEN_KOORDINATA_X[i];
            POEN_UVECAN_KOORDINATA_Y[i] = 2.0f * POEN_KOORDINATA_Y[i];
            //Forsiramo inicijalizaciju ovde zbog prenosa promenjivih kod prvog poziva klase
            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];

        }

        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) //OSTALI PREDMETI SE NALAZE NA SKRIVENOJ POZADINI
        {
            // Labels for the remaining items are shifted by the
            // KRAJNJA_POZICIJA_*_SKRIVENE_POZADINE offsets. For the Crane at (432, 160), the label
            // lands at (432 + KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE, 160 +
            // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE), while the item itself keeps (432, 160).
            POEN_KOORDINATA_X[i] = PREDMET_KOORDINATA_X[i] + KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
            POEN_KOORDINATA_Y[i] = PREDMET_KOORDINATA_Y[i] + KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
            // A factor of 1.0 leaves the magnified label position equal to the shifted one. Unlike
            // main-picture labels, these are not doubled.
            POEN_UVECAN_KOORDINATA_X[i] = 1.0f * POEN_KOORDINATA_X[i];
            POEN_UVECAN_KOORDINATA_Y[i] = 1.0f * POEN_KOORDINATA_Y[i];
            //Forsiramo inicijalizaciju ovde zbog prenosa promenjivih kod prvog poziva klase
            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
        }

        

        // This loop has to run after both label loops because it reads the final POEN_KOORDINATA
        // values, including the offset added for the remaining items.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {          
            // The raw animation time is the straight-line distance from each label to the fixed
            // point (-887, 491), divided by BRZINA_POMERANJA_POENA. For the Paintbrush label at
            // (581, 184), del_x = 581 + 887 = 1468 and del_y = 184 - 491 = -307.
            float del_x = POEN_KOORDINATA_X[i] - (-887.0f);
            float del_y = POEN_KOORDINATA_Y[i] - 491.0f;
            // Euclidean distance from the two deltas. For the Paintbrush it is sqrt(1468² + 307²)
            // = sqrt(2249273), about 1499.8, so labels farther from the fixed point get longer raw
            // times.
            float pocetnoStrmo = Mathf.Sqrt(del_x * del_x + del_y * del_y);
            // Float division does not throw. A zero BRZINA_POMERANJA_POENA turns any nonzero
            // distance into infinity, and a label sitting exactly on the fixed point with zero
            // speed gives NaN.
            vremeAnimiranjaPoena[i] = pocetnoStrmo / BRZINA_POMERANJA_POENA;
            // The raw time is offset by 1.5 and then scaled by
            // 0.2, so even a label starting at (-887,
            // 491) gets 0.3 and never zero. Example: a raw time of 2.0
            // becomes 0.2 * 3.5 = 0.7.
            vremeAnimiranjaPoena[i] = 0.2f * (1.5f + vremeAnimiranjaPoena[i]);
        }

        // Star arrays are flat, with MAX_BROJ_ZVEZDICA_PO_POENU consecutive slots per item at
        // index i * MAX_BROJ_ZVEZDICA_PO_POENU + j. With five stars per point, item 2 would own
        // slots 10 to 14. Each star array must hold at least UKUPAN_BROJ_PREDMETA *
        // MAX_BROJ_ZVEZDICA_PO_POENU entries, or these writes throw IndexOutOfRangeException.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            for (int j = 0; j < MAX_BROJ_ZVEZDICA_PO_POENU; j++)
            {
                // Every star of an item starts stacked on that item's point label, copying both
                // the base and the magnified label position. For the remaining items this means
                // the stars carry the hidden-background offset too.
                ZVEZDICA_POEN_KOORDINATA_X[i * MAX_BROJ_ZVEZDICA_PO_POENU + j] = POEN_KOORDINATA_X[i];
                ZVEZDICA_POEN_KOORDINATA_Y[i * MAX_BROJ_ZVEZDICA_PO_POENU + j] = POEN_KOORDINATA_Y[i];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i * MAX_BROJ_ZVEZDICA_PO_POENU + j] = POEN_UVECAN_KOORDINATA_X[i];
                ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i * MAX_BROJ_ZVEZDICA_PO_POENU + j] = POEN_UVECAN_KOORDINATA_Y[i];
                //Forsiramo inicijalizaciju promenjivih ovde zbog prvog poziva klase kod koje se moralo ovako zbog specificnosti nacina kako 
                //se prenose promenjive
                aktuelnaPozicijaXZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU + j] = aktuelnaPozicijaXPoen[i];
                // Star current positions are copied from the label current positions set by the
                // earlier loops. This loop has to stay after them, or the stars would pick up
                // whatever those arrays held before.
                aktuelnaPozicijaYZvezdicaPoen[i * MAX_BROJ_ZVEZDICA_PO_POENU + j] = aktuelnaPozicijaYPoen[i];

            }
        }
    }
}
