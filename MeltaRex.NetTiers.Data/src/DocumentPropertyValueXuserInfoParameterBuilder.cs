using System;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data.Bases;


namespace MeltaRex.NetTiers.Data.Bases
{
	#region DocumentPropertyValueXuserInfoParameterBuilder

	/// <summary>
	/// Used to build predicate filters for filtering an TList of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo"/>.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentPropertyValueXuserInfoParameterBuilder : ParameterizedSqlFilterBuilder<DocumentPropertyValueXuserInfoColumn>
	{    
		#region Contructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueXuserInfoParameterBuilder"/> class.
		/// </summary>
		public DocumentPropertyValueXuserInfoParameterBuilder()
			: base()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueXuserInfoParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public DocumentPropertyValueXuserInfoParameterBuilder(bool ignoreCase)
			: base(ignoreCase)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueXuserInfoParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public DocumentPropertyValueXuserInfoParameterBuilder(bool ignoreCase,bool useAnd)
			: base(ignoreCase,useAnd)
		{
		}
		#endregion
	}//End Class
	#endregion DocumentPropertyValueXuserInfoParameterBuilder
}//End namespace
