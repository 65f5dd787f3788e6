/*
 * Runs Level09's in-level popups for the warning panel and the relaxed-mode panel, the feedback
 * sprite for a click on empty space, and the hidden background view. Every visual change is made
 * twice: once to the object in the main scene and once to its twin under the hidden-background
 * camera, which sits further along x and is lowered by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. The
 * activate methods fill the shared textUMeniju arrays and lay them out. The per-frame methods
 * advance their timers by Time.deltaTime, and the reset methods must zero those timers before an
 * animation starts. The item helpers read the per-item "sought" and "found" flags, split at
 * UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI into main and hidden ranges.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public partial class Level09 : MonoBehaviour
{
  /// <summary>
  /// Shows the warning panel and fills rows 0–9 of both text arrays from stringoviZaWatchOut. Row 0
  /// is the title and gets fontSizeNaslov; rows 1–9 get fontSizeText. The string array and both
  /// text arrays need at least ten entries, or the loop throws IndexOutOfRangeException.
  /// </summary>
  public void AktivirajWatchOut(string[] stringoviZaWatchOut, int fontSizeNaslov, int fontSizeText)
  {
    watchOutPozadina.SetActive(true);
    watchOutPozadinaSkrivenaLokacija.SetActive(true);
    watchOutOK.SetActive(true);
    watchOutOKSkrivenaLokacija.SetActive(true);
    watchOutStrelica.SetActive(true);
    watchOutStrelicaSkrivenaLokacija.SetActive(true);
    slikaZaMenijeULevelu.SetActive(true);
    slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

    for(int i = 0; i < 10; i++)
    {
      textUMeniju[i].text = stringoviZaWatchOut[i];
      textUMenijuSkrivenaLokacija[i].text = stringoviZaWatchOut[i];

      if (i == 0) // naslov
      {
        textUMeniju[i].fontSize = fontSizeNaslov;
        textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
      }
      else // text
      {
        textUMeniju[i].fontSize = fontSizeText;
        textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
      }
    }

    // Rows 0–4 form a column at x = 687. Rows 5–9 are moved to the local origin but still get the
    // strings assigned above.
    textUMeniju[0].transform.localPosition = new Vector3(687, WATCH_OUT_NASLOV_KOORDINATA_Y, 1);
    textUMeniju[1].transform.localPosition = new Vector3(687, WATCH_OUT_PRVI_RED_KOORDINATA_Y, 1);
    textUMeniju[2].transform.localPosition = new Vector3(687, WATCH_OUT_DRUGI_RED_KOORDINATA_Y, 1);
    textUMeniju[3].transform.localPosition = new Vector3(687, WATCH_OUT_TRECI_RED_KOORDINATA_Y, 1);
    textUMeniju[4].transform.localPosition = new Vector3(687, -20, 1);
    textUMeniju[5].transform.localPosition = new Vector3(0, 0, 1);
    textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
    textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
    textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
    textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);

    // Each hidden-twin row sits 10000 further in x than its main row (687 → 10687) and is lowered
    // by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. For example, row 4 at y = -20 becomes -20 -
    // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE.
    textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10687, WATCH_OUT_NASLOV_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
    textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(10687, WATCH_OUT_PRVI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
    textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(10687, WATCH_OUT_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
    textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(10687, WATCH_OUT_TRECI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
    textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(10687, -20 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
    textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(0, 0, 1);
    textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
    textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
    textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
    textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
  }

  /// <summary>
  /// Hides the eight objects that AktivirajWatchOut shows. The text objects are not deactivated, so
  /// the text keeps its content and colour until it is overwritten.
  /// </summary>
  public void DeaktivirajWatchOut()
  {
    watchOutPozadina.SetActive(false);
    watchOutPozadinaSkrivenaLokacija.SetActive(false);
    watchOutOK.SetActive(false);
    watchOutOKSkrivenaLokacija.SetActive(false);
    watchOutStrelica.SetActive(false);
    watchOutStrelicaSkrivenaLokacija.SetActive(false);
    slikaZaMenijeULevelu.SetActive(false);
    slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
  }

  /// <summary>
  /// Sets the panel, OK button, arrow and all twenty texts to fully transparent black. Reading
  /// Renderer.material gives each object its own material instance, so this colour change does not
  /// spread to other objects that share the material. The slikaZaMenijeULevelu images are left
  /// untouched.
  /// </summary>
  public void ZatamniWatchOut()
  {
    watchOutPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    watchOutPozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    watchOutOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    watchOutOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    watchOutStrelica.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    watchOutStrelicaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

    for (int i = 0; i < 10; i++)
    {
      textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
      textUMenijuSkrivenaLokacija[i].color = new Color(0f, 0f, 0f, 0f);
    }
  }

  /// <summary>
  /// Call once per frame. The arrow bobs at y = base + 20·sin(10·t), which gives an amplitude of 20
  /// units and a period of about 0.63 s. The timer is never reset here, so the motion continues
  /// smoothly from its last phase. The twin uses the hidden camera's x offset and the usual
  /// downward y shift.
  /// </summary>
  public void AnimirajStrelicuWatchOut()
  {
    timeOfAnimationStrelica += Time.deltaTime;
    trenutnaPozicijaXWatchOutStrelica = 697;
    trenutnaPozicijaYWatchOutStrelica = WATCH_OUT_STRELICA_KOORDINATA_Y + 20*Mathf.Sin(10*timeOfAnimationStrelica);
    watchOutStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica, trenutnaPozicijaYWatchOutStrelica, 1);
    watchOutStrelicaSkrivenaLokacija.transform.localPosition = new Vector3(trenutnaPozicijaXWatchOutStrelica + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, trenutnaPozicijaYWatchOutStrelica - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
  }

  /// <summary>
  /// Hover check for the relaxed-mode OK button. A hit on either copy switches both copies to
  /// sprite 1 and returns true. Nothing here switches the sprite back; MouseNotOverRelaxedMode
  /// restores sprite 0.
  /// </summary>
  public bool MouseOverRelaxedMode(GameObject pogodjeniObjekat)
  {
    bool mouseOverRelaxedMode = false;

    if (relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat)
    {
      relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
      relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[1].GetComponent<SpriteRenderer>().sprite;
      mouseOverRelaxedMode = true;
    }

    return mouseOverRelaxedMode;
  }

  public void MouseNotOverRelaxedMode()
  {
    relaxedModeOK.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
    relaxedModeOKSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeOK[0].GetComponent<SpriteRenderer>().sprite;
  }

  /// <summary>
  /// Returns 1 when the hit object is either copy of the OK button and 0 otherwise, so callers can
  /// compare against an int code.
  /// </summary>
  public int PritisnutoDugmeRelaxedMode(GameObject pogodjeniObjekat)
  {
    int pritisnutoDugmeRelaxedMode = 0;

    if (relaxedModeOK == pogodjeniObjekat || relaxedModeOKSkrivenaLokacija == pogodjeniObjekat)
    {
      pritisnutoDugmeRelaxedMode = 1;
    }

    return pritisnutoDugmeRelaxedMode;
  }

  /// <summary>
  /// LevelFadeInRelaxedMode and LevelFadeOutRelaxedMode share timeOfAnimationRelaxedMode, so call
  /// this before starting either fade.
  /// </summary>
  public void SetTimeOfAnimationRelaxedModeToZero()
  {
    timeOfAnimationRelaxedMode = 0;
  }

  /// <summary>
  /// Per-frame fade-in that lasts 0.25 s. The factor is train = t / 0.25, capped at 1; for example,
  /// t = 0.1 gives 0.4. The factor sets the panel and images to grey (train, train, train) with
  /// alpha train, and it scales each target text colour in every channel including alpha. The
  /// method returns true only on the first frame after t passes 0.25, which means the last frame
  /// before that has already drawn train = 1.
  /// </summary>
  public bool LevelFadeInRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
  {
    bool animacijaFadeInRelaxedModeZavrsena = false;
    timeOfAnimationRelaxedMode += Time.deltaTime;
    float train = timeOfAnimationRelaxedMode/0.25f;
    if (train > 1) {train = 1;}
    float trainAlpha = train;
    
    if (timeOfAnimationRelaxedMode > 0.25f)
    {
      animacijaFadeInRelaxedModeZavrsena = true;
    }

    relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(train, train, train, trainAlpha);
    relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(train, train, train, trainAlpha);
    relaxedModeOK.GetComponent<Renderer>().material.color = new Color(train, train, train, trainAlpha);
    relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(train, train, train, trainAlpha);
    relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(train, train, train, trainAlpha);

    // The images are fetched again on every call. GetComponentsInChildren skips inactive children
    // by default, so an image that is inactive when a frame is drawn is not updated on that frame.
    images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
    foreach(Image image in images)
    {
      image.color = new Color(train, train, train, trainAlpha);
    }

    // Row 0 moves toward the title colour, and rows 1–9 move toward the body colour.
    float r = zavrsniColorNaslov.r*train;
    float g = zavrsniColorNaslov.g*train;
    float b = zavrsniColorNaslov.b*train;
    float aa = zavrsniColorNaslov.a*trainAlpha;

    textUMeniju[0].color = new Color(r, g, b, aa);
    textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, aa);

    for(int i = 1; i < 10; i++)
    {
      r = zavrsniKolorText.r*train;
      g = zavrsniKolorText.g*train;
      b = zavrsniKolorText.b*train;
      aa = zavrsniKolorText.a*trainAlpha;

      textUMeniju[i].color = new Color(r, g, b, aa);
      textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, aa);
    }

    return animacijaFadeInRelaxedModeZavrsena;
  }

  /// <summary>
  /// Mirror of the fade-in. Here train = 1 - t / 0.25, held at 0 or above; for example, t = 0.1
  /// gives 0.6. The method returns true once t passes 0.25, by which point everything has been
  /// drawn fully transparent.
  /// </summary>
  public bool LevelFadeOutRelaxedMode(Color zavrsniColorNaslov, Color zavrsniKolorText)
  {
    bool animacijaFadeOutRelaxedModeZavrsena = false;
    timeOfAnimationRelaxedMode += Time.deltaTime;
    float train = 1 - (timeOfAnimationRelaxedMode/0.25f);
    if (train < 0) {train = 0;}
    float trainAlpha = train;
    
    if (timeOfAnimationRelaxedMode > 0.25f)
    {
      animacijaFadeOutRelaxedModeZavrsena = true;
    }

    relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(train, train, train, trainAlpha);
    relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(train, train, train, trainAlpha);
    relaxedModeOK.GetComponent<Renderer>().material.color = new Color(train, train, train, trainAlpha);
    relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(train, train, train, trainAlpha);
    relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(train, train, train, trainAlpha);

    images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();
    foreach(Image image in images)
    {
      image.color = new Color(train, train, train, trainAlpha);
    }

    float r = zavrsniColorNaslov.r*train;
    float g = zavrsniColorNaslov.g*train;
    float b = zavrsniColorNaslov.b*train;
    float aa = zavrsniColorNaslov.a*trainAlpha;

    textUMeniju[0].color = new Color(r, g, b, aa);
    textUMenijuSkrivenaLokacija[0].color = new Color(r, g, b, aa);

    for(int i = 1; i < 10; i++)
    {
      r = zavrsniKolorText.r*train;
      g = zavrsniKolorText.g*train;
      b = zavrsniKolorText.b*train;
      aa = zavrsniKolorText.a*trainAlpha;

      textUMeniju[i].color = new Color(r, g, b, aa);
      textUMenijuSkrivenaLokacija[i].color = new Color(r, g, b, aa);
    }

    return animacijaFadeOutRelaxedModeZavrsena;
  }

  /// <summary>
  /// Shows the relaxed-mode panel and loads rows 0–9 from stringoviRelaxedMode, with the same
  /// ten-entry requirement and title/body font split as the warning panel. Only the hidden copy of
  /// the toggle sprite is activated here. The image group slikaZaLevelTimedRelaxedMode is activated
  /// as well.
  /// </summary>
  public void AktivirajRelaxedMode(string[] stringoviRelaxedMode, int fontSizeNaslov, int fontSizeText)
  {
    relaxedModePozadina.SetActive(true);
    relaxedModePozadinaSkrivenaLokacija.SetActive(true);
    relaxedModeOK.SetActive(true);
    relaxedModeOKSkrivenaLokacija.SetActive(true);
    relaxedModeToggleSkrivenaLokacija.SetActive(true);
    slikaZaLevelTimedRelaxedMode.SetActive(true);
    slikaZaMenijeULevelu.SetActive(true);
    slikaZaMenijeULeveluSkrivenaLokacija.SetActive(true);

    for (int i = 0; i < 10; i++)
    {
      textUMeniju[i].text = stringoviRelaxedMode[i];
      textUMenijuSkrivenaLokacija[i].text = stringoviRelaxedMode[i];

      if (i == 0) // naslov
      {
        textUMeniju[i].fontSize = fontSizeNaslov;
        textUMenijuSkrivenaLokacija[i].fontSize = fontSizeNaslov;
      }
      else
      {
        textUMeniju[i].fontSize = fontSizeText;
        textUMenijuSkrivenaLokacija[i].fontSize = fontSizeText;
      }
    }

    // Rows 0–4 form a column at x = 597, and row 5 takes its x from
    // RELAXED_MODE_PETI_RED_KOORDINATA_X. Rows 6–9 are moved to the local origin.
    textUMeniju[0].transform.localPosition = new Vector3(597, RELAXED_MODE_NASLOV_KOORDINATA_Y, 1);
    textUMeniju[1].transform.localPosition = new Vector3(597, 200, 1);
    textUMeniju[2].transform.localPosition = new Vector3(597, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y, 1);
    textUMeniju[3].transform.localPosition = new Vector3(597, 60, 1);
    textUMeniju[4].transform.localPosition = new Vector3(597, 0, 1);
    textUMeniju[5].transform.localPosition = new Vector3(RELAXED_MODE_PETI_RED_KOORDINATA_X, -80, 1);
    textUMeniju[6].transform.localPosition = new Vector3(0, 0, 1);
    textUMeniju[7].transform.localPosition = new Vector3(0, 0, 1);
    textUMeniju[8].transform.localPosition = new Vector3(0, 0, 1);
    textUMeniju[9].transform.localPosition = new Vector3(0, 0, 1);

    // The hidden twins are offset by +10000 in x (597 → 10597) and lowered by
    // KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. Row 5's twin uses the literal 10657 rather than the
    // constant, so changing RELAXED_MODE_PETI_RED_KOORDINATA_X moves only the main copy.
    textUMenijuSkrivenaLokacija[0].transform.localPosition = new Vector3(10597, RELAXED_MODE_NASLOV_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
    textUMenijuSkrivenaLokacija[1].transform.localPosition = new Vector3(10597, 200 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
    textUMenijuSkrivenaLokacija[2].transform.localPosition = new Vector3(10597, RELAXED_MODE_DRUGI_RED_KOORDINATA_Y - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
    textUMenijuSkrivenaLokacija[3].transform.localPosition = new Vector3(10597, 60 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
    textUMenijuSkrivenaLokacija[4].transform.localPosition = new Vector3(10597, 0 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
    textUMenijuSkrivenaLokacija[5].transform.localPosition = new Vector3(10657, -80 - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 1);
    textUMenijuSkrivenaLokacija[6].transform.localPosition = new Vector3(0, 0, 1);
    textUMenijuSkrivenaLokacija[7].transform.localPosition = new Vector3(0, 0, 1);
    textUMenijuSkrivenaLokacija[8].transform.localPosition = new Vector3(0, 0, 1);
    textUMenijuSkrivenaLokacija[9].transform.localPosition = new Vector3(0, 0, 1);
  }

  /// <summary>
  /// Hides the eight objects that AktivirajRelaxedMode shows. The text objects keep their own
  /// active state.
  /// </summary>
  public void DeaktivirajRelaxedMode()
  {
    relaxedModePozadina.SetActive(false);
    relaxedModePozadinaSkrivenaLokacija.SetActive(false);
    relaxedModeOK.SetActive(false);
    relaxedModeOKSkrivenaLokacija.SetActive(false);
    relaxedModeToggleSkrivenaLokacija.SetActive(false);
    slikaZaLevelTimedRelaxedMode.SetActive(false);
    slikaZaMenijeULevelu.SetActive(false);
    slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
  }

  /// <summary>
  /// Makes the relaxed panel, its images and all twenty texts fully transparent. This matches the
  /// first frame of LevelFadeInRelaxedMode, where train is close to 0.
  /// </summary>
  public void ZatamniRelaxedMode()
  {
    relaxedModePozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    relaxedModePozadinaSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    relaxedModeOK.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    relaxedModeOKSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    relaxedModeToggleSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);

    images = slikaZaLevelTimedRelaxedMode.GetComponentsInChildren<Image>();

    foreach(Image image in images)
    {
      image.color = new Color(0f, 0f, 0f, 0f);
    }

    for (int i = 0; i < 10; i++)
    {
      textUMeniju[i].color = new Color(0f, 0f, 0f, 0f);
      textUMenijuSkrivenaLokacija[i].color = new Color(0f, 0f, 0f, 0f);
    }
  }

  /// <summary>
  /// Acts only after the timed/relaxed script has set its submitted flag. It stores the toggle as 1
  /// (on) or 0 (off) in currentPlayerTimedRelaxedMode and shows the matching sprite on the
  /// hidden-view toggle. The submitted flag is not cleared here, so the state is copied again on
  /// every call.
  /// </summary>
  public void CurrentPlayerTimedRelaxedModeUpdate()
  {
    if (levelTimedRelaxedModeScript.submitted)
    {
      if (levelTimedRelaxedModeToggle.isOn)
      {
        currentPlayerTimedRelaxedMode = 1;
        relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
      }
      else
      {
        currentPlayerTimedRelaxedMode = 0;
        relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
      }
    }
  }

  /// <summary>
  /// Records the mode choice in the save file. For index 0 it reads Player1.text from
  /// persistentDataPath, keeps characters 0–36, writes '0' or '1' as character 37, keeps character
  /// 38 onward, and writes the whole file back. A missing file throws. A file shorter than 37
  /// characters throws on the first loop; a file of exactly 37 characters gets the mode character
  /// appended. The method also changes activePlayerIndex as a side effect.
  /// </summary>
  public void UpisiUFilePromenuModaTimedRelaxedMode(int index)
  {
    activePlayerIndex = index;
    docpath = Application.persistentDataPath;
    string promenjenaDataString = string.Empty;
    string playerDataString = File.ReadAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text");

    for (int i = 0; i < 37; i++)
    {
      promenjenaDataString += playerDataString[i];
    }

    if (currentPlayerTimedRelaxedMode == 0)
    {
      promenjenaDataString += '0';
    }
    else
    {
      promenjenaDataString += '1';
    }

    for (int i = 38; i < playerDataString.Length; i++)
    {
      promenjenaDataString += playerDataString[i];
    }

    File.WriteAllText(docpath + "/Player" + System.Convert.ToString(activePlayerIndex + 1) + ".text", promenjenaDataString);
  }

  /// <summary>
  /// Starts the click feedback at the mouse's world position and makes it transparent;
  /// AnimirajKlikUPrazno takes over from the next frame. The hidden twin is activated and placed
  /// only while skrivenaPozadinaAktivna is set, using the hidden camera's own ScreenToWorldPoint.
  /// </summary>
  public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
  {
    timeOfAnimationKlikUPrazno = 0f;
    animacijaUTokuKlikUPrazno = true;
    klikUPrazno.SetActive(true);
    Vector3 klikUPraznoPozicija = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    klikUPraznoKoordinataX = klikUPraznoPozicija.x;
    klikUPraznoKoordinataY = klikUPraznoPozicija.y;
    klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
    klikUPrazno.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    
    if (skrivenaPozadinaAktivna)
    {
      klikUPraznoSkriveneLokacije.SetActive(true);
      Vector3 klikUPraznoSkrivenaPozadinaPozicija = kameraZaSkrivenuPozadinu.ScreenToWorldPoint(Input.mousePosition);
      klikUPraznoSkriveneLokacijeKoordinataX = klikUPraznoSkrivenaPozadinaPozicija.x;
      klikUPraznoSkriveneLokacijeKoordinataY = klikUPraznoSkrivenaPozadinaPozicija.y;
      klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0);
      klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    }
  }
  /// <summary>
  /// Call once per frame. The value s = sin(π·t / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO), held at 0
  /// or above, drives both scale and grey/alpha. For example, halfway through s = 1, so the sprite
  /// is full-size and opaque, and it shrinks back toward 0 at the end. Once t passes the total
  /// time, both copies are deactivated and the timer and flag are cleared. The twin's transform and
  /// colour are updated even when it was never activated.
  /// </summary>
  public void AnimirajKlikUPrazno()
  {
    if (animacijaUTokuKlikUPrazno)
    {
      timeOfAnimationKlikUPrazno += Time.deltaTime;
      float sin = Mathf.Sin(3.14159f*timeOfAnimationKlikUPrazno/UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
      if (sin < 0) { sin = 0; }
      float sinAlpha = sin;
      float sin_1_x = Mathf.Sin(3.14159f*timeOfAnimationKlikUPrazno/UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
      if (sin_1_x < 0) { sin_1_x = 0; }

      if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
      {
        animacijaUTokuKlikUPrazno = false;
        timeOfAnimationKlikUPrazno = 0f;
        klikUPrazno.SetActive(false);
        klikUPraznoSkriveneLokacije.SetActive(false);
      }
      else
      {
        klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0);
        klikUPrazno.transform.localScale = new Vector3(sin_1_x, sin_1_x, 1);
        klikUPrazno.GetComponent<Renderer>().material.color = new Color(sin, sin, sin, sinAlpha);

        klikUPraznoSkriveneLokacije.transform.localPosition = new Vector3(klikUPraznoSkriveneLokacijeKoordinataX, klikUPraznoSkriveneLokacijeKoordinataY, 0);
        klikUPraznoSkriveneLokacije.transform.localScale = new Vector3(sin_1_x, sin_1_x, 1);
        klikUPraznoSkriveneLokacije.GetComponent<Renderer>().material.color = new Color(sin, sin, sin, sinAlpha);
      }
    }
  }

  /// <summary>
  /// Stops the click feedback immediately and hides both copies. The timer is left as it is, but
  /// PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno resets it before the next run.
  /// </summary>
  public void NasilnoOkoncajKlikUPrazno()
  {
    animacijaUTokuKlikUPrazno = false;
    klikUPrazno.SetActive(false);
    klikUPraznoSkriveneLokacije.SetActive(false);
  }

  /// <summary>
  /// Counts items in the main-background range [0,
  /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI) that are sought (flag 1) and not yet
  /// found (flag 0).
  /// </summary>
  public int TrenutniBrojSkrivenihPredmetaUGlavnojPozadini()
  {
    int trenutniBrojSkrivenihPredmetaUGlavnojPozadini = 0;

    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
    {
      if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
      {
        trenutniBrojSkrivenihPredmetaUGlavnojPozadini++;
      }
    }

    return trenutniBrojSkrivenihPredmetaUGlavnojPozadini;
  }

  /// <summary>
  /// Same count for the hidden-background range, from
  /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA. It returns 0
  /// when that range is empty.
  /// </summary>
  public int TrenutniBrojSkrivenihPredmetaUSkrivenojPozadini()
  {
    int trenutniBrojSkrivenihPredmetaUSkrivenojPozadini = 0;

    for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
    {
      if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
      {
        trenutniBrojSkrivenihPredmetaUSkrivenojPozadini++;
      }
    }

    return trenutniBrojSkrivenihPredmetaUSkrivenojPozadini;
  }

  /// <summary>
  /// Returns true if any hidden-range item is sought and not found. The loop does not stop at the
  /// first hit, so it always scans the whole range.
  /// </summary>
  public bool PostojiSkriveniPredmetUSkrivenojPozadini()
  {
    bool postojiSkriveniPredmetUSkrivenojPozadini = false;

    for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
    {
      if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
      {
        postojiSkriveniPredmetUSkrivenojPozadini = true;
      }
    }

    return postojiSkriveniPredmetUSkrivenojPozadini;
  }

  /// <summary>
  /// Resets the hidden background's fade-in timer and stores the portal's current position as the
  /// point the view opens from.
  /// </summary>
  public void SkrivenaPozadinaSetTimeOfAnimationFadeInToZero()
  {
    timeOfAnimationFadeInSkrivenaPozadina = 0f;
    pocetnaPozicijaXSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine;
    pocetnaPozicijaYSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine; 
  }

  /// <summary>
  /// Places the hidden camera and collapses its viewport to zero size at the portal. The x value (x
  /// + SIRINA_EKRANA/2) / SIRINA_EKRANA converts a centre-origin coordinate to a 0–1 viewport
  /// fraction; for example, x = 0 gives 0.5. The y value adds the literal 576 before dividing by
  /// VISINA_EKRANA. SkrivenaPozadinaSetTimeOfAnimationFadeInToZero must run first so that the start
  /// position is set.
  /// </summary>
  public void SkrivenaPozadinaScaleToZero()
  {
    kameraZaSkrivenuPozadinu.transform.localPosition = new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, 0, -10);
    float kamZaSPosX = (pocetnaPozicijaXSkrivenePozadine + SIRINA_EKRANA / 2f)/SIRINA_EKRANA;
    float kamZaSPosY = (pocetnaPozicijaYSkrivenePozadine + 576)/VISINA_EKRANA;
    kameraZaSkrivenuPozadinu.rect = new Rect(kamZaSPosX, kamZaSPosY, 0, 0);
  }

  /// <summary>
  /// Shows the hidden background and its frame, then sets the visibility of each hidden-range item.
  /// Items that are sought and not found are shown. Items that are sought and already found are
  /// hidden.
  /// </summary>
  public void SkrivenaPozadinaAktiviraj(bool cheatOn)
  {
    skrivenaPozadina.SetActive(true);
    okvirSkrivenePozadine.SetActive(true);
    for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
    {

      if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
      {
        predmeti[i].SetActive(true);
      }
      else
      {
        predmeti[i].SetActive(false);
      }

      // This overrides the else branch above, so items that are not sought stay visible as
      // ordinary scenery.
      if (currentPlayerDaLiSeTraziDatiPredmet[i] == 0)
      {
        predmeti[i].SetActive(true);
      }

      // The cheat circles are set only when cheatOn is true: on for each item still to be found,
      // off otherwise. When cheatOn is false, the circles keep their previous state.
      if (cheatOn)
      {
        if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
        {
          krugZaVaranje[i].SetActive(true);
        }
        else
        {
          krugZaVaranje[i].SetActive(false);
        }
      }
    }
  }

  /// <summary>
  /// Hides the hidden background, its frame, and every hidden-range item and cheat circle, whatever
  /// the value of cheatOn.
  /// </summary>
  public void SkrivenaPozadinaDeaktiviraj(bool cheatOn)
  {
    skrivenaPozadina.SetActive(false);
    okvirSkrivenePozadine.SetActive(false);

    for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
    {
      predmeti[i].SetActive(false);
      krugZaVaranje[i].SetActive(false);
    }
  }
}
