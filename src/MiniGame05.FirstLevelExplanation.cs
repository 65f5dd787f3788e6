using UnityEngine;
using UnityEngine.UI;

public partial class MiniGame05 : MonoBehaviour {

	
	
	
	//Objasnjenje prvi nivo
	
	//Izbacuje zatamljenje polako szakon 0.25 sekundi
	public bool LevelFadeOutObjasnjenjePrviNivo(Color zavrsniColorNaslov, Color zavrsniKolorText)
	{
		bool jel = false;
		
		timeOfAnimationObjasnjenjePrviNivo+=Time.deltaTime;
		// putanja runs from 1 down to 0 over 0.25 s, e.g. 0.1 s elapsed gives 1 - 0.1/0.25 = 0.6,
		// and is clamped at 0 once past the end.
		float putanja = 1-timeOfAnimationObjasnjenjePrviNivo/0.25f;
		if(putanja <0)
			putanja = 0;
				
		float alpa = putanja;
		// Returns true only once more than 0.25 s has gone by; callers keep calling each frame
		// until then. The timer is never reset here, so a second fade starts already finished.
		if(timeOfAnimationObjasnjenjePrviNivo>0.25f)
		{
			jel=true;
		}
		else
		jel=false;
		
		//Zatamljivanje pozadine
		objasnjenjePrviNivoPozadina.GetComponent<Renderer>().material.color = new Color(putanja,putanja,putanja,alpa);
		objasnjenjePrviNivoSlicica.GetComponent<Renderer>().material.color = new Color(putanja,putanja,putanja,alpa);
		objasnjenjePrviNivoElementTacno.GetComponent<Renderer>().material.color = new Color(putanja,putanja,putanja,alpa);
		objasnjenjePrviNivoZnakPitanja.GetComponent<Renderer>().material.color = new Color(putanja,putanja,putanja,alpa);
		objasnjenjePrviNivoElementNijePrisutan.GetComponent<Renderer>().material.color = new Color(putanja,putanja,putanja,alpa);
		objasnjenjePrviNivoOK.GetComponent<Renderer>().material.color = new Color(putanja,putanja,putanja,alpa);
		//Zatamljivanje menija
		float skriptarata = zavrsniColorNaslov.r*putanja;
		float zelena = zavrsniColorNaslov.g*putanja;
		float plava = zavrsniColorNaslov.b*putanja;		
		float alftalfa = zavrsniColorNaslov.a*alpa;
		
		textUMeniju[0].color = new Color(skriptarata,zelena,plava,alftalfa);
		// textUMeniju must hold at least UKUPAN_BROJ_REDOVA_U_MENIJU (10) entries or indexing
		// throws.
		for(int i=1;i<UKUPAN_BROJ_REDOVA_U_MENIJU;i++)//s obzirom da je svaki red texta ovde istog oblikovanja oni se boje istovremeno
		{
			 skriptarata = zavrsniKolorText.r*putanja;
			 zelena = zavrsniKolorText.g*putanja;
			 plava = zavrsniKolorText.b*putanja;		
			 alftalfa = zavrsniKolorText.a*alpa;
			textUMeniju[i].color = new Color(skriptarata,zelena,plava,alftalfa);
		}
		
		return jel;		
	}
	
