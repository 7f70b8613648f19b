#region Using directives

using System;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// An object representation of the 'User_Log_Details' table. [No description found the database]
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public class UserLogDetails : UserLogDetailsBase 
	{
		#region Constructors

		///<summary>
		/// Initializes a new instance of the UserLogDetails class.
		///</summary>
		public UserLogDetails() : base () 
		{
		}
		#endregion
	} // End Class

} // End Namespace
