/*
 * Keeps the active player's progress in a text file of digits at fixed offsets, and drives two
 * in-level overlay menus: the leave-level confirmation and the time's-up screen. The save methods
 * read Player{n}.text from persistent storage, rebuild it one character at a time with some fields
 * replaced, and write the whole file back. The load methods parse the same offsets into the
 * current-player fields and the mode toggle. activePlayerIndex, set by
 * ProslediIndexAktivnogIgraca, picks the file for all of them. The menu methods share textUMeniju
 * and one animation timer per menu: reset the timer, then call a fade method each frame until it
 * returns true.
 */
using UnityEngine;
using UnityEngine.UI;
using System;							//File, paths, Application path, and so on ... 
using System.IO;

public partial class MiniGame01 : MonoBehaviour
{
	/// <summary>
	/// Rebuilds the active player's file for level brojLevela. When levelZavrsen is 1 the level
	/// counts as finished: the unlocked level, stars and best score may rise, and the in-progress
	/// fields are reset. Any other value saves the unfinished level's points, remaining time and
	/// element grid so they can be loaded back.
	/// </summary>
	public void UpdateFileOAktivnomIgracu (int index, int levelZavrsen)
	{
		int xx = levelZavrsen;						//Kada je ovo 1, onda je utvrđeno da je level završen ...
		int hhaa, hhbb, hhcc, hhdd, hhee, hhff, hhgg;		//pomoćne promenljive ...
		int hhaa2, hhbb2, hhcc2;	//pomoćne promenljive ...
		int q;									//pomoćna promenljiva ...
		string str0;								//string, gde će biti ispisan sjedinjen txt dokument za zapisivanje ...
		// The output always starts with "A2", which replaces the file's first two characters.
		string str11 = "A2";							//pomoćni string ...
		string str1;								//pomoćni string, u kome je učitan sadržaj fajla ...
		docpath = Application.persistentDataPath;					//sada predstavlja path do memorije u okviru telefona, gde je pravljen fajl -file.
		// The file must exist and hold at least 3000 + 2 * BROJ_ELEMENATA characters. Otherwise
		// ReadAllText or an index below throws and nothing is written.
		str1 = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");		//čita se iz fajla "Player.text" ...

		// Copies characters 2..19 unchanged, so each later output offset matches the input offset.
		for (int ii = 2; ii < 20; ii++)
		{
			str11 += str1[ii];						//Upis prvih 18 slova ...
		}

		int index1 = brojLevela;

		// Splits brojLevela into three digits, e.g. 57 gives 0, 5, 7. Each digit field assumes a
		// value under 1000; a larger number makes Convert.ToString emit two characters for the
		// hundreds and shifts every later offset.
		hhaa2 = (int)(index1 / 100);
		index1 = index1 % 100;
		hhbb2 = (int)(index1 / 10);
		index1 = index1 % 10;
		hhcc2 = index1;

		//Upisujem do nextAvaliable te koji je najveći level koji je igrač u datom trenutku otključao ...
		if (xx == 1) 
		{
			// Offsets 20-22 hold the highest unlocked level. On completion the stored value is
			// kept if it is larger, otherwise brojLevela is written: stored 005 with finished
			// level 7 gives 007, and stored 012 stays 012.
			int valueNextAvaliable = ((str1 [20] - '0') * 100) + ((str1 [21] - '0') * 10) + (str1 [22] - '0');
			if (valueNextAvaliable > brojLevela) 
			{
				str11 += str1 [20];
				str11 += str1 [21];
				str11 += str1 [22];
			} 
			else 
			{
				str11 += Convert.ToString (hhaa2);
				str11 += Convert.ToString (hhbb2);
				str11 += Convert.ToString (hhcc2);
			}
		} 
		else 
		{
			str11 += str1 [20];
			str11 += str1 [21];
			str11 += str1 [22];
		}

		index1 = brojLevela;
		hhaa2 = (int)(index1 / 100);
		index1 = index1 % 100;
		hhbb2 = (int)(index1 / 10);
		index1 = index1 % 10;
		hhcc2 = index1;

		// Offsets 23-25 hold the level in progress. A finished level writes "000", an unfinished
		// one writes brojLevela so its saved state can be resumed.
		if (xx == 1) 
		{
			str11 += "0";

			str11 += "0";
			str11 += "0";
		} 
		else 
		{
			str11 += Convert.ToString (hhaa2);

			str11 += Convert.ToString (hhbb2);
			str11 += Convert.ToString (hhcc2);
		}

		//Upis osvojenog broja poena u okviru pročitanog fajla od odabranog igrača ...

		index1 = currentPlayerBrojPoena;
		// Offsets 26-32 hold the points as seven digits, e.g. 4250 gives 0004250. Values of
		// 10,000,000 or more widen the field. A finished level stores zeros here.
		hhaa = (int)(index1 / 1000000);
		index1 = index1 % 1000000;
		hhbb = (int)(index1 / 100000);
		index1 = index1 % 100000;
		hhcc = (int)(index1 / 10000);
		index1 = index1 % 10000;
		hhdd = (int)(index1 / 1000);
		index1 = index1 % 1000;
		hhee = (int)(index1 / 100);
		index1 = index1 % 100;
		hhff = (int)(index1 / 10);
		index1 = index1 % 10;
		hhgg = index1;
				
		if (xx == 1) 
		{
			str11 += "0000000";
		} 
		else 
		{
			str11 += Convert.ToString (hhaa);
			str11 += Convert.ToString (hhbb);
			str11 += Convert.ToString (hhcc);
			str11 += Convert.ToString (hhdd);
			str11 += Convert.ToString (hhee);
			str11 += Convert.ToString (hhff);
			str11 += Convert.ToString (hhgg);
		}
		//Upis preostalog vremena u obliku mmss, u minutima i sekundama ...

		if (xx == 1) 
		{
			// Offsets 33-36 hold time as mmss. A finished level stores the full playing time. E.g.
			// 125 s gives 2 min 5 s, written "0205", and the loader reads back 0*600 + 2*60 + 0*10
			// + 5 = 125. Minutes must stay under 100 to fit two digits.
			index1 = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		} 
		else 
		{
			index1 = currentPlayerPreostaloVreme;
		}

		int index2 = index1 % 60;
		index1 = (int)(index1 / 60);
		//Ovde sam uzeo broj minuta ...

		hhaa = (int)(index1 / 10);
		index1 = index1 % 10;
		hhbb = index1;

		hhcc = (int)(index2 / 10);
		index2 = index2 % 10;
		hhdd = index2;

		str11 += Convert.ToString (hhaa);
		str11 += Convert.ToString (hhbb);
		str11 += Convert.ToString (hhcc);
		str11 += Convert.ToString (hhdd);

		//Upis informacije o tome da li je dozvoljen timed_mode ili relaxed_mode za datog igrača ...

		index1 = currentPlayerTimedRelaxedMode;
		// Offset 37 holds the timed/relaxed mode as one digit; the loaders turn 0 into the toggle
		// off.
		str11 += Convert.ToString (index1);

		// Offsets 38-40 are copied unchanged.
		str11 += str1[38];
		str11 += str1[39];
		str11 += str1[40];

		//U narednom fragmentu, ovde se mora zapisati zadnji završeni - poslednji level - levelNumber:
		index1 = brojLevela;

		hhaa2 = (int)(index1 / 100);
		index1 = index1 % 100;
		hhbb2 = (int)(index1 / 10);
		index1 = index1 % 10;
		hhcc2 = index1;

		// Offsets 41-43 always get brojLevela, whether or not the level was finished.
		str11 += Convert.ToString (hhaa2);
		str11 += Convert.ToString (hhbb2);
		str11 += Convert.ToString (hhcc2);

		// Offsets 44-299 are copied in two unchanged runs.
		for (int pp = 44; pp < 100; pp++) 
		{
			str11 += str1 [pp];
		}

		for (int gg = 100; gg < 300; gg++) 
		{
			str11 += str1 [gg];
		}

		// Offsets 300-419 hold one star-count digit per level, with level n at 300 + n - 1. Only
		// the finished level's digit can change, and only upward: stored 2 and earned 3 gives 3,
		// earned 1 keeps 2.
		for (int gg = 0; gg < 120; gg++)
		{
			if (gg == brojLevela - 1) 
			{
				if (xx == 1) 
				{ 
					//Čitam broj zvezdica u fajlu za dati level, te ukoliko je osvojen broj veći, upisuje se on, u suprotnom, ostaje isto ...
					int index223 = str1 [300 + gg] - '0';
					if (currentPlayerOsvojenBrojZvezdica > index223) 
					{
						str11 += Convert.ToString (currentPlayerOsvojenBrojZvezdica);
					} 
					else 
					{
						str11 += str1 [300 + gg];
					}
				}
				else 
				{
					str11 += str1 [300 + gg];
				}
			} 
			else 
			{
				str11 += str1 [300 + gg];
			}
		}

		// Offsets 420-999 are copied unchanged.
		for (int pp = 420; pp < 1000; pp++) 
		{
			str11 += str1 [pp];			//Ovde se kopira do 1000 ...
		}

		// From offset 1000 each level has a 10-character slot at 1000 + 10 * (n - 1), whose first
		// seven digits are its best score. A higher score on completion replaces those digits and
		// writes "000" in the slot's last three; otherwise the slot is copied. Copying resumes at
		// 2200, so later offsets stay aligned only when UKUPAN_BROJ_NIVOA is 120.
		for (int gg = 0; gg < UKUPAN_BROJ_NIVOA; gg++) 
		{
			if (gg == brojLevela - 1 && xx == 1) 
			{
				int broj10ovaj11 = ((str1 [1000 + 10 * (gg)])-'0')*1000000+((str1 [1000 + 10 * (gg) + 1])-'0')*100000+((str1 [1000+10 * (gg) + 2])-'0')*10000+((str1 [1000+10 * (gg) + 3])-'0')*1000+((str1 [1000+10 * (gg) + 4])-'0')*100+((str1 [1000+10 * (gg) + 5])-'0')*10+((str1 [1000+10 * (gg) + 6])-'0');
				if (currentPlayerBrojPoena > broj10ovaj11) 
				{
					index1 = currentPlayerBrojPoena;
					hhaa = (int)(index1 / 1000000);
					index1 = index1 % 1000000;
					hhbb = (int)(index1 / 100000);
					index1 = index1 % 100000;
					hhcc = (int)(index1 / 10000);
					index1 = index1 % 10000;
					hhdd = (int)(index1 / 1000);
					index1 = index1 % 1000;
					hhee = (int)(index1 / 100);
					index1 = index1 % 100;
					hhff = (int)(index1 / 10);
					index1 = index1 % 10;
					hhgg = index1;

					str11 += Convert.ToString (hhaa);
					str11 += Convert.ToString (hhbb);
					str11 += Convert.ToString (hhcc);
					str11 += Convert.ToString (hhdd);
					str11 += Convert.ToString (hhee);
					str11 += Convert.ToString (hhff);
					str11 += Convert.ToString (hhgg);

					str11 += "000";
				} 
				else 
				{
					str11 += str1 [1000 + 10 * gg];				
					str11 += str1 [1000 + 10 * gg + 1];
					str11 += str1 [1000 + 10 * gg + 2];
					str11 += str1 [1000 + 10 * gg + 3];
					str11 += str1 [1000 + 10 * gg + 4];
					str11 += str1 [1000 + 10 * gg + 5];
					str11 += str1 [1000 + 10 * gg + 6];
					str11 += str1 [1000 + 10 * gg + 7];
					str11 += str1 [1000 + 10 * gg + 8];
					str11 += str1 [1000 + 10 * gg + 9];
				}
			} 
			else 
			{
				str11 += str1 [1000 + 10 * gg];				
				str11 += str1 [1000 + 10 * gg + 1];
				str11 += str1 [1000 + 10 * gg + 2];
				str11 += str1 [1000 + 10 * gg + 3];
				str11 += str1 [1000 + 10 * gg + 4];
				str11 += str1 [1000 + 10 * gg + 5];
				str11 += str1 [1000 + 10 * gg + 6];
				str11 += str1 [1000 + 10 * gg + 7];
				str11 += str1 [1000 + 10 * gg + 8];
				str11 += str1 [1000 + 10 * gg + 9];
			}
		}


		// Offsets 2200-2999 are copied unchanged.
		for (int pp = 2200; pp < 3000; pp++) 
		{
			str11 += str1 [pp];
		}

		// From offset 3000 each element gets two digits, its type then its value, which
		// UzmiPodatkeOProgresuIgracaIzFajla reads into tipElemenata and element. Completion writes
		// all zeros. Otherwise each value must be 0..9 to stay one character.
		for (int gg = 0; gg < BROJ_ELEMENATA; gg++) 
		{
			if (xx == 1)
				
			{
				str11 += "0";
				str11 += "0";
				//Ovde sam reinicijalizovao sve elemente na 0 ...
			} 
			else 
			{
				str11 += Convert.ToString (tipElemenata [gg]);
				str11 += Convert.ToString (element [gg]);
			}
		}

		// The tail after the element pairs is copied, so the file keeps its length whenever every
		// field kept its width.
		for (q = 2 * BROJ_ELEMENATA + 3000; q < str1.Length; q++) 
		{	
			//Kopira se ostatak fajla ...
			str11 += str1 [q];
		}

		str0 = str11;

		// Replaces the whole file with the rebuilt string.
		File.WriteAllText (docpath + "/Player" + Convert.ToString (activePlayerIndex + 1) + ".text", str0);
	}


