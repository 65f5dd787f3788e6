/*
 * Runs the frame-by-frame score effects for the level. A found item's point label flies to a fixed
 * target, leaves a trail of small stars that sink and fade, and adds its value to the score when
 * it lands. The score text then pulses in size, a countdown label is refreshed, and a butterfly is
 * launched at a set interval. Each item index i owns one label, its timers and a block of star
 * slots starting at MAX_BROJ_ZVEZDICA_PO_POENU * i in flat arrays shared by AnimirajPoene,
 * AnimirajZvezdicePoena and the reset method. Every shown object has a SkrivenaLokacija twin that
 * moves with it at a fixed offset and its own zoom. The Animiraj methods read Time.deltaTime, so
 * each call advances one frame.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level05: MonoBehaviour
{
    //==================================================================
    public void PostaviParametreZaPocetakAnimacijePoena(int i)
    //==================================================================
    {
      // Both global flags are raised so the label and star passes do work; AnimirajPoene and
      // AnimirajZvezdicePoena lower them again once no item or star slot is still active.
      animiranjePoena = true;
      animiranjeZvezdicaPoen = true;
      // The flight time restarts at 0. Calling this again on an item already in flight sends its
      // label back to the start, because the flight is interpolated from
      // aktuelnaPozicijaXPoen/YPoen, which this method does not change.
      animacijaUTokuPoeni[i] = true;
      timeOfAnimationPoeni[i] = 0f;
      // The label and its twin are scaled to their current zoom before they are shown.
      prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
      prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(
        vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
      prikazPoena[i].SetActive(true);
      prikazPoenaSkrivenaLokacija[i].SetActive(true);
      // Slot MAX_BROJ_ZVEZDICA_PO_POENU * i is the first of item i's star block and is emitted
      // here at once. AnimirajPoene fills the following slots one by one, and
      // indexRednogBrojaZvezdice[i] is reset to 0 below to mark this first slot as used.
      animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = true;
      timeOfAnimationZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0f;

      // The wait until the next star is a random value in [0,
      // DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN] plus
      // MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN, so it is never shorter than that
      // minimum. AnimirajPoene redraws it the same way after each star.
      timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] =  Random.Range(0f,
        DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;
      timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
      indexRednogBrojaZvezdice[i] = 0;
      // The star's size factor lies between 0.3 and 0.6. It is later multiplied by the zoom of
      // whichever copy is drawn.
      scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 0.3f + Random.Range(0f, 0.3f);
      // The star appears within 20 units left or right of the label and up to 20 units below it,
      // never above.
      aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] =
        aktuelnaPozicijaXPoen[i] + Random.Range(-20f, 20f);
      aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] =
        aktuelnaPozicijaYPoen[i] + Random.Range(-20f, 0f);
      ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i] = 1f;
      prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
      prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].SetActive(true);
      prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(
        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],
        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i], 1f);
      // The SkrivenaLokacija twin sits at the same point shifted by
      // +POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU in x and -KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE in
      // y. Every position update in this class applies the same shift.
      prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localPosition = new Vector3(
        aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
        aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);

      // Scale is set here only for indexes below UKUPAN_BROJ_PREDMETA. For any other i, the star
      // keeps its existing scale until AnimirajZvezdicePoena sets it from scaleZvezdicaPoen.
      if(i < UKUPAN_BROJ_PREDMETA)
      {
        prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(
          vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],
          vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],
          1f);
        prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i].transform.localScale = new Vector3(
          vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],
          vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i],
          1f);
      }
    }

    //===============================
    public void DodeliNedodeljenePoene()
    //===============================
    {
      for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
      {
        // The three flags are joined with ||, so an item counts once even when more than one of
        // them is set. No flag is cleared here and textScore is not refreshed; the flags are
        // cleared by
        // NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti.
        if (animacijaUTokuPoeni[i] ||
            animacija1UToku[i] ||
            animacija2UToku[i])
        {
          currentPlayerBrojPoena += brojPoenaPredmeta[i];
        }
      }
    }

    //===============
    public void AnimirajPoene()
    //===============
    {
      // Items below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI are handled here and the
      // rest in the second loop. The two loops match step for step except for the visible star's
      // scale when a star is spawned.
      for(int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
      {
        if(animacijaUTokuPoeni[i] == true)
        {
          // A flying label gets sorting order 100 so it draws over resting labels, which use their
          // own index as order. The order is reassigned on every call, so it falls back to i on
          // the frame after the flight ends.
          prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
          prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 100;
        }
        else
        {
          prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
          prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = i;
        }

        if(animacijaUTokuPoeni[i])
        {
          timeOfAnimationPoeni[i] += Time.deltaTime;
          // Both timers advance before the end check, so on the landing frame the star timer also
          // moves, but no star is emitted.
          timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;

          // The flight ends on the first frame its time exceeds vremeAnimiranjaPoena[i]. The label
          // and its twin are hidden, and only then is the item's value added to
          // currentPlayerBrojPoena.
          if(timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
          {
            timeOfAnimationPoeni[i] = 0f;
            animacijaUTokuPoeni[i] = false;
            prikazPoena[i].SetActive(false);
            prikazPoenaSkrivenaLokacija[i].SetActive(false);

            currentPlayerBrojPoena += brojPoenaPredmeta[i];
            textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
            LokalizujPrikazTextScore(currentPlayerBrojPoena);
            // A pulse already running is not restarted, so labels landing close together produce
            // one pulse instead of resetting it each time.
            if (animiranjeScore == false)
            {
              PostaviParametreZaPocetakAnimacijeScore();
            }
          }
          else
          {
            // Every item flies to the same fixed point, (-647, 534).
            float krajnjaVrednostX = -647f;
            float pocetnaVrednostX = aktuelnaPozicijaXPoen[i];
            float krajnjaVrednostY = 534f;
            float pocetnaVrednostY = aktuelnaPozicijaYPoen[i];

            // Linear interpolation by the fraction of time elapsed. With a start x of 100,
            // vremeAnimiranjaPoena[i] of 1 and 0.25 s elapsed, x = 100 + (-647 - 100) * 0.25 =
            // -86.75. The start is read from aktuelnaPozicijaXPoen/YPoen on each frame and is
            // never updated, so those arrays must keep the resting position for the whole flight.
            float trenutnaVrednostX = pocetnaVrednostX + (krajnjaVrednostX - pocetnaVrednostX) * (timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i]);
            float trenutnaVrednostY = pocetnaVrednostY + (krajnjaVrednostY - pocetnaVrednostY) * (timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i]);

            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazPoena[i].transform.localPosition = new Vector3(trenutnaVrednostX, trenutnaVrednostY, 1f);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(
              trenutnaVrednostX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
              trenutnaVrednostY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);

            // A star is emitted when the time since the previous star reaches the random wait. At
            // most one star is emitted per frame, even after a long frame.
            if(timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
            {
              timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
              timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;

              // The counter tracks stars emitted for the item. Slot 0 was taken at start, so
              // indexes 1 to 49 are filled here, giving at most 50 stars per flight. The counter
              // keeps rising past 49 while nothing more is emitted.
              indexRednogBrojaZvezdice[i] += 1;
              if (indexRednogBrojaZvezdice[i] > 49)
              {
                //do nothing
              }
              else
              {
                // Item i's k-th star uses slot MAX_BROJ_ZVEZDICA_PO_POENU * i + k in every star
                // array.
                scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + Random.Range(0f, 0.3f);

                animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
                // The new star is placed around the label's position in this frame, so stars are
                // left behind along the flight path rather than at its start.
                aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = trenutnaVrednostX + Random.Range(-20f, 20f);
                aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = trenutnaVrednostY + Random.Range(-20f, 0f);
                ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1f;
                prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(
                  aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                  aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);


                prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(
                  vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                  vrednostZumiranja * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                  1f);


                prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(
                  aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                  aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,
                  1f);

                prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(
                  vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                  vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                  1f);
              }
            }

          }//else

        }
      }//for

      // Second group of items, from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to
      // UKUPAN_BROJ_PREDMETA, with the same steps as the loop above.
      for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
      {
        if(animacijaUTokuPoeni[i] == true)
        {
          prikazPoena[i].GetComponent<Renderer>().sortingOrder = 100;
          prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 100;
        }
        else
        {
          prikazPoena[i].GetComponent<Renderer>().sortingOrder = i;
          prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = i;
        }

        if(animacijaUTokuPoeni[i])
        {
          timeOfAnimationPoeni[i] += Time.deltaTime;
          timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] += Time.deltaTime;

          if(timeOfAnimationPoeni[i] > vremeAnimiranjaPoena[i])
          {
            timeOfAnimationPoeni[i] = 0f;
            animacijaUTokuPoeni[i] = false;
            prikazPoena[i].SetActive(false);
            prikazPoenaSkrivenaLokacija[i].SetActive(false);

            currentPlayerBrojPoena += brojPoenaPredmeta[i];
            textScore.text = System.Convert.ToString(currentPlayerBrojPoena);
            LokalizujPrikazTextScore(currentPlayerBrojPoena);
            if (animiranjeScore == false)
            {
              PostaviParametreZaPocetakAnimacijeScore();
            }
          }
          else
          {
            float krajnjaVrednostX = -647f;
            float pocetnaVrednostX = aktuelnaPozicijaXPoen[i];
            float krajnjaVrednostY = 534f;
            float pocetnaVrednostY = aktuelnaPozicijaYPoen[i];

            float trenutnaVrednostX = pocetnaVrednostX + (krajnjaVrednostX - pocetnaVrednostX) * (timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i]);
            float trenutnaVrednostY = pocetnaVrednostY + (krajnjaVrednostY - pocetnaVrednostY) * (timeOfAnimationPoeni[i]/vremeAnimiranjaPoena[i]);

            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
            prikazPoena[i].transform.localPosition = new Vector3(trenutnaVrednostX, trenutnaVrednostY, 1f);
            prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
            prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(
              trenutnaVrednostX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
              trenutnaVrednostY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);

            if(timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] >= timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i])
            {
              timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
              timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = Random.Range(0f, DELTA_TIME_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN) + MINIMALNA_VREDNOST_PAUZA_IZMEDJU_SUSEDNIH_ZVEZDICA_POEN;

              indexRednogBrojaZvezdice[i] += 1;
              if (indexRednogBrojaZvezdice[i] > 49)
              {
                //do nothing
              }
              else
              {
                scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 0.3f + Random.Range(0f, 0.3f);
                animacijaUTokuZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = true;
                aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = trenutnaVrednostX + Random.Range(-20f, 20f);
                aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = trenutnaVrednostY + Random.Range(-20f, 0f);
                ZVEZDICA_POEN_ALPHA[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] = 1f;
                prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(
                  aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                  aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);
                // Here the visible star is scaled by its size factor alone, without the
                // vrednostZumiranja used in the first loop. AnimirajZvezdicePoena sets the scale
                // to vrednostZumiranja times the factor on its next pass for this slot.
                prikazZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(
                  1f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                  1f * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]], 1f);

                prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].SetActive(true);
                prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localPosition = new Vector3(
                  aktuelnaPozicijaXZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                  aktuelnaPozicijaYZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1f);

                prikazZvezdicaPoenSkrivenaLokacija[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]].transform.localScale = new Vector3(
                  vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                  vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[MAX_BROJ_ZVEZDICA_PO_POENU * i + indexRednogBrojaZvezdice[i]],
                  1f);
              }
            }

          }//else

        }
      }//for

      // The global flag is rebuilt from scratch: it is true if any item in either group is still
      // flying, so it turns false on the frame the last label lands.
      animiranjePoena = false;
      for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
      {
        if (animacijaUTokuPoeni[i])
        {
          animiranjePoena = true;
        }
      }
    }

    //==============================
    public void AnimirajZvezdicePoena()
    //==============================
    {
        // Star slots are walked in two ranges, 0 to 2249 and 2250 to 2999, with identical steps.
        // Both this method and the reset method index slots up to 2999, so every star array must
        // hold at least 3000 entries.
        for(int i = 0; i < 2250; i++)
        {
            if(animacijaUTokuZvezdicaPoen[i])
            {
              timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;

              // Each star lives a fixed 2 seconds. On expiry it and its twin are hidden and its
              // alpha is restored to 1, leaving the slot ready for reuse.
              if(timeOfAnimationZvezdicaPoen[i] > 2f)
              {
                  timeOfAnimationZvezdicaPoen[i] = 0f;
                  animacijaUTokuZvezdicaPoen[i] = false;
                  prikazZvezdicaPoen[i].SetActive(false);
                  prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);

                  ZVEZDICA_POEN_ALPHA[i] = 1f;
              }
              else
              {
                // Alpha fades linearly over the 2 seconds while the star sinks 10 units per second
                // from where it was spawned. At 1 s, alpha is 0.5 and y is 10 below the start.
                // Within this branch the time is at most 2, so the clamp below only acts as a
                // guard.
                ZVEZDICA_POEN_ALPHA[i] = 1f - timeOfAnimationZvezdicaPoen[i]/2f;
                if(ZVEZDICA_POEN_ALPHA[i] < 0f)
                {
                  ZVEZDICA_POEN_ALPHA[i] = 0f;
                }

                float trenutnaVrednostX = aktuelnaPozicijaXZvezdicaPoen[i];
                float trenutnaVrednostY = aktuelnaPozicijaYZvezdicaPoen[i] - 10f * timeOfAnimationZvezdicaPoen[i];

                prikazZvezdicaPoen[i].transform.localPosition = new Vector3(
                  trenutnaVrednostX,
                  trenutnaVrednostY,
                  1f);
                prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1f);
                // Renderer.material gives this renderer its own material instance, so setting its
                // color fades only this star.
                prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, ZVEZDICA_POEN_ALPHA[i]);

                prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(
                  trenutnaVrednostX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                  trenutnaVrednostY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,
                  1f);
                prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(
                  vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i],
                  vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i],
                  1f);
                prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, ZVEZDICA_POEN_ALPHA[i]);
              }
            }
        }
        for(int i = 2250;
            i < 3000;
            i++)
        {
            if(animacijaUTokuZvezdicaPoen[i])
            {
              timeOfAnimationZvezdicaPoen[i] += Time.deltaTime;

              if(timeOfAnimationZvezdicaPoen[i] > 2f)
              {
                  timeOfAnimationZvezdicaPoen[i] = 0f;
                  animacijaUTokuZvezdicaPoen[i] = false;
                  prikazZvezdicaPoen[i].SetActive(false);
                  prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);

                  ZVEZDICA_POEN_ALPHA[i] = 1f;
              }
              else
              {
                ZVEZDICA_POEN_ALPHA[i] = 1f - timeOfAnimationZvezdicaPoen[i]/2f;
                if(ZVEZDICA_POEN_ALPHA[i] < 0f)
                {
                  ZVEZDICA_POEN_ALPHA[i] = 0f;
                }

                float trenutnaVrednostX = aktuelnaPozicijaXZvezdicaPoen[i];
                float trenutnaVrednostY = aktuelnaPozicijaYZvezdicaPoen[i] - 10f * timeOfAnimationZvezdicaPoen[i];

                prikazZvezdicaPoen[i].transform.localPosition = new Vector3(
                  trenutnaVrednostX,
                  trenutnaVrednostY,
                  1f);
                prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdicaPoen[i], vrednostZumiranja * scaleZvezdicaPoen[i], 1f);
                prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, ZVEZDICA_POEN_ALPHA[i]);

                prikazZvezdicaPoenSkrivenaLokacija[i].transform.localPosition = new Vector3(
                  trenutnaVrednostX + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
                  trenutnaVrednostY - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,
                  1f);
                prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(
                  vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i],
                  vrednostZumiranjaSkrivenaLokacija * scaleZvezdicaPoen[i],
                  1f);
                prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, ZVEZDICA_POEN_ALPHA[i]);
              }
            }
        }

      // Like animiranjePoena, the star flag is rebuilt on each call from all 3000 slots.
      animiranjeZvezdicaPoen = false;
      for(int i = 0; i < 3000;
          i++)
      {
        if (animacijaUTokuZvezdicaPoen[i])
        {
          animiranjeZvezdicaPoen = true;
        }
      }
    }

    //===============================================================
    public void NasilnoPrekinutaAnimacijaNadjenogPredmetaPoenaZvezdicaPoenScorePostaviPocetneVrednosti(bool cheatOn)
    //===============================================================
    {
      // Stops every running effect at once: found-item animations, flying labels, star trails and
      // the score pulse, with all their timers set to zero.
      animiranjeNadjenogPredmeta = false;
      for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
      {
        animacija1UToku[i] = false;
        animacija2UToku[i] = false;
        timeOfAnimation1[i] = 0f;
        timeOfAnimation2[i] = 0f;

        // Each item is set back to the base zoom, undoing any scale left by its found-item
        // animation.
        predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
      }


      animiranjePoena = false;
      for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
      {
        animacijaUTokuPoeni[i] = false;
        timeOfAnimationPoeni[i] = 0f;

        // Labels and their twins are switched on here, not off, and set back to base zoom. The
        // star slots below are handled the same way.
        prikazPoena[i].SetActive(true);
        prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
        prikazPoenaSkrivenaLokacija[i].SetActive(true);
        prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
      }
      animiranjeZvezdicaPoen = false;
            for(int i = 0; i < 3000; i++)
            {
              timeOfAnimationZvezdicaPoen[i] = 0f;
              animacijaUTokuZvezdicaPoen[i] = false;
              prikazZvezdicaPoen[i].SetActive(true);
              prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
              prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(true);
              prikazZvezdicaPoenSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
            }
      // Per-item emission counters are cleared so the next PostaviParametreZaPocetakAnimacijePoena
      // starts a fresh trail. The wait is set to 0 here, and that method draws a new one.
      for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
      {
        timeOfAnimationZvezdicaPoenProtekloVremeOdIspustanjaPrethodneZvezdice[i] = 0f;
        timeOfAnimationZvezdicaPoenVremeDoSledeceZvezdice[i] = 0f;
        indexRednogBrojaZvezdice[i] = 0;
      }

      // The score pulse is stopped and the font returns to its resting size of 40, the same size
      // AnimirajScore ends on.
      animiranjeScore = false;
      timeOfAnimationScore = 0f;
      for(int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
      {
        animacijaUTokuPoeni[i] = false;
        timeOfAnimationPoeni[i] = 0f;
        textScore.fontSize = 40;
      }
    }


    //===============================
    public void PostaviParametreZaPocetakAnimacijeScore()
    //===============================
    {
      // Restarting sets the timer back to 0, so a pulse started again partway through begins over
      // from scale 1.
      animiranjeScore = true;
      timeOfAnimationScore = 0f;
    }

    //==============
    public void AnimirajScore()
    //==============
    {
        // Nothing happens on a frame unless PostaviParametreZaPocetakAnimacijeScore has set the
        // flag.
        if (animiranjeScore)
        {
            timeOfAnimationScore += Time.deltaTime;

            // After 0.5 s the pulse stops and the size is set back to exactly 40, rather than
            // taken from the sine's end value.
            if (timeOfAnimationScore > 0.5f)
            {
                timeOfAnimationScore = 0f;
                animiranjeScore = false;
                textScore.fontSize = 40;
            }
            else
            {
                // Half a sine wave: the scale goes from 1 up to 1.5 at t = 0.25 and back to 1 at
                // 0.5. The result is multiplied by 40 and cut to a
                // whole font size.
                float vrednostZumiranjaScore = 1f + 0.5f * Mathf.Sin(3.14f * timeOfAnimationScore / 0.5f);
                textScore.fontSize = (int)(vrednostZumiranjaScore * 40);
            }
        }
    }

    //==========================
    public void SmanjujVreme()
    //==========================
    {
      // In mode 1 no time is counted, and the label is set to stringRELAXED on every call.
      if(currentPlayerTimedRelaxedMode == 1)
      {
        textTime.text = stringRELAXED;
      }
      else
      {
        // The countdown runs only while LevelCompleted() is false, so the shown value stays as it
        // was on the frame the level completed.
        if(LevelCompleted() == false)
        {
          currentPlayerFloatPreostaloVreme -= Time.deltaTime;
          // The cast truncates toward zero, so 59.9 remaining shows as 59, which appears as 00:59.
          currentPlayerPreostaloVreme = (int)(currentPlayerFloatPreostaloVreme);

          // The whole value is split by 60 into two parts, and each part is
          // shown as two digits.
          int preostaliSekunds = currentPlayerPreostaloVreme / 60;
          int preostaliMiliSec = currentPlayerPreostaloVreme % 60;
          int jedinicaMiliSec = preostaliMiliSec % 10;
          int desetkaMiliSec = preostaliMiliSec / 10;
          int jedinicaSec = preostaliSekunds % 10;
          int desetkaSec = preostaliSekunds / 10;
          // For example, 125 splits into 2 and 5 and is shown as stringTimeDveTacke followed by
          // 02:05. A first part of 100 or more shows three digits, because desetkaSec is not
          // limited to one digit.
          textTime.text = stringTimeDveTacke + System.Convert.ToString(desetkaSec)
          + System.Convert.ToString(jedinicaSec) + ":"
          + System.Convert.ToString(desetkaMiliSec) + System.Convert.ToString(jedinicaMiliSec);
        }
      }
    }


    //===============================
    public void PostaviPocetneVrednostiZaZanimacijuLeptir()
    //===============================
    {
      // An int from 0 to 99. Values below 50 pick the gold butterfly, so
      // the gold chance is 50 out of 100.
      int probaZaExtraAnimacijuLeptira = Random.Range(0, 100);

      // The timers restart from 0, including the interval counter that PuniZanimacijuLeptir
      // checks, so the next launch comes a full interval after this one.
      zanimacijaUTokuLeptir = true;
      timeOfAnimationZanimacijeLeptir = 0f;
      protekloVremeOdPrethodneZanimacijeLeptir = 0f;
      // Both butterflies use the same scale: the normal size times the current zoom.
      scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;

      // The two conditions are complementary, so exactly one branch runs for each draw.
      if(probaZaExtraAnimacijuLeptira < 50)
      {
        redniBrojZanimacijeLeptir = 1; //leptir zlatni
        protekloVremeNakonPromeneSmeraLeptira = 0f;

        // The gold butterfly starts at x = 1300 and is aimed at x = -1300 along y = 0. Only
        // zanimacijaLeptir is switched on here; the blue object is left as it is.
        pocetnaPozicijaXZanimacijeLeptir = 1300f;
        pocetnaPozicijaYZanimacijeLeptir = 0f;
        trenutnaPozicijaXZanimacijeLeptir = 1300f;
        trenutnaPozicijaYZanimacijeLeptir = 0f;
        krajnjaPozicijaXZanimacijeLeptir = -1300f;
        krajnjaPozicijaYZanimacijeLeptir = 0f;
        zanimacijaLeptir.SetActive(true);
        zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
      }

      if(probaZaExtraAnimacijuLeptira >= 50)
      {
        // The blue butterfly flies the other way, from -1300 to 1300.
        // krajnjaPozicijaYZanimacijeLeptir is not written in this branch and keeps its previous
        // value.
        redniBrojZanimacijeLeptir = 2; //leptir plavi

        protekloVremeNakonPromeneSmeraLeptira = 0f;

        pocetnaPozicijaXZanimacijeLeptir = -1300f;
        pocetnaPozicijaYZanimacijeLeptir = 0f;
        trenutnaPozicijaXZanimacijeLeptir = -1300f;
        trenutnaPozicijaYZanimacijeLeptir = 0f;
        krajnjaPozicijaXZanimacijeLeptir = 1300f;

        zanimacijaLeptirBlue.SetActive(true);
        zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0f);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
      }
    }


    //===============================
    public void PuniZanimacijuLeptir()
    //===============================
    {
      // Frame time is added to the counter. Once it reaches
      // vremeNakonKogaSePojavljujeZanimacijaLeptir a new butterfly is set up, and that setup
      // zeroes the counter, so launches repeat at that interval while this runs every frame.
      // zanimacijaUTokuLeptir is not checked first, so a launch replaces the settings of any
      // butterfly still in flight.
      protekloVremeOdPrethodneZanimacijeLeptir += Time.deltaTime;
      if(protekloVremeOdPrethodneZanimacijeLeptir >= vremeNakonKogaSePojavljujeZanimacijaLeptir)
      {
        PostaviPocetneVrednostiZaZanimacijuLeptir();
        zanimacijaUTokuLeptir = true;
      }
    }
}
