using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System;

public partial class Level03 : MonoBehaviour {
	
	//metode za watch out
	public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText){
		// Every menu piece exists twice, once in the main scene and once in the hidden scene, and
		// both copies are always switched together.
		watchOutPozadina.SetActive(true);
		watchOutPozadinaSkrivenaLokacija.SetActive(true);
		watchOutOK.SetActive(true);
		watchOutOKSkrivenaLokacija.SetActive(true);
		watchOutStrelica.SetActive(true);
		watchOutStrelicaSkrivenaLokacija.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		
		// Both text arrays and the passed string array need at least 10 entries; entry 0 is the
		// title, the rest use the body font size.
		for(int i = 0; i < 10; i++){
			textUMeniju[i].text = stringoviZaWatchOut[i];
			textUMenijuSkrivenaLokacija[i].text = stringoviZaWatchOut[i];
			if(i == 0){
				textUMeniju[i].fontSize = fontSizeNaslov;
				textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
			}
			else{
				textUMeniju[i].fontSize = fontSizeText;
				textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
			}
		}
		
		// Only rows 0–4 are used by this menu; rows 5–9 are parked at (0, 0).
		textUMeniju[0].transform.localPosition = new Vector3(687, WATCH_OUT_NASLOV_KOORDINATA_Y, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMeniju[1].transform.localPosition = new Vector3(687, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMeniju[2].transform.localPosition = new Vector3(687, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMeniju[3].transform.localPosition = new Vector3(687, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMeniju[4].transform.localPosition = new Vector3(687, -20f, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		
		// Hidden copies are placed 10000 to the right and lowered by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, keeping the same layout in the hidden scene.
		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(687+10000, WATCH_OUT_NASLOV_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(687+10000, WATCH_OUT_PRVI_RED_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(687+10000, WATCH_OUT_DRUGI_RED_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(687+10000, WATCH_OUT_TRECI_RED_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(687+10000, -20f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
	}
	public void DeaktivirajWatchOut(){
		watchOutPozadina.SetActive(false);
		watchOutPozadinaSkrivenaLokacija.SetActive(false);
		watchOutOK.SetActive(false);
		watchOutOKSkrivenaLokacija.SetActive(false);
		watchOutStrelica.SetActive(false);
		watchOutStrelicaSkrivenaLokacija.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
	}
	public void ZatamniWatchOut(){
		// Sets everything to transparent black, which is where the fade-in starts from.
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		for(int i = 0; i < 10; i++){
			textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
			textUMenijuSkrivenaLokacija[i].color = new Color(0f, 0f, 0f, 0f);
		}
	}
	
	public void AnimirajStrelicuWatchOut(){
		// The arrow bobs 20 units above and below its base line at 10 rad/s, one full bob in about
		// 0.63 s; x stays at 697.
		timeOfAnimationStrelica += Time.deltaTime;
		trenutnaPozicijaXWatchOutStrelica = 697f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f*Mathf.Sin(10f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);
		// The hidden copy follows with the hidden-scene camera's x offset and the hidden
		// background's y offset.
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
	}
	
	//metode za relaxed mode
	public bool MouseOverRelaxedMode(GameObject pogodjeniObjekat){
		
		bool mouseOverObj = false;
		// A hover over either copy of the OK button highlights both with sprite 1.
		if(relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat){
			relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			mouseOverObj = true;
		}
		return mouseOverObj;
	}

	/// <summary>
	/// Restores sprite 0 on both copies; called without checking which object was under the mouse.
	/// </summary>
	public void MouseNotOverRelaxedMode(){
		relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
		relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	
	/// <summary>
	/// Returns 1 when either copy of the OK button was pressed, otherwise 0.
	/// </summary>
	public int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat){
		
		int pritisnutoDugme = 0;
		if(relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat){
			pritisnutoDugme = 1;
		}
		return pritisnutoDugme;
	}
	
	public void SetTimeOfAnimationRelaxedModeToZero(){
		timeOfAnimationRelaxedMode = 0;
	}
	
	/// <summary>
	/// Each call advances one frame of a 0.25 s fade-in and returns true once it has finished; call
	/// SetTimeOfAnimationRelaxedModeToZero first, because fade-in and fade-out share one timer.
	/// </summary>
	public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText){
		bool fadeInJeZavrsen;
		
		fadeInJeZavrsen = false;
		timeOfAnimationRelaxedMode += Time.deltaTime;
		// Alpha grows linearly and is clamped at 1, e.g. after 0.1 s it is 0.4.
		float alfaZaObject = timeOfAnimationRelaxedMode/0.25f;
		if(alfaZaObject > 1f) alfaZaObject = 1f;
		
		float alfaZaColorText = alfaZaObject;
		// The frame that passes 0.25 s both draws at full alpha and reports completion.
		if(timeOfAnimationRelaxedMode > 0.25f){
			fadeInJeZavrsen = true;
		}
		// The same value goes into RGB and alpha, so the menu fades up from black as well as from
		// transparent.
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(alfaZaObject, alfaZaObject, alfaZaObject, alfaZaColorText);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfaZaObject, alfaZaObject, alfaZaObject, alfaZaColorText);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(alfaZaObject, alfaZaObject, alfaZaObject, alfaZaColorText);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfaZaObject, alfaZaObject, alfaZaObject, alfaZaColorText);
		// The hidden scene's toggle has its own renderer; the main menu's Image children are faded
		// through slikaZaLevelTimedRelaxedMode below.
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfaZaObject, alfaZaObject, alfaZaObject, alfaZaColorText);
		
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach(Image img in images){
			img.color = new Color(alfaZaObject, alfaZaObject, alfaZaObject, alfaZaColorText);
		}
		
		//tekst u meniju u levelu:
		float rZaText=zavrsniColorNaslov.r*alfaZaObject;
		float gZaText=zavrsniColorNaslov.g*alfaZaObject;
		float bZaText=zavrsniColorNaslov.b*alfaZaObject;
		float aZaText=zavrsniColorNaslov.a*alfaZaColorText;
		textUMeniju[0].color = new Color (rZaText, gZaText, bZaText, aZaText);
		textUMenijuSkrivenaLokacija[0].color = new Color (rZaText, gZaText, bZaText, aZaText);

		for(int i = 1; i< 10; i++){
			rZaText=zavrsniKolorText.r*alfaZaObject;
			gZaText=zavrsniKolorText.g*alfaZaObject;
			bZaText=zavrsniKolorText.b*alfaZaObject;
			aZaText=zavrsniKolorText.a*alfaZaColorText;
			textUMeniju[i].color = new Color (rZaText, gZaText, bZaText, aZaText);
			textUMenijuSkrivenaLokacija[i].color = new Color (rZaText, gZaText, bZaText, aZaText);
		}
		return fadeInJeZavrsen;
	}
	
	public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText){
		bool fadeOutJeZavrsen;
		
		fadeOutJeZavrsen = false;
		timeOfAnimationRelaxedMode += Time.deltaTime;
		// Mirror of the fade-in: alpha drops from 1 to 0 over 0.25 s, e.g. 0.6 after 0.1 s, and is
		// clamped at 0.
		float alfaZaObject = 1 - timeOfAnimationRelaxedMode/0.25f;
		if(alfaZaObject < 0f) alfaZaObject = 0f;
		
		float alfaZaColorText = alfaZaObject;
		if(timeOfAnimationRelaxedMode > 0.25f){
			fadeOutJeZavrsen = true;
		}
		
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(alfaZaObject, alfaZaObject, alfaZaObject, alfaZaColorText);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfaZaObject, alfaZaObject, alfaZaObject, alfaZaColorText);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(alfaZaObject, alfaZaObject, alfaZaObject, alfaZaColorText);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfaZaObject, alfaZaObject, alfaZaObject, alfaZaColorText);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfaZaObject, alfaZaObject, alfaZaObject, alfaZaColorText);
		
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach(Image img in images){
			img.color = new Color(alfaZaObject, alfaZaObject, alfaZaObject, alfaZaColorText);
		}

		//tekst u meniju u levelu:
		float rZaText=zavrsniColorNaslov.r*alfaZaObject;
		float gZaText=zavrsniColorNaslov.g*alfaZaObject;
		float bZaText=zavrsniColorNaslov.b*alfaZaObject;
		float aZaText=zavrsniColorNaslov.a*alfaZaColorText;
		textUMeniju[0].color = new Color (rZaText, gZaText, bZaText, aZaText);
		textUMenijuSkrivenaLokacija[0].color = new Color (rZaText, gZaText, bZaText, aZaText);
		
		for(int i = 1; i< 10; i++){
			rZaText=zavrsniKolorText.r*alfaZaObject;
			gZaText=zavrsniKolorText.g*alfaZaObject;
			bZaText=zavrsniKolorText.b*alfaZaObject;
			aZaText=zavrsniKolorText.a*alfaZaColorText;
			textUMeniju[i].color = new Color (rZaText, gZaText, bZaText, aZaText);
			textUMenijuSkrivenaLokacija[i].color = new Color (rZaText, gZaText, bZaText, aZaText);
		}
		
		return fadeOutJeZavrsen;
	}
	
	public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText){
		relaxedModePozadina.SetActive(true);
		relaxedModePozadinaSkrivenaLokacija.SetActive(true);
		relaxedModeOK.SetActive(true);
		relaxedModeOKSkrivenaLokacija.SetActive(true);
		relaxedModeToggleSkrivenaLokacija.SetActive(true);
		slikaZaLevelTimedRelaxedMode.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		
		// Same layout rules as the warning menu, but rows 0–5 are used here and rows 6–9 are
		// parked.
		for(int i = 0; i < 10; i++){
			textUMeniju[i].text = stringoviRelaxedMode[i];
			textUMenijuSkrivenaLokacija[i].text = stringoviRelaxedMode[i];
			if(i == 0){
				textUMeniju[i].fontSize = fontSizeNaslov;
				textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
			}
			else{
				textUMeniju[i].fontSize = fontSizeText;
				textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
			}
		}
		
		textUMeniju[0].transform.localPosition = new Vector3(597, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMeniju[1].transform.localPosition = new Vector3(597, 200f, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMeniju[2].transform.localPosition = new Vector3(597, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMeniju[3].transform.localPosition = new Vector3(597, 60f, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMeniju[4].transform.localPosition = new Vector3(597, 0, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1); //vrlo bitno je da sam resio ove greske preko z koordinate

		textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(597+10000, RELAXED_MODE_NASLOV_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(597+10000, 200f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(597+10000, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(597+10000, 60f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(597+10000, 0-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(657+10000, -80-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
		textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1); //vrlo bitno je da sam resio ove greske preko z koordinate
	}
	
	public void DeaktivirajRelaxedMode(){
		relaxedModePozadina.SetActive(false);
		relaxedModePozadinaSkrivenaLokacija.SetActive(false);
		relaxedModeOK.SetActive(false);
		relaxedModeOKSkrivenaLokacija.SetActive(false);
		relaxedModeToggleSkrivenaLokacija.SetActive(false);
		slikaZaLevelTimedRelaxedMode.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
		slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
	}
	
	/// <summary>
	/// Also clears the UI Images under slikaZaLevelTimedRelaxedMode, which the warning menu does
	/// not use.
	/// </summary>
	public void ZatamniRelaxedMode(){
		relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
		foreach(Image img in images){
			img.color = new Color(0f, 0f, 0f, 0f);
		}
		for(int i = 0; i < 10; i++){
			textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
			textUMenijuSkrivenaLokacija[i].color = new Color(0f, 0f, 0f, 0f);
		}
	}
	public void CurrentPlayerTimedRelaxedModeUpdate(){
		// Only acts once the mode script reports a submit; toggle on gives mode 1 and off gives 0,
		// and the hidden-scene toggle sprite is set to match.
		if(levelTimedRelaxedModeScript.submitted){ //neko treba samo sa SUBMIT dugmeta da apdejtuje game info
			if(levelTimedRelaxedModeToggle.isOn){
				currentPlayerTimedRelaxedMode = 1;
				relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
			}
			else{
				currentPlayerTimedRelaxedMode = 0;
				relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
			}
		}
	}
	
	public void UpisiUFilePromenuModaTimedRelaxedMode(int index){
		activePlayerIndex = index;
		docpath = Application.persistentDataPath;
		// Reads the save file of the zero-based player index, so index 0 reads "Player1.text"; a
		// missing file throws here.
		string neUpsuiMiProcitaniFileString = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1)+".text");
		string upsuiMiProcitaniFileString = string.Empty;
		
		// Character 37 holds the timed/relaxed flag; everything before and after it is copied
		// unchanged. A file shorter than 37 characters throws here; one of exactly 37 gets the
		// flag appended.
		for(int i = 0; i < 37; i++){
			upsuiMiProcitaniFileString += neUpsuiMiProcitaniFileString[i];
		}
		
		// Only 0 writes '0'; any other mode value writes '1'.
		if(currentPlayerTimedRelaxedMode == 0){
			upsuiMiProcitaniFileString += '0';
		}
		else{
			upsuiMiProcitaniFileString += '1';
		}
		
		// Starts at 38 to skip the old flag, so the file length stays the same.
		for(int i = 38; i < neUpsuiMiProcitaniFileString.Length; i++){
			upsuiMiProcitaniFileString += neUpsuiMiProcitaniFileString[i];
		}
		
		File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1)+ ".text", upsuiMiProcitaniFileString);
	}
	
	
	//animiranje klika u prazno
	public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno(){
		timeOfAnimationKlikUPrazno = 0f;
		animacijaUTokuKlikUPrazno = true;
		klikUPrazno.SetActive(true);
		// The screen point is converted by the main camera for the main mark and by the
		// hidden-scene camera for the hidden mark, so each lands under the cursor in its own
		// scene.
		Vector3 temp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		klikUPraznoKoordinataX = temp.x;
		klikUPraznoKoordinataY = temp.y;
		
		klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
		// Starts fully transparent so nothing shows before the first animation frame sets the
		// alpha.
		klikUPrazno.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		if(skrivenaPozadinaAktivna){
			klikUPraznoSkriveneLokacije.SetActive(true);
			Vector3 temp2 = kameraZaSkrivenuPozadinu.ScreenToWorldPoint(Input.mousePosition);
			klikUPraznoSkriveneLokacijeKoordinataX = temp2.x;
			klikUPraznoSkriveneLokacijeKoordinataY = temp2.y;
			
			klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0);
			klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
		}
	}
	public void AnimirajKlikUPrazno(){
		if(animacijaUTokuKlikUPrazno){
			timeOfAnimationKlikUPrazno += Time.deltaTime;
			// Alpha and scale both follow half a sine wave: 0 at the start, 1 at half the total
			// time, 0 again at the end. With a total of 0.5 s, at 0.125 s both are about 0.707.
			float alfa = Mathf.Sin(3.14159f*timeOfAnimationKlikUPrazno/UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if(alfa < 0f) alfa = 0;
			float skalirajKliUPrazno = Mathf.Sin(3.14159f*timeOfAnimationKlikUPrazno/UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if(skalirajKliUPrazno < 0f) skalirajKliUPrazno = 0;
			
			// On the frame that passes the total time the marks are hidden and the timer is reset
			// instead of being drawn once more.
			if(timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO){
				animacijaUTokuKlikUPrazno = false;
				timeOfAnimationKlikUPrazno = 0f;
				klikUPrazno.SetActive(false);
				klikUPraznoSkriveneLokacije.SetActive(false);
			}
			else{
				klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
				klikUPrazno.transform.localScale = new Vector3(skalirajKliUPrazno, skalirajKliUPrazno, 1f);
				klikUPrazno.GetComponent<Renderer>().material.color = new Color(alfa, alfa, alfa, alfa);
				// The hidden-scene mark is moved every frame even when it was not activated, using
				// the coordinates from its last activation.
				klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0);
				klikUPraznoSkriveneLokacije.transform.localScale = new Vector3(skalirajKliUPrazno, skalirajKliUPrazno, 1f);
				klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(alfa, alfa, alfa, alfa);
			}	
		}
	}
	/// <summary>
	/// Leaves the timer as it is; PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno resets it before
	/// the next click.
	/// </summary>
	public void NasilnoOkoncajKlikUPrazno(){
		animacijaUTokuKlikUPrazno = false;
		klikUPrazno.SetActive(false);
		klikUPraznoSkriveneLokacije.SetActive(false);
	}
	
	//skrivene lokacije
	public int TrenutniBrojSkrivenihPredmetaUGlavnojPozadini(){
		int trenutniBrojSkrivenihPredmetaUGlavnojPozadini = 0;
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++){
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
				trenutniBrojSkrivenihPredmetaUGlavnojPozadini++;
			}
		}
		return trenutniBrojSkrivenihPredmetaUGlavnojPozadini;
	}
	public int TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini(){
		int trenutniBrojSkrivenihPredmetaUSkrivenojPozadini = 0;
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++){
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
				trenutniBrojSkrivenihPredmetaUSkrivenojPozadini++;
			}
		}
		return trenutniBrojSkrivenihPredmetaUSkrivenojPozadini;
	}
	
	/// <summary>
	/// Gives the same answer as the hidden-scene count being above zero.
	/// </summary>
	public bool PostojiSkriveniPredmetUSkrivenojPozadini(){
		bool postojiSkriveniPredmetUSkrivenojPozadini = false;
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++){
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
				postojiSkriveniPredmetUSkrivenojPozadini = true;
			}
		}
		return postojiSkriveniPredmetUSkrivenojPozadini;
	}
	
	//portal u skrivenu pozadinu
	public void SkrivenaPozadinaSetTimeOfAnimationFadeInToZero(){
		timeOfAnimationFadeInSkrivenaPozadina = 0f;
		pocetnaPozicijaXSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine;
		pocetnaPozicijaYSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine;
	}
	
	public void SkrivenaPozadinaScaleToZero(){
		kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
		
		// The portal position is normalised by the screen size to get viewport coordinates for the
		// hidden-scene camera.
		float trenutniSkaliranX = (pocetnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f)/SIRINA_EKRANA;
		float trenutniSkaliranY	= (pocetnaPozicijaYSkrivenePozadine + 576f)/VISINA_EKRANA;
		// A zero-width, zero-height viewport means the hidden-scene camera draws nothing, while
		// its corner stays anchored at the portal.
		kameraZaSkrivenuPozadinu.rect = new Rect(trenutniSkaliranX, trenutniSkaliranY, 0, 0);
	}
	
	public void SkrivenaPozadinaAktiviraj(bool cheatOn){
		
		skrivenaPozadina.SetActive(true);
		okvirSkrivenePozadine.SetActive(true);
		
		// Only indices from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to
		// UKUPAN_BROJ_PREDMETA belong to the hidden scene.
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI ; i < UKUPAN_BROJ_PREDMETA; i++){
			//aktivira skrivene objekte ako ima sta da se trazi
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
				predmeti[i].SetActive(true);
			}
			else{
				predmeti[i].SetActive(false);
			}
			// This overrides the branch above: items that are not being searched for are always
			// shown, so the only items hidden are ones searched for and already found.
			if(currentPlayerDaLiSeTraziDatiPredmet[i] == 0){
				predmeti[i].SetActive(true);
			}
			
			// With cheats off the hint circles are left in whatever state they had.
			if(cheatOn){
				if(currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0){
					krugZaVaranje[i].SetActive(true);
				}
				else{
					krugZaVaranje[i].SetActive(false);
				}
			}
		}
	}
	
	public void SkrivenaPozadinaDeaktiviraj(bool cheatOn){
		
		skrivenaPozadina.SetActive(false);
		okvirSkrivenePozadine.SetActive(false);
		// Every hidden-scene item and hint circle is hidden here, whether or not cheats are on.
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI ; i < UKUPAN_BROJ_PREDMETA; i++){
			predmeti[i].SetActive(false);
			krugZaVaranje[i].SetActive(false);
		}
	}
}