	/// <summary>
	/// Writes the same layout as UpdateFileOAktivnomIgracu with levelZavrsen 1, except that stars
	/// and best scores are copied unchanged. The unlocked level can still rise to brojLevela, the
	/// in-progress fields are reset and the element grid is zeroed.
	/// </summary>
	public void UpdateFileOAktivnomIgracuSkip (int index)
	{
		int hhaa, hhbb, hhcc, hhdd;	//pomoćne promenljive ...
		int hhaa2, hhbb2, hhcc2;	//pomoćne promenljive ...
		int q;				//pomoćna promenljiva ...
		string str0;			//string, gde će biti ispisan sjedinjen txt dokument za zapisivanje ...
		string str11 = "A2";		//pomoćni string ...
		string str1;			//pomoćni string, u kome je učitan sadržaj fajla ...

		docpath = Application.persistentDataPath;					//sada predstavlja path do memorije u okviru telefona, gde je pravljen fajl -file.
		str1 = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");		//čita se iz fajla "Player.text" ...

		for (int ii = 2; ii < 20; ii++)
		{
			str11 += str1[ii];					//Upis prvih 18 slova ...
		}

		int index1 = brojLevela; 

		hhaa2 = (int)(index1 / 100);
		index1 = index1 % 100;
		hhbb2 = (int)(index1 / 10);
		index1 = index1 % 10;
		hhcc2 = index1;

		//Upisujem do nextAvaliable te koji je najveći level koji je igrač u datom trenutku otključao ...
		int valueNextAvaliable = ((str1 [20] - '0') * 100) + ((str1 [21] - '0') * 10) + (str1 [22] - '0');
		// Same rule as on completion: keep the stored unlocked level only if it is larger than
		// brojLevela.
		if (valueNextAvaliable > brojLevela)
		{
			str11 += str1 [20];
			str11 += str1 [21];
			str11 += str1 [22];
		} 
		else 
		{
			str11 += Convert.ToString (hhaa2);
			str11 += Convert.ToString (hhbb2);
			str11 += Convert.ToString (hhcc2);
		}

		index1 = brojLevela;
		hhaa2 = (int)(index1 / 100);
		index1 = index1 % 100;
		hhbb2 = (int)(index1 / 10);
		index1 = index1 % 10;
		hhcc2 = index1;

		// Offsets 23-32 become zeros: no level in progress and no points.
		str11 += "0";

		str11 += "0";
		str11 += "0";
		str11 += "0000000";

		//Upis preostalog vremena u obliku mmss, u minutima i sekundama ...
		index1 = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		// The time field gets the full playing time in mmss, as after a finished level.
		int index2 = index1 % 60;
		index1 = (int)(index1 / 60);
		//Ovde sam uzeo broj minuta ...

		hhaa = (int)(index1 / 10);
		index1 = index1 % 10;
		hhbb = index1;

		hhcc = (int)(index2 / 10);
		index2 = index2 % 10;
		hhdd = index2;

		str11 += Convert.ToString (hhaa);
		str11 += Convert.ToString (hhbb);
		str11 += Convert.ToString (hhcc);
		str11 += Convert.ToString (hhdd);

		//Upis informacije o tome da li je dozvoljen timed_mode ili relaxed_mode za datog igrača ...

		index1 = currentPlayerTimedRelaxedMode;
		str11 += Convert.ToString (index1);

		str11 += str1[38];
		str11 += str1[39];
		str11 += str1[40];

		//U narednom fragmentu, ovde se mora zapisati zadnji završeni - poslednji level - levelNumber:
		index1 = brojLevela;

		hhaa2 = (int)(index1 / 100);
		index1 = index1 % 100;
		hhbb2 = (int)(index1 / 10);
		index1 = index1 % 10;
		hhcc2 = index1;

		str11 += Convert.ToString (hhaa2);
		str11 += Convert.ToString (hhbb2);
		str11 += Convert.ToString (hhcc2);

		for (int pp = 44; pp < 100; pp++) 
		{
			str11 += str1 [pp];
		}

		for (int gg = 100; gg < 300; gg++) 
		{
			str11 += str1 [gg];
		}

		// Star digits at 300-419 are copied without comparison.
		for (int gg = 0; gg < 120; gg++)
		{
			str11 += str1 [300 + gg];
		}

		for (int pp = 420; pp < 1000; pp++) 
		{
			str11 += str1 [pp];			//Ovde se kopira do 1000 ...
		}

		// Every score slot is copied unchanged.
		for (int gg = 0; gg < UKUPAN_BROJ_NIVOA; gg++) 
		{
			str11 += str1 [1000 + 10 * gg];	
			str11 += str1 [1000 + 10 * gg + 1];
			str11 += str1 [1000 + 10 * gg + 2];
			str11 += str1 [1000 + 10 * gg + 3];
			str11 += str1 [1000 + 10 * gg + 4];
			str11 += str1 [1000 + 10 * gg + 5];
			str11 += str1 [1000 + 10 * gg + 6];
			str11 += str1 [1000 + 10 * gg + 7];
			str11 += str1 [1000 + 10 * gg + 8];
			str11 += str1 [1000 + 10 * gg + 9];
		}

		for (int pp = 2200; pp < 3000; pp++) 
		{
			str11 += str1 [pp];
		}

		// Every element pair is reset to "00".
		for (int gg = 0; gg < BROJ_ELEMENATA; gg++)
			{	
				str11 += "0";
				str11 += "0";
			}

		for (q = 2 * BROJ_ELEMENATA + 3000; q < str1.Length; q++) 
		{	//Kopira se ostatak fajla ...
			str11 += str1 [q];
		}

		str0 = str11;

		File.WriteAllText (docpath + "/Player" + Convert.ToString (activePlayerIndex + 1) + ".text", str0);
	}


