using UnityEngine;
using UnityEngine.UI;


public partial class Level03 : MonoBehaviour
{
    public void AnimirajZanimacijuLeptir()  // Ovo se vrsi u update metodi. Prvo se proverava da li postoji aktivna Animacija izlecu do klik predmeta i isto se proverava za Animaciju Plavog leptira. Zatim se mi vrsimo racunanje pozicija leptira u zavisnosti od trajanja animacije
    {
        // The butterfly's size follows the current zoom every frame, even while no flight is
        // running.
        scaleLeptir = SCALE_NORMAL_LEPTIR * vrednostZumiranja;
        if (zanimacijaUTokuLeptir == true)
        {
            // 1 animates zanimacijaLeptir and 2 animates zanimacijaLeptirBlue. The two use the
            // same flight math and share the same state fields, so only one can be in flight at a
            // time.
            if (redniBrojZanimacijeLeptir == 1)
            {
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;

                // Every 0.3 seconds a new vertical target is picked, up to half of
                // MAX_PROMENA_VISINE_LETA_LEPTIRA above or below the current height. Each new leg
                // starts from wherever the butterfly is now, so the path stays continuous.
                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-(MAX_PROMENA_VISINE_LETA_LEPTIRA / 2) + 1 * Random.Range(0, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0;
                }

                // X moves linearly across the whole flight. Y only interpolates within the current
                // 0.3-second leg.
                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + ((krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR));
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + ((krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f));

                zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);

                zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);

                // When the flight ends, the butterfly is hidden and its state is re-initialised so
                // that the next flight can start.
                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {

                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0; // Isto samo za ovu navedenu konkretnu promeniljivu
                    zanimacijaLeptir.SetActive(false);
                    InicijalizujPromenljiveZaZanimacijuLeptir();

                }

            }

            if (redniBrojZanimacijeLeptir == 2)
            {
                timeOfAnimationZanimacijeLeptir += Time.deltaTime;
                protekloVremeNakonPromeneSmeraLeptira += Time.deltaTime;

                if (protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {
                    pocetnaPozicijaYZanimacijeLeptir = trenutnaPozicijaYZanimacijeLeptir;
                    krajnjaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + (-(MAX_PROMENA_VISINE_LETA_LEPTIRA / 2) + 1 * Random.Range(0, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    protekloVremeNakonPromeneSmeraLeptira = 0;
                }


                trenutnaPozicijaXZanimacijeLeptir = pocetnaPozicijaXZanimacijeLeptir + ((krajnjaPozicijaXZanimacijeLeptir - pocetnaPozicijaXZanimacijeLeptir) * (timeOfAnimationZanimacijeLeptir / UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR));
                trenutnaPozicijaYZanimacijeLeptir = pocetnaPozicijaYZanimacijeLeptir + ((krajnjaPozicijaYZanimacijeLeptir - pocetnaPozicijaYZanimacijeLeptir) * (protekloVremeNakonPromeneSmeraLeptira / 0.3f));

                zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);

                zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);

                if (timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {

                    zanimacijaUTokuLeptir = false;
                    timeOfAnimationZanimacijeLeptir = 0;//samo za ovu konkretnu...
                    zanimacijaLeptirBlue.SetActive(false);
                    InicijalizujPromenljiveZaZanimacijuLeptir();


                }
            }
        }
    }

