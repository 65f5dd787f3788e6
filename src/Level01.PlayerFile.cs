/*
 * Reads and rewrites a player's save file, PlayerN.text under Application.persistentDataPath, in
 * which every field is a run of decimal digit characters at a fixed position.
 * UpdateFileOAktivnomIgracu rebuilds the whole string from the old file, puts level results in at
 * those positions and copies everything else unchanged. UzmiPodatkeOProgresuIgracaIzFajla and
 * UzmiPodatkeOTimedRelaxedMode read the same positions back into the class's fields and the
 * relaxed-mode toggle. All three choose the file from activePlayerIndex, so
 * ProslediIndexAktivnogIgraca must set it before they are called.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level01 : MonoBehaviour {

	/// <summary>
	/// Builds the new save string position by position, then overwrites the file. When levelZavrsen
	/// is 1 the level counts as finished: the best level, stars and best score may rise, and the
	/// in-progress fields (current level, points, time, item flags) are reset. Otherwise the
	/// current progress is written and the records are copied as they are. The old file must hold
	/// at least 2200 characters, because the per-level score blocks are read up to index 2199.
	/// </summary>
	public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen) {
		int a;
		int izbaciZaMaxBrLevela;
		if (levelZavrsen == 1) {
			a = 1;
		} else {
			a = 0;
		}
		string savePlayerStats;
		// Positions 0 and 1 become "A2", and positions 2 to 19 are copied from the old file.
		string newfile = "A2";
		docpath = Application.persistentDataPath;
		// ReadAllText throws when the file is missing, so the player file must already exist
		// before this runs.
		savePlayerStats = System.IO.File.ReadAllText (docpath + "/Player" + System.Convert.ToString (activePlayerIndex + 1) + ".text");
		//spojeno ime sa ostalim karakterima
		for (int i = 2; i < 20; i++) {
			newfile = newfile + savePlayerStats [i];
		}
		int tempMax, restoDelj, maxH, maxD, maxJ, maxS, maxDes, maxJed;
		// Splits brojLevela into hundreds, tens and units digits, so 7 becomes 0, 0, 7 and is
		// written as "007".
		tempMax = brojLevela;
		maxH = tempMax / 100;
		tempMax %= 100;
		maxD = tempMax / 10;
		tempMax %= 10;
		maxJ = tempMax;
		if (a == 1) {
			// Positions 20-22 hold a three-digit level number. Subtracting 48 turns an ASCII digit
			// into its value, so "012" gives 12. The stored value is kept only when it is strictly
			// greater than brojLevela; otherwise brojLevela is written.
			izbaciZaMaxBrLevela = 100 * (savePlayerStats[20] - 48) + 10 * (savePlayerStats[21] - 48) + (savePlayerStats[22] - 48);
			if (izbaciZaMaxBrLevela > brojLevela) {
				newfile = newfile + savePlayerStats[20];
				newfile = newfile + savePlayerStats[21];
				newfile = newfile + savePlayerStats[22];
			} else {
				newfile += System.Convert.ToString (maxH);
				newfile += System.Convert.ToString (maxD);
				newfile += System.Convert.ToString (maxJ);
			}
		} else{
			newfile = newfile + savePlayerStats[20];	
			newfile = newfile + savePlayerStats[21];	
			newfile = newfile + savePlayerStats[22];	
		}
		tempMax = brojLevela;
		// Positions 23-25 get "000" after a finished level, and brojLevela as three digits
		// otherwise.
		restoDelj = tempMax / 100;		//pocetne dve linije svodjenja integera na char u string
		tempMax %= 100;
		maxD = tempMax / 10;
		tempMax %= 10;
		maxJ = tempMax;
		if (a == 1) {
			newfile = newfile + "0";
			newfile = newfile + "0";
			newfile = newfile + "0";

		} else {
			newfile += System.Convert.ToString (restoDelj);
			newfile += System.Convert.ToString (maxD);
			newfile += System.Convert.ToString (maxJ);
		}
	
	
		//sacuvanje broja poena dobijenih u levelu
		tempMax = currentPlayerBrojPoena;
		// Positions 26-32 hold the points as seven digits, so 1234567 splits into 1,2,3,4,5,6,7. A
		// finished level writes zeros here instead.
		restoDelj = tempMax / 1000000;
		tempMax %= 1000000;
		maxD = tempMax / 100000;
		tempMax %= 100000;
		maxJ = tempMax / 10000;
		tempMax %= 10000;
		maxH = tempMax / 1000;
		tempMax %= 1000;
		maxS = tempMax / 100;
		tempMax %= 100;
		maxDes = tempMax / 10;
		tempMax %= 10;
		maxJed = tempMax;
		if (a == 1) {
			newfile = newfile + "0000000";
		} else {
			newfile += System.Convert.ToString (restoDelj);
			newfile += System.Convert.ToString (maxD);
			newfile += System.Convert.ToString (maxJ);
			newfile += System.Convert.ToString (maxH);
			newfile += System.Convert.ToString (maxS);
			newfile += System.Convert.ToString (maxDes);
			newfile += System.Convert.ToString (maxJed);
		}
		// Positions 33-36 hold time as tens of minutes, units of minutes, tens of seconds and
		// units of seconds. A finished level writes the full UKUPNO_VREME_IGRANJA_TIMED_MODE;
		// otherwise the remaining time is written.
		if (a == 1) {
			tempMax = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		} else {
			tempMax = currentPlayerPreostaloVreme;
		}
		
		int izbaciZaRestoDel;
		// For example, 754 seconds is 12 minutes and 34 seconds, written as "1234". The reader
		// rebuilds it as 600*1+60*2+10*3+4 = 754.
		izbaciZaRestoDel = tempMax % 60;
		restoDelj = tempMax / 60;
		maxH = restoDelj / 10;
		restoDelj %= 10;
		maxD = restoDelj;
		maxJ = izbaciZaRestoDel / 10;
		izbaciZaRestoDel %= 10;
		maxS = izbaciZaRestoDel;
		newfile = newfile + System.Convert.ToString (maxH);
		newfile = newfile + System.Convert.ToString (maxD);
		newfile = newfile + System.Convert.ToString (maxJ);
		newfile = newfile + System.Convert.ToString (maxS);

		//nastavak
		tempMax = currentPlayerTimedRelaxedMode;
		// Position 37 holds the mode as one digit, which the readers only test for 0 or not 0.
		// Positions 38-40 are copied, and 41-43 always get brojLevela.
		newfile = newfile + System.Convert.ToString (tempMax);
		newfile = newfile + savePlayerStats[38];
		newfile = newfile + savePlayerStats[39];
		newfile = newfile + savePlayerStats[40];
		tempMax = brojLevela;
		maxH = tempMax / 100;
		tempMax %= 100;
		maxD = tempMax / 10;
		tempMax %= 10;
		maxJ = tempMax;
		newfile = newfile + System.Convert.ToString (maxH);
		newfile = newfile + System.Convert.ToString (maxD);
		newfile = newfile + System.Convert.ToString (maxJ);
		for (int i = 44; i < 100; i++) {
			newfile = newfile + savePlayerStats [i];
		}
		// From position 100 each item takes two single digits, its sought flag and its found flag,
		// or "00" after a finished level. Copying resumes at 220, so the layout stays aligned only
		// when this loop writes exactly 120 characters.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (a == 1) {
				newfile = newfile + "00";
			} else {
				newfile = newfile + currentPlayerDaLiSeTraziDatiPredmet[i];
				newfile = newfile + currentPlayerDaLiJeNadjenDatiPredmet[i];
			}
		}
		for (int i = 220; i < 300; i++) {
			newfile = newfile + savePlayerStats [i];
		}
		// From position 300 there is one star digit per level. Only the entry at brojLevela-1 can
		// change, and only upward after a finished level. Copying resumes at 420.
		for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++) {
			//upisivanje novog broja za osvojene zvezdice broja levela
			if (i == brojLevela - 1) {
				if (a == 1) {
					int izbaciZaRestoDeljenja = savePlayerStats [300 + i] - 48;
					if (currentPlayerOsvojenBrojZvezdica > izbaciZaRestoDeljenja) {
						newfile += System.Convert.ToString (currentPlayerOsvojenBrojZvezdica);
					} else {
						newfile = newfile + savePlayerStats [300 + i];
					}
				} else {
					newfile = newfile + savePlayerStats [300 + i];
				}
			} else {
				newfile = newfile + savePlayerStats [300 + i];
			}
		}
		// Positions 600-635 are kept as they were after a finished level. Otherwise they are
		// rewritten as three-digit indices from nizIndexaDaLiSeTraziDatiPredmet. Copying resumes
		// at 636, which leaves room for 12 indices.
		if (a == 1) {
			for (int i = 420; i < 1000; i++) {
				newfile = newfile + savePlayerStats [i];
			}
		} else {
			for (int i = 420; i < 600; i++) {
				newfile = newfile + savePlayerStats [i];
			}
			for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
				tempMax = nizIndexaDaLiSeTraziDatiPredmet [i];
				restoDelj = tempMax / 100;
				tempMax %= 100;
				maxD = tempMax / 10;
				tempMax %= 10;
				maxJ = tempMax;
				newfile += System.Convert.ToString (restoDelj);
				newfile += System.Convert.ToString (maxD);
				newfile += System.Convert.ToString (maxJ);
			}
			for (int i = 636; i < 1000; i++) {
				newfile = newfile + savePlayerStats [i];
			}
			
		}
		// From position 1000 each level has a ten-character block whose first seven digits are its
		// best score. After a finished level with more points than stored, the block becomes the
		// new score plus "000", which replaces its old last three characters. Otherwise all ten
		// characters are copied. The blocks end at 2200 when there are 120 levels.
		for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++) {
			if (i == brojLevela - 1 && a == 1) {
				int restoDeljenja = 1000000 * (savePlayerStats [1000 + 10 * i] - 48) + 100000 * (savePlayerStats [1000 + 10 * i + 1] - 48) + 10000 * (savePlayerStats [1000 + 10 * i + 2] - 48) + 1000 * (savePlayerStats [1000 + 10 * i + 3] - 48) + 100 * (savePlayerStats [1000 + 10 * i + 4] - 48) + 10 * (savePlayerStats [1000 + 10 * i + 5] - 48) + (savePlayerStats [1000 + 10 * i + 6] - 48);
				if (currentPlayerBrojPoena > restoDeljenja) {
					tempMax = currentPlayerBrojPoena;
					restoDelj = tempMax / 1000000;
					tempMax %= 1000000;
					maxD = tempMax / 100000;
					tempMax %= 100000;
					maxJ = tempMax / 10000;
					tempMax %= 10000;
					maxH = tempMax / 1000;
					tempMax %= 1000;
					maxS = tempMax / 100;
					tempMax %= 100;
					maxDes = tempMax / 10;
					tempMax %= 10;
					maxJed = tempMax;
					newfile = newfile + System.Convert.ToString (restoDelj);
					newfile = newfile + System.Convert.ToString (maxD);
					newfile = newfile + System.Convert.ToString (maxJ);
					newfile = newfile + System.Convert.ToString (maxH);
					newfile = newfile + System.Convert.ToString (maxS);
					newfile = newfile + System.Convert.ToString (maxDes);
					newfile = newfile + System.Convert.ToString (maxJed);
					newfile = newfile + "000";
				} else {
					newfile = newfile + savePlayerStats[1000 + 10 * i];
					newfile = newfile + savePlayerStats [1000 + 10 * i + 1];
					newfile = newfile + savePlayerStats [1000 + 10 * i + 2];
					newfile = newfile + savePlayerStats [1000 + 10 * i + 3];
					newfile = newfile + savePlayerStats [1000 + 10 * i + 4];
					newfile = newfile + savePlayerStats [1000 + 10 * i + 5];
					newfile = newfile + savePlayerStats [1000 + 10 * i + 6];
					newfile = newfile + savePlayerStats [1000 + 10 * i + 7];
					newfile = newfile + savePlayerStats [1000 + 10 * i + 8];
					newfile = newfile + savePlayerStats [1000 + 10 * i + 9];
				}
			} else {
				newfile = newfile + savePlayerStats[1000 + 10 * i];
				newfile = newfile + savePlayerStats [1000 + 10 * i + 1];
				newfile = newfile + savePlayerStats [1000 + 10 * i + 2];
				newfile = newfile + savePlayerStats [1000 + 10 * i + 3];
				newfile = newfile + savePlayerStats [1000 + 10 * i + 4];
				newfile = newfile + savePlayerStats [1000 + 10 * i + 5];
				newfile = newfile + savePlayerStats [1000 + 10 * i + 6];
				newfile = newfile + savePlayerStats [1000 + 10 * i + 7];
				newfile = newfile + savePlayerStats [1000 + 10 * i + 8];
				newfile = newfile + savePlayerStats [1000 + 10 * i + 9];
			}
		}
		
		for (int i = 2200; i < savePlayerStats.Length; i++) {		//copy za preostali deo fajla bez izmena
			newfile = newfile + savePlayerStats [i];
		}
		// The rebuilt string replaces the whole file.
		System.IO.File.WriteAllText (docpath + "/Player" + System.Convert.ToString (activePlayerIndex + 1) + ".text", newfile);
	}

	/// <summary>
	/// Loads in-level state from the same positions the writer uses: points 26-32, time 33-36, mode
	/// 37, item flag pairs from 100, this level's stars at 300+brojLevela-1, and item indices from
	/// 600. Each of these characters is expected to be a digit.
	/// </summary>
	public void UzmiPodatkeOProgresuIgracaIzFajla(int index) {
		docpath = Application.persistentDataPath;
		string savePlayerStats = System.IO.File.ReadAllText (docpath + "/Player" + System.Convert.ToString (activePlayerIndex + 1) + ".text");
		currentPlayerBrojPoena = 1000000 * (savePlayerStats [26] - 48) + 100000 * (savePlayerStats [27] - 48) + 10000 * (savePlayerStats [28] - 48) + 1000 * (savePlayerStats [29] - 48) + 100 * (savePlayerStats [30] - 48) + 10 * (savePlayerStats [31] - 48) + (savePlayerStats [32] - 48);
		currentPlayerPreostaloVreme = 600 * (savePlayerStats [33] - 48) + 60 * (savePlayerStats [34] - 48) + 10 * (savePlayerStats [35] - 48) + (savePlayerStats [36] - 48);
		// The float time starts from the same whole number of seconds just read.
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
		currentPlayerTimedRelaxedMode = savePlayerStats [37] - 48;
		// Mode 0 unchecks the toggle and copies the sprite of pattern 0. Any other digit checks
		// the toggle and copies the sprite of pattern 1.
		if(currentPlayerTimedRelaxedMode == 0) {
			levelTimedRelaxedModeToggle.isOn = false;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeToggleSkrivenaLokacija [0].GetComponent<SpriteRenderer> ().sprite;
		} else {
			levelTimedRelaxedModeToggle.isOn = true;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeToggleSkrivenaLokacija [1].GetComponent<SpriteRenderer> ().sprite;
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			currentPlayerDaLiSeTraziDatiPredmet [i] = savePlayerStats [100 + 2 * i] - 48;
			currentPlayerDaLiJeNadjenDatiPredmet [i] = savePlayerStats [100 + 2 * i + 1] - 48;
		}
		currentPlayerOsvojenBrojZvezdica = savePlayerStats [300 + brojLevela - 1] - 48;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			nizIndexaDaLiSeTraziDatiPredmet [i] = 100 * (savePlayerStats [600 + 3 * i] - 48) + 10 * (savePlayerStats [600 + 3 * i + 1] - 48) + (savePlayerStats [600 + 3 * i + 2] - 48);
			// Each index is also stored in nizKojiPamtiIndexe, so both arrays start the level with
			// equal values.
			nizKojiPamtiIndexe[i] = nizIndexaDaLiSeTraziDatiPredmet [i];
		}
	}

	/// <summary>
	/// Reads only the mode digit at position 37 and updates the toggle and sprite the same way the
	/// full load does.
	/// </summary>
	public void UzmiPodatkeOTimedRelaxedMode(int index) {
		docpath = Application.persistentDataPath;
		string savePlayerStats = System.IO.File.ReadAllText (docpath + "/Player" + System.Convert.ToString (activePlayerIndex + 1) + ".text");
		currentPlayerTimedRelaxedMode = savePlayerStats [37] - 48;
		if (currentPlayerTimedRelaxedMode == 0) {
			levelTimedRelaxedModeToggle.isOn = false;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeToggleSkrivenaLokacija [0].GetComponent<SpriteRenderer> ().sprite;
		} else {
			levelTimedRelaxedModeToggle.isOn = true;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeToggleSkrivenaLokacija [1].GetComponent<SpriteRenderer> ().sprite;
		}
	}

	/// <summary>
	/// Chooses the file that the other methods read and write: index 0 maps to Player1.text, index
	/// 1 to Player2.text.
	/// </summary>
	public void ProslediIndexAktivnogIgraca(int ind) {
		activePlayerIndex = ind;
	}
}
