/*
 * Declares typed storage for a property value, keyed by PropertyValueId, with one nullable slot
 * for each kind of value: bit, int, bigint, double, decimal and date-time.
 */
namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentPropertyValueDataType in the DataSource.
	/// </summary>
	public partial interface IDocumentPropertyValueDataType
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
		/// Every slot is Nullable, so readers check HasValue before use. Nothing here states which
		/// slot a given value fills.
		/// </summary>
		System.Nullable<bool> PropertyValueBit
		{
			get;
			set;
		}	
		
		System.Nullable<int> PropertyValueInt
		{
			get;
			set;
		}	
		
		System.Nullable<long> PropertyValueBigInt
		{
			get;
			set;
		}	
		
		System.Nullable<double> PropertyValueDouble
		{
			get;
			set;
		}	
		
		System.Nullable<decimal> PropertyValueDecimal
		{
			get;
			set;
		}	
		
		System.Nullable<System.DateTime> PropertyValueDateTime
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
