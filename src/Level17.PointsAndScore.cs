/*
 * Animates what happens when an item's points are awarded in Level17: a point label flies from the
 * item's position to the fixed spot (-647, 534), a trail of fading sparkles is dropped behind it,
 * and the score text pulses in size when the points land. It also runs the countdown clock and a
 * butterfly that crosses the screen at intervals. Each effect is started by a setup method that
 * sets its flags and timers. An Animiraj... method then advances it by one frame's Time.deltaTime
 * per call and recomputes positions. A finished point label adds the item's points to
 * currentPlayerBrojPoena and starts the score pulse. Each visual has a twin in a
 * ...SkrivenaLokacija array that is placed at the same spot shifted by
 * POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU in x and KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE in y, and
 * is scaled by vrednostZumiranjaSkrivenaLokacija instead of vrednostZumiranja.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
public partial class Level17 : MonoBehaviour
{
	/// <summary>
	/// Starts the point animation for item i and spawns the first sparkle of its trail. Sparkles
	/// for item i live in a block of slots that begins at MAX_BROJ_ZVEZDICA_PO_POENU * i. Slot
	/// offset 0 is filled here, and AnimirajPoene fills the later offsets as the label moves.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacijePoena(int i)
	{
		// Both global flags are raised so that the per-item and per-sparkle loops treat something
		// as running. AnimirajPoene and AnimirajZvezdicePoena recompute these flags at their end.
		this.animiranjePoena = true;
		this.animiranjeZvezdicaPoen = true;
		this.animacijaUTokuPoeni[i] = true;
		this.timeOfAnimationPoeni[i] = 0f;
		this.prikazPoena[i].transform.localScale = new Vector3(this.vrednostZumiranja, this.vrednostZumiranja, 1f);
		this.prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(this.vrednostZumiranjaSkrivenaLokacija, this.vrednostZumiranjaSkrivenaLokacija, 1f);
		this.prikazPoena[i].SetActive(true);
		this.prikazPoenaSkrivenaLokacija[i].SetActive(true);
		this.animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = true;
		this.timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0f;
		// The first wait before another sparkle is dropped is
		// MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN plus a random amount in [0,
		// DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN]. AnimirajPoene draws each later wait the same
		// way.
		this.timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
		this.timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
		// Offset 0 is taken by the sparkle spawned below, so the next sparkle AnimirajPoene drops
		// goes to offset 1.
		this.indexRednogBrojaZvezdice[i] = 0;
		// The sparkle's own size factor is random in [0.3, 0.6]. It is multiplied by the zoom
		// value whenever the sparkle is scaled.
		this.scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.3f + UnityEngine.Random.Range(0f, 0.3f);
		// The sparkle is placed up to 20 units left or right of the label and up to 20 units below
		// it, never above.
		this.aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = (float)this.aktuelnaPozicijaXPoen[i] + UnityEngine.Random.Range(-20f, 20f);
		this.aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = (float)this.aktuelnaPozicijaYPoen[i] + UnityEngine.Random.Range(-20f, 0f);
		this.ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1f;
		this.prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
		this.prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], this.aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1f);
		this.prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
		this.prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, this.aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] - this.KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
		// The sparkle's scale is only set when i is below UKUPAN_BROJ_PREDMETA. For any other i,
		// the slot keeps whatever scale it had before.
		if (i < UKUPAN_BROJ_PREDMETA)
		{
			this.prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(this.vrednostZumiranja * this.scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], this.vrednostZumiranja * this.scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1f);
			this.prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(this.vrednostZumiranjaSkrivenaLokacija * this.scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], this.vrednostZumiranjaSkrivenaLokacija * this.scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1f);
		}
	}
	/// <summary>
	/// Adds to currentPlayerBrojPoena the points of every item whose point, first or second
	/// animation is still running. This credits points that AnimirajPoene would otherwise add only
	/// when the label finishes. The flags are not cleared here, so this must run before the reset
	/// method clears them. If it runs after the reset, nothing is added. If animation continues
	/// after it runs, a finishing label adds its points a second time.
	/// </summary>
	public void DodeliNedodeljenePoene()
	{
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			if (this.animacijaUTokuPoeni[i] || this.animacija1UToku[i] || this.animacija2UToku[i])
			{
				this.currentPlayerBrojPoena += this.brojPoenaPredmeta[i];
			}
		}
	}
	/// <summary>
	/// Advances each item's flying point label by one frame. The work is split into two loops of
	/// identical logic, one over the items below
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI and one over the rest up to
	/// UKUPAN_BROJ_PREDMETA.
	/// </summary>
	public void AnimirajPoene()
	{
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			// A running label gets sorting order 100 so it draws above idle labels. Idle labels
			// sort by their own index.
			if (this.animacijaUTokuPoeni[i])
			{
				this.prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
				this.prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 100;
			}
			else
			{
				this.prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
				this.prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = i;
			}
			if (this.animacijaUTokuPoeni[i])
			{
				this.timeOfAnimationPoeni[i] += Time.deltaTime;
				this.timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;
				// A label whose time has passed vremeAnimiranjaPoena[i] is finished. It is hidden,
				// its points are added to the score and shown, and a score pulse starts unless one
				// is already running.
				if (this.timeOfAnimationPoeni[i] > this.vremeAnimiranjaPoena[i])
				{
					this.timeOfAnimationPoeni[i] = 0f;
					this.animacijaUTokuPoeni[i] = false;
					this.prikazPoena[i].SetActive(false);
					this.prikazPoenaSkrivenaLokacija[i].SetActive(false);
					this.currentPlayerBrojPoena += this.brojPoenaPredmeta[i];
					this.textScore.text = Convert.ToString(this.currentPlayerBrojPoena);
					this.LokalizujPrikazTextScore(this.currentPlayerBrojPoena);
					// If a pulse is already running, it is not restarted, so a second label
					// landing during a pulse does not stretch that pulse.
					if (!this.animiranjeScore)
					{
						this.PostaviParametreZaPocetakAnimacijeScore();
					}
				}
				else
				{
					// Linear path from the item's stored position to the fixed target (-647, 534),
					// driven by the fraction of vremeAnimiranjaPoena[i] that has passed. For
					// example, from x = 0, halfway through the time gives x = 0 + (-647 - 0) * 0.5
					// = -323.5.
					float num = -647f;
					float num2 = (float)this.aktuelnaPozicijaXPoen[i];
					float num3 = 534f;
					float num4 = (float)this.aktuelnaPozicijaYPoen[i];
					float x = num2 + (num - num2) * (this.timeOfAnimationPoeni[i] / this.vremeAnimiranjaPoena[i]);
					float y = num4 + (num3 - num4) * (this.timeOfAnimationPoeni[i] / this.vremeAnimiranjaPoena[i]);
					this.prikazPoena[i].transform.localScale = new Vector3(this.vrednostZumiranja, this.vrednostZumiranja, 1f);
					this.prikazPoena[i].transform.localPosition = new Vector3(x, y, 1f);
					this.prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(this.vrednostZumiranjaSkrivenaLokacija, this.vrednostZumiranjaSkrivenaLokacija, 1f);
					this.prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(x + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, y - this.KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
					// Once the wait since the last sparkle has passed, the wait counter resets and
					// a new random wait is drawn. The next sparkle offset is then filled at the
					// label's current (x, y).
					if (this.timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= this.timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
					{
						this.timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
						this.timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = UnityEngine.Random.Range(0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
						this.indexRednogBrojaZvezdice[i]++;
						// Only offsets up to 49 are filled. The offset counter keeps rising after
						// that, but no more sparkles are spawned for this label until the start
						// method resets the counter to 0.
						if (this.indexRednogBrojaZvezdice[i] <= 49)
						{
							this.scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + this.indexRednogBrojaZvezdice[i]] = 0.3f + UnityEngine.Random.Range(0f, 0.3f);
							this.animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + this.indexRednogBrojaZvezdice[i]] = true;
							this.aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + this.indexRednogBrojaZvezdice[i]] = x + UnityEngine.Random.Range(-20f, 20f);
							this.aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + this.indexRednogBrojaZvezdice[i]] = y + UnityEngine.Random.Range(-20f, 0f);
							this.ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + this.indexRednogBrojaZvezdice[i]] = 1f;
							this.prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + this.indexRednogBrojaZvezdice[i]].SetActive(true);
							this.prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + this.indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(this.aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + this.indexRednogBrojaZvezdice[i]], this.aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + this.indexRednogBrojaZvezdice[i]], 1f);
							this.prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + this.indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(this.vrednostZumiranja * this.scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + this.indexRednogBrojaZvezdice[i]], this.vrednostZumiranja * this.scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + this.indexRednogBrojaZvezdice[i]], 1f);
							this.prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + this.indexRednogBrojaZvezdice[i]].SetActive(true);
							this.prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + this.indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(this.aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + this.indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, this.aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + this.indexRednogBrojaZvezdice[i]] - this.KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
							this.prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + this.indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(this.vrednostZumiranjaSkrivenaLokacija * this.scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + this.indexRednogBrojaZvezdice[i]], this.vrednostZumiranjaSkrivenaLokacija * this.scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + this.indexRednogBrojaZvezdice[i]], 1f);
						}
					}
				}
			}
		}
		// Same steps as the first loop, for the items from
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA.
		for (int j = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; j < UKUPAN_BROJ_PREDMETA; j++)
		{
			if (this.animacijaUTokuPoeni[j])
			{
				this.prikazPoena[j].GetComponent<Renderer>().sortingOrder = 100;
				this.prikazPoenaSkrivenaLokacija[j].GetComponent<Renderer>().sortingOrder = 100;
			}
			else
			{
				this.prikazPoena[j].GetComponent<Renderer>().sortingOrder = j;
				this.prikazPoenaSkrivenaLokacija[j].GetComponent<Renderer>().sortingOrder = j;
			}
			if (this.animacijaUTokuPoeni[j])
			{
				this.timeOfAnimationPoeni[j] += Time.deltaTime;
				this.timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[j] += Time.deltaTime;
				if (this.timeOfAnimationPoeni[j] > this.vremeAnimiranjaPoena[j])
				{
					this.timeOfAnimationPoeni[j] = 0f;
					this.animacijaUTokuPoeni[j] = false;
					this.prikazPoena[j].SetActive(false);
					this.prikazPoenaSkrivenaLokacija[j].SetActive(false);
					this.currentPlayerBrojPoena += this.brojPoenaPredmeta[j];
					this.textScore.text = Convert.ToString(this.currentPlayerBrojPoena);
					this.LokalizujPrikazTextScore(this.currentPlayerBrojPoena);
					if (!this.animiranjeScore)
					{
						this.PostaviParametreZaPocetakAnimacijeScore();
					}
				}
				else
				{
					float num5 = -647f;
					float num6 = (float)this.aktuelnaPozicijaXPoen[j];
					float num7 = 534f;
					float num8 = (float)this.aktuelnaPozicijaYPoen[j];
					float x2 = num6 + (num5 - num6) * (this.timeOfAnimationPoeni[j] / this.vremeAnimiranjaPoena[j]);
					float y2 = num8 + (num7 - num8) * (this.timeOfAnimationPoeni[j] / this.vremeAnimiranjaPoena[j]);
					this.prikazPoena[j].transform.localScale = new Vector3(this.vrednostZumiranja, this.vrednostZumiranja, 1f);
					this.prikazPoena[j].transform.localPosition = new Vector3(x2, y2, 1f);
					this.prikazPoenaSkrivenaLokacija[j].transform.localScale = new Vector3(this.vrednostZumiranjaSkrivenaLokacija, this.vrednostZumiranjaSkrivenaLokacija, 1f);
					this.prikazPoenaSkrivenaLokacija[j].transform.localPosition = new Vector3(x2 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, y2 - this.KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
					if (this.timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[j] >= this.timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[j])
					{
						this.timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[j] = 0f;
						this.timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[j] = UnityEngine.Random.Range(0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
						this.indexRednogBrojaZvezdice[j]++;
						if (this.indexRednogBrojaZvezdice[j] <= 49)
						{
							this.scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * j + this.indexRednogBrojaZvezdice[j]] = 0.3f + UnityEngine.Random.Range(0f, 0.3f);
							this.animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * j + this.indexRednogBrojaZvezdice[j]] = true;
							this.aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * j + this.indexRednogBrojaZvezdice[j]] = x2 + UnityEngine.Random.Range(-20f, 20f);
							this.aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * j + this.indexRednogBrojaZvezdice[j]] = y2 + UnityEngine.Random.Range(-20f, 0f);
							this.ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * j + this.indexRednogBrojaZvezdice[j]] = 1f;
							this.prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * j + this.indexRednogBrojaZvezdice[j]].SetActive(true);
							this.prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * j + this.indexRednogBrojaZvezdice[j]].transform.localPosition = new Vector3(this.aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * j + this.indexRednogBrojaZvezdice[j]], this.aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * j + this.indexRednogBrojaZvezdice[j]], 1f);
							// Here the sparkle's scale is its random factor times 1, not times
							// vrednostZumiranja. AnimirajZvezdicePoena overwrites it with the
							// zoomed value on its next pass.
							this.prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * j + this.indexRednogBrojaZvezdice[j]].transform.localScale = new Vector3(1f * this.scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * j + this.indexRednogBrojaZvezdice[j]], 1f * this.scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * j + this.indexRednogBrojaZvezdice[j]], 1f);
							this.prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * j + this.indexRednogBrojaZvezdice[j]].SetActive(true);
							this.prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * j + this.indexRednogBrojaZvezdice[j]].transform.localPosition = new Vector3(this.aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * j + this.indexRednogBrojaZvezdice[j]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, this.aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * j + this.indexRednogBrojaZvezdice[j]] - this.KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
							this.prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * j + this.indexRednogBrojaZvezdice[j]].transform.localScale = new Vector3(this.vrednostZumiranjaSkrivenaLokacija * this.scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * j + this.indexRednogBrojaZvezdice[j]], this.vrednostZumiranjaSkrivenaLokacija * this.scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * j + this.indexRednogBrojaZvezdice[j]], 1f);
						}
					}
				}
			}
		}
		// The global flag is rebuilt from scratch: it stays true only while at least one item's
		// label is still flying.
		this.animiranjePoena = false;
		for (int k = 0; k < UKUPAN_BROJ_PREDMETA; k++)
		{
			if (this.animacijaUTokuPoeni[k])
			{
				this.animiranjePoena = true;
			}
		}
	}
	/// <summary>
	/// Ages every active sparkle slot among the 3000 by one frame, as two loops of identical logic
	/// over slots 0–2249 and 2250–2999. Each sparkle lives 2 seconds. Its alpha falls linearly from
	/// 1 to 0 and it drifts down 10 units per second from its spawn point. For example, at t = 0.5
	/// the alpha is 0.75 and the sparkle sits 5 units below its spawn y.
	/// </summary>
	public void AnimirajZvezdicePoena()
	{
		for (int i = 0; i < 2250; i++)
		{
			if (this.animacijaUTokuZvezdicaPoen[i])
			{
				this.timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;
				// An expired sparkle is hidden and its alpha set back to 1, so the slot can be
				// reused by a later spawn.
				if (this.timeOfAnimationZvezdicaPoen[i] > 2f)
				{
					this.timeOfAnimationZvezdicaPoen[i] = 0f;
					this.animacijaUTokuZvezdicaPoen[i] = false;
					this.prikazZvezdicaPoen[i].SetActive(false);
					this.prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);
					this.ZVEZDICA_POEN_ALPHA[i] = 1f;
				}
				else
				{
					this.ZVEZDICA_POEN_ALPHA[i] = 1f - this.timeOfAnimationZvezdicaPoen[i] / 2f;
					if (this.ZVEZDICA_POEN_ALPHA[i] < 0f)
					{
						this.ZVEZDICA_POEN_ALPHA[i] = 0f;
					}
					float num = this.aktuelnaPozicijaXZvezdicaPoen[i];
					float num2 = this.aktuelnaPozicijaYZvezdicaPoen[i] - 10f * this.timeOfAnimationZvezdicaPoen[i];
					this.prikazZvezdicaPoen[i].transform.localPosition = new Vector3(num, num2, 1f);
					this.prikazZvezdicaPoen[i].transform.localScale = new Vector3(this.vrednostZumiranja * this.scaleZvezdicaPoen[i], this.vrednostZumiranja * this.scaleZvezdicaPoen[i], 1f);
					// The alpha is applied by assigning a new white color with that alpha to the
					// renderer's material, on both the main sparkle and its twin.
					this.prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, this.ZVEZDICA_POEN_ALPHA[i]);
					this.prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(num + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, num2 - this.KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
					this.prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(this.vrednostZumiranjaSkrivenaLokacija * this.scaleZvezdicaPoen[i], this.vrednostZumiranjaSkrivenaLokacija * this.scaleZvezdicaPoen[i], 1f);
					this.prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, this.ZVEZDICA_POEN_ALPHA[i]);
				}
			}
		}
		for (int j = 2250; j < 3000; j++)
		{
			if (this.animacijaUTokuZvezdicaPoen[j])
			{
				this.timeOfAnimationZvezdicaPoen[j] += Time.deltaTime;
				if (this.timeOfAnimationZvezdicaPoen[j] > 2f)
				{
					this.timeOfAnimationZvezdicaPoen[j] = 0f;
					this.animacijaUTokuZvezdicaPoen[j] = false;
					this.prikazZvezdicaPoen[j].SetActive(false);
					this.prikazZvezdicaPoenSkrivenaLokacija[j].SetActive(false);
					this.ZVEZDICA_POEN_ALPHA[j] = 1f;
				}
				else
				{
					this.ZVEZDICA_POEN_ALPHA[j] = 1f - this.timeOfAnimationZvezdicaPoen[j] / 2f;
					if (this.ZVEZDICA_POEN_ALPHA[j] < 0f)
					{
						this.ZVEZDICA_POEN_ALPHA[j] = 0f;
					}
					float num3 = this.aktuelnaPozicijaXZvezdicaPoen[j];
					float num4 = this.aktuelnaPozicijaYZvezdicaPoen[j] - 10f * this.timeOfAnimationZvezdicaPoen[j];
					this.prikazZvezdicaPoen[j].transform.localPosition = new Vector3(num3, num4, 1f);
					this.prikazZvezdicaPoen[j].transform.localScale = new Vector3(this.vrednostZumiranja * this.scaleZvezdicaPoen[j], this.vrednostZumiranja * this.scaleZvezdicaPoen[j], 1f);
					this.prikazZvezdicaPoen[j].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, this.ZVEZDICA_POEN_ALPHA[j]);
					this.prikazZvezdicaPoenSkrivenaLokacija[j].transform.localPosition = new Vector3(num3 + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, num4 - this.KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);
					this.prikazZvezdicaPoenSkrivenaLokacija[j].transform.localScale = new Vector3(this.vrednostZumiranjaSkrivenaLokacija * this.scaleZvezdicaPoen[j], this.vrednostZumiranjaSkrivenaLokacija * this.scaleZvezdicaPoen[j], 1f);
					this.prikazZvezdicaPoenSkrivenaLokacija[j].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, this.ZVEZDICA_POEN_ALPHA[j]);
				}
			}
		}
		// The global sparkle flag is rebuilt so that it is true only while any of the 3000 slots
		// is still active.
		this.animiranjeZvezdicaPoen = false;
		for (int k = 0; k < 3000; k++)
		{
			if (this.animacijaUTokuZvezdicaPoen[k])
			{
				this.animiranjeZvezdicaPoen = true;
			}
		}
	}
	/// <summary>
	/// Stops every item, point, sparkle and score animation at once and puts their timers and
	/// counters back to zero. The cheatOn parameter is not read in this method.
	/// </summary>
	public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
	{
		this.animiranjeNadjenogPredmeta = false;
		for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			this.animacija1UToku[i] = false;
			this.animacija2UToku[i] = false;
			this.timeOfAnimation1[i] = 0f;
			this.timeOfAnimation2[i] = 0f;
			// Item objects return to the base zoom scale, undoing any scaling their animations
			// left.
			this.predmeti[i].transform.localScale = new Vector3(this.vrednostZumiranja, this.vrednostZumiranja, 1f);
		}
		this.animiranjePoena = false;
		for (int j = 0; j < UKUPAN_BROJ_PREDMETA; j++)
		{
			this.animacijaUTokuPoeni[j] = false;
			this.timeOfAnimationPoeni[j] = 0f;
			// The point labels and their twins are left active here, at base zoom, not hidden.
			this.prikazPoena[j].SetActive(true);
			this.prikazPoena[j].transform.localScale = new Vector3(this.vrednostZumiranja, this.vrednostZumiranja, 1f);
			this.prikazPoenaSkrivenaLokacija[j].SetActive(true);
			this.prikazPoenaSkrivenaLokacija[j].transform.localScale = new Vector3(this.vrednostZumiranjaSkrivenaLokacija, this.vrednostZumiranjaSkrivenaLokacija, 1f);
		}
		this.animiranjeZvezdicaPoen = false;
		for (int k = 0; k < 3000; k++)
		{
			this.timeOfAnimationZvezdicaPoen[k] = 0f;
			this.animacijaUTokuZvezdicaPoen[k] = false;
			// Every sparkle slot and its twin is also left active, at plain zoom scale without its
			// random size factor. The next spawn into a slot sets that factor again.
			this.prikazZvezdicaPoen[k].SetActive(true);
			this.prikazZvezdicaPoen[k].transform.localScale = new Vector3(this.vrednostZumiranja, this.vrednostZumiranja, 1f);
			this.prikazZvezdicaPoenSkrivenaLokacija[k].SetActive(true);
			this.prikazZvezdicaPoenSkrivenaLokacija[k].transform.localScale = new Vector3(this.vrednostZumiranjaSkrivenaLokacija, this.vrednostZumiranjaSkrivenaLokacija, 1f);
		}
		for (int l = 0; l < UKUPAN_BROJ_PREDMETA; l++)
		{
			this.timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[l] = 0f;
			// Setting the wait to 0 means that, for a restarted label, the first check in
			// AnimirajPoene passes at once, unless the start method has drawn a new wait first.
			this.timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[l] = 0f;
			this.indexRednogBrojaZvezdice[l] = 0;
		}
		// Ending the pulse here without going through AnimirajScore's finish step is why the font
		// size is set back to 40 below.
		this.animiranjeScore = false;
		this.timeOfAnimationScore = 0f;
		for (int m = 0; m < UKUPAN_BROJ_PREDMETA; m++)
		{
			this.animacijaUTokuPoeni[m] = false;
			this.timeOfAnimationPoeni[m] = 0f;
			this.textScore.fontSize = 40;
		}
	}
	/// <summary>
	/// Starting or restarting sets the pulse timer to 0, so AnimirajScore runs the full 0.5 second
	/// pulse from the beginning.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacijeScore()
	{
		this.animiranjeScore = true;
		this.timeOfAnimationScore = 0f;
	}
	/// <summary>
	/// Pulses the score text for 0.5 seconds along half a sine wave, then sets it back to size 40.
	/// For example, at t = 0.25 the angle is 3.14 * 0.25 / 0.5 = 1.57, sin is about 1, the factor
	/// is 1.5, and fontSize is 60.
	/// </summary>
	public void AnimirajScore()
	{
		if (this.animiranjeScore)
		{
			this.timeOfAnimationScore += Time.deltaTime;
			if (this.timeOfAnimationScore > 0.5f)
			{
				this.timeOfAnimationScore = 0f;
				this.animiranjeScore = false;
				this.textScore.fontSize = 40;
			}
			else
			{
				// Using 3.14 instead of an exact pi makes the sine end just above 0, so the last
				// frames sit a hair over size 40 before the finish step sets exactly 40.
				float num = 3.14f * this.timeOfAnimationScore / 0.5f;
				float num2 = 1f + 0.5f * Mathf.Sin(num);
				// The base for the pulsed size is the resting size of 40.
				this.textScore.fontSize = (int)(num2 * 40);
			}
		}
	}
	/// <summary>
	/// In the mode where currentPlayerTimedRelaxedMode is 1, no time is taken off and only the
	/// relaxed-mode text is shown. Otherwise, time counts down each frame until LevelCompleted
	/// returns true, and after that the clock text stops changing.
	/// </summary>
	public void SmanjujVreme()
	{
		if (this.currentPlayerTimedRelaxedMode == 1)
		{
			this.textTime.text = this.stringRELAXED;
		}
		else if (!this.LevelCompleted())
		{
			this.currentPlayerFloatPreostaloVreme -= Time.deltaTime;
			// The float remainder keeps the fractional seconds between frames. The integer copy
			// truncates them for display.
			this.currentPlayerPreostaloVreme = (int)this.currentPlayerFloatPreostaloVreme;
			// The remaining time is split by 60 into a quotient and a remainder.
			// Each is printed as a tens digit and a units digit around ":". A quotient of 100 or
			// more prints its tens part with more than one digit.
			int num = this.currentPlayerPreostaloVreme / 60;
			int num2 = this.currentPlayerPreostaloVreme % 60;
			int num3 = num2 % 10;
			int num4 = num2 / 10;
			int num5 = num % 10;
			int num6 = num / 10;
			// For example, 125.7 seconds truncates to 125, which is 2 minutes and 5 seconds, and
			// shows as stringTimeDveTacke followed by 02:05.
			this.textTime.text = this.stringTimeDveTacke + Convert.ToString(num6) + Convert.ToString(num5) + ":" + Convert.ToString(num4) + Convert.ToString(num3);
		}
	}
	/// <summary>
	/// The draw is an integer in [0, 100). Below 50, the first butterfly
	/// crosses from x = 1300 to -1300. Otherwise the blue one crosses from -1300 to 1300. The two
	/// branches are mutually exclusive.
	/// </summary>
	public void PostaviPocetneVrednostiZaZanimacijuLeptir()
	{
		// Both branches below reset the elapsed time since the last butterfly and set the
		// butterfly's scale from SCALE_NORMAL_LEPTIR times the current zoom.
		int num = UnityEngine.Random.Range(0, 100);
		this.zanimacijaUTokuLeptir = true;
		this.timeOfAnimationZanimacijeLeptir = 0f;
		// This is the counter that PuniZanimacijuLeptir compares with
		// vremeNakonKogaSePojavljujeZanimacijaLeptir, so starting a crossing also restarts the
		// wait for the next one.
		this.protekloVremeOdPrethodneZanimacijeLeptir = 0f;
		this.scaleLeptir = SCALE_NORMAL_LEPTIR * this.vrednostZumiranja;
		if (num < 50)
		{
			// redniBrojZanimacijeLeptir records which of the two butterflies is crossing.
			this.redniBrojZanimacijeLeptir = 1;
			this.protekloVremeNakonPromeneSmeraLeptira = 0f;
			this.pocetnaPozicijaXZanimacijeLeptir = 1300f;
			this.pocetnaPozicijaYZanimacijeLeptir = 0f;
			this.trenutnaPozicijaXZanimacijeLeptir = 1300f;
			this.trenutnaPozicijaYZanimacijeLeptir = 0f;
			this.krajnjaPozicijaXZanimacijeLeptir = -1300f;
			this.krajnjaPozicijaYZanimacijeLeptir = 0f;
			this.zanimacijaLeptir.SetActive(true);
			this.zanimacijaLeptir.transform.localPosition = new Vector3(this.trenutnaPozicijaXZanimacijeLeptir, this.trenutnaPozicijaYZanimacijeLeptir, 0f);
			this.zanimacijaLeptir.transform.localScale = new Vector3(this.scaleLeptir, this.scaleLeptir, 1f);
		}
		if (num >= 50)
		{
			this.redniBrojZanimacijeLeptir = 2;
			this.protekloVremeNakonPromeneSmeraLeptira = 0f;
			this.pocetnaPozicijaXZanimacijeLeptir = -1300f;
			this.pocetnaPozicijaYZanimacijeLeptir = 0f;
			this.trenutnaPozicijaXZanimacijeLeptir = -1300f;
			this.trenutnaPozicijaYZanimacijeLeptir = 0f;
			this.krajnjaPozicijaXZanimacijeLeptir = 1300f;
			// The blue branch sets no end y. krajnjaPozicijaYZanimacijeLeptir keeps whatever value
			// it held before.
			this.zanimacijaLeptirBlue.SetActive(true);
			this.zanimacijaLeptirBlue.transform.localPosition = new Vector3(this.trenutnaPozicijaXZanimacijeLeptir, this.trenutnaPozicijaYZanimacijeLeptir, 0f);
			this.zanimacijaLeptirBlue.transform.localScale = new Vector3(this.scaleLeptir, this.scaleLeptir, 1f);
		}
	}
	/// <summary>
	/// Adds the frame time to the butterfly wait counter. Once the counter reaches
	/// vremeNakonKogaSePojavljujeZanimacijaLeptir, a new crossing is started, and starting it sets
	/// the counter back to 0, so the next crossing starts no sooner than that same interval later.
	/// </summary>
	public void PuniZanimacijuLeptir()
	{
		this.protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;
		if (this.protekloVremeOdPrethodneZanimacijeLeptir >= this.vremeNakonKogaSePojavljujeZanimacijaLeptir)
		{
			this.PostaviPocetneVrednostiZaZanimacijuLeptir();
			this.zanimacijaUTokuLeptir = true;
		}
	}
}
