/*
 * Animates what happens after an item is scored: a points popup flies from the item's stored
 * position to a fixed corner, a trail of fading star sprites drops behind it, and the score text
 * pulses once the points are added. It also keeps a countdown clock and a butterfly that crosses
 * the screen from time to time. Each visual exists twice, as a main object and a copy at a hidden
 * location, shifted by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and down by
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, and every move is applied to both.
 * PostaviParametreZaPocetakAnimacijePoena starts a popup, AnimirajPoene moves it and spawns stars,
 * AnimirajZvezdicePoena fades the stars, and AnimirajScore runs the pulse; each of these advances
 * by Time.deltaTime. The reset method returns all of this shared per-item and per-star state to
 * its starting values.
 */
using UnityEngine;
using System;
using UnityEngine.UI;


public partial class Level18 : MonoBehaviour 
{
	
	/// <summary>
	/// Starts the points animation for item i and launches the first star of its trail. The popup's
	/// path is later read from aktuelnaPozicijaXPoen[i] and aktuelnaPozicijaYPoen[i], so those must
	/// already hold the start position.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacijePoena(int i)
	{
		animiranjePoena = true;
		animiranjeZvezdicaPoen = true;
		
		animacijaUTokuPoeni[i] = true;
		timeOfAnimationPoeni[i] = 0;
		
		// Scales are set before the objects are activated, so the first visible frame already
		// shows the right size for the current zoom.
		prikazPoena[i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
		prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		
		prikazPoena[i].SetActive(true);
		prikazPoenaSkrivenaLokacija[i].SetActive(true);
			
		// Each item owns a block of star slots that starts at MAX_BROJ_ZVEZDICA_PO_POENU*i; offset
		// 0 of that block is used here and AnimirajPoene fills the later offsets.
		animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = true;
		timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = 0;
		
		//da bi se zvezdice ispustale iza ekrana - slike
		timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0.0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN)+MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
		// Star counter and elapsed time restart at zero, so the next star AnimirajPoene spawns
		// goes in offset 1 of this item's block.
		timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
		indexRednogBrojaZvezdice[i] = 0;
		
		// Star scale falls in the range 0.3 to 0.6 and is multiplied by the zoom value when it is
		// applied.
		scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = 0.3f+UnityEngine.Random.Range(0.0f, 0.3f);
		
	    // The star lands within 20 units left or right of the popup and up to 20 units below it,
	    // never above.
	    aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = aktuelnaPozicijaXPoen[i] + UnityEngine.Random.Range(-20.0f, 20.0f);
        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = aktuelnaPozicijaYPoen [i] + UnityEngine.Random.Range(-20.0f, 0.0f);
		ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*i] = 1.0f;
	    prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i].SetActive(true);
	    prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i], 1);
		prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i].SetActive(true);
		// The hidden copy takes the same point, moved right by the camera offset and down by the
		// hidden background's end Y.
		prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		
		// The first star's scale is set only when i is a valid item index; the steps above index
		// with i without such a check.
		if(i < UKUPAN_BROJ_PREDMETA)
		{
			prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i], vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i], 1);
			prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i], vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i], 1);
		}
	}

    /// <summary>
    /// Adds to the score the points of every item whose points animation, or either of its two item
    /// animations, is still running. The flags are only read and are left unchanged.
    /// </summary>
    public void DodeliNedodeljenePoene()
    {
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // One item is counted once even when several of its three flags are set.
            if (animacijaUTokuPoeni[i] || animacija1UToku[i] || animacija2UToku[i])
            {
                currentPlayerBrojPoena += brojPoenaPredmeta[i];
            }
        }
    }
	
	/// <summary>
	/// Advances every active points popup by one frame. It moves the popup along a straight line
	/// toward the corner, drops stars behind it at random intervals, and adds the item's points
	/// when the popup's time runs out. At the end it sets animiranjePoena again from the per-item
	/// flags.
	/// </summary>
	public void AnimirajPoene()
	{
		// The first loop covers the items in the main picture, indices below
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; the second loop covers the rest
		// with the same steps.
		for(int i=0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			if (animacijaUTokuPoeni[i] == true)
			{
				// A running popup is drawn at sorting order 100, above idle popups, which keep
				// their own index as order.
				prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
				prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder= 100;
			}
			else
			{
				prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
				prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = i;
			}
						
			if (animacijaUTokuPoeni[i] == true)
			{		
				timeOfAnimationPoeni[i] += Time.deltaTime;
				timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;
				// The test is strictly greater, so the frame where the time equals the duration
				// still draws the popup at the corner.
				if(timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
				{
					timeOfAnimationPoeni[i] = 0;
					animacijaUTokuPoeni[i] = false;
								
					prikazPoena[i].SetActive(false);
					prikazPoenaSkrivenaLokacija[i].SetActive(false);
					
					// Points are added only here, when the flight ends, and not when the animation
					// starts.
					currentPlayerBrojPoena += brojPoenaPredmeta[i];
					
					textScore.text = Convert.ToString(currentPlayerBrojPoena);
					// The plain number is written first, then LokalizujPrikazTextScore is given
					// the same value for the localized display.
					LokalizujPrikazTextScore(currentPlayerBrojPoena);
					
					// A pulse already in progress is not restarted, so several items finishing
					// close together give one pulse.
					if(animiranjeScore == false)
						PostaviParametreZaPocetakAnimacijeScore();
				}
				else
				{
					// Fixed corner target in local coordinates that every popup flies toward.
					float boundaryLevoPoeni = -647f;
					float boundaryGornjiPoeni = 534f;
								
					float x1Poeni = aktuelnaPozicijaXPoen[i];
					float y1Poeni = aktuelnaPozicijaYPoen[i];

								
					// Linear interpolation from the stored start by the fraction of time passed.
					// For example, x1 = 153 at half the duration gives 153 + (-647 - 153) * 0.5 =
					// -247. The start itself is never updated, so the path does not depend on
					// frame rate.
					float x2Poeni = x1Poeni + (boundaryLevoPoeni - x1Poeni)*(timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
					float y2Poeni = y1Poeni + (boundaryGornjiPoeni - y1Poeni)*(timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
								
					prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
					prikazPoena[i].transform.localPosition = new Vector3(x2Poeni, y2Poeni, 1);
								
					prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
					prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(x2Poeni + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, y2Poeni - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
					
					// A star drops once the time since the last drop reaches the random delay; the
					// timer then restarts and a new delay is drawn.
					if(timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
					{
						timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
						timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0.0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN)+MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
						// The counter goes up before the check, so the slots filled here are
						// offsets 1 and up; offset 0 was filled at start.
						indexRednogBrojaZvezdice[i]++;
					
						// At most offsets 1 to 49 are used, so an item spawns no more than 50
						// stars in all; the counter keeps rising after that but no slot is
						// written.
						if(indexRednogBrojaZvezdice[i] <= 49)
						{
							scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = 0.3f+ UnityEngine.Random.Range(0.0f, 0.3f);
							
							animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = true;
							
							aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = x2Poeni + UnityEngine.Random.Range(-20.0f, 20.0f);
                    		aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = y2Poeni + UnityEngine.Random.Range(-20.0f, 0.0f);
							ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = 1.0f;
							prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].SetActive(true);
							prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], 1);
							prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localScale =  new Vector3(vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], 1);
								
							prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].SetActive(true);
							prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
							prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localScale =  new Vector3(vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], 1);					
						}
					}
				}
			}
		}
		
		// Items outside the main picture, up to UKUPAN_BROJ_PREDMETA. The steps match the first
		// loop except for the main star's scale at spawn.
		for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (animacijaUTokuPoeni[i] == true)
			{
				prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
				prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder= 100;
			}
			else
			{
				prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
				prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = i;
			}
						
			if (animacijaUTokuPoeni[i] == true)
			{		
				timeOfAnimationPoeni[i] += Time.deltaTime;
				timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;
				if(timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
				{
					timeOfAnimationPoeni[i] = 0;
					animacijaUTokuPoeni[i] = false;
								
					prikazPoena[i].SetActive(false);
					prikazPoenaSkrivenaLokacija[i].SetActive(false);
					
					currentPlayerBrojPoena += brojPoenaPredmeta[i];
					
					textScore.text = Convert.ToString(currentPlayerBrojPoena);
					LokalizujPrikazTextScore(currentPlayerBrojPoena);
					
					if(animiranjeScore == false)
						PostaviParametreZaPocetakAnimacijeScore();
				}
				else
				{
					float boundaryLevoPoeni = -647f;
					float boundaryGornjiPoeni = 534f;
								
					float x1Poeni = aktuelnaPozicijaXPoen[i];
					float y1Poeni = aktuelnaPozicijaYPoen[i];

								
					float x2Poeni = x1Poeni + (boundaryLevoPoeni - x1Poeni)*(timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
					float y2Poeni = y1Poeni + (boundaryGornjiPoeni - y1Poeni)*(timeOfAnimationPoeni[i] / vremeAnimiranjaPoena[i]);
								
					prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
					prikazPoena[i].transform.localPosition = new Vector3(x2Poeni, y2Poeni, 1);
								
					prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
					prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(x2Poeni + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, y2Poeni - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
					
					if(timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
					{
						timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
						timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0.0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN)+MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
						indexRednogBrojaZvezdice[i]++;
					
						if(indexRednogBrojaZvezdice[i] <= 49)
						{
							scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = 0.3f+UnityEngine.Random.Range(0.0f, 0.3f);
							
							animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = true;
							
							aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = x2Poeni + UnityEngine.Random.Range(-20.0f, 20.0f);
                    		aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = y2Poeni + UnityEngine.Random.Range(-20.0f, 0.0f);
							ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = 1.0f;
							prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].SetActive(true);
							prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], 1);
							// Here the main star is scaled by 1 instead of vrednostZumiranja;
							// AnimirajZvezdicePoena rewrites the scale with vrednostZumiranja on
							// its next run.
							prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localScale =  new Vector3(1*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], 1*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], 1);
							
							
							prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].SetActive(true);
							prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
							prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localScale =  new Vector3(vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], 1);					
						}
					}
				}
			}
		}
		
		// Cleared first, then set again if any item is still running, so it reads false only when
		// every popup has finished.
		animiranjePoena = false;
		for(int i=0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (animacijaUTokuPoeni[i] == true)
				animiranjePoena = true;
		}
	}
	
	/// <summary>
	/// Advances every active star by one frame. Each star fades out and sinks over 2 seconds and is
	/// then hidden. Star slots 0 to 2999 are walked, so the star arrays need at least 3000 entries.
	/// </summary>
	public void AnimirajZvezdicePoena()
	{
		// The range is split at 2250 into two loops whose bodies are the same.
		for(int i =0; i < 2250; i++)
		{
			if(animacijaUTokuZvezdicaPoen[i] == true)
			{
				timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
				// Two seconds is the star's lifetime; the same 2 is the divisor in the fade below.
				if(timeOfAnimationZvezdicaPoen[i] > 2)//2 sec
				{
					timeOfAnimationZvezdicaPoen[i] = 0;
					animacijaUTokuZvezdicaPoen[i] = false;
								
					prikazZvezdicaPoen[i].SetActive(false);
					prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
					
					// Alpha is put back to 1 so a slot that is reused starts fully opaque.
					ZVEZDICA_POEN_ALPHA[i] = 1.0f;
				}
				else
				{
					// Fade is linear. For example, t = 0.5 s gives alpha 1 - 0.5 / 2 = 0.75. The
					// clamp keeps alpha at or above 0.
					ZVEZDICA_POEN_ALPHA[i] = (1.0f - timeOfAnimationZvezdicaPoen[i]/2.0f);
					if(ZVEZDICA_POEN_ALPHA[i] < 0.0f)
						ZVEZDICA_POEN_ALPHA[i] = 0.0f;
					
					float x1Zvezdica = aktuelnaPozicijaXZvezdicaPoen[i];
					// The star sinks 10 units per second from its spawn point; at t = 0.5 s it is
					// 5 units lower.
					float y1Zvezdica = aktuelnaPozicijaYZvezdicaPoen[i] - 10 * timeOfAnimationZvezdicaPoen[i];
					
					prikazZvezdicaPoen[i].transform.localPosition = new Vector3(x1Zvezdica, y1Zvezdica, 1);
					prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[i], vrednostZumiranja*scaleZvezdicaPoen[i], 1);
					// Alpha is applied through the renderer's material color, with RGB held at
					// white.
					prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);
					
					prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(x1Zvezdica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, y1Zvezdica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
					prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[i], 1);
					prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);
				}
			}
		}
		
		// Remaining star slots 2250 to 2999, handled exactly as above.
		for(int i =2250; i < 3000; i++)
		{
			if(animacijaUTokuZvezdicaPoen[i] == true)
			{
				timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
				if(timeOfAnimationZvezdicaPoen[i] > 2)//2 sec
				{
					timeOfAnimationZvezdicaPoen[i] = 0;
					animacijaUTokuZvezdicaPoen[i] = false;
								
					prikazZvezdicaPoen[i].SetActive(false);
					prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
					
					ZVEZDICA_POEN_ALPHA[i] = 1.0f;
				}
				else
				{
					ZVEZDICA_POEN_ALPHA[i] = (1.0f - timeOfAnimationZvezdicaPoen[i]/2.0f);
					if(ZVEZDICA_POEN_ALPHA[i] < 0.0f)
						ZVEZDICA_POEN_ALPHA[i] = 0.0f;
					
					float x1Zvezdica = aktuelnaPozicijaXZvezdicaPoen[i];
					float y1Zvezdica = aktuelnaPozicijaYZvezdicaPoen[i] - 10 * timeOfAnimationZvezdicaPoen[i];
					
					prikazZvezdicaPoen[i].transform.localPosition = new Vector3(x1Zvezdica, y1Zvezdica, 1);
					prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[i], vrednostZumiranja*scaleZvezdicaPoen[i], 1);
					prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);
					
					prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(x1Zvezdica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, y1Zvezdica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
					prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[i], 1);
					prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);
				}
			}
		}
		
		// Set again from the per-star flags, so it stays true while any one of the 3000 stars is
		// active.
		animiranjeZvezdicaPoen = false;
		for(int i=0; i < 3000; i++)
		{
			if (animacijaUTokuZvezdicaPoen[i] == true)
				animiranjeZvezdicaPoen = true;
		}
	}
	
	//Zove se svaki put kada pritisnemo igra opet ( jer se mora postaviti cela scena na polazni polozaj )
	//Prekidanje animacije nadjenog predmeta
	public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
	{
		//animacija predmeta 1 i drugog dela animacije predmeta ( zadnje nadjeni predmeti )
		animiranjeNadjenogPredmeta = false;
		// Stops the two item animations and puts each item back to the base zoom scale.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{	
			animacija1UToku[i] = false;
			animacija2UToku[i] = false;
					
			timeOfAnimation1[i] = 0;
			timeOfAnimation2[i] = 0;
					
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}
				
		//animacije poena
		animiranjePoena = false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{			
			animacijaUTokuPoeni[i] = false;
			timeOfAnimationPoeni[i] = 0;
					
			// Popups are left active at base scale and not hidden; only their timers and flags are
			// cleared.
			prikazPoena[i].SetActive(true);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			
			prikazPoenaSkrivenaLokacija[i].SetActive(true);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}
				
				//animacije zvezdica poena
				
		animiranjeZvezdicaPoen = false;
		// Every one of the 3000 star slots is stopped and set active at base scale. Alpha values
		// and material colors are not touched here.
		for (int i = 0; i < 3000; i++)
		{
			timeOfAnimationZvezdicaPoen[i] = 0;
			animacijaUTokuZvezdicaPoen[i] = false;
			
			prikazZvezdicaPoen[i].SetActive(true);
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
						
			prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(true);
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);			
		}
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
			// The zero delay does not last, because PostaviParametreZaPocetakAnimacijePoena draws
			// a fresh random delay when the next popup starts.
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0;
			indexRednogBrojaZvezdice[i] = 0;
		}

	   //scorr
		animiranjeScore = false;
		timeOfAnimationScore = 0;
		// Clears the popup flags and timers a second time and sets the font size to the base 40 on
		// each pass.
		for(int i=0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			animacijaUTokuPoeni[i] = false;
			timeOfAnimationPoeni[i] = 0;
			
			textScore.fontSize = 40;
		}
	}
	
	/// <summary>
	/// Starts the score pulse from time 0; AnimirajScore plays it and ends it after 0.5 s.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacijeScore()
	{	
		animiranjeScore = true;
		timeOfAnimationScore = 0;
	}
	
	/// <summary>
	/// Plays the score pulse over 0.5 s by scaling the font size with a half sine wave from the
	/// base size of 40.
	/// </summary>
	public void AnimirajScore()
	{
		if(animiranjeScore == true)
		{
			timeOfAnimationScore += Time.deltaTime;
			if(timeOfAnimationScore > 0.5f)
			{
				timeOfAnimationScore = 0;
				animiranjeScore = false;
				textScore.fontSize = 40;
			}
			else
			{
				// Using 3.14 for pi, t = 0.25 gives sin(1.57), about 1, so the factor is 1.5 and
				// the font size is 60. Near t = 0.5 the factor falls back to about 1.
				float zumiranje = 1 + 0.5f*Mathf.Sin(3.14f*timeOfAnimationScore/0.5f);
				textScore.fontSize = (int)(zumiranje*40);//40 pri skali 1
			}
		}
	}
	
	/// <summary>
	/// Updates the clock text. In relaxed mode (value 1) it shows stringRELAXED, and the time is
	/// not reduced. Otherwise, until LevelCompleted reports true, it subtracts the frame time and
	/// shows the rest as MM:SS after stringTimeDveTacke.
	/// </summary>
	public void SmanjujVreme()
	{
		if(currentPlayerTimedRelaxedMode == 1)//Opusteni mod
		{
			textTime.text = stringRELAXED;
		}
		else if(LevelCompleted() == false)
		{
			currentPlayerFloatPreostaloVreme -= Time.deltaTime;
			
			// The float keeps the fractions of a second; the int cast truncates, so 125.9 s is
			// shown as 125.
			currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;

			// casovikSekundi holds whole minutes and casovikMinuti the leftover seconds. For
			// example, 125 gives 2 and 5, and the digit split below turns them into 0, 2 and 0, 5.
			int casovikSekundi = currentPlayerPreostaloVreme/60;
			int casovikMinuti = currentPlayerPreostaloVreme%60;
			int seksekundi = casovikMinuti%10;
			int secsekundi = casovikMinuti/10;
			int sekminuti = casovikSekundi%10;
			int minsekundi = casovikSekundi/10;
			// Built as prefix + two minute digits + ":" + two second digits, so 125 s reads 02:05.
			textTime.text = stringTimeDveTacke + Convert.ToString(minsekundi) + Convert.ToString(sekminuti) + ":" + Convert.ToString(secsekundi) + Convert.ToString(seksekundi);
		}
	}
	
	/// <summary>
	/// Sets up one butterfly crossing. It resets both timers, scales the sprite by the zoom, and
	/// picks at random either the right-to-left sprite (sequence number 1) or the blue
	/// left-to-right sprite (sequence number 2). The sprite runs between x = 1300 and x = -1300.
	/// </summary>
	public void  PostaviPocetneVrednostiZaZanimacijuLeptir()
	{
		// randomBroj is in [0, 100), so the left-flying butterfly is chosen with a chance of
		// 50 percent.
		int randomBroj = UnityEngine.Random.Range(0, 100);//[0, 100)

		zanimacijaUTokuLeptir = true;
		timeOfAnimationZanimacijeLeptir = 0;
		protekloVremeOdPrethodneZanimacijeLeptir = 0;
		// Scale is fixed at setup from the current zoom, so a zoom change during the flight does
		// not reach it here.
		scaleLeptir = SCALE_NORMAL_LEPTIR*vrednostZumiranja;
		// The two conditions split the range into exclusive halves, so exactly one branch runs.
		if(randomBroj < 50)//LEVO
		{
			redniBrojZanimacijeLeptir = 1;
			protekloVremeNakonPromeneSmeraLeptira = 0;
			
			pocetnaPozicijaXZanimacijeLeptir = 1300f;
			pocetnaPozicijaYZanimacijeLeptir = 0;

			trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir;
			trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir;

			krajnjaPozicijaXZanimacijeLeptir = -1300f;
			krajnjaPozicijaYZanimacijeLeptir = 0;

			zanimacijaLeptir.SetActive(true);
			zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);	
			zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
		}
		if(randomBroj >= 50)//DESNO
		{
			redniBrojZanimacijeLeptir = 2;
			protekloVremeNakonPromeneSmeraLeptira = 0;
		
			pocetnaPozicijaXZanimacijeLeptir = -1300f;
			pocetnaPozicijaYZanimacijeLeptir = 0;

			trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir;
			trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir;

			// This branch sets no end Y, so krajnjaPozicijaYZanimacijeLeptir keeps the value it
			// had before.
			krajnjaPozicijaXZanimacijeLeptir = 1300f;

			zanimacijaLeptirBlue.SetActive(true);
			zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
			zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
		}
	}
	
	/// <summary>
	/// Counts time between butterflies and starts a new crossing once the interval
	/// vremeNakonKogaSePojavljujeZanimacijaLeptir is reached.
	/// </summary>
	public void PuniZanimacijuLeptir()
	{
		protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;
		// The start method resets the elapsed time to 0, so the next crossing waits a full
		// interval again.
		if(protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir)
		{
			PostaviPocetneVrednostiZaZanimacijuLeptir();
			zanimacijaUTokuLeptir = true;
		}
	}
}
