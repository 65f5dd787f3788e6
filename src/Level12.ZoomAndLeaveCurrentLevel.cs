/*
 * Handles part of level 12's screen work: dragging the hidden location's background and its items
 * with the mouse, resetting zoom to the default layout, and running the leave-current-level
 * confirmation dialog and the times-up button. Most visual elements come in two copies. One is for
 * the main picture and one, suffixed SkrivenaLokacija, is placed at an X offset of
 * POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, with some also shifted down by
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. Each method updates both copies in step, so either view
 * stays consistent. Both dialog fade methods add to one shared timer,
 * timeOfAnimationLeaveCurrentLevel, which has to be reset before each fade. Hover methods return
 * whether a button was hit and press methods return a small integer code.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using UnityEngine.UI;

/*
(----------------- OZNAKE PREKO KOJIH SE MOGU PRONAĆI SVI FRAGMENTI KODA U KOJIMA SE RADI O SVAKOM OD LEVELA -----------------)

(**************************** Oznake za level 12)
(l12_l)
(l12_2n)
(l12_3n)
(l12_4n) 
(l12_tu) 
(l12_lzu)
(l12_mzpvzu)
(l12_sl2fs)
(l12_lclu)

*/

public partial class Level12 : MonoBehaviour
{

	//******************************

