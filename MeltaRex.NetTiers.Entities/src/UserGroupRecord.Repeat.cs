using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities.Validation;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents a link between a user and a user group.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public partial class UserGroupRecord : UserGroupRecordBase
	{		
		#region Constructors

		///<summary>
		/// Creates a new <see cref="UserGroupRecord"/> instance.
		///</summary>
		public UserGroupRecord():base()
		{	
		}
		#endregion Constructors

	}
}
