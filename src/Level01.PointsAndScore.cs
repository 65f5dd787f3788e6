/*
 * Drives the per-frame score effects of the level: flying point labels, the falling star trail
 * each label leaves, the score text pulse, the countdown clock and the butterfly interlude. A
 * point flight starts in PostaviParametreZaPocetakAnimacijePoena, which also drops the first star.
 * AnimirajPoene then moves each active label and spawns further stars into that item's block of
 * star slots, while AnimirajZvezdicePoena fades and lowers every active star. When a label lands,
 * its item's points are added to currentPlayerBrojPoena and the score pulse starts, which
 * AnimirajScore plays out. Every label and star exists twice, as a main copy and as a copy shifted
 * by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, and the two
 * are moved in step.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

using UnityEngine.UI;


public partial class Level01 : MonoBehaviour 
{
	/// <summary>
	/// Starts the point-label flight for item i and seeds its star trail; i indexes the per-item
	/// arrays, and its stars occupy slots from MAX_BROJ_ZVEZDICA_PO_POENU * i upward. The global
	/// flags raised here are recomputed from the per-item flags at the end of each AnimirajPoene
	/// and AnimirajZvezdicePoena call.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacijePoena(int i)
	{
		animiranjePoena  = true;
		animiranjeZvezdicaPoen = true;						// da animiranju zvezdica poen javis da cas krece
		
		animacijaUTokuPoeni[i] = true;
		// Resetting the timer to 0 restarts the flight from the label's stored start position,
		// even if a flight for this item was already running.
		timeOfAnimationPoeni[i] = 0;
		
		// Both copies are rescaled before being shown, so they appear at the current zoom rather
		// than at any scale left from an earlier run.
		prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		
		prikazPoena[i].SetActive(true);
		prikazPoenaSkrivenaLokacija[i].SetActive(true);
		
		// The first star takes slot 0 of this item's block; AnimirajPoene increments
		// indexRednogBrojaZvezdice before each later spawn, so spawned stars fill slots 1 onward.
		animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = true;
		timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0;
		// The delay until the next star is a random amount from 0 up to
		// DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN added to the minimum pause, so stars drop at
		// uneven intervals no shorter than the minimum.
		timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
		timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0;
		indexRednogBrojaZvezdice[i] = 0;
		// The star's scale factor lies between 0.3 and 0.6; it is multiplied by the zoom value
		// wherever it is applied to a transform.
		scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.3f + Random.Range(0,0.3f);
		// Jitter: x lands up to 20 units on either side of the label, y only 0 to 20 units below
		// it, so stars start level with or under the label.
		aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = aktuelnaPozicijaXPoen[i] + Random.Range(-20f,20f);
		aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = aktuelnaPozicijaYPoen[i] + Random.Range(-20f,0f);
		ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1;
		
		prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
		prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1); 	

		prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
		// The hidden-location copy sits at the same point shifted right by
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,
		// the offset used for every label and star in this file.
		prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1); 

		
		// The first star's scale is set here only when i is below UKUPAN_BROJ_PREDMETA; otherwise
		// it keeps its previous transform scale until AnimirajZvezdicePoena rescales it on that
		// star's next frame.
		if (i < UKUPAN_BROJ_PREDMETA)
		{
			prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1);
			prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU *i], vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU *i], 1);
		}
		

	}

	/// <summary>
	/// Adds to the score the points of every item whose label flight or either found-item animation
	/// (animacija1UToku, animacija2UToku) is still running. Points are normally credited only when
	/// a flight ends in AnimirajPoene, so this banks items whose animations have not finished yet.
	/// It reads the flags but leaves them set. Example: items 2 and 5 still flying, worth 100 and
	/// 250 points, raise the score by 350.
	/// </summary>
	public void DodeliNedodeljenePoene()
	{
		for (int index=0; index < UKUPAN_BROJ_PREDMETA; index++)
		{
			if (animacijaUTokuPoeni[index] || animacija1UToku[index] || animacija2UToku[index])
			{
				currentPlayerBrojPoena += brojPoenaPredmeta[index];
			}
		}
	}
	
	/// <summary>
	/// Advances every active point label by one frame. Items are walked in two index ranges, those
	/// in the main picture first and the rest up to UKUPAN_BROJ_PREDMETA second, with the same
	/// steps in each. A label moves in a straight line from its stored position to the fixed target
	/// (-647, 534) over vremeAnimiranjaPoena seconds; on arrival it is hidden and its points are
	/// banked.
	/// </summary>
	public void AnimirajPoene()
	{
		for(int indexPoena = 0; indexPoena < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; indexPoena++)
		{
			if (animacijaUTokuPoeni[indexPoena])
			{
				// A label in flight gets sorting order 100 and a resting one its own index, so a
				// flying label draws over the labels whose index is below 100.
				prikazPoena[indexPoena].GetComponent<Renderer>().sortingOrder = 100;
				prikazPoenaSkrivenaLokacija[indexPoena].GetComponent<Renderer>().sortingOrder = 100;
			}
			else
			{
				prikazPoena[indexPoena].GetComponent<Renderer>().sortingOrder = indexPoena;
				prikazPoenaSkrivenaLokacija[indexPoena].GetComponent<Renderer>().sortingOrder = indexPoena;
			}

			if (animacijaUTokuPoeni[indexPoena])
			{
				// Both clocks advance by the frame time: the flight clock sets the position and
				// the star clock decides when the next star drops.
				timeOfAnimationPoeni[indexPoena] += Time.deltaTime;
				timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[indexPoena] += Time.deltaTime;
				
				// The test is strictly greater, so a frame where the clock exactly equals the
				// duration still draws the label at the target.
				if (timeOfAnimationPoeni[indexPoena] > vremeAnimiranjaPoena[indexPoena])
				{
					timeOfAnimationPoeni[indexPoena] = 0;
					animacijaUTokuPoeni[indexPoena] = false;
					prikazPoena[indexPoena].SetActive(false);
					prikazPoenaSkrivenaLokacija[indexPoena].SetActive(false);
					
					// Points are credited here, once per completed flight, and the new total is
					// shown as plain text and then passed to LokalizujPrikazTextScore.
					currentPlayerBrojPoena += brojPoenaPredmeta[indexPoena];
					textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
					
					LokalizujPrikazTextScore(currentPlayerBrojPoena);
					
					// A pulse already playing is not restarted, so labels that land while it runs
					// do not lengthen it.
					if (animiranjeScore == false)
					{
						PostaviParametreZaPocetakAnimacijeScore();
					}
					
					// Skips the motion and star code, so a finished label is neither moved nor
					// given another star this frame.
					continue;
				}
				
				float labela1;
				float labela2;
				
				float tempX0;
				float tempDeltaX;
				float tempY0;
				float tempDeltaY;
				
				// aktuelnaPozicijaXPoen and aktuelnaPozicijaYPoen are only read in this file, so
				// they stay the flight's start point for every frame.
				tempX0 = aktuelnaPozicijaXPoen[indexPoena];
				tempDeltaX = -647 - aktuelnaPozicijaXPoen[indexPoena];

				tempY0 = aktuelnaPozicijaYPoen[indexPoena];
				tempDeltaY = (535-1) - aktuelnaPozicijaYPoen[indexPoena];  
				
				// Linear interpolation: position = start + (target - start) * elapsed / duration.
				// Example: start (100, 200), duration 1 s and elapsed 0.25 s give x = 100 +
				// (-747)(0.25) = -86.75 and y = 200 + 334(0.25) = 283.5.
				labela1 = tempX0 + tempDeltaX * (timeOfAnimationPoeni[indexPoena] / vremeAnimiranjaPoena[indexPoena]);
				labela2 = tempY0 + tempDeltaY * (timeOfAnimationPoeni[indexPoena] / vremeAnimiranjaPoena[indexPoena]);
				
				prikazPoena[indexPoena].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
				prikazPoena[indexPoena].transform.localPosition = new Vector3(labela1, labela2, 1); 
				
				prikazPoenaSkrivenaLokacija[indexPoena].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
				prikazPoenaSkrivenaLokacija[indexPoena].transform.localPosition = new Vector3(labela1 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, labela2 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1); 
				
				
				// A star drops once the time since the last one reaches the random delay drawn for
				// it; the clock then resets and the next delay is drawn straight away.
				if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[indexPoena] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[indexPoena])
				{
					timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[indexPoena] = 0;
					
					timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[indexPoena] = Random.Range(0, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
					// The counter is raised before the slot is used, so the new star goes to slot
					// MAX_BROJ_ZVEZDICA_PO_POENU * item + counter.
					indexRednogBrojaZvezdice[indexPoena]++;

					// Counts above 49 drop no more stars, so an item uses at most slots 0 to 49 of
					// its block. The counter still climbs after each elapsed delay.
					if (indexRednogBrojaZvezdice[indexPoena] > 49) //28.12.2016.
					{
						continue;	//28.12.2016.
					}
					
					scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]] = 0.3f + Random.Range(0,0.3f);
					
					animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]] = true;
					
					// The new star starts at the label's current interpolated point rather than at
					// its start, so the trail follows the flight path.
					aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*indexPoena + indexRednogBrojaZvezdice[indexPoena]] = labela1 + Random.Range(-20f,20f);
					aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*indexPoena + indexRednogBrojaZvezdice[indexPoena]] = labela2 + Random.Range(-20f,0f);
					
					ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]] = 1;
					
					
					prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]].SetActive(true);
					prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]], 1); 
					
					prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]], vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]], 1);
					
					prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]].SetActive(true);
					prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
					
					prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]], 1);
				
				}	//if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[indexPoena] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[indexPoena])
				
			}	//if (animacijaUTokuPoeni[indexPoena])
			
		}


		// Second range: items outside the main picture, up to UKUPAN_BROJ_PREDMETA, taking the
		// same flight, scoring and star steps as the first loop.
		for(int indexPoena = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; indexPoena < UKUPAN_BROJ_PREDMETA; indexPoena++)
		{
			if (animacijaUTokuPoeni[indexPoena])
			{
				prikazPoena[indexPoena].GetComponent<Renderer>().sortingOrder = 100;
				prikazPoenaSkrivenaLokacija[indexPoena].GetComponent<Renderer>().sortingOrder = 100;
			}
			else
			{
				prikazPoena[indexPoena].GetComponent<Renderer>().sortingOrder = indexPoena;
				prikazPoenaSkrivenaLokacija[indexPoena].GetComponent<Renderer>().sortingOrder = indexPoena;
			}
			
			if (animacijaUTokuPoeni[indexPoena])
			{
				timeOfAnimationPoeni[indexPoena] += Time.deltaTime;
				timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[indexPoena] += Time.deltaTime;
				
				if (timeOfAnimationPoeni[indexPoena] > vremeAnimiranjaPoena[indexPoena])
				{
					timeOfAnimationPoeni[indexPoena] = 0;
					animacijaUTokuPoeni[indexPoena] = false;
					prikazPoena[indexPoena].SetActive(false);
					prikazPoenaSkrivenaLokacija[indexPoena].SetActive(false);
					
					currentPlayerBrojPoena += brojPoenaPredmeta[indexPoena];
					textScore.text = System.Convert.ToString(currentPlayerBrojPoena);

					LokalizujPrikazTextScore(currentPlayerBrojPoena);
					
					if (animiranjeScore == false)
					{
						PostaviParametreZaPocetakAnimacijeScore();
					}
					
					continue;
				}
				
				float labela1;
				float labela2;
				
				float tempX0;
				float tempDeltaX;
				float tempY0;
				float tempDeltaY;
				
				tempX0 = aktuelnaPozicijaXPoen[indexPoena];
				tempDeltaX = -647 - aktuelnaPozicijaXPoen[indexPoena];
				
				tempY0 = aktuelnaPozicijaYPoen[indexPoena];
				tempDeltaY = (535-1) - aktuelnaPozicijaYPoen[indexPoena];  
				
				labela1 = tempX0 + tempDeltaX * (timeOfAnimationPoeni[indexPoena] / vremeAnimiranjaPoena[indexPoena]);
				labela2 = tempY0 + tempDeltaY * (timeOfAnimationPoeni[indexPoena] / vremeAnimiranjaPoena[indexPoena]);
				
				prikazPoena[indexPoena].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
				prikazPoena[indexPoena].transform.localPosition = new Vector3(labela1, labela2, 1); 
				
				prikazPoenaSkrivenaLokacija[indexPoena].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
				prikazPoenaSkrivenaLokacija[indexPoena].transform.localPosition = new Vector3(labela1 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, labela2 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1); 
				
				
				if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[indexPoena] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[indexPoena])
				{
					timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[indexPoena] = 0;
					
					timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[indexPoena] = Random.Range(0, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
					indexRednogBrojaZvezdice[indexPoena]++;
					
					if (indexRednogBrojaZvezdice[indexPoena] > 49) //28.12.2016.
					{
						continue;	//28.12.2016.
					}
					
					scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]] = 0.3f + Random.Range(0,0.3f);
					
					animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]] = true;
					
					aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*indexPoena + indexRednogBrojaZvezdice[indexPoena]] = labela1 + Random.Range(-20f,20f);
					aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*indexPoena + indexRednogBrojaZvezdice[indexPoena]] = labela2 + Random.Range(-20f,0f);
					
					ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]] = 1;
					
					
					prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]].SetActive(true);
					prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]], 1); 
					
					prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]].transform.localScale = new Vector3(1 * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]], 1 * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]], 1);
					
					prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]].SetActive(true);
					prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
					
					prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * indexPoena + indexRednogBrojaZvezdice[indexPoena]], 1);
					
				}	//if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[indexPoena] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[indexPoena])
				
			}	//if (animacijaUTokuPoeni[indexPoena])
			
		}


		// Recomputed from scratch as the OR of all per-item flight flags, so it turns false only
		// in the call where the last flight ends.
		animiranjePoena = false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			if (animacijaUTokuPoeni[i]) 
			{
				animiranjePoena = true;
			}
		}
	}
	

	/// <summary>
	/// Fades and lowers each active star for 2 seconds after it was spawned. The star arrays are
	/// walked over indices 0 to 2249 and then 2250 to 2999 with the same steps. Each active star
	/// moves down 10 units per second from its spawn point while its alpha falls linearly from 1 to
	/// 0; after 2 seconds it is hidden and its alpha is reset for reuse.
	/// </summary>
	public void AnimirajZvezdicePoena()
	{
		for (int i = 0; i < 2250; i ++)
		{
			if (animacijaUTokuZvezdicaPoen[i]) 
			{
				timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
				
				// The lifetime check runs before the fade, so the alpha formula below only sees
				// times of up to 2 seconds.
				if (timeOfAnimationZvezdicaPoen[i] > 2)
				{
					timeOfAnimationZvezdicaPoen[i] = 0;
					animacijaUTokuZvezdicaPoen[i] = false;
					prikazZvezdicaPoen[i].SetActive(false);
					prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
					
					// Alpha goes back to 1 so the slot starts opaque when a later spawn reuses it.
					ZVEZDICA_POEN_ALPHA[i] = 1;
					continue;
				}
				
				// Example: at 0.5 s the alpha is 1 - 0.25 = 0.75, and the star sits 5 units below
				// its spawn y.
				ZVEZDICA_POEN_ALPHA[i] = 1 - timeOfAnimationZvezdicaPoen[i] / 2;
				
				if (ZVEZDICA_POEN_ALPHA[i] < 0 )
				{
					ZVEZDICA_POEN_ALPHA[i] = 0;
				}
				
				float labela1;
				float labela2;
				
				labela1 = aktuelnaPozicijaXZvezdicaPoen[i];
				// The position is rebuilt from the stored spawn point plus the elapsed time, not
				// from the previous frame's transform, so uneven frame times add no drift.
				labela2 = aktuelnaPozicijaYZvezdicaPoen[i] - 10 * timeOfAnimationZvezdicaPoen[i];
				
				prikazZvezdicaPoen[i].transform.localPosition = new Vector3(labela1, labela2, 1); 
				prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[i], vrednostZumiranja*scaleZvezdicaPoen[i], 1);
				
				// The tint is white with only alpha varying, so the sprite keeps its own colours
				// while fading. Renderer.material gives each renderer its own material instance,
				// so fading one star leaves the others alone.
				prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, ZVEZDICA_POEN_ALPHA[i]);
				
				
				prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(labela1 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, labela2 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1); 
				prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[i], 1);
				
				prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, ZVEZDICA_POEN_ALPHA[i]);
				
			}	//if (animacijaUTokuZvezdicaPoen[i]) 
			
		}
		
		for (int i = 2250; i < 3000; i ++)
		{
			if (animacijaUTokuZvezdicaPoen[i]) 
			{
				timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
				
				if (timeOfAnimationZvezdicaPoen[i] > 2)
				{
					timeOfAnimationZvezdicaPoen[i] = 0;
					animacijaUTokuZvezdicaPoen[i] = false;
					prikazZvezdicaPoen[i].SetActive(false);
					prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
					
					ZVEZDICA_POEN_ALPHA[i] = 1;
					continue;
				}
				
				ZVEZDICA_POEN_ALPHA[i] = 1 - timeOfAnimationZvezdicaPoen[i] / 2;
				
				if (ZVEZDICA_POEN_ALPHA[i] < 0 )
				{
					ZVEZDICA_POEN_ALPHA[i] = 0;
				}
				
				float labela1;
				float labela2;
				
				labela1 = aktuelnaPozicijaXZvezdicaPoen[i];
				labela2 = aktuelnaPozicijaYZvezdicaPoen[i] - 10 * timeOfAnimationZvezdicaPoen[i];
				
				prikazZvezdicaPoen[i].transform.localPosition = new Vector3(labela1, labela2, 1); 
				prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[i], vrednostZumiranja*scaleZvezdicaPoen[i], 1);
				
				prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, ZVEZDICA_POEN_ALPHA[i]);
				
				
				prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(labela1 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, labela2 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1); 
				prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[i], 1);
				
				prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, ZVEZDICA_POEN_ALPHA[i]);
				
			}	//if (animacijaUTokuZvezdicaPoen[i]) 
			
		}

		
		animiranjeZvezdicaPoen = false;		//bio je u prethodnoj "for" petlji ali bi ostajao postavljen na "true"; tu reset pa postavlja se opet na true ako neka od animacija postoji
		// Scans every star slot, so the flag ends up true only if some star is still fading after
		// this frame's expiries.
		for (int i = 0; i < 3000; i ++) 
		{
			if (animacijaUTokuZvezdicaPoen[i]) 
			{
				animiranjeZvezdicaPoen = true;
			}
		}
		
	}


	/// <summary>
	/// Stops every found-item, point-label, star and score animation at once and puts their state
	/// back to starting values. Labels and stars are left active at their base zoom scale. The
	/// per-item star counters and delays are zeroed. No points are credited here, so any still in
	/// flight are dropped unless DodeliNedodeljenePoene runs first.
	/// </summary>
	public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
	{
		animiranjeNadjenogPredmeta = false;
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			animacija1UToku[i] = false;
			animacija2UToku[i] = false;
			timeOfAnimation1[i] = 0;
			timeOfAnimation2[i] = 0;
			
			// Items go back to plain zoom scale, removing whatever scale the interrupted
			// found-item animation left.
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
		}
		
		
		animiranjePoena = false;
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) 
		{
			animacijaUTokuPoeni[i] = false;
			timeOfAnimationPoeni[i] = 0;
			
			prikazPoena[i].SetActive(true);
			
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
			
			prikazPoenaSkrivenaLokacija[i].SetActive(true);
			
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}
		
		
		animiranjeZvezdicaPoen = false;
		// Clears all 3000 star slots, the same range that AnimirajZvezdicePoena walks.
		for (int i = 0; i < 3000; i ++) 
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
			// A zero delay would let a star drop at the next check, but
			// PostaviParametreZaPocetakAnimacijePoena draws a fresh delay before any new flight
			// runs.
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0;
			indexRednogBrojaZvezdice[i] = 0;
		}
		
		// Stops any running pulse; the font size is set back in the loop below.
		animiranjeScore = false;
		timeOfAnimationScore = 0;
		
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			animacijaUTokuPoeni[i] = false;
			timeOfAnimationPoeni[i] = 0;
			
			// Default 40 
			textScore.fontSize = 40;
		}
	}

	/// <summary>
	/// Starts or restarts the half-second score pulse, which AnimirajScore plays from a clock of 0.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacijeScore()
	{
		animiranjeScore = true;
		timeOfAnimationScore = 0;
	}

	/// <summary>
	/// Plays the score pulse for 0.5 seconds. The font size follows one half of a sine wave,
	/// growing from 40 to about 60 and back, and is set to 40 once the time runs out.
	/// </summary>
	public void AnimirajScore()
	{
		if (animiranjeScore == true)
		{
			timeOfAnimationScore += Time.deltaTime;
			
			if (timeOfAnimationScore > 0.5f)
			{
				timeOfAnimationScore = 0;
				animiranjeScore = false;
				
				// Default 40 
				textScore.fontSize = 40;
			}
			else
			{
				float scoreLabela;
				
				// Example: at 0.25 s the argument is 3.14 * 0.5 = 1.57, whose sine is just under
				// 1, so scoreLabela is about 1.4999998 and the cast gives font size 59; at 0 s it
				// gives 40.
				scoreLabela = 1 + 0.5f*Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);
				
				// The font size is the pulse scale times the default 40, cast
				// down to int.
				textScore.fontSize = (int) (scoreLabela * 40);
			}	
		}	
	}

	/// <summary>
	/// Updates the clock text once per frame. Relaxed mode only shows stringRELAXED and leaves the
	/// remaining time untouched. Otherwise time counts down until LevelCompleted() returns true,
	/// after which the text keeps its last value.
	/// </summary>
	public void SmanjujVreme()
	{
		if (currentPlayerTimedRelaxedMode == (int) TimedRelaxedMode.Relaxed)
		{
			textTime.text = stringRELAXED;
		}
		else if (LevelCompleted() == false)
		{
			currentPlayerFloatPreostaloVreme -= Time.deltaTime;	//->leftOverTime
			// The float keeps fractions of a second while the int holds whole seconds; the cast
			// truncates toward zero, so 59.9 s shows as 59.
			currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;

			// Despite its name, this holds whole minutes, and ostatakZaMinute holds the leftover
			// seconds. Example: 125 s gives 2 and 5, split into digits 0,2 and 0,5, so the text is
			// stringTimeDveTacke followed by 02:05.
			int ukupanBrojSekundi = currentPlayerPreostaloVreme / 60;
			int ostatakZaMinute = currentPlayerPreostaloVreme % 60;
			
			
			int cifraJedinicaSekunde;
			int cifraDecinaSekunde;
			int cifraJedinicaMinute;
			int cifraDecinaMinute;
			
			cifraJedinicaSekunde = ostatakZaMinute % 10;
			cifraDecinaSekunde = ostatakZaMinute / 10;
			cifraJedinicaMinute = ukupanBrojSekundi % 10;
			cifraDecinaMinute = ukupanBrojSekundi / 10;
			
			// Each digit is converted separately to keep two places per field. Minutes from 100
			// upward widen the tens part, so 6000 s gives 100:00.
			textTime.text = stringTimeDveTacke + System.Convert.ToString(cifraDecinaMinute) + System.Convert.ToString(cifraJedinicaMinute) + ":" + System.Convert.ToString(cifraDecinaSekunde) + System.Convert.ToString(cifraJedinicaSekunde);
						
		}
	}
	
	/// <summary>
	/// Picks one of two butterflies with a random value from 0 to 99. A value below
	/// 50 sends the first butterfly from x = 1300 to -1300. Any other value
	/// sends the blue one from -1300 to 1300.
	/// </summary>
	public void PostaviPocetneVrednostiZaZanimacijuLeptir()
	{
		int randomVrednost;
		randomVrednost = UnityEngine.Random.Range(0, 100);
		
		zanimacijaUTokuLeptir = true;
		timeOfAnimationZanimacijeLeptir = 0;
		// Resetting this restarts the wait that PuniZanimacijuLeptir measures before the next
		// butterfly.
		protekloVremeOdPrethodneZanimacijeLeptir = 0;
		// The butterfly scale is its normal size times the current zoom, and both butterflies
		// share it.
		scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

		if(randomVrednost < 50)
		{
			redniBrojZanimacijeLeptir = 1;
			
			protekloVremeNakonPromeneSmeraLeptira = 0;
			
			pocetnaPozicijaXZanimacijeLeptir = 1300; 
			pocetnaPozicijaYZanimacijeLeptir = 0;
			
			trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir; 
			trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir;
			
			krajnjaPozicijaXZanimacijeLeptir = -1300; 
			krajnjaPozicijaYZanimacijeLeptir = 0;
			
			zanimacijaLeptir.SetActive(true);

			zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
			zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
		}
		
		// The two conditions are complementary, so exactly one branch runs on each call.
		if(randomVrednost >= 50)
		{	
			redniBrojZanimacijeLeptir = 2;
			
			protekloVremeNakonPromeneSmeraLeptira = 0;
			
			pocetnaPozicijaXZanimacijeLeptir = -1300; 
			pocetnaPozicijaYZanimacijeLeptir = 0;
			
			trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir; 
			trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir;
			
			krajnjaPozicijaXZanimacijeLeptir = 1300; 

			zanimacijaLeptirBlue.SetActive(true);
			
			zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);	//(startX, startY, 0)
			zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
			
		}
	}
	
	/// <summary>
	/// Counts the time since the last butterfly and starts a new one once
	/// vremeNakonKogaSePojavljujeZanimacijaLeptir is reached. The setup call zeroes the counter, so
	/// each start begins a fresh wait.
	/// </summary>
	public void PuniZanimacijuLeptir()
	{
		protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;
		
		if (protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir)
		{
			PostaviPocetneVrednostiZaZanimacijuLeptir();
			
			zanimacijaUTokuLeptir = true;
		}
	}
}
