/*
 * Builds and solves the board of a rotating-pipe mini game held in parallel arrays indexed by
 * cell. For the listed levels a fixed table sets each cell's kind in tipElemenata: 1 for straight
 * and 2 for curved. A random pass then turns that into a shape code in element, forcing the cells
 * next to both ends and marking stones. PostaviVeze turns each shape code into two open sides in
 * veza1/veza2, and a click rotates one cell, updating its code and sides together. Once the board
 * is solved, a walk from cell 53 back to cell 1 through those sides lays out star and point
 * positions along the path.
 */
using UnityEngine;

public partial class MiniGame01 : MonoBehaviour {

	/// <summary>
	/// Fills tipElemenata for level numbers 2, 14, 26 and so on up to 110, in steps of 12, with a
	/// fixed table of 56 entries (0–55). Any other level number leaves the array as it was.
	/// NaOsnovuTipaElementaSlucajnoIzaberiPoziciju reads these kinds, so this has to run before it.
	/// </summary>
	public void PostaviInicijalniTipElemenata(int brLevela){

		if(brLevela == 2){

			// Every table puts 1 in slots 0–2 and 53–55, but the random pass writes element 0–2
			// and 53–55 directly and never reads their kind. Only slots from 3 onward decide a
			// cell's shape.
			tipElemenata[0]=1;
			tipElemenata[1]=1;
			tipElemenata[2]=1;
			
			tipElemenata[3]=2;
			tipElemenata[4]=2;
			tipElemenata[5]=2;
			
			tipElemenata[6]=1;
			tipElemenata[7]=1;
			
			tipElemenata[8]=2;
			tipElemenata[9]=2;

			
			tipElemenata[10]=1;
			tipElemenata[11]=1;
			
			tipElemenata[12]=2;
			
			tipElemenata[13]=1;
			
			tipElemenata[14]=2;
			
			
			tipElemenata[15]=2;
			tipElemenata[16]=2;			
			tipElemenata[17]=1;
			tipElemenata[18]=1;

			
			tipElemenata[19]=2;
			tipElemenata[20]=2;
			tipElemenata[21]=2;
			tipElemenata[22]=2;
			tipElemenata[23]=2;
			
			
			tipElemenata[24]=1;
			
			tipElemenata[25]=2;
			
			tipElemenata[26]=1;
			
			tipElemenata[27]=2;
			tipElemenata[28]=2;
			
			
			tipElemenata[29]=1;			
			tipElemenata[30]=1;
			tipElemenata[31]=1;

			
			tipElemenata[32]=2;
			tipElemenata[33]=2;
			tipElemenata[34]=2;
			tipElemenata[35]=2;

			tipElemenata[36]=1;
			
			tipElemenata[37]=2;
			
			tipElemenata[38]=1;
			tipElemenata[39]=1;

			
			tipElemenata[40]=2;

			tipElemenata[41]=1;
			tipElemenata[42]=1;

			tipElemenata[43]=2;
			tipElemenata[44]=2;
			
			tipElemenata[45]=1;			

			
			tipElemenata[46]=2;
			tipElemenata[47]=2;
			
			tipElemenata[48]=2;
			tipElemenata[49]=1;

			tipElemenata[50]=2;
			tipElemenata[51]=2;

			
			tipElemenata[52]=1;
			tipElemenata[53]=1;
			tipElemenata[54]=1;
			tipElemenata[55]=1;
			
		}//if(brLevela == 2){



		if(brLevela == 14){

			tipElemenata[0]=1;
			tipElemenata[1]=1;
			tipElemenata[2]=1;
			
			tipElemenata[3]=2;
			
			tipElemenata[4]=1;
			
			tipElemenata[5]=2;
			
			tipElemenata[6]=1;
			
			tipElemenata[7]=2;
			tipElemenata[8]=2;
			tipElemenata[9]=2;
			
			
			tipElemenata[10]=1;
			
			tipElemenata[11]=2;
			tipElemenata[12]=2;

			tipElemenata[13]=1;
			tipElemenata[14]=1;

			
			tipElemenata[15]=2;
			tipElemenata[16]=2;			
			tipElemenata[17]=1;
			tipElemenata[18]=1;
			
			
			tipElemenata[19]=2;
			
			tipElemenata[20]=1;
			
			tipElemenata[21]=2;
			tipElemenata[22]=2;
			tipElemenata[23]=2;
			
			
			tipElemenata[24]=1;
			
			tipElemenata[25]=2;
			
			tipElemenata[26]=1;
			
			tipElemenata[27]=2;
			tipElemenata[28]=2;

			tipElemenata[29]=1;

			tipElemenata[30]=2;
			
			tipElemenata[31]=1;
			
			tipElemenata[32]=2;
			tipElemenata[33]=2;
			tipElemenata[34]=2;
			tipElemenata[35]=2;
			
			tipElemenata[36]=1;
			
			tipElemenata[37]=2;
			tipElemenata[38]=2;
			
			tipElemenata[39]=1;
			
			
			tipElemenata[40]=2;
			
			tipElemenata[41]=1;
			tipElemenata[42]=1;

			tipElemenata[43]=1;
			
			tipElemenata[44]=2;
			
			tipElemenata[45]=1;			

			
			tipElemenata[46]=2;
			tipElemenata[47]=2;
			
			tipElemenata[48]=2;
			tipElemenata[49]=2;
			
			tipElemenata[50]=2;
			tipElemenata[51]=2;
			
			
			tipElemenata[52]=1;
			tipElemenata[53]=1;
			tipElemenata[54]=1;
			tipElemenata[55]=1;
			
		}//if(brLevela == 14){


		if(brLevela == 26){

			tipElemenata[0]=1;
			tipElemenata[1]=1;
			tipElemenata[2]=1;

			tipElemenata[3]=2;
			tipElemenata[4]=2;
			tipElemenata[5]=2;
			tipElemenata[6]=2;
			
			tipElemenata[7]=1;
			
			tipElemenata[8]=1;

			tipElemenata[9]=1;
			tipElemenata[10]=1;
			tipElemenata[11]=1;


			tipElemenata[12]=2;
			
			tipElemenata[13]=1;
			
			tipElemenata[14]=2;
			
			tipElemenata[15]=1;
			tipElemenata[16]=2;
			
			
			tipElemenata[17]=2;
			tipElemenata[18]=2;
			tipElemenata[19]=1;
			
			tipElemenata[20]=1;
			
			tipElemenata[21]=2;
			
			tipElemenata[22]=1;
			
			tipElemenata[23]=2;
			tipElemenata[24]=2;
			
			
			tipElemenata[25]=1;
			tipElemenata[26]=1;
			
			tipElemenata[27]=2;
			
			tipElemenata[28]=1;			
			
			tipElemenata[29]=1;
			
			tipElemenata[30]=1;
			
			tipElemenata[31]=2;
			tipElemenata[32]=2;
			
			
			tipElemenata[33]=1;
			tipElemenata[34]=1;
			
			
			tipElemenata[35]=2;
			
			
			tipElemenata[36]=1;
			
			tipElemenata[37]=2;
			
			tipElemenata[38]=1;
			
			tipElemenata[39]=2;
			tipElemenata[40]=2;
			tipElemenata[41]=2;
			
			tipElemenata[42]=1;
			
			tipElemenata[43]=2;
			tipElemenata[44]=2;
			
			tipElemenata[45]=1;
			
			
			tipElemenata[46]=1;
			tipElemenata[47]=2;
			tipElemenata[48]=2;
			tipElemenata[49]=1;
			

			tipElemenata[50]=2;
			tipElemenata[51]=2;
			

			
			tipElemenata[52]=1;
			tipElemenata[53]=1;
			tipElemenata[54]=1;
			tipElemenata[55]=1;
			
		}//if(brLevela == 26){



		if(brLevela == 38){

			tipElemenata[0]=1;
			tipElemenata[1]=1;
			tipElemenata[2]=1;
			
			tipElemenata[3]=2;
			tipElemenata[4]=2;
			tipElemenata[5]=2;
			
			tipElemenata[6]=1;
			tipElemenata[7]=1;
			
			tipElemenata[8]=2;
			tipElemenata[9]=2;
			
			
			tipElemenata[10]=1;
			tipElemenata[11]=1;
			
			tipElemenata[12]=2;
			
			tipElemenata[13]=1;
			
			tipElemenata[14]=2;
			
			
			tipElemenata[15]=2;
			tipElemenata[16]=1;
			tipElemenata[17]=2;
			tipElemenata[18]=2;
			
			
			tipElemenata[19]=2;
			tipElemenata[20]=2;
			tipElemenata[21]=2;
			
			tipElemenata[22]=1;
			tipElemenata[23]=1;
			
			tipElemenata[24]=1;
			
			tipElemenata[25]=2;
			
			tipElemenata[26]=1;
			
			tipElemenata[27]=2;
			tipElemenata[28]=2;
			tipElemenata[29]=2;			
			tipElemenata[30]=2;
			tipElemenata[31]=2;
			
			
			tipElemenata[32]=1;
			tipElemenata[33]=1;
			
			tipElemenata[34]=2;
			tipElemenata[35]=2;
			
			tipElemenata[36]=1;
			
			tipElemenata[37]=2;
			tipElemenata[38]=2;
			
			tipElemenata[39]=1;
			
			tipElemenata[40]=2;
			tipElemenata[41]=2;
			tipElemenata[42]=1;
			
			tipElemenata[43]=2;
			tipElemenata[44]=2;
			tipElemenata[45]=1;			
			
			
			tipElemenata[46]=2;
			tipElemenata[47]=2;

			tipElemenata[48]=1;
			tipElemenata[49]=1;

			tipElemenata[50]=2;
			tipElemenata[51]=1;
			tipElemenata[52]=2;

			
			tipElemenata[53]=1;
			tipElemenata[54]=1;
			tipElemenata[55]=1;
			
		}//if(brLevela == 38){

		if(brLevela == 50){

			tipElemenata[0]=1;
			tipElemenata[1]=1;
			tipElemenata[2]=1;
			

			tipElemenata[3]=1;

			tipElemenata[4]=2;
			tipElemenata[5]=2;


			tipElemenata[6]=1;

			tipElemenata[7]=2;

			tipElemenata[8]=2;
			
			tipElemenata[9]=1;
			
			tipElemenata[10]=2;
			tipElemenata[11]=2;
			

			tipElemenata[12]=2;
			tipElemenata[13]=2;
			
			tipElemenata[14]=1;
			
			tipElemenata[15]=1;
			tipElemenata[16]=2;			
			

			
			tipElemenata[17]=2;
			tipElemenata[18]=2;
			tipElemenata[19]=2;
			tipElemenata[20]=2;
			tipElemenata[21]=2;

			tipElemenata[22]=1;
			
			tipElemenata[23]=2;
			
			tipElemenata[24]=1;
			
			tipElemenata[25]=2;
			
			tipElemenata[26]=1;
			
			tipElemenata[27]=2;
			tipElemenata[28]=2;
			
			
			tipElemenata[29]=1;			
			tipElemenata[30]=1;
			tipElemenata[31]=1;

			
			tipElemenata[32]=2;
			tipElemenata[33]=2;
			tipElemenata[34]=2;
			tipElemenata[35]=2;


			tipElemenata[36]=1;
			tipElemenata[37]=1;
			tipElemenata[38]=1;
			tipElemenata[39]=1;


			tipElemenata[40]=2;
			tipElemenata[41]=2;
			tipElemenata[42]=2;
			tipElemenata[43]=2;
			tipElemenata[44]=2;
			tipElemenata[45]=2;

			
			tipElemenata[46]=1;

			tipElemenata[47]=2;
			tipElemenata[48]=2;

			tipElemenata[49]=1;

			tipElemenata[50]=2;
			tipElemenata[51]=2;

			
			tipElemenata[52]=1;
			tipElemenata[53]=1;
			tipElemenata[54]=1;
			tipElemenata[55]=1;
			
		}//if(brLevela == 50){


		if(brLevela == 62){

			tipElemenata[0]=1;
			tipElemenata[1]=1;
			tipElemenata[2]=1;

			tipElemenata[3]=1;

			tipElemenata[4]=2;

			tipElemenata[5]=1;

			tipElemenata[6]=2;

			tipElemenata[7]=1;
			
			tipElemenata[8]=1;

			tipElemenata[9]=2;
			
			tipElemenata[10]=1;

			tipElemenata[11]=2;

			tipElemenata[12]=2;
			
			tipElemenata[13]=2;
			
			tipElemenata[14]=2;
			
			tipElemenata[15]=2;
			tipElemenata[16]=2;			

			tipElemenata[17]=2;

			
			tipElemenata[18]=2;
			tipElemenata[19]=2;
			tipElemenata[20]=2;
			tipElemenata[21]=2;
			tipElemenata[22]=1;
			tipElemenata[23]=1;
			
			tipElemenata[24]=1;
			
			tipElemenata[25]=1;
			
			tipElemenata[26]=1;
			
			tipElemenata[27]=1;
			
			tipElemenata[28]=1;
			
			tipElemenata[29]=1;
			tipElemenata[30]=1;
			
			
			tipElemenata[31]=1;
			
			tipElemenata[32]=1;
			
			tipElemenata[33]=2;
			
			tipElemenata[34]=2;
			tipElemenata[35]=2;
			
			tipElemenata[36]=2;
			tipElemenata[37]=2;
			
			tipElemenata[38]=1;
			
			tipElemenata[39]=2;
			tipElemenata[40]=1;

			tipElemenata[41]=2;
			tipElemenata[42]=2;

			tipElemenata[43]=2;
			tipElemenata[44]=2;
			
			tipElemenata[45]=1;
			tipElemenata[46]=2;

			
			tipElemenata[47]=2;
			tipElemenata[48]=2;
			
			tipElemenata[49]=1;
			tipElemenata[50]=2;

			tipElemenata[51]=2;
			tipElemenata[52]=1;


			tipElemenata[53]=1;
			
			
			tipElemenata[54]=1;
			tipElemenata[55]=1;
			
		}//if(brLevela == 62){



		if(brLevela == 74){

			tipElemenata[0]=1;
			tipElemenata[1]=1;
			tipElemenata[2]=1;
			tipElemenata[3]=1;
			tipElemenata[4]=1;
			tipElemenata[5]=2;
			tipElemenata[6]=2;
			
			tipElemenata[7]=2;
			tipElemenata[8]=2;
			tipElemenata[9]=1;
			tipElemenata[10]=1;
			
			tipElemenata[11]=2;
			tipElemenata[12]=2;
			
			tipElemenata[13]=1;
			
			tipElemenata[14]=1;
			
			tipElemenata[15]=1;
			tipElemenata[16]=2;			

			tipElemenata[17]=1;

			
			tipElemenata[18]=1;
			tipElemenata[19]=2;
			tipElemenata[20]=2;
			tipElemenata[21]=2;
			tipElemenata[22]=2;
			tipElemenata[23]=2;
			
			tipElemenata[24]=1;
			
			tipElemenata[25]=2;
			
			tipElemenata[26]=1;
			
			tipElemenata[27]=2;
			
			tipElemenata[28]=2;
			
			tipElemenata[29]=1;
			
			tipElemenata[30]=2;
			tipElemenata[31]=2;
			
			tipElemenata[32]=1;
			
			tipElemenata[33]=1;
			
			tipElemenata[34]=2;
			
			tipElemenata[35]=2;
			
			tipElemenata[36]=1;
			
			tipElemenata[37]=2;
			tipElemenata[38]=2;
			
			tipElemenata[39]=2;
			
			tipElemenata[40]=1;
			
			tipElemenata[41]=2;
			
			tipElemenata[42]=1;
			
			tipElemenata[43]=2;
			tipElemenata[44]=2;
			tipElemenata[45]=2;			
			
			tipElemenata[46]=2;
			tipElemenata[47]=2;
			
			tipElemenata[48]=2;
			tipElemenata[49]=1;

			tipElemenata[50]=2;
			tipElemenata[51]=1;

			
			tipElemenata[52]=2;
			tipElemenata[53]=1;
			tipElemenata[54]=1;
			tipElemenata[55]=1;
			
		}//if(brLevela == 74){




		if(brLevela == 86){

			tipElemenata[0]=1;
			tipElemenata[1]=1;
			tipElemenata[2]=1;
			tipElemenata[3]=1;
			
			tipElemenata[4]=2;
			
			tipElemenata[5]=1;
			
			tipElemenata[6]=2;
			
			tipElemenata[7]=1;
			
			tipElemenata[8]=2;
			tipElemenata[9]=2;
			
			tipElemenata[10]=2;
			tipElemenata[11]=2;
			tipElemenata[12]=2;
			tipElemenata[13]=2;
			
			tipElemenata[14]=2;
			
			tipElemenata[15]=1;
			tipElemenata[16]=2;			

			
			tipElemenata[17]=2;
			tipElemenata[18]=1;
			tipElemenata[19]=2;
			tipElemenata[20]=2;
			
			tipElemenata[21]=1;
			
			tipElemenata[22]=2;
			
			tipElemenata[23]=1;
			tipElemenata[24]=1;
			
			
			tipElemenata[25]=1;
			tipElemenata[26]=1;
			tipElemenata[27]=1;
			
			tipElemenata[28]=1;
			
			tipElemenata[29]=1;
			
			tipElemenata[30]=1;
			
			tipElemenata[31]=1;
			
			tipElemenata[32]=1;
			
			tipElemenata[33]=2;
			tipElemenata[34]=2;
			tipElemenata[35]=2;
			tipElemenata[36]=2;

			tipElemenata[37]=1;

			tipElemenata[38]=1;
			
			tipElemenata[39]=2;
			
			
			tipElemenata[40]=2;
			tipElemenata[41]=2;
			tipElemenata[42]=2;
			tipElemenata[43]=2;
			
			
			tipElemenata[44]=2;
			tipElemenata[45]=2;
			
			tipElemenata[46]=2;
			tipElemenata[47]=2;

			
			tipElemenata[48]=2;
			tipElemenata[49]=1;
			
			tipElemenata[50]=2;
			tipElemenata[51]=2;

			
			tipElemenata[52]=1;
			tipElemenata[53]=1;
			tipElemenata[54]=1;
			tipElemenata[55]=1;
			
		}//if(brLevela == 86){




		if(brLevela == 98){

			tipElemenata[0]=1;
			tipElemenata[1]=1;
			tipElemenata[2]=1;
			tipElemenata[3]=2;
			tipElemenata[4]=2;
			
			tipElemenata[5]=1;
			
			tipElemenata[6]=1;
			
			tipElemenata[7]=2;
			
			tipElemenata[8]=1;
			
			tipElemenata[9]=1;
			tipElemenata[10]=1;
			
			tipElemenata[11]=2;
			tipElemenata[12]=2;
			
			tipElemenata[13]=2;
			
			tipElemenata[14]=2;
			
			tipElemenata[15]=1;
			tipElemenata[16]=1;			

			
			tipElemenata[17]=1;
			tipElemenata[18]=1;
			tipElemenata[19]=2;
			tipElemenata[20]=2;
			tipElemenata[21]=2;
			
			tipElemenata[22]=2;
			
			tipElemenata[23]=2;
			tipElemenata[24]=2;
			tipElemenata[25]=2;
			tipElemenata[26]=2;
			
			tipElemenata[27]=2;
			
			tipElemenata[28]=2;
			
			tipElemenata[29]=2;
			
			tipElemenata[30]=2;
			tipElemenata[31]=2;
			
			tipElemenata[32]=2;
			
			tipElemenata[33]=2;
			
			tipElemenata[34]=2;
			
			tipElemenata[35]=2;

			tipElemenata[36]=1;
			
			tipElemenata[37]=1;
			
			tipElemenata[38]=1;
			
			tipElemenata[39]=2;
			
			tipElemenata[40]=2;
			
			tipElemenata[41]=2;
			
			tipElemenata[42]=2;
			
			
			tipElemenata[43]=1;
			
			
			
			tipElemenata[44]=2;

			tipElemenata[45]=1;

			
			tipElemenata[46]=2;
			
			tipElemenata[47]=1;
			
			tipElemenata[48]=2;
			
			tipElemenata[49]=2;

			
			tipElemenata[50]=2;
			tipElemenata[51]=2;

			
			tipElemenata[52]=2;
			tipElemenata[53]=1;
			tipElemenata[54]=1;
			tipElemenata[55]=1;
			
		}//if(brLevela == 98){




		if(brLevela == 110){ //110

			tipElemenata[0]=1;
			tipElemenata[1]=1;
			tipElemenata[2]=1;
			
			tipElemenata[3]=1;
			tipElemenata[4]=1;
			
			tipElemenata[5]=2;
			tipElemenata[6]=2;
			
			tipElemenata[7]=1;
			
			tipElemenata[8]=2;
			tipElemenata[9]=2;
			
			
			tipElemenata[10]=1;
			tipElemenata[11]=1;
			
			tipElemenata[12]=2;
			
			tipElemenata[13]=1;
			
			tipElemenata[14]=2;
			
			
			tipElemenata[15]=2;
			tipElemenata[16]=2;			
			tipElemenata[17]=1;
			tipElemenata[18]=2;

			
			tipElemenata[19]=1;
			
			tipElemenata[20]=1;
			
			tipElemenata[21]=2;
			tipElemenata[22]=2;
			tipElemenata[23]=2;
			
			
			tipElemenata[24]=1;
			
			tipElemenata[25]=2;
			
			tipElemenata[26]=1;
			
			tipElemenata[27]=1;
			
			
			tipElemenata[28]=2;
			
			tipElemenata[29]=1;
			tipElemenata[30]=1;
			tipElemenata[31]=1;
			tipElemenata[32]=1;
			
			
			
			tipElemenata[33]=2;
			tipElemenata[34]=2;
			
			tipElemenata[35]=1;

			
			tipElemenata[36]=2;
			tipElemenata[37]=2;
			tipElemenata[38]=2;
			

			tipElemenata[39]=1;

			tipElemenata[40]=2;

			tipElemenata[41]=2;
			tipElemenata[42]=2;

			tipElemenata[43]=2;
			
			tipElemenata[44]=1;
			tipElemenata[45]=1;

			
			tipElemenata[46]=2;
			
			tipElemenata[47]=2;
			
			tipElemenata[48]=2;
			
			tipElemenata[49]=2;
			
			
			tipElemenata[50]=1;

			tipElemenata[51]=2;
			tipElemenata[52]=2;

			
			tipElemenata[53]=1;
			tipElemenata[54]=1;
			tipElemenata[55]=1;
			
		}//if(brLevela == 110){ //110

	}



