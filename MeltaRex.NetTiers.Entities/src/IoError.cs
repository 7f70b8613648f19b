#region Using directives

using System;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// An object representation of the 'IO_Error' table. 
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public class IoError : IoErrorBase 
	{
		#region Constructors

		///<summary>
		/// Initializes a new instance of the IoError class.
		///</summary>
		public IoError() : base () 
		{
		}
		#endregion
	} // End Class

} // End Namespace
