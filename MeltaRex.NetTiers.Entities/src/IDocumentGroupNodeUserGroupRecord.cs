namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentGroupNodeUserGroupRecord in the DataSource.
	/// </summary>
	public partial interface IDocumentGroupNodeUserGroupRecord
	{
		#region Properties
	
		int NodeId
		{
			get;
			set;
		}	
		
		int OriginalNodeId
		{
			get;
			set;
		}	
		
		int UserGroupId
		{
			get;
			set;
		}	
		
		/// <summary>
		/// Says whether UserGroupId names a user or a group, since one int field serves both.
		/// </summary>
		bool IsUser
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
