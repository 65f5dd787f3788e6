using UnityEngine;
using UnityEngine.UI;

public partial class Level19 : MonoBehaviour {

	/// <summary>
	/// Called once per frame; does work only after enough frame time has built up past
	/// MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA, and all steps then use that
	/// built-up time as one step. Returns true only on the step where every transfer, delay and
	/// star animation has finished.
	/// </summary>
	public bool LevelFinishedAnimirajPrebacivanjePoena(){
		bool kraj = false;
		ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena += Time.deltaTime;
		if (ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena >= MIN_PROTEKLO_VREME_ZA_NOVU_FRAME_OBRADU_PREBACIVANJA_POENA){
			// Score drains at 4000 points per second of built-up time, so 0.05 s moves 200 points.
			// The int cast truncates, so a tiny step would move nothing, which is one reason time
			// is built up first.
			int brojPoenaKojeODUZMEMOOVCM = (int)(4000.0f*ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
			// Clamp so the shown score never goes below zero on the last step.
			if (brojPoenaKojeODUZMEMOOVCM > brojPoenaKojiSePrikazujuUScore)//prosli smo zadnji deo razlike u broju poena za score
				brojPoenaKojeODUZMEMOOVCM = brojPoenaKojiSePrikazujuUScore;

			//sada oduzimamo od onoga sto se prikazuje u Score
			brojPoenaKojiSePrikazujuUScore -= brojPoenaKojeODUZMEMOOVCM;
			ukupanPrebaceniBrojPoena += brojPoenaKojeODUZMEMOOVCM;

			//u TimedModu je slicno ali se pored ovoga oduzima i vreme koje se prikazuje u Timeu (odgovarajuci broj poena dolazi od ovoga)

			//ovde cekamo dok se ovo ne prikaze na score - ukupno tokom ovog vremena fejdujemo tu zvezdicu i pomeramo je
			//nakon ovog cekanja prikazujemo novo stanje (brojPoenaKojiPrebacujemoUFrame) u current player info
			int progresBrojMaxCekanja;
			if (brojPoenaKojeODUZMEMOOVCM > 0){
				// The wait is 1.5 s plus this step's time because the loop below subtracts this
				// same step right away. The net delay is 1.5 s, as long as a star's flight, so
				// points reach the total when the star lands.
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojeODUZMEMOOVCM;
				uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;
				indexZaCekanje++;
			}else if (currentPlayerTimedRelaxedMode == 0){
				// This slot's wait is set here, but the slot is marked active only if points are
				// queued below.
				vremeCekanjaZaPrikazPoena[indexZaCekanje] = 1.5f + ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				//u timedModu nastavljamo dalje
				//sada ne oduzimamo 4000, vec 400
				int sekundiKojeODUZMEMOOVCM = (int)(400.0f*ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena);
				if (sekundiKojeODUZMEMOOVCM > vremeKojeSePrikazujeUTime)
					sekundiKojeODUZMEMOOVCM = vremeKojeSePrikazujeUTime;

				//sada oduzimamo od onoga sto se prikazuje u Time
				vremeKojeSePrikazujeUTime -= sekundiKojeODUZMEMOOVCM;

				if (vremeKojeSePrikazujeUTime > 0) {
					// Each time unit is worth 15 points, so 20 units give 300 points.
					brojPoenaKojeODUZMEMOOVCM = sekundiKojeODUZMEMOOVCM*15;
					ukupanPrebaceniBrojPoena += brojPoenaKojeODUZMEMOOVCM;
					brojPoenaKojiPrebacujemoUFrame[indexZaCekanje] = brojPoenaKojeODUZMEMOOVCM;
					uTokuVremeZaCekanjeZaPrikazPoena[indexZaCekanje] = true;

					indexZaCekanje++;
				}
			}
			// Count down every active slot. When a slot expires its points go into the level total
			// and the slot is cleared, so a batch is counted only once.
			for (progresBrojMaxCekanja = 0; progresBrojMaxCekanja<MAX_BROJ_FREJMOVA_ZA_CEKANJE; progresBrojMaxCekanja++){
				if (uTokuVremeZaCekanjeZaPrikazPoena[progresBrojMaxCekanja] == true){
					vremeCekanjaZaPrikazPoena[progresBrojMaxCekanja] -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if (vremeCekanjaZaPrikazPoena[progresBrojMaxCekanja] < 0.0f){
						vremeCekanjaZaPrikazPoena[progresBrojMaxCekanja] = 0.0f;
						uTokuVremeZaCekanjeZaPrikazPoena[progresBrojMaxCekanja] = false;
						brojPoenaIgracaLevelCompleted += brojPoenaKojiPrebacujemoUFrame[progresBrojMaxCekanja];
						brojPoenaKojiPrebacujemoUFrame[progresBrojMaxCekanja] = 0;
					}
				}
			}


			//sada u dve grane za Score i Time isporucujemo zvezdice koje idu na grafikon
			//prvo u granu za Score
			preostaloVremeDoIzpustanjaSledeceZvezdiceTime -= ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
			// Score stars come first; time stars are released only once the shown score is zero.
			// Both share one timer, so at most one star leaves every 0.1 s.
			if (brojPoenaKojiSePrikazujuUScore > 0) {
				//prebacujemo iz score

				//i ovde ispustamo svaki 1/10 sekunde jednu zvezdicu
				if (preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0){
					preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
					indexPoslednjeIspusteneZvezdiceScore++;
					animacijaUTokuScoreLevelCompleted[indexPoslednjeIspusteneZvezdiceScore] = true;
					zvezdicaScore[indexPoslednjeIspusteneZvezdiceScore].SetActive (true);
					// The target is chosen from the running total sent so far: the first-star
					// position up to one star, (0,0) up to two stars, and the third-star position
					// above that.
					if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
						krajnjaPozicijaZvezdiceIzScoreKoordinataX[indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY[indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
					}
					if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE) {
						krajnjaPozicijaZvezdiceIzScoreKoordinataX [indexPoslednjeIspusteneZvezdiceScore] = 0;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY [indexPoslednjeIspusteneZvezdiceScore] = 0;
					}
					if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
						krajnjaPozicijaZvezdiceIzScoreKoordinataX [indexPoslednjeIspusteneZvezdiceScore] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
						krajnjaPozicijaZvezdiceIzScoreKoordinataY [indexPoslednjeIspusteneZvezdiceScore] = -40.0f;
					}
				}
			} 
			//u granu za Time
			else if (currentPlayerTimedRelaxedMode == 0 && vremeKojeSePrikazujeUTime > 0 && preostaloVremeDoIzpustanjaSledeceZvezdiceTime <= 0){
				preostaloVremeDoIzpustanjaSledeceZvezdiceTime = 0.1f;
				// Unlike the score branch, this index is increased after use.
				animacijaUTokuTimeLevelCompleted[indexPoslednjeIspusteneZvezdiceTime] = true;
				zvezdicaTime[indexPoslednjeIspusteneZvezdiceTime].SetActive (true);
				if (ukupanPrebaceniBrojPoena <= BROJ_POENA_JEDNA_ZVEZDICA) {
					krajnjaPozicijaZvezdiceIzTimeKoordinataX [indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA1_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY [indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
				}
				if (ukupanPrebaceniBrojPoena > BROJ_POENA_JEDNA_ZVEZDICA && ukupanPrebaceniBrojPoena <= BROJ_POENA_DVE_ZVEZDICE) {
					krajnjaPozicijaZvezdiceIzTimeKoordinataX [indexPoslednjeIspusteneZvezdiceTime] = 0;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY [indexPoslednjeIspusteneZvezdiceTime] = 0;
				}
				if (ukupanPrebaceniBrojPoena > BROJ_POENA_DVE_ZVEZDICE) {
					krajnjaPozicijaZvezdiceIzTimeKoordinataX [indexPoslednjeIspusteneZvezdiceTime] = ZVEZDICA3_LEVEL_COMPLETED_KOORDINATA_X;
					krajnjaPozicijaZvezdiceIzTimeKoordinataY [indexPoslednjeIspusteneZvezdiceTime] = -40.0f;
				}
				indexPoslednjeIspusteneZvezdiceTime++;
			}

			int progres123;
			float alfa;
			//sada prolazimo kroz grupu zvezdica koje idu prema grafikonu
			//prvo idemo u prolazak u grupi koja se ispusta u toku levela iz Score-a
			//u svakoj zvezdici imamo promenljivu koja ide sa 0.0f na 1.5f i odreduje poziciju za to vreme kada se pojavljuje prikaz zvezdice
			//kada je ova promenljiva >1.5f zvezdica prestaje da se prikazuje i oslobadja se slot u nizu zvezdica

			float trenutnaPozicijaZvezdiceIzScoreKoordinata;
			for (progres123 = 0; progres123 < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; progres123++) {
				if (animacijaUTokuScoreLevelCompleted [progres123] == true) {
					timeOfAnimationZvezdicaIzScore [progres123] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if (timeOfAnimationZvezdicaIzScore[progres123] > 1.5f){
						animacijaUTokuScoreLevelCompleted[progres123] = false;
						timeOfAnimationZvezdicaIzScore [progres123] = 0.0f;
						zvezdicaScore[progres123].SetActive (false);
					}else{
						//prvo X koordinatu
						trenutnaPozicijaZvezdiceIzScoreKoordinata = AMPLITUDA_PUTANJE_ZVEZDICE_SCORE_TIME*Mathf.Sin (3.14f*timeOfAnimationZvezdicaIzScore[progres123]/1.5f);
						trenutnaPozicijaZvezdiceIzScoreKoordinataX [progres123] = POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X+(-trenutnaPozicijaZvezdiceIzScoreKoordinata+krajnjaPozicijaZvezdiceIzScoreKoordinataX[progres123]-POCETNA_POZICIJA_ZVEZDICE_IZ_SCORE_KOORDINATA_X)*timeOfAnimationZvezdicaIzScore[progres123]/1.5f;
						//sada Y koordinatu
						trenutnaPozicijaZvezdiceIzScoreKoordinataY [progres123] = 544.0f+(krajnjaPozicijaZvezdiceIzScoreKoordinataY[progres123]-544.0f)*timeOfAnimationZvezdicaIzScore[progres123]/1.5f;
						zvezdicaScore [progres123].transform.localPosition = new Vector3 (trenutnaPozicijaZvezdiceIzScoreKoordinataX [progres123], trenutnaPozicijaZvezdiceIzScoreKoordinataY [progres123], 0.0f);
						//na kraju sada fejdujem
						alphaZvezdiceIzScore [progres123] = 1.0f-(0.5f)*timeOfAnimationZvezdicaIzScore[progres123]/1.5f;
						if (alphaZvezdiceIzScore [progres123] < 0.0f)
							alphaZvezdiceIzScore [progres123] = 0.0f;
						zvezdicaScore[progres123].GetComponent<Renderer>().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdiceIzScore [progres123]);		//fade out
					}	
				}	
			}
				//sada idemo u prolazak u grupi koja se ispusta u toku levela iz Time
				//u svakoj zvezdici imamo promenljivu koja ide sa 0.0f na 1.5f i odredjuje poziciju za to vreme kada se pojavljuje prikaz zvezdice
				//kada je ova promenljiva >1.5f zvezdica prestaje da se prikazuje i oslobadja se slot u nizu zvezdica
			float trenutnaPozicijaZvezdiceIzTimeKoordinata;
			for (progres123 = 0; progres123 < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; progres123++) {
				if (animacijaUTokuTimeLevelCompleted [progres123] == true) {
					timeOfAnimationZvezdicaIzTime [progres123] += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
					if (timeOfAnimationZvezdicaIzTime[progres123] > 1.5f){
						animacijaUTokuTimeLevelCompleted[progres123] = false;
						timeOfAnimationZvezdicaIzTime [progres123] = 0.0f;
						zvezdicaTime[progres123].SetActive (false);
					}else{
						//prvo X koordinatu
						trenutnaPozicijaZvezdiceIzTimeKoordinata = 500.0f*Mathf.Sin (3.14f*timeOfAnimationZvezdicaIzTime[progres123]/1.5f);
						trenutnaPozicijaZvezdiceIzTimeKoordinataX [progres123] = 697.0f + (trenutnaPozicijaZvezdiceIzTimeKoordinata + krajnjaPozicijaZvezdiceIzTimeKoordinataX [progres123] - 697.0f) * timeOfAnimationZvezdicaIzTime [progres123] / 1.5f;
						//sada Y koordinatu
						trenutnaPozicijaZvezdiceIzTimeKoordinataY [progres123] = 544.0f+(krajnjaPozicijaZvezdiceIzTimeKoordinataY[progres123]-544.0f)*timeOfAnimationZvezdicaIzTime[progres123]/1.5f;
						zvezdicaTime [progres123].transform.localPosition = new Vector3 (trenutnaPozicijaZvezdiceIzTimeKoordinataX [progres123], trenutnaPozicijaZvezdiceIzTimeKoordinataY [progres123], 0.0f);
						//na kraju sada fejdujem
						alphaZvezdiceIzTime [progres123] = 1.0f-0.5f*timeOfAnimationZvezdicaIzTime[progres123]/1.5f;
						if (alphaZvezdiceIzTime [progres123] < 0.0f)
							alphaZvezdiceIzTime [progres123] = 0.0f;
						zvezdicaTime[progres123].GetComponent<Renderer>().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdiceIzTime [progres123]);		//fade out
					}	
				}
			}

			// Still waiting while any slot is active, so the end check cannot fire before the last
			// batch lands.
			cekamoPrikazPoena = false;
			for (progresBrojMaxCekanja = 0; progresBrojMaxCekanja<MAX_BROJ_FREJMOVA_ZA_CEKANJE; progresBrojMaxCekanja++){
				//sve dok postoji takav niz u toku, cekamo jos jedan frejm pre zavrsetka
				if (uTokuVremeZaCekanjeZaPrikazPoena[progresBrojMaxCekanja] == true)
					cekamoPrikazPoena = true;
			}
			if (cekamoPrikazPoena == false){
				//kada se niz izpraznio, to tacno znaci da imamo sumu u brojPoenaIgracaLevelCompleted
				//to je zbir poena iz prethodnog moda i iz tekuceg moda
				brojPoenaIgracaLevelCompleted = brojPoenaIgracaLevelCompletedIzRelaxedMode + brojPoenaIgracaLevelCompletedIzTimedMode;
			}

			//sada proveravamo dostizanje uslova za zvezdice 123 
			//prvo za zvezdica1
			if (postavljenaZvezdica1 == false) {
				// Each big star starts once. animiranjeZvezdice1UToku blocks a restart during its
				// animation, and postavljenaZvezdica1 blocks one after it.
				if (brojPoenaIgracaLevelCompleted >= BROJ_POENA_JEDNA_ZVEZDICA && animiranjeZvezdice1UToku == false) {
					brojZvezdica = 1;
					zvezdica1Velika.SetActive (true);
					timeOfAnimationZvezdica1 = 0.0f;
					sizeZvezdice1 = 0.0f;
					alphaZvezdice1 = 0.5f;
					animiranjeZvezdice1UToku = true;
				}
			}
			//sada na tekucem frejmu imamo podatak da je zvezdica1 dosegla broj poena, pa zato prvo proveravamo da li treba aktivirati animaciju
			//ako jeste, u ovom blok ide prirastaj u animiranju zvezdice1 + prestanak animiranja
			if (postavljenaZvezdica1 == false && animiranjeZvezdice1UToku == true) {
				timeOfAnimationZvezdica1 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				// Over 0.5 s the scale grows from 0 to UVECANJE_ZVEZDICE123 and alpha from 0.5 to
				// 1.0. At 0.25 s that is half scale and alpha 0.75. The clamps catch a step that
				// overshoots inside the window.
				if (timeOfAnimationZvezdica1 <= 0.5f) {
					//u toku animiranja size raste od 0 do 1.1
					sizeZvezdice1 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica1 / 0.5f;
					if (sizeZvezdice1 > UVECANJE_ZVEZDICE123)
						sizeZvezdice1 = UVECANJE_ZVEZDICE123;
					//u isto vreme alfa vrednost je od 0.5 do 1.0
					alphaZvezdice1 = 0.5f + 0.5f * timeOfAnimationZvezdica1 / 0.5f;
					if (alphaZvezdice1 > 1.0f)
						alphaZvezdice1 = 1.0f;
				} else {
					//kada smo zavrsili animiranje, postavljamo alfu na 1.0 i size na 1.1 i gasimo animaciju
					postavljenaZvezdica1 = true;
					sizeZvezdice1 = UVECANJE_ZVEZDICE123;
					alphaZvezdice1 = 1.0f;
					animiranjeZvezdice1UToku = false;
				}
				// Applied on every animated step, including the last, so the end values are always
				// drawn.
				zvezdica1Velika.GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdice1);
				zvezdica1Velika.transform.localScale = new Vector3 (sizeZvezdice1, sizeZvezdice1, 1.0f);
			}
			//sada proveravamo dostizanje uslova za zvezdica2 ...
			if (postavljenaZvezdica2 == false) {
				// Same as for the first star, with the two-star threshold.
				if (brojPoenaIgracaLevelCompleted >= BROJ_POENA_DVE_ZVEZDICE && animiranjeZvezdice2UToku == false) {
					brojZvezdica = 2;
					zvezdica2Velika.SetActive (true);
					timeOfAnimationZvezdica2 = 0.0f;
					sizeZvezdice2 = 0.0f;
					alphaZvezdice2 = 0.5f;
					animiranjeZvezdice2UToku = true;
				}
			}
			//sada na tekucem frejmu imamo podatak da je zvezdica2 dosegla broj poena, pa zato prvo proveravamo da li treba aktivirati animaciju
			//ako jeste, u ovom blok ide prirastaj u animiranju zvezdice2 + prestanak animiranja
			if (postavljenaZvezdica2 == false && animiranjeZvezdice2UToku == true) {
				timeOfAnimationZvezdica2 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				if (timeOfAnimationZvezdica2 <= 0.5f) {
					//u toku animiranja size raste od 0 do 1.1
					sizeZvezdice2 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica2 / 0.5f;
					if (sizeZvezdice2 > UVECANJE_ZVEZDICE123)
						sizeZvezdice2 = UVECANJE_ZVEZDICE123;
					//u isto vreme alfa vrednost je od 0.5 do 1.0
					alphaZvezdice2 = 0.5f + 0.5f * timeOfAnimationZvezdica2 / 0.5f;
					if (alphaZvezdice2 > 1.0f)
						alphaZvezdice2 = 1.0f;
				} else {
					//kada smo zavrsili animiranje, postavljamo alfu na 1.0 i size na 1.1 i gasimo animaciju
					postavljenaZvezdica2 = true;
					sizeZvezdice2 = UVECANJE_ZVEZDICE123;
					alphaZvezdice2 = 1.0f;
					animiranjeZvezdice2UToku= false;
				}
				zvezdica2Velika.GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdice2);
				zvezdica2Velika.transform.localScale = new Vector3 (sizeZvezdice2, sizeZvezdice2, 1.0f);
			}
			//sada proveravamo dostizanje uslova za zvezdica3 ...
			if (postavljenaZvezdica3 == false) {
				// Same as for the first star, with the three-star threshold.
				if (brojPoenaIgracaLevelCompleted >= BROJ_POENA_TRI_ZVEZDICE && animiranjeZvezdice3UToku == false) {
					brojZvezdica = 3;
					zvezdica3Velika.SetActive (true);
					timeOfAnimationZvezdica3 = 0.0f;
					sizeZvezdice3 = 0.0f;
					alphaZvezdice3 = 0.5f;
					animiranjeZvezdice3UToku = true;
				}
			}
			//sada na tekucem frejmu imamo podatak da je zvezdica3 dosegla broj poena, pa zato prvo proveravamo da li treba aktivirati animaciju
			//ako jeste, u ovom blok ide prirastaj u animiranju zvezdice3 + prestanak animiranja
			if (postavljenaZvezdica3 == false && animiranjeZvezdice3UToku == true) {
				timeOfAnimationZvezdica3 += ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena;
				if (timeOfAnimationZvezdica3 <= 0.5f) {
					//u toku animiranja size raste od 0 do 1.1
					sizeZvezdice3 = UVECANJE_ZVEZDICE123 * timeOfAnimationZvezdica3 / 0.5f;
					if (sizeZvezdice3 > UVECANJE_ZVEZDICE123)
						sizeZvezdice3 = UVECANJE_ZVEZDICE123;
					//u isto vreme alfa vrednost je od 0.5 do 1.0
					alphaZvezdice3 = 0.5f + 0.5f * timeOfAnimationZvezdica3 / 0.5f;
					if (alphaZvezdice3 > 1.0f)
						alphaZvezdice3 = 1.0f;
				} else {
					//kada smo zavrsili animiranje, postavljamo alfu na 1.0 i size na 1.1 i gasimo animaciju
					postavljenaZvezdica3 = true;
					sizeZvezdice3 = UVECANJE_ZVEZDICE123;
					alphaZvezdice3 = 1.0f;
					animiranjeZvezdice3UToku= false;
				}
				zvezdica3Velika.GetComponent<Renderer> ().material.color = new Color (1.0f, 1.0f, 1.0f, alphaZvezdice3);
				zvezdica3Velika.transform.localScale = new Vector3 (sizeZvezdice3, sizeZvezdice3, 1.0f);
			}

