namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentPropertyValueXuserInfo in the DataSource.
	/// </summary>
	public partial interface IDocumentPropertyValueXuserInfo
	{
		#region Properties
	
		int ValueId
		{
			get;
			set;
		}	
		
		int OriginalValueId
		{
			get;
			set;
		}	
		
		/// <summary>
		/// 16-bit user id, the same width as UserIdCreator elsewhere. It is paired with ValueId as
		/// the key.
		/// </summary>
		short UserId
		{
			get;
			set;
		}	
		
		short OriginalUserId
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