	/// <summary>
	/// Loads the active player's saved in-progress state: points, remaining time (both int and
	/// float copies), the mode digit with its toggle, the element grid and the stored star count.
	/// brojLevela must already hold the 1-based level. Each value is a character minus '0', so a
	/// non-digit character yields an out-of-range number instead of an error.
	/// </summary>
	public void UzmiPodatkeOProgresuIgracaIzFajla (int index)
	{
		docpath = Application.persistentDataPath;
		string str1 = File.ReadAllText(docpath + "/Player" + Convert.ToString (activePlayerIndex + 1) + ".text");
		currentPlayerBrojPoena = ((str1 [26] - '0') * 1000000) +((str1 [27] - '0') * 100000) + ((str1 [28] - '0') * 10000) + ((str1 [29] - '0') * 1000) + ((str1 [30] - '0') * 100) + ((str1 [31] - '0') * 10) + (str1 [32] - '0');
		currentPlayerPreostaloVreme = ((str1 [33] - '0') * 600) + ((str1 [34] - '0') * 60) + ((str1 [35] - '0') * 10) + (str1 [36] - '0');
		currentPlayerFloatPreostaloVreme = (float)currentPlayerPreostaloVreme;
		currentPlayerTimedRelaxedMode = (str1 [37] - '0');

		// Any nonzero mode digit turns the toggle on.
		if (currentPlayerTimedRelaxedMode == 0) 
		{
			levelTimedRelaxedModeToggle.isOn = false;
		} 
		else 
		{
			levelTimedRelaxedModeToggle.isOn = true;
		}

		for (int ii = 0; ii < BROJ_ELEMENATA; ii++) 
		{
			tipElemenata [ii] = str1 [3000 + 2 * ii] - '0';
			element [ii] = str1 [3000 + 2 * ii + 1] - '0';
		}

		currentPlayerOsvojenBrojZvezdica = str1 [300 + brojLevela - 1] - '0';
	}


