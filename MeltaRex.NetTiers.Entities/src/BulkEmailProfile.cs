#region Using directives

using System;
using MeltaRex.NetTiers.Entities;

#endregion Using directives

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// An object representation of the 'BulkEmailProfile' table.
	/// </summary>
	[Serializable]
	[System.CLSCompliant(true)]
	public class BulkEmailProfile : BulkEmailProfileBase
	{		
		#region Constructors
	
		///<summary>
		/// Creates a new <see cref="BulkEmailProfile"/> instance.
		///</summary>
		public BulkEmailProfile():base()
		{
		}	
			
		#endregion
	}
}
