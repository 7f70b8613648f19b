namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a CacheUpdate in the DataSource.
	/// </summary>
	public partial interface ICacheUpdate
	{
		#region Properties
	
		int Id
		{
			get;
			set;
		}	
		
		/// <summary>
		/// Byte id, matching ICacheUpdateTypeEnum.Id.
		/// </summary>
		byte CacheUpdateTypeEnumId
		{
			get;
			set;
		}	
		
		/// <summary>
		/// Null leaves the update without a user filter.
		/// </summary>
		System.Nullable<short> UserIdFilter
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