	//(****************************************************************
	//****************************************************************
	//**********************   METODE ZA DUGMAD   ********************
	//****************************************************************
	//****************************************************************)
	
	
	//(****************************************************************
	//**********************   ZOOM IN dugme  ************************
	//****************************************************************)
public void PomeriElementeZbogZumiranjaSkrivenaLokacija(){

   	   // Reads per-frame mouse input and scales by Time.deltaTime, so it works as a per-frame
   	   // update. It turns a mouse drag into a pan delta, replaces that delta while a hint runs,
   	   // and clamps it. It then moves the hidden background and only the items indexed from
   	   // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA. On press,
   	   // old and new positions are made equal.
   	   if (Input.GetMouseButtonDown(0))
   		   {
		   	   // ScreenToWorldPoint turns the pixel position into world units, the same units as
		   	   // the ±512 and ±384 bounds used below.
		   	   Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			   mousePosX = mousePos.x;
			   mousePosY = mousePos.y; 
			   oldMousePosX = mousePosX; oldMousePosY = mousePosY;
		   }
			   
   	   // Release also makes old and new positions equal, so the lift-off frame adds no movement.
   	   if (Input.GetMouseButtonUp(0))
   		   {
		   	   Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			   mousePosX = mousePos.x;
			   mousePosY = mousePos.y; 
			   oldMousePosX = mousePosX; oldMousePosY = mousePosY;
		   }

		   // While held, the previous frame's position becomes the old one before the new one is
		   // sampled; e.g. old x 100 and new x 110 give a delta of 10. On the press frame the
		   // block above already set both to the same point, so that first delta is 0.
		   if (Input.GetMouseButton(0))
		   {			   
			   oldMousePosX = mousePosX; oldMousePosY = mousePosY;
			   Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			   mousePosX = mousePos.x;
			   mousePosY = mousePos.y;
		   }
		   else
		   {
		   	   // With the button up, both positions follow the cursor, which keeps the delta at
		   	   // zero and avoids a jump when the next drag begins.
		   	   Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			   mousePosX = mousePos.x;
			   mousePosY = mousePos.y; 
			   oldMousePosX = mousePosX; oldMousePosY = mousePosY;
		   }

           // Drags only count while the cursor is inside the 1024 by 768 world area around the
           // origin; outside it, old is set to new, so both deltas become 0.
           if ( Mathf.Abs(mousePosX) <= 512 && Mathf.Abs(mousePosY) <= 384 )
           {
           	   deltaMousePosX = mousePosX - oldMousePosX;
       	   	   deltaMousePosY = mousePosY - oldMousePosY;
           }
           else
           {
       	   	   oldMousePosX = mousePosX; oldMousePosY = mousePosY;
           	   deltaMousePosX = mousePosX - oldMousePosX;
       	   	   deltaMousePosY = mousePosY - oldMousePosY;
           }

           // While a hint is shown, mouse panning is ignored and the view slides on its own until
           // the hinted item is within 362 units horizontally and 234 vertically of the centre.
           if (hintUToku == true)
           {
           	   deltaMousePosX = 0; deltaMousePosY = 0;

			   maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = 362;
			   // Both branches give the same value, so the hinted item's vertical side does not
			   // change the 234 bound.
			   if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
			   {
			   	   maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234;
			   } 
			   else 
			   {
			   	   maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234;
			   }

			   // The delta was just zeroed, so these are simply the absolute coordinates of the
			   // hinted item.
			   float rastojanjeXaOsaObjektaIStrelice = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
	           float rastojanjeYaOsaObjektaIStrelice = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
			   
			   if (rastojanjeXaOsaObjektaIStrelice > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
	           {
			       // An item to the right moves everything left at 1000 units per second, and an
			       // item to the left moves it right at MAX_POMERAJ_JURENJA_HINTA per second.
			       // Example: an item at x 400 with a 0.02 s frame gives a delta of -20. This
			       // repeats each frame until the distance is 362 or less.
			       if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
			       {
			   	       deltaMousePosX = -1000f*Time.deltaTime;
			       } 
			       else
			       {
                       deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA*Time.deltaTime;
			       }
		       } 
		       
		       // Same rule on the Y axis with the 234 limit: items above move down at 1000 units
		       // per second, and items below move up at MAX_POMERAJ_JURENJA_HINTA per second.
		       if (rastojanjeYaOsaObjektaIStrelice > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
	           {
			       if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0)
			       {
			   	       deltaMousePosY = -1000f*Time.deltaTime;
			       } 
			       else
			       {
                       deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA*Time.deltaTime;
			       }
		       }
           }
           
           //horizontalna osa ogranicenje sredine pozadine
           if (skrivenaPozadinaCentarXOsa + deltaMousePosX > 512f) 
           {
               // The delta is trimmed so the background centre stays within ±512. E.g. centre 505
               // plus delta 10 would reach 515, so the delta becomes 7 and the centre lands
               // exactly on 512.
               deltaMousePosX = (512f - skrivenaPozadinaCentarXOsa);          
           }
           if (skrivenaPozadinaCentarXOsa + deltaMousePosX < -512f) 
           {
               deltaMousePosX = (-512f - skrivenaPozadinaCentarXOsa);
           }
           //vertikalna osa ogranicenje sredine pozadine
           if (skrivenaPozadinaCentarYOsa + deltaMousePosY > 384f) 
           {
               // Vertical bound is ±384, trimmed the same way as the horizontal one.
               deltaMousePosY = (384f - skrivenaPozadinaCentarYOsa);          
           }
           if (skrivenaPozadinaCentarYOsa + deltaMousePosY < -384f) 
           {
               deltaMousePosY = (-384f - skrivenaPozadinaCentarYOsa);
           }


           // The clamped delta goes to the centre and to the same index range of items and score
           // positions, so those items keep their place relative to the background.
           skrivenaPozadinaCentarXOsa += deltaMousePosX;
           skrivenaPozadinaCentarYOsa += deltaMousePosY;
		   for (int c = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; c < UKUPAN_BROJ_PREDMETA; c++) 
		   {
		       aktuelnaPozicijaXPredmeta[c] += deltaMousePosX;
		       aktuelnaPozicijaYPredmeta[c] += deltaMousePosY;

		       aktuelnaPozicijaXPoen[c] += deltaMousePosX;
		       aktuelnaPozicijaYPoen[c] += deltaMousePosY;
		   }



		   // Stored coordinates are relative to the hidden view, so the camera X offset is added
		   // only when transforms are written.
		   skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1f);
		   for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) 
		   {
           	   // Each hidden-location item and its cheat circle get the same position, so the
           	   // circle follows its item while panning.
           	   predmeti[i].transform.localPosition = new Vector3((float)(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU), (float)aktuelnaPozicijaYPredmeta[i], 0f);
           	   krugZaVaranje[i].transform.localPosition = new Vector3((float)(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU), (float)aktuelnaPozicijaYPredmeta[i], 0f);

		       // prikazPoena gets the raw score coordinates. Its hidden-location copy gets the X
		       // offset and is shifted down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
		       prikazPoena[i].transform.localPosition = new Vector3((float)aktuelnaPozicijaXPoen[i], (float)aktuelnaPozicijaYPoen[i], 0f);
               prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3((float)(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU), (float)(aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE), 0f);
		   }

	}

