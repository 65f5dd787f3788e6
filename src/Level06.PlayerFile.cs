/*
 * Keeps a player's progress in a fixed-width text file, Player{n}.text under
 * Application.persistentDataPath, where n is activePlayerIndex + 1 as set by
 * ProslediIndexAktivnogIgraca. Each value sits at a fixed character offset as decimal digits.
 * Reading is digit arithmetic on single characters, and writing rebuilds the whole string in
 * offset order, copying the untouched spans from the old file. UpdateFileOAktivnomIgracu writes
 * the run back; when a level is finished it also resets the run fields and keeps only the better
 * level, star and score values. UzmiPodatkeOProgresuIgracaIzFajla loads those fields into the
 * shared currentPlayer fields and the mode toggle, while UzmiPodatkeOTimedRelaxedMode loads only
 * the mode.
 */
using UnityEngine;
using UnityEngine.UI; //For toggle
using System.IO;
using UnityEngine.SceneManagement;


public partial class Level06 : MonoBehaviour
{

	
	//This one is calculated and stored



	//To je ukupno vreme koje traje igranje na kom god playeru za TIMED_MODE

	/// <summary>
	/// One digit per item, 0 or 1, stored at save offsets 100 + 2*i. A value above 9 would write
	/// two characters and shift every later field.
	/// </summary>
	/// <summary>
	/// Filled from the same 12 three-digit indices as nizIndexaDaLiSeTraziDatiPredmet when progress
	/// is loaded.
	/// </summary>

