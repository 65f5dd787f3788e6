using UnityEngine;
using UnityEngine.UI;

public partial class Level04 : MonoBehaviour, ILevelScript
{
    /// <summary>
    /// Static, so every instance of this class and all code that reads it share one value.
    /// </summary>
    public static string docpath;
    public Camera kameraZaSkrivenuPozadinu;
    /// <summary>
    /// The full screen is 2048 by 1152, a 16:9 area, and all layout coordinates below are measured
    /// from its centre at 0,0.
    /// </summary>
    public const float SIRINA_EKRANA = 2048.0f;
    public const float VISINA_EKRANA = 1152.0f;
    public const float VISINA_SKRIVENE_POZADINE = 768.0f;
    /// <summary>
    /// The hidden background is 1024 by 768, a 4:3 area exactly half the screen width and two
    /// thirds of its height.
    /// </summary>
    public const float SIRINA_SKRIVENE_POZADINE = 1024.0f;
    /// <summary>
    /// The camera for the hidden background sits at x 10000. That is far outside the main
    /// background, which at 0,0 spans only about -1024 to 1024, so the two views never overlap.
    /// </summary>
    public const float POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU = 10000.0f;
    public const float POZICIJA_Y_KAMERE_ZA_SKRIVENU_POZADINU = 0.0f;
    public float trenutnaPozicijaXKamereZaSkrivenuPozadinu;
    public float trenutnaPozicijaYKamereZaSkrivenuPozadinu;
    public GameObject slikaZaIspisPredmeta;
    public GameObject slikaZaOstaleTextoveULevelu;
    public Text textScore;
    public Text textTime;
    public GameObject slikaZaTextLevelCompleted;
    public Text textLevelCompleted;
    public GameObject slikaZaMenijeULevelu;
    public GameObject slikaZaMenijeULeveluSkrivenaLokacija;
    public Image[] images;
    /// <summary>
    /// Buffer reused for 2D raycast results.
    /// </summary>
    private RaycastHit2D[] hits;
    //******************START**********cita sa hard diska informacije koje je igrac sacuvao u prethodnoj igri************************
    //ove varijable se nalaze u Level01, Level02, Level03, Level04
    //duzina fajla sa podacima o progresu igraca je 4000 bajtova
    private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
    /// <summary>
    /// Matches VISINA_EKRANA; the two should change together.
    /// </summary>
    private const int VISINA_KAMERE = 1152;
    private bool cheat = false;
    //*******************END***********cita sa hard diska informacije koje je igrac sacuvao u prethodnoj igri***********************
    
    //******************START**********konstatne vezane za brojeve*******************************
	//ove konstante se nalaze u Level01, Level02, Level03, Level04
    //broj nivoa u svakom nivou
    private const int UKUPAN_BROJ_NIVOA = 120;
    //broj predmeta u svakom nivou pojedinacno
    private const int UKUPAN_BROJ_PREDMETA = 60;
    //broj predmeta koji se krije u glavnoj slici u svakom nivou pojedinacno
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 45;
    //broj predmeta koji se krije u drugoj slici koja se aktivira klikom na lupu
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_DRUGOJ_SLICI = 15;
    //broj predmeta koji se na vrhu ekrana ispisuju za svaki nivo pojedinacno
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
    /// <summary>
    /// 10 items sought in the main picture plus 2 in the second one make the 12 named at the top of
    /// the screen.
    /// </summary>
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_GLAVNOJ_SLICI = 10;
    /// <summary>
    /// Likewise 45 hidden in the main picture plus 15 in the second one make the 60 items of a
    /// level.
    /// </summary>
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_DRUGOJ_SLICI = 2;
    //broj redova u meniju za leave current level
    private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
    //*******************END***********konstatne vezane za brojeve*******************************

    //******************START**********string vrednosti koje su lokalizovane kao kod koji se potamo cita iz fajla*******************
    public string stringZaLokalizacijuHiljada;
    public string stringTimeDveTacke;
    public string stringRELAXED;
    //*******************END***********string vrednosti koje su lokalizovane kao kod koji se potamo cita iz fajla*******************

