using System.Collections.Generic;

namespace fs10_Bovito
{
	/// <summary>
	/// The programmes to write, in the order they are written.
	/// </summary>
	public class SzakLista : List<Szak>
	{
	}
}
