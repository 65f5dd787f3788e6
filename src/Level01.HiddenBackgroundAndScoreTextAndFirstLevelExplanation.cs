/*
 * Adds to the partial Level01 component the per-frame helpers for zooming a hidden-background
 * camera in and out, for hover and press handling of that view's buttons and items, for a pool of
 * fading star sprites spawned at the mouse, for digit-grouped score text, and for a first-level
 * explanation panel. The animation methods each advance a shared timer by Time.deltaTime, redraw
 * from it, and return true once 0.25 s have passed. They therefore expect to be called once per
 * frame until they report done. Callers must zero the relevant timer before each new run.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

using System.IO;



public partial class Level01 : MonoBehaviour {



	/// <summary>
	/// Grows the hidden-background camera's viewport from zero size to full size over 0.25 s. It
	/// also slides the viewport centre from the pocetna position to the KRAJNJA position. It
	/// returns true on the first call after the timer passes 0.25 s. The timer is only read and
	/// advanced here, so it must be zero when a zoom starts for the ramp to begin at the pocetna
	/// position.
	/// </summary>
	public bool SkrivenaPozadinaUvecavaj()
	{
		bool skrivenaPozadinaJeUvecana=false;

		float alphaPom = 0.0f;


		
		
		// The timer accumulates across calls, so this method must run once per frame until it
		// returns true.
		timeOfAnimationFadeInSkrivenaPozadina=timeOfAnimationFadeInSkrivenaPozadina+Time.deltaTime;
		

		// alphaPom is the linear progress 0..1 and doubles as the size factor below. For example,
		// at t = 0.1 s it is 0.4, and the centre is 40% of the way to KRAJNJA.
		alphaPom= timeOfAnimationFadeInSkrivenaPozadina/0.25f;

		

		aktuelnaPozicijaXSkrivenePozadine= pocetnaPozicijaXSkrivenePozadine+(KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE-pocetnaPozicijaXSkrivenePozadine)*timeOfAnimationFadeInSkrivenaPozadina/0.25f;

		aktuelnaPozicijaYSkrivenePozadine= pocetnaPozicijaYSkrivenePozadine+(KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE-pocetnaPozicijaYSkrivenePozadine)*timeOfAnimationFadeInSkrivenaPozadina/0.25f;
		
		// Between 0.25 s and this frame, progress may overshoot slightly, so the end state is
		// snapped exactly. At exactly 0.25 s the ramp already gives 1.
		if (timeOfAnimationFadeInSkrivenaPozadina>0.25f)
		{


		
			alphaPom=1.0f;

			skrivenaPozadinaJeUvecana=true;

			aktuelnaPozicijaXSkrivenePozadine=KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			aktuelnaPozicijaYSkrivenePozadine=KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
		}
		

		// Re-pins the camera at a fixed X and z = -10 on every call, independent of the animation.
		kameraZaSkrivenuPozadinu.transform.localPosition= new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,0.0f, -10.0f);

		
		// Viewport size in normalized units. It is the full hidden-background size in pixels
		// scaled by progress and divided by the screen size.
		float PomW=(float)(alphaPom*SIRINA_SKRIVENE_POZADINE)/SIRINA_EKRANA;
		float PomH=(float)(alphaPom*VISINA_SKRIVENE_POZADINE)/VISINA_EKRANA;

		// Shifts the centred pixel coordinate by half the screen, normalizes it, then subtracts
		// half the width so the rect is centred on that point. For example, with x = 0 and PomW =
		// 0.5, PomX = 0.25 and the rect spans 0.25..0.75.
		float PomX=-0.5f*PomW   +   (aktuelnaPozicijaXSkrivenePozadine+ SIRINA_EKRANA / 2f)/SIRINA_EKRANA;
		// Y uses a fixed 576 offset rather than half of VISINA_EKRANA before normalizing.
		float PomY=-0.5f*PomH   +   (aktuelnaPozicijaYSkrivenePozadine+ 576.0f)/VISINA_EKRANA;


		kameraZaSkrivenuPozadinu.rect=new Rect(PomX, PomY,
		                                 PomW , PomH);

		
		return skrivenaPozadinaJeUvecana;

	}



	/// <summary>
	/// Reverse of SkrivenaPozadinaUvecavaj: size goes from full to zero over 0.25 s while the
	/// centre moves from KRAJNJA toward pocetna. It shares the same timer, which must be zeroed
	/// before the shrink starts.
	/// </summary>
	public bool SkrivenaPozadinaUmanjuj()
	{
		bool skrivenaPozadinaJeUmanjena=false;

		float alphaPom = 0.0f;
		

		
		
		timeOfAnimationFadeInSkrivenaPozadina=timeOfAnimationFadeInSkrivenaPozadina+Time.deltaTime;
		
		
		// Inverse progress. For example, at t = 0.1 s the size factor is 0.6.
		alphaPom= 1.0f -timeOfAnimationFadeInSkrivenaPozadina/0.25f;

		
		
		// Interpolation starts at KRAJNJA here, so the slide runs in the opposite direction to the
		// grow.
		aktuelnaPozicijaXSkrivenePozadine= KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE+ (pocetnaPozicijaXSkrivenePozadine-KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE)*timeOfAnimationFadeInSkrivenaPozadina/0.25f;
		
		aktuelnaPozicijaYSkrivenePozadine= KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE+ (pocetnaPozicijaYSkrivenePozadine-KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE)*timeOfAnimationFadeInSkrivenaPozadina/0.25f;
		
		// Once 0.25 s have passed, size is forced to zero and the positions are snapped to the
		// KRAJNJA values.
		if (timeOfAnimationFadeInSkrivenaPozadina>0.25f)
		{

			alphaPom=0.0f;

			skrivenaPozadinaJeUmanjena=true;
			
			aktuelnaPozicijaXSkrivenePozadine=KRAJNJA_POZICIJA_X_SKRIVENE_POZADINE;
			aktuelnaPozicijaYSkrivenePozadine=KRAJNJA_POZICIJA_Y_SKRIVENE_POZADINE;
		}
		
		
		kameraZaSkrivenuPozadinu.transform.localPosition= new Vector3(POZICIJA_X_KAMERE_ZA_SKRIVENU_POZADINU,0.0f, -10.0f);
		
		
		
		float PomW=(float)(alphaPom*SIRINA_SKRIVENE_POZADINE)/SIRINA_EKRANA;
		float PomH=(float)(alphaPom*VISINA_SKRIVENE_POZADINE)/VISINA_EKRANA;
		
		
		float PomX=-0.5f*PomW   +   (aktuelnaPozicijaXSkrivenePozadine+ SIRINA_EKRANA / 2f)/SIRINA_EKRANA;
		float PomY=-0.5f*PomH   +   (aktuelnaPozicijaYSkrivenePozadine+ 576.0f)/VISINA_EKRANA;


		
		kameraZaSkrivenuPozadinu.rect=new Rect(PomX, PomY,
		                                       PomW , PomH);



		return skrivenaPozadinaJeUmanjena;
		
	}



	/// <summary>
	/// Hover handler for the hidden-background view. It highlights whichever button is under the
	/// cursor and restores the other two. It returns true if the object is a hidden-background item
	/// still being searched for, the back or zoom button, or the hint button when it is fully
	/// charged.
	/// </summary>
	public bool MouseOverSkrivenaPozadina(GameObject pogodjeniObjekat)
	{

		// mustraZoomIn is indexed in pairs: 0/1 when zooming is off, 2/3 when it is on. The even
		// index is the normal sprite and the next index is the highlighted one.
		int pomZumiranje=0;

		if (zumiranjeUkljucenoSkrivenaLokacija==true)
		{
			pomZumiranje=2;
		}


		bool mouseJeOver=false;


		// Only items indexed from UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI upward are
		// checked. Items below that index never count as hover targets here.
		for ( int i= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i <UKUPAN_BROJ_PREDMETA; i++ )
		{
			if (predmeti[i]==pogodjeniObjekat)
			{
				
				// An item counts only while its search flag is 1 and its found flag is 0, so items
				// already found stop reacting.
				if ((currentPlayerDaLiSeTraziDatiPredmet[i]==1)&&(currentPlayerDaLiJeNadjenDatiPredmet[i]==0))
				{
					mouseJeOver=true;
				}
				
				
			}
			
		}

		if (backToMainMenu==(pogodjeniObjekat))
		{
			backToMainMenu.GetComponent< SpriteRenderer >().sprite =  mustraBackToMainMenu[1].GetComponent< SpriteRenderer >().sprite;
			hintHint.GetComponent< SpriteRenderer >().sprite = mustraHint[0].GetComponent< SpriteRenderer >().sprite;
			// Uses the even index, so the zoom button keeps its unhighlighted sprite for the
			// current zoom mode.
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite=mustraZoomIn[pomZumiranje].GetComponent<SpriteRenderer>().sprite;
			
			mouseJeOver=true;
			
		}


		if (zoomInSkrivenaLokacija==(pogodjeniObjekat))
		{
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite=mustraZoomIn[pomZumiranje+1].GetComponent<SpriteRenderer>().sprite;
			
			backToMainMenu.GetComponent< SpriteRenderer >().sprite =  mustraBackToMainMenu[0].GetComponent< SpriteRenderer >().sprite;
			hintHint.GetComponent< SpriteRenderer >().sprite = mustraHint[0].GetComponent< SpriteRenderer >().sprite;

			mouseJeOver=true;
			
		}



		// The hint reacts only if DaLiPostojiHintUProstoriji and
		// DaLiPostojiSkriveniPredmetUSkrivenojPozadini both return true.
		if ((hintHint==(pogodjeniObjekat))&&(DaLiPostojiHintUProstoriji()==true)&&(DaLiPostojiSkriveniPredmetUSkrivenojPozadini()==true))
		{

			// Below full charge, the hint keeps its normal sprite and the method does not report a
			// hover, but the other two buttons are still reset.
			if (trenutnoVremePunjenjaHint>=UKUPNO_VREME_PUNJENJA_HINT)
			{
				hintHint.GetComponent< SpriteRenderer >().sprite = mustraHint[1].GetComponent< SpriteRenderer >().sprite;
				mouseJeOver=true;
			}


			backToMainMenu.GetComponent< SpriteRenderer >().sprite =  mustraBackToMainMenu[0].GetComponent< SpriteRenderer >().sprite;
			zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite=mustraZoomIn[pomZumiranje].GetComponent<SpriteRenderer>().sprite;



		}



		return mouseJeOver;
		
	}
	
	/// <summary>
	/// Restores all three hidden-background buttons to their normal sprites, keeping the zoom
	/// button's sprite pair for the current zoom mode.
	/// </summary>
	public void MouseNotOverSkrivenaPozadina()
	{



		int pomZumiranje=0;
		
		if (zumiranjeUkljucenoSkrivenaLokacija==true)
		{
			pomZumiranje=2;
		}


		backToMainMenu.GetComponent< SpriteRenderer >().sprite =  mustraBackToMainMenu[0].GetComponent< SpriteRenderer >().sprite;
		zoomInSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite=mustraZoomIn[pomZumiranje].GetComponent<SpriteRenderer>().sprite;
		hintHint.GetComponent< SpriteRenderer >().sprite = mustraHint[0].GetComponent< SpriteRenderer >().sprite;


	}
	
	/// <summary>
	/// Maps a clicked object to a button code: 101 for hint, 102 for zoom, 109 for back, and -10
	/// for none. If the same object matched more than one check, the last match would win.
	/// </summary>
	public int PritisnutoDugmeSkrivenaPozadina(GameObject pogodjeniObjekat)
	{
		int kojePritisnuto=-10;
		
		
		
		// Unlike the hover check, this tests only DaLiPostojiHintUProstoriji. It checks neither
		// the charge time nor DaLiPostojiSkriveniPredmetUSkrivenojPozadini.
		if ((hintHint==(pogodjeniObjekat))&&(DaLiPostojiHintUProstoriji()==true))
		{
			kojePritisnuto=101;
			
			
			
		}

		if (zoomInSkrivenaLokacija==(pogodjeniObjekat))
		{
			kojePritisnuto=102;
			

			
			
		}


		
		if (backToMainMenu==(pogodjeniObjekat))
		{
			kojePritisnuto=109;
			
			
			
		}
		
		
		return kojePritisnuto;
		
	}
	
	/// <summary>
	/// Returns the predmeti index of a clicked hidden-background item still being searched for, or
	/// -10 otherwise. It uses the same range and flag test as the hover check.
	/// </summary>
	public int PritisnutoDugmeSkrivenaPozadinaIznadPredmeta(GameObject pogodjeniObjekat)
	{
		int kojePritisnuto=-10;
		
		

		// On a match the index i itself is returned, so the result is always at least
		// UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI.
		for ( int i= UKUPAN_BROJ_PREDMETA_KOJI_SE_NALAZE_U_GLAVNOJ_SLICI; i <UKUPAN_BROJ_PREDMETA; i++ )
		{
			if (predmeti[i]==pogodjeniObjekat)
			{
				
				if ((currentPlayerDaLiSeTraziDatiPredmet[i]==1)&&(currentPlayerDaLiJeNadjenDatiPredmet[i]==0))
				{
					kojePritisnuto=i;
				}
				
				
			}
			
		}
		
		
		
		
		return kojePritisnuto;
		
	}
	
	
	
	/// <summary>
	/// Swaps zoomIn for zoomInSkrivenaLokacija, so exactly one of the two zoom buttons is active.
	/// IskljuciZoomInSkrivenaLokacija undoes this.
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
	/// Puts every star slot back to the idle, zeroed state.
	/// AktivirajAnimiranjeZvezdicaSkrivenePozadine relies on this, because a new star does not
	/// reset its own animation time.
	/// </summary>
	public void InicijalizujPromenljiveZaZvezdicePortaSkrivenePozadine()
	{
		animacijaUTokuBarJedneZvezdiceSkrivenePozadine=false;
		
		protekloVremeOdPrethodneIspusteneZvezdice=0.0f;
		
		for (int i=0;i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;i++)
		{
			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i]=0.0f;
			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i]=0.0f;

			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]=0.0f;
			ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]=0.0f;
			
			trenutnaPozicijaXZvezdiceSkrivenePozadine[i]=0.0f;
			trenutnaPozicijaYZvezdiceSkrivenePozadine[i]=0.0f;
			
			pomerajXZvezdiceSkrivenePozadine[i]=0.0f;
			pomerajYZvezdiceSkrivenePozadine[i]=0.0f;
			
			vremeAnimiranjaZvezdiceSkrivenePozadine[i]=0.0f;
			
			alphaZvezdiceSkrivenePozadine[i]=0.0f;

			scaleZvezdiceSkrivenePozadine[i]=0.0f;
			
			animiranjeUTokuZvezdiceSkrivenePozadine[i]=false;

		}
	}

	/// <summary>
	/// Called per frame to spawn at most one star near the mouse. A star spawns once more time than
	/// vremeCekanjaDoNaredneZvezdice has passed since the last spawn and a slot is free.
	/// </summary>
	public void AktivirajAnimiranjeZvezdicaSkrivenePozadine()
	{
		Vector3 mouse;
		
		float mouseX,mouseY;
		
		int indexDatogMolekula=0;

		
		mouse=Camera.main.ScreenToWorldPoint(Input.mousePosition);

		mouseX=mouse.x;
		mouseY=mouse.y;
		
		// If every slot is busy, this counter keeps growing, so a star appears on the first frame
		// a slot frees up.
		protekloVremeOdPrethodneIspusteneZvezdice=protekloVremeOdPrethodneIspusteneZvezdice+Time.deltaTime;



		if (protekloVremeOdPrethodneIspusteneZvezdice>vremeCekanjaDoNaredneZvezdice)
		{
			
			bool slobodnaMestoZaNovuZvezdicu=false;
			
			// The flag test keeps the lowest free index, so slots fill from 0 upward.
			for (int i=0;i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;i++)
			{
				
				if ((slobodnaMestoZaNovuZvezdicu==false)&&(animiranjeUTokuZvezdiceSkrivenePozadine[i]==false))
				{
					slobodnaMestoZaNovuZvezdicu=true;
					indexDatogMolekula=i;
				}
			}
			
			
			if (slobodnaMestoZaNovuZvezdicu==true)
			{
				
				animacijaUTokuBarJedneZvezdiceSkrivenePozadine=true;

				protekloVremeOdPrethodneIspusteneZvezdice=0.0f;
				
				// Each spawn draws a new random gap of 0.05 to 0.1 s before the next one.
				vremeCekanjaDoNaredneZvezdice=UnityEngine.Random.Range(0.05f,0.1f);
				
				// The spawn point is the world-space mouse position jittered by up to 5 units on
				// each axis.
				trenutnaPozicijaXZvezdiceSkrivenePozadine[indexDatogMolekula]=mouseX+UnityEngine.Random.Range(-5.0f,5.0f);
				
				trenutnaPozicijaYZvezdiceSkrivenePozadine[indexDatogMolekula]=mouseY+UnityEngine.Random.Range(-5.0f,5.0f);


				// Two coordinate sets are kept in a fixed 1:2 relation. When not zoomed, the
				// current position is the base set and the UVECAN set is double it.
				if (vrednostZumiranja==1.0f)
				{
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[indexDatogMolekula]=trenutnaPozicijaXZvezdiceSkrivenePozadine[indexDatogMolekula];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[indexDatogMolekula]=trenutnaPozicijaYZvezdiceSkrivenePozadine[indexDatogMolekula];


					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[indexDatogMolekula]=2*ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[indexDatogMolekula];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[indexDatogMolekula]=2*ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[indexDatogMolekula];
				}
				else
				{
					// When zoomed, the current position is the UVECAN set, and the base set is
					// half its offset from the background centre. For example, x = 300 with centre
					// 100 gives a base of 100 and UVECAN 300.
					float xxPom=pozadinaCentarXOsa;
					float yyPom=pozadinaCentarYOsa;


					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[indexDatogMolekula]=trenutnaPozicijaXZvezdiceSkrivenePozadine[indexDatogMolekula];
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[indexDatogMolekula]=trenutnaPozicijaYZvezdiceSkrivenePozadine[indexDatogMolekula];

					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[indexDatogMolekula]=0.5f*(trenutnaPozicijaXZvezdiceSkrivenePozadine[indexDatogMolekula]-xxPom);
					ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[indexDatogMolekula]=0.5f*(trenutnaPozicijaYZvezdiceSkrivenePozadine[indexDatogMolekula]-yyPom);

				}



				
				// The velocity per axis is random in -2..2, later multiplied by 30 and deltaTime
				// in the animation step.
				pomerajXZvezdiceSkrivenePozadine[indexDatogMolekula]=UnityEngine.Random.Range(-2.0f,2.0f);
				
				
				
				pomerajYZvezdiceSkrivenePozadine[indexDatogMolekula]=UnityEngine.Random.Range(-2.0f,2.0f);
				
				
				alphaZvezdiceSkrivenePozadine[indexDatogMolekula]=1.0f;

				// Star size is randomized between the MIN and MAX scale constants, then multiplied
				// by vrednostZumiranja.
				scaleZvezdiceSkrivenePozadine[indexDatogMolekula]=UnityEngine.Random.Range(MIN_SCALE_ZVEZDICE_SKRIVENE_POZADINE,MAX_SCALE_ZVEZDICE_SKRIVENE_POZADINE);
				
				animiranjeUTokuZvezdiceSkrivenePozadine[indexDatogMolekula]=true;
				
				zvezdiceZaPortDoSkrivenePozadine[indexDatogMolekula].SetActive(true);
				
				zvezdiceZaPortDoSkrivenePozadine[indexDatogMolekula].transform.localPosition= new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[indexDatogMolekula],trenutnaPozicijaYZvezdiceSkrivenePozadine[indexDatogMolekula],0.0f);

				zvezdiceZaPortDoSkrivenePozadine[indexDatogMolekula].GetComponent<Renderer>().material.color= new Color(1.0f,1.0f,1.0f,alphaZvezdiceSkrivenePozadine[indexDatogMolekula]);

				zvezdiceZaPortDoSkrivenePozadine[indexDatogMolekula].transform.localScale= new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[indexDatogMolekula],vrednostZumiranja * scaleZvezdiceSkrivenePozadine[indexDatogMolekula],1.0f);

				
			}
		}
		
		
	}


	/// <summary>
	/// Advances every active star by one frame: it moves the star, fades it, and retires it after
	/// 1.5 s. Afterwards it recomputes whether any star is still running.
	/// </summary>
	public void AnimirajZvezdiceSkrivenePozadine()
	{
		float deltaT=Time.deltaTime;

		
		if (animacijaUTokuBarJedneZvezdiceSkrivenePozadine==true)
		{
			
			for (int i=0;i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;i++)
			{
				
				if (animiranjeUTokuZvezdiceSkrivenePozadine[i]==true)
				{
					// Each star keeps its own lifetime clock, which starts at zero because
					// retirement and initialization zero it.
					vremeAnimiranjaZvezdiceSkrivenePozadine[i]=vremeAnimiranjaZvezdiceSkrivenePozadine[i]+deltaT;
					
					// A star past 1.5 s returns its slot to idle and deactivates its object,
					// making the slot free for the next spawn.
					if (vremeAnimiranjaZvezdiceSkrivenePozadine[i]>1.5f)
					{
						
						
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i]=0.0f;
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i]=0.0f;

						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]=0.0f;
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]=0.0f;

						trenutnaPozicijaXZvezdiceSkrivenePozadine[i]=0.0f;
						trenutnaPozicijaYZvezdiceSkrivenePozadine[i]=0.0f;
						
						pomerajXZvezdiceSkrivenePozadine[i]=0.0f;
						pomerajYZvezdiceSkrivenePozadine[i]=0.0f;
						
						vremeAnimiranjaZvezdiceSkrivenePozadine[i]=0.0f;
						
						alphaZvezdiceSkrivenePozadine[i]=0.0f;

						scaleZvezdiceSkrivenePozadine[i]=0.0f;
						
						animiranjeUTokuZvezdiceSkrivenePozadine[i]=false;

						
						zvezdiceZaPortDoSkrivenePozadine[i].SetActive(false);
						
					}
					else
					{
						
						// Speed factor: with pomeraj 2, a star moves 60 units per second.
						float brzina=deltaT*30.0f;
						
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i]=ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_X[i]+brzina*pomerajXZvezdiceSkrivenePozadine[i];
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i]=ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_KOORDINATA_Y[i]+brzina*pomerajYZvezdiceSkrivenePozadine[i];

						// The UVECAN set moves at twice the rate, so it stays double the base set.
						// Only trenutnaPozicija drives the visible position.
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]=ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_X[i]+2*brzina*pomerajXZvezdiceSkrivenePozadine[i];
						ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]=ZVEZDICA_PORTA_DO_SKRIVENE_POZADINE_UVECAN_KOORDINATA_Y[i]+2*brzina*pomerajYZvezdiceSkrivenePozadine[i];

						trenutnaPozicijaXZvezdiceSkrivenePozadine[i]=trenutnaPozicijaXZvezdiceSkrivenePozadine[i]+brzina*pomerajXZvezdiceSkrivenePozadine[i];
						trenutnaPozicijaYZvezdiceSkrivenePozadine[i]=trenutnaPozicijaYZvezdiceSkrivenePozadine[i]+brzina*pomerajYZvezdiceSkrivenePozadine[i];
						
						
						// Alpha holds at 1 for the first second, then falls linearly to 0 at 1.5
						// s.
						if (vremeAnimiranjaZvezdiceSkrivenePozadine[i]<=1.0f)
						{
							alphaZvezdiceSkrivenePozadine[i]=1.0f;
						}
						else
						{
							// For example, at 1.25 s alpha is 1 - 0.25/0.5 = 0.5.
							alphaZvezdiceSkrivenePozadine[i]=1.0f-(vremeAnimiranjaZvezdiceSkrivenePozadine[i]-1.0f)/0.5f;
						}
						

						zvezdiceZaPortDoSkrivenePozadine[i].transform.localPosition= new Vector3(trenutnaPozicijaXZvezdiceSkrivenePozadine[i],trenutnaPozicijaYZvezdiceSkrivenePozadine[i],0.0f);

						zvezdiceZaPortDoSkrivenePozadine[i].GetComponent<Renderer>().material.color= new Color(1.0f,1.0f,1.0f,alphaZvezdiceSkrivenePozadine[i]);
						
						zvezdiceZaPortDoSkrivenePozadine[i].transform.localScale= new Vector3(vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i],vrednostZumiranja * scaleZvezdiceSkrivenePozadine[i],1.0f);
						
					}
				}
			}
		}


		// The flag is rebuilt from the slot states every call, so it turns false only after the
		// last star retires.
		animacijaUTokuBarJedneZvezdiceSkrivenePozadine=false;
		for (int i=0;i<MAX_BROJ_ZVEZDICA_SKRIVENE_POZADINE;i++)
		{
			if (animiranjeUTokuZvezdiceSkrivenePozadine[i]==true)
			{
				animacijaUTokuBarJedneZvezdiceSkrivenePozadine=true;
			}

		}




	}








	
	/// <summary>
	/// For scores above 999, rewrites textScore as the thousands part, then
	/// stringZaLokalizacijuHiljada, then the last three digits zero-padded. For 999 or less, the
	/// text is left untouched.
	/// </summary>
	public void LokalizujPrikazTextScore(int brojPoena)
	{
		if (brojPoena>999)
		{
			
			// Despite its name, this variable holds everything from the thousands upward. For
			// example, 12345 gives 12, and the remainder 345 splits into 3, 4 and 5.
			int poenNaStotine=brojPoena/1000;
			
			brojPoena=brojPoena%1000;
			
			
			int poenNaDesetice=brojPoena/100;
			
			brojPoena=brojPoena%100;
			
			
			int poenNaJedinice=brojPoena/10;
			
			brojPoena=brojPoena%10;
			
			int poenNaDecimale=brojPoena;
			
			
			// Produces "12" + separator + "345" for 12345. For 1005 it produces "1" + separator +
			// "005", because each lower digit is written separately.
			textScore.text=Convert.ToString(poenNaStotine)+stringZaLokalizacijuHiljada+ Convert.ToString(poenNaDesetice) + Convert.ToString(poenNaJedinice) + Convert.ToString(poenNaDecimale);
			
		}


	}



	/// <summary>
	/// Same grouping as LokalizujPrikazTextScore, written to textLevelCompleted.
	/// </summary>
	public void LokalizujPrikazTextLevelCompleted(int brojPoena)
	{
		if (brojPoena>999)
		{
			
			int poenNaStotine=brojPoena/1000;
			
			brojPoena=brojPoena%1000;
			
			
			int poenNaDesetice=brojPoena/100;
			
			brojPoena=brojPoena%100;
			
			
			int poenNaJedinice=brojPoena/10;
			
			brojPoena=brojPoena%10;
			
			int poenNaDecimale=brojPoena;
			
			
			textLevelCompleted.text=Convert.ToString(poenNaStotine)+stringZaLokalizacijuHiljada+ Convert.ToString(poenNaDesetice) + Convert.ToString(poenNaJedinice) + Convert.ToString(poenNaDecimale);
			
		}



	}





	public void InicijalizujPodatkePomocneKamere()
	{



	}



	/// <summary>
	/// Reads the player's save file and reports whether its character at index 3 is anything other
	/// than '0'. As side effects it sets activePlayerIndex and docpath.
	/// </summary>
	public bool ObjasnjenoUputstvoZaPrviNivo(int index)
	{
		bool vecObjasnjenoUputstvoZaDatiNivo=false;

		
		activePlayerIndex=index;
		docpath = Application.persistentDataPath;
		
		
		// Player numbering in the file name is one-based: index 0 reads Player1.text. A missing
		// file makes File.ReadAllText throw.
		string data = File.ReadAllText(docpath + "/"+ "Player"+Convert.ToString(activePlayerIndex+1) + ".text");
		
		// A file shorter than four characters throws here. Any character other than '0' counts as
		// already explained.
		if (data[3]=='0')
		{
			vecObjasnjenoUputstvoZaDatiNivo=false;
		}
		else
		{
			vecObjasnjenoUputstvoZaDatiNivo=true;
		}




		return vecObjasnjenoUputstvoZaDatiNivo;

	}


	/// <summary>
	/// Shows the highlighted OK sprite when the cursor is over the explanation's OK button, and
	/// reports whether it was.
	/// </summary>
	public bool MouseOverObjasnjenjePrviNivo(GameObject pogodjeniObjekat)
	{
		
		bool mouseJeOver=false;

		
		if (objasnjenjePrviNivoOK==(pogodjeniObjekat))
		{
			objasnjenjePrviNivoOK.GetComponent< SpriteRenderer >().sprite =  mustraObjasnjenjePrviNivoOK[1].GetComponent< SpriteRenderer >().sprite;
	
			mouseJeOver=true;
			
		}

		
		return mouseJeOver;
		
	}



	/// <summary>
	/// Restores the OK button's normal sprite unconditionally.
	/// </summary>
	public void MouseNotOverObjasnjenjePrviNivo()
	{

		
		objasnjenjePrviNivoOK.GetComponent< SpriteRenderer >().sprite =  mustraObjasnjenjePrviNivoOK[0].GetComponent< SpriteRenderer >().sprite;

	}
	
	/// <summary>
	/// Returns 1 if the OK button was clicked, otherwise 0.
	/// </summary>
	public int PritisnutoDugmeObjasnjenjePrviNivo(GameObject pogodjeniObjekat)
	{
		int kojePritisnuto=0;
		

		if (objasnjenjePrviNivoOK==pogodjeniObjekat)
		{
			kojePritisnuto=1;
			
			
			
		}

		
		
		
		return kojePritisnuto;
		
	}
	
	
	
	
	
	
	
	
	
	/// <summary>
	/// Must be called before each fade-in or fade-out, because both accumulate into this timer.
	/// </summary>
	public void SetTimeOfAnimationObjasnjenjePrviNivoToZero()
	{
		timeOfAnimationObjasnjenjePrviNivo=0.0f;
		
	}

	/// <summary>
	/// This timer is separate from the fade timer, so resetting only the fade timer between fades
	/// keeps the arrow's bob phase continuous.
	/// </summary>
	public void SetTimeOfAnimationStrelicaObjasnjenjePrviNivoToZero()
	{
		timeOfAnimationObjasnjenjePrviNivoStrelica=0.0f;
		
	}


	/// <summary>
	/// Fades the explanation panel, OK button, arrow and ten text lines up from transparent black
	/// over 0.25 s, while bobbing the arrow. It returns true once the timer passes 0.25 s, but it
	/// still redraws on later calls.
	/// </summary>
	public bool LevelFadeInObjasnjenjePrviNivo(Color zavrsniColorNaslov,Color zavrsniKolorText)
	{
		
		bool fadeInGotov=false;



		timeOfAnimationObjasnjenjePrviNivo=timeOfAnimationObjasnjenjePrviNivo+Time.deltaTime;
		timeOfAnimationObjasnjenjePrviNivoStrelica=timeOfAnimationObjasnjenjePrviNivoStrelica+Time.deltaTime;


		
		// Clamped at 1, so calling after completion holds full opacity.
		float alphaPom = timeOfAnimationObjasnjenjePrviNivo/0.25f;
		if (alphaPom>1)
		{
			alphaPom=1.0f;
		}
		
		float alphaAkt = alphaPom;


		if (timeOfAnimationObjasnjenjePrviNivo>0.25f)
		{
			
			
			
			fadeInGotov=true;
		}


		objasnjenjePrviNivoPozadina.GetComponent<Renderer>().material.color= new Color(alphaPom,alphaPom,alphaPom,alphaAkt);
		objasnjenjePrviNivoOK.GetComponent<Renderer>().material.color= new Color(alphaPom,alphaPom,alphaPom,alphaAkt);
		objasnjenjePrviNivoStrelica.GetComponent<Renderer>().material.color= new Color(alphaPom,alphaPom,alphaPom,alphaAkt);

		trenutnaPozicijaXObjasnjenjePrviNivoStrelica=0.0f;
		// The arrow oscillates ±20 units around its base Y, at 10 rad/s, giving a period of about
		// 0.63 s.
		trenutnaPozicijaYObjasnjenjePrviNivoStrelica=OBJASNJENJE_PRVI_NIVO_STRELICA_KOORDINATA_Y+ 20.0f*Mathf.Sin(10.0f*timeOfAnimationObjasnjenjePrviNivoStrelica);

		objasnjenjePrviNivoStrelica.transform.localPosition= new Vector3 (trenutnaPozicijaXObjasnjenjePrviNivoStrelica , trenutnaPozicijaYObjasnjenjePrviNivoStrelica,1.0f);



		// RGB is also scaled by alpha, so colours rise from black. For example, at alpha 0.4 a
		// heading colour of (1, 0.5, 0, 1) becomes (0.4, 0.2, 0, 0.4).
		float rPom=zavrsniColorNaslov.r*alphaPom;
		float gPom=zavrsniColorNaslov.g*alphaPom;
		float bPom=zavrsniColorNaslov.b*alphaPom;
		float aPom=zavrsniColorNaslov.a*alphaAkt;
		
		textUMeniju[0].color= new Color(rPom,gPom,bPom,aPom);
		
		


		for (int i=1;i<10;i++)
		{
			rPom=zavrsniKolorText.r*alphaPom;
			gPom=zavrsniKolorText.g*alphaPom;
			bPom=zavrsniKolorText.b*alphaPom;
			aPom=zavrsniKolorText.a*alphaAkt;
			
			textUMeniju[i].color= new Color(rPom,gPom,bPom,aPom);
			
			
			
		}





		return fadeInGotov;
		
	}


	
	/// <summary>
	/// Mirror of the fade-in: alpha falls from 1 to 0 over 0.25 s, clamped at 0, and the arrow
	/// keeps bobbing.
	/// </summary>
	public bool LevelFadeOutObjasnjenjePrviNivo(Color zavrsniColorNaslov,Color zavrsniKolorText)
	{
		
		bool fadeOutGotov=false;



		timeOfAnimationObjasnjenjePrviNivo=timeOfAnimationObjasnjenjePrviNivo+Time.deltaTime;
		timeOfAnimationObjasnjenjePrviNivoStrelica=timeOfAnimationObjasnjenjePrviNivoStrelica+Time.deltaTime;


		
		// For example, at t = 0.1 s alpha is 0.6. After 0.25 s it stays at 0.
		float alphaPom = 1.0f-timeOfAnimationObjasnjenjePrviNivo/0.25f;
		if (alphaPom<0.0f)
		{
			alphaPom=0.0f;
		}
		
		float alphaAkt = alphaPom;
		



		if (timeOfAnimationObjasnjenjePrviNivo>0.25f)
		{
			
			
			
			fadeOutGotov=true;
			
		}


		objasnjenjePrviNivoPozadina.GetComponent<Renderer>().material.color= new Color(alphaPom,alphaPom,alphaPom,alphaAkt);
		objasnjenjePrviNivoOK.GetComponent<Renderer>().material.color= new Color(alphaPom,alphaPom,alphaPom,alphaAkt);
		objasnjenjePrviNivoStrelica.GetComponent<Renderer>().material.color= new Color(alphaPom,alphaPom,alphaPom,alphaAkt);


		trenutnaPozicijaXObjasnjenjePrviNivoStrelica=0.0f;
		trenutnaPozicijaYObjasnjenjePrviNivoStrelica=OBJASNJENJE_PRVI_NIVO_STRELICA_KOORDINATA_Y+ 20.0f*Mathf.Sin(10.0f*timeOfAnimationObjasnjenjePrviNivoStrelica);

		objasnjenjePrviNivoStrelica.transform.localPosition= new Vector3 (trenutnaPozicijaXObjasnjenjePrviNivoStrelica , trenutnaPozicijaYObjasnjenjePrviNivoStrelica,1.0f);





		
		float rPom=zavrsniColorNaslov.r*alphaPom;
		float gPom=zavrsniColorNaslov.g*alphaPom;
		float bPom=zavrsniColorNaslov.b*alphaPom;
		float aPom=zavrsniColorNaslov.a*alphaAkt;
		
		textUMeniju[0].color= new Color(rPom,gPom,bPom,aPom);
		

		for (int i=1;i<10;i++)
		{
			
			
			rPom=zavrsniKolorText.r*alphaPom;
			gPom=zavrsniKolorText.g*alphaPom;
			bPom=zavrsniKolorText.b*alphaPom;
			aPom=zavrsniKolorText.a*alphaAkt;

			

			textUMeniju[i].color= new Color(rPom,gPom,bPom,aPom);


		}
		
		
		
		
		
		return fadeOutGotov;
		
	}
	
	
	

	/// <summary>
	/// Shows the explanation objects and fills textUMeniju with the first ten strings. Entry 0 gets
	/// the heading font size and the rest get the body size. The array must hold at least ten
	/// strings.
	/// </summary>
	public void AktivirajObjasnjenjePrviNivo(string[] stringoviZaObjasnjenjePrviNivo,int fontSizeNaslov,int fontSizeText)
	{

		objasnjenjePrviNivoPozadina.SetActive(true);
		objasnjenjePrviNivoOK.SetActive(true);
		objasnjenjePrviNivoStrelica.SetActive(true);

		slikaZaMenijeULevelu.SetActive(true);

	
		for (int i=0;i<10;i++)
		{
			textUMeniju[i].text=stringoviZaObjasnjenjePrviNivo[i];

			if (i==0)
			{
				textUMeniju[i].fontSize=fontSizeNaslov;
			}
			else
			{
				textUMeniju[i].fontSize=fontSizeText;
			}

		}


		textUMeniju[0].transform.localPosition= new Vector3 (0.0f ,OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_Y,1.0f);

		textUMeniju[1].transform.localPosition= new Vector3 (0.0f ,OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_Y ,1.0f);
		// Rows 2 and 3 sit at fixed heights of 120 and 60, below the two rows placed by constants.
		textUMeniju[2].transform.localPosition= new Vector3 (0.0f ,120.0f,1.0f);
		textUMeniju[3].transform.localPosition= new Vector3 (0.0f ,60.0f,1.0f);

		// Rows 4 to 9 are all placed at the origin.
		textUMeniju[4].transform.localPosition= new Vector3 (0.0f ,0.0f,1.0f);
		textUMeniju[5].transform.localPosition= new Vector3 (0.0f ,0.0f,1.0f);
		textUMeniju[6].transform.localPosition= new Vector3 (0.0f ,0.0f,1.0f);

		textUMeniju[7].transform.localPosition= new Vector3 (0.0f ,0.0f,1.0f);
		textUMeniju[8].transform.localPosition= new Vector3 (0.0f ,0.0f,1.0f);

		textUMeniju[9].transform.localPosition= new Vector3 (0.0f ,0.0f,1.0f);


	}



	/// <summary>
	/// Hides the explanation objects and the shared menu image. It does not change text contents or
	/// colours.
	/// </summary>
	public void DeaktivirajObjasnjenjePrviNivo()
	{
		
		objasnjenjePrviNivoPozadina.SetActive(false);
		objasnjenjePrviNivoOK.SetActive(false);
		objasnjenjePrviNivoStrelica.SetActive(false);

		slikaZaMenijeULevelu.SetActive(false);



	}


	/// <summary>
	/// Sets every explanation element to transparent black, the same colours the fade-in produces
	/// at time zero, so activation shows nothing before the fade starts.
	/// </summary>
	public void ZatamniObjasnjenjePrviNivo()
	{
		objasnjenjePrviNivoPozadina.GetComponent<Renderer>().material.color= new Color(0.0f,0.0f,0.0f,0.0f);
		objasnjenjePrviNivoOK.GetComponent<Renderer>().material.color= new Color(0.0f,0.0f,0.0f,0.0f);
		objasnjenjePrviNivoStrelica.GetComponent<Renderer>().material.color= new Color(0.0f,0.0f,0.0f,0.0f);

		for (int i=0;i<10;i++)
		{
			textUMeniju[i].color= new Color(0.0f,0.0f,0.0f,0.0f);
		}
		

		
	}







}
