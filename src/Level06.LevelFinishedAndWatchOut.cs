using UnityEngine;
using UnityEngine.UI;

public partial class Level06 : MonoBehaviour {
	
	public bool LevelFinishedAnimirajPrebacivanjePoena() { // metoda u kojoj se animira prebacivanje poena i vremena u ukupan broj poena levela.

		bool transitionNotStarted = false;
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena + Time.deltaTime; // to je update-ovanje protekle sekunde.
		// The tally only runs once enough frame time has built up. The built-up time is then used
		// as the step for every rate below and is reset to zero at the end of the block. Between
		// runs the method returns false.
		if ( ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA )
		{
			// At 4000 points per second, a step of 0.05 s moves 200 points. The clamp below keeps
			// the shown score from going negative on the last step.
			int brojPoenaKojiPrebacujemo = (int) (4000f*ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena); // 4000 poena u sekundi.
			
			if ( brojPoenaKojiPrebacujemo > brojPoenaKojiSePrikazujuUScore )
			{
				brojPoenaKojiPrebacujemo = brojPoenaKojiSePrikazujuUScore;
			} // end if ( brojPoenaKojiPrebacujemo > brojPoenaKojiSePrikazujuUScore ) 
			
			brojPoenaKojiSePrikazujuUScore = brojPoenaKojiSePrikazujuUScore - brojPoenaKojiPrebacujemo;
			ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaKojiPrebacujemo;
			
			// Leftover time is only converted on a step where no score was moved. Score always
			// drains fully before time starts draining.
			if ( brojPoenaKojiPrebacujemo > 0 )
			{
				// The delay is 1.5 s plus this step because the waiting loop below subtracts this
				// same step in the same call. That leaves a net 1.5 s, which matches the flight
				// time of the small stars.
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiPrebacujemo;
				uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
				// Each step that moves anything takes the next waiting slot, and the index never
				// goes back down in this method. The slot arrays must be large enough for every
				// step of one tally.
				indexZaCekanje++;
			} // end if ( brojPoenaKojiPrebacujemo > 0 )
			
			else if ( currentPlayerTimedRelaxedMode == 0 )
			{
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				
				// At 400 time units per second, a 0.05 s step moves 20 units. At 15 points each
				// that is 300 points.
				int brojSekundiKojiPrebacujemo = (int) (400f*ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
				
				if ( brojSekundiKojiPrebacujemo > vremeKojeSePrikazujeUTime )
				{	
					brojSekundiKojiPrebacujemo = vremeKojeSePrikazujeUTime;
				} // end if ( brojSekundiKojiPrebacujemo > vremeKojeSePrikazujeUTime )
				
				vremeKojeSePrikazujeUTime = vremeKojeSePrikazujeUTime - brojSekundiKojiPrebacujemo;
				
				// A waiting entry is only queued when some time is still left after this step.
				if ( vremeKojeSePrikazujeUTime > 0 )
				{
					brojPoenaKojiPrebacujemo = brojSekundiKojiPrebacujemo*15;
					ukupanPrebaceniBrojPoena = ukupanPrebaceniBrojPoena + brojPoenaKojiPrebacujemo;
					
					brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojiPrebacujemo;
					
					uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
					indexZaCekanje++;
				} // end if ( vremeKojeSePrikazujeUTime > 0 )
			} // end else if ( currentPlayerTimedRelaxedMode == 0 )
			
			// A queued amount is added to the shown level total only after its delay runs out. The
			// total therefore rises about when the matching star lands.
			for ( int i = 0 ; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE ; i++ )
			{
				if ( uTokuVremeZaCekanjeZaPrikazPoena[i] == true )
				{
					vremeCekanjaZaPrikazPoena[i] = vremeCekanjaZaPrikazPoena[i] - ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					
					if ( vremeCekanjaZaPrikazPoena[i] < 0f )
					{
						vremeCekanjaZaPrikazPoena[i] = 0f;
						uTokuVremeZaCekanjeZaPrikazPoena[i] = false;
						
						// prebaci poene koji su se cekali za pricazivanje u promenljivu za pricivanje poena tekuceg level_a
						brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompleted + brojPoenaKojiPrebacujemoUFrame[i];
						brojPoenaKojiPrebacujemoUFrame[i] = 0;
					} // end if ( vremeCekanjaZaPrikazPoena[i] < 0f )
				} // end if ( uTokuVremeZaCekanjeZaPrikazPoena[i] == true )
			} // end for ( int i = 0 ; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE ; i++ )
				
			// One shared countdown paces stars from both the score and the time, so only one star
			// is launched per 0.1 s.
			preostaloVremeDoIzpustanjaSledeceZvezdiceTime = preostaloVremeDoIzpustanjaSledeceZvezdiceTime - ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
			
			// izpusti zvezdice iz Scorea ili iz Timea
			if ( brojPoenaKojiSePrikazujuUScore > 0 )
			{
				// izpusti zvezdice iz Scorea
				if ( preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f )
				{
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
					// The score star index is raised before it is used, while the time star index
					// is raised after use. The first score star takes the slot one above the
					// starting value.
					indexPoslednjeIspusteneZvezdiceScore = indexPoslednjeIspusteneZvezdiceScore + 1;
					animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
					zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive(true);
					
					// The landing spot follows the band that the moved total has reached. Up to
					// the one-star limit it lands at the first big star, up to the two-star limit
					// at the centre, and beyond that at the third.
					if ( ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA )
					{
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
					} // end if ( ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA )
					
					if ( ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE )
					{
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = 0f;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = 0f;
					} // end if ( ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE )
					
					if ( ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE )
					{	
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40f;
					} // end if ( ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE )
				} // end if ( preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f )
			} // end if ( brojPoenaKojiSePrikazujuUScore > 0 )
			// izpusti zvezdice iz Timeca
			else if ( currentPlayerTimedRelaxedMode == 0 && vremeKojeSePrikazujeUTime > 0 )
			{
				if ( preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f )
				{
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
					animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
					zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive(true);
					
					if ( ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA )
					{
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
					} // end if ( ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA )
					
					if ( ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE )
					{
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = 0f;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = 0f;
					} // end if ( ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE )
					
					if ( ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE )
					{	
						krajnjaPozicijaZvezdiceIzTimeKoordinataX[indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzTimeKoordinataY[indexPoslednjeIspusteneZvezdiceTime] = -40f;
					} // end if ( ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE )
					
					indexPoslednjeIspusteneZvezdiceTime = indexPoslednjeIspusteneZvezdiceTime + 1;
				} // end if ( preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0f )
			} // end else if ( currentPlayerTimedRelaxedMode == 0 && vremeKojeSePrikazujeUTime > 0 )
			
			// Each small star flies for 1.5 s and is then hidden and its slot freed.
			for ( int i = 0 ; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED ; i++ )
			{
				if ( animacijaUTokuScoreLevelCompleted[i] ==  true )
				{
					timeOfAnimationZvezdicaIzScore[i] = timeOfAnimationZvezdicaIzScore[i] + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					
					if ( timeOfAnimationZvezdicaIzScore[i] > 1.5f )
					{
						animacijaUTokuScoreLevelCompleted[i] = false;
						timeOfAnimationZvezdicaIzScore[i] = 0f;
						zvezdicaScore[i].SetActive(false);
					} // end if ( timeOfAnimation[i] > 1.5f )
					else
					{
						// The sine runs from 0 to about pi over the flight, so the sideways bulge
						// peaks at mid-flight (0.75 s) and is near zero at both ends. Score stars
						// subtract it and time stars add it, so the two kinds bend to opposite
						// sides.
						float korigovanaPomocnaPozicijaYZvezdiceIzScore = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME*Mathf.Sin(3.14f*timeOfAnimationZvezdicaIzScore[i]/1.5f);
						
						trenutnaPozicijaZvezdiceIzScoreKoordinataX[i] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X + (-korigovanaPomocnaPozicijaYZvezdiceIzScore + (krajnjaPozicijaZvezdiceIzScoreKoordinataX[i] - POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X))*timeOfAnimationZvezdicaIzScore[i]/1.5f;
						
						// The vertical position moves linearly from 544 to the landing height.
						trenutnaPozicijaZvezdiceIzScoreKoordinataY[i] = 544f + (krajnjaPozicijaZvezdiceIzScoreKoordinataY[i] - 544f)*timeOfAnimationZvezdicaIzScore[i]/1.5f;
						
						zvezdicaScore[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzScoreKoordinataX[i],trenutnaPozicijaZvezdiceIzScoreKoordinataY[i],0f);
						// Alpha falls linearly from 1 to 0.5 over the flight. At 0.75 s it is
						// 0.75.
						alphaZvezdiceIzScore[i] = 1f - 0.5f*(timeOfAnimationZvezdicaIzScore[i]/1.5f);
						
						if ( alphaZvezdiceIzScore[i] < 0 )
						{
							alphaZvezdiceIzScore[i] = 0f;
						} // end if ( alphaZvezdiceIzScore[i] < 0 )
						
						zvezdicaScore[i].GetComponent<Renderer>().material.color = new Color(1f,1f,1f,alphaZvezdiceIzScore[i]);
					} // end else if ( timeOfAnimation[i] > 1.5f )
				} // end if ( animacijaUTokuScoreLevelCompleted[i] ==  true )
			} // end for ( int i = 0 ; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED ; i++ )
			for ( int i = 0 ; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED ; i++ )
			{
				if ( animacijaUTokuTimeLevelCompleted[i] ==  true )
				{
					timeOfAnimationZvezdicaIzTime[i] = timeOfAnimationZvezdicaIzTime[i] + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					
					if ( timeOfAnimationZvezdicaIzTime[i] > 1.5f )
					{
						animacijaUTokuTimeLevelCompleted[i] = false;
						timeOfAnimationZvezdicaIzTime[i] = 0f;
						zvezdicaTime[i].SetActive(false);
					} // end if ( timeOfAnimation[i] > 1.5f )
					else
					{
						float korigovanaPomocnaPozicijaYZvezdiceIzTime = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME*Mathf.Sin(3.14f*timeOfAnimationZvezdicaIzTime[i]/1.5f);
						
						// This is the time version of the same path, starting from x 697 instead
						// of the score origin.
						trenutnaPozicijaZvezdiceIzTimeKoordinataX[i] = 697f + (korigovanaPomocnaPozicijaYZvezdiceIzTime + krajnjaPozicijaZvezdiceIzTimeKoordinataX[i] - 697f)*timeOfAnimationZvezdicaIzTime[i]/1.5f;
						trenutnaPozicijaZvezdiceIzTimeKoordinataY[i] = 544f + (krajnjaPozicijaZvezdiceIzTimeKoordinataY[i] - 544f)*timeOfAnimationZvezdicaIzTime[i]/1.5f;
						
						zvezdicaTime[i].transform.localPosition = new Vector3(trenutnaPozicijaZvezdiceIzTimeKoordinataX[i],trenutnaPozicijaZvezdiceIzTimeKoordinataY[i],0f);
						alphaZvezdiceIzTime[i] = 1f - 0.5f*(timeOfAnimationZvezdicaIzTime[i]/1.5f);
						
						if ( alphaZvezdiceIzTime[i] < 0 )
						{
							alphaZvezdiceIzTime[i] = 0f;
						} // end if ( alphaZvezdiceIzTime[i] < 0 )
						
						zvezdicaTime[i].GetComponent<Renderer>().material.color = new Color(1f,1f,1f,alphaZvezdiceIzTime[i]);
					} // end else if ( timeOfAnimation[i] > 1.5f )
				} // end if ( animacijaUTokuTimeLevelCompleted[i] ==  true )
			} // end for ( int i = 0 ; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED ; i++ )
		
			// While any queued amount is still waiting, the shown total comes only from the queue.
			// Once the queue is empty it is set to the sum of the two mode totals.
			cekamoPrikazPoena = false;
			for ( int i = 0 ; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE ; i++ )
			{
				if ( uTokuVremeZaCekanjeZaPrikazPoena[i] == true )
				{
					cekamoPrikazPoena = true;
				}
			} // end for ( i = 0 ; i < MAX_BROJ_FREJMOVA_ZA_CEKANJE ; i++ )
			
			if ( !cekamoPrikazPoena )
			{
				brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
			} // end if ( !cekamoPrikazPoena )
			
			// izpusti velike zvezdice
			if ( postavljenaZvezdica1 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && animiranjeZvezdice1UToku ==  false )
			{
				brojZvezdica = 1;
				zvezdica1Velika.SetActive(true);
				timeOfAnimationZvezdica1 = 0f;
				sizeZvezdice1 = 0f;
				alphaZvezdice1 = 0.5f;
				animiranjeZvezdice1UToku = true;
			} // end if ( postavljenaZvezdica1 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && animiranjeZvezdice1UToku ==  false )
			
			if ( postavljenaZvezdica1 == false && animiranjeZvezdice1UToku ==  true )
			{
				timeOfAnimationZvezdica1 = timeOfAnimationZvezdica1 + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				
				// Over 0.5 s the star grows from 0 to UVECANJE_ZVEZDICE123, and alpha rises from
				// 0.5 to 1. At 0.25 s the size is half and alpha is 0.75.
				if ( timeOfAnimationZvezdica1 <= 0.5f )
				{
					sizeZvezdice1 = UVECANJE_ZVEZDICE123*timeOfAnimationZvezdica1/0.5f; // pravilo za sizeZvezdice za  0 < timeOfAnimation <= 0.5f. 
					
					if ( sizeZvezdice1 > UVECANJE_ZVEZDICE123 )
					{
						sizeZvezdice1 = UVECANJE_ZVEZDICE123;
					} // end if ( sizeZvezdice1 > UVECANJE_ZVEZDICE123 )
					
					alphaZvezdice1 = 0.5f + 0.5f*timeOfAnimationZvezdica1/0.5f; // pravilo za alphaZvezdice za  0 < timeOfAnimation <= 0.5f. 
					
					if ( alphaZvezdice1 > 1f ) 
					{
						alphaZvezdice1 = 1f;
					} // end if ( alphaZvezdice1 > 1f ) 
				} // end if ( timeOfAnimationZvezdica1 <= 0.5f )
				else // za timeOfAnimationZvezdica1 > 0.5f
				{
					// After 0.5 s the star is fixed at full size and full alpha, and it is no
					// longer updated.
					postavljenaZvezdica1 = true;
					
					sizeZvezdice1 = UVECANJE_ZVEZDICE123;
					alphaZvezdice1 = 1f;
					animiranjeZvezdice1UToku = false;
				} // end else // za timeOfAnimationZvezdica1 > 0.5f
				
				zvezdica1Velika.GetComponent<Renderer>().material.color = new Color(1f,1f,1f,alphaZvezdice1);
				zvezdica1Velika.transform.localScale = new Vector3(sizeZvezdice1,sizeZvezdice1,1f);
			} // end if ( postavljenaZvezdica1 == false && animiranjeZvezdice1UToku ==  true )
			
			// The same grow-in is used for the second big star, at the two-star threshold.
			if ( postavljenaZvezdica2 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && animiranjeZvezdice2UToku ==  false )
			{
				brojZvezdica = 2;
				zvezdica2Velika.SetActive(true);
				timeOfAnimationZvezdica2 = 0f;
				sizeZvezdice2 = 0f;
				alphaZvezdice2 = 0.5f;
				animiranjeZvezdice2UToku = true;
			} // end if ( postavljenaZvezdica2 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && animiranjeZvezdice2UToku ==  false )
			
			if ( postavljenaZvezdica2 == false && animiranjeZvezdice2UToku ==  true )
			{
				timeOfAnimationZvezdica2 = timeOfAnimationZvezdica2 + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				
				if ( timeOfAnimationZvezdica2 <= 0.5f )
				{
					sizeZvezdice2 = UVECANJE_ZVEZDICE123*timeOfAnimationZvezdica2/0.5f; // pravilo za sizeZvezdice za  0 < timeOfAnimation <= 0.5f. 
					
					if ( sizeZvezdice2 > UVECANJE_ZVEZDICE123 )
					{
						sizeZvezdice2 = UVECANJE_ZVEZDICE123;
					} // end if ( sizeZvezdice2 > UVECANJE_ZVEZDICE123 )
					
					alphaZvezdice2 = 0.5f + 0.5f*timeOfAnimationZvezdica2/0.5f; // pravilo za alphaZvezdice za  0 < timeOfAnimation <= 0.5f. 						
					
					if ( alphaZvezdice2 > 1f ) 
					{
						alphaZvezdice2 = 1f;
					} // end if ( alphaZvezdice2 > 1f ) 
				} // end if ( timeOfAnimationZvezdica2 <= 0.5f )
				else // za timeOfAnimationZvezdica2 > 0.5f
				{
					postavljenaZvezdica2 = true;
					
					sizeZvezdice2 = UVECANJE_ZVEZDICE123;
					alphaZvezdice2 = 1f;
					animiranjeZvezdice2UToku = false;
				} // end else if ( timeOfAnimationZvezdica2 <= 0.5f )
				
				zvezdica2Velika.GetComponent<Renderer>().material.color = new Color(1f,1f,1f,alphaZvezdice2);
				zvezdica2Velika.transform.localScale = new Vector3(sizeZvezdice2,sizeZvezdice2,1f);
			} // end if ( postavljenaZvezdica2 == false && animiranjeZvezdice2UToku ==  true )
			
			// The same grow-in is used for the third big star, at the three-star threshold.
			if ( postavljenaZvezdica3 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && animiranjeZvezdice3UToku ==  false )
			{
				brojZvezdica = 3;
				zvezdica3Velika.SetActive(true);
				timeOfAnimationZvezdica3 = 0f;
				sizeZvezdice3 = 0f;
				alphaZvezdice3 = 0.5f;
				animiranjeZvezdice3UToku = true;
			} // end if ( postavljenaZvezdica3 == false && brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && animiranjeZvezdice3UToku ==  false )
			
			if ( postavljenaZvezdica3 == false && animiranjeZvezdice3UToku ==  true )
			{
				timeOfAnimationZvezdica3 = timeOfAnimationZvezdica3 + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				
				if ( timeOfAnimationZvezdica3 <= 0.5f )
				{
					sizeZvezdice3 = UVECANJE_ZVEZDICE123*timeOfAnimationZvezdica3/0.5f; // pravilo za sizeZvezdice za  0 < timeOfAnimation <= 0.5f. 
					
					if ( sizeZvezdice3 > UVECANJE_ZVEZDICE123 )
					{
						sizeZvezdice3 = UVECANJE_ZVEZDICE123;
					} // end if ( sizeZvezdice3 > UVECANJE_ZVEZDICE123 )
					
					alphaZvezdice3 = 0.5f + 0.5f*timeOfAnimationZvezdica3/0.5f; // pravilo za alphaZvezdice za  0 < timeOfAnimation <= 0.5f. 						
					
					if ( alphaZvezdice3 > 1f ) 
					{
						alphaZvezdice3 = 1f;
					} // end if ( alphaZvezdice3 > 1f )
				} // end if ( timeOfAnimationZvezdica3 <= 0.5f )
				else // za timeOfAnimationZvezdica3 > 0.5f
				{
					postavljenaZvezdica3 = true;
					
					sizeZvezdice3 = UVECANJE_ZVEZDICE123;
					alphaZvezdice3 = 1f;
					animiranjeZvezdice3UToku = false;
				} // end else if ( timeOfAnimationZvezdica3 <= 0.5f )
				
				zvezdica3Velika.GetComponent<Renderer>().material.color = new Color(1f,1f,1f,alphaZvezdice3);
				zvezdica3Velika.transform.localScale = new Vector3(sizeZvezdice3,sizeZvezdice3,1f);
			} // end if ( postavljenaZvezdica3 == false && animiranjeZvezdice3UToku ==  true )
		
			// provera da li je jos u toku animacija malih zvezdica
			
			animiranjeUTokuIzScore = false;
			for ( int i = 0 ; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED ; i++ )
			{
				if ( animacijaUTokuScoreLevelCompleted[i] ==  true )
				{
					animiranjeUTokuIzScore = true;
				} // end if ( animacijaUTokuScoreLevelCompleted[i] ==  true )
			} // end for ( int i = 0 ; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED ; i++ )
			
			animiranjeUTokuIzTime = false;
			for ( int i = 0 ; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED ; i++ )
			{
				if ( animacijaUTokuTimeLevelCompleted[i] ==  true )
				{
					animiranjeUTokuIzTime = true;
				} // end if ( animacijaUTokuTimeLevelCompleted[i] ==  true )
			} // end for ( int i = 0 ; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED ; i++ )
		
			textScore.text = System.Convert.ToString(brojPoenaKojiSePrikazujuUScore); // Prikaz preostalog broja poena u textScore.
			LokalizujPrikazTextScore(brojPoenaKojiSePrikazujuUScore);
			
			textLevelCompleted.text = System.Convert.ToString(brojPoenaIgracaLevelCompleted); // Prikaz trenutnog broja osvojenih poena levela u textLevelCompleted.
			LokalizujPrikazTextLevelCompleted(brojPoenaIgracaLevelCompleted);
			
			// The remaining time is split into digit pairs using 60 as the
			// divisor. A value of 60*m + s shows m as the first pair and s as the
			// second.
			int vreme1522 = vremeKojeSePrikazujeUTime/60;
			int vreme1522OstatakOd60 = vremeKojeSePrikazujeUTime%60;
			int vreme1522SekundeOstatakOd60Jedinice = vreme1522OstatakOd60%10;
			int vreme1522SekundeOstatakOd60Desetice = vreme1522OstatakOd60/10;
			int vreme1522MinutiJedinice = vreme1522%10;
			int vreme1522MinutiDesetice = vreme1522/10;
			// Only the timed mode (0) updates the time text.
			if ( currentPlayerTimedRelaxedMode == 0 )
			{
				textTime.text = stringTimeDveTacke + System.Convert.ToString(vreme1522MinutiDesetice) + System.Convert.ToString(vreme1522MinutiJedinice) + ":" + System.Convert.ToString(vreme1522SekundeOstatakOd60Desetice) + System.Convert.ToString(vreme1522SekundeOstatakOd60Jedinice); 
			} // end if ( currentPlayerTimedRelaxedMode == 0 )

			// The method returns true only when nothing is flying, waiting or growing. Only then
			// are the final points and star count written to the player fields.
			if ( !animiranjeUTokuIzScore && !animiranjeUTokuIzTime && !cekamoPrikazPoena && !animiranjeZvezdice1UToku && !animiranjeZvezdice2UToku && !animiranjeZvezdice3UToku)
			{
				transitionNotStarted = true; // javljanje da je moguce izaci iz levela, jer su obradjeni svi poeni.
				
				// setovati parametre igraca
				currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;
				currentPlayerOsvojenBrojZvezdica = brojZvezdica;
			}
			else
			{
				transitionNotStarted = false; // javljanje da nije moguce izaci iz levela, jer se jos uvek obradjuju poeni.

			} // end else
			
			// Clearing the built-up time starts the wait for the next tally step.
			ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0f;
		} // end if ( ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA )


		return transitionNotStarted;
	} // end public bool LevelFinishedAnimirajPrebacivanjePoena()

	/// <summary>
	/// Resets the big star state before a new tally. Size and alpha are set to 1 here, but each
	/// star's grow-in sets them back to 0 and 0.5 when it starts.
	/// </summary>
	public void SetNaInicijalnoParametreVelikihZvezdica()
	{
		postavljenaZvezdica1 = false;
		postavljenaZvezdica2 = false;
		postavljenaZvezdica3 = false;
		animiranjeZvezdice1UToku = false;
		animiranjeZvezdice2UToku = false;
		animiranjeZvezdice3UToku = false;
		
		timeOfAnimationZvezdica1 = 0f;
		timeOfAnimationZvezdica2 = 0f;
		timeOfAnimationZvezdica3 = 0f;
		
		sizeZvezdice1 = 1f;
		sizeZvezdice2 = 1f;
		sizeZvezdice3 = 1f;
		
		alphaZvezdice1 = 1f;
		alphaZvezdice2 = 1f;
		alphaZvezdice3 = 1f;
	} // end public void SetNaInicijalnoParametreVelikihZvezdica()


	/// <summary>
	/// Both the OK button and its copy at the hidden location switch to the hover look together, so
	/// they always match. It returns true only when the object under the cursor is one of the two.
	/// </summary>
	public bool MouseOverWatchOut(GameObject pogodjeniObjekat) // metoda u kojoj menjamo izgled watch out OK objekta kada je mis preko njega.
	{
		bool pritisnutoDugmeWatchOutZaPocetakTestaNovog = false;
		
		if ( watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat )
		{
			watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[1].GetComponent<SpriteRenderer>().sprite;
			
			pritisnutoDugmeWatchOutZaPocetakTestaNovog = true;
		} // end if ( watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat ) //  promena mustre watchOutOK dugmeta kada je mis preko tog objekta
		
		return pritisnutoDugmeWatchOutZaPocetakTestaNovog;
	} // end public bool MouseOverWatchOut()
	
	/// <summary>
	/// Restores the normal look on both copies without checking which object the cursor is on.
	/// </summary>
	public void MouseNotOverWatchOut() // metoda u kojoj vracamo prvobitan izgled watch out OK objekta kada mis nije preko njega.
	{
		watchOutOK.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
		watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraWatchOutOK[0].GetComponent<SpriteRenderer>().sprite;
	} // end public void MouseNotOverWatchOut()
	
	/// <summary>
	/// Returns 1 when either copy of the OK button is hit, otherwise 0.
	/// </summary>
	public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat)
	{
		int watchOutState = 0;
		if ( watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat)
		{
			watchOutState = 1;
		} // end if ( watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat )
		
		return watchOutState;
		
	} // end public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat)
	
	/// <summary>
	/// The fade methods add to this timer, so it must be zeroed before each fade in or fade out.
	/// Otherwise the fade starts partly done.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero()
	{
		timeOfAnimationWatchOut = 0f;
	} // end public void SetTimeOfAnimationWatchOutToZero()

	/// <summary>
	/// Zeroing this restarts the arrow bob from its rest height.
	/// </summary>
	public void SetTimeOfAnimationStrelicaToZero()
	{
		timeOfAnimationStrelica = 0f;
	} // end public void SetTimeOfAnimationStrelicaToZero()

	/// <summary>
	/// Fades the warning dialog in over 0.25 s. Colour and alpha are scaled together, so elements
	/// come up from black as well as from clear.
	/// </summary>
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool LevelFadeInOverForWatchOut = false;
		
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		
		float alfaPozadinaWatchOut = timeOfAnimationWatchOut/0.25f;
		
		if ( alfaPozadinaWatchOut > 1f )
		{
			alfaPozadinaWatchOut = 1f;
		} // end if ( alfaPozadinaWatchOut > 1f )

		float alfaPozadinaWatchOutFinal = alfaPozadinaWatchOut;

		// This reports done only once the time passes 0.25 s, which can be one frame after alpha
		// has already reached 1.
		if ( timeOfAnimationWatchOut > 0.25f ) 
		{
			LevelFadeInOverForWatchOut = true;
		} // end if ( timeOfAnimation > 0.25f )
		
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOutFinal);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOutFinal);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOutFinal);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOutFinal);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOutFinal);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOutFinal);
		
		trenutnaPozicijaXWatchOutStrelica = 697f;
		// The arrow bobs 20 units above and below its rest height at 10 rad/s, a period of about
		// 0.63 s. It keeps moving after the fade ends as long as this is called.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f*Mathf.Sin(10f*timeOfAnimationStrelica);
		
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,1f); 
		// The hidden copy follows the same motion, shifted by the hidden camera x and the hidden
		// background y.
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1f); 
		
		float ZVafterZVcolorNaslovRChannelFadeIn = 0f;
		float ZVafterZVcolorNaslovGChannelFadeIn = 0f;
		float ZVafterZVcolorNaslovBChannelFadeIn = 0f;
		
		ZVafterZVcolorNaslovRChannelFadeIn = zavrsniColorNaslov.r*alfaPozadinaWatchOut; 
		ZVafterZVcolorNaslovGChannelFadeIn = zavrsniColorNaslov.g*alfaPozadinaWatchOut; 
		ZVafterZVcolorNaslovBChannelFadeIn = zavrsniColorNaslov.b*alfaPozadinaWatchOut;
		
		float ZVafterZVcolorNaslovAChannelFadeIn = zavrsniColorNaslov.a*alfaPozadinaWatchOutFinal;
		
		// Entry 0 is the title and takes the title colour. Entries 1 to 9 take the body colour, so
		// both text arrays need at least ten entries.
		textUMeniju[0].color = new Color(ZVafterZVcolorNaslovRChannelFadeIn,ZVafterZVcolorNaslovGChannelFadeIn,ZVafterZVcolorNaslovBChannelFadeIn,ZVafterZVcolorNaslovAChannelFadeIn);
		textUMenijuSkrivenaLokacija[0].color = new Color(ZVafterZVcolorNaslovRChannelFadeIn,ZVafterZVcolorNaslovGChannelFadeIn,ZVafterZVcolorNaslovBChannelFadeIn,ZVafterZVcolorNaslovAChannelFadeIn);
		
		float ZVafterZVcolorTextRChannelFadeIn = 0f;
		float ZVafterZVcolorTextGChannelFadeIn = 0f;
		float ZVafterZVcolorTextBChannelFadeIn = 0f;
		
		ZVafterZVcolorTextRChannelFadeIn = zavrsniKolorText.r*alfaPozadinaWatchOut; 
		ZVafterZVcolorTextGChannelFadeIn = zavrsniKolorText.g*alfaPozadinaWatchOut; 
		ZVafterZVcolorTextBChannelFadeIn = zavrsniKolorText.b*alfaPozadinaWatchOut;
		
		float ZVafterZVcolorTextAChannelFadeIn = zavrsniKolorText.a*alfaPozadinaWatchOutFinal;

		for ( int indexUMeniju = 1 ; indexUMeniju < 10 ; indexUMeniju++ )
		{
			ZVafterZVcolorTextRChannelFadeIn = zavrsniKolorText.r*alfaPozadinaWatchOut; 
			ZVafterZVcolorTextGChannelFadeIn = zavrsniKolorText.g*alfaPozadinaWatchOut; 
			ZVafterZVcolorTextBChannelFadeIn = zavrsniKolorText.b*alfaPozadinaWatchOut;
			ZVafterZVcolorTextAChannelFadeIn = zavrsniKolorText.a*alfaPozadinaWatchOutFinal;
			
			textUMeniju[indexUMeniju].color = new Color(ZVafterZVcolorTextRChannelFadeIn,ZVafterZVcolorTextGChannelFadeIn,ZVafterZVcolorTextBChannelFadeIn,ZVafterZVcolorTextAChannelFadeIn);
			textUMenijuSkrivenaLokacija[indexUMeniju].color = new Color(ZVafterZVcolorTextRChannelFadeIn,ZVafterZVcolorTextGChannelFadeIn,ZVafterZVcolorTextBChannelFadeIn,ZVafterZVcolorTextAChannelFadeIn);
			
		} // end for ( int indexUMeniju = 1 ; indexUMeniju < 10 ; indexUMeniju++ )

 		return LevelFadeInOverForWatchOut; // ovom povratnom promenljivom se obavestava o tome da li je FadeIn watch out obavljen.
	} // end public bool LevelFadeInWatchOut()

	/// <summary>
	/// This is the reverse of the fade in. Alpha and colour drop from full to 0 over 0.25 s, and
	/// the arrow keeps bobbing during the fade.
	/// </summary>
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{ 	
		bool LevelFadeOutOverOfWatchOut = false;
		
		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;
		float alfaPozadinaWatchOut = 1f - timeOfAnimationWatchOut/0.25f;
		
		// The clamp keeps alpha at 0 after the fade, so frames past 0.25 s stay hidden.
		if ( alfaPozadinaWatchOut < 0f )
		{
			alfaPozadinaWatchOut = 0f;
		} // end if ( alfaPozadinaWatchOut < 0f )

		float alfaPozadinaWatchOutFinal = alfaPozadinaWatchOut;
		
		if ( timeOfAnimationWatchOut > 0.25f ) 
		{
			LevelFadeOutOverOfWatchOut = true;
		} // end if ( timeOfAnimation > 0.25f )

		watchOutPozadina.GetComponent<Renderer>().material.color = new Color(alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOutFinal);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOutFinal);
		watchOutOK.GetComponent<Renderer>().material.color = new Color(alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOutFinal);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOutFinal);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color(alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOutFinal);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOut,alfaPozadinaWatchOutFinal);

		trenutnaPozicijaXWatchOutStrelica = 697f;
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20f*Mathf.Sin(10f*timeOfAnimationStrelica);
		
		watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica,trenutnaPozicijaYWatchOutStrelica,1f); 
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE,1f); 
		
		float ZVafterZVcolorNaslovRChannelFadeIn = 0f;
		float ZVafterZVcolorNaslovGChannelFadeIn = 0f;
		float ZVafterZVcolorNaslovBChannelFadeIn = 0f;
		
		ZVafterZVcolorNaslovRChannelFadeIn = zavrsniColorNaslov.r*alfaPozadinaWatchOut; 
		ZVafterZVcolorNaslovGChannelFadeIn = zavrsniColorNaslov.g*alfaPozadinaWatchOut; 
		ZVafterZVcolorNaslovBChannelFadeIn = zavrsniColorNaslov.b*alfaPozadinaWatchOut;
		
		float ZVafterZVcolorNaslovAChannelFadeIn = zavrsniColorNaslov.a*alfaPozadinaWatchOutFinal;
		
		textUMeniju[0].color = new Color(ZVafterZVcolorNaslovRChannelFadeIn,ZVafterZVcolorNaslovGChannelFadeIn,ZVafterZVcolorNaslovBChannelFadeIn,ZVafterZVcolorNaslovAChannelFadeIn);
		textUMenijuSkrivenaLokacija[0].color = new Color(ZVafterZVcolorNaslovRChannelFadeIn,ZVafterZVcolorNaslovGChannelFadeIn,ZVafterZVcolorNaslovBChannelFadeIn,ZVafterZVcolorNaslovAChannelFadeIn);
		
		float ZVafterZVcolorTextRChannelFadeIn = 0f;
		float ZVafterZVcolorTextGChannelFadeIn = 0f;
		float ZVafterZVcolorTextBChannelFadeIn = 0f;
		
		ZVafterZVcolorTextRChannelFadeIn = zavrsniKolorText.r*alfaPozadinaWatchOut; 
		ZVafterZVcolorTextGChannelFadeIn = zavrsniKolorText.g*alfaPozadinaWatchOut; 
		ZVafterZVcolorTextBChannelFadeIn = zavrsniKolorText.b*alfaPozadinaWatchOut;
		
		float ZVafterZVcolorTextAChannelFadeIn = zavrsniKolorText.a*alfaPozadinaWatchOutFinal;
		
		for ( int indexUMeniju = 1 ; indexUMeniju < 10 ; indexUMeniju++ )
		{
			ZVafterZVcolorTextRChannelFadeIn = zavrsniKolorText.r*alfaPozadinaWatchOut; 
			ZVafterZVcolorTextGChannelFadeIn = zavrsniKolorText.g*alfaPozadinaWatchOut; 
			ZVafterZVcolorTextBChannelFadeIn = zavrsniKolorText.b*alfaPozadinaWatchOut;
			ZVafterZVcolorTextAChannelFadeIn = zavrsniKolorText.a*alfaPozadinaWatchOutFinal;
			
			textUMeniju[indexUMeniju].color = new Color(ZVafterZVcolorTextRChannelFadeIn,ZVafterZVcolorTextGChannelFadeIn,ZVafterZVcolorTextBChannelFadeIn,ZVafterZVcolorTextAChannelFadeIn);
			textUMenijuSkrivenaLokacija[indexUMeniju].color = new Color(ZVafterZVcolorTextRChannelFadeIn,ZVafterZVcolorTextGChannelFadeIn,ZVafterZVcolorTextBChannelFadeIn,ZVafterZVcolorTextAChannelFadeIn);
		} // end for ( int indexUMeniju = 1 ; indexUMeniju < 10 ; indexUMeniju++ )

 		return LevelFadeOutOverOfWatchOut; // ovom povratnom promenljivom se obavestava o tome da li je FadeOut watch out obavljen.
	} // public bool LevelFadeOutWatchOut()

} // end public class Level06
