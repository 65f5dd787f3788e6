/*
 * Holds Level01's per-level state and the routines that reset it before play.
 * PostaviBrojLevelaIPreostaloVreme picks the timed-mode length and the star score thresholds from
 * the level number. InitLevel clears the hint, found-item animation, point and butterfly state,
 * calls GamePlayUcitaj, and then places the camera for the hidden background. Most state lives in
 * parallel arrays, so index i in the base, enlarged and current position arrays, the point display
 * and the animation timers all refer to the same item. UgasiSkrivenuKameru returns that camera and
 * the hidden background to their resting position, scale and zero-size viewport.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class Level01 : MonoBehaviour
{
		//rezolucija ekrana 16:9

		public UnityEngine.UI.Text[] ispisPredmeta = new UnityEngine.UI.Text[12];
		public UnityEngine.UI.Text[] textUMeniju = new UnityEngine.UI.Text[10];
		/// <summary>
		/// Sized 10 like textUMeniju, so one index addresses one slot in each of the two menu text
		/// arrays.
		/// </summary>
		public UnityEngine.UI.Text[] textUMenijuSkrivenaLokacija = new UnityEngine.UI.Text[10];

		//pozicija predmeta na levelu
		private float[] PREDMET_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
		/// <summary>
		/// X and Y are kept in separate arrays, so an item's position is only complete when both
		/// hold the same index.
		/// </summary>
		private float[] PREDMET_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
		//uvecane pozicije predmeta
		private float[] PREDMET_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
		private float[] PREDMET_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
		//aktuelna pozicija predmeta
		private float[] aktuelnaPozicijaXPredmeta = new float[UKUPAN_BROJ_PREDMETA];
		private float[] aktuelnaPozicijaYPredmeta = new float[UKUPAN_BROJ_PREDMETA];

		/// <summary>
		/// Written as 65 minus 1, so the stored value is 64.
		/// </summary>
		private float KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE = 65f - 1;

		/// <summary>
		/// Thirty portal stars. Every array from here to animiranjeUTokuZvezdiceSkrivenePozadine
		/// has the same 30 slots, so a star index must stay below 30.
		/// </summary>
		private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X = new float[30];
		private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y = new float[30];
		private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = new float[30];
		private float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = new float[30];
		private float[] trenutnaPozicijaXZvezdiceSkrivenePozadine = new float[30];
		private float[] trenutnaPozicijaYZvezdiceSkrivenePozadine = new float[30];


		private float[] pomerajXZvezdiceSkrivenePozadine = new float[30];
		private float[] pomerajYZvezdiceSkrivenePozadine = new float[30];
		private float[] vremeAnimiranjaZvezdiceSkrivenePozadine = new float[30];
		private float[] scaleZvezdiceSkrivenePozadine = new float[30];
		private float[] alphaZvezdiceSkrivenePozadine = new float[30];

		private bool[] animiranjeUTokuZvezdiceSkrivenePozadine = new bool[30];
		/// <summary>
		/// Twelve label positions, matching the 12 entries of ispisPredmeta.
		/// </summary>
		private float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
		private float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];



    //ovde se nalaze indexi svih predmeta koji se nalaze u nizu koji pokazuje koje predmete korisnik ima u listi
        private int[] currentPlayerDaLiSeTraziDatiPredmet=new int[UKUPAN_BROJ_PREDMETA];
		private int[] currentPlayerDaLiJeNadjenDatiPredmet=new int[UKUPAN_BROJ_PREDMETA];
        /// <summary>
        /// Only 12 slots, the same count as ispisPredmeta and nizIndexaDaLiSeTraziDatiPredmet, so
        /// at most 12 item indices are held at once.
        /// </summary>
        private int[] nizKojiPamtiIndexe=new int[12];
        //string imena svih predmeta
		private string[] imenaSvihPredmeta=new string[UKUPAN_BROJ_PREDMETA];
	   
        private float[] sirinaIspisaPredmetaUPixelima=new float[UKUPAN_BROJ_PREDMETA];
        private float[] scaleIspisaPredmeta=new float[UKUPAN_BROJ_PREDMETA];
        //ovde se cuvaju indexi svih predmeta koji se traze u datom levelu
        private int[] nizIndexaDaLiSeTraziDatiPredmet=new int[12]; 
        //na kojoj slici se nalazi odredjeni predmet 0-glavna slika 1-slika skrivene lokacije
        private int[] gdeSeNalaziPredmet=new int[UKUPAN_BROJ_PREDMETA]; 
        private float[] timeZaIspisImenaPredmeta=new float[12];

        private int[] brojPoenaPredmeta=new int[UKUPAN_BROJ_PREDMETA];

		//ovde se nalaze koordinate za poene koji se ispisuju u okviru svakog predmeta
		private float[] POEN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
		private float[] POEN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
		private float[] POEN_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
		private float[] POEN_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
		private float[] aktuelnaPozicijaXPoen = new float[UKUPAN_BROJ_PREDMETA];
		private float[] aktuelnaPozicijaYPoen = new float[UKUPAN_BROJ_PREDMETA];

		/// <summary>
		/// A single pool of 3000 point stars that is not split per item. indexRednogBrojaZvezdice
		/// keeps a separate counter for each item.
		/// </summary>
		private float[] ZVEZDICA_POEN_KOORDINATA_X = new float[3000];
		private float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[3000];
		private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[3000];
		private float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[3000];
		private float[] aktuelnaPozicijaXZvezdicaPoen = new float[3000];
		private float[] aktuelnaPozicijaYZvezdicaPoen = new float[3000];
		private float[] ZVEZDICA_POEN_ALPHA = new float[3000];
		private float[] scaleZvezdicaPoen = new float[3000];

		private float[] timeOfAnimationPoeni=new float[UKUPAN_BROJ_PREDMETA];
		private float[] vremeAnimiranjaPoena = new float[UKUPAN_BROJ_PREDMETA];
		private float[] timeOfAnimationZvezdicaPoen=new float[3000];
		//vreme do sledeceZvezdice
		private float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice=new float[UKUPAN_BROJ_PREDMETA];
		//protekloVreme od ispustanja prethodne zvezdice
		private float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice=new float[UKUPAN_BROJ_PREDMETA];
		private int[] indexRednogBrojaZvezdice=new int[UKUPAN_BROJ_PREDMETA];

        private bool[] animacijaUTokuPoeni = new bool[UKUPAN_BROJ_PREDMETA];
        private bool[] animacijaUTokuZvezdicaPoen = new bool[3000];

		//HINT animacija
		//oznacava da li je neka od 3 animacije trenutno u toku
		private bool[] animacija1HintUToku = new bool[8];
		private bool[] animacija2HintUToku = new bool[8];
		private bool[] animacija3HintUToku = new bool[8];

		/// <summary>
		/// Public, so a value set in the Unity Inspector replaces 45 before
		/// InicijalizujPromenljiveZaHint copies it into trenutnoVremePunjenjaHint.
		/// </summary>
		public float UKUPNO_VREME_PUNJENJA_HINT = 45f;

		/// <summary>
		/// One slot for each of the eight trail stars shown by the hint.
		/// </summary>
		private float[] trenutnaPozicijaXZvezdiceZaHint=new float[8];
		private float[] trenutnaPozicijaYZvezdiceZaHint=new float[8];
		private float[] alphaZvezdiceZaHint=new float[8];
		private float[] sizeZvezdiceZaHint=new float[8];
		private float[] timeOfAnimationHint1=new float[8];
		private float[] timeOfAnimationHint2=new float[8];
		private float[] timeOfAnimationHint3=new float[8];
		private float BRZINA_OKRETANJA_ZVEZDICE = 500f;

		/// <summary>
		/// Two animation phases per item, each with its own flag and timer;
		/// UKUPNO_VREME_ANIMIRANJA_1 and UKUPNO_VREME_ANIMIRANJA_2 give their lengths.
		/// </summary>
		private bool[] animacija1UToku=new bool[UKUPAN_BROJ_PREDMETA];
		private bool[] animacija2UToku=new bool[UKUPAN_BROJ_PREDMETA];
		private float[] timeOfAnimation1=new float[UKUPAN_BROJ_PREDMETA];
		private float[] timeOfAnimation2=new float[UKUPAN_BROJ_PREDMETA];

		private float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f;

		//vreme trajanja animacije predmeta koji dobija kolor i okretanje oko svoje ose
		//i koji je ga oznacava kao pronadjenog
		private float UKUPNO_VREME_ANIMIRANJA_2 = 1.0f;

		private float PROCENAT_UVECANJA_ANIMACIJA_1 = 2f;

		/// <summary>
		/// UgasiSkrivenuKameru sets the hidden-location zoom back to 1, but the main zoom is left
		/// unchanged.
		/// </summary>
		public float vrednostZumiranja = 1f;
		public float vrednostZumiranjaSkrivenaLokacija = 1f;

		private GameObject[] predmeti = new GameObject[UKUPAN_BROJ_PREDMETA];

		/// <summary>
		/// Separate sets of eight hint stars, one for the main picture and one for the hidden
		/// location.
		/// </summary>
		private GameObject[] zvezdicaZaHint = new GameObject[8];
		private GameObject[] zvezdicaZaHintSkriveneLokacije = new GameObject[8];


		private GameObject[] krugZaVaranje = new GameObject[UKUPAN_BROJ_PREDMETA];

		private GameObject[] zvezdiceZaPortDoSkrivenePozadine = new GameObject[30];

		/// <summary>
		/// Point displays come in pairs for the main picture and the hidden location, as do the
		/// 3000 point stars below.
		/// </summary>
		private GameObject[] prikazPoena = new GameObject[UKUPAN_BROJ_PREDMETA];
		private GameObject[] prikazPoenaSkrivenaLokacija = new GameObject[UKUPAN_BROJ_PREDMETA];

		private GameObject[] prikazZvezdicaPoen=new GameObject[3000];
		private GameObject[] prikazZvezdicaPoenSkrivenaLokacija=new GameObject[3000];


		//broj poena za svaku od ova tri nivoa koji nam omogucavaju ispisivanje zvezdica na 
		//levelu kompletraj
		private int BROJ_POENA_JEDNA_ZVEZDICA = 1000;
		/// <summary>
		/// These are defaults. PostaviBrojLevelaIPreostaloVreme overrides the two- and three-star
		/// thresholds for levels 01, 45 and 89, and never changes the one-star value.
		/// </summary>
		private int BROJ_POENA_DVE_ZVEZDICE = 8000;
		private int BROJ_POENA_TRI_ZVEZDICE = 13000;

		private float sizeZvezdice1 = 1f;
		private float sizeZvezdice2 = 1f;
		private float sizeZvezdice3 = 1f;

		private float alphaZvezdice1 = 1f;
		private float alphaZvezdice2 = 1f;
		private float alphaZvezdice3 = 1f;

		/// <summary>
		/// 300 stars fly from the score and 1000 from the time on the level-completed screen, each
		/// with its own target, current position, alpha, timer and running flag.
		/// </summary>
		private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX=new float[300];
		private float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY=new float[300];
		private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX=new float[300];
		private float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY=new float[300];
		private float[] alphaZvezdiceIzScore=new float[300];
		//timer za animaciju
		private float[] timeOfAnimationZvezdicaIzScore=new float[300];
		//GameObject
		private GameObject[] zvezdicaScore=new GameObject[300];
		//niz koji definise da li je data animacija u toku
		private bool[] animacijaUTokuScoreLevelCompleted=new bool[300];

		private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX=new float[1000];
		private float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY=new float[1000];
		private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX=new float[1000];
		private float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY=new float[1000];
		private float[] alphaZvezdiceIzTime=new float[1000];
		//timer za animaciju
		private float[] timeOfAnimationZvezdicaIzTime=new float[1000];
		//GameObject
		private GameObject[] zvezdicaTime=new GameObject[1000];
		//niz koji definise da li je data animacija u toku
		private bool[] animacijaUTokuTimeLevelCompleted=new bool[1000];

		/// <summary>
		/// Three parallel arrays of 20000 slots hold queued point amounts and their wait state.
		/// </summary>
		private int[] brojPoenaKojiPrebacujemoUFrame=new int[20000];
		private bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[20000];
		private float[] vremeCekanjaZaPrikazPoena=new float[20000];

		/// <summary>
		/// 01 is an int literal equal to 1, the value PostaviBrojLevelaIPreostaloVreme tests for
		/// the first level.
		/// </summary>
		public int brojLevela = 01;
		/// <summary>
		/// Starts at -1, which lies outside any array index.
		/// </summary>
		int activePlayerIndex = -1;
		/// <summary>
		/// 15*60 evaluates to 900, the same value level 01 sets.
		/// </summary>
		int UKUPNO_VREME_IGRANJA_TIMED_MODE = 15 * 60;

		/// <summary>
		/// Stores the level number and sets the timed-mode length and star thresholds for it.
		/// Example: level 89 gives 6*60 = 360, with thresholds of 6900 and 8025.
		/// </summary>
		public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
		{
			brojLevela = brLevela;

			// The checks are separate ifs. A level other than 1, 45 or 89 keeps whatever values
			// the fields already hold.
			if (brojLevela==01)
			{
				UKUPNO_VREME_IGRANJA_TIMED_MODE = 15*60;
				BROJ_POENA_DVE_ZVEZDICE=11400;
				BROJ_POENA_TRI_ZVEZDICE=14100;
			}


			if (brojLevela==45)
			{
				UKUPNO_VREME_IGRANJA_TIMED_MODE = 10*60;
				BROJ_POENA_DVE_ZVEZDICE=9600;
				BROJ_POENA_TRI_ZVEZDICE=10950;
			}

			if (brojLevela==89)
			{
				UKUPNO_VREME_IGRANJA_TIMED_MODE = 6*60;
				BROJ_POENA_DVE_ZVEZDICE=6900;
				BROJ_POENA_TRI_ZVEZDICE=8025;
			}

		}

		public void UgasiSkrivenuKameru()
		{
			// Restores the camera to orthographic size 384 at its fixed X, on Y 0 and Z -10.
			kameraZaSkrivenuPozadinu.orthographicSize = 384f;

				kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);

			// Converts the port centre to a normalized viewport position. Example: a port X of 0
			// gives (0 + W/2)/W = 0.5. Width and height are 0, so the camera has no visible area.
			kameraZaSkrivenuPozadinu.rect = new Rect((PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA,
													 (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + VISINA_EKRANA / 2f) / VISINA_EKRANA, 0f, 0f);

			// The centre and zoom fields are reset first because the following two lines read them
			// to place and scale skrivenaPozadina.
			skrivenaPozadinaAktivna = false;
			skrivenaPozadinaCentarXOsa = 0f;
			skrivenaPozadinaCentarYOsa = 0f;
			vrednostZumiranjaSkrivenaLokacija = 1f;
			skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,skrivenaPozadinaCentarYOsa,0f);
			skrivenaPozadina.transform.localScale=new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1f);
		}
		
	
		/// <summary>
		/// The five resets run before GamePlayUcitaj, so anything that call sets is not cleared
		/// afterwards.
		/// </summary>
		public void InitLevel()
		{
			InicijalizujPromenljiveZaHint();
			InicijalizujPromenljiveZaAnimaciju();
			InicijalizujPromenljiveZaPoene();
			InicijalizujPromenljiveZaZanimacijuLeptir();
			InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine();
	   	   	GamePlayUcitaj();

			// Keeps the tracked camera position in step with the position placed below.
			trenutnaPozicijaXKamereZaSkrivenuPozadinu=POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU;
			trenutnaPozicijaYKamereZaSkrivenuPozadinu=0f;
			kameraZaSkrivenuPozadinu.orthographicSize = 384f;
				kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);

					kameraZaSkrivenuPozadinu.rect = new Rect((PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f) / SIRINA_EKRANA,
													 (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + 576) / VISINA_EKRANA, 0f, 0f);
			// The matrix is read after orthographicSize is set to 384, so only m00 is overridden.
			// For an orthographic matrix, m00 = 1/(W/4) = 2/(W/2), which shows W/2 units across.
			// Assigning projectionMatrix makes Unity use this matrix instead of rebuilding it from
			// orthographicSize.
			Matrix4x4 matrica=kameraZaSkrivenuPozadinu.projectionMatrix;
			matrica.m00=1f/(SIRINA_EKRANA/4f);
			kameraZaSkrivenuPozadinu.projectionMatrix=matrica;
		}


		public void InicijalizujPromenljiveZaHint()
		{
					// -100 is outside any item index, so no item is selected by the hint.
					redniBrojPredmetaNaKojiPokazujeHint = -100;
						// The charge time starts at its full value.
						trenutnoVremePunjenjaHint=UKUPNO_VREME_PUNJENJA_HINT; 

					for (int i=0;i<8;i++)
					{
						animacija1HintUToku[i]=false;
						animacija2HintUToku[i]=false;
						animacija3HintUToku[i]=false;
					}

					for (int i=0;i<8;i++)
					{
						// Alpha falls by 0.08 per trail star: star 0 has 1 and star 7 has 1 - 0.56
						// = 0.44. All eight start at the same point.
						float pomeraj=0.08f*i;
						trenutnaPozicijaXZvezdiceZaHint[i]=-927f;
						trenutnaPozicijaYZvezdiceZaHint[i]=-512f;
						alphaZvezdiceZaHint[i]=1f-pomeraj;
					}



					// Sizes shrink along the trail from 0.9 down to 0.3, and the last three stars
					// share 0.3.
					sizeZvezdiceZaHint[0]=0.9f;
					sizeZvezdiceZaHint[1]=0.7f;
					sizeZvezdiceZaHint[2]=0.5f;
					sizeZvezdiceZaHint[3]=0.4f;
					sizeZvezdiceZaHint[4]=0.35f;
					sizeZvezdiceZaHint[5]=0.3f;
					sizeZvezdiceZaHint[6]=0.3f;
					sizeZvezdiceZaHint[7]=0.3f;


					//inicijalizacija vremena do istica animacije
					for (int i=0;i<8;i++)
					{
						timeOfAnimationHint1[i]=0;
						timeOfAnimationHint2[i]=0;
						timeOfAnimationHint3[i]=0;
					}

					timeOfAnimationHintTotal=0f;

			// Turns the hint picture back on at every level start.
			slikaZaHint.SetActive(true);



		}

		/// <summary>
		/// Clears both phase flags and timers for every item, so no found-item animation carries
		/// over from earlier play.
		/// </summary>
		public void InicijalizujPromenljiveZaAnimaciju()
		{

		   for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		   {
			   animacija1UToku[i]=false;
			   animacija2UToku[i]=false;
		   }

		   for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		   {
			   timeOfAnimation1[i]=0f;
			   timeOfAnimation2[i]=0f;
		   }
		}

		/// <summary>
		/// Stops the score, point and point-star animations and zeroes their timers.
		/// timeOfAnimationScore is set to 0 on each pass of the loop.
		/// </summary>
		public void InicijalizujPromenljiveZaPoene()
		{
			animiranjeScore=false;
			animiranjePoena=false;
			animiranjeZvezdicaPoen=false;
			

		   for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		   {
			   animacijaUTokuPoeni[i]=false;
		   }

		   for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		   {
			   timeOfAnimationPoeni[i]=0f;
			   timeOfAnimationScore=0f;
		   }

		   // Zeroes only the timers for all 3000 point stars.
		   for (int i=0;i<3000;i++)
		   {
			   timeOfAnimationZvezdicaPoen[i]=0f;
		   }

		   // Zeroes each item's star spawn interval and the time since its last star.
		   for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
		   {
			   timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i]=0f;
			   timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i]=0f;
		   }
		   
		   
		}

		/// <summary>
		/// Resets the butterfly so it is idle, with no animation number and a new random wait.
		/// </summary>
		public void InicijalizujPromenljiveZaZanimacijuLeptir()
		{
			zanimacijaUTokuLeptir=false;
			protekloVremeOdPrethodneZanimacijeLeptir=0f;
			protekloVremeNakonPromeneSmeraLeptira=0f;
			// Random.Range with int arguments excludes the upper bound, so it returns 0..99. The
			// wait is then between 20 and 20 + 0.02*99 = 21.98.
			vremeNakonKogaSePojavljujeZanimacijaLeptir=20f+0.02f*Random.Range(0, 100);
			zanimacijaUTokuLeptir=false;
		    redniBrojZanimacijeLeptir=-100;
			// The butterfly starts at X 1300, Y 0, with normal scale and a zero timer.
			pocetnaPozicijaXZanimacijeLeptir = 1300f;
			pocetnaPozicijaYZanimacijeLeptir=0f;
			timeOfAnimationZanimacijeLeptir=0f;
			scaleLeptir = SCALE_NORMAL_LEPTIR;

		}

	}