    //******************START**********konstatne za pozicije objekata*******************************
    private const int POZADINA_KOORDINATA_X = 0;
    private const int POZADINA_KOORDINATA_Y = 0;
    /// <summary>
    /// Same coordinates as HINT_KOORDINATA, so the hint is drawn centred on its backing pad.
    /// </summary>
    private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
    private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;
    private const int HINT_KOORDINATA_X = -927;
    private const int HINT_KOORDINATA_Y = -512;
    /// <summary>
    /// The back button and the zoom button share x 928 and are stacked 64 units apart, near the
    /// right edge, which is at 1024.
    /// </summary>
    private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
    private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;
    private const int ZOOM_IN_KOORDINATA_X = 928;
    private const int ZOOM_IN_KOORDINATA_Y = -480;
    /// <summary>
    /// Score and time are mirrored at x -697 and 697 on the same row, 544, near the top edge at
    /// 576.
    /// </summary>
    private const int SCORE_KOORDINATA_X = -697;
    private const int SCORE_KOORDINATA_Y = 544;
    private const int TIME_KOORDINATA_X = 697;
    private const int TIME_KOORDINATA_Y = 544;
    //*******************END***********konstatne za pozicije objekata*******************************

    //******************START**********konstatne za pozicije objekata*******************************
    private float pozadinaCentarXOsa;
    private float pozadinaCentarYOsa;
    private float skrivenaPozadinaCentarXOsa;
    private float skrivenaPozadinaCentarYOsa;
    //pocetak skrivene pozadine se nalazi na 734px na level_03_pozadina_porta_01(mustraPortDoSkrivenePozadine[0]).jpg
    //400px je x koordinata ofseta, a 629px y koordinata ofseta
    private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
    private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
    //pocetak skrivene pozadine se nalazi na 1467 px na level_03_pozadina_porta_02(mustraPortDoSkrivenePozadine[1]).jpg
    //800px je x koordinata ofseta, a 1257px y koordinata ofseta
    //ovo je za dupliranu dimenziju slike i resize slike
    private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X;
    private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y;
    //aktuelna pozicija odnosno top:levo coskica skrivene lokacije se nalazi na ovim koordinatama
    private float aktuelnaPozicijaXPortaDoSkrivenePozadine;
    private float aktuelnaPozicijaYPortaDoSkrivenePozadine;
    //ovo je aktuelna pozicija skrivene pozadine odnosno donje levo coskice(XY osa 0,0) skrivene pozadine
    private float aktuelnaPozicijaXSkrivenePozadine;
    private float aktuelnaPozicijaYSkrivenePozadine;
    //ovo je postavljena pocetna pozicija skrivene pozadine odnosno donje levo coskica(XY osa 0,0) skrivene pozadine
    private float pocetnaPozicijaXSkrivenePozadine;
    private float pocetnaPozicijaYSkrivenePozadine;
    //ovo je postalvjena krajnja pozicija skrivene pozadine
    private float KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
    //*******************END***********konstatne za pozicije objekata*******************************
    
    public bool skrivenaPozadinaAktivna;
    
    //******************START**********konstatne za animaciju zvezdica skrivene pozadine*******************************
    private const float MAX_BRZINA_UDALJAVANJA_ZVEZDICE_DO_SKRIVENE_POZADINE = 30.0f;
    private const int MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE = 30;
    private const float TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE = 1.5f;
    /// <summary>
    /// With a 1.5 s lifetime, a star fades only during its last 0.5 s.
    /// </summary>
    private const float VREME_KADA_POCINJE_GASENJE_ZVEZDICE = 1.0f;
    /// <summary>
    /// A new star is released every 0.05 to 0.1 s, so at most 10 to 20 appear per second, capped at
    /// 30 alive.
    /// </summary>
    private const float MIN_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.05f;
    private const float MAX_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.1f;
    private const float MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.35f;
    private const float MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.55f;
    private const float MIN_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 3.0f;
    private const float MAX_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 2.0f;
    private const float POCETNA_MAX_UDALJENOST_ZVEZDICE_SKRIVENE_POZADINE_OD_MISA = 5.0f;
    //*******************END***********konstatne za animaciju zvezdica skrivene pozadine***********************