/// <summary>
/// Restores the unzoomed state in both views. Zoom values go back to 1, zoom flags are cleared and
/// centres return to the origin. Items, cheat circles, hint stars and score displays go back to
/// stored starting coordinates. The four helper calls run before any transform is written. The
/// method ends with UgasiSkrivenuKameru.
/// </summary>
public void IskljuciZumiranje(){

	vrednostZumiranja = 1f;
	vrednostZumiranjaSkrivenaLokacija = 1f;

	zumiranjeUkljuceno = false;
	zumiranjeUkljucenoSkrivenaLokacija = false;

	// pom and ugasiAliUpaliZamVel12 are both 0, so both zoom buttons show the first zoom-in
	// sprite.
	int pom;
    pom = 0;
    int ugasiAliUpaliZamVel12;
    ugasiAliUpaliZamVel12 = 0;

        InicijalizujPromenljiveZaAnimaciju();
        InicijalizujPromenljiveZaPoene();
        PreuzmiPocetnePozicijePredmeta();
        PostaviSkaliranjeIspisaPredmeta();

		pozadinaCentarXOsa = 0;
		pozadinaCentarYOsa = 0;
		skrivenaPozadinaCentarXOsa = 0;
		skrivenaPozadinaCentarYOsa = 0;
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa, 1f);
        pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        
        skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsa + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsa, 1f);
        skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

        zoomIn.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[pom].GetComponent<SpriteRenderer>().sprite;
        
	    zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[ugasiAliUpaliZamVel12].GetComponent<SpriteRenderer>().sprite;


		// Main-picture items use their stored coordinates as they are; the items after them, in
		// the hidden location, get the camera X offset added.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1f);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
		}

		
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			predmeti[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1f); 
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}


	    // The port to the hidden background and its cheat circle share one fixed coordinate pair
	    // in the main view.
	    portDoSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1f);
	    portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
	    
	    krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X, PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y, 1f);
	    krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i], PREDMET_KOORDINATA_Y[i], 1f);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);		
		}
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			krugZaVaranje[i].transform.localPosition = new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, PREDMET_KOORDINATA_Y[i], 1f); 
			// Hidden-location cheat circles are scaled with vrednostZumiranja; both zoom values
			// were set to 1 above, so they match the items' scale.
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
		}


		// Eight hint stars per view are parked at fixed coordinates, with the hidden copies
		// further shifted down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
		for (int i = 0; i < 8; i++)
		{
			zvezdicaZaHint[i].transform.localPosition = new Vector3(-927f, -512, 1f);
			zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
			
			zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(9073f, -512 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
			zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}

		// Score displays for every item are reset in both views, whichever picture the item
		// belongs to.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
	        prikazPoena[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i], POEN_KOORDINATA_Y[i], 1f);
	        prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

	        prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, POEN_KOORDINATA_Y[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
	        prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}

		// All 3000 score-star displays return to the origin of their view.
		for (int i = 0; i < 3000; i++)
		{
	        prikazZvezdicaPoen[i].transform.localPosition = new Vector3(0f, 0f, 1f);
	        prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

	        prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
	        prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
	    }

    UgasiSkrivenuKameru();
}

    //****************************Level12 ZA  leave current level



public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat){
    // Hover handler for the leave dialog. Hitting either copy of a button highlights both copies
    // with sprite 1 and sets the other button to sprite 0. Returns true if the object matched Yes
    // or No. When nothing matches, no sprite changes; clearing highlights is left to
    // MouseNotOverLeaveCurrentLevel.
    bool rtn;
    rtn = false;

    if (leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat)
    {
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[1].GetComponent<SpriteRenderer>().sprite;

        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
        rtn = true;
    }    

    if (leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat)
    {
        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[1].GetComponent<SpriteRenderer>().sprite;

        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        rtn = true;
    }     
    return rtn;
}