    /// <summary>
    /// Called when changing rooms so that no flight carries over. Position and scale are written
    /// after the re-initialisation, so both butterflies sit at the fresh start values.
    /// </summary>
    public void NasilnoOkoncajZanimacijuLeptir()    // Ovo se vrsi prilikom prelaska na novu prostoriju da bi se obisle neognavane okolnosti
    {
        InicijalizujPromenljiveZaZanimacijuLeptir();
        zanimacijaLeptir.SetActive(false);
        zanimacijaLeptirBlue.SetActive(false);

        zanimacijaLeptir.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
        zanimacijaLeptirBlue.transform.localPosition = new Vector3(trenutnaPozicijaXZanimacijeLeptir, trenutnaPozicijaYZanimacijeLeptir, 0);
        zanimacijaLeptir.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);
        zanimacijaLeptirBlue.transform.localScale = new Vector3(scaleLeptir, scaleLeptir, 1);


    }

    public void PuniHint()  // Ova metoda se vrsi u Update metodi. Prvo se poveca trenutno vreme punjenja hint i zatim se u odnosu na njega postavlja popunjenost slike dugmeta
    {

        trenutnoVremePunjenjaHint += Time.deltaTime;

        // This indicator shows only while the charge has reached the full time. It is compared
        // before the snap below, so it turns on one frame after the snap.
        if (trenutnoVremePunjenjaHint < UKUPNO_VREME_PUNJENJA_HINT)
        {
            hintHint.SetActive(false);
        }
        else
        {
            hintHint.SetActive(true);
        }

        // Once the charge passes 98%, it snaps to full. This keeps the fill from creeping, and it
        // holds the timer at the maximum so it never grows without bound.
        if (trenutnoVremePunjenjaHint > 0.98f * UKUPNO_VREME_PUNJENJA_HINT)
        {

            trenutnoVremePunjenjaHint = UKUPNO_VREME_PUNJENJA_HINT;
        }
        // The fill amount runs from 0 to 1, for example 15 s of a 30 s charge gives 0.5.
        float hintNormalizedAmount = trenutnoVremePunjenjaHint / UKUPNO_VREME_PUNJENJA_HINT;

        this.buttonZaHint.image.fillAmount = hintNormalizedAmount;


    }

    public void AnimirajHint() // Ova metoda se izvrsava u Update fazi. Prvo se proverava da li su animacija hint u toku tj da li postoji trenutno aktivna animacija. Prvo se odrede krajne x i y pozicije za fazice u zavisnosti od vece skrivene pozadine i predmeta na kom ga pokazujemo. Kasnije se pravi koordinatni sistem za koordinate zvezdica kod su svi definisni u Vector2 komponenti, i svi uzimaju u obzir zumiranje. Za svaku zvezdicu posebno, postoje 3 animacije.
    {
        if (hintUToku == true)
        {
            timeOfAnimationHintTotal += Time.deltaTime;

            // 100 is a marker meaning the hint points at the hidden scene's entrance instead of an
            // item. The target is recomputed every frame, so the stars follow items whose
            // positions change, for example on zoom or pan.
            if (redniBrojPredmetaNaKojiPokazujeHint != 100)
            {
                // Items with an index at or above the main-scene count lie in the hidden scene.
                // Their stored positions are relative to it, so the scene's current offset is
                // added.
                if (redniBrojPredmetaNaKojiPokazujeHint >= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI)
                {
                    krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
                    krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
                }
                else
                {
                    krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
                    krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint];
                }
            }
            else
            {
                krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
                krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
            }

            for (int i = 0; i < 8; i++)
            {
                if (animacija1HintUToku[i] == true)    // Animacija '1' predstavlja animaciju koja odnosno HintZvezdica se odnosi na pomeranje iz pocetne pozicije ka krajnjoj pozicij
                {
                    if (timeOfAnimationHint1[i] >= i * KASNJENJE_ZVEZDICE) // i je redni broj zvezdice
                    {

                        // Phase 1 runs for 2 seconds per star. The star's own clock, minus its
                        // launch delay, is divided by 2, so it goes from 0 to 1 over that window.
                        // Star i does not move until its clock reaches i * KASNJENJE_ZVEZDICE,
                        // which staggers the eight stars along the same path. The sine term has an
                        // argument of 3π·t, so it completes 1.5 wiggles over the 2 seconds and is
                        // back at zero at t = 2. The wiggle is 50 units times the zoom.
                        trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint + ((krajnjaPozicijaXHint - pocetnaPozicijaXHint) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2)) + vrednostZumiranja * 50 * Mathf.Sin((6.0f * 3.141592f) * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2);
                        // The Y target is 50 units below krajnjaPozicijaYHint. Phase 1 therefore
                        // ends 50 below the target. Phase 2 then starts at target minus 50·cos(0),
                        // which is the same point, so the hand-off does not jump.
                        trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint + ((krajnjaPozicijaYHint - pocetnaPozicijaYHint - 50) * ((timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2)) + vrednostZumiranja * 50 * Mathf.Sin((6.0f * 3.141592f) * (timeOfAnimationHint1[i] - i * KASNJENJE_ZVEZDICE) / 2);

                        float alphaZvezdice = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5 * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));

                        zvezdicaZaHint[i].SetActive(true);
                        zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
                        zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
                        // Rotation is driven by the shared total clock, so every star spins in
                        // sync whatever its phase.
                        zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                        zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice);

                        zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
                        // Each star has a twin under the hidden scene. The twin is shifted by the
                        // hidden-scene camera's X and by the hidden background's final Y, so the
                        // same path shows up in both views.
                        zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
                        zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
                        zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                        zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice);

                    }

                    timeOfAnimationHint1[i] += Time.deltaTime;

                    // Each star has its own phase 1, 2, 3 chain, and the phases are mutually
                    // exclusive. At most one of animacija1/2/3HintUToku[i] should be true for a
                    // star.
                    if (timeOfAnimationHint1[i] > 2 + i * KASNJENJE_ZVEZDICE)
                    {
                        animacija1HintUToku[i] = false;
                        animacija2HintUToku[i] = true;
                        // Whatever time overshot the 2-second limit carries into phase 2, so a
                        // long frame does not make the orbit stutter.
                        timeOfAnimationHint2[i] = timeOfAnimationHint1[i] - (2 + i * KASNJENJE_ZVEZDICE);
                        timeOfAnimationHint1[i] = 0;

                    }
                    // This check only sets true a flag that is already true. The switch to phase 2
                    // is decided entirely by the check above.
                    if (timeOfAnimationHint1[i] > i * KASNJENJE_ZVEZDICE && timeOfAnimationHint1[i] <= 2 + i * KASNJENJE_ZVEZDICE)
                    {

                        animacija1HintUToku[i] = true;

                    }


                }
                else if (animacija2HintUToku[i] == true) // Ovde ide animacija oko predmeta, ili u predmet
                {

                    // Phase 2 circles the target with a radius of 50 times the zoom. The angle is
                    // 2·t / VREME_OKRETANJA_ZVEZDICE_HINT2 radians.
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin(2.0f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos(2.0f * timeOfAnimationHint2[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);

                    // This uses timeOfAnimationHint1[i] as it stands. In phase 2 that clock has
                    // already been reset to 0.
                    float alphaZvezdice = alphaZvezdiceZaHint[i] * (0.7f + Mathf.Abs(0.3f * Mathf.Cos(5 * timeOfAnimationHint1[i] + i * KASNJENJE_ZVEZDICE)));
                    zvezdicaZaHint[i].SetActive(true);
                    zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice);

                    zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
                    zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
                    zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
                    zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice);



                    timeOfAnimationHint2[i] += Time.deltaTime;

                    // Phase 2 lasts 5 seconds on the star's phase-2 clock. Phase 3 continues that
                    // same clock, starting at about 5, rather than restarting at 0.
                    if (timeOfAnimationHint2[i] > 5)
                    {
                        animacija2HintUToku[i] = false;
                        animacija3HintUToku[i] = true;
                        timeOfAnimationHint3[i] = timeOfAnimationHint2[i];
                        timeOfAnimationHint2[i] = 0;
                    }
                }
                else if (animacija3HintUToku[i] == true)
                {
                    trenutnaPozicijaXZvezdiceZaHint[i] = krajnjaPozicijaXHint - vrednostZumiranja * 50 * Mathf.Sin(2.0f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    trenutnaPozicijaYZvezdiceZaHint[i] = krajnjaPozicijaYHint - vrednostZumiranja * 50 * Mathf.Cos(2.0f * timeOfAnimationHint3[i] / VREME_OKRETANJA_ZVEZDICE_HINT2);

                    // Each star fades on its own clock. Alpha drops by 0.5 per second after 5 seconds. For example,
                    // with a base alpha of 1 and the clock at 6, alpha is 0.5. The value is
                    // clamped at 0 below.
                    float alphaZvezdice = alphaZvezdiceZaHint[i] - (((timeOfAnimationHint3[i]) - 5) / 2);

                    if (alphaZvezdice <= 0)
                    {
                        alphaZvezdice = 0.0f;
                    }

                    zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localScale = new Vector3(vrednostZumiranja * sizeZvezdiceZaHint[i], vrednostZumiranja * sizeZvezdiceZaHint[i], 0);
                    zvezdicaZaHint[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice);

                    zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
                    zvezdicaZaHintSkriveneLokacije[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], vrednostZumiranjaSkrivenaLokacija * sizeZvezdiceZaHint[i], 0);
                    zvezdicaZaHintSkriveneLokacije[i].transform.localEulerAngles = new Vector3(0, 0, -BRZINA_OKRETANJA_ZVEZDICE * timeOfAnimationHintTotal);
                    zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdice);

                    timeOfAnimationHint3[i] += Time.deltaTime;

                    // Phase 3 ends when its clock reaches 7, which is 2 seconds of fading. Star 7
                    // has the longest launch delay, so the hint as a whole is marked finished only
                    // when star 7 finishes.
                    if (timeOfAnimationHint3[i] >= 7)
                    {
                        zvezdicaZaHint[i].SetActive(false);
                        zvezdicaZaHintSkriveneLokacije[i].SetActive(false);

                        if (i == 7)
                        {
                            hintUToku = false;

                        }

                        animacija3HintUToku[i] = false;
                    }
                }
            }
        }
    }

    public bool DaLiPostojiHintUProstoriji() //Sa ovom funkcijom se vrsi ispitivanje da li postoji predmet koji se trazi a nije nadjen
    {
        bool vratiUspeh = false;
        int brojReference = 0;


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            { // Proveravanje da po svim predmetima, da se trazi da nije nadjen:
                brojReference++;
            }
        }

        if (brojReference > 0)
        {
            vratiUspeh = true;
        }

        return vratiUspeh;
    }

    /// <summary>
    /// Counts only the items stored after the main-scene range, which are the ones found in the
    /// hidden scene.
    /// </summary>
    public bool DaLiPostojiSkriveniPredmetUSkrivenojPozadini()// Isti princip kao u gornjoj funkciji, ali izdvajanjem preostalih 15 predmeta koji se mogu naci u skrivenoj ostavi
    {
        bool vratiUspeh = false;
        int brojReference = 0;


        for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
        { // Proveravanje da po svim predmetima, da se trazi da nije nadjen:
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                brojReference++;
            }
        }

        if (brojReference > 0)
        {
            vratiUspeh = true;
        }

        return vratiUspeh;
    }

    public void PostaviPocenteVrednostiZaHint(int brojPozadine)//Ova metoda se izvrsava kad igrac pritisne HINT. S obziroma na to razlikujemo dva pozadinska slucaja. Da igrac nahist stranici, ili da je igrac u stranici gde je skrivena pozadina. 
    {//AnimacijaHint1 uzima za pocetnu tacku ne lokaciju zvezdice koja se kreira, vec samo jednu jednu zajednicu pocetnu koordinatu.
        int pozadinaNaKojojSeNalaziIgrac = brojPozadine;

        // With nothing left to find, all star phases are cleared instead, and the recharge timer
        // is left untouched.
        if (DaLiPostojiHintUProstoriji() == true)//Ako ne postoji hint u prosotoriji ne mora se ni raditi inicijalizacija nikakva  za hint...
        {
            for (int i = 0; i < 8; i++)
            { // Nuliranje svih promenljivih zbog potrebe za izmenom u nekom od kasnjih koraka u kodu
                if (i == 0)
                {
                    animacija1HintUToku[i] = true;
                }
                else
                {
                    animacija1HintUToku[i] = true;
                }
                animacija2HintUToku[i] = false;
                animacija3HintUToku[i] = false;
            }

            // All stars leave from one shared start point, not from their own positions.
            pocetnaPozicijaXHint = -927;
            pocetnaPozicijaYHint = -512;

            if (pozadinaNaKojojSeNalaziIgrac == 0) //Ako igrac nije u skrivenoj pozadini...
            {
                int brojDodatniPredmeta = 0;
                int brojac = 0;
                // This array is sized to the number of items sought. It assumes that no more than
                // that many items are both sought and unfound.
                int[] nizRbPredmeta = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

                for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
                { // Proveravanje da po svim predmetima, da se trazi da nije nadjen:
                    if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                    {
                        nizRbPredmeta[brojac] = i;
                        brojac++;
                        brojDodatniPredmeta++;

                    }
                }

                // The upper bound is exclusive, so this picks a valid index from 0 to count − 1.
                int rbOdabranogPredmeta = Random.Range(0, brojDodatniPredmeta);


                // When this branch runs from the main scene and picks a hidden-scene item, the
                // stars go to the hidden scene's entrance instead.
                if (nizRbPredmeta[rbOdabranogPredmeta] < 45)//45 predstavlja prvih n predmeta koji se mogu videti samo u glavnoj sceni, ostalih 15 do 60 se mogu samo videti u skrivenoj pozadini
                {
                    krajnjaPozicijaXHint = aktuelnaPozicijaXPredmeta[nizRbPredmeta[rbOdabranogPredmeta]];
                    krajnjaPozicijaYHint = aktuelnaPozicijaYPredmeta[nizRbPredmeta[rbOdabranogPredmeta]];
                    redniBrojPredmetaNaKojiPokazujeHint = nizRbPredmeta[rbOdabranogPredmeta];
                }
                else
                {
                    krajnjaPozicijaXHint = aktuelnaPozicijaXPortaDoSkrivenePozadine;
                    krajnjaPozicijaYHint = aktuelnaPozicijaYPortaDoSkrivenePozadine;
                    redniBrojPredmetaNaKojiPokazujeHint = 100;
                }



            }
            else// Kad se predmet nalazi u skrivenoj...
            {

                int brojDodatniPredmeta = 0;
                int brojac = 0;
                int[] nizRbPredmeta = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

                for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
                { // Proveravanje da po svim predmetima, da se trazi da nije nadjen:
                    if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
                    {
                        nizRbPredmeta[brojac] = i;
                        brojac++;
                        brojDodatniPredmeta++;

                    }
                }

                // In the hidden scene only hidden-scene items are candidates. Their positions are
                // offset by the scene's current position.
                int rbOdabranogPredmeta = Random.Range(0, brojDodatniPredmeta);

                krajnjaPozicijaXHint = aktuelnaPozicijaXSkrivenePozadine + aktuelnaPozicijaXPredmeta[nizRbPredmeta[rbOdabranogPredmeta]];
                krajnjaPozicijaYHint = aktuelnaPozicijaYSkrivenePozadine + aktuelnaPozicijaYPredmeta[nizRbPredmeta[rbOdabranogPredmeta]];
                redniBrojPredmetaNaKojiPokazujeHint = nizRbPredmeta[rbOdabranogPredmeta];



            }

            for (int i = 0; i < 8; i++)
            {
                trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
                trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
            }

            for (int i = 0; i < 8; i++)
            {
                timeOfAnimationHint1[i] = 0;
                timeOfAnimationHint2[i] = 0;
                timeOfAnimationHint3[i] = 0;
            }

            timeOfAnimationHintTotal = 0;
            // Using a hint restarts the recharge.
            trenutnoVremePunjenjaHint = 0;

            zvezdicaZaHint[0].SetActive(true);//Za svaki slucaj samo postavim jednu za true jer treba animacija da krene... da bi se dalja gasila....

            zvezdicaZaHintSkriveneLokacije[0].SetActive(true);


            for (int i = 0; i < 8; i++)
            {

                zvezdicaZaHint[i].SetActive(true);
                // The stars are drawn at sorting orders 100 down to 93, so star 0 is on top.
                zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 100 - (i);

                zvezdicaZaHintSkriveneLokacije[i].SetActive(true);
                zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder = 100 - (i);
            }

        }
        else
        {

            //Za svaki slucaj i nuliranje svega svaki put...
            for (int i = 0; i < 8; i++)
            { // Nuliranje svih promenljivih zbog potrebe za izmenom u nekom od kasnjih koraka u kodu
                if (i == 0)
                {
                    animacija1HintUToku[i] = false;
                }
                else
                {
                    animacija1HintUToku[i] = false;
                }
                animacija2HintUToku[i] = false;
                animacija3HintUToku[i] = false;
            }

            for (int i = 0; i < 8; i++)
            {
                timeOfAnimationHint1[i] = 0;
                timeOfAnimationHint2[i] = 0;
                timeOfAnimationHint3[i] = 0;
            }

            timeOfAnimationHintTotal = 0;

        }
    }

    public void NasilnoOkoncajHint()//Isto ovo se mora uraditi pri prelazu sa slike na sliku...
    {


        hintUToku = false;
        // -100 matches neither an item index nor the entrance marker 100.
        redniBrojPredmetaNaKojiPokazujeHint = -100;

        for (int i = 0; i < 8; i++)
        { // Nuliranje svih promenljivih zbog potrebe za izmenom u nekom od kasnjih koraka u kodu
            animacija1HintUToku[i] = false;
            animacija2HintUToku[i] = false;
            animacija3HintUToku[i] = false;

        }

        pocetnaPozicijaXHint = -927;
        pocetnaPozicijaYHint = -512;

        for (int i = 0; i < 8; i++)
        {
            trenutnaPozicijaXZvezdiceZaHint[i] = pocetnaPozicijaXHint;
            trenutnaPozicijaYZvezdiceZaHint[i] = pocetnaPozicijaYHint;
        }


        for (int i = 0; i < 8; i++)
        {
            zvezdicaZaHint[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i], trenutnaPozicijaYZvezdiceZaHint[i], 0);
            // The colour is reset to the base alpha, so a star faded in phase 3 is visible again
            // the next time it is shown.
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceZaHint[i]);
            zvezdicaZaHint[i].SetActive(false);

            zvezdicaZaHintSkriveneLokacije[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceZaHint[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYZvezdiceZaHint[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0);
            zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(1, 1, 1, alphaZvezdiceZaHint[i]);
            zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
        }

        for (int i = 0; i < 8; i++)
        {
            timeOfAnimationHint1[i] = 0;
            timeOfAnimationHint2[i] = 0;
            timeOfAnimationHint3[i] = 0;
        }

        timeOfAnimationHintTotal = 0;

    }

    /// <summary>
    /// The level is complete when no item is both sought and unfound. If nothing is sought, this
    /// also returns true.
    /// </summary>
    public bool LevelCompleted()//Kada igrac nadje svih 12 predmeta koji se traze dobice poruku o zavrsenom nivou
    {
        bool levelCompleted = true;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                levelCompleted = false;
            }
        }

        return levelCompleted;


    }



}//END OF CLASS
