/*
 * Grid geometry, per-frame animation and save-file logic for a mini game whose cells sit at flat
 * index row * BROJ_KOLONA + column. A shared direction code 1 to 8 (1 = column +1, 3 = row +1, 5 =
 * column -1, 7 = row -1, even codes the diagonals between them) is derived from two cells by
 * VratiPravacZaokruzivanja, turned into an angle by VratiUgaoZaokruzivanja and walked by
 * VratiIndexDrugogAktivnogElementa. The Animiraj methods and SmanjujVreme advance by
 * Time.deltaTime, so they expect one call per frame after a PostaviParametre starter sets the
 * shared flags. UpdateFileOAktivnomIgracu rewrites the active player's fixed-offset text record.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame04 : MonoBehaviour
{
    /// <summary>
    /// Returns the direction code from the first cell to the second, using the same code that
    /// VratiIndexDrugogAktivnogElementa walks: for example, a second cell with a larger index %
    /// BROJ_KOLONA and a larger index / BROJ_KOLONA gives 2.
    /// </summary>
    public int VratiPravacZaokruzivanja(int prviIndex, int drugiIndex)
	{
		int ret = 0;
		// Here the "Red" values hold index % BROJ_KOLONA and the "Kolona" values hold index /
		// BROJ_KOLONA. The comparisons below rely on that split.
		int prviRed = prviIndex % BROJ_KOLONA;
		int prvaKolona = prviIndex / BROJ_KOLONA;

		int drugiRed = drugiIndex % BROJ_KOLONA;
		int drugaKolona = drugiIndex / BROJ_KOLONA;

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

        // This check runs after the row check, so for two identical indices it overwrites 3 with
        // 1. Two cells that share neither coordinate fall through to exactly one of the diagonal
        // cases below, leaving ret at 0 only when no case matches.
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
	/// Maps direction codes to degrees, decreasing by 45 per step from 1 (0) to 8 (45). Because
	/// rows are laid out downward on screen, code 3 (row +1) points down at 270. Any code outside 1
	/// to 8 yields 0.
	/// </summary>
	public float VratiUgaoZaokruzivanja(int pravac)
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
	/// Snaps the cell under ind to the nearest cell that lies on a straight or 45-degree line from
	/// indexPrvogAktivnogElementa, and returns its flat index. All intermediate values are written
	/// to shared fields, so the last call's values stay readable afterwards. Every sign combination
	/// of the two differences sets novaKolona and noviRed, so no stale values reach the result.
	/// </summary>
	public int VratiNajverovatnijiMoguciIndexDrugogAktivnogElementa(int ind)
	{
		kolonaPAE = indexPrvogAktivnogElementa % BROJ_KOLONA;
		redPAE = indexPrvogAktivnogElementa / BROJ_KOLONA;

		kolonaIndexa = ind % BROJ_KOLONA;
		redIndexa = ind / BROJ_KOLONA;

		razlikaKolona = -kolonaPAE + kolonaIndexa;
		razlikaRedova = -redPAE + redIndexa;

		// A zero difference in either axis already puts ind on a straight line, so it is returned
		// unchanged. The same holds when ind equals the first element.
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

		// A column difference of at least twice the row difference snaps horizontally, and the
		// reverse snaps vertically. Anything between snaps diagonally by the smaller difference.
		// Example: first at column 2, row 1 and ind at column 5, row 3 gives differences 3 and 2;
		// neither doubling holds, so the result is column 4, row 3. With ind at column 6, row 3
		// the differences are 4 and 2, so 4 >= 4 snaps to column 6, row 1.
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

		// These are mirrored quadrants: adding or subtracting the negative difference keeps the
		// diagonal step length equal to the smaller magnitude while pointing toward ind. Because
		// that length is bounded by both differences, the snapped cell stays inside the rectangle
		// spanned by the two cells.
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

		int ret = noviRed * BROJ_KOLONA + novaKolona;
		return ret;
	}

	/// <summary>
	/// Returns the index of the last cell of a run of duzina cells starting at ind1 in direction
	/// pravac, moving duzina - 1 steps. Example: ind1 at column 2, row 1, pravac 2 and duzina 3
	/// gives column 4, row 3, so index 3 * BROJ_KOLONA + 4. A code outside 1 to 8 leaves both
	/// coordinates at 0 and returns 0.
	/// </summary>
	public int VratiIndexDrugogAktivnogElementa(int ind1, int pravac, int duzina)
	{
		int ret;
		int noviIndRed = 0;
		int noviIndKol = 0;

		int staroIndKol = ind1 % BROJ_KOLONA;
		int staroIndRed = ind1 / BROJ_KOLONA;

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

		// No range check is made, so the caller must keep the end on the grid. A column pushed
		// past an edge would otherwise land in a neighbouring row of the flat index.
		ret = noviIndRed * BROJ_KOLONA + noviIndKol;

		return ret;
	}

    /// <summary>
    /// Restarts the score pulse from its beginning; AnimirajScore then plays it over the following
    /// frames.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijeScore()
    {
            animiranjeScore = true;
            timeOfAnimationScore = 0;
    }

    /// <summary>
    /// Runs a 0.5-second font-size pulse on textScore and clears animiranjeScore when it ends,
    /// after which the size is fixed at 40.
    /// </summary>
    public void AnimirajScore()
    {
        if (animiranjeScore)
		{
			timeOfAnimationScore += Time.deltaTime;

            if (timeOfAnimationScore > 0.5f)
            {
                timeOfAnimationScore = 0;
                animiranjeScore = false;
                textScore.fontSize = 40;
            }
            else
            {
                // The scale follows half a sine wave: 1 at t = 0, about 1.5 at t = 0.25, then back
                // to about 1 at t = 0.5.
                float scaleFactor = 1 + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);

                textScore.fontSize = (int)(scaleFactor * SCORE_VELICINA_FONTA);
            }
       }
    }

    /// <summary>
    /// In relaxed mode (value 1) the label shows stringRELAXED and no time is consumed. Otherwise
    /// the remaining time counts down each frame.
    /// </summary>
    public void SmanjujVreme()
    {
        if(currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = stringRELAXED;
        }
        else
        {
		    // The countdown stops as soon as LevelCompleted reports every sequence found.
		    if(!LevelCompleted())
            {
                currentPlayerFloatPreostaloVreme -= Time.deltaTime;
                // The float keeps sub-second precision across frames, while the truncated int
                // feeds the display and the save file.
                currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;

                int currentPlayerPreostaloVremeInMinutes = currentPlayerPreostaloVreme / 60;
                int currentPlayerPreostaloVremeInSeconds = currentPlayerPreostaloVreme % 60;

                // Splits minutes and seconds into two digits each. Example: 125 seconds gives 2
                // minutes and 5 seconds, shown as 02:05. Minutes above 99 would produce three
                // minute digits.
                int zvpvs = currentPlayerPreostaloVremeInSeconds%10;
                int zvppvs = currentPlayerPreostaloVremeInSeconds/10;
                int zvpm = currentPlayerPreostaloVremeInMinutes%10;
                int zvppm = currentPlayerPreostaloVremeInMinutes/10;

                textTime.text = stringTimeDveTacke + Convert.ToString(zvppm) + Convert.ToString(zvpm) + ":" + Convert.ToString(zvppvs) + Convert.ToString(zvpvs);
            }
        }
    }

    /// <summary>
    /// Returns true only when every flag in nadjenNizElemenataKojiSeTraze is set. With zero
    /// sequences it returns true.
    /// </summary>
    public bool LevelCompleted()
    {
            bool ret = true;

            for (int i = 0; i < BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE; i++)
			{
				if (nadjenNizElemenataKojiSeTraze[i] == false)
				{
					ret = false;
				}
			}

            return ret;
        }

    /// <summary>
    /// Fills the target positions for the grid: X grows with the column and Y drops with the row,
    /// so row 0 is at the top. Cell index kol + vrsta * BROJ_KOLONA matches the flat index used
    /// elsewhere.
    /// </summary>
    public void PreracunajPozicijeElemenata()
    {
        for (int kol = 0; kol < BROJ_KOLONA; kol++)
        {
            for (int vrsta = 0; vrsta < BROJ_REDOVA; vrsta++)
            {
                krajnjaPozicijaXMatricaElemenata[kol + vrsta * BROJ_KOLONA] = KOORDINATA_X_NULTOG_ELEMENTA_MATRICE + kol * SIRINA_POLJA;
                krajnjaPozicijaYMatricaElemenata[kol + vrsta * BROJ_KOLONA] = KOORDINATA_Y_NULTOG_ELEMENTA_MATRICE - vrsta * VISINA_POLJA;
            }
        }

        // Each target sequence occupies MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE slots laid out left to
        // right, and successive sequences are stacked downward.
        for (int nizovi = 0; nizovi < BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE; nizovi++)
        {
            for (int elementi = 0; elementi < MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE; elementi++)
            {
                krajnjaPozicijaXTrazeniNizElemenata[nizovi * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + elementi] = KOORDINATA_X_NULTOG_NIZA_TRAZENIH_ELEMENATA + elementi * RASTOJANJE_SUSEDNIH_ELEMENATA_NIZA_TRAZENIH_ELEMENATA;
                krajnjaPozicijaYTrazeniNizElemenata[nizovi * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE + elementi] = KOORDINATA_Y_NULTOG_NIZA_TRAZENIH_ELEMENATA - nizovi * RASTOJANJE_SUSEDNIH_NIZOVA_TRAZENIH_ELEMENATA; ;
            }
        }
    }

    /// <summary>
    /// Copies each cell's sprite from the template list, so it must run after
    /// vrstaElementaMatricaElemenata is filled.
    /// </summary>
    public void PostaviElementeNaPreracunatimPozicijama()
    {
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
            // Element types are 1-based: type t uses template t - 1, so a type of 0 would index
            // outside the list.
            miniGameMatricaElemenata[i].GetComponent<SpriteRenderer>().sprite = (mustraMiniGameElementi[vrstaElementaMatricaElemenata[i] - 1].GetComponent<SpriteRenderer>()).sprite;
        }

        for (int i = 0; i < BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE * MAX_BROJ_ELEMENATA_KOJI_SE_TRAZE; i++)
        {
            // Only slots holding an element get a sprite and the crossed-out overlay; empty slots
            // keep whatever sprite they had.
            if (postojiElementUNizuTrazeniNizElemenata[i])
            {
                miniGameTrazeniNizElemenata[i].GetComponent<SpriteRenderer>().sprite = (mustraMiniGameElementi[vrstaElementaUTrazeniNizElemenata[i] - 1].GetComponent<SpriteRenderer>()).sprite;
                miniGamePrecrtanNizElemenata[i].GetComponent<SpriteRenderer>().sprite = (mustraMiniGamePrecrtan.GetComponent<SpriteRenderer>()).sprite;
            }
        }
    }

    /// <summary>
    /// Starts a floating points label for slot index at the given local position. It also adds
    /// points to the score and triggers the score pulse. The index must be below BROJ_ELEMENATA,
    /// because AnimirajPoene only scans that range.
    /// </summary>
    public void PostaviParametreZaPocetakAnimacijePoena(int index, float koorX, float koorY)
    {
            animiranjePoena = true;
            timeOfAnimationPoeni[index] = 0;
            animacijaUTokuPoeni[index] = true;
            prikazPoena[index].SetActive(true);

            // The score always rises by this fixed constant per call.
            int poenZaDodati = VREME_KOJE_SKIDAMO_ZA_JEDNU_SEKUNDU;

            currentPlayerBrojPoena += poenZaDodati;

            PostaviParametreZaPocetakAnimacijeScore();
            textScore.text = Convert.ToString(currentPlayerBrojPoena);
            LokalizujPrikazTextScore(currentPlayerBrojPoena);

            pocetnaPozicijaXPoen[index] = koorX;
            pocetnaPozicijaYPoen[index] = koorY;
            // The label is set to rise 20 units over its animation.
            krajnjaPozicijaYPoen[index] = pocetnaPozicijaYPoen[index] + 20;

            prikazPoena[index].transform.localPosition = new Vector3(pocetnaPozicijaXPoen[index], pocetnaPozicijaYPoen[index], 1);
    }

    /// <summary>
    /// Advances every running points label over 1 second, moving it linearly upward and fading it
    /// out. A finished label is hidden and its slot is reset.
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
                    // Example: at t = 0.5 the label is 10 units above its start with alpha 0.5.
                    trenutnaPozicijaYPoen[i] = pocetnaPozicijaYPoen[i] + (krajnjaPozicijaYPoen[i] - pocetnaPozicijaYPoen[i]) * timeOfAnimationPoeni[i] / 1;
                    float alpha = 1 - timeOfAnimationPoeni[i] / 1;
                    if (alpha < 0) alpha = 0;

                    prikazPoena[i].transform.localPosition = new Vector3(pocetnaPozicijaXPoen[i], trenutnaPozicijaYPoen[i], 1);
                    (prikazPoena[i].GetComponent<Renderer>()).material.color = new Color(1f, 1f, 1f, alpha);
                }
		    }
	    }

        // The flag is recomputed from the slots, so it stays true while any label is still
        // running.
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
    /// Reads the active player's record and rebuilds it field by field at fixed character offsets.
    /// It then writes the whole string back. When levelZavrsen is 1, the fields for in-progress
    /// play are zeroed and best-of values are raised; any other value stores the current game
    /// state.
    /// </summary>
    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
    {
        int temp = levelZavrsen;

        string podaci;

        // The first two characters are always replaced by this literal, whatever the file held.
        string currentPlayerNameEncodedInASCCI = "A2";

        docpath = Application.persistentDataPath;
        // Every offset below assumes the file is at least 3000 characters long. A shorter file
        // makes the string indexer throw.
        podaci = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        for (int i = 2; i < 20; i++)
        {
            currentPlayerNameEncodedInASCCI += podaci[i];
        }

        int temp16, temp16p2, temp16p4, temp16p4l2, temp16p7, temp16p9, temp16p11;

        int broj = brojLevela;
        temp16 = broj / 100;
        broj = broj % 100;
        temp16p2 = broj / 10;
        broj = broj % 10;
        temp16p4 = broj;

        // On completion, characters 20 to 22 keep the larger of the stored three-digit level and
        // brojLevela.
        if (temp == 1)
        {
            int proverex;
            // Each stored digit is read by subtracting 48, the code of '0'.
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
        temp16 = broj / 100;
        broj = broj % 100;
        temp16p2 = broj / 10;
        broj = broj % 10;
        temp16p4 = broj;
        // Characters 23 to 25 hold the current level while playing, or 000 after completion.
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

        // The score is written as seven digits, so it stays fixed-width only up to 9,999,999.
        broj = currentPlayerBrojPoena;

        temp16 = broj / 1000000;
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

        // The time field is four digits in MMSS form. After completion it holds the full
        // timed-mode length instead of what remains.
        if (temp == 1)
        {
            broj = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        }
        else
        {
            broj = currentPlayerPreostaloVreme;
        }

        // Example: 125 seconds gives seconds 5 and minutes 2, written as 0205.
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

        // The mode is written as a single character, which holds only for values 0 to 9.
        broj = currentPlayerTimedRelaxedMode;
        currentPlayerNameEncodedInASCCI += Convert.ToString(broj);

        // Characters 38 to 40 are copied unchanged, then the current level fills 41 to 43.
        currentPlayerNameEncodedInASCCI += podaci[38];
        currentPlayerNameEncodedInASCCI += podaci[39];
        currentPlayerNameEncodedInASCCI += podaci[40];

        broj = brojLevela;
        temp16 = broj / 100;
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

        for (int i = 100; i < 300; i++)
        {
            currentPlayerNameEncodedInASCCI += podaci[i];
        }

        // One star digit per level starts at offset 300. For the current level, a completed run
        // keeps whichever count is higher.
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

        // The copy resumes at 420, so offsets stay aligned only when UKUPAN_BROJ_NIVOA is 120.
        for (int i = 420; i < 1000; i++)
        {
            currentPlayerNameEncodedInASCCI += podaci[i];
        }

        // Each level has a 10-character record from offset 1000. On completion, a higher score
        // replaces it with seven score digits followed by 000.
        for (int i = 0; i < UKUPAN_BROJ_NIVOA; i++)
        {
            if (i == brojLevela - 1)
            {
                if (temp == 1)
                {
                    int proveraBroj;
                    proveraBroj = 1000000 * (podaci[1000 + 10 * i] - 48) + 100000 * (podaci[1000 + 10 * i + 1] - 48) + 10000 * (podaci[1000 + 10 * i + 2] - 48) + 1000 * (podaci[1000 + 10 * i + 3] - 48) + 100 * (podaci[1000 + 10 * i + 4] - 48) + 10 * (podaci[1000 + 10 * i + 5] - 48) + 1 * (podaci[1000 + 10 * i + 6] - 48);

                    if (currentPlayerBrojPoena > proveraBroj)
                    {
                        broj = currentPlayerBrojPoena;

                        temp16 = broj / 1000000;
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

        // As with the stars, resuming at 2200 keeps alignment only for 120 levels of 10
        // characters.
        for (int i = 2200; i < 3000; i++)
        {
            currentPlayerNameEncodedInASCCI += podaci[i];
        }

        // From offset 3000 each grid cell's type is stored as two digits, or 00 after completion.
        for (int i = 0; i < BROJ_ELEMENATA; i++)
        {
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
        // This pads the grid block with '0' up to offset 3200.
        for (int i = 3000 + 2 * BROJ_ELEMENATA; i < 3200; i++)
        {
            currentPlayerNameEncodedInASCCI += '0';
        }

        char tempBoolOd0do1;

        // Each sequence takes five characters: start column, start row, direction, length and a
        // found flag. The values must be single digits to keep that width.
        for (int i = 0; i < BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE; i++)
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
        // Everything after the sequence block is copied unchanged to the end of the original text.
        for (int i = 3200 + 5 * BROJ_NIZOVA_ELEMENATA_KOJI_SE_TRAZE; i < podaci.Length; i++)
        {
            currentPlayerNameEncodedInASCCI += podaci[i];
        }

        // The rebuilt text replaces the file that was read, under the same name built from
        // activePlayerIndex.
        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", currentPlayerNameEncodedInASCCI);
    }
}
