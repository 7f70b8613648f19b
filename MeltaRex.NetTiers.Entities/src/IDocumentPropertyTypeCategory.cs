/*
 * Declares a category that groups property types, with its name and the list of
 * DocumentPropertyType rows in it.
 */
namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentPropertyTypeCategory in the DataSource.
	/// </summary>
	public partial interface IDocumentPropertyTypeCategory
	{
		#region Properties
	
		/// <summary>
		/// The id is byte, so at most 256 categories exist.
		/// IDocumentPropertyType.PropertyTypeCategoryId is Nullable&lt;byte&gt; of the same width.
		/// </summary>
		byte PropertyTypeCategoryId
		{
			get;
			set;
		}	
		
		byte OriginalPropertyTypeCategoryId
		{
			get;
			set;
		}	
		
		string PropertyTypeCategoryName
		{
			get;
			set;
		}	
					
		#endregion Properties
		
		Object Clone();
		
		#region Source Navigation Properties		
			
		TList<DocumentPropertyType> DocumentPropertyTypeCollection
		{
			get;
			set;
		}

		#endregion Source Navigation Properties
		
	} // End Interface
} // End namespace
