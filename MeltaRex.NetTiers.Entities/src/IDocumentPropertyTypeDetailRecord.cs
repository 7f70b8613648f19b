namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentPropertyTypeDetailRecord in the DataSource.
	/// </summary>
	public partial interface IDocumentPropertyTypeDetailRecord
	{
		#region Properties
	
		/// <summary>
		/// Both key parts are property value ids; each row links a parent value to a detail value.
		/// </summary>
		int ParentPropertyValueId
		{
			get;
			set;
		}	
		
		int OriginalParentPropertyValueId
		{
			get;
			set;
		}	
		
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
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
