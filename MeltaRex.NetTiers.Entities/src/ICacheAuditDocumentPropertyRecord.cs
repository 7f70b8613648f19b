namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a CacheAuditDocumentPropertyRecord in the DataSource.
	/// </summary>
	public partial interface ICacheAuditDocumentPropertyRecord
	{
		#region Properties
	
		int Id
		{
			get;
			set;
		}	
		
		/// <summary>
		/// Plain int field that names a property type by number only, with no navigation property.
		/// </summary>
		int PropertyTypeId
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
