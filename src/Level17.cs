using UnityEngine;
using UnityEngine.UI;

public partial class Level17 : MonoBehaviour, ILevelScript
{
    public static string docpath;

    public Camera kameraZaSkrivenuPozadinu;
    /// <summary>
    /// Design resolution is 2048 x 1152 (16:9); the layout coordinates below are offsets from its
    /// centre, so the visible range is ±1024 in X and ±576 in Y.
    /// </summary>
    public const float SIRINA_EKRANA = 2048;
    public const float VISINA_EKRANA = 1152;
    /// <summary>
    /// The hidden background is 1024 x 768 (4:3), exactly half the screen width.
    /// </summary>
    public const float VISINA_SKRIVENE_POZADINE = 768;
    public const float SIRINA_SKRIVENE_POZADINE = 1024;
    /// <summary>
    /// The hidden-scene camera sits at X 10000, far beyond the main screen's half-width of 1024, so
    /// whatever it renders there never appears in the main view.
    /// </summary>
    public const float POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU = 10000;
    public const float POZICIJA_Y_KAMERE_ZA_SKRIVENU_POZADINU = 0;

    public float trenutnaPozicijaXKamereZaSkrivenuPozadinu = 0;
    public float trenutnaPozicijaYKamereZaSkrivenuPozadinu = 0;

    public GameObject slikaZaIspisPredmeta;
    public GameObject slikaZaOstaleTextoveULevelu;
    public Text textScore;
    public Text textTime;
    public GameObject slikaZaTextLevelCompleted;
    public Text textLevelCompleted;
    public GameObject slikaZaMenijeULevelu;
    public GameObject slikaZaMenijeULeveluSkrivenaLokacija;
    public Image[] images; // niz slika koje se nalaze u ovom levelu koje mogu da vrse povratnu reakciju za drag event. To su slike koje moze igrac da pomera po ekranu.
    private RaycastHit2D[] hits;

    private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;

    /// <summary>
    /// Equal to VISINA_EKRANA; keep the two in step if the design height changes.
    /// </summary>
    private const int VISINA_KAMERE = 1152;
    private bool cheat = true;
    private const int UKUPAN_BROJ_NIVOA = 120;

    /// <summary>
    /// The item counts must stay consistent: 45 in the main picture plus 15 in the second make 60
    /// in total, and 10 searched in the main picture plus 2 in the second make the 12 searched.
    /// </summary>
    private const int UKUPAN_BROJ_PREDMETA = 60;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 45;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_DRUGOJ_SLICI = 15;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
    /// <summary>
    /// Per-picture searched counts cannot exceed the items present in that picture (10 of 45, 2 of
    /// 15).
    /// </summary>
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_GLAVNOJ_SLICI = 10;
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_DRUGOJ_SLICI = 2;

    // Broj REDOVA U MENIJU NA MAPI GLAVNOJ i SKRIVENOJ staviti na 0 za isti meni kao i kad SE GUBI IGRA
    private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

    public string stringZaLokalizacijuHiljada = "";
    public string stringTimeDveTacke = "";
    public string stringRELAXED = "";

    // POZADINA
    private const int POZADINA_KOORDINATA_X = 0;
    private const int POZADINA_KOORDINATA_Y = 0;
    // PODLOGA ZA HINT
    private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
    private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;
    // PODLOGA ZA PREDMETE
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;
    // HINT
    private const int HINT_KOORDINATA_X = -927;
    private const int HINT_KOORDINATA_Y = -512;
    // BACK TO MAIN MENU
    private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
    /// <summary>
    /// Back-to-menu sits 32 units above the bottom edge (-576), below the zoom button at the same
    /// X.
    /// </summary>
    private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;
    // ZOOM IN BUTTON
    private const int ZOOM_IN_KOORDINATA_X = 928;
    private const int ZOOM_IN_KOORDINATA_Y = -480;
    // SCORE TEXT
    private const int SCORE_KOORDINATA_X = -697;
    private const int SCORE_KOORDINATA_Y = 544;
    // TIME TEXT
    private const int TIME_KOORDINATA_X = 697;
    private const int TIME_KOORDINATA_Y = 544;

