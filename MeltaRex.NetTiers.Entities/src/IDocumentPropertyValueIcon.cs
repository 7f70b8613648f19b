namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentPropertyValueIcon in the DataSource.
	/// </summary>
	public partial interface IDocumentPropertyValueIcon
	{
		#region Properties
	
		int PropertyValueId
		{
			get;
			set;
		}	
		
		int OriginalPropertyValueId
		{
			get;
			set;
		}	
		
		/// <summary>
		/// Nullable image bytes.
		/// </summary>
		byte[] PropertyValueIconData
		{
			get;
			set;
		}	
		
		/// <summary>
		/// Nullable ANSI column with no declared length, as on IDocumentGroupNodeIcon.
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