	//Azuriraj fajl
	public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
	{
		
		// A levelZavrsen of 1 means a finished level: run fields are reset and best values kept.
		// Any other value saves the run as it stands.
		int doNeka = levelZavrsen;
		string linijaIzFajlaPlayerN;
		// Offsets 0 and 1 are always rewritten as "A2", and offsets 2 to 19 are copied unchanged.
		string zaSmestanje = "A2";

		docpath = Application.persistentDataPath;
		// The file is read whole and indexed at fixed offsets, with the tail copied from 2200
		// onward. It therefore has to exist and be at least 2200 characters long.
		linijaIzFajlaPlayerN = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
		int iter1;
		for (iter1 = 2; iter1 < 20; iter1++)
		{
			//potrebno iz Player fajla uneti u zaSmestanje duplikat od 2 do 19
			zaSmestanje += linijaIzFajlaPlayerN[iter1];
		}

		// Splits brojLevela into three digits, so 57 gives 0, 5, 7 and is written as "057". A
		// level above 999 would give a two-character hundreds digit and shift every later field.
		int ostatakProsloBrojLevela;
		//broj levela maksimalni moze biti 120, tako da je ona 3 cifre
		ostatakProsloBrojLevela = brojLevela;
		int iznadStotineKojigodBila;
		iznadStotineKojigodBila = ostatakProsloBrojLevela / 100;
		ostatakProsloBrojLevela -= iznadStotineKojigodBila * 100;
		int iznadDesetice;
		iznadDesetice = ostatakProsloBrojLevela / 10;
		ostatakProsloBrojLevela -= iznadDesetice * 10;
		int poslednjaCifraJedinice;
		poslednjaCifraJedinice = ostatakProsloBrojLevela;

		int stariBroj;
		if (doNeka == 1)
		{
			// Offsets 20 to 22 hold a three-digit level. On completion it becomes the larger of
			// the stored value and brojLevela: stored "012" with brojLevela 9 keeps "012".
			stariBroj = 100 * (linijaIzFajlaPlayerN[20] - 48) + 10 * (linijaIzFajlaPlayerN[21] - 48) + (linijaIzFajlaPlayerN[22] - 48);
			if (stariBroj > brojLevela)
			{
				zaSmestanje = zaSmestanje + System.Convert.ToString(linijaIzFajlaPlayerN[20]) + System.Convert.ToString(linijaIzFajlaPlayerN[21]) + System.Convert.ToString(linijaIzFajlaPlayerN[22]);
			}
			else
			{
				zaSmestanje = zaSmestanje + System.Convert.ToString(iznadStotineKojigodBila) + System.Convert.ToString(iznadDesetice) + System.Convert.ToString(poslednjaCifraJedinice);
			}

		}
		else
		{
			// When the level is not completed, offsets 20 to 22 are copied as they are.
			zaSmestanje = zaSmestanje + System.Convert.ToString(linijaIzFajlaPlayerN[20]) + System.Convert.ToString(linijaIzFajlaPlayerN[21]) + System.Convert.ToString(linijaIzFajlaPlayerN[22]);
		}

		ostatakProsloBrojLevela = brojLevela;
		iznadStotineKojigodBila = ostatakProsloBrojLevela / 100;
		ostatakProsloBrojLevela -= iznadStotineKojigodBila * 100;
		iznadDesetice = ostatakProsloBrojLevela / 10;
		ostatakProsloBrojLevela -= iznadDesetice * 10;
		poslednjaCifraJedinice = ostatakProsloBrojLevela;

		// Offsets 23 to 25 get "000" after a completion and the current brojLevela otherwise.
		if (doNeka == 1)
		{
			zaSmestanje = zaSmestanje + '0' + '0' + '0';
		}
		else
		{
			zaSmestanje = zaSmestanje + System.Convert.ToString(iznadStotineKojigodBila)
					 + System.Convert.ToString(iznadDesetice) + System.Convert.ToString(poslednjaCifraJedinice);
		}


		int stariIliZbogRelaxedModeScore;
		if (doNeka == 1)
		{
			stariIliZbogRelaxedModeScore = currentPlayerBrojPoena;
		}
		else
		{
			stariIliZbogRelaxedModeScore = currentPlayerBrojPoena;
		}



		// The seven-digit score goes at offsets 26 to 32, the same span the loader reads, so 1234
		// becomes "0001234". A score above 9999999 would not fit the field.
		ostatakProsloBrojLevela = stariIliZbogRelaxedModeScore;
		int milion1Cifra;
		milion1Cifra = ostatakProsloBrojLevela / 1000000;
		ostatakProsloBrojLevela -= milion1Cifra * 1000000;
		int stoKHilada;
		stoKHilada = ostatakProsloBrojLevela / 100000;
		ostatakProsloBrojLevela -= stoKHilada * 100000;
		int desetKHilada;
		desetKHilada = ostatakProsloBrojLevela / 10000;
		ostatakProsloBrojLevela -= desetKHilada * 10000;
		int stotina;
		stotina = ostatakProsloBrojLevela / 1000;
		ostatakProsloBrojLevela -= stotina * 1000;
		int deseticaneBro;
		deseticaneBro = ostatakProsloBrojLevela / 100;
		ostatakProsloBrojLevela -= deseticaneBro * 100;
		int oneBro;
		oneBro = ostatakProsloBrojLevela / 10;
		ostatakProsloBrojLevela -= oneBro * 10;
		int istasBro;
		istasBro = ostatakProsloBrojLevela;

		// A completion zeroes the stored score, so the next run starts from zero.
		if (doNeka == 1)
		{
			zaSmestanje = zaSmestanje + "0000000";
		}
		else
		{
			zaSmestanje = zaSmestanje + System.Convert.ToString(milion1Cifra)
					 + System.Convert.ToString(stoKHilada)
					 + System.Convert.ToString(desetKHilada)
					 + System.Convert.ToString(stotina)
					 + System.Convert.ToString(deseticaneBro)
					 + System.Convert.ToString(oneBro) + System.Convert.ToString(istasBro);
		}
		// After a completion the time field is refilled with UKUPNO_VREME_IGRANJA_TIMED_MODE;
		// otherwise the remaining seconds are saved.
		int stariIliZbogRelaxedModeVreme;
		if (doNeka == 1)
		{
			stariIliZbogRelaxedModeVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
		}
		else
		{
			stariIliZbogRelaxedModeVreme = currentPlayerPreostaloVreme;
		}

		// Seconds are stored as mm:ss digits at offsets 33 to 36. For example, 754 seconds is 12
		// minutes 34 seconds, written "1234", and the loader turns it back into 600*1 + 60*2 +
		// 10*3 + 4 = 754. The field stays four characters only below 6000 seconds.
		int stotina1, preostaloDeseteCifre, poslJed,deseti;
		preostaloDeseteCifre = stariIliZbogRelaxedModeVreme % 60;
		stotina1 = stariIliZbogRelaxedModeVreme / 60;
		iznadStotineKojigodBila = stotina1 / 10;
		stotina1 -= iznadStotineKojigodBila * 10;
		iznadDesetice = stotina1;
		deseti = preostaloDeseteCifre / 10;
		preostaloDeseteCifre -= deseti * 10;
		poslJed = preostaloDeseteCifre;

		zaSmestanje = zaSmestanje + System.Convert.ToString(iznadStotineKojigodBila);
		zaSmestanje = zaSmestanje + System.Convert.ToString(iznadDesetice);
		zaSmestanje = zaSmestanje + System.Convert.ToString(deseti);
		zaSmestanje = zaSmestanje + System.Convert.ToString(poslJed);

		int stariILIZbogRelaxedModeTimedRelaxedModeType;
		if (doNeka == 1)
		{
			stariILIZbogRelaxedModeTimedRelaxedModeType = currentPlayerTimedRelaxedMode;
		}
		else
		{
			//Po mojoj odluci ostavicu tim izborom preostalog vremena i TIMED REALXED MODE tipa
			stariILIZbogRelaxedModeTimedRelaxedModeType = currentPlayerTimedRelaxedMode;
		}
		// Offset 37 holds the timed or relaxed mode digit, which both loaders read back.
		zaSmestanje = zaSmestanje + System.Convert.ToString(stariILIZbogRelaxedModeTimedRelaxedModeType);

		// Offsets 38 to 40 are copied unchanged.
		zaSmestanje = zaSmestanje + linijaIzFajlaPlayerN[38];
		zaSmestanje = zaSmestanje + linijaIzFajlaPlayerN[39];
		zaSmestanje = zaSmestanje + linijaIzFajlaPlayerN[40];

		// Offsets 41 to 43 always get the current brojLevela, whether or not the level was
		// completed.
		ostatakProsloBrojLevela = brojLevela;
		iznadStotineKojigodBila = ostatakProsloBrojLevela / 100;
		ostatakProsloBrojLevela -= iznadStotineKojigodBila * 100;
		iznadDesetice = ostatakProsloBrojLevela / 10;
		ostatakProsloBrojLevela -= iznadDesetice * 10;
		poslednjaCifraJedinice = ostatakProsloBrojLevela;

		zaSmestanje = zaSmestanje + System.Convert.ToString(iznadStotineKojigodBila)
					 + System.Convert.ToString(iznadDesetice) + System.Convert.ToString(poslednjaCifraJedinice);

		// Offsets 44 to 99 are copied unchanged.
		for (int iter3 = 44; iter3 < 100; iter3++)
		{
			zaSmestanje = zaSmestanje + linijaIzFajlaPlayerN[iter3];
		}

		// Each item takes two digits from offset 100, the searched flag then the found flag, and a
		// completion writes "00" for each. The copy below resumes at 220, so offsets stay aligned
		// only when 100 + 2 * UKUPAN_BROJ_PREDMETA equals 220.
		for (int iter4 = 0; iter4 < UKUPAN_BROJ_PREDMETA; iter4++)
		{
			//To trebaju iskljuciti za novi ciklus
			if (doNeka == 1)
			{
				zaSmestanje = zaSmestanje + '0' + '0';
			}
			else
			{
				zaSmestanje = zaSmestanje + System.Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[iter4])
					  + System.Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[iter4]);
			}

		}

		// Offsets 220 to 299 are copied unchanged.
		for (int iter5 = 220; iter5 < 300; iter5++)
		{
			zaSmestanje = zaSmestanje + linijaIzFajlaPlayerN[iter5];
		}

		
		// Each level has one star digit from offset 300, indexed by level minus one. Only the
		// current level can change, and only on completion.
		for (int iter6 = 0; iter6 < UKUPAN_BROJ_NIVOA; iter6++)
		{
			if (iter6 == brojLevela - 1)   //Na svima osim ovom vrednost ostava nepromenjena
			{
				if (doNeka == 1)
				{


					// Keeps the better result: stored 2 with currentPlayerOsvojenBrojZvezdica 3
					// writes 3, while stored 3 with 1 earned keeps 3. The earned count must be a
					// single digit to keep the field one character.
					int vrednostJosTekU = linijaIzFajlaPlayerN[300 + iter6] - 48;
					if (currentPlayerOsvojenBrojZvezdica > vrednostJosTekU) {
						zaSmestanje = zaSmestanje + System.Convert.ToString(currentPlayerOsvojenBrojZvezdica);
					} else
					{
						zaSmestanje = zaSmestanje + linijaIzFajlaPlayerN[300 + iter6];
					}
					
				}
				else
				{
					zaSmestanje = zaSmestanje + linijaIzFajlaPlayerN[300 + iter6];
				}
				 


			}
			else
			{
				zaSmestanje = zaSmestanje + linijaIzFajlaPlayerN[300 + iter6];
			}
		}

		// A completion copies offsets 420 to 999 unchanged, including the index list at 600 to
		// 635. Otherwise the current nizIndexaDaLiSeTraziDatiPredmet values replace that span.
		if (doNeka == 1)
		{
			for (int iter8 = 420; iter8 < 1000; iter8++)
			{
				zaSmestanje = zaSmestanje + linijaIzFajlaPlayerN[iter8];
			}
		}
		else
		{
			for (int iter8 = 420; iter8 < 600; iter8++)
			{
				zaSmestanje = zaSmestanje + linijaIzFajlaPlayerN[iter8];
			}
			// Each index is written as three digits, so 7 becomes "007". The copy resumes at 636,
			// which matches 12 entries of three characters each.
			for (int iter9 = 0; iter9 < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; iter9++)
			{
				int ostatakOvogBroja;
				ostatakOvogBroja = nizIndexaDaLiSeTraziDatiPredmet[iter9];
				int iznadDesetice1, iznadStotineKojigodBila1, poslednjaCifraJedinice1;
				iznadStotineKojigodBila1 = ostatakOvogBroja / 100;
				ostatakOvogBroja -= iznadStotineKojigodBila1 * 100;
				iznadDesetice1 = ostatakOvogBroja / 10;
				ostatakOvogBroja -= iznadDesetice1 * 10;
				poslednjaCifraJedinice1 = ostatakOvogBroja;

				zaSmestanje = zaSmestanje + System.Convert.ToString(iznadStotineKojigodBila1)
					 + System.Convert.ToString(iznadDesetice1) + System.Convert.ToString(poslednjaCifraJedinice1);
			}

			for (int iter10 = 636; iter10 < 1000; iter10++)
			{
				zaSmestanje = zaSmestanje + linijaIzFajlaPlayerN[iter10];
			}
		}
		
		// Each level has a ten-character record from offset 1000, with the score in the first
		// seven digits. The loop ends at 1000 + 10 * UKUPAN_BROJ_NIVOA, and the tail copy starts
		// at 2200.
		for (int iter7 = 0; iter7 < UKUPAN_BROJ_NIVOA; iter7++)
		{

			if (iter7 == brojLevela - 1 && doNeka == 1)
			{
				// Parses the stored seven-digit best score of the current level. A higher
				// currentPlayerBrojPoena replaces it, and the last three characters of the record
				// become "000".
				int dosadasJosTekU = 1000000 * (linijaIzFajlaPlayerN[1000 + 10 * iter7] - '0') + 100000 * (linijaIzFajlaPlayerN[1000 + 10 * iter7+1] - '0') 
					+ 10000 * (linijaIzFajlaPlayerN[1000 + 10 * iter7 + 2] - '0') + 1000 * (linijaIzFajlaPlayerN[1000 + 10 * iter7 + 3] - '0') 
					+ 100 * (linijaIzFajlaPlayerN[1000 + 10 * iter7 + 4] - '0') + 10 * (linijaIzFajlaPlayerN[1000 + 10 * iter7 + 5] - '0') 
					+ 1 * (linijaIzFajlaPlayerN[1000 + 10 * iter7 + 6] - '0');
				if (currentPlayerBrojPoena > dosadasJosTekU) {
					int ostatakProsloBrojLevela1;
					int milion1Cifra1, stoKHilada1, desetKHilada1, stotina2, deseticaneBro1, oneBro1, istasBro1;
					ostatakProsloBrojLevela1 = currentPlayerBrojPoena;
					milion1Cifra1 = ostatakProsloBrojLevela1 / 1000000;
					ostatakProsloBrojLevela1 -= milion1Cifra1 * 1000000;
					stoKHilada1 = ostatakProsloBrojLevela1 / 100000;
					ostatakProsloBrojLevela1 -= stoKHilada1 * 100000;
					desetKHilada1 = ostatakProsloBrojLevela1 / 10000;
					ostatakProsloBrojLevela1 -= desetKHilada1 * 10000;
					stotina2 = ostatakProsloBrojLevela1 / 1000;
					ostatakProsloBrojLevela1 -= stotina2 * 1000;
					deseticaneBro1 = ostatakProsloBrojLevela1 / 100;
					ostatakProsloBrojLevela1 -= deseticaneBro1 * 100;
					oneBro1 = ostatakProsloBrojLevela1 / 10;
					ostatakProsloBrojLevela1 -= oneBro1 * 10;
					istasBro1 = ostatakProsloBrojLevela1;
					zaSmestanje = zaSmestanje + System.Convert.ToString(milion1Cifra1)
					 + System.Convert.ToString(stoKHilada1)
					 + System.Convert.ToString(desetKHilada1)
					 + System.Convert.ToString(stotina2)
					 + System.Convert.ToString(deseticaneBro1)
					 + System.Convert.ToString(oneBro1) + System.Convert.ToString(istasBro1) + "000";
				} else {
					// When the new score is not higher, the whole ten-character record is kept.
					zaSmestanje = zaSmestanje + linijaIzFajlaPlayerN[1000 + 10 * iter7]
						+ linijaIzFajlaPlayerN[1000 + 10 * iter7 + 1] + linijaIzFajlaPlayerN[1000 + 10 * iter7 + 2]
						+ linijaIzFajlaPlayerN[1000 + 10 * iter7 + 3] + linijaIzFajlaPlayerN[1000 + 10 * iter7 + 4]
						+ linijaIzFajlaPlayerN[1000 + 10 * iter7 + 5] + linijaIzFajlaPlayerN[1000 + 10 * iter7 + 6]
						+ linijaIzFajlaPlayerN[1000 + 10 * iter7 + 7] + linijaIzFajlaPlayerN[1000 + 10 * iter7 + 8]
						+ linijaIzFajlaPlayerN[1000 + 10 * iter7 + 9];
				}
			}
			else
			{
				zaSmestanje = zaSmestanje + linijaIzFajlaPlayerN[1000 + 10 * iter7]
					+ linijaIzFajlaPlayerN[1000 + 10 * iter7 + 1] + linijaIzFajlaPlayerN[1000 + 10 * iter7 + 2]
					+ linijaIzFajlaPlayerN[1000 + 10 * iter7 + 3] + linijaIzFajlaPlayerN[1000 + 10 * iter7 + 4]
					+ linijaIzFajlaPlayerN[1000 + 10 * iter7 + 5] + linijaIzFajlaPlayerN[1000 + 10 * iter7 + 6]
					+ linijaIzFajlaPlayerN[1000 + 10 * iter7 + 7] + linijaIzFajlaPlayerN[1000 + 10 * iter7 + 8]
					+ linijaIzFajlaPlayerN[1000 + 10 * iter7 + 9];
			}
		}

		// Everything from offset 2200 to the end is carried over, so the file keeps its length
		// when every field fits its width.
		for (int iter0 = 2200; iter0 < linijaIzFajlaPlayerN.Length; iter0++)
		{
			zaSmestanje = zaSmestanje + linijaIzFajlaPlayerN[iter0];
		}

		// Overwrites the player file in a single call with the rebuilt string.
		File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", zaSmestanje); 
	}

	public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
	{
		docpath = Application.persistentDataPath;
		string linijaIzFajlaPlayerN = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
		// Subtracting 48, the character code of '0', turns each character into its digit, so
		// "0001234" gives 1234.
		currentPlayerBrojPoena = 1000000 * (linijaIzFajlaPlayerN[26] - 48) + 100000 * (linijaIzFajlaPlayerN[27] - 48) + 10000 * (linijaIzFajlaPlayerN[28] - 48) + 1000 * (linijaIzFajlaPlayerN[29] - 48)
			+ 100 * (linijaIzFajlaPlayerN[30] - 48) + 10 * (linijaIzFajlaPlayerN[31] - 48) + 1 * (linijaIzFajlaPlayerN[32] - 48);
		// Reverses the mm:ss encoding written by UpdateFileOAktivnomIgracu. The float copy starts
		// from the same whole seconds.
		currentPlayerPreostaloVreme = 600 * (linijaIzFajlaPlayerN[33] - 48) + 60 * (linijaIzFajlaPlayerN[34] - 48) + 10 * (linijaIzFajlaPlayerN[35] - 48) + 1 * (linijaIzFajlaPlayerN[36] - 48);
		currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
		currentPlayerTimedRelaxedMode = linijaIzFajlaPlayerN[37] - 48;

		// Zero turns the toggle off and any other digit turns it on. The sprite is copied from the
		// first or second template object so the graphic matches the toggle.
		if (currentPlayerTimedRelaxedMode == 0)
		{   
			levelTimedRelaxedModeToggle.isOn = false;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite =
					mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
		}
		else
		{   
			levelTimedRelaxedModeToggle.isOn = true;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite =
					mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
		}
		
		// Reads the item flags as digit pairs from offset 100, in the order
		// UpdateFileOAktivnomIgracu writes them.
		for (int iter10 = 0; iter10 < UKUPAN_BROJ_PREDMETA; iter10++)
		{
			currentPlayerDaLiSeTraziDatiPredmet[iter10] = linijaIzFajlaPlayerN[100 + 2 * iter10] - 48;
			currentPlayerDaLiJeNadjenDatiPredmet[iter10] = linijaIzFajlaPlayerN[100 + 2 * iter10 + 1] - 48;
		}

		// Uses brojLevela as already set on this object, so it must hold the current level before
		// this call; level 1 reads offset 300.
		currentPlayerOsvojenBrojZvezdica = linijaIzFajlaPlayerN[300 + brojLevela - 1] - 48;

		for (int iter100 = 0; iter100 < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; iter100++)
		{
			// Reads three-digit indices from offset 600, and nizKojiPamtiIndexe receives the same
			// values.
			nizIndexaDaLiSeTraziDatiPredmet[iter100] = 100 * (linijaIzFajlaPlayerN[600 + 3*iter100] - 48) + 10 * (linijaIzFajlaPlayerN[600 + 3 * iter100 + 1] - 48) +
				1 * (linijaIzFajlaPlayerN[600 + 3 * iter100 + 2] - 48);
			nizKojiPamtiIndexe[iter100] = nizIndexaDaLiSeTraziDatiPredmet[iter100];
		}
	}

	public void UzmiPodatkeOTimedRelaxedMode(int index)

	{
		docpath = Application.persistentDataPath;
		string linijaIzFajlaPlayerN = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");
		// Loads only offset 37 and sets the toggle and sprite the same way as the full loader,
		// leaving every other field as it is.
		currentPlayerTimedRelaxedMode = linijaIzFajlaPlayerN[37] - 48;

		if (currentPlayerTimedRelaxedMode == 0)
		{
			levelTimedRelaxedModeToggle.isOn = false;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite =
					mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
		}
		else
		{
			levelTimedRelaxedModeToggle.isOn = true;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite =
					mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
		}
	}

	

	//For selecting the Player
	public void ProslediIndexAktivnogIgraca(int ind)
	{ activePlayerIndex = ind; }



}
