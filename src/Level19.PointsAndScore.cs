/*
 * Drives the per-item point pop-ups, the small stars they shed, the score text pulse, the
 * countdown text and a butterfly that crosses the screen, all as per-frame steps on shared Level19
 * fields. PostaviParametreZaPocetakAnimacijePoena arms one item's point sprite and its first star
 * and raises the animiranjePoena and animiranjeZvezdicaPoen flags. AnimirajPoene then moves each
 * armed point toward one fixed target and spawns further stars into that item's block of the star
 * arrays. On arrival it adds the item's points and calls PostaviParametreZaPocetakAnimacijeScore,
 * which AnimirajScore then plays out. AnimirajZvezdicePoena fades and lowers each star on its own
 * clock, and every sprite has a twin in a hidden location kept at a fixed offset.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Xml.Serialization;
using UnityEngine.UI;

public partial class Level19 : MonoBehaviour 
{
	//GLOBALNO POENI

	public void PostaviParametreZaPocetakAnimacijePoena(int pIndexPoena)
	{
		// Arms the point flight for one item. Both global flags are raised because the per-frame
		// methods recompute them from the per-item flags after each pass. The timer starts at 0,
		// so the first frame of AnimirajPoene places the point at its stored start position.
		animiranjePoena = true;
		animiranjeZvezdicaPoen = true;

		animacijaUTokuPoeni[pIndexPoena] = true;
		timeOfAnimationPoeni[pIndexPoena] = 0f;

		// Scale is taken from the current zoom values; AnimirajPoene rewrites it every frame, so
		// later zoom changes during the flight also take effect.
		prikazPoena[pIndexPoena].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
		prikazPoenaSkrivenaLokacija[pIndexPoena].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

		prikazPoena[pIndexPoena].SetActive(true);
		prikazPoenaSkrivenaLokacija[pIndexPoena].SetActive(true);

		// Slot MAX_BROJ_ZVEZDICA_PO_POENU * pIndexPoena is the first slot of this item's block of
		// star slots. If the block size were 50, item 3 would own slots 150 to 199.
		animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * pIndexPoena] = true;
		timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * pIndexPoena] = 0f;

		// The wait before the next star is a random value in [0,
		// DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN] plus
		// MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN, so the gap is never shorter
		// than that minimum.
		timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[pIndexPoena] = UnityEngine.Random.Range(0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
		timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[pIndexPoena] = 0f;

		// A counter of 0 marks slot 0 of the block as used. AnimirajPoene increments the counter
		// before spawning, so the next star goes to slot 1.
		indexRednogBrojaZvezdice[pIndexPoena] = 0;

		// The star scale factor is random in 0.3 to 0.6, and its position is jittered by up to 20
		// units left or right and up to 20 units below the point. This reads aktuelnaPozicijaXPoen
		// and aktuelnaPozicijaYPoen, so the item's start point must already be stored before this
		// call.
		scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * pIndexPoena] = 0.3f + UnityEngine.Random.Range(0f,0.3f);
		aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * pIndexPoena] = aktuelnaPozicijaXPoen[pIndexPoena] + UnityEngine.Random.Range(-20f,20f);
		aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * pIndexPoena] = aktuelnaPozicijaYPoen[pIndexPoena] + UnityEngine.Random.Range(-20f,0f);
		ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * pIndexPoena] = 1f;

		prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * pIndexPoena].SetActive(true);
		prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * pIndexPoena].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * pIndexPoena], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * pIndexPoena], 1f);

		prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * pIndexPoena].SetActive(true);
		// The hidden twin sits at the same point, shifted right by
		// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
		// Every hidden twin in this file uses that same offset.
		prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * pIndexPoena].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * pIndexPoena]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * pIndexPoena]-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);

		// Only inside this bound is the first star's scale set to zoom times its random factor;
		// outside it, the star keeps whatever scale it had before.
		if (pIndexPoena < UKUPAN_BROJ_PREDMETA)
		{
			prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * pIndexPoena].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * pIndexPoena], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * pIndexPoena], 1f);
			prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * pIndexPoena].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * pIndexPoena], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * pIndexPoena], 1f);
		}
	}

	/// <summary>
	/// Adds to currentPlayerBrojPoena the points of every item that is still in any of three
	/// stages: the point flight or either found-item animation. Otherwise AnimirajPoene would add
	/// those points only when the flight arrives. All flags stay as they are.
	/// </summary>
	public void DodeliNedodeljenePoene()
	{
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (animacijaUTokuPoeni[i] || animacija1UToku[i] || animacija2UToku[i])
			{
				currentPlayerBrojPoena += brojPoenaPredmeta[i];
			}
		}
	}
		
	/// <summary>
	/// Per-frame step for all point flights. Items are handled in two ranges split at
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI. The two ranges differ only in how the
	/// visible star is scaled.
	/// </summary>
	public void AnimirajPoene()
	{
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			if (animacijaUTokuPoeni[i] == true)
			{
				// Flying points get sorting order 100 so they draw above resting ones. A resting
				// point uses its own index as its order.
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
				// Both timers advance by the same frame time, so the star schedule only runs while
				// the point is flying.
				timeOfAnimationPoeni[i] += Time.deltaTime;
				timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;

				// Arrival needs the timer to be strictly greater than the duration. A frame that
				// lands exactly on the duration still draws the point at the target before it is
				// hidden.
				if (timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
				{
					timeOfAnimationPoeni[i] = 0f;
					animacijaUTokuPoeni[i] = false;
					prikazPoena[i].SetActive(false);
					prikazPoenaSkrivenaLokacija[i].SetActive(false);
					// Points are credited only here on arrival. The raw number is written first,
					// and LokalizujPrikazTextScore is then given the same total. The pulse is
					// started only if none is running, so several arrivals within 0.5 s share one
					// pulse.
					currentPlayerBrojPoena +=  brojPoenaPredmeta[i];

					textScore.text =  System.Convert.ToString(currentPlayerBrojPoena);
					LokalizujPrikazTextScore(currentPlayerBrojPoena);

					if (!animiranjeScore)
					{
						PostaviParametreZaPocetakAnimacijeScore();
					}
				}
				else
				{
					// The target is the same fixed point (-647, 534) for every item. The position
					// is start + (end - start) * t / duration. For example, start x 100, duration
					// 2 s and t 0.5 give 100 + (-747) * 0.25 = -86.75.
					float krajnjaPozicijaX = -(360f+287f);
					float aktuelnaPozicijaX = aktuelnaPozicijaXPoen[i];

					float krajnjaPozicijaY = 400f+134f;
					float aktuelnaPozicijaY = aktuelnaPozicijaYPoen[i];

					// The start values are read each frame and never changed here, so the path is
					// a straight line covered at constant speed.
					float coordX = aktuelnaPozicijaX+ (krajnjaPozicijaX - aktuelnaPozicijaX) * timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i];
					float coordY = aktuelnaPozicijaY+ (krajnjaPozicijaY - aktuelnaPozicijaY) * timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i];

					prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
					prikazPoena[i].transform.localPosition = new Vector3(coordX, coordY, 1f);

					prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
					prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(coordX+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, coordY-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);

					// When the time since the last star reaches the drawn gap, the time is reset,
					// a new gap is drawn and the counter advances.
					if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
					{
						timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
						timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
						indexRednogBrojaZvezdice[i]++;



						// Counter values 1 to 49 spawn a star, so a point sheds at most 50 stars
						// including the first. Past 49, gaps keep advancing the counter but spawn
						// nothing. Each new star starts at the point's current coordinates with
						// the same jitter and scale range as the first.
						if (indexRednogBrojaZvezdice[i] <= 49)
						{
							scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0f,0.3f);
							animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
							aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = coordX + UnityEngine.Random.Range(-20f,20f);
							aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = coordY + UnityEngine.Random.Range(-20f,0f);
							ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1f;

							prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
							prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);
							prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);

							prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
							prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]]-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
							prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);

						}
					}
				}
			}
		}

		// Same steps as the first range, for the items at or above the split index.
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
					currentPlayerBrojPoena +=  brojPoenaPredmeta[i];

					textScore.text =  System.Convert.ToString(currentPlayerBrojPoena);
					LokalizujPrikazTextScore(currentPlayerBrojPoena);

					if (!animiranjeScore)
					{
						PostaviParametreZaPocetakAnimacijeScore();
					}
				}
				else
				{
					float krajnjaPozicijaX = -(360f+287f);
					float aktuelnaPozicijaX = aktuelnaPozicijaXPoen[i];

					float krajnjaPozicijaY = 400f+134f;
					float aktuelnaPozicijaY = aktuelnaPozicijaYPoen[i];

					float coordX = aktuelnaPozicijaX+ (krajnjaPozicijaX - aktuelnaPozicijaX) * timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i];
					float coordY = aktuelnaPozicijaY+ (krajnjaPozicijaY - aktuelnaPozicijaY) * timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i];


					prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
					prikazPoena[i].transform.localPosition = new Vector3(coordX, coordY, 1f);

					prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
					prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(coordX+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, coordY-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);

					if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
					{
						timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
						timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
						indexRednogBrojaZvezdice[i]++;

						if (indexRednogBrojaZvezdice[i] <= 49)
						{
							scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0f,0.3f);
							animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
							aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = coordX + UnityEngine.Random.Range(-20f,20f);
							aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = coordY + UnityEngine.Random.Range(-20f,0f);
							ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1f;

							prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
							prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);
							// In this range the visible star is scaled by its random factor alone,
							// without vrednostZumiranja. Its hidden twin is still multiplied by
							// vrednostZumiranjaSkrivenaLokacija.
							prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(1f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] , 1f);

							prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
							prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]]-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
							prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);

						}
					}
				}
			}
		}

		// The global flag is rebuilt from scratch. It stays true only if some item is still flying
		// after this frame.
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
	/// Per-frame step for every active star in slots 0 to 2999, done as two loops with identical
	/// bodies split at 2250. Each star lives a fixed 2 s on its own timer, so stars keep fading
	/// after their point has arrived or after the spawning stopped.
	/// </summary>
	public void AnimirajZvezdicePoena()
	{
		for (int i = 0; i < 2250; i++)
		{
			if (animacijaUTokuZvezdicaPoen[i])
			{
				timeOfAnimationZvezdicaPoen[i]+= Time.deltaTime;

				// On expiry the star and its twin are hidden and alpha is set back to 1, so a
				// reused slot starts opaque.
				if (timeOfAnimationZvezdicaPoen[i] > 2f)
				{
					timeOfAnimationZvezdicaPoen[i] = 0f;
					animacijaUTokuZvezdicaPoen[i] = false;
					prikazZvezdicaPoen[i].SetActive(false);
					prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
					ZVEZDICA_POEN_ALPHA[i] = 1f;
				}
				else
				{
					// Alpha falls linearly over the 2 s life: t 0.5 gives 0.75 and t 1.5 gives
					// 0.25.
					ZVEZDICA_POEN_ALPHA[i] = 1f - (timeOfAnimationZvezdicaPoen[i] / 2f);

					if (ZVEZDICA_POEN_ALPHA[i] < 0f)
					{
						ZVEZDICA_POEN_ALPHA[i] = 0f;
					}

					float coordX = aktuelnaPozicijaXZvezdicaPoen[i];
					// X stays at the spawn value while y sinks 10 units per second, so a star ends
					// about 20 units below where it appeared.
					float coordY = aktuelnaPozicijaYZvezdicaPoen[i] - 10f*timeOfAnimationZvezdicaPoen[i];
					prikazZvezdicaPoen[i].transform.localPosition = new Vector3(coordX, coordY, 1f);
					prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1f);
					// Writing through Renderer.material gives each renderer its own material
					// instance in Unity, so each star's alpha stays independent of the others.
					prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color (1f, 1f, 1f,ZVEZDICA_POEN_ALPHA[i]);

					prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(coordX+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, coordY-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
					prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], 1f);
					prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color (1f, 1f, 1f,ZVEZDICA_POEN_ALPHA[i]);
				}
			}
		}

		for (int i = 2250; i < 3000; i++)
		{
			if (animacijaUTokuZvezdicaPoen[i])
			{
				timeOfAnimationZvezdicaPoen[i]+= Time.deltaTime;

				if (timeOfAnimationZvezdicaPoen[i] > 2f)
				{
					timeOfAnimationZvezdicaPoen[i] = 0f;
					animacijaUTokuZvezdicaPoen[i] = false;
					prikazZvezdicaPoen[i].SetActive(false);
					prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
					ZVEZDICA_POEN_ALPHA[i] = 1f;
				}
				else
				{
					ZVEZDICA_POEN_ALPHA[i] = 1f - (timeOfAnimationZvezdicaPoen[i] / 2f);

					if (ZVEZDICA_POEN_ALPHA[i] < 0f)
					{
						ZVEZDICA_POEN_ALPHA[i] = 0f;
					}

					float coordX = aktuelnaPozicijaXZvezdicaPoen[i];
					float coordY = aktuelnaPozicijaYZvezdicaPoen[i] - 10f*timeOfAnimationZvezdicaPoen[i];
					prikazZvezdicaPoen[i].transform.localPosition = new Vector3(coordX, coordY, 1f);
					prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1f);
					prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color (1f, 1f, 1f,ZVEZDICA_POEN_ALPHA[i]);

					prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(coordX+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, coordY-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
					prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], 1f);
					prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color (1f, 1f, 1f,ZVEZDICA_POEN_ALPHA[i]);
				}
			}
		}
			

		// Rebuilt like animiranjePoena: true only while at least one star slot is still active.
		animiranjeZvezdicaPoen = false;

		for (int i = 0; i < 3000; i++)
		{
			if(animacijaUTokuZvezdicaPoen[i])
			{
				animiranjeZvezdicaPoen = true;
			}
		}															 
	}

	/// <summary>
	/// Stops every animation at once and returns its state to rest: found-item animations, point
	/// flights, all 3000 star slots, per-item star schedules and the score pulse. Unlike a normal
	/// arrival, no points are credited. Point and star objects are left active at plain zoom scale
	/// instead of being hidden.
	/// </summary>
	public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
	{
		animiranjeNadjenogPredmeta = false;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			animacija1UToku[i] = false;
			animacija2UToku[i] = false;
			timeOfAnimation1[i] = 0f;
			timeOfAnimation2[i] = 0f;

			// Item sprites go back to the plain zoom scale that the found-item animations had
			// changed.
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
		}

		animiranjePoena = false;

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			animacijaUTokuPoeni[i] = false;
			timeOfAnimationPoeni[i] = 0f;
			// Points are set active rather than hidden, and their positions are not touched.
			prikazPoena[i].SetActive(true);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

			prikazPoenaSkrivenaLokacija[i].SetActive(true);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

		}

		animiranjeZvezdicaPoen = false;

		// Every star slot is cleared and set active at plain zoom scale; positions stay where the
		// last frame put them.
		for (int i = 0; i < 3000; i++)
		{
			timeOfAnimationZvezdicaPoen[i] = 0f;
			animacijaUTokuZvezdicaPoen[i] = false;
			prikazZvezdicaPoen[i].SetActive(true);
			prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);

			prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(true);
			prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);

		}


		// The star counters return to 0, and PostaviParametreZaPocetakAnimacijePoena draws a new
		// gap when a flight is armed again.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0f;
			indexRednogBrojaZvezdice[i] = 0;
		}


		// Ends the score pulse; the loop below puts the font back to its base size of 40.
		animiranjeScore = false;
		timeOfAnimationScore = 0f;          

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			animacijaUTokuPoeni[i] = false;
			timeOfAnimationPoeni[i] = 0f;
			textScore.fontSize = 40;
		}
	}

	/// <summary>
	/// Starts the pulse from t = 0. Calling it while a pulse is running restarts that pulse from
	/// the start.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacijeScore()
	{
		animiranjeScore = true;
		timeOfAnimationScore = 0f;
	}

	/// <summary>
	/// Per-frame step for the score pulse. After 0.5 s it stops and restores size 40.
	/// </summary>
	public void AnimirajScore()
	{
		if (animiranjeScore)
		{
			timeOfAnimationScore += Time.deltaTime;

			if (timeOfAnimationScore > 0.5f)
			{
				timeOfAnimationScore = 0f;
				animiranjeScore = false;
				textScore.fontSize = 40;
			}
			else
			{
				// Font size pulses on a half-sine over 0.5 s: multiplier is 1 at t=0, 1.5 at
				// t=0.25 and back to about 1 at t=0.5. The base size is 40,
				// the same fixed size the reset after the pulse writes.
				float multiplikator = 1f + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);
				// The cast drops the fraction, so a multiplier of 1.49 gives 59.6, which becomes
				// size 59.
				textScore.fontSize = (int)(multiplikator * 40);
			}    
		}
	}

	/// <summary>
	/// Per-frame countdown. In relaxed mode (value 1) only the stringRELAXED label is shown and no
	/// time is taken off. Otherwise time is taken off only while LevelCompleted() returns false, so
	/// the display freezes at completion.
	/// </summary>
	public void SmanjujVreme()
	{
		if (currentPlayerTimedRelaxedMode == 1)
		{
			textTime.text = stringRELAXED;
		}
		else
		{
			if (!LevelCompleted())
			{
				currentPlayerFloatPreostaloVreme -= Time.deltaTime;

				// The cast truncates toward zero, so 59.9 seconds left becomes 59.
				currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;

				// The integer remaining time is split with 60 as the divisor, so a value of 137
				// shows as 02:17.
				int sekunde = currentPlayerPreostaloVreme / 60;
				int milisekunde = currentPlayerPreostaloVreme % 60;

				// Each part is split into two digits with /10 and %10, so 7 shows as 07. A
				// quotient of 100 or more prints three characters, e.g. 105 shows as 105.
				int drugaCifraMilisekundi = milisekunde % 10;
				int prvaCifraMilisekundi = milisekunde / 10;

				int drugaCifraSekundi = sekunde % 10;
				int prvaCifraSekundi = sekunde / 10;

				textTime.text = stringTimeDveTacke + System.Convert.ToString(prvaCifraSekundi) + System.Convert.ToString(drugaCifraSekundi) + ":" + System.Convert.ToString(prvaCifraMilisekundi) + System.Convert.ToString(drugaCifraMilisekundi);
			}
		}
	}
			
	/// <summary>
	/// Starts one butterfly pass. It resets its timers, sets the scale to SCALE_NORMAL_LEPTIR times
	/// the zoom, and picks one of two objects and directions.
	/// </summary>
	public void PostaviPocetneVrednostiZaZanimacijuLeptir()
	{
		// The random value 0..99 is compared with 50, so each butterfly has an even chance;
		// exactly one of the two branches runs.
		int nasumicniBrojIzmedju0i99KojiOznacavaKadaceKomadZanimacijeBitiNacrtan = UnityEngine.Random.Range(0,100);

		zanimacijaUTokuLeptir = true;
		timeOfAnimationZanimacijeLeptir = 0f;
		// Zeroing this counter makes PuniZanimacijuLeptir wait a full interval before the next
		// pass.
		protekloVremeOdPrethodneZanimacijeLeptir = 0f;
		scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

		// This branch activates zanimacijaLeptir at x 1300 with target -1300. The other branch
		// mirrors it with zanimacijaLeptirBlue going from -1300 to 1300. Only the chosen object is
		// activated here.
		if (nasumicniBrojIzmedju0i99KojiOznacavaKadaceKomadZanimacijeBitiNacrtan < 50)
		{	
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
			zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1f);
		}

		if (nasumicniBrojIzmedju0i99KojiOznacavaKadaceKomadZanimacijeBitiNacrtan >= 50)
		{
			redniBrojZanimacijeLeptir = 2;
			protekloVremeNakonPromeneSmeraLeptira = 0f;
			pocetnaPozicijaXZanimacijeLeptir = -1300f;
			pocetnaPozicijaYZanimacijeLeptir = 0f;
			trenutnaPozicijaXZanimacijeLeptir = -1300f;
			trenutnaPozicijaYZanimacijeLeptir = 0f;
			krajnjaPozicijaXZanimacijeLeptir = 1300f;
			zanimacijaLeptirBlue.SetActive(true);
			zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
			zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir,scaleLeptir,1f);
		}
	}

	/// <summary>
	/// Per-frame step that adds frame time and starts a new pass once
	/// vremeNakonKogaSePojavljujeZanimacijaLeptir is reached. Nothing here checks
	/// zanimacijaUTokuLeptir, so whether a pass is already in progress is left to the caller.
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
