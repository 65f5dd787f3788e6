/*
 * Reads and rewrites a player's progress file, Player{n}.text in the persistent data path, where
 * every field is a run of digit characters at a fixed offset. UpdateFileOAktivnomIgracu rebuilds
 * the whole string in offset order. It copies untouched ranges and writes the level, score, time,
 * mode, item flags, stars and best score. The two loaders parse the same offsets back into fields
 * and set the timed/relaxed toggle and its sprite. ProslediIndexAktivnogIgraca sets
 * activePlayerIndex, which selects the file for all of them, so it has to be called first.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System;

public partial class Level10 : MonoBehaviour {

	/// <summary>
	/// With levelZavrsen equal to 1 the level counts as finished: in-progress slots are cleared and
	/// per-level bests may be raised. Any other value saves the in-progress state. Each appended
	/// block must have exactly the width that the next copied range assumes, or every later field
	/// shifts.
	/// </summary>
	public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen){ 
		int levelZavrsenInt = levelZavrsen;

		string helperStricPoseceniLevel1;

		// Characters 0-1 become "A2" in the rebuilt string; characters 2-19 are then copied
		// unchanged.
		string temp = "A2";

		docpath = Application.persistentDataPath;
		// The file name uses activePlayerIndex plus one, so index 0 reads Player1.text.
		helperStricPoseceniLevel1 = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex+1) + ".text");

		for(int j = 2; j < 20; j++){
			temp += helperStricPoseceniLevel1[j];
		}
		//*************************************

		int stotineLMax;
		int desetineLMax;
		int jediniceLMax;

		int num = brojLevela;
		// Splits brojLevela into three digits, e.g. 7 gives 0,0,7 and writes "007"; three
		// positions hold levels up to 999.
		stotineLMax = (num/100);
		num %= 100;
		desetineLMax = num/10;
		num %= 10;
		jediniceLMax = num;

		//20-22 - najbolji poseceni level
		int temp1;
		if(levelZavrsenInt == 1){
			// Subtracting 48, the code of '0', turns a digit character into its value, so "012"
			// gives 12. A stored value greater than brojLevela is kept; otherwise brojLevela is
			// written.
			temp1 = 100 * (helperStricPoseceniLevel1[20] - 48) + 10*(helperStricPoseceniLevel1[21] - 48) + (helperStricPoseceniLevel1[22] - 48);
			if(temp1 > brojLevela){
				temp += helperStricPoseceniLevel1[20];
				temp += helperStricPoseceniLevel1[21];
				temp += helperStricPoseceniLevel1[22];
			} else {
				temp += System.Convert.ToString (stotineLMax);
				temp += System.Convert.ToString (desetineLMax);
				temp += System.Convert.ToString (jediniceLMax);
			}
		} else {
			temp += helperStricPoseceniLevel1[20];
			temp += helperStricPoseceniLevel1[21];
			temp += helperStricPoseceniLevel1[22];
		}

		num = brojLevela;
		stotineLMax = (num/100);
		num %= 100;
		desetineLMax = num/10;
		num %= 10;
		jediniceLMax = num;

		//23-25 - trenutni
		if(levelZavrsenInt == 1){
			// Finishing clears positions 23-25 to "000"; otherwise brojLevela is saved there as
			// the level in progress.
			temp += "0";
			temp += "0";
			temp += "0";
		} else {
			temp += System.Convert.ToString (stotineLMax);
			temp += System.Convert.ToString (desetineLMax);
			temp += System.Convert.ToString (jediniceLMax);
		}

		//od 26-32 azuriram rezultat
		num = currentPlayerBrojPoena;
		// Splits the score into the seven digits for positions 26-32, most significant first, so
		// 4520 is written "0004520".
		int desetineMiliona = (num/1000000);
		num %= 1000000;
		int stotineHiljada = (num/100000);
		num %= 100000;
		int desetineHiljada = (num/10000);
		num %= 10000;
		int stotineL = num/1000;
		num %= 1000;
		int desetineL = num/100;
		num %= 100;
		int jediniceL = num/10;
		num %= 10;
		int desetineP = num;

		if(levelZavrsenInt == 1){
			//26-32
			temp += "0000000"; 
		} else {
			//26-32
			temp += System.Convert.ToString (desetineMiliona);
			temp += System.Convert.ToString (stotineHiljada);
			temp += System.Convert.ToString (desetineHiljada);
			temp += System.Convert.ToString (stotineL);
			temp += System.Convert.ToString (desetineL);
			temp += System.Convert.ToString (jediniceL);
			temp += System.Convert.ToString (desetineP);
		}
		//updejtujem 33-36 

		if(levelZavrsenInt == 1){
			// Finishing stores the full timed-mode allowance instead of the time left.
			num = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		} else {
			num = currentPlayerPreostaloVreme;
		}
		// Time is stored as MMSS: 125 seconds gives 2 minutes 5 seconds, written "0205".
		int minuteKojeZelimDaUpisem = num / 60;
		int sekundeKojeZelimDaUpisem = num % 60;

		int stotineM;
		int desetineM  = minuteKojeZelimDaUpisem/10;
		minuteKojeZelimDaUpisem %= 10;
		int jediniceM = minuteKojeZelimDaUpisem;
		int desetineS = sekundeKojeZelimDaUpisem / 10;
		sekundeKojeZelimDaUpisem %= 10;
		int jediniceS = sekundeKojeZelimDaUpisem;

		temp+= System.Convert.ToString (desetineM);
		temp+= System.Convert.ToString (jediniceM);
		temp+= System.Convert.ToString (desetineS);
		temp+= System.Convert.ToString (jediniceS);

		//37
		num = currentPlayerTimedRelaxedMode;
		// One digit at position 37; both loaders treat 0 as off and any other digit as on.
		temp += System.Convert.ToString (num);

		//38-40
		temp += helperStricPoseceniLevel1[38];
		temp += helperStricPoseceniLevel1[39];
		temp += helperStricPoseceniLevel1[40];


		//41-43
		num = brojLevela;
		stotineLMax = (num/100);
		num %= 100;
		desetineLMax = num/10;
		num %= 10;
		jediniceLMax = num;

		// Positions 41-43 always receive brojLevela, finished or not.
		temp += System.Convert.ToString (stotineLMax);
		temp += System.Convert.ToString (desetineLMax);
		temp += System.Convert.ToString (jediniceLMax);

		//*************************************

		for(int i = 44; i < 100; i++){
			// Positions 44-99 are copied as they are.
			temp += helperStricPoseceniLevel1[i];
		}

		/*************
		 * azuriram niz daLiSeTraziDatiPredmet
		 */
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++){
			// Two digits per item from position 100: the sought flag, then the found flag. Copying
			// resumes at 220, so this block must total 120 characters and each flag must be a
			// single digit.
			if(levelZavrsenInt == 1){
				temp += "00";
			} else {
				temp += System.Convert.ToString (currentPlayerDaLiSeTraziDatiPredmet[i]);
				temp += System.Convert.ToString (currentPlayerDaLiJeNadjenDatiPredmet[i]); 
			}
		}

		// Positions 220-299 are kept.
		for(int i = 220; i < 300; i++){
			temp += helperStricPoseceniLevel1[i];
		}

		for(int i = 0; i < UKUPAN_BROJ_NIVOA; i++){
			if(i == (brojLevela-1)){
				if(levelZavrsenInt == 1){
					// One star digit per level from position 300. For the current level after
					// finishing, the higher of the earned and stored counts is kept, so stored 2
					// and earned 3 writes 3.
					int currLevelStars = (helperStricPoseceniLevel1[300 + i] - 48);
					if(currentPlayerOsvojenBrojZvezdica > currLevelStars){
						temp += System.Convert.ToString(currentPlayerOsvojenBrojZvezdica);
					} else {
						temp += helperStricPoseceniLevel1[300 + i];
					}
				} else {
					temp += helperStricPoseceniLevel1[300 + i];
				}
			} else {
				temp += helperStricPoseceniLevel1[300 + i];
			}
		}

		/*************
		 * azuriram niz daLiSeTraziDatiPredmet
		 */
		if(levelZavrsenInt == 1){
			// When finishing, positions 420-999 are copied whole, so the saved sought-item indices
			// stay as they were.
			for(int i = 420; i < 1000; i++){
				temp += helperStricPoseceniLevel1[i];
			}
		} else {
			for(int i = 420; i < 600; i++){
				temp += helperStricPoseceniLevel1[i];
			}
			for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++){
				// Each sought-item index is written as three digits from position 600, e.g. 45 as
				// "045". Copying resumes at 636, which fits twelve indices.
				num = nizIndexaDaLiSeTraziDatiPredmet[i];
				stotineM = num/100;
				num %= 100;
				desetineM  = num/10;
				num %= 10;
				jediniceM = num;
				temp += System.Convert.ToString (stotineM);
				temp += System.Convert.ToString (desetineM);
				temp += System.Convert.ToString (jediniceM);
			}
			for(int i = 636; i < 1000; i++){
				temp += helperStricPoseceniLevel1[i];
			}
		}

		for(int i = 0; i < UKUPAN_BROJ_NIVOA; i++){
			if(i == (brojLevela-1) && levelZavrsenInt == 1){
				// Best score per level takes ten characters from position 1000: seven score
				// digits, then three more. When finishing, a higher score replaces the block with
				// its seven digits plus "000"; otherwise all ten are copied.
				int currLevelPointsCount = (1000000 * (helperStricPoseceniLevel1[1000 + 10*i] - 48)) + 
					(100000 * (helperStricPoseceniLevel1[1000 + 10*i + 1] - 48)) + 
					(10000 * (helperStricPoseceniLevel1[1000 + 10*i + 2] - 48)) + 
					(1000 * (helperStricPoseceniLevel1[1000 + 10*i + 3] - 48)) + 
					(100 * (helperStricPoseceniLevel1[1000 + 10*i + 4] - 48)) + 
					(10 * (helperStricPoseceniLevel1[1000 + 10*i + 5] - 48)) + 
					(helperStricPoseceniLevel1[1000 + 10*i + 6] - 48);
				if(currentPlayerBrojPoena > currLevelPointsCount){
					num = currentPlayerBrojPoena;
					desetineMiliona = (num/1000000);
					num %= 1000000;
					stotineHiljada = (num/100000);
					num %= 100000;
					desetineHiljada = (num/10000);
					num %= 10000;
					stotineL = num/1000;
					num %= 1000;
					desetineL = num/100;
					num %= 100;
					jediniceL = num/10;
					num %= 10;
					desetineP = num;
					temp += System.Convert.ToString (desetineMiliona);
					temp += System.Convert.ToString (stotineHiljada);
					temp += System.Convert.ToString (desetineHiljada);
					temp += System.Convert.ToString (stotineL);
					temp += System.Convert.ToString (desetineL);
					temp += System.Convert.ToString (jediniceL);
					temp += System.Convert.ToString (desetineP);
					temp+="000";
				} else {
					temp += helperStricPoseceniLevel1[1000 + 10*i];
					temp += helperStricPoseceniLevel1[1000 + 10*i + 1];
					temp += helperStricPoseceniLevel1[1000 + 10*i + 2];
					temp += helperStricPoseceniLevel1[1000 + 10*i + 3];
					temp += helperStricPoseceniLevel1[1000 + 10*i + 4];
					temp += helperStricPoseceniLevel1[1000 + 10*i + 5];
					temp += helperStricPoseceniLevel1[1000 + 10*i + 6];
					temp += helperStricPoseceniLevel1[1000 + 10*i + 7];
					temp += helperStricPoseceniLevel1[1000 + 10*i + 8];
					temp += helperStricPoseceniLevel1[1000 + 10*i + 9];
				}
			} else {
				temp += helperStricPoseceniLevel1[1000 + 10*i];
				temp += helperStricPoseceniLevel1[1000 + 10*i + 1];
				temp += helperStricPoseceniLevel1[1000 + 10*i + 2];
				temp += helperStricPoseceniLevel1[1000 + 10*i + 3];
				temp += helperStricPoseceniLevel1[1000 + 10*i + 4];
				temp += helperStricPoseceniLevel1[1000 + 10*i + 5];
				temp += helperStricPoseceniLevel1[1000 + 10*i + 6];
				temp += helperStricPoseceniLevel1[1000 + 10*i + 7];
				temp += helperStricPoseceniLevel1[1000 + 10*i + 8];
				temp += helperStricPoseceniLevel1[1000 + 10*i + 9];
			}
		}

		// Everything from 2200 onward is copied, so the output keeps the input's length as long as
		// every block keeps its width.
		for(int i = 2200; i < helperStricPoseceniLevel1.Length; i++){
			temp += helperStricPoseceniLevel1[i];
		}

		// The rebuilt string replaces the whole file.
		File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex+1) + ".text", temp);
	}


	//procedura koja povlaci podatke svakog igraca iz njegovog fajla Player{activePlayerIndex}.text
	public void UzmiPodatkeOProgresuIgracaIzFajla(int index){
		string levelText;
		docpath = Application.persistentDataPath;
		// Fields are read at the same offsets the writer uses, with each digit character converted
		// by subtracting 48.
		levelText = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex+1) + ".text");

		currentPlayerBrojPoena = 1000000 * (levelText[26] - 48) + 
			100000 * (levelText[27] - 48) + 
			10000 * (levelText[28] - 48) + 
			1000 * (levelText[29] - 48) + 
			100 * (levelText[30] - 48) + 
			10 * (levelText[31] - 48) + 
			(levelText[32] - 48);
		// MMSS back to seconds: "0205" gives 0*600 + 2*60 + 0*10 + 5 = 125.
		currentPlayerPreostaloVreme = 
			600 * (levelText[33] - 48) + 
			60 * (levelText[34] - 48) +
			10 * (levelText[35] - 48) + 
			(levelText[36] - 48);
		// The float time starts from the same stored whole seconds.
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
		currentPlayerTimedRelaxedMode = (levelText[37] - 48);
		// The toggle and the sprite copied from pattern entry 0 (off) or 1 (on) both follow the
		// mode digit.
		if(currentPlayerTimedRelaxedMode == 0){
			levelTimedRelaxedModeToggle.isOn = false;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
		}else{
			levelTimedRelaxedModeToggle.isOn = true;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
		}
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++){
			// Reads the sought/found flag pairs the writer stores from position 100.
			currentPlayerDaLiSeTraziDatiPredmet[i] = levelText[100 + 2*i] - 48;
			currentPlayerDaLiJeNadjenDatiPredmet[i] = levelText[(100 + 2*i + 1)] - 48;
		}

		// Only the star count for the current brojLevela is loaded.
		currentPlayerOsvojenBrojZvezdica = levelText[300 + (brojLevela - 1)] - 48;

		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++){
			// Reads each three-digit index from position 600, e.g. "045" gives 45, and copies it
			// into nizKojiPamtiIndexe as well.
			nizIndexaDaLiSeTraziDatiPredmet[i] = 100 * (levelText[600 + 3*i] - 48) + 10 * (levelText[600 + 3*i + 1] - 48) + (levelText[600 + 3*i + 2] - 48);
			nizKojiPamtiIndexe[i] = nizIndexaDaLiSeTraziDatiPredmet[i];
		}

	}

	//procedura koja povlaci podatke o timed i relaxed modu iz njegovog fajla Player{activePlayerIndex}.text
	public void UzmiPodatkeOTimedRelaxedMode(int index){
		string levelText;
		docpath = Application.persistentDataPath;
		levelText = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex+1) + ".text");

		// Reads only the mode digit and syncs the toggle and sprite the same way the full loader
		// does.
		currentPlayerTimedRelaxedMode = (levelText[37] - 48);
		if(currentPlayerTimedRelaxedMode == 0){
			levelTimedRelaxedModeToggle.isOn = false;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
		} else {
			levelTimedRelaxedModeToggle.isOn = true;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
		}
	}

	//procedura koja prosledjuje index aktivnog igraca
	public void ProslediIndexAktivnogIgraca(int ind){
		// Every read and write in this class uses the Player file chosen by this value.
		activePlayerIndex = ind;
	}


}
