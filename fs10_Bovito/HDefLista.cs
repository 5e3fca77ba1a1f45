using System.Collections.Generic;

namespace fs10_Bovito
{
	/// <summary>
	/// The student data check definitions to write, in the order they are written.
	/// </summary>
	public class HDefLista : List<HDef>
	{
	}
}