    public bool animacijaUTokuBarJedneZvezdiceSkrivenePozadine;
    private float protekloVremeOdPrethodneIspusteneZvezdice;
    private float vremeCekanjaDoNaredneZvezdice;

    //******************START**********konstatne za animaciju ispisa imena predmeta*******************************
    private int currentPlayerBrojPoena;
    public int currentPlayerPreostaloVreme;
    private float currentPlayerFloatPreostaloVreme;
    public int currentPlayerTimedRelaxedMode;
    private int currentPlayerOsvojenBrojZvezdica;
    private int brojZvezdica;

    /// <summary>
    /// At an average of 18 units per letter, about 20 letters fit in the 370-unit name field.
    /// </summary>
    private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370.0f;
    private const float PROSECNA_SIRINA_SLOVA = 18.0f;
    private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_SKRIVENA_POZADINA = 0.25f;
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
    /// <summary>
    /// Each item name starts 0.05 s after the previous one, so all 12 names start within 0.55 s.
    /// </summary>
    private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;

    //ukupno vreme animiranja 0.25 sekundi jer se glasi u 12 animacija za redom
    //animacija pocinje od sledece spektakularnosti-to je efekat vrtnje
    //zbog toga 0.25/12=0.02
    private const float TOTAL_TIME_OF_ANIMATION = 0.25f;

    private float timeOfAnimationFadeIn;
    //*******************END***********konstatne za animaciju ispisa imena predmeta***********************

    //******************START**********konstatne za animaciju za score i time*******************************
    private const int SCORE_VELICINA_FONTA = 40;
    private const int TIME_VELICINA_FONTA = 40;
    
    //promenljive vezane za Score
    private const int SCORE_TEXT_POMERAJ_X = 190;
    private const int SCORE_TEXT_POMERAJ_Y = 53;
    //promenljive vezane za Time
    private const int TIME_TEXT_POMERAJ_X = 110;
    private const int TIME_TEXT_POMERAJ_Y = 53;

    private const float BRZINA_POMERANJA_POENA = 1200.0f;
    private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
    //*******************END***********konstatne za animaciju za score i time***********************

    //******************START**********konstatne za animaciju za ispadanje zvezdica kada igrac osvoji poen*******************************
    private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
    private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
    private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
    private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
    private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;

    public bool animiranjePoena;
    public bool animiranjeScore;
    public bool animiranjeZvezdicaPoen;

    private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2.0f;
    /// <summary>
    /// Spacing between falling point stars never drops below 0.003 s; the usual step is 0.03 s.
    /// </summary>
    private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.003f;
    private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.03f;
    private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20.0f;
    private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20.0f;
    private const float BRZINA_PADANA_ZVEZDICA_POEN = 10.0f;

    private float timeOfAnimationScore;
    //*******************END***********konstatne za animaciju za ispadanje zvezdica kada igrac osvoji poen*******************************

    //******************START**********konstatne za Hint*******************************
    public GameObject slikaZaHint;
    public Button buttonZaHint;
    public ColorBlock theColor;
    public GameObject[] mustraHint;
    private GameObject hintHint;

    //za rotaciju mike pleseve zvezdice 8 zvezdica potprecnika50
    private const int BROJ_ZVEZDICA_ZA_HINT = 8;
    private const float KASNJENJE_ZVEZDICE = 0.12f;
    private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50.0f;

    public int redniBrojPredmetaNaKojiPokazujeHint;
	public float trenutnoVremePunjenjaHint;

    private float pocetnaPozicijaXHint;
    private float pocetnaPozicijaYHint;
    private float krajnjaPozicijaXHint;
    private float krajnjaPozicijaYHint;

