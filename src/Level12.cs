using UnityEngine;
using UnityEngine.UI;

public partial class Level12 : MonoBehaviour, ILevelScript
{
    //Ovde se cuva docPath, iz MainMenu skripte pa se dalje koristi svuda
    public static string docpath;

    public Camera kameraZaSkrivenuPozadinu;
    public const float SIRINA_EKRANA = 2048f;
    public const float VISINA_EKRANA = 1152f;
    /// <summary>
    /// The hidden background is 1024 by 768, smaller than the 2048 by 1152 main screen, so it has
    /// its own width and height constants rather than reusing the screen size.
    /// </summary>
    public const float VISINA_SKRIVENE_POZADINE = 768f;
    public const float SIRINA_SKRIVENE_POZADINE = 1024f;
    /// <summary>
    /// The hidden background's camera sits at x = 10000, far outside the 2048-wide main screen, so
    /// the two views never overlap in world space.
    /// </summary>
    public const float POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU = 10000f;
    public const float POZICIJA_Y_KAMERE_ZA_SKRIVENU_POZADINU = 0f;
    /// <summary>
    /// These hold the hidden-background camera's current position, which is kept separate from the
    /// fixed starting constants above.
    /// </summary>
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
    RaycastHit2D[] hits;
    /// <summary>
    /// This is the number of bytes reserved for player progress data.
    /// </summary>
    private const int BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
    /// <summary>
    /// This matches VISINA_EKRANA (1152) but is an int; if the screen height changes, both values
    /// must be changed together.
    /// </summary>
    private const int VISINA_KAMERE = 1152;

    bool cheat;

    //Ukupan broj nivoa u igrici
    private const int UKUPAN_BROJ_NIVOA = 120;

    //Promenljive za serbian
    //Ukupan broj predmeta koje moze da se traze
    private const int UKUPAN_BROJ_PREDMETA = 60;
    //Ukupan broj predmeta koji se nalaze u glavnoj slici-pozadini (45)
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI = 45;
    //Ukupan broj predmeta koji se nalaze u drugoj slici-pozadini (15)
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_DRUGOJ_SLICI = 15;
    //Ukupan broj predmeta koji se nalaze u desnom delu ekrana, a koje se zadaje da se trazi u levom delu ekrana (12)
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE = 12;
    //Ukupan broj predmeta koji se nalaze u desnom delu glavne slike, a koje se zadaje da se trazi u levom delu glavne slike (10)
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_GLAVNOJ_SLICI = 10;
    //Ukupan broj predmeta koji se nalaze u desnom delu druge slike, a koje se zadaje da se trazi u levom delu druge slike (2)
    private const int UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE_U_DRUGOJ_SLICI = 2;
    //Ukupan broj redova u 2 menija u igri, koji su identicni po strukturi-redovima (10)
    private const int UKUPAN_BROJ_REDOVA_U_MENIJU = 10;
    //Koristi se u serbian konvertuje npr. 1400 u 1.400 ili 55000 u 55.000 ili 303000 u 303.000
    public string stringZaLokalizacijuHiljada;
    //Koristi se u serbian za prikaz Time-a u formatu min:sec:frame, npr. za vreme od 2219 frame-ova, tj. 2219/75 = 29 sekundi i 44 frame-ova, prikazuje se ovako 00:29:44
    public string stringTimeDveTacke;
    /// <summary>
    /// These strings hold localized formatting pieces, so they are public fields that can be set
    /// per language instead of being fixed in code.
    /// </summary>
    public string stringRELAXED;
    //Pozicije slika u Update funkciji opisane su u odnosu na centralnu tacku skroz desno na displeju i odatle se obavlja njihovo pomeranje
    //Iz ovog razloga se  u Start-u ove promenljive postavljaju na odgovarajuce vrednosti
    private const int POZADINA_KOORDINATA_X = 0;
    private const int POZADINA_KOORDINATA_Y = 0;
    /// <summary>
    /// The hint backing and the hint button share the same coordinates (-927, -512), so the button
    /// lies on top of its backing; moving one means moving the other.
    /// </summary>
    private const int PODLOGA_ZA_HINT_KOORDINATA_X = -927;
    private const int PODLOGA_ZA_HINT_KOORDINATA_Y = -512;
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_X = 0;
    private const int PODLOGA_ZA_PREDMETE_KOORDINATA_Y = -480;
    private const int HINT_KOORDINATA_X = -927;
    private const int HINT_KOORDINATA_Y = -512;
    /// <summary>
    /// Back-to-menu and Zoom-in share x = 928 and differ only in y (-544 and -480), which stacks
    /// them in one column at the right edge.
    /// </summary>
    private const int BACK_TO_MAIN_MENU_KOORDINATA_X = 928;
    private const int BACK_TO_MAIN_MENU_KOORDINATA_Y = -544;
    private const int ZOOM_IN_KOORDINATA_X = 928;
    private const int ZOOM_IN_KOORDINATA_Y = -480;
    /// <summary>
    /// Score and Time sit at mirrored x positions (-697 and 697) and share y = 544, which places
    /// them at the top left and top right.
    /// </summary>
    private const int SCORE_KOORDINATA_X = -697;
    private const int SCORE_KOORDINATA_Y = 544;
    private const int TIME_KOORDINATA_X = 697;
    private const int TIME_KOORDINATA_Y = 544;

    //Reference tacke oko kojih se vrte slike kada telefon ne ide kroz Update funkciju, tj. promenljive za svaku sliku
    private float pozadinaCentarXOsa;
    /// <summary>
    /// This is the reference centre of the main background, set at runtime because layout positions
    /// are measured from a point at the right of the display.
    /// </summary>
    private float pozadinaCentarYOsa;
    private float skrivenaPozadinaCentarXOsa;
    private float skrivenaPozadinaCentarYOsa;

    //Pozicija porta do skrivene pozadine kada je normalan zoom
    private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
    private float PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
    //Pozicija porta do skrivene pozadine kada je uvecan zoom
    private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X;
    private float PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y;

    //Pozicija (leva donja tacka) porta do skrivene pozadine
    private float aktuelnaPozicijaXPortaDoSkrivenePozadine;
    private float aktuelnaPozicijaYPortaDoSkrivenePozadine;
   