	public void UzmiPodatkeOTimedRelaxedMode(int index)		//Da bi se inicijalizovali podaci u timed/relaxed mode segmentu, pre nego što je krenuo u igru ...
	{
		docpath = Application.persistentDataPath;
		string str1 = File.ReadAllText(docpath + "/Player" + Convert.ToString (activePlayerIndex + 1) + ".text");
		// Reads the same offset 37 as the full loader, without touching points, time or elements.
		currentPlayerTimedRelaxedMode = (str1 [37] - '0');

		if (currentPlayerTimedRelaxedMode == 0) 
		{
			levelTimedRelaxedModeToggle.isOn = false;
		} 
		else 
		{
			levelTimedRelaxedModeToggle.isOn = true;
		}

	}


	/// <summary>
	/// Selects the file for every save and load method: ind maps to Player{ind+1}.text, so 0 reads
	/// Player1.text.
	/// </summary>
	public void ProslediIndexAktivnogIgraca (int ind)
	{
		activePlayerIndex = ind;
	}


	/// <summary>
	/// Sprite index 1 is the highlighted look and index 0 is the normal look. Highlighting one
	/// button resets the other. Returns false if pogodjeniObjekat is neither button.
	/// </summary>
	public bool MouseOverLeaveCurrentLevel(GameObject pogodjeniObjekat)
	{
		bool dirnuto = false;

		if (leaveCurrentLevelYes == pogodjeniObjekat) 
		{
			leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [1].GetComponent<SpriteRenderer> ().sprite;
			leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [0].GetComponent<SpriteRenderer> ().sprite;
			dirnuto = true;
		}

		// The two checks are independent. A hit on neither button leaves both sprites unchanged,
		// so MouseNotOverLeaveCurrentLevel is what clears an earlier highlight.
		if (leaveCurrentLevelNo == pogodjeniObjekat) 
		{
			leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [1].GetComponent<SpriteRenderer> ().sprite;
			leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [0].GetComponent<SpriteRenderer> ().sprite;
			dirnuto = true;
		}
		return dirnuto;
	}


