/*
 * Builds the level's scene objects and switches the main view on when play begins. GamePlayUcitaj
 * first records item start positions and computes per-name text scales, then instantiates prefabs
 * at fixed world coordinates. For most overlays it makes a second copy shifted toward the hidden
 * background, so each location has its own set. The zoom methods come in start/end pairs for the
 * main and hidden location: the start call resets the shared animation timer and raises a flag,
 * and the end call snapshots current positions into the enlarged-coordinate arrays and lowers it.
 * LevelAktiviraj sets visibility from saved progress and the cheat arguments, and
 * PostaviTrenutnoVremePunjenjaHint decides whether the hint starts fully charged.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level06 : MonoBehaviour {
	public void GamePlayUcitaj(){
		PreuzmiPocetnePozicijePredmeta();
		// Must run before the item-name loop below, which reads scaleIspisaPredmeta to set each
		// label's horizontal scale.
		PostaviSkaliranjeIspisaPredmeta();

		pozadina=Instantiate(mustraPozadina,new Vector3(0F,0F,0F),Quaternion.identity);
		podlogaZaHint=Instantiate(mustraPodlogaZaHint,new Vector3(-927F,-512F,0F),Quaternion.identity);
		hintHint=Instantiate(mustraHint[0],new Vector3(-927F,-512F,0F),Quaternion.identity);
		podlogaZaImenaPredmeta=Instantiate(mustraPodlogaZaImenaPredmeta,new Vector3(0F,-480F,0F),Quaternion.identity);
		zoomIn=Instantiate(mustraZoomIn[0],new Vector3(928F,-480F,0F),Quaternion.identity);
		zoomInSkrivenaLokacija=Instantiate(mustraZoomIn[0],new Vector3(928F,-480F,0F),Quaternion.identity);
		backToMainMenu=Instantiate(mustraBackToMainMenu[0],new Vector3(928F,-544F,0F),Quaternion.identity);
		// The score icon sits at the same X where the score stars are created later, so those
		// stars start on the icon.
		score=Instantiate(mustraScore,new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X,544F,0F),Quaternion.identity);
		textScore.transform.localPosition=new Vector3(-887F,491F,0F);
		time=Instantiate(mustraTime,new Vector3(697F,544F,0F),Quaternion.identity);
		textTime.transform.localPosition=new Vector3(587F,491F,0F);

		// The port, its cheat circle and every port star share one position; the stars spread out
		// only when other code moves them.
		portDoSkrivenePozadine=Instantiate(mustraPortDoSkrivenePozadine[0],new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X,PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y,0F),Quaternion.identity);
		krugZaVaranjePortaSkrivenePozadine=Instantiate(mustraKrugZaVaranje,new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X,PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y,0F),Quaternion.identity);
		skrivenaPozadina=Instantiate(mustraSkrivenaPozadina,new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,0F,0F),Quaternion.identity);
		okvirSkrivenePozadine=Instantiate(mustraOkvirSkrivenePozadine,new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,0F,0F),Quaternion.identity);
		// The array must hold at least MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE slots or this loop
		// throws.
		for(int i=0;i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;i++)zvezdiceZaPortDoSkrivenePozadine[i]=Instantiate(mustraZvezdiceZaPortDoSkrivenePozadine,new Vector3(PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X,PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y,0F),Quaternion.identity);

		// Items below the main-picture count go at their raw coordinates; the rest belong to the
		// hidden background and are shifted right by its camera X.
		for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++){
			predmeti[i]=Instantiate(mustraPredmeti[i],new Vector3(PREDMET_KOORDINATA_X[i],PREDMET_KOORDINATA_Y[i],0F),Quaternion.identity);
		}
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++){
			// Hidden-picture items get only the X offset, while the hidden overlay copies further
			// down also subtract KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
			predmeti[i]=Instantiate(mustraPredmeti[i],new Vector3(PREDMET_KOORDINATA_X[i]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,PREDMET_KOORDINATA_Y[i],0F),Quaternion.identity);
		}
		// Cheat circles mirror the item placement, one per item. Each circle from this loop lands
		// on sorting layer New Layer 2.
		for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++){
			krugZaVaranje[i]=Instantiate(mustraKrugZaVaranje,new Vector3(PREDMET_KOORDINATA_X[i],PREDMET_KOORDINATA_Y[i],0F),Quaternion.identity);
			if(i>=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName="New Layer 4";else krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName="New Layer 2";
		}
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++){
			// Each circle from this loop lands on New Layer 4.
			krugZaVaranje[i]=Instantiate(mustraKrugZaVaranje,new Vector3(PREDMET_KOORDINATA_X[i]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,PREDMET_KOORDINATA_Y[i],0F),Quaternion.identity);
			if(i>=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName="New Layer 4";else krugZaVaranje[i].GetComponent<Renderer>().sortingLayerName="New Layer 2";
		}
		// Only the sought items get a label, so UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE must not exceed
		// the sizes of ispisPredmeta and the coordinate arrays.
		for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE;i++){
			ispisPredmeta[i].text=imenaSvihPredmeta[i];
			ispisPredmeta[i].transform.localPosition=new Vector3(TEXT_PREDMETA_KOORDINATA_X[i],TEXT_PREDMETA_KOORDINATA_Y[i],0F);
			ispisPredmeta[i].transform.localScale=new Vector3(scaleIspisaPredmeta[i],1F,1F);
		}

		// Score text starts empty, and the time text starts as the preset stringTimeDveTacke.
		textScore.text=string.Empty;
		textTime.text=stringTimeDveTacke;

		slikaZaHint.transform.localPosition=new Vector3(-927F,-512F,0F);
		// Eight hint stars per location, each scaled by its own size times that location's zoom
		// value. With a zoom of 2 and a size of 0.5, a star's X and Y scale is 1.
		for(int i=0;i<8;i++){
			zvezdicaZaHint[i]=Instantiate(mustraZvezdicaZaHint,new Vector3(-927F,-512F,0F),Quaternion.identity);
			zvezdicaZaHint[i].transform.localScale=new Vector3(vrednostZumiranja*sizeZvezdiceZaHint[i],vrednostZumiranja*sizeZvezdiceZaHint[i],0F);
			// This X is a literal rather than built from POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
			// so changing that constant leaves this star in place; the same holds for the other
			// literal hidden-location X values below.
			zvezdicaZaHintSkriveneLokacije[i]=Instantiate(mustraZvezdicaZaHint,new Vector3(9073F,-512F-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0F),Quaternion.identity);
			zvezdicaZaHintSkriveneLokacije[i].transform.localScale=new Vector3(vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[i],vrednostZumiranjaSkrivenaLokacija*sizeZvezdiceZaHint[i],0F);
		}

		// Picks the point-marker prefab from the item's point value. 100 maps to prefab 0 and 250
		// to prefab 1. A value equal to 400 maps to prefab 2. Any
		// other value falls back to prefab 0.
		int pom1=0;
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			pom1=0;
			if(brojPoenaPredmeta[i]==100)pom1=0;
			if(brojPoenaPredmeta[i]==250)pom1=1;
			if(brojPoenaPredmeta[i]==400)pom1=2;
			prikazPoena[i]=Instantiate(mustraPrikazPoena[pom1],new Vector3(POEN_KOORDINATA_X[i],POEN_KOORDINATA_Y[i],0F),Quaternion.identity);
			// The hidden copy of each point marker uses the same prefab as the main one and is
			// offset in both X and Y.
			prikazPoenaSkrivenaLokacija[i]=Instantiate(mustraPrikazPoena[pom1],new Vector3(POEN_KOORDINATA_X[i]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,POEN_KOORDINATA_Y[i]-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0F),Quaternion.identity);
		}
		// A fixed pool of 3000 point stars per location, parked at z = 1.
		// PostaviKrajnjuPozicjiuElemenataZumiranja walks the same 3000, so both counts must stay
		// in step with the arrays.
		for(int i=0;i<3000;i++){
			prikazZvezdicaPoen[i]=Instantiate(mustraZvezdicaPoen,new Vector3(0F,0F,1F),Quaternion.identity);
			prikazZvezdicaPoenSkrivenaLokacija[i]=Instantiate(mustraZvezdicaPoen,new Vector3(0F,0F,1F),Quaternion.identity);
		}

		zanimacijaLeptir=Instantiate(mustraZanimacijaLeptir,new Vector3(0F,0F,0F),Quaternion.identity);
		zanimacijaLeptirBlue=Instantiate(mustraZanimacijaLeptirBlue,new Vector3(0F,0F,0F),Quaternion.identity);
		// Both butterfly animations share one scale on X and Y, with Z kept at 1.
		zanimacijaLeptir.transform.localScale=new Vector3(scaleLeptir,scaleLeptir,1F);
		zanimacijaLeptirBlue.transform.localScale=new Vector3(scaleLeptir,scaleLeptir,1F);

		leaveCurrentLevelPozadina=Instantiate(mustraLeaveCurrentLevelPozadina,new Vector3(0F,0F,0),Quaternion.identity);
		// Each dialog below has a main copy and a hidden-location copy, the latter lowered by
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
		leaveCurrentLevelPozadinaSkrivenaLokacija=Instantiate(mustraLeaveCurrentLevelPozadina,new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,0F-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0),Quaternion.identity);
		leaveCurrentLevelYes=Instantiate(mustraLeaveCurrentLevelYes[0],new Vector3(LEAVE_CURRENT_LEVEL_YES_KOORDINATA_X,-160F,0F),Quaternion.identity);
		leaveCurrentLevelYesSkrivenaLokacija=Instantiate(mustraLeaveCurrentLevelYes[0],new Vector3(9865F,-160F-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0F),Quaternion.identity);
		leaveCurrentLevelNo=Instantiate(mustraLeaveCurrentLevelNo[0],new Vector3(LEAVE_CURRENT_LEVEL_NO_KOORDINATA_X,-160F,0F),Quaternion.identity);
		leaveCurrentLevelNoSkrivenaLokacija=Instantiate(mustraLeaveCurrentLevelNo[0],new Vector3(10135F,-160F-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0F),Quaternion.identity);

		timesUpPozadina=Instantiate(mustraTimesUpPozadina,new Vector3(0F,0F,0F),Quaternion.identity);
		timesUpPozadinaSkrivenaLokacija=Instantiate(mustraTimesUpPozadina,new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,0F-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0F),Quaternion.identity);
		timesUpTryAgain=Instantiate(mustraTimesUpTryAgain[0],new Vector3(0F,-190F,0F),Quaternion.identity);
		timesUpTryAgainSkrivenaLokacija=Instantiate(mustraTimesUpTryAgain[0],new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,-190F-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0F),Quaternion.identity);

		// The level-finished dialog is created once, with no hidden-location copy.
		levelFinishedPozadina=Instantiate(mustraLevelFinishedPozadina,new Vector3(0F,0F,0F),Quaternion.identity);
		levelFinishedContinue=Instantiate(mustraLevelFinishedContinue[0],new Vector3(0F,-190F,0F),Quaternion.identity);

		watchOutPozadina=Instantiate(mustraWatchOutPozadina,new Vector3(687F,50F,0F),Quaternion.identity);
		watchOutPozadinaSkrivenaLokacija=Instantiate(mustraWatchOutPozadina,new Vector3(10687F,50F-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0F),Quaternion.identity);
		watchOutOK=Instantiate(mustraWatchOutOK[0],new Vector3(687F,WATCH_OUT_OK_KOORDINATA_Y,0F),Quaternion.identity);
		watchOutOKSkrivenaLokacija=Instantiate(mustraWatchOutOK[0],new Vector3(10687F,WATCH_OUT_OK_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0F),Quaternion.identity);
		watchOutStrelica=Instantiate(mustraWatchOutStrelica,new Vector3(697F,WATCH_OUT_STRELICA_KOORDINATA_Y,0F),Quaternion.identity);
		// A 180 degree turn about Z flips the arrow.
		watchOutStrelica.transform.localEulerAngles=new Vector3(0F,0F,180F);
		watchOutStrelicaSkrivenaLokacija=Instantiate(mustraWatchOutStrelica,new Vector3(10697F,WATCH_OUT_STRELICA_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0F),Quaternion.identity);
		watchOutStrelicaSkrivenaLokacija.transform.localEulerAngles=new Vector3(0F,0F,180F);

		relaxedModePozadina=Instantiate(mustraRelaxedModePozadina,new Vector3(597F,50F,0F),Quaternion.identity);
		relaxedModePozadinaSkrivenaLokacija=Instantiate(mustraRelaxedModePozadina,new Vector3(10597F,50F-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0F),Quaternion.identity);
		relaxedModeOK=Instantiate(mustraRelaxedModeOK[0],new Vector3(597F,RELAXED_MODE_OK_KOORDINATA_Y,0F),Quaternion.identity);
		relaxedModeOKSkrivenaLokacija=Instantiate(mustraRelaxedModeOK[0],new Vector3(10597F,RELAXED_MODE_OK_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,0F),Quaternion.identity);
		relaxedModeToggleSkrivenaLokacija=Instantiate(mustraRelaxedModeToggleSkrivenaLokacija[0],new Vector3(10357F,RELAXED_MODE_TOGLE_KOORDINATA_Y-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE+42F,0F),Quaternion.identity);
		levelTimedRelaxedModeToggle.transform.localPosition=new Vector3(RELAXED_MODE_TOGLE_KOORDINATA_X,RELAXED_MODE_TOGLE_KOORDINATA_Y,0F);
		// A saved mode of 0 turns the toggle off and shows sprite 0 on the hidden copy; any other
		// value turns it on and shows sprite 1, so the two toggles agree.
		if(currentPlayerTimedRelaxedMode==0){
			levelTimedRelaxedModeToggle.isOn=false;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite=mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
		}else{
			levelTimedRelaxedModeToggle.isOn=true;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite=mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
		}

		// The outer big stars tilt 20 degrees toward each side, and their ghost copies take the
		// same pose. The middle ones start at the origin.
		zvezdica1Velika=Instantiate(mustraZvezdicaVelika,new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X,-40F,0F),Quaternion.identity);
		zvezdica2Velika=Instantiate(mustraZvezdicaVelika,new Vector3(0F,0F,0F),Quaternion.identity);
		zvezdica3Velika=Instantiate(mustraZvezdicaVelika,new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X,-40F,0F),Quaternion.identity);
		zvezdica1VelikaGhost=Instantiate(mustraZvezdicaVelikaGhost,new Vector3(ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X,-40F,0F),Quaternion.identity);
		zvezdica2VelikaGhost=Instantiate(mustraZvezdicaVelikaGhost,new Vector3(0F,0F,0F),Quaternion.identity);
		zvezdica3VelikaGhost=Instantiate(mustraZvezdicaVelikaGhost,new Vector3(ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X,-40F,0F),Quaternion.identity);
		zvezdica1Velika.transform.localEulerAngles=new Vector3(0F,0F,20F);
		zvezdica3Velika.transform.localEulerAngles=new Vector3(0F,0F,-20F);
		zvezdica1VelikaGhost.transform.localEulerAngles=new Vector3(0F,0F,20F);
		zvezdica3VelikaGhost.transform.localEulerAngles=new Vector3(-0F,0F,-20F);

		// Score and time stars start on their icons at Y 544.
		for(int i=0;i<MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED;i++)zvezdicaScore[i]=Instantiate(mustraZvezdicaScore,new Vector3(POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X,544F,0F),Quaternion.identity);
		for(int i=0;i<MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED;i++)zvezdicaTime[i]=Instantiate(mustraZvezdicaTime,new Vector3(697F,544F,0F),Quaternion.identity);
		textLevelCompleted.transform.localPosition=new Vector3(TEXT_LEVEL_COMPLETED_KOORDINATA_X,115F,0F);

		klikUPrazno=Instantiate(mustraKlikUPrazno,new Vector3(klikUPraznoKoordinataX,klikUPraznoKoordinataY,0F),Quaternion.identity);
		klikUPraznoSkriveneLokacije=Instantiate(mustraKlikUPrazno,new Vector3(klikUPraznoSkriveneLokacijeKoordinataX,klikUPraznoSkriveneLokacijeKoordinataY,0F),Quaternion.identity);
	}
	/// <summary>
	/// Estimates each name's width as its character count times PROSECNA_SIRINA_SLOVA. A name wider
	/// than 411.1111 gets the fixed display width and a scale of 333 divided by the estimate, so an
	/// estimate of 500 gives a scale of 0.666. Shorter names, empty ones included at width 0, keep
	/// their estimate and the standard scale.
	/// </summary>
	public void PostaviSkaliranjeIspisaPredmeta(){
		for(int i=0;i<UKUPAN_BROJ_PREDMETA;i++){
			float pomFloat=0;
			string pomString=imenaSvihPredmeta[i];
			foreach(char character in pomString){pomFloat=pomFloat+PROSECNA_SIRINA_SLOVA;}
			if(pomFloat>411.1111F){
				sirinaIspisaPredmetaUPixelima[i]=SIRINA_ZA_ISPIS_IMENA_PREDMETA;
				scaleIspisaPredmeta[i]=333F/pomFloat;
			}else{
				sirinaIspisaPredmetaUPixelima[i]=pomFloat;
				scaleIspisaPredmeta[i]=STANDARDNA_SIRINA_ZA_ISPIS_PREDMETA;
			}
		}
	}
    /// <summary>
    /// Only resets the timer shared with the hidden-location zoom and raises the main zoom flag;
    /// other code animates while the flag is up.
    /// </summary>
    public void PostaviPocetnuPozicjiuElemenataZumiranja() {
        timeOfAnimationZoomIn=0F;
        zumiranjeUkljuceno=true;
    }
    /// <summary>
    /// Stores the current positions of main-picture items, point markers, port, port stars and
    /// point stars as the enlarged coordinates. It then moves the background center into its
    /// enlarged copy and zeroes the live center, so the next zoom starts from the origin.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranja() {
        timeOfAnimationZoomIn=0F;
        for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++){
        PREDMET_UVECAN_KOORDINATA_X[i]=aktuelnaPozicijaXPredmeta[i];
        PREDMET_UVECAN_KOORDINATA_Y[i]=aktuelnaPozicijaYPredmeta[i];
        POEN_UVECAN_KOORDINATA_X[i]=aktuelnaPozicijaXPoen[i];
        POEN_UVECAN_KOORDINATA_Y[i]=aktuelnaPozicijaYPoen[i];
        }
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X=aktuelnaPozicijaXPortaDoSkrivenePozadine;
        PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y=aktuelnaPozicijaYPortaDoSkrivenePozadine;
        for(int i=0;i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;i++){
        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]=trenutnaPozicijaXZvezdiceSkrivenePozadine[i];
        ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]=trenutnaPozicijaYZvezdiceSkrivenePozadine[i];
        }
        for(int i=0;i<3000;i++){
        ZVEZDICA_POEN_UVECAN_KOORDINATA_X[i]=aktuelnaPozicijaXZvezdicaPoen[i];
        ZVEZDICA_POEN_UVECAN_KOORDINATA_Y[i]=aktuelnaPozicijaYZvezdicaPoen[i];
        }
        pozadinaCentarXOsaUvecan=pozadinaCentarXOsa;
        pozadinaCentarYOsaUvecan=pozadinaCentarYOsa;
        pozadinaCentarXOsa=0F;pozadinaCentarYOsa=0F;
        zumiranjeUkljuceno=false;
    }
    public void PostaviPocetnuPozicjiuElemenataZumiranjaSkrivenaLokacija() {
        timeOfAnimationZoomIn=0F;
        zumiranjeUkljucenoSkrivenaLokacija=true;
    }
    /// <summary>
    /// Same as the main version, but only for the hidden-picture items from
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up, and for the hidden background
    /// center. No stars or port are stored.
    /// </summary>
    public void PostaviKrajnjuPozicjiuElemenataZumiranjaSkrivenaLokacija() {
        timeOfAnimationZoomIn=0F;
        for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++){
        PREDMET_UVECAN_KOORDINATA_X[i]=aktuelnaPozicijaXPredmeta[i];
        PREDMET_UVECAN_KOORDINATA_Y[i]=aktuelnaPozicijaYPredmeta[i];
        POEN_UVECAN_KOORDINATA_X[i]=aktuelnaPozicijaXPoen[i];
        POEN_UVECAN_KOORDINATA_Y[i]=aktuelnaPozicijaYPoen[i];
        }
        skrivenaPozadinaCentarXOsaUvecan=skrivenaPozadinaCentarXOsa;
        skrivenaPozadinaCentarYOsaUvecan=skrivenaPozadinaCentarYOsa;
        skrivenaPozadinaCentarXOsa=0F;skrivenaPozadinaCentarYOsa=0F;
        zumiranjeUkljucenoSkrivenaLokacija=false;
    }

    public void LevelAktiviraj(bool cheatOn,int cheatOnSwitch) {
        // Score and time text are placed again here as well as in GamePlayUcitaj, so activation
        // alone restores their layout.
        textScore.transform.localPosition=new Vector3(-887F,491F,0F);
        textTime.transform.localPosition=new Vector3(587F,491F,0F);
        bool pomBool=cheatOn;
        int pomInt=cheatOnSwitch;
        pozadina.SetActive(true);portDoSkrivenePozadine.SetActive(true);
        // The port's cheat circle shows only when cheating is on and the switch is at least 4. For
        // example, (true, 3) hides it and (true, 4) shows it.
        if(cheatOn&&pomInt>=4)
          krugZaVaranjePortaSkrivenePozadine.SetActive(true);
        else krugZaVaranjePortaSkrivenePozadine.SetActive(false);
        // The main view is shown while the hidden-location zoom button stays hidden.
        podlogaZaHint.SetActive(true);slikaZaHint.SetActive(true);podlogaZaImenaPredmeta.SetActive(true);zoomIn.SetActive(true);zoomInSkrivenaLokacija.SetActive(false);backToMainMenu.SetActive(true);score.SetActive(true);time.SetActive(true);
        for(int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++){
            // A found flag of 1 hides the item; any other value shows it. An item's cheat circle
            // shows only if cheating is on, the item is sought and its found flag is exactly 0.
            if (currentPlayerDaLiJeNadjenDatiPredmet[i]==1) predmeti[i].SetActive(false);
            else predmeti[i].SetActive(true);
            if((pomBool==true)&&(currentPlayerDaLiSeTraziDatiPredmet[i]==1)&&(currentPlayerDaLiJeNadjenDatiPredmet[i]==0))
                krugZaVaranje[i].SetActive(true);
            else krugZaVaranje[i].SetActive(false);
        }
        // The hint icon appears only once the charge time has reached the full amount.
        if(trenutnoVremePunjenjaHint>=UKUPNO_VREME_PUNJENJA_HINT)hintHint.SetActive(true);
        else hintHint.SetActive(false);
        slikaZaIspisPredmeta.SetActive(true);slikaZaOstaleTextoveULevelu.SetActive(true);
        // All hint stars at both locations start hidden on every activation.
        for(int i=0;i<8;i++){
            zvezdicaZaHint[i].SetActive(false);
            zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
        }
        watchOutJeAktiviran=false;
    }

    /// <summary>
    /// A new game sets the hint charge to full, so a later LevelAktiviraj shows the hint icon at
    /// once. A continued game keeps whatever charge was already stored.
    /// </summary>
    public void PostaviTrenutnoVremePunjenjaHint(bool nastavljaSePrethodnaIgra) {
        if(nastavljaSePrethodnaIgra==false){
            trenutnoVremePunjenjaHint=UKUPNO_VREME_PUNJENJA_HINT;
        }
    }
}
