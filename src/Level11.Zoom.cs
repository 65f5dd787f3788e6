/*
 * Animates a half-second zoom of the scene between scale 1 and 2, and pans the zoomed scene by
 * mouse drag. Four animation methods each run once per frame: they add Time.deltaTime to the
 * shared timer timeOfAnimationZoomIn, clamp it at 0.5, and return true once it gets there, so a
 * caller keeps calling one until it returns true. The main-picture methods cover item indices
 * below UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI. The hidden-location methods cover the
 * indices from there up to UKUPAN_BROJ_PREDMETA and shift them by
 * POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU. Zooming in multiplies base coordinates by the zoom
 * factor, while zooming out moves from the stored *_UVECAN_ coordinates back to the base ones.
 * PomeriElementeZbogZumiranja then moves the background, items, port and stars by the same clamped
 * per-frame delta.
 */
using UnityEngine;

public partial class Level11 : MonoBehaviour
{
	/// <summary>
	/// One frame of the main-picture zoom-in. The factor rises linearly from 1 to 2 over 0.5 s: at
	/// timer 0.25 it is 1 + 0.25/0.5 = 1.5. Every position is its base coordinate times that
	/// factor, so the zoom is centred on the local origin. Any pan offset added earlier by
	/// PomeriElementeZbogZumiranja is overwritten. The background only gets its scale here; its
	/// position is left as it is.
	/// </summary>
	public bool AnimirajUvecavanjeElemenata()
	{
		bool animacijaJeZavrsena = false;
		
		// The timer is shared by all four animations and each call adds deltaTime, so calling two
		// of them in one frame would advance it twice. Nothing in these methods sets it back to 0.
		// Whatever value the last animation left is where this one starts: a timer left at 0.5
		// makes the first call return true at full scale.
		this.timeOfAnimationZoomIn += Time.deltaTime;
		
		// 0.5f je trajanje animacije zoom-a, zbog toga nema else-a u slucaju da je vreme animacije proslo.
		if(this.timeOfAnimationZoomIn > 0.5f)
		{
			// Clamping makes the last frame land exactly on the end state even when deltaTime
			// overshoots, e.g. 0.48 + 0.04 = 0.52 becomes 0.5, so the factor is exactly 2.
			this.timeOfAnimationZoomIn = 0.5f;
			// True is returned on the frame of the clamp and on every later call until the timer
			// is lowered again.
			animacijaJeZavrsena = true;
		}
		
		// Izracunavanja vezana za pomeranje *****************
		// Izracunavanje trenutne pozicije slike pozadine
		this.vrednostZumiranja = 1.0f + 1.0f * (this.timeOfAnimationZoomIn / 0.5f);
		
		// Keeps the factor at most 2 as a second guard next to the timer clamp.
		if(this.vrednostZumiranja > 2.0f)
		{
			this.vrednostZumiranja = 2.0f;
		}
		
		// Izracunavanje trenutne pozicije svih predmeta
		for(short i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			// Example: an item with base coordinates (100, -40) is drawn at (150, -60) when the
			// factor is 1.5.
			this.aktuelnaPozicijaXPredmeta[i] = this.vrednostZumiranja * PREDMET_KOORDINATA_X[i];
			this.aktuelnaPozicijaYPredmeta[i] = this.vrednostZumiranja * PREDMET_KOORDINATA_Y[i];
			
			// Score labels have their own base coordinates, POEN_*, and are scaled the same way,
			// so they keep their offset from the item in proportion.
			this.aktuelnaPozicijaXPoen[i] = this.vrednostZumiranja * POEN_KOORDINATA_X[i];
			this.aktuelnaPozicijaYPoen[i] = this.vrednostZumiranja * POEN_KOORDINATA_Y[i];
		}		
		
		// Izracunavanje trenutne pozicije Porta do skrivene pozadine
		this.aktuelnaPozicijaXPortaDoSkrivenePozadine = this.vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
		// The port and its stars use the same formula, so they stay in place relative to the
		// enlarged background.
		this.aktuelnaPozicijaYPortaDoSkrivenePozadine = this.vrednostZumiranja * PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;	
		
		// Izracunavanje trenutne pozicije svih zvezdica za Port do skrivene pozadine
		for(byte i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			this.trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = this.vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i];
			this.trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = this.vrednostZumiranja * ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i];
		}
		// ************
		
		
		// Implementacija animacije ************
		// Pozadina
		this.pozadina.transform.localScale = new Vector3(this.vrednostZumiranja, this.vrednostZumiranja, 1.0f);
		
		// Svi predmeti
		for(short i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			// The item and its cheat circle share one position and scale, so the circle stays over
			// the item throughout the zoom.
			this.predmeti[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPredmeta[i], this.aktuelnaPozicijaYPredmeta[i], 0.0f);
			this.predmeti[i].transform.localScale = new Vector3(this.vrednostZumiranja, this.vrednostZumiranja, 1.0f);
			
			this.krugZaVaranje[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPredmeta[i], this.aktuelnaPozicijaYPredmeta[i], 0.0f);
			this.krugZaVaranje[i].transform.localScale = new Vector3(this.vrednostZumiranja, this.vrednostZumiranja, 1.0f);
			
			this.prikazPoena[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPoen[i], this.aktuelnaPozicijaYPoen[i], 0.0f);
			this.prikazPoena[i].transform.localScale = new Vector3(this.vrednostZumiranja, this.vrednostZumiranja, 1.0f);
			
			// The hidden-location score display is placed at the main score position, shifted
			// right by the hidden camera's x and down by KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE. It
			// is scaled by the hidden location's own factor, not by the main one being animated
			// here.
			this.prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, this.aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
			this.prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(this.vrednostZumiranjaSkrivenaLokacija, this.vrednostZumiranjaSkrivenaLokacija, 1.0f);
			
		}
		
		// Port do skrivene pozadine
		this.portDoSkrivenePozadine.transform.localPosition = new Vector3(this.aktuelnaPozicijaXPortaDoSkrivenePozadine, this.aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
		this.portDoSkrivenePozadine.transform.localScale = new Vector3(this.vrednostZumiranja, this.vrednostZumiranja, 1.0f);
		
		// Krug za varanje za Port do skrivene pozadine
		this.krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(this.aktuelnaPozicijaXPortaDoSkrivenePozadine, this.aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
		this.krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(this.vrednostZumiranja, this.vrednostZumiranja, 1.0f);
		
		// Zvezdice za Port do skrivene pozadine
		for(byte i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			this.zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(this.trenutnaPozicijaXZvezdiceSkrivenePozadine[i], this.trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0.0f);
			// Each star's own scale is multiplied by the zoom factor, so stars keep their relative
			// sizes: a star with scale 0.6 is drawn at 1.2 when the factor is 2.
			this.zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(this.vrednostZumiranja * this.scaleZvezdiceSkrivenePozadine[i], this.vrednostZumiranja * this.scaleZvezdiceSkrivenePozadine[i], 1.0f);
		}
		// *****************
		
		return animacijaJeZavrsena;
	
	}
	
	
	
	
	
	
	
	/// <summary>
	/// One frame of the main-picture zoom-out. The factor falls linearly from 2 to 1: at timer 0.25
	/// it is 2 - 0.5 = 1.5. Positions are not base times factor. Each one is linearly interpolated
	/// from its *_UVECAN_ value to its base value, and the background centre goes from
	/// pozadinaCentar*Uvecan to pozadinaCentar*Osa. Those zoomed start values must already hold the
	/// panned, zoomed layout before the first call, because nothing here writes them.
	/// </summary>
	public bool AnimirajUmanjenjeDoNormaleElemenata()
	{
		bool animacijaJeZavrsena = false;
		
		// These are locals, so pozadinaCentarXOsa and pozadinaCentarYOsa stay unchanged as the
		// interpolation target during the animation.
		float pozadinaCentarXOsaPomocna = 0.0f;
		float pozadinaCentarYOsaPomocna = 0.0f;
		
		this.timeOfAnimationZoomIn += Time.deltaTime;
		
		// 0.5f je trajanje animacije zoom-a, zbog toga nema else-a u slucaju da je vreme animacije proslo.
		if(this.timeOfAnimationZoomIn > 0.5f)
		{
			this.timeOfAnimationZoomIn = 0.5f;
			animacijaJeZavrsena = true;
		}
		
		// Izracunavanja vezana za pomeranje *****************
		// Izracunavanje trenutne pozicije slike pozadine
		this.vrednostZumiranja = 2.0f - 1.0f * (this.timeOfAnimationZoomIn / 0.5f);
		
		// Keeps the factor from dropping below the normal scale of 1.
		if(this.vrednostZumiranja < 1.0f)
		{
			this.vrednostZumiranja = 1.0f;
		}
		
		// Predmeti.
		for(short i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			// Linear interpolation with fraction timer/0.5. Example: zoomed X 300, base X 120,
			// timer 0.25 gives 300 + (120 - 300) * 0.5 = 210.
			this.aktuelnaPozicijaXPredmeta[i] = this.PREDMET_UVECAN_KOORDINATA_X[i] + (this.PREDMET_KOORDINATA_X[i] - this.PREDMET_UVECAN_KOORDINATA_X[i]) * (this.timeOfAnimationZoomIn / 0.5f);
			this.aktuelnaPozicijaYPredmeta[i] = this.PREDMET_UVECAN_KOORDINATA_Y[i] + (this.PREDMET_KOORDINATA_Y[i] - this.PREDMET_UVECAN_KOORDINATA_Y[i]) * (this.timeOfAnimationZoomIn / 0.5f);
			
			this.aktuelnaPozicijaXPoen[i] = this.POEN_UVECAN_KOORDINATA_X[i] + (this.POEN_KOORDINATA_X[i] - this.POEN_UVECAN_KOORDINATA_X[i]) * (this.timeOfAnimationZoomIn / 0.5f);
			this.aktuelnaPozicijaYPoen[i] = this.POEN_UVECAN_KOORDINATA_Y[i] + (this.POEN_KOORDINATA_Y[i] - this.POEN_UVECAN_KOORDINATA_Y[i]) * (this.timeOfAnimationZoomIn / 0.5f);
		}
		
		
		// Port do skrivene pozadine.
		this.aktuelnaPozicijaXPortaDoSkrivenePozadine = this.PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X + (this.PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X - this.PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X) * (this.timeOfAnimationZoomIn / 0.5f);
		this.aktuelnaPozicijaYPortaDoSkrivenePozadine = this.PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y + (this.PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y - this.PORT_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y) * (this.timeOfAnimationZoomIn / 0.5f);		
		
		
		// Zvezdice za port do skrivene pozadine.
		for(byte i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			// The stars are interpolated the same way, from their zoomed coordinates to their base
			// ones.
			this.trenutnaPozicijaXZvezdiceSkrivenePozadine[i] = this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i] + (this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i] - this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]) * (this.timeOfAnimationZoomIn / 0.5f);
			this.trenutnaPozicijaYZvezdiceSkrivenePozadine[i] = this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i] + (this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i] - this.ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]) * (this.timeOfAnimationZoomIn / 0.5f);
		}		
		
		// The background centre moves from where the pan left the zoomed view back to its normal
		// centre, in step with the items, so they stay aligned.
		pozadinaCentarXOsaPomocna = this.pozadinaCentarXOsaUvecan + (this.pozadinaCentarXOsa - this.pozadinaCentarXOsaUvecan) * (this.timeOfAnimationZoomIn / 0.5f);
		pozadinaCentarYOsaPomocna = this.pozadinaCentarYOsaUvecan + (this.pozadinaCentarYOsa - this.pozadinaCentarYOsaUvecan) * (this.timeOfAnimationZoomIn / 0.5f);
		
		// On the final frame, items, scores, port and background are set exactly to their base
		// values, so float rounding in the interpolation leaves no residue. Stars keep the value
		// the interpolation gave them at fraction 1.
		if(animacijaJeZavrsena == true)
		{
			for(short i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
			{
				this.aktuelnaPozicijaXPredmeta[i] = this.PREDMET_KOORDINATA_X[i];
				this.aktuelnaPozicijaYPredmeta[i] = this.PREDMET_KOORDINATA_Y[i];
				
				this.aktuelnaPozicijaXPoen[i] = this.POEN_KOORDINATA_X[i];
				this.aktuelnaPozicijaYPoen[i] = this.POEN_KOORDINATA_Y[i];
			}
			
			// Port do skrivene pozadine.
			this.aktuelnaPozicijaXPortaDoSkrivenePozadine = this.PORT_DO_SKRIVENE_POZADINE_KOORDINATA_X;
			this.aktuelnaPozicijaYPortaDoSkrivenePozadine = this.PORT_DO_SKRIVENE_POZADINE_KOORDINATA_Y;
			
			pozadinaCentarXOsaPomocna = this.pozadinaCentarXOsa;
			pozadinaCentarYOsaPomocna = this.pozadinaCentarYOsa;
		}
		// ************
		
		
		// Implementacija animacije ************
		// Pozadina
		this.pozadina.transform.localScale = new Vector3(this.vrednostZumiranja, this.vrednostZumiranja, 1.0f);
		// Unlike the zoom-in, this also moves the background, because the pan shifted it away from
		// its normal centre.
		this.pozadina.transform.localPosition = new Vector3(pozadinaCentarXOsaPomocna, pozadinaCentarYOsaPomocna, 0.0f);
		
		// Svi predmeti
		for(short i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			this.predmeti[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPredmeta[i], this.aktuelnaPozicijaYPredmeta[i], 0.0f);
			this.predmeti[i].transform.localScale = new Vector3(this.vrednostZumiranja, this.vrednostZumiranja, 1.0f);
			
			this.prikazPoena[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPoen[i], this.aktuelnaPozicijaYPoen[i], 0.0f);
			this.prikazPoena[i].transform.localScale = new Vector3(this.vrednostZumiranja, this.vrednostZumiranja, 1.0f);
			
			this.prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, this.aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
			this.prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(this.vrednostZumiranjaSkrivenaLokacija, this.vrednostZumiranjaSkrivenaLokacija, 1.0f);
			
			// The cheat circle follows the interpolated item position so it stays over the item.
			this.krugZaVaranje[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPredmeta[i], this.aktuelnaPozicijaYPredmeta[i], 0.0f);
			this.krugZaVaranje[i].transform.localScale = new Vector3(this.vrednostZumiranja, this.vrednostZumiranja, 1.0f);
		}
		
		// Port do skrivene pozadine
		this.portDoSkrivenePozadine.transform.localPosition = new Vector3(this.aktuelnaPozicijaXPortaDoSkrivenePozadine, this.aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
		this.portDoSkrivenePozadine.transform.localScale = new Vector3(this.vrednostZumiranja, this.vrednostZumiranja, 1.0f);
		
		// The port's cheat circle uses the port's interpolated position and the shared factor.
		this.krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(this.aktuelnaPozicijaXPortaDoSkrivenePozadine, this.aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
		this.krugZaVaranjePortaSkrivenePozadine.transform.localScale = new Vector3(this.vrednostZumiranja, this.vrednostZumiranja, 1.0f);
		
		// Zvezdice za port do skrivene pozadine.
		for(byte i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			this.zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(this.trenutnaPozicijaXZvezdiceSkrivenePozadine[i], this.trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0.0f);
			this.zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(this.vrednostZumiranja * this.scaleZvezdiceSkrivenePozadine[i], this.vrednostZumiranja * this.scaleZvezdiceSkrivenePozadine[i], 1.0f);
		}
		// *****************
		
		return animacijaJeZavrsena;
	
	}
	
	
	
	
	
	
	
	
	
	
	
	/// <summary>
	/// One frame of the zoom-in for the hidden location. It has the same timing and the factor 1 +
	/// timer/0.5 as the main zoom-in, but it writes vrednostZumiranjaSkrivenaLokacija and scales
	/// skrivenaPozadina. It only touches item indices from
	/// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI up to UKUPAN_BROJ_PREDMETA.
	/// </summary>
	public bool AnimirajUvecavanjeElemenataSkrivenaLokacija()
	{
		bool animacijaJeZavrsena = false;
		
		// This is the same shared timer as in the main animations, with the same reset and
		// double-advance caveats.
		this.timeOfAnimationZoomIn += Time.deltaTime;
		
		// 0.5f je trajanje animacije zoom-a, zbog toga nema else-a u slucaju da je vreme animacije proslo.
		if(this.timeOfAnimationZoomIn > 0.5f)
		{
			this.timeOfAnimationZoomIn = 0.5f;
			animacijaJeZavrsena = true;
		}
		
		// Izracunavanja vezana za pomeranje *****************
		// Izracunavanje trenutne pozicije slike pozadine.
		this.vrednostZumiranjaSkrivenaLokacija = 1.0f + 1.0f * (this.timeOfAnimationZoomIn / 0.5f);
		
		if(this.vrednostZumiranjaSkrivenaLokacija > 2.0f)
		{
			this.vrednostZumiranjaSkrivenaLokacija = 2.0f;
		}
		
		// Izracunavanje trenutne pozicije svih predmeta.
		for(short i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Hidden items are scaled about the origin of the hidden layout before the camera
			// shift is added below.
			this.aktuelnaPozicijaXPredmeta[i] = this.vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_X[i];
			this.aktuelnaPozicijaYPredmeta[i] = this.vrednostZumiranjaSkrivenaLokacija * PREDMET_KOORDINATA_Y[i];
			
			this.aktuelnaPozicijaXPoen[i] = this.vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_X[i];
			this.aktuelnaPozicijaYPoen[i] = this.vrednostZumiranjaSkrivenaLokacija * POEN_KOORDINATA_Y[i];
		}		
		// ************
		
		
		// Implementacija animacije ************
		// Pozadina
		this.skrivenaPozadina.transform.localScale = new Vector3(this.vrednostZumiranjaSkrivenaLokacija, this.vrednostZumiranjaSkrivenaLokacija, 1.0f);
		
		// Svi predmeti
		for(short i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// The hidden camera's x offset is added after scaling, so the shift itself is not
			// scaled. Only the scaled base coordinate grows with the zoom.
			this.predmeti[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, this.aktuelnaPozicijaYPredmeta[i], 0.0f);
			this.predmeti[i].transform.localScale = new Vector3(this.vrednostZumiranjaSkrivenaLokacija, this.vrednostZumiranjaSkrivenaLokacija, 1.0f);
			
			this.krugZaVaranje[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, this.aktuelnaPozicijaYPredmeta[i], 0.0f);
			this.krugZaVaranje[i].transform.localScale = new Vector3(this.vrednostZumiranjaSkrivenaLokacija, this.vrednostZumiranjaSkrivenaLokacija, 1.0f);
			
			// The plain score display of a hidden item uses its unshifted score coordinates and
			// the main factor vrednostZumiranja, not the hidden one.
			this.prikazPoena[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPoen[i], this.aktuelnaPozicijaYPoen[i], 0.0f);
			this.prikazPoena[i].transform.localScale = new Vector3(this.vrednostZumiranja, this.vrednostZumiranja, 1.0f);
			
			// The hidden-location score display gets the same x shift and downward offset as in
			// the main methods, and is scaled by the hidden factor.
			this.prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, this.aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
			this.prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(this.vrednostZumiranjaSkrivenaLokacija, this.vrednostZumiranjaSkrivenaLokacija, 1.0f);
		}
		
		// *****************
		
		return animacijaJeZavrsena;
	
	}
	
	
	
	
	
	
	
	
	
	
	
	
	
	
	
	
	/// <summary>
	/// One frame of the hidden-location zoom-out. The factor 2 - timer/0.5 is floored at 1.
	/// Positions of hidden items and the hidden background are interpolated from their *_UVECAN_
	/// values to their base values, which must be in place before the first call.
	/// </summary>
	public bool AnimirajUmanjenjeDoNormaleElemenataSkrivenaLokacija()
	{
		bool animacijaJeZavrsena = false;
		
		// These are locals, so skrivenaPozadinaCentarXOsa and skrivenaPozadinaCentarYOsa stay
		// unchanged as the target.
		float skrivenaPozadinaCentarXOsaPomocna = 0.0f;
		float skrivenaPozadinaCentarYOsaPomocna = 0.0f;
		
		this.timeOfAnimationZoomIn += Time.deltaTime;
		
		// 0.5f je trajanje animacije zoom-a, zbog toga nema else-a u slucaju da je vreme animacije proslo.
		if(this.timeOfAnimationZoomIn > 0.5f)
		{
			this.timeOfAnimationZoomIn = 0.5f;
			animacijaJeZavrsena = true;
		}
		
		// Izracunavanja vezana za pomeranje *****************
		// Izracunavanje trenutne pozicije slike pozadine
		this.vrednostZumiranjaSkrivenaLokacija = 2.0f - 1.0f * (this.timeOfAnimationZoomIn / 0.5f);
		
		if(this.vrednostZumiranjaSkrivenaLokacija < 1.0f)
		{
			this.vrednostZumiranjaSkrivenaLokacija = 1.0f;
		}

		// Predmeti.
		for(short i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			// Interpolation with fraction timer/0.5, covering only the hidden index range.
			this.aktuelnaPozicijaXPredmeta[i] = this.PREDMET_UVECAN_KOORDINATA_X[i] + (this.PREDMET_KOORDINATA_X[i] - this.PREDMET_UVECAN_KOORDINATA_X[i]) * (this.timeOfAnimationZoomIn / 0.5f);
			this.aktuelnaPozicijaYPredmeta[i] = this.PREDMET_UVECAN_KOORDINATA_Y[i] + (this.PREDMET_KOORDINATA_Y[i] - this.PREDMET_UVECAN_KOORDINATA_Y[i]) * (this.timeOfAnimationZoomIn / 0.5f);
			
			this.aktuelnaPozicijaXPoen[i] = this.POEN_UVECAN_KOORDINATA_X[i] + (this.POEN_KOORDINATA_X[i] - this.POEN_UVECAN_KOORDINATA_X[i]) * (this.timeOfAnimationZoomIn / 0.5f);
			this.aktuelnaPozicijaYPoen[i] = this.POEN_UVECAN_KOORDINATA_Y[i] + (this.POEN_KOORDINATA_Y[i] - this.POEN_UVECAN_KOORDINATA_Y[i]) * (this.timeOfAnimationZoomIn / 0.5f);
		}
		
		// The hidden background centre is interpolated from its zoomed value back to its normal
		// centre.
		skrivenaPozadinaCentarXOsaPomocna = this.skrivenaPozadinaCentarXOsaUvecan + (this.skrivenaPozadinaCentarXOsa - this.skrivenaPozadinaCentarXOsaUvecan) * (this.timeOfAnimationZoomIn / 0.5f);
		skrivenaPozadinaCentarYOsaPomocna = this.skrivenaPozadinaCentarYOsaUvecan + (this.skrivenaPozadinaCentarYOsa - this.skrivenaPozadinaCentarYOsaUvecan) * (this.timeOfAnimationZoomIn / 0.5f);
		
		// On the final frame, hidden items, scores and the background centre are set exactly to
		// their base values, so no rounding error is left over.
		if(animacijaJeZavrsena == true)
		{
			for(short i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
			{
				this.aktuelnaPozicijaXPredmeta[i] = this.PREDMET_KOORDINATA_X[i];
				this.aktuelnaPozicijaYPredmeta[i] = this.PREDMET_KOORDINATA_Y[i];
				
				this.aktuelnaPozicijaXPoen[i] = this.POEN_KOORDINATA_X[i];
				this.aktuelnaPozicijaYPoen[i] = this.POEN_KOORDINATA_Y[i];
			}
			
			skrivenaPozadinaCentarXOsaPomocna = this.skrivenaPozadinaCentarXOsa;
			skrivenaPozadinaCentarYOsaPomocna = this.skrivenaPozadinaCentarYOsa;
		}
		// ************
		
		
		// Implementacija animacije ************
		// Pozadina.
		this.skrivenaPozadina.transform.localScale = new Vector3(this.vrednostZumiranjaSkrivenaLokacija, this.vrednostZumiranjaSkrivenaLokacija, 1.0f);
		// The hidden camera's x offset is added to the background position, just as it is for the
		// hidden items, so they line up.
		this.skrivenaPozadina.transform.localPosition = new Vector3(skrivenaPozadinaCentarXOsaPomocna + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, skrivenaPozadinaCentarYOsaPomocna, 0.0f);
		
		// Svi predmeti.
		for(short i = UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i < UKUPAN_BROJ_PREDMETA; i++)
		{
			this.predmeti[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, this.aktuelnaPozicijaYPredmeta[i], 0.0f);
			this.predmeti[i].transform.localScale = new Vector3(this.vrednostZumiranjaSkrivenaLokacija, this.vrednostZumiranjaSkrivenaLokacija, 1.0f);

			this.prikazPoena[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPoen[i], this.aktuelnaPozicijaYPoen[i], 0.0f);
			this.prikazPoena[i].transform.localScale = new Vector3(this.vrednostZumiranja, this.vrednostZumiranja, 1.0f);
			
			this.prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, this.aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
			this.prikazPoenaSkrivenaLokacija[i].transform.localScale = new Vector3(this.vrednostZumiranjaSkrivenaLokacija, this.vrednostZumiranjaSkrivenaLokacija, 1.0f);
			
			this.krugZaVaranje[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPredmeta[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, this.aktuelnaPozicijaYPredmeta[i], 0.0f);
			this.krugZaVaranje[i].transform.localScale = new Vector3(this.vrednostZumiranjaSkrivenaLokacija, this.vrednostZumiranjaSkrivenaLokacija, 1.0f);
		}
		// *****************
		
		return animacijaJeZavrsena;
	
	}
	
	
	
	
	
	
	
	
	
	
	
	
	
	
	
	
	
	
	
	
	
	
	
	
	
	
	
	
	/// <summary>
	/// Pans the zoomed main picture once per frame. The mouse position is converted to world space.
	/// While the button is held, the delta is this frame's position minus last frame's; otherwise
	/// the delta is zero. During a hint, the delta is replaced by movement toward the hint target.
	/// It is then clamped so the background centre stays within half a 16:9 screen width in x and
	/// within ±576 in y, and added to the background, port, stars and main-picture items and
	/// scores.
	/// </summary>
	public void PomeriElementeZbogZumiranja()
	{
		// On the press frame the old position is set equal to the new one, so the first held frame
		// does not jump by the distance since the last drag.
		if (Input.GetMouseButtonDown(0))
		{
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			
			this.oldMousePosX = this.mousePosX;
			this.oldMousePosY = this.mousePosY;
		}
		
		// On release the old and new positions are made equal, giving zero movement on that frame.
		if (Input.GetMouseButtonUp(0))
		{
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			
			this.oldMousePosX = this.mousePosX;
			this.oldMousePosY = this.mousePosY;
		}
		
		// While held, the old position is set to last frame's value before the new one is read, so
		// the delta is one frame's movement. GetMouseButton is also true on the press frame, when
		// both values match, so that delta is 0.
		if (Input.GetMouseButton(0))
		{
			this.oldMousePosX = this.mousePosX;
			this.oldMousePosY = this.mousePosY;
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
		}
		else
		{
			// When the button is not held, old and new positions are set equal, so the delta is 0
			// and the scene stays put.
			mousePosX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			mousePosY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			
			this.oldMousePosX = this.mousePosX;
			this.oldMousePosY = this.mousePosY;
		}
		
		
		// Deo 9 ornament sa vrha, 28 od dole.
		if(mousePosY > -384.0f)
		{
			deltaMousePosX = mousePosX - oldMousePosX;
			deltaMousePosY = mousePosY - oldMousePosY;
		}
		else
		{
			this.oldMousePosX = this.mousePosX;
			this.oldMousePosY = this.mousePosY;
			
			deltaMousePosX = mousePosX - oldMousePosX;
			deltaMousePosY = mousePosY - oldMousePosY;
		}
		
		// Half the screen width is screenWidthRatio * VISINA_EKRANA / 2, taking the height times
		// 16/9 as the width.
		float screenWidthRatio = 16.0f / 9.0f;
		
		
		// Hint pokazuje na nesto.
		if(this.hintUToku == true)
		{
			// During a hint, the user's drag is discarded. The scene only moves if the hint target
			// lies outside the allowed region, and then it moves by a fixed per-frame amount
			// toward the centre.
			deltaMousePosX = 0.0f;
			deltaMousePosY = 0.0f;
			
			// Proveravanje da li je blizu osama.
			this.maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa = screenWidthRatio * VISINA_EKRANA / 2.0f - 150.0f;
			
			// A value of 100 selects the port as the target. Any other value is used as an index
			// into the item arrays, so it must be a valid item index.
			if(this.redniBrojPredmetaNaKojiPokazujeHint != 100)
			{
				// Ovde ulazi samo ukoliko je Hint izazvan kliktanjem i drzanjem misa nad predmetom.
			
				if(this.aktuelnaPozicijaYPredmeta[this.redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
				{
					// The vertical limit is not symmetric: 426 when the target is above centre and
					// 234 when it is below.
					this.maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426.0f;
				}
				else
				{
					this.maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
				}
			}
			else
			{
				// Ovde ulazi samo ukoliko je Hint izazvan dodirivanjem misa nad Portom do skrivene pozadine.
				
				if(this.aktuelnaPozicijaYPortaDoSkrivenePozadine > 0.0f)
				{
					this.maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 426.0f;
				}
				else
				{
					this.maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa = 234.0f;
				}
			}
			
			
			float pomocnaAbsoluteValueXOsa;
			float pomocnaAbsoluteValueYOsa;
			
			if(this.redniBrojPredmetaNaKojiPokazujeHint != 100)
			{
				// Ovde ulazi samo ukoliko je Hint izazvan kliktanjem i drzanjem misa nad predmetom.
			
				pomocnaAbsoluteValueXOsa = System.Math.Abs(this.aktuelnaPozicijaXPredmeta[this.redniBrojPredmetaNaKojiPokazujeHint] + this.deltaMousePosX);
				// Distance from centre after this frame's delta, which is 0 at this point, so it
				// is simply the target's current absolute coordinate.
				pomocnaAbsoluteValueYOsa = System.Math.Abs(this.aktuelnaPozicijaYPredmeta[this.redniBrojPredmetaNaKojiPokazujeHint] + this.deltaMousePosY);
			}
			else
			{
				// Ovde ulazi samo ukoliko je Hint izazvan dodirivanjem misa nad Portom do skrivene pozadine.
				
				pomocnaAbsoluteValueXOsa = System.Math.Abs(this.aktuelnaPozicijaXPortaDoSkrivenePozadine + this.deltaMousePosX);
				pomocnaAbsoluteValueYOsa = System.Math.Abs(this.aktuelnaPozicijaYPortaDoSkrivenePozadine + this.deltaMousePosY);
			}
			
			// When the target is beyond the horizontal limit, the whole scene is pushed toward it.
			// A target on the positive side moves the scene by -1000 * deltaTime, e.g. -20 at
			// deltaTime 0.02. A target on the other side moves it by MAX_POMERAJ_JURENJA_HINTA *
			// deltaTime.
			if(pomocnaAbsoluteValueXOsa > this.maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintXOsa)
			{
				if(this.redniBrojPredmetaNaKojiPokazujeHint != 100)
				{
					// Ovde ulazi samo ukoliko je Hint izazvan kliktanjem i drzanjem misa nad predmetom.
				
					if(this.aktuelnaPozicijaXPredmeta[this.redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
					{
						this.deltaMousePosX = -1000.0f * Time.deltaTime;	
					}
					else
					{
						this.deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				}
				else
				{
					// Ovde ulazi samo ukoliko je Hint izazvan dodirivanjem misa nad Portom do skrivene pozadine.
				
					if(this.aktuelnaPozicijaXPortaDoSkrivenePozadine > 0.0f)
					{
						this.deltaMousePosX = -1000.0f * Time.deltaTime;	
					}
					else
					{
						this.deltaMousePosX = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;	
					}
				}
			}
			
			// The same rule on the y axis, using the limit chosen above from whether the target is
			// above or below centre.
			if(pomocnaAbsoluteValueYOsa > this.maxRastojanjeOdCentraEkranaDoObjektaNaKojiPokazujeHintYOsa)
			{
				if(this.redniBrojPredmetaNaKojiPokazujeHint != 100)
				{
					// Ovde ulazi samo ukoliko je Hint izazvan kliktanjem i drzanjem misa nad predmetom.
				
					if(this.aktuelnaPozicijaYPredmeta[this.redniBrojPredmetaNaKojiPokazujeHint] > 0.0f)
					{
						this.deltaMousePosY = -1000.0f * Time.deltaTime;
					}
					else
					{
						this.deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				}
				else
				{
					// Ovde ulazi samo ukoliko je Hint izazvan dodirivanjem misa nad Portom do skrivene pozadine.
				
					if(this.aktuelnaPozicijaYPortaDoSkrivenePozadine > 0.0f)
					{
						this.deltaMousePosY = -1000.0f * Time.deltaTime;
					}
					else
					{
						this.deltaMousePosY = MAX_POMERAJ_JURENJA_HINTA * Time.deltaTime;
					}
				}
			}
		}
		// ***********
		
		
		
		// Proveravanje da li pozadina ne pobegne preko ruba ekrana u X osi pri brzom pomeranju misem.
		if(this.pozadinaCentarXOsa + this.deltaMousePosX > screenWidthRatio * VISINA_EKRANA / 2.0f)
		{
			// If the background centre would pass the limit L, the delta is cut to L minus the
			// centre, so the centre lands exactly on L. With the centre at L - 10, a delta of 25
			// becomes 10.
			this.deltaMousePosX = screenWidthRatio * VISINA_EKRANA / 2.0f - this.pozadinaCentarXOsa;
		}
		
		if(this.pozadinaCentarXOsa + this.deltaMousePosX < -screenWidthRatio * VISINA_EKRANA / 2.0f)
		{
			this.deltaMousePosX = -1.0f * screenWidthRatio * VISINA_EKRANA / 2.0f - this.pozadinaCentarXOsa;
		}
		
		// The vertical pan range is fixed at ±576 and does not depend on the screen height.
		if(this.pozadinaCentarYOsa + this.deltaMousePosY > 576.0f)
		{
			this.deltaMousePosY = 576.0f - this.pozadinaCentarYOsa;
		}
		
		if(this.pozadinaCentarYOsa + this.deltaMousePosY < -576.0f)
		{
			this.deltaMousePosY = -576.0f - this.pozadinaCentarYOsa;
		}
		// ********
		
		this.pozadinaCentarXOsa += this.deltaMousePosX;
		this.pozadinaCentarYOsa += this.deltaMousePosY;
		
		// Port do skrivene pozadine.
		this.aktuelnaPozicijaXPortaDoSkrivenePozadine += this.deltaMousePosX;
		// The port and its stars get the same delta as the background, so they stay fixed on the
		// picture.
		this.aktuelnaPozicijaYPortaDoSkrivenePozadine += this.deltaMousePosY;
		
		// Za zvezdice Porta do skrivene pozadine.
		for(byte i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			this.trenutnaPozicijaXZvezdiceSkrivenePozadine[i] += this.deltaMousePosX;
			this.trenutnaPozicijaYZvezdiceSkrivenePozadine[i] += this.deltaMousePosY;
		}
		
		// Implementacija pomeranja sadrzaja koji se nalazi u ostalim slikama.
		for(short i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			// Only main-picture items and scores move. Hidden-location items are not panned here.
			this.aktuelnaPozicijaXPredmeta[i] += this.deltaMousePosX;
			this.aktuelnaPozicijaYPredmeta[i] += this.deltaMousePosY;
			
			this.aktuelnaPozicijaXPoen[i] += this.deltaMousePosX;
			this.aktuelnaPozicijaYPoen[i] += this.deltaMousePosY;
		}
		// ************
		
		// Pomeranje pozadine
		this.pozadina.transform.localPosition = new Vector3(this.pozadinaCentarXOsa, this.pozadinaCentarYOsa, 1.0f);
		
		// Svi predmeti.
		for(short i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i++)
		{
			// Items and their cheat circles are placed at the new positions. Scale is left as the
			// zoom animation set it.
			this.predmeti[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPredmeta[i], this.aktuelnaPozicijaYPredmeta[i], 0.0f);
			this.krugZaVaranje[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPredmeta[i], this.aktuelnaPozicijaYPredmeta[i], 0.0f);
			
			this.prikazPoena[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPoen[i], this.aktuelnaPozicijaYPoen[i], 0.0f);
			// Hidden-location score displays follow the main score positions with their fixed
			// shift.
			this.prikazPoenaSkrivenaLokacija[i].transform.localPosition = new Vector3(this.aktuelnaPozicijaXPoen[i] + POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU, this.aktuelnaPozicijaYPoen[i] - KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE, 0.0f);
		}
		
		// Port do skrivene pozadine.
		this.portDoSkrivenePozadine.transform.localPosition = new Vector3(this.aktuelnaPozicijaXPortaDoSkrivenePozadine, this.aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
		this.krugZaVaranjePortaSkrivenePozadine.transform.localPosition = new Vector3(this.aktuelnaPozicijaXPortaDoSkrivenePozadine, this.aktuelnaPozicijaYPortaDoSkrivenePozadine, 0.0f);
		
		// Zvezdice koje trascu oko Porta do skrivene pozadine.
		for(byte i = 0; i < MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE; i++)
		{
			this.zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition = new Vector3(this.trenutnaPozicijaXZvezdiceSkrivenePozadine[i], this.trenutnaPozicijaYZvezdiceSkrivenePozadine[i], 0.0f);
			// The star scale is reapplied every frame from the current zoom factor and each star's
			// own scale.
			this.zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale = new Vector3(this.vrednostZumiranja * this.scaleZvezdiceSkrivenePozadine[i], this.vrednostZumiranja * this.scaleZvezdiceSkrivenePozadine[i], 1.0f);
		}
	}
	
	
	
	
	
	
	
}