    private float timeOfAnimationHintTotal;
    public bool hintUToku;
    //******************d**END**********konstatne za Hint*******************************

    //******************START**********konstatne za animaciju hint jurenje******************
    //za Hint1
    //vreme koje mora da prodje dok se ne prikaze na sceni
    private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2.0f;

    //za Hint2
    private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5.0f;
    private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;

    //za Hint3
    private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7.0f;
    //*******************END********konstatne za animaciju hint jurenje******************

    //******************START**********konstatne za animaciju zanimacijaLeptir*******************************
    private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15.0f;
    private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80.0f;
    //leptir menja smer kretanja izmedju MIN_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER i MAKS_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER
    private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
    //leptir menja smer kretanja izmedju MIN_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER i MAKS_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER
    private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;
    //nakon MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR do MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR se 
    //javlja nova instanca OK zvezdice
    private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20.0f;
    private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22.0f;

    //kod za crvenog leptira
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300.0f;
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0.0f;
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300.0f;

    //kod za plavog leptira
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300.0f;
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0.0f;
    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300.0f;

    private bool zanimacijaUTokuLeptir;
    private float protekloVremeOdPrethodneZanimacijeLeptir;
    private float vremeNakonKogaSePojavljujeZanimacijaLeptir;
    private float protekloVremeNakonPromeneSmeraLeptira;
    private int redniBrojZanimacijeLeptir;

    private float pocetnaPozicijaXZanimacijeLeptir;
    private float pocetnaPozicijaYZanimacijeLeptir;
    private float krajnjaPozicijaXZanimacijeLeptir;
    private float krajnjaPozicijaYZanimacijeLeptir;
    private float trenutnaPozicijaXZanimacijeLeptir;
    private float trenutnaPozicijaYZanimacijeLeptir;
    private float timeOfAnimationZanimacijeLeptir;
    private const float SCALE_NORMAL_LEPTIR = 0.7f;
    private float scaleLeptir;
    public bool animiranjeNadjenogPredmeta; 
    //******************END**********konstatne za animaciju zanimacijaLeptir*******************

    //******************START**********konstatne vezane za zoom-in*******************
	//***************za zoom in*****************
    private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
 
    /// <summary>
    /// Zoom ranges from normal size (1) to double size (2), matching the double-size port
    /// coordinates.
    /// </summary>
    private const float MIN_ZUMIRANJE = 1.0f;
    private const float MAX_ZUMIRANJE = 2.0f;
    private const float MAX_Y_POZADINE = 576.0f;

    //ova konstanta ogranicava udaljenost "centra-osVelike slike" za zoomiranje od ivice slike
    //za level 3
    private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150.0f;
    private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150.0f;
    //ova konstanta ogranicava koliko slika ide ka predmetu na koji hint pokazuje
    private const float MAX_POMERAJ_JURENJA_HINTA = 1000.0f;

    private float timeOfAnimationZoomIn;
    public bool zumiranjeUkljuceno;
    public bool zumiranjeUkljucenoSkrivenaLokacija;
    public bool zumiranjeUkljucenoSkriveneLokacije;
    private float pozadinaCentarXOsaUvecan;
    private float pozadinaCentarYOsaUvecan;
    private float skrivenaPozadinaCentarXOsaUvecan;
    private float skrivenaPozadinaCentarYOsaUvecan;

	private float mousePosX;
    private float mousePosY;
    private float oldMousePosX;
    private float oldMousePosY;
    private float deltaMousePosX;
    private float deltaMousePosY;
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
    private float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;
    //*******************END*************konstatne vezane za zoom-in*******************

    //******************START**********konstatne vezane za animaciju leave current level******************
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0.0f;
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0.0f;

    /// <summary>
    /// The Yes and No buttons are mirrored about the centre at x -135 and 135.
    /// </summary>
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135.0f;
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160.0f;
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135.0f;
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160.0f;
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0.0f;
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150.0f;
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0.0f;
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30.0f;
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30.0f;

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
    private float timeOfAnimationLeaveCurrentLevel;
    //*******************END***********konstatne vezane za animaciju leave current level*******************

