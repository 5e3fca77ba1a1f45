namespace fs10_Bovito
{
	/// <summary>
	/// The student database fs10_hallgatoi.mdb, through its own connection string.
	/// </summary>
	public class DBHallg : DB
	{
		public DBHallg() : base("fs10_hallgatoi")
		{
		}
	}
}
