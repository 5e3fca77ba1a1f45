using System.Collections.Generic;

namespace fs10_Bovito
{
	/// <summary>
	/// The institutions to write, in the order they are written.
	/// </summary>
	public class IntezmenyLista : List<Intezmeny>
	{
	}
}