    //******************START**********konstatne vezane za animaciju times up******************
    private const float TIMES_UP_POZADINA_KOORDINATA_X = 0.0f;
    private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0.0f;
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0.0f;
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190.0f;
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0.0f;
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 200.0f;
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0.0f;
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 120.0f;
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0.0f;
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = 60.0f;
    private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_X = 0.0f;
    private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_Y = -20.0f;
    private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_X = 0.0f;
    private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_Y = -80.0f;

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f; 
    private float timeOfAnimationTimesUp;
    //*******************END***********konstatne vezane za animaciju times up*******************

    //******************START**********konstatne vezane za animaciju level finished******************
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0.0f;
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0.0f;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0.0f;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190.0f;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0.0f;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200.0f;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160.0f;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115.0f;

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
    private float timeOfAnimationLevelFinished;
    //*******************END***********konstatne vezane za animaciju level finished*******************

    //******************START**********konstatne vezane za animaciju watch out******************
    private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687.0f;
    private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50.0f;
    private const float WATCH_OUT_OK_KOORDINATA_X = 687.0f;
    private const float WATCH_OUT_OK_KOORDINATA_Y = -140.0f;

    /// <summary>
    /// The arrow sits at x 697, the same column as the time display, and below it at 420.
    /// </summary>
    private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697.0f;
    private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420.0f;
    private const float WATCH_OUT_BRZINA_STRELICE = 10.0f;
    /// <summary>
    /// The arrow bobs up and down by up to 20 units.
    /// </summary>
    private const float AMPLITUDA_STRELICE = 20.0f;
    private float trenutnaPozicijaXWatchOutStrelica;
    private float trenutnaPozicijaYWatchOutStrelica;
    private float timeOfAnimationStrelica;

    private const float WATCH_OUT_NASLOV_KOORDINATA_X = 687.0f;
    private const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240.0f;
    private const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 687.0f;
    private const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 160.0f;
    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 687.0f;
    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 100.0f;
    private const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 687.0f;
    private const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 40.0f;
    private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_X = 687.0f;
    private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_Y = -20.0f;

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;
    private float timeOfAnimationWatchOut;
    public bool watchOutJeAktiviran;
    //*******************END***********konstatne vezane za animaciju watch out*******************

    //******************START**********konstatne vezane za animaciju relaxed mode******************
    private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597.0f;
    private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50.0f;
    private const float RELAXED_MODE_OK_KOORDINATA_X = 597.0f;
    private const float RELAXED_MODE_OK_KOORDINATA_Y = -210.0f;
    private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 487.0f;
    private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -120.0f;

    private const float RELAXED_MODE_NASLOV_KOORDINATA_X = 597.0f;
    private const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290.0f;
    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 597.0f;
    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200.0f;
    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 597.0f;
    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140.0f;
    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 597.0f;
    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60.0f;
    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 597.0f;
    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0.0f;
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657.0f;
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80.0f;

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;
    private float timeOfAnimationRelaxedMode;
    //*******************END***********konstatne vezane za animaciju relaxed mode*******************

    //******************START**********konstatne vezane za animaciju level completed******************
    //za zvezdice i tekst u levelu 3 iz prve slike "mustraZvezdicaZaHint"
    
    //sredjena za Nexus
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170.0f;
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40.0f;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0.0f;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0.0f;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170.0f;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40.0f;
    private const float ROTACIJA_ZVEZDICA1 = 20.0f;
    private const float ROTACIJA_ZVEZDICA3 = -20.0f;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130.0f;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115.0f;

    //za animaciju
    private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
    private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500.0f;
    private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
    private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;

    private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
    /// <summary>
    /// The trailing notes bound how many points and how much time are taken away per second during
    /// transfer.
    /// </summary>
    private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000; //max 4000 poena se skida
    private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400; //maks vreme za povratak poena se skida

