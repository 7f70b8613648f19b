namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentGroupNodeIcon in the DataSource.
	/// </summary>
	public partial interface IDocumentGroupNodeIcon
	{
		#region Properties
	
		int NodeId
		{
			get;
			set;
		}	
		
		/// <summary>
		/// Loaded key, used to find the row after NodeId changes.
		/// </summary>
		int OriginalNodeId
		{
			get;
			set;
		}	
		
		byte[] NodeIconData
		{
			get;
			set;
		}	
		
		/// <summary>
		/// Mirrors the member of the same name on IDocumentPropertyValueIcon.
		/// </summary>
		string DefaultNodeSystemName
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
