using System;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data.Bases;


namespace MeltaRex.NetTiers.Data.Bases
{
	#region DocumentPropertyValueXuserInfoFilterBuilder

	/// <summary>
	/// Used to build predicate filters for filtering an TList of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo"/>.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentPropertyValueXuserInfoFilterBuilder : SqlFilterBuilder<DocumentPropertyValueXuserInfoColumn>
	{    
		#region Contructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueXuserInfoFilterBuilder"/> class.
		/// </summary>
		public DocumentPropertyValueXuserInfoFilterBuilder()
			: base()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueXuserInfoFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public DocumentPropertyValueXuserInfoFilterBuilder(bool ignoreCase)
			: base(ignoreCase)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueXuserInfoFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public DocumentPropertyValueXuserInfoFilterBuilder(bool ignoreCase, bool useAnd)
			: base(ignoreCase, useAnd)
		{
		}
		#endregion Contructors

	}//End Class

	#endregion DocumentPropertyValueXuserInfoFilterBuilder

}//End namespace
