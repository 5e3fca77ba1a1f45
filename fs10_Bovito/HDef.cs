namespace fs10_Bovito
{
	/// <summary>
	/// One student data check definition of the def_HdefGlob table.
	/// </summary>
	public class HDef
	{
		public string ID { get; set; }
		public string LapNev { get; set; }
		public string ErintettTablak { get; set; }
		public string ValtY { get; set; }
		public string ValtY2 { get; set; }
		public string SQLParancs { get; set; }
		public bool Allitas { get; set; }
		public bool Kritikus { get; set; }
		public string HibaUzenet { get; set; }
		public int Verzio { get; set; }
	}
}