    //Pozicija (leva donja tacka) skrivene pozadine
    private float aktuelnaPozicijaXSkrivenePozadine;
    private float aktuelnaPozicijaYSkrivenePozadine;

    //Pocetna pozicija skrivene pozadine
    private float pocetnaPozicijaXSkrivenePozadine;
    private float pocetnaPozicijaYSkrivenePozadine;

    //Krajnja pozicija skrivene pozadine
    private float KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;

    //Logicka promenljiva koja oznacava da je skrivena pozadina aktivna, tj. da je njena pozicija leva donja tacka na (0, 0)
    public bool skrivenaPozadinaAktivna;

    //Konstante, promenljive i niz objekata za zvezdice koje se ispustaju na pomeranju porta do skrivene pozadine
    //Maksimalna brzina udaljavanja zvezdica dok se skrivena pozadina otvara
    const float MAX_BRZINA_UDALJAVANJA_ZVEZDICE_DO_SKRIVENE_POZADINE = 30f;
    //Maksimalan broj zvezdica koje trazimo u pozadini
    const int MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE = 30;
    //Trajanje zvezdica
    const float TRAJANJE_ZVEZDICA_SKRIVENE_POZADINE = 1.5f;
    //Nakon koliko sekundi zvezdica pocinje da se gasi
    const float VREME_KADA_POCINJE_GASENJE_ZVEZDICE = 1f;
    //Minimalno vreme cekanja pre nego sto se generise sledeca zvezdica
    const float MIN_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.05f;
    //Maksimalno vreme cekanja pre nego sto se generise sledeca zvezdica
    const float MAX_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE = 0.1f;
    //Skaliranje zvezdica u pozadini
    const float MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.35f;
    const float MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE = 0.55f;
    //Pomeraj zvezdice
    const float MIN_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 3f;
    /// <summary>
    /// The minimum offset is larger than the maximum, so a range drawn between these two runs from
    /// 3 down to 2 rather than upward.
    /// </summary>
    const float MAX_POMERAJ_ZVEZDICE_SKRIVENE_POZADINE = 2f;
    //Pomeraj od misa kad se zvezdica pojavi
    const float POCETNA_MAX_UDALJENOST_ZVEZDICE_SKRIVENE_POZADINE_OD_MISA = 5f;

    //Logicka promenljiva koja se postavlja na true kada prelazimo mis preko skrivene pozadine, a sa leve ili desne strane
    //te animacije postoji jos jedan Bar, koji se obezbedjuje drugom logickom promenljivom
    //detaljnije u Update funciji jer se zove recurzivno kao glavna animacija
    public bool animacijaUTokuBarJedneZvezdiceSkrivenePozadine;

    //Promenljiva time koja predstavlja koje je vreme proteklo od prethodne ispustene zvezdice
    float protekloVremeOdPrethodneIspusteneZvezdice = 0f;

    //Promenljiva koja predstavlja vreme nakon koga pocinje sledeca zvezdica
    //generise se random u vrednosnom opsegu od MIN do MAX_CEKANJE_NA_SLEDECU_ZVEZDICU_SKRIVENE_POZADINE
    float vremeCekanjaDoNaredneZvezdice;

    //Promenljiva u kojoj se smestaju podaci o broju osvojenih poena kada je igra kompletirana
    int currentPlayerBrojPoena;

    //Promenljiva u kojoj se smestaju podaci o vremenu sortiranja u sekundama kada je igra kompletirana
    public int currentPlayerPreostaloVreme;

    //Promenljiva u kojoj se smestaju podaci o vremenu sortiranja + micorsecondi u sekundama kada je igra kompletirana za racunanje broja osvojenih zvezdica
    //koji je ekvivalentan broju poena iz Score-a
    float currentPlayerFloatPreostaloVreme;

    //Promenljiva u kojoj se smestaju podaci o ukupnom vremenu sortiranja u sekundama kada je promenjen mod u Timed, kada jos nije gotov nivo
    //se vreme Time-a inicijalizuje na proteklo vreme od pocetka nivoa pa se na potrebne situacije oduzva da se dobije Time
    public int currentPlayerTimedRelaxedMode;

    //Broj zvezdica koje igrac osvaja na trenutnom nivou u zavisnosti od ukupnog vremena
    int currentPlayerOsvojenBrojZvezdica;
    //Broj zvezdica-poena u Scoru
    int brojZvezdica;

    //NAZIV PREDMETA
    //Kada se u igri klikne na Puzzle Piece, prikazuje se prvobitna slika predmeta
    //ispod koje se ispisuje i naziv predmeta, sa leva na desno se pojavljuju slova koji capuju svoje koordinate
    //od x = 400 do x = 940 i y = 69
    //Kreiranje pojedinacnih slova se obavlja u PuzzleSelectItemScript, a animiranje slova u Level12 skripti
    //Promenljive koje govore o sirini u pixelima prostora za ispis naziva predmeta i prosecnoj sirini slova, da bi se dobio neki prosek
    const float SIRINA_ZA_ISPIS_IMENA_PREDMETA = 370f, PROSECNA_SIRINA_SLOVA = 18f;
    //Promenljiva u kojoj je smestena vrednost standardne sirine koja se koristi za ispis naziva predmeta.
    //Iako trenutno normalna velicina imena predmeta ne zahteva koriscenje ove promenljive stavio sam je na sigurnosti
    //kako bi se izvrsio prikaz imena predmeta koja imaju do 20 karaktera.
    //Kada na predmetu sa vise od 20 karaktera opet primenim ovu vrednost kao standardnu dobicu isti rezultat kao i prethodne vrednosti koje sam testirao.
    const float STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA = 0.9f;

    //Ukupno vreme animiranja komponenti fade in, kao i fade out
    const float UKUPNO_VREME_ANIMIRANJA_FADE_IN = 0.25f;
    const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_SKRIVENA_POZADINA = 0.25f;
    //Promenljiva u kojoj se nalazi informacija o ukupnom vremenu animiranja prikaza naziva predmeta.
    const float UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA = 1.2f;
    //Promenljiva u kojoj se nalazi informacija o vremenu za koje se slika sa naziv predmeta prikazuje posle prve slike
    //posto niz slika-slova krece da se ispisuje
    const float KASNJENJE_ISPISA_SLEDECEG_PREDMETA = 0.05f;
    //Promenljiva u kojoj je sadrzana informacija o ukupnom vremenu animacije za ove animacije
    const float TOTAL_TIME_OF_ANIMATION = 0.25f;
    //Time of animation za potrebe vremenskog trajanja animacije
    float timeOfAnimationFadeIn = 0f;
    float timeOfAnimationFadeInSkrivenaPozadina = 0f;

