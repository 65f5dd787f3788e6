/*
 * Runs the zoom-in and zoom-out animations for the main scene and the hidden location of Level06,
 * and the drag panning used while zoomed. Each animation method is called once per frame. It
 * advances the shared timer timeOfAnimationZoomIn by Time.deltaTime, caps it at 0.5 seconds,
 * derives a zoom factor between 1 and 2, and repositions and rescales items, cheat circles and
 * point labels, plus the port and its stars for the main scene. It returns true once the cap is
 * reached. PomeriElementeZbogZumiranja shifts the same cached positions and background center by
 * pointer drag or hint movement, so panning and the zoom-out methods share that state.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level06 : MonoBehaviour {
	/// <summary>
	/// Scales the main scene from 1x to 2x over 0.5 seconds of accumulated frame time. Each call
	/// recomputes positions from the base coordinate tables, not from the previous frame, so the
	/// result depends only on the timer value. Multiplying a base coordinate by the factor enlarges
	/// the layout about the local origin.
	/// </summary>
	public bool AnimirajUvecavanjeElemenata ()
	{
		bool animacijaJeZavrsena = false;
		
		// The timer is only ever increased in this code, so it has to be 0 when an animation
		// starts; if it were left at 0.5, the next animation would finish on its first call.
		timeOfAnimationZoomIn += Time.deltaTime;
		// A timer of exactly 0.5 does not count as finished; completion is reported on the first
		// call where the sum passes 0.5, and from then on the timer stays pinned there and every
		// call returns true.
		if(timeOfAnimationZoomIn > 0.5f)
		{
			timeOfAnimationZoomIn = 0.5f;
			animacijaJeZavrsena = true;
		}
		
		// Linear factor from 1 to 2: with frames of 0.2 s the timer goes 0.2, 0.4, then 0.6 capped
		// to 0.5, giving factors 1.4, 1.8 and 2.0.
		vrednostZumiranja = 1f + 1f * (timeOfAnimationZoomIn / 0.5f);
		if(vrednostZumiranja > 2f)
		{
			vrednostZumiranja = 2f;
		}
		
		// Only the first UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI entries belong to the
		// main scene; entries from that index up to UKUPAN_BROJ_PREDMETA are handled by the
		// hidden-location methods.
		for(int i = 0 ; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI ; i++)
		{
			aktuelnaPozicijaXPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = vrednostZumiranja * PREDMET_KOORDINATA_Y[i];
			
			aktuelnaPozicijaXPoen[i] = vrednostZumiranja * POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = vrednostZumiranja * POEN_KOORDINATA_Y[i];
		}
		
		// The port and its stars scale about the same origin, so they keep their place relative to
		// the items.
		aktuelnaPozicijaXPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
		
		for(int j = 0 ; j < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE ; j++)
		{
			trenutnaPozicijaXZvezdiceSkrivenePozadine[j] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[j];
			trenutnaPozicijaYZvezdiceSkrivenePozadine[j] = vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[j];
		}
		
		
		// The background only gets a new scale here; its position is left as it was.
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
		for(int i = 0 ; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI ; i++)
		{
			predmeti[i].transform.localPosition = new Vector3(
				aktuelnaPozicijaXPredmeta[i],
				aktuelnaPozicijaYPredmeta[i],
				0f);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0f);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
			// Hidden-location point labels follow the main point position, shifted right by the
			// hidden camera X offset and down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, but keep
			// the hidden location's own factor rather than this one.
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}
		portDoSkrivenePozadine.transform.localPosition = new Vector3(
			aktuelnaPozicijaXPortaDoSkrivenePozadine,
			aktuelnaPozicijaYPortaDoSkrivenePozadine,
			0f);
		portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
		
		for(int i = 0 ; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE ; i++)
		{
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(
				trenutnaPozicijaXZvezdiceSkrivenePozadine[i],
				trenutnaPozicijaYZvezdiceSkrivenePozadine[i],
				0f);
			// Each star keeps its own size ratio from scaleZvezdiceSkrivenePozadine, multiplied by
			// the current zoom.
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1f);
		}
		
		return animacijaJeZavrsena;
	}
	
	/// <summary>
	/// Reverses the main-scene zoom from 2x back to 1x over 0.5 seconds. Unlike the zoom-in, it
	/// does not rescale base coordinates. Each position is a linear blend from the enlarged
	/// (UVECAN) coordinates to the base ones with fraction t/0.5. The background center moves from
	/// pozadinaCentarXOsaUvecan/YOsaUvecan to pozadinaCentarXOsa/YOsa.
	/// </summary>
	public bool AnimirajUmanjenjeDoNormaleElemenata ()
	{
		bool animacijaJeZavrsena = false;
		
		float pozicijaXGlavneOsePozadine = 0f;
		float pozicijaYGlavneOsePozadine = 0f;
		
		timeOfAnimationZoomIn += Time.deltaTime;
		if(timeOfAnimationZoomIn > 0.5f)
		{
			timeOfAnimationZoomIn = 0.5f;
			animacijaJeZavrsena = true;
		}
		
		// Example: a timer of 0.25 gives factor 1.5 and fraction 0.5, so an item with enlarged X
		// 300 and base X 100 sits at 300 + (100 - 300) * 0.5 = 200.
		vrednostZumiranja = 2f - 1f * (timeOfAnimationZoomIn / 0.5f);
		if(vrednostZumiranja < 1f)
		{
			vrednostZumiranja = 1f;
		}
		
		for(int i = 0 ; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI ; i++)
		{
			aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
			
			aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
		}
		
		aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X) * (timeOfAnimationZoomIn / 0.5f);
		aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y + (PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y - PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y) * (timeOfAnimationZoomIn / 0.5f);
		
		for(int i = 0 ; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE ; i++)
		{
			trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + (ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] - ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
		}
		
		pozicijaXGlavneOsePozadine = pozadinaCentarXOsaUvecan + (pozadinaCentarXOsa - pozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
		pozicijaYGlavneOsePozadine = pozadinaCentarYOsaUvecan + (pozadinaCentarYOsa - pozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
		
		// On the final frame, items, point labels, port and background center are set straight to
		// their base values, so the stored values match the base tables exactly. Star positions
		// are not part of this reset and keep their blended value.
		if(animacijaJeZavrsena)
		{
			for(int i = 0 ; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI ; i++)
			{
				aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
				aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
				
				aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
				aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
			}
			
			aktuelnaPozicijaXPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
			aktuelnaPozicijaYPortaDoSkrivenePozadine = PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
			
			pozicijaXGlavneOsePozadine = pozadinaCentarXOsa;
			pozicijaYGlavneOsePozadine = pozadinaCentarYOsa;
		}
		
		pozadina.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
		// The background is placed at z 0 here, while the panning method puts it at z 1.
		pozadina.transform.localPosition = new Vector3(pozicijaXGlavneOsePozadine, pozicijaYGlavneOsePozadine, 0f);
		
		for(int i = 0 ; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI ; i++)
		{
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0f);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
		}
		portDoSkrivenePozadine.transform.localPosition = new Vector3(
			aktuelnaPozicijaXPortaDoSkrivenePozadine,
			aktuelnaPozicijaYPortaDoSkrivenePozadine,
			0f);
		portDoSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
		krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
		
		for(int i = 0 ; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE ; i++)
		{
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(
				trenutnaPozicijaXZvezdiceSkrivenePozadine[i],
				trenutnaPozicijaYZvezdiceSkrivenePozadine[i],
				0f);
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1f);
		}
		
		return animacijaJeZavrsena;
	}
	
	/// <summary>
	/// Hidden-location counterpart of the zoom-in. It uses its own factor
	/// vrednostZumiranjaSkrivenaLokacija and the index range from
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA. The port and
	/// stars are not touched, and skrivenaPozadina gets only a new scale.
	/// </summary>
	public bool AnimirajUvecavanjeElemenataSkrivenaLokacija()
	{
		bool animacijaJeZavrsena = false;
		
		timeOfAnimationZoomIn += Time.deltaTime;
		if(timeOfAnimationZoomIn > 0.5f)
		{
			timeOfAnimationZoomIn = 0.5f;
			animacijaJeZavrsena = true;
		}
		
		vrednostZumiranjaSkrivenaLokacija = 1f + 1f * (timeOfAnimationZoomIn / 0.5f);
		if(vrednostZumiranjaSkrivenaLokacija > 2f)
		{
			vrednostZumiranjaSkrivenaLokacija = 2f;
		}
		
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI ; i < UKUPAN_BROJ_PREDMETA ; i++)
		{
			aktuelnaPozicijaXPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_X[i];
			aktuelnaPozicijaYPredmeta[i] = vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_Y[i];
			
			aktuelnaPozicijaXPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_X[i];
			aktuelnaPozicijaYPoen[i] = vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_Y[i];
		}
		
		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI ; i < UKUPAN_BROJ_PREDMETA ; i++)
		{
			// Items and cheat circles of the hidden location are drawn shifted right by
			// POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU; the stored positions stay unshifted, so the
			// offset is added again each time they are placed.
			predmeti[i].transform.localPosition = new Vector3(
				aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,
				aktuelnaPozicijaYPredmeta[i],
				0f);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0f);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
			
			// For these entries the main point label keeps the main factor vrednostZumiranja and
			// no offset; only prikazPoenaSkrivenaLokacija follows the hidden zoom.
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0f);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}
		return animacijaJeZavrsena;
	}
	
	/// <summary>
	/// Hidden-location counterpart of the zoom-out. It blends items and point labels from enlarged
	/// to base coordinates and moves the skrivenaPozadina center from its enlarged to its base
	/// value. The hidden camera X offset is added when placing the background, items and cheat
	/// circles.
	/// </summary>
	public bool AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija()
	{
		bool animacijaJeZavrsena = false;
		
		float pozicijaXGlavneOsePozadine = 0f;
		float pozicijaYGlavneOsePozadine = 0f;
		
		timeOfAnimationZoomIn += Time.deltaTime;
		if(timeOfAnimationZoomIn > 0.5f)
		{
			timeOfAnimationZoomIn = 0.5f;
			animacijaJeZavrsena = true;
		}
		
		vrednostZumiranjaSkrivenaLokacija = 2f - 1f * (timeOfAnimationZoomIn / 0.5f);
		if(vrednostZumiranjaSkrivenaLokacija < 1f)
		{
			vrednostZumiranjaSkrivenaLokacija = 1f;
		}
		
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI ; i < UKUPAN_BROJ_PREDMETA ; i++)
		{
			aktuelnaPozicijaXPredmeta[i] = PREDMET_UVECAN_KOORDINATA_X[i] + (PREDMET_KOORDINATA_X[i] - PREDMET_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPredmeta[i] = PREDMET_UVECAN_KOORDINATA_Y[i] + (PREDMET_KOORDINATA_Y[i] - PREDMET_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
			
			aktuelnaPozicijaXPoen[i] = POEN_UVECAN_KOORDINATA_X[i] + (POEN_KOORDINATA_X[i] - POEN_UVECAN_KOORDINATA_X[i]) * (timeOfAnimationZoomIn / 0.5f);
			aktuelnaPozicijaYPoen[i] = POEN_UVECAN_KOORDINATA_Y[i] + (POEN_KOORDINATA_Y[i] - POEN_UVECAN_KOORDINATA_Y[i]) * (timeOfAnimationZoomIn / 0.5f);
		}
		
		pozicijaXGlavneOsePozadine = skrivenaPozadinaCentarXOsaUvecan + (skrivenaPozadinaCentarXOsa - skrivenaPozadinaCentarXOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
		pozicijaYGlavneOsePozadine = skrivenaPozadinaCentarYOsaUvecan + (skrivenaPozadinaCentarYOsa - skrivenaPozadinaCentarYOsaUvecan) * (timeOfAnimationZoomIn / 0.5f);
		
		// The final frame sets positions and the center to their exact base values, as the main
		// zoom-out does.
		if(animacijaJeZavrsena)
		{
			for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI ; i < UKUPAN_BROJ_PREDMETA ; i++)
			{
				aktuelnaPozicijaXPredmeta[i] = PREDMET_KOORDINATA_X[i];
				aktuelnaPozicijaYPredmeta[i] = PREDMET_KOORDINATA_Y[i];
				
				aktuelnaPozicijaXPoen[i] = POEN_KOORDINATA_X[i];
				aktuelnaPozicijaYPoen[i] = POEN_KOORDINATA_Y[i];
			}
			
			pozicijaXGlavneOsePozadine = skrivenaPozadinaCentarXOsa;
			pozicijaYGlavneOsePozadine = skrivenaPozadinaCentarYOsa;
		}
		
		skrivenaPozadina.transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		skrivenaPozadina.transform.localPosition = new Vector3(pozicijaXGlavneOsePozadine + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, pozicijaYGlavneOsePozadine, 0f);
		
		for(int i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI ; i < UKUPAN_BROJ_PREDMETA ; i++)
		{
			predmeti[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0f);
			predmeti[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0f);
			prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1f);
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
			prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPredmeta[i], 0f);
			krugZaVaranje[i].transform.localScale = new Vector3(vrednostZumiranjaSkrivenaLokacija, vrednostZumiranjaSkrivenaLokacija, 1f);
		}
		
		return animacijaJeZavrsena;
	}
	
	/// <summary>
	/// Pans the main scene each frame by one of two moves: the pointer's movement in world units,
	/// or, while a hint runs, an automatic move that brings the hinted target back within set
	/// limits. The move is then clamped so the background center stays inside a fixed box, and
	/// applied to every main-scene element. Only main-scene entries, the port and its stars move;
	/// hidden-location items stay where they are.
	/// </summary>
	public void PomeriElementeZbogZumiranja()
	{
		// Press and release frames set old and current positions equal, so they give no movement.
		// On a press frame GetMouseButton is also true, so the held branch below copies the fresh
		// position into the old one and reads the same point again, which still gives zero.
		if(Input.GetMouseButtonDown(0))
		{
			Vector3 pozicija = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			mousePosX = pozicija.x;
			mousePosY = pozicija.y;
			
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			Vector3 pozicija = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			mousePosX = pozicija.x;
			mousePosY = pozicija.y;
			
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
		// While the button is held, the last frame's position becomes the old one before the new
		// one is read, so the delta is the motion since the previous frame. When not held, both
		// positions are reset and the delta is zero.
		if(Input.GetMouseButton(0))
		{
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
			
			Vector3 pozicija = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			mousePosX = pozicija.x;
			mousePosY = pozicija.y;
		}
		else
		{
			Vector3 pozicija = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			mousePosX = pozicija.x;
			mousePosY = pozicija.y;
			
			oldMousePosX = mousePosX;
			oldMousePosY = mousePosY;
		}
		
		// A pointer at or below y = -384 in world units produces no pan, because old is set equal
		// to current before the delta is taken.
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
		
		// Fixed 16:9 ratio, independent of the real screen; aspectRatio * VISINA_EKRANA / 2 serves
		// as the half-width limit for the background center and the hint.
		float aspectRatio = 1920f/1080f;
		
		// While a hint runs, user drag is discarded and the deltas are chosen here instead. The X
		// limit is that half width minus 150. The Y limit is 426 when the target's Y is positive
		// and 234 otherwise.
		if(hintUToku)
		{
			deltaMousePosX = 0f;
			deltaMousePosY = 0f;
			maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = aspectRatio * VISINA_EKRANA / 2f - (150f);
			// The value 100 selects the port as the hint target; any other value indexes the item
			// position arrays directly.
			if(redniBrojPredmetaNaKojiPokazujeHint != 100)
			{
				if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0f)
				{
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426f;
				}
				else
				{
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
				}
			}
			else
			{
				if(aktuelnaPozicijaYPortaDoSkrivenePozadine > 0f)
				{
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426f;
				}
				else
				{
					maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234f;
				}
			}
			
			
			float pomerajHintaX = 0f;
			float pomerajHintaY = 0f;
			
			if(redniBrojPredmetaNaKojiPokazujeHint != 100)
			{
				// The deltas are already zero here, so these are simply the target's absolute
				// distances from 0 on each axis.
				pomerajHintaX = System.Math.Abs(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosX);
				pomerajHintaY = System.Math.Abs(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] + deltaMousePosY);
			}
			else
			{
				pomerajHintaX = System.Math.Abs(aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX);
				pomerajHintaY = System.Math.Abs(aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY);
			}
			
			
			// A target past the limit makes the scene move toward it. A target on the positive
			// side moves by -1000 * deltaTime, and one on the negative side by
			// MAX_POMERAJ_JURENJA_HINTA * deltaTime. At a deltaTime of about 0.0167 the
			// positive-side step is about 16.7 units per frame. The step repeats each frame until
			// the distance is at or below the limit.
			if(pomerajHintaX > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
			{
				if(redniBrojPredmetaNaKojiPokazujeHint != 100)
				{
					if(aktuelnaPozicijaXPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0f)
					{
						deltaMousePosX = -(1000 * Time.deltaTime);
						
					}
					else
					{
						deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				}
				else
				{
					if(aktuelnaPozicijaXPortaDoSkrivenePozadine > 0f)
					{
						deltaMousePosX = -(1000 * Time.deltaTime);
					}
					else
					{
						deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				}
			}
			
			// Same rule on Y: a target at Y = -300 is past the 234 limit, so the scene moves up by
			// MAX_POMERAJ_JURENJA_HINTA * deltaTime each frame.
			if(pomerajHintaY > maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
			{
				if(redniBrojPredmetaNaKojiPokazujeHint != 100)
				{
					if(aktuelnaPozicijaYPredmeta[redniBrojPredmetaNaKojiPokazujeHint] > 0f)
					{
						deltaMousePosY = -(1000 * Time.deltaTime);	
					}
					else
					{
						deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				}
				else
				{
					if(aktuelnaPozicijaYPortaDoSkrivenePozadine > 0f)
					{
						deltaMousePosY = -(1000 * Time.deltaTime);
					}
					else
					{
						deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				}
			}
		}
		
		// The delta is cut so the background center lands exactly on the bound: ±half width on X,
		// ±576 on Y. Example: center Y 570 with delta 10 gives delta 6 and center 576. A center
		// already outside the box gets a delta that pulls it back onto the bound. Every element
		// below gets the same clamped delta, so all stay aligned with the background.
		if(pozadinaCentarXOsa + deltaMousePosX > (aspectRatio * VISINA_EKRANA / 2f))
		{
			deltaMousePosX = (aspectRatio * VISINA_EKRANA / 2f) - pozadinaCentarXOsa;
		}
		if(pozadinaCentarXOsa + deltaMousePosX < (-aspectRatio * VISINA_EKRANA / 2f))
		{
			deltaMousePosX = (-aspectRatio * VISINA_EKRANA / 2f) - pozadinaCentarXOsa;
		}
		if(pozadinaCentarYOsa + deltaMousePosY > (576f))
		{
			deltaMousePosY = (576f) - pozadinaCentarYOsa;
		}
		if(pozadinaCentarYOsa + deltaMousePosY < (-576f))
		{
			deltaMousePosY = (-576f) - pozadinaCentarYOsa;
		}
		
		// pozadinaCentarXOsa/YOsa is also the end point of the main zoom-out blend, so panning
		// changes where that animation places the background when it finishes.
		pozadinaCentarXOsa = pozadinaCentarXOsa + deltaMousePosX;
		pozadinaCentarYOsa = pozadinaCentarYOsa + deltaMousePosY;
		
		// Port, stars, items and point labels are shifted incrementally from their current values,
		// unlike the zoom-in, which recomputes them from the base tables.
		aktuelnaPozicijaXPortaDoSkrivenePozadine = aktuelnaPozicijaXPortaDoSkrivenePozadine + deltaMousePosX;
		aktuelnaPozicijaYPortaDoSkrivenePozadine = aktuelnaPozicijaYPortaDoSkrivenePozadine + deltaMousePosY;
		
		for(int i = 0 ; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE ; i++)
		{
			trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = trenutnaPozicijaXZvezdiceSkrivenePozadine[i] + deltaMousePosX;
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = trenutnaPozicijaYZvezdiceSkrivenePozadine[i] + deltaMousePosY;
		}
		
		for(int i = 0 ; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI ; i++)
		{
			aktuelnaPozicijaXPredmeta[i] = aktuelnaPozicijaXPredmeta[i] + deltaMousePosX;
			aktuelnaPozicijaYPredmeta[i] = aktuelnaPozicijaYPredmeta[i] + deltaMousePosY;
			
			aktuelnaPozicijaXPoen[i] = aktuelnaPozicijaXPoen[i] + deltaMousePosX;
			aktuelnaPozicijaYPoen[i] = aktuelnaPozicijaYPoen[i] + deltaMousePosY;
		}
		
		pozadina.transform.localPosition = new Vector3(
			pozadinaCentarXOsa,
			pozadinaCentarYOsa,
			1f);
		for(int i = 0 ; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI ; i++)
		{
			predmeti[i].transform.localPosition = new Vector3(
				aktuelnaPozicijaXPredmeta[i],
				aktuelnaPozicijaYPredmeta[i],
				0f);
			krugZaVaranje[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPredmeta[i], aktuelnaPozicijaYPredmeta[i], 0f);
			prikazPoena[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i], aktuelnaPozicijaYPoen[i], 0f);
			// Hidden-location point labels of main-scene entries move along, keeping the same
			// offset from the main point position that the zoom methods use.
			prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0f);
		}
		portDoSkrivenePozadine.transform.localPosition = new Vector3(
			aktuelnaPozicijaXPortaDoSkrivenePozadine,
			aktuelnaPozicijaYPortaDoSkrivenePozadine,
			0f);
		krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(aktuelnaPozicijaXPortaDoSkrivenePozadine, aktuelnaPozicijaYPortaDoSkrivenePozadine, 0f);
		
		for(int i = 0 ; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE ; i++)
		{
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(
				trenutnaPozicijaXZvezdiceSkrivenePozadine[i],
				trenutnaPozicijaYZvezdiceSkrivenePozadine[i],
				0f);
			
			// Star scale is reapplied from the current zoom and each star's ratio; the other
			// elements here only get new positions, not new scales.
			zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i], 1f);
		}
	}
}