	/// <summary>
	/// Picks a random orientation for each inner cell from the kind loaded by
	/// PostaviInicijalniTipElemenata, then overwrites stone cells. The codes produced here (0–5 and
	/// 9) are exactly the keys PostaviVeze maps to sides, so PostaviVeze has to be called
	/// afterwards to bring veza1/veza2 in line.
	/// </summary>
	public void NaOsnovuTipaElementaSlucajnoIzaberiPoziciju(){

		// The three entry cells get code 0, which PostaviVeze maps to sides 1 and 3: open toward
		// index-1 and index+1.
		element[0]=0;
		element[1]=0;
		element[2]=0;

		// Only cells 3 through BROJ_ELEMENATA-4 are randomised. A cell whose kind is neither 1 nor
		// 2 (for example 3 left over from an earlier stone pass) keeps its previous code.
		for (int i = 3; i < BROJ_ELEMENATA-3; i++) {

			//ako je element pravolinijski 

			if(tipElemenata[i]==1){
				// The integer overload of Random.Range excludes its upper bound, so a straight
				// cell gets 0 or 1.
				element[i] = Random.Range(0, 2);

				//Da me ne zabode sinji rep na pocetku level-a, potrebna je specijalna pozicija za element na ulazu i izlazu u Mini Igru za taj level.
				if(i==3){
					// Code 1 gives sides 2 and 4 (toward index-10 and index+10).
					element[i]=1;
				} //if(i==3){

				// Same forcing for the cell at the other end of the inner range.
				if(i==(BROJ_ELEMENATA-4)){
					element[i]=1;
				} //if(i==52){
			}//if(tipElemenata[i]==1){

			//ako je element krivolinijski
			if(tipElemenata[i]==2){
				// Gives 2, 3, 4 or 5, the four curve orientations. PreurediElementKojiJePritisnut
				// cycles through them in that order.
				element[i] = Random.Range(2, 6);

				if(i==3){
					// Code 4 gives sides 3 and 4 (toward index+1 and index+10).
					element[i]=4;
				} //if(i==3){

				if(i==(BROJ_ELEMENATA-4)){
					// Code 2 gives sides 1 and 2 (toward index-1 and index-10).
					element[i]=2;
				} //if(i==52){
			}//if(tipElemenata[i]==2){

		}//for (int i = 3; i < 53; i++) {

		element[53]=0;
		element[54]=0;
		element[55]=0;


		//Za elemente koji su kamen postavi element na 9 i tip elementa na 3 = kamen sa kojim se ne moze manipulisati.

		for(int i=3; i<(BROJ_ELEMENATA-3); i++){
			
			// This runs after the random pass, so a stone always replaces whatever orientation was
			// drawn. Setting the kind to 3 makes later random passes skip the cell, because it
			// matches neither branch, until the kinds are reloaded.
			if( DaLiJeElementKamen(brojLevela, i) ){

				element[i] = 9;
				tipElemenata[i] = 3;
			}
			
		}//for(int i=3; i<(BROJ_ELEMENATA-3); i++){
		
		

	}//public void NaOsnovuTipaElementaSlucajnoIzaberiPoziciju(){