    //SCORE & TIME
    //Konstante za velicinu fonta za Score i Time
    const int SCORE_VELICINA_FONTA = 40;
    const int TIME_VELICINA_FONTA = 40;
    //Koordinate za prikaz teksta za Score i Time
    const int SCORE_TEXT_POMERAJ_X = 190;
    const int SCORE_TEXT_POMERAJ_Y = 53;
    const int TIME_TEXT_POMERAJ_X = 110;
    const int TIME_TEXT_POMERAJ_Y = 53;
    //Brzina pomeranja poena
    const float BRZINA_POMERANJA_POENA = 1200f;
    //Promenljive u kojima se nalazi informacija o ukupnom vremenu animiranja prikaza naziva predmeta (tipa float) 
    const float UKUPNO_VREME_ANIMIRANJA_SCORE = 0.5f;
    //Zvezdice poena: najveci broj po poenu, pocetne koordinate i skaliranje
    const int MAX_BROJ_ZVEZDICA_PO_POENU = 50;
    const int ZVEZDICA_POEN_KOORDINATA_X_INICIJALNA = 0;
    const int ZVEZDICA_POEN_KOORDINATA_Y_INICIJALNA = 0;
    const float MIN_SCALE_ZVEZDICA_POEN = 0.3f;
    const float MAX_SCALE_ZVEZDICA_POEN = 0.6f;
    //Logicke promenljive u kojima se nalazi informacija da li je trenutno animacija za prikaz scora ili za prikaz zvezdica scora u toku
    //cij je cilj da se prikazu onog momenta kada animacije za prikaz scora dodje do kraja.
    //Dakle NE RADE se uporedo
    //U praksi ova funkcionalnost se implementira primenom logickog operatora negacije NOT (!) na promenljivu animiranjePoena
    public bool animiranjePoena;
    public bool animiranjeScore;
    public bool animiranjeZvezdicaPoen;
    //Vreme animiranja sve zvezdice 2 sekunde
    const float VREME_ANIMIRANJA_ZVEZDICA_POEN = 2f;
    //Minimalna vrednost od koje apsolutna vrednost promenljive protekloVremeOdPrethodneIspusteneZvezdice ne sme da menja,
    //da ne bi se slucajno desilo da dve zvezdice budu na istoj lokaciji, tj. da na istoj lokaciji izmedju dva frame-a budu ispustene dve zvezdice
    const float MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.003f;
    //Promenljiva u kojoj se nalazi delta time u sekundama izmedju dve susedne ispustene zvezdice iz score-a
    const float DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN = 0.03f;
    //Razlike u odnosu na normalnu poziciju x za random broj
    const float DELTA_POZICIJA_X_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
    const float DELTA_POZICIJA_Y_U_ODNOSU_NA_POENZVEZDICA_POEN = 20f;
    //Brzina padanja zvezdica poena
    const float BRZINA_PADANA_ZVEZDICA_POEN = 10f;

    //Time of animation za potrebe vremenskog trajanja animacije
    float timeOfAnimationScore = 0f;

    //HINT
    public GameObject slikaZaHint;
    public Button buttonZaHint;
    public ColorBlock theColor;
    //Niz objekta u kome se nalaze mustra-gamobjects za ispis hint-ova za svaki predmet, u ovom nizu se prosledjuju
    //sve mustra slike jer sve one sadrze mustre za svako pitanje za hint. Mana je sto se mora organizovati niz kombinacija koje se obavljaju
    //automatski. 
    public GameObject[] mustraHint;
    GameObject hintHint;

    //Broj zvezdica koje se rotiraju oko zutog kruga kod svakog predmeta kada se u igri pritisne Puzzle dugme, 8
    const int BROJ_ZVEZDICA_ZA_HINT = 8;
    //Kasnjenje zvezdice u odnosu na prethodnu prilikom rotacionog kretanja oko zutog kruga, 0.12 sec
    const float KASNJENJE_ZVEZDICE = 0.12f;
    //Poluprecnik kruga oko koga se rotiraju zvezdice hinta
    const float POLUPRECNIK_KRUGA_ROTACIJE_ZVEZDICA_ZA_HINT = 50f;

    //Promenljiva u kojoj se nalazi informacija o redost broja predmeta na kome se ove aktivne promene
    public int redniBrojPredmetaNaKojiPokazujeHint;

    //Promenljiva u kojoj se nalazi informacija o vremenu proteklom od pritiska do dugmeta PUZZLE i dolasek svih zvezdica do predmeta
    //kada svaki predmet treper, nakon toga ponovo se vraca ovarijabla na 0
    public float trenutnoVremePunjenjaHint;
    
    //Hint 1 pozicije
    float pocetnaPozicijaXHint;
    float pocetnaPozicijaYHint;
    //Hint 2 pozicije
    float krajnjaPozicijaXHint;
    float krajnjaPozicijaYHint;

    float timeOfAnimationHintTotal = 0f;
    //Promenljive u kojima se nalazi informacija o ukupnom vremenu animiranja za hint
    const float UKUPNO_VREME_ANIMACIJE_HINT1 = 2f;
    const float UKUPNO_VREME_ANIMACIJE_HINT2 = 5f;
    /// <summary>
    /// One turn of a hint star takes 0.38 s during the second hint phase.
    /// </summary>
    const float VREME_OKRETANJA_ZVEZDICE_HINT2 = 0.38f;
    const float UKUPNO_VREME_ANIMACIJE_HINT3 = 7f;
    //Promenljiva u kojoj se nalaze informacija o stanju trenutne HINT animacije, da li je u toku
    public bool hintUToku;
    //An animation that gets played when a particular item is discovered - ZANIMACIJA

