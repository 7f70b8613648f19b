namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentPropertyValueGrade in the DataSource.
	/// </summary>
	public partial interface IDocumentPropertyValueGrade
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
		/// 16-bit. The column is not nullable, so a grade is always stored.
		/// </summary>
		short Grade
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