			// Recomputed from scratch each step, so a star that finished this step no longer
			// counts.
			animiranjeUTokuIzScore = false;
			for (progres123 = 0; progres123 < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; progres123++) {
				if (animacijaUTokuScoreLevelCompleted [progres123] == true) {
					animiranjeUTokuIzScore = true;
				}
			}
			animiranjeUTokuIzTime = false;
			for (progres123 = 0; progres123 < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; progres123++) {
				if (animacijaUTokuTimeLevelCompleted [progres123] == true) {
					animiranjeUTokuIzTime = true;
				}
			}
				
			//za svaki frejm postavljam Score i Time prikaz
			textScore.text = System.Convert.ToString (brojPoenaKojiSePrikazujuUScore);
			// Set after the raw text so the localized form is what stays shown.
			LokalizujPrikazTextScore (brojPoenaKojiSePrikazujuUScore);
			textLevelCompleted.text = System.Convert.ToString (brojPoenaIgracaLevelCompleted);
			LokalizujPrikazTextLevelCompleted (brojPoenaIgracaLevelCompleted);
			// The quotient by 60 gives the two digits before the colon and the
			// remainder gives the two after it, each split into tens and units.
			int jednaSekunda = vremeKojeSePrikazujeUTime / 60;
			int deseticeSekundi = vremeKojeSePrikazujeUTime % 60;