    private const float UVECANJE_ZVEZDICE123 = 1.1f;
    private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
    private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;

    private bool postavljenaZvezdica1;
    private bool postavljenaZvezdica2;
    private bool postavljenaZvezdica3;
    private bool animiranjeZvezdice1UToku;
    private bool animiranjeZvezdice2UToku;
    private bool animiranjeZvezdice3UToku;
    private float timeOfAnimationZvezdica1;
    private float timeOfAnimationZvezdica2;
    private float timeOfAnimationZvezdica3;

    private int brojPoenaIgracaLevelCompleted;
    private int brojPoenaIgracaLevelCompletedIzTimedMode;
    private int brojPoenaIgracaLevelCompletedIzRelaxedMode;
    private int ukupanPrebaceniBrojPoena;
    private int brojPoenaKojiSePrikazujuUScore;
    private int vremeKojeSePrikazujeUTime;
    private int brojPoenaIgracaIzScore;
    private int brojPoenaIgracaIzTime;
    /// <summary>
    /// A transfer step runs at most once per 0.01 s, or up to 100 steps per second, whatever the
    /// frame rate.
    /// </summary>
    private const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;
    private float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
    private int indexPoslednjeIspusteneZvezdiceScore;
    private int indexPoslednjeIspusteneZvezdiceTime;
    private bool animiranjeUTokuIzScore;
    private bool animiranjeUTokuIzTime;
    private bool cekamoPrikazPoena;
    private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;

    /// <summary>
    /// Caps on how many stars fly out of the score and time displays at level completion.
    /// </summary>
    private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;
    /// <summary>
    /// These start points equal the score and time anchors, so the stars leave from those displays.
    /// </summary>
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697.0f;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544.0f;

    private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697.0f;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544.0f;

    /// <summary>
    /// Upper bound on frames spent waiting, so the wait cannot last forever.
    /// </summary>
    private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;
    private int indexZaCekanje;
    //*******************END***********konstatne vezane za animaciju level completed*******************

    //******************START**********konstatne vezane za animaciju klik u prazno*******************
    private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
    /// <summary>
    /// Click feedback starts at zero size and zero alpha, so it grows in from invisible.
    /// </summary>
    private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0.0f;
    private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0.0f;
    private float klikUPraznoKoordinataX;
    private float klikUPraznoKoordinataY;
    private float klikUPraznoSkriveneLokacijeKoordinataX;
    private float klikUPraznoSkriveneLokacijeKoordinataY;
    private float timeOfAnimationKlikUPrazno;
    private bool animacijaUTokuKlikUPrazno;
    //*******************END***********konstatne vezane za animaciju klik u prazno*******************

    //******************START**********inicijalizacije mustri*******************
    //******************START**********slika za kraj*******************
    //pozadine generalne
    public GameObject mustraPozadina;
    public GameObject mustraPodlogaZaHint;
    public GameObject mustraPodlogaZaImenaPredmeta;
    public GameObject[] mustraPortDoSkrivenePozadine;
    public GameObject mustraZvezdiceZaPortDoSkrivenePozadine;
    public GameObject mustraSkrivenaPozadina;
    public GameObject mustraOkvirSkrivenePozadine;
    public GameObject[] mustraZoomIn;
    //*******************END***********za zoom*******************

    //*******************START**********za menije Leave Current Lavel, Time's Up, watch out i level finished
    public GameObject[] mustraBackToMainMenu;

    public GameObject[] mustraPredmeti;

    //ovo je zvezdica i tekst zajedno da se kreiraju u prvom levelu iz bicka
    public GameObject mustraZvezdicaZaHint;

    public GameObject mustraScore;
    public GameObject mustraTime;
    public GameObject mustraKrugZaVaranje;
    public GameObject[] mustraPrikazPoena;
    public GameObject mustraZvezdicaPoen;

