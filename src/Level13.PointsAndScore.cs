/*
 * Runs the per-frame point feedback for found items: a point label flies from the item toward a
 * fixed spot while dropping fading stars, then its value is added to the score and the score text
 * pulses. Every visual is drawn twice, on the main display and on a copy for the hidden
 * background, shifted by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and
 * KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. PostaviParametreZaPocetakAnimacijePoena opens an
 * animation. AnimirajPoene, AnimirajZvezdicePoena and AnimirajScore advance it by Time.deltaTime
 * and recompute the animiranje flags that say whether work remains. DodeliNedodeljenePoene credits
 * points still in flight and has to run before the reset method, because the reset clears the
 * flags it reads. The same code also counts down the level timer and schedules a butterfly
 * animation.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level13 : MonoBehaviour
{
	/// <summary>
	/// Starts the point flight for item i. It resets the item's timer, shows both point labels at
	/// the current zoom, and spawns star 0 of the item's star block, whose slots begin at
	/// MAX_BROJ_ZVEZDICA_PO_POENU * i. It also draws the first random drop interval and resets the
	/// per-item star counter that AnimirajPoene advances.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacijePoena (int i)
	{
		// Raised so the caller keeps driving AnimirajPoene; AnimirajPoene recomputes it every
		// frame from the per-item flags.
		animiranjePoena = true;
		//da bi se svi poeni dodelili na kraju isti broj puta prilikom nasilnog zavrsavanja animacije postavljamo
		//vrednost animiranjeZvezdicaPoen na true kako ne bi poen bio dosucan te ne bi bio dodat dok se ne zavrsi
		animiranjeZvezdicaPoen = true;
		//otvara animaciju
		animacijaUTokuPoeni [i] = true;
		// The timer restarts from 0, so a reopened animation starts again from the item's position
		// instead of resuming mid-flight.
		timeOfAnimationPoeni [i] = 0;
		prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
		prikazPoenaSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		prikazPoena [i].SetActive (true);
		prikazPoenaSkrivenaLokacija [i].SetActive (true);

		//otvara animaciju za prvu zvezdicu poena
		animacijaUTokuZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] = true;
		timeOfAnimationZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0;
		// Delay before the next star drops, drawn between
		// MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN and that value plus
		// DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN; AnimirajPoene draws a new one after each
		// drop.
		timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i] = UnityEngine.Random.Range (0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
		timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] = 0;
		// Counter 0 marks the block's first slot as used; AnimirajPoene increments before
		// spawning, so the next star takes offset 1.
		indexRednogBrojaZvezdice [i] = 0;
		//ovu random promenljivu sacuvavam kako si svako zvezdica imala iste parametre neophodne za projekciju svoje pozicije sa oba displeja
		scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.3f + UnityEngine.Random.Range (0f, 0.3f);
		// The star lands up to 20 units left or right of the label and up to 20 units below it,
		// never above.
		aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaXPoen [i] + UnityEngine.Random.Range (-20f, 20f);
		aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaYPoen [i] + UnityEngine.Random.Range (-20f, 0f);
		ZVEZDICA_POEN_ALPHA [MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1f;
		prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive (true);
		prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3 (aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i], aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i], 1);
		prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive (true);
		// The hidden copy uses the same stored position plus the fixed camera offset, so both
		// stars stay in step.
		prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3 (aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i]-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
		
		// The random factor between 0.3 and 0.6 is multiplied by each display's zoom; this scale
		// is applied only when i is below UKUPAN_BROJ_PREDMETA.
		if(i<UKUPAN_BROJ_PREDMETA)
		{
			prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3 (vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],  1);
			prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1);
		}
	}
	
	/// <summary>
	/// Adds the points of every item whose point flight or either item animation is still running,
	/// so a forced stop does not lose them. It must run before
	/// NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti
	/// clears those flags, or nothing would be added.
	/// </summary>
	public void DodeliNedodeljenePoene ()
	{
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			// An item whose flight already finished is not counted here, because finishing clears
			// animacijaUTokuPoeni and credits the points at that moment.
			if (animacijaUTokuPoeni [i] || animacija1UToku [i] || animacija2UToku [i]) {
				currentPlayerBrojPoena += brojPoenaPredmeta [i];
			}
		}
	}

	/// <summary>
	/// Advances every running point label by one frame, in two loops split at
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI. A finished label is hidden and its
	/// points are credited. An unfinished label is moved along a straight line and may drop a new
	/// star into its block.
	/// </summary>
	public void AnimirajPoene ()
	{
		//za predmete u glavnoj slici
		for (int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			//PODESAVANJE sortingOrder-a
			if (animacijaUTokuPoeni [i]) {
				// A flying label is drawn at order 100 so it stays above the idle labels, which
				// use their own index as the order.
				prikazPoena [i].GetComponent<Renderer> ().sortingOrder = 100;
				prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer> ().sortingOrder = 100;
			} else {
				prikazPoena [i].GetComponent<Renderer> ().sortingOrder = i;
				prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer> ().sortingOrder = i;
			}
			//POENI
			if (animacijaUTokuPoeni [i]) {
				timeOfAnimationPoeni [i] += Time.deltaTime;
				//PARAMETRI ZVEZDICE POENA
				timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] += Time.deltaTime;

				// Completion fires on the first frame past vremeAnimiranjaPoena[i]; the flag is
				// cleared first, so the points below are added once per animation.
				if (timeOfAnimationPoeni [i] > vremeAnimiranjaPoena [i]) {
					//postavljaju se vrednosti
					timeOfAnimationPoeni [i] = 0;
					animacijaUTokuPoeni [i] = false;
					//iskljucuju se prikazi
					prikazPoena [i].SetActive (false);
					prikazPoenaSkrivenaLokacija [i].SetActive (false);
					currentPlayerBrojPoena += brojPoenaPredmeta [i];
					// The raw number is written first, then LokalizujPrikazTextScore formats the
					// same value.
					textScore.text = System.Convert.ToString (currentPlayerBrojPoena);
					LokalizujPrikazTextScore (currentPlayerBrojPoena);
					// A pulse already in progress is not restarted, so points that finish close
					// together share one pulse.
					if (!animiranjeScore) {
						PostaviParametreZaPocetakAnimacijeScore ();
					}
				} else {
					// Linear path from the item's position to the fixed point (-647, 534). For
					// example, a start of (0, 0) at half the duration gives (-323.5, 267).
					float temp_x0 = -647;
					float temp_x = aktuelnaPozicijaXPoen [i];
					float temp_y0 = 534;
					float temp_y = aktuelnaPozicijaYPoen [i];
					float temp_x1 = temp_x + (temp_x0 - temp_x) * (timeOfAnimationPoeni [i] / vremeAnimiranjaPoena [i]);
					float temp_y1 = temp_y + (temp_y0 - temp_y) * (timeOfAnimationPoeni [i] / vremeAnimiranjaPoena [i]);
					prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
					prikazPoena [i].transform.localPosition = new Vector3 (temp_x1, temp_y1, 1);
					prikazPoenaSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
					// The hidden copy follows the same path, shifted right by the camera offset
					// and down by the hidden-background end position.
					prikazPoenaSkrivenaLokacija [i].transform.localPosition = new Vector3 (temp_x1 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, temp_y1 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);

					
					//ISPUSTANJE ZVEZDICE
					if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i]) {
						timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] = 0;


						timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i] = UnityEngine.Random.Range (0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
						indexRednogBrojaZvezdice [i]++;
						// Stars exist at counter values 0 to 49, at most 50 per item. After that
						// nothing spawns, but the counter keeps rising at each interval until the
						// flight ends.
						if (indexRednogBrojaZvezdice [i] > 49) {
							//zavrsava se ispustanje zvezdica poena
						} else {
							scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = 0.3f + UnityEngine.Random.Range (0, 0.3f);
							//postavljaju se parametri na nove zvezdice poena     
							animacijaUTokuZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = true;
							// A new star starts at the label's current interpolated position, with
							// the same jitter as the first star, so stars trail the label along
							// its path.
							aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = (temp_x1 + UnityEngine.Random.Range (-20f, 20f));
							aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = (temp_y1 + UnityEngine.Random.Range (-20f, 0f));
							ZVEZDICA_POEN_ALPHA [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = 1f;
							prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].SetActive (true);
							prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localPosition = new Vector3 (aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], 1);
							prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localScale = new Vector3 (vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]],vrednostZumiranja*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], 1);
							prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].SetActive (true);
							prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localPosition = new Vector3 (aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]]-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
							prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]],vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], 1);
						}
					}
				}
			}
		}
		
		//za predmete u skrivenoj slici
		for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++) {
			//PODESAVANJE sortingOrder-a
			if (animacijaUTokuPoeni [i]) {
				// Same flight, crediting and star drop as the first loop, for items from
				// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA.
				prikazPoena [i].GetComponent<Renderer> ().sortingOrder = 100;
				prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer> ().sortingOrder = 100;
			} else {
				prikazPoena [i].GetComponent<Renderer> ().sortingOrder = i;
				prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer> ().sortingOrder = i;
			}
			//POENI
			if (animacijaUTokuPoeni [i]) {
				timeOfAnimationPoeni [i] += Time.deltaTime;
				//PARAMETRI ZVEZDICE POENA
				timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] += Time.deltaTime;

				if (timeOfAnimationPoeni [i] > vremeAnimiranjaPoena [i]) {
					//postavljaju se vrednosti
					timeOfAnimationPoeni [i] = 0;
					animacijaUTokuPoeni [i] = false;
					//iskljucuju se prikazi
					prikazPoena [i].SetActive (false);
					prikazPoenaSkrivenaLokacija [i].SetActive (false);
					currentPlayerBrojPoena += brojPoenaPredmeta [i];
					textScore.text = System.Convert.ToString (currentPlayerBrojPoena);
					LokalizujPrikazTextScore (currentPlayerBrojPoena);
					if (!animiranjeScore) {
						PostaviParametreZaPocetakAnimacijeScore ();
					}
				} else {
					float temp_x0 = -647;
					float temp_x = aktuelnaPozicijaXPoen [i];
					float temp_y0 = 534;
					float temp_y = aktuelnaPozicijaYPoen [i];
					float temp_x1 = temp_x + (temp_x0 - temp_x) * (timeOfAnimationPoeni [i] / vremeAnimiranjaPoena [i]);
					float temp_y1 = temp_y + (temp_y0 - temp_y) * (timeOfAnimationPoeni [i] / vremeAnimiranjaPoena [i]);
					prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
					prikazPoena [i].transform.localPosition = new Vector3 (temp_x1, temp_y1, 1);
					prikazPoenaSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
					prikazPoenaSkrivenaLokacija [i].transform.localPosition = new Vector3 (temp_x1 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, temp_y1 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
					//ISPUSTANJE ZVEZDICE
					if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i]) {
						timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] = 0;
						timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i] = UnityEngine.Random.Range (0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
						indexRednogBrojaZvezdice [i]++;
						if (indexRednogBrojaZvezdice [i] > 49) {
							//zavrsava se ispustanje zvezdica poena
						} else {
							scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = 0.3f + UnityEngine.Random.Range (0f, 0.3f);
							//postavljaju se parametri na nove zvezdice poena     
							animacijaUTokuZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = true;
							aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = (temp_x1 + UnityEngine.Random.Range (-20f, 20f));
							aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = (temp_y1 + UnityEngine.Random.Range (-20f, 0f));
							ZVEZDICA_POEN_ALPHA [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = 1f;
							prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].SetActive (true);
							prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localPosition = new Vector3 (aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], 1);
							prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localScale = new Vector3 (1f*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]],1f*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], 1);
							prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].SetActive (true);
							prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localPosition = new Vector3 (aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]]+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]]-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
							prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]],vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], 1);
						}
					}
				}
			}
		}
		//provera da li se animira bar jedan
		animiranjePoena = false;
		// The flag is rebuilt from scratch, so it drops to false only on the frame after the last
		// label finishes.
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			if (animacijaUTokuPoeni [i]) {
				animiranjePoena = true;
			}
		}
	}

	/// <summary>
	/// Ages every active star. Each star lives 2 seconds, fading from opaque to transparent and
	/// sinking slowly. Its slot is then switched off and can be reused by the next drop. The slots
	/// are walked in two fixed ranges, 0 to 2249 and 2250 to 2999, with identical handling.
	/// </summary>
	public void AnimirajZvezdicePoena ()
	{
		//za vezano za predmete u glavnoj slici
		int indexVezanZaPredmeteUglavnojSlici = 2250;
		for (int i=0; i<indexVezanZaPredmeteUglavnojSlici; i++) {
			if (animacijaUTokuZvezdicaPoen [i]) {
				//POENI
				timeOfAnimationZvezdicaPoen [i] += Time.deltaTime;
				// Past 2 seconds the star is retired: its timer, flag and displays are cleared.
				if (timeOfAnimationZvezdicaPoen [i] > 2f) {
					//postavljaju se vrednosti
					timeOfAnimationZvezdicaPoen [i] = 0;
					animacijaUTokuZvezdicaPoen [i] = false;
					//iskljucuju se prikazi
					prikazZvezdicaPoen [i].SetActive (false);
					prikazZvezdicaPoenSkrivenaLokacija [i].SetActive (false);
					// Alpha is restored to 1 here, so a reused slot does not start faded.
					ZVEZDICA_POEN_ALPHA [i] = 1f;
				} else {
					// Linear fade over 2 seconds; for example, at 0.5 s alpha is 0.75, and at 1.5
					// s it is 0.25. The clamp below only matters when a frame lands exactly at the
					// end.
					ZVEZDICA_POEN_ALPHA [i] = 1f - timeOfAnimationZvezdicaPoen [i] / 2f;
					if (ZVEZDICA_POEN_ALPHA [i] < 0) {
						ZVEZDICA_POEN_ALPHA [i] = 0;
					}
					//zvezdica blago pada nadole dok bledi
					float pozicijaX1 = aktuelnaPozicijaXZvezdicaPoen [i];
					// The star sinks 10 units per second from its spawn point; at 0.5 s it sits 5
					// units lower.
					float pozicijaY1 = aktuelnaPozicijaYZvezdicaPoen [i] - 10f * timeOfAnimationZvezdicaPoen [i];
					prikazZvezdicaPoen [i].transform.localPosition = new Vector3 (pozicijaX1, pozicijaY1, 1);
					prikazZvezdicaPoen [i].transform.localScale = new Vector3 (vrednostZumiranja*scaleZvezdicaPoen[i],vrednostZumiranja*scaleZvezdicaPoen[i], 1);
					// Only alpha changes; the colour stays white, and the hidden copy gets the
					// same alpha.
					prikazZvezdicaPoen [i].GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, ZVEZDICA_POEN_ALPHA [i]);
					prikazZvezdicaPoenSkrivenaLokacija [i].transform.localPosition = new Vector3 (pozicijaX1+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,pozicijaY1-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
					prikazZvezdicaPoenSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[i],vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[i], 1);
					prikazZvezdicaPoenSkrivenaLokacija [i].GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, ZVEZDICA_POEN_ALPHA [i]);
				}  
			}
		}
		
		//za vezano za predmete u skrivenoj slici
		int indexVezanZaPredmeteUSkrivenojSlici = 3000;
		// Same fading and sinking for slots 2250 to 2999.
		for (int i=indexVezanZaPredmeteUglavnojSlici; i<indexVezanZaPredmeteUSkrivenojSlici; i++) {
			if (animacijaUTokuZvezdicaPoen [i]) {
				//POENI
				timeOfAnimationZvezdicaPoen [i] += Time.deltaTime;
				if (timeOfAnimationZvezdicaPoen [i] > 2f) {
					//postavljaju se vrednosti
					timeOfAnimationZvezdicaPoen [i] = 0;
					animacijaUTokuZvezdicaPoen [i] = false;
					//iskljucuju se prikazi
					prikazZvezdicaPoen [i].SetActive (false);
					prikazZvezdicaPoenSkrivenaLokacija [i].SetActive (false);
					ZVEZDICA_POEN_ALPHA [i] = 1f;
				} else {
					ZVEZDICA_POEN_ALPHA [i] = 1f - timeOfAnimationZvezdicaPoen [i] / 2f;
					if (ZVEZDICA_POEN_ALPHA [i] < 0) {
						ZVEZDICA_POEN_ALPHA [i] = 0;
					}
					//zvezdica blago pada nadole dok bledi
					float pozicijaX1 = aktuelnaPozicijaXZvezdicaPoen [i];
					float pozicijaY1 = aktuelnaPozicijaYZvezdicaPoen [i] - 10f * timeOfAnimationZvezdicaPoen [i];
					prikazZvezdicaPoen [i].transform.localPosition = new Vector3 (pozicijaX1, pozicijaY1, 1);
					prikazZvezdicaPoen [i].transform.localScale = new Vector3 (vrednostZumiranja*scaleZvezdicaPoen[i],vrednostZumiranja*scaleZvezdicaPoen[i], 1);
					prikazZvezdicaPoen [i].GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, ZVEZDICA_POEN_ALPHA [i]);
					prikazZvezdicaPoenSkrivenaLokacija [i].transform.localPosition = new Vector3 (pozicijaX1+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,pozicijaY1-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
					prikazZvezdicaPoenSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[i],vrednostZumiranjaSkrivenaLokacija*scaleZvezdicaPoen[i], 1);
					prikazZvezdicaPoenSkrivenaLokacija [i].GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, ZVEZDICA_POEN_ALPHA [i]);
				}  
			}
		}
		
		//provera da li se animira bar jedan
		animiranjeZvezdicaPoen = false;
		// The flag stays true while any of the 3000 slots is active;
		// PostaviParametreZaPocetakAnimacijePoena also raises it directly.
		for (int i=0; i<indexVezanZaPredmeteUSkrivenojSlici; i++) {
			if (animacijaUTokuZvezdicaPoen [i]) {
				animiranjeZvezdicaPoen = true;
			}
		}
	}

	/// <summary>
	/// Puts every item, point and star animation and the score pulse back to a resting state. It
	/// clears all flags and timers and restores base scales. It does not credit any points; that is
	/// DodeliNedodeljenePoene's job.
	/// </summary>
	public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti (bool cheatOn)
	{
		animiranjeNadjenogPredmeta = false;
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			//animacija predmeta
			animacija1UToku [i] = false;
			animacija2UToku [i] = false;
			timeOfAnimation1 [i] = 0;
			timeOfAnimation2 [i] = 0;
			// Items go back to the plain zoom scale, undoing any scaling left by animation 1 or 2.
			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
		}
		
		//parametri poena
		animiranjePoena = false;
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			animacijaUTokuPoeni [i] = false;
			timeOfAnimationPoeni [i] = 0;
			// Labels are switched on at base scale here rather than hidden; only their flight
			// flags and timers are cleared.
			prikazPoena [i].SetActive (true);
			prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
			prikazPoenaSkrivenaLokacija [i].SetActive (true);
			prikazPoenaSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}
		
		//zvezdice poena
		animiranjeZvezdicaPoen = false;
		// All 3000 star slots are cleared, covering both ranges that AnimirajZvezdicePoena walks.
		for (int i=0; i<3000; i++) {
			timeOfAnimationZvezdicaPoen [i] = 0;
			animacijaUTokuZvezdicaPoen [i] = false;
			prikazZvezdicaPoen [i].SetActive (true);
			prikazZvezdicaPoen [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1);
			prikazZvezdicaPoenSkrivenaLokacija [i].SetActive (true);
			prikazZvezdicaPoenSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1);
		}
		//parametri zvezdica poen
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] = 0f;
			// Zeroed here; PostaviParametreZaPocetakAnimacijePoena draws a fresh interval when the
			// next flight starts.
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i] = 0f;
			indexRednogBrojaZvezdice [i] = 0;
		}
		
		//score
		animiranjeScore = false;
		timeOfAnimationScore = 0;
		for (int i=0; i<UKUPAN_BROJ_PREDMETA; i++) {
			animacijaUTokuPoeni [i] = false;
			timeOfAnimationPoeni [i] = 0;
			// 40 is the resting size that AnimirajScore pulses around.
			textScore.fontSize = 40;
		}
	}

	/// <summary>
	/// Restarts the score pulse from its beginning; AnimirajPoene calls this only when no pulse is
	/// already running.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacijeScore ()
	{
		animiranjeScore = true;
		timeOfAnimationScore = 0;
	}

	/// <summary>
	/// Pulses the score font for 0.5 seconds: it grows from 40 to about 60 and back, then is set to
	/// exactly 40 when the pulse ends.
	/// </summary>
	public void AnimirajScore ()
	{
		if (animiranjeScore) {
			timeOfAnimationScore += Time.deltaTime;
			if (timeOfAnimationScore > 0.5f) {
				//postavljaju se vrednosti
				timeOfAnimationScore = 0;
				animiranjeScore = false;
				textScore.fontSize = 40;
			} else {
				// A half sine over the pulse. For example, at 0.25 s the scale is about 1 + 0.5 *
				// sin(1.57) ≈ 1.5, giving font size 60; near 0.5 s it returns close to 1.
				float scaleScore = 1f + 0.5f * Mathf.Sin (3.14f * timeOfAnimationScore / 0.5f);
				textScore.fontSize = (int)(scaleScore * 40);
			}  
		}
	}

	/// <summary>
	/// In the relaxed mode it shows a fixed label. Otherwise, while the level is not completed, it
	/// subtracts the frame time and rebuilds the two-field clock text.
	/// </summary>
	public void SmanjujVreme ()
	{
		// Mode value 1 never decrements the time, so the remaining time is frozen in that mode.
		if (currentPlayerTimedRelaxedMode == 1) {
			textTime.text = stringRELAXED;
		} else
		if (!LevelCompleted ()) {
			//nema potrebe da se ispisuje za relaxed
			currentPlayerFloatPreostaloVreme -= Time.deltaTime;
			//konverzija na minute/sekunde
			currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;
			// Whole remaining units are split by 60. For example, 125 gives sekunde 2 and
			// milisekunde 5, displayed as "02:05" after stringTimeDveTacke.
			int sekunde = currentPlayerPreostaloVreme / 60;
			int milisekunde = currentPlayerPreostaloVreme % 60;
			int milisekundeJedinice = milisekunde % 10;
			int milisekundeDesetice = milisekunde / 10;
			int sekundeJedinice = sekunde % 10;
			int sekundeDesetice = sekunde / 10;
			// Each field is written as two separate digits, so a field value of 100 or more would
			// show three digits. The int cast truncates toward zero, so -0.5 still displays 00:00.
			textTime.text = stringTimeDveTacke + System.Convert.ToString (sekundeDesetice) + System.Convert.ToString (sekundeJedinice) + ":" + System.Convert.ToString (milisekundeDesetice) + System.Convert.ToString (milisekundeJedinice);
			//formatiran ispis
		}
	}

	/// <summary>
	/// Picks one of two butterfly variants with equal odds and places it off-screen at its starting
	/// side, at the current zoom. It also resets the timers, so the wait for the next one starts
	/// over.
	/// </summary>
	public void PostaviPocetneVrednostiZaZanimacijuLeptir ()
	{
		// An integer in 0 to 99, so values below 50 and from 50 upward are equally likely.
		int rnd = UnityEngine.Random.Range (0, 100);
		zanimacijaUTokuLeptir = true;
		timeOfAnimationZanimacijeLeptir = 0;
		protekloVremeOdPrethodneZanimacijeLeptir = 0;
		scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
		if (rnd < 50) {
			//bljeskalica
			redniBrojZanimacijeLeptir = 1;
			protekloVremeNakonPromeneSmeraLeptira = 0;
			//x je podesen u odnosu na letve koorinate i brzinu leptira
			pocetnaPozicijaXZanimacijeLeptir = 1300f;
			pocetnaPozicijaYZanimacijeLeptir = 0f;
			trenutnaPozicijaXZanimacijeLeptir = 1300f;
			trenutnaPozicijaYZanimacijeLeptir = 0f;
			krajnjaPozicijaXZanimacijeLeptir = -1300f;
			krajnjaPozicijaYZanimacijeLeptir = 0f;

			
			zanimacijaLeptir.SetActive (true);
			zanimacijaLeptir.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
			zanimacijaLeptir.transform.localScale = new Vector3 (scaleLeptir, scaleLeptir, 1);
		}
		// This test is the exact complement of the one above, so exactly one variant is set up per
		// call.
		if (rnd >= 50) {
			//plava
			redniBrojZanimacijeLeptir = 2;
			protekloVremeNakonPromeneSmeraLeptira = 0f;
			//x je podesen u odnosu na letve koorinate i brzinu leptira
			pocetnaPozicijaXZanimacijeLeptir = -1300f;
			pocetnaPozicijaYZanimacijeLeptir = 0f;
			trenutnaPozicijaXZanimacijeLeptir = -1300f;
			trenutnaPozicijaYZanimacijeLeptir = 0f;
			krajnjaPozicijaXZanimacijeLeptir = 1300f;
			zanimacijaLeptirBlue.SetActive (true);
			zanimacijaLeptirBlue.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
			zanimacijaLeptirBlue.transform.localScale = new Vector3 (scaleLeptir, scaleLeptir, 1f);
		}
	}

	/// <summary>
	/// Counts time since the last butterfly and starts a new one once
	/// vremeNakonKogaSePojavljujeZanimacijaLeptir has passed.
	/// </summary>
	public void PuniZanimacijuLeptir ()
	{
		protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;
		//pusta novu animaciju leptira
		if (protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir) {
			// The setup call zeroes protekloVremeOdPrethodneZanimacijeLeptir, so the next
			// butterfly waits a full interval again.
			PostaviPocetneVrednostiZaZanimacijuLeptir ();
			zanimacijaUTokuLeptir = true;
		}
	}
}
