/*
 * Reads and rewrites a fixed-width text save file for each player, where each field sits at a set
 * character offset and numbers are stored as zero-padded decimal digits.
 * ProslediIndexAktivnogIgraca sets activePlayerIndex, which picks the file that every other method
 * here reads or writes. UzmiPodatkeOProgresuIgracaIzFajla loads points, remaining time, mode, item
 * flags, stars and item indices into class fields, and sets the mode toggle and sprite.
 * UzmiPodatkeOTimedRelaxedMode loads only the mode. UpdateFileOAktivnomIgracu rebuilds the whole
 * file, copying untouched regions and replacing the current level's fields, so reader and writer
 * offsets must stay matched.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Level08 : MonoBehaviour
{
	/*
	 * Methods
	 */ 

	/*
	 * Update fajl za aktivnog igraca
	 */

	public void UpdateFileOAktivnomIgracu(int index,int levelZavrsen)
	{
		// Builds the new file text in one pass and then overwrites the file. Regions are appended
		// in ascending offset order, because position in the string is the only field marker.
		// levelZavrsen equal to 1 means the level was finished: the in-progress fields (level,
		// points, time, item pairs) are reset, while highest level, stars and best score keep the
		// larger of old and new. Any other value saves the in-progress state and leaves those
		// records untouched.
		int preLevelZavrsen=levelZavrsen;
		string podaciIzFajlaAktivnogIgraca;
		// Positions 0-1 are always written as "A2", whatever the file held there.
		string stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca = "A2";
		docpath = Application.persistentDataPath;
		//Za ime igraca ide 18 meseta
		podaciIzFajlaAktivnogIgraca=File.ReadAllText(docpath+"/Player"+Convert.ToString(activePlayerIndex+1)+".text");
		// Name characters 2..19 are copied as they are.
		for (int i = 2; i < 20; i++) {
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca+=podaciIzFajlaAktivnogIgraca[i];
		}

		//Za ostale levele ostaje staro ako je ono vece

		int pomocniBroj=brojLevela;
		int temp,temp1,temp2,temp3,temp4,temp5,temp6;

		// Splits brojLevela into hundreds, tens and units so it fills exactly three characters,
		// e.g. 7 gives 0,0,7 and is written "007". A value of 1000 or more would give a two-digit
		// hundreds part and shift every later offset, so brojLevela must stay within 0..999.
		temp = pomocniBroj / 100;
		pomocniBroj %= 100;
		temp1=pomocniBroj/10;
		pomocniBroj%=10;
		temp2=pomocniBroj;
		int staraKodniranaVrednostZaDatiNivo;
		if (preLevelZavrsen == 1) {
			// Offsets 20..22 hold the highest level reached as three digits. Subtracting 48 turns
			// an ASCII digit into its value ('0' is 48), so "012" reads as 12.
			staraKodniranaVrednostZaDatiNivo=(podaciIzFajlaAktivnogIgraca[20]-48)*100+(podaciIzFajlaAktivnogIgraca[21]-48)*10+(podaciIzFajlaAktivnogIgraca[22]-48);
			// On a finished level this record only moves up: with 12 stored and brojLevela 9,
			// "012" is kept; with brojLevela 12 or more, the new number is written.
			if (staraKodniranaVrednostZaDatiNivo > brojLevela) {
				stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [20];
				stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [21];
				stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [22]; 

			} else {
				stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString (temp);
				stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString (temp1);
				stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString (temp2);
			}
		} else {
			// An unfinished level never changes the highest-level record.
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca[20];
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca[21];
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca[22];
		}

		pomocniBroj = brojLevela;
		temp = pomocniBroj / 100;
		pomocniBroj %= 100;
		temp1=pomocniBroj/10;
		pomocniBroj%=10;
		temp2=pomocniBroj;

		// Offsets 23..25 are cleared to "000" once the level is finished, otherwise they receive
		// brojLevela.
		if (preLevelZavrsen == 1) {
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += "0";
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += "0";
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += "0";
		}
		else {
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString (temp);
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString (temp1);
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString (temp2);
		}

		//Za broj bodova igraca ide 7 znakova
		//currentPlayerBrojPoena je uvek staro, dakle on je bio pri startovanju Scene

		temp = currentPlayerBrojPoena;
		// Points are split into seven digits for offsets 26..32, e.g. 4205 becomes "0004205".
		// Values above 9,999,999 or below zero would change the field width.
		temp=temp/1000000;
		pomocniBroj = currentPlayerBrojPoena;
		pomocniBroj %= 1000000;
		temp1=pomocniBroj/100000;
		pomocniBroj%=100000;
		temp2=pomocniBroj/10000;
		pomocniBroj%=10000;
		temp3=pomocniBroj / 1000;
		pomocniBroj %= 1000;
		temp4=pomocniBroj / 100;
		pomocniBroj %= 100;
		temp5=pomocniBroj/10;
		pomocniBroj%=10;
		temp6=pomocniBroj;

		// A finished level resets the stored in-progress points to zero. The best-score block
		// below compares against currentPlayerBrojPoena instead.
		if (preLevelZavrsen == 1) {
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += "0000000";
		}
		else {
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString (temp);
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString (temp1);
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString (temp2);
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString (temp3);
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString (temp4);
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString (temp5);
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString (temp6);
		}

		//currentPlayerPreostaloVreme je ostalo staro, dakle je ostalo kakvo je bilo postavljeno na pocetku igranja level scene
		int pomocniInt;
		// A finished level stores the full timed-mode duration instead of the time that was left.
		if (preLevelZavrsen == 1) {
			pomocniBroj = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		}
		else {
			pomocniBroj=currentPlayerPreostaloVreme;
		}
		// The time is split by 60 into minutes and seconds, two digits each at 33..36, and the
		// loader rebuilds it as 600*d0+60*d1+10*d2+d3, e.g. 125 gives "0205" and reads back as 125.
		int pomocniBroj2 = pomocniBroj % 60;
		// Minutes must stay below 100 to fit the two digits at 33..34.
		pomocniInt = pomocniBroj / 60;
		temp = pomocniInt / 10;
		pomocniInt %= 10;
		temp1=pomocniInt;

		temp2 = pomocniBroj2 / 10;
		pomocniBroj2 %= 10;
		temp3=pomocniBroj2;
		stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca+=Convert.ToString(temp);
		stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca+=Convert.ToString(temp1);
		stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca+=Convert.ToString(temp2);
		stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca+=Convert.ToString(temp3);

		//Za currentPlayerTimedRelaxedMode
		//Timed 1
		//Relaxed 0
		pomocniInt = currentPlayerTimedRelaxedMode;
		// Offset 37 must be a single digit, because both loader methods read it back with -48.
		stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca+=Convert.ToString(pomocniInt);

		//Za ime pozadine ostaje staro
		stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca+=podaciIzFajlaAktivnogIgraca[38];
		stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca+=podaciIzFajlaAktivnogIgraca[39];
		stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca+=podaciIzFajlaAktivnogIgraca[40];

		//Za broj aktivnog levela
		//Ide brojLevela
		pomocniBroj=brojLevela;
		// Offsets 41..43 always receive brojLevela, finished or not, unlike 23..25.
		temp = pomocniBroj / 100;
		pomocniBroj %= 100;
		temp1=pomocniBroj/10;
		pomocniBroj%=10;
		temp2=pomocniBroj;

		stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca+=Convert.ToString(temp);
		stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca+=Convert.ToString(temp1);
		stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca+=Convert.ToString(temp2);

		// Offsets 44..99 are copied unchanged.
		for(int i=44;i<100;i++)
		{
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca+=podaciIzFajlaAktivnogIgraca[i];
		}

		// Each item takes two flag digits starting at offset 100, matching the loader's reads at
		// 100+2*i. A finished level clears both to "00". The flags go through Convert.ToString, so
		// each must be a single digit 0..9 to keep the width.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (preLevelZavrsen == 1) {
				stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += "00";
			}
			else {
				stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString (currentPlayerDaLiSeTraziDatiPredmet [i]);
				stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString (currentPlayerDaLiJeNadjenDatiPredmet [i]);
			}
		}

		// Copying resumes at a fixed 220, so the item pairs are expected to fill exactly 100..219
		// for the later offsets to line up.
		for (int i = 220; i < 300; i++) {
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [i];
		}

		//Zapamti osvojeni broj zvezdica
		for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++) {
			// Only the entry for the current level can change, at brojLevela-1 because levels
			// count from 1. Every other star digit is copied from 300+i.
			if (i == brojLevela - 1) {
				//currentPlayerOsvojenBrojZvezdica se poredi sa starom vrednoscu iz fajla

				if (preLevelZavrsen == 1) {
					// Stars are stored as one digit per level at 300+i, and a finished level keeps
					// the higher of old and new. For example, 2 stored and 3 earned writes 3,
					// while 3 stored and 1 earned keeps 3.
					int staraVrednostBroja = podaciIzFajlaAktivnogIgraca [300 + i] - 48;
					if (currentPlayerOsvojenBrojZvezdica > staraVrednostBroja) {
						stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString(currentPlayerOsvojenBrojZvezdica);
					}
					else {
						stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [300 + i];
					}
				} else {
					stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [300 + i];
				}
			} else {
				stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [300 + i];
			}
		}

		// The next region starts at 420, so the star digits are expected to end there. A finished
		// level copies 420..999 unchanged, keeping the stored item indices.
		if (preLevelZavrsen == 1) {
		for (int i = 420; i < 1000; i++) {
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [i];
		}
		
		}
		else {
		// An unfinished level copies 3*UKUPAN_BROJ_PREDMETA characters from 420 and then writes
		// each sought-item index as three digits, e.g. 45 as "045". The rest up to 999 is then
		// copied. The loader reads these indices at 600+3*i, so the copied block must end at 600
		// for the two to agree.
		for (int i = 420; i < 420+3*UKUPAN_BROJ_PREDMETA; i++) {
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [i];
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
			pomocniBroj=nizIndexaDaLiSeTraziDatiPredmet[i];
				
			temp = pomocniBroj / 100;
			pomocniBroj %= 100;
			temp1=pomocniBroj/10;
			pomocniBroj%=10;
			temp2=pomocniBroj;
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString(temp);
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString(temp1);
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString(temp2);
		}
		for (int i = 420+3*UKUPAN_BROJ_PREDMETA+3*UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < 1000; i++) {
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [i];
		}
		}

		//Za najbolje rezultate, za svaki level ide 10 znakova

		//Zapamti najbolje rezultate
		for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++) {
			// Best scores take 10 characters per level starting at 1000+10*i: seven score digits
			// followed by three more characters.
			if (i == brojLevela - 1) {
				if (preLevelZavrsen == 1) {
					//najbolji rezultat iz fajla se poredi sa currentPlayerBrojPoena
					int staraVrednostBroja = 1000000 * (podaciIzFajlaAktivnogIgraca [1000 + 10 * i] - 48) + 100000 * (podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 1] - 48) + 10000 * (podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 2] - 48) + 1000 * (podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 3] - 48) + 100 * (podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 4] - 48) + 10 * (podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 5] - 48) + (podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 6] - 48);
					// A higher score replaces the record and writes "000" in the last three
					// characters. An equal or lower score keeps all 10 old characters, and an
					// unfinished level never touches the record.
					if (currentPlayerBrojPoena > staraVrednostBroja) {
						pomocniBroj = currentPlayerBrojPoena;
						temp = pomocniBroj / 1000000;
						pomocniBroj %= 1000000;
						temp1=pomocniBroj/100000;
						pomocniBroj%=100000;
						temp2=pomocniBroj/10000;
						pomocniBroj%=10000;
						temp3=pomocniBroj / 1000;
						pomocniBroj %= 1000;
						temp4=pomocniBroj / 100;
						pomocniBroj %= 100;
						temp5=pomocniBroj/10;
						pomocniBroj%=10;
						temp6=pomocniBroj;
						stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString(temp);
						stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString(temp1);
						stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString(temp2);
						stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString(temp3);
						stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString(temp4);
						stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString(temp5);
						stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += Convert.ToString(temp6);
						//upisivace 000
						stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += "000";
					} else {
						stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i];
						stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 1];
						stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 2];
						stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 3];
						stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 4];
						stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 5];
						stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 6];
						stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 7];
						stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 8];
						stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 9];
					}
				} else {
					stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i];
					stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 1];
					stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 2];
					stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 3];
					stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 4];
					stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 5];
					stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 6];
					stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 7];
					stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 8];
					stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 9];
				}
			}
			else{
				stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i];
				stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 1];
				stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 2];
				stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 3];
				stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 4];
				stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 5];
				stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 6];
				stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 7];
				stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 8];
				stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [1000 + 10 * i + 9];
			}
		}

		// Everything from offset 2200 to the end is carried over unchanged.
		for (int i = 2200; i < podaciIzFajlaAktivnogIgraca.Length; i++) {
			stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca += podaciIzFajlaAktivnogIgraca [i];
		}

		/*
		 * Write visak text to file
		 */ 
		System.IO.File.WriteAllText (docpath+"/Player"+Convert.ToString(activePlayerIndex+1)+".text",stringKojiPredstavljaNoviUpdateFajlaAktivnogIgraca);
	}

	/*
	 * Update prosledjene promenljive koje se cuvaju u Unity memoriji tabele
	 */
	public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
	{
		// Loads the saved progress into fields and sets the mode toggle and sprite to match.
		// brojLevela must already be set, because it selects which star digit is read.
		string podaciIzFajlaAktivnogIgraca;
		docpath = Application.persistentDataPath;
		podaciIzFajlaAktivnogIgraca=File.ReadAllText(docpath+"/Player"+Convert.ToString(activePlayerIndex+1)+".text");

		/*
		 * Update currentPlayerBrojPoena sa sadrzajem fajla
		 */ 
		currentPlayerBrojPoena=1000000*(podaciIzFajlaAktivnogIgraca[26]-48)+100000*(podaciIzFajlaAktivnogIgraca[27]-48)+10000*(podaciIzFajlaAktivnogIgraca[28]-48)+1000*(podaciIzFajlaAktivnogIgraca[29]-48)+100*(podaciIzFajlaAktivnogIgraca[30]-48)+10*(podaciIzFajlaAktivnogIgraca[31]-48)+(podaciIzFajlaAktivnogIgraca[32]-48);


		/*
		 * Update currentPlayerPreostaloVreme sa sadrzajem fajla
		 */
		currentPlayerPreostaloVreme=600*(podaciIzFajlaAktivnogIgraca[33]-48)+60*(podaciIzFajlaAktivnogIgraca[34]-48)+10*(podaciIzFajlaAktivnogIgraca[35]-48)+(podaciIzFajlaAktivnogIgraca[36]-48);
		// The float copy starts from the same whole-second value.
		currentPlayerFloatPreostaloVreme=currentPlayerPreostaloVreme;
		/*
		 * Update currentPlayerTimedRelaxedMode
		 */
		currentPlayerTimedRelaxedMode=podaciIzFajlaAktivnogIgraca[37]-48;
		// Any stored digit other than 0 counts as timed mode. Element 0 of
		// mustraRelaxedModeToggleSkrivenaLokacija supplies the relaxed sprite and element 1 the
		// timed one.
		if (currentPlayerTimedRelaxedMode == 0) {
			//relaxed mode
			levelTimedRelaxedModeToggle.isOn=false;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite=mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
		} 
		else {
			//timed mode
			levelTimedRelaxedModeToggle.isOn=true;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite=mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
		}


		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			// Reads the two flag digits per item that UpdateFileOAktivnomIgracu writes at 100+2*i.
			currentPlayerDaLiSeTraziDatiPredmet[i]=podaciIzFajlaAktivnogIgraca[100+2*i]-48;
			currentPlayerDaLiJeNadjenDatiPredmet[i]=podaciIzFajlaAktivnogIgraca[100+2*i+1]-48;
		}


		/*
		 * Update currentPlayerOsvojenBrojZvezdica
		 */
		currentPlayerOsvojenBrojZvezdica=podaciIzFajlaAktivnogIgraca[300+brojLevela-1]-48;


		// Reads a fixed 12 three-digit indices from offset 600, e.g. "045" as 45, and keeps a
		// second copy in nizKojiPamtiIndexe. Both arrays therefore need at least 12 elements.
		for (int i = 0; i < 12; i++) {
			nizIndexaDaLiSeTraziDatiPredmet[i]=100*(podaciIzFajlaAktivnogIgraca[600+3*i]-48)+10*(podaciIzFajlaAktivnogIgraca[600+3*i+1]-48)+(podaciIzFajlaAktivnogIgraca[600+3*i+2]-48);
			nizKojiPamtiIndexe[i]=nizIndexaDaLiSeTraziDatiPredmet[i];
		}
	}

	
	/*
	 * Update currentPlayerTimedRelaxedMode
	 */
	public void UzmiPodatkeOTimedRelaxedMode(int index)
	{
		// Reads only offset 37 and applies the same toggle and sprite choice as the full loader,
		// leaving every other progress field as it was.
		string podaciIzFajlaAktivnogIgraca;
		docpath = Application.persistentDataPath;
		podaciIzFajlaAktivnogIgraca = File.ReadAllText(docpath+"/Player"+Convert.ToString(activePlayerIndex+1)+".text");
		
		/*
		 * Update currentPlayerTimedRelaxedMode
		 */
		currentPlayerTimedRelaxedMode=podaciIzFajlaAktivnogIgraca[37]-48;
		if (currentPlayerTimedRelaxedMode == 0) {
			//relaxed mode
			levelTimedRelaxedModeToggle.isOn=false;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite=mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
		} 
		else {
			//timed mode
			levelTimedRelaxedModeToggle.isOn=true;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite=mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
		}
	}
	
	
	
	/*
	 * Prosledi index Aktivnog Igraca sa LevelsIgrac0 scene
	 */
	public void ProslediIndexAktivnogIgraca(int ind)
	{
		// Must be called before the file methods, which build the file name from
		// activePlayerIndex+1, so 0 selects Player1.text.
		activePlayerIndex=ind;
	}
		
	
}