    private float pozadinaCentarXOsa = 0;
    private float pozadinaCentarYOsa = 0;
    private float skrivenaPozadinaCentarXOsa = 0;
    private float skrivenaPozadinaCentarYOsa = 0;

    // START - SKRIVENA POZADINA
    private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X = 0;
    /// <summary>
    /// The port to the hidden background sits near the top edge: 1152/2 - 60 = 516 units above
    /// centre, 60 below the edge.
    /// </summary>
    private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y = (VISINA_EKRANA / 2) - 60;
    private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = 0;
    /// <summary>
    /// The enlarged port position is 1152/2 + 10 = 586. That is 10 units past the top edge at 576,
    /// so the port lies just beyond the visible area.
    /// </summary>
    private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = (VISINA_EKRANA / 2) + 10;
    private float aktuelnaPozicijaXPortaDoSkrivenePozadine = 0;
    private float aktuelnaPozicijaYPortaDoSkrivenePozadine = 0;

    private float aktuelnaPozicijaXSkrivenePozadine = 0;
    private float aktuelnaPozicijaYSkrivenePozadine = 0;
    private float pocetnaPozicijaXSkrivenePozadine = 0;
    // ovo se racuna svaki put kada se pokrece animacija za udaljavanje skrivene pozadine
    private float pocetnaPozicijaYSkrivenePozadine = 0;
    /// <summary>
    /// The hidden background's final X is half its width plus half the screen width: 1024/2 +
    /// 2048/2 = 1536. Its left edge then sits exactly on the right edge of a centred 2048-wide
    /// screen, so it is fully out of view.
    /// </summary>
    private float KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE = (SIRINA_SKRIVENE_POZADINE / 2) + (SIRINA_EKRANA / 2);

    public bool skrivenaPozadinaAktivna = false;

    private const float MAX_BRZINA_UDALJAVANJA_ZVEZDICE_DO_SKRIVENE_POZADINE = 30;

    private const int MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE = 30;
    // Da bi se izračunalo koliko traje sirenje jedne zvezdice skrivene pozadine definišu se najmanji i najveći parametri za
    // brzinu širenja zvezdice kao i najveći moguć broj zvezdica koje će biti ispuštene. Preuzimajući ovo dobije se 
    // ukupno trajanje animacije za širenje jedne zvezdice
    private const float TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE = 1.5f;
    // Tačka vremena u trajanju jedne zvezdice u kojoj počinje sa gašenjem
    private const float VREME_KADA_POCINJE_GASENJE_ZVEZDICE = 1f;

    // Da bi se izračunao level odstupanjauglova koje zadaju zvezdice nezavisno od broja zvezdica morati 
    // definisati i prihvatljivo vreme za čekanje emitovanja sledeće zvezdice
    private const float MIN_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.05f;
    /// <summary>
    /// Each next star waits 0.05 to 0.1 s. With the maximum of 30 stars, releasing them all takes
    /// roughly 1.5 to 3 s.
    /// </summary>
    private const float MAX_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.1f;

    // Relativna veličina svake zvezdice koja se iscrtava u skrivenoj pozadini.
    private const float MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.35f;
    /// <summary>
    /// Hidden-background stars are drawn at 0.35 to 0.55 of their prefab size.
    /// </summary>
    private const float MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.55f;

    // Najmanje i najveće pomeranje po x i y koordinati svake zvezdice u odnosu na prethodnu.
    private const float MIN_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 3f;
    private const float MAX_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 2f;

    // Rastojanje od tačke odakle se širi jedna zvezdica skrivene pozadine.
    private const float POCETNA_MAX_UDALJENOST_ZVEZDICE_SKRIVENE_POZADINE_OD_MISA = 5;

