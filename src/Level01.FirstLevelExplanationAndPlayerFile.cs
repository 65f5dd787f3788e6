/*
 * Animates a bobbing arrow for the first-level explanation, and marks that explanation as shown by
 * overwriting one character of the active player's save file.
 */
using UnityEngine;
using System;
using System.IO;
using UnityEngine.UI;

public partial class Level01 : MonoBehaviour {


	public void AnimirajStrelicuObjasnjenjePrviNivo() {

		// The accumulated time drives the sine, so the arrow swings 20 units above and below its
		// base Y, about one cycle every 0.63 seconds.
		timeOfAnimationObjasnjenjePrviNivoStrelica += Time.deltaTime; 
		trenutnaPozicijaXObjasnjenjePrviNivoStrelica = 0f;
		trenutnaPozicijaYObjasnjenjePrviNivoStrelica = OBJASNJENJE_PRVI_NIVO_STRELICA_KOORDINATA_Y + 20 * Mathf.Sin(10 * timeOfAnimationObjasnjenjePrviNivoStrelica);
		objasnjenjePrviNivoStrelica.transform.localPosition = new Vector3(trenutnaPozicijaXObjasnjenjePrviNivoStrelica, trenutnaPozicijaYObjasnjenjePrviNivoStrelica, 1);
	
	}


	// funkcija koja postavlja u fajlu igraca da je objasnjenje prvog nivoa prikazano
	public void PostaviUFajluDaJeObjasnjenPrviNivo(int index) {
		activePlayerIndex = index;
		docpath = Application.persistentDataPath;
		// The index is zero-based, so index 0 reads Player1.text.
		string sve_linije_igraca = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text"); 
		
		string prva_linija_igraca = string.Empty;
		prva_linija_igraca += sve_linije_igraca[0];
		prva_linija_igraca += sve_linije_igraca[1];
		prva_linija_igraca += sve_linije_igraca[2];
		// Only position 3 changes, whatever it held; "1200rest" becomes "1201rest". The text needs
		// at least four characters.
		prva_linija_igraca += "1";											// ovde je sa 0 se mjenja u 1
		for (int i = 4; i < sve_linije_igraca.Length; i++) {
			prva_linija_igraca += sve_linije_igraca[i];
		}
		
		File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text", prva_linija_igraca); 
		
	}
}
