/*
 * Animates zooming and panning of a level's Unity objects: the main picture pozadina, the
 * skrivenaPozadina, the predmeti with their krugZaVaranje and prikazPoena objects,
 * portDoSkrivenePozadine and its stars. The four zoom methods share the timer
 * timeOfAnimationZoomIn. Each adds Time.deltaTime, caps the timer at 0.5 seconds and returns true
 * once capped. Zoom-in multiplies base coordinates by a factor rising from 1 to 2, while zoom-out
 * interpolates from the UVECAN coordinates back to the base ones. Every method first writes
 * positions into the shared aktuelnaPozicija and trenutnaPozicija arrays and then copies them into
 * transforms, so those arrays always match the screen. PomeriElementeZbogZumiranja turns mouse
 * drag, or during a hint a forced move, into a per-frame offset, clamps it and adds it to the
 * stored main-picture positions.
 */
using UnityEngine;
using System;
using UnityEngine.UI;


public partial class Level09 : MonoBehaviour {

   


    /// <summary>
    /// Main-picture zoom-in step. The factor is vrednostZumiranja = 1 + t/0.5 for the capped timer
    /// t, so it rises linearly from 1 to 2 over half a second; t = 0.25 gives 1.5. Positions are
    /// base coordinates times the factor, scaling them about the local origin, and every scale is
    /// the factor. None of these methods resets the timer, so it must be back at 0 before a new
    /// animation, or the first call jumps straight to factor 2 and returns true.
    /// </summary>
    public bool AnimirajUvecavanjeElemenata()
        {
            bool jesmoUsliDoKraja = false;

            // The timer is shared with the other three zoom methods, so running two animations in
            // the same frame would advance it twice.
            timeOfAnimationZoomIn = timeOfAnimationZoomIn + Time.deltaTime;

            // Capping the timer keeps t/0.5 at most 1, so a long frame cannot overshoot; t = 0.45
            // plus a 0.1 s frame becomes 0.5, and the flag is set.
            if(timeOfAnimationZoomIn > 0.5f)
                {
                    timeOfAnimationZoomIn = 0.5f;

                    jesmoUsliDoKraja = true;
                }

            vrednostZumiranja = 1f + (1f)*(timeOfAnimationZoomIn/0.5f);

            // With the timer capped, the factor cannot exceed 2; this clamp keeps that ceiling
            // explicit.
            if(vrednostZumiranja > 2.0f)
                {
                    vrednostZumiranja = 2.0f;
                }


        // Only indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI are main-picture
        // items; higher ones are handled by the SkrivenaLokacija methods.
        // PomeriElementeZbogZumiranja later adds drag deltas to these same arrays.
        for(int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
            {
                // *** Update-ovanje pozicija skrivenih predmeta ***
                aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja*PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja*PREDMET_KOORDINATA_Y[i];


                // Point labels have their own base coordinates, scaled by the same factor, so
                // their offset from the item grows with the zoom.
                aktuelnaPozicijaXPoen[i] = vrednostZumiranja*POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = vrednostZumiranja*POEN_KOORDINATA_Y[i];
            }

            //*** Update-ovanje pozicija porta ****
			aktuelnaPozicijaXPortaDoSkrivenePozadine = vrednostZumiranja*PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
			// The port is scaled about the origin exactly like the items, e.g. base X 100 at
			// factor 1.5 becomes 150.
			aktuelnaPozicijaYPortaDoSkrivenePozadine = vrednostZumiranja*PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

            //*** Update-ovanje pozicija zvezdica porta ****
			for(int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
				{
					// Star positions are scaled here. Their per-star size in
					// scaleZvezdiceSkrivenePozadine is multiplied by the factor further down.
					trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = vrednostZumiranja*ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i];
					trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = vrednostZumiranja*ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i];
				}

        

            // Only the background scale changes here; its position is left as is, unlike in the
            // zoom-out, which also moves it.
            pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);