    // ANIMACIJA - Na pocetku se ispusta unapred definisani broj zvezdica koje treba emitovati iz centra skrivene pozadine. 
    // Kad se taj broj emitovanja integruje, tek tada zapocinje proces nadomestavanja opalih zvezdica novim zvezdicama

    public bool animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
    private float protekloVremeOdPrethodneIspusteneZvezdice = 0;
    private float vremeCekanjaDoNaredneZvezdice = 0; // Promenljiva se inicijalizuje na početku svake ispuštene zvezdice

    // END - SKRIVENA POZADINA

    private int currentPlayerBrojPoena = 0;
    public int currentPlayerPreostaloVreme = 0;
    private float currentPlayerFloatPreostaloVreme = 0;
    public int currentPlayerTimedRelaxedMode = 0;
    private int currentPlayerOsvojenBrojZvezdica = 0;

    private int brojZvezdica = 3;   // Promenljiva koja sluzi za debag

    // ANIMACIJA - IZVOEN SPRITOVA ZA ANIMACIJE SCORE-A I TIME-A  100-300-500-700-900


    // TEXT

    // Konstanta za širinu prostora za predmet. Predmet ponekad može izaći van granica prostora koji mu je određen.
    // Velika fleksibilnost oko širine prostora je zato što predmet u ovom nivou nema isti fontSize svaki put.
    // U striptu LevelObjectRight ili Left definišem širinu predmeta tako da u odnosu na mustru neke od mustri.
    // Ja bih da okom procenim koliko je dovoljna s vrednost.
    private const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370;
    /// <summary>
    /// SIRINA_ZA_ISPIS_IMENA_PREDMETA / PROSECNA_SIRINA_SLOVA = 370 / 18 gives about 20 characters
    /// per name before it overflows its slot.
    /// </summary>
    private const float PROSECNA_SIRINA_SLOVA = 18;  // procenjuje se prosek kolika je širina slova u srpskom jeziku
    // Ovo važi samo ako skaliranje nije uključeno i ako se ne menja sirina preko kursora mis
    // <1 - nije prisutan problem; >1 - prisutan je problem
    // Da bi se ovo rešilo postavio sam 0.9 umesto 1;
    private const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f; //(sirina ekrana/ukupna sirina fleksibilnog prostora za predmet) 1.1 je ok ali zbog font size-a treba uzeti 1;

    /// <summary>
    /// Fade-in times: 0.25 s for panels and the hidden background, and 1.2 s for item names.
    /// </summary>
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_SKRIVENA_POZADINA = 0.25f;
    private const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
    /// <summary>
    /// Each next item name starts 0.05 s after the previous one. With 12 items, the last starts
    /// 0.55 s after the first.
    /// </summary>
    private const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;

    /// <summary>
    /// The same 0.25 s as the other panel fades.
    /// </summary>
    private const float TOTAL_TIME_OF_ANIMATION = 0.25f;
    private float timeOfAnimationFadeIn = 0;
    private float timeOfAnimationFadeInSkrivenaPozadina = 0;

    // Koordinate za prikaz osvojenih poena i vremena 
    private const int SCORE_VELICINA_FONTA = 40;
    private const int TIME_VELICINA_FONTA = 40;

    private const int SCORE_TEXT_POMERAJ_X = 190;   // za relaxed mode poeni prikaz
    private const int SCORE_TEXT_POMERAJ_Y = 53;
    private const int TIME_TEXT_POMERAJ_X = 110;
    private const int TIME_TEXT_POMERAJ_Y = 53;

    /// <summary>
    /// Point-transfer steps run at least 0.01 s apart, so there are at most about 100 steps per
    /// second whatever the frame rate.
    /// </summary>
    private const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;
    /// <summary>
    /// This one timer is shared by the point display and the score and time stars, so resetting it
    /// affects both.
    /// </summary>
    private float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0; // koristi se i za sam poen prikaz i za zvezdice score i time