	//Aktivira sve objekte sa liste za objasnjenje za prvi nivo igrice
	public void AktivirajObjasnjenjePrviNivo(string[] stringoviZaObjasnjenjePrviNivo, int fontSizeNaslov, int fontSizeText)
	{
		objasnjenjePrviNivoPozadina.SetActive(true);
		objasnjenjePrviNivoSlicica.SetActive(true);
		objasnjenjePrviNivoElementTacno.SetActive(true);
		objasnjenjePrviNivoZnakPitanja.SetActive(true);
		objasnjenjePrviNivoElementNijePrisutan.SetActive(true);
		objasnjenjePrviNivoOK.SetActive(true);
		slikaZaMenijeULevelu.SetActive(true);
		
		//Smistava sve stringove za odredjene redove menija i postavlja im font v
		for(int i=0;i<UKUPAN_BROJ_REDOVA_U_MENIJU;i++)
		{
	
			// stringoviZaObjasnjenjePrviNivo must have at least ten entries; row 0 is the title
			// and takes fontSizeNaslov.
			textUMeniju[i].text = stringoviZaObjasnjenjePrviNivo[i];
			if(i==0)
			{
				textUMeniju[i].fontSize = fontSizeNaslov;
			}
			else
			{
				textUMeniju[i].fontSize = fontSizeText;
			}
		}
		
		// Rows 0-3 share x = 390 and step down in y; rows 4-6 get their own x offsets.
		textUMeniju[0].transform.localPosition = new Vector3(390.0f,OBJASNJENJE_PRVI_NIVO_NASLOV_KOORDINATA_Y,1);	  //naslov kordinate
		
		textUMeniju[1].transform.localPosition = new Vector3(390.0f,OBJASNJENJE_PRVI_NIVO_PRVI_RED_KOORDINATA_Y,1);	  //prvi red kordinate
		textUMeniju[2].transform.localPosition = new Vector3(390.0f,50.0f,1);	//drugi red kordinate
		textUMeniju[3].transform.localPosition = new Vector3(390.0f,-30.0f,1);	  //treceg reda kordinate
		
		textUMeniju[4].transform.localPosition = new Vector3(OBJASNJENJE_PRVI_NIVO_CETVRTI_RED_KOORDINATA_X,-110.0f,1);	//cetvrtog reda kordinate
		textUMeniju[5].transform.localPosition = new Vector3(OBJASNJENJE_PRVI_NIVO_PETI_RED_KOORDINATA_X,-170.0f,1);	//petog reda kordinate
		textUMeniju[6].transform.localPosition = new Vector3(OBJASNJENJE_PRVI_NIVO_SESTI_RED_KOORDINATA_X,-230.0f,1);	  //sestog reda kordinate
		
		// Rows 7-9 are placed at the local origin.
		textUMeniju[7].transform.localPosition = new Vector3(0.0f,0.0f,1);	//sedmog reda kordinate
		textUMeniju[8].transform.localPosition = new Vector3(0.0f,0.0f,1);	//ssmog reda kordinate
		textUMeniju[9].transform.localPosition = new Vector3(0.0f,0.0f,1);	//devetog reda kordinate
	}

	//Deaktivira sve objekte sa liste za objasnjenje za prvi nivo igrice
	public void DeaktivirajObjasnjenjePrviNivo()
	{
		objasnjenjePrviNivoPozadina.SetActive(false);
		objasnjenjePrviNivoSlicica.SetActive(false);
		objasnjenjePrviNivoElementTacno.SetActive(false);
		objasnjenjePrviNivoZnakPitanja.SetActive(false);
		objasnjenjePrviNivoElementNijePrisutan.SetActive(false);
		objasnjenjePrviNivoOK.SetActive(false);
		slikaZaMenijeULevelu.SetActive(false);
	}

	//Zatamni objekat svj sa liste za objasnjenje prvog nivoa pre izbacivanja istih
	public void ZatamniObjasnjenjePrviNivo()
	{		
		// Everything is set to fully transparent black so the overlay can later be brought in from
		// nothing.
		objasnjenjePrviNivoPozadina.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		objasnjenjePrviNivoSlicica.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		objasnjenjePrviNivoElementTacno.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		objasnjenjePrviNivoZnakPitanja.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		objasnjenjePrviNivoElementNijePrisutan.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		objasnjenjePrviNivoOK.GetComponent<Renderer>().material.color = new Color(0,0,0,0);
		
		for(int i=0;i<UKUPAN_BROJ_REDOVA_U_MENIJU;i++)//s obzirom da je svaki red texta ovde istog oblikovanja oni se boje istovremeno
		{
			textUMeniju[i].color = new Color(0,0,0,0);
		}
	}
	
	
	
	public void PostaviUFajluDaJeObjasnjenPrviNivo(int index)
	{
		activePlayerIndex =index;
		
		docpath = Application.persistentDataPath;
		
		
		// Save file is Player<index+1>.text under persistentDataPath, so index 0 reads
		// Player1.text. The file must exist and hold at least ten characters, or the read or the
		// indexing below throws.
		string procitanFajl = System.IO.File.ReadAllText(docpath+ "/Player"+System.Convert.ToString(activePlayerIndex+1)+".text");
	 	string nov = string.Empty;
		
		// Characters 0-9 are copied unchanged; they belong to other flags in the save string.
		nov = nov + procitanFajl[0];
		nov = nov + procitanFajl[1];
		nov = nov + procitanFajl[2];
		nov = nov + procitanFajl[3];
		nov = nov + procitanFajl[4];
		nov = nov + procitanFajl[5];
		nov = nov + procitanFajl[6];
		nov = nov + procitanFajl[7];
		nov = nov + procitanFajl[8];
		nov = nov + procitanFajl[9];
		// The character at position 10 (the eleventh) is replaced by "1", marking the first-level
		// help as seen; the original character there is dropped, so the length stays the same.
		nov = nov + "1";//ovde staviti 11. poziciju	   
		
		//Dodati od 11 na dalje
		for(int i=11;i<procitanFajl.Length;i++)//Puni do kraja
		{ 
			nov = nov+procitanFajl[i];
		}		
	
		System.IO.File.WriteAllText(docpath+ "/Player"+System.Convert.ToString(activePlayerIndex+1)+".text",nov);		
	}
}