        // Transforms are written in a second pass, after all stored positions for this frame are
        // computed.
        for(int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
            {
                // *** Update-ovanje pozicija skrivenih predmeta ***
                predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
                predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
                krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
                krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

                // *** upravljanje postavljanjem poena ***
                prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i]+0.0f*vrednostZumiranja*UDALJENOST_ISPISA_POENA_OD_PREDMETA, 0f);
                prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);


                // *** postavljanje i uvecavanje poena u skrivenoj lokaciji ***
                prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + 0.0f*vrednostZumiranjaSkrivenaLokacija*UDALJENOST_ISPISA_POENA_OD_PREDMETA, 0f);
                prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
            }

    
        // *** update-ovanje pozicija porta ***
        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine , aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
        // The port and its krugZaVaranjePortaSkrivenePozadine share one position and scale, so
        // they stay aligned at every zoom.
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine , aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

		// *** update-ovanje pozicija zvezdica porta ***
		for(int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			{
				
			   		zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0f);
					// Star size is the zoom factor times that star's own scale; a star with scale
					// 0.3 at factor 1.5 gets 0.45.
					zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdiceSkrivenePozadine[i],vrednostZumiranja*scaleZvezdiceSkrivenePozadine[i],1.0f);
				

			}


            // True from the call that capped the timer onward; while the timer stays at 0.5, later
            // calls also return true.
            return (jesmoUsliDoKraja);
        }

    /// <summary>
    /// Main-picture zoom-out step. The factor falls as 2 - t/0.5, e.g. 1.5 at t = 0.25. Positions
    /// are not divided by the factor; they are linearly interpolated with fraction t/0.5 from the
    /// UVECAN arrays to the base arrays. The interpolation starts from whatever those UVECAN fields
    /// and pozadinaCentar*Uvecan hold when it begins. The timer must be back at 0 before the first
    /// call.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenata()
    {
        bool jesmoUsliDoKraja = false;

        // Locals for the background centre, overwritten by the interpolation below before they are
        // used.
        float trenutnaXPozicijaPozadine = 0f;
        float trenutnaYPozicijaPozadine = 0f;

            timeOfAnimationZoomIn = timeOfAnimationZoomIn + Time.deltaTime;

            if(timeOfAnimationZoomIn > 0.5f)
                {
                    timeOfAnimationZoomIn = 0.5f;

                    jesmoUsliDoKraja = true;
                }

                // Clamped at 1 so the picture never shrinks below its normal size.
                vrednostZumiranja = 2f - 1f*(timeOfAnimationZoomIn/0.5f);
                if(vrednostZumiranja < 1f)
                    {
                        vrednostZumiranja = 1f;
                    }


        for(int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
            {
                // *** Update-ovanje pozicija skrivenih predmeta ***
                aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i])*(timeOfAnimationZoomIn/0.5f);
                aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i])*(timeOfAnimationZoomIn/0.5f);


                // Point labels interpolate between their own UVECAN and base coordinates with the
                // same fraction, so they arrive together with their items.
                aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i])*(timeOfAnimationZoomIn/0.5f);
                aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i])*(timeOfAnimationZoomIn/0.5f);
            }

            //*** Update-ovanje pozicija porta ****
			aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X)*(timeOfAnimationZoomIn/0.5f);
			aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y)*(timeOfAnimationZoomIn/0.5f);


            //*** Update-ovanje pozicija zvezdica porta ****
			for(int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
				{
						// Stars interpolate the same way. They are not in the final snap below, so
						// at the last frame they rely on the fraction being exactly 1.
						trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i])*(timeOfAnimationZoomIn/0.5f);
						trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i])*(timeOfAnimationZoomIn/0.5f);
				}


            // The background centre moves from its UVECAN centre back to pozadinaCentarXOsa/YOsa,
            // which are also the values that the pan method clamps and updates.
            trenutnaXPozicijaPozadine = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan)*(timeOfAnimationZoomIn/0.5f);
            trenutnaYPozicijaPozadine = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan)*(timeOfAnimationZoomIn/0.5f);



            // On the final frame the stored positions are set to the exact base values, so any
            // float rounding from the interpolation is not carried into later pans.
            if(jesmoUsliDoKraja)
                {
                    for(int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
                        {
                            // *** Update-ovanje pozicija skrivenih predmeta ***
                            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];


                            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
                        }

                    //*** Update-ovanje pozicija porta ****
			        aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
			        aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

                    trenutnaXPozicijaPozadine = pozadinaCentarXOsa;
                    trenutnaYPozicijaPozadine = pozadinaCentarYOsa;


                }
        

            // The background gets both scale and position here, unlike in zoom-in.
            pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            pozadina.transform.localPosition = new Vector3(trenutnaXPozicijaPozadine, trenutnaYPozicijaPozadine, 0.0f);


        // The transforms for items, labels and circles are written from the stored arrays; the
        // order inside the loop does not matter because it only reads those arrays.
        for(int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
            {
                // *** Update-ovanje pozicija skrivenih predmeta ***
                predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
                predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
                prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i]+0.0f*vrednostZumiranja*UDALJENOST_ISPISA_POENA_OD_PREDMETA, 0f);
                prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);


                // *** postavljanje i uvecavanje poena u skrivenoj lokaciji ***
                prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
                prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);

                krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
                krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);
            }

        // The port and its circle are written from the interpolated or snapped port position.
        portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine , aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
        portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);

        krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine , aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
        krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);


		// *** update-ovanje pozicija zvezdica porta ***
		for(int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			{
				
			   		// Star positions come from the interpolation above, and their scale follows
			   		// the shrinking factor.
			   		zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0f);
					zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdiceSkrivenePozadine[i],vrednostZumiranja*scaleZvezdiceSkrivenePozadine[i],1.0f);
				

			}

       


            // True from the call that capped the timer onward.
            return (jesmoUsliDoKraja);
    }


    /// <summary>
    /// Hidden-location zoom-in. It uses the same shared timer but its own factor
    /// vrednostZumiranjaSkrivenaLokacija, rising from 1 to 2. Only item indices from
    /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA are touched;
    /// the port, stars and main picture are left alone.
    /// </summary>
    public bool AnimirajUvecavanjeElemenataSkrivenaLokacija()
        {
            bool jesmoUsliDoKraja = false;

            timeOfAnimationZoomIn = timeOfAnimationZoomIn + Time.deltaTime;

            if(timeOfAnimationZoomIn > 0.5f)
                {
                    timeOfAnimationZoomIn = 0.5f;

                    jesmoUsliDoKraja = true;
                }

            // Same ramp as the main zoom: t = 0.1 gives 1 + 0.2 = 1.2.
            vrednostZumiranjaSkrivenaLokacija = 1f + 1f*(timeOfAnimationZoomIn/0.5f);

            if(vrednostZumiranjaSkrivenaLokacija > 2.0f)
                {
                    vrednostZumiranjaSkrivenaLokacija = 2.0f;
                }


        // If the two counts are equal, this loop runs zero times and only the skrivenaPozadina
        // scale changes.
        for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
            {
                // *** Update-ovanje pozicija skrivenih predmeta ***
                aktuelnaPozicijaXPredmeta[i] = vrednostZumiranjaSkrivenaLokacija*PREDMET_KOORDINATA_X[i];
                aktuelnaPozicijaYPredmeta[i] = vrednostZumiranjaSkrivenaLokacija*PREDMET_KOORDINATA_Y[i];


                aktuelnaPozicijaXPoen[i] = vrednostZumiranjaSkrivenaLokacija*POEN_KOORDINATA_X[i];
                aktuelnaPozicijaYPoen[i] = vrednostZumiranjaSkrivenaLokacija*POEN_KOORDINATA_Y[i];
            }
        

            // Only the scale of skrivenaPozadina is set; its position is unchanged until the
            // zoom-out.
            skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);


        for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
            {
                // *** Update-ovanje pozicija skrivenih predmeta ***
                predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0f);
                predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);

                krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0f);
                krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);


                // *** upravljanje postavljanjem poena ***
                prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i]+0.0f*vrednostZumiranja*UDALJENOST_ISPISA_POENA_OD_PREDMETA, 0f);
                prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);


                // *** postavljanje i uvecavanje poena u skrivenoj lokaciji ***
                prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + 0.0f*vrednostZumiranjaSkrivenaLokacija*UDALJENOST_ISPISA_POENA_OD_PREDMETA, 0f);
                prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
            } 
    
        

        

            // True from the call that capped the timer onward.
            return (jesmoUsliDoKraja);
        }

    /// <summary>
    /// Hidden-location zoom-out. It mirrors the main zoom-out, but only for the hidden-location
    /// items and skrivenaPozadina, interpolating from their UVECAN values back to the base values
    /// over 0.5 seconds of the shared timer.
    /// </summary>
    public bool AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija()
    {
        bool jesmoUsliDoKraja = false;

        float trenutnaXPozicijaSkrivenePozadine = 0f;
        float trenutnaYPozicijaSkrivenePozadine = 0f;

            timeOfAnimationZoomIn = timeOfAnimationZoomIn + Time.deltaTime;

            if(timeOfAnimationZoomIn > 0.5f)
                {
                    timeOfAnimationZoomIn = 0.5f;

                    jesmoUsliDoKraja = true;
                }

                // The factor falls from 2 to 1 and is clamped at 1, e.g. t = 0.4 gives 2 - 0.8 =
                // 1.2.
                vrednostZumiranjaSkrivenaLokacija = 2f - 1f*(timeOfAnimationZoomIn/0.5f);
                if(vrednostZumiranjaSkrivenaLokacija < 1f)
                    {
                        vrednostZumiranjaSkrivenaLokacija = 1f;
                    }


        // Items and labels move from the UVECAN coordinates toward the base ones with fraction
        // t/0.5.
        for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
            {
                // *** Update-ovanje pozicija skrivenih predmeta ***
                aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i])*(timeOfAnimationZoomIn/0.5f);
                aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i])*(timeOfAnimationZoomIn/0.5f);


                aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i])*(timeOfAnimationZoomIn/0.5f);
                aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i])*(timeOfAnimationZoomIn/0.5f);
            }


            // The skrivenaPozadina centre interpolates between its UVECAN and normal centres in
            // unshifted coordinates.
            trenutnaXPozicijaSkrivenePozadine = skrivenaPozadinaCentarXOsaUvecan + (skrivenaPozadinaCentarXOsa - skrivenaPozadinaCentarXOsaUvecan)*(timeOfAnimationZoomIn/0.5f);
            trenutnaYPozicijaSkrivenePozadine = skrivenaPozadinaCentarYOsaUvecan + (skrivenaPozadinaCentarYOsa - skrivenaPozadinaCentarYOsaUvecan)*(timeOfAnimationZoomIn/0.5f);



            // On the final frame the values are snapped exactly to the base values.
            if(jesmoUsliDoKraja)
                {
                    for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
                        {
                            // *** Update-ovanje pozicija skrivenih predmeta ***
                            aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
                            aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];


                            aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
                            aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
                        }


                    trenutnaXPozicijaSkrivenePozadine = skrivenaPozadinaCentarXOsa;
                    trenutnaYPozicijaSkrivenePozadine = skrivenaPozadinaCentarYOsa;


                }
        

            skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
            // The camera X offset is added here, matching how the hidden items are placed.
            skrivenaPozadina.transform.localPosition = new Vector3(trenutnaXPozicijaSkrivenePozadine + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaYPozicijaSkrivenePozadine, 0.0f);


        // The transforms for the hidden-location items are written from the stored arrays, with
        // the same offsets as in the hidden-location zoom-in.
        for(int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i<UKUPAN_BROJ_PREDMETA; i++)
            {
                // *** Update-ovanje pozicija skrivenih predmeta ***
                predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0f);
                predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
                // As in the hidden zoom-in, these labels get no camera offset and use the main
                // factor.
                prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i]+0.0f*vrednostZumiranja*UDALJENOST_ISPISA_POENA_OD_PREDMETA, 0f);
                prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1.0f);


                // *** postavljanje i uvecavanje poena u skrivenoj lokaciji ***
                prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
                prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);

                // The circle matches its item's shifted position and the hidden-location scale.
                krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0f);
                krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1.0f);
            }

       


            // True from the call that capped the timer onward.
            return (jesmoUsliDoKraja);
    }


	

    /// <summary>
    /// Pan step for the main picture. It reads the pointer through Camera.main.ScreenToWorldPoint
    /// and turns it into a world-space delta for this frame. During a hint it replaces that delta
    /// with a forced move, then clamps it so the background centre stays in range. The same delta
    /// is added to the background centre, the port, the stars, and the main-picture items and
    /// labels. Hidden-location items are not moved. Because it adds to the stored arrays, it builds
    /// on whatever positions the zoom methods left there.
    /// </summary>
    public void PomeriElementeZbogZumiranja()
	{
		

        // On the press frame GetMouseButton(0) is also true, so the held branch below copies this
        // reading into old and reads the same point again. The press frame therefore yields a zero
        // delta instead of a jump.
        if(Input.GetMouseButtonDown(0))
		{
			
			// *** Update-ovanje pozicija pozadine (merenje koordinata zato sto pozadina ostaje na istom mestu u Update-u) ***
			oldMousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            oldMousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

			mousePosX =  Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY =  Camera.main.ScreenToWorldPoint(Input.mousePosition).y;


		} 

  

        // On the release frame GetMouseButton(0) is false, so the else branch below also sets both
        // readings equal.
        if(Input.GetMouseButtonUp(0))
		{
			
			// *** Update-ovanje pozicija pozadine (merenje koordinata zato sto pozadina ostaje na istom mestu u Update-u) ***
			oldMousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            oldMousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

			mousePosX =  Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY =  Camera.main.ScreenToWorldPoint(Input.mousePosition).y;


		} 


        // While the button is held, old is the previous frame's reading and the new one is read
        // now. Their difference is how far the pointer moved this frame in world units.
        if(Input.GetMouseButton(0))
		{

            // *** Update-ovanje pozicija pozadine (merenje koordinata zato sto pozadina ostaje na istom mestu u Update-u) ***
            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            
            mousePosX =  Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY =  Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
		}
		else
		{
			
			// *** Update-ovanje pozicija pozadine (merenje koordinata zato sto pozadina ostaje na istom mestu u Update-u) ***
            oldMousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            oldMousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

			mousePosX =  Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            mousePosY =  Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

		}



        // Dragging counts only while the current pointer Y is above -384. Below that, old is set
        // to current, so a pointer at y = -400 gives a delta of 0, 0.
        if(mousePosY > -384f)
        {

		    deltaMousePosX = mousePosX - oldMousePosX;
		    deltaMousePosY = mousePosY - oldMousePosY;

        }
        else
        {
            

            oldMousePosX = mousePosX;
            oldMousePosY = mousePosY;
            
            deltaMousePosX = mousePosX - oldMousePosX;
		    deltaMousePosY = mousePosY - oldMousePosY;

        }

		

        // Multiplied with VISINA_EKRANA to get the horizontal extent used by the hint limit and
        // the clamps below.
        float aspectRatio = (float)16/(float)9;

        // During a hint, user drag is discarded. The X limit is half of aspectRatio*VISINA_EKRANA
        // minus 150; with VISINA_EKRANA of 900 that is 800 - 150 = 650.
        if(hintUToku)
            {

                deltaMousePosX = 0f;
                deltaMousePosY = 0f;

                


                    // *** x osa - sirina max ***
                maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = (aspectRatio*VISINA_EKRANA)/2.0f - 150.0f;
                    // *** y osa - visina max ***
                    // *** visina max za prostor za elemen uvecan ***

                if(redniBrojPredmetaNaKojiPokazujeHint != 100)
                    {
                        // The target is item redniBrojPredmetaNaKojiPokazujeHint unless that
                        // equals 100, in which case the port is used. The Y limit is 576 - 150 =
                        // 426 when the target's Y is positive, otherwise 576 - 342 = 234.
                        if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0f)
                        {
                            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 576f - 150f;
                        }
                        else
                        {
                            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 576f - 342f;
                        }
                    }
                    else
                    {
                        // Index 100 selects the port, with the same 426 or 234 Y limits as for an
                        // item.
                        if(aktuelnaPozicijaYPortaDoSkrivenePozadine > 0f)
                        {
                            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 576f - 150f;
                        }
                        else
                        {
                            maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 576f - 342f;
                        }
                    }


                float rastojanjeSadasnjePozicijeOdCentraEkranaZaXOsu = 0f;
                float rastojanjeSadasnjePozicijeOdCentraEkranaZaYOsu = 0f;

                if(redniBrojPredmetaNaKojiPokazujeHint != 100)
                    {
                        // The delta is zero here, so these values are just the absolute distances
                        // of the target from the local origin.
                        rastojanjeSadasnjePozicijeOdCentraEkranaZaXOsu = Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
				        rastojanjeSadasnjePozicijeOdCentraEkranaZaYOsu = Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
                    }
                    else
                    {
                        rastojanjeSadasnjePozicijeOdCentraEkranaZaXOsu = Math.Abs(aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX);
				        rastojanjeSadasnjePozicijeOdCentraEkranaZaYOsu = Math.Abs(aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY);
                    }
				

				// Beyond the X limit, the picture is pushed toward the origin: by
				// -1000*Time.deltaTime if the target's X is positive, else by
				// MAX_POMERAJ_JURENJA_HINTA*Time.deltaTime. At 60 frames per second, -1000*0.0167
				// is about -16.7 units per frame. Within the limit the delta stays zero.
				if(rastojanjeSadasnjePozicijeOdCentraEkranaZaXOsu > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
					{
                            if(redniBrojPredmetaNaKojiPokazujeHint != 100)
                                {
                                    if(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0f)
                                        {
                                            deltaMousePosX = -1000f*Time.deltaTime;
                                            
                                        }
                                        else
                                        {
                                            deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA*Time.deltaTime;
                                    
                                        }
                                }
                                else
                                {
                                    if(aktuelnaPozicijaXPortaDoSkrivenePozadine > 0f)
                                        {
                                            deltaMousePosX = -1000f*Time.deltaTime;
                                            
                                        }
                                        else
                                        {
                                            deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA*Time.deltaTime;
                                    
                                        }
                                }
					}

                // Y gets the same push toward the origin as X, tested against the 426 or 234 limit
                // chosen above.
                if(rastojanjeSadasnjePozicijeOdCentraEkranaZaYOsu > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
					{
						if(redniBrojPredmetaNaKojiPokazujeHint != 100)
                            {
                                if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0f)
                                    {
                                        deltaMousePosY = -1000f*Time.deltaTime;
                                    
                                    }
                                else
                                    {
                                        deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA*Time.deltaTime;
                                
                                     }
                            }
                        else
                            {

                                if(aktuelnaPozicijaYPortaDoSkrivenePozadine > 0f)
                                    {
                                        deltaMousePosY = -1000f*Time.deltaTime;
                                    
                                    }
                                else
                                    {
                                        deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA*Time.deltaTime;
                                
                                     }

                            }

					}


            }
            

        // Clamps keep pozadinaCentarXOsa within plus or minus half of aspectRatio*VISINA_EKRANA,
        // and they also apply to hint moves. With a half-width of 800, a centre of 790 and a delta
        // of 25, the delta becomes 10 and the centre lands on 800.
        if(pozadinaCentarXOsa + deltaMousePosX > (aspectRatio*VISINA_EKRANA)/2.0f)
            {
                deltaMousePosX = (aspectRatio*VISINA_EKRANA)/2.0f - pozadinaCentarXOsa;
            }

        if(pozadinaCentarXOsa + deltaMousePosX < -(aspectRatio*VISINA_EKRANA)/2.0f)
            {
                deltaMousePosX = -(aspectRatio*VISINA_EKRANA)/2.0f - pozadinaCentarXOsa;
            }


        // Vertically, the centre is kept within plus or minus 576; a centre of 570 with a delta of
        // 20 gets a delta of 6.
        if(pozadinaCentarYOsa + deltaMousePosY > 576.0f)
            {
                deltaMousePosY = 576.0f - pozadinaCentarYOsa;
            }

        if(pozadinaCentarYOsa + deltaMousePosY < -576.0f)
            {
                deltaMousePosY = -576.0f - pozadinaCentarYOsa;
            }


        // The centre is updated only after clamping. The same clamped delta is then added to every
        // tracked position, so everything moves together.
        pozadinaCentarXOsa = pozadinaCentarXOsa + deltaMousePosX;
        pozadinaCentarYOsa = pozadinaCentarYOsa + deltaMousePosY;
        


        // *** update-ovanje pozicija porta ***
		aktuelnaPozicijaXPortaDoSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY;

		// *** update-ovanje pozicija zvezdica porta ***
		for(int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			{
				
					// Each star accumulates the same delta.
					trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i] + deltaMousePosX;
					trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i] + deltaMousePosY;
				

			}

		// Only main-picture items are moved; indices from the main count upward keep their
		// positions.
		for(int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
			{
				// *** update-ovanje pozicija skrivenih predmeta ***
				aktuelnaPozicijaXPredmeta[i] = aktuelnaPozicijaXPredmeta[i] + deltaMousePosX;
				aktuelnaPozicijaYPredmeta[i] = aktuelnaPozicijaYPredmeta[i] + deltaMousePosY;


				// *** update-ovanje pozicija skrivenih predmeta ***
				aktuelnaPozicijaXPoen[i] = aktuelnaPozicijaXPoen[i] + deltaMousePosX;
				aktuelnaPozicijaYPoen[i] = aktuelnaPozicijaYPoen[i] + deltaMousePosY;
			}

		//*** update-ovanje pozicija pozadine (merenje koordinata zato sto pozadina ostaje na istom mestu u Update-u) ***
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa, pozadinaCentarYOsa , 1.0f);




		// Only positions are rewritten for items, circles and labels; their scale stays as the
		// last zoom set it.
		for(int i=0; i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
			{
				// *** Update-ovanje pozicija skrivenih predmeta ***
				predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);

				// The circle follows its item's position exactly.
				krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0f);

				// *** postavljanje i uvecavanje poena u glavnoj lokaciji ***
				prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0f);

				// *** postavljanje i uvecavanje poena u skrivenoj lokaciji ***
				prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
			} 

		//*** update-ovanje pozicija porta ***
		portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine , aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
		// The port circle gets the port's new position.
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine , aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);

		//*** update-ovanje pozicija zvezdica porta ***
		for(int i=0; i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
			{
				
			   		zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3 (trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0f);

					// Star scale is refreshed from vrednostZumiranja each frame, so it matches the
					// current zoom even while panning.
					zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdiceSkrivenePozadine[i],vrednostZumiranja*scaleZvezdiceSkrivenePozadine[i],1.0f);

			}

		
		

	}	// *** kraj metode PomeriElementeZbogZumiranja() ***

   

	
		

} // *** kraj klase ***	
