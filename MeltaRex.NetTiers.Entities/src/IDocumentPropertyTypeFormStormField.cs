namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentPropertyTypeFormStormField in the DataSource.
	/// </summary>
	public partial interface IDocumentPropertyTypeFormStormField
	{
		#region Properties
	
		short TypeId
		{
			get;
			set;
		}	
		
		short OriginalTypeId
		{
			get;
			set;
		}	
		
		/// <summary>
		/// Field name held as text. TypeId is the key, so there is one per property type.
		/// </summary>
		string FormStormField
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