	/// <summary>
	/// Rebuilds both open sides of every cell from its code. Side numbers mean a neighbour: 1 is
	/// index-1, 2 is index-10, 3 is index+1 and 4 is index+10. This is the same convention the path
	/// walk uses. Codes outside 0–5 and 9 leave that cell's previous sides untouched.
	/// </summary>
	public void PostaviVeze(){
		
		for(int i=0; i<(BROJ_ELEMENATA); i++){
			
			if(element[i]==0){
				
				// Straight code 0 joins the two neighbours at index-1 and index+1.
				veza1[i]=1;
				veza2[i]=3;
			}//0
			
			if(element[i]==1){
				
				veza1[i]=2;
				veza2[i]=4;
			}//1
			
			if(element[i]==2){
				// Curve codes 2–5 each join two adjacent side numbers. Going from one code to the
				// next adds 1 to both sides, wrapping 4 to 1, which is a quarter turn.
				veza1[i]=1;
				veza2[i]=2;
			}//2
			
			if(element[i]==3){
				veza1[i]=2;
				veza2[i]=3;
			}//3
			
			if(element[i]==4){
				veza1[i]=3;
				veza2[i]=4;
			}//4
			
			if(element[i]==5){
				veza1[i]=4;
				veza2[i]=1;
			}//5
			
			if(element[i]==9){
				//za elemente kamen
				veza1[i]=0;
				veza2[i]=0;
			}
			
		}


	}//public void PostaviVeze(){
	
	


