namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentPropertyValueDataTypeFile in the DataSource.
	/// </summary>
	public partial interface IDocumentPropertyValueDataTypeFile
	{
		#region Properties
	
		int PropValueId
		{
			get;
			set;
		}	
		
		/// <summary>
		/// Loaded key, used to find the row after PropValueId changes.
		/// </summary>
		int OriginalPropValueId
		{
			get;
			set;
		}	
		
		byte[] File
		{
			get;
			set;
		}	
		
		/// <summary>
		/// At most 400 characters in the column.
		/// </summary>
		string Filename
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
