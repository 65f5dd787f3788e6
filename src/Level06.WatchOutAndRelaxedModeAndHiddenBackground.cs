/*
 * Drives two in-level message boxes (a watch-out notice with a bobbing arrow and a relaxed-mode
 * notice with an OK button and toggle), a fading click ripple, and the hidden-background view with
 * its items. Every visual is kept in two copies, one on screen and one under the hidden-background
 * camera, shifted by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE in y, so each change is written to both.
 * Both messages share the textUMeniju rows. The relaxed-mode fades share
 * timeOfAnimationRelaxedMode, which SetTimeOfAnimationRelaxedModeToZero must reset before each
 * fade. The toggle result is stored in currentPlayerTimedRelaxedMode and written as one character
 * of the player's save file.
 */
using UnityEngine;
using System;
using System.IO;
using UnityEngine.UI;

public partial class Level06 : MonoBehaviour{

	/// <summary>
	/// Aktivira watch out poruku na ekranu.
	/// </summary>
	public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText){
		// Shows the background, OK button, arrow and menu image in both copies;
		// stringoviZaWatchOut must hold at least ten entries or the loop below throws
		// IndexOutOfRangeException.
		watchOutPozadina.SetActive(true);
		watchOutPozadinaSkrivenaLokacija.SetActive(true);
		watchOutOK.SetActive(true);
		watchOutOKSkrivenaLokacija.SetActive(true);
		watchOutStrelica.SetActive(true);
		watchOutStrelicaSkrivenaLokacija.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		// Row 0 is the title and gets fontSizeNaslov; rows 1 to 9 get fontSizeText, and both text
		// copies always get the same string and size.
		for(int i=0;i<10;i++){
			textUMeniju[i].text=stringoviZaWatchOut[i];
			textUMenijuSkrivenaLokacija[i].text=stringoviZaWatchOut[i];
			if(i==0){
				textUMeniju[i].fontSize=fontSizeNaslov;
				textUMenijuSkrivenaLokacija[i].fontSize=fontSizeNaslov;
			}
			else{
				textUMeniju[i].fontSize=fontSizeText;
				textUMenijuSkrivenaLokacija[i].fontSize=fontSizeText;
			}
		}
		// Only rows 0 to 4 are laid out at x 687; rows 5 to 9 are parked at the origin, so any
		// text passed for them is not placed with the message.
		textUMeniju[0].transform.localPosition=new Vector3(687f,WATCH_OUT_NASLOV_KOORDINATA_Y,1f);
		textUMeniju[1].transform.localPosition=new Vector3(687f,WATCH_OUT_PRVI_RED_KOORDINATA_Y,1f);
		textUMeniju[2].transform.localPosition=new Vector3(687f,WATCH_OUT_DRUGI_RED_KOORDINATA_Y,1f);
		textUMeniju[3].transform.localPosition=new Vector3(687f,WATCH_OUT_TRECI_RED_KOORDINATA_Y,1f);
		textUMeniju[4].transform.localPosition=new Vector3(687f,-20f,1f);
		textUMeniju[5].transform.localPosition=new Vector3(0f,0f,1f);
		textUMeniju[6].transform.localPosition=new Vector3(0f,0f,1f);
		textUMeniju[7].transform.localPosition=new Vector3(0f,0f,1f);
		textUMeniju[8].transform.localPosition=new Vector3(0f,0f,1f);
		textUMeniju[9].transform.localPosition=new Vector3(0f,0f,1f);
		// The hidden copy uses x 10687 and the same row heights lowered by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, keeping it aligned with the main copy when viewed
		// by the hidden-background camera.
		textUMenijuSkrivenaLokacija[0].transform.localPosition=new Vector3(10687f,WATCH_OUT_NASLOV_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1f);
		textUMenijuSkrivenaLokacija[1].transform.localPosition=new Vector3(10687f,WATCH_OUT_PRVI_RED_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1f);
		textUMenijuSkrivenaLokacija[2].transform.localPosition=new Vector3(10687f,WATCH_OUT_DRUGI_RED_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1f);
		textUMenijuSkrivenaLokacija[3].transform.localPosition=new Vector3(10687f,WATCH_OUT_TRECI_RED_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1f);
		textUMenijuSkrivenaLokacija[4].transform.localPosition=new Vector3(10687f,-20f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1f);
		textUMenijuSkrivenaLokacija[5].transform.localPosition=new Vector3(0f,0f,1f);
		textUMenijuSkrivenaLokacija[6].transform.localPosition=new Vector3(0f,0f,1f);
		textUMenijuSkrivenaLokacija[7].transform.localPosition=new Vector3(0f,0f,1f);
		textUMenijuSkrivenaLokacija[8].transform.localPosition=new Vector3(0f,0f,1f);
		textUMenijuSkrivenaLokacija[9].transform.localPosition=new Vector3(0f,0f,1f);
		return;
	}
	
	/// <summary>
	/// Deaktivira watch out poruku.
	/// </summary>
	public void DeaktivirajWatchOut(){
		// Turns off the same eight objects AktivirajWatchOut turned on; the text rows are left
		// active and keep their strings.
		watchOutPozadina.SetActive(false);
		watchOutPozadinaSkrivenaLokacija.SetActive(false);
		watchOutOK.SetActive(false);
		watchOutOKSkrivenaLokacija.SetActive(false);
		watchOutStrelica.SetActive(false);
		watchOutStrelicaSkrivenaLokacija.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
		return;
	}

	/// <summary>
	/// Zatamnjuje watch out poruku kako bi bila nevidljiva.
	/// </summary>
	public void ZatamniWatchOut(){
		// Makes the message fully transparent black while leaving it active; the menu image
		// slikaZaMenijeULevelu is not recoloured here.
		watchOutPozadina.GetComponent<Renderer>().material.color=new Color(0f,0f,0f,0f);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(0f,0f,0f,0f);
		watchOutOK.GetComponent<Renderer>().material.color=new Color(0f,0f,0f,0f);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(0f,0f,0f,0f);
		watchOutStrelica.GetComponent<Renderer>().material.color=new Color(0f,0f,0f,0f);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(0f,0f,0f,0f);
		// All ten rows in both copies are cleared, including those parked at the origin.
		for(int i=0;i<10;i++){
			textUMeniju[i].color=new Color(0f,0f,0f,0f);
			textUMenijuSkrivenaLokacija[i].color=new Color(0f,0f,0f,0f);
		}
		return;
	}

	/// <summary>
	/// Animira strelicu watch out poruke tako što je pomera gore-dole.
	/// </summary>
	public void AnimirajStrelicuWatchOut(){
		// Accumulates time across frames, so it must be called every frame; the timer is never
		// reset here.
		timeOfAnimationStrelica+=Time.deltaTime;
		trenutnaPozicijaXWatchOutStrelica=697f;
		// Bobs 20 units above and below WATCH_OUT_STRELICA_KOORDINATA_Y with a period of about
		// 0.63 s (2π/10); at t = 0.157 s, sin(1.57) ≈ 1 and the arrow sits at the top.
		trenutnaPozicijaYWatchOutStrelica=WATCH_OUT_STRELICA_KOORDINATA_Y+20f*Mathf.Sin(10f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition=new Vector3(trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,1f);
		// The hidden copy is shifted by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU in x and down by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE in y, so both arrows move in step.
		watchOutStrelicaSkrivenaLokacija.transform.localPosition=new Vector3(trenutnaPozicijaXWatchOutStrelica+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,trenutnaPozicijaYWatchOutStrelica-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1f);
		return;
	}

	/// <summary>
	/// Proverava da li je miš preko relaxed mode OK dugmeta i, ako jeste, menja njegov izgled. Vraća true ako je miš preko dugmeta.
	/// </summary>
	public bool MouseOverRelaxedMode(GameObject prosledjenObjekat){
		bool mouseOverRelaxedMode=false;
		// A hover on either the main or the hidden copy highlights both with sprite 1 of
		// mustraRelaxedModeOK; nothing is reverted when there is no match, so the caller must call
		// MouseNotOverRelaxedMode for that.
		if(relaxedModeOK==prosledjenObjekat||relaxedModeOKSkrivenaLokacija==prosledjenObjekat){
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite=mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite=mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			mouseOverRelaxedMode=true;
		}
		return mouseOverRelaxedMode;
	}
	
	/// <summary>
	/// Vraća osnovni izgled relaxed mode OK dugmeta kada miš nije preko njega.
	/// </summary>
	public void MouseNotOverRelaxedMode(){
		// Restores sprite 0 on both copies unconditionally, even if the button was not
		// highlighted.
		relaxedModeOK.GetComponent<SpriteRenderer>().sprite=mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
		relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite=mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
		return;
	}
	
	/// <summary>
	/// Vraća 1 ako je prosleđeni objekat relaxed mode OK dugme, inače 0.
	/// </summary>
	public int PritisnutoDugmeRelaxedMode(GameObject prosledjenObjekat){
		// Matches either copy of the OK button, so a click seen through the hidden-background
		// camera counts the same as one on the main screen.
		int pritisnutoDugmeRelaxedMode=0;
		if(relaxedModeOK==prosledjenObjekat||relaxedModeOKSkrivenaLokacija==prosledjenObjekat){
			pritisnutoDugmeRelaxedMode=1;
		}
		return pritisnutoDugmeRelaxedMode;
	}
	
	/// <summary>
	/// Timer za animaciju relaxed mode poruke sa ekrana (fade in i fade out).
	/// </summary>
	public void SetTimeOfAnimationRelaxedModeToZero(){
		// Must be called before each LevelFadeInRelaxedMode or LevelFadeOutRelaxedMode run, since
		// both add to this same timer and judge completion from it.
		timeOfAnimationRelaxedMode=0f;
		return;
	}

	/// <summary>
	/// Animira fejdovanje relaxed mode poruke na ekranu. Vraća true kada se fade in animacija završi.
	/// </summary>
	public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText){
		bool skloniPorukuSaEkrana=false;
		// Progress is linear over 0.25 s: at t = 0.1 s, alfa = 0.4; from 0.25 s on it stays
		// clamped at 1.
		timeOfAnimationRelaxedMode+=Time.deltaTime;
		float alfa=timeOfAnimationRelaxedMode/0.25f;
		if(alfa>1f){
			alfa=1f;
		}
		float alfaZaRelaxedMode=alfa;
		// Returns true only on frames after the timer passes 0.25 s, so the caller stops calling
		// once it gets true.
		if(timeOfAnimationRelaxedMode>0.25f){
			skloniPorukuSaEkrana=true;
		}
		// The rgb channels are scaled by alfa as well as alpha, so the message comes in from black
		// as it becomes opaque.
		relaxedModePozadina.GetComponent<Renderer>().material.color=new Color(alfa,alfa,alfa,alfaZaRelaxedMode);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(alfa,alfa,alfa,alfaZaRelaxedMode);
		relaxedModeOK.GetComponent<Renderer>().material.color=new Color(alfa,alfa,alfa,alfaZaRelaxedMode);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(alfa,alfa,alfa,alfaZaRelaxedMode);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(alfa,alfa,alfa,alfaZaRelaxedMode);
		// Images are fetched again each frame, so every Image currently under
		// slikaZaLevelTimedRelaxedMode, including children added later, fades with the rest.
		images=slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach(Image x in images){
			x.color=new Color(alfa,alfa,alfa,alfaZaRelaxedMode);
		}
		// The title row fades toward zavrsniColorNaslov: with that colour at (1, 0.5, 0, 1) and
		// alfa 0.4, row 0 gets (0.4, 0.2, 0, 0.4).
		float labela=zavrsniColorNaslov.r*alfa;
		float izbrisati=zavrsniColorNaslov.g*alfa;
		float nolevele=zavrsniColorNaslov.b*alfa;
		float idodana=zavrsniColorNaslov.a*alfaZaRelaxedMode;
		textUMeniju[0].color=new Color(labela,izbrisati,nolevele,idodana);
		textUMenijuSkrivenaLokacija[0].color=new Color(labela,izbrisati,nolevele,idodana);
		// Rows 1 to 9 fade toward zavrsniKolorText in both copies by the same alfa.
		for(int i=1;i<10;i++){
			labela=zavrsniKolorText.r*alfa;
			izbrisati=zavrsniKolorText.g*alfa;
			nolevele=zavrsniKolorText.b*alfa;
			idodana=zavrsniKolorText.a*alfaZaRelaxedMode;
			textUMeniju[i].color=new Color(labela,izbrisati,nolevele,idodana);
			textUMenijuSkrivenaLokacija[i].color=new Color(labela,izbrisati,nolevele,idodana);
		}
		return skloniPorukuSaEkrana;
	}
	
	/// <summary>
	/// Animira fejdovanje relaxed mode poruke sa ekrana. Vraća true kada se fade out animacija završi.
	/// </summary>
	public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText){
		bool skloniPorukuSaEkrana=false;
		timeOfAnimationRelaxedMode+=Time.deltaTime;
		// Mirror of the fade-in: alfa = 1 − t/0.25, so at t = 0.2 s it is 0.2, and it is clamped
		// at 0 once t passes 0.25 s.
		float alfa=1f-timeOfAnimationRelaxedMode/0.25f;
		if(alfa<0f){
			alfa=0f;
		}
		float alfaZaRelaxedMode=alfa;
		// Like the fade-in, true is returned only after 0.25 s; it does not deactivate anything,
		// so DeaktivirajRelaxedMode is left to the caller.
		if(timeOfAnimationRelaxedMode>0.25f){
			skloniPorukuSaEkrana=true;
		}
		relaxedModePozadina.GetComponent<Renderer>().material.color=new Color(alfa,alfa,alfa,alfaZaRelaxedMode);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(alfa,alfa,alfa,alfaZaRelaxedMode);
		relaxedModeOK.GetComponent<Renderer>().material.color=new Color(alfa,alfa,alfa,alfaZaRelaxedMode);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(alfa,alfa,alfa,alfaZaRelaxedMode);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(alfa,alfa,alfa,alfaZaRelaxedMode);
		images=slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach(Image x in images){
			x.color=new Color(alfa,alfa,alfa,alfaZaRelaxedMode);
		}
		float labela=zavrsniColorNaslov.r*alfa;
		float izbrisati=zavrsniColorNaslov.g*alfa;
		float nolevele=zavrsniColorNaslov.b*alfa;
		float idodana=zavrsniColorNaslov.a*alfaZaRelaxedMode;
		textUMeniju[0].color=new Color(labela,izbrisati,nolevele,idodana);
		textUMenijuSkrivenaLokacija[0].color=new Color(labela,izbrisati,nolevele,idodana);
		for(int i=1;i<10;i++){
			labela=zavrsniKolorText.r*alfa;
			izbrisati=zavrsniKolorText.g*alfa;
			nolevele=zavrsniKolorText.b*alfa;
			idodana=zavrsniKolorText.a*alfaZaRelaxedMode;
			textUMeniju[i].color=new Color(labela,izbrisati,nolevele,idodana);
			textUMenijuSkrivenaLokacija[i].color=new Color(labela,izbrisati,nolevele,idodana);
		}
		return skloniPorukuSaEkrana;
	}
	
	/// <summary>
	/// Aktivacija relaxed mode poruke. Prosleđuje se (prevedeni/internacionalizovani) niz stringova i dve veličine fontova sa kojim se pišu naslov i tekst.
	/// </summary>
	public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText){
		// Shows the relaxed-mode background, OK button, toggle copy, timed/relaxed image and menu
		// image; stringoviRelaxedMode must have at least ten entries.
		relaxedModePozadina.SetActive(true);
		relaxedModePozadinaSkrivenaLokacija.SetActive(true);
		relaxedModeOK.SetActive(true);
		relaxedModeOKSkrivenaLokacija.SetActive(true);
		relaxedModeToggleSkrivenaLokacija.SetActive(true);
		slikaZaLevelTimedRelaxedMode.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		// Same row scheme as the watch-out message: row 0 uses fontSizeNaslov, rows 1 to 9 use
		// fontSizeText.
		for(int i=0;i<10;i++){
			textUMeniju[i].text=stringoviRelaxedMode[i];
			textUMenijuSkrivenaLokacija[i].text=stringoviRelaxedMode[i];
			if(i==0){
				textUMeniju[i].fontSize=fontSizeNaslov;
				textUMenijuSkrivenaLokacija[i].fontSize=fontSizeNaslov;
			}
			else{
				textUMeniju[i].fontSize=fontSizeText;
				textUMenijuSkrivenaLokacija[i].fontSize=fontSizeText;
			}
		}
		// Rows 0 to 4 share x 597 and step down in y; rows 6 to 9 are parked at the origin.
		textUMeniju[0].transform.localPosition=new Vector3(597f,RELAXED_MODE_NASLOV_KOORDINATA_Y,1f);
		textUMeniju[1].transform.localPosition=new Vector3(597f,200f,1f);
		textUMeniju[2].transform.localPosition=new Vector3(597f,RELAXED_MODE_DRUGI_RED_KOORDINATA_Y,1f);
		textUMeniju[3].transform.localPosition=new Vector3(597f,60f,1f);
		textUMeniju[4].transform.localPosition=new Vector3(597f,0f,1f);
		// Row 5 is offset in x from the other rows, using RELAXED_MODE_PETI_RED_KOORDINATA_X on
		// screen and 10657 in the hidden copy.
		textUMeniju[5].transform.localPosition=new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X,-80f,1f);
		textUMeniju[6].transform.localPosition=new Vector3(0f,0f,1f);
		textUMeniju[7].transform.localPosition=new Vector3(0f,0f,1f);
		textUMeniju[8].transform.localPosition=new Vector3(0f,0f,1f);
		textUMeniju[9].transform.localPosition=new Vector3(0f,0f,1f);
		// Hidden-copy rows use x 10597 and each main y lowered by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, matching the main layout row for row.
		textUMenijuSkrivenaLokacija[0].transform.localPosition=new Vector3(10597f,RELAXED_MODE_NASLOV_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1f);
		textUMenijuSkrivenaLokacija[1].transform.localPosition=new Vector3(10597f,200f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1f);
		textUMenijuSkrivenaLokacija[2].transform.localPosition=new Vector3(10597f,RELAXED_MODE_DRUGI_RED_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1f);
		textUMenijuSkrivenaLokacija[3].transform.localPosition=new Vector3(10597f,60f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1f);
		textUMenijuSkrivenaLokacija[4].transform.localPosition=new Vector3(10597f,0f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1f);
		textUMenijuSkrivenaLokacija[5].transform.localPosition=new Vector3(10657f,-80f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1f);
		textUMenijuSkrivenaLokacija[6].transform.localPosition=new Vector3(0f,0f,1f);
		textUMenijuSkrivenaLokacija[7].transform.localPosition=new Vector3(0f,0f,1f);
		textUMenijuSkrivenaLokacija[8].transform.localPosition=new Vector3(0f,0f,1f);
		textUMenijuSkrivenaLokacija[9].transform.localPosition=new Vector3(0f,0f,1f);
		return;
	}
	
	/// <summary>
	/// Deaktivira relaxed mode poruku.
	/// </summary>
	public void DeaktivirajRelaxedMode(){
		// Hides exactly the objects AktivirajRelaxedMode turned on; text rows stay active with
		// their last strings and colours.
		relaxedModePozadina.SetActive(false);
		relaxedModePozadinaSkrivenaLokacija.SetActive(false);
		relaxedModeOK.SetActive(false);
		relaxedModeOKSkrivenaLokacija.SetActive(false);
		relaxedModeToggleSkrivenaLokacija.SetActive(false);
		slikaZaLevelTimedRelaxedMode.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
		return;
	}

	/// <summary>
	/// Zatamnjuje relaxed mode poruku kako bi bila nevidljiva.
	/// </summary>
	public void ZatamniRelaxedMode(){
		// Clears every relaxed-mode visual to transparent black, the same set
		// LevelFadeInRelaxedMode fades, so a later fade-in starts from invisible.
		relaxedModePozadina.GetComponent<Renderer>().material.color=new Color(0f,0f,0f,0f);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(0f,0f,0f,0f);
		relaxedModeOK.GetComponent<Renderer>().material.color=new Color(0f,0f,0f,0f);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(0f,0f,0f,0f);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(0f,0f,0f,0f);
		images=slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach(Image x in images){
			x.color=new Color(0f,0f,0f,0f);
		}
		for(int i=0;i<10;i++){
			textUMeniju[i].color=new Color(0f,0f,0f,0f);
			textUMenijuSkrivenaLokacija[i].color=new Color(0f,0f,0f,0f);
		}
		return;
	}	

	/// <summary>
	/// Ažurira timed/relaxed mode trenutnog igrača prema stanju toggle-a.
	/// </summary>
	public void CurrentPlayerTimedRelaxedModeUpdate(){
		// Only acts once levelTimedRelaxedModeScript reports submitted; before that,
		// currentPlayerTimedRelaxedMode and the toggle sprite keep their previous values.
		if(levelTimedRelaxedModeScript.submitted==true){
			// Toggle on stores 1 and shows sprite 1 on the hidden toggle copy; off stores 0 and
			// shows sprite 0, so the copy mirrors the UI Toggle.
			if(levelTimedRelaxedModeToggle.isOn==true){
				currentPlayerTimedRelaxedMode=1;
				relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite=mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
			}
			else{
				currentPlayerTimedRelaxedMode=0;
				relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite=mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
			}
		}
		return;
	}

	/// <summary>
	/// Upisivanje u file promene moda relaxed.
	/// </summary>
	public void UpisiUFilePromenuModaTimedRelaxedMode(int index){
		// Also sets activePlayerIndex as a side effect; the file name is 1-based, so index 0 reads
		// and writes Player1.text.
		activePlayerIndex=index;
		docpath=Application.persistentDataPath;
		// The file must already exist and hold at least 37 characters, otherwise ReadAllText or
		// the indexing below throws.
		string stariCitav=File.ReadAllText(docpath+"/Player"+Convert.ToString(activePlayerIndex+1)+".text");
		string novi=string.Empty;
		// Copies characters 0 to 36 unchanged; character 37 is replaced below and the rest is
		// copied from index 38 on.
		for(int i=0;i<37;i++){
			novi+=stariCitav[i];
		}
		// Any value other than 0 is written as '1'.
		if(currentPlayerTimedRelaxedMode==0){
			novi+='0';
		}
		else{
			novi+='1';
		}
		// If the file was exactly 37 characters long, this loop is empty and the mode character
		// ends up appended rather than replaced.
		for(int i=38;i<stariCitav.Length;i++){
			novi+=stariCitav[i];
		}
		// Rewrites the whole file, so the result is only as long-lived as the stored text passed
		// in.
		File.WriteAllText(docpath+"/Player"+Convert.ToString(activePlayerIndex+1)+".text",novi);
		return;
	}

	/// <summary>
	/// Postavlja pocetne vrednosti promenljivih pri početku animacije klika u prazno (kruzic koji se sirii).		
	/// </summary>
	public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno(){
		// Restarts the ripple even if one is still running; the previous one is simply taken over
		// from its current state.
		timeOfAnimationKlikUPrazno=0f;
		animacijaUTokuKlikUPrazno=true;
		klikUPrazno.SetActive(true);
		// Converts the mouse position with the main camera; the ripple starts transparent and
		// AnimirajKlikUPrazno makes it visible on later frames.
		Vector3 tackaPritiska=Camera.main.ScreenToWorldPoint(Input.mousePosition);
		klikUPraznoKoordinataX=tackaPritiska.x;
		klikUPraznoKoordinataY=tackaPritiska.y;
		klikUPrazno.transform.localPosition=new Vector3(klikUPraznoKoordinataX,klikUPraznoKoordinataY,0f);
		klikUPrazno.GetComponent<Renderer>().material.color=new Color(0f,0f,0f,0f);
		// The hidden copy is positioned and activated only while the hidden background is active;
		// otherwise it keeps its old coordinates, and AnimirajKlikUPrazno still writes its
		// transform each frame.
		if(skrivenaPozadinaAktivna==true){
			klikUPraznoSkriveneLokacije.SetActive(true);
			Vector3 tackaPritiskaZaSkrivenuPozadinu=kameraZaSkrivenuPozadinu.ScreenToWorldPoint(Input.mousePosition);
			klikUPraznoSkriveneLokacijeKoordinataX=tackaPritiskaZaSkrivenuPozadinu.x;
			klikUPraznoSkriveneLokacijeKoordinataY=tackaPritiskaZaSkrivenuPozadinu.y;
			klikUPraznoSkriveneLokacije.transform.localPosition=new Vector3(klikUPraznoSkriveneLokacijeKoordinataX,klikUPraznoSkriveneLokacijeKoordinataY,0f);
			klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color=new Color(0f,0f,0f,0f);
		}
	}
	
	/// <summary>
	/// Animira klik u prazno (kruzic koji se širi).		
	/// </summary>
	public void AnimirajKlikUPrazno(){
		// Does nothing unless PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno has started a
		// ripple.
		if(animacijaUTokuKlikUPrazno){
			timeOfAnimationKlikUPrazno+=Time.deltaTime;
			// Alpha follows half a sine over UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO: 0 at start, 1
			// at the midpoint, back to 0 at the end; at a quarter of the time it is about 0.71.
			float alfa=Mathf.Sin(3.14159f*timeOfAnimationKlikUPrazno/UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if(alfa<0f){
				alfa=0f;
			}
			float alfaZaKlikUPrazno=alfa;
			// Scale uses the same curve, so the ripple grows and shrinks while brightening and
			// fading; the clamps guard against a negative sine.
			float skalaKlikUPrazno=Mathf.Sin(3.14159f*timeOfAnimationKlikUPrazno/UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if(skalaKlikUPrazno<0f){
				skalaKlikUPrazno=0f;
			}
			// Once the time passes the total, both copies are switched off and the timer reset,
			// ending the animation without drawing that frame.
			if(timeOfAnimationKlikUPrazno>UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO){
				animacijaUTokuKlikUPrazno=false;
				timeOfAnimationKlikUPrazno=0f;
				klikUPrazno.SetActive(false);
				klikUPraznoSkriveneLokacije.SetActive(false);
			}
			else{
				klikUPrazno.transform.localPosition=new Vector3(klikUPraznoKoordinataX,klikUPraznoKoordinataY,0f);
				klikUPrazno.transform.localScale=new Vector3(skalaKlikUPrazno,skalaKlikUPrazno,1f);
				klikUPrazno.GetComponent<Renderer>().material.color=new Color(alfa,alfa,alfa,alfaZaKlikUPrazno);
				klikUPraznoSkriveneLokacije.transform.localPosition=new Vector3(klikUPraznoSkriveneLokacijeKoordinataX,klikUPraznoSkriveneLokacijeKoordinataY,0f);
				klikUPraznoSkriveneLokacije.transform.localScale=new Vector3(skalaKlikUPrazno,skalaKlikUPrazno,1f);
				klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color=new Color(alfa,alfa,alfa,alfaZaKlikUPrazno);
			}
		}
		return;
	}
	
	/// <summary>
	/// Nasilno okončava animaciju klika u prazno.
	/// </summary>
	public void NasilnoOkoncajKlikUPrazno(){
		// Stops the ripple at once; the timer is left as is and is reset by the next start.
		animacijaUTokuKlikUPrazno=false;
		klikUPrazno.SetActive(false);
		klikUPraznoSkriveneLokacije.SetActive(false);
	}

	/// <summary>
	/// Vraća broj predmeta u glavnoj pozadini koji se traže, a još nisu nađeni.
	/// </summary>
	public int TrenutniBrojSkrivenihPredmetaUGlavnojPozadini(){
		int brojPredmeta=0;
		// Items below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI belong to the main
		// picture; an item counts only when its sought flag is 1 and its found flag is 0.
		for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++){
			if(currentPlayerDaLiSeTraziDatiPredmet[i]==1&&currentPlayerDaLiJeNadjenDatiPredmet[i]==0){
				brojPredmeta++;
			}
		}
		return brojPredmeta;
	}

	/// <summary>
	/// Vraća broj predmeta u skrivenoj pozadini koji se traže, a još nisu nađeni.
	/// </summary>
	public int TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini(){
		int brojPredmeta=0;
		// Items from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to
		// UKUPAN_BROJ_PREDMETA belong to the hidden background and are counted with the same
		// sought-and-not-found rule.
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++){
			if(currentPlayerDaLiSeTraziDatiPredmet[i]==1&&currentPlayerDaLiJeNadjenDatiPredmet[i]==0){
				brojPredmeta++;
			}
		}
		return brojPredmeta;
	}

	/// <summary>
	/// Proverava da li u skrivenoj pozadini postoji predmet koji se traži, a još nije nađen.
	/// </summary>
	public bool PostojiSkriveniPredmetUSkrivenojPozadini(){
		bool postoji=false;
		// Returns true if any hidden-background item is sought and not found; it gives the same
		// answer as checking TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini() > 0.
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++){
			if(currentPlayerDaLiSeTraziDatiPredmet[i]==1&&currentPlayerDaLiJeNadjenDatiPredmet[i]==0){
				postoji=true;
			}
		}
		return postoji;
	}

	/// <summary>
	/// Resetuje timer za fade in animaciju skrivene pozadine i pamti trenutnu poziciju porta kao početnu.
	/// </summary>
	public void SkrivenaPozadinaSetTimeOfAnimationFadeInToZero(){
		// Captures the current port position as the start point that SkrivenaPozadinaScaleToZero
		// reads, so this must be called first.
		timeOfAnimationFadeInSkrivenaPozadina=0f;
		pocetnaPozicijaXSkrivenePozadine=aktuelnaPozicijaXPortaDoSkrivenePozadine;
		pocetnaPozicijaYSkrivenePozadine=aktuelnaPozicijaYPortaDoSkrivenePozadine;
		return;
	}
	
	/// <summary>
	/// Postavlja kameru za skrivenu pozadinu na njenu poziciju i svodi njen prikaz na nulu na mestu porta.
	/// </summary>
	public void SkrivenaPozadinaScaleToZero(){
		// Places the hidden-background camera at its fixed x, matching the offset the hidden
		// copies of objects use.
		kameraZaSkrivenuPozadinu.transform.localPosition=new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,0f,-10f);
		// Converts a centred screen x to a 0 to 1 viewport fraction: a port x of 0 gives (0 +
		// SIRINA_EKRANA/2)/SIRINA_EKRANA = 0.5, the middle of the screen.
		float pocetnaPozicijaXuOKvirnihKoordinatama=(pocetnaPozicijaXSkrivenePozadine+SIRINA_EKRANA/2f)/SIRINA_EKRANA;
		float pocetnaPozicijaYuOKvirnihKoordinatama=(pocetnaPozicijaYSkrivenePozadine+576f)/VISINA_EKRANA;
		// A zero-width, zero-height rect at the port position means the hidden-background camera
		// covers no screen area until its rect is changed.
		kameraZaSkrivenuPozadinu.rect=new Rect(pocetnaPozicijaXuOKvirnihKoordinatama,pocetnaPozicijaYuOKvirnihKoordinatama,0f,0f);
		return;
	}
	
	/// <summary>
	/// Aktivira skrivenu pozadinu i predmete u njoj; ako je cheatOn, prikazuje i krugove za varanje oko predmeta koji se traže.
	/// </summary>
	public void SkrivenaPozadinaAktiviraj(bool cheatOn){
		// Shows the hidden background with its frame and sets the visibility of each item in the
		// hidden range.
		skrivenaPozadina.SetActive(true);
		okvirSkrivenePozadine.SetActive(true);
		// An item ends up active if it is sought and not yet found or if it is not sought at all;
		// only sought items that are already found are hidden.
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++){
			if(currentPlayerDaLiSeTraziDatiPredmet[i]==1&&currentPlayerDaLiJeNadjenDatiPredmet[i]==0){
				predmeti[i].SetActive(true);
			}
			else{
				predmeti[i].SetActive(false);
			}
			// Runs after the if/else above and overrides it for items that are not sought, so
			// those always stay visible as scenery.
			if(currentPlayerDaLiSeTraziDatiPredmet[i]==0){
				predmeti[i].SetActive(true);
			}
			// Cheat circles are set only when cheatOn is true, on for sought-and-unfound items and
			// off for the rest; with cheatOn false they keep whatever state they had.
			if(cheatOn==true){
				if(currentPlayerDaLiSeTraziDatiPredmet[i]==1&&currentPlayerDaLiJeNadjenDatiPredmet[i]==0){
					krugZaVaranje[i].SetActive(true);
				}
				else{
					krugZaVaranje[i].SetActive(false);
				}
			}
		}
		return;
	}

	/// <summary>
	/// Deaktivira skrivenu pozadinu, njene predmete i krugove za varanje.
	/// </summary>
	public void SkrivenaPozadinaDeaktiviraj(bool cheatOn){
		// Hides the hidden background, its frame, and every item and cheat circle in the hidden
		// range, whatever cheatOn is.
		skrivenaPozadina.SetActive(false);
		okvirSkrivenePozadine.SetActive(false);
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++){
			predmeti[i].SetActive(false);
			krugZaVaranje[i].SetActive(false);
		}
	}
}