    //Promenljiva u kojoj se nalazi informacija o vremenu nakon kojeg se zanimacija pojavljuje, random u opsergu od 20ft do 22ft
    float vremeNakonKogaSePojavljujeZanimacijaLeptir;
    //Promenljiva u kojoj se nalazi informacija o vremenu proteklom od prethodne zanimacije
    float protekloVremeOdPrethodneZanimacijeLeptir = 0f;
    //Logicka promenljiva koja je true u trenutku kada je ZANIMACIJA LEPTIR u toku
    bool zanimacijaUTokuLeptir;
    //Promenljiva u kojoj se nalazi ukupno proteklo vreme od pocetka animacije leptira, kada dodje do 15ft, ona je zavrsena i kada se dostigne da je trenutek kad vreme
    //jednako total time of animation onda se ova vrednost resetuje na nulu
    float timeOfAnimationZanimacijeLeptir = 0f;
    //Promenljiva u kojoj se nalazi informacija o ukupnom vremenu trajanja ZANIMACIJE (LEPTIR), relativno brzo predje, tj. za 15 sec predje ekran po x osi
    const float UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR = 15f;
    //Maksimalna promena visine leta leptira u letu i posle vremena koje je trenutno smesteno u promenljivoj protekloVremeNakonPromeneSmeraLeptira se ponovo uzima
    //random vreme u intervalu MIN-MAX i leptir updejtuje svoj smer leta tako sto mu se menja pozicija y ose u opsegu od [0, MAX_PROMENA_VISINE_LETA]
    const float MAX_PROMENA_VISINE_LETA_LEPTIRA = 80f;
    //Posto se u toku leta sve ostalo updejtuje, a actual y osa ostaje ista, promenljiva protekloVremeNakonPromeneSmeraLeptira nakon sto dodje
    //na kraj MIN-MAX vraca se na 0 i kreirace se novi x i y smer za let leptira, Ova promenljiva je u u dep (delta time), tj. nema sve vrednosti koeficijen delta time-a
    float protekloVremeNakonPromeneSmeraLeptira = 0f;
    //Minimalno i maksimalno vreme nakon kog leptir menja promenu svog leta
    const float MINIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.2f;
    const float MAKSIMALNO_VREME_NAKON_KOGA_LEPTIR_MENJA_SMER = 0.3f;
    //Vreme pojavljivanja ZANIMACIJE (LEPTIR) se bira random, u opsegu od 20 do 22 sekunde; ini se tako da se ne pojavljuje stalno zanimacija (LEPTIR), staci ce da se vec
    //pokrece kad joj dodje vreme
    const float MIN_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 20f;
    const float MAX_VREME_ZA_POJAVLJIVANJE_ZANIMACIJE_LEPTIR = 22f;
    //Pocetna pozicija na x osi za ZANIMACIJU - Leptir
    const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR = 1300f;
    const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR = 0f;
    //Krajnja pozicija na x osi za ZANIMACIJU - Leptir
    const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR = -1300f;

    //Pocetna i krajnja pocetna pozicija na x osi za ZANIMACIJU - Leptir Blue
    const float POCETNA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = -1300f;
    const float POCETNA_POZICIJA_Y_ZANIMACIJE_LEPTIR_BLUE = 0f;
    const float KRAJNJA_POZICIJA_X_ZANIMACIJE_LEPTIR_BLUE = 1300f;

    //Promenljiva u kojoj se nalazi informacija o rednom broju ZANIMACIJE LEPTIR 1 ili LEPTIR BLUE 2
    int redniBrojZanimacijeLeptir = 1;
    //Pocetne koordinate, krajnje koordinate i trenutne koordinate ZANIMACIJE LEPTIR
    float pocetnaPozicijaXZanimacijeLeptir;
    float pocetnaPozicijaYZanimacijeLeptir;
    float krajnjaPozicijaXZanimacijeLeptir;
    float krajnjaPozicijaYZanimacijeLeptir;
    float trenutnaPozicijaXZanimacijeLeptir;
    float trenutnaPozicijaYZanimacijeLeptir;

    //Leptir je normalno u razmeri 0.7f
    const float SCALE_NORMAL_LEPTIR = 0.7f;
    float scaleLeptir = SCALE_NORMAL_LEPTIR;

    //Promenljiva u kojoj se nalazi informacija o Zoom-u desetak zvezdica koje pale/gase oko pronadjenog predmeta
    public bool animiranjeNadjenogPredmeta;

    //A T
    private const float UKUPNO_VREME_ANIMACIJE_ZOOM_IN = 0.5f;
    /// <summary>
    /// Zoom is limited to scale factors from 1 to 2, and the zoom-in animation lasts 0.5 s.
    /// </summary>
    private const float MIN_ZUMIRANJE = 1f, MAX_ZUMIRANJE = 2f;
    /// <summary>
    /// Hint chasing keeps the view 150 units away from each screen edge and moves it by at most
    /// 1000 units.
    /// </summary>
    private const float MAX_UDALJENOST_OD_IVICE_X_OSE_HINT_JURI_EKRAN = 150f;
    private const float MAX_UDALJENOST_OD_IVICE_Y_OSE_HINT_JURI_EKRAN = 150f;
    private const float MAX_POMERAJ_JURENJA_HINTA = 1000f;

    float timeOfAnimationZoomIn = 0f;
    //HOW TO PLAY ZOOM IN - detaljan opis jednolinijske animacije prikaza uvecanog prikaza slike
    //MANA OVE ANIMACIJE JE STO SE JEDNAN PUT AKTIVIRA NECE OTICI VISE
    //Promenljiva u kojoj se nalazi informacija da li je Zoom ukljucen, zumiranje i one grane ekrana koje govore o pronadjenim predmetima u onom delu
    //slike koji nije u pocetku vidljiv
    public bool zumiranjeUkljuceno = false;
    public bool zumiranjeUkljucenoSkrivenaLokacija = false;
    public bool zumiranjeUkljucenoSkriveneLokacije = false;
    //Reference tacke oko kojih se vrte slike kada telefon ne ide kroz Update funkciju, tj. promenljive za svaku sliku za ZOOM-IN
    //Pozadina je levi donji ivica, a sredina sa y ose podjednako udaljena od donje i gornje ivice
    float pozadinaCentarXOsaUvecan;
    float pozadinaCentarYOsaUvecan;
    //Pozadina skrivene lokacije je levi donji ivica, a sredina sa y ose podjednako udaljena od donje i gornje ivice
    float skrivenaPozadinaCentarXOsaUvecan;
    float skrivenaPozadinaCentarYOsaUvecan;
    //Promenljive u kojima je smestena tacna pozicija misa, za zumiranje;
    float mousePosX = 0f;
    float mousePosY = 0f;
    /// <summary>
    /// The previous mouse position is kept so that the per-frame delta can be worked out for
    /// dragging while zoomed.
    /// </summary>
    float oldMousePosX = 0f;
    float oldMousePosY = 0f;
    float deltaMousePosX = 0f;
    float deltaMousePosY = 0f;

