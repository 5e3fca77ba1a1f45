/*
 * Each test runs the updater against databases built from SQL schema files in a new empty folder,
 * then checks the recorded message windows and the table contents. xUnit creates one instance per
 * test, so the constructor's folder and current-directory change hold for exactly one test, and
 * Dispose undoes both. The helpers open their own connections through the provider named in the
 * fs10_kliens config entry, independently of DB. Kliens seeds old 10.0.4 stamps, and Indit clicks
 * through the windows.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace fs10_Bovito
{
	/// <summary>
	/// Runs the updater as Main does, in a fresh current folder holding stand-in databases made
	/// from the stubs/ schemas, and answers its windows from a timer.
	/// </summary>
	public class BovitoTests : IDisposable
	{
		/// <summary>
		/// Ends in "|" so that an expected entry is title, "|", then text, which is the shape Indit
		/// records.
		/// </summary>
		private const string Cim= "FIR-STAT 2010 5. frissítő|";
		private const string Kerdes= Cim + "Biztosan frissíti az adatbázist?";
		private const string Kesz= Cim + "Az adatbázis frissítése befejeződött.";
		private const string NincsHallg= Cim + "A hallgatói adatbázis frissítése nem történt meg, mert az fs10_hallgatoi.mdb állomány nem található.";

		/// <summary>
		/// Read at field initialisation, before the constructor changes the current folder, so
		/// Dispose can return to it.
		/// </summary>
		private readonly string RegiKonyvtar= Environment.CurrentDirectory;
		private readonly string Konyvtar= Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		/// <summary>
		/// Title (trimmed) and text of each message window, in the order shown.
		/// </summary>
		private readonly List<string> Uzenetek= new List<string>();

		public BovitoTests()
		{
			Directory.CreateDirectory(Konyvtar);
			// Relative file names, both in these helpers and in the updater, resolve inside this
			// folder.
			Environment.CurrentDirectory= Konyvtar;
		}

		public void Dispose()
		{
			Environment.CurrentDirectory= RegiKonyvtar;
			// The folder stops being current before it is deleted, and the recursive delete takes
			// the database files with it.
			Directory.Delete(Konyvtar, true);
		}

		/// <summary>
		/// A command on an open connection to the database file Fajl, which is made if missing,
		/// with the values as @p0, @p1, ...
		/// </summary>
		private static DbCommand Parancs(string Fajl, string SQL, object[] Ertekek)
		{
			DbConnection Kapcs= DbProviderFactories.GetFactory(ConfigurationManager.ConnectionStrings["fs10_kliens"].ProviderName).CreateConnection();
			// Built from the file name alone, so the same provider can reach either the client or
			// the student file.
			Kapcs.ConnectionString= "Data Source=" + Fajl;
			// The connection is returned open, and the caller disposes it through
			// using(Cmd.Connection).
			Kapcs.Open();
			DbCommand Cmd= Kapcs.CreateCommand();
			Cmd.CommandText= SQL;
			for(int i= 0; i < Ertekek.Length; i++)
			{
				DbParameter p= Cmd.CreateParameter();
				// Parameters are named by position: with values 25, false, 26, the name @p1 stands
				// for false and can be used twice in one statement.
				p.ParameterName= "@p" + i;
				p.Value= Ertekek[i];
				Cmd.Parameters.Add(p);
			}
			return Cmd;
		}

		private static void Futtat(string Fajl, string SQL, params object[] Ertekek)
		{
			DbCommand Cmd= Parancs(Fajl, SQL, Ertekek);
			using(Cmd.Connection)
			{
				Cmd.ExecuteNonQuery();
			}
		}

		private static DataTable Lista(string Fajl, string SQL)
		{
			DataTable dt= new DataTable();
			DbCommand Cmd= Parancs(Fajl, SQL, new object[0]);
			using(Cmd.Connection)
			{
				// Load reads every row before the using block closes the connection.
				dt.Load(Cmd.ExecuteReader());
			}
			return dt;
		}

		private static void Sema(string Fajl, string SemaFajl)
		{
			// The schema is read from the output folder, not from the current folder.
			Futtat(Fajl, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SemaFajl)));
		}

		/// <summary>
		/// The client database with old version stamps and one row for each other update.
		/// </summary>
		private static void Kliens()
		{
			Sema("fs10_kliens.wtb", "fs10_kliens.sql");
			// Old stamp: the Igen runs expect 10.0.5 here afterwards, and the Nem run expects it
			// unchanged.
			Futtat("fs10_kliens.wtb", "INSERT INTO parameterek VALUES (@p0)", "10.0.4");
			Futtat("fs10_kliens.wtb", "INSERT INTO mentve VALUES (@p0)", "10.0.4");
			// Both rows start false; after Igen only 25 is expected true.
			Futtat("fs10_kliens.wtb", "INSERT INTO Idegennyelvek VALUES (@p0, @p1), (@p2, @p1)", 25, false, 26);
			Futtat("fs10_kliens.wtb", "INSERT INTO Hallg_Ellenorzes VALUES (@p0, @p1, @p2, @p3)", "vegz1_ProgramTipus", "x", "(1)", true);
			Futtat("fs10_kliens.wtb", "INSERT INTO tip_HallgatoVegzettsegek VALUES (@p0, @p1)", "cbx_vegz2_ProgramTipus", true);
		}

		/// <summary>
		/// new Bovito() as Main runs it; each message window is recorded and answered with the
		/// button Valasz, or OK where it has none.
		/// </summary>
		private void Indit(string Valasz)
		{
			using(Timer Ora= new Timer())
			{
				Ora.Interval= 50;
				Ora.Tick+= delegate
				{
					// Skipping windows whose DialogResult is already set stops a clicked window
					// from being recorded twice.
					MsgBox Msg= Application.OpenForms.OfType<MsgBox>().FirstOrDefault(f => f.Visible && f.DialogResult == DialogResult.None);
					if(Msg != null)
					{
						Uzenetek.Add(Msg.Text.Trim() + "|" + Msg.Controls.OfType<Label>().Single().Text);
						// A question gets the Valasz button, and a notice has only OK.
						// PerformClick gives the window that button's DialogResult.
						Msg.Controls.OfType<Button>().First(b => b.Text == Valasz || b.Text == "OK").PerformClick();
					}
				};
				Ora.Start();
				// The whole run happens inside this constructor call, and the timer is disposed
				// once it returns.
				new Bovito();
			}
		}

		private static DataTable Lista(string SQL)
		{
			return Lista("fs10_kliens.wtb", SQL);
		}

		private static string Sor(DataTable dt)
		{
			// Single throws unless exactly one row exists. NULL joins as an empty field and
			// booleans as True or False.
			return string.Join("|", dt.Rows.Cast<DataRow>().Single().ItemArray);
		}

		[Fact]
		public void IgenKliensAdatbazissal()
		{
			Kliens();

			Indit("Igen");

			// The third message appears because no fs10_hallgatoi.mdb was made.
			Assert.Equal(new[] { Kerdes, Kesz, NincsHallg }, Uzenetek);
			Assert.Equal(53, Lista("SELECT * FROM intezmenyek").Rows.Count);
			Assert.Equal(128, Lista("SELECT * FROM szakok").Rows.Count);
			Assert.Equal("670000|FI73428|I|F|KRF|KRF|KRF|állam|OM|-||HE|Károly Róbert Főiskola|Dr. Teszt Csongor|3201|Gyöngyös|Mátrai u.|36.|37/518-305|||37/313-170|False|29", Sor(Lista("SELECT * FROM intezmenyek WHERE Azonosito=670000")));
			DataTable dt= Lista("SELECT * FROM szakok WHERE Sorszam=3019");
			Assert.Equal("3019|3019|s|külügyi szakmenedzser||2|3019|külügyi szakmenedzser", Sor(dt));
			// The empty field in the row above could be "" or NULL; this pins it to NULL.
			Assert.Equal(DBNull.Value, dt.Rows[0]["TanarSzak"]);
			Assert.Equal("10.0.5", Sor(Lista("SELECT * FROM parameterek")));
			Assert.Equal("10.0.5", Sor(Lista("SELECT * FROM mentve")));
			Assert.Equal("25|True,26|False", string.Join(",", Lista("SELECT * FROM Idegennyelvek ORDER BY azonosito").Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1])));
			Assert.Equal("vegz1_ProgramTipus||(0)|False", Sor(Lista("SELECT * FROM Hallg_Ellenorzes")));
			Assert.Equal("cbx_vegz2_ProgramTipus|False", Sor(Lista("SELECT * FROM tip_HallgatoVegzettsegek")));
			Assert.False(File.Exists("fs10_hallgatoi.mdb"));
		}

		[Fact]
		public void IgenHallgatoiAdatbazissalIs()
		{
			Kliens();
			Sema("fs10_hallgatoi.mdb", "fs10_hallgatoi.sql");
			// After the update the row keeps the count at 53 and carries the new name, so it is
			// replaced rather than added twice.
			Futtat("fs10_hallgatoi.mdb", "INSERT INTO intezmenyek (Azonosito, Nev) VALUES (@p0, @p1)", 670000, "régi név");

			Indit("Igen");

			Assert.Equal(new[] { Kerdes, Kesz }, Uzenetek);
			Assert.Equal(53, Lista("fs10_hallgatoi.mdb", "SELECT * FROM intezmenyek").Rows.Count);
			Assert.Equal("Károly Róbert Főiskola", Sor(Lista("fs10_hallgatoi.mdb", "SELECT Nev FROM intezmenyek WHERE Azonosito=670000")));
			Assert.Equal(128, Lista("fs10_hallgatoi.mdb", "SELECT * FROM szakok").Rows.Count);
			Assert.Equal(53, Lista("SELECT * FROM intezmenyek").Rows.Count);
		}

		[Fact]
		public void NemMegszakitja()
		{
			Kliens();

			Indit("Nem");

			Assert.Equal(new[] { Kerdes, Cim + "Az adatbázis frissítés meg lett szakítva." }, Uzenetek);
			Assert.Equal(0, Lista("SELECT * FROM intezmenyek").Rows.Count);
			Assert.Equal("10.0.4", Sor(Lista("SELECT * FROM parameterek")));
		}

		[Fact]
		public void KliensAdatbazisNelkulNemKerdez()
		{
			Indit("Igen");

			// Without the client file only the error appears, and no question is asked.
			Assert.Equal(new[] { "Hiba!|Nem található az aktuális könyvtárban fs10_kliens.wtb nevű állomány!\nA program leáll." }, Uzenetek);
		}

		[Fact]
		public void HianyzoTablaHibat()
		{
			Kliens();
			// Removing this table makes a later stage fail.
			Futtat("fs10_kliens.wtb", "DROP TABLE mentve");

			Indit("Igen");

			Assert.Equal(2, Uzenetek.Count);
			Assert.StartsWith("Hiba!|", Uzenetek[1]);
			Assert.Contains("no such table: mentve", Uzenetek[1]);
			Assert.DoesNotContain(Application.OpenForms.OfType<FolyamatForm>(), f => f.Visible);
			// Stages finished before the failure keep their writes: 53 institutions and the 10.0.5
			// stamp.
			Assert.Equal(53, Lista("SELECT * FROM intezmenyek").Rows.Count);
			Assert.Equal("10.0.5", Sor(Lista("SELECT * FROM parameterek")));
		}
	}
}
