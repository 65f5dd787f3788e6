/*
 * Runs the per-frame points feedback for each item. A points label moves in a straight line from
 * the item's position to the fixed point (-647, 534) and leaves a trail of fading star sprites.
 * When the label arrives, the item's points are added to the score and the score text pulses.
 * Every visible sprite has a twin in the hidden-location arrays, moved in step with an x and y
 * offset and scaled by its own zoom value. The methods here set flags and timers that
 * AnimirajPoene and AnimirajZvezdicePoena advance by Time.deltaTime, and a reset method clears all
 * of that state. The file also updates the countdown clock text and times a butterfly that crosses
 * the screen.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level10 : MonoBehaviour {
	/// <summary>
	/// Starts the points flight for item i and seeds its first star. Item i's stars use the block
	/// of slots starting at MAX_BROJ_ZVEZDICA_PO_POENU * i. This method fills offset 0 and sets
	/// indexRednogBrojaZvezdice[i] to 0, so AnimirajPoene emits the following stars at offsets 1, 2
	/// and so on.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacijePoena(int i) {

		animiranjePoena = true;
		animiranjeZvezdicaPoen = true;


		animacijaUTokuPoeni[i] = true;
		timeOfAnimationPoeni[i] = 0.0f;

		// The scale is set before the objects are activated, so the label appears at the current
		// zoom on its first frame rather than at a stale scale.
		prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		prikazPoena[i].SetActive (true);
		prikazPoenaSkrivenaLokacija[i].SetActive (true);


		animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = true;
		timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.0f;
		// The gap before the next star is a random value in [0, DELTA) plus MINIMALNA, so it is
		// never shorter than the minimum. For example, with DELTA 0.1 and minimum 0.05, gaps fall
		// between 0.05 and 0.15 seconds.
		timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0.0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
		timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;

		indexRednogBrojaZvezdice[i] = 0;

		// The star's scale factor lies between 0.3 and 0.6 and is multiplied by the zoom when
		// applied. Its position is jittered by ±20 in x and by 0 to −20 in y, so it starts level
		// with or below the label.
		scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.3f + Random.Range (0.0f, 0.3f);
		aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaXPoen[i] + Random.Range (-20.0f, 20.0f);
		aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaYPoen[i] + Random.Range (-20.0f, 0.0f);
		ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1.0f;

		prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive (true);
		prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i], aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i], 1.0f);

		prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive (true);
		// The hidden twin uses the same coordinates, shifted right by the camera x offset and down
		// by the hidden background's y value. Every twin position in this file follows this rule.
		prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

		// Scale is applied only for indices below UKUPAN_BROJ_PREDMETA. Otherwise the star keeps
		// its old scale until AnimirajZvezdicePoena rescales it on its next frame.
		if (i < UKUPAN_BROJ_PREDMETA) {
			prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1.0f);
			prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1.0f);
		}

	}





	/// <summary>
	/// Adds the points of every item whose label flight or either of its two found-item animations
	/// is still running, so an interrupted sequence still counts. The flags are not cleared here.
	/// NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti is
	/// the method that clears them.
	/// </summary>
	public void DodeliNedodeljenePoene() {

		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (animacijaUTokuPoeni [i] || animacija1UToku[i] || animacija2UToku[i])			{
				currentPlayerBrojPoena += brojPoenaPredmeta[i];
			}
		}
	}







	/// <summary>
	/// Advances every running label flight by one frame. The index range is covered in two halves,
	/// [0, U_GLAVNOJ) and [U_GLAVNOJ, UKUPAN), with the same steps. The only difference is that the
	/// second half scales each new visible star by 1.0 instead of the zoom value.
	/// </summary>
	public void AnimirajPoene() {

		// Flying labels get sorting order 100 so they draw above idle labels, which sit at their
		// own index as their order.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			if (animacijaUTokuPoeni [i]) {
				prikazPoena[i].GetComponent<Renderer> ().sortingOrder = 100;
				prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer> ().sortingOrder = 100;
			}
			if (!animacijaUTokuPoeni [i]) {
				prikazPoena[i].GetComponent<Renderer> ().sortingOrder = i;
				prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer> ().sortingOrder = i;
			}
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			if (animacijaUTokuPoeni [i] == true) {
				timeOfAnimationPoeni [i] += Time.deltaTime;
				timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] += Time.deltaTime;

				// The test is strictly greater than, so a frame landing exactly on the duration
				// still interpolates with ratio 1 and places the label on the target.
				if (timeOfAnimationPoeni [i] > vremeAnimiranjaPoena[i]) {
					timeOfAnimationPoeni [i] = 0.0f;
					animacijaUTokuPoeni [i] = false;
					prikazPoena [i].SetActive (false);
					prikazPoenaSkrivenaLokacija [i].SetActive (false);
					// Points are added only here, and the flag was cleared just above. Each flight
					// therefore adds its item's points once.
					currentPlayerBrojPoena += brojPoenaPredmeta [i];
					textScore.text = System.Convert.ToString (currentPlayerBrojPoena);
					LokalizujPrikazTextScore(currentPlayerBrojPoena);
					// The pulse is not restarted while one is running, because
					// PostaviParametreZaPocetakAnimacijeScore would reset timeOfAnimationScore to
					// zero mid-pulse.
					if (animiranjeScore == false) {
						PostaviParametreZaPocetakAnimacijeScore();
					}

				} else {
					// Linear path to the fixed target. Example: start x 153, target −647, 0.5 s
					// elapsed of 1.0 s gives 153 + (−800 × 0.5) = −247.
					float setPoenaX = -647.0f;
					float pocetniPoenaX = aktuelnaPozicijaXPoen [i];
					float delataPoenaX = setPoenaX - pocetniPoenaX;
					float setPoenaY = 534.0f;
					float pocetniPoenaY = aktuelnaPozicijaYPoen [i];
					float deltaPoenaY = setPoenaY - pocetniPoenaY;
					float vremeProtekloODPocetkaAnimacijePoena = timeOfAnimationPoeni [i];
					float vremeAnimacije = vremeAnimiranjaPoena [i];

					float trenutnaPozicijaPoenaZaX = pocetniPoenaX + delataPoenaX * ( vremeProtekloODPocetkaAnimacijePoena / vremeAnimacije );
					float trenutnaPozicijaPoenaZaY = pocetniPoenaY + deltaPoenaY * (vremeProtekloODPocetkaAnimacijePoena / vremeAnimacije );
					prikazPoena [i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
					prikazPoena [i].transform.localPosition = new Vector3(trenutnaPozicijaPoenaZaX, trenutnaPozicijaPoenaZaY, 1.0f);
					prikazPoenaSkrivenaLokacija [i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
					prikazPoenaSkrivenaLokacija [i].transform.localPosition = new Vector3(trenutnaPozicijaPoenaZaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaPoenaZaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);


					// At most one star is emitted per item per frame. The elapsed counter is reset
					// to zero instead of being reduced by the interval, so a long frame does not
					// produce several stars.
					if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i]) {


						timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] = 0.0f;
						timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i] = Random.Range(0.0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;

						// The index keeps growing for the rest of the flight. From 50 upward no
						// star is placed, which keeps each item's stars within offsets 0 to 49 of
						// its block. The continue only skips emission, since nothing else follows
						// in the loop body.
						indexRednogBrojaZvezdice [i]++;
						if (indexRednogBrojaZvezdice [i] > 49) {
							continue;
						}

						scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = 0.3f + Random.Range (0.0f, 0.3f);
						animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = true;
						// New stars spawn around the label's current interpolated position, so the
						// trail follows the path rather than its start.
						aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = trenutnaPozicijaPoenaZaX + Random.Range (-20.0f, 20.0f);
						aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = trenutnaPozicijaPoenaZaY + Random.Range (-20.0f, 0.0f);
						ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = 1.0f;

						prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].SetActive (true);
						prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], 1.0f);
						prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], 1.0f);


						prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].SetActive (true);
						prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
						prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], 1.0f);
					}

				}
			}
		}



		// Same sorting rule as the first half, applied to the remaining items.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (animacijaUTokuPoeni [i]) {
				prikazPoena[i].GetComponent<Renderer> ().sortingOrder = 100;
				prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer> ().sortingOrder = 100;
			}
			if (!animacijaUTokuPoeni [i]) {
				prikazPoena[i].GetComponent<Renderer> ().sortingOrder = i;
				prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer> ().sortingOrder = i;
			}
		}
		// Same flight and emission steps as the first half, for the remaining items.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (animacijaUTokuPoeni [i] == true) {
				timeOfAnimationPoeni [i] += Time.deltaTime;
				timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] += Time.deltaTime;
				if (timeOfAnimationPoeni [i] > vremeAnimiranjaPoena[i]) {
					timeOfAnimationPoeni [i] = 0.0f;
					animacijaUTokuPoeni [i] = false;
					prikazPoena [i].SetActive (false);
					prikazPoenaSkrivenaLokacija [i].SetActive (false);
					currentPlayerBrojPoena += brojPoenaPredmeta [i];
					textScore.text = System.Convert.ToString (currentPlayerBrojPoena);
					LokalizujPrikazTextScore(currentPlayerBrojPoena);
					if (animiranjeScore == false) {
						PostaviParametreZaPocetakAnimacijeScore();
					}

				} else {
					float setPoenaX = -647.0f;
					float pocetniPoenaX = aktuelnaPozicijaXPoen [i];
					float delataPoenaX = setPoenaX - pocetniPoenaX;
					float setPoenaY = 534.0f;
					float pocetniPoenaY = aktuelnaPozicijaYPoen [i];
					float deltaPoenaY = setPoenaY - pocetniPoenaY;
					float vremeProtekloODPocetkaAnimacijePoena = timeOfAnimationPoeni [i];
					float vremeAnimacije = vremeAnimiranjaPoena [i];

					float trenutnaPozicijaPoenaZaX = pocetniPoenaX + delataPoenaX * ( vremeProtekloODPocetkaAnimacijePoena / vremeAnimacije );
					float trenutnaPozicijaPoenaZaY = pocetniPoenaY + deltaPoenaY * (vremeProtekloODPocetkaAnimacijePoena / vremeAnimacije );
					prikazPoena [i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
					prikazPoena [i].transform.localPosition = new Vector3(trenutnaPozicijaPoenaZaX, trenutnaPozicijaPoenaZaY, 1.0f);
					prikazPoenaSkrivenaLokacija [i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
					prikazPoenaSkrivenaLokacija [i].transform.localPosition = new Vector3(trenutnaPozicijaPoenaZaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaPoenaZaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);


					if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i]) {


						timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] = 0.0f;

						timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i] = Random.Range(0.0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;

						indexRednogBrojaZvezdice [i]++;
						if (indexRednogBrojaZvezdice [i] > 49) {
							continue;
						}

						scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = 0.3f + Random.Range (0.0f, 0.3f);
						animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = true;
						aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = trenutnaPozicijaPoenaZaX + Random.Range (-20.0f, 20.0f);
						aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = trenutnaPozicijaPoenaZaY + Random.Range (-20.0f, 0.0f);
						ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = 1.0f;

						prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].SetActive (true);
						prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], 1.0f);
						// This visible star is scaled by 1.0 instead of vrednostZumiranja.
						// AnimirajZvezdicePoena overwrites the scale with the zoom-based value on
						// the star's next animated frame.
						prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localScale = new Vector3(1.0f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], 1.0f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], 1.0f);


						prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].SetActive (true);
						prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localPosition = new Vector3(aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
						prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], 1.0f);
					}

				}
			}
		}

		// The summary flag is rebuilt from every item's flag, so it stays true while any label is
		// still flying.
		animiranjePoena = false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (animacijaUTokuPoeni [i]) {
				animiranjePoena = true;
			}
		}

	}








	/// <summary>
	/// Ages every star slot by one frame. The 3000 slots are covered by two loops, 0–2249 and
	/// 2250–2999, with identical bodies.
	/// </summary>
	public void AnimirajZvezdicePoena() {

		for (int i = 0; i < 2250; i++) {
			if (animacijaUTokuZvezdicaPoen [i] == true) {
				timeOfAnimationZvezdicaPoen [i] += Time.deltaTime;

				// Each star lives 2 seconds. On expiry both sprites are hidden and alpha is reset
				// to 1, so the slot is ready when it is reused.
				if (timeOfAnimationZvezdicaPoen [i] > 2.0f) {
					timeOfAnimationZvezdicaPoen [i] = 0.0f;
					animacijaUTokuZvezdicaPoen [i] = false;
					prikazZvezdicaPoen [i].SetActive (false);
					prikazZvezdicaPoenSkrivenaLokacija [i].SetActive (false);
					ZVEZDICA_POEN_ALPHA [i] = 1.0f;

				} else {
					// Alpha fades linearly while the star sinks 10 units per second. Example: at t
					// = 0.5 s, alpha is 1 − 0.25 = 0.75 and y is 5 below the spawn point.
					ZVEZDICA_POEN_ALPHA[i] = 1.0f - (timeOfAnimationZvezdicaPoen [i] / 2.0f);
					if (ZVEZDICA_POEN_ALPHA[i] < 0.0f) {
						ZVEZDICA_POEN_ALPHA[i] = 0.0f;
					}
					float trenutnaPozicijaZvezdicaPoenZaX = aktuelnaPozicijaXZvezdicaPoen [i];
					float trenutnaPozicijaZvezdicaPoenZaY = aktuelnaPozicijaYZvezdicaPoen [i] - (10.0f * timeOfAnimationZvezdicaPoen [i]);

					prikazZvezdicaPoen [i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdicaPoenZaX, trenutnaPozicijaZvezdicaPoenZaY, 1.0f);
					prikazZvezdicaPoen [i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1.0f);
					// Renderer.material gives each renderer its own material instance, so changing
					// alpha here fades only this star.
					prikazZvezdicaPoen [i].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, ZVEZDICA_POEN_ALPHA [i]);


					prikazZvezdicaPoenSkrivenaLokacija [i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdicaPoenZaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaZvezdicaPoenZaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
					prikazZvezdicaPoenSkrivenaLokacija [i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], 1.0f);
					prikazZvezdicaPoenSkrivenaLokacija [i].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, ZVEZDICA_POEN_ALPHA [i]);
				}
			}
		}













		// Same lifetime, fade and drift as the first loop, for the upper slots.
		for (int i = 2250; i < 3000; i++) {
			if (animacijaUTokuZvezdicaPoen [i] == true) {
				timeOfAnimationZvezdicaPoen [i] += Time.deltaTime;

				if (timeOfAnimationZvezdicaPoen [i] > 2.0f) {
					timeOfAnimationZvezdicaPoen [i] = 0.0f;
					animacijaUTokuZvezdicaPoen [i] = false;
					prikazZvezdicaPoen [i].SetActive (false);
					prikazZvezdicaPoenSkrivenaLokacija [i].SetActive (false);
					ZVEZDICA_POEN_ALPHA [i] = 1.0f;

				} else {
					ZVEZDICA_POEN_ALPHA[i] = 1.0f - (timeOfAnimationZvezdicaPoen [i] / 2.0f);
					if (ZVEZDICA_POEN_ALPHA[i] < 0.0f) {
						ZVEZDICA_POEN_ALPHA[i] = 0.0f;
					}
					float trenutnaPozicijaZvezdicaPoenZaX = aktuelnaPozicijaXZvezdicaPoen [i];
					float trenutnaPozicijaZvezdicaPoenZaY = aktuelnaPozicijaYZvezdicaPoen [i] - (10.0f * timeOfAnimationZvezdicaPoen [i]);

					prikazZvezdicaPoen [i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdicaPoenZaX, trenutnaPozicijaZvezdicaPoenZaY, 1.0f);
					prikazZvezdicaPoen [i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1.0f);
					prikazZvezdicaPoen [i].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, ZVEZDICA_POEN_ALPHA [i]);

					prikazZvezdicaPoenSkrivenaLokacija [i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdicaPoenZaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaZvezdicaPoenZaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
					prikazZvezdicaPoenSkrivenaLokacija [i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i], 1.0f);
					prikazZvezdicaPoenSkrivenaLokacija [i].GetComponent<Renderer> ().material.color = new Color (1, 1, 1, ZVEZDICA_POEN_ALPHA [i]);
				}
			}
		}

		animiranjeZvezdicaPoen = false;
		// The summary flag is rebuilt across all 3000 slots and stays true while any star is
		// alive.
		for (int i = 0; i < 3000; i++) {
			if (animacijaUTokuZvezdicaPoen [i]) {
				animiranjeZvezdicaPoen = true;
			}
		}




	}

	/// <summary>
	/// Forcibly stops every animation in this file's sequence and restores starting values. It
	/// handles, in order, the found-item animations, the label flights, all star slots, the
	/// per-item emission state and the score pulse.
	/// </summary>
	public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn) {

		//Animacija nadjenog predmeta->poeni:

		animiranjeNadjenogPredmeta = false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {

			animacija1UToku[i] =  false;
			animacija2UToku[i] =  false;
			timeOfAnimation1[i] = 0.0f;
			timeOfAnimation2[i] = 0.0f;
			// Items return to plain zoom scale, which drops any enlargement left by an interrupted
			// found-item animation.
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
		}



		//Animacija poena:

		animiranjePoena = false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			animacijaUTokuPoeni [i] = false;
			timeOfAnimationPoeni [i] = 0.0f;
			// Labels are left active at zoom scale, not hidden.
			prikazPoena [i].SetActive (true);
			prikazPoena [i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			prikazPoenaSkrivenaLokacija [i].SetActive (true);
			prikazPoenaSkrivenaLokacija [i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		}






		//Animacija zvezdica poen:

		animiranjeZvezdicaPoen = false;
		for (int i = 0; i < 3000; i++) {
			timeOfAnimationZvezdicaPoen[i] = 0.0f;
			animacijaUTokuZvezdicaPoen[i] = false;
			// All 3000 stars are likewise set active at plain zoom scale, with their timers and
			// flags cleared.
			prikazZvezdicaPoen [i].SetActive (true);
			prikazZvezdicaPoen [i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
			prikazZvezdicaPoenSkrivenaLokacija [i].SetActive (true);
			prikazZvezdicaPoenSkrivenaLokacija [i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
			// The next-star interval is zeroed, but PostaviParametreZaPocetakAnimacijePoena
			// assigns a fresh random one when a flight starts, and it also resets the index.
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0.0f;
			indexRednogBrojaZvezdice[i] = 0;
		}





		//Animacija score-a:
		animiranjeScore = false;
		// The pulse is stopped and the font returns to its resting size of 40.
		timeOfAnimationScore = 0.0f;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			animacijaUTokuPoeni[i] = false;
			timeOfAnimationPoeni [i] = 0.0f;
			textScore.fontSize = 40;
		}

	}

	/// <summary>
	/// Restarts the score pulse from time zero. AnimirajScore then runs it for half a second.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacijeScore() {
		animiranjeScore = true;
		timeOfAnimationScore = 0.0f;

	}
	/// <summary>
	/// Pulses the score font over 0.5 s, from 40 up to about 60 and back, then sets exactly 40 when
	/// the pulse ends.
	/// </summary>
	public void AnimirajScore() {
		if (animiranjeScore) {
			timeOfAnimationScore += Time.deltaTime;

			if (timeOfAnimationScore > 0.50f) {
				timeOfAnimationScore = 0.0f;
				animiranjeScore = false;
				textScore.fontSize = 40;
			} else {
				// 3.14 approximates pi, so the sine covers half a cycle. At t = 0.25 the factor is
				// about 1.5, giving (int)60. Near t = 0.5 it is about 1.0, giving 40. The cast
				// truncates toward zero.
				float skalirajWatchOut = 1.00f + 0.5f * Mathf.Sin ((3.14f * timeOfAnimationScore / 0.50f));
				textScore.fontSize = (int)(skalirajWatchOut * 40);
			}
		}
	}





	/// <summary>
	/// Updates the clock text. In relaxed mode (value 1) it shows a fixed string. Otherwise, while
	/// the level is incomplete, it lowers the float time and shows it as two-digit minutes and
	/// seconds after a prefix.
	/// </summary>
	public void SmanjujVreme() {

		if (currentPlayerTimedRelaxedMode == 1) {
			textTime.text = stringRELAXED;
		} else if (LevelCompleted() == false) {
			currentPlayerFloatPreostaloVreme -= Time.deltaTime;
			// The display uses the truncated whole seconds, while the float keeps the fractional
			// part so small frame times still add up.
			currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;

			// Example: 125.7 s truncates to 125, giving 2 minutes and 5 seconds, which the digits
			// render as "02:05".
			int preostaliMinuti = currentPlayerPreostaloVreme / 60;
			int preostaliSekundi = currentPlayerPreostaloVreme % 60;
			int sekund1 = preostaliSekundi % 10;
			int sekund2 = preostaliSekundi / 10;
			int minut1 = preostaliMinuti % 10;
			int minut2 = preostaliMinuti / 10;

			textTime.text = stringTimeDveTacke + System.Convert.ToString (minut2) + System.Convert.ToString (minut1) + ":" + System.Convert.ToString (sekund2) + System.Convert.ToString (sekund1);
		}

	}






	/// <summary>
	/// Starts one butterfly pass with a coin flip. Variant 1 moves zanimacijaLeptir from x 1300 to
	/// −1300. Variant 2 moves zanimacijaLeptirBlue from −1300 to 1300. Both start at y 0 and at the
	/// zoomed normal scale.
	/// </summary>
	public void PostaviPocetneVrednostiZaZanimacijuLeptir() {
		// The integer Random.Range excludes its maximum, so values run 0–99 and each variant has
		// an even chance.
		int random = Random.Range (0, 100);
		zanimacijaUTokuLeptir = true;
		timeOfAnimationZanimacijeLeptir = 0.0f;
		// Resetting this counter is what makes PuniZanimacijuLeptir wait a full interval before
		// the next pass.
		protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
		scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

		if (random < 50) {
			redniBrojZanimacijeLeptir = 1;
			protekloVremeNakonPromeneSmeraLeptira = 0.0f;
			pocetnaPozicijaXZanimacijeLeptir = 1300.0f;
			pocetnaPozicijaYZanimacijeLeptir = 0.0f;
			trenutnaPozicijaXZanimacijeLeptir = 1300.0f;
			trenutnaPozicijaYZanimacijeLeptir = 0.0f;
			krajnjaPozicijaXZanimacijeLeptir = -1300.0f;
			krajnjaPozicijaYZanimacijeLeptir = 0.0f;
			zanimacijaLeptir.SetActive (true);
			zanimacijaLeptir.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
			zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);

		}
		if (random >= 50) {
			redniBrojZanimacijeLeptir = 2;
			protekloVremeNakonPromeneSmeraLeptira = 0.0f;
			pocetnaPozicijaXZanimacijeLeptir = -1300.0f;
			pocetnaPozicijaYZanimacijeLeptir = 0.0f;
			trenutnaPozicijaXZanimacijeLeptir = -1300.0f;
			trenutnaPozicijaYZanimacijeLeptir = 0.0f;
			krajnjaPozicijaXZanimacijeLeptir = 1300.0f;

			zanimacijaLeptirBlue.SetActive (true);
			zanimacijaLeptirBlue.transform.localPosition = new Vector3 (trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
			zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
		}


	}
	/// <summary>
	/// Counts time on every call and starts a new butterfly pass once the threshold is reached. It
	/// does not check whether a pass is still running. Starting a pass resets the counter, so
	/// passes repeat about once per interval.
	/// </summary>
	public void PuniZanimacijuLeptir() {
		protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;
		if (protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir) {
			PostaviPocetneVrednostiZaZanimacijuLeptir ();
			zanimacijaUTokuLeptir = true;
		}
	}





}
