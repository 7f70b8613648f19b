/*
 * Declares the cache update type entity, a row naming a table and a change, together with the
 * CacheUpdate rows that point at it.
 */
namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a CacheUpdateTypeEnum in the DataSource.
	/// </summary>
	public partial interface ICacheUpdateTypeEnum
	{
		#region Properties
	
		/// <summary>
		/// Id and OriginalId are byte, so at most 256 types can exist.
		/// ICacheUpdate.CacheUpdateTypeEnumId uses the same byte width.
		/// </summary>
		byte Id
		{
			get;
			set;
		}	
		
		byte OriginalId
		{
			get;
			set;
		}	
		
		string Table
		{
			get;
			set;
		}	
		
		string Change
		{
			get;
			set;
		}	
					
		#endregion Properties
		
		Object Clone();
		
		#region Source Navigation Properties		
			
		TList<CacheUpdate> CacheUpdateCollection
		{
			get;
			set;
		}

		#endregion Source Navigation Properties
		
	} // End Interface
} // End namespace