	/// <summary>
	/// Rotates the clicked cell one step and updates its sides in place, using the same mapping as
	/// PostaviVeze so the two never disagree. Straight cells swap 0↔1 and curves cycle 2→3→4→5→2.
	/// Codes not listed, including stone 9, fall through the switch unchanged, so stones cannot be
	/// turned. The index is not range-checked here.
	/// </summary>
	public void PreurediElementKojiJePritisnut(int index){

	
		int rb = index;

		switch (element[rb]) {
			
		case 0:
			element[rb]=1;
			veza1[rb]=2;
			veza2[rb]=4;
			break;
		case 1:
			element[rb]=0;
			veza1[rb]=1;
			veza2[rb]=3;
			break;
		case 2:
			// Example: code 2 with sides (1,2) becomes code 3 with sides (2,3). Every side moves
			// up by one.
			element[rb]=3;
			veza1[rb]=2;
			veza2[rb]=3;
			break;
		case 3:
			element[rb]=4;
			veza1[rb]=3;
			veza2[rb]=4;
			break;
		case 4:
			element[rb]=5;
			veza1[rb]=4;
			veza2[rb]=1;
			break;
		case 5:
			element[rb]=2;
			veza1[rb]=1;
			veza2[rb]=2;
			break;
		}//switch (element[rb]) {
		
		
	}//public void PreurediElementKojiJePritisnut(int index) {

	

