/*
 * Zooms and pans a level's scene. Four timed animations scale either the main scene or the hidden
 * location between 1x and 2x over 0.5 s, and a per-frame routine pans the main scene by mouse drag
 * or by hint auto-scroll. All four animations advance the shared timeOfAnimationZoomIn by
 * Time.deltaTime and clamp it at 0.5, but none of them resets it, so each new animation continues
 * from the value left there. Each method first writes the shared position arrays
 * (aktuelnaPozicija..., trenutnaPozicija...) and then copies them onto transforms. Main-scene
 * items use indices below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI, and hidden-location
 * items use the rest up to UKUPAN_BROJ_PREDMETA.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Level14 : MonoBehaviour {

	/// <summary>
	/// Zooms the main scene in by mapping the shared timer linearly onto a zoom of 1 to 2 and
	/// multiplying every base coordinate by it, so zooming happens about the local origin. For
	/// example, a timer of 0.25 gives a zoom of 1.5, and an item with base X 100 lands at 150.
	/// Returns true from the frame the timer reaches 0.5, and later calls keep returning true with
	/// the 2x pose.
	/// </summary>
	public bool AnimirajUvecavanjeElemenata()
	{
		bool animacijaJeZavrsena = false;
		timeOfAnimationZoomIn += Time.deltaTime;
		// Clamping to exactly 0.5 makes the last frame land on zoom 2 even when frame time
		// overshoots, and this branch is the only place completion is reported.
		if (timeOfAnimationZoomIn > (0.5f))
		{
			timeOfAnimationZoomIn = 0.5f;
			animacijaJeZavrsena = true;
		}
		
		vrednostZumiranja = 1.0f + 1.0f*(timeOfAnimationZoomIn/0.5f);

		if (vrednostZumiranja > 2.0f)
		{
			vrednostZumiranja = 2.0f;
		}

		// Positions are rebuilt from the fixed base coordinates rather than added to, so any pan
		// offset already held in the current arrays is discarded here.
		for (int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++)
		{
			aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja*PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja*PREDMET_KOORDINATA_Y[i];

			aktuelnaPozicijaXPoen[i] = vrednostZumiranja*POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = vrednostZumiranja*POEN_KOORDINATA_Y[i];
		}

		aktuelnaPozicijaXPortaDoSkrivenePozadine = vrednostZumiranja*PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = vrednostZumiranja*PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;

		for (int i=0;i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;i++)
		{
			trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = vrednostZumiranja*ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i];
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = vrednostZumiranja*ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i];
		}

		// Only the background's scale changes in this method; its position stays wherever it was.
		pozadina.transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		
		for (int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++)
		{
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i],aktuelnaPozicijaYPoen[i],0);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);

			// Hidden-location point labels for main-scene indices follow the main points, shifted
			// right by the hidden-camera X offset and down by
			// KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, but they take the hidden zoom rather than the
			// main one.
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE ,0);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1);
		}

		portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine,aktuelnaPozicijaYPortaDoSkrivenePozadine,0);
		portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine,aktuelnaPozicijaYPortaDoSkrivenePozadine,0);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);

		for (int i=0;i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;i++)
		{
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i],trenutnaPozicijaYZvezdiceSkrivenePozadine[i],0);
			// Each star keeps its own scale factor multiplied by the zoom, so a star with factor
			// 0.5 is drawn at 0.75 when the zoom is 1.5.
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdiceSkrivenePozadine[i],vrednostZumiranja*scaleZvezdiceSkrivenePozadine[i],1);
		}

		return animacijaJeZavrsena;
	}

	/// <summary>
	/// Zooms the main scene out from 2 back to 1 on the same 0.5 s timer. Positions are not scaled
	/// from base coordinates; instead they are interpolated linearly from the _UVECAN coordinate
	/// sets at timer 0 to the base sets at timer 0.5. The background center likewise moves from
	/// pozadinaCentarXOsaUvecan/YOsaUvecan to pozadinaCentarXOsa/YOsa.
	/// </summary>
	public bool AnimirajUmanjenjeDoNormaleElemenata()
	{
		bool animacijaJeZavrsena = false;
		float trenutnaPozicijaXPozadine = 0;
		float trenutnaPozicijaYPozadine = 0;

		timeOfAnimationZoomIn += Time.deltaTime;
		if (timeOfAnimationZoomIn > (0.5f))
		{
			timeOfAnimationZoomIn = 0.5f;
			animacijaJeZavrsena = true;
		}
		
		vrednostZumiranja = 2.0f - 1.0f*(timeOfAnimationZoomIn/0.5f);

		if (vrednostZumiranja < 1.0f)
		{
			vrednostZumiranja = 1.0f;
		}

		for (int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++)
		{
			// Interpolation example: with UVECAN X 300, base X 100 and a timer of 0.25, the
			// fraction is 0.5, giving 300 + (100 - 300) * 0.5 = 200.
			aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i])*(timeOfAnimationZoomIn/0.5f);
			aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i])*(timeOfAnimationZoomIn/0.5f);

			aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i])*(timeOfAnimationZoomIn/0.5f);
			aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i])*(timeOfAnimationZoomIn/0.5f);
		}

		aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X)*(timeOfAnimationZoomIn/0.5f);
		aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y)*(timeOfAnimationZoomIn/0.5f);

		for (int i=0;i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;i++)
		{
			trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i])*(timeOfAnimationZoomIn/0.5f);
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i])*(timeOfAnimationZoomIn/0.5f);
		}

		trenutnaPozicijaXPozadine = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa-pozadinaCentarXOsaUvecan)*(timeOfAnimationZoomIn/0.5f);
		trenutnaPozicijaYPozadine = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa-pozadinaCentarYOsaUvecan)*(timeOfAnimationZoomIn/0.5f);

		// On the final frame the interpolated values are replaced by the exact targets, so
		// rounding in a + (b - a) * 1 cannot leave items or the background slightly off. Stars are
		// not reassigned here and keep their interpolated value.
		if (animacijaJeZavrsena)
		{
			for (int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++)
			{
				aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
				aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];

				aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
				aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
			}

			aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
			aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
			trenutnaPozicijaXPozadine = pozadinaCentarXOsa;
			trenutnaPozicijaYPozadine = pozadinaCentarYOsa;
		}

		pozadina.transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		// Unlike zoom-in, this method also sets the background's position, moving it back toward
		// pozadinaCentarXOsa/YOsa.
		pozadina.transform.localPosition = new Vector3(trenutnaPozicijaXPozadine,trenutnaPozicijaYPozadine,0);
		
		for (int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++)
		{
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i],aktuelnaPozicijaYPoen[i],0);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);

			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE ,0);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1);

			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
			
		}
		portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine,aktuelnaPozicijaYPortaDoSkrivenePozadine,0);
		portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine,aktuelnaPozicijaYPortaDoSkrivenePozadine,0);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);

		for (int i=0;i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;i++)
		{
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i],trenutnaPozicijaYZvezdiceSkrivenePozadine[i],0);
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdiceSkrivenePozadine[i],vrednostZumiranja*scaleZvezdiceSkrivenePozadine[i],1);
		}

		return animacijaJeZavrsena;
	}

	/// <summary>
	/// Zooms the hidden location in with the same 1-to-2 ramp as the main zoom-in, but stores the
	/// result in vrednostZumiranjaSkrivenaLokacija and applies it only to indices from the
	/// main-scene count up to UKUPAN_BROJ_PREDMETA. It advances the same timeOfAnimationZoomIn as
	/// the main-scene animations, so interleaving them would drive one timer for both.
	/// </summary>
	public bool AnimirajUvecavanjeElemenataSkrivenaLokacija()
	{
		bool animacijaJeZavrsena = false;
		timeOfAnimationZoomIn += Time.deltaTime;
		if (timeOfAnimationZoomIn > (0.5f))
		{
			timeOfAnimationZoomIn = 0.5f;
			animacijaJeZavrsena = true;
		}
		
		vrednostZumiranjaSkrivenaLokacija = 1.0f + 1.0f*(timeOfAnimationZoomIn/0.5f);

		if (vrednostZumiranjaSkrivenaLokacija > 2.0f)
		{
			vrednostZumiranjaSkrivenaLokacija = 2.0f;
		}

		// Hidden items follow the main-scene items in the shared arrays; if the two counts are
		// equal, these loops do nothing.
		for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			aktuelnaPozicijaXPredmeta[i] = vrednostZumiranjaSkrivenaLokacija*PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = vrednostZumiranjaSkrivenaLokacija*PREDMET_KOORDINATA_Y[i];

			aktuelnaPozicijaXPoen[i] = vrednostZumiranjaSkrivenaLokacija*POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = vrednostZumiranjaSkrivenaLokacija*POEN_KOORDINATA_Y[i];
		}
		
		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1);
		
		for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			// Stored positions stay in hidden-scene coordinates, and the camera X offset is added
			// only when writing the transform, so the arrays can be scaled and interpolated
			// without it.
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,aktuelnaPozicijaYPredmeta[i],0);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,aktuelnaPozicijaYPredmeta[i],0);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1);
			// Main point labels for hidden items use the main zoom and no camera offset. Their
			// hidden-location counterparts below use the hidden zoom and the offset.
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i],aktuelnaPozicijaYPoen[i],0);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);

			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE ,0);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1);
		}

		return animacijaJeZavrsena;
	}

	/// <summary>
	/// Zooms the hidden location out from 2 to 1. Hidden items and points are interpolated from
	/// their _UVECAN coordinates to their base coordinates, and the hidden background moves from
	/// skrivenaPozadinaCentarXOsaUvecan/YOsaUvecan to skrivenaPozadinaCentarXOsa/YOsa. On the final
	/// frame everything snaps to the exact targets.
	/// </summary>
	public bool AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija()
	{
		bool animacijaJeZavrsena = false;
		float trenutnaPozicijaXSkrivenePozadine = 0.0f;
		float trenutnaPozicijaYSkrivenePozadine = 0.0f;

		timeOfAnimationZoomIn += Time.deltaTime;
		if (timeOfAnimationZoomIn > 0.5f)
		{
			timeOfAnimationZoomIn = 0.5f;
			animacijaJeZavrsena = true;
		}
		
		vrednostZumiranjaSkrivenaLokacija = 2.0f - 1.0f*(timeOfAnimationZoomIn/0.5f);

		if (vrednostZumiranjaSkrivenaLokacija < 1.0f)
		{
			vrednostZumiranjaSkrivenaLokacija = 1.0f;
		}

		for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i])*(timeOfAnimationZoomIn/0.5f);
			aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i])*(timeOfAnimationZoomIn/0.5f);

			aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i])*(timeOfAnimationZoomIn/0.5f);
			aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i])*(timeOfAnimationZoomIn/0.5f);
		}
		
		trenutnaPozicijaXSkrivenePozadine = skrivenaPozadinaCentarXOsaUvecan + (skrivenaPozadinaCentarXOsa-skrivenaPozadinaCentarXOsaUvecan)*(timeOfAnimationZoomIn/0.5f);
		trenutnaPozicijaYSkrivenePozadine = skrivenaPozadinaCentarYOsaUvecan + (skrivenaPozadinaCentarYOsa-skrivenaPozadinaCentarYOsaUvecan)*(timeOfAnimationZoomIn/0.5f);
		
		if (animacijaJeZavrsena)
		{
			for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++)
			{
				aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
				aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];

				aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
				aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
			}
			trenutnaPozicijaXSkrivenePozadine = skrivenaPozadinaCentarXOsa;
			trenutnaPozicijaYSkrivenePozadine = skrivenaPozadinaCentarYOsa;
		}

		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1);
		// The hidden background's X gets the same camera offset as the hidden items, which keeps
		// the background and items aligned.
		skrivenaPozadina.transform.localPosition = new Vector3(trenutnaPozicijaXSkrivenePozadine + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,trenutnaPozicijaYSkrivenePozadine,0);
		
		for (int i=UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i<UKUPAN_BROJ_PREDMETA;i++)
		{
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,aktuelnaPozicijaYPredmeta[i],0);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1);
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i],aktuelnaPozicijaYPoen[i],0);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja,vrednostZumiranja,1);

			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE ,0);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1);

			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,aktuelnaPozicijaYPredmeta[i],0);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija,vrednostZumiranjaSkrivenaLokacija,1);
		}
		
		return animacijaJeZavrsena;
	}
	
	/// <summary>
	/// Pans the main scene by the mouse's world-space movement since the previous frame, or, during
	/// a hint, auto-scrolls toward the hinted object. The movement is clamped so the background
	/// center stays within half a screen width horizontally and 576 units vertically, then applied
	/// to every main-scene element. The delta is a difference between consecutive calls, so this
	/// must run once per frame.
	/// </summary>
	public void PomeriElementeZbogZumiranja()
	{
		Vector3 mousePositionInWorld;

		// On press and on release the old position is set equal to the current one, so the first
		// and last frames of a drag produce zero movement instead of a jump from a stale position.
		if (Input.GetMouseButtonDown(0))
		{
			mousePositionInWorld = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = mousePositionInWorld.x;
			mousePosY = mousePositionInWorld.y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		if (Input.GetMouseButtonUp(0))
		{
			mousePositionInWorld = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = mousePositionInWorld.x;
			mousePosY = mousePositionInWorld.y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
		// While the button is held, the previous reading becomes the old position and a fresh
		// reading the new one, so the delta is this frame's drag distance. When the button is not
		// held, both are the same and the delta is zero.
		if (Input.GetMouseButton(0))
		{
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			mousePositionInWorld = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			mousePosX = mousePositionInWorld.x;
			mousePosY = mousePositionInWorld.y;


		}
		else
		{
			mousePositionInWorld = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePosX = mousePositionInWorld.x;
			mousePosY = mousePositionInWorld.y;
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}

		// With the pointer at or below world y = -384 there is no pan, even while dragging.
		if (mousePosY > -384)
		{
			deltaMousePosX = mousePosX-oldMousePosX;
			deltaMousePosY = mousePosY-oldMousePosY;
		}
		else
		{
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			deltaMousePosX = mousePosX-oldMousePosX;
			deltaMousePosY = mousePosY-oldMousePosY;
		}

		// Multiplying the 16/9 aspect ratio by VISINA_EKRANA gives the screen width, so
		// sirinaEkrana*VISINA_EKRANA/2 is half the width, for example 960 for a height of 1080.
		float sirinaEkrana = 16.0f/9.0f;

		// During a hint the player's drag is discarded, and the scene moves only when the hinted
		// object lies outside a margin around the center.
		if (hintUToku == true)
		{
			deltaMousePosX = 0;
			deltaMousePosY = 0;

			// The horizontal margin is half the screen width minus 150, for example 810 for a
			// height of 1080.
			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = sirinaEkrana*VISINA_EKRANA/2 - 150;
			
			// Index 100 selects the port to the hidden background as the hint target instead of an
			// entry in the item arrays.
			if (redniBrojPredmetaNaKojiPokazujeHint != 100)
			{
				if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
				{
					// The vertical margin is asymmetric: 426 when the target is above center and
					// 234 when it is at or below it.
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426;
				}
				else
				{
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234;
				}
			}
			else
			{
				if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0.0f)
				{
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426;
				}
				else
				{
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234;
				}
			}

			float trenutnaXPozicijaPredmeta;
			float trenutnaYPozicijaPredmeta;

			if (redniBrojPredmetaNaKojiPokazujeHint != 100)
			{
				// The delta is zero at this point, so these are just the target's absolute
				// distances from the center on each axis.
				trenutnaXPozicijaPredmeta = Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
				trenutnaYPozicijaPredmeta = Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
			}
			else
			{
				trenutnaXPozicijaPredmeta = Math.Abs(aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX);
				trenutnaYPozicijaPredmeta = Math.Abs(aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY);
			}

			// When the target is past the margin, the scene is moved to bring the target back
			// toward the center. A target on the positive side shifts everything by -1000 units
			// per second, and one on the negative side by MAX_POMERAJ_JURENJA_HINTA per second. At
			// a frame time of 0.02, the first is -20 units this frame.
			if (trenutnaXPozicijaPredmeta > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
			{
				if (redniBrojPredmetaNaKojiPokazujeHint != 100)
				{
					if (aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
					{
						deltaMousePosX = -1000*Time.deltaTime;
					}
					else
					{
						deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA*Time.deltaTime;
					}
				}
				else
				{
					if (aktuelnaPozicijaXPortaDoSkrivenePozadine > 0.0f)
					{
						deltaMousePosX = -1000*Time.deltaTime;
					}
					else
					{
						deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA*Time.deltaTime;
					}
				}
			}
			
			if (trenutnaYPozicijaPredmeta > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
			{
				if (redniBrojPredmetaNaKojiPokazujeHint != 100)
				{
					if (aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
					{
						deltaMousePosY = -1000*Time.deltaTime;
					}
					else
					{
						deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA*Time.deltaTime;
					}
				}
				else
				{
					if (aktuelnaPozicijaYPortaDoSkrivenePozadine > 0.0f)
					{
						deltaMousePosY = -1000*Time.deltaTime;
					}
					else
					{
						deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA*Time.deltaTime;
					}
				}
			}
		}
		
		// Each bound trims the delta so the background center lands exactly on the limit. For
		// example, with a limit of 960, a center at 900 and a delta of 100, the total of 1000
		// exceeds the limit and the delta becomes 60. Hint scrolling is clamped the same way.
		if (pozadinaCentarXOsa + deltaMousePosX > sirinaEkrana*VISINA_EKRANA/2)
		{
			deltaMousePosX = sirinaEkrana*VISINA_EKRANA/2 - pozadinaCentarXOsa;
		}
		
		if (pozadinaCentarXOsa + deltaMousePosX < -sirinaEkrana*VISINA_EKRANA/2)
		{
			deltaMousePosX = -sirinaEkrana*VISINA_EKRANA/2 - pozadinaCentarXOsa;
		}
		
		// The vertical limit is fixed at ±576 and does not depend on VISINA_EKRANA.
		if (pozadinaCentarYOsa + deltaMousePosY > 576)
		{
			deltaMousePosY = 576 - pozadinaCentarYOsa;
		}
		
		if (pozadinaCentarYOsa + deltaMousePosY < -576)
		{
			deltaMousePosY = -576 - pozadinaCentarYOsa;
		}
		
		// The same trimmed delta is added to the background and to every main-scene position, so
		// each keeps its offset to the background. Hidden-location items beyond the main-scene
		// count are not moved.
		pozadinaCentarXOsa += deltaMousePosX;
		pozadinaCentarYOsa += deltaMousePosY;

		aktuelnaPozicijaXPortaDoSkrivenePozadine += deltaMousePosX;
		aktuelnaPozicijaYPortaDoSkrivenePozadine += deltaMousePosY;

		for (int i=0;i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;i++)
		{
			trenutnaPozicijaXZvezdiceSkrivenePozadine[i] += deltaMousePosX;
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i] += deltaMousePosY;
		}

		for (int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++)
		{
			aktuelnaPozicijaXPredmeta[i] += deltaMousePosX;
			aktuelnaPozicijaYPredmeta[i] += deltaMousePosY;

			aktuelnaPozicijaXPoen[i] += deltaMousePosX;
			aktuelnaPozicijaYPoen[i] += deltaMousePosY;
		}
		
		// The background is written at z = 1, while the items, points and port are written at z =
		// 0.
		pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsa,pozadinaCentarYOsa,1);
		
		for (int i=0;i<UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI;i++)
		{
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i],aktuelnaPozicijaYPredmeta[i],0);
			
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i],aktuelnaPozicijaYPoen[i],0);

			// Hidden-location labels for main-scene items are repositioned from the panned points
			// but keep their existing scale.
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE ,0);
		}

		portDoSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine,aktuelnaPozicijaYPortaDoSkrivenePozadine,0);
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine,aktuelnaPozicijaYPortaDoSkrivenePozadine,0);

		for (int i=0;i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;i++)
		{
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i],trenutnaPozicijaYZvezdiceSkrivenePozadine[i],0);
			// Star scale is rewritten every frame with the current zoom, even though panning does
			// not change it.
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja*scaleZvezdiceSkrivenePozadine[i],vrednostZumiranja*scaleZvezdiceSkrivenePozadine[i],1);
		}
	}
}
