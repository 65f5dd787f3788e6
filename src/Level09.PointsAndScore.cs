/*
 * Runs the per-item point feedback of this level. Item labels fly to the score corner while
 * dropping fading stars, the score text pulses when points land, a countdown is formatted, and
 * butterfly fly-bys are scheduled. PostaviParametreZaPocetakAnimacijePoena arms one item's label
 * and its first star. Per-frame calls to AnimirajPoene, AnimirajZvezdicePoena and AnimirajScore
 * then advance everything with Time.deltaTime. Each visual has a twin in the hidden location,
 * shifted by POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU and KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, and
 * both move in step. Stars sit in one flat array in which item i owns the slots starting at
 * MAX_BROJ_ZVEZDICA_PO_POENU * i.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level09 : MonoBehaviour
{
	/// <summary>
	/// Arms item i's label flight. Both copies are shown at the current zoom with the flight timer
	/// at zero, and the first star of the item's block is launched at once, so it appears on the
	/// same frame as the label. aktuelnaPozicijaXPoen/YPoen must already hold the label's start,
	/// because AnimirajPoene interpolates from them and this star is placed around them.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacijePoena (int i)
	{
		animiranjePoena = true;
		animiranjeZvezdicaPoen = true;
		animacijaUTokuPoeni [i] = true;
		timeOfAnimationPoeni [i] = 0.0f;
		prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
		prikazPoenaSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		prikazPoena [i].SetActive (true);
		prikazPoenaSkrivenaLokacija [i].SetActive (true);
		// u ovom momentu pokidaj zvezdice poena
		animacijaUTokuZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] = true;
		timeOfAnimationZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.0f;
		// The wait before the next star is random, between
		// MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN and that value plus
		// DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN. AnimirajPoene compares the elapsed counter,
		// reset on the next line, against it.
		timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i] = Random.Range (0.0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
		timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0.0f;
		// Index 0 is the star launched here. AnimirajPoene increments the index before spawning,
		// so later stars take slots 1 and up of the block.
		indexRednogBrojaZvezdice [i] = 0;
		// Random size factor from 0.3 to 0.6, multiplied by the zoom wherever it is applied.
		scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.3f + Random.Range (0.0f, 0.3f);
		// The star spawns within 20 units left or right of the label and up to 20 units below it,
		// since the y offset is -20 to 0.
		aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaXPoen [i] + Random.Range (-20.0f, 20.0f);
		aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] = aktuelnaPozicijaYPoen [i] + Random.Range (-20.0f, 0.0f);
		ZVEZDICA_POEN_ALPHA [MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1.0f;

		prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive (true);
		prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3 (aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i], aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i], 1.0f);
		prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive (true);
		prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3 (aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
		// Only indices inside the item range get the star scaled here. AnimirajZvezdicePoena sets
		// the scale again on every frame the star is active.
		if (i < UKUPAN_BROJ_PREDMETA) {
			prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3 (vrednostZumiranja * scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i], vrednostZumiranja * scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i], 1.0f);
			prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i], 1.0f);
		}
	}
	/// <summary>
	/// Adds brojPoenaPredmeta[i] once for each item whose label flight, or either of its two other
	/// animations, is still running. AnimirajPoene credits points only when a flight ends, so
	/// mid-flight items have not been paid yet. The flags must be cleared afterwards, as
	/// NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti does,
	/// or a flight that later ends would add the same points again. Only the counter changes here;
	/// textScore is not refreshed.
	/// </summary>
	public void DodeliNedodeljenePoene ()
	{
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (animacijaUTokuPoeni [i] || animacija1UToku [i] || animacija2UToku [i]) {
				currentPlayerBrojPoena += brojPoenaPredmeta [i];
			}
		}
	}
	/// <summary>
	/// Per-frame driver of the label flights. Both loops run the same steps and split at
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; they differ only in how a new star's
	/// main copy is scaled. At the end animiranjePoena is rebuilt from all item flags.
	/// </summary>
	public void AnimirajPoene ()
	{
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
			// ukoliko je pokrenuta animacija poena, onda sve postavljena na max
			if (animacijaUTokuPoeni [i]) {
				// A flying label is drawn at order 100, above resting labels that sit at order i,
				// and drops back once it lands.
				prikazPoena [i].GetComponent<Renderer>().sortingOrder = 100;
				prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer>().sortingOrder = 100;
			}
			else {
				prikazPoena [i].GetComponent<Renderer>().sortingOrder = i;
				prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer>().sortingOrder = i;
			}
			if (animacijaUTokuPoeni [i]) {
				timeOfAnimationPoeni [i] += Time.deltaTime;
				timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] += Time.deltaTime;
				// On completion both copies are hidden, the item's points are credited and the
				// score text is refreshed. The pulse starts only if none is running, so labels
				// landing close together do not restart it.
				if (timeOfAnimationPoeni [i] > vremeAnimiranjaPoena [i]) {
					timeOfAnimationPoeni [i] = 0.0f;
					animacijaUTokuPoeni [i] = false;
					prikazPoena [i].SetActive (false);
					prikazPoenaSkrivenaLokacija [i].SetActive (false);
					currentPlayerBrojPoena += brojPoenaPredmeta [i];
					textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
					LokalizujPrikazTextScore(currentPlayerBrojPoena);
					if (!animiranjeScore) {
						PostaviParametreZaPocetakAnimacijeScore ();
					}
				} 
				else {
					// ovde je animacija koja koja gurne poene dole na score i pojacni score
					float krajnaPozicijaXPoen = -647.0f;
					// The start is read from aktuelnaPozicijaXPoen/YPoen on every frame but is not
					// changed here. The path is therefore a straight line from that fixed start to
					// (-647, 534).
					float pocetnaPozicijaXPoen = aktuelnaPozicijaXPoen [i];
					float krajnjaPozicijaYPoen = 534.0f;
					float pocetnaPozicijaYPoen = aktuelnaPozicijaYPoen [i];

					// Linear interpolation by progress t = elapsed / duration. Example: start x =
					// 0, duration 1.0 and elapsed 0.25 give x = 0 + (-647 - 0) * 0.25 = -161.75. A
					// duration of zero ends the flight on the first frame with a positive
					// deltaTime, through the branch above.
					float xx = pocetnaPozicijaXPoen + (krajnaPozicijaXPoen - pocetnaPozicijaXPoen) * (timeOfAnimationPoeni [i] / vremeAnimiranjaPoena [i]);
					float yy = pocetnaPozicijaYPoen + (krajnjaPozicijaYPoen - pocetnaPozicijaYPoen) * (timeOfAnimationPoeni [i] / vremeAnimiranjaPoena [i]);
					prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
					prikazPoena [i].transform.localPosition = new Vector3 (xx, yy, 1.0f);
					prikazPoenaSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
					prikazPoenaSkrivenaLokacija [i].transform.localPosition = new Vector3 (xx + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, yy - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

					// Once the time since the last star reaches the random wait, a new wait is
					// drawn and the counter restarts at zero. Any overshoot is dropped, so at most
					// one star is emitted per item per frame.
					if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i]) {
						timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] = 0.0f;
						timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i] = Random.Range (0.0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
						indexRednogBrojaZvezdice [i]++;
						// Slots 1 to 49 are filled here and slot 0 at the start, so a flight gets
						// at most 50 stars; later emissions only advance the index. Each item's
						// block must span at least 50 slots, or its stars would land in the next
						// item's block.
						if (indexRednogBrojaZvezdice [i] <= 49) {
							// ispusti novu zvezdicu
							scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = 0.3f + Random.Range (0.0f, 0.3f);
							animacijaUTokuZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = true;
							// Later stars spawn around the label's current interpolated position,
							// so they trail along its path.
							aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = xx + Random.Range (-20.0f, 20.0f);
							aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = yy + Random.Range (-20.0f, 0.0f);							
							ZVEZDICA_POEN_ALPHA [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = 1.0f;

							prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].SetActive (true);
							prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localPosition = new Vector3 (aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], 1.0f);
							prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localScale = new Vector3 (vrednostZumiranja * scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], vrednostZumiranja * scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], 1.0f);
							prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].SetActive (true);
							prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localPosition = new Vector3 (aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
							prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], 1.0f);

						}
					}
				}
			}
		}
		// Same steps for the remaining item indices. Only the scale given to a new star's main
		// copy differs.
		for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
			// ukoliko je pokrenuta animacija poena, onda sve postavljena na max
			if (animacijaUTokuPoeni [i]) {
				prikazPoena [i].GetComponent<Renderer>().sortingOrder = 100;
				prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer>().sortingOrder = 100;
			}
			else {
				prikazPoena [i].GetComponent<Renderer>().sortingOrder = i;
				prikazPoenaSkrivenaLokacija [i].GetComponent<Renderer>().sortingOrder = i;
			}
			if (animacijaUTokuPoeni [i]) {
				timeOfAnimationPoeni [i] += Time.deltaTime;
				timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] += Time.deltaTime;
				if (timeOfAnimationPoeni [i] > vremeAnimiranjaPoena [i]) {
					timeOfAnimationPoeni [i] = 0.0f;
					animacijaUTokuPoeni [i] = false;
					prikazPoena [i].SetActive (false);
					prikazPoenaSkrivenaLokacija [i].SetActive (false);
					currentPlayerBrojPoena += brojPoenaPredmeta [i];
					textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
					LokalizujPrikazTextScore(currentPlayerBrojPoena);
					if (!animiranjeScore) {
						PostaviParametreZaPocetakAnimacijeScore ();
					}
				} 
				else {
					// ovde je animacija koja koja gurne poene dole na score i pojacni score
					float krajnaPozicijaXPoen = -647.0f;
					float pocetnaPozicijaXPoen = aktuelnaPozicijaXPoen [i];
					float krajnjaPozicijaYPoen = 534.0f;
					float pocetnaPozicijaYPoen = aktuelnaPozicijaYPoen [i];

					float xx = pocetnaPozicijaXPoen + (krajnaPozicijaXPoen - pocetnaPozicijaXPoen) * (timeOfAnimationPoeni [i] / vremeAnimiranjaPoena [i]);
					float yy = pocetnaPozicijaYPoen + (krajnjaPozicijaYPoen - pocetnaPozicijaYPoen) * (timeOfAnimationPoeni [i] / vremeAnimiranjaPoena [i]);
					prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
					prikazPoena [i].transform.localPosition = new Vector3 (xx, yy, 1.0f);
					prikazPoenaSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
					prikazPoenaSkrivenaLokacija [i].transform.localPosition = new Vector3 (xx + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, yy - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

					if (timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i]) {
						timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] = 0.0f;
						timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i] = Random.Range (0.0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
						indexRednogBrojaZvezdice [i]++;
						if (indexRednogBrojaZvezdice [i] <= 49) {
							// ispusti novu zvezdicu
							scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = 0.3f + Random.Range (0.0f, 0.3f);
							animacijaUTokuZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = true;
							aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = xx + Random.Range (-20.0f, 20.0f);
							aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = yy + Random.Range (-20.0f, 0.0f);
							ZVEZDICA_POEN_ALPHA [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] = 1.0f;

							prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].SetActive (true);
							prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localPosition = new Vector3 (aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], 1.0f);
							// The main copy gets a fixed factor of 1.0 here instead of
							// vrednostZumiranja. AnimirajZvezdicePoena applies vrednostZumiranja
							// on its next frame.
							prikazZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localScale = new Vector3 (1.0f * scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], 1.0f * scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], 1.0f);
							prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].SetActive (true);
							prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localPosition = new Vector3 (aktuelnaPozicijaXZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
							prikazZvezdicaPoenSkrivenaLokacija [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen [MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice [i]], 1.0f);

						}
					}
				}
			}
		}
		// Rebuilt from scratch each frame, so it turns false only after the last label has landed.
		animiranjePoena = false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			if (animacijaUTokuPoeni [i]) {
				animiranjePoena = true;
			}
		}
	}
	/// <summary>
	/// Per-frame driver of star slots 0 to 2999, split into two loops with identical bodies. Each
	/// active star lives 2 seconds. Its alpha falls linearly from 1 to 0 and it sinks 10 units per
	/// second from its spawn point with x fixed. Both copies get the same position, scale and tint.
	/// The hard-coded 3000 must not exceed the length of the star arrays.
	/// </summary>
	public void AnimirajZvezdicePoena ()
	{
		for (int i = 0; i < 2250; i++) {
			if (animacijaUTokuZvezdicaPoen [i]) {
				timeOfAnimationZvezdicaPoen [i] += Time.deltaTime;
				// After 2 s the star is hidden and its alpha reset to 1, so a reused slot starts
				// opaque.
				if (timeOfAnimationZvezdicaPoen [i] > 2.0f) {
					timeOfAnimationZvezdicaPoen [i] = 0.0f;
					animacijaUTokuZvezdicaPoen [i] = false;
					prikazZvezdicaPoen [i].SetActive (false);
					prikazZvezdicaPoenSkrivenaLokacija [i].SetActive (false);
					ZVEZDICA_POEN_ALPHA [i] = 1.0f;	//resetuj Alpha vrednost	
				} 
				else {

					ZVEZDICA_POEN_ALPHA [i] = 1.0f - timeOfAnimationZvezdicaPoen [i] / 2.0f;
					if (ZVEZDICA_POEN_ALPHA [i] < 0.0f) {
						ZVEZDICA_POEN_ALPHA [i] = 0.0f;
					}

					float pozicijaX = aktuelnaPozicijaXZvezdicaPoen [i];
					float brzinaPomeraja = 10.0f;
					float pozicijaY = aktuelnaPozicijaYZvezdicaPoen [i] - brzinaPomeraja * timeOfAnimationZvezdicaPoen [i];
					prikazZvezdicaPoen [i].transform.localPosition = new Vector3 (pozicijaX, pozicijaY, 1.0f);
					prikazZvezdicaPoen [i].transform.localScale = new Vector3 (vrednostZumiranja * scaleZvezdicaPoen [i], vrednostZumiranja * scaleZvezdicaPoen [i], 1.0f);
					// A white tint carrying the computed alpha, so only the opacity changes.
					prikazZvezdicaPoen [i].GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA [i]);

					prikazZvezdicaPoenSkrivenaLokacija [i].transform.localPosition = new Vector3 (pozicijaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, pozicijaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
					prikazZvezdicaPoenSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen [i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen [i], 1.0f);
					prikazZvezdicaPoenSkrivenaLokacija [i].GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA [i]);
				}
			}
		}
		for (int i = 2250; i < 3000; i++) {
			if (animacijaUTokuZvezdicaPoen [i]) {
				timeOfAnimationZvezdicaPoen [i] += Time.deltaTime;
				if (timeOfAnimationZvezdicaPoen [i] > 2.0f) {
					timeOfAnimationZvezdicaPoen [i] = 0.0f;
					animacijaUTokuZvezdicaPoen [i] = false;
					prikazZvezdicaPoen [i].SetActive (false);
					prikazZvezdicaPoenSkrivenaLokacija [i].SetActive (false);
					ZVEZDICA_POEN_ALPHA [i] = 1.0f;	//resetuj Alpha vrednost	
				} 
				else {
					ZVEZDICA_POEN_ALPHA [i] = 1.0f - timeOfAnimationZvezdicaPoen [i] / 2.0f;
					if (ZVEZDICA_POEN_ALPHA [i] < 0.0f) {
						ZVEZDICA_POEN_ALPHA [i] = 0.0f;
					}

					float pozicijaX = aktuelnaPozicijaXZvezdicaPoen [i];
					float brzinaPomeraja = 10.0f;
					float pozicijaY = aktuelnaPozicijaYZvezdicaPoen [i] - brzinaPomeraja * timeOfAnimationZvezdicaPoen [i];
					prikazZvezdicaPoen [i].transform.localPosition = new Vector3 (pozicijaX, pozicijaY, 1.0f);
					prikazZvezdicaPoen [i].transform.localScale = new Vector3 (vrednostZumiranja * scaleZvezdicaPoen [i], vrednostZumiranja * scaleZvezdicaPoen [i], 1.0f);
					prikazZvezdicaPoen [i].GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA [i]);

					prikazZvezdicaPoenSkrivenaLokacija [i].transform.localPosition = new Vector3 (pozicijaX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, pozicijaY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);
					prikazZvezdicaPoenSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen [i], vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen [i], 1.0f);
					prikazZvezdicaPoenSkrivenaLokacija [i].GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, ZVEZDICA_POEN_ALPHA [i]);
				}
			}
		}

		// Rebuilt each frame, so it stays true while any of the 3000 slots is still animating.
		animiranjeZvezdicaPoen = false;
		for (int i = 0; i < 3000; i++) {
			if (animacijaUTokuZvezdicaPoen [i]) {
				animiranjeZvezdicaPoen = true;
			}
		}
	}
	/// <summary>
	/// Stops every animation at once and returns its state to idle values. This covers the item
	/// animations and scales, the label flights, all 3000 stars, the per-item emission timers and
	/// the score pulse. Labels and stars are left active at base zoom, not hidden. Clearing
	/// animacijaUTokuPoeni removes the only path that credits an interrupted flight, so
	/// DodeliNedodeljenePoene must run first if those points should count.
	/// </summary>
	public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti (bool cheatOn)
	{
		animiranjeNadjenogPredmeta = false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			animacija1UToku [i] = false;
			animacija2UToku [i] = false;
			timeOfAnimation1 [i] = 0.0f;
			timeOfAnimation2 [i] = 0.0f;

			predmeti [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
		}
		animiranjePoena = false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			animacijaUTokuPoeni [i] = false;
			timeOfAnimationPoeni [i] = 0.0f;

			prikazPoena [i].SetActive (true);
			prikazPoena [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
			prikazPoenaSkrivenaLokacija [i].SetActive (true);
			prikazPoenaSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		}
		animiranjeZvezdicaPoen = false;
		for (int i = 0; i < 3000; i++) {
			timeOfAnimationZvezdicaPoen [i] = 0.0f;
			animacijaUTokuZvezdicaPoen [i] = false;

			prikazZvezdicaPoen [i].SetActive (true);
			prikazZvezdicaPoen [i].transform.localScale = new Vector3 (vrednostZumiranja, vrednostZumiranja, 1.0f);
			prikazZvezdicaPoenSkrivenaLokacija [i].SetActive (true);
			prikazZvezdicaPoenSkrivenaLokacija [i].transform.localScale = new Vector3 (vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
		}
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice [i] = 0.0f;
			// This zero wait is replaced by a fresh random one in
			// PostaviParametreZaPocetakAnimacijePoena before any emission check runs.
			timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice [i] = 0.0f;
			indexRednogBrojaZvezdice [i] = 0;
		}
		animiranjeScore = false;
		timeOfAnimationScore = 0.0f;
		// Clears the label flags again and sets the score font back to its base size of 40.
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
			animacijaUTokuPoeni [i] = false;
			timeOfAnimationPoeni [i] = 0.0f;
			textScore.fontSize = 40;
		}
	}

	/// <summary>
	/// Starts the score pulse, or restarts it from zero; AnimirajScore advances it each frame.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacijeScore ()
	{
		animiranjeScore = true;
		timeOfAnimationScore = 0.0f;
	}
	/// <summary>
	/// Pulses the score font for 0.5 s using size = 40 * (1 + 0.5 * sin(3.14 * t / 0.5)). The size
	/// peaks near 60 at t = 0.25 and snaps back to exactly 40 afterwards. Example: t = 0.1 gives
	/// sin(0.628) ≈ 0.587 and zoom ≈ 1.294, so the size is (int)51.7 = 51, because the cast
	/// truncates.
	/// </summary>
	public void AnimirajScore ()
	{
		if (animiranjeScore) {
			timeOfAnimationScore += Time.deltaTime;
			if (timeOfAnimationScore > 0.5f) {
				timeOfAnimationScore = 0.0f;
				animiranjeScore = false;
				textScore.fontSize = 40;
			}
			else {
				float zoomScore = 1.0f + 0.5f * Mathf.Sin (3.14f * timeOfAnimationScore / 0.5f);
				textScore.fontSize = (int)(zoomScore * 40);
			}
		}
	}

	/// <summary>
	/// Updates the time display each frame. When currentPlayerTimedRelaxedMode is 1, only
	/// stringRELAXED is shown and no time passes. Otherwise, until LevelCompleted() is true, the
	/// remaining float time drops by deltaTime and is shown as MM:SS after stringTimeDveTacke.
	/// </summary>
	public void SmanjujVreme ()
	{
		if (currentPlayerTimedRelaxedMode == 1) {
			textTime.text = stringRELAXED;
		} else {
			if (!LevelCompleted ()) {
				currentPlayerFloatPreostaloVreme -= Time.deltaTime;
				// The float keeps the fraction, so small deltaTime steps are not lost. The shown
				// value truncates: 125.7 s becomes 125, which splits into 2 minutes and 5 seconds
				// and displays as 02:05.
				currentPlayerPreostaloVreme = (int)currentPlayerFloatPreostaloVreme;
				int minuti = currentPlayerPreostaloVreme / 60;
				int sekunde = (currentPlayerPreostaloVreme % 60);
				int sekundeJedinice = sekunde % 10;
				int sekundeDesetice = sekunde / 10;
				int minutiJedinice = minuti % 10;
				// Each field has two digits while minutes stay below 100. At 100 minutes or more,
				// minutiDesetice has two digits itself and the minutes field grows to three.
				int minutiDesetice = minuti / 10;
				textTime.text = stringTimeDveTacke + System.Convert.ToString(minutiDesetice) + System.Convert.ToString(minutiJedinice) + ":" + System.Convert.ToString(sekundeDesetice) + System.Convert.ToString(sekundeJedinice);
			}
		}
	}

	/// <summary>
	/// Launches one butterfly fly-by. It resets the flight timers and the time since the previous
	/// fly-by, and sets the scale to SCALE_NORMAL_LEPTIR times the current zoom. Each path runs
	/// along y = 0 from one of x = ±1300 to the other. redniBrojZanimacijeLeptir (1 or 2) records
	/// whether zanimacijaLeptir or zanimacijaLeptirBlue was activated and placed.
	/// </summary>
	public void PostaviPocetneVrednostiZaZanimacijuLeptir ()
	{
		// redniTip is in the range 0 to 99. Values below 50 choose the
		// butterfly that flies from right to left, and all other values choose the blue one flying
		// left to right. Exactly one branch runs.
		int redniTip = Random.Range (0, 100);
		if (redniTip < 50) {
			redniBrojZanimacijeLeptir = 1;
			zanimacijaUTokuLeptir = true;
			timeOfAnimationZanimacijeLeptir = 0.0f;
			// Zeroing this restarts the interval that PuniZanimacijuLeptir measures, so the next
			// fly-by is timed from this launch.
			protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
			protekloVremeNakonPromeneSmeraLeptira = 0.0f;
			scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
			pocetnaPozicijaXZanimacijeLeptir = 1300.0f;
			pocetnaPozicijaYZanimacijeLeptir = 0.0f;
			trenutnaPozicijaXZanimacijeLeptir = 1300.0f;
			trenutnaPozicijaYZanimacijeLeptir = 0.0f;
			krajnjaPozicijaXZanimacijeLeptir = -1300.0f;
			krajnjaPozicijaYZanimacijeLeptir = 0.0f;

			zanimacijaLeptir.SetActive(true);
			zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
			zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
		}

		if (redniTip >= 50) {
			redniBrojZanimacijeLeptir = 2;
			zanimacijaUTokuLeptir = true;
			timeOfAnimationZanimacijeLeptir = 0.0f;
			protekloVremeOdPrethodneZanimacijeLeptir = 0.0f;
			protekloVremeNakonPromeneSmeraLeptira = 0.0f;
			scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
			pocetnaPozicijaXZanimacijeLeptir = -1300.0f;
			pocetnaPozicijaYZanimacijeLeptir = 0.0f;
			trenutnaPozicijaXZanimacijeLeptir = -1300.0f;
			trenutnaPozicijaYZanimacijeLeptir = 0.0f;
			krajnjaPozicijaXZanimacijeLeptir = 1300.0f;
			zanimacijaLeptirBlue.SetActive(true);
			zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0.0f);
			zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1.0f);
		}
	}
	/// <summary>
	/// Per-frame scheduler. It adds deltaTime and, once vremeNakonKogaSePojavljujeZanimacijaLeptir
	/// seconds have passed, launches a fly-by; the launch resets the counter, giving one launch per
	/// interval. The counter runs whether or not a butterfly is already flying, so a new launch can
	/// start while a longer flight is still in the air.
	/// </summary>
	public void PuniZanimacijuLeptir()
	{
		protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;
		if (protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir) {
			PostaviPocetneVrednostiZaZanimacijuLeptir ();
			zanimacijaUTokuLeptir = true;
		}
	}
}
