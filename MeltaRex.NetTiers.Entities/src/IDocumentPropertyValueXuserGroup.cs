namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentPropertyValueXuserGroup in the DataSource.
	/// </summary>
	public partial interface IDocumentPropertyValueXuserGroup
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
		/// 16-bit group id. Together with ValueId it forms the key, and each part has an Original
		/// copy.
		/// </summary>
		short GroupId
		{
			get;
			set;
		}	
		
		short OriginalGroupId
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
