using System;

namespace MeltaRex.NetTiers.Entities
{	
	/// <summary>
	/// Represents a record of the Primary 'UserGroup' table.
	/// </summary>
	[Serializable]
	[System.CLSCompliant(true)]
	public class UserGroup : UserGroupBase
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UserGroup"/> class.
		/// </summary>
		public UserGroup()
			: base()
		{
		}

		#endregion
	}
}
