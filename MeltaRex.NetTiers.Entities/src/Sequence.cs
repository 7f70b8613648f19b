using System;

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// A record of the Sequence table; its columns and behaviour are in <see cref="SequenceBase"/>.
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public class Sequence : SequenceBase
	{
		///<summary>
		/// Creates a new record.
		///</summary>
		public Sequence()
		{
		}
	}
}