	/// <summary>
	/// Traces the finished pipe from the exit end to the entry end and turns it into star and point
	/// coordinates. indexiPutanjeZvezdiceResenNivo gets the path of cell indices: 55, 54, 53, then
	/// each cell the sides lead to, ending with 1 and 0. Each path entry i gets three stars at 3i,
	/// 3i+1 and 3i+2 (entry edge, centre, exit edge) and one point whose start and current
	/// positions are the centre. brojac ends as the index of the last path entry.
	/// </summary>
	public void IzracunajPocetnePozicijePoenaResenNivo(){
	
		int brojac=0;

		// The walk starts at cell 53. The next line sets its exit side to 1, so the first step
		// goes to index 52.
		int VEZA=53;//sinji rep :)

		// The side through which the walk leaves the current cell. Its value picks one of the four
		// moves in the switch below.
		int odSasusednogElementaKomeSeUlazi=1;


		for(brojac=0; brojac<BROJ_ELEMENATA; brojac++){
			// -100 marks the slots that no path entry reaches, so unused slots are easy to tell
			// apart from real cell indices.
			indexiPutanjeZvezdiceResenNivo[brojac]=-100;
		}



		//za prve 3:
		indexiPutanjeZvezdiceResenNivo[0]=55;
		indexiPutanjeZvezdiceResenNivo[1]=54;
		indexiPutanjeZvezdiceResenNivo[2]=VEZA;


		brojac=2;
		// Stops only on reaching cell 1. Each step moves to the neighbour named by the exit side,
		// then takes the new cell's other side as its exit. This follows the pipe only if each
		// cell on the way really has the side the walk enters through.
		while(VEZA!=1){

			switch(odSasusednogElementaKomeSeUlazi){
				
			case 1: //veza1[VEZA]==4

				// Side 1 means the neighbour at index-1, which is entered through its side 3.
				brojac++;
				

				VEZA = VEZA-1;
				indexiPutanjeZvezdiceResenNivo[brojac]=VEZA;
				
				// Whichever of the two sides is not the entry side becomes the exit. For example,
				// entering code 4 (sides 3,4) through side 3 gives exit 4, so the next step is
				// +10.
				if(veza1[VEZA]==3){
					odSasusednogElementaKomeSeUlazi = veza2[VEZA];
				}else{
					odSasusednogElementaKomeSeUlazi = veza1[VEZA];
				}


				break;
				
			// Side 2 means index-10, which is entered through its side 4 (the side facing +10).
			case 2:// veza1[VEZA]==3
				
				brojac++;
				VEZA = VEZA-10;
				indexiPutanjeZvezdiceResenNivo[brojac]=VEZA;
				
				
				if(veza1[VEZA]==4){
					odSasusednogElementaKomeSeUlazi = veza2[VEZA];
				}else{
					odSasusednogElementaKomeSeUlazi = veza1[VEZA];
				}


				break;
				
			// Side 3 means index+1, which is entered through its side 1.
			case 3://veza1[VEZA]==2
				
				brojac++;
				VEZA = VEZA+1;
				indexiPutanjeZvezdiceResenNivo[brojac]=VEZA;
				
				
				if(veza1[VEZA]==1){
					odSasusednogElementaKomeSeUlazi = veza2[VEZA];
				}else{
					odSasusednogElementaKomeSeUlazi = veza1[VEZA];
				}
				
				
				break;
				
			// Side 4 means index+10, which is entered through its side 2.
			case 4://veza1[VEZA]==1
				
				brojac++;
				VEZA = VEZA+10;
				indexiPutanjeZvezdiceResenNivo[brojac]=VEZA;
				
				if(veza1[VEZA]==2){
					odSasusednogElementaKomeSeUlazi = veza2[VEZA];
				}else{
					odSasusednogElementaKomeSeUlazi = veza1[VEZA];
				}
				
				break;
			
			}//switch(odSasusednogElementaKomeSeUlazi){
			
			
			
		}//while(VEZA!=1){
		
		
		// Cell 0 ends the path after cell 1 and is not part of the walk.
		brojac++;
		indexiPutanjeZvezdiceResenNivo[brojac]=0;




		//za prve tri
		pozicijaXZvezdicaResenNivo[0]= pozicijaXElementa[55]+OFFSET_SUSEDNE_ZVEZDICE_RESEN_NIVO;
		pozicijaYZvezdicaResenNivo[0]= pozicijaYElementa[55];

		// Cell 55 has no earlier neighbour, so its three stars are laid out flat: star 0 at
		// +OFFSET (set just above), star 1 at its centre and star 2 at -OFFSET.
		pozicijaXZvezdicaResenNivo[1]= pozicijaXElementa[55];
		pozicijaYZvezdicaResenNivo[1]= pozicijaYElementa[55];

		pocetnaPozicijaXPoen[0] = pozicijaXElementa[55];
		pocetnaPozicijaYPoen[0] = pozicijaYElementa[55];
		
		aktuelnaPozicijaXPoen[0] = pozicijaXElementa[55];
		aktuelnaPozicijaYPoen[0] = pozicijaYElementa[55];
		
		krajnjaPozicijaXPoen[0] = pocetnaPozicijaXPoen[0];
		// Each point's target Y is its start Y plus 50.
		krajnjaPozicijaYPoen[0] = pocetnaPozicijaYPoen[0] + 50;

		pozicijaXZvezdicaResenNivo[2]= pozicijaXElementa[55]-OFFSET_SUSEDNE_ZVEZDICE_RESEN_NIVO;
		pozicijaYZvezdicaResenNivo[2]= pozicijaYElementa[55];





		// Covers every path entry between the first (55) and the last (0). Each one needs both i-1
		// and i+1, which is why both ends are handled outside the loop.
		for(int i=1; i<(brojac); i++){


			int redOdKojegDolazi = VratiRedElementa(indexiPutanjeZvezdiceResenNivo[i-1]);
			int kolonaOdKojeDolazi = VratiKolonuElementa(indexiPutanjeZvezdiceResenNivo[i-1]);

			int redNa = VratiRedElementa(indexiPutanjeZvezdiceResenNivo[i]);
			int kolonaNa = VratiKolonuElementa(indexiPutanjeZvezdiceResenNivo[i]);

			int redNaKojiIde = VratiRedElementa(indexiPutanjeZvezdiceResenNivo[i+1]);
			int kolonaNaKojiIde = VratiKolonuElementa(indexiPutanjeZvezdiceResenNivo[i+1]);




			int TreutiIndex = indexiPutanjeZvezdiceResenNivo[i];
			
			// The entry star is shifted toward the previous cell by the column difference and the
			// exit star toward the next cell. Example: if the previous cell's column is one
			// greater, the first star sits +OFFSET in X. If the columns match, the star stays on
			// the centre X.
			pozicijaXZvezdicaResenNivo[3*i]   = pozicijaXElementa[ TreutiIndex ]+(kolonaOdKojeDolazi- kolonaNa)*OFFSET_SUSEDNE_ZVEZDICE_RESEN_NIVO;
			pozicijaXZvezdicaResenNivo[3*i +1]= pozicijaXElementa[ TreutiIndex ];
			pozicijaXZvezdicaResenNivo[3*i +2]= pozicijaXElementa[ TreutiIndex ]+ (kolonaNaKojiIde - kolonaNa)*OFFSET_SUSEDNE_ZVEZDICE_RESEN_NIVO;
			
			// Y uses the row difference with the opposite sign. If the previous cell is one row
			// higher by VratiRedElementa, the entry star is at centre Y minus OFFSET.
			pozicijaYZvezdicaResenNivo[3*i]   = pozicijaYElementa[ TreutiIndex ]+ (- redOdKojegDolazi + redNa)*OFFSET_SUSEDNE_ZVEZDICE_RESEN_NIVO;
			pozicijaYZvezdicaResenNivo[3*i +1]= pozicijaYElementa[ TreutiIndex ];
			pozicijaYZvezdicaResenNivo[3*i +2]= pozicijaYElementa[ TreutiIndex ]+ (- redNaKojiIde + redNa)*OFFSET_SUSEDNE_ZVEZDICE_RESEN_NIVO;


			// Each path cell's point starts and currently sits on its centre star (3i+1).
			pocetnaPozicijaXPoen[i] = pozicijaXZvezdicaResenNivo[3*i +1];
			pocetnaPozicijaYPoen[i] = pozicijaYZvezdicaResenNivo[3*i +1];
			
			aktuelnaPozicijaXPoen[i] = pozicijaXZvezdicaResenNivo[3*i +1];
			aktuelnaPozicijaYPoen[i] = pozicijaYZvezdicaResenNivo[3*i +1];
			
			krajnjaPozicijaXPoen[i] = pocetnaPozicijaXPoen[i];
			krajnjaPozicijaYPoen[i] = pocetnaPozicijaYPoen[i] + 50;

		}//for(int i=1; i<(brojac); i++){





		//za poslednji element putanje
		pozicijaXZvezdicaResenNivo[3*brojac]   = pozicijaXElementa[ 0]+ OFFSET_SUSEDNE_ZVEZDICE_RESEN_NIVO;
		pozicijaYZvezdicaResenNivo[3*brojac]   = pozicijaYElementa[ 0];
		
		// Cell 0 ends the path and gets the same flat +OFFSET, centre, -OFFSET layout as cell 55,
		// at slots 3·brojac to 3·brojac+2.
		pozicijaXZvezdicaResenNivo[3*brojac +1]= pozicijaXElementa[ 0];
		pozicijaYZvezdicaResenNivo[3*brojac +1]= pozicijaYElementa[ 0];

		pozicijaXZvezdicaResenNivo[3*brojac +2]= pozicijaXElementa[ 0]- OFFSET_SUSEDNE_ZVEZDICE_RESEN_NIVO;
		pozicijaYZvezdicaResenNivo[3*brojac +2]= pozicijaYElementa[ 0];

		pocetnaPozicijaXPoen[brojac] = pozicijaXElementa[ 0];
		pocetnaPozicijaYPoen[brojac] = pozicijaYElementa[ 0];

		aktuelnaPozicijaXPoen[brojac] = pozicijaXElementa[ 0];
		aktuelnaPozicijaYPoen[brojac] = pozicijaYElementa[ 0];

		krajnjaPozicijaXPoen[brojac] = pocetnaPozicijaXPoen[brojac];
		krajnjaPozicijaYPoen[brojac] = pocetnaPozicijaYPoen[brojac] + 50;




		// There are three stars per path entry over brojac+1 entries. Example: brojac 20 gives 63,
		// which is then capped at BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA.
		ukupanBrojZvezdicaKojeTrebaPostaviti = (brojac*3) + 3;
		
		if( ukupanBrojZvezdicaKojeTrebaPostaviti > BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA){
			ukupanBrojZvezdicaKojeTrebaPostaviti= BROJ_POZICIJA_ZA_ZVEZDICE_ELEMENATA; //zaokruzi na max vrednost ako je veca
		}

	}//public void IzracunajPocetnePozicijePoenaResenNivo(){



	/// <summary>
	/// Maps a cell index to rows 1–5: row 1 is 0–12 (the entry cells plus 3–12), rows 2–4 are ten
	/// cells each, and row 5 is 43 and up. Because row 1 starts at 3 and not 0, an index step of
	/// ±10 is exactly one row within the inner grid.
	/// </summary>
	public  int VratiRedElementa(int index){
		
		int rb=index;

		int red=0;
		
		// Anything below 13, including the -100 marker, counts as row 1. Examples: 12 → 1, 13 → 2,
		// 37 → 4, 55 → 5.
		if(rb<13){
			red=1;
		}
		if(rb>=13 && rb<23){
			red=2;
		}
		if(rb>=23 && rb<33){
			red=3;
		}
		if(rb>=33 && rb<43){
			red=4;
		}
		if(rb>=43){
			red=5;
		}

		return red;
	}//public  int VratiRedElementa(int rb){

}//public class MiniGame01 : MonoBehaviour {
