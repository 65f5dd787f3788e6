using UnityEngine;
using UnityEngine.UI;

public partial class Level17 : MonoBehaviour
{
    /// <summary>
    /// The default 33 matches one of the level numbers that has its own time and star settings.
    /// </summary>
    public int brojLevela = 33;

    public Text[] ispisPredmeta = new Text[12];
    public Text[] textUMeniju = new Text[10];
    public Text[] textUMenijuSkrivenaLokacija = new Text[10];

    int activePlayerIndex = -1;





    /// <summary>
    /// 900 seconds is the fallback timed-mode limit for levels without an override.
    /// </summary>
    int UKUPNO_VREME_IGRANJA_TIMED_MODE = 900;

    //skrivena pozadina /start/
    float KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE = 64;
    //skrivena pozadina /end/





    

    //predmeti /start/
    float[] PREDMET_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    float[] PREDMET_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
    float[] PREDMET_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    float[] PREDMET_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];

    float[] aktuelnaPozicijaXPredmeta = new float[UKUPAN_BROJ_PREDMETA];
    float[] aktuelnaPozicijaYPredmeta = new float[UKUPAN_BROJ_PREDMETA];
    GameObject[] predmeti = new GameObject[UKUPAN_BROJ_PREDMETA]; ////
    //predmeti /end/
    






    //zvezdice za port do skrivene pozadine /start/
    float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X = new float[30];
    float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y = new float[30];
    float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = new float[30];
    float[] ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = new float[30];

    float[] trenutnaPozicijaXZvezdiceSkrivenePozadine = new float[30];
    float[] trenutnaPozicijaYZvezdiceSkrivenePozadine = new float[30];
    float[] pomerajXZvezdiceSkrivenePozadine = new float[30];
    float[] pomerajYZvezdiceSkrivenePozadine = new float[30];
    float[] vremeAnimiranjaZvezdiceSkrivenePozadine = new float[30];
    float[] scaleZvezdiceSkrivenePozadine = new float[30];
    float[] alphaZvezdiceSkrivenePozadine = new float[30];
    bool[] animiranjeUTokuZvezdiceSkrivenePozadine = new bool[30];

    GameObject[] zvezdiceZaPortDoSkrivenePozadine = new GameObject[30];////
    //zvezdice za port do skrivene pozadine /end/







    //text za prikaz predmeta /start/
    float[] TEXT_PREDMETA_KOORDINATA_X = new float[12];
    float[] TEXT_PREDMETA_KOORDINATA_Y = new float[12];
    //text za prikaz predmeta /end/






    //pri starovanju levela se poziva funkcija GamePlayUcitaj kojoj se prosledjuje ova int promenljiva //pomoc pri odredjivanju da li je trazeni predmet na skrivenoj pozadini ili ne
    int[] currentPlayerDaLiSeTraziDatiPredmet = new int[UKUPAN_BROJ_PREDMETA];//ukupan broj predmeta
    int[] currentPlayerDaLiJeNadjenDatiPredmet = new int[UKUPAN_BROJ_PREDMETA];//ukupan broj predmeta


    int[] nizKojiPamtiIndexe = new int[12];
    string[] imenaSvihPredmeta = new string[UKUPAN_BROJ_PREDMETA];



    float[] sirinaIspisaPredmetaUPixelima = new float[UKUPAN_BROJ_PREDMETA];

    float[] scaleIspisaPredmeta = new float[UKUPAN_BROJ_PREDMETA];

    int[] nizIndexaDaLiSeTraziDatiPredmet = new int[12];
    int[] gdeSeNalaziPredmet = new int[UKUPAN_BROJ_PREDMETA];
    float[] timeZaIspisImenaPredmeta = new float[12];









    //poeni za vrednost predmeta /start/

    int[] brojPoenaPredmeta = new int[UKUPAN_BROJ_PREDMETA];

    float[] POEN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    float[] POEN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];
    float[] POEN_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA];
    float[] POEN_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA];

    float[] aktuelnaPozicijaXPoen = new float[UKUPAN_BROJ_PREDMETA];
    float[] aktuelnaPozicijaYPoen = new float[UKUPAN_BROJ_PREDMETA];


    //zvezdice poena
    float[] ZVEZDICA_POEN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA * 50];
    float[] ZVEZDICA_POEN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA * 50];
    float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_X = new float[UKUPAN_BROJ_PREDMETA * 50];
    float[] ZVEZDICA_POEN_UVECAN_KOORDINATA_Y = new float[UKUPAN_BROJ_PREDMETA * 50];

    float[] aktuelnaPozicijaXZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];
    float[] aktuelnaPozicijaYZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];
    float[] ZVEZDICA_POEN_ALPHA = new float[UKUPAN_BROJ_PREDMETA * 50];
    float[] scaleZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50];

    bool[] animacijaUTokuPoeni = new bool[UKUPAN_BROJ_PREDMETA];
    bool[] animacijaUTokuZvezdicaPoen = new bool[UKUPAN_BROJ_PREDMETA * 50];
    







    //animiranje ispisa broja poena
    float[] timeOfAnimationPoeni = new float[UKUPAN_BROJ_PREDMETA];
    float[] vremeAnimiranjaPoena = new float[UKUPAN_BROJ_PREDMETA]; 

    float[] timeOfAnimationZvezdicaPoen = new float[UKUPAN_BROJ_PREDMETA * 50]; //pamti koliko je vremena proslo od animacije zvezdice (ako je animacija u toku)

    float[] timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice = new float[UKUPAN_BROJ_PREDMETA]; //pamti koliko je vremena proslo od animacije zvezdice (ako je animacija u toku)

    float[] timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice = new float[UKUPAN_BROJ_PREDMETA]; //pamti koliko je vremena proslo od animacije zvezdice (ako je animacija u toku)

    int[] indexRednogBrojaZvezdice = new int[UKUPAN_BROJ_PREDMETA];



    //garant hint
    bool[] animacija1HintUToku = new bool[8]; //naznacava da li je animacija u toku
    bool[] animacija2HintUToku = new bool[8]; //naznacava da li je animacija u toku
    bool[] animacija3HintUToku = new bool[8]; //naznacava da li je animacija u toku

    public float UKUPNO_VREME_PUNJENJA_HINT = 45; //najmanje vreme posle koga se predmet otkriva

    float[] trenutnaPozicijaXZvezdiceZaHint = new float[8];
    float[] trenutnaPozicijaYZvezdiceZaHint = new float[8];
    float[] alphaZvezdiceZaHint = new float[8];
    float[] sizeZvezdiceZaHint = new float[8];
    float[] timeOfAnimationHint1 = new float[8]; //pamti koliko je vremena proslo od animacije zvezdice (ako je animacija u toku)
    float[] timeOfAnimationHint2 = new float[8]; //pamti koliko je vremena proslo od animacije zvezdice (ako je animacija u toku)
    float[] timeOfAnimationHint3 = new float[8]; //pamti koliko je vremena proslo od animacije zvezdice (ako je animacija u toku)

    float BRZINA_OKRETANJA_ZVEZDICE = 500; // 3600.0f/7.2f = 500 stepeni u sekundi //3600.0f -> broj stepeni u sekundi, 7.2f -> sekunde

    GameObject[] zvezdicaZaHint = new GameObject[8];
    GameObject[] zvezdicaZaHintSkriveneLokacije = new GameObject[8];


















    //krug za varanje
    GameObject[] krugZaVaranje = new GameObject[UKUPAN_BROJ_PREDMETA];




    //plusic za animirani ispis poena
    GameObject[] prikazPoena = new GameObject[UKUPAN_BROJ_PREDMETA];
    GameObject[] prikazPoenaSkrivenaLokacija = new GameObject[UKUPAN_BROJ_PREDMETA];


    GameObject[] prikazZvezdicaPoen = new GameObject[UKUPAN_BROJ_PREDMETA * 50];
    GameObject[] prikazZvezdicaPoenSkrivenaLokacija = new GameObject[UKUPAN_BROJ_PREDMETA * 50];




    float UKUPNO_VREME_ANIMIRANJA_1 = 0.4f; //>=0, vreme u sekundama koja sluze za animaciju
    float UKUPNO_VREME_ANIMIRANJA_2 = 1f; //>=0, vreme u sekundama koja sluze za animaciju
    float PROCENAT_UVECANJA_ANIMACIJA_1 = 2; //>=1, 


    //animacija 1 //1.67 
    bool[] animacija1UToku = new bool[UKUPAN_BROJ_PREDMETA]; //naznacava da li je animacija u toku
    float[] timeOfAnimation1 = new float[UKUPAN_BROJ_PREDMETA]; //pamti koliko je vremena proslo od animacije (ako je animacija u toku)

    //animacija 2 //1.01
    bool[] animacija2UToku = new bool[UKUPAN_BROJ_PREDMETA]; //naznacava da li je animacija u toku
    float[] timeOfAnimation2 = new float[UKUPAN_BROJ_PREDMETA]; //pamti koliko je vremena proslo od animacije (ako je animacija u toku)



    public float vrednostZumiranja = 1;
    public float vrednostZumiranjaSkrivenaLokacija = 1;





    //promenljive za animiranje score i timed score



    int BROJ_POENA_JEDNA_ZVEZDICA = 1000; //broj poena za osvajanje prve zvezdice
    int BROJ_POENA_DVE_ZVEZDICE = 8000; //broj poena za osvajanje druge zvezdice
    int BROJ_POENA_TRI_ZVEZDICE = 13000; //broj poena za osvajanje trece zvezdice


    float sizeZvezdice1 = 1;
    float sizeZvezdice2 = 1;
    float sizeZvezdice3 = 1;
    float alphaZvezdice1 = 1;
    float alphaZvezdice2 = 1;
    float alphaZvezdice3 = 1;



    float[] krajnjaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
    float[] krajnjaPozicijaZvezdiceIzScoreKoordinataY = new float[300];
    float[] trenutnaPozicijaZvezdiceIzScoreKoordinataX = new float[300];
    float[] trenutnaPozicijaZvezdiceIzScoreKoordinataY = new float[300];
    float[] alphaZvezdiceIzScore = new float[300];
    float[] timeOfAnimationZvezdicaIzScore = new float[300];
    bool[] animacijaUTokuScoreLevelCompleted = new bool[300];

    GameObject[] zvezdicaScore = new GameObject[300];

    float[] krajnjaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
    float[] krajnjaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
    float[] trenutnaPozicijaZvezdiceIzTimeKoordinataX = new float[1000];
    float[] trenutnaPozicijaZvezdiceIzTimeKoordinataY = new float[1000];
    float[] alphaZvezdiceIzTime = new float[1000];
    float[] timeOfAnimationZvezdicaIzTime = new float[1000];
    bool[] animacijaUTokuTimeLevelCompleted = new bool[1000];

    GameObject[] zvezdicaTime = new GameObject[1000];


    //promenljive za animiranje score i timed score //end///////////////////////



    //dolaze poeni sa poziva uxa
    int[] brojPoenaKojiPrebacujemoUFrame = new int[20000];


    bool[] uTokuVremeZaCekanjeZaPrikazPoena = new bool[20000];
    float[] vremeCekanjaZaPrikazPoena = new float[20000];//koliko sekundi se ceka pre prikaza animiranog broja poena iza svakog osvojenog predmeta




    /// <summary>
    /// Call this before InitLevel if the timed-mode limit or the star thresholds are needed for
    /// this level's setup.
    /// </summary>
    public void PostaviBrojLevelaIPreostaloVreme(int brLevela)
    {
        brojLevela = brLevela;

        // Only levels 33, 77 and 103 change the timed-mode limit. Any other level number keeps
        // whatever value the field already holds, which is 900 seconds on a fresh instance or the
        // limit left by an earlier call, because nothing resets it here.
        if (brojLevela == 33) UKUPNO_VREME_IGRANJA_TIMED_MODE = 660;
        if (brojLevela == 77) UKUPNO_VREME_IGRANJA_TIMED_MODE = 420;
        if (brojLevela == 103) UKUPNO_VREME_IGRANJA_TIMED_MODE = 270;





        // The two- and three-star thresholds follow the same rule as the time limit: other level
        // numbers keep the previous values. The one-star threshold is never changed here and stays
        // at 1000 points.
        if (brojLevela == 33)
        {
            BROJ_POENA_DVE_ZVEZDICE = 9150;
            BROJ_POENA_TRI_ZVEZDICE = 11400;
        }
        if (brojLevela == 77)
        {
            BROJ_POENA_DVE_ZVEZDICE = 6900;
            BROJ_POENA_TRI_ZVEZDICE = 8700;
        }
        if (brojLevela == 103)
        {
            BROJ_POENA_DVE_ZVEZDICE = 6000;
            BROJ_POENA_TRI_ZVEZDICE = 6900;
        }

        
    }



    public void InitLevel()
    {
       

        //inicijalizuj promenljive za hintove
        InicijalizujPromenljiveZaHint();

        //inicijalizuj promenljive za animaciju
        InicijalizujPromenljiveZaAnimaciju();


        //inicijalizuj promenljive za poene
        InicijalizujPromenljiveZaPoene();


        
        //inicijalizuj promenljive za animacija leptira
        InicijalizujPromenljiveZaZanimacijuLeptir();


        //inicijalizuj promenljive za zvezdice porta skrivene pozadine
        InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine();





        




        // This runs after all the state resets, so level loading sees cleared hint, point and
        // animation state.
        GamePlayUcitaj();


        
        

        
        // The tracked camera position must match the transform set below, or later movement would
        // start from stale values.
        trenutnaPozicijaXKamereZaSkrivenuPozadinu = POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU;
        trenutnaPozicijaYKamereZaSkrivenuPozadinu = 0;

        // An orthographic size of 384 makes the camera 768 world units tall, since the size is
        // half the view height.
        kameraZaSkrivenuPozadinu.orthographicSize = 384;
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);



        float PORT_DO_SKRIVENE_POZADINE_COORDINATES_percent_x = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f;
        // The pixel position is converted to a 0..1 viewport fraction by dividing by the screen
        // width.
        PORT_DO_SKRIVENE_POZADINE_COORDINATES_percent_x = (PORT_DO_SKRIVENE_POZADINE_COORDINATES_percent_x / SIRINA_EKRANA);

        // The port's y is shifted by 576 before being divided by the screen height, so the y
        // origin is measured from a different reference than the raw coordinate.
        float PORT_DO_SKRIVENE_POZADINE_COORDINATES_percent_y = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + 576;
        PORT_DO_SKRIVENE_POZADINE_COORDINATES_percent_y = (PORT_DO_SKRIVENE_POZADINE_COORDINATES_percent_y / VISINA_EKRANA);

        // The width and height of zero make the viewport empty, so the hidden-scene camera draws
        // nothing until the rect is enlarged. The x and y give the viewport origin as a fraction
        // of the screen.
        kameraZaSkrivenuPozadinu.rect = new Rect(PORT_DO_SKRIVENE_POZADINE_COORDINATES_percent_x, PORT_DO_SKRIVENE_POZADINE_COORDINATES_percent_y, 0, 0);







        // This must come after orthographicSize is set, since the matrix is read back from the
        // camera and only its horizontal term is replaced.
        Matrix4x4 m = kameraZaSkrivenuPozadinu.projectionMatrix;
        // Writing m00 directly fixes the horizontal scale so the camera spans exactly
        // SIRINA_SKRIVENE_POZADINE world units across, whatever the viewport's aspect. For
        // example, a width of 512 gives 2/512, so 512 units. The vertical scale still comes from
        // orthographicSize. The matrix stays overridden until Unity's projection is reset.
        m.m00 = 2.0F / (SIRINA_SKRIVENE_POZADINE);
        kameraZaSkrivenuPozadinu.projectionMatrix = m;
    }


    /// <summary>
    /// This repeats InitLevel's camera placement and empty viewport but leaves the projection
    /// matrix as it is. It also marks the hidden scene inactive and returns it to its centre and
    /// unzoomed scale.
    /// </summary>
    public void UgasiSkrivenuKameru()
    {
        kameraZaSkrivenuPozadinu.orthographicSize = 384;
        kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
        float PORT_DO_SKRIVENE_POZADINE_COORDINATES_percent_x = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X + SIRINA_EKRANA / 2f;
        PORT_DO_SKRIVENE_POZADINE_COORDINATES_percent_x = (PORT_DO_SKRIVENE_POZADINE_COORDINATES_percent_x / SIRINA_EKRANA);

        float PORT_DO_SKRIVENE_POZADINE_COORDINATES_percent_y = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y + 576;
        PORT_DO_SKRIVENE_POZADINE_COORDINATES_percent_y = (PORT_DO_SKRIVENE_POZADINE_COORDINATES_percent_y / VISINA_EKRANA);

        kameraZaSkrivenuPozadinu.rect = new Rect(PORT_DO_SKRIVENE_POZADINE_COORDINATES_percent_x, PORT_DO_SKRIVENE_POZADINE_COORDINATES_percent_y, 0, 0);

        skrivenaPozadinaAktivna = false;

        skrivenaPozadinaCentarXOsa = 0;
        skrivenaPozadinaCentarYOsa = 0;
        vrednostZumiranjaSkrivenaLokacija = 1;
        // The hidden scene is offset by the camera's x position, so a centre of (0, 0) puts it
        // directly in front of that camera.
        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 0);
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
    }


    #region inicijalizacije

    public void InicijalizujPromenljiveZaHint()
    {
        

        // -100 is used as a value that matches no item, so the hint points at nothing.
        redniBrojPredmetaNaKojiPokazujeHint = -100;
        // The hint's current fill time starts equal to the full 45-second total.
        trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;




        for (int i = 0; i < 8; i++)
        {
            animacija1HintUToku[i] = false; //predstavlja da je animacija magicnog stapica u toku (1, 2 i 3 su redni broj animacije)
            animacija2HintUToku[i] = false; //predstavlja da je animacija magicnog stapica u toku (1, 2 i 3 su redni broj animacije)
            animacija3HintUToku[i] = false; //predstavlja da je animacija magicnog stapica u toku (1, 2 i 3 su redni broj animacije)
        }



        

        for (int i = 0; i < 8; i++)
        {
            // Each successive hint star fades further: alpha = 1 - i*0.08. Star 0 is fully opaque
            // and star 7 is at 0.44. Keep the count at 8 or below so the alpha stays positive.
            float rastojanjePojedinacneZvezdice = i * 0.08f;
            
            // All hint stars start at the same point outside the visible area until the hint
            // animation moves them.
            trenutnaPozicijaXZvezdiceZaHint[i] = -927; 
            trenutnaPozicijaYZvezdiceZaHint[i] = -512;



            alphaZvezdiceZaHint[i] = 1f - rastojanjePojedinacneZvezdice;
        }
        

        // Sizes shrink from the first star to the last, which goes with the fading alpha above.
        sizeZvezdiceZaHint[0] = 0.9f; //krupna zvezdica
        sizeZvezdiceZaHint[1] = 0.7f; //normalna zvezdica
        sizeZvezdiceZaHint[2] = 0.5f; //mala zvezdica
        sizeZvezdiceZaHint[3] = 0.4f; //super hint
        sizeZvezdiceZaHint[4] = 0.35f; //pori do skrivene pozadin
        sizeZvezdiceZaHint[5] = 0.3f;
        sizeZvezdiceZaHint[6] = 0.3f;
        sizeZvezdiceZaHint[7] = 0.3f;


        

        for (int i = 0; i < 8; i++)
        {
            timeOfAnimationHint1[i] = 0;
            timeOfAnimationHint2[i] = 0;
            timeOfAnimationHint3[i] = 0;
        }

        timeOfAnimationHintTotal = 0;


        //skroz na dole/
        slikaZaHint.SetActive(true);
        
    }



    

    /// <summary>
    /// This clears both per-item animation flags and timers so no item animation continues from a
    /// previous level.
    /// </summary>
    public void InicijalizujPromenljiveZaAnimaciju()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacija1UToku[i] = false; //predstavlja da je animacija magicnog stapica u toku
            animacija2UToku[i] = false; //predstavlja da je animacija magicnog stapica u toku
        }

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimation1[i] = 0;
            timeOfAnimation2[i] = 0;
        }
    }




   


    

    /// <summary>
    /// This stops all point and score animations and zeroes their timers. The star timers cover 50
    /// slots per item.
    /// </summary>
    public void InicijalizujPromenljiveZaPoene()
    {
        

        animiranjeScore = false;

        animiranjePoena = false;
        animiranjeZvezdicaPoen = false;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            animacijaUTokuPoeni[i] = false; //predstavlja da li je animacija ispisa poena u toku
        }


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimationPoeni[i] = 0;
            timeOfAnimationScore = 0;
        }

        // There are 50 star slots per item, so item k uses slots k*50 to k*50+49.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA * 50; i++)
        {
            timeOfAnimationZvezdicaPoen[i] = 0;
        }


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0;
            timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
        }
    }



    /// <summary>
    /// This resets the butterfly idle animation and schedules its first appearance.
    /// </summary>
    public void InicijalizujPromenljiveZaZanimacijuLeptir()
    {
        zanimacijaUTokuLeptir = false;

        protekloVremeOdPrethodneZanimacijeLeptir = 0;
        protekloVremeNakonPromeneSmeraLeptira = 0;

        vremeNakonKogaSePojavljujeZanimacijaLeptir = 20;
        // Random.Range with int arguments excludes the upper bound and returns 0..99, so the first
        // appearance comes after 20.00 to 21.98 seconds.
        vremeNakonKogaSePojavljujeZanimacijaLeptir = vremeNakonKogaSePojavljujeZanimacijaLeptir + 0.02f * Random.Range(0, 100);


        


        zanimacijaUTokuLeptir = false;
        // -100 means no butterfly animation has been chosen yet.
        redniBrojZanimacijeLeptir = -100;

        // The butterfly starts at x = 1300, which looks to be off to the side of the screen, so it
        // enters from there.
        pocetnaPozicijaXZanimacijeLeptir = 1300;
        pocetnaPozicijaYZanimacijeLeptir = 0;

        timeOfAnimationZanimacijeLeptir = 0;

        // The scale returns to normal in case the previous level ended mid-animation.
        scaleLeptir = SCALE_NORMAL_LEPTIR;
    }
    #endregion
}
