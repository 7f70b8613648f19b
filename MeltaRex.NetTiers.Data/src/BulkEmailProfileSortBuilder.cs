using System;
using System.Data.SqlClient;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is used to build a paramterized Order By clause against the 'BulkEmailProfile' table.
	///</summary>
	[CLSCompliant(true)]
	public class BulkEmailProfileSortBuilder : SqlSortBuilder<BulkEmailProfileColumn>
	{
		#region Constructors
		
		///<summary>
		/// Public Constructor
		///</summary>
		public BulkEmailProfileSortBuilder() : base()
		{
		}

		#endregion Constructors		
	}
}
