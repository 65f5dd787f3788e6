using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Ono sto dele LevelManagerScript i MiniGameManagerScript: podaci koji se uzimaju iz GameManager-a
/// i vracaju mu, tekstovi i boje dijaloga, zatamnjenja, pracenje velicine ekrana i dbgText.
/// Masina stanja scene je ObradiStanje podklase.
/// </summary>
public abstract class ZajednickiManagerScript : MonoBehaviour
{
	// Ovde dajem ovakav pristup (dosta po uzoru na GameManager).
	public static ZajednickiManagerScript instance;

	public AdjustScreen adjustScreenScript;

	public Text dbgText;

	public AudioClip backgroundMusicLevel;
	public AudioClip fxMenuPressedButton;

	public LevelTimedRelaxedModeScript levelTimedRelaxedModeScript;

	protected const int MAX_BROJ_REDOVA_MENIJA = 10;
	protected const int FONT_SIZE_MENI_NASLOV = 60;
	protected const int FONT_SIZE_MENI_TEXT = 48;

	public string[] stringoviZaLeaveCurrentLevel = new string[MAX_BROJ_REDOVA_MENIJA];
	public string[] stringoviZaRoundFinished = new string[MAX_BROJ_REDOVA_MENIJA];
	public string[] stringoviZaRelaxedMode = new string[MAX_BROJ_REDOVA_MENIJA];
	public string[] stringoviZaObjasnjenjePrviNivo = new string[MAX_BROJ_REDOVA_MENIJA];

	public Color COLOR_MENI_NASLOV = new Color(0.8f, 0f, 0f, 1f);
	public Color COLOR_MENI_TEXT = new Color(1f, 1f, 1f, 1f);

	public bool cheatOn;
	public int cheatOnSwitch;

	// Sledeci parametri su prosledjeni iz GameManager-a.
	public int indexAktivnogIgraca;
	public int currentPlayerNextLevelToPlayFromMap;
	public bool currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame;
	public int CURRENT_PLAYER_VREME_AKTIVIRANJA_WATCH_OUT = 41;

	public bool fullscreen;

	protected const float MAX_OSVETLJENJE = 1f;
	protected const float VREDNOST_ZATAMNJENJA_DA_SE_VIDI_NESTO = 0.3f;
	protected const float TOTALNO_ZATAMNJENJE = 0f;

	public int lastScreenWidth;
	public int lastScreenHeight;
	public int count;
	public int stanjeIgreGameManager = 1;

	protected RaycastHit2D[] hits;

	public int dijalogPressedButtonDown;

	// Povezuje klasu nivoa, postavlja pocetno stanje i priprema nivo ugasen; prvi Update ga pokrece
	// sa podacima igraca.
	protected abstract void InitGame ();

	// Jedan frejm masine stanja scene.
	protected abstract void ObradiStanje ();

	void Awake () 
	{
		if (instance == null)
			instance = this;
		else if (instance != this)
			Destroy(gameObject);

		stanjeIgreGameManager = 0;

		adjustScreenScript = GetComponent("AdjustScreen") as AdjustScreen;

		dbgText.text = " ";

		SoundManager.instance.PlayBackground (backgroundMusicLevel);

		adjustScreenScript.InicijalizujPodatke ();

		InitGame ();
	}

	void Update () 
	{
		count++;

		fullscreen = Screen.fullScreen;
		if (!fullscreen && adjustScreenScript.UpdateData ())
		{
			lastScreenWidth = adjustScreenScript.VratiSirinuEkrana ();
			lastScreenHeight = adjustScreenScript.VratiVisinuEkrana ();
			count = 0;
		}

		dbgText.text = System.Convert.ToString (stanjeIgreGameManager);

		ObradiStanje ();
	}

	// Pogodci pod misem.
	protected virtual RaycastHit2D[] Pogodci()
	{
		return Physics2D.RaycastAll (Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
	}

	/// <summary>
	/// Jedan frejm dijaloga: mouse over i klik. Vraca dugme na kome su i pritisak i otpustanje
	/// (0 - nista nije kliknuto); izbor pusta zvuk dugmeta i gasi mouse over.
	/// </summary>
	protected int DugmeDijaloga(System.Func<GameObject, bool> mouseOver, System.Action mouseNotOver, System.Func<GameObject, int> pritisnutoDugme)
	{
		hits = Pogodci ();
		bool jaOverSomeGameObjectsLocal = false;
		for (int i = 0; i < hits.Length; i++) 
		{
			if(!jaOverSomeGameObjectsLocal && hits[i].collider != null)
				jaOverSomeGameObjectsLocal = mouseOver (hits[i].collider.gameObject);
		}

		if (!jaOverSomeGameObjectsLocal)
		{
			mouseNotOver ();
		}

		int pressedButtonUpLocal = 0;

		if (Input.GetMouseButtonDown(0))
		{
			dijalogPressedButtonDown = 0;
			for (int i = 0; i < hits.Length; i++) 
			{
				if(dijalogPressedButtonDown == 0)
					dijalogPressedButtonDown = pritisnutoDugme (hits[i].collider.gameObject);
			}
		}

		if (Input.GetMouseButtonUp(0))
		{
			int dijalogPressedButtonUp = 0;
			for (int i = 0; i < hits.Length; i++) 
			{
				if(dijalogPressedButtonUp == 0)
					dijalogPressedButtonUp = pritisnutoDugme (hits[i].collider.gameObject);
			}

			if(dijalogPressedButtonUp != 0 && dijalogPressedButtonDown == dijalogPressedButtonUp)
			{
				pressedButtonUpLocal = dijalogPressedButtonUp;
				SoundManager.instance.PlaySingle(fxMenuPressedButton);
				mouseNotOver ();
			}
			dijalogPressedButtonDown = 0;
		}

		return pressedButtonUpLocal;
	}

	/// <summary>
	/// Podaci igraca i tekstovi dijaloga iz GameManager-a; podklasa dodaje tekstove svojih dijaloga
	/// i stringove koje prikazuje njena klasa.
	/// </summary>
	public virtual void UzmiPodatkeIzGameManager()
	{
		currentPlayerNextLevelToPlayFromMap = GameManager.currentPlayerNextLevelToPlayFromMap;
		currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame = GameManager.currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame;

		cheatOn = GameManager.cheatOn;
		GameManager.cheatOnSwitch = 0;
		cheatOnSwitch = 0;

		indexAktivnogIgraca = GameManager.indexAktivnogIgraca;

		CURRENT_PLAYER_VREME_AKTIVIRANJA_WATCH_OUT = GameManager.CURRENT_PLAYER_VREME_AKTIVIRANJA_WATCH_OUT;

		for (int i = 0; i < MAX_BROJ_REDOVA_MENIJA; i++) 
		{
			stringoviZaLeaveCurrentLevel[i] = GameManager.stringoviZaLeaveCurrentLevel[i];
			stringoviZaRoundFinished[i] = GameManager.stringoviZaRoundFinished[i];
			stringoviZaRelaxedMode[i] = GameManager.stringoviZaRelaxedMode[i];
		}
	}

	public void VratiPodatkeUGameManager()
	{
		GameManager.currentPlayerNextLevelToPlayFromMap = currentPlayerNextLevelToPlayFromMap;
		GameManager.currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame = currentPlayerZeliDaNastaviPrethodnoSnimljeniLevelIliMiniGame;
		GameManager.cheatOn = cheatOn;
		GameManager.cheatOnSwitch = 0;
		GameManager.indexAktivnogIgraca = indexAktivnogIgraca;
	}
}