    //Udaljenost od centralne tacke do objekta sa koga uzimam podatke o poziciji
    float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa;
    float maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa;

    //K A
    //Konstante i promenljive u Update funkciji u kojima se nalaze informacije o menijima, tj. objektima u igri
    //kklik na LEAVE CURRENT LEVEL na levoj strani ekrana, desno dugme je NO
    const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_X = 0f;
    const float LEAVE_CURRENT_LEVEL_POZADINA_KOORDINATA_Y = 0f;
    /// <summary>
    /// Yes and No are mirrored about x = 0 at ±135, so they sit symmetrically under the centred
    /// title.
    /// </summary>
    const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X = -135f;
    const float LEAVE_CURRENT_LEVEL_YES_KOORDINATA_Y = -160f;
    const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X = 135f;
    const float LEAVE_CURRENT_LEVEL_NO_KOORDINATA_Y = -160f;
    const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_X = 0f;
    const float LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y = 150f;
    const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_X = 0;
    const float LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y = 30;
    const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_X = 0;
    const float LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y = -30;
    //ANIMIRANJE
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEAVE_CURRENT_LEVEL = 0.25f;
    //Promenljiva time of animation prikljucena na promenljivu na vrednost true pri klik na slicu-predmet
    float timeOfAnimationLeaveCurrentLevel = 0f;

    //TIMES UP
    //Konstante i promenljive u Update funkciji u kojima se nalaze informacije o poljima u game ili mousedown meni TIMES UP
    const float TIMES_UP_POZADINA_KOORDINATA_X = 0f;
    const float TIMES_UP_POZADINA_KOORDINATA_Y = 0f;
    const float TIMES_UP_TRY_AGAIN_KOORDINATA_X = 0f;
    const float TIMES_UP_TRY_AGAIN_KOORDINATA_Y = -190f;
    const float TIMES_UP_MENI_NASLOV_KOORDINATA_X = 0f;
    const float TIMES_UP_MENI_NASLOV_KOORDINATA_Y = 200f;
    const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_X = 0;
    const float TIMES_UP_MENI_PRVI_RED_KOORDINATA_Y = 120;
    const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_X = 0;
    const float TIMES_UP_MENI_DRUGI_RED_KOORDINATA_Y = 60;
    const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_X = 0;
    const float TIMES_UP_MENI_TRECI_RED_KOORDINATA_Y = -20;
    const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_X = 0;
    const float TIMES_UP_MENI_CETVRTI_RED_KOORDINATA_Y = -80;

    //ANIMIRANJE
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_TIMES_UP = 0.25f;
    //Promenljiva time of animation prikljucena na promenljivu na vrednost true pri klik na slicu-predmet
    float timeOfAnimationTimesUp = 0f;

    //LEVEL FINISHED
    //Konstante i promenljive u Update funkciji u kojima se nalaze informacije o poljima u game ili mousedown meni LEVEL FINISHED
    const float LEVEL_FINISHED_POZADINA_KOORDINATA_X = 0f;
    const float LEVEL_FINISHED_POZADINA_KOORDINATA_Y = 0f;
    const float LEVEL_FINISHED_CONTINUE_KOORDINATA_X = 0f;
    const float LEVEL_FINISHED_CONTINUE_KOORDINATA_Y = -190f;
    const float LEVEL_FINISHED_NASLOV_KOORDINATA_X = 0f;
    const float LEVEL_FINISHED_NASLOV_KOORDINATA_Y = 200f;
    const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_X = -160f;
    const float LEVEL_FINISHED_PRVI_RED_KOORDINATA_Y = 115f;

    //ANIMIRANJE
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_LEVEL_FINISHED = 0.25f;
    //Promenljiva time of animation prikljucena na promenljivu na vrednost true pri klik na slicu-predmet
    float timeOfAnimationLevelFinished = 0f;

    //WATCH OUT
    //Konstante i promenljive u Update funkciji u kojima se nalaze informacije o poljima u game ili mousedown meni WATCH OUT
    const float WATCH_OUT_POZADINA_KOORDINATA_X = 687f;
    const float WATCH_OUT_POZADINA_KOORDINATA_Y = 50f;
    const float WATCH_OUT_OK_KOORDINATA_X = 687f;
    const float WATCH_OUT_OK_KOORDINATA_Y = -140f;
    const float WATCH_OUT_STRELICA_KOORDINATA_X = 697f;
    const float WATCH_OUT_STRELICA_KOORDINATA_Y = 420f;
    const float WATCH_OUT_BRZINA_STRELICE = 10f;
    /// <summary>
    /// The arrow bobs with an amplitude of 20 units, and its speed factor is 10.
    /// </summary>
    const float AMPLITUDA_STRELICE = 20f;
    float trenutnaPozicijaXWatchOutStrelica;
    float trenutnaPozicijaYWatchOutStrelica;
    //Vreme trajanja animacije strelice
    float timeOfAnimationStrelica = 0f;

    const float WATCH_OUT_NASLOV_KOORDINATA_X = 687f;
    const float WATCH_OUT_NASLOV_KOORDINATA_Y = 240;
    const float WATCH_OUT_PRVI_RED_KOORDINATA_X = 687;
    const float WATCH_OUT_PRVI_RED_KOORDINATA_Y = 160;
    const float WATCH_OUT_DRUGI_RED_KOORDINATA_X = 687;
    const float WATCH_OUT_DRUGI_RED_KOORDINATA_Y = 100;
    const float WATCH_OUT_TRECI_RED_KOORDINATA_X = 687;
    const float WATCH_OUT_TRECI_RED_KOORDINATA_Y = 40;
    const float WATCH_OUT_CETVRTI_RED_KOORDINATA_X = 687;
    const float WATCH_OUT_CETVRTI_RED_KOORDINATA_Y = -20;

