/*
 * Shows, hides and animates two in-level panels (watch-out and relaxed mode), a short pulse where
 * the player clicked on empty space, and a second background drawn through
 * kameraZaSkrivenuPozadinu. Almost every visual change is written twice: once to the main object
 * and once to its SkrivenaLokacija counterpart, which sits at a shifted x and at a y lowered by
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, so the panel is laid out the same in both places. Both
 * panels share the ten textUMeniju slots, so activating one panel overwrites the other's text,
 * font sizes and layout. Animations run frame by frame: a reset method zeroes a timer, then the
 * animate or fade method is called every frame and adds Time.deltaTime until it reports
 * completion. Item queries split the currentPlayer item arrays at
 * UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, with lower indices for the main picture and
 * the rest, up to UKUPAN_BROJ_PREDMETA, for the second background.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using UnityEngine.SceneManagement;

public partial class Level01 : MonoBehaviour
{
	//funkcije za watchOut panel
	public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
	{
		// Turns on the watch-out panel, its OK button, arrow and menu image, together with their
		// counterparts. stringoviZaWatchOut must hold at least 10 strings, or the loop below
		// throws IndexOutOfRangeException.
		this.watchOutPozadina.SetActive(true);
		this.watchOutPozadinaSkrivenaLokacija.SetActive(true);
		this.watchOutOK.SetActive(true);
		this.watchOutOKSkrivenaLokacija.SetActive(true);
		this.watchOutStrelica.SetActive(true);
		this.watchOutStrelicaSkrivenaLokacija.SetActive(true);
		this.slikaZaMenijeULevelu.SetActive(true);
		this.slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		// Slot 0 is the title and gets fontSizeNaslov. Slots 1 to 9 get fontSizeText.
		for(int i=0;i<10;i++)
		{
			this.textUMeniju[i].text=stringoviZaWatchOut[i];
			this.textUMenijuSkrivenaLokacija[i].text=stringoviZaWatchOut[i];
			if(i==0)
			{
				this.textUMeniju[i].fontSize=fontSizeNaslov;
				this.textUMenijuSkrivenaLokacija[i].fontSize=fontSizeNaslov;
			}
			else
			{
				this.textUMeniju[i].fontSize=fontSizeText;
				this.textUMenijuSkrivenaLokacija[i].fontSize=fontSizeText;
			}
		}
		// This layout uses only rows 0 to 4, at x 687. Rows 5 to 9 still receive their strings but
		// are moved to the local origin.
		this.textUMeniju[0].transform.localPosition=new Vector3(687.0f,WATCH_OUT_NASLOV_KOORDINATA_Y,1.0f);
		this.textUMeniju[1].transform.localPosition=new Vector3(687.0f,WATCH_OUT_PRVI_RED_KOORDINATA_Y,1.0f);
		this.textUMeniju[2].transform.localPosition=new Vector3(687.0f,100.0f,1.0f);
		this.textUMeniju[3].transform.localPosition=new Vector3(687.0f,WATCH_OUT_TRECI_RED_KOORDINATA_Y,1.0f);
		this.textUMeniju[4].transform.localPosition=new Vector3(687.0f,-20.0f,1.0f);
		this.textUMeniju[5].transform.localPosition=new Vector3(0.0f,0.0f,1.0f);
		this.textUMeniju[6].transform.localPosition=new Vector3(0.0f,0.0f,1.0f);
		this.textUMeniju[7].transform.localPosition=new Vector3(0.0f,0.0f,1.0f);
		this.textUMeniju[8].transform.localPosition=new Vector3(0.0f,0.0f,1.0f);
		this.textUMeniju[9].transform.localPosition=new Vector3(0.0f,0.0f,1.0f);
		// Counterpart x is 10687, which is 687 plus 10000. Each counterpart y is the main row's y
		// minus KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, so row 2 at y 100 lands at 100 minus that
		// offset.
		this.textUMenijuSkrivenaLokacija[0].transform.localPosition=new Vector3(10687.0f,WATCH_OUT_NASLOV_KOORDINATA_Y-this.KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
		this.textUMenijuSkrivenaLokacija[1].transform.localPosition=new Vector3(10687.0f,WATCH_OUT_PRVI_RED_KOORDINATA_Y-this.KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
		this.textUMenijuSkrivenaLokacija[2].transform.localPosition=new Vector3(10687.0f,100.0f-this.KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
		this.textUMenijuSkrivenaLokacija[3].transform.localPosition=new Vector3(10687.0f,WATCH_OUT_TRECI_RED_KOORDINATA_Y-this.KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
		this.textUMenijuSkrivenaLokacija[4].transform.localPosition=new Vector3(10687.0f,-20.0f-this.KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
		this.textUMenijuSkrivenaLokacija[5].transform.localPosition=new Vector3(0.0f,0.0f,1.0f);
		this.textUMenijuSkrivenaLokacija[6].transform.localPosition=new Vector3(0.0f,0.0f,1.0f);
		this.textUMenijuSkrivenaLokacija[7].transform.localPosition=new Vector3(0.0f,0.0f,1.0f);
		this.textUMenijuSkrivenaLokacija[8].transform.localPosition=new Vector3(0.0f,0.0f,1.0f);
		this.textUMenijuSkrivenaLokacija[9].transform.localPosition=new Vector3(0.0f,0.0f,1.0f);
	}
	public void DeaktivirajWatchOut()
	{
		// Only deactivates objects. The text slots keep their last text, colour and position until
		// another panel reuses them.
		this.watchOutPozadina.SetActive(false);
		this.watchOutPozadinaSkrivenaLokacija.SetActive(false);
		this.watchOutOK.SetActive(false);
		this.watchOutOKSkrivenaLokacija.SetActive(false);
		this.watchOutStrelica.SetActive(false);
		this.watchOutStrelicaSkrivenaLokacija.SetActive(false);
		this.slikaZaMenijeULevelu.SetActive(false);
		this.slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
	}
	public void ZatamniWatchOut()
	{
		// Makes the panel fully transparent black while leaving every object active. The menu
		// image slikaZaMenijeULevelu is not recoloured here.
		this.watchOutPozadina.GetComponent<Renderer>().material.color=new Color(0.0f,0.0f,0.0f,0.0f);
		this.watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(0.0f,0.0f,0.0f,0.0f);
		this.watchOutOK.GetComponent<Renderer>().material.color=new Color(0.0f,0.0f,0.0f,0.0f);
		this.watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(0.0f,0.0f,0.0f,0.0f);
		this.watchOutStrelica.GetComponent<Renderer>().material.color=new Color(0.0f,0.0f,0.0f,0.0f);
		this.watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(0.0f,0.0f,0.0f,0.0f);
		for(int i=0;i<10;i++)
		{
			this.textUMeniju[i].color=new Color(0.0f,0.0f,0.0f,0.0f);
			this.textUMenijuSkrivenaLokacija[i].color=new Color(0.0f,0.0f,0.0f,0.0f);
		}
	}
	public void AnimirajStrelicuWatchOut()
	{
		// The timer is never reset here, so the bob continues smoothly from call to call. The
		// arrow moves up to 20 units above and below WATCH_OUT_STRELICA_KOORDINATA_Y at 10 rad/s,
		// which is one cycle in about 0.63 s.
		this.timeOfAnimationStrelica+=Time.deltaTime;
		this.trenutnaPozicijaXWatchOutStrelica=697.0f;
		this.trenutnaPozicijaYWatchOutStrelica=WATCH_OUT_STRELICA_KOORDINATA_Y+
			20.0f*Mathf.Sin(10.0f*this.timeOfAnimationStrelica);
		this.watchOutStrelica.transform.localPosition=new Vector3(trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,1.0f);
		// The counterpart arrow is shifted right by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and
		// down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
		this.watchOutStrelicaSkrivenaLokacija.transform.localPosition=new Vector3(trenutnaPozicijaXWatchOutStrelica+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
			trenutnaPozicijaYWatchOutStrelica-this.KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
	}
	//funkcije za relaxedMode
	public bool MouseOverRelaxedMode(GameObject pogodjeniObjekat)
	{
		// A hit on either the main OK button or its counterpart highlights both with sprite 1 and
		// returns true. On a miss nothing is changed, so the caller must call
		// MouseNotOverRelaxedMode to restore sprite 0.
		bool retVal=false;
		if((this.relaxedModeOK==pogodjeniObjekat)||(this.relaxedModeOKSkrivenaLokacija==pogodjeniObjekat))
		{
			this.relaxedModeOK.GetComponent<SpriteRenderer>().sprite=this.mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			this.relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite=this.mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
			retVal=true;
		}
		return retVal;
	}
	public void MouseNotOverRelaxedMode()
	{
		this.relaxedModeOK.GetComponent<SpriteRenderer>().sprite=this.mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
		this.relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite=this.mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
	}
	public int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat)
	{
		// Returns 1 when either OK button was hit and 0 otherwise, so the result is a button code
		// rather than a bool.
		int retVal=0;
		if((this.relaxedModeOK==pogodjeniObjekat)||(this.relaxedModeOKSkrivenaLokacija==pogodjeniObjekat))
		{
			retVal=1;
		}
		return retVal;
	}
	public void SetTimeOfAnimationRelaxedModeToZero()
	{
		// Fade-in and fade-out share timeOfAnimationRelaxedMode, so this reset must come before
		// each fade starts. Without it, a fade-out that follows a fade-in would begin already past
		// 0.25 s and finish at once.
		this.timeOfAnimationRelaxedMode=0.0f;
	}
	public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov,Color zavrsniKolorText)
	{
		bool retVal=false;
		// Fades in over 0.25 s: pom = t/0.25, capped at 1. At t = 0.1, pom = 0.4, so the sprites
		// become grey 0.4 with alpha 0.4. The call returns true only once t passes 0.25, and that
		// frame is drawn at full value 1.
		this.timeOfAnimationRelaxedMode+=Time.deltaTime;
		float pom=this.timeOfAnimationRelaxedMode/0.25f;
		if(pom>1.0f)
		{
			pom=1.0f;
		}
		float enableValue=pom;
		if(this.timeOfAnimationRelaxedMode>0.25f)
		{
			retVal=true;
		}
		this.relaxedModePozadina.GetComponent<Renderer>().material.color=new Color(pom,pom,pom,enableValue);
		this.relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(pom,pom,pom,enableValue);
		this.relaxedModeOK.GetComponent<Renderer>().material.color=new Color(pom,pom,pom,enableValue);
		this.relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(pom,pom,pom,enableValue);
		this.relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(pom,pom,pom,enableValue);
		// The UI images are collected again every frame from the children of
		// slikaZaLevelTimedRelaxedMode, so images added or enabled under it are picked up.
		this.images=this.slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<UnityEngine.UI.Image>();
		foreach(UnityEngine.UI.Image item in this.images)
		{
			item.color=new Color(pom,pom,pom,enableValue);
		}
		// The title colour is multiplied by pom, both in rgb and alpha. For example, (1, 0.5, 0,
		// 1) at pom 0.4 becomes (0.4, 0.2, 0, 0.4). Slots 1 to 9 use zavrsniKolorText the same
		// way.
		float r=zavrsniColorNaslov.r*pom;
		float g=zavrsniColorNaslov.g*pom;
		float b=zavrsniColorNaslov.b*pom;
		float a=zavrsniColorNaslov.a*enableValue;
		this.textUMeniju[0].color=new Color(r,g,b,a);
		this.textUMenijuSkrivenaLokacija[0].color=new Color(r,g,b,a);
		for(int i=1;i<10;i++)
		{
			r=zavrsniKolorText.r*pom;
			g=zavrsniKolorText.g*pom;
			b=zavrsniKolorText.b*pom;
			a=zavrsniKolorText.a*enableValue;
			this.textUMeniju[i].color=new Color(r,g,b,a);
			this.textUMenijuSkrivenaLokacija[i].color=new Color(r,g,b,a);
		}
		return retVal;
	}
	public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov,Color zavrsniKolorText)
	{
		bool retVal=false;
		this.timeOfAnimationRelaxedMode+=Time.deltaTime;
		// Mirror of the fade-in: pom = 1 - t/0.25, floored at 0. At t = 0.1, pom = 0.6. The call
		// returns true once t passes 0.25, and that frame is drawn at 0.
		float pom=1.0f-(this.timeOfAnimationRelaxedMode/0.25f);
		if(pom<0.0f)
		{
			pom=0.0f;
		}
		float enableValue=pom;
		if(this.timeOfAnimationRelaxedMode>0.25f)
		{
			retVal=true;
		}
		this.relaxedModePozadina.GetComponent<Renderer>().material.color=new Color(pom,pom,pom,enableValue);
		this.relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(pom,pom,pom,enableValue);
		this.relaxedModeOK.GetComponent<Renderer>().material.color=new Color(pom,pom,pom,enableValue);
		this.relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(pom,pom,pom,enableValue);
		this.relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(pom,pom,pom,enableValue);
		this.images=this.slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<UnityEngine.UI.Image>();
		foreach(UnityEngine.UI.Image item in this.images)
		{
			item.color=new Color(pom,pom,pom,enableValue);
		}
		float r=zavrsniColorNaslov.r*pom;
		float g=zavrsniColorNaslov.g*pom;
		float b=zavrsniColorNaslov.b*pom;
		float a=zavrsniColorNaslov.a*enableValue;
		this.textUMeniju[0].color=new Color(r,g,b,a);
		this.textUMenijuSkrivenaLokacija[0].color=new Color(r,g,b,a);
		for(int i=1;i<10;i++)
		{
			r=zavrsniKolorText.r*pom;
			g=zavrsniKolorText.g*pom;
			b=zavrsniKolorText.b*pom;
			a=zavrsniKolorText.a*enableValue;
			this.textUMeniju[i].color=new Color(r,g,b,a);
			this.textUMenijuSkrivenaLokacija[i].color=new Color(r,g,b,a);
		}
		return retVal;
	}
	public void AktivirajRelaxedMode(string[] stringoviRelaxedMode,int fontSizeNaslov,int fontSizeText)
	{		
		// Same slot filling as AktivirajWatchOut. stringoviRelaxedMode needs at least 10 entries.
		this.relaxedModePozadina.SetActive(true);
		this.relaxedModePozadinaSkrivenaLokacija.SetActive(true);
		this.relaxedModeOK.SetActive(true);
		this.relaxedModeOKSkrivenaLokacija.SetActive(true);
		this.relaxedModeToggleSkrivenaLokacija.SetActive(true);
		this.slikaZaLevelTimedRelaxedMode.SetActive(true);
		this.slikaZaMenijeULevelu.SetActive(true);
		this.slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);
		for(int i=0;i<10;i++)
		{
			this.textUMeniju[i].text=stringoviRelaxedMode[i];
			this.textUMenijuSkrivenaLokacija[i].text=stringoviRelaxedMode[i];
			if(i==0)
			{
				this.textUMeniju[i].fontSize=fontSizeNaslov;
				this.textUMenijuSkrivenaLokacija[i].fontSize=fontSizeNaslov;
			}
			else
			{
				this.textUMeniju[i].fontSize=fontSizeText;
				this.textUMenijuSkrivenaLokacija[i].fontSize=fontSizeText;
			}
		}
		// Uses rows 0 to 5 at x 597, except row 5, which uses RELAXED_MODE_PETI_RED_KOORDINATA_X.
		// Rows 6 to 9 are moved to the origin.
		this.textUMeniju[0].transform.localPosition=new Vector3(597.0f,RELAXED_MODE_NASLOV_KOORDINATA_Y,1.0f);
		this.textUMeniju[1].transform.localPosition=new Vector3(597.0f,200.0f,1.0f);
		this.textUMeniju[2].transform.localPosition=new Vector3(597.0f,RELAXED_MODE_DRUGI_RED_KOORDINATA_Y,1.0f);
		this.textUMeniju[3].transform.localPosition=new Vector3(597.0f,60.0f,1.0f);
		this.textUMeniju[4].transform.localPosition=new Vector3(597.0f,0.0f,1.0f);
		this.textUMeniju[5].transform.localPosition=new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X,-80.0f,1.0f);
		this.textUMeniju[6].transform.localPosition=new Vector3(0.0f,0.0f,1.0f);
		this.textUMeniju[7].transform.localPosition=new Vector3(0.0f,0.0f,1.0f);
		this.textUMeniju[8].transform.localPosition=new Vector3(0.0f,0.0f,1.0f);
		this.textUMeniju[9].transform.localPosition=new Vector3(0.0f,0.0f,1.0f);
		// Counterpart x is 597 plus 10000. Row 5's counterpart is placed at the fixed x 10657.
		this.textUMenijuSkrivenaLokacija[0].transform.localPosition=new Vector3(10597.0f,RELAXED_MODE_NASLOV_KOORDINATA_Y-this.KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
		this.textUMenijuSkrivenaLokacija[1].transform.localPosition=new Vector3(10597.0f,200.0f-this.KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
		this.textUMenijuSkrivenaLokacija[2].transform.localPosition=new Vector3(10597.0f,RELAXED_MODE_DRUGI_RED_KOORDINATA_Y-this.KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
		this.textUMenijuSkrivenaLokacija[3].transform.localPosition=new Vector3(10597.0f,60.0f-this.KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
		this.textUMenijuSkrivenaLokacija[4].transform.localPosition=new Vector3(10597.0f,0.0f-this.KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
		this.textUMenijuSkrivenaLokacija[5].transform.localPosition=new Vector3(10657.0f,-80.0f-this.KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1.0f);
		this.textUMenijuSkrivenaLokacija[6].transform.localPosition=new Vector3(0.0f,0.0f,1.0f);
		this.textUMenijuSkrivenaLokacija[7].transform.localPosition=new Vector3(0.0f,0.0f,1.0f);
		this.textUMenijuSkrivenaLokacija[8].transform.localPosition=new Vector3(0.0f,0.0f,1.0f);
		this.textUMenijuSkrivenaLokacija[9].transform.localPosition=new Vector3(0.0f,0.0f,1.0f);
	}
	public void DeaktivirajRelaxedMode()
	{
		// Hides every relaxed-mode object, including the UI image group
		// slikaZaLevelTimedRelaxedMode. Text slots are left as they are.
		this.relaxedModePozadina.SetActive(false);
		this.relaxedModePozadinaSkrivenaLokacija.SetActive(false);
		this.relaxedModeOK.SetActive(false);
		this.relaxedModeOKSkrivenaLokacija.SetActive(false);
		this.relaxedModeToggleSkrivenaLokacija.SetActive(false);
		this.slikaZaLevelTimedRelaxedMode.SetActive(false);
		this.slikaZaMenijeULevelu.SetActive(false);
		this.slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
	}
	public void ZatamniRelaxedMode()
	{
		// Sets everything to transparent black, the UI images and all ten text slots included.
		// Objects stay active.
		this.relaxedModePozadina.GetComponent<Renderer>().material.color=new Color(0.0f,0.0f,0.0f,0.0f);
		this.relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(0.0f,0.0f,0.0f,0.0f);
		this.relaxedModeOK.GetComponent<Renderer>().material.color=new Color(0.0f,0.0f,0.0f,0.0f);
		this.relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(0.0f,0.0f,0.0f,0.0f);
		this.relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color=new Color(0.0f,0.0f,0.0f,0.0f);
		this.images=this.slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<UnityEngine.UI.Image>();
		foreach(UnityEngine.UI.Image item in this.images)
		{
			item.color=new Color(0.0f,0.0f,0.0f,0.0f);
		}
		for(int i=0;i<10;i++)
		{
			this.textUMeniju[i].color=new Color(0.0f,0.0f,0.0f,0.0f);
			this.textUMenijuSkrivenaLokacija[i].color=new Color(0.0f,0.0f,0.0f,0.0f);
		}
	}
	public void CurrentPlayerTimedRelaxedModeUpdate()
	{
		// Acts only after levelTimedRelaxedModeScript.submitted is true. It copies the toggle's
		// isOn into currentPlayerTimedRelaxedMode (1 for on, 0 for off) and shows the matching
		// sprite on the toggle's counterpart. submitted is not cleared here, so this repeats on
		// every call after submission.
		if(this.levelTimedRelaxedModeScript.submitted==true)
		{
			if(this.levelTimedRelaxedModeToggle.isOn==true)
			{
				this.currentPlayerTimedRelaxedMode=1;
				this.relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite=this.mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
			}
			else
			{
				this.currentPlayerTimedRelaxedMode=0;
				this.relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite=this.mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
			}
		}
	}
	public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
	{
		// Also stores index in activePlayerIndex as a side effect. The file is
		// persistentDataPath/Player{index+1}.text, so index 0 reads Player1.text.
		this.activePlayerIndex=index;
		docpath=Application.persistentDataPath;
		string contents=File.ReadAllText(docpath+"/Player"+System.Convert.ToString(this.activePlayerIndex+1)+".text");
		string txt=string.Empty;
		// Characters 0 to 36 are copied unchanged. Character 37 is replaced by '0' or '1' from
		// currentPlayerTimedRelaxedMode, and the rest is copied from 38 on. A file shorter than 37
		// characters throws. One of exactly 37 gets the flag appended, making it 38 long.
		for(int i=0;i<37;i++)
		{
			txt+=contents[i];
		}
		if(this.currentPlayerTimedRelaxedMode==0)
		{
			txt+='0';
		}
		else
		{
			txt+='1';
		}
		for(int i=38;i<contents.Length;i++)
		{
			txt+=contents[i];
		}
		File.WriteAllText(docpath+"/Player"+System.Convert.ToString(this.activePlayerIndex+1)+".text",txt);
	}
	//Funkcije za klik u prazno
	public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
	{
		// Starts the click pulse: resets the timer, sets the in-progress flag and places
		// klikUPrazno at the mouse point converted through Camera.main. It starts fully
		// transparent, so nothing shows until AnimirajKlikUPrazno runs.
		this.timeOfAnimationKlikUPrazno=0.0f;
		this.animacijaUTokuKlikUPrazno=true;
		this.klikUPrazno.SetActive(true);
		Vector3 pom=Camera.main.ScreenToWorldPoint(Input.mousePosition);
		this.klikUPraznoKoordinataX=pom.x;
		this.klikUPraznoKoordinataY=pom.y;
		this.klikUPrazno.transform.localPosition=new Vector3(this.klikUPraznoKoordinataX,this.klikUPraznoKoordinataY,0.0f);
		this.klikUPrazno.GetComponent<Renderer>().material.color=new Color(0.0f,0.0f,0.0f,0.0f);
		// The counterpart pulse is activated and placed only when skrivenaPozadinaAktivna is true.
		// Its point comes from kameraZaSkrivenuPozadinu.
		if(skrivenaPozadinaAktivna==true)
		{
			this.klikUPraznoSkriveneLokacije.SetActive(true);
			Vector3 pom2=this.kameraZaSkrivenuPozadinu.ScreenToWorldPoint(Input.mousePosition);
			this.klikUPraznoSkriveneLokacijeKoordinataX=pom2.x;
			this.klikUPraznoSkriveneLokacijeKoordinataY=pom2.y;
			this.klikUPraznoSkriveneLokacije.transform.localPosition=new Vector3(this.klikUPraznoSkriveneLokacijeKoordinataX,this.klikUPraznoSkriveneLokacijeKoordinataY,0.0f);
			this.klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color=new Color(0.0f,0.0f,0.0f,0.0f);
		}
	}
	public void AnimirajKlikUPrazno()
	{
		if(this.animacijaUTokuKlikUPrazno==true)
		{
			// pom = sin(pi * t / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO). It rises from 0 to 1 at
			// half the duration and falls back to 0 at the end. If the duration were 0.5 s, t =
			// 0.25 would give pom = 1: full size and opaque white. The clamp drops the negative
			// values sin would give past the end.
			this.timeOfAnimationKlikUPrazno+=Time.deltaTime;
			float pom=Mathf.Sin(3.14159f*this.timeOfAnimationKlikUPrazno/UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if(pom<0.0f)
			{
				pom=0.0f;
			}
			float enableValue=pom;
			// scaleValue uses the same formula as pom, so size and brightness pulse together.
			float scaleValue=Mathf.Sin(3.14159f*this.timeOfAnimationKlikUPrazno/UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if(scaleValue<0.0f)
			{
				scaleValue=0.0f;
			}
			// Once t passes the duration, the pulse stops and both sprites are hidden. Otherwise
			// both are updated. Changing the counterpart's transform and colour does not activate
			// it, so it stays hidden when it was never turned on.
			if(this.timeOfAnimationKlikUPrazno>UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
			{
				this.animacijaUTokuKlikUPrazno=false;
				this.timeOfAnimationKlikUPrazno=0.0f;
				this.klikUPrazno.SetActive(false);
				this.klikUPraznoSkriveneLokacije.SetActive(false);
			}
			else
			{
				this.klikUPrazno.transform.localPosition=new Vector3(this.klikUPraznoKoordinataX,this.klikUPraznoKoordinataY,0.0f);
				this.klikUPrazno.transform.localScale=new Vector3(scaleValue,scaleValue,1.0f);
				this.klikUPrazno.GetComponent<Renderer>().material.color=new Color(pom,pom,pom,enableValue);
				this.klikUPraznoSkriveneLokacije.transform.localPosition=new Vector3(this.klikUPraznoSkriveneLokacijeKoordinataX,this.klikUPraznoSkriveneLokacijeKoordinataY,0.0f);
				this.klikUPraznoSkriveneLokacije.transform.localScale=new Vector3(scaleValue,scaleValue,1.0f);
				this.klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color=new Color(pom,pom,pom,enableValue);
			}
		}
	}
	public void NasilnoOkoncajKlikUPrazno()
	{
		// Stops the pulse at once without zeroing the timer.
		// PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno zeroes it before the next pulse.
		this.animacijaUTokuKlikUPrazno=false;
		this.klikUPrazno.SetActive(false);
		this.klikUPraznoSkriveneLokacije.SetActive(false);
	}
	public int TrenutniBrojSkrivenihPredmetaUGlavnojPozadini()
	{
		// Counts main-picture items that are being searched for (flag 1) and not yet found (flag
		// 0), over indices 0 up to UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI.
		int retVal=0;
		for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++)
		{
			if((this.currentPlayerDaLiSeTraziDatiPredmet[i]==1)&&(this.currentPlayerDaLiJeNadjenDatiPredmet[i]==0))
			{
				retVal+=1;
			}
		}
		return retVal;
	}
	public int TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini()
	{
		// The same count over the second-background range, from
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA.
		int retVal=0;
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			if((this.currentPlayerDaLiSeTraziDatiPredmet[i]==1)&&(this.currentPlayerDaLiJeNadjenDatiPredmet[i]==0))
			{
				retVal+=1;
			}
		}
		return retVal;
	}
	public bool PostojiSkriveniPredmetUSkrivenojPozadini()
	{
		// Same test as the count above, as a bool. The loop scans the whole range even after a
		// match, so the result is the same as count > 0.
		bool retVal=false;
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			if((this.currentPlayerDaLiSeTraziDatiPredmet[i]==1)&&(this.currentPlayerDaLiJeNadjenDatiPredmet[i]==0))
			{
				retVal=true;
			}
		}
		return retVal;
	}
	public void SkrivenaPozadinaSetTimeOfAnimationFadeInToZero()
	{
		// Records the portal's current position as the starting point that
		// SkrivenaPozadinaScaleToZero uses.
		this.timeOfAnimationFadeInSkrivenaPozadina=0.0f;
		this.pocetnaPozicijaXSkrivenePozadine=this.aktuelnaPozicijaXPortaDoSkrivenePozadine;
		this.pocetnaPozicijaYSkrivenePozadine=this.aktuelnaPozicijaYPortaDoSkrivenePozadine;
	}
	public void SkrivenaPozadinaScaleToZero()
	{
		// Moves the camera to x POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, z -10, and collapses its
		// viewport to zero size at the portal's spot, so the camera draws no area. pomX turns a
		// centre-origin x into a 0..1 fraction: x = 0 gives 0.5. pomY adds the fixed 576 before
		// dividing by VISINA_EKRANA.
		this.kameraZaSkrivenuPozadinu.transform.localPosition=new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,0.0f,-10.0f);
		float pomX=(this.pocetnaPozicijaXSkrivenePozadine+SIRINA_EKRANA/2f)/SIRINA_EKRANA;
		float pomY=(this.pocetnaPozicijaYSkrivenePozadine+576.0f)/VISINA_EKRANA;
		this.kameraZaSkrivenuPozadinu.rect=new Rect(pomX,pomY,0.0f,0.0f);
	}
	public void SkrivenaPozadinaAktiviraj(bool cheatOn)
	{
		// For each second-background item, one that is searched for and not found is shown, and
		// one that is searched for and already found is hidden. One not searched for at all (flag
		// 0) is first hidden by the else branch, then shown again by the next check.
		this.skrivenaPozadina.SetActive(true);
		this.okvirSkrivenePozadine.SetActive(true);
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			if((this.currentPlayerDaLiSeTraziDatiPredmet[i]==1)&&(this.currentPlayerDaLiJeNadjenDatiPredmet[i]==0))
			{
				this.predmeti[i].SetActive(true);
			}
			else
			{
				this.predmeti[i].SetActive(false);
			}
			if(this.currentPlayerDaLiSeTraziDatiPredmet[i]==0)
			{
				this.predmeti[i].SetActive(true);
			}
			// Cheat circles are updated only when cheatOn is true, shown just for items still to
			// be found. When cheatOn is false they keep whatever state they had.
			if(cheatOn==true)
			{
				if((this.currentPlayerDaLiSeTraziDatiPredmet[i]==1)&&(this.currentPlayerDaLiJeNadjenDatiPredmet[i]==0))
				{
					this.krugZaVaranje[i].SetActive(true);
				}
				else
				{
					this.krugZaVaranje[i].SetActive(false);
				}
			}
		}
	}
	public void SkrivenaPozadinaDeaktiviraj(bool cheatOn)
	{
		// Hides the background, its frame, and every second-background item and cheat circle,
		// whatever the value of cheatOn.
		this.skrivenaPozadina.SetActive(false);
		this.okvirSkrivenePozadine.SetActive(false);
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			this.predmeti[i].SetActive(false);
			this.krugZaVaranje[i].SetActive(false);
		}
	}
}