    // Prebacivanje poena se izvodi brže pri dnu text-a score i brže pri kraju animacije poena.
    // Za realizaciju ovoga definisao sam uvećavanje brzine pomeranja poena za zvezdice. Do pola
    // poena brzina raste uobičajeno al od pola importantno brzo. 1200f je MAKSIMALNA BRZINA!!!
    private const float BRZINA_POMERANJA_POENA = 1200;
    /// <summary>
    /// The score animation lasts 0.5 s, twice the 0.25 s used by the fades.
    /// </summary>
    private const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
    private float timeOfAnimationScore = 0;

    public bool animiranjePoena = false;
    public bool animiranjeScore = false;
    public bool animiranjeZvezdicaPoen = false;

    // ANIMACIJA RAZLIKE IZMEDJU TEKUCEG I SAMOG OSVOJENOG BROJA POENA

    // Ovde stoji maksimum ovih zvezdica pošto zvezdica može biti proizvoljna veličina odnosno stoji neki default. U odnosu na
    // pomenuto ne npreba uvek koristiti utome, zatvaraljka renderuje manje zvezdica. 
    // ovo je maksimalan broj zvezdica uključujući i padajuće zvezdice tj. invalidne zvezda
    private const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;


    // Animacija zvezdice koje nose poene do time i score teksta. Povoljno FadeIn i premestanje
    // u odgovarajuću koordinatu.
    private const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
    private const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;

    /// <summary>
    /// Each point star is animated for 2 s. Releasing the maximum of 50 stars 0.03 s apart takes
    /// 1.5 s, so the last one is still in flight after the first has finished.
    /// </summary>
    private const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2;

    private const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.003f;

    private const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.03f;
    private const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
    private const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20;
    private const float BRZINA_PADANA_ZVEZDICA_POEN = 10; // za animiranjePoena
    /// <summary>
    /// Point stars are drawn at 0.3 to 0.6 of their prefab size.
    /// </summary>
    private const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
    private const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;
    // END - ANIMACIJA RAZLIKE IZMEDJU TEKUCEG I SAMOG OSVOJENOG BROJA POENA

    // IMA LI PRAVO ILI NE IGRAC DA KORISTI HINT (koristi se kao u postojecim levelima)
    public GameObject slikaZaHint;
    public Button buttonZaHint;
    public ColorBlock theColor;
    public GameObject[] mustraHint;
    private GameObject hintHint;
    private const int BROJ_ZVEZDICA_ZA_HINT = 8;
    //Ako se oduzme PROMER_FINALNOG_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT onda se nece desiti da se zvezdice za hint nadju preko strelice
    //u pocetku 1. faze animacije 
    // PROMER SA KORACIMA OD 10 POST ŠTO ZVEZDICA IZGLEDA BOLJE ALI SE NE OBUHVATI SLECA STRELICE SASVIM RAZUMNO, ALI AKO JE ANIMACIJA PREDUGA KORISTI SE PROMER 20
    private const float KASNJENJE_ZVEZDICE = 0.12f; // ovo je vreme u fazi 1

    /// <summary>
    /// Hint stars circle on a radius of 50 units around their centre.
    /// </summary>
    private const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50;

    public int redniBrojPredmetaNaKojiPokazujeHint;
    // Promenljive se koriste za pravljenje animacije time i score teksta
    // Pozicija Hint-a (element u retVis_ - scena)
    // Pozicija Score-a i Time-a (element u retVis_ - scena)
    // Trajanje animacije (Za sve kao i za svaki podelement animacije)
    public float trenutnoVremePunjenjaHint = 0;
    private float pocetnaPozicijaXHint = 0;
    private float pocetnaPozicijaYHint = 0;
    private float krajnjaPozicijaXHint = 0;
    private float krajnjaPozicijaYHint = 0;
    private float timeOfAnimationHintTotal = 0;
    public bool hintUToku = false;

    /// <summary>
    /// The three hint animation phases last 2, 5 and 7 s.
    /// </summary>
    private const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2;
    private const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5;
                                                          // MATEMATIKA U FAZI 3 I 4
    private const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;

