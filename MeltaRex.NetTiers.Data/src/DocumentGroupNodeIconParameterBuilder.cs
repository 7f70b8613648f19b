#region Using Directives

using System;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// The ParameterBuilder data access utility class that provides helper methods to 
	///	create command parameters.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentGroupNodeIconParameterBuilder : ParameterizedSqlFilterBuilder<DocumentGroupNodeIconColumn>
	{	        
		#region Constructors
		
		/// <summary>
		///		Creates a new instance of the <see cref="DocumentGroupNodeIconParameterBuilder"/> class.
		/// </summary>
		public DocumentGroupNodeIconParameterBuilder() : base()
		{
		}
		
		/// <summary>
		///		Creates a new instance of the <see cref="DocumentGroupNodeIconParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Compare string case insensitive.</param>
		public DocumentGroupNodeIconParameterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}
		
		/// <summary>
		///		Creates a new instance of the <see cref="DocumentGroupNodeIconParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Compare string case insensitive.</param>
		/// <param name="useAnd">Use AND to terminate SQL Where clause. Otherwise, OR.</param>
		public DocumentGroupNodeIconParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
		
		#endregion
		
    }//End Class

} //end namespace
