/*
 * Drives the level's score feedback each frame: a started point sprite flies from its start
 * position toward a fixed target while dropping a trail of fading stars, then adds the item's
 * points to the score, refreshes the score text and starts a short font-size pulse. Every visual
 * has a mirrored copy, shifted by the hidden-background offsets, that moves and scales with it.
 * Per-item and per-star state lives in parallel arrays, with each item owning a block of
 * MAX_BROJ_ZVEZDICA_PO_POENU star slots. The remaining-time countdown and a recurring butterfly
 * fly-across are also driven from here, and a reset path clears all animation state at once.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

// This is the main script for MENI Level #8.
public partial class Level08 : MonoBehaviour {

	// Set initial parameters for score animation (star animation).
	public void PostaviParametreZaPocetakAnimacijePoena(int i)
	{
		// Raising both global flags tells the per-frame updates there is work to do; AnimirajPoene
		// and AnimirajZvezdicePoena clear them again only when no entry in their arrays is still
		// running.
		animiranjePoena = true;
		animiranjeZvezdicaPoen = true;
		
		// The flight clock is zeroed, so calling this for an item already in flight restarts its
		// flight from the stored start position.
		animacijaUTokuPoeni[i] = true;
		timeOfAnimationPoeni[i] = 0.0f;
		
		// The main copy always takes vrednostZumiranja and the mirrored copy
		// vrednostZumiranjaSkrivenaLokacija; every later rescale in this file keeps the same
		// pairing.
		prikazPoena[i].transform.localScale    = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		prikazPoena[i].SetActive(true); // activate a point.
		prikazPoenaSkrivenaLokacija[i].SetActive(true); // activate a point.

		// Additional stars - ANIMATIONS.
		animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = true;
		// Slot MAX_BROJ_ZVEZDICA_PO_POENU*i is the first of item i's block. For example, with a
		// block size of 50, item 3 owns slots 150 to 199, this start star takes 150, and
		// AnimirajPoene fills the following slots one at a time.
		timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = 0.0f;
		
		// The delay until the next star is drawn between the minimum pause and minimum plus DELTA,
		// so stars drop at uneven spacing. For example, a minimum of 0.05 and a delta of 0.1 give
		// gaps of 0.05 to 0.15 seconds.
		timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
		timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
		// Index 0 marks the block's first slot as used. AnimirajPoene increments before writing,
		// so trail stars begin at offset 1.
		indexRednogBrojaZvezdice[i] = 0;

		// The size factor is 0.3 to 0.6 of the zoom. The star is placed up to 20 units left or
		// right of the point's start position and up to 20 units below it.
		scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = 0.3f + UnityEngine.Random.Range(0f, 0.3f);
		aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = aktuelnaPozicijaXPoen[i] + UnityEngine.Random.Range(-20f, 20f);
		aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] = aktuelnaPozicijaYPoen[i] + UnityEngine.Random.Range(-20f, 0f);
		ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*i] = 1.0f;
		
		prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i].SetActive(true);
		prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i], 1.0f);
		prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i].SetActive(true);
		// The mirrored star adds POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU to x and subtracts
		// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE from y, the same offset applied to every mirrored
		// object in this file.
		prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		// The start star's scale is set here only for indices below UKUPAN_BROJ_PREDMETA;
		// otherwise it keeps its previous scale until AnimirajZvezdicePoena rescales it on its
		// next frame.
		if (i < UKUPAN_BROJ_PREDMETA) {
			prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i], 1.0f);
			prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i], 1.0f);
		}
		
	}

	// When the game is over, assign count of the remaining (unassigned) points to the player.
	public void DodeliNedodeljenePoene()
	{
		// Credits an item's points if its point flight or either item animation is still running,
		// so points AnimirajPoene has not yet added are not lost.
		// NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti
		// clears all three flags, so it must run after this or nothing is added. The score text is
		// not refreshed here.
		for (int i = 0;  i < UKUPAN_BROJ_PREDMETA; i++)
			if ((animacijaUTokuPoeni[i] == true) || (animacija1UToku[i] == true) || (animacija2UToku[i] == true))
				currentPlayerBrojPoena += brojPoenaPredmeta[i];

	}

	// Updating of score (star) animation.
	public void AnimirajPoene()
	{
		// ANIMATE.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			// An item in flight draws at sorting order 100 so it stays above resting points, which
			// use their own index as sorting order.
			if (animacijaUTokuPoeni[i] == true)
			{
				prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
				prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 100;
			}
			else
			{
				prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
				prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = i;
			}
			
			if (animacijaUTokuPoeni[i] == true)
			{
				// Both clocks advance by the frame time: the first is measured against
				// vremeAnimiranjaPoena[i], the second against the delay until the next star.
				timeOfAnimationPoeni[i] += Time.deltaTime;
				
				timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;
				
				// The flight ends on the first frame its clock exceeds the duration. The flag is
				// cleared in the same step, so the item's points are credited exactly once per
				// started flight.
				if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
				{
					timeOfAnimationPoeni[i] = 0.0f;
					animacijaUTokuPoeni[i] = false;
					prikazPoena[i].SetActive(false);
					prikazPoenaSkrivenaLokacija[i].SetActive(false);
					
					currentPlayerBrojPoena += brojPoenaPredmeta[i];
					textScore.text = Convert.ToString(currentPlayerBrojPoena);
					LokalizujPrikazTextScore(currentPlayerBrojPoena);
					
					// Start the score animation if it isn't happening at the moment - intensify the current animaton if it is happening.
					if (animiranjeScore == false)
					{
						// A pulse already running is left to finish rather than restarted, so
						// several points landing close together produce one pulse.
						PostaviParametreZaPocetakAnimacijeScore();
					}
				}
				else
				{
					// The start position arrays are not changed during flight, so each frame's
					// position is computed afresh from the start rather than accumulated.
					float x0 = -647f; // END value - x coordinate.
					float x = aktuelnaPozicijaXPoen[i]; // START value - x coordinate.
					
					float y0 = 534f; // END value - y coordinate.
					float y = aktuelnaPozicijaYPoen[i];
					
					// Linear interpolation toward (-647, 534): with start x = 100, a duration of 1
					// s and 0.5 s elapsed, xNew = 100 + (-647 - 100) * 0.5 = -273.5.
					float xNew = x + ((x0 - x) * (timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i])); // Current x value.
					float yNew = y + ((y0 - y) * (timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i])); // Current y value.
			
					// The scale is reapplied every frame, so a zoom change during a flight shows
					// immediately.
					prikazPoena[i].transform.localScale    = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
					prikazPoena[i].transform.localPosition = new Vector3(xNew, yNew, 1.0f);
					
					prikazPoenaSkrivenaLokacija[i].transform.localScale    = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
					prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(xNew + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, yNew - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

					
					// A star drops only when the time since the last drop reaches the drawn delay;
					// a new random delay is drawn at each drop.
					if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
					{
						timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
						timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;

						// The index advances before the limit check, so offsets 1 to 49 are used.
						// Past 49 this item drops no more stars, though its timer keeps resetting.
						// The continue skips only the star code, since nothing follows it in the
						// loop body.
						indexRednogBrojaZvezdice[i]++;
						if (indexRednogBrojaZvezdice[i] > 49)
							continue;
						
						scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0f, 0.3f);
						animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = true;
						// Trail stars spawn around the point's current interpolated position, not
						// its start, which lays the trail along the flight path.
						aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = xNew + UnityEngine.Random.Range(-20f, 20f);
						aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = yNew + UnityEngine.Random.Range(-20f, 0f);
						ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = 1.0f;
						
						prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].SetActive(true);
						prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], 1.0f);
						prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], 1.0f);
						
						prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].SetActive(true);
						prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
						prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], 1.0f);
						
					}

				}
			}
		}
		
		// Items from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to
		// UKUPAN_BROJ_PREDMETA follow the same flight and trail logic as the first loop, except
		// for the main trail star's scale.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (animacijaUTokuPoeni[i] == true)
			{
				prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
				prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 100;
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

				if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
				{
					timeOfAnimationPoeni[i] = 0f;
					animacijaUTokuPoeni[i] = false;
					prikazPoena[i].SetActive(false);
					prikazPoenaSkrivenaLokacija[i].SetActive(false);
					
					currentPlayerBrojPoena += brojPoenaPredmeta[i];
					textScore.text = Convert.ToString(currentPlayerBrojPoena);
					LokalizujPrikazTextScore(currentPlayerBrojPoena);

					// Start the score animation if it isn't happening at the moment - intensify the current animation if it is happening.
					if (animiranjeScore == false)
					{
						PostaviParametreZaPocetakAnimacijeScore();
					}
				}
				else
				{
					float x0 = -647f; // END value - x coordinate.
					float x = aktuelnaPozicijaXPoen[i]; // START value - x coordinate.
					
					float y0 = 534f; // END value - y coordinate.
					float y = aktuelnaPozicijaYPoen[i];
					
					float xNew = x + ((x0 - x) * (timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i])); // Current x value.
					float yNew = y + ((y0 - y) * (timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i])); // Current y value.
					
					prikazPoena[i].transform.localScale    = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
					prikazPoena[i].transform.localPosition = new Vector3(xNew, yNew, 1.0f);

					prikazPoenaSkrivenaLokacija[i].transform.localScale    = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
					prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(xNew + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, yNew - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
					
					
					if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
					{
						timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
						timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0.0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;

						indexRednogBrojaZvezdice[i]++;
						if (indexRednogBrojaZvezdice[i] > 49)
							continue;
						
						scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0.0f, 0.3f);
						animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = true;
						aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = xNew + UnityEngine.Random.Range(-20f, 20f);
						aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = yNew + UnityEngine.Random.Range(-20f, 0f);
						ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] = 1.0f;
						
						prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].SetActive(true);
						prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], 1.0f);
						// Here the main star's scale is its random factor times 1.0 rather than
						// times vrednostZumiranja, while the mirrored copy still uses
						// vrednostZumiranjaSkrivenaLokacija. AnimirajZvezdicePoena rescales both
						// from the zoom values on the star's next frame.
						prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(1.0f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], 1.0f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], 1.0f);
						
						prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].SetActive(true);
						prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
						prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU*i + indexRednogBrojaZvezdice[i]], 1.0f);
						
					}
				}
			}

		}
		
		// Update of bool variable "animiranjePoena".
		animiranjePoena = false;
		// The flag ends true if any item is still in flight after this pass, including flights
		// started during it.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
			if (animacijaUTokuPoeni[i] == true)
				animiranjePoena = true;
		
	}
	
	// Updating of stars ANIMATION.
	public void AnimirajZvezdicePoena()
	{
		// Public variables with the following indices are updated:
		// 1. ZVEZDICA_POEN_ALPHA.
		for (int i = 0; i < 2250; i++)
		{
			// Slots 0 to 2249 and 2250 to 2999 are walked in two loops that apply identical
			// per-star logic.
			if (animacijaUTokuZvezdicaPoen[i] == true)
			{
				timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
				
				// A star lives until its clock passes 2 seconds. Alpha falls as 1 - t/2 and the
				// star sinks 10 units per second, so at t = 0.5 alpha is 0.75 and the star sits 5
				// units below its spawn point.
				if (timeOfAnimationZvezdicaPoen[i] > 2.0f)
				{
					timeOfAnimationZvezdicaPoen[i] = 0f;
					animacijaUTokuZvezdicaPoen[i] = false;
					prikazZvezdicaPoen[i].SetActive(false);
					prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);					
					// Alpha is reset to 1 so a reused slot starts opaque. The renderer color is
					// written again on the slot's first animated frame.
					ZVEZDICA_POEN_ALPHA[i] = 1.0f;
				}
				else
				{
					ZVEZDICA_POEN_ALPHA[i] = 1.0f - timeOfAnimationZvezdicaPoen[i]/2.0f;
					
					// The branch already requires t <= 2, which keeps alpha at or above 0, so this
					// clamp only guards rounding.
					if (ZVEZDICA_POEN_ALPHA[i] < 0f)
						ZVEZDICA_POEN_ALPHA[i] = 0f;
					
					float xNew = aktuelnaPozicijaXZvezdicaPoen[i];
					float yNew = aktuelnaPozicijaYZvezdicaPoen[i] - 10.0f * timeOfAnimationZvezdicaPoen[i];

					prikazZvezdicaPoen[i].transform.localPosition = new Vector3(xNew, yNew, 1.0f);
					prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1.0f);
					// Assigning through Renderer.material gives each star its own material
					// instance, so each star fades independently of the others.
					prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);
					
					prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(xNew + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, yNew - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
					prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], 1.0f);
					prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);

				}
			}
		}
		
		// The remaining slots get the same update as the first loop.
		for (int i = 2250; i < 3000; i++)
		{
			if (animacijaUTokuZvezdicaPoen[i] == true)
			{
				timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
				
				if (timeOfAnimationZvezdicaPoen[i] > 2.0f)
				{
					timeOfAnimationZvezdicaPoen[i] = 0f;
					animacijaUTokuZvezdicaPoen[i] = false;
					prikazZvezdicaPoen[i].SetActive(false);
					prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
					ZVEZDICA_POEN_ALPHA[i] = 1.0f;
				}
				else
				{
					ZVEZDICA_POEN_ALPHA[i] = 1.0f - timeOfAnimationZvezdicaPoen[i]/2.0f;
					
					if (ZVEZDICA_POEN_ALPHA[i] < 0f)
						ZVEZDICA_POEN_ALPHA[i] = 0f;
					
					float xNew = aktuelnaPozicijaXZvezdicaPoen[i];
					float yNew = aktuelnaPozicijaYZvezdicaPoen[i] - 10.0f * timeOfAnimationZvezdicaPoen[i];

					prikazZvezdicaPoen[i].transform.localPosition = new Vector3(xNew, yNew, 1.0f);
					prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1.0f);
					
					prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);

					prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(xNew + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, yNew - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
					prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], 1.0f);
					prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA[i]);

				}
			}
		}
		
		// Update of bool variable "animiranjeZvezdicaPoen".
		animiranjeZvezdicaPoen = false;
		// This flag stays true while any of the 3000 slots is running, so it can stay set for up
		// to a star's lifetime after animiranjePoena turns false.
		for (int i = 0; i < 3000; i++)
			if (animacijaUTokuZvezdicaPoen[i] == true)
				animiranjeZvezdicaPoen = true;
	}
	
	// In the case of forced end to the game set certain parameters.
	public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
	{
		// STOP ANIMIRANJE PREDMETA.
		animiranjeNadjenogPredmeta = false;
		// Both found-item animations are stopped and each item's scale returns to
		// vrednostZumiranja, dropping any half-finished scaling.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			
			animacija1UToku[i] = false;
			animacija2UToku[i] = false;
			timeOfAnimation1[i] = 0f;
			timeOfAnimation2[i] = 0f;
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
		
		// STOP ANIMIRANJE POENA.
		animiranjePoena = false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Flights are cut off without crediting their points; DodeliNedodeljenePoene must run
			// first to keep them. The point objects are left active at their zoom scale.
			animacijaUTokuPoeni[i] = false;
			timeOfAnimationPoeni[i] = 0f;
			prikazPoena[i].SetActive(true);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			
			prikazPoenaSkrivenaLokacija[i].SetActive(true);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		}
		
		// STOP ANIMIRANJE ZVEZDICA POENA.
		animiranjeZvezdicaPoen = false;
		for (int i = 0; i < 2250; i++)
		{
			// All star slots get cleared clocks and flags and a uniform zoom scale that drops
			// their random size factors. Their alpha values and renderer colors are left
			// unchanged.
			timeOfAnimationZvezdicaPoen[i] = 0f;
			animacijaUTokuZvezdicaPoen[i] = false;
			prikazZvezdicaPoen[i].SetActive(true);
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			
			prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(true);
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
			
		}
		for (int i = 2250; i < 3000; i++)
		{
			timeOfAnimationZvezdicaPoen[i] = 0f;
			animacijaUTokuZvezdicaPoen[i] = false;
			prikazZvezdicaPoen[i].SetActive(true);
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			
			prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(true);
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		}
		
		// Dodatne zvezdice.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// PostaviParametreZaPocetakAnimacijePoena redraws the delay and resets the index
			// whenever a flight starts, so these zeros matter only until the next start.
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0f;
			indexRednogBrojaZvezdice[i] = 0;
		}
		
		
		
		// Animiranje score-a.
		animiranjeScore = false;
		// The pulse stops immediately without reaching AnimirajScore's end branch, so the font
		// size is reset separately below.
		timeOfAnimationScore = 0f;
		
		// Animiranje poena.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			animacijaUTokuPoeni[i] = false;
			timeOfAnimationPoeni[i] = 0f;
			// 40 is the resting font size, the same base AnimirajScore scales from and returns to.
			textScore.fontSize = 40;
		}
	}

	// Set initial parameters for score animation.
	public void PostaviParametreZaPocetakAnimacijeScore()
	{
		// The clock is zeroed, so a call during a running pulse restarts it from the base size.
		animiranjeScore = true;
		timeOfAnimationScore = 0f;
	}

	// Updating of the score animation.
	public void AnimirajScore()
	{
		if (animiranjeScore == true)
		{
			timeOfAnimationScore += Time.deltaTime;
			
			// A pulse lasts 0.5 s and ends on the first frame past it, snapping back to size 40.
			if (timeOfAnimationScore > 0.5f)
			{
				timeOfAnimationScore = 0f;
				animiranjeScore = false;
				textScore.fontSize = 40;
			}
			else
			{
				// The size follows half a sine wave: delta rises from 1 to about 1.5 at mid-pulse
				// and falls back. At t = 0.25 delta is about 1.5, giving a font size of about 60;
				// the int cast truncates, so 40 * 1.4999 gives 59.
				float delta = 1 + 0.5f * (Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f));
				textScore.fontSize = (int)(delta * 40);
			}
		}
		
	}

	/// <summary>
	/// Counts the remaining time down by the frame time and shows it as two-digit minutes and
	/// seconds after stringTimeDveTacke. When currentPlayerTimedRelaxedMode is 1, the clock does
	/// not run and stringRELAXED is shown. Once LevelCompleted() is true, both the clock and the
	/// text stop changing.
	/// </summary>
	public void SmanjujVreme()
	{
		if (currentPlayerTimedRelaxedMode == 1)
		{
			textTime.text = stringRELAXED;
		}
		else if (LevelCompleted() == false)
		{
			
			
			// The float keeps fractional seconds so small frame times accumulate, and only its
			// truncated int is shown. For example, 125.7 s gives 125, which is 2 minutes and 5
			// seconds, displayed as 02:05.
			currentPlayerFloatPreostaloVreme = currentPlayerFloatPreostaloVreme - Time.deltaTime;
			currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;
			
			int preostaloVremeMinuti = currentPlayerPreostaloVreme/60;
			int preostaloVremeSekunde = currentPlayerPreostaloVreme%60;
			
			int sekundeJedinice = preostaloVremeSekunde%10;
			int sekundeDesetice = preostaloVremeSekunde/10;
			
			int minutiJedinice = preostaloVremeMinuti%10;
			// Minute tens is not reduced mod 10, so 100 minutes or more would show three digits
			// before the colon.
			int minutiDesetice = preostaloVremeMinuti/10;
			
			textTime.text = stringTimeDveTacke + Convert.ToString(minutiDesetice) + Convert.ToString(minutiJedinice) + ":" + Convert.ToString(sekundeDesetice) + Convert.ToString(sekundeJedinice);
		}
	}

	// Set start parameters for ZANIMACIJA LEPTIR.
	public void PostaviPocetneVrednostiZaZanimacijuLeptir()
	{
		// Random.Range with int bounds excludes the maximum, so pom is 0 to 99 and each variant
		// has a 50 in 100 chance.
		int pom = UnityEngine.Random.Range(0, 100);
		
		zanimacijaUTokuLeptir = true;
		timeOfAnimationZanimacijeLeptir = 0f;
		protekloVremeOdPrethodneZanimacijeLeptir = 0f;
		
		// The butterfly's size follows the zoom in effect at the moment it starts.
		scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
		
		if (pom < 50)
		{
			// Variant 1 uses zanimacijaLeptir and crosses from x = 1300 to x = -1300 at y = 0.
			redniBrojZanimacijeLeptir = 1;
			protekloVremeNakonPromeneSmeraLeptira = 0f;
		
			pocetnaPozicijaXZanimacijeLeptir = 1300f;
			pocetnaPozicijaYZanimacijeLeptir = 0f;
			
			trenutnaPozicijaXZanimacijeLeptir = 1300f;
			trenutnaPozicijaYZanimacijeLeptir = 0f;
			
			krajnjaPozicijaXZanimacijeLeptir = -1300f;
			krajnjaPozicijaYZanimacijeLeptir = 0f;

			zanimacijaLeptir.SetActive(true);
			zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
			zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);

		}
		
		// This condition is the complement of the first, so exactly one variant is set up per
		// call.
		if (pom >= 50)
		{
			// Variant 2 uses zanimacijaLeptirBlue and crosses the opposite way, from x = -1300 to
			// x = 1300.
			redniBrojZanimacijeLeptir = 2;
			protekloVremeNakonPromeneSmeraLeptira = 0f;
			
			pocetnaPozicijaXZanimacijeLeptir = -1300f;
			pocetnaPozicijaYZanimacijeLeptir = 0f;
			
			trenutnaPozicijaXZanimacijeLeptir = -1300f;
			trenutnaPozicijaYZanimacijeLeptir = 0f;
			
			krajnjaPozicijaXZanimacijeLeptir = 1300f;
			
			zanimacijaLeptirBlue.SetActive(true);
			zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
			zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1f);
		}
		
		
	}

	// Update ZANIMACIJA LEPTIR.
	public void PuniZanimacijuLeptir()
	{
		// Update of leptir timing.
		protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;
		// PostaviPocetneVrednostiZaZanimacijuLeptir zeroes the elapsed time. A new butterfly
		// therefore starts roughly every vremeNakonKogaSePojavljujeZanimacijaLeptir seconds,
		// whether or not the previous one has finished crossing.
		if (protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir)
		{
			PostaviPocetneVrednostiZaZanimacijuLeptir();
			zanimacijaUTokuLeptir = true;
		}
	}
}
