namespace fs10_Bovito
{
	/// <summary>
	/// One programme of the szakok table; -1 for a number and "" for text mean no value.
	/// </summary>
	public class Szak
	{
		public int Sorszam { get; }
		public int SzakHiv { get; }
		public string KepzesSzint { get; }
		public string SzakNev { get; }
		public string TanarSzak { get; }
		public int KepzesIdoOECD { get; }
		public int VegzHiv { get; }
		public string Vegzettseg { get; }

		public Szak(int Sorszam, int SzakHiv, string KepzesSzint, string SzakNev, string TanarSzak, int KepzesIdoOECD, int VegzHiv, string Vegzettseg)
		{
			this.Sorszam= Sorszam;
			this.SzakHiv= SzakHiv;
			this.KepzesSzint= KepzesSzint;
			this.SzakNev= SzakNev;
			this.TanarSzak= TanarSzak;
			this.KepzesIdoOECD= KepzesIdoOECD;
			this.VegzHiv= VegzHiv;
			this.Vegzettseg= Vegzettseg;
		}
	}
}