    //START**************za animaciju oka
    public GameObject mustraZanimacijaLeptir;
    public GameObject mustraZanimacijaLeptirBlue;
    private GameObject pozadina;
    private GameObject podlogaZaHint;
    private GameObject podlogaZaImenaPredmeta;
    private GameObject zoomIn;
    private GameObject zoomInSkrivenaLokacija;
    private GameObject backToMainMenu;
    private GameObject score;
    private GameObject time;
    private GameObject portDoSkrivenePozadine;
    private GameObject krugZaVaranjePortaSkrivenePozadine;
    private GameObject skrivenaPozadina;
    private GameObject okvirSkrivenePozadine;
    private GameObject zanimacijaLeptir;
    private GameObject zanimacijaLeptirBlue;
    //END***************za animaciju oka

    //*******************START**********za Leave Current Lavel
    public GameObject mustraLeaveCurrentLevelPozadina;
    public GameObject[] mustraLeaveCurrentLevelYes;
    public GameObject[] mustraLeaveCurrentLevelNo;
    private GameObject leaveCurrentLevelPozadina;
    private GameObject leaveCurrentLevelPozadinaSkrivenaLokacija;
    private GameObject leaveCurrentLevelYes;
    private GameObject leaveCurrentLevelYesSkrivenaLokacija;
    private GameObject leaveCurrentLevelNo;
    private GameObject leaveCurrentLevelNoSkrivenaLokacija;
    //*******************END***********za Leave Current Lavel

    //*******************START**********za Times Up
    public GameObject mustraTimesUpPozadina;
    public GameObject[] mustraTimesUpTryAgain;
    private GameObject timesUpPozadina;
    private GameObject timesUpPozadinaSkrivenaLokacija;
    private GameObject timesUpTryAgain;
    private GameObject timesUpTryAgainSkrivenaLokacija;
    //******************START**********za Times Up

    //*******************START**********za level finished
    public GameObject mustraLevelFinishedPozadina;
    public GameObject[] mustraLevelFinishedContinue;
    private GameObject levelFinishedPozadina;
    private GameObject levelFinishedContinue;
    //******************START**********za level finished

    //*******************START**********za animaciju strele watch out
    public GameObject mustraWatchOutPozadina;
    public GameObject[] mustraWatchOutOK;
    public GameObject mustraWatchOutStrelica;
    private GameObject watchOutPozadina;
    private GameObject watchOutPozadinaSkrivenaLokacija;
    private GameObject watchOutOK;
    private GameObject watchOutOKSkrivenaLokacija;
    private GameObject watchOutStrelica;
    private GameObject watchOutStrelicaSkrivenaLokacija;
    //*******************END***********za animaciju strele watch out

    //*******************START**********za relaxed mode
    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;
    public GameObject mustraRelaxedModePozadina;
    public GameObject[] mustraRelaxedModeOK;
    public GameObject[] mustraRelaxedModeToggleSkrivenaLokacija;
    private GameObject relaxedModePozadina;
    private GameObject relaxedModePozadinaSkrivenaLokacija;
    private GameObject relaxedModeOK;
    private GameObject relaxedModeOKSkrivenaLokacija;
    private GameObject relaxedModeToggleSkrivenaLokacija;
    //*******************END***********za relaxed mode

    //*******************START**********za level completed
    public GameObject mustraZvezdicaVelika;
    public GameObject mustraZvezdicaVelikaGhost;
    public GameObject mustraZvezdicaScore;
    public GameObject mustraZvezdicaTime;
    private GameObject zvezdica1Velika;
    private GameObject zvezdica2Velika;
    private GameObject zvezdica3Velika;
    private GameObject zvezdica1VelikaGhost;
    private GameObject zvezdica2VelikaGhost;
    private GameObject zvezdica3VelikaGhost;
    //*******************END***********za level completed
    
    //*******************START**********za klik u prazno
    public GameObject mustraKlikUPrazno;
    private GameObject klikUPrazno;
    private GameObject klikUPraznoSkriveneLokacije;
    //*******************END***********za klik u prazno
    //******************END**********za slika za kraj*******************
    //******************END**********inicijalizacije mustri*******************
}