	/// <summary>
	/// Puts both buttons back on their normal sprite, index 0.
	/// </summary>
	public void MouseNotOverLeaveCurrentLevel()
	{
		leaveCurrentLevelYes.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelYes [0].GetComponent<SpriteRenderer> ().sprite;
		leaveCurrentLevelNo.GetComponent<SpriteRenderer> ().sprite = mustraLeaveCurrentLevelNo [0].GetComponent<SpriteRenderer> ().sprite;
	}


	/// <summary>
	/// Returns 0 when neither button was hit, 1 for the yes button and 2 for the no button.
	/// </summary>
	public int PritisnutoDugmeLeaveCurrentLevel(GameObject pogodjeniObjekat)
	{
		int ind = 0;
		if (leaveCurrentLevelYes == pogodjeniObjekat) 
		{
			ind = 1;
		}

		if (leaveCurrentLevelNo == pogodjeniObjekat) 
		{
			ind = 2;
		}
		return ind;
	}


	/// <summary>
	/// Both leave-level fades add to this one timer, so it must be reset before each fade starts.
	/// </summary>
	public void SetTimeOfAnimationLeaveCurrentLevelToZero()
	{
		timeOfAnimationLeaveCurrentLevel = 0.0f;
	}


	/// <summary>
	/// Call once per frame. The level is elapsed time / 0.25 s, clamped to 1. E.g. after 0.1 s it
	/// is 0.4: the background and buttons get (0.4, 0.4, 0.4, 0.4), and every channel of the title
	/// and text colors, alpha included, is scaled by 0.4. Returns true only once the timer exceeds
	/// 0.25 s.
	/// </summary>
	public bool LevelFadeInLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool levelVidljiv = false;


		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;


