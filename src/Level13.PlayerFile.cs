/*
 * Keeps each player's progress in a fixed-position text file of digit characters under the app's
 * persistent data folder, named Player plus activePlayerIndex+1. ProslediIndexAktivnogIgraca sets
 * that index, so it must run before the other methods, which all build the path from it.
 * UpdateFileOAktivnomIgracu reads the whole file and rebuilds it character by character, writing
 * the fields it owns and copying every other position, then writes it back in one call. The two
 * loaders read score, remaining time, mode and item fields from the same positions and sync the
 * relaxed-mode toggle and its sprite. When a level is finished the in-progress fields are reset,
 * so a later load starts afresh.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System;

public partial class Level13 : MonoBehaviour {











	/// <summary>
	/// Rebuilds the file strictly in output order, so each append must land at the position the
	/// layout expects. levelZavrsen equal to 1 means the level was finished: best values are merged
	/// and in-progress fields reset, while any other value stores the current in-progress state. A
	/// file too short for any read index throws before the write, leaving the file unchanged.
	/// </summary>
	public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen){

		docpath = Application.persistentDataPath;
		string fileSaCurrentIgracPodaci = File.ReadAllText(docpath + "/Player" + (activePlayerIndex+1).ToString() + ".text");
		// The first two characters are always replaced by "A2", and characters 2-19 are carried
		// over as they are.
		string noviZapisUFajl = "A2";
		for (int i = 2; i < 20; i++){
			noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[i];
		}

		int a, b, c, d, e, f, g;

		int temp;

		int j;

		// Splits brojLevela into hundreds, tens and units for a three-digit field. It must stay
		// within 0-999, since a larger value yields a multi-character hundreds part and shifts
		// every later field. For example, 47 gives 0, 4, 7.
		temp = brojLevela;
		a = temp / 100;
		temp %= 100;
		b = temp / 10;
		temp %= 10;
		c = temp;

		int maxLevelIgra;
		if (levelZavrsen == 1){
			// Characters 20-22 hold the highest level reached, which can only rise on completion.
			// Stored "012" with brojLevela 9 keeps "012", while stored "007" with brojLevela 9
			// becomes "009".
			maxLevelIgra = 100* (fileSaCurrentIgracPodaci[20] - '0') + 10* (fileSaCurrentIgracPodaci[21] - '0') + (fileSaCurrentIgracPodaci[22] - '0');
			if (maxLevelIgra > brojLevela){
				noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[20];
				noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[21];
				noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[22];
			}else{
				noviZapisUFajl = noviZapisUFajl + Convert.ToString(a);
				noviZapisUFajl = noviZapisUFajl + Convert.ToString(b);
				noviZapisUFajl = noviZapisUFajl + Convert.ToString(c);
			}
		}else{
			noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[20];
			noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[21];
			noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[22];
		}
		temp = brojLevela;
		a = temp / 100;
		temp %= 100;
		b = temp / 10;
		temp %= 10;
		c = temp;
		// Characters 23-25 get the current level while in progress and "000" once the level is
		// finished.
		if (levelZavrsen == 1){
			noviZapisUFajl = noviZapisUFajl + "0";
			noviZapisUFajl = noviZapisUFajl + "0";
			noviZapisUFajl = noviZapisUFajl + "0";
		}else{
			noviZapisUFajl = noviZapisUFajl + Convert.ToString(a);
			noviZapisUFajl = noviZapisUFajl + Convert.ToString(b);
			noviZapisUFajl = noviZapisUFajl + Convert.ToString(c);
		}

		// Seven-digit split of the score for characters 26-32, so the score must stay within
		// 0-9999999. For 2300 the digits are 0,0,0,2,3,0,0.
		temp = currentPlayerBrojPoena;
		a = temp / 1000000;
		temp = temp % 1000000;
		b = temp / 100000;
		temp = temp % 100000;
		c = temp / 10000;
		temp = temp % 10000;
		d = temp / 1000;
		temp = temp % 1000;
		e = temp / 100;
		temp = temp % 100;
		f = temp / 10;
		temp %= 10;
		g = temp;
		
		if (levelZavrsen == 1){
			noviZapisUFajl = noviZapisUFajl + "0000000";
		}else{
			noviZapisUFajl = noviZapisUFajl + Convert.ToString(a);
			noviZapisUFajl = noviZapisUFajl + Convert.ToString(b);
			noviZapisUFajl = noviZapisUFajl + Convert.ToString(c);
			noviZapisUFajl = noviZapisUFajl + Convert.ToString(d);
			noviZapisUFajl = noviZapisUFajl + Convert.ToString(e);
			noviZapisUFajl = noviZapisUFajl + Convert.ToString(f);
			noviZapisUFajl = noviZapisUFajl + Convert.ToString(g);
		}

		// On completion the stored time is reset to the full timed-mode total instead of the time
		// left.
		if (levelZavrsen == 1){
			temp = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		}else{
			temp = currentPlayerPreostaloVreme;
		}
		int temp2;
		// Dividing by 60 splits seconds into minutes and seconds.
		// 754 seconds gives 12 and 34, stored in chars 33-36 as "1234". The loader reads them back
		// as 600*1 + 60*2 + 10*3 + 4 = 754.
		int preostaloMinuta = temp/60;
		int preostaloSekundi = temp%60; 

		// Minutes take only two digits, so the time must be under 6000 seconds to keep this field
		// four characters wide.
		temp2 = preostaloMinuta;

		b = temp2/10; 
		temp2 %= 10;
		c = temp2;
		temp2 = preostaloSekundi;

		e = temp2/10; 
		temp2 %= 10;
		f = temp2; 
		noviZapisUFajl = noviZapisUFajl + Convert.ToString(b);
		noviZapisUFajl = noviZapisUFajl + Convert.ToString(c);
		noviZapisUFajl = noviZapisUFajl + Convert.ToString(e);
		noviZapisUFajl = noviZapisUFajl + Convert.ToString(f);

		// Character 37 holds the mode as a single digit (0-9), which both loaders read back.
		temp = currentPlayerTimedRelaxedMode;
		noviZapisUFajl = noviZapisUFajl + Convert.ToString(temp);

		// Characters 38-40 are copied unchanged, then 41-43 always get the current level, finished
		// or not.
		noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[38];
		noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[39];
		noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[40];

		temp = brojLevela;
		a = temp / 100;
		temp %= 100;
		b = temp / 10;
		temp %= 10;
		c = temp;
		noviZapisUFajl = noviZapisUFajl + Convert.ToString(a);
		noviZapisUFajl = noviZapisUFajl + Convert.ToString(b);
		noviZapisUFajl = noviZapisUFajl + Convert.ToString(c);
		//currentPlayer info je 44 chara

		for (int i = 44; i < 100; i++){
			noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[i];
		}
		// Two digits per item starting at 100: whether it is sought, then whether it was found,
		// matching the loader's reads at 100+2i and 100+2i+1. Finishing writes "00" for every
		// item. The copy that follows resumes at 100+2*UKUPAN_BROJ_PREDMETA, so there can be at
		// most 100 items for the block to end by 300.
		for(j = 0; j < UKUPAN_BROJ_PREDMETA; j++){
			if (levelZavrsen == 1){
				noviZapisUFajl = noviZapisUFajl + "00";
			}else{
				noviZapisUFajl = noviZapisUFajl + Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[j]);
				noviZapisUFajl = noviZapisUFajl + Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[j]);
			}
		}
		for (int i = 100+2*UKUPAN_BROJ_PREDMETA; i < 300; i++){
			noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[i];
		}
		// One star digit per level from 300. Only the current level's character (index
		// brojLevela-1) can change, and only upward on completion: stored '2' with 3 earned
		// becomes '3', while stored '3' with 2 earned stays '3'. Copying resumes at 420, so
		// positions line up only when UKUPAN_BROJ_NIVOA is 120.
		for(int i = 0; i < UKUPAN_BROJ_NIVOA; i++){
			if (i == brojLevela-1){
				if (levelZavrsen == 1){
					int najboljiPostignutiBrojZvezdicaLevela = fileSaCurrentIgracPodaci[300+i] - '0';
					if (currentPlayerOsvojenBrojZvezdica > najboljiPostignutiBrojZvezdicaLevela){
						noviZapisUFajl = noviZapisUFajl + Convert.ToString(currentPlayerOsvojenBrojZvezdica);
					}else{
						noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[300+i];
					}
				}else{
					noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[300+i];
				}
			}else{
				noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[300+i];
			}
		}	
		// On completion characters 420-999 are copied whole, so the sought-item indexes at 600
		// keep their previous values. Otherwise 420-599 are copied and each entry of
		// nizIndexaDaLiSeTraziDatiPredmet is written as three digits, which must be 0-999.
		if (levelZavrsen == 1){
			for (int i = 420; i < 1000; i++){
				noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[i];
			}
		}else{
			for (int i = 420; i < 600; i++){
				noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[i];
			}
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++){
				temp = nizIndexaDaLiSeTraziDatiPredmet[i];
				a = temp/100;
					temp = temp%100;
				b = temp/10;
					temp = temp%10;
				c = temp;
				noviZapisUFajl = noviZapisUFajl + Convert.ToString(a);
				noviZapisUFajl = noviZapisUFajl + Convert.ToString(b);
				noviZapisUFajl = noviZapisUFajl + Convert.ToString(c);
			}
			// Resumes copying right after the last three-digit index, so at most 133 sought items
			// fit before position 1000.
			for (int i = 600 + 3*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < 1000; i++){
				noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[i];
			}
		}
		// Ten characters per level from 1000: a seven-digit best score followed by three more
		// characters. Only the current level's slot can change, and only on completion with a
		// higher score.
		for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++){
			if(i == brojLevela-1){
				if (levelZavrsen == 1){
					// Decodes the stored seven digits. For example, "0001500" is 1500, and a new
					// score of 2300 beats it, so the slot becomes "0002300000" with its last three
					// characters reset to "000". A score of 1500 or less keeps all ten characters.
					int najboljiPostignutiRezultatTimedMode = 1000000 * (fileSaCurrentIgracPodaci[1000 + 10*i] - '0') + 100000 * (fileSaCurrentIgracPodaci[1000 + 10*i + 1] - '0') + 10000 * (fileSaCurrentIgracPodaci[1000 + 10*i + 2] - '0') + 1000 * (fileSaCurrentIgracPodaci[1000 + 10*i + 3] -'0') + 100 * (fileSaCurrentIgracPodaci[1000 + 10*i + 4] - '0') + 10 * (fileSaCurrentIgracPodaci[1000 + 10*i + 5] - '0')  + (fileSaCurrentIgracPodaci[1000 + 10*i + 6] - '0');
					if (currentPlayerBrojPoena > najboljiPostignutiRezultatTimedMode){
						temp = currentPlayerBrojPoena;
						a = temp / 1000000;
						temp = temp % 1000000;
						b = temp / 100000;
						temp = temp % 100000;
						c = temp / 10000;
						temp = temp % 10000;
						d = temp / 1000;
						temp = temp % 1000;
						e = temp / 100;
						temp = temp % 100;
						f = temp / 10;
						temp %= 10;
						g = temp;
						noviZapisUFajl = noviZapisUFajl + Convert.ToString(a);
						noviZapisUFajl = noviZapisUFajl + Convert.ToString(b);
						noviZapisUFajl = noviZapisUFajl + Convert.ToString(c);
						noviZapisUFajl = noviZapisUFajl + Convert.ToString(d);
						noviZapisUFajl = noviZapisUFajl + Convert.ToString(e);
						noviZapisUFajl = noviZapisUFajl + Convert.ToString(f);
						noviZapisUFajl = noviZapisUFajl + Convert.ToString(g);
						noviZapisUFajl = noviZapisUFajl + "000";
					}else{
						noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i];
						noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 1];
						noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 2];
						noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 3];
						noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 4];
						noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 5];
						noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 6];
						noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 7];
						noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 8];
						noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 9];
					}
				}else{
					noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i];
					noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 1];
					noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 2];
					noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 3];
					noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 4];
					noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 5];
					noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 6];
					noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 7];
					noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 8];
					noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 9];
				}
			}else{
				noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i ];
				noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 1];
				noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 2];
				noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 3];
				noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 4];
				noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 5];
				noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 6];
				noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 7];
				noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 8];
				noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[1000 + 10*i + 9];
			}
		}

		// The per-level block ends at 2200 when UKUPAN_BROJ_NIVOA is 120, and everything after it
		// is carried over unchanged.
		for (int i = 2200; i < fileSaCurrentIgracPodaci.Length; i++){
			noviZapisUFajl = noviZapisUFajl + fileSaCurrentIgracPodaci[i];
		}

		// The rebuilt string replaces the whole file in one write, made only after every read has
		// succeeded.
		File.WriteAllText(docpath + "/Player" + (activePlayerIndex+1).ToString() + ".text", noviZapisUFajl);

	}

	/// <summary>
	/// Restores in-progress state from the positions UpdateFileOAktivnomIgracu writes. After a
	/// finished level these hold the reset values, so the player resumes with zero score, the full
	/// timed-mode time and all item flags at 0.
	/// </summary>
	public void UzmiPodatkeOProgresuIgracaIzFajla(int index){
		docpath = Application.persistentDataPath;
		string fileSaCurrentIgracPodaci = File.ReadAllText(docpath + "/Player" + (activePlayerIndex+1).ToString() + ".text");
		// Each character minus '0' gives its digit value, weighted by place. A non-digit character
		// yields a value outside 0-9, and nothing checks for it.
		currentPlayerBrojPoena = 1000000 * (fileSaCurrentIgracPodaci[26] - '0') + 100000 * (fileSaCurrentIgracPodaci[27] - '0') + 10000 * (fileSaCurrentIgracPodaci[28] - '0') + 1000 * (fileSaCurrentIgracPodaci[29] -'0') + 100 * (fileSaCurrentIgracPodaci[30] - '0') + 10 * (fileSaCurrentIgracPodaci[31] - '0')  + (fileSaCurrentIgracPodaci[32] - '0');
		// Minutes in 33-34 and seconds in 35-36 combine into seconds: "1234" gives 600+120+30+4 =
		// 754. The same value also seeds the float timer.
		currentPlayerPreostaloVreme = 600 * (fileSaCurrentIgracPodaci[33] - '0') + 60 * (fileSaCurrentIgracPodaci[34] - '0') + 10 * (fileSaCurrentIgracPodaci[35] - '0') + (fileSaCurrentIgracPodaci[36] - '0');
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
		currentPlayerTimedRelaxedMode = fileSaCurrentIgracPodaci[37] - '0';
		//POTREBNO PROMENITI SKRIVENU LOKACIJU U ODNOSU NA TAJ RELAXED MODE
		if(currentPlayerTimedRelaxedMode == 0){
			// Mode 0 turns the toggle off and shows template 0's sprite, while any other value
			// turns it on and uses template 1.
			levelTimedRelaxedModeToggle.isOn = false;
			SpriteRenderer postojecaMustraLokacije = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent (typeof (SpriteRenderer)) as SpriteRenderer;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = postojecaMustraLokacije.sprite;
		}else{
			levelTimedRelaxedModeToggle.isOn = true;
			SpriteRenderer postojecaMustraLokacije = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent (typeof (SpriteRenderer)) as SpriteRenderer;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = postojecaMustraLokacije.sprite;
		}

		// Reads the sought and found flags from the same two-per-item layout the saver writes.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++){
			currentPlayerDaLiSeTraziDatiPredmet[i] = fileSaCurrentIgracPodaci[100 + 2*i + 0] - '0';
			currentPlayerDaLiJeNadjenDatiPredmet[i] = fileSaCurrentIgracPodaci[100 + 2*i + 1] - '0';
		}

		//Osvojen broj zvezdica	za level brojLevela ide na poziciju broj leveo-1 + 300
		currentPlayerOsvojenBrojZvezdica = fileSaCurrentIgracPodaci[300 + brojLevela - 1] - '0';

		// Each sought-item index is three digits from 600, so "042" gives 42. Both arrays must
		// hold at least UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE entries.
		for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++){
			nizIndexaDaLiSeTraziDatiPredmet[i] = 100* (fileSaCurrentIgracPodaci[600 + 3*i] - '0') + 10* (fileSaCurrentIgracPodaci[600 + 3*i + 1] - '0') + (fileSaCurrentIgracPodaci[600 + 3*i + 2] - '0');
			//potrebno je nizKojiPamtiIndexe da inicijalizujemo sa onim sto je prosledjeno iz fajla
			nizKojiPamtiIndexe[i] = nizIndexaDaLiSeTraziDatiPredmet[i];
		}

	}

	/// <summary>
	/// Reads only the mode digit at 37 and syncs the toggle and sprite as the full loader does,
	/// leaving score, time and items untouched.
	/// </summary>
	public void UzmiPodatkeOTimedRelaxedMode(int index){
		//Uzimamo podatke o poslednjem vrednosti Timed Relaxed Mode za aktivnog igraca
		docpath = Application.persistentDataPath;
		string fileSaCurrentIgracPodaci = File.ReadAllText(docpath + "/Player" + (activePlayerIndex+1).ToString() + ".text");
		currentPlayerTimedRelaxedMode = fileSaCurrentIgracPodaci[37] - '0';
		if(currentPlayerTimedRelaxedMode == 0){
			levelTimedRelaxedModeToggle.isOn = false;
			SpriteRenderer postojecaMustraLokacije = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent (typeof (SpriteRenderer)) as SpriteRenderer;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = postojecaMustraLokacije.sprite;
		}else{
			levelTimedRelaxedModeToggle.isOn = true;
			SpriteRenderer postojecaMustraLokacije = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent (typeof (SpriteRenderer)) as SpriteRenderer;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = postojecaMustraLokacije.sprite;
		}
	}

	/// <summary>
	/// Sets the zero-based index that the file name is built from, so 0 selects Player1.text. Call
	/// it before any read or write.
	/// </summary>
	public void ProslediIndexAktivnogIgraca(int ind){
		activePlayerIndex = ind;
	}

}
