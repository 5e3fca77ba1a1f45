/*
 * Holds one institution row as values that are set once and only read afterwards. The constructor
 * takes all 24 values by position and copies each one unchanged into the get-only property of the
 * same name. Nothing is checked or converted, so a null text stays null.
 */
namespace fs10_Bovito
{
	/// <summary>
	/// One higher-education institution or site, in the column order of the intezmenyek table.
	/// </summary>
	public class Intezmeny
	{
		/// <summary>
		/// The integer key of the row. The tests look up a written row by this value, for example
		/// Azonosito=670000.
		/// </summary>
		public int Azonosito { get; }
		public string Azonosito_OM { get; }
		public string Tipus { get; }
		public string Szint { get; }
		public string Rovid_nev { get; }
		public string Rnint { get; }
		public string Rnkar { get; }
		public string Fennt1 { get; }
		public string Fennt2 { get; }
		public string Fennt3 { get; }
		public string Tudter { get; }
		public string Megye { get; }
		public string Nev { get; }
		public string Vezeto { get; }
		public string Irsz { get; }
		public string Szekhely { get; }
		public string Kozterulet { get; }
		public string Hazszam { get; }
		public string Telefon_01 { get; }
		public string Telefon_02 { get; }
		public string Telefon_03 { get; }
		public string Fax { get; }
		/// <summary>
		/// The only flag among the fields. In the tests' row dump it reads True or False, as in the
		/// "...|False|29" ending of row 670000.
		/// </summary>
		public bool UtolagFelvett { get; }
		public int OM_fin { get; }

		/// <summary>
		/// The parameters share the property names, so each assignment below needs this. to reach
		/// the property. Arguments must follow the column order listed here, because a swapped pair
		/// of strings would compile and silently land in the wrong columns.
		/// </summary>
		public Intezmeny(int Azonosito, string Azonosito_OM, string Tipus, string Szint, string Rovid_nev, string Rnint, string Rnkar, string Fennt1, string Fennt2, string Fennt3, string Tudter, string Megye, string Nev, string Vezeto, string Irsz, string Szekhely, string Kozterulet, string Hazszam, string Telefon_01, string Telefon_02, string Telefon_03, string Fax, bool UtolagFelvett, int OM_fin)
		{
			this.Azonosito= Azonosito;
			this.Azonosito_OM= Azonosito_OM;
			this.Tipus= Tipus;
			this.Szint= Szint;
			this.Rovid_nev= Rovid_nev;
			this.Rnint= Rnint;
			this.Rnkar= Rnkar;
			this.Fennt1= Fennt1;
			this.Fennt2= Fennt2;
			this.Fennt3= Fennt3;
			this.Tudter= Tudter;
			this.Megye= Megye;
			this.Nev= Nev;
			this.Vezeto= Vezeto;
			this.Irsz= Irsz;
			this.Szekhely= Szekhely;
			this.Kozterulet= Kozterulet;
			this.Hazszam= Hazszam;
			this.Telefon_01= Telefon_01;
			this.Telefon_02= Telefon_02;
			this.Telefon_03= Telefon_03;
			this.Fax= Fax;
			this.UtolagFelvett= UtolagFelvett;
			this.OM_fin= OM_fin;
		}
	}
}
