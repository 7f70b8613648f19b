namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentPropertyValueToolTip in the DataSource.
	/// </summary>
	public partial interface IDocumentPropertyValueToolTip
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
		/// Required, up to 2000 ANSI characters per the column description.
		/// </summary>
		string Tooltip
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
