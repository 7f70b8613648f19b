using System;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data.Bases;


namespace MeltaRex.NetTiers.Data.Bases
{
	#region DocumentPropertyValueXuserInfoSortBuilder

	/// <summary>
	/// Used to build sort expression for sorting an TList of <see cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserInfo"/>.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentPropertyValueXuserInfoSortBuilder : SqlSortBuilder<DocumentPropertyValueXuserInfoColumn>
	{
		#region Contructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueXuserInfoSortBuilder"/> class.
		/// </summary>
		public DocumentPropertyValueXuserInfoSortBuilder()
			: base()
		{
		}
		#endregion

	}//End Class

	#endregion DocumentPropertyValueXuserInfoSortBuilder

}//End namespace