    // ručni parametri mi treba ukupno vreme da bude oko 7 (KASNJENJE_ZVEZDICE*number_of_points+VREME_OKRETANJA_ZVEZDICE_HINT2+TOTAL_TIME_OF_ANIMATION)/2
    //(total * 1.1 + time + 0.25)/2 => ovaj izraz se dobije kada se spoje obe animacije u jednu, pošto se velika ide na red pa male

    private const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7;


    // ANIMACIJA ZANIMACIJA LEPTIRA - level 17
    // opšti parametri
    private const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15;
    /// <summary>
    /// The butterfly's height varies by up to 80 units from its path.
    /// </summary>
    private const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80;

    /// <summary>
    /// The butterfly changes direction every 0.2 to 0.3 s, a random value picked each time.
    /// </summary>
    private const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
    private const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;

    /// <summary>
    /// A butterfly appears every 20 to 22 s. Its 15 s flight is shorter than the minimum gap.
    /// </summary>
    private const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20;
    private const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22;

    /// <summary>
    /// The butterfly starts at X 1300, beyond the right edge (1024), and flies to -1300, past the
    /// left edge, so it enters and leaves off-screen.
    /// </summary>
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300;
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0;

    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300;

    // svetlo plavi leptir
    private const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300;
    private const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0;

    private const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300;

    private bool zanimacijaUTokuLeptir = false;  // trenutno se izvodi zanimacija
    private float protekloVremeOdPrethodneZanimacijeLeptir = 0;
    private float vremeNakonKogaSePojavljujeZanimacijaLeptir = 0;

    private float protekloVremeNakonPromeneSmeraLeptira = 0;  // kad menjam smer leptira postavljam na 0 ovaj brojac

    private int redniBrojZanimacijeLeptir = 0;

    private float pocetnaPozicijaXZanimacijeLeptir = 0;
    private float pocetnaPozicijaYZanimacijeLeptir = 0;
    private float krajnjaPozicijaXZanimacijeLeptir = 0;
    private float krajnjaPozicijaYZanimacijeLeptir = 0;

    private float trenutnaPozicijaXZanimacijeLeptir = 0;
    private float trenutnaPozicijaYZanimacijeLeptir = 0;

    private const float SCALE_NORMAL_LEPTIR = 0.7f; // normal world scale
    /// <summary>
    /// Starts at the normal scale of 0.7.
    /// </summary>
    private float scaleLeptir = SCALE_NORMAL_LEPTIR;
    // animacija

    private float timeOfAnimationZanimacijeLeptir = 0;

    // END - ANIMACIJA ZANIMACIJA LEPTIRA - level 17

    public bool animiranjeNadjenogPredmeta = false; // Da li se aktuelno odvija animacija pronadjenog predmeta?
    //ZoomIn

    GameObject pozadina;
    GameObject podlogaZaHint;
    GameObject podlogaZaImenaPredmeta;
    GameObject zoomIn;
    GameObject zoomInSkrivenaLokacija;
    GameObject backToMainMenu;
    GameObject score;
    GameObject time;
    GameObject portDoSkrivenePozadine;
    GameObject krugZaVaranjePortaSkrivenePozadine;
    GameObject skrivenaPozadina;
    GameObject okvirSkrivenePozadine;

    GameObject zanimacijaLeptir;
    GameObject zanimacijaLeptirBlue;

    private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
    private float timeOfAnimationZoomIn = 0;
    private const float MIN_ZUMIRANJE = 1;
    /// <summary>
    /// Zoom ranges from 1x to 2x.
    /// </summary>
    private const float MAX_ZUMIRANJE = 2;  // da logika za udaljavanje hinta ne bi legla
    public bool zumiranjeUkljuceno = false;
    public bool zumiranjeUkljucenoSkrivenaLokacija = false;
    public bool zumiranjeUkljucenoSkriveneLokacije = false;
    private float pozadinaCentarXOsaUvecan = 0;
    private float pozadinaCentarYOsaUvecan = 0;
    private float skrivenaPozadinaCentarXOsaUvecan = 0;
    private float skrivenaPozadinaCentarYOsaUvecan = 0;
    private float mousePosX = 0;
    private float mousePosY = 0;
    private float oldMousePosX = 0;
    private float oldMousePosY = 0;
    private float deltaMousePosX = 0;
    private float deltaMousePosY = 0;