    //ANIMIRANJE
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_WATCH_OUT = 0.25f;
    //Promenljiva time of animation prikljucena na promenljivu na vrednost true pri klik na slicu-predmet
    float timeOfAnimationWatchOut = 0f;

    //Logicka promenljiva u kojoj se nalazi informacija da li se trenutno nalazimo u meniju WATCH OUT
    public bool watchOutJeAktiviran;

    //RELAXED MODE
    //Konstante i promenljive u Update funkciji u kojima se nalaze informacije o poljima u game ili mousedown meni RELAXED MODE
    const float RELAXED_MODE_POZADINA_KOORDINATA_X = 597f;
    const float RELAXED_MODE_POZADINA_KOORDINATA_Y = 50f;
    const float RELAXED_MODE_OK_KOORDINATA_X = 597f;
    const float RELAXED_MODE_OK_KOORDINATA_Y = -210;
    const float RELAXED_MODE_TOGLE_KOORDINATA_X = 487f;
    const float RELAXED_MODE_TOGLE_KOORDINATA_Y = -120;

    const float RELAXED_MODE_NASLOV_KOORDINATA_X = 597f;
    const float RELAXED_MODE_NASLOV_KOORDINATA_Y = 290;
    const float RELAXED_MODE_PRVI_RED_KOORDINATA_X = 597;
    const float RELAXED_MODE_PRVI_RED_KOORDINATA_Y = 200;
    const float RELAXED_MODE_DRUGI_RED_KOORDINATA_X = 597;
    const float RELAXED_MODE_DRUGI_RED_KOORDINATA_Y = 140;
    const float RELAXED_MODE_TRECI_RED_KOORDINATA_X = 597;
    const float RELAXED_MODE_TRECI_RED_KOORDINATA_Y = 60;
    const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_X = 597;
    const float RELAXED_MODE_CETVRTI_RED_KOORDINATA_Y = 0;
    const float RELAXED_MODE_PETI_RED_KOORDINATA_X = 657;
    const float RELAXED_MODE_PETI_RED_KOORDINATA_Y = -80;

    //ANIMIRANJE
    const float UKUPNO_VREME_TRAJANJA_ANIMACIJE_RELAXED_MODE = 0.25f;
    //Promenljiva time of animation prikljucena na promenljivu na vrednost true pri klik na slicu-predmet
    float timeOfAnimationRelaxedMode = 0f;

    //LEVEL COMPLETED
    //Konstante i promenljive za Update funkciju za objekte u menijima LEVEL COMPLETED, tj ovo su konstante za koordinate svih zvezdica i na kraju Back to menu dugme i Continue dugme
    //ZVEZDICA 1
    const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X = -170;
    const float ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_Y = -40;

    //ZVEZDICA 2
    const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_X = 0;
    const float ZVEZDICA2_LEVEL_COMPLETED_KOORDINATA_Y = 0;

    //ZVEZDICA 3
    const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X = 170;
    const float ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_Y = -40;

    //Ugao rotacije za zvezdice, jedna zvezdica je rotirana za 20 degrees u smeru kazaljke na satu, dok je druga zvezdica rotirana za -20 degrees u smeru suprotnom od kazaljke na satu
    const float ROTACIJA_ZVEZDICA1 = 20f;
    const float ROTACIJA_ZVEZDICA3 = -20f;
    //Koordinate za ispis teksta. Pored velikih zvezdica na kraju nivoa iscoluje se prvobitno Level Completed zatim Scores (opciono Times) i total number of points obtained from completing the level
    const float TEXT_LEVEL_COMPLETED_KOORDINATA_X = 130;
    const float TEXT_LEVEL_COMPLETED_KOORDINATA_Y = 115;

    //Minimalna alpha vrednost kod ANIMACIJE ZVEZDICEA za SCORE & TIME
    const float MINIMALNA_ALPHA_ZVEZDICE_SCORE_TIME = 0.5f;
    //Amplituda periodicne funkcije, tj. visina do koje se penje trajektorija zvezdice u toku svoje animacije
    const float AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME = 500;
    //Ukupno vreme animiranja jedne zvezdice, pri cemu se menja alfa vrednost od 0 do 1
    const float UKUPNO_VREME_ANIMIRANJA_JEDNE_ZVEZDICE_SCORE_TIME = 1.5f;
    //Vreme izmedju susednih zvezdica
    const float VREME_IZMEDJU_SUSEDNIH_ZVEZDICA = 0.1f;
    //Broj poena za jednu sekundu
    const int BROJ_POENA_ZA_JEDNU_SEKUNDU = 15;
    //Broj poena koje skidamo za jednu sekundu kada se nivo zavrsi, ovo je zbog toga sto pri brzom zavrsavanju dodje do greske
    const int BROJ_POENA_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 4000;
    //Vreme koje skidamo za jednu sekundu kada se nivo zavrsi, ovo je zbog toga sto pri brzom zavrsavanju dodje do greske
    const int VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU = 400;
    //Promenljiv u kojima se nalazi informacija o uvecanju zvezdice za 10% i promeni alfa vrednosti za 50%, na kraju zivota te animacije
    const float UVECANJE_ZVEZDICE123 = 1.1f;
    const float MIN_ALPHA_ZVEZDICE123 = 0.5f;
    const float UKUPNO_VREME_ANIMIRANJA_ZVEZDICA123 = 0.5f;

    //Logicke promenljive u kojima se nalaze informacije da li su animacije za prikaz zvezdica 1, 2, 3 zavrsene
    bool postavljenaZvezdica1 = false;
    bool postavljenaZvezdica2 = false;
    bool postavljenaZvezdica3 = false;

    bool animiranjeZvezdice1UToku;
    bool animiranjeZvezdice2UToku;
    bool animiranjeZvezdice3UToku;

    //Promenljive u kojima se nalazi informacija o vremenu od pocetka animacije za prikaz zvezdice 1, 2, 3
    float timeOfAnimationZvezdica1 = 0f;
    float timeOfAnimationZvezdica2 = 0f;
    float timeOfAnimationZvezdica3 = 0f;

    //Konstante i promenljive za zavrsavanje nivoa u TIMED mode-u