			int jedinicaSekunda = deseticeSekundi % 10;
			int desetica = deseticeSekundi / 10;
			int minutJedinica = jednaSekunda % 10;
			int minutDeseticaDecenija = jednaSekunda / 10;
			//ako smo u timed modu onda i prikazujemo ovo vreme
			if (currentPlayerTimedRelaxedMode == 0) {
				textTime.text =
					stringTimeDveTacke +
					System.Convert.ToString (minutDeseticaDecenija) +
					System.Convert.ToString (minutJedinica) + ":" +
					System.Convert.ToString (desetica) +
					System.Convert.ToString (jedinicaSekunda);
			}

			// End only when no flights, no pending slots and no big-star animations remain. The
			// player's points and star count are copied only then.
			if (animiranjeUTokuIzScore == false && animiranjeUTokuIzTime == false && cekamoPrikazPoena == false && animiranjeZvezdice1UToku == false && animiranjeZvezdice2UToku == false && animiranjeZvezdice3UToku == false) {
				kraj = true;
				currentPlayerBrojPoena = brojPoenaIgracaLevelCompleted;		//bice tacno ono sto je za tekuci mod nakon poslednjeg frejma prebacivanja iz Score level complete
				currentPlayerOsvojenBrojZvezdica = brojZvezdica;
			}else
				kraj = false;

