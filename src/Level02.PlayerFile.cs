/*
 * Saves and loads one player's progress in a fixed-width text file named Player<n>.text under
 * Application.persistentDataPath, where n is activePlayerIndex plus one.
 * ProslediIndexAktivnogIgraca must set that index before any read or write.
 * UpdateFileOAktivnomIgracu rebuilds the whole file character by character: it copies untouched
 * ranges from the old text and writes digit fields at fixed offsets for level, points, remaining
 * time, mode, item flags, stars, wanted-item indices and per-level best points.
 * UzmiPodatkeOProgresuIgracaIzFajla reads the same offsets back into the class fields and sets the
 * mode toggle and its sprite, while UzmiPodatkeOTimedRelaxedMode reads only the mode. Every offset
 * is absolute, so a field that writes more or fewer characters than its width shifts all later
 * fields for the next read.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public partial class Level02 : MonoBehaviour {
    //Metod koji sluzi da updejtuje Player file tako sto sve informacije o progresu igraca pobriše i prosledi trenutne informacije o progresu igraca****
    public void UpdateFileOAktivnomIgracu(int index,int levelZavrsen)
    {
        // Only the value 1 selects the finished-level path. That path keeps the higher level
        // number, the higher star count and the best score, and resets the in-progress fields. Any
        // other value saves the current in-progress state as it is. The index parameter is not
        // read.
        int koGaPoziva=levelZavrsen;    //levelZavrsen==1 kada je nivo zavrsen

        string sadrzajPlayerFilea;
        // The first two characters are always rewritten as this prefix rather than copied, so the
        // old file's first two characters are discarded.
        string noviSadrzajPlayerFilea = "A2";//Sadrzaj Player file-a pocinje sa "A2"
        docpath = Application.persistentDataPath;
        // The old file is read once, and every copied or compared character below comes from this
        // snapshot. The string indexer throws IndexOutOfRangeException if the file is shorter than
        // any offset used below.
        sadrzajPlayerFilea = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        //Prvo ostavljamo indexe sa pocetka ove slova text-a
        for (int a = 2; a < 20; a++)
        {
            // Characters 2 to 19 are carried over unchanged.
            noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[a];
        }
        //Sad moramo da zavrsen broj levela prepisemo zavrsen broj levela u Player file(to ce se isprepisivati samo ako se pozove levelZavrsen_metod)
        int ostatakKojiTrebaDaSeKonvertuje;
        int brojStotina, brojDesetica, brojJedinica;
        int brojac_vremeNaPocetkuNaFilu;
        ostatakKojiTrebaDaSeKonvertuje = brojLevela;
        // Splits brojLevela into three decimal digits for the field at 20-22; for example, 47
        // gives 0, 4, 7, written as "047". A value of 1000 or more would give a two-digit hundreds
        // part and widen the field, so brojLevela must stay in 0..999.
        brojStotina = ostatakKojiTrebaDaSeKonvertuje / 100;
        ostatakKojiTrebaDaSeKonvertuje = ostatakKojiTrebaDaSeKonvertuje % 100;
        brojDesetica = ostatakKojiTrebaDaSeKonvertuje / 10;
        ostatakKojiTrebaDaSeKonvertuje = ostatakKojiTrebaDaSeKonvertuje % 10;
        brojJedinica = ostatakKojiTrebaDaSeKonvertuje;
        //Sad treba ubaciti ove brojeve u fajl
        if (koGaPoziva == 1)
        {
            //Ovde mora da se uzme dosadasnji index(nivoa) iz Player file-a
            brojac_vremeNaPocetkuNaFilu = 100 * (sadrzajPlayerFilea[20] - '0') + 10 * (sadrzajPlayerFilea[21] - '0') + (sadrzajPlayerFilea[22] - '0');
            // The value stored at 20-22 is rebuilt from its digit characters. If it is greater
            // than brojLevela, the old digits stay; otherwise, including when they are equal,
            // brojLevela is written. On a finished level this field therefore never goes down. For
            // example, stored "012" with brojLevela 9 keeps "012".
            if (brojac_vremeNaPocetkuNaFilu > brojLevela)
            {
                //please do not replace the level with number lower then already completed level
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[20];//Ostale tri linije treba da ostanu kao u fajlu
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[21];
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[22];
            }
            else
            {
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojStotina);
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojDesetica);
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojJedinica);
            }
        }
        else  //Ovde ostavljam broj nivoa kakav je bio u fajlu
        {
            // On an in-progress save, the field at 20-22 is copied as it was.
            noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[20];
            noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[21];
            noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[22];
        }

        //Sad cu da dodam narednih 3 broja( = broj trenutnog nivoa)
        ostatakKojiTrebaDaSeKonvertuje = brojLevela;
        // Field 23-25 is zeroed on a finished level. Otherwise it holds brojLevela in three
        // digits, split the same way as above.
        brojStotina = ostatakKojiTrebaDaSeKonvertuje / 100;
        ostatakKojiTrebaDaSeKonvertuje = ostatakKojiTrebaDaSeKonvertuje % 100;
        brojDesetica = ostatakKojiTrebaDaSeKonvertuje / 10;
        ostatakKojiTrebaDaSeKonvertuje = ostatakKojiTrebaDaSeKonvertuje % 10;
        brojJedinica = ostatakKojiTrebaDaSeKonvertuje;
        //Sad treba ubaciti ove brojeve u fajl
        if (koGaPoziva == 1)
        {
            noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + "0";
            noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + "0";
            noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + "0";
        }
        else
        {
            noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojStotina);
            noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojDesetica);
            noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojJedinica);
        }
        //Sad pisem 7 brojeva koji odgovaraju broju poena igraca
        ostatakKojiTrebaDaSeKonvertuje = currentPlayerBrojPoena;
        int brojStotinaHiljada, brojDesetHiljada, brojHiljada, brojStotina_bp, brojDesetica_bp, brojJedinica_bp, dodatnaVrednost_Za_bp;
        // Seven digits of currentPlayerBrojPoena for positions 26-32, most significant first; for
        // example, 1234567 gives 1, 2, 3, 4, 5, 6, 7. The first division is not reduced modulo 10,
        // so values of 10,000,000 or more would write extra characters, and negative values would
        // write minus signs. The reader expects exactly seven digits here.
        brojStotinaHiljada = ostatakKojiTrebaDaSeKonvertuje / 1000000;
        ostatakKojiTrebaDaSeKonvertuje = ostatakKojiTrebaDaSeKonvertuje % 1000000;
        brojDesetHiljada = ostatakKojiTrebaDaSeKonvertuje / 100000;
        ostatakKojiTrebaDaSeKonvertuje = ostatakKojiTrebaDaSeKonvertuje % 100000;
        brojHiljada = ostatakKojiTrebaDaSeKonvertuje / 10000;
        ostatakKojiTrebaDaSeKonvertuje = ostatakKojiTrebaDaSeKonvertuje % 10000;
        // Dividing by 300 + 700, that is 1000, yields the thousands digit. The per-level block
        // further down does the same step with 1000.
        dodatnaVrednost_Za_bp = ostatakKojiTrebaDaSeKonvertuje / (300 + 700);
        ostatakKojiTrebaDaSeKonvertuje = ostatakKojiTrebaDaSeKonvertuje % (300 + 700);
        brojStotina_bp = ostatakKojiTrebaDaSeKonvertuje / 100;
        ostatakKojiTrebaDaSeKonvertuje = ostatakKojiTrebaDaSeKonvertuje % 100;
        brojDesetica_bp = ostatakKojiTrebaDaSeKonvertuje / 10;
        ostatakKojiTrebaDaSeKonvertuje = ostatakKojiTrebaDaSeKonvertuje % 10;
        brojJedinica_bp = ostatakKojiTrebaDaSeKonvertuje;
        //Sad treba ubaciti ove brojeve u fajl
        if (koGaPoziva == 1)
        {
            // A finished level clears the points field to seven zeros. currentPlayerBrojPoena
            // itself is not changed and is still compared later for the per-level best.
            noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + "0000000";
        }
        else
        {
            noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojStotinaHiljada);
            noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojDesetHiljada);
            noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojHiljada);
            noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(dodatnaVrednost_Za_bp);
            noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojStotina_bp);
            noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojDesetica_bp);
            noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojJedinica_bp);
        }

        //Preostalo vreme upisujem kao minute i sekunde (po dve cifre)
        if (koGaPoziva == 1)
        {
            // A finished level stores the full timed-mode duration; otherwise it stores the
            // seconds still left. Both values are in seconds.
            ostatakKojiTrebaDaSeKonvertuje = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        }
        else
        {
            ostatakKojiTrebaDaSeKonvertuje = currentPlayerPreostaloVreme;
        }
        int cetiriCifreBroj, brojStotina_pp, brojDesetica_pp, brojJedinica_pp;
        // Time is written as two minute digits, then two second digits. For example, 754 seconds
        // is 12 minutes 34 seconds, giving "1234", which the reader turns back into 600*1 + 60*2 +
        // 10*3 + 4 = 754. Minutes must stay below 100 to fit in two characters. Here
        // brojDesetica_pp is the minutes' tens, brojStotina_pp the minutes' units, and
        // brojJedinica_pp the seconds' tens.
        cetiriCifreBroj = ostatakKojiTrebaDaSeKonvertuje / 60;
        brojDesetica_pp = cetiriCifreBroj / 10;
        brojStotina_pp = cetiriCifreBroj % 10;
        brojJedinica_pp = ostatakKojiTrebaDaSeKonvertuje % 60 / 10;

        noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojDesetica_pp);
        noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojStotina_pp);
        noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojJedinica_pp);
        noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(ostatakKojiTrebaDaSeKonvertuje % 60 % 10);


        //Sad updejtujem information o timed relaxed mode
        ostatakKojiTrebaDaSeKonvertuje = currentPlayerTimedRelaxedMode;
        // Position 37 holds the mode as one character, so the value must be a single digit. The
        // reader treats 0 as one mode and any other digit as the other.
        noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(ostatakKojiTrebaDaSeKonvertuje);

        //Ova tri znaka ostaju kao sto su bila
        noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[38];
        noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[39];
        noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[40];


        //Sad cu da dodam narednih 3 broja( = broj trenutnog nivoa)
        ostatakKojiTrebaDaSeKonvertuje = brojLevela;
        // Positions 41-43 get brojLevela again, on both paths, in the same three-digit form.
        brojStotina = ostatakKojiTrebaDaSeKonvertuje / 100;
        ostatakKojiTrebaDaSeKonvertuje = ostatakKojiTrebaDaSeKonvertuje % 100;
        brojDesetica = ostatakKojiTrebaDaSeKonvertuje / 10;
        ostatakKojiTrebaDaSeKonvertuje = ostatakKojiTrebaDaSeKonvertuje % 10;
        brojJedinica = ostatakKojiTrebaDaSeKonvertuje;
        //Sad treba ubaciti ove brojeve u fajl
        noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojStotina);
        noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojDesetica);
        noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojJedinica);

        // Characters 44 to 99 are carried over, so the next field starts at offset 100, where the
        // reader expects the item pairs.
        for (int a = 44; a < 100; a++)//Prepisujem sve do 100.znaka/karaktera
        {
            noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[a];
        }

        
        //Trebalo bi da imamo 60 parova brojeva, gde prvi broj(dda li se trazi dati predmet) moze biti ili 0(ne trazi se) ili 1(trazi se)

        for (int a = 0; a < UKUPAN_BROJ_PREDMETA; a++)
        {
           // Each item takes two characters at 100 + 2*a: first whether it is wanted, then whether
           // it was found. A finished level writes "00" for every item. Otherwise each array value
           // is written with Convert.ToString, so each must be a single digit to keep the width.
           if (koGaPoziva==1)
           {
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + "0";
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + "0";
           }
           else
           {
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(currentPlayerDaLiSeTraziDatiPredmet[a]);
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(currentPlayerDaLiJeNadjenDatiPredmet[a]);
           }
        }
        for (int a = 220; a < 300; a++)
        {
            // Copying resumes at 220. This lines up with the pairs only when they end there, that
            // is, when UKUPAN_BROJ_PREDMETA is 60.
            noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[a];
        }

        //Sledi broj zvezdica za UKUPAN_BROJ_NIVOA nivoa(svaki broj zvezdica je jednocifren broj)
        for (int a = 0; a < UKUPAN_BROJ_NIVOA; a++)
        {
            // There is one star digit per level at 300 + a. Because a is zero-based, level n sits
            // at 299 + n; for example, level 5 is at 304.
            if (a == brojLevela - 1)//Trenutni nivo
            {
                // On a finished level, the stored digit is replaced only by a higher
                // currentPlayerOsvojenBrojZvezdica, so stars never decrease. For example, stored 2
                // and new 3 writes 3, while new 1 keeps 2. An in-progress save never changes
                // stars.
                if (koGaPoziva == 1)
                {
                    //Uzimam broj zvezdica iz fajla
                    int index_brojZvezdica = sadrzajPlayerFilea[300 + a] - '0';
                    //U file ubacujem samo veci broj zvezdica
                    if (currentPlayerOsvojenBrojZvezdica > index_brojZvezdica)
                    {
                        //Formatiram broj zvezdica, tj. ubacujem nov broj zvezdica
                        noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(currentPlayerOsvojenBrojZvezdica);
                    }
                    else
                    {
                        noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[300 + a];
                    }
                }
                else
                {
                    //Prepisuje broj zvezdica nivoa koji se poziva
                    noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[300 + a];
                }
            }
            else
            {
                //Ovde samo treba ostaviti za index_nivo, index_broj_osvojenih_zvezdica sve kako je bilo do sad
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[300 + a];
            }
        }



        //Sledi stuff za time_mode

        if (koGaPoziva == 1)
        {
            // A finished level copies 420-999 untouched, keeping the wanted-item indices at 600
            // that were saved earlier. Starting at 420 assumes 120 star digits were written from
            // 300.
            for(int a=420;a<(300+700);a++)//Prepisujem sve do 1000.znaka/karaktera
            {
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[a];
            }
        }
        else
        {
            // An in-progress save copies 420-599, replaces the block from 600 with the current
            // wanted-item indices, then resumes copying at 636. That offset matches 12 indices of
            // three characters each.
            for (int a = 420; a < 600; a++)//Prepisujem sve do 600.znaka/karaktera
            {
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[a];
            }

            //Ovaj niz mora da se prepise u fajl
            for (int a = 0; a < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; a++)
            {
                int ostatakKojiTrebaDaSeKonvertuje_2;
                int broj100, broj10, broj1;
                ostatakKojiTrebaDaSeKonvertuje_2 = nizIndexaDaLiSeTraziDatiPredmet[a];
                // Each index is written as three digits, so 7 becomes "007"; values must be in
                // 0..999 to keep the width.
                broj100 = ostatakKojiTrebaDaSeKonvertuje_2 / 100;
                ostatakKojiTrebaDaSeKonvertuje_2 = ostatakKojiTrebaDaSeKonvertuje_2 % 100;
                broj10 = ostatakKojiTrebaDaSeKonvertuje_2 / 10;
                ostatakKojiTrebaDaSeKonvertuje_2 = ostatakKojiTrebaDaSeKonvertuje_2 % 10;
                broj1 = ostatakKojiTrebaDaSeKonvertuje_2;
                //Ovde pisem brojeve u fajl upravo sada
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(broj100);
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(broj10);
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(broj1);
            }
            for(int a=636;a<(300+700);a++)//Prepisujem sve do 1000.znaka/karaktera
            {
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[a];
            }
        }
        
        //Sledi 120 brojeva koji predstavljaju broj poena igraca u time_modu za svaki level pojedinacno
        for (int a = 0; a < UKUPAN_BROJ_NIVOA; a++)
        {
            // Each level owns ten characters at 1000 + 10*a: seven digits of best timed-mode
            // points followed by three more characters. Only the current level, and only on a
            // finished save, is considered for replacement.
            if (a == brojLevela - 1 && koGaPoziva == 1)
            {
                // The stored seven-digit value is rebuilt with the same weights that
                // UzmiPodatkeOProgresuIgracaIzFajla uses for points.
                int brojPoenaUFajlu = 1000000 * (sadrzajPlayerFilea[1000 + 10 * a] - '0') + 100000 * (sadrzajPlayerFilea[1001 + 10 * a] - '0') + 10000 * (sadrzajPlayerFilea[1002 + 10 * a] - '0') + 1000 * (sadrzajPlayerFilea[1003 + 10 * a] - '0') + 100 * (sadrzajPlayerFilea[1004 + 10 * a] - '0') + 10 * (sadrzajPlayerFilea[1005 + 10 * a] - '0') + (sadrzajPlayerFilea[1006 + 10 * a] - '0');
                // Only a strictly higher score replaces the stored one. Ties and lower scores keep
                // all ten old characters.
                if (currentPlayerBrojPoena > brojPoenaUFajlu)
                {
                    //Ovde sam osvojio veci broj poena u time modu tog nivoa
                    ostatakKojiTrebaDaSeKonvertuje = currentPlayerBrojPoena;
                    brojStotinaHiljada = ostatakKojiTrebaDaSeKonvertuje / 1000000;
                    ostatakKojiTrebaDaSeKonvertuje = ostatakKojiTrebaDaSeKonvertuje % 1000000;
                    brojDesetHiljada = ostatakKojiTrebaDaSeKonvertuje / 100000;
                    ostatakKojiTrebaDaSeKonvertuje = ostatakKojiTrebaDaSeKonvertuje % 100000;
                    brojHiljada = ostatakKojiTrebaDaSeKonvertuje / 10000;
                    ostatakKojiTrebaDaSeKonvertuje = ostatakKojiTrebaDaSeKonvertuje % 10000;
                    dodatnaVrednost_Za_bp = ostatakKojiTrebaDaSeKonvertuje / 1000;
                    ostatakKojiTrebaDaSeKonvertuje = ostatakKojiTrebaDaSeKonvertuje % 1000;
                    brojStotina_bp = ostatakKojiTrebaDaSeKonvertuje / 100;
                    ostatakKojiTrebaDaSeKonvertuje = ostatakKojiTrebaDaSeKonvertuje % 100;
                    brojDesetica_bp = ostatakKojiTrebaDaSeKonvertuje / 10;
                    ostatakKojiTrebaDaSeKonvertuje = ostatakKojiTrebaDaSeKonvertuje % 10;
                    brojJedinica_bp = ostatakKojiTrebaDaSeKonvertuje;
                    //Sad treba ubaciti ove brojeve u fajl
                    noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojStotinaHiljada);
                    noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojDesetHiljada);
                    noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojHiljada);
                    noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(dodatnaVrednost_Za_bp);
                    noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojStotina_bp);
                    noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojDesetica_bp);
                    noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + Convert.ToString(brojJedinica_bp);
                    // The three characters after the new score are set to zeros rather than kept
                    // from the old file.
                    noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + "000";
                }
                else
                {
                    noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[1000 + 10 * a];
                    noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[1001 + 10 * a];
                    noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[1002 + 10 * a];
                    noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[1003 + 10 * a];
                    noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[1004 + 10 * a];
                    noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[1005 + 10 * a];
                    noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[1006 + 10 * a];
                    noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[1007 + 10 * a];
                    noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[1008 + 10 * a];
                    noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[1009 + 10 * a];
                }
            }
            else
            {
                // Every other level, and every level on an in-progress save, keeps its ten
                // characters unchanged.
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[1000 + 10 * a];
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[1001 + 10 * a];
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[1002 + 10 * a];
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[1003 + 10 * a];
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[1004 + 10 * a];
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[1005 + 10 * a];
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[1006 + 10 * a];
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[1007 + 10 * a];
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[1008 + 10 * a];
                noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[1009 + 10 * a];
            }
        }


        //Sada treba prepisati ostatak fajla
        for (int a = 2200; a < sadrzajPlayerFilea.Length; a++)
        {
            // Everything from 2200 to the end is copied, so the file keeps its length as long as
            // each field keeps its width. Offset 2200 is where the per-level block ends when
            // UKUPAN_BROJ_NIVOA is 120.
            noviSadrzajPlayerFilea = noviSadrzajPlayerFilea + sadrzajPlayerFilea[a];
        }
        // The rebuilt text replaces the whole file in one write, to the same path it was read
        // from.
        File.WriteAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex+1) + ".text", noviSadrzajPlayerFilea);
    }
    /// <summary>
    /// Loads into memory the fields the writer saved; the index parameter is not read.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        docpath = Application.persistentDataPath;
        
        // Reads the same fixed offsets the writer uses. Each c - '0' turns a digit character into
        // its value, with no check that the character is a digit.
        string sadrzajPlayerFilea = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");
        //Uzmi broj poena
        currentPlayerBrojPoena = 1000000 * (sadrzajPlayerFilea[26] - '0') + 100000 * (sadrzajPlayerFilea[27] - '0') + 10000 * (sadrzajPlayerFilea[28] - '0') + 1000 * (sadrzajPlayerFilea[29] - '0') + 100 * (sadrzajPlayerFilea[30] - '0') + 10 * (sadrzajPlayerFilea[31] - '0') + (sadrzajPlayerFilea[32] - '0');
        //Uzmi koliko je ostalo (u sekundima) u time modu
        currentPlayerPreostaloVreme = 600 * (sadrzajPlayerFilea[33] - '0') + 60 * (sadrzajPlayerFilea[34] - '0') + 10 * (sadrzajPlayerFilea[35] - '0') + (sadrzajPlayerFilea[36] - '0');
        // The float copy is set from the same whole-second value.
        currentPlayerFloatPreostaloVreme = currentPlayerPreostaloVreme;
        //Setuj na pocetku da li je igra u timed ili relaxed modu
        currentPlayerTimedRelaxedMode = sadrzajPlayerFilea[37] - '0';
        // A value of 0 turns the toggle off and shows the sprite of the first template object. Any
        // other value turns it on and shows the second.
        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
        }



        //Sad idu dva niza
        for (int a = 0; a < UKUPAN_BROJ_PREDMETA; a++)
        {
            // The pairs start at 100, as in the writer: even offsets hold the wanted flag, odd
            // ones the found flag. After this loop, the current level's star digit is read from
            // 299 + brojLevela, so brojLevela must already be set.
            currentPlayerDaLiSeTraziDatiPredmet[a] = sadrzajPlayerFilea[100 + 2 * a] - '0';
            currentPlayerDaLiJeNadjenDatiPredmet[a] = sadrzajPlayerFilea[100 + 2 * a + 1] - '0';
        }
        //Sledi broj osvojenih zvezdica za trenutni nivo
        currentPlayerOsvojenBrojZvezdica = sadrzajPlayerFilea[300 + brojLevela - 1] - '0';
        //Indexi predmeta koji se traze
        for (int a = 0; a < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; a++)
        {
            // Each wanted-item index is three digits at 600 + 3*a and is kept in two arrays:
            // nizIndexaDaLiSeTraziDatiPredmet, which the writer saves, and nizKojiPamtiIndexe.
            nizIndexaDaLiSeTraziDatiPredmet[a] = 100 * (sadrzajPlayerFilea[600 + 3 * a] - '0') + 10 * (sadrzajPlayerFilea[600 + 3 * a + 1] - '0') + (sadrzajPlayerFilea[600 + 3 * a + 2] - '0');
            nizKojiPamtiIndexe[a] = nizIndexaDaLiSeTraziDatiPredmet[a];
        }
    }
    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {
        docpath = Application.persistentDataPath;

        // Reads the whole file only for the mode character at 37, then applies it to the toggle
        // and sprite the same way the full loader does.
        string sadrzajPlayerFilea = File.ReadAllText(docpath + "/Player" + Convert.ToString(activePlayerIndex + 1) + ".text");

        //Setuj na pocetku da li je igra u timed ili relaxed modu
        currentPlayerTimedRelaxedMode = sadrzajPlayerFilea[37] - '0';
        if (currentPlayerTimedRelaxedMode == 0)
        {
            levelTimedRelaxedModeToggle.isOn = false;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[0].GetComponent<SpriteRenderer>().sprite;
        }
        else
        {
            levelTimedRelaxedModeToggle.isOn = true;
            relaxedModeToggleSkrivenaLokacija.GetComponent<SpriteRenderer>().sprite = mustraRelaxedModeToggleSkrivenaLokacija[1].GetComponent<SpriteRenderer>().sprite;
        }

    }
    public void ProslediIndexAktivnogIgraca(int ind)
    {
        // Sets the index used in every file name here. The index parameters of the other methods
        // are not used, so this must be called first. Index 0 maps to Player1.text.
        activePlayerIndex = ind;
    }
}