/// <summary>
/// Puts both buttons in both views back to their unhighlighted sprite 0.
/// </summary>
public void MouseNotOverLeaveCurrentLevel(){
        leaveCurrentLevelYes.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelYesSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelYes[0].GetComponent<SpriteRenderer>().sprite;
         
        leaveCurrentLevelNo.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
        leaveCurrentLevelNoSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraLeaveCurrentLevelNo[0].GetComponent<SpriteRenderer>().sprite;
}


/// <summary>
/// Returns 1 for Yes, 2 for No and 0 when the object is neither; the copy in either view counts.
/// </summary>
public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat){
    int rtn;
    rtn = 0;

    if (leaveCurrentLevelYes == pogodjeniObjekat || leaveCurrentLevelYesSkrivenaLokacija == pogodjeniObjekat)
    {
        rtn = 1;
    }

    
    if (leaveCurrentLevelNo == pogodjeniObjekat || leaveCurrentLevelNoSkrivenaLokacija == pogodjeniObjekat)
    {
        rtn = 2;
    }
    
    return rtn;
}


/// <summary>
/// Both fade methods add to this timer, so it needs resetting before each fade in and each fade
/// out.
/// </summary>
public void SetTimeOfAnimationLeaveCurrentLevelToZero(){

        timeOfAnimationLeaveCurrentLevel = 0f;
}


/// <summary>
/// Fades the dialog in over 0.25 s. Alpha is elapsed time divided by 0.25, capped at 1, and it also
/// scales RGB, so elements rise from black. E.g. at 0.1 s alpha is 0.4 and a white title becomes
/// (0.4, 0.4, 0.4, 0.4). Returns true once the timer passes 0.25 s, when alpha is already 1.
/// </summary>
public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText){
   bool rtn;
   rtn = false; 
   
   float alfaValueForBlack;

     timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
     alfaValueForBlack = timeOfAnimationLeaveCurrentLevel/0.25f;
     if (alfaValueForBlack > 1) 
     {
         alfaValueForBlack = 1f;
     }

     float alfaValue = alfaValueForBlack;
     
     if (timeOfAnimationLeaveCurrentLevel > 0.25f)
     {
         rtn = true;
     }
   
    leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = (new Color(alfaValueForBlack, alfaValueForBlack, alfaValueForBlack, alfaValue));
    leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = (new Color(alfaValueForBlack, alfaValueForBlack, alfaValueForBlack, alfaValue));


    leaveCurrentLevelYes.GetComponent<Renderer>().material.color = (new Color(alfaValueForBlack, alfaValueForBlack, alfaValueForBlack, alfaValue));
    leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = (new Color(alfaValueForBlack, alfaValueForBlack, alfaValueForBlack, alfaValue));


    leaveCurrentLevelNo.GetComponent<Renderer>().material.color = (new Color(alfaValueForBlack, alfaValueForBlack, alfaValueForBlack, alfaValue));
    leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = (new Color(alfaValueForBlack, alfaValueForBlack, alfaValueForBlack, alfaValue));

        // Text 0 uses the title colour and texts 1 to 9 use the body colour; every channel is
        // multiplied by the same factor.
        float r = zavrsniColorNaslov.r * alfaValueForBlack;
        float g = zavrsniColorNaslov.g * alfaValueForBlack;
        float b = zavrsniColorNaslov.b * alfaValueForBlack;
        float a = zavrsniColorNaslov.a * alfaValue;
    textUMeniju[0].color = new Color(r, g, b, a);
    textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a);

    for (int i = 1; i < 10; i++)
    {
        r = zavrsniKolorText.r * alfaValueForBlack;
        g = zavrsniKolorText.g * alfaValueForBlack;
        b = zavrsniKolorText.b * alfaValueForBlack;
        a = zavrsniKolorText.a * alfaValue;
        textUMeniju[i].color = new Color(r, g, b, a);
        textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
    }
   return rtn;
}

