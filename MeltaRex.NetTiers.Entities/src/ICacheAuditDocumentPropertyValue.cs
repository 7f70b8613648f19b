namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a CacheAuditDocumentPropertyValue in the DataSource.
	/// </summary>
	public partial interface ICacheAuditDocumentPropertyValue
	{
		#region Properties
	
		int Id
		{
			get;
			set;
		}	
		
		short PropertyTypeId
		{
			get;
			set;
		}	
		
		/// <summary>
		/// Nullable, so an audit row may name a property type without a value.
		/// </summary>
		System.Nullable<int> ValueId
		{
			get;
			set;
		}	
		
		string Operation
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
