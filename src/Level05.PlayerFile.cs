/*
 * Saves and restores a player's progress in a fixed-width text file named "Player" plus
 * activePlayerIndex + 1 with the ".text" extension, under Application.persistentDataPath. Each
 * field sits at a fixed character offset, and numbers are stored as digit characters.
 * UpdateFileOAktivnomIgracu reads the whole file, builds a new string from left to right by
 * copying unchanged ranges and writing current values, then overwrites the file. The two Uzmi
 * methods read the same offsets back into fields and the mode toggle. ProslediIndexAktivnogIgraca
 * picks the file, so it has to run first.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public partial class Level05 : MonoBehaviour
{
	/// <summary>
	/// A levelZavrsen of 1 takes the finish path, which clears the running level's progress fields
	/// and may raise its best results. Any other value stores the in-progress level, points, time
	/// and item state.
	/// </summary>
	public void UpdateFileOAktivnomIgracu(
		int
			index
			,
		int
			levelZavrsen
	)
	{
		int zavrsen = levelZavrsen;

		// The output starts with "A2" in place of the stored first two characters. Every later
		// append must keep offset order, because the copy ranges below assume each block has its
		// exact width.
		string stari, novi = "A2";
		//###################################scalable kod za cuvanje na platformu###################################

		docpath = Application.persistentDataPath;
		// A file shorter than the offsets used below throws when it is indexed.
		stari = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
		//02. stavka

		for (int poz = 2; poz < 20; poz++)
		{
			novi += stari[poz];
		}

		//03. stavka
		int cifra1, cifra2, cifra3, cifra4, cifra5, cifra6, cifra7;
		int vrednost = brojLevela;
		// Splits the level into three digits, e.g. 7 becomes "007".
		cifra1 = vrednost / 100;
		vrednost = vrednost % 100;
		cifra2 = vrednost / 10;
		vrednost = vrednost % 10;
		cifra3 = vrednost;
		int najveciNivo;
		//proverava se da li je novi nivo najveci do sada
		//igrac zavrsava trenutni nivo
		if (zavrsen == 1)
		{
			// Subtracting 48, the code of '0', turns a digit character into its value. Offsets 20
			// to 22 hold the highest level reached, so "012" gives 12.
			najveciNivo = 100 * (stari[20] - 48) + 10 * (stari[21] - 48) + (stari[22] - 48);
			// The stored level is kept only if it is strictly higher; on a tie the same number is
			// rewritten from brojLevela.
			if (najveciNivo > brojLevela)
			{
				novi += stari[20];
				novi += stari[21];
				novi += stari[22];
			}
			else
			{
				novi += Convert.ToString(cifra1);
				novi += Convert.ToString(cifra2);
				novi += Convert.ToString(cifra3);
			}
		}
		//igrac me posalje na stranicu sa izborom levela
		else
		{
			novi += stari[20];
			novi += stari[21];
			novi += stari[22];
		}

		//04. stavka
		vrednost = brojLevela;
		cifra1 = vrednost / 100;
		vrednost = vrednost % 100;
		cifra2 = vrednost / 10;
		vrednost = vrednost % 10;
		cifra3 = vrednost;
		// On finish, the current-level field at 23 to 25 is cleared to "000"; otherwise brojLevela
		// is stored there.
		if (zavrsen == 1) {
			novi += "0";
			novi += "0";
			novi += "0";
		} else {
			novi += Convert.ToString(cifra1);
			novi += Convert.ToString(cifra2);
			novi += Convert.ToString(cifra3);
		}


		//06. stavka
		vrednost = currentPlayerBrojPoena;
		// Seven-digit split of the points for offsets 26 to 32, e.g. 12345 becomes "0012345".
		cifra1 = vrednost / 1000000;
		vrednost = vrednost % 1000000;
		cifra2 = vrednost / 100000;
		vrednost = vrednost % 100000;
		cifra3 = vrednost / 10000;
		vrednost = vrednost % 10000;
		cifra4 = vrednost / 1000;
		vrednost = vrednost % 1000;
		cifra5 = vrednost / 100;
		vrednost = vrednost % 100;
		cifra6 = vrednost / 10;
		vrednost = vrednost % 10;
		cifra7 = vrednost;
		if (zavrsen == 1) {

			novi += "0000000";

		} else {
			novi += Convert.ToString(cifra1);
			novi += Convert.ToString(cifra2);
			novi += Convert.ToString(cifra3);
			novi += Convert.ToString(cifra4);
			novi += Convert.ToString(cifra5);
			novi += Convert.ToString(cifra6);
			novi += Convert.ToString(cifra7);


		}

		//07. stavka
		{
			// On finish, the time field gets the full timed-mode length instead of the time left.
			if (zavrsen == 1)
				vrednost = UKUPNO_VREME_IGRANJA_TIMED_MODE;
			else
				vrednost = currentPlayerPreostaloVreme;


			int minuti;
			// Time is stored as MMSS at 33 to 36: 150 seconds gives 2 minutes and 30 seconds,
			// written "0230". The read path reverses this with weights 600, 60, 10 and 1.
			int sekunde = vrednost % 60;
			minuti = vrednost / 60;
			cifra1 = minuti / 10;
			minuti = minuti % 10;
			cifra2 = minuti;
			cifra3 = sekunde / 10;
			sekunde = sekunde % 10;
			cifra4 = sekunde;
			novi += Convert.ToString(cifra1);
			novi += Convert.ToString(cifra2);
			novi += Convert.ToString(cifra3);
			novi += Convert.ToString(cifra4);

			vrednost = currentPlayerTimedRelaxedMode;
			// Offset 37 holds the mode as one character; the read path treats 0 as off and any
			// other digit as on.
			novi += Convert.ToString(vrednost);
		}

		//08. stavka
		novi += stari[38];
		novi += stari[39];
		novi += stari[40];

		//09. stavka
		vrednost = brojLevela;
		cifra1 = vrednost / 100;
		vrednost = vrednost % 100;
		cifra2 = vrednost / 10;
		vrednost = vrednost % 10;
		cifra3 = vrednost;
		// Offsets 41 to 43 get the current level on both paths.
		novi += Convert.ToString(cifra1);
		novi += Convert.ToString(cifra2);
		novi += Convert.ToString(cifra3);

		//10. stavka
		for (int poz = 44; poz < 100; poz++)
		{
			novi += stari[poz];
		}
		//11. stavka
		for (int predmet = 0; predmet < UKUPAN_BROJ_PREDMETA; predmet++)
		{
			// From offset 100 each item takes two characters: the sought flag, then the found
			// flag. On finish both become 0. The copy resuming at 220 expects this block to end
			// exactly there.
			if (zavrsen == 1) {

				novi += "00";

			} else {
				novi += Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[predmet]);
				novi += Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[predmet]);

			}
		}
		//14. stavka
		for (int poz = 220; poz < 300; poz++)
		{
			novi += stari[poz];
		}

		// There is one star character per level, starting at
		// 300. Only the current level can change, and only
		// on finish when more stars were won than were stored.
		for (int nivo = 0; nivo < UKUPAN_BROJ_NIVOA; nivo++)
		{
			// brojLevela counts from 1 while nivo counts from 0, so level 3 uses character 302.
			if (nivo == brojLevela - 1) //ukoliko je aktivan level == nivo za koji se radi setResult
			{
				if (zavrsen == 1) {
					int sacuvaneZvezdice = stari[300 + nivo] - 48;
					// A stored '2' with 3 stars won writes "3"; a lower or equal count keeps the
					// stored character.
					if (currentPlayerOsvojenBrojZvezdica > sacuvaneZvezdice) {
						novi += Convert.ToString (currentPlayerOsvojenBrojZvezdica);
					} else {
						novi += stari [300 + nivo];
					}
				} else {
					novi += stari [300 + nivo];
				}
			}
			else
			{
				//dodaje se postojeci broj zvezdica za dati nivo iz fajla
				novi += stari[300 + nivo];
			}
		}
		//16. stavka
		if (zavrsen == 1) {

			// On finish, 420 to 999 is copied whole. Otherwise the three-digit sought-item indices
			// replace the block from 600, and the copy resumes at 636.
			for (int poz = 420; poz < 1000; poz++) {
				novi += stari [poz];
			}

		} else {
			for (int poz = 420; poz < 600; poz++) {
				novi += stari [poz];
			}

			for (int predmet = 0; predmet < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; predmet++) {
				vrednost = nizIndexaDaLiSeTraziDatiPredmet [predmet];
				cifra1 = vrednost / 100;
				vrednost = vrednost % 100;
				cifra2 = vrednost / 10;
				vrednost = vrednost % 10;
				cifra3 = vrednost;

				novi += Convert.ToString (cifra1);
				novi += Convert.ToString (cifra2);
				novi += Convert.ToString (cifra3);

			}

			for (int poz = 636; poz < 1000; poz++) {
				novi += stari [poz];
			}

		}

		// Each level owns a ten-character best-score slot starting at
		// 1000. The first seven characters are the score.
		for (int nivo = 0; nivo < UKUPAN_BROJ_NIVOA; nivo++)
		{
			//igrac zavrsava nivo
			if (nivo == brojLevela - 1 && zavrsen == 1)
			{
				// Rebuilds this level's stored seven-digit best score from its slot at 1000 plus
				// ten per level, e.g. level 2 reads 1010 to 1016.
				int rekord = 1000000 * (stari[1000 + 10 * nivo] - 48) +
					100000 * (stari[1000 + 10 * nivo + 1] - 48)
					+ 10000 * (stari[1000 + 10 * nivo + 2] - 48) +
					1000 * (stari[1000 + 10 * nivo + 3] - 48)
					+ 100 * (stari[1000 + 10 * nivo + 4] - 48) +
					10 * (stari[1000 + 10 * nivo + 5] - 48)
					+ (stari[1000 + 10 * nivo + 6] - 48);
				// Only a strictly higher score is written, padded with "000" to fill the
				// ten-character slot; otherwise all ten stored characters are kept.
				if (currentPlayerBrojPoena > rekord)
				{
					vrednost = currentPlayerBrojPoena;
					cifra1 = vrednost / 1000000;
					vrednost = vrednost % 1000000;
					cifra2 = vrednost / 100000;
					vrednost = vrednost % 100000;
					cifra3 = vrednost / 10000;
					vrednost = vrednost % 10000;
					cifra4 = vrednost / 1000;
					vrednost = vrednost % 1000;
					cifra5 = vrednost / 100;
					vrednost = vrednost % 100;
					cifra6 = vrednost / 10;
					vrednost = vrednost % 10;
					cifra7 = vrednost;
					novi += Convert.ToString(cifra1);
					novi += Convert.ToString(cifra2);
					novi += Convert.ToString(cifra3);
					novi += Convert.ToString(cifra4);
					novi += Convert.ToString(cifra5);
					novi += Convert.ToString(cifra6);
					novi += Convert.ToString(cifra7);
					novi += "000";


				}
				else
				{
					novi += stari[1000 + 10 * nivo];
					novi += stari[1000 + 10 * nivo + 1];
					novi += stari[1000 + 10 * nivo + 2];
					novi += stari[1000 + 10 * nivo + 3];
					novi += stari[1000 + 10 * nivo + 4];
					novi += stari[1000 + 10 * nivo + 5];
					novi += stari[1000 + 10 * nivo + 6];
					novi += stari[1000 + 10 * nivo + 7];
					novi += stari[1000 + 10 * nivo + 8];
					novi += stari[1000 + 10 * nivo + 9];
				}
			}
			//igrac je otvorio stranicu sa izborom nivoa da bi presao na neki nivo, ili je igrac zatvorio aplikaciju za vreme igranja nivoa
			else
			{
				// Other levels, and the current level when it is not finished, keep their slot
				// unchanged.
				novi += stari[1000 + 10 * nivo];
				novi += stari[1000 + 10 * nivo + 1];
				novi += stari[1000 + 10 * nivo + 2];
				novi += stari[1000 + 10 * nivo + 3];
				novi += stari[1000 + 10 * nivo + 4];
				novi += stari[1000 + 10 * nivo + 5];
				novi += stari[1000 + 10 * nivo + 6];
				novi += stari[1000 + 10 * nivo + 7];
				novi += stari[1000 + 10 * nivo + 8];
				novi += stari[1000 + 10 * nivo + 9];
			}


		}

		// Everything from 2200 to the end is carried over, so any trailing data survives the
		// rewrite.
		for (int poz = 2200; poz < stari.Length; poz++)
		{
			novi += stari[poz];
		}
		stari = novi;
		File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", stari);
		//#########################################################################################################
	}

	public void UzmiPodatkeOProgresuIgracaIzFajla(
		int
			index
	)
	{
		string sadrzaj;
		//###################################scalable kod za citanje na platformu##################################

		docpath = Application.persistentDataPath;
		sadrzaj = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
		// Reads back the points written at 26 to 32; a non-digit character there gives a wrong
		// number rather than an error.
		currentPlayerBrojPoena = 1000000 * (sadrzaj[26] - 48) + 100000 * (sadrzaj[27] - 48) +
			10000 * (sadrzaj[28] - 48) + 1000 * (sadrzaj[29] - 48)
			+ 100 * (sadrzaj[30] - 48) + 10 * (sadrzaj[31] - 48) + (sadrzaj[32] - 48);
		{
			currentPlayerPreostaloVreme = 600 * (sadrzaj[33] - 48) + 60 * (sadrzaj[34] - 48) +
				10 * (sadrzaj[35] - 48) + (sadrzaj[36] - 48);
			currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
			currentPlayerTimedRelaxedMode = sadrzaj[37] - 48;
			// Mode 0 turns the toggle off and copies the sprite from the first pattern object; any
			// other digit turns it on and uses the second.
			if (currentPlayerTimedRelaxedMode == 0) {
				levelTimedRelaxedModeToggle.isOn = false;
				relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeToggleSkrivenaLokacija [0].GetComponent<SpriteRenderer> ().sprite;
			} else {
				levelTimedRelaxedModeToggle.isOn = true;
				relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeToggleSkrivenaLokacija [1].GetComponent<SpriteRenderer> ().sprite;
			}
		}

		//od sloga 100 za svaki predmet po dve cifre: da li se trazi i da li je nadjen
		for (int predmet = 0; predmet < UKUPAN_BROJ_PREDMETA; predmet++)
		{
			currentPlayerDaLiSeTraziDatiPredmet[predmet] = sadrzaj[100 + 2 * predmet] - 48;
			currentPlayerDaLiJeNadjenDatiPredmet[predmet] = sadrzaj[100 + 2 * predmet + 1] - 48;
		}

		// Loads only the current level's stars, from 300 plus brojLevela minus one, so brojLevela
		// must be set before this call.
		currentPlayerOsvojenBrojZvezdica = sadrzaj[300 + brojLevela - 1] - 48;

		//od sloga 600 indeksi predmeta koji se traze, po tri cifre
		for (int predmet = 0; predmet < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; predmet++)
		{
			// Each sought index is three digits from 600, e.g. "045" gives 45. The value goes into
			// both arrays.
			nizIndexaDaLiSeTraziDatiPredmet[predmet] = 100 * (sadrzaj[600 + 3 * predmet] - 48) + 10 * (sadrzaj[600 + 3 * predmet + 1] - 48) +
				(sadrzaj[600 + 3 * predmet + 2] - 48);
			nizKojiPamtiIndexe[predmet] = nizIndexaDaLiSeTraziDatiPredmet[predmet];
		}
	}

	public void UzmiPodatkeOTimedRelaxedMode(
		int
			index
	)
	{
		string sadrzaj;
		//###################################scalable kod za citanje na platformu##################################
		docpath = Application.persistentDataPath;
		sadrzaj = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
		// Reads only the mode digit at offset 37 and updates the toggle the same way as the full
		// progress read.
		currentPlayerTimedRelaxedMode = sadrzaj[37] - 48;
		if (currentPlayerTimedRelaxedMode == 0) {
			levelTimedRelaxedModeToggle.isOn = false;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeToggleSkrivenaLokacija [0].GetComponent<SpriteRenderer> ().sprite;
		} else {
			levelTimedRelaxedModeToggle.isOn = true;
			relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraRelaxedModeToggleSkrivenaLokacija [1].GetComponent<SpriteRenderer> ().sprite;
		}
	}

	public void ProslediIndexAktivnogIgraca(int ind)
	{
		// Selects the Player file that every other method here reads and writes; 0 maps to
		// Player1.
		activePlayerIndex = ind;
	}
}
