/*
 * Drives this level's visual transitions: switching all its objects off, blanking them to
 * transparent black, and fading them in or out. A fade writes one value into the red, green, blue
 * and alpha of each renderer's material colour and of the hint panel's UI images, and into the
 * alpha of the white score and time texts. Each fade method advances the shared timer
 * timeOfAnimationFadeIn by Time.deltaTime on every call, computes its progress from that timer,
 * and returns true once the timer has run past the fade's length. The timer must be reset with
 * SetTimeOfAnimationFadeInToZero before a new fade, or that fade starts part-way or already
 * finished. The list of names to find is handled apart from the rest, and LevelFadeInImenaPredmeta
 * adds a staggered per-name timer and a scale pulse for it.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level20 : MonoBehaviour {
  /// <summary>
  /// Calls SetActive(false) on every object of the level, walking each array up to its size
  /// constant, plus the 8 hint stars of both locations and the 3000 point stars of both locations.
  /// Only active state and sorting order change here; colours stay as the last fade left them.
  /// </summary>
  public void LevelDeaktiviraj() {
    // Ova funkcija isakljucuje sve elemente ovog Levela
    // cilj mi je da kada ugasim ovaj level, da nijedan element ovog levela vise ne bude deo level-a koji je ostao aktivan (mislim na ovaj fajl) jer u prethodnim levelima, kada bih trebao da isakljucujem elemente, ponekad sam zaboravljao neki element da otkacim pa bi se na kraju taj element odvojio od levela pa bi level koji je trebalo da se gasi imao nevidljiv deo i bilo bi problema pri preslikavanju sa jednog na drugi level (jer na primer player bi dobijao score na nevidljivom delu bez obzira sto mi to vise nije trebalo i to i nije nesto lose ali je rogobatnije).
    pozadina.SetActive(false);
    podlogaZaHint.SetActive(false);
    hintHint.SetActive(false);
    podlogaZaImenaPredmeta.SetActive(false);
    zoomIn.SetActive(false);
    zoomInSkrivenaLokacija.SetActive(false);
    backToMainMenu.SetActive(false);
    score.SetActive(false);
    time.SetActive(false);
    portDoSkrivenePozadine.SetActive(false);
    krugZaVaranjePortaSkrivenePozadine.SetActive(false);
    skrivenaPozadina.SetActive(false);
    okvirSkrivenePozadine.SetActive(false);
    for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
      zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);
    }
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
      predmeti[i].SetActive(false);
      // Items, hint stars and point displays have sortingOrder 1 written back while they are
      // hidden, so these renderers hold order 1 until something raises it again.
      predmeti[i].GetComponent<Renderer>().sortingOrder = 1; // Samo za ovaj level.
    }
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
      krugZaVaranje[i].SetActive(false);
    }
    slikaZaIspisPredmeta.SetActive(false);
    slikaZaOstaleTextoveULevelu.SetActive(false);
    slikaZaHint.SetActive(false);
    // Both hint-star arrays are walked with a fixed count of 8 rather than a named constant, so
    // each must hold at least 8 entries.
    for (int i = 0; i < 8; i++) {
      zvezdicaZaHint[i].SetActive(false);
      zvezdicaZaHint[i].GetComponent<Renderer>().sortingOrder = 1; // Samo za ovaj level.
      zvezdicaZaHintSkriveneLokacije[i].SetActive(false);
      zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().sortingOrder = 1; // Samo za ovaj level.
    }
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
      prikazPoena[i].SetActive(false);     
      prikazPoenaSkrivenaLokacija[i].SetActive(false);     
      prikazPoena[i].GetComponent<Renderer>().sortingOrder = 1; // Samo za ovaj level.
      prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().sortingOrder = 1; // Samo za ovaj level.
    }
    // 3000 point stars per location are hidden here; both arrays must hold at least that many, and
    // LevelFadeOut walks the same count.
    for (int i = 0; i < 3000; i++) {
      prikazZvezdicaPoen[i].SetActive(false);     
      prikazZvezdicaPoenSkrivenaLokacija[i].SetActive(false);     
    }
    zanimacijaLeptir.SetActive(false);
    zanimacijaLeptirBlue.SetActive(false);
    leaveCurrentLevelPozadina.SetActive(false);
    leaveCurrentLevelPozadinaSkrivenaLokacija.SetActive(false);
    leaveCurrentLevelYes.SetActive(false);
    leaveCurrentLevelYesSkrivenaLokacija.SetActive(false);
    leaveCurrentLevelNo.SetActive(false);
    leaveCurrentLevelNoSkrivenaLokacija.SetActive(false);
    timesUpPozadina.SetActive(false);
    timesUpPozadinaSkrivenaLokacija.SetActive(false);
    timesUpTryAgain.SetActive(false);
    timesUpTryAgainSkrivenaLokacija.SetActive(false);
    levelFinishedPozadina.SetActive(false);
    levelFinishedContinue.SetActive(false);
    watchOutPozadina.SetActive(false);
    watchOutPozadinaSkrivenaLokacija.SetActive(false);
    watchOutOK.SetActive(false);
    watchOutOKSkrivenaLokacija.SetActive(false);
    watchOutStrelica.SetActive(false);
    watchOutStrelicaSkrivenaLokacija.SetActive(false);
    relaxedModePozadina.SetActive(false);
    relaxedModePozadinaSkrivenaLokacija.SetActive(false);
    relaxedModeOK.SetActive(false);
    relaxedModeOKSkrivenaLokacija.SetActive(false);
    relaxedModeToggleSkrivenaLokacija.SetActive(false);
    slikaZaLevelTimedRelaxedMode.SetActive(false);
    zvezdica1Velika.SetActive(false);
    zvezdica2Velika.SetActive(false);
    zvezdica3Velika.SetActive(false);
    zvezdica1VelikaGhost.SetActive(false);
    zvezdica2VelikaGhost.SetActive(false);
    zvezdica3VelikaGhost.SetActive(false);
    for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_SCORE_LEVEL_COMPLETED; i++) {
      zvezdicaScore[i].SetActive(false);
    }
    for (int i = 0; i < MAX_BROJ_ZVEZDICA_IZ_TIME_LEVEL_COMPLETED; i++) {
      zvezdicaTime[i].SetActive(false);
    }
    slikaZaTextLevelCompleted.SetActive(false);
    slikaZaMenijeULevelu.SetActive(false);
    slikaZaMenijeULeveluSkrivenaLokacija.SetActive(false);
    klikUPrazno.SetActive(false);
    klikUPraznoSkriveneLokacije.SetActive(false);
  }


  /// <summary>
  /// Zeroes the shared fade timer and the per-name timers read by LevelFadeInImenaPredmeta. Without
  /// this, a fade that follows another would begin with progress already past its end and finish on
  /// its first call. Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE per-name timers are cleared,
  /// which is the range that method reads.
  /// </summary>
  public void SetTimeOfAnimationFadeInToZero() {
    timeOfAnimationFadeIn = 0f;
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
      timeZaIspisImenaPredmeta[i] = 0f;
    }
  }


  /// <summary>
  /// Sets the listed renderers, the hint panel's images, the names to find and the score and time
  /// texts to fully transparent black in one step. This is the value the fade methods approach at
  /// zero progress when starting from 0. Items and their circles are covered only for the first
  /// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI entries, point displays and butterflies
  /// are not touched, and no object's active state changes.
  /// </summary>
  public void LevelZatamni() {
    pozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    podlogaZaHint.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    hintHint.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    zoomIn.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    backToMainMenu.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    score.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    time.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
      zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    }
    // The Image array is fetched again here, so it reflects the panel's current Image components,
    // including one on the panel object itself; inactive children are skipped by Unity's default.
    images = slikaZaHint.GetComponentsInChildren<Image>();
    foreach (var image in images) {
      image.color = new Color(0f, 0f, 0f, 0f);
    }
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
      predmeti[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    }
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
      krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    }
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
      ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
    }
    for (int i = 0; i < 8; i++) {
      zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
      zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(0f, 0f, 0f, 0f);
    }
    textScore.color = new Color(0f, 0f, 0f, 0f);
    textTime.color = new Color(0f, 0f, 0f, 0f);
  }



  /// <summary>
  /// Fades from pocetnaVrednost toward krajnjaVrednost over 0.25 s of the shared timer. Progress is
  /// linear in the timer, and the same value feeds colour and alpha, so elements brighten from
  /// black while becoming opaque. Returns false while the timer is at most 0.25 s and true after
  /// that; cheatOn only changes how the names to find are coloured.
  /// </summary>
  public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost) {
    bool returnType = false;
    bool isCheatOn = cheatOn;
    float rezultat, rezultat2;
    float pocetna = pocetnaVrednost;
    float krajnja = krajnjaVrednost;

    timeOfAnimationFadeIn += Time.deltaTime;
    // Example with start 0 and end 1: frames totalling 0.1 s give 0 + 1 * 0.1 / 0.25 = 0.4, and
    // 0.25 s gives 1. Only an upper cap of 1 is applied, not one at krajnjaVrednost: with start 0
    // and end 0.5, a timer of 0.5 s gives 1.
    rezultat = pocetna + (krajnja - pocetna) * (timeOfAnimationFadeIn) / 0.25f;
    if (rezultat > 1f) {
      rezultat = 1f;
    }
    rezultat2 = rezultat;
    if (timeOfAnimationFadeIn > 0.25f) {
      returnType = true;
    }
    pozadina.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    podlogaZaHint.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    hintHint.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    zoomIn.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    backToMainMenu.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    score.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    time.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
      zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    }
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
      predmeti[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
      krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    }
    images = slikaZaHint.GetComponentsInChildren<Image>();
    foreach (var image in images) {
      image.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    }
    // The score and time texts stay white and fade only in alpha, while the renderers above are
    // tinted by the same value they fade with.
    textScore.color = new Color(1f, 1f, 1f, rezultat2);
    textTime.color = new Color(1f, 1f, 1f, rezultat2);
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++) {
      prikazPoena[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    }
    // prikazPoena is written for indices below
    // UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, and prikazPoenaSkrivenaLokacija for
    // indices from there up to UKUPAN_BROJ_PREDMETA, so each index gets exactly one of the two
    // arrays faded here.
    for (int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++) {
      prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    }
    for (int i = 0; i < 8; i++) {
      float novaAlpha;
      // Each hint star keeps its own alpha from alphaZvezdiceZaHint, scaled by fade progress: a
      // star stored at 0.5 shows 0.2 when progress is 0.4. Both location arrays get that same
      // value.
      novaAlpha = rezultat2 * alphaZvezdiceZaHint[i];
      zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, novaAlpha);
      zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, novaAlpha);
    }
    // Slot i of the name list reads its flag through nizIndexaDaLiSeTraziDatiPredmet[i], so slot
    // order and item order can differ. A flag of 1 gives red text with the cheat on and fully
    // transparent text with it off. Any other value gives white text fading with the rest. Width
    // is set to scaleIspisaPredmeta[i] and height to 1, replacing any scale written earlier.
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
      if (isCheatOn == true) {
        if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) {
          ispisPredmeta[i].color = new Color(1f, 0f, 0f, rezultat2);
          ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
        }
        else {
          ispisPredmeta[i].color = new Color(1f, 1f, 1f, rezultat2);
          ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
        }
      }
      else if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) {
        ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
        ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
      }
      else {
        ispisPredmeta[i].color = new Color(1f, 1f, 1f, rezultat2);
        ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
      }
    }

    zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);

    return returnType;
  }



  /// <summary>
  /// Runs the same 0.25 s fade as LevelFadeInAll, but always from 0 to 1 and without writing the
  /// names to find, which LevelFadeInImenaPredmeta covers. Here all UKUPAN_BROJ_PREDMETA entries of
  /// both point-display arrays are faded, not split by index range.
  /// </summary>
  public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn) {
    bool returnType = false;
    float rezultat;
    float rezultat2;

    timeOfAnimationFadeIn += Time.deltaTime;
    // Progress is timer / 0.25, capped at 1; at 0.1 s it is 0.4. It is already above 0 on the
    // first call, because the timer has been advanced by that frame's deltaTime.
    rezultat = (timeOfAnimationFadeIn) / 0.25f;
    if (rezultat > 1f) {
      rezultat = 1f;
    }
    rezultat2 = rezultat;
    if (timeOfAnimationFadeIn > 0.25f) {
      returnType = true;
    }
    pozadina.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    podlogaZaHint.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    hintHint.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    zoomIn.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    backToMainMenu.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    score.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    time.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
      zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    }
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
      predmeti[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
      krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    }
    images = slikaZaHint.GetComponentsInChildren<Image>();
    foreach (var image in images) {
      image.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    }
    textScore.color = new Color(1f, 1f, 1f, rezultat2);
    textTime.color = new Color(1f, 1f, 1f, rezultat2);
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
      prikazPoena[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
      prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    }
    for (int i = 0; i < 8; i++) {
      float novaAlpha;
      novaAlpha = rezultat2 * alphaZvezdiceZaHint[i];
      zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, novaAlpha);
      zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, novaAlpha);
    }   
    zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    
    return returnType;
  }



  /// <summary>
  /// Fades in the names to find one after another: slot i starts 0.05 s after slot i - 1 and fades
  /// over UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA. Each slot is also scaled by a pulse that
  /// rises from 0.8, then falls from UVECANJE_ZVEZDICE123 and is held at no less than 1. Returns
  /// true once the shared timer passes 1.8000001 s, and on that call every scale is snapped to
  /// exactly 1.
  /// </summary>
  public bool LevelFadeInImenaPredmeta(bool cheatOn) {
    bool returnType = false;
    bool isCheatOn = cheatOn;
    float[] rezultat = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
    float[] rezultat2 = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
    float[] rezultat3 = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

    timeOfAnimationFadeIn += Time.deltaTime;
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
      // A slot's own timer runs only once the shared timer has reached its start offset i * 0.05;
      // slot 3, for example, begins counting at 0.15 s.
      if (timeOfAnimationFadeIn - (float)i * 0.05f >= 0f) {
        timeZaIspisImenaPredmeta[i] += Time.deltaTime;
      }
    }
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
      // Alpha for slot i is its delay-shifted time divided by the fade length, clamped to 0..1.
      // Before the slot's start the numerator is negative, and the clamp keeps the name invisible.
      rezultat[i] = (timeOfAnimationFadeIn - (float)i * 0.05f) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
      if (rezultat[i] < 0f) rezultat[i] = 0f;
      if (rezultat[i] > 1f) rezultat[i] = 1f;
      rezultat2[i] = rezultat[i];
    }
    if (timeOfAnimationFadeIn > 1.8000001f) {
      returnType = true;
    }
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
      rezultat3[i] = 1f;
    }
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
      // 0.36f + 0.36f is 0.72 s of the slot's own time. Before that point the scale grows linearly
      // from 0.8, by 0.5 per fade length. After it the scale switches to UVECANJE_ZVEZDICE123 and
      // drops by 0.1 for each 0.4 fade lengths, floored at 1.
      if (timeZaIspisImenaPredmeta[i] < 0.36f + 0.36f) {
        rezultat3[i] = 0.8f + 0.5f * timeZaIspisImenaPredmeta[i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
      }
      else {
        rezultat3[i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta[i] - (0.36f + 0.36f)) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
        if (rezultat3[i] < 1f) {
          rezultat3[i] = 1f;
        }
      }
    }
    // On the finishing call every scale is forced to exactly 1, so no slot is left mid-pulse.
    if (returnType == true) {
      for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
        rezultat3[i] = 1f;
      }
    }
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
      if (isCheatOn == true) {
        if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) {
          ispisPredmeta[i].color = new Color(1f, 0f, 0f, rezultat2[i]);
          // Only the width carries scaleIspisaPredmeta[i]; the height uses the pulse alone. For
          // example, a pulse of 0.8 with a base width of 2 gives a scale of (1.6, 0.8, 1).
          ispisPredmeta[i].transform.localScale = new Vector3(rezultat3[i] * scaleIspisaPredmeta[i], rezultat3[i], 1);
        }
        else {
          ispisPredmeta[i].color = new Color(1f, 1f, 1f, rezultat2[i]);
          ispisPredmeta[i].transform.localScale = new Vector3(rezultat3[i] * scaleIspisaPredmeta[i], rezultat3[i], 1);
        }
      }
      else if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) {
        ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
        ispisPredmeta[i].transform.localScale = new Vector3(rezultat3[i] * scaleIspisaPredmeta[i], rezultat3[i], 1);
      }
      else {
        ispisPredmeta[i].color = new Color(1f, 1f, 1f, rezultat2[i]);
        ispisPredmeta[i].transform.localScale = new Vector3(rezultat3[i] * scaleIspisaPredmeta[i], rezultat3[i], 1);
      }
    }

    return returnType;
  }


  /// <summary>
  /// Fades the whole level from pocetnaVrednostZatamnjenja down toward krajnjaVrednostZatamnjenja
  /// over 0.25 s, with the same value for colour and alpha. Returns true once the shared timer
  /// passes 0.25 s. The result is clamped at the end value and at 0, so with a start at or above
  /// the end it stops there.
  /// </summary>
  public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja) {
    bool returnType = false;
    bool isCheatOn = cheatOn;
    float rezultat, rezultat2;
    float pocetna = pocetnaVrednostZatamnjenja;
    float krajnja = krajnjaVrednostZatamnjenja;
    
    timeOfAnimationFadeIn += Time.deltaTime;
    // Example: start 1, end 0.3 and a timer of 0.125 s give 1 - 0.7 * 0.125 / 0.25 = 0.65; from
    // 0.25 s on the value stays at 0.3.
    rezultat = pocetna - (pocetna - krajnja) * (timeOfAnimationFadeIn) / 0.25f;
    if (rezultat < krajnja) {
      rezultat = krajnja;
    }
    if (rezultat < 0f) {
      rezultat = 0f;
    }
    rezultat2 = rezultat;
    if (timeOfAnimationFadeIn > 0.25f) {
      returnType = true;
    }
    pozadina.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    podlogaZaHint.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    hintHint.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    zoomIn.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    zoomInSkrivenaLokacija.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    backToMainMenu.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    score.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    time.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    portDoSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    krugZaVaranjePortaSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    skrivenaPozadina.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    okvirSkrivenePozadine.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    for (int i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++) {
      zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    }
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
      predmeti[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
      // Circles are faded only with the cheat on, and only for items whose search flag is 1 and
      // found flag is 0. Both flags are indexed by item directly here, not through
      // nizIndexaDaLiSeTraziDatiPredmet, and circles that fail the test keep their current colour.
      if (isCheatOn == true) {
        if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0) {
          krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
        }
      }
    }
    images = slikaZaHint.GetComponentsInChildren<Image>();
    foreach (var image in images) {
      image.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    }
    // The hint stars get the plain fade value here, but the loop further down overwrites the same
    // renderers with alpha scaled by alphaZvezdiceZaHint, so those later values are what remain
    // after the call.
    for (int i = 0; i < 8; i++) {
      zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
      zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    }
    // Name colours follow the same flag rules as in the fade-ins, but no scale is written, so
    // names keep their current size while fading.
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++) {
if (isCheatOn == true) {
      if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) {
        ispisPredmeta[i].color = new Color(1f, 0f, 0f, rezultat2);
      }
      else {
        ispisPredmeta[i].color = new Color(1f, 1f, 1f, rezultat2);
      }
    }
    else if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1) {
        ispisPredmeta[i].color = new Color(0f, 0f, 0f, 0f);
    }
    else {
        ispisPredmeta[i].color = new Color(1f, 1f, 1f, rezultat2);
    }
    }
    textScore.color = new Color(1f, 1f, 1f, rezultat2);
    textTime.color = new Color(1f, 1f, 1f, rezultat2);
    for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++) {
      prikazPoena[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
      prikazPoenaSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    }
    // All 3000 point stars of both locations are faded, each with its alpha scaled by its own
    // ZVEZDICA_POEN_ALPHA entry: a star at 0.5 shows 0.325 when the fade value is 0.65.
    // ZVEZDICA_POEN_ALPHA must hold at least 3000 entries.
    for (int i = 0; i < 3000; i++) {
      prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2 * ZVEZDICA_POEN_ALPHA[i]);
      prikazZvezdicaPoenSkrivenaLokacija[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2 * ZVEZDICA_POEN_ALPHA[i]);
    }
    for (int i = 0; i < 8; i++) {
      float novaAlpha;
      novaAlpha = rezultat2 * alphaZvezdiceZaHint[i];
      zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, novaAlpha);
      zvezdicaZaHintSkriveneLokacije[i].GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, novaAlpha);
    }   
    zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(rezultat, rezultat, rezultat, rezultat2);
    
    return returnType;
  }
}
