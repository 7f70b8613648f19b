#region Using Directives
using System;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// This class is used to filter the 'DocumentGroupTree' table.
	/// You can derive from this class, then encapsulate more complex query logic.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentGroupTreeFilterBuilder : SqlFilterBuilder<DocumentGroupTreeColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentGroupTreeFilterBuilder"/> class.
		///</summary>
		public DocumentGroupTreeFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentGroupTreeFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Case-insensitive if set true.</param>
		public DocumentGroupTreeFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentGroupTreeFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Case-insensitive if set true.</param>
		/// <param name="useAnd">Use 'and' logic if set true.</param>
		public DocumentGroupTreeFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion Constructors
	}
}
