/*
 * Updates reference data in the client database file and, when it exists, in the student database
 * file. The constructor first checks for the client file in the working directory and asks for
 * confirmation. It then builds institution and programme lists plus a definition list in memory
 * and shows a progress form. Inside one try block it looks up each list row by key and runs an
 * INSERT or UPDATE built as SQL text, once per available database for institutions and programmes
 * but only in the client database for definitions. Afterwards it runs a few fixed statements,
 * including stamping the version constant, and reports success or the first exception's message.
 */
using System;
using System.Data;
using System.Windows.Forms;

//--------------------------------------------------------------------------------------
//
//		Files-Stat kliens alkalmazás adatbázis frissítő
//
//--------------------------------------------------------------------------------------

namespace fs10_Bovito
{
	/// <summary>
	/// Entry point and whole updater in one class: the constructor asks for confirmation, builds
	/// the reference lists in memory, then writes them into the client database and, if present,
	/// the student database.
	/// </summary>
	public class Bovito
	{
		/// <summary>
		/// Written into ver_wtb of the parameterek and mentve tables near the end, so after a
		/// complete run both hold 10.0.5. The dialog titles take their number from
		/// Application.ProductVersion instead, so the two values are independent of each other.
		/// </summary>
		private const string Verzio= "10.0.5";
		/// <summary>
		/// Passed unchanged to the FolyamatForm constructor and not read anywhere else in this
		/// class.
		/// </summary>
		private const short FolyamatokSzama= 2;

		/// <summary>
		/// Doubles every single quote so the text can sit inside a quoted SQL literal, e.g.
		/// "O'Neil" becomes "O''Neil". Null is returned as null; concatenated between quotes it
		/// gives the empty literal ''.
		/// </summary>
		private static string SqlSzoveg(string Szoveg)
		{
			// Replace returns a new string, so the list objects keep their own text and only the
			// copy placed into the statement has doubled quotes. A string with no quote comes back
			// with the same characters, e.g. "Pápa" stays "Pápa".
			return Szoveg == null ? null : Szoveg.Replace("'", "''");
		}

