/*
 * Drives three overlay panels: a timed/relaxed mode screen, a skip screen with Skip and Resume
 * buttons, and a first-level explanation with an OK button. It also keeps two per-player flags in
 * a save file. Each panel's Aktiviraj method enables its objects and fills the ten shared
 * textUMeniju slots, Zatamni sets them to transparent black, and LevelFadeIn and LevelFadeOut are
 * then called each frame until they return true. Both fades of a panel add to one private timer,
 * so that timer has to be back at zero before each fade. The file methods read
 * Player{index+1}.text under Application.persistentDataPath and replace single characters by
 * position.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using UnityEngine.SceneManagement;

public partial class MiniGame01 : MonoBehaviour
{








	// Timed/Relaxed Mode

	// fade-in i fade-out Relaxed Mode-a
	private float timeOfAnimationRelaxedMode = 0;


	// Skip Meni - velicine koordinata ekrana
	// fade-in i fade-out Skip Menu-ja
	private float timeOfAnimationSkip = 0;



	// Posebna mustra za Skip dugme i za Resume dugme u Skip meniju



	



	// Prvi Nivo

	// fade-in i fade-out za Prvi Nivo
	private float timeOfAnimationObjasnjenjePrviNivo = 0;
	









	/// <summary>
	/// Fade-in for the relaxed-mode panel, called once per frame. Visibility v = elapsed/0.25,
	/// capped at 1, so the fade lasts a quarter second: after 0.1 s, v is 0.4. Sprites get color
	/// (v, v, v, v), so they brighten from black while becoming opaque. The passed title and body
	/// colors are scaled by v in all four channels. Returns true once the timer passes 0.25, by
	/// which time v is already 1.
	/// </summary>
	public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText){

		bool Vracena_Vrednost = false;
		
		// The timer is shared with LevelFadeOutRelaxedMode and only grows here, so a fade starts
		// over only after the timer is set back to zero. A fade-out that starts from a timer still
		// above 0.25 goes straight to invisible and returns true on its first frame.
		timeOfAnimationRelaxedMode += Time.deltaTime;
		
		float vidljivost_Relaxed_Mode_Meni = timeOfAnimationRelaxedMode / 0.25f;
		if (vidljivost_Relaxed_Mode_Meni > 1) {
			vidljivost_Relaxed_Mode_Meni = 1;
		}
		float vidljivostComponentsRelaxedMode = vidljivost_Relaxed_Mode_Meni;
		// The check uses the raw timer, not v, so the frame where the timer is exactly 0.25 (v
		// exactly 1) still returns false and the caller draws one more frame.
		if (timeOfAnimationRelaxedMode > 0.25f) {
			Vracena_Vrednost = true;
		}
		
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color (vidljivost_Relaxed_Mode_Meni, vidljivost_Relaxed_Mode_Meni, vidljivost_Relaxed_Mode_Meni, vidljivostComponentsRelaxedMode);
		
		
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color (vidljivost_Relaxed_Mode_Meni, vidljivost_Relaxed_Mode_Meni, vidljivost_Relaxed_Mode_Meni, vidljivostComponentsRelaxedMode);


		// Images are looked up on every frame, so children added or removed under
		// slikaZaLevelTimedRelaxedMode during the fade are picked up; the shared images field is
		// left holding this panel's images.
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach (Image image in images) {
			image.color = new Color(vidljivost_Relaxed_Mode_Meni, vidljivost_Relaxed_Mode_Meni, vidljivost_Relaxed_Mode_Meni, vidljivostComponentsRelaxedMode);
		}
		
		float r, g, b, a;
		r = zavrsniColorNaslov.r * vidljivost_Relaxed_Mode_Meni;
		g = zavrsniColorNaslov.g * vidljivost_Relaxed_Mode_Meni;
		b = zavrsniColorNaslov.b * vidljivost_Relaxed_Mode_Meni;
		a = zavrsniColorNaslov.a * vidljivostComponentsRelaxedMode;
		textUMeniju[0].color = new Color(r, g, b, a);				// Naslov
		// Slot 0 gets the title color and slots 1 to 9 the body color; textUMeniju must hold at
		// least ten entries.
		for (int i = 1; i < 10; i++) {
			r = zavrsniKolorText.r * vidljivost_Relaxed_Mode_Meni;
			g = zavrsniKolorText.g * vidljivost_Relaxed_Mode_Meni;
			b = zavrsniKolorText.b * vidljivost_Relaxed_Mode_Meni;
			a = zavrsniKolorText.a * vidljivostComponentsRelaxedMode;
			textUMeniju[i].color = new Color(r, g, b, a);		// text
		}

		return Vracena_Vrednost;

	} // public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)

	/// <summary>
	/// Mirror of the fade-in: v = 1 - elapsed/0.25, floored at 0. For example, 0.1 s gives 0.6 and
	/// 0.3 s gives 0. It uses the same timer as the fade-in, so zero the timer after the fade-in
	/// finishes. Otherwise the fade-out begins already invisible. Returns true once the timer
	/// exceeds 0.25.
	/// </summary>
	public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText){
		
		bool Vracena_Vrednost = false;
		
		timeOfAnimationRelaxedMode += Time.deltaTime;
		
		float vidljivost_Relaxed_Mode_Meni = 1f - timeOfAnimationRelaxedMode / 0.25f;
		if (vidljivost_Relaxed_Mode_Meni < 0) {
			vidljivost_Relaxed_Mode_Meni = 0;
		}
		float vidljivostComponentsRelaxedMode = vidljivost_Relaxed_Mode_Meni;
		if (timeOfAnimationRelaxedMode > 0.25f) {
			Vracena_Vrednost = true;
		}
		
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color (vidljivost_Relaxed_Mode_Meni, vidljivost_Relaxed_Mode_Meni, vidljivost_Relaxed_Mode_Meni, vidljivostComponentsRelaxedMode);
		
		
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color (vidljivost_Relaxed_Mode_Meni, vidljivost_Relaxed_Mode_Meni, vidljivost_Relaxed_Mode_Meni, vidljivostComponentsRelaxedMode);

		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach (Image image in images) {
			image.color = new Color(vidljivost_Relaxed_Mode_Meni, vidljivost_Relaxed_Mode_Meni, vidljivost_Relaxed_Mode_Meni, vidljivostComponentsRelaxedMode);
		}
		
		
		float r, g, b, a;
		r = zavrsniColorNaslov.r * vidljivost_Relaxed_Mode_Meni;
		g = zavrsniColorNaslov.g * vidljivost_Relaxed_Mode_Meni;
		b = zavrsniColorNaslov.b * vidljivost_Relaxed_Mode_Meni;
		a = zavrsniColorNaslov.a * vidljivostComponentsRelaxedMode; 
		textUMeniju[0].color = new Color(r, g, b, a);				// Naslov
		for (int i = 1; i < 10; i++) {
			r = zavrsniKolorText.r * vidljivost_Relaxed_Mode_Meni;
			g = zavrsniKolorText.g * vidljivost_Relaxed_Mode_Meni;
			b = zavrsniKolorText.b * vidljivost_Relaxed_Mode_Meni;
			a = zavrsniKolorText.a * vidljivostComponentsRelaxedMode;
			textUMeniju[i].color = new Color(r, g, b, a);		// text
		}
		
		return Vracena_Vrednost;
		
	} // public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)

	/// <summary>
	/// Switches the relaxed-mode objects on and loads the shared text slots. stringoviRelaxedMode
	/// needs at least ten entries, or the loop throws IndexOutOfRangeException. Index 0 takes the
	/// title font size and the rest take the body size. Colors are left as they were;
	/// ZatamniRelaxedMode resets them to transparent black.
	/// </summary>
	public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText){
		
		relaxedModePozadina.SetActive(true);
		
		relaxedModeOK.SetActive(true);
		
		slikaZaLevelTimedRelaxedMode.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);

		
		for (int i = 0; i < 10; i++) {
			textUMeniju[i].text = stringoviRelaxedMode[i];
			if (i == 0) {
				textUMeniju[i].fontSize = fontSizeNaslov;
			} else {
				textUMeniju[i].fontSize = fontSizeText;
			}
		}
		
		

		textUMeniju[0].transform.localPosition = new Vector3 (587f, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1f);		// 587 je da bi difoltno bio centriran redak koji izlazi iz ekrana (ako je neka duza recenica)
		// Rows 1 to 4 step down from y 200 to y 0 in local space, while the title and row 5 take
		// their positions from constants.
		textUMeniju[1].transform.localPosition = new Vector3 (587f, 200, 1);
		textUMeniju[2].transform.localPosition = new Vector3 (587f, 140, 1);
		textUMeniju[3].transform.localPosition = new Vector3 (587f, 60, 1);
		textUMeniju[4].transform.localPosition = new Vector3 (587f, 0, 1);
		textUMeniju[5].transform.localPosition = new Vector3 (RELAXED_MODE_PETI_RED_KOORDINATA_X, RELAXED_MODE_PETI_RED_KOORDINATA_Y, 1);

		// Slots 6 to 9 have no place in this layout and are all put at the local origin, on top of
		// each other.
		textUMeniju[6].transform.localPosition = new Vector3 (0f, 0, 1);
		textUMeniju[7].transform.localPosition = new Vector3 (0f, 0, 1);
		textUMeniju[8].transform.localPosition = new Vector3 (0f, 0, 1);

		textUMeniju[9].transform.localPosition = new Vector3 (0f, 0, 1);

	} // public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText)


	/// <summary>
	/// Turns off the same four objects that AktivirajRelaxedMode turned on, including
	/// slikaZaMenijeULevelu. The skip and first-level panels also toggle that object, so this hides
	/// it for them too. Text slots keep their content and colors.
	/// </summary>
	public void DeaktivirajRelaxedMode()
	{
		relaxedModePozadina.SetActive(false);
		
		relaxedModeOK.SetActive(false);

		slikaZaLevelTimedRelaxedMode.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		
	} // public void DeaktivirajRelaxedMode()
	
	
	/// <summary>
	/// Sets every part of the panel to transparent black, the state the fade-in starts from at v =
	/// 0 and the fade-out ends at. The panel can then be activated without showing at old colors
	/// before it fades in. The timer is not touched.
	/// </summary>
	public void ZatamniRelaxedMode() {
		
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color (0,0,0, 0);
		
		
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color (0,0,0, 0);

		
		
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach (Image image in images) {
			image.color = new Color(0, 0, 0, 0);
		}
		

		for (int i = 0; i < 10; i++) {
			textUMeniju[i].color = new Color(0, 0, 0, 0);
		}

	} // public void ZatamniRelaxedMode()




	/// <summary>
	/// Copies the toggle into currentPlayerTimedRelaxedMode, 1 for on and 0 for off, but only while
	/// levelTimedRelaxedModeScript reports submitted; otherwise the previous value stays.
	/// UpisiUFilePromenuModaTimedRelaxedMode saves this value, so this update has to run before it.
	/// </summary>
	public void CurrentPlayerTimedRelaxedModeUpdate(){
		
		if (levelTimedRelaxedModeScript.submitted) {
			
			if (levelTimedRelaxedModeToggle.isOn) {
				currentPlayerTimedRelaxedMode = 1;
			} else {
				currentPlayerTimedRelaxedMode = 0;
			}
			
		}
		
	} // public void CurrentPlayerTimedRelaxedModeUpdate()	
	
	
	
	/// <summary>
	/// Hover handling for the skip panel. When the hit object is one of the two buttons, that
	/// button gets sprite 1 from its pattern array and the other gets sprite 0, so only one is
	/// highlighted, and the method returns true. For any other object nothing changes and it
	/// returns false; MouseNotOverSkip puts both back to sprite 0.
	/// </summary>
	public bool MouseOverSkip(GameObject pogodjeniObjekat) {
		
		bool Vracena_Vrednost = false;
		
		
		
		if (skipSkip == pogodjeniObjekat) {
			skipSkip.GetComponent<SpriteRenderer>().sprite = mustraSkipSkip [1].GetComponent<SpriteRenderer>().sprite;
			skipResume.GetComponent<SpriteRenderer>().sprite = mustraSkipResume [0].GetComponent<SpriteRenderer>().sprite;
			Vracena_Vrednost = true;
		}
		if (skipResume == pogodjeniObjekat) {
			skipSkip.GetComponent<SpriteRenderer>().sprite = mustraSkipSkip [0].GetComponent<SpriteRenderer>().sprite;
			skipResume.GetComponent<SpriteRenderer>().sprite = mustraSkipResume [1].GetComponent<SpriteRenderer>().sprite;
			Vracena_Vrednost = true;
		}

		
		return Vracena_Vrednost;
	}
	
	public void MouseNotOverSkip() {
		
		skipSkip.GetComponent<SpriteRenderer>().sprite = mustraSkipSkip [0].GetComponent<SpriteRenderer>().sprite;
		skipResume.GetComponent<SpriteRenderer>().sprite = mustraSkipResume [0].GetComponent<SpriteRenderer>().sprite;

	}	
	
	/// <summary>
	/// Maps the hit object to a button code: 0 for neither, 1 for Skip, 2 for Resume. Both checks
	/// always run, so if the two fields held the same object, the result would be 2.
	/// </summary>
	public int PritisnutoDugmeSkip(GameObject pogodjeniObjekat) {
		
		int Vracena_Vrednost = 0;
		
		if (skipSkip == pogodjeniObjekat) {
			Vracena_Vrednost = 1;
		}

		if (skipResume == pogodjeniObjekat) {
			Vracena_Vrednost = 2;
		}
		return Vracena_Vrednost;
	}
	
	/// <summary>
	/// Rewinds the skip timer. This is needed before each fade-in and each fade-out, because both
	/// fades add to the timer.
	/// </summary>
	public void SetTimeOfAnimationSkipToZero() {
		timeOfAnimationSkip = 0;
	}
	
	/// <summary>
	/// Uses the same quarter-second ramp, v = elapsed/0.25 capped at 1, applied to the skip
	/// background and both buttons. Text alpha is scaled by v directly, which equals
	/// vidljivostComponentsPauseMeni anyway. Returns true once the timer passes 0.25.
	/// </summary>
	public bool LevelFadeInSkip(Color zavrsniColorNaslov, Color zavrsniKolorText){
		
		bool Vracena_Vrednost = false;
		
		timeOfAnimationSkip += Time.deltaTime;
		
		float vidljivostPauseMeni = timeOfAnimationSkip / 0.25f;
		if (vidljivostPauseMeni > 1) {
			vidljivostPauseMeni = 1;
		}
		float vidljivostComponentsPauseMeni = vidljivostPauseMeni;
		if (timeOfAnimationSkip > 0.25f) {
			Vracena_Vrednost = true;
		}
		
		// The buttons are tinted through their Renderer material, while MouseOverSkip swaps their
		// sprite, so hover state and fade level change independently.
		skipPozadina.GetComponent<Renderer>().material.color = new Color (vidljivostPauseMeni, vidljivostPauseMeni, vidljivostPauseMeni, vidljivostComponentsPauseMeni);
		
		
		skipSkip.GetComponent<Renderer>().material.color = new Color (vidljivostPauseMeni, vidljivostPauseMeni, vidljivostPauseMeni, vidljivostComponentsPauseMeni);
		skipResume.GetComponent<Renderer>().material.color = new Color (vidljivostPauseMeni, vidljivostPauseMeni, vidljivostPauseMeni, vidljivostComponentsPauseMeni);
		
		float r, g, b, a;
		r = zavrsniColorNaslov.r * vidljivostPauseMeni;
		g = zavrsniColorNaslov.g * vidljivostPauseMeni;
		b = zavrsniColorNaslov.b * vidljivostPauseMeni;
		a = zavrsniColorNaslov.a * vidljivostPauseMeni;
		textUMeniju[0].color = new Color(r, g, b, a);				// Naslov
		for (int i = 1; i < 10; i++) {
			r = zavrsniKolorText.r * vidljivostPauseMeni;
			g = zavrsniKolorText.g * vidljivostPauseMeni;
			b = zavrsniKolorText.b * vidljivostPauseMeni;
			a = zavrsniKolorText.a * vidljivostPauseMeni;
			textUMeniju[i].color = new Color(r, g, b, a);		// text
		}
		
		return Vracena_Vrednost;
		
	} // public bool LevelFadeInSkip(Color zavrsniColorNaslov, Color zavrsniKolorText)
	
	/// <summary>
	/// Fade-out of the skip panel: v = 1 - elapsed/0.25, floored at 0, so after 0.2 s v is 0.2.
	/// Call SetTimeOfAnimationSkipToZero first; otherwise a timer left above 0.25 by the fade-in
	/// makes this finish on its first frame.
	/// </summary>
	public bool LevelFadeOutSkip(Color zavrsniColorNaslov, Color zavrsniKolorText){
		
		bool Vracena_Vrednost = false;
		
		timeOfAnimationSkip += Time.deltaTime;
		
		float vidljivostPauseMeni = 1f - timeOfAnimationSkip / 0.25f;
		if (vidljivostPauseMeni < 0) {
			vidljivostPauseMeni = 0;
		}
		float vidljivostComponentsPauseMeni = vidljivostPauseMeni;
		if (timeOfAnimationSkip > 0.25f) {
			Vracena_Vrednost = true;
		}
		
		skipPozadina.GetComponent<Renderer>().material.color = new Color (vidljivostPauseMeni, vidljivostPauseMeni, vidljivostPauseMeni, vidljivostComponentsPauseMeni);
		

		skipSkip.GetComponent<Renderer>().material.color = new Color (vidljivostPauseMeni, vidljivostPauseMeni, vidljivostPauseMeni, vidljivostComponentsPauseMeni);
		skipResume.GetComponent<Renderer>().material.color = new Color (vidljivostPauseMeni, vidljivostPauseMeni, vidljivostPauseMeni, vidljivostComponentsPauseMeni);
		
		
		float r, g, b, a;
		r = zavrsniColorNaslov.r * vidljivostPauseMeni;
		g = zavrsniColorNaslov.g * vidljivostPauseMeni;
		b = zavrsniColorNaslov.b * vidljivostPauseMeni;
		a = zavrsniColorNaslov.a * vidljivostPauseMeni; 
		textUMeniju[0].color = new Color(r, g, b, a);				// Naslov
		for (int i = 1; i < 10; i++) {
			r = zavrsniKolorText.r * vidljivostPauseMeni;
			g = zavrsniKolorText.g * vidljivostPauseMeni;
			b = zavrsniKolorText.b * vidljivostPauseMeni;
			a = zavrsniKolorText.a * vidljivostPauseMeni;
			textUMeniju[i].color = new Color(r, g, b, a);		// text
		}
		
		return Vracena_Vrednost;
		
	} // public bool LevelFadeOutSkip(Color zavrsniColorNaslov, Color zavrsniKolorText)
	

	/// <summary>
	/// Prepares the skip panel by enabling the background, both buttons and the shared
	/// slikaZaMenijeULevelu, then loading ten strings and font sizes into textUMeniju. Every row is
	/// centred at x 0 and only rows 0 to 3 get their own height, but the array still needs ten
	/// entries.
	/// </summary>
	public void AktivirajSkip(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText){
		
		skipPozadina.SetActive(true);
		
		skipSkip.SetActive(true);
		skipResume.SetActive(true);
		
		slikaZaMenijeULevelu.SetActive(true);
		
		

		for (int i = 0; i < 10; i++) {
			textUMeniju[i].text = stringoviZaTimesUp[i];
			if (i == 0) {
				textUMeniju[i].fontSize = fontSizeNaslov;
			} else {
				textUMeniju[i].fontSize = fontSizeText;
			}
		}
		
		
		textUMeniju[0].transform.localPosition = new Vector3 (0f, SKIP_MENI_NASLOV_KOORDINATA_Y, 1);
		textUMeniju[1].transform.localPosition = new Vector3 (0f, 130, 1);
		textUMeniju[2].transform.localPosition = new Vector3 (0f, SKIP_MENI_DRUGI_RED_KOORDINATA_Y, 1);
		textUMeniju[3].transform.localPosition = new Vector3 (0f, 10, 1);

		textUMeniju[4].transform.localPosition = new Vector3 (0f, 0, 1);
		textUMeniju[5].transform.localPosition = new Vector3 (0f, 0, 1);

		textUMeniju[6].transform.localPosition = new Vector3 (0f, 0, 1);
		textUMeniju[7].transform.localPosition = new Vector3 (0f, 0, 1);
		textUMeniju[8].transform.localPosition = new Vector3 (0f, 0, 1);
		textUMeniju[9].transform.localPosition = new Vector3 (0f, 0, 1);
		
	} // public void AktivirajSkip(string[] stringoviZaTimesUp, int fontSizeNaslov, int fontSizeText)
	
	/// <summary>
	/// Turns off the skip objects and the shared slikaZaMenijeULevelu; the text slots are left as
	/// they are.
	/// </summary>
	public void DeaktivirajSkip()
	{		
		skipPozadina.SetActive(false);

		skipSkip.SetActive(false);
		skipResume.SetActive(false);

		slikaZaMenijeULevelu.SetActive(false);

	} // public void DeaktivirajSkip()
	
	
	/// <summary>
	/// Returns the skip panel to transparent black, the starting state of LevelFadeInSkip. No Image
	/// components are cleared here, unlike in ZatamniRelaxedMode.
	/// </summary>
	public void ZatamniSkip() {
		
		skipPozadina.GetComponent<Renderer>().material.color = new Color (0,0,0, 0);
		
		
		skipSkip.GetComponent<Renderer>().material.color = new Color (0,0,0, 0);
		skipResume.GetComponent<Renderer>().material.color = new Color (0,0,0, 0);
		
		for (int i = 0; i < 10; i++) {
			textUMeniju[i].color = new Color(0, 0, 0, 0);
		}

	} // public void ZatamniSkip()


	/// <summary>
	/// Rewrites the timed/relaxed flag in the player's save file. Characters 0 to 36 are copied,
	/// character 37 becomes '0' when currentPlayerTimedRelaxedMode is 0 and '1' for any other
	/// value, and the rest is copied unchanged. The file needs at least 37 characters; with exactly
	/// 37, the flag is appended as a 38th. Also sets activePlayerIndex and docpath.
	/// </summary>
	public void UpisiUFilePromenuModaTimedRelaxedMode(int index) {

		activePlayerIndex = index;
		string lines;
		docpath = Application.persistentDataPath;

		// File names count from one, so index 0 reads Player1.text. ReadAllText throws if the file
		// does not exist.
		lines = System.IO.File.ReadAllText (docpath + "/Player" + System.Convert.ToString (activePlayerIndex + 1) + ".text");

		string novi_String = string.Empty;
		for (int i = 0; i < 37; i++) {
			novi_String = novi_String + lines[i];
 		}
		if (currentPlayerTimedRelaxedMode == 0) {
			novi_String = novi_String + '0';
		} else {
			novi_String = novi_String + '1';
		}
		// Starting at 38 skips the old flag character, so the file keeps its length.
		for (int i = 38; i < lines.Length; i++) {
			novi_String = novi_String + lines[i];
		}

		System.IO.File.WriteAllText (docpath + "/Player" + System.Convert.ToString (activePlayerIndex + 1) + ".text", novi_String);


	} // public void UpisiUFilePromenuModaTimedRelaxedMode(int index)


	
	/// <summary>
	/// When the score exceeds 999, inserts stringZaLokalizacijuHiljada between the thousands and
	/// the last three digits and keeps their zeros. For example, 12045 splits into a 12, b 0, c 4,
	/// d 5 and shows as 12, the separator, then 045. For 999 and below textScore is left unchanged,
	/// so it must already hold the score.
	/// </summary>
	public void LokalizujPrikazTextScore(int brojPoena) {
		
		if (brojPoena > 999) {
			int a, b, c, d;
			a = brojPoena / 1000;
			brojPoena = brojPoena % 1000;
			b = brojPoena / 100;
			brojPoena = brojPoena % 100;
			c = brojPoena / 10;
			brojPoena = brojPoena % 10;
			d = brojPoena; 
			textScore.text = System.Convert.ToString (a) + stringZaLokalizacijuHiljada + System.Convert.ToString (b) + System.Convert.ToString (c) + System.Convert.ToString (d);
		}
		
	} // public void LokalizujPrikazTextScore(int brojPoena)
	
	/// <summary>
	/// Same split as LokalizujPrikazTextScore, written to textLevelCompleted; for example, 1005
	/// becomes 1, the separator, then 005.
	/// </summary>
	public void LokalizujPrikazTextLevelCompleted(int brojPoena) {
		
		if (brojPoena > 999) {
			int a, b, c, d;
			a = brojPoena / 1000;
			brojPoena = brojPoena % 1000;
			b = brojPoena / 100;
			brojPoena = brojPoena % 100;
			c = brojPoena / 10;
			brojPoena = brojPoena % 10;
			d = brojPoena; 
			textLevelCompleted.text = System.Convert.ToString (a) + stringZaLokalizacijuHiljada + System.Convert.ToString (b) + System.Convert.ToString (c) + System.Convert.ToString (d);
		}
		
	} // public void LokalizujPrikazTextLevelCompleted(int brojPoena)


	/// <summary>
	/// Reports whether the first-level explanation has been shown for player index+1. Character 4
	/// of the file is '0' for not yet, and any other character counts as shown. The file needs at
	/// least five characters. Also sets activePlayerIndex and docpath.
	/// </summary>
	public bool ObjasnjenoUputstvoZaPrviNivo(int index) {

		bool Vracena_Vrednost = false;

		activePlayerIndex = index;
		string lines;
		docpath = Application.persistentDataPath;
		
		lines = System.IO.File.ReadAllText (docpath + "/Player" + System.Convert.ToString (activePlayerIndex + 1) + ".text");
		
		if (lines[4] == '0') {
			Vracena_Vrednost = false;
		} else {
			Vracena_Vrednost = true;
		}
		
		
		return Vracena_Vrednost;


	} // public bool ObjasnjenoUputstvoZaPrviNivo(int index)




	/// <summary>
	/// Gives the OK button sprite 1 and returns true when the OK button is the hit object.
	/// Otherwise the sprite is left alone and the method returns false, so
	/// MouseNotOverObjasnjenjePrviNivo is what restores sprite 0.
	/// </summary>
	public bool MouseOverObjasnjenjePrviNivo(GameObject pogodjeniObjekat) {
		
		bool Vracena_Vrednost = false;
		
		
		
		if (objasnjenjePrviNivoOK == pogodjeniObjekat) {
			objasnjenjePrviNivoOK.GetComponent<SpriteRenderer>().sprite = mustraObjasnjenjePrviNivoOK [1].GetComponent<SpriteRenderer>().sprite;
			Vracena_Vrednost = true;
		}
		
		
		return Vracena_Vrednost;
	}
	
	public void MouseNotOverObjasnjenjePrviNivo() {
		
		objasnjenjePrviNivoOK.GetComponent<SpriteRenderer>().sprite = mustraObjasnjenjePrviNivoOK [0].GetComponent<SpriteRenderer>().sprite;

	}	
	
	/// <summary>
	/// Returns 1 when the hit object is the OK button and 0 for anything else.
	/// </summary>
	public int PritisnutoDugmeObjasnjenjePrviNivo(GameObject pogodjeniObjekat) {
		
		int Vracena_Vrednost = 0;
		
		if (objasnjenjePrviNivoOK == pogodjeniObjekat) {
			Vracena_Vrednost = 1;
		}

		return Vracena_Vrednost;
	}
	
	public void SetTimeOfAnimationObjasnjenjePrviNivoToZero() {
		timeOfAnimationObjasnjenjePrviNivo = 0;
	}
	
	/// <summary>
	/// Quarter-second fade-in of the explanation background, picture and OK button, using the same
	/// ramp as the other panels: at 0.05 s, v is 0.2. This panel has its own timer, which
	/// SetTimeOfAnimationObjasnjenjePrviNivoToZero must clear between the fade-in and the fade-out.
	/// </summary>
	public bool LevelFadeInObjasnjenjePrviNivo(Color zavrsniColorNaslov, Color zavrsniKolorText){
		
		bool Vracena_Vrednost = false;
		
		timeOfAnimationObjasnjenjePrviNivo += Time.deltaTime;
		
		float vidljivost_Objasnjenje_Prvi_Nivo_ = timeOfAnimationObjasnjenjePrviNivo / 0.25f;
		if (vidljivost_Objasnjenje_Prvi_Nivo_ > 1) {
			vidljivost_Objasnjenje_Prvi_Nivo_ = 1;
		}
		float vidljivostComponentsObjasnjenjePrviNivo = vidljivost_Objasnjenje_Prvi_Nivo_;
		if (timeOfAnimationObjasnjenjePrviNivo > 0.25f) {
			Vracena_Vrednost = true;
		}
		
		objasnjenjePrviNivoPozadina.GetComponent<Renderer>().material.color = new Color (vidljivost_Objasnjenje_Prvi_Nivo_, vidljivost_Objasnjenje_Prvi_Nivo_, vidljivost_Objasnjenje_Prvi_Nivo_, vidljivostComponentsObjasnjenjePrviNivo);
		
		objasnjenjePrviNivoSlicica.GetComponent<Renderer>().material.color = new Color (vidljivost_Objasnjenje_Prvi_Nivo_, vidljivost_Objasnjenje_Prvi_Nivo_, vidljivost_Objasnjenje_Prvi_Nivo_, vidljivostComponentsObjasnjenjePrviNivo);
		objasnjenjePrviNivoOK.GetComponent<Renderer>().material.color = new Color (vidljivost_Objasnjenje_Prvi_Nivo_, vidljivost_Objasnjenje_Prvi_Nivo_, vidljivost_Objasnjenje_Prvi_Nivo_, vidljivostComponentsObjasnjenjePrviNivo);
		
		float r, g, b, a;
		r = zavrsniColorNaslov.r * vidljivost_Objasnjenje_Prvi_Nivo_;
		g = zavrsniColorNaslov.g * vidljivost_Objasnjenje_Prvi_Nivo_;
		b = zavrsniColorNaslov.b * vidljivost_Objasnjenje_Prvi_Nivo_;
		a = zavrsniColorNaslov.a * vidljivostComponentsObjasnjenjePrviNivo;
		textUMeniju[0].color = new Color(r, g, b, a);				// Naslov
		for (int i = 1; i < 10; i++) {
			r = zavrsniKolorText.r * vidljivost_Objasnjenje_Prvi_Nivo_;
			g = zavrsniKolorText.g * vidljivost_Objasnjenje_Prvi_Nivo_;
			b = zavrsniKolorText.b * vidljivost_Objasnjenje_Prvi_Nivo_;
			a = zavrsniKolorText.a * vidljivostComponentsObjasnjenjePrviNivo;
			textUMeniju[i].color = new Color(r, g, b, a);		// text
		}
		
		return Vracena_Vrednost;
		
	} // public bool LevelFadeInObjasnjenjePrviNivo(Color zavrsniColorNaslov, Color zavrsniKolorText)
	
	/// <summary>
	/// Fade-out counterpart: v = 1 - elapsed/0.25, floored at 0. Returns true once more than a
	/// quarter second has been added to the timer since its last reset.
	/// </summary>
	public bool LevelFadeOutObjasnjenjePrviNivo(Color zavrsniColorNaslov, Color zavrsniKolorText){
		
		bool Vracena_Vrednost = false;
		
		timeOfAnimationObjasnjenjePrviNivo += Time.deltaTime;
		
		float vidljivost_Objasnjenje_Prvi_Nivo_ = 1f - timeOfAnimationObjasnjenjePrviNivo / 0.25f;
		if (vidljivost_Objasnjenje_Prvi_Nivo_ < 0) {
			vidljivost_Objasnjenje_Prvi_Nivo_ = 0;
		}
		float vidljivostComponentsObjasnjenjePrviNivo = vidljivost_Objasnjenje_Prvi_Nivo_;
		if (timeOfAnimationObjasnjenjePrviNivo > 0.25f) {
			Vracena_Vrednost = true;
		}
		
		objasnjenjePrviNivoPozadina.GetComponent<Renderer>().material.color = new Color (vidljivost_Objasnjenje_Prvi_Nivo_, vidljivost_Objasnjenje_Prvi_Nivo_, vidljivost_Objasnjenje_Prvi_Nivo_, vidljivostComponentsObjasnjenjePrviNivo);

		objasnjenjePrviNivoSlicica.GetComponent<Renderer>().material.color = new Color (vidljivost_Objasnjenje_Prvi_Nivo_, vidljivost_Objasnjenje_Prvi_Nivo_, vidljivost_Objasnjenje_Prvi_Nivo_, vidljivostComponentsObjasnjenjePrviNivo);

		objasnjenjePrviNivoOK.GetComponent<Renderer>().material.color = new Color (vidljivost_Objasnjenje_Prvi_Nivo_, vidljivost_Objasnjenje_Prvi_Nivo_, vidljivost_Objasnjenje_Prvi_Nivo_, vidljivostComponentsObjasnjenjePrviNivo);
		
		
		float r, g, b, a;
		r = zavrsniColorNaslov.r * vidljivost_Objasnjenje_Prvi_Nivo_;
		g = zavrsniColorNaslov.g * vidljivost_Objasnjenje_Prvi_Nivo_;
		b = zavrsniColorNaslov.b * vidljivost_Objasnjenje_Prvi_Nivo_;
		a = zavrsniColorNaslov.a * vidljivostComponentsObjasnjenjePrviNivo; 
		textUMeniju[0].color = new Color(r, g, b, a);				// Naslov
		for (int i = 1; i < 10; i++) {
			r = zavrsniKolorText.r * vidljivost_Objasnjenje_Prvi_Nivo_;
			g = zavrsniKolorText.g * vidljivost_Objasnjenje_Prvi_Nivo_;
			b = zavrsniKolorText.b * vidljivost_Objasnjenje_Prvi_Nivo_;
			a = zavrsniKolorText.a * vidljivostComponentsObjasnjenjePrviNivo;
			textUMeniju[i].color = new Color(r, g, b, a);		// text
		}
		
		return Vracena_Vrednost;
		
	} // public bool LevelFadeOutObjasnjenjePrviNivo(Color zavrsniColorNaslov, Color zavrsniKolorText)
	
	
	/// <summary>
	/// Enables the explanation objects and the shared slikaZaMenijeULevelu, then loads ten strings
	/// and font sizes. Rows 0 to 5 are centred at x 0 and step down the panel, and rows 6 to 9 sit
	/// at the origin.
	/// </summary>
	public void AktivirajObjasnjenjePrviNivo(string[] stringoviZaObjasnjenjePrviNivo, int fontSizeNaslov, int fontSizeText){
		
		objasnjenjePrviNivoPozadina.SetActive(true);
		
		objasnjenjePrviNivoSlicica.SetActive(true);
		objasnjenjePrviNivoOK.SetActive(true);

		slikaZaMenijeULevelu.SetActive(true);
		
		
		
		for (int i = 0; i < 10; i++) {
			textUMeniju[i].text = stringoviZaObjasnjenjePrviNivo[i];
			if (i == 0) {
				textUMeniju[i].fontSize = fontSizeNaslov;
			} else {
				textUMeniju[i].fontSize = fontSizeText;
			}
		}
		
		
		textUMeniju[0].transform.localPosition = new Vector3 (0, OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_Y, 1);
		textUMeniju[1].transform.localPosition = new Vector3 (0, OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_Y, 1);
		textUMeniju[2].transform.localPosition = new Vector3 (0, 20, 1);
		textUMeniju[3].transform.localPosition = new Vector3 (0, OBJASNJENJE_PRVI_NIVO_TRECI_RED_KOORDINATA_Y, 1);
		textUMeniju[4].transform.localPosition = new Vector3 (0, -140, 1);
		textUMeniju[5].transform.localPosition = new Vector3 (0, -200, 1);

		textUMeniju[6].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju[7].transform.localPosition = new Vector3 (0, 0, 1);
		textUMeniju[8].transform.localPosition = new Vector3 (0, 0, 1);
		
		textUMeniju[9].transform.localPosition = new Vector3 (0, 0, 1);
		
	} // public void AktivirajObjasnjenjePrviNivo(string[] stringoviZaObjasnjenjePrviNivo, int fontSizeNaslov, int fontSizeText)
	
	/// <summary>
	/// Hides the explanation objects and the shared slikaZaMenijeULevelu, leaving text slots
	/// untouched.
	/// </summary>
	public void DeaktivirajObjasnjenjePrviNivo()
	{		
		objasnjenjePrviNivoPozadina.SetActive(false);

		objasnjenjePrviNivoSlicica.SetActive(false);
		objasnjenjePrviNivoOK.SetActive(false);

		slikaZaMenijeULevelu.SetActive(false);

	} // public void DeaktivirajObjasnjenjePrviNivo()

	
	/// <summary>
	/// Puts the explanation panel into the transparent black state its fade-in starts from.
	/// </summary>
	public void ZatamniObjasnjenjePrviNivo() {
		
		objasnjenjePrviNivoPozadina.GetComponent<Renderer>().material.color = new Color (0,0,0, 0);

		objasnjenjePrviNivoSlicica.GetComponent<Renderer>().material.color = new Color (0,0,0, 0);

		objasnjenjePrviNivoOK.GetComponent<Renderer>().material.color = new Color (0,0,0, 0);
		
		
		for (int i = 0; i < 10; i++) {
			textUMeniju[i].color = new Color(0, 0, 0, 0);
		}		
		
	} // public void ZatamniObjasnjenjePrviNivo()



	/// <summary>
	/// Marks the first-level explanation as shown by copying characters 0 to 3, writing '1' at
	/// position 4 and copying the rest, so ObjasnjenoUputstvoZaPrviNivo returns true afterwards.
	/// The file needs at least four characters; with exactly four, the flag is appended as a fifth.
	/// </summary>
	public void PostaviUFajluDaJeObjasnjenPrviNivo(int index) {

		activePlayerIndex = index;
		string lines;
		docpath = Application.persistentDataPath;

		lines = System.IO.File.ReadAllText (docpath + "/Player" + System.Convert.ToString (activePlayerIndex + 1) + ".text");

		string novi_String = string.Empty;
		
		novi_String = novi_String + lines[0];
		novi_String = novi_String + lines[1];
		novi_String = novi_String + lines[2];
		novi_String = novi_String + lines[3];
		novi_String = novi_String + "1";

		// Starting at 5 drops the old flag character, so the file keeps its length.
		for (int i = 5; i < lines.Length; i++) {
			novi_String = novi_String + lines[i];
		}

		System.IO.File.WriteAllText (docpath + "/Player" + System.Convert.ToString (activePlayerIndex + 1) + ".text", novi_String);

	} // public void PostaviUFajluDaJeObjasnjenPrviNivo(int index)




} // MiniGame01