    //Promenljive u kojima se nalazi informacije o a) ukupnom broju poena koje je igrac steko u toku trajanja Normalnog moda;
    //b) broju poena koji je igrac imao u toku TIMED mode-a i ukupnom broju osvojenih poenan na ovom nivou.
    int brojPoenaIgracaLevelCompleted;
    int brojPoenaIgracaLevelCompletedIzTimedMode;
    int brojPoenaIgracaLevelCompletedIzRelaxedMode;
    int ukupanPrebaceniBrojPoena = 0;
    int brojPoenaKojiSePrikazujuUScore = 0;
    int vremeKojeSePrikazujeUTime = 0;
    int brojPoenaIgracaIzScore;
    int brojPoenaIgracaIzTime;
    //Minimalna vrednost na koju se svaki puk svakog frejma obrade prebacivanje poena, tj. svaki put se kad se obradi Update uvecava vrednost ove promenljive
    //za delta time (deltaTime), sve do limita od 10ms, kada se obraduje prebacivanje poena koji preostanu na obradu
    const float MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA = 0.01f;
    float ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0f;
    //Promenljive u kojima se nalazi informacija o indexu osvojenih poena i vremena, u prikazu Score-a i Time-a, tj. koliko je poena i sekundi osvojeno + prikaz 
    //au GRAFICKOM ZAVRSETKU nivoa u zavisnosti od slicice ispod Score-a u procentualnom osvajanju poena prikazuju se zvezdice i predstavljaju zbir deo poena i vremena
    int indexPoslednjeIspusteneZvezdiceScore;
    int indexPoslednjeIspusteneZvezdiceTime;
    //Logicke promenljive u kojima se nalazi informacija da su u toku animacija za prikaz ispusanja zvezdica preko Score-a i Time-a
    bool animiranjeUTokuIzScore;
    bool animiranjeUTokuIzTime;
    bool cekamoPrikazPoena;
    //Promenljiva u kojoj se nalazi informacija o vremenu koje je preostalo do sledeceg izpustanja sledece zvezdice iz Time-a
    float preostaloVremeDoIzpustanjaSledeceZvezdiceTime;
    //Maksimalan broj zvezdica koje zelimo da ispustimo da bi dobili prikaz osvojenih poena iz Score-a
    const int MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED = 300;
    //Pocetna pozicija zvezdica iz Score-a
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X = -697f;
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_Y = 544f;

    //Maksimalan broj zvezdica koje zelimo da ispustimo da bi dobili prikaz osvojenih poena iz Time-a
    const int MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED = 1000;
    //Pocetna pozicija zvezdica iz Time-a
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_X = 697f;
    const float POCETNA_POZICIJA_ZVEZDICE_IZ_TIME_KOORDINATA_Y = 544f;

    //Maksimalan broj frejmova za cekanje i indeks cekanja
    const int MAX_BROJ_FREJMOVA_ZA_CEKANJE = 20000;
    private int indexZaCekanje = 0;

    //KLIK SLIKA U PRAZNO
    //Promenljive u kojima se nalazi informacija o ukupnom procenju vremena anmiranju, pocetnoj velicini i pocetnoj alpha vrednosti
    const float UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO = 0.4f;
    /// <summary>
    /// The empty-click marker starts at size 0 and alpha 0, then grows and appears over 0.4 s.
    /// </summary>
    const float POCETNA_VELICINA_KLIK_U_PRAZNO = 0f;
    const float POCETNA_ALPHA_KLIK_U_PRAZNO = 0f;
    float klikUPraznoKoordinataX;
    float klikUPraznoKoordinataY;
    float klikUPraznoSkriveneLokacijeKoordinataX;
    float klikUPraznoSkriveneLokacijeKoordinataY;
    float timeOfAnimationKlikUPrazno = 0f;
    //Bool promenljiva postaje true u MOUSE DOWN kada kliknemo na neki pixel u pozadini koji nije predmet na koji pokazuje hint
    bool animacijaUTokuKlikUPrazno = false;

    //PRAVJENJE U RUNTIME-U LEPTIR ANIMACIJE GRAFICKE VRSTE SPRITE ANIMACIJE
    //PUBLIC promenljive u kojima se nalaze sve grafike za inicijalizaciju objekata u igri tipa: Game Object
    public GameObject mustraPozadina;
    public GameObject mustraPodlogaZaHint;
    public GameObject mustraPodlogaZaImenaPredmeta;
    /// <summary>
    /// The port, zoom, menu and button prefabs are held in arrays.
    /// </summary>
    public GameObject[] mustraPortDoSkrivenePozadine;
    public GameObject mustraZvezdiceZaPortDoSkrivenePozadine;
    public GameObject mustraSkrivenaPozadina;
    public GameObject mustraOkvirSkrivenePozadine;

    //Niz mustri za predmet za Zoom-In i Back To Main Menu
    public GameObject[] mustraZoomIn;
    public GameObject[] mustraBackToMainMenu;

    //Niz slika za ispis Predmeta kada pocinje igra
    public GameObject[] mustraPredmeti;

    //Promenljiva u kojoj se nalazi slika za ispis hint-a za svaki predmet u toku-na opciji kada se klikne dugme PUZZLE da bi se prikazao hint
    //Poslednji put se slika za hint setovala na istu liniju gledano sa Y ose, kao I PODLOGA IMENA PREDMETA
    public GameObject mustraZvezdicaZaHint;

    //Mustra za SCORE
    public GameObject mustraScore;

    //Mustra za TIME
    public GameObject mustraTime;

    //Mustra za krug za varanje
    public GameObject mustraKrugZaVaranje;

    //Mustra za prikaz poena
    public GameObject[] mustraPrikazPoena;
    //Mustra za zvezdicu poena
    public GameObject mustraZvezdicaPoen;

    //Mustra za zanimaciju
    public GameObject mustraZanimacijaLeptir;

    //Mustra za zanimaciju Blue
    public GameObject mustraZanimacijaLeptirBlue;

    //Mustra za LEAVE CURRENT LEVEL, pozadina i DA i NE
    public GameObject mustraLeaveCurrentLevelPozadina;
    public GameObject[] mustraLeaveCurrentLevelYes;
    public GameObject[] mustraLeaveCurrentLevelNo;