/// <summary>
/// Mirror of the fade in: alpha is 1 minus elapsed over 0.25, floored at 0, so at 0.1 s it is 0.6.
/// Returns true after 0.25 s, when everything is fully transparent black.
/// </summary>
public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText){
   bool rtn;
   rtn = false; 

   float alfaValueForBlack;

     timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
     alfaValueForBlack  = 1f - timeOfAnimationLeaveCurrentLevel/0.25f;
     if (alfaValueForBlack < 0) 
     {
         alfaValueForBlack = 0;
     }

 
    float alfaValue = alfaValueForBlack;

     if (timeOfAnimationLeaveCurrentLevel > 0.25f)
     {
         rtn = true;
     }

    leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = (new Color(alfaValueForBlack, alfaValueForBlack, alfaValueForBlack, alfaValue));
    leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = (new Color(alfaValueForBlack, alfaValueForBlack, alfaValueForBlack, alfaValue));


    leaveCurrentLevelYes.GetComponent<Renderer>().material.color = (new Color(alfaValueForBlack, alfaValueForBlack, alfaValueForBlack, alfaValue));
    leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = (new Color(alfaValueForBlack, alfaValueForBlack, alfaValueForBlack, alfaValue));


    leaveCurrentLevelNo.GetComponent<Renderer>().material.color = (new Color(alfaValueForBlack, alfaValueForBlack, alfaValueForBlack, alfaValue));
    leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = (new Color(alfaValueForBlack, alfaValueForBlack, alfaValueForBlack, alfaValue));


        float r = zavrsniColorNaslov.r * alfaValueForBlack;
        float g = zavrsniColorNaslov.g * alfaValueForBlack;
        float b = zavrsniColorNaslov.b * alfaValueForBlack;
        float a = zavrsniColorNaslov.a * alfaValue;
    textUMeniju[0].color = new Color(r, g, b, a); 
    textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, a); 

    for (int i = 1; i < 10; i++)
    {
        r = zavrsniKolorText.r * alfaValueForBlack;
        g = zavrsniKolorText.g * alfaValueForBlack;
        b = zavrsniKolorText.b * alfaValueForBlack;
        a = zavrsniKolorText.a * alfaValue;
        textUMeniju[i].color = new Color(r, g, b, a);
        textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, a);
    }
   return rtn;
}


/// <summary>
/// Shows the dialog in both views and fills all ten text slots, so stringoviZaLeaveCurrentLevel
/// needs at least ten entries. Text 0 gets fontSizeNaslov and the rest get fontSizeText. Rows 0 to
/// 2 sit at y 150, 30 and LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y.
/// </summary>
public void AktivirajLeaveCurrentLevel(string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText){
     
     leaveCurrentLevelPozadina.SetActive(true);
     leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(true);
     leaveCurrentLevelYes.SetActive(true);
     leaveCurrentLevelYesSkrivenaLokacija.SetActive(true);
     leaveCurrentLevelNo.SetActive(true);
     leaveCurrentLevelNoSkrivenaLokacija.SetActive(true);
     slikaZaMenijeULevelu.SetActive(true);
     slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

    for (int i = 0; i < 10; i++)
    {
        textUMeniju[i].text = stringoviZaLeaveCurrentLevel[i];
        textUMenijuSkrivenaLokacija[i].text = stringoviZaLeaveCurrentLevel[i];
        if (i == 0)
        {
            textUMeniju[i].fontSize = fontSizeNaslov;
            textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
        } else {
            textUMeniju[i].fontSize = fontSizeText;
            textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
        }
    }

	textUMeniju[0].transform.localPosition = new Vector3(0, 150f, 1f);
	textUMeniju[1].transform.localPosition = new Vector3(0, 30f, 1f);
	textUMeniju[2].transform.localPosition = new Vector3(0, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1f);

    //OVO SU DODATNI TEXTOVI KOJI SE POPUNE KADA HOĆE DA ZAMENI LEVEL U MENIJU LEVELА
    textUMeniju[3].transform.localPosition = new Vector3(0, 0, 1f);
    textUMeniju[4].transform.localPosition = new Vector3(0, 0, 1f);
    textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1f);
    textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1f);
    textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1f);
    textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1f);
    textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1f);


    // Hidden copies of rows 0 to 2 add the camera X offset and subtract
    // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE from y, matching the other hidden-view elements.
    textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 150f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
    textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 30f - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
    textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);

    //OVO SU DODATNI TEXTOVI KOJI SE POPUNE KADA HOĆE DA ZAMENI LEVEL U MENIJU LEVELА
    textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(0, 0, 1f);
    textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(0, 0, 1f);
    textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1f);
    textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1f);
    textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1f);
    textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1f);
    textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1f);

}