		/// <summary>
		/// All the work happens in this body: the file checks, the confirmation, the list building
		/// and the write phase. Every outcome is reported through a MsgBox dialog. On cancel the
		/// constructor returns early, and nothing is handed back to Main.
		/// </summary>
		public Bovito()
		{
			string[] _Verzio= Application.ProductVersion.Split('.');
			// Reassigned for each dialog. The confirmation question is the only MsgBox created
			// with true as its first argument; every other one passes false.
			MsgBox Msg;

			// Relative paths resolve against the current working directory, so the updater has to
			// be started from the folder holding the client database.
			if(System.IO.File.Exists(@"fs10_kliens.wtb"))
			{
				// Decided once here; every later loop uses this flag to choose between one pass
				// (client only) and two passes (client, then student database).
				bool HallgVan= System.IO.File.Exists(@"fs10_hallgatoi.mdb");

				// Asked before any list is built, so cancelling does no work beyond the two file
				// checks. The student file test above only sets a flag.
				Msg= new MsgBox(true, "FIR-STAT 2010 " + _Verzio[2] +". frissítő " , "Biztosan frissíti az adatbázist?");

				// Any answer other than Yes, including closing the dialog, cancels before anything
				// is built or written.
				if(Msg.ShowDialog() != DialogResult.Yes)
				{
					// The cancel notice reuses the title built from the product version.
					Msg= new MsgBox(false, "FIR-STAT 2010 " + _Verzio[2] + ". frissítő " , "Az adatbázis frissítés meg lett szakítva.");
					// Modal, so the constructor waits until the user closes the notice before
					// returning.
					Msg.ShowDialog();
					// Leaves the constructor, so Main returns and the program ends. The progress
					// form is never created on this path.
					return;
				}


				// Counters for the two pass loops. Each for header resets its counter, so the
				// value left over from one row means nothing for the next.
				int i, j;
				// The progress form is shown and repainted before the long list building so the
				// user sees it at once; it is closed on both the success and the error path.
				FolyamatForm fFolyamat= new FolyamatForm(FolyamatokSzama);
				// Show is non-modal and returns at once, so the constructor keeps working while
				// the form stays on screen.
				fFolyamat.Show();
				// Main never calls Application.Run, so no message loop processes queued paint
				// requests. Refresh paints the form synchronously so it is visible while the lists
				// are built.
				fFolyamat.Refresh();

				//------------------------------------------
				// Felsőoktatási intézmények lista
				//------------------------------------------

				DB db= null;
				// Null until the try assigns it. It is assigned even when HallgVan is false, but
				// in that case no loop below reads it, because every pass loop stops after the
				// client pass.
				DBHallg dbHallg= null;
				// Holds the result of the latest key lookup. Only its Rows.Count is read, and only
				// to choose between INSERT and UPDATE.
				DataTable dt;
				// Filled in source order. That order is also the order of the database writes,
				// which decides which of two rows with the same key is written last.
				IntezmenyLista intezmenyek= new IntezmenyLista();
				// Each statement starts with a plain assignment in its branch and is then extended
				// with +=, so nothing from the previous row leaks into the next statement.
				string SQLParancs;

				// Reference rows keyed by Azonosito. Each row is checked against the database
				// later, so the list can hold both new and already existing institutions; the last
				// argument is OM_fin, where -1 would mean null.
				intezmenyek.Add(new Intezmeny(160302, "-", "H", "E", "PE-MFTK", "PE", "MFTK", "állam", "OM", "-", "", "VE", "Modern Filológiai és Társadalomtudományi Kar, pápai képzési hely", "", "8500", "Pápa", "Mézeskalács út", "2/A", "06(89)510-290", "", "", "", false, 10));
				// Shares its key prefix with the row above but has a different last digit. Each
				// Azonosito gets its own lookup, so 160302 and 160303 are written independently of
				// each other.
				intezmenyek.Add(new Intezmeny(160303, "-", "H", "E", "PE-MFTK", "PE", "MFTK", "állam", "OM", "-", "", "VE", "Modern Filológiai és Társadalomtudományi Kar, kiskunfélegyházi képzési hely", "", "6100", "Kiskunfélegyháza", "Kossuth Lajos u.", "31.", "", "", "", "", false, 0));
				// This row starts a block of three (380000, 380100, 380101) that share postal
				// code, town and street. Of the three, only this one has a second argument other
				// than "-".
				intezmenyek.Add(new Intezmeny(380000, "FI21962", "I", "F", "AVKF", "AVKF", "AVKF", "egyház", "kat", "rkat", "", "PE", "Apor Vilmos Katolikus Főiskola", "Dr. Minta Ákos", "2600", "Vác", "Konstantin tér", "1-5.", "27/512-200", "", "", "27/512-878", false, 0));
				intezmenyek.Add(new Intezmeny(380100, "-", "K", "F", "AVKF-AVKF", "AVKF", "AVKF", "egyház", "kat", "rkat", "", "PE", "Apor Vilmos Katolikus Főiskola, kar székhelyen", "", "2600", "Vác", "Konstantin tér", "1-5.", "23/341-122", "", "", "23/342-340", false, 0));
				intezmenyek.Add(new Intezmeny(380101, "-", "H", "F", "AVKF-AVKF-sz", "AVKF", "AVKF-sz", "egyház", "kat", "rkat", "", "PE", "Apor Vilmos Katolikus Főiskola, képzési hely székhelyen", "", "2600", "Vác", "Konstantin tér", "1-5.", "06-23/342-180", "06-23/342-415", "06-23/342-122", "06-23/342-340", false, 0));
				// Second block of the same shape: 470000, 470100 and 470101. None of the loop
				// logic depends on rows being grouped like this.
				intezmenyek.Add(new Intezmeny(470000, "FI47939", "I", "F", "SSZHF", "SSZHF", "SSZHF", "egyház", "kat", "rkat", "", "BP", "Sapientia Szerzetesi Hittudományi Főiskola", "Dr. Példa Bence", "1052", "Budapest", "Piarista köz", "1.", "1/486-4000", "", "", "1/486-4412", false, 0));
				intezmenyek.Add(new Intezmeny(470100, "-", "K", "F", "SSZHF-SSZHF", "SSZHF", "SSZHF", "egyház", "kat", "rkat", "", "BP", "Sapientia Szerzetesi Hittudományi Főiskola, kar székhelyen", "", "1052", "Budapest", "Piarista köz", "1.", "1/486-4000", "", "", "1/486-4412", false, 0));
				intezmenyek.Add(new Intezmeny(470101, "-", "H", "F", "SSZHF-SSZHF-sz", "SSZHF", "SSZHF-sz", "egyház", "kat", "rkat", "", "BP", "Sapientia Szerzetesi Hittudományi Főiskola, képzési hely székhelyen", "", "1052", "Budapest", "Piarista köz", "1.", "1/486-4000", "", "", "1/486-4412", false, 0));
				// Both the name and the street end with a space. SqlSzoveg only doubles quotes, so
				// trailing spaces reach the table unchanged.
				intezmenyek.Add(new Intezmeny(500102, "-", "H", "F", "GFHF-GFHF", "GFHF", "GFHF", "egyház", "kat", "rkat", "", "SO", "Gál Ferenc Hittudományi Főiskola, kaposvári képzési hely ", "", "7400", "Kaposvár", "Guba Sándor utca ", "40.", "", "", "", "", false, 0));
				// The last argument is 29 here rather than the 0 used by most rows. Any value
				// other than -1, including 0, is written as a plain number.
				intezmenyek.Add(new Intezmeny(670000, "FI73428", "I", "F", "KRF", "KRF", "KRF", "állam", "OM", "-", "", "HE", "Károly Róbert Főiskola", "Dr. Teszt Csongor", "3201", "Gyöngyös", "Mátrai u.", "36.", "37/518-305", "", "", "37/313-170", false, 29));
				intezmenyek.Add(new Intezmeny(670100, "-", "K", "F", "KRF-GTK", "KRF", "GTK", "állam", "OM", "-", "", "HE", "Gazdaság- és Társadalomtudományi Kar", "", "3201", "Gyöngyös", "Mátrai u.", "36.", "", "", "", "", false, 29));
				intezmenyek.Add(new Intezmeny(670101, "-", "H", "F", "KRF-GTK-sz", "KRF", "GTK-sz", "állam", "OM", "-", "", "HE", "Gazdaság- és Társadalomtudományi Kar, képzési hely székhelyen", "", "3201", "Gyöngyös", "Mátrai u.", "36.", "", "", "", "", false, 29));
				// Every row from 670000 through 670201 carries the same final 29, so each
				// statement for them ends with that number.
				intezmenyek.Add(new Intezmeny(670200, "-", "K", "F", "KRF-TEVK", "KRF", "TEVK", "állam", "OM", "-", "", "HE", "Természeti Erőforrás-gazdálkodási és Vidékfejlesztési Kar", "", "3201", "Gyöngyös", "Mátrai u.", "36.", "", "", "", "", false, 29));
				intezmenyek.Add(new Intezmeny(670201, "-", "H", "F", "KRF-TEVK-sz", "KRF", "TEVK-sz", "állam", "OM", "-", "", "HE", "Természeti Erőforrás-gazdálkodási és Vidékfejlesztési Kar, képzési hely székhelyen", "", "3201", "Gyöngyös", "Mátrai u.", "36.", "", "", "", "", false, 29));
				// The value "53.I.1." is ordinary text here. Every institution value except the
				// key, the bool and the final number goes between single quotes, so dots and
				// letters need no handling.
				intezmenyek.Add(new Intezmeny(690000, "FI21010", "I", "F", "BHF", "BHF", "BHF", "egyház", "nemkat", "hindu", "", "BP", "Bhaktivedanta Hittudományi Főiskola", "Dr. Próba Dániel", "1062", "Budapest", "Andrássy út", "53.I.1.", "1/321-7787", "", "", "1/321-7787", false, 0));
				intezmenyek.Add(new Intezmeny(690100, "-", "K", "F", "BHF-BHF", "BHF", "BHF", "egyház", "nemkat", "hindu", "", "BP", "Bhaktivedanta Hittudományi Főiskola, kar székhelyen", "", "1062", "Budapest", "Andrássy út", "53.I.1.", "", "", "", "", false, 0));
				intezmenyek.Add(new Intezmeny(690101, "-", "H", "F", "BHF-BHF-sz", "BHF", "BHF-sz", "egyház", "nemkat", "hindu", "", "BP", "Bhaktivedanta Hittudományi Főiskola, képzési hely székhelyen", "", "1062", "Budapest", "Andrássy út", "53.I.1.", "", "", "", "", false, 0));
				// "alapítv" appears in the eighth argument here where earlier rows have "állam" or
				// "egyház". The loop passes such values through without branching on them.
				intezmenyek.Add(new Intezmeny(700000, "FI73150", "I", "F", "BKTF", "BKTF", "BKTF", "alapítv", "-", "-", "", "BP", "Budapest Kortárstánc Főiskola", "Dr. Minta Elemér", "1036", "Budapest", "Perc u.", "2.", "1/250-3046", "", "", "1/250-3056", false, 0));
				intezmenyek.Add(new Intezmeny(700100, "-", "K", "F", "BKTF-BKTF", "BKTF", "BKTF", "alapítv", "-", "-", "", "BP", "Budapest Kortárstánc Főiskola, kar székhelyen", "", "1036", "Budapest", "Perc u.", "2.", "1/250-3046", "", "", "1/250-3056", false, 0));
				intezmenyek.Add(new Intezmeny(700101, "-", "H", "F", "BKTF-BKTF-sz", "BKTF", "BKTF-sz", "alapítv", "-", "-", "", "BP", "Budapest Kortárstánc Főiskola, képzési hely székhelyen", "", "1036", "Budapest", "Perc u.", "2.", "1/250-3046", "", "", "1/250-3056", false, 0));
				intezmenyek.Add(new Intezmeny(710000, "FI44196", "I", "F", "TPF", "TPF", "TPF", "alapítv", "-", "-", "", "BK", "Tomori Pál Főiskola", "Dr. Példa Flóra", "6300", "Kalocsa", "Szent I. király út", "2-4.", "78/464-445", "", "", "78/464-445", false, 0));
				intezmenyek.Add(new Intezmeny(710100, "-", "K", "F", "TPF-TPF", "TPF", "TPF", "alapítv", "-", "-", "", "BK", "Tomori Pál Főiskola, kar székhelyen", "", "6300", "Kalocsa", "Szent I. király út", "2-4.", "", "", "", "", false, 0));
				intezmenyek.Add(new Intezmeny(710101, "-", "H", "F", "TPF-TPF-sz", "TPF", "TPF-sz", "alapítv", "-", "-", "", "BK", "Tomori Pál Főiskola, képzési hely székhelyen", "", "6300", "Kalocsa", "Szent I. király út", "2-4.", "", "", "", "", false, 0));
				// The fourth argument is "E" here and "F" in the rows around it. It is copied into
				// the statement as text and never tested.
				intezmenyek.Add(new Intezmeny(720000, "FI27861", "I", "E", "CEU", "CEU", "CEU", "alapítv", "-", "-", "", "BP", "Közép-európai Egyetem", "Dr. Teszt Gergely", "1051", "Budapest", "Nádor u.", "9.", "1/327-3065", "", "", "1/327-3007", false, 0));
				intezmenyek.Add(new Intezmeny(720100, "-", "K", "E", "CEU-CEU", "CEU", "CEU", "alapítv", "-", "-", "", "BP", "Közép-európai Egyetem, kar székhelyen", "", "1051", "Budapest", "Nádor u.", "9.", "1/327-3065", "", "", "1/327-3007", false, 0));
				intezmenyek.Add(new Intezmeny(720101, "-", "H", "E", "CEU-CEU-sz", "CEU", "CEU-sz", "alapítv", "-", "-", "", "BP", "Közép-európai Egyetem, képzési hely székhelyen", "", "1051", "Budapest", "Nádor u.", "9.", "1/327-3065", "", "", "1/327-3007", false, 0));
				// The street value ends with a space and is written with that space in both the
				// INSERT and the UPDATE.
				intezmenyek.Add(new Intezmeny(730000, "FI50782", "I", "F", "WSUF", "WSUF", "WSUF", "alapítv", "-", "-", "", "BP", "Wekerle Sándor Üzleti Főiskola", "Dr. Próba Henrik", "1083", "Budapest", "Jázmin u. ", "10.", "1/323-1070", "33/413-493", "", "", false, 0));
				intezmenyek.Add(new Intezmeny(730100, "-", "K", "F", "WSUF-WSUF", "WSUF", "WSUF", "alapítv", "-", "-", "", "BP", "Wekerle Sándor Üzleti Főiskola, kar székhelyen", "", "1083", "Budapest", "Jázmin u. ", "10.", "1/323-1070", "", "", "", false, 0));
				intezmenyek.Add(new Intezmeny(730101, "-", "H", "F", "WSUF-WSUF-sz", "WSUF", "WSUF-sz", "alapítv", "-", "-", "", "BP", "Wekerle Sándor Üzleti Főiskola, képzési hely székhelyen", "", "1083", "Budapest", "Jázmin u. ", "10.", "1/323-1070", "", "", "", false, 0));
				// The GTF block starts at 740100 and has no 740000 row. Nothing in the loop
				// requires a row with a lower key to exist before its siblings.
				intezmenyek.Add(new Intezmeny(740100, "-", "K", "F", "GTF-GTF", "GTF", "GTF", "egyház", "-", "-", "", "FE", "Golgota Teológiai Főiskola, kar székhelyen", "", "7041", "Vajta", "Petőfi út", "562.", "25/229-252", "", "", "", false, 0));
				intezmenyek.Add(new Intezmeny(740101, "-", "H", "F", "GTF-GTF-sz", "GTF", "GTF-sz", "egyház", "-", "-", "", "FE", "Golgota Teológiai Főiskola, képzési hely székhelyen", "", "7041", "Vajta", "Petőfi út", "562.", "25/229-252", "", "", "", false, 0));

				// Identifier 160302 appears a second time here. Rows are processed in list order,
				// so the later entry is written by the UPDATE branch over the row the first one
				// wrote.
				intezmenyek.Add(new Intezmeny(160302, "-", "H", "E", "PE-MFTK", "PE", "MFTK", "állam", "OM", "-", "", "VE", "Modern Filológiai és Társadalomtudományi Kar, pápai képzési hely", "", "8500", "Pápa", "Mézeskalács út", "2/A", "06(89)510-290", "", "", "", false, 10));
				// Identifiers below 100000 are stored as plain numbers, e.g. 10900, with no
				// leading zero.
				intezmenyek.Add(new Intezmeny(10900, "-", "K", "E", "BCE-SZBI", "BCE", "SZBI", "állam", "OM", "-", "", "BP", "Szőlészeti és Borászati Intézet", "", "1118", "Budapest", "Villányi út", "29-43.", "482-6216", "", "", "", false, 0));
				// Like 10900, this key is written unquoted, so the lookup and the WHERE clause
				// compare it as the number 10901.
				intezmenyek.Add(new Intezmeny(10901, "-", "H", "E", "BCE-SZBI-sz", "BCE", "SZBI-sz", "állam", "OM", "-", "", "BP", "Szőlészeti és Borászati Intézet, képzési hely székhelyen", "", "1118", "Budapest", "Villányi út", "29-43.", "482-6216", "", "", "", false, 0));
				// Several text values here are empty. In the intezmenyek table each one becomes ''
				// rather than null, because the institution statements quote every text field
				// unconditionally, unlike the szakok statements.
				intezmenyek.Add(new Intezmeny(100404, "-", "H", "E", "NYME-FMK", "NYME", "FMK", "állam", "OM", "-", "", "ZA", "Faipari Mérnöki Kar, zalaegerszegi képzési hely", "", "", "Zalaegerszeg", "", "", "", "", "", "", false, 0));
				// Has the same short code "NYME-FMK" as 100404. The code keys only on the number,
				// so both rows are kept as separate records.
				intezmenyek.Add(new Intezmeny(100405, "-", "H", "E", "NYME-FMK", "NYME", "FMK", "állam", "OM", "-", "", "VA", "Faipari Mérnöki Kar, szentgotthárdi képzési hely", "", "", "Szentgotthárd", "", "", "", "", "", "", false, 0));
				intezmenyek.Add(new Intezmeny(100904, "-", "H", "F", "NYME-BTK", "NYME", "BTK", "állam", "OM", "-", "", "GYMS", "Bölcsészettudományi Kar, soproni képzési hely", "", "9400", "Sopron", "Ferenczy J. u.", "5.", "06 -99-518-955", "", "", "", false, 0));
				// A final argument of 26 is written as 26. The neighbouring rows with 0 are
				// written as 0, not null.
				intezmenyek.Add(new Intezmeny(101000, "-", "K", "F", "NYME-TTMK", "NYME", "TTMK", "állam", "OM", "-", "", "VA", "Természettudományi és Műszaki Kar", "", "9700", "Szombathely", "Károlyi Gáspár tér", "4.", "", "", "", "", false, 26));
				intezmenyek.Add(new Intezmeny(101002, "-", "H", "F", "NYME-TTMK", "NYME", "TTMK", "állam", "OM", "-", "", "BP", "Természettudományi és Műszaki Kar, budapesti képzési hely ", "", "1143", "Budapest", "Gizella u.", "42-44.", "06-1-2514177", "", "", "", false, 0));
				// The final value 4 applies to both 120900 and 120901, because each row carries
				// its own copy.
				intezmenyek.Add(new Intezmeny(120900, "-", "K", "E", "SE-K", "SE", "K", "állam", "OM", "-", "", "BP", "Központi Egység", "", "1085", "Budapest", "Üllői út", "26.", "", "", "", "", false, 4));
				intezmenyek.Add(new Intezmeny(120901, "-", "H", "E", "SE-K-sz", "SE", "K-sz", "állam", "OM", "-", "", "BP", "Központi Egység, képzési hely székhelyen", "", "1085", "Budapest", "Üllői út", "26.", "", "", "", "", false, 4));
				// The street again ends with a space. The exact text is what the UPDATE branch
				// writes on later runs too.
				intezmenyek.Add(new Intezmeny(121000, "-", "K", "E", "SE-EKK", "SE", "EKK", "állam", "OM", "-", "", "BP", "Egészségügyi Közszolgálati Kar", "", "1125", "Budapest", "Kútvölgyi út ", "2.", "488-7600/57604", "", "", "", false, 0));
				intezmenyek.Add(new Intezmeny(121001, "-", "H", "E", "SE-EKK-sz", "SE", "EKK-sz", "állam", "OM", "-", "", "BP", "Egészségügyi Közszolgálati Kar, képzési hely székhelyén", "", "1125", "Budapest", "Kútvölgyi út ", "2.", "488-7600/57604", "", "", "", false, 0));
				// Listed apart from 710100 and 710101 and shares their short code "TPF-TPF". That
				// causes no conflict, because only 710103 is used in the lookup.
				intezmenyek.Add(new Intezmeny(710103, "-", "H", "F", "TPF-TPF", "TPF", "TPF", "alapítv", "-", "-", "", "BK", "Tomori Pál Főiskola, kecskeméti képzési hely", "", "6000", "Kecskemét", "Árpád körút", "4.", "06-78-564-600", "", "", "", false, 0));
				// This row has empty phone fields while 146601 has filled ones. An UPDATE writes
				// every listed column, so an empty value here replaces any stored phone number
				// with ''.
				intezmenyek.Add(new Intezmeny(146600, "-", "K", "F", "SZIE-VKK", "SZIE", "VKK", "állam", "OM", "-", "", "BE", "Víz- és Környezetgazdálkodási Kar", "", "5540", "Szarvas", "Szabadság út", "1-3.", "", "", "", "", false, 25));
				intezmenyek.Add(new Intezmeny(146601, "-", "H", "F", "SZIE-VKK-sz", "SZIE", "VKK-sz", "állam", "OM", "-", "", "BE", "Víz- és Környezetgazdálkodási Kar, képzési hely székhelyen", "", "5540", "Szarvas", "Szabadság út", "1-3.", "66/313-311", "", "", "66/312-780", false, 25));
				intezmenyek.Add(new Intezmeny(146700, "-", "K", "F", "SZIE-GK", "SZIE", "GK", "állam", "OM", "-", "", "BE", "Gazdasági Kar", "", "5600", "Békéscsaba", "Bajza", "33", "66/216-581", "", "", "66/216-581", false, 25));
				intezmenyek.Add(new Intezmeny(146701, "-", "H", "F", "SZIE-GK-sz", "SZIE", "GK-sz", "állam", "OM", "-", "", "BE", "Gazdasági Kar, képzési hely székhelyen", "", "5600", "Békéscsaba", "Bajza", "33", "66/447-447", "", "", "66/447-002", false, 25));
				// The name contains a double space, which is stored exactly as given.
				intezmenyek.Add(new Intezmeny(146702, "-", "H", "F", "SZIE-GK", "SZIE", "GK", "állam", "OM", "-", "", "HE", "Gazdasági Kar,  egri képzési hely", "", "3300", "Eger", "Cifrakapu tér", "24", "", "", "", "", false, 25));
				intezmenyek.Add(new Intezmeny(146800, "-", "K", "F", "SZIE-EKI", "SZIE", "EKI", "állam", "OM", "-", "", "BE", "Egészségtudományi és Környezetegészségügyi Intézet", "", "5700", "Gyula", "Szent István út", "17-19", "66/216-581", "", "", "66/216-581", false, 25));
				intezmenyek.Add(new Intezmeny(146801, "-", "H", "F", "SZIE-EKI-sz", "SZIE", "EKI-sz", "állam", "OM", "-", "", "BE", "Egészségtudományi és Környezetegészségügyi Intézet, képzési hely székhelyen", "", "5700", "Gyula", "Szent István út", "17-19", "66/561620", "", "", "66561630", false, 25));
				intezmenyek.Add(new Intezmeny(146900, "-", "K", "F", "SZIE-PK", "SZIE", "PK", "állam", "OM", "-", "", "BE", "Pedagógiai Kar", "", "5540", "Szarvas", "Szabadság út", "4", "66/216-581", "", "", "66/216-581", false, 25));
				intezmenyek.Add(new Intezmeny(146901, "-", "H", "F", "SZIE-PK-sz", "SZIE", "PK-sz", "állam", "OM", "-", "", "BE", "Pedagógiai Kar, képzési hely székhelyen", "", "5540", "Szarvas", "Szabadság út", "4", "66/311-511", "", "", "66/311-550", false, 25));
				// Last institution row. intezmenyek.Count, read when the write phase begins, sizes
				// the first progress range.
				intezmenyek.Add(new Intezmeny(146902, "-", "H", "F", "SZIE-PK", "SZIE", "PK", "állam", "OM", "-", "", "BP", "Pedagógiai Kar, budapesti képzési hely", "", "1132", "Budapest", "Kresz Géza", "2§/a", "", "", "", "", false, 25));

				//------------------------------------------
				// Szakok lista
				//------------------------------------------

				SzakLista szakok= new SzakLista();

				// Programme rows keyed by Sorszam. In these arguments -1 for a number and "" for
				// text become SQL null when written.
				szakok.Add(new Szak(2961, 2961, "m", "tanár - zenetanár (zongora)", "T", 2, 2961, "tanár - zenetanár (zongora)"));
				// Rows 2961 to 2998 follow one pattern: the same number three times, level "m",
				// flag "T", the number 2, and the name repeated as the final text.
				szakok.Add(new Szak(2962, 2962, "m", "tanár - zenetanár (csembaló)", "T", 2, 2962, "tanár - zenetanár (csembaló)"));
				szakok.Add(new Szak(2963, 2963, "m", "tanár - zenetanár (orgona)", "T", 2, 2963, "tanár - zenetanár (orgona)"));
				szakok.Add(new Szak(2964, 2964, "m", "tanár - zenetanár (cimbalom)", "T", 2, 2964, "tanár - zenetanár (cimbalom)"));
				szakok.Add(new Szak(2965, 2965, "m", "tanár - zenetanár (gitár)", "T", 2, 2965, "tanár - zenetanár (gitár)"));
				szakok.Add(new Szak(2966, 2966, "m", "tanár - zenetanár (hárfa)", "T", 2, 2966, "tanár - zenetanár (hárfa)"));
				szakok.Add(new Szak(2967, 2967, "m", "tanár - zenetanár (harmonika)", "T", 2, 2967, "tanár - zenetanár (harmonika)"));
				szakok.Add(new Szak(2968, 2968, "m", "tanár - zenetanár (gordon)", "T", 2, 2968, "tanár - zenetanár (gordon)"));
				szakok.Add(new Szak(2969, 2969, "m", "tanár - zenetanár (gordonka)", "T", 2, 2969, "tanár - zenetanár (gordonka)"));
				szakok.Add(new Szak(2970, 2970, "m", "tanár - zenetanár (hegedű)", "T", 2, 2970, "tanár - zenetanár (hegedű)"));
				szakok.Add(new Szak(2971, 2971, "m", "tanár - zenetanár (mélyhegedű)", "T", 2, 2971, "tanár - zenetanár (mélyhegedű)"));
				szakok.Add(new Szak(2972, 2972, "m", "tanár - zenetanár (fagott)", "T", 2, 2972, "tanár - zenetanár (fagott)"));
				szakok.Add(new Szak(2973, 2973, "m", "tanár - zenetanár (fuvola)", "T", 2, 2973, "tanár - zenetanár (fuvola)"));
				szakok.Add(new Szak(2974, 2974, "m", "tanár - zenetanár (klarinét)", "T", 2, 2974, "tanár - zenetanár (klarinét)"));
				szakok.Add(new Szak(2975, 2975, "m", "tanár - zenetanár (oboa)", "T", 2, 2975, "tanár - zenetanár (oboa)"));
				szakok.Add(new Szak(2976, 2976, "m", "tanár - zenetanár (harsona)", "T", 2, 2976, "tanár - zenetanár (harsona)"));
				szakok.Add(new Szak(2977, 2977, "m", "tanár - zenetanár (kürt)", "T", 2, 2977, "tanár - zenetanár (kürt)"));
				szakok.Add(new Szak(2978, 2978, "m", "tanár - zenetanár (trombita)", "T", 2, 2978, "tanár - zenetanár (trombita)"));
				szakok.Add(new Szak(2979, 2979, "m", "tanár - zenetanár (tuba)", "T", 2, 2979, "tanár - zenetanár (tuba)"));
				szakok.Add(new Szak(2980, 2980, "m", "tanár - zenetanár (ütőhangszer)", "T", 2, 2980, "tanár - zenetanár (ütőhangszer)"));
				szakok.Add(new Szak(2981, 2981, "m", "tanár - zenetanár (jazz-zeneszerzés)", "T", 2, 2981, "tanár - zenetanár (jazz-zeneszerzés)"));
				szakok.Add(new Szak(2982, 2982, "m", "tanár - zenetanár (jazz-zongora)", "T", 2, 2982, "tanár - zenetanár (jazz-zongora)"));
				szakok.Add(new Szak(2983, 2983, "m", "tanár - zenetanár (jazzbasszusgitár)", "T", 2, 2983, "tanár - zenetanár (jazzbasszusgitár)"));
				szakok.Add(new Szak(2984, 2984, "m", "tanár - zenetanár (jazzbőgő)", "T", 2, 2984, "tanár - zenetanár (jazzbőgő)"));
				szakok.Add(new Szak(2985, 2985, "m", "tanár - zenetanár (jazzdob)", "T", 2, 2985, "tanár - zenetanár (jazzdob)"));
				szakok.Add(new Szak(2986, 2986, "m", "tanár - zenetanár (jazzének)", "T", 2, 2986, "tanár - zenetanár (jazzének)"));
				szakok.Add(new Szak(2987, 2987, "m", "tanár - zenetanár (jazzgitár)", "T", 2, 2987, "tanár - zenetanár (jazzgitár)"));
				szakok.Add(new Szak(2988, 2988, "m", "tanár - zenetanár (jazzharsona)", "T", 2, 2988, "tanár - zenetanár (jazzharsona)"));
				szakok.Add(new Szak(2989, 2989, "m", "tanár - zenetanár (jazzszaxofon)", "T", 2, 2989, "tanár - zenetanár (jazzszaxofon)"));
				szakok.Add(new Szak(2990, 2990, "m", "tanár - zenetanár (jazztrombita)", "T", 2, 2990, "tanár - zenetanár (jazztrombita)"));
				szakok.Add(new Szak(2991, 2991, "m", "tanár - zenetanár (zeneismeret)", "T", 2, 2991, "tanár - zenetanár (zeneismeret)"));
				szakok.Add(new Szak(2992, 2992, "m", "tanár - zenetanár (egyházzene-kórusvezetés)", "T", 2, 2992, "tanár - zenetanár (egyházzene-kórusvezetés)"));
				szakok.Add(new Szak(2993, 2993, "m", "tanár - zenetanár (egyházzene-orgona)", "T", 2, 2993, "tanár - zenetanár (egyházzene-orgona)"));
				szakok.Add(new Szak(2994, 2994, "m", "tanár - zenetanár (népi cimbalom)", "T", 2, 2994, "tanár - zenetanár (népi cimbalom)"));
				szakok.Add(new Szak(2995, 2995, "m", "tanár - zenetanár (népi ének)", "T", 2, 2995, "tanár - zenetanár (népi ének)"));
				szakok.Add(new Szak(2996, 2996, "m", "tanár - zenetanár (népi fúvós)", "T", 2, 2996, "tanár - zenetanár (népi fúvós)"));
				szakok.Add(new Szak(2997, 2997, "m", "tanár - zenetanár (népi pengetős)", "T", 2, 2997, "tanár - zenetanár (népi pengetős)"));
				szakok.Add(new Szak(2998, 2998, "m", "tanár - zenetanár (népi vonós)", "T", 2, 2998, "tanár - zenetanár (népi vonós)"));
				// 3001 follows 2998 with no 2999 or 3000. Keys need not be consecutive, because
				// each one is looked up by its value.
				szakok.Add(new Szak(3001, 3001, "m", "tanár - magyar mint idegen nyelv tanára", "T", 2, 3001, "tanár - magyar mint idegen nyelv tanára"));
				szakok.Add(new Szak(3002, 3002, "m", "tanár - design- és vizuálisművészet tanár", "T", 2, 3002, "tanár - design- és vizuálisművészet tanár"));
				// Commas and parentheses inside a name need no treatment, because the text sits
				// between single quotes. Only a quote character is changed by SqlSzoveg.
				szakok.Add(new Szak(3008, 3008, "m", "tanár - agrár-mérnöktanár (gazdasági és vidékfejlesztési agrármérnök)", "T", 2, 3008, "tanár - agrár-mérnöktanár (gazdasági és vidékfejlesztési agrármérnök)"));
				szakok.Add(new Szak(3009, 3009, "m", "tanár - agrár-mérnöktanár (vadgazda mérnök)", "T", 2, 3009, "tanár - agrár-mérnöktanár (vadgazda mérnök)"));
				szakok.Add(new Szak(3010, 3010, "m", "tanár - agrár-mérnöktanár (mezőgazdasági szakoktató)", "T", 2, 3010, "tanár - agrár-mérnöktanár (mezőgazdasági szakoktató)"));
				// From here on rows have no teacher-programme flag; the empty string is written as
				// null, not as ''.
				szakok.Add(new Szak(3019, 3019, "s", "külügyi szakmenedzser", "", 2, 3019, "külügyi szakmenedzser"));
				// The flag stays empty from here until 3058, so TanarSzak is written as null for
				// every row in that range.
				szakok.Add(new Szak(3020, 3020, "s", "jelnyelvi mentor", "", 2, 3020, "jelnyelvi mentor"));
				szakok.Add(new Szak(3021, 3021, "s", "kromatográfia (MSc)", "", 2, 3021, "kromatográfia (MSc)"));
				szakok.Add(new Szak(3022, 3022, "s", "kromatográfia (BSc)", "", 2, 3022, "kromatográfia (BSc)"));
				// This row has 3 where most rows have 2. Any value other than -1 is written as
				// that number.
				szakok.Add(new Szak(3023, 3023, "b", "járműmérnöki", "", 3, 3023, "járműmérnöki"));
				// The name begins "tanár - " but the flag is empty, so TanarSzak is null for 3024,
				// unlike the similarly named 2961 to 2998. The code writes what the row says and
				// infers nothing from the name.
				szakok.Add(new Szak(3024, 3024, "m", "tanár - zenetanár (énektanár)", "", 2, 3024, "okleveles énektanár"));
				// Has the same name as 3060 below. Sorszam alone decides identity, so both rows
				// end up stored.
				szakok.Add(new Szak(3025, 3025, "m", "tanár - zenetanár (furulya)", "", 2, 3025, "okleveles furulyatanár"));
				szakok.Add(new Szak(3026, 3026, "m", "vizuális kultúratudomány", "", 2, 3026, "okleveles vizuáliskultúra-szakember"));
				szakok.Add(new Szak(3027, 3027, "s", "munkaügyi kapcsolatok szakjogász", "", 2, 3027, "munkaügyi kapcsolatok szakjogász"));
				szakok.Add(new Szak(3028, 3028, "s", "munkaügyi kapcsolatok szaktanácsadó", "", 2, 3028, "munkaügyi kapcsolatok szaktanácsadó"));
				szakok.Add(new Szak(3029, 3029, "s", "német jogi és német jogi szakfordítói szakjogász", "", 2, 3029, "német jogi és német jogi szakfordítói szakjogász"));
				szakok.Add(new Szak(3030, 3030, "s", "médiainformatika", "", 2, 3030, "médiainformatikus"));
				// The final text differs from the name here. Each text value is written to its own
				// column, so the two need not match.
				szakok.Add(new Szak(3031, 3031, "s", "a matematikai tudás értékelése területén pedagógus-szakvizsgára felkészítő", "", 2, 3031, "szakvizsgázott pedagógus a matematikai tudás értékelése terén"));
				szakok.Add(new Szak(3032, 3032, "s", "az olvasás-szövegértés értékelése területén pedagógus-szakvizsgára felkészítő", "", 2, 3032, "szakvizsgázott pedagógus az oktatás-szövegértés értékelése terén"));
				szakok.Add(new Szak(3033, 3033, "s", "pedagógiai értékelési és kutatótanári szakterületen pedagógus-szakvizsgára felkészítő", "", 2, 3033, "szakvizsgázott pedagógus a pedagógiai értékelés és kutatótanári feladatok terén"));
				szakok.Add(new Szak(3034, 3034, "s", "a természettudományi tudás értékelése területén pedagógus-szakvizsgára felkészítő", "", 2, 3034, "szakvizsgázott pedagógus a természet-tudományi tudás értékelése terén"));
				szakok.Add(new Szak(3035, 3035, "s", "egészségfejlesztő mentálhigiénikus pedagógus-szakvizsgára felkészítő", "", 2, 3035, "szakvizsgázott pedagógus egészségfejlesztő mentálhigiénikus szakterületen"));
				szakok.Add(new Szak(3036, 3036, "s", "egészségfejlesztő mentálhigiéné", "", 2, 3036, "egészségfejlesztő mentálhigiénikus"));
				szakok.Add(new Szak(3037, 3037, "s", "közoktatási vezető és pedagógus-szakvizsga", "", 2, 3037, "szakvizsgázott pedagógus, közoktatási vezető"));
				szakok.Add(new Szak(3038, 3038, "s", "orvos-közgazdász", "", 2, 3038, "orvos-közgazdász"));
				szakok.Add(new Szak(3039, 3039, "s", "angol egészségtudományi szaknyelvi kommunikátor", "", 2, 3039, "angol egészségtudományi szaknyelvi kommunikátor"));
				szakok.Add(new Szak(3040, 3040, "s", "élelmiszer-ipari (vállalati, üzemi) higiénia-szakmenedzser", "", 2, 3040, "élelmiszer-ipari (vállalati, üzemi) higiénia-szakmenedzser"));
				szakok.Add(new Szak(3041, 3041, "s", "minőségügyi rendszermenedzser", "", 2, 3041, "minőségügyi rendszermenedzser"));
				szakok.Add(new Szak(3042, 3042, "s", "előadó-művészet - klasszikus trombita szakirány", "", 2, 3042, "klasszikus trombita-előadóművész"));
				// 3043, 3045 and 3085 have almost identical names. Each has its own key and
				// therefore its own row.
				szakok.Add(new Szak(3043, 3043, "s", "drámapedagógia szakirányú továbbképzési szakra fölkészítő", "", 2, 3043, "drámapedagógia szakirányú továbbképzési szakra fölkészítő"));
				szakok.Add(new Szak(3044, 3044, "s", "vezető óvodapedagógus szakterületen pedagógus szakvizsgára felkészítő", "", 2, 3044, "vezető óvodapedagógus szakterületen pedagógus szakvizsgára felkészítő"));
				szakok.Add(new Szak(3045, 3045, "s", "drámapedagógia területen pedagógus szakvizsgára felkészítő", "", 2, 3045, "drámapedagógia területen pedagógus szakvizsgára felkészítő"));
				// Level "p" and a capitalised name. Text case is kept exactly as given.
				szakok.Add(new Szak(3046, 3046, "p", "Regionális tudományok", "", 2, 3046, "Regionális tudományok"));
				szakok.Add(new Szak(3047, 3047, "p", "Gyógyszerészeti tudományok", "", 2, 3047, "Gyógyszerészeti tudományok"));
				szakok.Add(new Szak(3048, 3048, "p", "Irodalom- és kultúratudományok", "", 2, 3048, "Irodalom- és kultúratudományok"));
				szakok.Add(new Szak(3049, 3049, "s", "német-magyar agrár szakfordító", "", 2, 3049, "német-magyar agrár szakfordító"));
				szakok.Add(new Szak(3050, 3050, "s", "család-iskola együttműködési szaktanácsadó pedagógus", "", 2, 3050, "család-iskola együttműködési szaktanácsadó pedagógus"));
				szakok.Add(new Szak(3051, 3051, "s", "iskolai tanácsadó és konzultáns pedagógus", "", 2, 3051, "iskolai tanácsadó és konzultáns pedagógus"));
				szakok.Add(new Szak(3052, 3052, "s", "környezeti nevelő óvodapedagógus", "", 2, 3052, "környezeti nevelő óvodapedagógus"));
				szakok.Add(new Szak(3053, 3053, "s", "mentortanár-képzés", "", 2, 3053, "mentortanár"));
				szakok.Add(new Szak(3054, 3054, "s", "módszertani szaktanácsadó a tehetséggondozásban", "", 2, 3054, "módszertani szaktanácsadó a tehetséggondozásban"));
				szakok.Add(new Szak(3055, 3055, "s", "óvodapedagógusi, tanítói gyógytestnevelés", "", 2, 3055, "pedagógus gyógytestnevelés szakirányon"));
				szakok.Add(new Szak(3056, 3056, "s", "társadalomtudományi és gazdasági szakfordító", "", 2, 3056, "társadalomtudományi és gazdasági szakfordító"));
				szakok.Add(new Szak(3057, 3057, "s", "építési jogi szakokleveles mérnök", "", 2, 3057, "építési jogi szakokleveles mérnök"));
				// Flag "T" returns for 3058 to 3061, so these four rows write 'T' into TanarSzak.
				// The rows that follow are back to null.
				szakok.Add(new Szak(3058, 3058, "m", "tanár - zeneművész-tanár", "T", 2, 3058, "tanár - zeneművész-tanár"));
				szakok.Add(new Szak(3059, 3059, "m", "tanár - zenetanár (szaxofon)", "T", 2, 3059, "tanár - zenetanár (szaxofon)"));
				szakok.Add(new Szak(3060, 3060, "m", "tanár - zenetanár (furulya)", "T", 2, 3060, "tanár - zenetanár (furulya)"));
				szakok.Add(new Szak(3061, 3061, "m", "tanár - zenetanár (ének)", "T", 2, 3061, "tanár - zenetanár (ének)"));
				szakok.Add(new Szak(3062, 3062, "m", "klasszikus hangszerművész, zongoraművész", "", 2, 3062, "okleveles zongoraművész"));
				// The name ends with a space, and SqlSzoveg keeps it.
				szakok.Add(new Szak(3063, 3063, "m", "klasszikus hangszerművész, orgonaművész ", "", 2, 3063, "okleveles orgonaművész"));
				szakok.Add(new Szak(3064, 3064, "m", "klasszikus hangszerművész, gitárművész", "", 2, 3064, "okleveles gitárművész"));
				szakok.Add(new Szak(3065, 3065, "m", "klasszikus hangszerművész, fuvolaművész ", "", 2, 3065, "okleveles fuvolaművész"));
				szakok.Add(new Szak(3066, 3066, "m", "klasszikus hangszerművész, klarinétművész ", "", 2, 3066, "okleveles klarinétművész"));
				szakok.Add(new Szak(3067, 3067, "m", "klasszikus hangszerművész, oboaművész", "", 2, 3067, "okleveles oboaművész"));
				szakok.Add(new Szak(3068, 3068, "m", "klasszikus hangszerművész, kürtművész", "", 2, 3068, "okleveles kürtművész"));
				szakok.Add(new Szak(3069, 3069, "m", "klasszikus hangszerművész, trombitaművész ", "", 2, 3069, "okleveles trombitaművész"));
				szakok.Add(new Szak(3070, 3070, "m", "klasszikus hangszerművész, ütőhangszerművész ", "", 2, 3070, "okleveles ütőhangszerművész"));
				szakok.Add(new Szak(3071, 3071, "m", "karmester, fúvószenekari karnagy-művész", "", 2, 3071, "okleveles fúvószenekari karnagy-művész"));
				szakok.Add(new Szak(3072, 3072, "m", "klasszikus énekművész, operaének-művész", "", 2, 3072, "okleveles operaének-művész"));
				szakok.Add(new Szak(3073, 3073, "m", "klasszikus énekművész, oratórium- és dalének-művész", "", 2, 3073, "okleveles oratórium- és dalének-művész"));
				szakok.Add(new Szak(3074, 3074, "s", "előadóművészet, klasszikus szaxofon", "", 2, 3074, "klasszikus szaxofon előadóművész"));
				szakok.Add(new Szak(3075, 3075, "s", "előadóművészet, klasszikus orgona", "", 2, 3075, "klasszikus orgona előadóművész"));
				szakok.Add(new Szak(3076, 3076, "s", "előadóművészet, klasszikus gitár", "", 2, 3076, "klasszikus gitár előadóművész"));
				szakok.Add(new Szak(3077, 3077, "b", "katolikus közösségszervező", "", 3, 3077, "katolikus közösségszervező"));
				szakok.Add(new Szak(3078, 3078, "s", "a gyermekkor mozgásfejlesztését segítő", "", 2, 3078, "a gyermekkor mozgásfejlesztését segítő"));
				szakok.Add(new Szak(3079, 3079, "s", "gyógytestnevelés tanítására felkészítő", "", 2, 3079, "gyógytestnevelés tanítására felkészítő"));
				szakok.Add(new Szak(3080, 3080, "s", "múzeumpedagógia tanítására felkészítő", "", 2, 3080, "múzeumpedagógia tanítására felkészítő"));
				szakok.Add(new Szak(3081, 3081, "s", "nem szakrendszerű oktatás feladatainak ellátására felkészítő", "", 2, 3081, "nem szakrendszerű oktatás feladatainak ellátására felkészítő"));
				szakok.Add(new Szak(3082, 3082, "s", "pedagógiai terápia", "", 2, 3082, "pedagógiai terápia"));
				szakok.Add(new Szak(3083, 3083, "s", "roma társadalomismeret", "", 2, 3083, "roma társadalomismeret"));
				szakok.Add(new Szak(3084, 3084, "s", "digitális médiakommunikáció területen pedagógus-szakvizsgára felkészítő", "", 2, 3084, "digitális médiakommunikáció területen pedagógus-szakvizsgára felkészítő"));
				szakok.Add(new Szak(3085, 3085, "s", "drámapedagógia területen pedagógus-szakvizsgára felkészítő", "", 2, 3085, "drámapedagógia területen pedagógus-szakvizsgára felkészítő"));
				szakok.Add(new Szak(3086, 3086, "s", "életvitel és kézművesség szakterületen pedagógus-szakvizsgára felkészítő", "", 2, 3086, "életvitel és kézművesség szakterületen pedagógus-szakvizsgára felkészítő"));
				szakok.Add(new Szak(3087, 3087, "s", "mérésmetodikai, minőségbiztosítási és szakértői feladatok ellátására és pedagógus-szakvizsgára felkészítő", "", 2, 3087, "mérésmetodikai, minőségbiztosítási és szakértői feladatok ellátására és pedagógus-szakvizsgára felkészítő"));
				szakok.Add(new Szak(3088, 3088, "s", "mozgásfejlesztés szakterületen pedagógus-szakvizsgára felkészítő", "", 2, 3088, "mozgásfejlesztés szakterületen pedagógus-szakvizsgára felkészítő"));
				szakok.Add(new Szak(3089, 3089, "s", "múzeumpedagógia szakterületen pedagógus-szakvizsgára felkészítő ", "", 2, 3089, "múzeumpedagógia szakterületen pedagógus-szakvizsgára felkészítő "));
				szakok.Add(new Szak(3090, 3090, "s", "roma társadalomismereti szakterületen pedagógus-szakvizsgára felkészítő", "", 2, 3090, "roma társadalomismereti szakterületen pedagógus-szakvizsgára felkészítő"));
				szakok.Add(new Szak(3091, 3091, "s", "tárgy- és környezetkultúra szakterületen pedagógus-szakvizsgára felkészítő", "", 2, 3091, "tárgy- és környezetkultúra szakterületen pedagógus-szakvizsgára felkészítő"));
				// The upper-case "A" is stored as written. The code neither checks nor normalises
				// the level letter.
				szakok.Add(new Szak(3092, 3092, "A", "banki szakügyintéző (új OKJ)", "", 2, 3092, "banki szakügyintéző (új OKJ)"));
				szakok.Add(new Szak(3093, 3093, "A", "pénzügyi szakügyintéző (új OKJ)", "", 2, 3093, "pénzügyi szakügyintéző (új OKJ)"));
				szakok.Add(new Szak(3094, 3094, "A", "számviteli szakügyintéző (új OKJ)", "", 2, 3094, "számviteli szakügyintéző (új OKJ)"));
				szakok.Add(new Szak(3095, 3095, "s", "mentálhigiénés lelkigondozó", "", 2, 3095, "mentálhigiénés lelkigondozó"));
				szakok.Add(new Szak(3096, 3096, "s", "laktációs szaktanácsadó", "", 2, 3096, "laktációs szaktanácsadó"));
				szakok.Add(new Szak(3097, 3097, "s", "egészségügyi menedzser", "", 2, 3097, "egészségügyi menedzser"));
				// The 5 here is written as 5 in both the INSERT and the UPDATE.
				szakok.Add(new Szak(3098, 3098, "o", "erdőmérnöki", "", 5, 3098, "okleveles erdőmérnök"));
				szakok.Add(new Szak(3099, 3099, "s", "agrár- és vidékfejlesztési szakjogász", "", 2, 3099, "agrár- és vidékfejlesztési szakjogász"));
				szakok.Add(new Szak(3100, 3100, "s", "agrár- és vidékfejlesztési igazgatási szakember", "", 2, 3100, "agrár- és vidékfejlesztési igazgatási szakember"));
				szakok.Add(new Szak(3101, 3101, "s", "gyógyszerismertető", "", 2, 3101, "gyógyszerismertető"));
				szakok.Add(new Szak(3102, 3102, "s", "kultúramenedzsment", "", 2, 3102, "kultúramenedzsment"));
				// Last programme row. In this list the first, second and seventh arguments are
				// equal on every row, and no numeric argument is -1, so every numeric column gets
				// a number. szakok.Count sizes the second progress range.
				szakok.Add(new Szak(3103, 3103, "s", "múzeumi menedzsment", "", 2, 3103, "múzeumi menedzsment"));

				//------------------------------------------
				// Hallgató definíciók lista
				//------------------------------------------

				HDefLista hdefek= new HDefLista();

				//------------------------------------------
				// Adatbázis frissítése
				//------------------------------------------

				try
				{
					// Both connections are opened inside the try, so a failure to open either one
					// reaches the error dialog instead of ending the program.
					db= new DB();
					// Constructed after db. If it throws, the handler below is reached before any
					// row has been written.
					dbHallg= new DBHallg();

					// Intézmények feltöltése/frissítése

					fFolyamat.ReszInit(intezmenyek.Count);

					// Each institution takes one progress step, regardless of how many databases
					// it is written to.
					foreach(Intezmeny Elem in intezmenyek)
					{
						// Runs two passes (i = 0 client, i = 1 student) when the student database
						// exists, otherwise only i = 0. For example, with HallgVan true the loop
						// stops at i = 2; with it false it stops at i = 1.
						for(i= 0 ; i < 2 && HallgVan != false || i < 1 && HallgVan == false ; i++)
						{
							// Existence is checked separately in each database, so an institution
							// may be inserted into one and updated in the other in the same pass.
							if(i == 0)
								dt= db.ListaStrSql("SELECT azonosito FROM intezmenyek WHERE azonosito=" + Elem.Azonosito);
							else
								dt= dbHallg.ListaStrSql("SELECT azonosito FROM intezmenyek WHERE azonosito=" + Elem.Azonosito);

							// No matching row means insert, one or more rows means update. This
							// makes the update repeatable: running it twice leaves the same data.
							if(dt.Rows.Count == 0)
							{
								// Felvisszük
								SQLParancs= "INSERT INTO intezmenyek (Azonosito, Azonosito_OM, Tipus, Szint, Rovid_nev, ";
								// Continues the INSERT column list, which has 24 columns in total.
								// The VALUES part below must give 24 items in the same order: the
								// key, 21 quoted texts, the bool and the final number.
								SQLParancs+= "Rnint, Rnkar, Fennt1, Fennt2, Fennt3, Tudter, Megye, Nev, Vezeto, Irsz, Szekhely, ";
								// Ends with the opening parenthesis of VALUES. The closing
								// parenthesis is added together with OM_fin.
								SQLParancs+= "Kozterulet, Hazszam, Telefon_01, Telefon_02, Telefon_03, Fax, UtolagFelvett, OM_fin) VALUES (";
								// The numeric key goes in unquoted; the text fields follow in the
								// same order as the column list above.
								SQLParancs+= Elem.Azonosito.ToString() + ",";
								// The quotes are added here around the escaped text, and each
								// value ends with a comma. For example, "-" becomes '-',.
								SQLParancs+= "'" + SqlSzoveg(Elem.Azonosito_OM) + "',";
								SQLParancs+= "'" + SqlSzoveg(Elem.Tipus) + "',";
								SQLParancs+= "'" + SqlSzoveg(Elem.Szint) + "',";
								SQLParancs+= "'" + SqlSzoveg(Elem.Rovid_nev) + "',";
								SQLParancs+= "'" + SqlSzoveg(Elem.Rnint) + "',";
								SQLParancs+= "'" + SqlSzoveg(Elem.Rnkar) + "',";
								SQLParancs+= "'" + SqlSzoveg(Elem.Fennt1) + "',";
								SQLParancs+= "'" + SqlSzoveg(Elem.Fennt2) + "',";
								SQLParancs+= "'" + SqlSzoveg(Elem.Fennt3) + "',";
								SQLParancs+= "'" + SqlSzoveg(Elem.Tudter) + "',";
								SQLParancs+= "'" + SqlSzoveg(Elem.Megye) + "',";
								// Passed through apart from doubled quotes. For 160302 the literal
								// holds the full name, including its inner comma, which the quotes
								// keep from splitting the value list.
								SQLParancs+= "'" + SqlSzoveg(Elem.Nev) + "',";
								SQLParancs+= "'" + SqlSzoveg(Elem.Vezeto) + "',";
								SQLParancs+= "'" + SqlSzoveg(Elem.Irsz) + "',";
								SQLParancs+= "'" + SqlSzoveg(Elem.Szekhely) + "',";
								SQLParancs+= "'" + SqlSzoveg(Elem.Kozterulet) + "',";
								SQLParancs+= "'" + SqlSzoveg(Elem.Hazszam) + "',";
								SQLParancs+= "'" + SqlSzoveg(Elem.Telefon_01) + "',";
								SQLParancs+= "'" + SqlSzoveg(Elem.Telefon_02) + "',";
								SQLParancs+= "'" + SqlSzoveg(Elem.Telefon_03) + "',";
								// Fax is the last quoted value. The two that follow are unquoted.
								SQLParancs+= "'" + SqlSzoveg(Elem.Fax) + "',";
								// The bool is written by ToString, that is as the text True or
								// False.
								SQLParancs+= Elem.UtolagFelvett.ToString() + ",";
								// -1 is the marker for "no value" and is stored as null, e.g.
								// OM_fin 29 is written as 29, -1 as null.
								SQLParancs+= (Elem.OM_fin != -1 ? Elem.OM_fin.ToString() : "null") + ")";
							}
							else
							{
								// Frissítjük
								SQLParancs= "UPDATE intezmenyek SET ";
								// The key column itself is not updated; it is only used in the
								// WHERE clause.
								SQLParancs+= "Azonosito_OM='" + SqlSzoveg(Elem.Azonosito_OM) + "',";
								// Each SET pair has the form column='escaped text' followed by a
								// comma. Only the final pair has no comma.
								SQLParancs+= "Tipus='" + SqlSzoveg(Elem.Tipus) + "',";
								SQLParancs+= "Szint='" + SqlSzoveg(Elem.Szint) + "',";
								SQLParancs+= "Rovid_nev='" + SqlSzoveg(Elem.Rovid_nev) + "',";
								SQLParancs+= "Rnint='" + SqlSzoveg(Elem.Rnint) + "',";
								SQLParancs+= "Rnkar='" + SqlSzoveg(Elem.Rnkar) + "',";
								SQLParancs+= "Fennt1='" + SqlSzoveg(Elem.Fennt1) + "',";
								SQLParancs+= "Fennt2='" + SqlSzoveg(Elem.Fennt2) + "',";
								SQLParancs+= "Fennt3='" + SqlSzoveg(Elem.Fennt3) + "',";
								SQLParancs+= "Tudter='" + SqlSzoveg(Elem.Tudter) + "',";
								SQLParancs+= "Megye='" + SqlSzoveg(Elem.Megye) + "',";
								SQLParancs+= "Nev='" + SqlSzoveg(Elem.Nev) + "',";
								SQLParancs+= "Vezeto='" + SqlSzoveg(Elem.Vezeto) + "',";
								SQLParancs+= "Irsz='" + SqlSzoveg(Elem.Irsz) + "',";
								SQLParancs+= "Szekhely='" + SqlSzoveg(Elem.Szekhely) + "',";
								SQLParancs+= "Kozterulet='" + SqlSzoveg(Elem.Kozterulet) + "',";
								SQLParancs+= "Hazszam='" + SqlSzoveg(Elem.Hazszam) + "',";
								SQLParancs+= "Telefon_01='" + SqlSzoveg(Elem.Telefon_01) + "',";
								SQLParancs+= "Telefon_02='" + SqlSzoveg(Elem.Telefon_02) + "',";
								SQLParancs+= "Telefon_03='" + SqlSzoveg(Elem.Telefon_03) + "',";
								SQLParancs+= "Fax='" + SqlSzoveg(Elem.Fax) + "',";
								// The same True or False text as in the INSERT.
								SQLParancs+= "UtolagFelvett=" + Elem.UtolagFelvett.ToString() + ",";
								// There is no trailing comma because this is the last SET pair and
								// the WHERE clause follows.
								SQLParancs+= "OM_fin=" + (Elem.OM_fin != -1 ? Elem.OM_fin.ToString() : "null");
								// For 10900 the statement ends "... OM_fin=0 WHERE
								// azonosito=10900". The key is unquoted here, as it is in the
								// lookup.
								SQLParancs+= " WHERE azonosito=" + Elem.Azonosito.ToString();
							}

							// The statement goes to the same database the existence check ran
							// against in this pass.
							if(i == 0)
								db.FuttatStrSql(SQLParancs);
							else
								dbHallg.FuttatStrSql(SQLParancs);
						}

						// Counted after both passes, so a failure mid-row leaves the bar short of
						// this row.
						fFolyamat.ReszNovel();
					}

					// Marks one overall stage as complete before the programme stage resets the
					// partial bar.
					fFolyamat.TeljesNovel();

					// Szakok feltöltése/frissítése

					fFolyamat.ReszInit(szakok.Count);

					// Same pattern as the institutions: check by key, insert or update, in one or
					// both databases.
					foreach(Szak Elem in szakok)
					{
						// Same pass rule as the institution loop: two passes with the student
						// database, one without.
						for(j= 0 ; j < 2 && HallgVan != false || j < 1 && HallgVan == false ; j++)
						{
							// j == 0 selects the client database and j == 1 the student one. The
							// lookup and the statement in the same pass use the same connection.
							if(j == 0)
								dt= db.ListaStrSql("SELECT sorszam FROM szakok WHERE sorszam=" + Elem.Sorszam.ToString());
							else
								dt= dbHallg.ListaStrSql("SELECT sorszam FROM szakok WHERE sorszam=" + Elem.Sorszam.ToString());

							// A lookup returning several rows also takes the UPDATE branch, and
							// that UPDATE then changes every row with this sorszam.
							if(dt.Rows.Count == 0)
							{
								// Felvisszük
								SQLParancs= "INSERT INTO szakok (Sorszam, SzakHiv, KepzesSzint, Szak, TanarSzak, ";
								// Eight columns, matching the eight values below. The column is
								// called Szak, but its value comes from the SzakNev property.
								SQLParancs+= "KepzesIdoOECD, VegzHiv, Vegzettseg) VALUES (";
								// Sorszam is always written as a number, never null, because it is
								// the key the lookup just searched for.
								SQLParancs+= Elem.Sorszam.ToString() + ",";
								// Every field here can be null: -1 for numbers and "" for text. A
								// null string would not equal "" and would be written as the
								// quoted empty literal.
								SQLParancs+= (Elem.SzakHiv != -1 ? Elem.SzakHiv.ToString() : "null") + ",";
								// A level of "m" gives 'm', and an empty level gives null. Only
								// the empty string is turned into null.
								SQLParancs+= (Elem.KepzesSzint != "" ? "'" + SqlSzoveg(Elem.KepzesSzint) +  "'" : "null") + ",";
								SQLParancs+= (Elem.SzakNev != "" ? "'" + SqlSzoveg(Elem.SzakNev) +  "'" : "null") + ",";
								// For 3019 the flag is empty, so this writes null; for 2961 it
								// writes 'T'.
								SQLParancs+= (Elem.TanarSzak != "" ? "'" + SqlSzoveg(Elem.TanarSzak) +  "'" : "null") + ",";
								// For 3023 this writes 3, and for most rows 2.
								SQLParancs+= (Elem.KepzesIdoOECD != -1 ? Elem.KepzesIdoOECD.ToString() : "null") + ",";
								SQLParancs+= (Elem.VegzHiv != -1 ? Elem.VegzHiv.ToString() : "null") + ",";
								// Closes the VALUES list. A non-empty value is escaped and quoted,
								// and an empty one gives null.
								SQLParancs+= (Elem.Vegzettseg != "" ? "'" + SqlSzoveg(Elem.Vegzettseg) +  "'" : "null") + ")";
							}
							else
							{
								// Frissítjük
								SQLParancs= "UPDATE szakok SET ";
								// Sorszam is the key and stays unchanged; all other columns are
								// overwritten, including setting them to null.
								SQLParancs+= "SzakHiv=" + (Elem.SzakHiv != -1 ? Elem.SzakHiv.ToString() : "null") + ",";
								// Unlike the institution UPDATE, text is quoted only when
								// non-empty. An empty field here therefore sets the column to null
								// rather than ''.
								SQLParancs+= "KepzesSzint=" + (Elem.KepzesSzint != "" ? "'" + SqlSzoveg(Elem.KepzesSzint) + "'" : "null") + ",";
								// The SET target is Szak, but the value is read from SzakNev, as
								// in the INSERT.
								SQLParancs+= "Szak=" + (Elem.SzakNev != "" ? "'" + SqlSzoveg(Elem.SzakNev) +  "'" : "null") + ",";
								SQLParancs+= "TanarSzak=" + (Elem.TanarSzak != "" ? "'" + SqlSzoveg(Elem.TanarSzak) +  "'" : "null") + ",";
								SQLParancs+= "KepzesIdoOECD=" + (Elem.KepzesIdoOECD != -1 ? Elem.KepzesIdoOECD.ToString() : "null") + ",";
								SQLParancs+= "VegzHiv=" + (Elem.VegzHiv != -1 ? Elem.VegzHiv.ToString() : "null") + ",";
								// The last SET pair, so no comma follows.
								SQLParancs+= "Vegzettseg=" + (Elem.Vegzettseg != "" ? "'" + SqlSzoveg(Elem.Vegzettseg) +  "'" : "null");
								// For example " WHERE sorszam=3103". The key is unquoted, matching
								// the lookup.
								SQLParancs+= " WHERE sorszam=" + Elem.Sorszam.ToString();
							}

							// Runs on the connection chosen by the pass number, the same one the
							// lookup used.
							if(j == 0)
								db.FuttatStrSql(SQLParancs);
							else
								dbHallg.FuttatStrSql(SQLParancs);
						}

						// Same timing as in the institution loop: one step per programme row,
						// counted after all of its passes.
						fFolyamat.ReszNovel();
					}

					// Second stage done. The next ReszInit resets the partial range to
					// hdefek.Count.
					fFolyamat.TeljesNovel();

					// Hallgató definíciók feltöltése

					fFolyamat.ReszInit(hdefek.Count);

					// Definitions are written to the client database only; the student database is
					// never touched in this stage.
					foreach(HDef Elem in hdefek)
					{
						// The ID is compared as quoted text, unlike the numeric keys above.
						dt= db.ListaStrSql("SELECT id FROM def_HdefGlob WHERE id='" + Elem.ID + "'");

						if(dt.Rows.Count == 0)
						{
							// Felvisszük
							SQLParancs= "INSERT INTO def_HdefGlob (ID, LapNev, ErintettTablak, ValtY, ValtY2, ";
							// Ten columns. The values below follow this exact order.
							SQLParancs+= "SQLParancs, Allitas, Kritikus, HibaUzenet, Verzio) VALUES (";
							// An empty string is stored as null, but ValtY and ValtY2 below are
							// always written as quoted text, even when empty.
							SQLParancs+= (Elem.ID == "" ? "null" : "'" + Elem.ID + "'") + ",";
							// LapNev becomes null when empty, just like ID.
							SQLParancs+= (Elem.LapNev == "" ? "null" : "'" + Elem.LapNev + "'") + ",";
							SQLParancs+= (Elem.ErintettTablak == "" ? "null" : "'" + Elem.ErintettTablak + "'") + ",";
							// An empty ValtY is written as the empty literal '', never as null.
							SQLParancs+= "'" + Elem.ValtY + "',";
							SQLParancs+= "'" + Elem.ValtY2 + "',";
							SQLParancs+= (Elem.SQLParancs == "" ? "null" : "'" + Elem.SQLParancs + "'") + ",";
							// Allitas, Kritikus and Verzio are written unquoted through ToString.
							SQLParancs+= Elem.Allitas.ToString() + ",";
							SQLParancs+= Elem.Kritikus.ToString() + ",";
							SQLParancs+= (Elem.HibaUzenet == "" ? "null" : "'" + Elem.HibaUzenet + "'") + ",";
							// This Verzio is the definition's own value, not the class constant
							// written to parameterek later.
							SQLParancs+= Elem.Verzio.ToString() + ")";
						}
						else
						{
							// Frissítjük
							SQLParancs= "UPDATE def_HdefGlob SET ";
							// ID is not in the SET list. It is used only in the WHERE clause at
							// the end.
							SQLParancs+= "LapNev=" + (Elem.LapNev == "" ? "null" : "'" + Elem.LapNev + "'") + ",";
							SQLParancs+= "ErintettTablak=" + (Elem.ErintettTablak == "" ? "null" : "'" + Elem.ErintettTablak + "'") + ",";
							SQLParancs+= "ValtY='" + Elem.ValtY + "',";
							SQLParancs+= "ValtY2='" + Elem.ValtY2 + "',";
							SQLParancs+= "SQLparancs=" + (Elem.SQLParancs == "" ? "null" : "'" + Elem.SQLParancs + "'") + ",";
							SQLParancs+= "Allitas=" + Elem.Allitas.ToString() + ",";
							SQLParancs+= "Kritikus=" + Elem.Kritikus.ToString() + ",";
							SQLParancs+= "HibaUzenet=" + (Elem.HibaUzenet == "" ? "null" : "'" + Elem.HibaUzenet + "'") + ",";
							// The last SET pair, so no comma follows.
							SQLParancs+= "Verzio=" + Elem.Verzio.ToString();
							// Compares id as text. For example, an ID of X1 gives WHERE id='X1'.
							SQLParancs+= " WHERE id='" + Elem.ID + "'";
						}

						// Progress is advanced before the statement runs, so on a failure the bar
						// already counts the failing definition.
						fFolyamat.ReszNovel();

						// If this statement fails, the remaining definitions and all of the final
						// statements are skipped.
						db.FuttatStrSql(SQLParancs);
					}

					// Third completion step; the remaining individual statements below do not move
					// the progress form.
					fFolyamat.TeljesNovel();

					// Egyéb változtatások

					// Idegen nyelvek, PAE-ben tanúsítvány
					SQLParancs= "Update Idegennyelvek set Kepzesi=true where azonosito=25";
					// Runs on every update, whether or not the lists changed anything. It targets
					// only the client database.
					db.FuttatStrSql(SQLParancs);

					// Verziószám
					SQLParancs= "UPDATE parameterek SET ver_wtb='" + Verzio + "'";
					// There is no WHERE clause, so every row of parameterek gets ver_wtb='10.0.5'.
					db.FuttatStrSql(SQLParancs);

					// Mentés fájl verziószám
					SQLParancs= "UPDATE mentve SET ver_wtb='" + Verzio + "'";
					// Likewise, every row of mentve gets the same constant.
					db.FuttatStrSql(SQLParancs);

					// Hallgatói adatok ellenőrzésben lévő kötelezővé tételek
					SQLParancs= "Update Hallg_Ellenorzes set whereFelt='' , KotelezoFelt='(0)', KotelezoFeltInv=0 where Mezonev1='vegz1_ProgramTipus' or Mezonev1='vegz2_ProgramTipus'";
					// Two Mezonev1 values are matched with or. whereFelt becomes an empty string
					// rather than null, and KotelezoFelt becomes the text (0).
					db.FuttatStrSql(SQLParancs);
					// Uses the same two-value or match as the statement above, this time on
					// VezelemNev. Both statements in this pair run against the client database
					// only.
					SQLParancs= "Update tip_HallgatoVegzettsegek set Kotelezo=0 where VezelemNev='cbx_vegz1_ProgramTipus' or VezelemNev='cbx_vegz2_ProgramTipus'";
					// The last write. If it succeeds, control continues to closing the form and
					// the success message.
					db.FuttatStrSql(SQLParancs);

					// Closed before the final message so the dialog is not covered by the progress
					// form.
					fFolyamat.Close();

					// Reached only when every earlier statement has run without throwing.
					Msg= new MsgBox(false, "FIR-STAT 2010 " + _Verzio[2] + ". frissítő " , "Az adatbázis frissítése befejeződött.");
					// Modal, so the student notice below waits until this dialog is closed.
					Msg.ShowDialog();

					// Shown after the success message, telling the user that only the client
					// database was updated.
					if(HallgVan == false)
					{
						// The file name in this message matches the one tested at the start.
						Msg= new MsgBox(false, "FIR-STAT 2010 " + _Verzio[2] + ". frissítő " , "A hallgatói adatbázis frissítése nem történt meg, mert az fs10_hallgatoi.mdb állomány nem található.");
						Msg.ShowDialog();
					}
				}
				catch(Exception ex)
				{
					// Any failure ends the whole update at that point; statements already run
					// before it are not undone here, and the remaining steps are skipped.
					fFolyamat.Close();

					// Only the exception message is shown; the stack trace is not reported.
					Msg= new MsgBox(false, "Hiba!" , ex.Message);
					// After this dialog the constructor ends, and with it the program. There is no
					// retry.
					Msg.ShowDialog();
				}
			}
			else
			{
				// Without the client database nothing is asked or written; the program ends after
				// this message.
				Msg= new MsgBox(false, "Hiba!" , "Nem található az aktuális könyvtárban fs10_kliens.wtb nevű állomány!\nA program leáll.");
				// Nothing else runs. Main returns as soon as this dialog is closed.
				Msg.ShowDialog();
			}
		}

		/// <summary>
		/// Windows Forms dialogs need a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			// All work happens in the constructor; the program ends when it returns.
			new Bovito();
		}
	}
}