    /// <summary>
    /// A hint target closer than 150 units to a screen edge makes the zoomed view move toward it. A
    /// single move is capped at 1000 units.
    /// </summary>
    private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150;
    private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150;
    private const float MAX_POMERAJ_JURENJA_HINTA = 1000;
    float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 0;
    float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 0;
    // LEAVE CURRENT LEVEL
    GameObject leaveCurrentLevelPozadina;
    GameObject leaveCurrentLevelPozadinaSkrivenaLokacija;

    GameObject leaveCurrentLevelYes;
    GameObject leaveCurrentLevelYesSkrivenaLokacija;
    GameObject leaveCurrentLevelNo;
    GameObject leaveCurrentLevelNoSkrivenaLokacija;
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0;
    /// <summary>
    /// The Yes and No buttons are placed symmetrically at ±135 on the same row.
    /// </summary>
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135;
    private const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160;
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135;
    private const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160;

    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150;
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30;
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0;
    private const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30;


    // ANIMACIJA

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
    private float timeOfAnimationLeaveCurrentLevel = 0;

    // TIMES UP
    GameObject timesUpPozadina;
    GameObject timesUpPozadinaSkrivenaLokacija;

    GameObject timesUpTryAgain;
    GameObject timesUpTryAgainSkrivenaLokacija;

    private const float TIMES_UP_POZADINA_KOORDINATA_X = 0;
    private const float TIMES_UP_POZADINA_KOORDINATA_Y = 0;
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0;
    private const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190;

    // TIMES UP - MENIJI
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 200;
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 120;
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = 60;
    private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_Y = -20;
    private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_X = 0;
    private const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_Y = -80;

    // ANIMACIJA

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;
    private float timeOfAnimationTimesUp = 0;

    // LEVEL FINISHED
    GameObject levelFinishedPozadina;
    GameObject levelFinishedContinue;

    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190;

    //LEVEL FINISHED - MENIJI
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0;
    private const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160;
    private const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115;

    // ANIMACIJA

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
    private float timeOfAnimationLevelFinished = 0;

    // Watch out

    GameObject watchOutPozadina;
    GameObject watchOutPozadinaSkrivenaLokacija;

    GameObject watchOutOK;
    GameObject watchOutOKSkrivenaLokacija;
    GameObject watchOutStrelica;
    GameObject watchOutStrelicaSkrivenaLokacija;

    private const float WATCH_OUT_POZADINA_KOORDINATA_X = 687;
    private const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50;
    private const float WATCH_OUT_OK_KOORDINATA_X = 687;
    private const float WATCH_OUT_OK_KOORDINATA_Y = -140;
    private const float WATCH_OUT_STRELICA_KOORDINATA_X = 697;
    /// <summary>
    /// The warning arrow sits 10 units right of the warning panel's X, at Y 420. It bobs with an
    /// amplitude of 20 units, so it moves between Y 400 and 440.
    /// </summary>
    private const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420;

    // ANIMACIJA STRELICE
    private const float WATCH_OUT_BRZINA_STRELICE = 10;
    /// <summary>
    /// The bob size is in units; WATCH_OUT_BRZINA_STRELICE sets how fast it repeats.
    /// </summary>
    private const float AMPLITUDA_STRELICE = 20f;
    private float trenutnaPozicijaXWatchOutStrelica = 0;
    private float trenutnaPozicijaYWatchOutStrelica = 0;
    private float timeOfAnimationStrelica = 0;

