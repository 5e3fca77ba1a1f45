using System.Configuration;
using System.Data;
using System.Data.Common;

namespace fs10_Bovito
{
	/// <summary>
	/// The client database fs10_kliens.wtb, reached through the connection string of the same
	/// name in the program's config and the provider that the entry names. Each call opens and
	/// closes its own connection, so creating one touches no file.
	/// </summary>
	public class DB
	{
		private readonly ConnectionStringSettings Kapcsolat;
		private readonly DbProviderFactory Gyar;

		public DB() : this("fs10_kliens")
		{
		}

		protected DB(string KapcsolatNev)
		{
			Kapcsolat= ConfigurationManager.ConnectionStrings[KapcsolatNev];
			Gyar= DbProviderFactories.GetFactory(Kapcsolat.ProviderName);
		}

		/// <summary>
		/// A command on a new, still closed connection.
		/// </summary>
		private DbCommand Parancs(string SQLParancs)
		{
			DbConnection Kapcs= Gyar.CreateConnection();
			Kapcs.ConnectionString= Kapcsolat.ConnectionString;
			DbCommand Cmd= Kapcs.CreateCommand();
			Cmd.CommandText= SQLParancs;
			return Cmd;
		}

		/// <summary>
		/// The rows of a query; Fill opens and closes the connection by itself.
		/// </summary>
		public DataTable ListaStrSql(string SQLParancs)
		{
			DataTable dt= new DataTable();
			DbDataAdapter da= Gyar.CreateDataAdapter();
			da.SelectCommand= Parancs(SQLParancs);
			using(da.SelectCommand.Connection)
			{
				da.Fill(dt);
			}
			return dt;
		}

		/// <summary>
		/// Runs a statement that returns no rows.
		/// </summary>
		public void FuttatStrSql(string SQLParancs)
		{
			DbCommand Cmd= Parancs(SQLParancs);
			using(Cmd.Connection)
			{
				Cmd.Connection.Open();
				Cmd.ExecuteNonQuery();
			}
		}
	}
}
