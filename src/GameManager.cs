/*
 * Runs the game's front end as one state machine stepped once per frame. Awake keeps a single
 * GameManager in the static instance and finds the AdjustScreen, MenuScript and Mapa components on
 * the same GameObject. Start calls InitGame, which sets up the menu, music, screen data, the
 * hidden map and every UI text. Update reads the static stanjeIgreGameManager and runs the
 * matching case. Each menu or map panel moves through a fade-in state, an input state and a
 * fade-out state. A level chosen on the map becomes state 100000 + 1000 × level, and that state
 * requests its scene exactly once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;                       // Convert.ToString();
using System.IO;                    // StreamWriter i ostalo
using System.Diagnostics;           // za stopwatch

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Awake sets this to the first GameManager that wakes. Any later one destroys its own
    /// GameObject, so other scripts can reach the live manager through the type.
    /// </summary>
    public static GameManager instance = null;              //Static instance of GameManager which allows it to be accessed by any other script.

    AsyncOperation async = null;        // za ucitavanje nove sceSne
    /// <summary>
    /// Guards the level states: 0 allows SceneManager.LoadScene, and 1 means a load has already
    /// been requested. Each level case sets it to 1 before loading. Continue and Restart in state
    /// 95110 set it back to 0.
    /// </summary>
    int ucitanaNovaScena = 0;           // da li je ucitana nova scena

    //****************
    public static string datapath;        // For Android: /data/data/<product name>/files/ 
                                                     // For Win: C:\Users\<username>\AppData\LocalLow\<company name>\<product name>
    public static string docpath; // C:\Users\<username>\documents, ovde se smestaju podaci o svim usera

    /// <summary>
    /// Filled by GetComponent in Awake. Update polls it every windowed frame for a change in screen
    /// size.
    /// </summary>
    public AdjustScreen adjustScreenScript;     // Za korekciju aspekta slike.
    //****************

    public MenuScript menuScript;
    /// <summary>
    /// Found on the same GameObject in Awake. InitGame initializes it and hides it at once, and
    /// states 95000 and 95005 show it again.
    /// </summary>
    public Mapa mapaScript;

    // Za test.
    public Text dbgText;

    // Svi potrebni muzicki fajlovi
    public AudioClip backgroundMusicMenu;
    public AudioClip backgroundMusicTalk;       // Menja se za ovu muziku
    public AudioClip backgroundMusicLevel;      // Menja se za ovu muziku
    public AudioClip backgroundMusicMiniGame;   // Menja se za ovu muziku
    /// <summary>
    /// Played on every accepted click in the menus and on the map. It gives each button the same
    /// feedback before the state changes.
    /// </summary>
    public AudioClip fxMenuPressedButton;
    public AudioClip fxNadjenPredmet;
    public AudioClip fxLetPapagaja;
    public AudioClip fxZoomInZoomOut;
    public AudioClip fxSubLevelCompleted;
    public AudioClip fxZamenaMestaUSlagalici;
    public AudioClip fxNijeMogucaZamenaMestaUSlagalici;
    public AudioClip fxResenaSlagalica;

    // sve opcije u meniju, glavi i podmeniju
    public string[] stringoviZaPodMeniAddPlayer = new string[MAX_BROJ_REDOVA_MENIJA];
    /// <summary>
    /// Rows 0 to 6 are the settings title and labels, and rows 7 to 9 stay empty. The button IDs
    /// handled in state 310 (1, 2 and 5) come from PodMeniSettingsPritisnutoDugme, not from these
    /// row indexes.
    /// </summary>
    public string[] stringoviZaPodMeniSettings = new string[MAX_BROJ_REDOVA_MENIJA];
    /// <summary>
    /// A single title string, passed to the player list panel with FONT_SIZE_POD_MENI_PLAYERS when
    /// main menu button 1 opens it.
    /// </summary>
    public string stringZaPodMeniPlayers;
    public string[] stringoviZaPodPodMeniAddPlayers = new string[MAX_BROJ_REDOVA_MENIJA];
    public string[] stringoviZaPodPodMeniDeletePlayers = new string[MAX_BROJ_REDOVA_MENIJA];
    public string[] stringoviZaPodMeniCredits = new string[MAX_BROJ_REDOVA_MENIJA];
    public string[] stringoviZaPodMeniExit = new string[MAX_BROJ_REDOVA_MENIJA];
    /// <summary>
    /// The text of the saved-progress popup that state 95020 opens on Talk when a saved game
    /// exists. It is sized with FONT_SIZE_MAPA_NASLOV and FONT_SIZE_MAPA_TEXT.
    /// </summary>
    public string[] stringoviZaMapa = new string[MAX_BROJ_REDOVA_MENIJA];

    // reg expresije za lokalizaciju
    // za prikazivanje hiljadu vrednosti da bi se videlo napredovanje u levelu i mini igri kada izgledate kroz mapu 
    public static string stringZaLokalizacijuHiljada;
    // teksst u poljima
    public static string stringTimeDveTacke;                // "Time:"
    /// <summary>
    /// The leading spaces are part of the value, so it stays apart from whatever text it is joined
    /// to.
    /// </summary>
    public static string stringRELAXED;                     // "RELAXED"

    /// <summary>
    /// Sets the length of every text array here. InicijalizujStringove writes indexes 0 to 9 of
    /// each one. If this drops below 10, those writes throw IndexOutOfRangeException. If it grows,
    /// the new slots stay null unless they are filled too.
    /// </summary>
    private const int MAX_BROJ_REDOVA_MENIJA = 10;
    /// <summary>
    /// Title and body sizes are passed as pairs to the panel Aktiviraj calls. For example, state 1
    /// button 3 sends 90 and 72 to the settings panel.
    /// </summary>
    private const int FONT_SIZE_POD_MENI_ADD_PLAYER_NASLOV = 60;
    private const int FONT_SIZE_POD_MENI_ADD_PLAYER_TEXT = 60;
    private const int FONT_SIZE_POD_MENI_SETTINGS_NASLOV = 90;
    private const int FONT_SIZE_POD_MENI_SETTINGS_TEXT = 72;
    /// <summary>
    /// A single size, because the player list gets only a title string (stringZaPodMeniPlayers) and
    /// no row array.
    /// </summary>
    private const int FONT_SIZE_POD_MENI_PLAYERS = 90;
    /// <summary>
    /// Used for both the add-player and delete-player panels opened from the player list. The
    /// delete panel uses the separate DELETE pair below.
    /// </summary>
    private const int FONT_SIZE_POD_POD_MENI_ADD_DELETE_PLAYERS_NASLOV = 60;
    private const int FONT_SIZE_POD_POD_MENI_ADD_DELETE_PLAYERS_TEXT = 60;
    private const int FONT_SIZE_POD_POD_MENI_DELETE_PLAYERS_NASLOV = 60;
    private const int FONT_SIZE_POD_POD_MENI_DELETE_PLAYERS_TEXT = 60;
    /// <summary>
    /// Passed to the How To Play panel in state 1, together with stringoviZaPodMeniCredits.
    /// </summary>
    private const int FONT_SIZE_POD_MENI_CREDITS_NASLOV = 48;
    private const int FONT_SIZE_POD_MENI_CREDITS_TEXT = 48;
    /// <summary>
    /// Used by both Exit confirmations: the one from the main menu (state 1, button 5) and the one
    /// from the map (state 95020, ID 209).
    /// </summary>
    private const int FONT_SIZE_POD_MENI_EXIT_NASLOV = 60;
    private const int FONT_SIZE_POD_MENI_EXIT_TEXT = 60;
    /// <summary>
    /// Used when the saved-progress popup is activated from the map.
    /// </summary>
    private const int FONT_SIZE_MAPA_NASLOV = 72;
    private const int FONT_SIZE_MAPA_TEXT = 48;
    private const int FONT_SIZE_LEAVE_CURRENT_LEVEL_NASLOV = 60;
    private const int FONT_SIZE_LEAVE_CURRENT_LEVEL_TEXT = 48;
    private const int FONT_SIZE_TIMES_UP_NASLOV = 60;
    private const int FONT_SIZE_TIMES_UP_TEXT = 48;
    private const int FONT_SIZE_ROUND_FINISHED_NASLOV = 60;
    private const int FONT_SIZE_ROUND_FINISHED_TEXT = 48;
    private const int FONT_SIZE_WATCH_OUT_NASLOV = 60;
    private const int FONT_SIZE_WATCH_OUT_TEXT = 48;
    private const int FONT_SIZE_RELAXED_MODE_NASLOV = 60;
    private const int FONT_SIZE_RELAXED_MODE_TEXT = 48;

    /// <summary>
    /// With the three values below, this gives an opaque dark red, RGBA (0.8, 0, 0, 1). Here it
    /// reaches only the progress popup fade-in, through COLOR_MENI_NASLOV.
    /// </summary>
    public const float MENI_NASLOV_RED = 0.8f;
    public const float MENI_NASLOV_GREEN = 0.0f;
    public const float MENI_NASLOV_BLUE = 0.0f;
    public const float MENI_NASLOV_ALPHA = 1.0f;

    /// <summary>
    /// All four channels are 1, so menu text fades toward opaque white. Every fade call in Update
    /// passes COLOR_MENI_TEXT, usually as both arguments.
    /// </summary>
    public const float MENI_TEXT_RED = 1.0f;
    public const float MENI_TEXT_GREEN = 1.0f;
    public const float MENI_TEXT_BLUE = 1.0f;
    public const float MENI_TEXT_ALPHA = 1.0f;

    /// <summary>
    /// Built once from the constants above when the component is created. As a public serialized
    /// Unity field, it can take a value saved in the scene instead.
    /// </summary>
    public Color COLOR_MENI_NASLOV = new Color(MENI_NASLOV_RED, MENI_NASLOV_GREEN, MENI_NASLOV_BLUE, MENI_NASLOV_ALPHA);
    public Color COLOR_MENI_TEXT = new Color(MENI_TEXT_RED, MENI_TEXT_GREEN, MENI_TEXT_BLUE, MENI_TEXT_ALPHA);

    /// <summary>
    /// Stays -1 until Play (main menu button 2) or Talk on the map asks MenuScript for the active
    /// player. The result is then passed to Mapa to load that player's data and points.
    /// </summary>
    public static int indexAktivnogIgraca = -1;
    public static int currentPlayerTalk = 0;

    // sve vrste nivoa i mini igara
    public static string[] stringoviZaLeaveCurrentLevel = new string[MAX_BROJ_REDOVA_MENIJA];
    public static string[] stringoviZaTimesUp = new string[MAX_BROJ_REDOVA_MENIJA];
    public static string[] stringoviZaTimesUpMiniGames = new string[MAX_BROJ_REDOVA_MENIJA];
    public static string[] stringoviZaRoundFinished = new string[MAX_BROJ_REDOVA_MENIJA];
    public static string[] stringoviZaWatchOut = new string[MAX_BROJ_REDOVA_MENIJA];
    public static string[] stringoviZaWatchOutMiniGames = new string[MAX_BROJ_REDOVA_MENIJA];
    public static string[] stringoviZaRelaxedMode = new string[MAX_BROJ_REDOVA_MENIJA];
    public static string[] stringoviZaObjasnjenjePrviNivo = new string[MAX_BROJ_REDOVA_MENIJA];
    public static string[] stringoviZaObjasnjenjeMiniGame01PrviNivo = new string[MAX_BROJ_REDOVA_MENIJA];
    public static string[] stringoviZaObjasnjenjeMiniGame02PrviNivo = new string[MAX_BROJ_REDOVA_MENIJA];
    public static string[] stringoviZaObjasnjenjeMiniGame03PrviNivo = new string[MAX_BROJ_REDOVA_MENIJA];
    public static string[] stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi = new string[MAX_BROJ_REDOVA_MENIJA];
    public static string[] stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick = new string[MAX_BROJ_REDOVA_MENIJA];
    public static string[] stringoviZaObjasnjenjeMiniGame04PrviNivo = new string[MAX_BROJ_REDOVA_MENIJA];
    public static string[] stringoviZaObjasnjenjeMiniGame05PrviNivo = new string[MAX_BROJ_REDOVA_MENIJA];
    public static string[] stringoviZaObjasnjenjeMiniGame06PrviNivo = new string[MAX_BROJ_REDOVA_MENIJA];
    public static string[] stringoviZaSkip = new string[MAX_BROJ_REDOVA_MENIJA];

    public static bool cheatOn = false;
    /// <summary>
    /// Reset to 0 by both Continue and Restart in the progress popup, just before the level state
    /// is entered.
    /// </summary>
    public static int cheatOnSwitch = 0;

    /// <summary>
    /// One-based level number, set on Talk as the map's zero-based selection plus 1. For example,
    /// selection 0 gives 1, which state 95030 or 95110 turns into state 101000.
    /// </summary>
    public static int currentPlayerNextLevelToPlayFromMap = 0;          // koji nivo da igram iz mape levela
    /// <summary>
    /// Read from MenuScript when Play is pressed. Both of its branches in state 1 lead to state
    /// 95000.
    /// </summary>
    public static int currentPlayerStanjeIgre = 0;

    // 0 do 29 levela,posle je trecea igra na ekranu 30, ++ pa isti za svaki lvl i mini game do 120 posle do 120 **************
    // dodato 5 jos mini igara pa je 125, ++ pa isto za levele i mini igre *****************
    public static int currentPlayerMaksimalniOdigraniLevel = 0;   // Koliko je maksimalno otkopan na mapi, sve dok se u MenuScriptu ne pozove UcitajIzFilePlayere,.....

    /// <summary>
    /// Set to true only by Continue in state 95110. It is set to false by Restart and when Talk
    /// finds no saved data, so it tells the level whether to resume.
    /// </summary>
    public static bool currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame = false;

    //---------------------------------------------------------------
    // glavni meni globalne promenljive
    // 

    public static int stanjeIgreGameManager = 0;
    /// <summary>
    /// Bounds which map click IDs count as level picks in state 95020. IDs 0 to 119 select a level,
    /// while 201, 205, 206, 209 and the -10 sentinel fall outside the range.
    /// </summary>
    private const int UKUPAN_BROJ_NIVOA = 120;

    // Za adjustovanje dimenzija ekrana.
    public int lastScreenWidth;
    /// <summary>
    /// Updated, along with lastScreenWidth, only on frames where AdjustScreen reports a change
    /// while windowed. They keep the size from the last change.
    /// </summary>
    public int lastScreenHeight;

    // Counter trece igre.
    public int count;

    // Za puni ekran u Update funkciji
    public static bool fullscreen = false;

    //--------------------------------------------------
    // glavni meni private promenljive
    // 

    // Za PodMeni
    public int countGamePlay;

    /// <summary>
    /// Holds the ID pressed in an earlier frame, because the release comes in a later frame and the
    /// locals in case 1 reset every frame. 0 means no button.
    /// </summary>
    public int mainMenuPressedButtonDown;          // za glavni meni, koji je button pritisnut
    /// <summary>
    /// Compared with the press ID on release. A click counts only when both match, so pressing one
    /// button and releasing on another does nothing.
    /// </summary>
    public int mainMenuPressedButtonUp;            // da ne bi bilo da nece na levo iz jednog buttona

    /// <summary>
    /// Press/release pair for the player list in state 110. 0 means no button.
    /// </summary>
    public int podMeniIfThisIsNotYouPressedButtonDown;
    public int podMeniIfThisIsNotYouPressedButtonUp;

    /// <summary>
    /// Press/release pair for the delete-player confirmation in state 131.
    /// </summary>
    public int podPodMeniDeletePlayerPressedButtonDown;
    public int podPodMeniDeletePlayerPressedButtonUp;

    public int podPodMeniAddPlayerPressedButtonDown;
    public int podPodMeniAddPlayerPressedButtonUp;

    public int podMeniPlayPressedButtonDown;
    public int podMeniPlayPressedButtonUp;

    /// <summary>
    /// Press/release pair for the settings panel in state 310.
    /// </summary>
    public int podMeniSettingsPressedButtonDown;
    public int podMeniSettingsPressedButtonUp;

    /// <summary>
    /// Press/release pair for the How To Play panel in state 410.
    /// </summary>
    public int podMeniHowToPlayPressedButtonDown;
    public int podMeniHowToPlayPressedButtonUp;

    /// <summary>
    /// Press/release pair for the Exit confirmation opened from the main menu (state 910).
    /// </summary>
    public int podMeniExitPressedButtonDown;
    public int podMeniExitPressedButtonUp;

    public int podMeniGPBackToMainMenuPressedButtonDown;
    public int podMeniGPBackToMainMenuPressedButtonUp;

    public int podMeniGPLevelCompletePressedButtonDown;
    public int podMeniGPLevelCompletePressedButtonUp;
    public int podMeniGPLevelFailedPressedButtonDown;
    public int podMeniGPLevelFailedPressedButtonUp;

    public int stripPressedButtonDown;
    public int stripPressedButtonUp;

    // Mapa globalne promenljive

    //******
    // globalne za mapa scenu

    public int mapaPressedButtonDown = -10;       // za mapu, koji je button pritisnut
    /// <summary>
    /// Uses -10 instead of 0 as "no button", because map ID 0 is a valid level (the first one).
    /// With 0 as the sentinel, a press off every button would match a release on level 0.
    /// </summary>
    public int mapaPressedButtonUp = -10;         // da ne bi bilo da nece na levo iz jednog buttona

    public int levelPressedButtonDown = -10;      // za mapu, koji je button pritisnut
    public int levelPressedButtonUp = -10;        // da ne bi bilo da nece na levo iz jednog buttona
    public int levelPressedButtonDownVanPredmeta = -10; // za mapu, koji je button pritisnut
    public int levelPressedButtonUpVanPredmeta = -10;   // da ne bi bilo da nece na levo iz jednog buttona

    /// <summary>
    /// Press/release pair for the saved-progress popup in state 95110. Its IDs start at 1, so 0
    /// serves as "no button".
    /// </summary>
    public int mapaProgresIgracaPressedButtonDown;
    public int mapaProgresIgracaPressedButtonUp;

    /// <summary>
    /// Kept apart from podMeniExitPressedButtonDown/Up so that a press left over in the main menu
    /// Exit panel cannot match a release in the map's Exit panel.
    /// </summary>
    public int podMeniExitIzMapePressedButtonDown;
    public int podMeniExitIzMapePressedButtonUp;

    public int talkPressedButtonDown;
    public int talkPressedButtonUp;

    public int leaveCurrentLevelPressedButtonDown;
    public int leaveCurrentLevelPressedButtonUp;

    public int watchOutPressedButtonDown;
    public int watchOutPressedButtonUp;

    public int relaxedModePressedButtonDown;
    public int relaxedModePressedButtonUp;

    public int timesUpPressedButtonDown;
    public int timesUpPressedButtonUp;

    public int levelFinishedPressedButtonDown;
    public int levelFinishedPressedButtonUp;

    public int objasnjenjePrviNivoPressedButtonDown;
    public int objasnjenjePrviNivoPressedButtonUp;

    public int skipPressedButtonDown;
    public int skipPressedButtonUp;

    public int miniGamePressedButtonDown;
    public int miniGamePressedButtonUp;

    //----------------------------------------------------------------
    // mapa igre globalne luminosity
    //
    private const float MAX_OSVETLJENJE = 1.0f;
    private const float VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO = 0.3f;
    /// <summary>
    /// Passed as the starting brightness when panels are darkened before a fade-in, for example
    /// both darkness arguments of PodMeniIfThisIsNotYouZatamni.
    /// </summary>
    private const float TOTALNO_ZATAMNJENJE = 0.0f;

    //----------------------------------------------------------------
    // treca igra public promenljive
    //
    public static int UKUPNO_VREME_PUNJENJA_HINT = 45;              // Koliko nakon 45 sekundi da se hint javi ?
    public static int CURRENT_PLAYER_VREME_AKTIVIRANJA_WATCH_OUT = 41;
    //----------------------------------------------------------------
    // treca igra private promenljive
    //
    private const int UKUPAN_BROJ_PREDMETA_NIVOA = 24;
    private const int UKUPAN_BROJ_PREDMETA_NIVOA_OD_TRECEG_NIVOA = 60; // ukupno od treceg nivoa do 120 ima 60 predmeta

    // za celu igru (muzika) da li ide klik mouse nestvari 
    private Vector3 pocetnaPozicijaMisa;
    private Vector3 krajnjaPozicijaMisa;
    private const float MAX_RASTOJANJE_AKO_SE_MIS_NIJE_POMERAO = 25.0f;
    private bool misSePomerao = false;

    /// <summary>
    /// One buffer shared by every case. Each Physics2D.RaycastAll call replaces it, so within a
    /// case it reflects only the latest hover, press or release query.
    /// </summary>
    private RaycastHit2D[] hits;
    
    //----------------------------------------------------------------
    
    public void InicijalizujStringove()
    {
        //*****************
        stringZaLokalizacijuHiljada = ".";
        // The trailing spaces are part of the value, so a number placed after the label has a gap
        // before it.
        stringTimeDveTacke = "Time:   ";
        stringRELAXED = "  RELAXED";

        // Only row 0 carries text. The other rows are set to String.Empty rather than left null,
        // so every slot the panel reads is a string.
        stringoviZaPodMeniAddPlayer[0] = "Enter your name, please.";
        stringoviZaPodMeniAddPlayer[1] = String.Empty;
        stringoviZaPodMeniAddPlayer[2] = String.Empty;
        stringoviZaPodMeniAddPlayer[3] = String.Empty;
        stringoviZaPodMeniAddPlayer[4] = String.Empty;
        stringoviZaPodMeniAddPlayer[5] = String.Empty;
        stringoviZaPodMeniAddPlayer[6] = String.Empty;
        stringoviZaPodMeniAddPlayer[7] = String.Empty;
        stringoviZaPodMeniAddPlayer[8] = String.Empty;
        stringoviZaPodMeniAddPlayer[9] = String.Empty;

        // Rows 1 to 6 label the controls that state 310 refreshes each frame (music, effects,
        // mute, fullscreen) and the two mode buttons.
        stringoviZaPodMeniSettings[0] = "Settings";
        stringoviZaPodMeniSettings[1] = "Music";
        stringoviZaPodMeniSettings[2] = "Sfx";
        stringoviZaPodMeniSettings[3] = "Mute";
        stringoviZaPodMeniSettings[4] = "Fullscreen";
        stringoviZaPodMeniSettings[5] = "Timed Mode";
        stringoviZaPodMeniSettings[6] = "Relaxed Mode";
        stringoviZaPodMeniSettings[7] = String.Empty;
        stringoviZaPodMeniSettings[8] = String.Empty;
        stringoviZaPodMeniSettings[9] = String.Empty;

        stringZaPodMeniPlayers = "Players";

        // Same prompt as the first-run panel, but a separate array feeds the add-player panel
        // opened from the player list (state 110, button 11).
        stringoviZaPodPodMeniAddPlayers[0] = "Enter your name, please.";
        stringoviZaPodPodMeniAddPlayers[1] = String.Empty;
        stringoviZaPodPodMeniAddPlayers[2] = String.Empty;
        stringoviZaPodPodMeniAddPlayers[3] = String.Empty;
        stringoviZaPodPodMeniAddPlayers[4] = String.Empty;
        stringoviZaPodPodMeniAddPlayers[5] = String.Empty;
        stringoviZaPodPodMeniAddPlayers[6] = String.Empty;
        stringoviZaPodPodMeniAddPlayers[7] = String.Empty;
        stringoviZaPodPodMeniAddPlayers[8] = String.Empty;
        stringoviZaPodPodMeniAddPlayers[9] = String.Empty;

        // The question spans rows 0 and 1, and the panel shows it before state 131 accepts the
        // Delete or Cancel button.
        stringoviZaPodPodMeniDeletePlayers[0] = "Are you sure you want";
        stringoviZaPodPodMeniDeletePlayers[1] = "to delete player?";
        stringoviZaPodPodMeniDeletePlayers[2] = String.Empty;
        stringoviZaPodPodMeniDeletePlayers[3] = String.Empty;
        stringoviZaPodPodMeniDeletePlayers[4] = String.Empty;
        stringoviZaPodPodMeniDeletePlayers[5] = String.Empty;
        stringoviZaPodPodMeniDeletePlayers[6] = String.Empty;
        stringoviZaPodPodMeniDeletePlayers[7] = String.Empty;
        stringoviZaPodPodMeniDeletePlayers[8] = String.Empty;
        stringoviZaPodPodMeniDeletePlayers[9] = String.Empty;

        // State 1 button 4 passes this array to the How To Play panel, so these rows are what that
        // panel displays.
        stringoviZaPodMeniCredits[0] = "3D MODELS:";
        stringoviZaPodMeniCredits[1] = "www.cadnav.com";
        stringoviZaPodMeniCredits[2] = String.Empty;
        stringoviZaPodMeniCredits[3] = "MUSIC:";
        stringoviZaPodMeniCredits[4] = "\"Magical Day\"";
        stringoviZaPodMeniCredits[5] = "\"The Concrete Bakes\"";
        stringoviZaPodMeniCredits[6] = "\"Tiki Breeze\"";
        stringoviZaPodMeniCredits[7] = String.Empty;
        stringoviZaPodMeniCredits[8] = "by Sam Rivers";
        stringoviZaPodMeniCredits[9] = "www.music-credits.example";

        // The same array goes to both Exit panels, the main menu one and the map one, so editing
        // it changes both.
        stringoviZaPodMeniExit[0] = "Are you sure you want to quit?";
        stringoviZaPodMeniExit[1] = String.Empty;
        stringoviZaPodMeniExit[2] = String.Empty;
        stringoviZaPodMeniExit[3] = String.Empty;
        stringoviZaPodMeniExit[4] = String.Empty;
        stringoviZaPodMeniExit[5] = String.Empty;
        stringoviZaPodMeniExit[6] = String.Empty;
        stringoviZaPodMeniExit[7] = String.Empty;
        stringoviZaPodMeniExit[8] = String.Empty;
        stringoviZaPodMeniExit[9] = String.Empty;

        // Rows 0 to 4 describe the two choices the progress popup offers. State 95110 handles them
        // as ID 1 (Continue) and ID 2 (Restart).
        stringoviZaMapa[0] = "Game In Progress ";
        stringoviZaMapa[1] = "Click 'Continue' to resume";
        stringoviZaMapa[2] = "your saved game.";
        stringoviZaMapa[3] = "Click 'Restart' to";
        stringoviZaMapa[4] = "begin the round again.";
        stringoviZaMapa[5] = String.Empty;
        stringoviZaMapa[6] = String.Empty;
        stringoviZaMapa[7] = String.Empty;
        stringoviZaMapa[8] = String.Empty;
        stringoviZaMapa[9] = String.Empty;

        //*****************
        stringoviZaLeaveCurrentLevel[0] = "Leave Current Game?";
        // The texts from here on are static, so other scripts can read them through the type
        // without the instance. Row 0 is the title in each block.
        stringoviZaLeaveCurrentLevel[1] = "Your game will be saved";
        stringoviZaLeaveCurrentLevel[2] = "if you leave.";
        stringoviZaLeaveCurrentLevel[3] = String.Empty;
        stringoviZaLeaveCurrentLevel[4] = String.Empty;
        stringoviZaLeaveCurrentLevel[5] = String.Empty;
        stringoviZaLeaveCurrentLevel[6] = String.Empty;
        stringoviZaLeaveCurrentLevel[7] = String.Empty;
        stringoviZaLeaveCurrentLevel[8] = String.Empty;
        stringoviZaLeaveCurrentLevel[9] = String.Empty;

        // This version speaks of hidden objects. The MiniGames array below is the shorter variant
        // with the same title.
        stringoviZaTimesUp[0] = "Time's Up!";
        stringoviZaTimesUp[1] = "You run out of time looking";
        stringoviZaTimesUp[2] = "for the hidden objects.";
        stringoviZaTimesUp[3] = "Now try again with a";
        stringoviZaTimesUp[4] = "different set of hidden objects.";
        stringoviZaTimesUp[5] = String.Empty;
        stringoviZaTimesUp[6] = String.Empty;
        stringoviZaTimesUp[7] = String.Empty;
        stringoviZaTimesUp[8] = String.Empty;
        stringoviZaTimesUp[9] = String.Empty;

        stringoviZaTimesUpMiniGames[0] = "Time's Up!";
        stringoviZaTimesUpMiniGames[1] = "You run out of time.";
        stringoviZaTimesUpMiniGames[2] = "Now try again.";
        stringoviZaTimesUpMiniGames[3] = String.Empty;
        stringoviZaTimesUpMiniGames[4] = String.Empty;
        stringoviZaTimesUpMiniGames[5] = String.Empty;
        stringoviZaTimesUpMiniGames[6] = String.Empty;
        stringoviZaTimesUpMiniGames[7] = String.Empty;
        stringoviZaTimesUpMiniGames[8] = String.Empty;
        stringoviZaTimesUpMiniGames[9] = String.Empty;

        // Row 1 is a label only. No score is written into it here.
        stringoviZaRoundFinished[0] = "Round Finished!";
        stringoviZaRoundFinished[1] = "Points:";
        stringoviZaRoundFinished[2] = String.Empty;
        stringoviZaRoundFinished[3] = String.Empty;
        stringoviZaRoundFinished[4] = String.Empty;
        stringoviZaRoundFinished[5] = String.Empty;
        stringoviZaRoundFinished[6] = String.Empty;
        stringoviZaRoundFinished[7] = String.Empty;
        stringoviZaRoundFinished[8] = String.Empty;
        stringoviZaRoundFinished[9] = String.Empty;

        // Parallel to stringoviZaWatchOutMiniGames. Rows 2 to 4 here talk about remaining items
        // instead of a mini game.
        stringoviZaWatchOut[0] = "Watch Out!";
        stringoviZaWatchOut[1] = "Your time is almost up.";
        stringoviZaWatchOut[2] = "Find the remaining";
        stringoviZaWatchOut[3] = "items quickly,";
        stringoviZaWatchOut[4] = "before it's too late.";
        stringoviZaWatchOut[5] = String.Empty;
        stringoviZaWatchOut[6] = String.Empty;
        stringoviZaWatchOut[7] = String.Empty;
        stringoviZaWatchOut[8] = String.Empty;
        stringoviZaWatchOut[9] = String.Empty;

        stringoviZaWatchOutMiniGames[0] = "Watch Out!";
        stringoviZaWatchOutMiniGames[1] = "Your time is almost up.";
        stringoviZaWatchOutMiniGames[2] = "Finish the mini game";
        stringoviZaWatchOutMiniGames[3] = "before it's too late.";
        stringoviZaWatchOutMiniGames[4] = String.Empty;
        stringoviZaWatchOutMiniGames[5] = String.Empty;
        stringoviZaWatchOutMiniGames[6] = String.Empty;
        stringoviZaWatchOutMiniGames[7] = String.Empty;
        stringoviZaWatchOutMiniGames[8] = String.Empty;
        stringoviZaWatchOutMiniGames[9] = String.Empty;

        // Row 5 holds a separate action label after the four body lines.
        stringoviZaRelaxedMode[0] = "Relaxed Mode";
        stringoviZaRelaxedMode[1] = "You can play with no time limit";
        stringoviZaRelaxedMode[2] = "by selecting relaxed mode.";
        stringoviZaRelaxedMode[3] = "You can change this setting";
        stringoviZaRelaxedMode[4] = "at any time in the Settings Screen.";
        stringoviZaRelaxedMode[5] = "turn on Relaxed mode";
        stringoviZaRelaxedMode[6] = String.Empty;
        stringoviZaRelaxedMode[7] = String.Empty;
        stringoviZaRelaxedMode[8] = String.Empty;
        stringoviZaRelaxedMode[9] = String.Empty;

        // Each stringoviZaObjasnjenje block follows the same layout: a title in row 0, then
        // instructions, with the unused rows empty.
        stringoviZaObjasnjenjePrviNivo[0] = "How To Play";
        stringoviZaObjasnjenjePrviNivo[1] = "To complete the round,";
        stringoviZaObjasnjenjePrviNivo[2] = "Find and Click on these objects";
        stringoviZaObjasnjenjePrviNivo[3] = "hidden in the picture";
        stringoviZaObjasnjenjePrviNivo[4] = String.Empty;
        stringoviZaObjasnjenjePrviNivo[5] = String.Empty;
        stringoviZaObjasnjenjePrviNivo[6] = String.Empty;
        stringoviZaObjasnjenjePrviNivo[7] = String.Empty;
        stringoviZaObjasnjenjePrviNivo[8] = String.Empty;
        stringoviZaObjasnjenjePrviNivo[9] = String.Empty;

        stringoviZaObjasnjenjeMiniGame01PrviNivo[0] = "How To Play";
        stringoviZaObjasnjenjeMiniGame01PrviNivo[1] = "Connect the path";
        stringoviZaObjasnjenjeMiniGame01PrviNivo[2] = "from one end to the other.";
        stringoviZaObjasnjenjeMiniGame01PrviNivo[3] = "Click selections to turn them.";
        stringoviZaObjasnjenjeMiniGame01PrviNivo[4] = "When selections are connected to the ends";
        stringoviZaObjasnjenjeMiniGame01PrviNivo[5] = "they will change the color to green.";
        stringoviZaObjasnjenjeMiniGame01PrviNivo[6] = String.Empty;
        stringoviZaObjasnjenjeMiniGame01PrviNivo[7] = String.Empty;
        stringoviZaObjasnjenjeMiniGame01PrviNivo[8] = String.Empty;
        stringoviZaObjasnjenjeMiniGame01PrviNivo[9] = String.Empty;

        stringoviZaObjasnjenjeMiniGame02PrviNivo[0] = "How To Play";
        stringoviZaObjasnjenjeMiniGame02PrviNivo[1] = "Click on the puzzle piece";
        stringoviZaObjasnjenjeMiniGame02PrviNivo[2] = "to select it. DRAG the puzzle piece";
        stringoviZaObjasnjenjeMiniGame02PrviNivo[3] = "to the correct position.";
        stringoviZaObjasnjenjeMiniGame02PrviNivo[4] = "When you want to drop the puzzle piece";
        stringoviZaObjasnjenjeMiniGame02PrviNivo[5] = "RELEASE the mouse button.";
        stringoviZaObjasnjenjeMiniGame02PrviNivo[6] = String.Empty;
        stringoviZaObjasnjenjeMiniGame02PrviNivo[7] = String.Empty;
        stringoviZaObjasnjenjeMiniGame02PrviNivo[8] = String.Empty;
        stringoviZaObjasnjenjeMiniGame02PrviNivo[9] = String.Empty;

        stringoviZaObjasnjenjeMiniGame03PrviNivo[0] = "How To Play";
        stringoviZaObjasnjenjeMiniGame03PrviNivo[1] = "Click on groups of two or more";
        stringoviZaObjasnjenjeMiniGame03PrviNivo[2] = "objects of the same type.";
        stringoviZaObjasnjenjeMiniGame03PrviNivo[3] = "GOAL: Explode all of the wooden tiles";
        stringoviZaObjasnjenjeMiniGame03PrviNivo[4] = "to complete the game.";
        stringoviZaObjasnjenjeMiniGame03PrviNivo[5] = String.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivo[6] = String.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivo[7] = String.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivo[8] = String.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivo[9] = String.Empty;

        // A second help screen for the same mini game, next to the main instructions and the
        // wrong-click hint below.
        stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi[0] = "Bonus objects";
        stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi[1] = "Click this bonus objects to remove";
        stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi[2] = "even more wooden tiles!";
        stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi[3] = String.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi[4] = String.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi[5] = String.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi[6] = String.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi[7] = String.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi[8] = String.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivoPowerElementi[9] = String.Empty;

        stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick[0] = "Hint!";
        stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick[1] = "Remember, click on groups of two";
        stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick[2] = "or more objects that are next to,";
        stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick[3] = "above or below each other.";
        stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick[4] = String.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick[5] = String.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick[6] = String.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick[7] = String.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick[8] = String.Empty;
        stringoviZaObjasnjenjeMiniGame03PrviNivoWrongClick[9] = String.Empty;

        stringoviZaObjasnjenjeMiniGame04PrviNivo[0] = "How To Play";
        stringoviZaObjasnjenjeMiniGame04PrviNivo[1] = "Click and drag to select all";
        stringoviZaObjasnjenjeMiniGame04PrviNivo[2] = "the images in each series of fruit";
        stringoviZaObjasnjenjeMiniGame04PrviNivo[3] = "from the list on the left.";
        stringoviZaObjasnjenjeMiniGame04PrviNivo[4] = "Series of fruit may be placed";
        stringoviZaObjasnjenjeMiniGame04PrviNivo[5] = "forwards, backwards, up, down,";
        stringoviZaObjasnjenjeMiniGame04PrviNivo[6] = "across and diagonally.";
        stringoviZaObjasnjenjeMiniGame04PrviNivo[7] = String.Empty;
        stringoviZaObjasnjenjeMiniGame04PrviNivo[8] = String.Empty;
        stringoviZaObjasnjenjeMiniGame04PrviNivo[9] = String.Empty;

        stringoviZaObjasnjenjeMiniGame05PrviNivo[0] = "How To Play";
        stringoviZaObjasnjenjeMiniGame05PrviNivo[1] = "Drag the object onto the";
        stringoviZaObjasnjenjeMiniGame05PrviNivo[2] = "shelves to find the right combination.";
        stringoviZaObjasnjenjeMiniGame05PrviNivo[3] = "Watch the indicators on the right:";
        // The leading spaces in rows 4 to 6 are part of the text, so each line starts indented on
        // the panel.
        stringoviZaObjasnjenjeMiniGame05PrviNivo[4] = "       The object is correctly placed";
        stringoviZaObjasnjenjeMiniGame05PrviNivo[5] = "       The object is on the wrong position";
        stringoviZaObjasnjenjeMiniGame05PrviNivo[6] = "       The object will not be used";
        stringoviZaObjasnjenjeMiniGame05PrviNivo[7] = String.Empty;
        stringoviZaObjasnjenjeMiniGame05PrviNivo[8] = String.Empty;
        stringoviZaObjasnjenjeMiniGame05PrviNivo[9] = String.Empty;

        stringoviZaObjasnjenjeMiniGame06PrviNivo[0] = "How To Play";
        stringoviZaObjasnjenjeMiniGame06PrviNivo[1] = "Click to rotate the pieces";
        stringoviZaObjasnjenjeMiniGame06PrviNivo[2] = "to see next location.";
        stringoviZaObjasnjenjeMiniGame06PrviNivo[3] = String.Empty;
        stringoviZaObjasnjenjeMiniGame06PrviNivo[4] = String.Empty;
        stringoviZaObjasnjenjeMiniGame06PrviNivo[5] = String.Empty;
        stringoviZaObjasnjenjeMiniGame06PrviNivo[6] = String.Empty;
        stringoviZaObjasnjenjeMiniGame06PrviNivo[7] = String.Empty;
        stringoviZaObjasnjenjeMiniGame06PrviNivo[8] = String.Empty;
        stringoviZaObjasnjenjeMiniGame06PrviNivo[9] = String.Empty;

        // The rows form a title and a three-line question.
        stringoviZaSkip[0] = "Skip Game";
        stringoviZaSkip[1] = "Do you want to skip";
        stringoviZaSkip[2] = "this round and immediately";
        stringoviZaSkip[3] = "go to next round?";
        stringoviZaSkip[4] = String.Empty;
        stringoviZaSkip[5] = String.Empty;
        stringoviZaSkip[6] = String.Empty;
        stringoviZaSkip[7] = String.Empty;
        stringoviZaSkip[8] = String.Empty;
        stringoviZaSkip[9] = String.Empty;
    }

    /// <summary>
    /// Runs before Start, on every GameManager that wakes. The first one becomes instance, and any
    /// other one destroys its own GameObject.
    /// </summary>
    void Awake()
    {
        //Check if instance already exists
        if (instance == null)
        {
            //if not, set instance to this
            instance = this;
        }
        //If instance already exists and it's not this:
        else
            if (instance != this)
        {
            //Then destroy this. This enforces our singleton pattern, meaning there can only ever be one instance of a GameManager.
            Destroy(gameObject);
        }

        // GetComponent only searches this GameObject. If AdjustScreen is missing, the field is
        // null and InitGame throws when it calls InicijalizujPodatke.
        adjustScreenScript = GetComponent<AdjustScreen>();  // Da bi se uzela vrednost promeni u razliciitim rezolucijama.
        //******

        menuScript = GetComponent<MenuScript>();            // da bi se pristupilo klasi koja omogucava rad u glavnom meniju
        // Both lookups need MenuScript and Mapa on the same GameObject. InitGame calls InitMenu
        // and MapaInit through them right away.
        mapaScript = GetComponent<Mapa>();                  // da bi se pristupilo klasi koja omogucava rad u mapa meniju
    }

    // Use this for initialization
    void Start()
    {
        // Unity calls Start after the Awake calls of objects already active in the scene, so the
        // component references from Awake are set by the time InitGame runs.
        InitGame();
    }

    // ovo je da bi se pokrenuo prvi put, svaki put dok se nekas scena brise prvo ide ove funkcija i onda <scena>Init, postavlja se da pocne s prvom scene 
    void InitGame()
    {
        // Must be assigned in the Inspector. From the first Update on, it shows the current state
        // number each frame.
        dbgText.text = " ";

        // stanjeIgreGameManager is static, so it outlives this object. It is 0 only until a state
        // is first stored, and only then is InitMenu's return value taken as the starting state.
        if (stanjeIgreGameManager == 0)
        {
            stanjeIgreGameManager = menuScript.InitMenu();          // inicijalizuje menu sve dok ne dodje do izlaska
        }
        else
        {
            // With a nonzero state already stored, InitMenu still runs to set up the menu objects.
            // Its result is discarded and the stored state is kept.
            int dbgPomocna = menuScript.InitMenu();
            dbgPomocna++;
            dbgPomocna--;
        }

        // For Background Music.
        SoundManager.instance.PlayBackground(backgroundMusicMenu);

        // Prepares the data that AdjustScreen.UpdateData compares against in Update.
        adjustScreenScript.InicijalizujPodatke();
        // The map is initialized and then hidden at once. It stays hidden until state 95000 or
        // 95005 calls MapaAktiviraj.
        mapaScript.MapaInit();
        mapaScript.MapaDeaktiviraj();

        //*****************
        InicijalizujStringove();

        // Runs after InicijalizujStringove, so stringoviZaPodMeniAddPlayer is already filled. When
        // InitMenu returned 10, this puts the first-run add-player panel in its start state, and
        // case 10 then fades it in.
        if (stanjeIgreGameManager == 10)
        {
            menuScript.AddPlayerSetTimeOfAnimationToZero();
            menuScript.AddPlayerAktiviraj(stringoviZaPodMeniAddPlayer, FONT_SIZE_POD_MENI_ADD_PLAYER_NASLOV, FONT_SIZE_POD_MENI_ADD_PLAYER_TEXT);
            menuScript.AddPlayerZatamni();
        }
    }

    // Update is called once per frame
	void Update ()
	{
        //**************************************
        count++;
        // Read every frame and stored in the static field, so other scripts see the current
        // fullscreen flag.
        fullscreen = Screen.fullScreen;
        // The size check runs only in windowed mode. In fullscreen, lastScreenWidth/Height and
        // count keep their values.
        if (!fullscreen)
        {
            // True only on frames where AdjustScreen finds new dimensions, which are then copied
            // into the two fields.
            bool areDimensionsChanged = adjustScreenScript.UpdateData();
            if (areDimensionsChanged)
            {
                lastScreenWidth = adjustScreenScript.VratiSirinuEkrana();
                lastScreenHeight = adjustScreenScript.VratiVisinuEkrana();
                // count is increased at the top of each frame and set to 0 here, so it counts
                // frames since the last size change while windowed.
                count = 0;
            }
        }
        // Sve OK sa kamerom i slikama na ekranu!
        //**************************************

        dbgText.text = Convert.ToString(stanjeIgreGameManager);     // promenljivu predaj dbgText nije sve na ekranu

        // Each case does one frame of work for its state and may store the next state. That state
        // takes effect on the next frame. A value with no case, such as 0, falls to default and
        // does nothing.
        switch (stanjeIgreGameManager)
	    {
            // First-run name entry, entered when InitGame got 10. The fade call is made every
            // frame and returns true once the elements are fully visible, and then input starts in
            // state 11.
            case 10:                    // add player, ud se unese ime igrac za pocetne igrace
            {
                bool areAddPlayerFadedIn = menuScript.AddPlayerAnimirajFadeInElemenata(COLOR_MENI_TEXT, COLOR_MENI_TEXT);
                if (areAddPlayerFadedIn)
                {
                    stanjeIgreGameManager = 11;
                }
            }
            break;
        case 11:
            {
                bool nijeBilaPromenaUPodMeniAddPlayer = false; ;
                bool bioEnter = false;

                // Runs every frame, so the OK button follows the typed text as it changes.
                menuScript.AddPlayerAkoJeUnetNekiZnakAktivirajDugmeOK();

                // A ray with a zero direction is a point test. It returns every 2D collider under
                // the pointer's world position, and the loop keeps the first one MouseOver
                // accepts.
                hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                bool bioMouseOver = false;
                for (int i = 0; i < hits.Length; i++)
                {
                    if ((bioMouseOver == false) && (hits[i].collider != null))
                    {
                        bioMouseOver = menuScript.AddPlayerMouseOver(hits[i].collider.gameObject);
                    }
                }
                // No collider under the pointer was accepted, so the hover highlight is cleared.
                if (bioMouseOver == false)
                {
                    menuScript.AddPlayerMouseNotOver();
                }

                // True on the frame the name is submitted. That drives the move to state 12.
                bioEnter = menuScript.AddPlayerUnesiImeIgracaPomocuSubmit();

                if (nijeBilaPromenaUPodMeniAddPlayer || bioEnter)
                {
                    // Clears the hover and restarts the animation timer before state 12, so the
                    // fade-out starts from time zero.
                    menuScript.AddPlayerMouseNotOver();
                    menuScript.AddPlayerSetTimeOfAnimationToZero();
                    SoundManager.instance.PlaySingle(fxMenuPressedButton);
                    stanjeIgreGameManager = 12;
                }
            }
            break;
        case 12:
            {
                // Returns true when the fade-out is complete. The panel then hands control back to
                // the main menu, and state 1 starts taking clicks.
                bool areAddPlayerFadedToZero = menuScript.AddPlayerAnimirajFadeOutElemenata(COLOR_MENI_TEXT, COLOR_MENI_TEXT);
                if (areAddPlayerFadedToZero)
                {                    
                    menuScript.AddPlayerBackToMainMenu();
                    stanjeIgreGameManager = 1;
                }
            }
            break;
        // The add-player panel opened from the player list. It fades in as case 10 does, but
        // returns to the list (state 110) instead of the main menu.
        case 120:                           // inzace u podMeni_if_this_is_not_you metodu
            {
                bool areAddPlayerFadedIn = menuScript.PodPodMeniAddPlayerAnimirajFadeInElemenata(COLOR_MENI_TEXT, COLOR_MENI_TEXT);
                if (areAddPlayerFadedIn)
                {
                    stanjeIgreGameManager = 121;
                }
            }
            break;
        case 121:                   // ovde se unosi ime igraca
            {
                bool nijeBilaPromenaUPodMeniAddPlayer = false; ;
                bool bioEnter = false;

                // Enables OK once a character is present, the same rule as state 11.
                menuScript.PodPodMeniAddPlayerAkoJeUnetNekiZnakAktivirajDugmeOK();

                // Hover handling for the add-player panel. The first accepted collider stops the
                // checks.
                hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                bool bioMouseOver = false;
                for (int i = 0; i < hits.Length; i++)
                {
                    if ((bioMouseOver == false) && (hits[i].collider != null))
                    {
                        bioMouseOver = menuScript.PodPodMeniAddPlayerMouseOver(hits[i].collider.gameObject);
                    }
                }
                if (bioMouseOver == false)
                {
                    menuScript.PodPodMeniAddPlayerMouseNotOver();
                }

                // A submitted name moves the flow on to state 122.
                bioEnter = menuScript.PodPodMeniAddPlayerUnesiImeIgracaPomocuSubmit();

                if (nijeBilaPromenaUPodMeniAddPlayer || bioEnter)
                {
                    menuScript.PodPodMeniAddPlayerMouseNotOver();
                    menuScript.PodPodMeniAddPlayerPostaviTimeOfAnimationToZero();
                    SoundManager.instance.PlaySingle(fxMenuPressedButton);
                    stanjeIgreGameManager = 122;
                }
                // Runs on every frame of state 121, whether or not the name was submitted. The
                // animation timer therefore stays at zero while the panel waits, and state 122
                // starts from zero.
                menuScript.PodPodMeniAddPlayerPostaviTimeOfAnimationToZero();
            }
            break;
        // When the fade-out finishes, the list panel is restored with COLOR_MENI_TEXT and input
        // resumes in 110 without another fade-in.
        case 122:           // vracam se nazad u podMeni_if_this_is_not_you, kao dosao od goreg nivoa
            {
                bool areAddPlayerFadedIn = menuScript.PodPodMeniAddPlayerAnimirajFadeOutElemenata(COLOR_MENI_TEXT, COLOR_MENI_TEXT);
                if (areAddPlayerFadedIn)
                {
                    menuScript.PodPodMeniAddPlayerBackToPodMeniIfThisIsNotYou(COLOR_MENI_TEXT);
                    // vracam se na podMENI If this is not you igracu da izabere igraca, sam svoj?
                    stanjeIgreGameManager = 110;
                }
            }
            break;

        // Delete confirmation, entered from state 110 button 12. The input state is 131 and the
        // fade-out state is 132.
        case 130:                           // deletePlayers Panel
            {
                bool areAddPlayerFadedIn = menuScript.PodPodMeniDeletePlayerAnimirajFadeInElemenata(COLOR_MENI_TEXT, COLOR_MENI_TEXT);
                if (areAddPlayerFadedIn)
                {
                    stanjeIgreGameManager = 131;
                }
            }
            break;

        case 131:
            {
                // Hover pass, same shape as the other menus. It runs every frame before the click
                // test.
                hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                bool bioMouseOver = false;
                for (int i = 0; i < hits.Length; i++)
                {
                    if ((bioMouseOver == false) && (hits[i].collider != null))
                    {
                        bioMouseOver = menuScript.PodPodMeniDeletePlayerMouseOver(hits[i].collider.gameObject);
                    }
                }
                if (bioMouseOver == false)
                {
                    menuScript.PodPodMeniDeletePlayerMouseNotOver();
                }

                // The locals reset every frame. Only the fields keep the press across frames until
                // the release arrives.
                int myIDPressedButtonDown = 0;
                int myIDPressedButtonUp = 0;
                int prosloKliknuto = 0;
                // True only on the frame of the press. The ID of the first hit that maps to a
                // nonzero button is stored in the field.
                if (Input.GetMouseButtonDown(0))
                {
                    hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    for (int i = 0; i < hits.Length; i++)
                    {
                        if (myIDPressedButtonDown == 0)
                        {
                            // IDs of 0 mean no button, so the loop keeps the first nonzero ID and
                            // ignores the other hits.
                            myIDPressedButtonDown = menuScript.PodPodMeniDeletePlayerPritisnutoDugme(hits[i].collider.gameObject);
                            podPodMeniDeletePlayerPressedButtonDown = myIDPressedButtonDown;
                        }
                    }
                }
                // On release, a click is accepted only if the released ID equals the stored press
                // ID. For example, press 1 and release 1 gives prosloKliknuto = 1, while press 1
                // and release 2 gives 0.
                if (Input.GetMouseButtonUp(0))
                {
                    hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    for (int i = 0; i < hits.Length; i++)
                    {
                        if (myIDPressedButtonUp == 0)
                        {
                            myIDPressedButtonUp = menuScript.PodPodMeniDeletePlayerPritisnutoDugme(hits[i].collider.gameObject);
                            podPodMeniDeletePlayerPressedButtonUp = myIDPressedButtonUp;
                            if (podPodMeniDeletePlayerPressedButtonDown == podPodMeniDeletePlayerPressedButtonUp)
                            {
                                prosloKliknuto = podPodMeniDeletePlayerPressedButtonUp;
                            }
                        }
                    }

                    // A release with no button under the pointer clears both fields, so an old
                    // press cannot pair with a later release.
                    if (myIDPressedButtonUp == 0)
                    {
                        podPodMeniDeletePlayerPressedButtonUp = 0;
                        podPodMeniDeletePlayerPressedButtonDown = 0;
                    }
                }
                // ID 1 deletes and ID 2 cancels. Both restart the animation timer and go to state
                // 132 for the fade-out.
                switch (prosloKliknuto)
                {
                    case 1:         // delete
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            menuScript.PodPodMeniDeletePlayerMouseNotOver();
                            // The deletion runs before the fade-out, so the list shown in state
                            // 110 already reflects it.
                            menuScript.PodPodMeniDeletePlayerOKObrisiPlayera();
                            menuScript.PodPodMeniDeletePlayerPostaviTimeOfAnimationToZero();
                            stanjeIgreGameManager = 132;
                        }
                        break;
                    case 2:     // cancel
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            menuScript.PodPodMeniDeletePlayerMouseNotOver();
                            menuScript.PodPodMeniDeletePlayerCancelSamoSeVratiUPodMeniIfThisIsNotYou();
                            menuScript.PodPodMeniDeletePlayerPostaviTimeOfAnimationToZero();
                            stanjeIgreGameManager = 132;
                        }
                        break;
                }
            }
            break;

        // Fades the confirmation out and restores the list with COLOR_MENI_TEXT. Control goes back
        // to state 110 without a new fade-in.
        case 132:
            {
                bool areAddPlayerFadedIn = menuScript.PodPodMeniDeletePlayerAnimirajFadeOutElemenata(COLOR_MENI_TEXT, COLOR_MENI_TEXT);
                if (areAddPlayerFadedIn)
                {
                    menuScript.PodPodMeniDeletePlayerBackToPodMeniIfThisIsNotYou(COLOR_MENI_TEXT);
                    // vracam se na podMENI_if_this_is_not_you igracu da izabere igraca, sam svoj?
                    stanjeIgreGameManager = 110;
                }
            }
            break;

        // Main menu idle state. Every submenu returns here after its fade-out, as do states 12,
        // 190, 390, 490, 990 and 95007.
        case 1:             // glavni meni sa addplayers, palyer, settings, how to play, exit, credits ...
            {
                hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                bool bioMouseOver = false;
                for (int i = 0; i < hits.Length; i++)
                {
                    if ((bioMouseOver == false) && (hits[i].collider != null))
                    {
                        bioMouseOver = menuScript.GlavniMeniMouseOver(hits[i].collider.gameObject);
                    }
                }
                if (bioMouseOver == false)
                {
                    menuScript.GlavniMeniMouseNotOver();
                }

                // Same press/release matching as in state 131. A click is accepted only when the
                // press and the release both land on the same button ID.
                int myIDPressedButtonDown = 0;
                int myIDPressedButtonUp = 0;
                int prosloKliknuto = 0;
                if (Input.GetMouseButtonDown(0))
                {
                    hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    for (int i = 0; i < hits.Length; i++)
                    {
                        if (myIDPressedButtonDown == 0)
                        {
                            myIDPressedButtonDown = menuScript.GlavniMeniPritisnutoDugme(hits[i].collider.gameObject);
                            mainMenuPressedButtonDown = myIDPressedButtonDown;
                        }
                    }
                }
                if (Input.GetMouseButtonUp(0))
                {
                    hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    for (int i = 0; i < hits.Length; i++)
                    {
                        if (myIDPressedButtonUp == 0)
                        {
                            myIDPressedButtonUp = menuScript.GlavniMeniPritisnutoDugme(hits[i].collider.gameObject);
                            mainMenuPressedButtonUp = myIDPressedButtonUp;
                            if (mainMenuPressedButtonUp == mainMenuPressedButtonDown)
                            {
                                prosloKliknuto = mainMenuPressedButtonUp;
                            }
                        }
                    }

                    if (myIDPressedButtonUp == 0)
                    {
                        mainMenuPressedButtonUp = 0;
                        mainMenuPressedButtonDown = 0;
                    }
                }
                switch (prosloKliknuto)
                {
                    // ID 1 opens the player list panel titled stringZaPodMeniPlayers, not the
                    // name-entry panel. It refreshes the list, activates and darkens the panel,
                    // and fades it in during state 100.
                    case 1:         // Add Player.
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            menuScript.GlavniMeniMouseNotOver();
                            menuScript.PodMeniIfThisIsNotYouSetTimeOfAnimationToZero();
                            // Refreshes the player list before activation, so the panel shows the
                            // current players.
                            menuScript.PodMeniIfThisIsNotYouUpdate();
                            menuScript.PodMeniIfThisIsNotYouAktiviraj(stringZaPodMeniPlayers, FONT_SIZE_POD_MENI_PLAYERS);
                            // Both darkness arguments are zero, so the panel starts fully dark and
                            // the fade in state 100 has a starting point.
                            menuScript.PodMeniIfThisIsNotYouZatamni(TOTALNO_ZATAMNJENJE, TOTALNO_ZATAMNJENJE, COLOR_MENI_TEXT);
                            stanjeIgreGameManager = 100;
                        }
                    break;                  
                    // Play: takes the active player's index and state from MenuScript, loads that
                    // player's map data, and moves to state 95000, where the main menu fades out.
                    case 2:         // Play
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            menuScript.GlavniMeniMouseNotOver();
                            indexAktivnogIgraca = menuScript.VratiIndexAktivnogIgraca();
                            currentPlayerStanjeIgre = menuScript.VratiActivePlayerCurrentStanjeIgre();
                            // Loads the map data for indexAktivnogIgraca. The index must be read
                            // in the line above first, or the data comes from the previous value
                            // (initially -1).
                            mapaScript.UcitajIzFilePotrebnePodatke(indexAktivnogIgraca);
                            //
                            if (currentPlayerStanjeIgre == 1)              // prvi put ulazi u igricu
                            {
                                menuScript.GlavniMeniSetTimeOfAnimationToZero();
                                stanjeIgreGameManager = 95000;
                            }
                            else                                          // vec je igrao igricu i uzima u kom stanju angame.xml samo ukljuci mapu igara
                            {
                                menuScript.GlavniMeniSetTimeOfAnimationToZero();
                                stanjeIgreGameManager = 95000;
                            }
                        }
                    break;
                    // Activates the settings panel with its row texts and font sizes, darkens it,
                    // and hands control to state 300 for the fade-in.
                    case 3:         // Settings
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            menuScript.GlavniMeniMouseNotOver();
                            menuScript.PodMeniSettingsPostaviTimeOfAnimationToZero();
                            menuScript.PodMeniSettingsAktiviraj(stringoviZaPodMeniSettings, FONT_SIZE_POD_MENI_SETTINGS_NASLOV, FONT_SIZE_POD_MENI_SETTINGS_TEXT);
                            menuScript.PodMeniSettingsZatamni();
                            stanjeIgreGameManager = 300;
                        }
                    break;
                    // The How To Play panel receives the credits strings and the credits font
                    // sizes.
                    case 4:          // How To Play
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            menuScript.GlavniMeniMouseNotOver();
                            menuScript.PodMeniHowToPlayPostaviTimeOfAnimationToZero();
                            menuScript.PodMeniHowToPlayAktiviraj(stringoviZaPodMeniCredits, FONT_SIZE_POD_MENI_CREDITS_NASLOV, FONT_SIZE_POD_MENI_CREDITS_TEXT);
                            menuScript.PodMeniHowToPlayZatamni();
                            stanjeIgreGameManager = 400;
                        }
                    break;
                    // Opens the Exit confirmation from the main menu. Its YES/NO handling runs in
                    // state 910.
                    case 5:      // Exit
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            menuScript.GlavniMeniMouseNotOver();
                            menuScript.PodMeniExitPostaviTimeOfAnimationToZero();
                            menuScript.PodMeniExitAktiviraj(stringoviZaPodMeniExit, FONT_SIZE_POD_MENI_EXIT_NASLOV, FONT_SIZE_POD_MENI_EXIT_TEXT);
                            menuScript.PodMeniExitZatamni();
                            stanjeIgreGameManager = 900;
                        }
                    break;
                    default:
                    break;
                }
            }
            break;
        // Fades in the player list that button 1 prepared. When the fade is done, control passes
        // to state 110.
        case 100:                   // pod_meni_if_this_is_not_you, ko je igrac da znas da je novi igrac 
            {
                bool areAddPlayerFadedIn = menuScript.PodMeniIfThisIsNotYouAnimirajFadeInElemenata(COLOR_MENI_TEXT, COLOR_MENI_TEXT);
                if (areAddPlayerFadedIn)
                {
                    stanjeIgreGameManager = 110;
                }
            }
            break;
        // Player list idle state. IDs 1 to 6 pick a player and stay here; 11, 12 and 13 leave the
        // state.
        case 110:
            {
                hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                bool bioMouseOver = false;
                for (int i = 0; i < hits.Length; i++)
                {
                    if ((bioMouseOver == false) && (hits[i].collider != null))
                    {
                        bioMouseOver = menuScript.PodMeniIfThisIsNotYouMouseOver(hits[i].collider.gameObject);
                    }
                }
                if (bioMouseOver == false)
                {
                    menuScript.PodMeniIfThisIsNotYouMouseNotOver();
                }

                int myIDPressedButtonDown = 0;
                int myIDPressedButtonUp = 0;
                int prosloKliknuto = 0;
                if (Input.GetMouseButtonDown(0))
                {
                    hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    for (int i = 0; i < hits.Length; i++)
                    {
                        if (myIDPressedButtonDown == 0)
                        {
                            myIDPressedButtonDown = menuScript.PodMeniIfThisIsNotYouPritisnutoDugme(hits[i].collider.gameObject);
                            podMeniIfThisIsNotYouPressedButtonDown = myIDPressedButtonDown;
                        }
                    }
                }
                if (Input.GetMouseButtonUp(0))
                {
                    hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    for (int i = 0; i < hits.Length; i++)
                    {
                        if (myIDPressedButtonUp == 0)
                        {
                            myIDPressedButtonUp = menuScript.PodMeniIfThisIsNotYouPritisnutoDugme(hits[i].collider.gameObject);
                            podMeniIfThisIsNotYouPressedButtonUp = myIDPressedButtonUp;
                            if (podMeniIfThisIsNotYouPressedButtonDown == podMeniIfThisIsNotYouPressedButtonUp)
                            {
                                prosloKliknuto = podMeniIfThisIsNotYouPressedButtonUp;
                            }
                        }
                    }

                    if (myIDPressedButtonUp == 0)
                    {
                        podMeniIfThisIsNotYouPressedButtonUp = 0;
                        podMeniIfThisIsNotYouPressedButtonDown = 0;
                    }
                }
                switch (prosloKliknuto)
                {
                    // Each player button passes its ID minus 1 as the player index. For example,
                    // ID 4 selects index 3. The state does not change, so the list keeps taking
                    // clicks.
                    case 1:     // Player 1
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            menuScript.PostaviNovogAktivnogIgraca(0);                            
                        }
                    break;
                    case 2:     // Player 2
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            menuScript.PostaviNovogAktivnogIgraca(1);                        
                        }
                    break;
                    case 3:     // Player 3
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            menuScript.PostaviNovogAktivnogIgraca(2);
                        }
                        break;
                    case 4:     // Player 4
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            menuScript.PostaviNovogAktivnogIgraca(3);
                        }
                        break;
                    case 5:     // Player 5
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            menuScript.PostaviNovogAktivnogIgraca(4);
                        }
                        break;
                    case 6:     // Player 6
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            menuScript.PostaviNovogAktivnogIgraca(5);
                        }
                        break;
                    // Prepares the add-player panel and calls its fade-in once on this frame.
                    // State 120 keeps calling it until it reports complete.
                    case 11:     // Add New Player
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            menuScript.PodMeniIfThisIsNotYouMouseNotOver();
                            menuScript.PodPodMeniAddPlayerPostaviTimeOfAnimationToZero();
                            // podesava se boja da je dark
                            menuScript.PodMeniIfThisIsNotYouPredjiUPodPodMeniAddPlayer(stringoviZaPodPodMeniAddPlayers, FONT_SIZE_POD_POD_MENI_ADD_DELETE_PLAYERS_NASLOV, FONT_SIZE_POD_POD_MENI_ADD_DELETE_PLAYERS_TEXT);
                            menuScript.PodPodMeniAddPlayerAnimirajFadeInElemenata(COLOR_MENI_TEXT, COLOR_MENI_TEXT);
                            stanjeIgreGameManager = 120;
                        }
                    break;
                    // Opens the delete confirmation with its texts and sizes, and calls its
                    // fade-in once. State 130 continues the fade.
                    case 12:     // Delete Player
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            menuScript.PodMeniIfThisIsNotYouMouseNotOver();
                            menuScript.PodPodMeniDeletePlayerPostaviTimeOfAnimationToZero();
                            // podesava se boja da je dark
                            menuScript.PodMeniIfThisIsNotYouPredjiUPodPodMeniDeletePlayer(stringoviZaPodPodMeniDeletePlayers, FONT_SIZE_POD_POD_MENI_DELETE_PLAYERS_NASLOV, FONT_SIZE_POD_POD_MENI_DELETE_PLAYERS_TEXT);
                            menuScript.PodPodMeniDeletePlayerAnimirajFadeInElemenata(COLOR_MENI_TEXT, COLOR_MENI_TEXT);
                            stanjeIgreGameManager = 130;
                        }
                    break;
                    // Back: the timer reset starts the list's fade-out, which state 190 runs
                    // before returning to the main menu.
                    case 13:     // Back
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            menuScript.PodMeniIfThisIsNotYouMouseNotOver();
                            menuScript.PodMeniIfThisIsNotYouSetTimeOfAnimationToZero();
                            stanjeIgreGameManager = 190;
                        }
                    break;
                }
            }
            break;       
        // The fade-out must report complete before PodMeniIfThisIsNotYouBackToMainMenu runs, so
        // the list never disappears halfway.
        case 190:       // backToMainMenu.
            {
                bool areAddPlayerFadedIn = menuScript.PodMeniIfThisIsNotYouAnimirajFadeOutElemenata(COLOR_MENI_TEXT, COLOR_MENI_TEXT);
                if (areAddPlayerFadedIn)
                {
                    menuScript.PodMeniIfThisIsNotYouBackToMainMenu();
                    stanjeIgreGameManager = 1;
                }
            }
            break;
        // Fades in the settings panel prepared by main menu button 3. When the fade is complete,
        // control goes to state 310.
        case 300:                       // podMeni
            {
                bool areAddPlayerFadedIn = menuScript.PodMeniSettingsAnimirajFadeInElemenata(COLOR_MENI_TEXT, COLOR_MENI_TEXT);
                if (areAddPlayerFadedIn)
                {
                    stanjeIgreGameManager = 310;
                }
            }
            break;
        // Settings idle state. The volume, mute and fullscreen controls are refreshed every frame,
        // while the button clicks go through press/release matching.
        case 310:
            {
                hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                bool bioMouseOver = false;
                for (int i = 0; i < hits.Length; i++)
                {
                    if ((bioMouseOver == false) && (hits[i].collider != null))
                    {
                        bioMouseOver = menuScript.PodMeniSettingsMouseOver(hits[i].collider.gameObject);
                    }
                }
                if (bioMouseOver == false)
                {
                    menuScript.PodMeniSettingsMouseNotOver();
                }

                int myIDPressedButtonDown = 0;
                int myIDPressedButtonUp = 0;
                int prosloKliknuto = 0;
                if (Input.GetMouseButtonDown(0))
                {
                    hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    for (int i = 0; i < hits.Length; i++)
                    {
                        if (myIDPressedButtonDown == 0)
                        {
                            myIDPressedButtonDown = menuScript.PodMeniSettingsPritisnutoDugme(hits[i].collider.gameObject);
                            podMeniSettingsPressedButtonDown = myIDPressedButtonDown;
                        }
                    }
                }
                if (Input.GetMouseButtonUp(0))
                {
                    hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    for (int i = 0; i < hits.Length; i++)
                    {
                        if (myIDPressedButtonUp == 0)
                        {
                            myIDPressedButtonUp = menuScript.PodMeniSettingsPritisnutoDugme(hits[i].collider.gameObject);
                            podMeniSettingsPressedButtonUp = myIDPressedButtonUp;
                            if (podMeniSettingsPressedButtonDown == podMeniSettingsPressedButtonUp)
                            {
                                prosloKliknuto = podMeniSettingsPressedButtonUp;
                            }
                        }
                    }

                    if (myIDPressedButtonUp == 0)
                    {
                        podMeniSettingsPressedButtonUp = 0;
                        podMeniSettingsPressedButtonDown = 0;
                    }
                }

                //**********************************
                // refresh podMenu settings screen
                // ako nije niti musikica niti musikafx idem refresuj ovaj podMeni_settings sve do OK-a
                menuScript.PodMeniSettingsMusicVolumeChanged();
                // These four run on every frame of state 310, click or not, so changes to the
                // controls apply while the panel is open.
                menuScript.PodMeniSettingsSFXVolumeChanged();
                menuScript.PodMeniSettingsMuteChanged();
                menuScript.PodMeniSettingsFullscreenChanged();

                switch (prosloKliknuto)
                {
                    // IDs 1 and 2 both call ActivePlayerTimedRelaxedModeChanged. The file is
                    // written only when OK (ID 5) is pressed.
                    case 1:     // Timed Mode
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            menuScript.ActivePlayerTimedRelaxedModeChanged();
                        }
                    break;
                    case 2:      // Relaxed Mode
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            menuScript.ActivePlayerTimedRelaxedModeChanged();
                        }
                    break;                   
                    // OK applies the settings, clears the hover, restarts the timer, writes the
                    // timed/relaxed mode to file, and hands off to state 390 for the fade-out.
                    case 5:     // OK nazad u glavni meni   
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            menuScript.PodMeniSettingsOK();
                            menuScript.PodMeniSettingsMouseNotOver();
                            menuScript.PodMeniSettingsPostaviTimeOfAnimationToZero();
                            menuScript.UpisiUFilePromenuModaTimedRelaxedMode();
                            stanjeIgreGameManager = 390;
                        }
                    break;
                    default:
                    break;
                }
            }
            break;
        // Returns to the main menu only after the settings fade-out reports complete.
        case 390:
            {
                bool areAddPlayerFadedIn = menuScript.PodMeniSettingsAnimirajFadeOutElemenata(COLOR_MENI_TEXT, COLOR_MENI_TEXT);
                if (areAddPlayerFadedIn)
                {
                    menuScript.PodMeniSettingsBackToMainMenu();
                    stanjeIgreGameManager = 1;
                }
            }
            break;
        // Fades in the How To Play panel set up by main menu button 4. Input starts in state 410.
        case 400:                       // podMeni
            {
                bool areAddPlayerFadedIn = menuScript.PodMeniHowToPlayAnimirajFadeInElemenata(COLOR_MENI_TEXT, COLOR_MENI_TEXT);
                if (areAddPlayerFadedIn)
                {
                    stanjeIgreGameManager = 410;
                }
            }
            break;
        // How To Play idle state. Only button ID 3 does anything here.
        case 410:
            {
                hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                bool bioMouseOver = false;
                for (int i = 0; i < hits.Length; i++)
                {
                    if ((bioMouseOver == false) && (hits[i].collider != null))
                    {
                        bioMouseOver = menuScript.PodMeniHowToPlayMouseOver(hits[i].collider.gameObject);
                    }
                }
                if (bioMouseOver == false)
                {
                    menuScript.PodMeniHowToPlayMouseNotOver();
                }

                int myIDPressedButtonDown = 0;
                int myIDPressedButtonUp = 0;
                int prosloKliknuto = 0;
                if (Input.GetMouseButtonDown(0))
                {
                    hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    for (int i = 0; i < hits.Length; i++)
                    {
                        if (myIDPressedButtonDown == 0)
                        {
                            myIDPressedButtonDown = menuScript.PodMeniHowToPlayPritisnutoDugme(hits[i].collider.gameObject);
                            podMeniHowToPlayPressedButtonDown = myIDPressedButtonDown;
                        }
                    }
                }
                if (Input.GetMouseButtonUp(0))
                {
                    hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    for (int i = 0; i < hits.Length; i++)
                    {
                        if (myIDPressedButtonUp == 0)
                        {
                            myIDPressedButtonUp = menuScript.PodMeniHowToPlayPritisnutoDugme(hits[i].collider.gameObject);
                            podMeniHowToPlayPressedButtonUp = myIDPressedButtonUp;
                            if (podMeniHowToPlayPressedButtonDown == podMeniHowToPlayPressedButtonUp)
                            {
                                prosloKliknuto = podMeniHowToPlayPressedButtonUp;
                            }
                        }
                    }

                    if (myIDPressedButtonUp == 0)
                    {
                        podMeniHowToPlayPressedButtonUp = 0;
                        podMeniHowToPlayPressedButtonDown = 0;
                    }
                }

                // za sada ne trebaju sem na back to main menu?
                switch (prosloKliknuto)
                {
                    // ID 3 restarts the animation timer and moves to state 490. Any other matched
                    // ID falls to default and the panel stays open.
                    case 3:     // BACK TO MAIN MENU
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            menuScript.PodMeniSettingsMouseNotOver();
                            menuScript.PodMeniHowToPlayPostaviTimeOfAnimationToZero();
                            stanjeIgreGameManager = 490;
                        }
                    break;
                    default:
                    break;
                }
            }
            break;
        // When the fade-out is complete, PodMeniHowToPlayBackToMainMenu runs and control returns
        // to state 1.
        case 490:
            {
                bool areAddPlayerFadedIn = menuScript.PodMeniHowToPlayAnimirajFadeOutElemenata(COLOR_MENI_TEXT, COLOR_MENI_TEXT);
                if (areAddPlayerFadedIn)
                {
                    menuScript.PodMeniHowToPlayBackToMainMenu();
                    stanjeIgreGameManager = 1;
                }
            }
            break;

        // Fades in the main menu Exit confirmation. Input starts in state 910.
        case 900:                       // podMeni
            {
                bool areAddPlayerFadedIn = menuScript.PodMeniExitAnimirajFadeInElemenata(COLOR_MENI_TEXT, COLOR_MENI_TEXT);
                if (areAddPlayerFadedIn)
                {
                    stanjeIgreGameManager = 910;
                }
            }
            break;
        // Exit confirmation idle state. ID 1 quits, ID 2 returns.
        case 910:
            {
                hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                bool bioMouseOver = false;
                for (int i = 0; i < hits.Length; i++)
                {
                    if ((bioMouseOver == false) && (hits[i].collider != null))
                    {
                        bioMouseOver = menuScript.PodMeniExitMouseOver(hits[i].collider.gameObject);
                    }
                }
                if (bioMouseOver == false)
                {
                    menuScript.PodMeniExitMouseNotOver();
                }

                int myIDPressedButtonDown = 0;
                int myIDPressedButtonUp = 0;
                int prosloKliknuto = 0;
                if (Input.GetMouseButtonDown(0))
                {
                    hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    for (int i = 0; i < hits.Length; i++)
                    {
                        if (myIDPressedButtonDown == 0)
                        {
                            myIDPressedButtonDown = menuScript.PodMeniExitPritisnutoDugme(hits[i].collider.gameObject);
                            podMeniExitPressedButtonDown = myIDPressedButtonDown;
                        }
                    }
                }
                if (Input.GetMouseButtonUp(0))
                {
                    hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    for (int i = 0; i < hits.Length; i++)
                    {
                        if (myIDPressedButtonUp == 0)
                        {
                            myIDPressedButtonUp = menuScript.PodMeniExitPritisnutoDugme(hits[i].collider.gameObject);
                            podMeniExitPressedButtonUp = myIDPressedButtonUp;
                            if (podMeniExitPressedButtonDown == podMeniExitPressedButtonUp)
                            {
                                prosloKliknuto = podMeniExitPressedButtonUp;
                            }
                        }
                    }

                    if (myIDPressedButtonUp == 0)
                    {
                        podMeniExitPressedButtonUp = 0;
                        podMeniExitPressedButtonDown = 0;
                    }
                }

                switch (prosloKliknuto)
                {
                    // YES stops both audio sources, lets MenuScript finish with PodMeniExitYes,
                    // and then calls Application.Quit. Unity ignores Application.Quit in the
                    // Editor, so there the state stays 910.
                    case 1:     // YES
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            SoundManager.instance.musicSource.Stop();
                            SoundManager.instance.efxSource.Stop();
                            menuScript.PodMeniExitYes();
                            Application.Quit();                         // izlaz iz programa   
                        }
                        break;
                    // NO restarts the timer and goes to state 990. State 990 fades the panel out
                    // and calls PodMeniExitNo.
                    case 2:     // NO
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            menuScript.PodMeniExitMouseNotOver();
                            menuScript.PodMeniExitPostaviTimeOfAnimationToZero();
                            stanjeIgreGameManager = 990;
                        }
                        break;
                }
            }
            break;
        // PodMeniExitNo runs only after the fade-out is complete, and then the main menu takes
        // clicks again.
        case 990:
            {
                bool areAddPlayerFadedIn = menuScript.PodMeniExitAnimirajFadeOutElemenata(COLOR_MENI_TEXT, COLOR_MENI_TEXT);
                if (areAddPlayerFadedIn)
                {
                    menuScript.PodMeniExitNo();
                    stanjeIgreGameManager = 1;
                }
            }
            break;

        //**************** 20 glavni deo 1. ************************

        case 95000:     // najavljuje mapa scenu
            {
                // Stays in 95000 until the main menu has faded to zero. Only then does it swap the
                // menu for the map in this order: load data, hide the menu and all canvases,
                // activate the map, set up the points, darken.
                bool areMapaFadedOutToNull = menuScript.GlavniMeniFadeOutToZero();
                if (areMapaFadedOutToNull)
                {
                    // Loads the active player's map data again, right before the map becomes
                    // visible.
                    mapaScript.UcitajIzFilePotrebnePodatke(indexAktivnogIgraca);

                    menuScript.GlavniMeniSetTimeOfAnimationToZero();
                    // podesava se boja da je dark
                    menuScript.GlavniMeniDeaktiviraj();
                    // Hides every menu canvas, so none of them keeps catching raycasts while the
                    // map is up.
                    menuScript.DeaktivirajSveKanvase();

                    mapaScript.MapaSetTimeOfAnimationToZero();
                    // podesava se boja da je dark
                    mapaScript.MapaAktiviraj();
                    
                    // slajder i zvezdica su zajedno broj bodova uradjen u mapaScriptu
                    // DA BI MOGAO DA SE URADI FADE IN CALEE drugog nekako se ovde mora IzracunajIPostaviBrojBodova() da se uradi pa posle IzracunajIPostaviSlajdereIZvezdice();
                    mapaScript.IzracunajIPostaviBrojBodova(indexAktivnogIgraca);       // za slajder i zvezdicu
                    // Uses the points that IzracunajIPostaviBrojBodova has just set. Swapping
                    // these two calls would lay out the sliders and stars from stale points.
                    mapaScript.IzracunajIPostaviSlajdereIZvezdice();                          // isto za slajder i zvezdicu
                    // Darkens the map as the starting point of the fade-in in state 95010.
                    mapaScript.MapaZatamni();
                    //
                    stanjeIgreGameManager = 95010;
                }
            }
            break;

        // Does the same swap as 95000, but on a single frame: the main menu is darkened with zeros
        // and hidden at once, without waiting for a fade-out.
        case 95005:     // mapa scena bez fade out glavnog menija
            {
                mapaScript.UcitajIzFilePotrebnePodatke(indexAktivnogIgraca);

                menuScript.GlavniMeniZatamni(TOTALNO_ZATAMNJENJE, TOTALNO_ZATAMNJENJE, TOTALNO_ZATAMNJENJE);
                menuScript.GlavniMeniSetTimeOfAnimationToZero();
                menuScript.GlavniMeniDeaktiviraj();
                menuScript.DeaktivirajSveKanvase();

                mapaScript.MapaSetTimeOfAnimationToZero();
                mapaScript.MapaAktiviraj();

                mapaScript.IzracunajIPostaviBrojBodova(indexAktivnogIgraca);       // za slajder i zvezdicu
                mapaScript.IzracunajIPostaviSlajdereIZvezdice();                          // isto za slajder i zvezdicu
                mapaScript.MapaZatamni();
                //
                stanjeIgreGameManager = 95010;
            }
            break;

        // Reactivates the main menu and darkens it fully. State 95007 then fades it in over the
        // following frames.
        case 95006:     // povratak u glavni meni
            {
                menuScript.GlavniMeniAktiviraj();
                menuScript.GlavniMeniZatamni(TOTALNO_ZATAMNJENJE, TOTALNO_ZATAMNJENJE, TOTALNO_ZATAMNJENJE);
                stanjeIgreGameManager = 95007;
            }
            break;

        // Waits until GlavniMeniFadeIn reports complete, then hands control back to the main menu
        // idle state.
        case 95007:     // glavni meni fade in
            {
                bool isGlavniMeniFadedIn = menuScript.GlavniMeniFadeIn();
                if (isGlavniMeniFadedIn)
                {
                    stanjeIgreGameManager = 1;
                }
            }
            break;
        
        // Fades in all map elements from the darkened start. Once complete, the map takes input in
        // state 95020.
        case 95010: // mapa scena fade in
            {
                bool areMapaFadedIn = mapaScript.MapaFadeInSveElemente();
                if (areMapaFadedIn)
                {
                    stanjeIgreGameManager = 95020;
                }
            }
            break;
        // Map idle state: hover, press/release matching with a -10 sentinel, held-button
        // scrolling, then the Talk, Exit and level-pick checks. PulseAktivniNivo runs at the end
        // of every frame.
        case 95020:     // mapa scena
            {
                hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                bool bioMouseOver = false;
                for (int i = 0; i < hits.Length; i++)
                {
                    if ((bioMouseOver == false) && (hits[i].collider != null))
                    {
                        bioMouseOver = mapaScript.MouseOver(hits[i].collider.gameObject);
                    }
                }
                if (bioMouseOver == false)
                {
                    mapaScript.MouseNotOver();
                }
                //**********
                int myIDPressedButtonDown = -10;
                // Starts at -10 because 0 is a valid level ID. For example, press and release on
                // level 0 give prosloKliknuto = 0, which the range check below accepts.
                int myIDPressedButtonUp = -10;
                int prosloKliknuto = -10;
                if (Input.GetMouseButtonDown(0))
                {
                    hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    for (int i = 0; i < hits.Length; i++)
                    {
                        if (myIDPressedButtonDown == -10)
                        {
                            myIDPressedButtonDown = mapaScript.PritisnutoDugme(hits[i].collider.gameObject);
                            mapaPressedButtonDown = myIDPressedButtonDown;
                        }
                    }
                }
                if (Input.GetMouseButtonUp(0))
                {
                    hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    for (int i = 0; i < hits.Length; i++)
                    {
                        if (myIDPressedButtonUp == -10)
                        {
                            myIDPressedButtonUp = mapaScript.PritisnutoDugme(hits[i].collider.gameObject);
                            mapaPressedButtonUp = myIDPressedButtonUp;
                            if (mapaPressedButtonDown == mapaPressedButtonUp)
                            {
                                prosloKliknuto = mapaPressedButtonUp;
                            }
                        }
                    }

                    // A release off every button resets both fields to the -10 sentinel, not to 0,
                    // so level 0 keeps its meaning.
                    if (myIDPressedButtonUp == -10)
                    {
                        mapaPressedButtonUp = -10;
                        mapaPressedButtonDown = -10;
                    }
                }
                // test za pozadinu 
                if (Input.GetMouseButton(0))
                {
                    // While the button is held, IDs 205 and 206 scroll the map every frame. The
                    // local myIDPressedButtonDown is reused here after the click checks are done,
                    // so the click result is not affected.
                    hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    for (int i = 0; i < hits.Length; i++)
                    {
                        myIDPressedButtonDown = mapaScript.PritisnutoDugme(hits[i].collider.gameObject);
                        if (myIDPressedButtonDown == 205)
                        {
                            mapaScript.PomeriNaGoreEkran();
                        }
                        if (myIDPressedButtonDown == 206)
                        {
                            mapaScript.PomeriNaDoleEkran();
                        }
                    }
                }               
                // Talk (ID 201): resets the press fields, restarts the timer, and refreshes the
                // player index. It then opens the saved-progress popup if a save exists, or goes
                // straight to the fade-out in state 95030.
                if (prosloKliknuto == 201)                // TALK
                {
                    SoundManager.instance.PlaySingle(fxMenuPressedButton);
                    mapaPressedButtonUp = -10;
                    mapaPressedButtonDown = -10;
                    mapaScript.MapaSetTimeOfAnimationToZero();

                    indexAktivnogIgraca = menuScript.VratiIndexAktivnogIgraca();
                    // With saved data, the popup is activated and darkened, and state 95100 fades
                    // it in. Without saved data, the flag is cleared so the level starts fresh.
                    if (mapaScript.PostojeSnimljeniPodaciOIgriUFileu())     // proverava da li je igrac pao negde u polovini level igrice/mini igre
                    {
                        mapaScript.MapaSetTimeOfAnimationProgresIgracaToZero();
                        // podesava se boja da je dark
                        mapaScript.MapaAktivirajProgresIgraca(stringoviZaMapa, FONT_SIZE_MAPA_NASLOV, FONT_SIZE_MAPA_TEXT);
                        mapaScript.MapaZatamniProgresIgraca();
                        stanjeIgreGameManager = 95100;
                    }
                    else                                                    // svakako Popup prati level kada se izabrere na Mapi koji level da ide, Popup mu se ispise za level, zatim side Puzzle Image         
                    {
                        currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame = false;      // za sada svi novi uticu startuju level          
                        stanjeIgreGameManager = 95030;
                    }
                    // Set after the branch, on the same frame. The value is read only on later
                    // frames, in 95030 or 95110. For example, selection 4 gives level 5, which
                    // becomes state 105000.
                    currentPlayerNextLevelToPlayFromMap = mapaScript.currentPlayerIzabraniLevel + 1;      // currentPlayerIzabraniLevel pocinje od nula
                }
                // Exit (ID 209): clears the hover, prepares the map's own Exit panel, and moves to
                // 95900. The map stays active behind the panel.
                if (prosloKliknuto == 209)              // IZLAZ
                {
                    SoundManager.instance.PlaySingle(fxMenuPressedButton);
                    mapaPressedButtonUp = -10;
                    mapaPressedButtonDown = -10;
                    mapaScript.MapaSetTimeOfAnimationToZero();

                    mapaScript.MouseNotOver();

                    mapaScript.PodMeniExitPostaviTimeOfAnimationToZero();
                    // podesava se boja da je dark
                    mapaScript.PodMeniExitAktiviraj(stringoviZaPodMeniExit, FONT_SIZE_POD_MENI_EXIT_NASLOV, FONT_SIZE_POD_MENI_EXIT_TEXT);
                    mapaScript.PodMeniExitZatamni();
                    stanjeIgreGameManager = 95900;
                }
                //*******
                // biranje levela
                if ((prosloKliknuto >= 0) && (prosloKliknuto < UKUPAN_BROJ_NIVOA))
                {
                    // IDs 0 to 119 select that level on the map without leaving this state. Talk
                    // then starts the selected level.
                    SoundManager.instance.PlaySingle(fxMenuPressedButton);
                    mapaPressedButtonUp = -10;
                    mapaPressedButtonDown = -10;
                    mapaScript.PostaviNoviIzabraniLevel(prosloKliknuto);
                }
                // Called on every frame of this state, after the input handling.
                mapaScript.PulseAktivniNivo();
            }
            break;
        // Fades the whole map out. When complete, it hides the map and clears the hover, then
        // jumps to the level state. For example, level 12 gives 100000 + 1000 × 12 = 112000.
        case 95030:
            {
                bool areMapaFadedToZero = mapaScript.MapaFadeOutSveElemente();
                if (areMapaFadedToZero)
                {
                    mapaScript.MapaSetTimeOfAnimationToZero();
                    // podesava se boja da je dark
                    mapaScript.MapaDeaktiviraj();
                    mapaScript.MouseNotOver();

                    //
                    stanjeIgreGameManager = 100000 + 1000 * currentPlayerNextLevelToPlayFromMap;  // koji nivo da igram iz mape levela                                   
                }
            }
            break;
        // Fades in the saved-progress popup with COLOR_MENI_NASLOV for the title and
        // COLOR_MENI_TEXT for the body. When the fade is complete, it clears the map hover and
        // goes to 95110.
        case 95100:         // igrac je pao u polovini rada level igrice ili mini igrice
            {
                bool areMapaFadedIn = mapaScript.MapaFadeInProgresIgraca(COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
                if (areMapaFadedIn)
                {
                    mapaScript.MouseNotOver();

                    stanjeIgreGameManager = 95110;
                }
            }
            break;
        // Progress popup idle state. ID 1 continues the saved game and ID 2 restarts it. Both go
        // straight to the level state without a map fade-out.
        case 95110:         // ono sto se nadje u angamesnapshot.xml 
            {
                hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                bool bioMouseOver = false;
                for (int i = 0; i < hits.Length; i++)
                {
                    if ((bioMouseOver == false) && (hits[i].collider != null))
                    {
                        bioMouseOver = mapaScript.MouseOverProgresIgraca(hits[i].collider.gameObject);
                    }
                }
                if (bioMouseOver == false)
                {
                    mapaScript.MouseNotOverProgresIgraca();
                }

                int myIDPressedButtonDown = 0;
                int myIDPressedButtonUp = 0;
                int prosloKliknuto = 0;
                if (Input.GetMouseButtonDown(0))
                {
                    hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    for (int i = 0; i < hits.Length; i++)
                    {
                        if (myIDPressedButtonDown == 0)
                        {
                            myIDPressedButtonDown = mapaScript.PritisnutoDugmeProgresIgraca(hits[i].collider.gameObject);
                            mapaProgresIgracaPressedButtonDown = myIDPressedButtonDown;
                        }
                    }
                }
                if (Input.GetMouseButtonUp(0))
                {
                    hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    for (int i = 0; i < hits.Length; i++)
                    {
                        if (myIDPressedButtonUp == 0)
                        {
                            myIDPressedButtonUp = mapaScript.PritisnutoDugmeProgresIgraca(hits[i].collider.gameObject);
                            mapaProgresIgracaPressedButtonUp = myIDPressedButtonUp;
                            if (mapaProgresIgracaPressedButtonDown == mapaProgresIgracaPressedButtonUp)
                            {
                                prosloKliknuto = mapaProgresIgracaPressedButtonUp;
                            }
                        }
                    }

                    if (myIDPressedButtonUp == 0)
                    {
                        mapaProgresIgracaPressedButtonUp = 0;
                        mapaProgresIgracaPressedButtonDown = 0;
                    }
                }

                switch (prosloKliknuto)
                {
                    // Continue sets the resume flag to true, hides the map, and sets
                    // ucitanaNovaScena to 0 so the level state is allowed to call LoadScene.
                    case 1:     // CONTINUE igru koju je napravio level igre ili mini igre
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            cheatOnSwitch = 0;
                            mapaPressedButtonUp = -10;
                            mapaPressedButtonDown = -10;
                            currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame = true;

                            mapaScript.MapaSetTimeOfAnimationProgresIgracaToZero();
                            // podesava se boja da je dark
                            mapaScript.MapaDeaktiviraj();
                            stanjeIgreGameManager = 100000 + 1000 * currentPlayerNextLevelToPlayFromMap;
                            //
                            ucitanaNovaScena = 0;                           //- kada je igrac okrenuo novu stranu, pritisneo je mapa level igrice i mini igrice ili ide sa dugmicima MENU i RETVURN
                        }
                        break;
                    // Restart differs from Continue only in setting the resume flag to false. The
                    // same level state is entered.
                    case 2:     // RESTART prethodnu igricu koju je igrao
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            cheatOnSwitch = 0;
                            mapaPressedButtonUp = -10;
                            mapaPressedButtonDown = -10;
                            currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame = false;

                            mapaScript.MapaSetTimeOfAnimationProgresIgracaToZero();
                            // podesava se boja da je dark
                            mapaScript.MapaDeaktiviraj();                            
                            stanjeIgreGameManager = 100000 + 1000 * currentPlayerNextLevelToPlayFromMap;
                            //
                            ucitanaNovaScena = 0;                           //- kada je igrac okrenuo novu stranu, pritisneo je mapa level igrice i mini igrice ili ide sa dugmicima MENU i RETVURN
                        }
                        break;
                }
                // Runs on every frame while the popup is open.
                mapaScript.PulseAktivniNivo();
            }
            break;
        // Fades the progress popup in like 95100, but goes to 95110 without clearing the map hover
        // first.
        case 95120:
            {
                bool areMapaFadedIn = mapaScript.MapaFadeInProgresIgraca(COLOR_MENI_NASLOV, COLOR_MENI_TEXT);
                if (areMapaFadedIn)
                {
                    stanjeIgreGameManager = 95110;
                }
            }
            break;

        // Fades in the Exit panel opened from the map. Input starts in 95910.
        case 95900:         // mapa izmedju level i mini igrica 
            {
                bool areMapaFadedIn = mapaScript.PodMeniExitAnimirajFadeInElemenata(COLOR_MENI_TEXT, COLOR_MENI_TEXT);
                if (areMapaFadedIn)
                {
                    stanjeIgreGameManager = 95910;
                }
            }
            break;
        // Map Exit idle state. It uses the separate podMeniExitIzMape fields and Mapa's Exit
        // methods.
        case 95910:
            {
                hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                bool bioMouseOver = false;
                for (int i = 0; i < hits.Length; i++)
                {
                    if ((bioMouseOver == false) && (hits[i].collider != null))
                    {
                        bioMouseOver = mapaScript.PodMeniExitMouseOver(hits[i].collider.gameObject);
                    }
                }
                if (bioMouseOver == false)
                {
                    mapaScript.PodMeniExitMouseNotOver();
                }

                int myIDPressedButtonDown = 0;
                int myIDPressedButtonUp = 0;
                int prosloKliknuto = 0;
                if (Input.GetMouseButtonDown(0))
                {
                    hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    for (int i = 0; i < hits.Length; i++)
                    {
                        if (myIDPressedButtonDown == 0)
                        {
                            myIDPressedButtonDown = mapaScript.PodMeniExitPritisnutoDugme(hits[i].collider.gameObject);
                            podMeniExitIzMapePressedButtonDown = myIDPressedButtonDown;
                        }
                    }
                }
                if (Input.GetMouseButtonUp(0))
                {
                    hits = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                    for (int i = 0; i < hits.Length; i++)
                    {
                        if (myIDPressedButtonUp == 0)
                        {
                            myIDPressedButtonUp = mapaScript.PodMeniExitPritisnutoDugme(hits[i].collider.gameObject);
                            podMeniExitIzMapePressedButtonUp = myIDPressedButtonUp;
                            if (podMeniExitIzMapePressedButtonDown == podMeniExitIzMapePressedButtonUp)
                            {
                                prosloKliknuto = podMeniExitIzMapePressedButtonUp;
                            }
                        }
                    }

                    if (myIDPressedButtonUp == 0)
                    {
                        podMeniExitIzMapePressedButtonUp = 0;
                        podMeniExitIzMapePressedButtonDown = 0;
                    }
                }

                switch (prosloKliknuto)
                {
                    // YES stops both audio sources, lets Mapa finish with PodMeniExitYes, and then
                    // calls Application.Quit.
                    case 1:     // YES
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            SoundManager.instance.musicSource.Stop();
                            SoundManager.instance.efxSource.Stop();
                            mapaScript.PodMeniExitYes();
                            Application.Quit();                         // izlaz iz programa   
                        }
                        break;
                    // NO restarts the timer. State 95990 fades the panel out and returns to the
                    // map.
                    case 2:     // NO
                        {
                            SoundManager.instance.PlaySingle(fxMenuPressedButton);
                            mapaScript.PodMeniExitMouseNotOver();
                            mapaScript.PodMeniExitPostaviTimeOfAnimationToZero();
                            stanjeIgreGameManager = 95990;
                        }
                        break;
                }
            }
            break;
        // After the fade-out, only the Exit panel is deactivated. The map stays active and returns
        // to input in 95020 without fading in again.
        case 95990:
            {
                bool areMapaFadedIn = mapaScript.PodMeniExitAnimirajFadeOutElemenata(COLOR_MENI_TEXT, COLOR_MENI_TEXT);
                if (areMapaFadedIn)
                {
                    mapaScript.PodMeniExitDeaktiviraj();
                    stanjeIgreGameManager = 95020;
                }
            }
            break;

        //***************** TALK LEVELS *************************

        case 101000:        // 1 LEVEL TALK
            {
                // Every level state from 101000 to 220000 has this shape. LoadScene is called only
                // while ucitanaNovaScena is 0, and the flag is set to 1 first. The load completes
                // on a later frame and Update keeps running this case until then, so the flag
                // blocks repeated requests. Level 1 loads build index 2, as do levels 45 and 89.
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(2);
                }
            }
            break;
        // Level 2 loads build index 3. Levels 14, 26, 38, 50, 62, 74, 86, 98 and 110 load it too,
        // so changing that scene affects ten levels.
        case 102000:        // 2 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(3);
                }
            }
            break;
        // Level 3 loads build index 4, which is shared with levels 41 and 91.
        case 103000:        // 3 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(4);
                }
            }
            break;
        // Level 4 loads build index 5, shared with every twelfth level after it: 16, 28, 40 and so
        // on up to 112.
        case 104000:        // 4 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(5);
                }
            }
            break;
        // Level 5 loads build index 6, which levels 43 and 85 load as well.
        case 105000:        // 5 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(6);
                }
            }
            break;
        // Level 6 loads build index 7, shared with every twelfth level after it, up to 114.
        case 106000:        // 6 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(7);
                }
            }
            break;
        // Level 7 loads build index 8, shared with levels 51 and 97.
        case 107000:        // 7 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(8);
                }
            }
            break;
        // Level 8 loads build index 9, which only level 20 also loads.
        case 108000:        // 8 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(9);
                }
            }
            break;
        // Level 9 loads build index 10, shared with levels 49 and 81.
        case 109000:        // 9 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(10);
                }
            }
            break;
        // Level 10 loads build index 11, shared with every twelfth level after it, up to 118.
        case 110000:        // 10 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(11);
                }
            }
            break;
        // Level 11 loads build index 12, shared with levels 47 and 93. This is the last level in
        // the run where the index equals level + 1.
        case 111000:        // 11 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(12);
                }
            }
            break;
        // Level 12 loads build index 29, the highest index requested here. Every multiple of 12
        // through 120 loads it.
        case 112000:        // 12 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(29);
                }
            }
            break;
        // Level 13 loads build index 13, shared with levels 57 and 83.
        case 113000:        // 13 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(13);
                }
            }
            break;
        // Level 14 = state 114000. It loads build index 3 again, the same scene as level 2.
        case 114000:        // 14 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(3);
                }
            }
            break;
        // Level 15 loads build index 14, shared with levels 53 and 99.
        case 115000:        // 15 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(14);
                }
            }
            break;
        // Level 16 loads build index 5, the scene of levels 4, 28, 40 and the rest of that
        // twelve-level cycle.
        case 116000:        // 16 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(5);
                }
            }
            break;
        // Level 17 loads build index 15, shared with levels 55 and 87.
        case 117000:        // 17 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(15);
                }
            }
            break;
        // Level 18 loads build index 7, part of the cycle that starts at level 6.
        case 118000:        // 18 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(7);
                }
            }
            break;
        // Level 19 loads build index 16, shared with levels 59 and 95.
        case 119000:        // 19 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(16);
                }
            }
            break;
        // Level 20 loads build index 9. Level 8 is the only other level that loads it.
        case 120000:        // 20 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(9);
                }
            }
            break;
        // Level 21 loads build index 17, shared with levels 65 and 115.
        case 121000:        // 21 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(17);
                }
            }
            break;
        // Level 22 loads build index 11, part of the cycle that starts at level 10.
        case 122000:        // 22 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(11);
                }
            }
            break;
        // Level 23 loads build index 18, shared with levels 61 and 113.
        case 123000:        // 23 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(18);
                }
            }
            break;
        // Level 24 loads build index 29, as does every multiple of 12.
        case 124000:        // 24 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(29);
                }
            }
            break;
        // Level 25 loads build index 19, shared with levels 63 and 105.
        case 125000:        // 25 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(19);
                }
            }
            break;
        // Level 26 loads build index 3, part of the cycle that starts at level 2.
        case 126000:        // 26 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(3);
                }
            }
            break;
        // Level 27 loads build index 20, shared with levels 71 and 101.
        case 127000:        // 27 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(20);
                }
            }
            break;
        // Level 28 loads build index 5, part of the cycle that starts at level 4.
        case 128000:        // 28 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(5);
                }
            }
            break;
        // Level 29 loads build index 22, shared with levels 67 and 119. Build index 21 goes to
        // levels 32 and 44 instead.
        case 129000:        // 29 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(22);
                }
            }
            break;
        // Level 30 loads build index 7, part of the cycle that starts at level 6.
        case 130000:        // 30 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(7);
                }
            }
            break;
        // Level 31 loads build index 23, shared with levels 69 and 107.
        case 131000:        // 31 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(23);
                }
            }
            break;
        // Level 32 loads build index 21, which only level 44 also loads. It takes the cycle slot
        // that held index 9 for levels 8 and 20.
        case 132000:        // 32 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(21);
                }
            }
            break;
        // Level 33 loads build index 24, shared with levels 77 and 103.
        case 133000:        // 33 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(24);
                }
            }
            break;
        // Level 34 loads build index 11, part of the cycle that starts at level 10.
        case 134000:        // 34 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(11);
                }
            }
            break;
        // Level 35 loads build index 25, shared with levels 73 and 111.
        case 135000:        // 35 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(25);
                }
            }
            break;
        // Level 36 loads build index 29, as every multiple of 12 does.
        case 136000:        // 36 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(29);
                }
            }
            break;
        // Level 37 loads build index 26, shared with levels 75 and 117.
        case 137000:        // 37 LEVEL TALK
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(26);
                }
            }
            break;
        // Level 38 loads build index 3, part of the cycle that starts at level 2.
        case 138000:        // 38 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(3);
                }
            }
            break;
        // Level 39 loads build index 27, shared with levels 79 and 109. No later odd level
        // requests an index that levels 1 to 39 did not already use.
        case 139000:        // 39 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(27);
                }
            }
            break;
        // Level 40 loads build index 5, part of the cycle that starts at level 4.
        case 140000:        // 40 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(5);
                }
            }
            break;
        // Level 41 loads build index 4, the same scene as level 3.
        case 141000:        // 41 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(4);
                }
            }
            break;
        // Level 42 loads build index 7, part of the cycle that starts at level 6.
        case 142000:        // 42 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(7);
                }
            }
            break;
        // Level 43 loads build index 6, the same scene as level 5.
        case 143000:        // 43 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(6);
                }
            }
            break;
        // Level 44 loads build index 21, as level 32 does. These are the only two levels that use
        // it.
        case 144000:        // 44 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(21);
                }
            }
            break;
        // Level 45 loads build index 2, the same scene as level 1.
        case 145000:        // 45 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(2);
                }
            }
            break;
        // Level 46 loads build index 11, part of the cycle that starts at level 10.
        case 146000:        // 46 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(11);
                }
            }
            break;
        // Level 47 loads build index 12, the same scene as level 11.
        case 147000:        // 47 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(12);
                }
            }
            break;
        // Level 48 loads build index 29, as every multiple of 12 does.
        case 148000:        // 48 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(29);
                }
            }
            break;
        // Level 49 loads build index 10, the same scene as level 9.
        case 149000:        // 49 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(10);
                }
            }
            break;
        // Level 50 loads build index 3, part of the cycle that starts at level 2.
        case 150000:        // 50 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(3);
                }
            }
            break;
        // Level 51 loads build index 8, the same scene as level 7.
        case 151000:        // 51 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(8);
                }
            }
            break;
        // Level 52 loads build index 5, part of the cycle that starts at level 4.
        case 152000:        // 52 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(5);
                }
            }
            break;
        // Level 53 loads build index 14, the same scene as level 15.
        case 153000:        // 53 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(14);
                }
            }
            break;
        // Level 54 loads build index 7, part of the cycle that starts at level 6.
        case 154000:        // 54 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(7);
                }
            }
            break;
        // Level 55 loads build index 15, the same scene as level 17.
        case 155000:        // 55 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(15);
                }
            }
            break;
        // Level 56 loads build index 28 for the first time. Levels 68, 80, 92, 104 and 116 take it
        // in the same cycle slot that held 9 and then 21.
        case 156000:        // 56 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(28);
                }
            }
            break;
        // Level 57 loads build index 13, the same scene as level 13.
        case 157000:        // 57 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(13);
                }
            }
            break;
        // Level 58 loads build index 11, part of the cycle that starts at level 10.
        case 158000:        // 58 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(11);
                }
            }
            break;
        // Level 59 loads build index 16, the same scene as level 19.
        case 159000:        // 59 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(16);
                }
            }
            break;
        // Level 60 loads build index 29, as every multiple of 12 does.
        case 160000:        // 60 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(29);
                }
            }
            break;
        // Level 61 loads build index 18, the same scene as level 23.
        case 161000:        // 61 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(18);
                }
            }
            break;
        // Level 62 loads build index 3, part of the cycle that starts at level 2.
        case 162000:        // 62 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(3);
                }
            }
            break;
        // Level 63 loads build index 19, the same scene as level 25.
        case 163000:        // 63 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(19);
                }
            }
            break;
        // Level 64 loads build index 5, part of the cycle that starts at level 4.
        case 164000:        // 64 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(5);
                }
            }
            break;
        // Level 65 loads build index 17, the same scene as level 21.
        case 165000:        // 65 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(17);
                }
            }
            break;
        // Level 66 loads build index 7, part of the cycle that starts at level 6.
        case 166000:        // 66 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(7);
                }
            }
            break;
        // Level 67 loads build index 22, the same scene as level 29.
        case 167000:        // 67 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(22);
                }
            }
            break;
        // Level 68 loads build index 28, the same scene as level 56.
        case 168000:        // 68 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(28);
                }
            }
            break;
        // Level 69 loads build index 23, the same scene as level 31.
        case 169000:        // 69 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(23);
                }
            }
            break;
        // Level 70 loads build index 11, part of the cycle that starts at level 10.
        case 170000:        // 70 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(11);
                }
            }
            break;
        // Level 71 loads build index 20, the same scene as level 27.
        case 171000:        // 71 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(20);
                }
            }
            break;
        // Level 72 loads build index 29, as every multiple of 12 does.
        case 172000:        // 72 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(29);
                }
            }
            break;
        // Level 73 loads build index 25, the same scene as level 35.
        case 173000:        // 73 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(25);
                }
            }
            break;
        // Level 74 loads build index 3, part of the cycle that starts at level 2.
        case 174000:        // 74 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(3);
                }
            }
            break;
        // Level 75 loads build index 26, the same scene as level 37.
        case 175000:        // 75 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(26);
                }
            }
            break;
        // Level 76 loads build index 5, part of the cycle that starts at level 4.
        case 176000:        // 76 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(5);
                }
            }
            break;
        // Level 77 loads build index 24, the same scene as level 33.
        case 177000:        // 77 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(24);
                }
            }
            break;
        // Level 78 loads build index 7, part of the cycle that starts at level 6.
        case 178000:        // 78 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(7);
                }
            }
            break;
        // Level 79 loads build index 27, the same scene as level 39.
        case 179000:        // 79 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(27);
                }
            }
            break;
        // Level 80 loads build index 28, as levels 56 and 68 do.
        case 180000:        // 80 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(28);
                }
            }
            break;
        // Level 81 loads build index 10, the same scene as levels 9 and 49.
        case 181000:        // 81 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(10);
                }
            }
            break;
        // Level 82 loads build index 11, part of the cycle that starts at level 10.
        case 182000:        // 82 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(11);
                }
            }
            break;
        // Level 83 loads build index 13, the same scene as levels 13 and 57.
        case 183000:        // 83 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(13);
                }
            }
            break;
        // Level 84 loads build index 29, as every multiple of 12 does.
        case 184000:        // 84 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(29);
                }
            }
            break;
        // Level 85 loads build index 6, the same scene as levels 5 and 43.
        case 185000:        // 85 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(6);
                }
            }
            break;
        // Level 86 loads build index 3, part of the cycle that starts at level 2.
        case 186000:        // 86 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(3);
                }
            }
            break;
        // Level 87 loads build index 15, the same scene as levels 17 and 55.
        case 187000:        // 87 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(15);
                }
            }
            break;
        // Level 88 loads build index 5, part of the cycle that starts at level 4.
        case 188000:        // 88 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(5);
                }
            }
            break;
        // Level 89 loads build index 2, the same scene as levels 1 and 45.
        case 189000:        // 89 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(2);
                }
            }
            break;
        // Level 90 loads build index 7, part of the cycle that starts at level 6.
        case 190000:        // 90 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(7);
                }
            }
            break;
        // Level 91 loads build index 4, the same scene as levels 3 and 41.
        case 191000:        // 91 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(4);
                }
            }
            break;
        // Level 92 loads build index 28, as levels 56, 68 and 80 do.
        case 192000:        // 92 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(28);
                }
            }
            break;
        // Level 93 loads build index 12, the same scene as levels 11 and 47.
        case 193000:        // 93 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(12);
                }
            }
            break;
        // Level 94 loads build index 11, part of the cycle that starts at level 10.
        case 194000:        // 94 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(11);
                }
            }
            break;
        // Level 95 loads build index 16, the same scene as levels 19 and 59.
        case 195000:        // 95 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(16);
                }
            }
            break;
        // Level 96 loads build index 29, as every multiple of 12 does.
        case 196000:        // 96 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(29);
                }
            }
            break;
        // Level 97 loads build index 8, the same scene as levels 7 and 51.
        case 197000:        // 97 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(8);
                }
            }
            break;
        // Level 98 loads build index 3, part of the cycle that starts at level 2.
        case 198000:        // 98 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(3);
                }
            }
            break;
        // Level 99 loads build index 14, the same scene as levels 15 and 53.
        case 199000:        // 99 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(14);
                }
            }
            break;
        // Level 100 = state 200000. It loads build index 5, part of the cycle that starts at level
        // 4.
        case 200000:        // 100 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(5);
                }
            }
            break;
        // Level 101 loads build index 20, the same scene as levels 27 and 71.
        case 201000:        // 101 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(20);
                }
            }
            break;
        // Level 102 loads build index 7, part of the cycle that starts at level 6.
        case 202000:        // 102 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(7);
                }
            }
            break;
        // Level 103 loads build index 24, the same scene as levels 33 and 77.
        case 203000:        // 103 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(24);
                }
            }
            break;
        // Level 104 loads build index 28, as the other levels in the cycle slot starting at level
        // 56 do.
        case 204000:        // 104 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(28);
                }
            }
            break;
        // Level 105 loads build index 19, the same scene as levels 25 and 63.
        case 205000:        // 105 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(19);
                }
            }
            break;
        // Level 106 loads build index 11, part of the cycle that starts at level 10.
        case 206000:        // 106 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(11);
                }
            }
            break;
        // Level 107 loads build index 23, the same scene as levels 31 and 69.
        case 207000:        // 107 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(23);
                }
            }
            break;
        // Level 108 loads build index 29, as every multiple of 12 does.
        case 208000:        // 108 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(29);
                }
            }
            break;
        // Level 109 loads build index 27, the same scene as levels 39 and 79.
        case 209000:        // 109 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(27);
                }
            }
            break;
        // Level 110 loads build index 3, the last level in the cycle that starts at level 2.
        case 210000:        // 110 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(3);
                }
            }
            break;
        // Level 111 loads build index 25, the same scene as levels 35 and 73.
        case 211000:        // 111 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(25);
                }
            }
            break;
        // Level 112 loads build index 5, the last level in the cycle that starts at level 4.
        case 212000:        // 112 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(5);
                }
            }
            break;
        // Level 113 loads build index 18, the same scene as levels 23 and 61.
        case 213000:        // 113 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(18);
                }
            }
            break;
        // Level 114 loads build index 7, the last level in the cycle that starts at level 6.
        case 214000:        // 114 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(7);
                }
            }
            break;
        // Level 115 loads build index 17, the same scene as levels 21 and 65.
        case 215000:        // 115 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(17);
                }
            }
            break;
        // Level 116 loads build index 28, the last of the six levels that use it.
        case 216000:        // 116 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(28);
                }
            }
            break;
        // Level 117 loads build index 26, the same scene as levels 37 and 75.
        case 217000:        // 117 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(26);
                }
            }
            break;
        // Level 118 loads build index 11, the last level in the cycle that starts at level 10.
        case 218000:        // 118 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(11);
                }
            }
            break;
        // Level 119 loads build index 22, the same scene as levels 29 and 67.
        case 219000:        // 119 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(22);
                }
            }
            break;
        // Level 120 = 100000 + 1000 × 120 is the highest level state. UKUPAN_BROJ_NIVOA caps map
        // picks at index 119, so the level number stays within 1 to 120.
        case 220000:        // 120 LEVEL TALK 
            {
                if (ucitanaNovaScena == 0)
                {
                    ucitanaNovaScena = 1;
                    SceneManager.LoadScene(29);
                }
            }
            break;

        // Any state with no case, including 0 and level numbers past 120, does nothing on this
        // frame. The state keeps its value.
        default:
            break;
        }
	}
}
