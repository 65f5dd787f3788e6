/*
 * Animates a secondary camera viewport that grows out of a start point and shrinks back over a
 * quarter second. It also swaps hover sprites and returns click codes for three buttons and for
 * the searchable items shown in that view. It spawns and animates a fixed pool of star sprites
 * around the pointer, and formats scores above 999 with a thousands separator string. The grow and
 * shrink methods share one elapsed-time field and return true once that time passes 0.25 s, so the
 * field must start at zero and the method must be called each frame until it returns true. Star
 * spawning and star animation share parallel per-slot arrays and a flag that says whether any slot
 * is busy.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level17 : MonoBehaviour
{
  /// <summary>
  /// Advances the grow animation by one frame and returns true on the frame it completes. Scale
  /// runs 0 to 1 and position runs from the start point to the end point, both linear in elapsed
  /// time. For example, at 0.125 s the scale is 0.5 and the position is halfway between start and
  /// end.
  /// </summary>
  public bool SkrivenaPozadinaUvecavaj()
  {
    bool animirajImatGotovo = false;
    float changedWidth = 0f;
    timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
    changedWidth = (timeOfAnimationFadeInSkrivenaPozadina / 0.25f);
    // The interpolation is unclamped, so on the last frame the factor can exceed 1; the block
    // below snaps it back.
    aktuelnaPozicijaXSkrivenePozadine = pocetnaPozicijaXSkrivenePozadine + (KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE - pocetnaPozicijaXSkrivenePozadine) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
    aktuelnaPozicijaYSkrivenePozadine = pocetnaPozicijaYSkrivenePozadine + (KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE - pocetnaPozicijaYSkrivenePozadine) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;

    // Once elapsed time passes 0.25, scale and position are forced to their final values, so the
    // overshoot from the lines above never reaches the viewport.
    if (timeOfAnimationFadeInSkrivenaPozadina > (0.25f))
    {
      changedWidth = 1.0f;
      animirajImatGotovo = true;
      aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
      aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
    }

    kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);
    // Viewport size is a fraction of the screen: a full-size hidden view of width
    // SIRINA_SKRIVENE_POZADINE on a screen of SIRINA_EKRANA gives their ratio, scaled by the
    // animation factor.
    float sirinaSkrivenePozadine = changedWidth * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;
    float visinaSkrivenePozadine = changedWidth * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;
    // The position is measured from the screen centre, so adding half the screen width and
    // dividing by it maps it into 0..1. Subtracting half the viewport width then centres the rect
    // on that point. For example, position 0 gives 0.5 - 0.5 × width.
    float xSkrivenePozadine = ((-0.5f * sirinaSkrivenePozadine) + ((aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA));
    float ySkrivenePozadine = (-0.5f * visinaSkrivenePozadine) + ((aktuelnaPozicijaYSkrivenePozadine + 0.5f * VISINA_EKRANA) / VISINA_EKRANA);
    kameraZaSkrivenuPozadinu.rect = new Rect(xSkrivenePozadine, ySkrivenePozadine, sirinaSkrivenePozadine, visinaSkrivenePozadine);

    return animirajImatGotovo;
  }

  /// <summary>
  /// Mirror of the grow animation: scale runs 1 to 0 and position moves from the end point toward
  /// the start point. It uses the same elapsed-time field, so if that field is already above 0.25
  /// the animation completes on the first call.
  /// </summary>
  public bool SkrivenaPozadinaUmanjuj()
  {
    bool animirajImatGotovo = false;
    float changedWidth = 0f;
    timeOfAnimationFadeInSkrivenaPozadina += Time.deltaTime;
    changedWidth = 1.0f - (timeOfAnimationFadeInSkrivenaPozadina / 0.25f);
    aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE + (pocetnaPozicijaXSkrivenePozadine - KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;
    aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE + (pocetnaPozicijaYSkrivenePozadine - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE) * timeOfAnimationFadeInSkrivenaPozadina / 0.25f;

    if (timeOfAnimationFadeInSkrivenaPozadina > (0.25f))
    {
      // With the scale forced to zero, the viewport collapses to a zero-size rect on the
      // completing frame.
      changedWidth = 0.0f;
      animirajImatGotovo = true;
      aktuelnaPozicijaXSkrivenePozadine = KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
      aktuelnaPozicijaYSkrivenePozadine = KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
    }

    kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0f, -10f);
    float sirinaSkrivenePozadine = changedWidth * SIRINA_SKRIVENE_POZADINE / SIRINA_EKRANA;
    float visinaSkrivenePozadine = changedWidth * VISINA_SKRIVENE_POZADINE / VISINA_EKRANA;
    float xSkrivenePozadine = ((-0.5f * sirinaSkrivenePozadine) + ((aktuelnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f) / SIRINA_EKRANA));
    float ySkrivenePozadine = (-0.5f * visinaSkrivenePozadine) + ((aktuelnaPozicijaYSkrivenePozadine + 0.5f * VISINA_EKRANA) / VISINA_EKRANA);
    kameraZaSkrivenuPozadinu.rect = new Rect(xSkrivenePozadine, ySkrivenePozadine, sirinaSkrivenePozadine, visinaSkrivenePozadine);

    return animirajImatGotovo;
  }

  /// <summary>
  /// Returns true when the pointer is over something clickable in the hidden view, and swaps button
  /// sprites so only the hovered one shows its highlighted variant. The zoom button's sprites come
  /// in pairs: indices 0/1 (normal/highlighted) when zoom is off, 2/3 when it is on. That is why
  /// plusZaZoomIn offsets every zoom sprite lookup.
  /// </summary>
  public bool MouseOverSkrivenaPozadina(GameObject pogodjeniObjekat)
  {
    int plusZaZoomIn = 0;
    bool mySomethingIsOnTop = false;
    if (zumiranjeUkljucenoSkrivenaLokacija) plusZaZoomIn = 2;

    // Only items from index UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI upward belong to
    // the hidden view. An item counts only while it is flagged as sought (1) and not yet found
    // (0).
    for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
    {
      if (predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
        mySomethingIsOnTop = true;
    }

    if (backToMainMenu == pogodjeniObjekat)
    {
      backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
      hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
      zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[plusZaZoomIn].GetComponent<SpriteRenderer>().sprite;
      mySomethingIsOnTop = true;
    }
    if (zoomInSkrivenaLokacija == pogodjeniObjekat)
    {
      zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[plusZaZoomIn + 1].GetComponent<SpriteRenderer>().sprite;
      backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
      hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
      mySomethingIsOnTop = true;
    }

    // The hint reacts only if both checks pass. Its highlight and the true result also need the
    // charge time to be full. While it is still charging, the other two buttons are reset but the
    // hint sprite is left unchanged, and the method can return false.
    if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji() && DaLiPostojiSkriveniPredmetUSkrivenojPozadini())
    {
      if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
      {
        hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
        mySomethingIsOnTop = true;
      }
      backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
      zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[plusZaZoomIn].GetComponent<SpriteRenderer>().sprite;
    }

    return mySomethingIsOnTop;
  }
  /// <summary>
  /// Puts all three buttons back to their normal sprites and keeps the zoom button's on/off sprite
  /// pair.
  /// </summary>
  public void MouseNotOverSkrivenaPozadina()
  {
    int plusZaZoomIn = 0;
    if (zumiranjeUkljucenoSkrivenaLokacija) plusZaZoomIn = 2;

    backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
    zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraZoomIn[plusZaZoomIn].GetComponent<SpriteRenderer>().sprite;
    hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
  }

  /// <summary>
  /// Maps a clicked object to a button code: 101 for hint, 102 for zoom, 109 for back, and -10 when
  /// nothing matches. Unlike hover, the hint code needs only DaLiPostojiHintUProstoriji, not a full
  /// charge or a hidden item.
  /// </summary>
  public int PritisnutoDugmeSkrivenaPozadina(GameObject pogodjeniObjekat)
  {
    int returnKeyOfButtonPressed = -10;

    if (hintHint == pogodjeniObjekat && DaLiPostojiHintUProstoriji())
    {
      returnKeyOfButtonPressed = 101;
    }
    if (zoomInSkrivenaLokacija == pogodjeniObjekat)
    {
      returnKeyOfButtonPressed = 102;
    }
    if (backToMainMenu == pogodjeniObjekat)
    {
      returnKeyOfButtonPressed = 109;
    }

    return returnKeyOfButtonPressed;
  }

  /// <summary>
  /// Returns the array index of the clicked item if it lies in the hidden-view range and is still
  /// sought and unfound, otherwise -10. The loop does not stop early, so if the object appears at
  /// several qualifying indices the highest one wins.
  /// </summary>
  public int PritisnutoDugmeSkrivenaPozadinaIznadPredmeta(GameObject pogodjeniObjekat)
  {
    int returnKeyOfButtonPressed = -10;
    for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
    {
      if (predmeti[i] == pogodjeniObjekat && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
        returnKeyOfButtonPressed = i;
    }

    return returnKeyOfButtonPressed;
  }

  /// <summary>
  /// Swaps which zoom button is active, so exactly one of the two is shown.
  /// </summary>
  public void UkljuciZoomInSkrivenaLokacija()
  {
    zoomIn.SetActive(false);
    zoomInSkrivenaLokacija.SetActive(true);
  }

  public void IskljuciZoomInSkrivenaLokacija()
  {
    zoomIn.SetActive(true);
    zoomInSkrivenaLokacija.SetActive(false);
  }

  /// <summary>
  /// Clears every slot of the star pool so each slot reads as free. Call it before the first spawn,
  /// because spawning picks slots whose busy flag is false.
  /// </summary>
  public void InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine()
  {
    animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;
    protekloVremeOdPrethodneIspusteneZvezdice = 0f;
    for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
    {
      ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = 0f;
      ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = 0f;

      ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = 0f;
      ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = 0f;

      trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = 0f;
      trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = 0f;
      pomerajXZvezdiceSkrivenePozadine[i] = 0f;
      pomerajYZvezdiceSkrivenePozadine[i] = 0f;
      vremeAnimiranjaZvezdiceSkrivenePozadine[i] = 0f;
      alphaZvezdiceSkrivenePozadine[i] = 0f;
      scaleZvezdiceSkrivenePozadine[i] = 0f;
      animiranjeUTokuZvezdiceSkrivenePozadine[i] = false;
    }
  }

  /// <summary>
  /// Spawns at most one star per call, and only after a random wait of 0.05 to 0.1 s since the last
  /// spawn. The pointer position is converted to world space through the main camera.
  /// </summary>
  public void AktivirajAnimiranjeZvezdicaSkrivenePozadine()
  {
    Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    float xPositionOfTouch = mousePos.x;
    float yPositionOfTouch = mousePos.y;

    int brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice=0;

    protekloVremeOdPrethodneIspusteneZvezdice += Time.deltaTime;
    // If every slot is busy, nothing spawns and the timer keeps growing, so the next call that
    // finds a free slot spawns at once.
    if (protekloVremeOdPrethodneIspusteneZvezdice > vremeCekanjaDoNaredneZvezdice)
    {
      bool foundFreeZvezdicaIzPorta = false;
      for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
      {
        // The flag keeps the lowest free index; later free slots are skipped.
        if (!foundFreeZvezdicaIzPorta && !animiranjeUTokuZvezdiceSkrivenePozadine[i])
        {
          foundFreeZvezdicaIzPorta = true;
          brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice = i;
        }
      }

      if (foundFreeZvezdicaIzPorta)
      {
        animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
        protekloVremeOdPrethodneIspusteneZvezdice = 0f;
        vremeCekanjaDoNaredneZvezdice = UnityEngine.Random.Range(.05f, .1f);

        // na odredjenom random ofsetu od koordinate prsta koji je kliknuo na zvezdicu
        trenutnaPozicijaXZvezdiceSkrivenePozadine[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice] = xPositionOfTouch + Random.Range(-5f, 5f);
        trenutnaPozicijaYZvezdiceSkrivenePozadine[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice] = yPositionOfTouch + Random.Range(-5f, 5f);

        // Two coordinate sets are kept, and the enlarged one is always twice the base one. At zoom
        // 1 the base equals the spawn position and the enlarged set is doubled. Otherwise the
        // enlarged set equals the position and the base is half its offset from the background
        // centre. For example, position x 10 with centre 4 gives enlarged 10 and base 3.
        if (vrednostZumiranja == 1f)
        {
          ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice] = trenutnaPozicijaXZvezdiceSkrivenePozadine[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice];
          ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice] = trenutnaPozicijaYZvezdiceSkrivenePozadine[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice];

          ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice] = 2 * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice];
          ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice] = 2 * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice];
        }
        else
        {
          float xCentarPozadineInWorldCoordinates = pozadinaCentarXOsa;
          float yCentarPozadineInWorldCoordinates = pozadinaCentarYOsa;

          ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice] = trenutnaPozicijaXZvezdiceSkrivenePozadine[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice];
          ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice] = trenutnaPozicijaYZvezdiceSkrivenePozadine[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice];

          ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice] = 0.5f * (trenutnaPozicijaXZvezdiceSkrivenePozadine[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice] - xCentarPozadineInWorldCoordinates);
          ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice] = 0.5f * (trenutnaPozicijaYZvezdiceSkrivenePozadine[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice] - yCentarPozadineInWorldCoordinates);
        }

        // Per-star drift direction and speed, each axis in -2..2. It is applied every frame in the
        // animator.
        pomerajXZvezdiceSkrivenePozadine[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice] = Random.Range(-2f, 2f);
        pomerajYZvezdiceSkrivenePozadine[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice] = Random.Range(-2f, 2f);

        alphaZvezdiceSkrivenePozadine[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice] = 1f;
        scaleZvezdiceSkrivenePozadine[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice] = Random.Range(MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE, MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE);
        animiranjeUTokuZvezdiceSkrivenePozadine[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice] = true;

        zvezdiceZaPortDoSkrivenePozadine[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice].SetActive(true);
        zvezdiceZaPortDoSkrivenePozadine[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice], trenutnaPozicijaYZvezdiceSkrivenePozadine[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice], 0f);
        zvezdiceZaPortDoSkrivenePozadine[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceSkrivenePozadine[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice]);
        // The star's size follows the zoom value, so stars look the same relative to the zoomed
        // background.
        zvezdiceZaPortDoSkrivenePozadine[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[brojZvezdiceKojaSeIspuštaNaPozicijuZvezdice], 1f);
      }
    }
  }

  /// <summary>
  /// Per-frame update of every busy star: it drifts, fades, and after 1.5 s its slot is cleared and
  /// its object hidden, freeing the slot for the spawner.
  /// </summary>
  public void AnimirajZvezdiceSkrivenePozadine()
  {
    float deltaTime = Time.deltaTime;
    if (animacijaUTokuBarJedneZvezdiceSkrivenePozadine)
    {
      for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
      {
        if (animiranjeUTokuZvezdiceSkrivenePozadine[i])
        {
          vremeAnimiranjaZvezdiceSkrivenePozadine[i] += deltaTime;

          if (vremeAnimiranjaZvezdiceSkrivenePozadine[i] > 1.5f)
          {
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] = 0f;
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] = 0f;

            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] = 0f;
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] = 0f;

            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = 0f;
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = 0f;
            pomerajXZvezdiceSkrivenePozadine[i] = 0f;
            pomerajYZvezdiceSkrivenePozadine[i] = 0f;
            vremeAnimiranjaZvezdiceSkrivenePozadine[i] = 0f;
            alphaZvezdiceSkrivenePozadine[i] = 0f;
            scaleZvezdiceSkrivenePozadine[i] = 0f;
            animiranjeUTokuZvezdiceSkrivenePozadine[i] = false;
            zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);
          }
          else
          {
            // The step scales with frame time. At 60 fps the multiplier is 0.5, so a drift of 2
            // moves a star 1 unit per frame.
            float multipler = Time.deltaTime * 30;

            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] += multipler * pomerajXZvezdiceSkrivenePozadine[i];
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] += multipler * pomerajYZvezdiceSkrivenePozadine[i];

            // The enlarged coordinates move twice as far, which keeps them at twice the base
            // coordinates.
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] += 2 * multipler * pomerajXZvezdiceSkrivenePozadine[i];
            ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] += 2 * multipler * pomerajYZvezdiceSkrivenePozadine[i];

            trenutnaPozicijaXZvezdiceSkrivenePozadine[i] += multipler * pomerajXZvezdiceSkrivenePozadine[i];
            trenutnaPozicijaYZvezdiceSkrivenePozadine[i] += multipler * pomerajYZvezdiceSkrivenePozadine[i];

            // Alpha stays at 1 for the first second, then falls linearly to 0 over the next 0.5 s;
            // at 1.25 s it is 0.5.
            if (vremeAnimiranjaZvezdiceSkrivenePozadine[i] <= 1f)
            {
              alphaZvezdiceSkrivenePozadine[i] = 1f;
            }
            else
            {
              alphaZvezdiceSkrivenePozadine[i] = 1f - (vremeAnimiranjaZvezdiceSkrivenePozadine[i] - 1f) / 0.5f;
            }

            zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i], trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0f);
            zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, alphaZvezdiceSkrivenePozadine[i]);
            zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1f);
          }
        }
      }
    }

    // The flag is recomputed from the slots, so once the last star expires the per-star loop is
    // skipped on later frames until a new spawn sets the flag again.
    animacijaUTokuBarJedneZvezdiceSkrivenePozadine = false;

    for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
    {
      if (animiranjeUTokuZvezdiceSkrivenePozadine[i])
      {
        animacijaUTokuBarJedneZvezdiceSkrivenePozadine = true;
      }
    }
  }

  /// <summary>
  /// Only scores above 999 are written; smaller scores leave the text as it was. The three lower
  /// digits are converted one by one, which keeps their leading zeros: 12045 becomes "12", the
  /// separator string, then "045". Thousands are not split further, so 1234567 gives "1234" +
  /// separator + "567".
  /// </summary>
  public void LokalizujPrikazTextScore(int brojPoena)
  {
    if (brojPoena > 999)
    {
      int hiljade = brojPoena / 1000;
      brojPoena = brojPoena % 1000;
      int stotine = brojPoena / 100;
      brojPoena = brojPoena % 100;
      int desetice = brojPoena / 10;
      brojPoena = brojPoena % 10;
      int jedinice = brojPoena;

      textScore.text = System.Convert.ToString(hiljade) + stringZaLokalizacijuHiljada + System.Convert.ToString(stotine) + System.Convert.ToString(desetice) + System.Convert.ToString(jedinice);
    }
  }

  /// <summary>
  /// Same digit split and separator as the score text, written to the level-completed text; scores
  /// of 999 or less leave it unchanged.
  /// </summary>
  public void LokalizujPrikazTextLevelCompleted(int brojPoena)
  {
    if (brojPoena > 999)
    {
      int hiljade = brojPoena / 1000;
      brojPoena = brojPoena % 1000;
      int stotine = brojPoena / 100;
      brojPoena = brojPoena % 100;
      int desetice = brojPoena / 10;
      brojPoena = brojPoena % 10;
      int jedinice = brojPoena;

      textLevelCompleted.text = System.Convert.ToString(hiljade) + stringZaLokalizacijuHiljada + System.Convert.ToString(stotine) + System.Convert.ToString(desetice) + System.Convert.ToString(jedinice);
    }
  }

}