			// Reset after processing so the next step builds up fresh time. Frames below the
			// threshold keep adding to it.
			ukupnoProtekloVremeOdPrethodnogPrebacivanjaPoena = 0.0f;
		}
		return kraj;
	}


	/// <summary>
	/// Clears big-star state before a new count. Size and alpha are left at 1 here; a trigger sets
	/// them to 0 and 0.5 before growing.
	/// </summary>
	public void SetNaInicijalnoParametreVelikihZvezdica(){
		postavljenaZvezdica1 = false;
		postavljenaZvezdica2 = false;
		postavljenaZvezdica3 = false;
		animiranjeZvezdice1UToku = false;
		animiranjeZvezdice2UToku = false;
		animiranjeZvezdice3UToku = false;
		timeOfAnimationZvezdica1 = 0.0f;
		timeOfAnimationZvezdica2 = 0.0f;
		timeOfAnimationZvezdica3 = 0.0f;
		sizeZvezdice1 = 1.0f;
		sizeZvezdice2 = 1.0f;
		sizeZvezdice3 = 1.0f;
		alphaZvezdice1 = 1.0f;
		alphaZvezdice2 = 1.0f;
		alphaZvezdice3 = 1.0f;
	}
		

	/// <summary>
	/// Either OK copy counts as a hit, and both copies get hover sprite 1 so the two stay
	/// identical. Returns whether the object was an OK button.
	/// </summary>
	public bool MouseOverWatchOut(GameObject pogodjeniObjekat){
		bool kraj = false;
		if (watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat) {
			watchOutOK.GetComponent<SpriteRenderer> ().sprite = mustraWatchOutOK [1].GetComponent<SpriteRenderer> ().sprite;
			watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraWatchOutOK [1].GetComponent<SpriteRenderer> ().sprite;
			kraj = true;
		}
		return kraj;
	}


	/// <summary>
	/// Puts both OK copies back to normal sprite 0.
	/// </summary>
	public void MouseNotOverWatchOut(){
		watchOutOK.GetComponent<SpriteRenderer> ().sprite = mustraWatchOutOK [0].GetComponent<SpriteRenderer> ().sprite;
		watchOutOKSkrivenaLokacija.GetComponent<SpriteRenderer> ().sprite = mustraWatchOutOK [0].GetComponent<SpriteRenderer> ().sprite;
	}


	/// <summary>
	/// Returns 1 when either OK copy was pressed, otherwise 0.
	/// </summary>
	public int PritisnutoDugmeWatchOut(GameObject pogodjeniObjekat){
		int kraj = 0;
		if (watchOutOK == pogodjeniObjekat || watchOutOKSkrivenaLokacija == pogodjeniObjekat) {
			kraj = 1;
		}
		return kraj;
	}

	/// <summary>
	/// The popup timer is reset apart from the arrow timer, so a fade can restart without jumping
	/// the arrow's bob phase.
	/// </summary>
	public void SetTimeOfAnimationWatchOutToZero(){
		timeOfAnimationWatchOut = 0.0f;
	}


	public void SetTimeOfAnimationStrelicaToZero(){
		timeOfAnimationStrelica = 0.0f;
	}


	/// <summary>
	/// Fades the popup in over 0.25 s, for example alpha 0.4 at 0.1 s. Returns true only after 0.25
	/// s has passed. Callers reset timeOfAnimationWatchOut before starting.
	/// </summary>
	public bool LevelFadeInWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText){
		bool kraj = false;

		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;

		float vrednostAlfaKanala = timeOfAnimationWatchOut/0.25f;
		if (vrednostAlfaKanala > 1.0f)
			vrednostAlfaKanala = 1.0f;

		float vrednostAlfaKanala1 = vrednostAlfaKanala;

		if (timeOfAnimationWatchOut > 0.25f)
			kraj = true;

		// RGB is scaled by the same factor as alpha, so objects also fade up from black.
		watchOutPozadina.GetComponent<Renderer>().material.color = new Color (vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala1);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala1);
		watchOutOK.GetComponent<Renderer>().material.color = new Color (vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala1);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala1);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color (vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala1);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala1);

		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		// The arrow bobs plus or minus 20 around WATCH_OUT_STRELICA_KOORDINATA_Y at 10 rad/s, a
		// period of about 0.63 s. It keeps moving after the fade ends for as long as this is
		// called.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y+20.0f*Mathf.Sin(10.0f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3 (trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
		// The copy at the hidden location follows with the camera offset, so both views match.
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3 (trenutnaPozicijaXWatchOutStrelica+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

		//onda Naslov
		float crvenaKomponenta = zavrsniColorNaslov.r * vrednostAlfaKanala;
		float zelenaKomponenta = zavrsniColorNaslov.g * vrednostAlfaKanala;
		float plavaKomponenta = zavrsniColorNaslov.b * vrednostAlfaKanala;
		float alfaKomponenta = zavrsniColorNaslov.a * vrednostAlfaKanala1;
		// Entry 0 uses the title colour; entries 1 to 9 use the body colour. Both text arrays must
		// hold at least 10 entries.
		textUMeniju [0].color = new Color (crvenaKomponenta, zelenaKomponenta, plavaKomponenta, alfaKomponenta);
		textUMenijuSkrivenaLokacija [0].color = new Color (crvenaKomponenta, zelenaKomponenta, plavaKomponenta, alfaKomponenta);
		for (int progres = 1; progres < 10; progres++) {
			crvenaKomponenta = zavrsniKolorText.r * vrednostAlfaKanala;
			zelenaKomponenta = zavrsniKolorText.g * vrednostAlfaKanala;
			plavaKomponenta = zavrsniKolorText.b * vrednostAlfaKanala;
			alfaKomponenta = zavrsniKolorText.a * vrednostAlfaKanala1;
			textUMeniju [progres].color = new Color (crvenaKomponenta, zelenaKomponenta, plavaKomponenta, alfaKomponenta);
			textUMenijuSkrivenaLokacija [progres].color = new Color (crvenaKomponenta, zelenaKomponenta, plavaKomponenta, alfaKomponenta);
		}
		return kraj;
	}


	/// <summary>
	/// Mirror of the fade-in: alpha goes from 1 to 0 over 0.25 s and is clamped at 0. Reset the
	/// timer before calling, or it continues from the fade-in time and ends at once.
	/// </summary>
	public bool LevelFadeOutWatchOut(Color zavrsniColorNaslov, Color zavrsniKolorText){
		bool kraj = false;

		timeOfAnimationWatchOut += Time.deltaTime;
		timeOfAnimationStrelica += Time.deltaTime;

		float vrednostAlfaKanala = 1.0f - timeOfAnimationWatchOut/0.25f;
		if (vrednostAlfaKanala < 0.0f)
			vrednostAlfaKanala = 0.0f;

		float vrednostAlfaKanala1 = vrednostAlfaKanala;

		if (timeOfAnimationWatchOut > 0.25f)
			kraj = true;

		watchOutPozadina.GetComponent<Renderer>().material.color = new Color (vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala1);
		watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala1);
		watchOutOK.GetComponent<Renderer>().material.color = new Color (vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala1);
		watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala1);
		watchOutStrelica.GetComponent<Renderer>().material.color = new Color (vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala1);
		watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color (vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala, vrednostAlfaKanala1);

		trenutnaPozicijaXWatchOutStrelica = 697.0f;
		// The bob continues from timeOfAnimationStrelica, so the arrow does not jump between
		// fade-in and fade-out.
		trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y+20.0f*Mathf.Sin(10.0f*timeOfAnimationStrelica);
		watchOutStrelica.transform.localPosition = new Vector3 (trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1.0f);
		watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3 (trenutnaPozicijaXWatchOutStrelica+POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1.0f);

		//onda Naslov
		float crvenaKomponenta = zavrsniColorNaslov.r * vrednostAlfaKanala;
		float zelenaKomponenta = zavrsniColorNaslov.g * vrednostAlfaKanala;
		float plavaKomponenta = zavrsniColorNaslov.b * vrednostAlfaKanala;
		float alfaKomponenta = zavrsniColorNaslov.a * vrednostAlfaKanala1;
		textUMeniju [0].color = new Color (crvenaKomponenta, zelenaKomponenta, plavaKomponenta, alfaKomponenta);
		textUMenijuSkrivenaLokacija [0].color = new Color (crvenaKomponenta, zelenaKomponenta, plavaKomponenta, alfaKomponenta);
		for (int progres = 1; progres < 10; progres++) {
			crvenaKomponenta = zavrsniKolorText.r * vrednostAlfaKanala;
			zelenaKomponenta = zavrsniKolorText.g * vrednostAlfaKanala;
			plavaKomponenta = zavrsniKolorText.b * vrednostAlfaKanala;
			alfaKomponenta = zavrsniKolorText.a * vrednostAlfaKanala1;
			textUMeniju [progres].color = new Color (crvenaKomponenta, zelenaKomponenta, plavaKomponenta, alfaKomponenta);
			textUMenijuSkrivenaLokacija [progres].color = new Color (crvenaKomponenta, zelenaKomponenta, plavaKomponenta, alfaKomponenta);
		}
		return kraj;
	}
}