/// <summary>
/// Hides the same eight objects that AktivirajLeaveCurrentLevel shows.
/// </summary>
public void DeaktivirajLeaveCurrentLevel(){
     leaveCurrentLevelPozadina.SetActive(false);
     leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(false);
     leaveCurrentLevelYes.SetActive(false);
     leaveCurrentLevelYesSkrivenaLokacija.SetActive(false);
     leaveCurrentLevelNo.SetActive(false);
     leaveCurrentLevelNoSkrivenaLokacija.SetActive(false);
     slikaZaMenijeULevelu.SetActive(false);
     slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
}


/// <summary>
/// Sets every dialog sprite and text to fully transparent black, the same state a fade in produces
/// at time 0.
/// </summary>
public void ZatamniLeaveCurrentLevel(){
    leaveCurrentLevelPozadina.GetComponent<Renderer>().material.color = (new Color(0, 0, 0, 0));
    leaveCurrentLevelPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = (new Color(0, 0, 0, 0));
    leaveCurrentLevelYes.GetComponent<Renderer>().material.color = (new Color(0, 0, 0, 0));
    leaveCurrentLevelYesSkrivenaLokacija.GetComponent<Renderer>().material.color = (new Color(0, 0, 0, 0));
    leaveCurrentLevelNo.GetComponent<Renderer>().material.color = (new Color(0, 0, 0, 0));
    leaveCurrentLevelNoSkrivenaLokacija.GetComponent<Renderer>().material.color = (new Color(0, 0, 0, 0));

    for (int i = 0; i < 10; i++)
    {
        textUMeniju[i].color = new Color(0, 0, 0, 0);
        textUMenijuSkrivenaLokacija[i].color = new Color(0, 0, 0, 0);
    }
}
//****************************Level12 ZA  leave current level  [=====kraj]





    //****************************Level12 ZA  times up

public bool MouseOverTimesUp(GameObject pogodjeniObjekat){
    // Highlights both copies of the try-again button when either is hit and returns true. There is
    // only one button, so nothing else is reset here.
    bool rtn;
    rtn = false;

    if (timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat)
    {
        timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
        timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[1].GetComponent<SpriteRenderer>().sprite;
        rtn = true;
    }
    return rtn;
}


/// <summary>
/// Returns both try-again copies to their unhighlighted sprite 0.
/// </summary>
public void MouseNotOverTimesUp(){
        timesUpTryAgain.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
        timesUpTryAgainSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraTimesUpTryAgain[0].GetComponent<SpriteRenderer>().sprite;
}


/// <summary>
/// Returns 1 when either try-again copy is hit, otherwise 0.
/// </summary>
public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat){
    int rtn;
    rtn = 0;

    if (timesUpTryAgain == pogodjeniObjekat || timesUpTryAgainSkrivenaLokacija == pogodjeniObjekat)
    {
        rtn = 1;
    }
    
    return rtn;
}


/// <summary>
/// This is a separate timer from timeOfAnimationLeaveCurrentLevel, so resetting one leaves the
/// other untouched.
/// </summary>
public void SetTimeOfAnimationTimesUpToZero(){

        timeOfAnimationTimesUp = 0f;
}
//****************************Level12 ZA times up [=====kraj]  

}
