#region Using Directives

using System;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// The SortBuilder data access utility class that provides helper methods to 
	///	create SQL Sort Expression commonly placed after the ORDER BY keywords in an SQL clause.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentGroupNodeIconSortBuilder : SqlSortBuilder<DocumentGroupNodeIconColumn>
	{		
		#region Constructors

		/// <summary>
		///		Initializes a new instance of the <see cref="DocumentGroupNodeIconSortBuilder"/> class.
		/// </summary>				
		public DocumentGroupNodeIconSortBuilder() : base() {}

		#endregion Constructors

	} // End Class
} //end namespace
