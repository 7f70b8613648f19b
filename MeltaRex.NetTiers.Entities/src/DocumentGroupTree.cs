using System;
using System.Data.Common;
using System.Data.SqlClient;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents a single row of data in the <c>DocumentGroupTree</c> view.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentGroupTree : DocumentGroupTreeBase
	{	
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentGroupTree"/> class.
		/// </summary>
		public DocumentGroupTree()
		{
		}
	}
}
