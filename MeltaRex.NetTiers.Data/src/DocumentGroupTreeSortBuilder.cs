#region Using Directives
using System;

using MeltaRex.NetTiers;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	/// <summary>
	/// This class is used to create IPredicateExpression sorting operands for the 'DocumentGroupTree' table.
	/// You can derive from this class, then encapsulate more complex query logic.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentGroupTreeSortBuilder : SqlSortBuilder<DocumentGroupTreeColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentGroupTreeSortBuilder"/> class.
		/// </summary>
		public DocumentGroupTreeSortBuilder() : base() {}
		#endregion Constructors

	}
	
}
