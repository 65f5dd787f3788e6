/*
 * Works on a 9-by-9 board whose cells are indexed as x plus y times 9: index % 9 is the x
 * position, which grows to the right, and index / 9 is the row, which grows down the screen. From
 * pairs of cells it derives one of eight direction codes, rotation angles and snapped line end
 * points. Per-frame helpers drive a score-text pulse, a countdown clock and floating point popups;
 * each runs off flags and timers, so its start method must run before the animate method does
 * anything. The save routine reads the active player's fixed-layout text record, rebuilds it
 * character by character with the current level's results, and writes it back to the same file.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame14 : MonoBehaviour
{
    /// <summary>
    /// Classifies where the second cell lies relative to the first by the signs of the index % 9
    /// and index / 9 differences only, so the cells need not lie on an exact line: 10 to 21 (x 1 to
    /// 3, y 1 to 2) gives 2. The straight cases need one difference to be zero and the diagonals
    /// need both nonzero, so only one kind applies. Equal indices pass both straight tests and end
    /// as 1.
    /// </summary>
    public int VratiPravacZaokruzivanja(int prviIndex, int drugiIndex) // 1-desno, 2-desno dole, 3-dole, 4-levo dole, 5-levo, 6-levo gore, 7-gore, 8-desno gore
	{
		int ret = 0;
		// prviRed and drugiRed hold index % 9, the horizontal position; the Kolona values hold
		// index / 9, which grows downward.
		int prviRed = prviIndex % 9;
		int prvaKolona = prviIndex / 9;

		int drugiRed = drugiIndex % 9;
		int drugaKolona = drugiIndex / 9;
		
        // Same horizontal position means a vertical line: 7 when the second cell is higher
        // (smaller index / 9), otherwise 3, which includes equal indices.
        if (prviRed == drugiRed)
		{
			if (prvaKolona > drugaKolona)
			{
				ret = 7;
			}
			else
			{
				ret = 3;
			}
		}
		
        // Same index / 9 means a horizontal line; for equal indices this overwrites the 3 set
        // above, so they return 1.
        if (prvaKolona == drugaKolona)
		{
			if (prviRed > drugiRed)
			{
				ret = 5;
			}
			else
			{
				ret = 1;
			}
		}

		// The four diagonal tests need both differences nonzero, so at most one of them fires, and
		// never after a straight case.
		if ((prviRed > drugiRed) && (prvaKolona > drugaKolona))
		{
			ret = 6;
		}
		
        if ((prviRed > drugiRed) && (prvaKolona < drugaKolona))
		{
			ret = 4;
		}
		
        if ((prviRed < drugiRed) && (prvaKolona > drugaKolona))
		{
			ret = 8;
		}
		
        if ((prviRed < drugiRed) && (prvaKolona < drugaKolona))
		{
			ret = 2;
		}

		return ret;
	}

	/// <summary>
	/// Maps a direction code to degrees counterclockwise from the right, so down is 270 and
	/// up-right is 45. Any code outside 1 to 8 gives 0, the same as right. For example, cells 10
	/// and 30 give code 2 in VratiPravacZaokruzivanja, which maps to 315.
	/// </summary>
	public float VratiUgaoZaokruzivanja(int pravac) // 1-desno, 2-desno dole, 3-dole, 4-levo dole, 5-levo, 6-levo gore, 7-gore, 8-desno gore
	{
		float ret = 0;
		if (pravac == 1)
		{
			ret = 0;
		}
		if (pravac == 2)
		{
			ret = 315;
		}
		if (pravac == 3)
		{
			ret = 270;
		}
		if (pravac == 4)
		{
			ret = 225;
		}
		if (pravac == 5)
		{
			ret = 180;
		}
		if (pravac == 6)
        {
            ret = 135;
        }
		if (pravac == 7)
		{
			ret = 90;
		}

		if (pravac == 8)
		{
            ret = 45;		
        }

		return ret;
	}

	/// <summary>
	/// Snaps ind onto the nearest horizontal, vertical or 45-degree line from the cell in
	/// indexPrvogAktivnogElementa and returns that cell's index. A side at least twice as long as
	/// the other picks the straight line; otherwise the diagonal takes the shorter side's length.
	/// Example: start 0 and ind 32 give differences 5 and 3, neither is doubled, so the result is 3
	/// steps down-right, index 30. Intermediates go into class fields, which every call overwrites.
	/// </summary>
	public int VratiNajverovatnijiMoguciIndexDrugogAktivnogElementa(int ind)
	{
		kolonaPAE = indexPrvogAktivnogElementa % 9;
		redPAE = indexPrvogAktivnogElementa / 9;

		kolonaIndexa = ind % 9;
		redIndexa = ind / 9;

		// A positive razlikaKolona means ind is right of the start, and a positive razlikaRedova
		// means it is lower.
		razlikaKolona = -kolonaPAE + kolonaIndexa;
		razlikaRedova = -redPAE + redIndexa;

		// A zero difference means ind already shares a row or column with the start, so it is kept
		// as is. The four sign branches below need both differences nonzero, so every input sets
		// novaKolona and noviRed exactly once.
		if (razlikaKolona == 0)
		{
			novaKolona = kolonaIndexa;
            noviRed = redIndexa;		
        }

		if (razlikaRedova == 0)
		{
			novaKolona = kolonaIndexa;
			noviRed = redIndexa;
		}

		// Down-right quadrant: the shorter offset is added to both coordinates.
		if ((razlikaKolona > 0) && (razlikaRedova > 0))
		{
			if (razlikaKolona >= (2 * razlikaRedova))
			{
				novaKolona = kolonaIndexa;
				noviRed = redPAE;
			}
			else
            if (razlikaRedova >= (2 * razlikaKolona))
			{
				novaKolona = kolonaPAE;
				noviRed = redIndexa;
			}
			else
			if (razlikaKolona >= razlikaRedova)
			{
				novaKolona = kolonaPAE + razlikaRedova;
				noviRed = redPAE + razlikaRedova;
			}
			else
			{
				novaKolona = kolonaPAE + razlikaKolona;
				noviRed = redPAE + razlikaKolona;
			}
		}

		// Up-right quadrant: razlikaRedova is negative, so subtracting it moves right by its size
		// while adding it moves up. Differences 4 and -3 give 3 steps up-right.
		if ((razlikaKolona > 0) && (razlikaRedova < 0))
		{
			if (razlikaKolona >= Mathf.Abs(2 * razlikaRedova))
			{
				novaKolona = kolonaIndexa;
				noviRed = redPAE;
			}
			else
			if (Mathf.Abs(razlikaRedova) >= Mathf.Abs(2 * razlikaKolona))
			{
				novaKolona = kolonaPAE;
				noviRed = redIndexa;
			}
			else
			if (razlikaKolona >= Mathf.Abs(razlikaRedova))
			{
				novaKolona = kolonaPAE - razlikaRedova;
				noviRed = redPAE + razlikaRedova;
			}
			else
			{
				novaKolona = kolonaPAE + razlikaKolona;
				noviRed = redPAE - razlikaKolona;
			}
		}

		// Down-left quadrant: this mirrors the case above, moving left by the row offset, or
		// moving down by the size of the column offset.
		if ((razlikaKolona < 0) && (razlikaRedova > 0))
		{
			if (Mathf.Abs(razlikaKolona) >= Mathf.Abs(2 * razlikaRedova))
			{
				novaKolona = kolonaIndexa;
				noviRed = redPAE;
			}
			else
			if (Mathf.Abs(razlikaRedova) >= Mathf.Abs(2 * razlikaKolona))
			{
				novaKolona = kolonaPAE;
				noviRed = redIndexa;
			}
			else
			if (Mathf.Abs(razlikaKolona) >= Mathf.Abs(razlikaRedova))
			{
				novaKolona = kolonaPAE - razlikaRedova;
				noviRed = redPAE + razlikaRedova;
			}
			else
			{
				novaKolona = kolonaPAE + razlikaKolona;
				noviRed = redPAE - razlikaKolona;
			}
		}

		// Up-left quadrant: both differences are negative, so adding the shorter one to both
		// coordinates walks up and to the left.
		if ((razlikaKolona < 0) && (razlikaRedova < 0))
		{
			if (Mathf.Abs(razlikaKolona) >= Mathf.Abs(2 * razlikaRedova))
			{
				novaKolona = kolonaIndexa;
				noviRed = redPAE;
			}
			else
			if (Mathf.Abs(razlikaRedova) >= Mathf.Abs(2 * razlikaKolona))
			{
				novaKolona = kolonaPAE;
				noviRed = redIndexa;
			}
			else
			if (Mathf.Abs(razlikaKolona) >= Mathf.Abs(razlikaRedova))
			{
				novaKolona = kolonaPAE + razlikaRedova;
				noviRed = redPAE + razlikaRedova;
			}
			else
			{
				novaKolona = kolonaPAE + razlikaKolona;
				noviRed = redPAE + razlikaKolona;
			}
		}

		// On each axis the snapped point lies between the start and ind, so it stays on the board
		// when both of them do.
		int ret = noviRed * 9 + novaKolona;
		return ret;
	}

	/// <summary>
	/// Returns the far end of a run of duzina cells that starts at ind1 and heads in direction
	/// pravac, so it moves duzina - 1 steps. Example: ind1 10, pravac 2 and duzina 4 give x 4, y 4,
	/// index 40. A pravac outside 1 to 8 leaves both coordinates at 0 and returns 0. Nothing clamps
	/// the result, so the run passed in must fit on the 9-column board.
	/// </summary>
	public int VratiIndexDrugogAktivnogElementa(int ind1, int pravac, int duzina)
	{
		int ret;
		int noviIndRed = 0;
		int noviIndKol = 0;

		int staroIndKol = ind1 % 9;
		int staroIndRed = ind1 / 9;

		if (pravac == 1)
		{
			noviIndKol = staroIndKol + duzina - 1;
			noviIndRed = staroIndRed;
		}   
        
        if (pravac == 2)
		{
			noviIndKol = staroIndKol + duzina - 1;
			noviIndRed = staroIndRed + duzina - 1;
		}
		
        if (pravac == 3)
		{
			noviIndKol = staroIndKol;
			noviIndRed = staroIndRed + duzina - 1;
		}

		if (pravac == 4)
		{
			noviIndKol = staroIndKol - duzina + 1;
			noviIndRed = staroIndRed + duzina - 1;
		}
		
        if (pravac == 5)
		{
			noviIndKol = staroIndKol - duzina + 1;
			noviIndRed = staroIndRed;
		}
		
        if (pravac == 6)
		{
			noviIndKol = staroIndKol - duzina + 1;
			noviIndRed = staroIndRed - duzina + 1;
		}
		
        if (pravac == 7)
		{
			noviIndKol = staroIndKol;
			noviIndRed = staroIndRed - duzina + 1;
		}
		
        if (pravac == 8)
		{
			noviIndKol = staroIndKol + duzina - 1;
			noviIndRed = staroIndRed - duzina + 1;
		}

		ret = noviIndRed * 9 + noviIndKol;

		return ret;
	}
    
    /// <summary>
    /// Starts or restarts the score pulse from time zero; AnimirajScore advances it on later
    /// frames.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijeScore()
    {
            animiranjeScore = true;
            timeOfAnimationScore = 0;
    }
    
    public void AnimirajScore()
    {
        if (animiranjeScore)
		{
			timeOfAnimationScore += Time.deltaTime;
            
            // After half a second the pulse ends and the font is set to the fixed size 40.
            if (timeOfAnimationScore > 0.5f)
            {
                timeOfAnimationScore = 0;
                animiranjeScore = false;
                textScore.fontSize = 40;
            }
            else
            {
                // Half a sine wave over 0.5 s: at 0.25 s the factor is about 1.5, and it falls
                // back to about 1 near 0.5 s, because 3.14 approximates pi.
                float scaleFactor = 1 + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);
                
                textScore.fontSize = (int)(scaleFactor * SCORE_VELICINA_FONTA);
            }
       }

    }
    
    /// <summary>
    /// Each frame, shows stringRELAXED when currentPlayerTimedRelaxedMode is 1. Otherwise, while
    /// some sought sequence is still unfound, it counts the float time down by the frame time and
    /// prints the whole seconds as MM:SS after stringTimeDveTacke. Once LevelCompleted is true,
    /// both the clock and the stored whole-second value stop changing.
    /// </summary>
    public void SmanjujVreme()
    {        
        if(currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = stringRELAXED;
        }
        else
        {        
		    if(!LevelCompleted())
            {
                currentPlayerFloatPreostaloVreme -= Time.deltaTime;
                // The cast truncates, so 125.7 s becomes 125, which shows as 02:05.
                currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;

                int currentPlayerPreostaloVremeInMinutes = currentPlayerPreostaloVreme / 60;
                int currentPlayerPreostaloVremeInSeconds = currentPlayerPreostaloVreme % 60;
                
                // Splitting each field into tens and ones keeps two digits per field while the
                // minutes stay under 100.
                int zvpvs = currentPlayerPreostaloVremeInSeconds%10;
                int zvppvs = currentPlayerPreostaloVremeInSeconds/10;
                int zvpm = currentPlayerPreostaloVremeInMinutes%10;
                int zvppm = currentPlayerPreostaloVremeInMinutes/10;

                textTime.text = stringTimeDveTacke + Convert.ToString(zvppm) + Convert.ToString(zvpm) + ":" + Convert.ToString(zvppvs) + Convert.ToString(zvpvs);
            }
        }
    }
    
    /// <summary>
    /// True only when all 7 entries of nadjenNizElemenataKojiSeTraze are set; the loop checks every
    /// entry with no early exit.
    /// </summary>
    public bool LevelCompleted()
    {
            bool ret = true;
            
            for (int i = 0; i < 7; i++)
			{
				if (nadjenNizElemenataKojiSeTraze[i] == false)
				{
					ret = false;
				}
			}
            
            return ret;
        }
    
    /// <summary>
    /// Fills the target coordinates: cell kol + vrsta * 9 sits 100 units right per column and 100
    /// units down per row from the constant origin. For example, index 20 lands at origin x + 200,
    /// y - 200.
    /// </summary>
    public void PreracunajPozicijeElemenata()
    {
        // Minimatrica //

        for (int kol = 0; kol < 9; kol++)
        {
            for (int vrsta = 0; vrsta < 9; vrsta++)
            {
                krajnjaPozicijaXMatricaElemenata[kol + vrsta * 9] = KOORDINATA_X_NULTOG_ELEMENTA_MATRICE + kol * 100;
                krajnjaPozicijaYMatricaElemenata[kol + vrsta * 9] = KOORDINATA_Y_NULTOG_ELEMENTA_MATRICE - vrsta * 100;
            }
        }

        // Trazeni_Nizovi_Elemenata //

        for (int nizovi = 0; nizovi < 7; nizovi++)
        {
            // Sought sequences have 7 slots each, at index nizovi * 7 + elementi; elements step
            // along x, and each sequence sits one row spacing lower.
            for (int elementi = 0; elementi < 7; elementi++)
            {
                krajnjaPozicijaXTrazeniNizElemenata[nizovi * 7 + elementi] = KOORDINATA_X_NULTOG_NIZA_TRAZENIH_ELEMENATA + elementi * RASTOJANJE_SUSEDNIH_ELEMENATA_NIZA_TRAZENIH_ELEMENATA;
                krajnjaPozicijaYTrazeniNizElemenata[nizovi * 7 + elementi] = KOORDINATA_Y_NULTOG_NIZA_TRAZENIH_ELEMENATA - nizovi * RASTOJANJE_SUSEDNIH_NIZOVA_TRAZENIH_ELEMENATA; ;
            }
        }
    }
    
    /// <summary>
    /// Only assigns sprites, copied from template objects; positions are not changed here.
    /// </summary>
    public void PostaviElementeNaPreracunatimPozicijama()
    {
        // Elementi //

        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            // Element kinds are 1-based, so kind k uses template k - 1, and every cell's kind must
            // be at least 1.
            miniGameMatricaElemenata[i].GetComponent<SpriteRenderer>().sprite = (mustraMiniGameElementi[vrstaElementaMatricaElemenata[i] - 1].GetComponent<SpriteRenderer>()).sprite;
        }

        // Niz_Elemenata_Koji_Se_Traze //

        for (int i = 0; i < 49; i++)
        {
            // Slots without an element keep the sprite they had; filled slots also get the
            // crossed-out overlay sprite.
            if (postojiElementUNizuTrazeniNizElemenata[i])
            {
                miniGameTrazeniNizElemenata[i].GetComponent<SpriteRenderer>().sprite = (mustraMiniGameElementi[vrstaElementaUTrazeniNizElemenata[i] - 1].GetComponent<SpriteRenderer>()).sprite;
                miniGamePrecrtanNizElemenata[i].GetComponent<SpriteRenderer>().sprite = (mustraMiniGamePrecrtan.GetComponent<SpriteRenderer>()).sprite;
            }
        }
    }
    
    /// <summary>
    /// Starts the floating points popup in slot index at the given local coordinates and adds
    /// VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU to the score at once. It then restarts the score pulse
    /// and refreshes the score text. AnimirajPoene only advances slots below BROJ_ELEMENATA.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijePoena(int index, float koorX, float koorY)
    {
            animiranjePoena = true;
            timeOfAnimationPoeni[index] = 0;
            animacijaUTokuPoeni[index] = true;
            prikazPoena[index].SetActive(true);

            int poenZaDodati = VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;

            currentPlayerBrojPoena += poenZaDodati;

            PostaviParametreZaPocetakAnimacijeScore();
            textScore.text = Convert.ToString(currentPlayerBrojPoena);
            LokalizujPrikazTextScore(currentPlayerBrojPoena);

            pocetnaPozicijaXPoen[index] = koorX;
            pocetnaPozicijaYPoen[index] = koorY;
            // The popup rises 20 units over its one-second life.
            krajnjaPozicijaYPoen[index] = pocetnaPozicijaYPoen[index] + 20;

            prikazPoena[index].transform.localPosition = new Vector3(pocetnaPozicijaXPoen[index], pocetnaPozicijaYPoen[index], 1);
    }
    
    /// <summary>
    /// Advances every active popup: over one second it moves linearly from its start y to 20 units
    /// higher while its alpha falls from 1 to 0. At 0.25 s it is 5 units up at alpha 0.75. Past one
    /// second it is hidden and its slot is freed.
    /// </summary>
    public void AnimirajPoene()
    {
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            if (animacijaUTokuPoeni[i])
            {
                timeOfAnimationPoeni[i] += Time.deltaTime;
                
                if (timeOfAnimationPoeni[i] > 1)
                {
                    trenutnaPozicijaYPoen[i] = krajnjaPozicijaYPoen[i];

                    animacijaUTokuPoeni[i] = false;
                    timeOfAnimationPoeni[i] = 0;

                    prikazPoena[i].SetActive(false);
                }
                else
                {
                    trenutnaPozicijaYPoen[i] = pocetnaPozicijaYPoen[i] + (krajnjaPozicijaYPoen[i] - pocetnaPozicijaYPoen[i]) * timeOfAnimationPoeni[i] / 1;
                    float alpha = 1 - timeOfAnimationPoeni[i] / 1;
                    if (alpha < 0) alpha = 0;

                    prikazPoena[i].transform.localPosition = new Vector3(pocetnaPozicijaXPoen[i], trenutnaPozicijaYPoen[i], 1);
                    (prikazPoena[i].GetComponent<Renderer>()).material.color = new Color(1f, 1f, 1f, alpha);
                }
		    }
	    }

        // animiranjePoena is recomputed from scratch, so it stays true only while at least one
        // slot is still running.
        animiranjePoena = false;

        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            if(animacijaUTokuPoeni[i])
            {
                animiranjePoena = true;
            }
        }
    }
    
    /// <summary>
    /// Reads the active player's record from Player&lt;activePlayerIndex + 1&gt;.text under
    /// persistentDataPath, builds a new string of the same layout field by field at fixed character
    /// offsets, and overwrites the file. When levelZavrsen is 1, the best level, stars and score
    /// for brojLevela are raised if beaten, and the current-level fields are zeroed. Otherwise
    /// those fields get the current state. The old record must hold at least 3000 characters, or
    /// the indexing throws.
    /// </summary>
    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen) // 1 ukoliko je level zavrsen, u suprotnom pauza, izlazak na meni i slicno..
    {
        int temp = levelZavrsen;

        string podaci;
        
        // The output always starts with "A2", which replaces characters 0 and 1 of the old record;
        // characters 2 to 19 are copied after it.
        string currentPlayerNameEncodedInASCCI = "A2";

        docpath = Application.persistentDataPath;
        // File.ReadAllText throws when the file is missing, so the record must already exist.
        podaci = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        for (int i = 2; i < 20; i++)
        {
            currentPlayerNameEncodedInASCCI += podaci[i];
        }

        int temp16, temp16p2, temp16p4, temp16p4l2, temp16p7, temp16p9, temp16p11;

        // 20,21,22
        
        //Broj Levela-Zavrsen
        int broj = brojLevela;
        // Splits brojLevela into three decimal digits, so 7 becomes 0, 0, 7.
        temp16 = broj / 100; //Hundreds
        broj = broj % 100;
        temp16p2 = broj / 10;
        broj = broj % 10;
        temp16p4 = broj;

        if (temp == 1)
        {
            int proverex;
            // Subtracting 48, the code of '0', turns each stored digit character into its value.
            // Offsets 20 to 22 keep the larger of the stored number and brojLevela; on a tie the
            // new digits match the old ones.
            proverex = 100 * (podaci[20] - 48) + 10 * (podaci[21] - 48) + (podaci[22] - 48);
            if (proverex > brojLevela)
            {
                currentPlayerNameEncodedInASCCI += podaci[20];
                currentPlayerNameEncodedInASCCI += podaci[21];
                currentPlayerNameEncodedInASCCI += podaci[22];
                
            }
            else
            {
                currentPlayerNameEncodedInASCCI += Convert.ToString(temp16);
                currentPlayerNameEncodedInASCCI += Convert.ToString(temp16p2);
                currentPlayerNameEncodedInASCCI += Convert.ToString(temp16p4);
            }
        }
        else
        {
            currentPlayerNameEncodedInASCCI += podaci[20];
            currentPlayerNameEncodedInASCCI += podaci[21];
            currentPlayerNameEncodedInASCCI += podaci[22];
        }
        
        broj = brojLevela;
        temp16 = broj / 100; //Hundreds
        broj = broj % 100;
        temp16p2 = broj / 10;
        broj = broj % 10;
        temp16p4 = broj;
        // Offsets 23 to 25 hold zeros after completion, otherwise the current level number.
        if (temp == 1)
        {
            currentPlayerNameEncodedInASCCI += "0";
            currentPlayerNameEncodedInASCCI += "0";
            currentPlayerNameEncodedInASCCI += "0";
        }
        else
        {
            currentPlayerNameEncodedInASCCI += Convert.ToString(temp16);
            currentPlayerNameEncodedInASCCI += Convert.ToString(temp16p2);
            currentPlayerNameEncodedInASCCI += Convert.ToString(temp16p4);
        }
                
        //Trenutni_Maksimalni_Broj_Poena

        broj = currentPlayerBrojPoena;

        // Seven digits of the score, most significant first, for offsets 26 to 32; the score must
        // stay below 10,000,000 to fit in seven characters.
        temp16 = broj / 1000000; //Million
        broj = broj % 1000000;
        temp16p2 = broj / 100000;
        broj = broj % 100000;
        temp16p4 = broj / 10000;
        broj = broj % 10000;
        temp16p4l2 = broj / 1000;
        broj = broj % 1000;
        temp16p7 = broj / 100;
        broj = broj % 100;
        temp16p9 = broj / 10;
        broj = broj % 10;
        temp16p11 = broj;

        if(temp == 1)
        {
            currentPlayerNameEncodedInASCCI += "0000000";
        }
        else
        {
            currentPlayerNameEncodedInASCCI += Convert.ToString(temp16);
            currentPlayerNameEncodedInASCCI += Convert.ToString(temp16p2);
            currentPlayerNameEncodedInASCCI += Convert.ToString(temp16p4);
            currentPlayerNameEncodedInASCCI += Convert.ToString(temp16p4l2);
            currentPlayerNameEncodedInASCCI += Convert.ToString(temp16p7);
            currentPlayerNameEncodedInASCCI += Convert.ToString(temp16p9);
            currentPlayerNameEncodedInASCCI += Convert.ToString(temp16p11);
        }

        //Trenutno_Vreme_U_Timed_Modu

        if (temp == 1)
        {
            // Offsets 33 to 36 hold minutes and seconds as MMSS: the full timed-mode allowance
            // after completion, otherwise the remaining whole seconds, so 125 s is written as
            // 0205.
            broj = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        }
        else
        {
            broj = currentPlayerPreostaloVreme;
        }
        
        int temp2;
        temp2 = broj % 60;
        broj = broj / 60;
        temp16 = broj / 10;
        broj = broj % 10;
        temp16p2 = broj;
        temp16p4 = temp2 / 10;
        temp2 = temp2 % 10;
        temp16p4l2 = temp2;
        currentPlayerNameEncodedInASCCI += Convert.ToString(temp16);
        currentPlayerNameEncodedInASCCI += Convert.ToString(temp16p2);
        currentPlayerNameEncodedInASCCI += Convert.ToString(temp16p4);
        currentPlayerNameEncodedInASCCI += Convert.ToString(temp16p4l2);
        
        // Offset 37 is the mode value as one character, so it must be a single digit.
        broj = currentPlayerTimedRelaxedMode;
        currentPlayerNameEncodedInASCCI += Convert.ToString(broj);

        // Offsets 38 to 40 are copied, 41 to 43 always get the level number, and 44 to 299 are
        // copied.
        currentPlayerNameEncodedInASCCI += podaci[38];
        currentPlayerNameEncodedInASCCI += podaci[39];
        currentPlayerNameEncodedInASCCI += podaci[40];

        broj = brojLevela;
        temp16 = broj / 100; //Hundreds
        broj = broj % 100;
        temp16p2 = broj / 10;
        broj = broj % 10;
        temp16p4 = broj;
        currentPlayerNameEncodedInASCCI += Convert.ToString(temp16);
        currentPlayerNameEncodedInASCCI += Convert.ToString(temp16p2);
        currentPlayerNameEncodedInASCCI += Convert.ToString(temp16p4);
        
        for (int i = 44; i < 100; i++)
        {
            currentPlayerNameEncodedInASCCI += podaci[i];
        }

        //Osvojene Zvezdice

        for (int i = 100; i < 300; i++)
        {
            currentPlayerNameEncodedInASCCI += podaci[i];
        }
        
        // From offset 300 there is one star digit per level; only the entry for brojLevela can
        // change, and only upward on completion. The next copy starts at 420, so later offsets
        // stay aligned only when UKUPAN_BROJ_NIVOA is 120.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i == brojLevela - 1)
            {
                if (temp == 1)
                {
                    int proveraBroj;
                    proveraBroj = podaci[300 + i] - 48;
                    
                    if (currentPlayerOsvojenBrojZvezdica > proveraBroj)
                    {
                        currentPlayerNameEncodedInASCCI += Convert.ToString(currentPlayerOsvojenBrojZvezdica);
                    }
                    else
                    {
                        currentPlayerNameEncodedInASCCI += podaci[300 + i];
                    }
                }
                else
                {
                    currentPlayerNameEncodedInASCCI += podaci[300 + i];
                }
            }
            else
            {
                currentPlayerNameEncodedInASCCI += podaci[300 + i];
            }
        }

        for (int i = 420; i < 1000; i++)
        {
            currentPlayerNameEncodedInASCCI += podaci[i];
        }
        
        // From offset 1000, each level has ten characters, and the first seven hold its best
        // score. A higher score on completion rewrites that entry as its seven digits followed by
        // three zeros; otherwise all ten are copied. The block ends at 2200, which again matches
        // 120 levels.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i == brojLevela - 1)
            {
                if (temp == 1)
                {
                    int proveraBroj;
                    // Rebuilds the stored seven-digit score from its characters, so 0001250 gives
                    // 1250.
                    proveraBroj = 1000000 * (podaci[1000 + 10 * i] - 48) + 100000 * (podaci[1000 + 10 * i + 1] - 48) + 10000 * (podaci[1000 + 10 * i + 2] - 48) + 1000 * (podaci[1000 + 10 * i + 3] - 48) + 100 * (podaci[1000 + 10 * i + 4] - 48) + 10 * (podaci[1000 + 10 * i + 5] - 48) + 1 * (podaci[1000 + 10 * i + 6] - 48);
                    
                    if (currentPlayerBrojPoena > proveraBroj)
                    {
                        broj = currentPlayerBrojPoena;

                        temp16 = broj / 1000000; //Million
                        broj = broj % 1000000;
                        temp16p2 = broj / 100000;
                        broj = broj % 100000;
                        temp16p4 = broj / 10000;
                        broj = broj % 10000;
                        temp16p4l2 = broj / 1000;
                        broj = broj % 1000;
                        temp16p7 = broj / 100;
                        broj = broj % 100;
                        temp16p9 = broj / 10;
                        broj = broj % 10;
                        temp16p11 = broj;
                        
                        currentPlayerNameEncodedInASCCI += Convert.ToString(temp16);
                        currentPlayerNameEncodedInASCCI += Convert.ToString(temp16p2);
                        currentPlayerNameEncodedInASCCI += Convert.ToString(temp16p4);
                        currentPlayerNameEncodedInASCCI += Convert.ToString(temp16p4l2);
                        currentPlayerNameEncodedInASCCI += Convert.ToString(temp16p7);
                        currentPlayerNameEncodedInASCCI += Convert.ToString(temp16p9);
                        currentPlayerNameEncodedInASCCI += Convert.ToString(temp16p11);
                        currentPlayerNameEncodedInASCCI += "000";
                    }
                    else
                    {
                        currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i];
                        currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 1];
                        currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 2];
                        currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 3];
                        currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 4];
                        currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 5];
                        currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 6];
                        currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 7];
                        currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 8];
                        currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 9];
                    }
                }
                else
                {
                    currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i];
                    currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 1];
                    currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 2];
                    currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 3];
                    currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 4];
                    currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 5];
                    currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 6];
                    currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 7];
                    currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 8];
                    currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 9];
                }
            }
            else
            {
                currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i];
                currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 1];
                currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 2];
                currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 3];
                currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 4];
                currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 5];
                currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 6];
                currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 7];
                currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 8];
                currentPlayerNameEncodedInASCCI += podaci[1000 + 10 * i + 9];
            }
        }

        // Offsets 2200 to 2999 are copied unchanged.
        for (int i = 2200; i < 3000; i++)
        {
            currentPlayerNameEncodedInASCCI += podaci[i];
        }

        // Vrste Elemenata Matrice, Pocetne Kolone/Redovi Niza, Razmjestaj Elemenata Niza

        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            // Two digits per board cell from offset 3000, or zeros after completion; each kind
            // must be below 100. The padding then starts at 3162, which lines up when
            // BROJ_ELEMENATA is 81, the 9-by-9 board.
            if(temp==1)
            {
                currentPlayerNameEncodedInASCCI += "00";
            }
            else
            {
                broj = vrstaElementaMatricaElemenata[i];
                temp16 = broj / 10;
                broj = broj % 10;
                temp16p2 = broj;
                currentPlayerNameEncodedInASCCI += Convert.ToString(temp16);
                currentPlayerNameEncodedInASCCI += Convert.ToString(temp16p2);
            }
        }
        // This padding brings the record to offset 3200, where the sequence block starts.
        for (int i = 3162; i < 3200; i++)
        {
            currentPlayerNameEncodedInASCCI += '0'; //Nove 38 Nule Za Buducnost..
        }

        char tempBoolOd0do1;

        // Offsets 3200 to 3234: for each of the 7 sought sequences, the start column, start row,
        // direction, length and found flag as single characters, or five zeros after completion.
        // Each value must be one digit to keep the entry at five characters.
        for (int i = 0; i < 7; i++)
        {
            if(temp==1)
            {
                currentPlayerNameEncodedInASCCI += "00000";
            }
            else
            {
                broj = pocetnaKolonaNizaElemenata[i];
                currentPlayerNameEncodedInASCCI += Convert.ToString(broj);
                broj = pocetniRedNizaElemenata[i];
                currentPlayerNameEncodedInASCCI += Convert.ToString(broj);
                broj = pravacNizaElemenata[i];
                currentPlayerNameEncodedInASCCI += Convert.ToString(broj);
                broj = duzinaNizaElemenata[i];
                currentPlayerNameEncodedInASCCI += Convert.ToString(broj);
                bool boolean;
                boolean = nadjenNizElemenataKojiSeTraze[i];
                if(boolean)
                {
                    tempBoolOd0do1='1';
                }
                else
                {
                    tempBoolOd0do1='0';
                }
                currentPlayerNameEncodedInASCCI += tempBoolOd0do1;
            }
        }
        // Anything the old record held past offset 3234 is kept unchanged.
        for (int i = 3235; i < podaci.Length; i++)
        {
            currentPlayerNameEncodedInASCCI += podaci[i];
        }

        // Overwrites the same file that was read at the start.
        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", currentPlayerNameEncodedInASCCI);
    }

}