    // Watch out - MENIJI
    private const float WATCH_OUT_NASLOV_KOORDINATA_X = 687;
    private const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240;
    private const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 687;
    private const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 160;
    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 687;
    private const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 100;
    private const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 687;
    private const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 40;
    private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_X = 687;
    private const float WATCH_OUT_CETVRTI_RED_KOORDINATA_Y = -20;


    // ANIMACIJA

    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;
    private float timeOfAnimationWatchOut = 0;
    public bool watchOutJeAktiviran = false;

    // Timed / Relaxed mode
    GameObject relaxedModePozadina;
    GameObject relaxedModePozadinaSkrivenaLokacija;

    GameObject relaxedModeOK;
    GameObject relaxedModeOKSkrivenaLokacija;
    GameObject relaxedModeToggleSkrivenaLokacija;
    public GameObject slikaZaLevelTimedRelaxedMode;
    public Toggle levelTimedRelaxedModeToggle;
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

    private const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597;
    private const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50;
    private const float RELAXED_MODE_OK_KOORDINATA_X = 597;
    private const float RELAXED_MODE_OK_KOORDINATA_Y = -210;
    private const float RELAXED_MODE_TOGLE_KOORDINATA_X = 487;
    private const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -120;

    // Relaxed mode - MENIJI
    private const float RELAXED_MODE_NASLOV_KOORDINATA_X = 597;
    private const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290;
    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 597;
    private const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200;
    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 597;
    private const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140;
    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 597;
    private const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60;
    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 597;
    private const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0;
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657;
    private const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80;

    // ANIMACIJA
    private const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;
    private float timeOfAnimationRelaxedMode = 0;

    // ZVEZDICE U LEVEL FINISHED
    GameObject zvezdica1Velika;
    GameObject zvezdica2Velika;
    GameObject zvezdica3Velika;

    GameObject zvezdica1VelikaGhost;
    GameObject zvezdica2VelikaGhost;
    GameObject zvezdica3VelikaGhost;

    /// <summary>
    /// The outer level-complete stars sit at ±170 and 40 units lower than the middle one. They are
    /// tilted ±20 degrees in opposite directions.
    /// </summary>
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
    private const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
    private const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
    private const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;

    private const float ROTACIJA_ZVEZDICA1 = 20f;
    private const float ROTACIJA_ZVEZDICA3 = -20f;

    // TEXT U LEVEL FINISHED
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
    private const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;

    // Fade in animcija je u obliku trougla (vals)
    private const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;

    private const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500f;

    // ANIMACIJA ZVEZDICA SCORE TIME

    private const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
    private const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;

    private const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
    private const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
    private const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;


    /// <summary>
    /// During their appear animation, stars 1 to 3 grow to 1.1x and their alpha rises from 0.5,
    /// over 0.5 s.
    /// </summary>
    private const float UVECANJE_ZVEZDICE123 = 1.1f;
    private const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
    private const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;
    private bool postavljenaZvezdica1 = false;
    private bool postavljenaZvezdica2 = false;
    private bool postavljenaZvezdica3 = false;
    private bool animiranjeZvezdice1UToku = false;
    private bool animiranjeZvezdice2UToku = false;
    private bool animiranjeZvezdice3UToku = false;
    private float timeOfAnimationZvezdica1 = 0;
    private float timeOfAnimationZvezdica2 = 0;
    private float timeOfAnimationZvezdica3 = 0;


    /// <summary>
    /// This value is copied from currentPlayerBrojPoena when star 1 is placed.
    /// </summary>
    private int brojPoenaIgracaLevelCompleted = 0;  // preuzima se vrednost currentPlayerBrojPoena u Level1S... script-u kada
                                                    // se postavi zvezdica1 (raspored poziva scripts...)

    // ANIMACIJA FRAME DEPENDENT ZVEZDICA U SCORE I TIME
    private int brojPoenaIgracaLevelCompletedIzTimedMode = 0;
    private int brojPoenaIgracaLevelCompletedIzRelaxedMode = 0;
    private int ukupanPrebaceniBrojPoena = 0;
    private int brojPoenaKojiSePrikazujuUScore = 0;
    private int vremeKojeSePrikazujeUTime = 0;