    //Mustra za menije u igri TIMES UP -> Time Up na engleskom, vreme za sortiranje je isteklo
    public GameObject mustraTimesUpPozadina;
    public GameObject[] mustraTimesUpTryAgain;

    //Mustra za menije u igri LEVEL FINISHED -> nivo zavrsen i prelaz na sledeci nivo
    public GameObject mustraLevelFinishedPozadina;
    public GameObject[] mustraLevelFinishedContinue;

    //Mustra za menije u igri WATCH OUT -> Kada igrac klikne gde ne pokazuje hint se pojavi sve Watch out
    public GameObject mustraWatchOutPozadina;
    public GameObject[] mustraWatchOutOK;
    //Strelica je odvojeni objekat, da i tokom animacije boja slova okvira i boja strelice menjaju alfa parametar nezavisno
    public GameObject mustraWatchOutStrelica;

    //Mustra za menije u igri RELAXED MODE -> Pozadina, dugmici OK, TOGLE sa objasnjenim sadrzajem
    public GameObject mustraRelaxedModePozadina;
    public GameObject[] mustraRelaxedModeOK;
    //To toggle nema svoj na pocetni ekran pa se ona uzima sa prethodnog
    public GameObject[] mustraRelaxedModeToggleSkrivenaLokacija;

    //Mustra za zvezde kada je kolpetiran nivou u igri, 3 velike zvezde koji se pomeraju i veliki Level Completed to prati
    public GameObject mustraZvezdicaVelika;
    public GameObject mustraZvezdicaVelikaGhost;
    public GameObject mustraZvezdicaScore;
    public GameObject mustraZvezdicaTime;

    //Mustra za klik u prazno
    public GameObject mustraKlikUPrazno;

    //Game Object, Sprite renderer, box collider, puzzle item scripta, GameObject method & attaching a script
    //Instance of pozadina promenljiva
    GameObject pozadina;
    //Instance of podloga za hint promenljiva
    GameObject podlogaZaHint;
    //Instance of podloga za prikaz imena predmeta
    GameObject podlogaZaImenaPredmeta;
    //Zoom In da nam se pojavi slika dok u Update funkciji radimo zoom in zoom out, da nastaje sprite renderer
    GameObject zoomIn;
    GameObject zoomInSkrivenaLokacija;
    //Instance varijabla backtomainmenu
    GameObject backToMainMenu;
    //Instance varijabla score i em za Score
    GameObject score;
    //Instance varijabla time i em za Time
    GameObject time;
    //Instance varijabla port do skrivene pozadine
    GameObject portDoSkrivenePozadine;
    //Instance varijabla krug za varanje, to je veci zuti krug oko porta do skrivene pozadine
    GameObject krugZaVaranjePortaSkrivenePozadine;
    //Instance varijabla skriveni pozadina
    GameObject skrivenaPozadina;
    //Instanca varijabla okvir skrivene pozadine, desna strana ekrana kada se pojavi prikazuje silu leticuom po okviru pozadine skrivene
    GameObject okvirSkrivenePozadine;
    //GameObject leptir, ZANIMACIJA - GAME OBJECT
    GameObject zanimacijaLeptir;
    //Svaki put se na levom ili desnom delu ekrana iscrtava ili leptir ili leptir blue
    GameObject zanimacijaLeptirBlue;
    //Leave current level pozadina, da se pojavi na ekranu nivoa
    GameObject leaveCurrentLevelPozadina;
    /// <summary>
    /// Every menu has a second instance for the hidden location, so both copies must be shown and
    /// hidden together.
    /// </summary>
    GameObject leaveCurrentLevelPozadinaSkrivenaLokacija;
    //Leave current level yes, pozadina, da se pojavi na ekranu nivoa
    GameObject leaveCurrentLevelYes;
    GameObject leaveCurrentLevelYesSkrivenaLokacija;
    //Leave current level no, pozadina, da se pojavi na ekranu nivoa
    GameObject leaveCurrentLevelNo;
    GameObject leaveCurrentLevelNoSkrivenaLokacija;
    //Times Up pozadina, da se pojavi na ekranu nivoa, Times Up na engleskom
    GameObject timesUpPozadina;
    GameObject timesUpPozadinaSkrivenaLokacija;
    //Times Up try again, da se pojavi na ekranu nivoa, Times Up na engleskom
    GameObject timesUpTryAgain;
    GameObject timesUpTryAgainSkrivenaLokacija;
    //Level Finished pozadina, da se pojavi na ekranu nivoa
    GameObject levelFinishedPozadina;
    //Level Finished continue, da se pojavi na ekranu nivoa
    GameObject levelFinishedContinue;
    //Watch out pozadina, da se pojavi na ekranu nivoa, Watch Out na engleskom
    GameObject watchOutPozadina;
    GameObject watchOutPozadinaSkrivenaLokacija;
    //Watch out OK, da se pojavi na ekranu nivoa, Watch Out na engleskom
    GameObject watchOutOK;
    GameObject watchOutOKSkrivenaLokacija;
    //Strelica u WATCH OUT u mousedown cir
    GameObject watchOutStrelica;
    GameObject watchOutStrelicaSkrivenaLokacija;
    //Relaxed mode pozadina, da se pojavi na ekranu nivoa
    GameObject relaxedModePozadina;
    GameObject relaxedModePozadinaSkrivenaLokacija;
    //Relaxed mode OK, da se pojavi na ekranu nivoa
    GameObject relaxedModeOK;
    GameObject relaxedModeOKSkrivenaLokacija;
    GameObject relaxedModeToggleSkrivenaLokacija;
    //Slika - Game Object time limit display in Timed Game
    public GameObject slikaZaLevelTimedRelaxedMode;
    //Toggle
    public Toggle levelTimedRelaxedModeToggle;
    //Time Limit script
    public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

    //Velike zvezde koje se pojavljuju u igri Level Completed
    GameObject zvezdica1Velika;
    GameObject zvezdica2Velika;
    GameObject zvezdica3Velika;
    /// <summary>
    /// Each large star has a ghost copy.
    /// </summary>
    GameObject zvezdica1VelikaGhost;
    GameObject zvezdica2VelikaGhost;
    GameObject zvezdica3VelikaGhost;

    //Klik u prazno instanca varijabla
    GameObject klikUPrazno;
    GameObject klikUPraznoSkriveneLokacije;
}