		float debljineTrake = timeOfAnimationLeaveCurrentLevel / 0.25f;
		if (debljineTrake > 1.0f) 
		{
			debljineTrake = 1.0f;
		}
		float ccc = debljineTrake;

		if (timeOfAnimationLeaveCurrentLevel > 0.25f) 
		{
			levelVidljiv = true;
		}

		leaveCurrentLevelPozadina.GetComponent<Renderer> ().material.color = new Color (debljineTrake, debljineTrake, debljineTrake, ccc);
		leaveCurrentLevelYes.GetComponent<Renderer> ().material.color = new Color (debljineTrake, debljineTrake, debljineTrake, ccc);
		leaveCurrentLevelNo.GetComponent<Renderer> ().material.color = new Color (debljineTrake, debljineTrake, debljineTrake, ccc);

		float cR1 = zavrsniColorNaslov.r * debljineTrake;
		float cG1 = zavrsniColorNaslov.g * debljineTrake;
		float cB1 = zavrsniColorNaslov.b * debljineTrake;
		float cA1 = zavrsniColorNaslov.a * ccc;
		textUMeniju [0].color = new Color (cR1, cG1, cB1, cA1); //Glavni naslov ...
		// Slots 1..9 share the body color, so textUMeniju must hold at least 10 entries.
		for (int i = 1; i < 10; i++) {
			cR1 = zavrsniKolorText.r * debljineTrake;
			cG1 = zavrsniKolorText.g * debljineTrake;
			cB1 = zavrsniKolorText.b * debljineTrake;
			cA1 = zavrsniKolorText.a * ccc;
			textUMeniju [i].color = new Color (cR1, cG1, cB1, cA1); //Stepeni nivou ...
		}