    // za debug
    private int brojPoenaIgracaIzScore = 0;
    private int brojPoenaIgracaIzTime = 0;

    /// <summary>
    /// Waiting loops stop after 20000 frames, so a wait that never ends cannot stall the level
    /// indefinitely.
    /// </summary>
    private const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000; // skripta postavi break point ukoliko postoji deadlock
    private bool animiranjeUTokuIzScore = false;
    private bool animiranjeUTokuIzTime = false;
    private bool cekamoPrikazPoena = false;

    private float preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0;

    /// <summary>
    /// Caps on stars released from score (300) and time (1000) at level completion. Transfers
    /// needing more stars are limited by these counts.
    /// </summary>
    private const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697;
    /// <summary>
    /// These start coordinates equal the score text position, so stars released from the score
    /// begin at the score label.
    /// </summary>
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544;
    private const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697;
    /// <summary>
    /// These equal the time text position, so stars released from the time start at the time label.
    /// </summary>
    private const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544;

    int indexPoslednjeIspusteneZvezdiceScore = 0;
    int indexPoslednjeIspusteneZvezdiceTime = 0;
    int indexZaCekanje = 0;

    // ANIMACIJA KLIK U PRAZNO

    private const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
    private const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0;
    private const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0;

    GameObject klikUPrazno;
    GameObject klikUPraznoSkriveneLokacije;

    private float klikUPraznoKoordinataX = 0;
    private float klikUPraznoKoordinataY = 0;

    private float klikUPraznoSkriveneLokacijeKoordinataX = 0;
    private float klikUPraznoSkriveneLokacijeKoordinataY = 0;
    private float timeOfAnimationKlikUPrazno = 0;
    private bool animacijaUTokuKlikUPrazno = false;
    // END - ANIMACIJA KLIK U PRAZNO

    // MUSTRE

    public GameObject mustraPozadina;
    public GameObject mustraPodlogaZaHint;
    public GameObject mustraPodlogaZaImenaPredmeta;
    public GameObject[] mustraPortDoSkrivenePozadine;
    public GameObject mustraZvezdiceZaPortDoSkrivenePozadine;
    public GameObject mustraSkrivenaPozadina;
    public GameObject mustraOkvirSkrivenePozadine;
    public GameObject[] mustraZoomIn;
    public GameObject[] mustraBackToMainMenu;
    public GameObject[] mustraPredmeti;
    public GameObject mustraZvezdicaZaHint;
    public GameObject mustraScore;
    public GameObject mustraTime;
    public GameObject mustraKrugZaVaranje;
    public GameObject[] mustraPrikazPoena;
    public GameObject mustraZvezdicaPoen;
    public GameObject mustraZanimacijaLeptir;
    public GameObject mustraZanimacijaLeptirBlue;

    public GameObject mustraLeaveCurrentLevelPozadina;
    public GameObject[] mustraLeaveCurrentLevelYes;
    public GameObject[] mustraLeaveCurrentLevelNo;
    public GameObject mustraTimesUpPozadina;
    public GameObject[] mustraTimesUpTryAgain;
    public GameObject mustraLevelFinishedPozadina;
    public GameObject[] mustraLevelFinishedContinue;
    public GameObject mustraWatchOutPozadina;
    public GameObject[] mustraWatchOutOK;
    public GameObject mustraWatchOutStrelica;
    public GameObject mustraRelaxedModePozadina;
    public GameObject[] mustraRelaxedModeOK;
    public GameObject[] mustraRelaxedModeToggleSkrivenaLokacija;
    public GameObject mustraZvezdicaVelika;
    public GameObject mustraZvezdicaVelikaGhost;
    public GameObject mustraZvezdicaScore;
    public GameObject mustraZvezdicaTime;
    public GameObject mustraKlikUPrazno;
}
