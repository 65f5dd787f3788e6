/*
 * Builds the objects for level 05 and switches them on for a play session. GamePlayUcitaj first
 * runs PreuzmiPocetnePozicijePredmeta and PostaviSkaliranjeIspisaPredmeta, then instantiates each
 * prefab. Many prefabs are created in pairs: one copy for the main picture and one for the hidden
 * location, shifted by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU on X and, for most dialogs, lowered
 * by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. LevelAktiviraj then shows or hides these objects from
 * the player's found, sought, cheat and hint-charge state, so it needs GamePlayUcitaj to have
 * filled the fields first. The zoom helpers share timeOfAnimationZoomIn and the zoom flags: each
 * start method resets the timer and raises a flag, and each end method stores the current
 * positions as the enlarged ones and clears the flag.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level05 : MonoBehaviour 
{ 
 //////////////////////////////////GAME PLAY //////////////////////////////////////
 
	public void GamePlayUcitaj()
	{
		PreuzmiPocetnePozicijePredmeta();
		// The label scaling must be computed here, before the label loop further down reads
		// scaleIspisaPredmeta.
		PostaviSkaliranjeIspisaPredmeta();
  
      pozadina = Instantiate(mustraPozadina,new Vector3(0f,0f,0f),Quaternion.identity);
      podlogaZaHint = Instantiate(mustraPodlogaZaHint,new Vector3(-927f,-512f,0f),Quaternion.identity);
      hintHint = Instantiate(mustraHint[0],new Vector3(-927f,-512f,0f),Quaternion.identity);
      podlogaZaImenaPredmeta = Instantiate(mustraPodlogaZaImenaPredmeta,new Vector3(0f,-480f,0f),Quaternion.identity);
      // zoomIn and zoomInSkrivenaLokacija are made from the same prefab at the same spot.
      // LevelAktiviraj only turns on zoomIn, so the hidden-location copy stays off at first.
      zoomIn = Instantiate(mustraZoomIn[0],new Vector3(928f,-480f,0f),Quaternion.identity);
      zoomInSkrivenaLokacija = Instantiate(mustraZoomIn[0],new Vector3(928f,-480f,0f),Quaternion.identity);
      backToMainMenu = Instantiate(mustraBackToMainMenu[0],new Vector3(928f,-544f,0f),Quaternion.identity);
      
      // The score object shares its X coordinate with the score stars made later, so those stars
      // start on top of it.
      score = Instantiate(mustraScore,new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X,544f,0f),Quaternion.identity);
      textScore.transform.localPosition = new Vector3(-887f,491f,0f);
      
      time = Instantiate(mustraTime,new Vector3(697f,544f,0f),Quaternion.identity);
      textTime.transform.localPosition = new Vector3(587f,491f,0f);                      
      
      // The port, its cheat circle and every port star are all created on one point,
      // PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X/Y.
      portDoSkrivenePozadine = Instantiate(mustraPortDoSkrivenePozadine[0],new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X,PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y,0f),Quaternion.identity);
      krugZaVaranjePortaSkrivenePozadine = Instantiate(mustraKrugZaVaranje,new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X,PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y,0f),Quaternion.identity);
      
      skrivenaPozadina = Instantiate(mustraSkrivenaPozadina,new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,0f,0f),Quaternion.identity);
      okvirSkrivenePozadine = Instantiate(mustraOkvirSkrivenePozadine,new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,0f,0f),Quaternion.identity);
      // The zvezdiceZaPortDoSkrivenePozadine array must hold at least
      // MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE entries, or this loop throws an index exception.
      for(int i=0;i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;i++)
      {
         zvezdiceZaPortDoSkrivenePozadine[i] = Instantiate(mustraZvezdiceZaPortDoSkrivenePozadine,new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X,PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y,0f),Quaternion.identity); 
      }      

	  // Items are split by index. Items below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI
	  // go into the main picture at their stored coordinates.
	  for (int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++) 
    {
    	 predmeti[i] = Instantiate(mustraPredmeti[i],new Vector3(PREDMET_KOORDINATA_X[i],PREDMET_KOORDINATA_Y[i],0f),Quaternion.identity); 
    }
    
    // The rest, up to UKUPAN_BROJ_PREDMETA, belong to the hidden background. Their stored X is
    // relative to it, so for an item stored at x = 100 the object lands at 100 +
    // POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, while Y is unchanged.
    for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++) 
    {
    	 predmeti[i] = Instantiate(mustraPredmeti[i],new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,PREDMET_KOORDINATA_Y[i],0f),Quaternion.identity); 
    }

    // Cheat circles for main-picture items sit on the item's own coordinates, and each gets a
    // sorting layer so it draws over the picture.
    for (int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++)
    {
       krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje,new Vector3(PREDMET_KOORDINATA_X[i],PREDMET_KOORDINATA_Y[i],0f),Quaternion.identity); 
       if(i>=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
       {
          krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
       }
       else
       {
          krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
       }
    }
    
    // Cheat circles for hidden-background items get the same X shift as their items. In this loop
    // i is never below the split index, so the layer chosen is "New Layer 4".
    for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++)
    {
       krugZaVaranje[i] = Instantiate(mustraKrugZaVaranje,new Vector3(PREDMET_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,PREDMET_KOORDINATA_Y[i],0f),Quaternion.identity); 
       if(i>=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
       {
          krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 4";
       }
       else
       {
          krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName = "New Layer 2";
       }
    }

	  // Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE names get a label, although scaling was
	  // computed for all UKUPAN_BROJ_PREDMETA items. Only the X scale changes, which narrows a
	  // long name without changing its height.
	  for (int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++) 
    {
      ispisPredmeta[i].text = imenaSvihPredmeta[i];
    	ispisPredmeta[i].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[i],TEXT_PREDMETA_KOORDINATA_Y[i],0f);
      ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i],1f,1f);
    } 
    
    // The score text starts empty, and the time text starts with stringTimeDveTacke.
    textScore.text = string.Empty;
    textTime.text = stringTimeDveTacke;
    
    slikaZaHint.transform.localPosition = new Vector3(-927f,-512f,0f);
     
    // Eight hint stars are made for each location. Each star is scaled by the location's zoom
    // value times its own sizeZvezdiceZaHint entry, and its Z scale is 0.
    for (int i=0;i<8;i++) 
    {
    	zvezdicaZaHint[i] = Instantiate(mustraZvezdicaZaHint,new Vector3(-927f,-512f,0f),Quaternion.identity);
      zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i],vrednostZumiranja*sizeZvezdiceZaHint[i],0f);
      // The hidden-location hint stars use a fixed X of 9073 and are lowered by
      // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, so they are placed apart from the main hint stars.
      zvezdicaZaHintSkriveneLokacije[i] = Instantiate(mustraZvezdicaZaHint,new Vector3(9073f,-512f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f),Quaternion.identity); 
      zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[i],vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[i],0f);
    } 
    
    for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++) 
    {
      			    int j=0;
					
					// The point value picks the marker prefab: 100 gives index 0, 250 gives index
					// 1, and 400 gives index 2.
					// Any other value keeps index 0. If two of these values were equal, the later
					// check would win.
					if(brojPoenaPredmeta[i]==100)
					{
					   j=0;
					}
					
					if(brojPoenaPredmeta[i]==250)
					{
					   j=1;
					}
					
					if(brojPoenaPredmeta[i]==400)
					{
					   j=2;
					}
					
      			// Both point markers for an item use the same prefab j. The hidden-location copy
      			// is shifted right by the camera offset and lowered by
      			// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
      			prikazPoena[i] = Instantiate(mustraPrikazPoena[j],new Vector3(POEN_KOORDINATA_X[i],POEN_KOORDINATA_Y[i],0f),Quaternion.identity);
      			prikazPoenaSkrivenaLokacija[i] = Instantiate(mustraPrikazPoena[j],new Vector3(POEN_KOORDINATA_X[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,POEN_KOORDINATA_Y[i]-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f),Quaternion.identity);
    } 
    
    // A fixed pool of 3000 point stars is made per location at z = 1. The count must match the
    // length of the prikazZvezdicaPoen arrays and the 3000-step copy in
    // PostaviKrajnjuPozicjiuElemenataZumiranja.
    for (int i=0;i<3000;i++) 
    {
      prikazZvezdicaPoen[i] = Instantiate(mustraZvezdicaPoen,new Vector3(0f, 0f,1f),Quaternion.identity);
      prikazZvezdicaPoenSkrivenaLokacija[i] = Instantiate(mustraZvezdicaPoen,new Vector3(0f, 0f,1f),Quaternion.identity);      
    }
    

    zanimacijaLeptir = Instantiate(mustraZanimacijaLeptir,new Vector3(0f,0f,0f),Quaternion.identity);
    zanimacijaLeptirBlue = Instantiate(mustraZanimacijaLeptirBlue,new Vector3(0f,0f,0f),Quaternion.identity);
    
    // Both butterflies get the same uniform scale in X and Y, with Z kept at 1.
    zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1f);
    zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1f);
    
    
    
    // The leave-level dialog has two copies. The hidden-location background uses the camera
    // offset, while its yes/no buttons use literal X values (9865 and 10135) instead of that
    // offset.
    leaveCurrentLevelPozadina = Instantiate(mustraLeaveCurrentLevelPozadina,new Vector3(0f,0f,0f),Quaternion.identity);
    leaveCurrentLevelPozadinaSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelPozadina,new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,0f -KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f),Quaternion.identity);
    leaveCurrentLevelYes = Instantiate(mustraLeaveCurrentLevelYes[0],new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X,-160f,0f),Quaternion.identity);
    leaveCurrentLevelYesSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelYes[0],new Vector3(9865f,-160f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f),Quaternion.identity);
    leaveCurrentLevelNo = Instantiate(mustraLeaveCurrentLevelNo[0],new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X,-160f,0f),Quaternion.identity);
    leaveCurrentLevelNoSkrivenaLokacija = Instantiate(mustraLeaveCurrentLevelNo[0],new Vector3(10135f,-160f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f),Quaternion.identity);
    
   
    
    // The time's-up dialog and its try-again button are duplicated for the hidden location. The
    // level-finished dialog below is made only once, at the origin.
    timesUpPozadina = Instantiate(mustraTimesUpPozadina,new Vector3(0f,0f,0f),Quaternion.identity);
    timesUpPozadinaSkrivenaLokacija = Instantiate(mustraTimesUpPozadina,new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,0f -KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f),Quaternion.identity);
    timesUpTryAgain = Instantiate(mustraTimesUpTryAgain[0],new Vector3(0f,-190f,0f),Quaternion.identity);
    timesUpTryAgainSkrivenaLokacija = Instantiate(mustraTimesUpTryAgain[0],new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,-190f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f),Quaternion.identity);
    
    
    levelFinishedPozadina = Instantiate(mustraLevelFinishedPozadina,new Vector3(0f,0f,0f),Quaternion.identity);
    levelFinishedContinue = Instantiate(mustraLevelFinishedContinue[0],new Vector3(0f,-190f,0f),Quaternion.identity);
    
    
    // The watch-out panel is made twice, at X 687 and 10687. Its OK button keeps the panel's X,
    // while the arrow sits at 697 or 10697.
    watchOutPozadina = Instantiate(mustraWatchOutPozadina,new Vector3(687f,50f,0f),Quaternion.identity);
    watchOutPozadinaSkrivenaLokacija = Instantiate(mustraWatchOutPozadina,new Vector3(10687f,50f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f),Quaternion.identity);
    watchOutOK = Instantiate(mustraWatchOutOK[0],new Vector3(687f,WATCH_OUT_OK_KOORDINATA_Y,0f),Quaternion.identity);
    watchOutOKSkrivenaLokacija = Instantiate(mustraWatchOutOK[0],new Vector3(10687f,WATCH_OUT_OK_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f),Quaternion.identity);
    watchOutStrelica = Instantiate(mustraWatchOutStrelica,new Vector3(697f,WATCH_OUT_STRELICA_KOORDINATA_Y,0f),Quaternion.identity);
    // Each arrow is rotated 180 degrees around Z, so the prefab ends up upside down.
    watchOutStrelica.transform.localEulerAngles = new Vector3(0f,0f,180f);
    watchOutStrelicaSkrivenaLokacija = Instantiate(mustraWatchOutStrelica,new Vector3(10697f,WATCH_OUT_STRELICA_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f),Quaternion.identity);
    watchOutStrelicaSkrivenaLokacija.transform.localEulerAngles = new Vector3(0f,0f,180f);
    
    
    relaxedModePozadina = Instantiate(mustraRelaxedModePozadina,new Vector3(597f,50f,0f),Quaternion.identity);
    relaxedModePozadinaSkrivenaLokacija = Instantiate(mustraRelaxedModePozadina ,new Vector3(10597f,50f-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f),Quaternion.identity);
    relaxedModeOK = Instantiate(mustraRelaxedModeOK[0],new Vector3(597f,RELAXED_MODE_OK_KOORDINATA_Y,0f),Quaternion.identity);
    relaxedModeOKSkrivenaLokacija = Instantiate(mustraRelaxedModeOK[0],new Vector3(10597f,RELAXED_MODE_OK_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0f),Quaternion.identity);
    // The hidden-location relaxed-mode toggle is a sprite object rather than a UI Toggle. It is
    // lowered like the other hidden copies and raised by 42.
    relaxedModeToggleSkrivenaLokacija = Instantiate(mustraRelaxedModeToggleSkrivenaLokacija[0],new Vector3(10357f ,(RELAXED_MODE_TOGLE_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + 42f),0f),Quaternion.identity);
    
    levelTimedRelaxedModeToggle.transform.localPosition = new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X,RELAXED_MODE_TOGLE_KOORDINATA_Y,0f);
    
    // The stored mode value decides both toggles. A value of 0 turns the UI toggle off and shows
    // sprite 0 on the hidden copy. Any other value turns it on and shows sprite 1.
    if(currentPlayerTimedRelaxedMode==0)
    {
       levelTimedRelaxedModeToggle.isOn = false;
       relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
    }
    else
    {
       levelTimedRelaxedModeToggle.isOn = true;
       relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
    }
    
    // The three big stars sit with the middle one at the origin and the outer two at y = -40. The
    // outer stars lean 20 degrees left and right, and the ghost stars copy the same layout.
    zvezdica1Velika = Instantiate(mustraZvezdicaVelika,new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X,-40f,0f),Quaternion.identity);
    zvezdica2Velika = Instantiate(mustraZvezdicaVelika,new Vector3(0f,0f,0f),Quaternion.identity);
    zvezdica3Velika = Instantiate(mustraZvezdicaVelika,new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X,-40f,0f),Quaternion.identity);
    
    zvezdica1VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost,new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X,-40f,0f),Quaternion.identity);
    zvezdica2VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost,new Vector3(0f,0f,0f),Quaternion.identity);
    zvezdica3VelikaGhost = Instantiate(mustraZvezdicaVelikaGhost,new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X,-40f,0f),Quaternion.identity);
    
    zvezdica1Velika.transform.localEulerAngles = new Vector3(0,0,20f);
    zvezdica3Velika.transform.localEulerAngles = new Vector3(0,0,-20f); 
    
    zvezdica1VelikaGhost.transform.localEulerAngles = new Vector3(0,0,20f);
    zvezdica3VelikaGhost.transform.localEulerAngles = new Vector3(-0,0,-20f);

    
    // Score stars start at the score object's position and time stars start at the time object's
    // position (697, 544).
    for (int i=0;i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED;i++)
    {
       zvezdicaScore[i] = Instantiate(mustraZvezdicaScore,new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X,544f,0f),Quaternion.identity);
    }     
    
    for (int i=0;i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED;i++)
    {
       zvezdicaTime[i] = Instantiate(mustraZvezdicaTime,new Vector3(697f,544f,0f),Quaternion.identity);
    }    

    
    textLevelCompleted.transform.localPosition = new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X,115f,0f);
    

    // The two empty-click catchers take their positions from fields rather than constants, one for
    // each location.
    klikUPrazno = Instantiate(mustraKlikUPrazno,new Vector3(klikUPraznoKoordinataX,klikUPraznoKoordinataY,0f),Quaternion.identity);
    klikUPraznoSkriveneLokacije = Instantiate(mustraKlikUPrazno,new Vector3(klikUPraznoSkriveneLokacijeKoordinataX,klikUPraznoSkriveneLokacijeKoordinataY,0f),Quaternion.identity);
	}



//////////////////////////////////GAME PLAY //////////////////////////////////////  
    



///////////////////////////////////////LEVEL 05/////////////////////////////////
	
	
	public void PostaviSkaliranjeIspisaPredmeta()
	{ 
		// Every name gets an estimated width of its character count times PROSECNA_SIRINA_SLOVA.
		// An empty name estimates 0 and takes the standard branch.
		for (int i=0;i<UKUPAN_BROJ_PREDMETA;i++)
	  {
       float ukupnaSiriniaIspisaPredmeta = 0;
       string imeIspisanogPredmeta = imenaSvihPredmeta[i];
       
       foreach(char c in imeIspisanogPredmeta)
       {
          ukupnaSiriniaIspisaPredmeta += PROSECNA_SIRINA_SLOVA;
       }
        
        // Names estimated wider than 411.1111 are squeezed so they fit 333 units. For example, an
        // estimated width of 666 gives a scale of 333 / 666 = 0.5, and the stored pixel width
        // becomes SIRINA_ZA_ISPIS_IMENA_PREDMETA. Narrower names keep their width and the standard
        // scale.
        if(ukupnaSiriniaIspisaPredmeta > 411.1111f)
        {
            sirinaIspisaPredmetaUPixelima[i] = SIRINA_ZA_ISPIS_IMENA_PREDMETA;
            scaleIspisaPredmeta[i] = 333f/ukupnaSiriniaIspisaPredmeta;
        }
        else
        {
            sirinaIspisaPredmetaUPixelima[i] = ukupnaSiriniaIspisaPredmeta;
            scaleIspisaPredmeta[i]  = STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
        }	    
   }
   }


   //ZA ZUMIRANJE ELEMENTARA
   public void PostaviPocetnuPozicjiuElemenataZumiranja()
   {
      // Restarting the shared timer at 0 makes the zoom animation start from the beginning.
      // zumiranjeUkljuceno marks the main-picture zoom as running.
      timeOfAnimationZoomIn = 0f;
      zumiranjeUkljuceno = true;
   }
   //ZA ZUMIRANJE ELEMENTARA


   //ZA ZUMIRANJE ELEMENTARA
   public void PostaviKrajnjuPozicjiuElemenataZumiranja()
   {
       // Ends the main-picture zoom. The current positions of the main-picture items, their
       // points, the port, the port stars and the 3000 point stars are saved as the enlarged
       // coordinates. Hidden-background items are left untouched.
       timeOfAnimationZoomIn = 0f;
	   for (int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++) 
	  {
	    PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
	    PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];

	    POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
	    POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
	  }
	  
	    PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X = aktuelnaPozicijaXPortaDoSkrivenePozadine;
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y = aktuelnaPozicijaYPortaDoSkrivenePozadine;
	  
	  for(int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;i++)
	  {
	     ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i];
         ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i];
	  }
	  
	  for (int i=0;i<3000;i++)
	  {
	  	ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXZvezdicaPoen[i];
	    ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYZvezdicaPoen[i];
	  }	  
	  
	  // The current background center is saved as the enlarged center before being reset to 0.
	  // Reversing these two steps would save 0 and lose the center.
	  pozadinaCentarXOsaUvecan = pozadinaCentarXOsa;
      pozadinaCentarYOsaUvecan = pozadinaCentarYOsa; 

      pozadinaCentarXOsa = 0f;
      pozadinaCentarYOsa = 0f;      
      
      zumiranjeUkljuceno = false;
   }
   //ZA ZUMIRANJE ELEMENTARA



   //ZA ZUMIRANJE ELEMENTARA
   public void PostaviPocetnuPozicjiuElemenataZumiranjaSkrivenaLokacija()
   {
      // Same as the main start method, but raises zumiranjeUkljucenoSkrivenaLokacija and leaves
      // the main zoom flag unchanged.
      timeOfAnimationZoomIn = 0f;
      zumiranjeUkljucenoSkrivenaLokacija = true;
   }
   //ZA ZUMIRANJE ELEMENTARA


   //ZA ZUMIRANJE ELEMENTARA
   public void PostaviKrajnjuPozicjiuElemenataZumiranjaSkrivenaLokacija()
   {
       // Ends the hidden-location zoom. Only items from the split index up to UKUPAN_BROJ_PREDMETA
       // are saved, plus the hidden background's center. The port and star positions are not
       // touched here.
       timeOfAnimationZoomIn = 0f;
	   for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++) 
	  {
	    PREDMET_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPredmeta[i];
	    PREDMET_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPredmeta[i];

	    POEN_UVECAN_KOORDINATA_X[i] = aktuelnaPozicijaXPoen[i];
	    POEN_UVECAN_KOORDINATA_Y[i] = aktuelnaPozicijaYPoen[i];
	  }
	  
	  skrivenaPozadinaCentarXOsaUvecan = skrivenaPozadinaCentarXOsa;
      skrivenaPozadinaCentarYOsaUvecan = skrivenaPozadinaCentarYOsa; 

      skrivenaPozadinaCentarXOsa = 0f;
      skrivenaPozadinaCentarYOsa = 0f;      
      
      zumiranjeUkljucenoSkrivenaLokacija = false;
   }
   //ZA ZUMIRANJE ELEMENTARA
    
    
    
   public void LevelAktiviraj(bool cheatOn,int cheatOnSwitch)
   {
      // The text positions are set again so that each activation starts from the same layout as
      // loading.
      textScore.transform.localPosition = new Vector3(-887f,491f,0f);      
      textTime.transform.localPosition = new Vector3(587f,491f,0f);
      
	   bool cheatOnPreuzmi = cheatOn;
	   int cheatOnSwitchPreuzmi = cheatOnSwitch;

       pozadina.SetActive(true);
       portDoSkrivenePozadine.SetActive(true);
       
       // The port's cheat circle appears only when cheating is on and cheatOnSwitch is at least 4.
       // For example, true with 3 keeps it hidden.
       if(cheatOn && cheatOnSwitchPreuzmi>=4)
       {
         krugZaVaranjePortaSkrivenePozadine.SetActive(true);
       }
       else
       {
       	 krugZaVaranjePortaSkrivenePozadine.SetActive(false);
       }
       
       podlogaZaHint.SetActive(true);
       slikaZaHint.SetActive(true);
       podlogaZaImenaPredmeta.SetActive(true);
       zoomIn.SetActive(true);
       zoomInSkrivenaLokacija.SetActive(false);
       backToMainMenu.SetActive(true);
       
       score.SetActive(true);
       time.SetActive(true);

       // Only main-picture items are handled here. Hidden-background items and their circles keep
       // whatever active state they already have.
       for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++)
       {
       	 // An item found earlier (flag 1) stays hidden. Any other value shows it again.
       	 if(currentPlayerDaLiJeNadjenDatiPredmet[i] == 1)
       	 {
       	 	predmeti[i].SetActive(false);
       	 }
       	 else
       	 {
       	 	predmeti[i].SetActive(true);
       	 }
       	 
       	 // A cheat circle shows only for an item that is both sought (1) and not yet found (0)
       	 // while cheating is on.
       	 if(   (cheatOnPreuzmi == true)  &&  (currentPlayerDaLiSeTraziDatiPredmet[i] == 1) && (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0))
       	 {
       	 	krugZaVaranje[i].SetActive(true);
       	 }
       	 else
       	 {
       	 	krugZaVaranje[i].SetActive(false);
       	 }
       	       	 
       }
        
       // The hint icon appears once trenutnoVremePunjenjaHint reaches UKUPNO_VREME_PUNJENJA_HINT.
       // Calling PostaviTrenutnoVremePunjenjaHint(false) beforehand therefore makes it visible at
       // once.
       if(trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
       {
         hintHint.SetActive(true);
       }
       else
       {
         hintHint.SetActive(false);
       }
              
       slikaZaIspisPredmeta.SetActive(true);
       
       slikaZaOstaleTextoveULevelu.SetActive(true);
       
       // All sixteen hint stars, eight per location, start hidden at every activation.
       for(int i=0;i<8;i++)
       {
          zvezdicaZaHint[i].SetActive(false);
          zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
       }
	   
	   // Activation resets the watch-out flag to false.
	   watchOutJeAktiviran = false;
   }
   
   
   
   public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra)
   {
      // For a new game the hint charge is set to full. When a previous game continues, the stored
      // charge is kept.
      if(nastavljaSePrethodnaIgra == false)
      {
      	 trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
      }
   }
   	
   	
  ///////////////////////////////////////LEVEL 05/////////////////////////////////




}