		return levelVidljiv;
	}


	/// <summary>
	/// Mirror of the fade-in: the level is 1 - elapsed / 0.25 s, clamped to 0. After 0.1 s it is
	/// 0.6. Returns true once past 0.25 s, when everything is fully transparent.
	/// </summary>
	public bool LevelFadeOutLeaveCurrentLevel(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool postaoVidljivLevelNew = false;

		timeOfAnimationLeaveCurrentLevel += Time.deltaTime;
		float debljineTrake = 1.0f*(1.0f - timeOfAnimationLeaveCurrentLevel / 0.25f);
		if (debljineTrake < 0.0f) 
		{
			debljineTrake = 0.0f;
		}
		float ccc = debljineTrake;

		if (timeOfAnimationLeaveCurrentLevel > 0.25f) 
		{
			postaoVidljivLevelNew = true;
		}

		leaveCurrentLevelPozadina.GetComponent<Renderer> ().material.color = new Color (debljineTrake, debljineTrake, debljineTrake, ccc);
		leaveCurrentLevelYes.GetComponent<Renderer> ().material.color = new Color (debljineTrake, debljineTrake, debljineTrake, ccc);
		leaveCurrentLevelNo.GetComponent<Renderer> ().material.color = new Color (debljineTrake, debljineTrake, debljineTrake, ccc);
		textUMeniju [0].color = new Color (debljineTrake, 0.0f, 0.0f, ccc); //Glavni naslov ...
		for (int i = 1; i < 10; i++) 
		{
			textUMeniju [i].color = new Color (debljineTrake,debljineTrake,debljineTrake,ccc); //Stepeni nivou ...
		}

		float cR1 = zavrsniColorNaslov.r * debljineTrake;
		float cG1 = zavrsniColorNaslov.g * debljineTrake;
		float cB1 = zavrsniColorNaslov.b * debljineTrake;
		float cA1 = zavrsniColorNaslov.a * ccc;
		textUMeniju [0].color = new Color (cR1, cG1, cB1, cA1); //Glavni naslov ...
		for (int i = 1; i < 10; i++) {
			cR1 = zavrsniKolorText.r * debljineTrake;
			cG1 = zavrsniKolorText.g * debljineTrake;
			cB1 = zavrsniKolorText.b * debljineTrake;
			cA1 = zavrsniKolorText.a * ccc;
			textUMeniju [i].color = new Color (cR1, cG1, cB1, cA1); //Stepeni nivou ...
		}

		return postaoVidljivLevelNew;
	}


	/// <summary>
	/// Shows the dialog and fills the ten text slots. stringoviZaLeaveCurrentLevel needs at least
	/// 10 entries, and the first one is the title, sized with fontSizeNaslov.
	/// </summary>
	public void AktivirajLeaveCurrentLevel (string[] stringoviZaLeaveCurrentLevel, int fontSizeNaslov, int fontSizeText)
	{
		leaveCurrentLevelPozadina.SetActive (true);
		leaveCurrentLevelYes.SetActive (true);
		leaveCurrentLevelNo.SetActive (true);

		slikaZaMenijeULevelu.SetActive (true);

		for (int w = 0; w < 10; w++) 
		{
			textUMeniju [w].text = stringoviZaLeaveCurrentLevel [w];
			if (w == 0) 
			{
				textUMeniju [w].fontSize = fontSizeNaslov;
			} 
			else 
			{
				textUMeniju [w].fontSize = fontSizeText;
			}
		}

		// Only rows 0-2 get the menu's Y constants; rows 3-9 sit at the local origin.
		textUMeniju [0].transform.localPosition = new Vector3 (0.0f, LEAVE_CURRENT_LEVEL_MENI_NASLOV_KOORDINATA_Y, 1.0f);
		textUMeniju [1].transform.localPosition = new Vector3 (0.0f, LEAVE_CURRENT_LEVEL_MENI_PRVI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju [2].transform.localPosition = new Vector3 (0.0f, LEAVE_CURRENT_LEVEL_MENI_DRUGI_RED_KOORDINATA_Y, 1.0f);
		textUMeniju [3].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju [4].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju [5].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju [6].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju [7].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju [8].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
		textUMeniju [9].transform.localPosition = new Vector3 (0.0f, 0.0f, 1.0f);
	}


	/// <summary>
	/// Hides the same objects that AktivirajLeaveCurrentLevel shows.
	/// </summary>
	public void DeaktivirajLeaveCurrentLevel()
	{
		leaveCurrentLevelPozadina.SetActive (false);
		leaveCurrentLevelYes.SetActive (false);
		leaveCurrentLevelNo.SetActive (false);

		slikaZaMenijeULevelu.SetActive (false);
	}


	/// <summary>
	/// Sets every renderer and text slot to transparent black, the state a finished fade-out also
	/// leaves.
	/// </summary>
	public void ZatamniLeaveCurrentLevel()
	{
		leaveCurrentLevelPozadina.GetComponent<Renderer> ().material.color = new Color (0.0f,0.0f,0.0f,0.0f);
		leaveCurrentLevelYes.GetComponent<Renderer> ().material.color = new Color (0.0f,0.0f,0.0f,0.0f);
		leaveCurrentLevelNo.GetComponent<Renderer> ().material.color = new Color (0.0f,0.0f,0.0f,0.0f);
		for (int i = 0; i < 10; i++) 
		{
			textUMeniju [i].color = new Color (0.0f,0.0f,0.0f,0.0f); 
		}
	}


	/// <summary>
	/// Single-button version of the leave-level hover: it only highlights try-again and returns
	/// true on a hit. Clearing the highlight is left to MouseNotOverTimesUp.
	/// </summary>
	public bool MouseOverTimesUp(GameObject pogodjeniObjekat)
	{
		bool dirnuto = false;

		if (timesUpTryAgain == pogodjeniObjekat) 
		{
			timesUpTryAgain.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain [1].GetComponent<SpriteRenderer> ().sprite;
			dirnuto = true;
		}
		return dirnuto;
	}


	public void MouseNotOverTimesUp()
	{
		timesUpTryAgain.GetComponent<SpriteRenderer> ().sprite = mustraTimesUpTryAgain [0].GetComponent<SpriteRenderer> ().sprite;
	}


	/// <summary>
	/// Returns 1 when try-again was hit, otherwise 0.
	/// </summary>
	public int PritisnutoDugmeTimesUp(GameObject pogodjeniObjekat)
	{
		int ind = 0;
		if (timesUpTryAgain == pogodjeniObjekat) 
		{
			ind = 1;
		}
		return ind;
	}


	/// <summary>
	/// Both time's-up fades add to this one timer, so reset it before each fade starts.
	/// </summary>
	public void SetTimeOfAnimationTimesUpToZero()
	{
		timeOfAnimationTimesUp = 0.0f;
	}


	/// <summary>
	/// Same 0.25 s ramp as the leave-level fade-in, applied to timesUpPozadina and timesUpTryAgain.
	/// The text alpha is scaled by the same level as the color.
	/// </summary>
	public bool LevelFadeInTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool levelVidljiv = false;


		timeOfAnimationTimesUp += Time.deltaTime;


		float debljineTrake = timeOfAnimationTimesUp / 0.25f;
		if (debljineTrake > 1.0f) 
		{
			debljineTrake = 1.0f;
		}
		float ccc = debljineTrake;

		if (timeOfAnimationTimesUp > 0.25f) 
		{
			levelVidljiv = true;
		}

		timesUpPozadina.GetComponent<Renderer> ().material.color = new Color (debljineTrake, debljineTrake, debljineTrake, ccc);
		timesUpTryAgain.GetComponent<Renderer> ().material.color = new Color (debljineTrake, debljineTrake, debljineTrake, ccc);
		float cR1 = zavrsniColorNaslov.r * debljineTrake;
		float cG1 = zavrsniColorNaslov.g * debljineTrake;
		float cB1 = zavrsniColorNaslov.b * debljineTrake;
		float cA1 = zavrsniColorNaslov.a * debljineTrake;
		textUMeniju [0].color = new Color (cR1, cG1, cB1, cA1); //Glavni naslov ...
		for (int i = 1; i < 10; i++) {
			cR1 = zavrsniKolorText.r * debljineTrake;
			cG1 = zavrsniKolorText.g * debljineTrake;
			cB1 = zavrsniKolorText.b * debljineTrake;
			cA1 = zavrsniKolorText.a * debljineTrake;
			textUMeniju [i].color = new Color (cR1, cG1, cB1, cA1); //Stepeni nivou ...
		}
		return levelVidljiv;
	}


	/// <summary>
	/// Decreasing ramp of the time's-up fade-in. It returns true past 0.25 s, when the level has
	/// reached 0.
	/// </summary>
	public bool LevelFadeOutTimesUp(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool postaoVidljivLevelNew = false;

		timeOfAnimationTimesUp += Time.deltaTime;

		float debljineTrake = 1.0f*(1.0f - timeOfAnimationTimesUp / 0.25f);
		if (debljineTrake < 0.0f) 
		{
			debljineTrake = 0.0f;
		}
		float ccc = debljineTrake;

		if (timeOfAnimationTimesUp > 0.25f) 
		{
			postaoVidljivLevelNew = true;
		}

		timesUpPozadina.GetComponent<Renderer> ().material.color = new Color (debljineTrake, debljineTrake, debljineTrake, ccc);
		timesUpTryAgain.GetComponent<Renderer> ().material.color = new Color (debljineTrake, debljineTrake, debljineTrake, ccc);
		float cR1 = zavrsniColorNaslov.r * debljineTrake;
		float cG1 = zavrsniColorNaslov.g * debljineTrake;
		float cB1 = zavrsniColorNaslov.b * debljineTrake;
		float cA1 = zavrsniColorNaslov.a * debljineTrake;
		textUMeniju [0].color = new Color (cR1, cG1, cB1, cA1); //Glavni naslov ...
		for (int i = 1; i < 10; i++) 
		{
			cR1 = zavrsniKolorText.r * debljineTrake;
			cG1 = zavrsniKolorText.g * debljineTrake;
			cB1 = zavrsniKolorText.b * debljineTrake;
			cA1 = zavrsniKolorText.a * debljineTrake;
			textUMeniju [i].color = new Color (cR1, cG1, cB1, cA1); //Stepeni nivou ...
		}
		return postaoVidljivLevelNew;
	}
}
