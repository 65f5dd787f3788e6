/*
 * Builds and runs the game's main menu and its sub-panels, and keeps one progress file per player
 * slot under Application.persistentDataPath. InitMenu must run first: it creates every panel from
 * its prefab arrays, hides them all, loads the players and returns the state the caller should
 * start in. After that the caller drives each panel in the same order. It activates the panel and
 * resets that panel's timer. It then calls a fade-in or fade-out step once per frame until the
 * step returns true, and passes the object under the pointer to MouseOver, MouseNotOver and
 * PritisnutoDugme. Each panel is an array whose slot 0 is the background and whose slot i is the
 * button numbered i. The same number therefore works as the array index, the sprite lookup index
 * and the returned button code.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;

/// <summary>
/// Glavni meni i njegovi podmeniji (lista igraca, dodavanje i brisanje igraca, settings, how to
/// play, exit) i fajlovi igraca Player1.text .. Player6.text. GameManager ga vodi kroz svoja
/// stanja; svaki panel se aktivira, zatamni, pa fade in/out po tajmeru, kao u Mapa.
/// </summary>
public class MenuScript : MonoBehaviour
{
    /// <summary>
    /// Static, and set only in InitMenu. Every file path built by FajlIgraca starts with it, so
    /// InitMenu must run before any method that reads or writes a player file.
    /// </summary>
    public static string docpath;

    public const int   MAX_BROJ_IGRACA = 6;
    /// <summary>
    /// Caps typed names in AddPlayerAkoJeUnetNekiZnakAktivirajDugmeOK. At three digits per
    /// character, a 15-character name fills positions 3503-3547, well inside the 4000-character
    /// file.
    /// </summary>
    public const int   MAX_DUZINA_IMENA = 15;

    // Fajl igraca ima 4000 znakova (BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA kod levela i mini igara),
    // sve cifre. Level i mini igre citaju i prepisuju 0-3479; meni svoje podatke drzi od 3500.
    private const int  BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA = 4000;
    private const int  POZICIJA_TIMED_RELAXED_MODE = 37;          // '0' timed, '1' relaxed
    private const int  POZICIJA_MAKSIMALNI_ODIGRANI_LEVEL = 20;   // 20-22
    private const int  POZICIJA_POSLEDNJI_ODIGRANI_LEVEL = 41;    // 41-43
    private const int  POZICIJA_AKTIVNI_IGRAC = 3500;             // '1' aktivni igrac
    private const int  POZICIJA_DUZINA_IMENA = 3501;              // dve cifre
    private const int  POZICIJA_IME = 3503;                       // po tri cifre ASCII koda za svako slovo

    /// <summary>
    /// These values match the digit stored at POZICIJA_TIMED_RELAXED_MODE once '0' is subtracted,
    /// so '1' in the file reads back as RELAXED_MODE.
    /// </summary>
    public const int   TIMED_MODE = 0;
    public const int   RELAXED_MODE = 1;

    /// <summary>
    /// While a sub-panel with zatamniGlavniMeni fades in, the main menu behind it dims from
    /// MAX_OSVETLJENJE down to MIN_OSVETLJENJE, and it brightens back on fade-out.
    /// </summary>
    public const float MAX_OSVETLJENJE = 1.0f;
    public const float MIN_OSVETLJENJE = 0.5f;
    /// <summary>
    /// Length in seconds of every fade step sequence. Elapsed time divided by this value gives the
    /// 0..1 ratio used for colour and alpha.
    /// </summary>
    public const float UKUPNO_VREME_ANIMACIJE = 0.25f;

    /// <summary>
    /// Number of shared text rows in textUMeniju. Every string array passed to PostaviTextoveMenija
    /// must have at least this many entries.
    /// </summary>
    private const int   UKUPAN_BROJ_REDOVA_U_MENIJU = 10;

    //******** GLAVNI MENI: 1 if this is not you (lista igraca), 2 play, 3 settings, 4 how to play, 5 exit ********//
    private const int   BROJ_DUGMADI_GLAVNOG_MENIJA = 5;
    private const float GLAVNI_MENI_POZICIJA_Y_IME_IGRACA = 500.0f;
    /// <summary>
    /// Index 0 is never used for a button, because glavniMeni[0] is the background placed at y 0.
    /// Entries 1-5 are the y positions of buttons 1-5.
    /// </summary>
    private readonly float[] GLAVNI_MENI_POZICIJA_Y_DUGMETA = { 0.0f, 330.0f, 170.0f, 30.0f, -110.0f, -250.0f };

    //******** LISTA IGRACA: 1-6 igraci, 11 add new player, 12 delete player, 13 back ********//
    private const int   ADD_NEW_PLAYER = 11;
    private const int   DELETE_PLAYER = 12;
    private const int   BACK_TO_MAIN_MENU = 13;
    /// <summary>
    /// Player slot i is placed at 300 - 100*i, so slot 0 is at y 300 and slot 5 is at y -200. The
    /// same y is used for the button and for its name text.
    /// </summary>
    private const float LISTA_IGRACA_POZICIJA_Y_PRVOG_IGRACA = 300.0f;
    private const float LISTA_IGRACA_RAZMAK_IGRACA = 100.0f;
    private const float LISTA_IGRACA_POZICIJA_Y_DUGMADI = -380.0f;
    private const float LISTA_IGRACA_POZICIJA_X_ADD = -300.0f;
    private const float LISTA_IGRACA_POZICIJA_X_DELETE = 0.0f;
    private const float LISTA_IGRACA_POZICIJA_X_BACK = 300.0f;

    //******** ADD PLAYER: 1 OK; DELETE PLAYER: 1 delete, 2 cancel; EXIT: 1 yes, 2 no ********//
    private const int   OK_ADD_PLAYER = 1;
    private const float POD_MENI_POZICIJA_Y_DUGMADI = -150.0f;
    private const float POD_MENI_POZICIJA_X_LEVO_DUGME = -200.0f;
    private const float POD_MENI_POZICIJA_X_DESNO_DUGME = 200.0f;
    /// <summary>
    /// In the add-player panel, text row 1 holds the name being typed. In the delete panel, row 2
    /// holds the name of the player to delete.
    /// </summary>
    private const int   INDEX_REDA_ZA_IME = 1;
    private const int   INDEX_REDA_ZA_IME_KOJI_SE_BRISE = 2;

    private const int   POD_MENI_EXIT_POZICIJA_X_YES = -256;
    private const int   POD_MENI_EXIT_POZICIJA_X_NO = 256;
    private const int   POD_MENI_EXIT_POZICIJA_Y_DUGMADI = -110;

    //******** SETTINGS: 1 timed mode, 2 relaxed mode, 5 OK ********//
    private const int   SETTINGS_TIMED = 1;
    private const int   SETTINGS_RELAXED = 2;
    private const int   SETTINGS_OK = 5;
    private const float SETTINGS_POZICIJA_X_TEXT = -300.0f;
    private const float SETTINGS_POZICIJA_X_KONTROLA = 200.0f;
    /// <summary>
    /// Y for settings text rows 0-6. Rows 5 and 6 share -200, so the timed and relaxed captions and
    /// their buttons sit on one line and are separated only by x.
    /// </summary>
    private readonly float[] SETTINGS_POZICIJA_Y_REDA = { 420.0f, 280.0f, 160.0f, 40.0f, -80.0f, -200.0f, -200.0f };
    private const float SETTINGS_POZICIJA_X_TIMED = -100.0f;
    private const float SETTINGS_POZICIJA_X_RELAXED_TEXT = 200.0f;
    private const float SETTINGS_POZICIJA_X_RELAXED = 400.0f;
    private const float SETTINGS_POZICIJA_Y_OK = -380.0f;

    //******** HOW TO PLAY: 3 back ********//
    private const int   HOW_TO_PLAY_BACK = 3;
    private const float HOW_TO_PLAY_POZICIJA_Y_BACK = -400.0f;

    public GameObject   mustraGlavniMeniPozadina;
    public GameObject[] mustraGlavniMeniIfThisIsNotYou;
    public GameObject[] mustraGlavniMeniPlay;
    public GameObject[] mustraGlavniMeniSettings;
    public GameObject[] mustraGlavniMeniHowToPlay;
    public GameObject[] mustraGlavniMeniExit;
    public GameObject   mustraPodMeniPozadina;
    public GameObject[] mustraPodMeniIgrac;
    public GameObject[] mustraPodMeniAddNewPlayer;
    public GameObject[] mustraPodMeniDeletePlayer;
    public GameObject[] mustraPodMeniBack;
    public GameObject[] mustraPodMeniOK;
    public GameObject[] mustraPodPodMeniDeletePlayerDelete;
    public GameObject[] mustraPodPodMeniDeletePlayerCancel;
    public GameObject[] mustraPodMeniTimedMode;
    public GameObject[] mustraPodMeniRelaxedMode;
    public GameObject[] mustraPodMeniExitYes;
    public GameObject[] mustraPodMeniExitNo;

    public GameObject slikaZaMenije;
    /// <summary>
    /// One set of rows is reused by every sub-panel. Each Aktiviraj call rewrites their text, font
    /// size and position, so only one sub-panel can show text at a time.
    /// </summary>
    public Text[] textUMeniju = new Text[UKUPAN_BROJ_REDOVA_U_MENIJU];
    public Text textImeAktivnogIgraca;
    /// <summary>
    /// One name label per player slot, used only by the player list.
    /// </summary>
    public Text[] textImenaIgraca = new Text[MAX_BROJ_IGRACA];

    public Slider sliderMusicVolume;
    public Slider sliderSFXVolume;
    public Toggle toggleMute;
    public Toggle toggleFullscreen;

    // Paneli: [0] pozadina, [i] dugme ciji je broj i (PritisnutoDugme vraca i).
    private GameObject[] glavniMeni = new GameObject[BROJ_DUGMADI_GLAVNOG_MENIJA + 1];
    /// <summary>
    /// Size 14 covers indices 0-13. Indices 7-10 are never filled, and every helper skips null
    /// entries.
    /// </summary>
    private GameObject[] podMeniIfThisIsNotYou = new GameObject[BACK_TO_MAIN_MENU + 1];
    private GameObject[] podMeniAddPlayer = new GameObject[OK_ADD_PLAYER + 1];
    /// <summary>
    /// Background plus two buttons: 1 delete, 2 cancel.
    /// </summary>
    private GameObject[] podMeniDeletePlayer = new GameObject[3];
    private GameObject[] podMeniSettings = new GameObject[SETTINGS_OK + 1];
    private GameObject[] podMeniHowToPlay = new GameObject[HOW_TO_PLAY_BACK + 1];
    /// <summary>
    /// Background plus two buttons: 1 yes, 2 no.
    /// </summary>
    private GameObject[] podMeniExit = new GameObject[3];

    private GameObject[][] mustreGlavnogMenija;
    private GameObject[][] mustrePodMenijaIfThisIsNotYou;
    private GameObject[][] mustrePodMenijaAddPlayer;
    private GameObject[][] mustrePodMenijaDeletePlayer;
    private GameObject[][] mustrePodMenijaSettings;
    private GameObject[][] mustrePodMenijaHowToPlay;
    private GameObject[][] mustrePodMenijaExit;

    /// <summary>
    /// Each panel has its own elapsed-time counter. AnimirajPanel advances it, and the matching
    /// SetTimeOfAnimationToZero method must reset it before each new fade.
    /// </summary>
    private float glavniMeniTimeOfAnimation;
    private float podMeniIfThisIsNotYouTimeOfAnimation;
    private float addPlayerTimeOfAnimation;
    private float podPodMeniDeletePlayerTimeOfAnimation;
    private float podMeniSettingsTimeOfAnimation;
    private float podMeniHowToPlayTimeOfAnimation;
    private float podMeniExitTimeOfAnimation;

    /// <summary>
    /// Indexed by slot 0-5. This mirrors which Player1..Player6 files exist, as of the last load or
    /// of the last add or delete.
    /// </summary>
    private bool[] postojiIgrac = new bool[MAX_BROJ_IGRACA];
    private string[] imenaIgraca = new string[MAX_BROJ_IGRACA];
    /// <summary>
    /// -1 means no player exists. InitMenu then returns 10 instead of showing the main menu.
    /// </summary>
    private int indexAktivnogIgraca = -1;
    /// <summary>
    /// Holds the mode being edited in settings. It reaches the file only through
    /// UpisiUFilePromenuModaTimedRelaxedMode.
    /// </summary>
    private int currentPlayerTimedRelaxedMode = TIMED_MODE;

    /// <summary>
    /// Saved by PodMeniIfThisIsNotYouAktiviraj so that VratiSeUPodMeniIfThisIsNotYou can rebuild
    /// the list after the add or delete panel closes.
    /// </summary>
    private string naslovPodMenijaIfThisIsNotYou = string.Empty;
    private int fontSizePodMenijaIfThisIsNotYou;

    /// <summary>
    /// Typed-name state for the add-player panel. bioEnter is set when Enter is typed and cleared
    /// after each submit check. pritisnutoDugmeOK records whether the mouse went down over OK.
    /// </summary>
    private string unetoIme = string.Empty;
    private bool bioEnter = false;
    private bool misIznadDugmetaOK = false;
    private bool pritisnutoDugmeOK = false;

    /// <summary>
    /// Pravi sve elemente menija (skrivene), cita igrace iz fajlova i vraca pocetno stanje
    /// GameManager-a: 10 (add player) kada jos nema nijednog igraca, inace 1 (glavni meni, koji se
    /// odmah prikazuje).
    /// </summary>
    public int InitMenu()
    {
        // Must be set before UcitajIgraceIzFajlova below, since every file path is built from it.
        docpath = Application.persistentDataPath;

        // MeniUcitaj has to come first: the deactivation calls that follow work on the objects it
        // instantiates.
        MeniUcitaj();
        DeaktivirajSveKanvase();
        GlavniMeniDeaktiviraj();
        AktivirajPanel(podMeniIfThisIsNotYou, false);
        AktivirajPanel(podMeniAddPlayer, false);
        AktivirajPanel(podMeniDeletePlayer, false);
        PodMeniSettingsDeaktiviraj();
        AktivirajPanel(podMeniHowToPlay, false);
        AktivirajPanel(podMeniExit, false);

        UcitajIgraceIzFajlova();
        // With no player file at all, the main menu stays hidden and the caller gets 10.
        if (indexAktivnogIgraca < 0)
        {
            return 10;
        }

        GlavniMeniAktiviraj();
        return 1;
    }

    private void MeniUcitaj()
    {
        // Slot 0 is null because the background has no hover or selected sprites. MouseOverPanel
        // and MouseNotOverPanel start at index 1 and never read it.
        mustreGlavnogMenija = new GameObject[][] { null, mustraGlavniMeniIfThisIsNotYou, mustraGlavniMeniPlay, mustraGlavniMeniSettings, mustraGlavniMeniHowToPlay, mustraGlavniMeniExit };
        glavniMeni[0] = Instantiate(mustraGlavniMeniPozadina, new Vector3(0.0f, 0.0f, 0), Quaternion.identity) as GameObject;
        for (int i = 1; i <= BROJ_DUGMADI_GLAVNOG_MENIJA; i++)
        {
            // Each main-menu button is an instance of element [0] of its prefab array, placed at
            // its y from GLAVNI_MENI_POZICIJA_Y_DUGMETA.
            glavniMeni[i] = Instantiate(mustreGlavnogMenija[i][0], new Vector3(0.0f, GLAVNI_MENI_POZICIJA_Y_DUGMETA[i], 0), Quaternion.identity) as GameObject;
        }
        // The active player's name sits above the buttons at y 500. The z of 1.0 is also used for
        // every text and control position in this class.
        textImeAktivnogIgraca.transform.localPosition = new Vector3(0.0f, GLAVNI_MENI_POZICIJA_Y_IME_IGRACA, 1.0f);

        mustrePodMenijaIfThisIsNotYou = new GameObject[BACK_TO_MAIN_MENU + 1][];
        podMeniIfThisIsNotYou[0] = Instantiate(mustraPodMeniPozadina, new Vector3(0.0f, 0.0f, 0), Quaternion.identity) as GameObject;
        for (int i = 0; i < MAX_BROJ_IGRACA; i++)
        {
            float y = LISTA_IGRACA_POZICIJA_Y_PRVOG_IGRACA - LISTA_IGRACA_RAZMAK_IGRACA * i;
            // All six player buttons share one prefab array, so they share the same normal, hover
            // and selected sprites.
            mustrePodMenijaIfThisIsNotYou[i + 1] = mustraPodMeniIgrac;
            podMeniIfThisIsNotYou[i + 1] = Instantiate(mustraPodMeniIgrac[0], new Vector3(0.0f, y, 0), Quaternion.identity) as GameObject;
            textImenaIgraca[i].transform.localPosition = new Vector3(0.0f, y, 1.0f);
        }
        mustrePodMenijaIfThisIsNotYou[ADD_NEW_PLAYER] = mustraPodMeniAddNewPlayer;
        mustrePodMenijaIfThisIsNotYou[DELETE_PLAYER] = mustraPodMeniDeletePlayer;
        mustrePodMenijaIfThisIsNotYou[BACK_TO_MAIN_MENU] = mustraPodMeniBack;
        podMeniIfThisIsNotYou[ADD_NEW_PLAYER] = Instantiate(mustraPodMeniAddNewPlayer[0], new Vector3(LISTA_IGRACA_POZICIJA_X_ADD, LISTA_IGRACA_POZICIJA_Y_DUGMADI, 0), Quaternion.identity) as GameObject;
        podMeniIfThisIsNotYou[DELETE_PLAYER] = Instantiate(mustraPodMeniDeletePlayer[0], new Vector3(LISTA_IGRACA_POZICIJA_X_DELETE, LISTA_IGRACA_POZICIJA_Y_DUGMADI, 0), Quaternion.identity) as GameObject;
        podMeniIfThisIsNotYou[BACK_TO_MAIN_MENU] = Instantiate(mustraPodMeniBack[0], new Vector3(LISTA_IGRACA_POZICIJA_X_BACK, LISTA_IGRACA_POZICIJA_Y_DUGMADI, 0), Quaternion.identity) as GameObject;

        // The add-player panel has one button at index 1. It reuses the OK prefab that the
        // settings panel also uses.
        mustrePodMenijaAddPlayer = new GameObject[][] { null, mustraPodMeniOK };
        podMeniAddPlayer[0] = Instantiate(mustraPodMeniPozadina, new Vector3(0.0f, 0.0f, 0), Quaternion.identity) as GameObject;
        podMeniAddPlayer[OK_ADD_PLAYER] = Instantiate(mustraPodMeniOK[0], new Vector3(0.0f, POD_MENI_POZICIJA_Y_DUGMADI, 0), Quaternion.identity) as GameObject;

        mustrePodMenijaDeletePlayer = new GameObject[][] { null, mustraPodPodMeniDeletePlayerDelete, mustraPodPodMeniDeletePlayerCancel };
        podMeniDeletePlayer[0] = Instantiate(mustraPodMeniPozadina, new Vector3(0.0f, 0.0f, 0), Quaternion.identity) as GameObject;
        podMeniDeletePlayer[1] = Instantiate(mustraPodPodMeniDeletePlayerDelete[0], new Vector3(POD_MENI_POZICIJA_X_LEVO_DUGME, POD_MENI_POZICIJA_Y_DUGMADI, 0), Quaternion.identity) as GameObject;
        podMeniDeletePlayer[2] = Instantiate(mustraPodPodMeniDeletePlayerCancel[0], new Vector3(POD_MENI_POZICIJA_X_DESNO_DUGME, POD_MENI_POZICIJA_Y_DUGMADI, 0), Quaternion.identity) as GameObject;

        // Indices 3 and 4 are null. Those settings rows are the volume sliders and toggles, which
        // are Unity UI controls rather than sprite buttons.
        mustrePodMenijaSettings = new GameObject[][] { null, mustraPodMeniTimedMode, mustraPodMeniRelaxedMode, null, null, mustraPodMeniOK };
        podMeniSettings[0] = Instantiate(mustraPodMeniPozadina, new Vector3(0.0f, 0.0f, 0), Quaternion.identity) as GameObject;
        // The timed button goes on row 5 at x -100 and the relaxed button on row 6 at x 400. Both
        // rows are at y -200.
        podMeniSettings[SETTINGS_TIMED] = Instantiate(mustraPodMeniTimedMode[0], new Vector3(SETTINGS_POZICIJA_X_TIMED, SETTINGS_POZICIJA_Y_REDA[5], 0), Quaternion.identity) as GameObject;
        podMeniSettings[SETTINGS_RELAXED] = Instantiate(mustraPodMeniRelaxedMode[0], new Vector3(SETTINGS_POZICIJA_X_RELAXED, SETTINGS_POZICIJA_Y_REDA[6], 0), Quaternion.identity) as GameObject;
        podMeniSettings[SETTINGS_OK] = Instantiate(mustraPodMeniOK[0], new Vector3(0.0f, SETTINGS_POZICIJA_Y_OK, 0), Quaternion.identity) as GameObject;
        // The sliders and toggles share the text rows' y positions 1-4 but sit at x 200, to the
        // right of their captions at x -300.
        sliderMusicVolume.transform.localPosition = new Vector3(SETTINGS_POZICIJA_X_KONTROLA, SETTINGS_POZICIJA_Y_REDA[1], 1.0f);
        sliderSFXVolume.transform.localPosition = new Vector3(SETTINGS_POZICIJA_X_KONTROLA, SETTINGS_POZICIJA_Y_REDA[2], 1.0f);
        toggleMute.transform.localPosition = new Vector3(SETTINGS_POZICIJA_X_KONTROLA, SETTINGS_POZICIJA_Y_REDA[3], 1.0f);
        toggleFullscreen.transform.localPosition = new Vector3(SETTINGS_POZICIJA_X_KONTROLA, SETTINGS_POZICIJA_Y_REDA[4], 1.0f);

        // Only index 3 (back) exists, matching HOW_TO_PLAY_BACK. Entries 1 and 2 are null in both
        // this array and podMeniHowToPlay.
        mustrePodMenijaHowToPlay = new GameObject[][] { null, null, null, mustraPodMeniBack };
        podMeniHowToPlay[0] = Instantiate(mustraPodMeniPozadina, new Vector3(0.0f, 0.0f, 0), Quaternion.identity) as GameObject;
        podMeniHowToPlay[HOW_TO_PLAY_BACK] = Instantiate(mustraPodMeniBack[0], new Vector3(0.0f, HOW_TO_PLAY_POZICIJA_Y_BACK, 0), Quaternion.identity) as GameObject;

        mustrePodMenijaExit = new GameObject[][] { null, mustraPodMeniExitYes, mustraPodMeniExitNo };
        podMeniExit[0] = Instantiate(mustraPodMeniPozadina, new Vector3(0.0f, 0.0f, 0), Quaternion.identity) as GameObject;
        podMeniExit[1] = Instantiate(mustraPodMeniExitYes[0], new Vector3((float)POD_MENI_EXIT_POZICIJA_X_YES, (float)POD_MENI_EXIT_POZICIJA_Y_DUGMADI, 0), Quaternion.identity) as GameObject;
        podMeniExit[2] = Instantiate(mustraPodMeniExitNo[0], new Vector3((float)POD_MENI_EXIT_POZICIJA_X_NO, (float)POD_MENI_EXIT_POZICIJA_Y_DUGMADI, 0), Quaternion.identity) as GameObject;
    }

    //*********************** ZAJEDNICKO ZA SVE PANELE *********************************************//

    private void AktivirajPanel(GameObject[] panel, bool aktivan)
    {
        for (int i = 0; i < panel.Length; i++)
        {
            // Null slots (unused button numbers) are skipped, so the same call works for every
            // panel array.
            if (panel[i] != null) panel[i].SetActive(aktivan);
        }
    }

    private void ZatamniPanel(GameObject[] panel, float boja, float alpha)
    {
        for (int i = 0; i < panel.Length; i++)
        {
            // Sets the material colour of each object to grey level boja with transparency alpha.
            // Passing 0, 0 makes the panel black and invisible, which is how each sub-panel starts
            // before its fade-in.
            if (panel[i] != null) panel[i].GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alpha);
        }
    }

    private void ZatamniTextove(Color zavrsniColorNaslov, Color zavrsniKolorText, float ratio)
    {
        // All four colour channels are scaled, alpha included. A ratio of 0.5 on opaque white
        // therefore gives (0.5, 0.5, 0.5, 0.5): half as bright and half transparent.
        textUMeniju[0].color = new Color(zavrsniColorNaslov.r * ratio, zavrsniColorNaslov.g * ratio, zavrsniColorNaslov.b * ratio, zavrsniColorNaslov.a * ratio);
        for (int i = 1; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].color = new Color(zavrsniKolorText.r * ratio, zavrsniKolorText.g * ratio, zavrsniKolorText.b * ratio, zavrsniKolorText.a * ratio);
        }
    }

    /// <summary>
    /// Redovi teksta jedan ispod drugog od yNaslova; red 0 je naslov i ima svoj font.
    /// </summary>
    private void PostaviTextoveMenija(string[] stringovi, int fontSizeNaslov, int fontSizeText, float yNaslova, float razmakRedova)
    {
        // Turns on the menu image and all ten rows before filling them.
        AktivirajKanvas(true);
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            // Needs stringovi[0..9]. A shorter array throws here.
            textUMeniju[i].text = stringovi[i];
            if (i == 0) textUMeniju[i].fontSize = fontSizeNaslov;
            else textUMeniju[i].fontSize = fontSizeText;
            // Row i goes to yNaslova - razmakRedova*i. For example, with 200 and 120, row 0 is at
            // 200, row 1 at 80 and row 2 at -40. A spacing of 0 stacks every row at yNaslova.
            textUMeniju[i].transform.localPosition = new Vector3(0.0f, yNaslova - razmakRedova * i, 1.0f);
        }
    }

    private void AktivirajKanvas(bool aktivan)
    {
        slikaZaMenije.SetActive(aktivan);
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            textUMeniju[i].gameObject.SetActive(aktivan);
        }
    }

    /// <summary>
    /// Jedan korak fade in (ili fade out) panela za 0.25 s; kada je zatamniGlavniMeni, glavni meni
    /// iza panela ide od 1 do 0.5 (ili nazad). Vraca true kada je animacija gotova.
    /// </summary>
    private bool AnimirajPanel(ref float timeOfAnimation, GameObject[] panel, Color zavrsniColorNaslov, Color zavrsniKolorText, bool fadeIn, bool zatamniGlavniMeni, out float ratio)
    {
        bool retVal = false;
        // Elapsed time accumulates across frames. For example, after 0.1 s the ratio is 0.4, and
        // after 0.3 s it is clamped to 1 and the method reports completion.
        timeOfAnimation += Time.deltaTime;
        ratio = timeOfAnimation / UKUPNO_VREME_ANIMACIJE;
        if (ratio > 1.0f) ratio = 1.0f;
        if (timeOfAnimation > UKUPNO_VREME_ANIMACIJE)
        {
            retVal = true;
        }
        // For a fade-out the same clock runs the ratio backwards. At 0.1 s it is 1 - 0.4 = 0.6, so
        // one timer and one reset serve both directions.
        if (!fadeIn) ratio = 1.0f - ratio;

        // The panel's grey level and alpha both follow the ratio. The texts move toward their
        // final colours by the same amount.
        ZatamniPanel(panel, ratio, ratio);
        ZatamniTextove(zavrsniColorNaslov, zavrsniKolorText, ratio);
        if (zatamniGlavniMeni)
        {
            // Maps ratio 0..1 onto brightness 1..0.5. For example, ratio 0.4 gives 1 - 0.5*0.4 =
            // 0.8. The main-menu buttons and background keep full alpha while they dim.
            float ratioGlavnogMenija = MAX_OSVETLJENJE - (MAX_OSVETLJENJE - MIN_OSVETLJENJE) * ratio;
            GlavniMeniZatamni(ratioGlavnogMenija, MAX_OSVETLJENJE, MAX_OSVETLJENJE);
        }
        return retVal;
    }

    private bool MouseOverPanel(GameObject[] panel, GameObject[][] mustre, GameObject pogodjeniObjekat)
    {
        bool retVal = false;
        // Index 0, the background, is never a hover target.
        for (int i = 1; i < panel.Length; i++)
        {
            if (panel[i] != null && panel[i] == pogodjeniObjekat)
            {
                // Swaps in the hover sprite, element [1] of that button's prefab array, without
                // touching the other buttons. Resetting them is left to MouseNotOverPanel.
                panel[i].GetComponent<SpriteRenderer>().sprite = mustre[i][1].GetComponent<SpriteRenderer>().sprite;
                retVal = true;
            }
        }
        return retVal;
    }

    /// <summary>
    /// Vraca dugmad na obican sprite; izabrano dugme (aktivni igrac, izabrani mod) dobija sprite 2.
    /// </summary>
    private void MouseNotOverPanel(GameObject[] panel, GameObject[][] mustre, int izabranoDugme)
    {
        // Puts every button back to sprite [0], except izabranoDugme, which gets sprite [2].
        // Passing -1 matches no button, because the loop starts at 1.
        for (int i = 1; i < panel.Length; i++)
        {
            if (panel[i] != null)
            {
                if (i == izabranoDugme) panel[i].GetComponent<SpriteRenderer>().sprite = mustre[i][2].GetComponent<SpriteRenderer>().sprite;
                else panel[i].GetComponent<SpriteRenderer>().sprite = mustre[i][0].GetComponent<SpriteRenderer>().sprite;
            }
        }
    }

    /// <summary>
    /// Vraca broj pritisnutog dugmeta panela, 0 kada nije pogodjeno nijedno.
    /// </summary>
    private int PritisnutoDugmePanela(GameObject[] panel, GameObject pogodjeniObjekat)
    {
        int retVal = 0;
        for (int i = 1; i < panel.Length; i++)
        {
            // Each slot holds a separately instantiated object, so at most one index can match the
            // hit object.
            if (panel[i] != null && panel[i] == pogodjeniObjekat)
            {
                retVal = i;
            }
        }
        return retVal;
    }

    public void DeaktivirajSveKanvase()
    {
        AktivirajKanvas(false);
        // Also hides the active-player label and all six list names, which AktivirajKanvas does
        // not touch.
        textImeAktivnogIgraca.gameObject.SetActive(false);
        for (int i = 0; i < MAX_BROJ_IGRACA; i++)
        {
            textImenaIgraca[i].gameObject.SetActive(false);
        }
    }

    //*********************** GLAVNI MENI *********************************************//

    public void GlavniMeniAktiviraj()
    {
        AktivirajPanel(glavniMeni, true);
        textImeAktivnogIgraca.gameObject.SetActive(true);
        // The label is set only when a player exists, so index -1 is never used here.
        if (indexAktivnogIgraca >= 0) textImeAktivnogIgraca.text = imenaIgraca[indexAktivnogIgraca];
        // Restores normal sprites in case a button was left in its hover state when the menu was
        // hidden.
        GlavniMeniMouseNotOver();
        GlavniMeniZatamni(MAX_OSVETLJENJE, MAX_OSVETLJENJE, MAX_OSVETLJENJE);
    }

    public void GlavniMeniDeaktiviraj()
    {
        AktivirajPanel(glavniMeni, false);
        textImeAktivnogIgraca.gameObject.SetActive(false);
    }

    /// <summary>
    /// Boja pozadine i imena igraca (boja, alpha) i dugmadi (boja, alphaDugmadi).
    /// </summary>
    public void GlavniMeniZatamni(float boja, float alpha, float alphaDugmadi)
    {
        // ZatamniPanel colours the background with alphaDugmadi too, so the next line overwrites
        // the background alone with the panel alpha.
        ZatamniPanel(glavniMeni, boja, alphaDugmadi);
        glavniMeni[0].GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alpha);
        textImeAktivnogIgraca.color = new Color(boja, boja, boja, alpha);
    }

    public void GlavniMeniSetTimeOfAnimationToZero()
    {
        glavniMeniTimeOfAnimation = 0.0f;
    }

    public bool GlavniMeniFadeIn()
    {
        bool retVal = false;
        // Same clock scheme as AnimirajPanel, but the background, buttons and name all go from 0
        // to 1 together. GlavniMeniSetTimeOfAnimationToZero must run first.
        glavniMeniTimeOfAnimation += Time.deltaTime;
        float ratio = glavniMeniTimeOfAnimation / UKUPNO_VREME_ANIMACIJE;
        if (ratio > 1.0f) ratio = 1.0f;
        if (glavniMeniTimeOfAnimation > UKUPNO_VREME_ANIMACIJE)
        {
            retVal = true;
        }
        GlavniMeniZatamni(ratio, ratio, ratio);
        return retVal;
    }

    public bool GlavniMeniFadeOutToZero()
    {
        bool retVal = false;
        glavniMeniTimeOfAnimation += Time.deltaTime;
        // Counts down from 1 to 0 and clamps at 0. For example, 0.2 s gives 1 - 0.8 = 0.2.
        float ratio = 1.0f - glavniMeniTimeOfAnimation / UKUPNO_VREME_ANIMACIJE;
        if (ratio < 0.0f) ratio = 0.0f;
        if (glavniMeniTimeOfAnimation > UKUPNO_VREME_ANIMACIJE)
        {
            retVal = true;
        }
        GlavniMeniZatamni(ratio, ratio, ratio);
        return retVal;
    }

    public bool GlavniMeniMouseOver(GameObject pogodjeniObjekat)
    {
        return MouseOverPanel(glavniMeni, mustreGlavnogMenija, pogodjeniObjekat);
    }

    public void GlavniMeniMouseNotOver()
    {
        // -1 means no main-menu button is shown as selected.
        MouseNotOverPanel(glavniMeni, mustreGlavnogMenija, -1);
    }

    /// <summary>
    /// 1 if this is not you (lista igraca), 2 play, 3 settings, 4 how to play, 5 exit; 0 nista.
    /// </summary>
    public int GlavniMeniPritisnutoDugme(GameObject pogodjeniObjekat)
    {
        return PritisnutoDugmePanela(glavniMeni, pogodjeniObjekat);
    }

    //*********************** IGRACI I NJIHOVI FAJLOVI *********************************************//

    private string FajlIgraca(int index)
    {
        // Slot index is zero-based, but file names start at 1: slot 0 maps to docpath +
        // "/Player1.text".
        return docpath + "/" + "Player" + Convert.ToString(index + 1) + ".text";
    }

    private void UcitajIgraceIzFajlova()
    {
        int aktivni = -1;
        int prviIgrac = -1;
        for (int i = 0; i < MAX_BROJ_IGRACA; i++)
        {
            // Reloading resets every slot, so a file removed outside this class leaves its slot
            // empty and its name blank.
            postojiIgrac[i] = File.Exists(FajlIgraca(i));
            imenaIgraca[i] = string.Empty;
            if (postojiIgrac[i])
            {
                string data = File.ReadAllText(FajlIgraca(i));
                // Two decimal digits hold the length, read by subtracting 48, the code of '0'. For
                // example, "07" at 3501-3502 gives 10*0 + 7 = 7 characters.
                int duzinaImena = 10 * (data[POZICIJA_DUZINA_IMENA] - 48) + (data[POZICIJA_DUZINA_IMENA + 1] - 48);
                for (int k = 0; k < duzinaImena; k++)
                {
                    int p = POZICIJA_IME + 3 * k;
                    // Each character is three decimal digits of its code. For example, "065"
                    // becomes 65, which is 'A'.
                    imenaIgraca[i] += (char)(100 * (data[p] - 48) + 10 * (data[p + 1] - 48) + (data[p + 2] - 48));
                }
                // Remembers the lowest existing slot as the fallback when no file is marked
                // active.
                if (prviIgrac < 0) prviIgrac = i;
                // If several files are marked '1', the highest slot wins, because later slots
                // overwrite aktivni.
                if (data[POZICIJA_AKTIVNI_IGRAC] == '1') aktivni = i;
            }
        }
        // Aktivni je onaj sa oznakom '1'; ako nijedan nema oznaku, prvi postojeci.
        if (aktivni < 0) aktivni = prviIgrac;
        indexAktivnogIgraca = aktivni;
    }

    /// <summary>
    /// Novi igrac dobija prvi slobodan fajl sa pocetnim vrednostima: "A2", uputstva prvih nivoa
    /// (2-19) neprikazana, nivoi (20-22, 23-25, 41-43), poeni (26-32) i vreme (33-36) nula, timed mode
    /// (37), zvezdice (300-419) i poeni po nivoima (1000-2199) nula; od 3500 ime igraca.
    /// </summary>
    private void NapraviNovogIgraca(string ime)
    {
        int index = -1;
        // Scans downward and keeps overwriting index, so the lowest free slot is chosen. For
        // example, with slots 0 and 2 taken, slot 1 is used.
        for (int i = MAX_BROJ_IGRACA - 1; i >= 0; i--)
        {
            if (!postojiIgrac[i]) index = i;
        }
        // All six slots taken: nothing is written and the active player stays the same.
        if (index < 0) return;

        string sadrzaj = "A2";
        // Zeros up to position 37, so the mode digit lands exactly at POZICIJA_TIMED_RELAXED_MODE.
        sadrzaj += new string('0', POZICIJA_TIMED_RELAXED_MODE - sadrzaj.Length);
        sadrzaj += Convert.ToString(TIMED_MODE);
        sadrzaj += new string('0', POZICIJA_AKTIVNI_IGRAC - sadrzaj.Length);
        // The new file starts not-active. PostaviNovogAktivnogIgraca below writes the '1' and
        // clears the other files.
        sadrzaj += "0";
        // Length as two digits. For example, a 3-character name writes "03". This works up to 99,
        // and names are capped at 15.
        sadrzaj += Convert.ToString(ime.Length / 10) + Convert.ToString(ime.Length % 10);
        for (int k = 0; k < ime.Length; k++)
        {
            int kod = ime[k];
            // Three digits per character code. For example, "Ana" becomes "065110097". Codes of
            // 1000 or more cannot be stored, and the input filter rejects them.
            sadrzaj += Convert.ToString(kod / 100) + Convert.ToString(kod / 10 % 10) + Convert.ToString(kod % 10);
        }
        // Pads the content to exactly 4000 characters, so every fixed position read later exists.
        sadrzaj += new string('0', BROJ_BAJTOVA_PODATAKA_O_PROGRESU_IGRACA - sadrzaj.Length);
        File.WriteAllText(FajlIgraca(index), sadrzaj);

        // The in-memory arrays are updated directly instead of reloading, so the list and label
        // can show the new name immediately.
        postojiIgrac[index] = true;
        imenaIgraca[index] = ime;
        PostaviNovogAktivnogIgraca(index);
    }

    private int BrojIgraca()
    {
        int broj = 0;
        for (int i = 0; i < MAX_BROJ_IGRACA; i++)
        {
            if (postojiIgrac[i]) broj++;
        }
        return broj;
    }

    private void UpisiZnakUFajl(int index, int pozicija, char znak)
    {
        // Rewrites the whole file to change one character. For example, writing '1' at 37 keeps
        // characters 0-36 and 38 onward unchanged.
        string data = File.ReadAllText(FajlIgraca(index));
        File.WriteAllText(FajlIgraca(index), data.Substring(0, pozicija) + znak + data.Substring(pozicija + 1));
    }

    /// <summary>
    /// Igrac iz slota index postaje aktivni (oznaka u svim fajlovima); prazan slot se ne bira.
    /// </summary>
    public void PostaviNovogAktivnogIgraca(int index)
    {
        // An empty slot is ignored, so the active player and all files stay unchanged.
        if (!postojiIgrac[index]) return;

        for (int i = 0; i < MAX_BROJ_IGRACA; i++)
        {
            // Every existing file is rewritten, so exactly one of them ends up with '1' at
            // position 3500.
            if (postojiIgrac[i]) UpisiZnakUFajl(i, POZICIJA_AKTIVNI_IGRAC, i == index ? '1' : '0');
        }
        indexAktivnogIgraca = index;
        textImeAktivnogIgraca.text = imenaIgraca[index];
        // Refreshes the list's sprites so the newly active player's button shows the selected
        // sprite.
        PodMeniIfThisIsNotYouMouseNotOver();
    }

    public int VratiIndexAktivnogIgraca()
    {
        return indexAktivnogIgraca;
    }

    /// <summary>
    /// 1 kada aktivni igrac tek ulazi u igru (nijedan nivo odigran), inace 2.
    /// </summary>
    public int VratiActivePlayerCurrentStanjeIgre()
    {
        string data = File.ReadAllText(FajlIgraca(indexAktivnogIgraca));
        // Both level fields are three-digit decimals. For example, "012" gives 12. A file that has
        // never played has "000" in both and gets 1.
        int maksimalniOdigraniLevel = 100 * (data[POZICIJA_MAKSIMALNI_ODIGRANI_LEVEL] - 48) + 10 * (data[POZICIJA_MAKSIMALNI_ODIGRANI_LEVEL + 1] - 48) + (data[POZICIJA_MAKSIMALNI_ODIGRANI_LEVEL + 2] - 48);
        int poslednjiOdigraniLevel = 100 * (data[POZICIJA_POSLEDNJI_ODIGRANI_LEVEL] - 48) + 10 * (data[POZICIJA_POSLEDNJI_ODIGRANI_LEVEL + 1] - 48) + (data[POZICIJA_POSLEDNJI_ODIGRANI_LEVEL + 2] - 48);
        if (maksimalniOdigraniLevel == 0 && poslednjiOdigraniLevel == 0)
        {
            return 1;
        }
        return 2;
    }

    //*********************** ADD PLAYER (prvi put i iz liste igraca) *********************************************//

    public void AddPlayerSetTimeOfAnimationToZero()
    {
        addPlayerTimeOfAnimation = 0.0f;
    }

    public void AddPlayerAktiviraj(string[] stringoviZaPodMeniAddPlayer, int fontSizeNaslov, int fontSizeText)
    {
        // Runs whenever the add-player panel opens, both on first start and from the player list.
        // Each time it clears the previous name, the pending Enter and any pending OK press.
        AktivirajPanel(podMeniAddPlayer, true);
        // Rows start at y 200 with 120 between them, which puts the typed name (row 1) at y 80.
        PostaviTextoveMenija(stringoviZaPodMeniAddPlayer, fontSizeNaslov, fontSizeText, 200.0f, 120.0f);
        unetoIme = string.Empty;
        bioEnter = false;
        pritisnutoDugmeOK = false;
        textUMeniju[INDEX_REDA_ZA_IME].text = unetoIme;
        // OK dugme se pojavljuje tek kada se unese neki znak.
        podMeniAddPlayer[OK_ADD_PLAYER].SetActive(false);
        AddPlayerMouseNotOver();
    }

    public void AddPlayerZatamni()
    {
        ZatamniPanel(podMeniAddPlayer, 0.0f, 0.0f);
        ZatamniTextove(Color.black, Color.black, 0.0f);
    }

    public bool AddPlayerAnimirajFadeInElemenata(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        float ratio;
        return AnimirajPanel(ref addPlayerTimeOfAnimation, podMeniAddPlayer, zavrsniColorNaslov, zavrsniKolorText, true, false, out ratio);
    }

    public bool AddPlayerAnimirajFadeOutElemenata(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        float ratio;
        return AnimirajPanel(ref addPlayerTimeOfAnimation, podMeniAddPlayer, zavrsniColorNaslov, zavrsniKolorText, false, false, out ratio);
    }

    /// <summary>
    /// Uzima ono sto je otkucano u ovom frejmu (Input.inputString): slova se dodaju imenu, "\b"
    /// brise poslednje, "\n" je submit. OK dugme je aktivno samo dok ime nije prazno.
    /// </summary>
    public void AddPlayerAkoJeUnetNekiZnakAktivirajDugmeOK()
    {
        // Input.inputString holds only this frame's characters, so this method has to run every
        // frame while the panel is open.
        foreach (char c in Input.inputString)
        {
            if (c == '\b')
            {
                // Backspace on an empty name does nothing.
                if (unetoIme.Length > 0) unetoIme = unetoIme.Substring(0, unetoIme.Length - 1);
            }
            else if (c == '\n' || c == '\r')
            {
                // Only sets the flag. The name is saved later by
                // AddPlayerUnesiImeIgracaPomocuSubmit.
                bioEnter = true;
            }
            else if (!char.IsControl(c) && c < 1000 && unetoIme.Length < MAX_DUZINA_IMENA)
            {
                unetoIme += c;
            }
        }
        textUMeniju[INDEX_REDA_ZA_IME].text = unetoIme;
        // A name made only of spaces keeps OK hidden.
        podMeniAddPlayer[OK_ADD_PLAYER].SetActive(unetoIme.Trim().Length > 0);
    }

    public bool AddPlayerMouseOver(GameObject pogodjeniObjekat)
    {
        bool retVal = MouseOverPanel(podMeniAddPlayer, mustrePodMenijaAddPlayer, pogodjeniObjekat);
        // The hover result is stored so that the submit check can tell whether a click happened
        // over OK.
        misIznadDugmetaOK = retVal;
        return retVal;
    }

    public void AddPlayerMouseNotOver()
    {
        MouseNotOverPanel(podMeniAddPlayer, mustrePodMenijaAddPlayer, -1);
        misIznadDugmetaOK = false;
    }

    /// <summary>
    /// True kada je ime potvrdjeno (Enter ili klik na OK) i nije prazno: tada je napravljen fajl
    /// novog igraca i on je aktivni igrac.
    /// </summary>
    public bool AddPlayerUnesiImeIgracaPomocuSubmit()
    {
        bool retVal = false;
        if (Input.GetMouseButtonDown(0))
        {
            // Records on mouse-down whether the press started over OK.
            pritisnutoDugmeOK = misIznadDugmetaOK;
        }
        // A click counts only when the press started over OK and the release is also over OK.
        bool kliknutoOK = Input.GetMouseButtonUp(0) && pritisnutoDugmeOK && misIznadDugmetaOK;
        if ((bioEnter || kliknutoOK) && unetoIme.Trim().Length > 0)
        {
            // The trimmed name is what gets stored. For example, " Ana " is saved as "Ana".
            NapraviNovogIgraca(unetoIme.Trim());
            retVal = true;
        }
        // Cleared on every call, so an Enter typed while the name was empty does not submit later.
        bioEnter = false;
        return retVal;
    }

    public void AddPlayerBackToMainMenu()
    {
        // Used when this panel was reached from the main menu rather than from the player list. It
        // hides the panel and its text and shows the main menu again.
        AktivirajPanel(podMeniAddPlayer, false);
        AktivirajKanvas(false);
        GlavniMeniAktiviraj();
    }

    public void PodMeniIfThisIsNotYouPredjiUPodPodMeniAddPlayer(string[] stringoviZaPodPodMeniAddPlayers, int fontSizeNaslov, int fontSizeText)
    {
        // Opens the panel and then blacks it out, ready for
        // PodPodMeniAddPlayerAnimirajFadeInElemenata.
        AddPlayerAktiviraj(stringoviZaPodPodMeniAddPlayers, fontSizeNaslov, fontSizeText);
        AddPlayerZatamni();
    }

    public void PodPodMeniAddPlayerPostaviTimeOfAnimationToZero()
    {
        AddPlayerSetTimeOfAnimationToZero();
    }

    public bool PodPodMeniAddPlayerAnimirajFadeInElemenata(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        return AddPlayerAnimirajFadeInElemenata(zavrsniColorNaslov, zavrsniKolorText);
    }

    public bool PodPodMeniAddPlayerAnimirajFadeOutElemenata(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        return AddPlayerAnimirajFadeOutElemenata(zavrsniColorNaslov, zavrsniKolorText);
    }

    public void PodPodMeniAddPlayerAkoJeUnetNekiZnakAktivirajDugmeOK()
    {
        AddPlayerAkoJeUnetNekiZnakAktivirajDugmeOK();
    }

    public bool PodPodMeniAddPlayerMouseOver(GameObject pogodjeniObjekat)
    {
        return AddPlayerMouseOver(pogodjeniObjekat);
    }

    public void PodPodMeniAddPlayerMouseNotOver()
    {
        AddPlayerMouseNotOver();
    }

    public bool PodPodMeniAddPlayerUnesiImeIgracaPomocuSubmit()
    {
        return AddPlayerUnesiImeIgracaPomocuSubmit();
    }

    public void PodPodMeniAddPlayerBackToPodMeniIfThisIsNotYou(Color zavrsniKolorText)
    {
        // Rebuilds the list from the files, so a player just added there appears.
        AktivirajPanel(podMeniAddPlayer, false);
        VratiSeUPodMeniIfThisIsNotYou(zavrsniKolorText);
    }

    //*********************** LISTA IGRACA (if this is not you) *********************************************//

    public void PodMeniIfThisIsNotYouSetTimeOfAnimationToZero()
    {
        podMeniIfThisIsNotYouTimeOfAnimation = 0.0f;
    }

    /// <summary>
    /// Ponovo cita igrace iz fajlova i upisuje njihova imena u listu.
    /// </summary>
    public void PodMeniIfThisIsNotYouUpdate()
    {
        // Rereads every file, then copies each slot's name into its label. Empty slots get an
        // empty label.
        UcitajIgraceIzFajlova();
        for (int i = 0; i < MAX_BROJ_IGRACA; i++)
        {
            textImenaIgraca[i].text = imenaIgraca[i];
        }
    }

    public void PodMeniIfThisIsNotYouAktiviraj(string stringZaPodMeniPlayers, int fontSize)
    {
        // Saved so that returning from the add or delete panel can reopen the list with the same
        // title and font.
        naslovPodMenijaIfThisIsNotYou = stringZaPodMeniPlayers;
        fontSizePodMenijaIfThisIsNotYou = fontSize;

        AktivirajPanel(podMeniIfThisIsNotYou, true);
        // Prazni slotovi se ne prikazuju; novi igrac samo dok ih nema sest, brisanje samo dok ih ima vise od jednog.
        for (int i = 0; i < MAX_BROJ_IGRACA; i++)
        {
            // Button i+1 and label i both follow postojiIgrac[i]. For example, with slots 0 and 3
            // used, only buttons 1 and 4 show.
            podMeniIfThisIsNotYou[i + 1].SetActive(postojiIgrac[i]);
            textImenaIgraca[i].gameObject.SetActive(postojiIgrac[i]);
            textImenaIgraca[i].fontSize = fontSize;
        }
        // For example, with six players the add button is hidden, and with one player the delete
        // button is hidden.
        podMeniIfThisIsNotYou[ADD_NEW_PLAYER].SetActive(BrojIgraca() < MAX_BROJ_IGRACA);
        podMeniIfThisIsNotYou[DELETE_PLAYER].SetActive(BrojIgraca() > 1);

        string[] stringovi = new string[UKUPAN_BROJ_REDOVA_U_MENIJU];
        for (int i = 0; i < UKUPAN_BROJ_REDOVA_U_MENIJU; i++)
        {
            stringovi[i] = string.Empty;
        }
        stringovi[0] = stringZaPodMeniPlayers;
        // Only the title row has text. With spacing 0, every row sits at y 420.
        PostaviTextoveMenija(stringovi, fontSize, fontSize, 420.0f, 0.0f);
        PodMeniIfThisIsNotYouMouseNotOver();
    }

    public void PodMeniIfThisIsNotYouZatamni(float boja, float alpha, Color zavrsniKolorText)
    {
        // The panel uses boja and alpha separately, while texts and names are scaled by boja
        // alone.
        ZatamniPanel(podMeniIfThisIsNotYou, boja, alpha);
        ZatamniTextove(zavrsniKolorText, zavrsniKolorText, boja);
        ZatamniImenaIgraca(zavrsniKolorText, boja);
    }

    private void ZatamniImenaIgraca(Color zavrsniKolorText, float ratio)
    {
        for (int i = 0; i < MAX_BROJ_IGRACA; i++)
        {
            textImenaIgraca[i].color = new Color(zavrsniKolorText.r * ratio, zavrsniKolorText.g * ratio, zavrsniKolorText.b * ratio, zavrsniKolorText.a * ratio);
        }
    }

    public bool PodMeniIfThisIsNotYouAnimirajFadeInElemenata(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        float ratio;
        bool retVal = AnimirajPanel(ref podMeniIfThisIsNotYouTimeOfAnimation, podMeniIfThisIsNotYou, zavrsniColorNaslov, zavrsniKolorText, true, true, out ratio);
        // Player names are not among the shared rows, so they are faded here with the same ratio.
        ZatamniImenaIgraca(zavrsniKolorText, ratio);
        return retVal;
    }

    public bool PodMeniIfThisIsNotYouAnimirajFadeOutElemenata(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        float ratio;
        bool retVal = AnimirajPanel(ref podMeniIfThisIsNotYouTimeOfAnimation, podMeniIfThisIsNotYou, zavrsniColorNaslov, zavrsniKolorText, false, true, out ratio);
        ZatamniImenaIgraca(zavrsniKolorText, ratio);
        return retVal;
    }

    public bool PodMeniIfThisIsNotYouMouseOver(GameObject pogodjeniObjekat)
    {
        return MouseOverPanel(podMeniIfThisIsNotYou, mustrePodMenijaIfThisIsNotYou, pogodjeniObjekat);
    }

    public void PodMeniIfThisIsNotYouMouseNotOver()
    {
        // Slot index + 1 is the button number. For example, active slot 2 marks button 3, and -1
        // marks nothing.
        MouseNotOverPanel(podMeniIfThisIsNotYou, mustrePodMenijaIfThisIsNotYou, indexAktivnogIgraca + 1);
    }

    /// <summary>
    /// 1-6 igrac u slotu 0-5, 11 add new player, 12 delete player, 13 back; 0 nista.
    /// </summary>
    public int PodMeniIfThisIsNotYouPritisnutoDugme(GameObject pogodjeniObjekat)
    {
        return PritisnutoDugmePanela(podMeniIfThisIsNotYou, pogodjeniObjekat);
    }

    public void PodMeniIfThisIsNotYouBackToMainMenu()
    {
        AktivirajPanel(podMeniIfThisIsNotYou, false);
        AktivirajKanvas(false);
        // The player-name labels are separate from the shared rows and have to be hidden
        // explicitly.
        for (int i = 0; i < MAX_BROJ_IGRACA; i++)
        {
            textImenaIgraca[i].gameObject.SetActive(false);
        }
        GlavniMeniAktiviraj();
    }

    private void VratiSeUPodMeniIfThisIsNotYou(Color zavrsniKolorText)
    {
        // The list must be reread from the files before reactivating it, because an add or delete
        // may have changed which slots exist.
        PodMeniIfThisIsNotYouUpdate();
        PodMeniIfThisIsNotYouAktiviraj(naslovPodMenijaIfThisIsNotYou, fontSizePodMenijaIfThisIsNotYou);
        PodMeniIfThisIsNotYouZatamni(MAX_OSVETLJENJE, MAX_OSVETLJENJE, zavrsniKolorText);
        // Relabels the main menu's name with whoever is active after the add or delete.
        textImeAktivnogIgraca.text = imenaIgraca[indexAktivnogIgraca];
    }

    //*********************** DELETE PLAYER *********************************************//

    public void PodMeniIfThisIsNotYouPredjiUPodPodMeniDeletePlayer(string[] stringoviZaPodPodMeniDeletePlayers, int fontSizeNaslov, int fontSizeText)
    {
        AktivirajPanel(podMeniDeletePlayer, true);
        // Rows from y 200 with 70 between them. Row 2, which gets the name, lands at y 60.
        PostaviTextoveMenija(stringoviZaPodPodMeniDeletePlayers, fontSizeNaslov, fontSizeText, 200.0f, 70.0f);
        // Ispod pitanja ime igraca koji se brise (aktivni igrac).
        textUMeniju[INDEX_REDA_ZA_IME_KOJI_SE_BRISE].text = imenaIgraca[indexAktivnogIgraca];
        PodPodMeniDeletePlayerMouseNotOver();
        // Starts black and transparent, ready for the fade-in.
        ZatamniPanel(podMeniDeletePlayer, 0.0f, 0.0f);
        ZatamniTextove(Color.black, Color.black, 0.0f);
    }

    public void PodPodMeniDeletePlayerPostaviTimeOfAnimationToZero()
    {
        podPodMeniDeletePlayerTimeOfAnimation = 0.0f;
    }

    public bool PodPodMeniDeletePlayerAnimirajFadeInElemenata(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        float ratio;
        // zatamniGlavniMeni is false because this panel opens over the player list, not directly
        // over the main menu.
        return AnimirajPanel(ref podPodMeniDeletePlayerTimeOfAnimation, podMeniDeletePlayer, zavrsniColorNaslov, zavrsniKolorText, true, false, out ratio);
    }

    public bool PodPodMeniDeletePlayerAnimirajFadeOutElemenata(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        float ratio;
        return AnimirajPanel(ref podPodMeniDeletePlayerTimeOfAnimation, podMeniDeletePlayer, zavrsniColorNaslov, zavrsniKolorText, false, false, out ratio);
    }

    public bool PodPodMeniDeletePlayerMouseOver(GameObject pogodjeniObjekat)
    {
        return MouseOverPanel(podMeniDeletePlayer, mustrePodMenijaDeletePlayer, pogodjeniObjekat);
    }

    public void PodPodMeniDeletePlayerMouseNotOver()
    {
        MouseNotOverPanel(podMeniDeletePlayer, mustrePodMenijaDeletePlayer, -1);
    }

    /// <summary>
    /// 1 delete, 2 cancel; 0 nista.
    /// </summary>
    public int PodPodMeniDeletePlayerPritisnutoDugme(GameObject pogodjeniObjekat)
    {
        return PritisnutoDugmePanela(podMeniDeletePlayer, pogodjeniObjekat);
    }

    /// <summary>
    /// Brise fajl aktivnog igraca; aktivni postaje prvi preostali igrac. Poslednji igrac se ne
    /// brise (dugme delete se tada i ne prikazuje).
    /// </summary>
    public void PodPodMeniDeletePlayerOKObrisiPlayera()
    {
        // With fewer than two players nothing is deleted.
        if (BrojIgraca() < 2) return;

        File.Delete(FajlIgraca(indexAktivnogIgraca));
        postojiIgrac[indexAktivnogIgraca] = false;
        imenaIgraca[indexAktivnogIgraca] = string.Empty;
        // Scanning downward leaves indexAktivnogIgraca on the lowest remaining slot. For example,
        // deleting slot 0 with slots 1 and 4 left makes slot 1 active.
        for (int i = MAX_BROJ_IGRACA - 1; i >= 0; i--)
        {
            if (postojiIgrac[i]) indexAktivnogIgraca = i;
        }
        // Writes the new active marks into every remaining file.
        PostaviNovogAktivnogIgraca(indexAktivnogIgraca);
    }

    public void PodPodMeniDeletePlayerCancelSamoSeVratiUPodMeniIfThisIsNotYou()
    {
        // Only resets sprites. The panel stays open until
        // PodPodMeniDeletePlayerBackToPodMeniIfThisIsNotYou runs.
        PodPodMeniDeletePlayerMouseNotOver();
    }

    public void PodPodMeniDeletePlayerBackToPodMeniIfThisIsNotYou(Color zavrsniKolorText)
    {
        AktivirajPanel(podMeniDeletePlayer, false);
        VratiSeUPodMeniIfThisIsNotYou(zavrsniKolorText);
    }

    //*********************** SETTINGS *********************************************//

    public void PodMeniSettingsPostaviTimeOfAnimationToZero()
    {
        podMeniSettingsTimeOfAnimation = 0.0f;
    }

    /// <summary>
    /// Redovi: 0 naslov, 1 music, 2 sfx, 3 mute, 4 fullscreen, 5 timed mode, 6 relaxed mode. Kontrole
    /// dobijaju vrednosti koje vaze (SoundManager, Screen), mod se cita iz fajla aktivnog igraca.
    /// </summary>
    public void PodMeniSettingsAktiviraj(string[] stringoviZaPodMeniSettings, int fontSizeNaslov, int fontSizeText)
    {
        AktivirajPanel(podMeniSettings, true);
        // All rows first go to (0,0) with spacing 0. The loop below then repositions rows 0-6,
        // leaving rows 7-9 at the centre.
        PostaviTextoveMenija(stringoviZaPodMeniSettings, fontSizeNaslov, fontSizeText, 0.0f, 0.0f);
        // Row 0, the title, is centred. Row 6, the relaxed caption, sits at x 200 next to its
        // button. Rows 1-5 are left-aligned at x -300.
        for (int i = 0; i <= 6; i++)
        {
            float x = SETTINGS_POZICIJA_X_TEXT;
            if (i == 0) x = 0.0f;
            if (i == 6) x = SETTINGS_POZICIJA_X_RELAXED_TEXT;
            textUMeniju[i].transform.localPosition = new Vector3(x, SETTINGS_POZICIJA_Y_REDA[i], 1.0f);
        }

        sliderMusicVolume.gameObject.SetActive(true);
        sliderSFXVolume.gameObject.SetActive(true);
        toggleMute.gameObject.SetActive(true);
        toggleFullscreen.gameObject.SetActive(true);
        // The controls start from the current SoundManager and Screen values. The mute toggle
        // reads only the music source, although changing it sets both sources.
        sliderMusicVolume.value = SoundManager.instance.musicSource.volume;
        sliderSFXVolume.value = SoundManager.instance.efxSource.volume;
        toggleMute.isOn = SoundManager.instance.musicSource.mute;
        toggleFullscreen.isOn = Screen.fullScreen;

        string data = File.ReadAllText(FajlIgraca(indexAktivnogIgraca));
        // Converts the digit at position 37 to 0 or 1. For example, '1' gives RELAXED_MODE.
        currentPlayerTimedRelaxedMode = data[POZICIJA_TIMED_RELAXED_MODE] - 48;
        // Marks the timed or relaxed button as selected according to the mode just read.
        PodMeniSettingsMouseNotOver();
    }

    private void PodMeniSettingsDeaktiviraj()
    {
        AktivirajPanel(podMeniSettings, false);
        sliderMusicVolume.gameObject.SetActive(false);
        sliderSFXVolume.gameObject.SetActive(false);
        toggleMute.gameObject.SetActive(false);
        toggleFullscreen.gameObject.SetActive(false);
    }

    public void PodMeniSettingsZatamni()
    {
        ZatamniPanel(podMeniSettings, 0.0f, 0.0f);
        ZatamniTextove(Color.black, Color.black, 0.0f);
    }

    public bool PodMeniSettingsAnimirajFadeInElemenata(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        float ratio;
        return AnimirajPanel(ref podMeniSettingsTimeOfAnimation, podMeniSettings, zavrsniColorNaslov, zavrsniKolorText, true, true, out ratio);
    }

    public bool PodMeniSettingsAnimirajFadeOutElemenata(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        float ratio;
        return AnimirajPanel(ref podMeniSettingsTimeOfAnimation, podMeniSettings, zavrsniColorNaslov, zavrsniKolorText, false, true, out ratio);
    }

    public bool PodMeniSettingsMouseOver(GameObject pogodjeniObjekat)
    {
        return MouseOverPanel(podMeniSettings, mustrePodMenijaSettings, pogodjeniObjekat);
    }

    public void PodMeniSettingsMouseNotOver()
    {
        int izabranMod = SETTINGS_TIMED;
        // Button 1 is selected in timed mode and button 2 in relaxed mode, using sprite [2].
        if (currentPlayerTimedRelaxedMode == RELAXED_MODE) izabranMod = SETTINGS_RELAXED;
        MouseNotOverPanel(podMeniSettings, mustrePodMenijaSettings, izabranMod);
    }

    /// <summary>
    /// 1 timed mode, 2 relaxed mode, 5 OK; 0 nista.
    /// </summary>
    public int PodMeniSettingsPritisnutoDugme(GameObject pogodjeniObjekat)
    {
        return PritisnutoDugmePanela(podMeniSettings, pogodjeniObjekat);
    }

    public void PodMeniSettingsMusicVolumeChanged()
    {
        // Copies the slider value to the music source only when it differs.
        if (SoundManager.instance.musicSource.volume != sliderMusicVolume.value)
        {
            SoundManager.instance.musicSource.volume = sliderMusicVolume.value;
        }
    }

    public void PodMeniSettingsSFXVolumeChanged()
    {
        if (SoundManager.instance.efxSource.volume != sliderSFXVolume.value)
        {
            SoundManager.instance.efxSource.volume = sliderSFXVolume.value;
        }
    }

    public void PodMeniSettingsMuteChanged()
    {
        // One toggle mutes both the music and the effects source.
        SoundManager.instance.musicSource.mute = toggleMute.isOn;
        SoundManager.instance.efxSource.mute = toggleMute.isOn;
    }

    public void PodMeniSettingsFullscreenChanged()
    {
        // Sets Screen.fullScreen only when the toggle differs from the current state.
        if (Screen.fullScreen != toggleFullscreen.isOn)
        {
            Screen.fullScreen = toggleFullscreen.isOn;
        }
    }

    /// <summary>
    /// Timed i relaxed se smenjuju; u fajl se upisuje tek na OK (UpisiUFilePromenuModaTimedRelaxedMode).
    /// </summary>
    public void ActivePlayerTimedRelaxedModeChanged()
    {
        // Flips between 0 and 1 whichever mode button was pressed, then redraws the selection.
        // Nothing is written to the file here.
        if (currentPlayerTimedRelaxedMode == TIMED_MODE) currentPlayerTimedRelaxedMode = RELAXED_MODE;
        else currentPlayerTimedRelaxedMode = TIMED_MODE;
        PodMeniSettingsMouseNotOver();
    }

    /// <summary>
    /// Na OK jos jednom primenjuje zvuk, mute i fullscreen kakvi su u kontrolama.
    /// </summary>
    public void PodMeniSettingsOK()
    {
        PodMeniSettingsMusicVolumeChanged();
        PodMeniSettingsSFXVolumeChanged();
        PodMeniSettingsMuteChanged();
        PodMeniSettingsFullscreenChanged();
    }

    /// <summary>
    /// Upisuje mod aktivnog igraca na znak 37 njegovog fajla ('0' timed, '1' relaxed), kao
    /// UpisiUFilePromenuModaTimedRelaxedMode levela.
    /// </summary>
    public void UpisiUFilePromenuModaTimedRelaxedMode()
    {
        // Writes the digit for the edited mode into the active player's file through a
        // single-character rewrite.
        if (currentPlayerTimedRelaxedMode == TIMED_MODE)
        {
            UpisiZnakUFajl(indexAktivnogIgraca, POZICIJA_TIMED_RELAXED_MODE, '0');
        }
        else
        {
            UpisiZnakUFajl(indexAktivnogIgraca, POZICIJA_TIMED_RELAXED_MODE, '1');
        }
    }

    public void PodMeniSettingsBackToMainMenu()
    {
        // Also hides the sliders and toggles, which are not part of the panel array.
        PodMeniSettingsDeaktiviraj();
        AktivirajKanvas(false);
        GlavniMeniAktiviraj();
    }

    //*********************** HOW TO PLAY *********************************************//

    public void PodMeniHowToPlayPostaviTimeOfAnimationToZero()
    {
        podMeniHowToPlayTimeOfAnimation = 0.0f;
    }

    public void PodMeniHowToPlayAktiviraj(string[] stringoviZaPodMeniHowToPlay, int fontSizeNaslov, int fontSizeText)
    {
        AktivirajPanel(podMeniHowToPlay, true);
        // Rows from y 400 with 70 between them, so row 9 ends at y -230, above the back button at
        // -400.
        PostaviTextoveMenija(stringoviZaPodMeniHowToPlay, fontSizeNaslov, fontSizeText, 400.0f, 70.0f);
        PodMeniHowToPlayMouseNotOver();
    }

    public void PodMeniHowToPlayZatamni()
    {
        ZatamniPanel(podMeniHowToPlay, 0.0f, 0.0f);
        ZatamniTextove(Color.black, Color.black, 0.0f);
    }

    public bool PodMeniHowToPlayAnimirajFadeInElemenata(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        float ratio;
        return AnimirajPanel(ref podMeniHowToPlayTimeOfAnimation, podMeniHowToPlay, zavrsniColorNaslov, zavrsniKolorText, true, true, out ratio);
    }

    public bool PodMeniHowToPlayAnimirajFadeOutElemenata(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        float ratio;
        return AnimirajPanel(ref podMeniHowToPlayTimeOfAnimation, podMeniHowToPlay, zavrsniColorNaslov, zavrsniKolorText, false, true, out ratio);
    }

    public bool PodMeniHowToPlayMouseOver(GameObject pogodjeniObjekat)
    {
        return MouseOverPanel(podMeniHowToPlay, mustrePodMenijaHowToPlay, pogodjeniObjekat);
    }

    public void PodMeniHowToPlayMouseNotOver()
    {
        MouseNotOverPanel(podMeniHowToPlay, mustrePodMenijaHowToPlay, -1);
    }

    /// <summary>
    /// 3 back to main menu; 0 nista.
    /// </summary>
    public int PodMeniHowToPlayPritisnutoDugme(GameObject pogodjeniObjekat)
    {
        return PritisnutoDugmePanela(podMeniHowToPlay, pogodjeniObjekat);
    }

    public void PodMeniHowToPlayBackToMainMenu()
    {
        AktivirajPanel(podMeniHowToPlay, false);
        AktivirajKanvas(false);
        GlavniMeniAktiviraj();
    }

    //*********************** EXIT *********************************************//

    public void PodMeniExitPostaviTimeOfAnimationToZero()
    {
        podMeniExitTimeOfAnimation = 0.0f;
    }

    public void PodMeniExitAktiviraj(string[] stringoviZaPodMeniExit, int fontSizeNaslov, int fontSizeText)
    {
        AktivirajPanel(podMeniExit, true);
        // Spacing 0 stacks every row at y 120, above the yes and no buttons at y -110.
        PostaviTextoveMenija(stringoviZaPodMeniExit, fontSizeNaslov, fontSizeText, 120.0f, 0.0f);
        PodMeniExitMouseNotOver();
    }

    public void PodMeniExitZatamni()
    {
        ZatamniPanel(podMeniExit, 0.0f, 0.0f);
        ZatamniTextove(Color.black, Color.black, 0.0f);
    }

    public bool PodMeniExitAnimirajFadeInElemenata(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        float ratio;
        return AnimirajPanel(ref podMeniExitTimeOfAnimation, podMeniExit, zavrsniColorNaslov, zavrsniKolorText, true, true, out ratio);
    }

    public bool PodMeniExitAnimirajFadeOutElemenata(Color zavrsniColorNaslov, Color zavrsniKolorText)
    {
        float ratio;
        return AnimirajPanel(ref podMeniExitTimeOfAnimation, podMeniExit, zavrsniColorNaslov, zavrsniKolorText, false, true, out ratio);
    }

    public bool PodMeniExitMouseOver(GameObject pogodjeniObjekat)
    {
        return MouseOverPanel(podMeniExit, mustrePodMenijaExit, pogodjeniObjekat);
    }

    public void PodMeniExitMouseNotOver()
    {
        MouseNotOverPanel(podMeniExit, mustrePodMenijaExit, -1);
    }

    /// <summary>
    /// 1 yes, 2 no; 0 nista.
    /// </summary>
    public int PodMeniExitPritisnutoDugme(GameObject pogodjeniObjekat)
    {
        return PritisnutoDugmePanela(podMeniExit, pogodjeniObjekat);
    }

    public void PodMeniExitYes()
    {
        // Hides every menu element, including the main menu, and does not restore any of them.
        AktivirajPanel(podMeniExit, false);
        GlavniMeniDeaktiviraj();
        DeaktivirajSveKanvase();
    }

    public void PodMeniExitNo()
    {
        // Same clean-up as the other BackToMainMenu methods: hide this panel and the shared text,
        // then show the main menu at full brightness.
        AktivirajPanel(podMeniExit, false);
        AktivirajKanvas(false);
        GlavniMeniAktiviraj();
    }
}
