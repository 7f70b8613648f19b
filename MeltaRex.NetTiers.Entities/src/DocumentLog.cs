#region Using Directives

using System;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Web;
using System.Xml.Serialization;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
using Microsoft.Practices.EnterpriseLibrary;
using Microsoft.Practices.EnterpriseLibrary.Caching;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// An object representation of the 'Document_Log' table. [No description found]
	///</summary>
	[Serializable, CLSCompliant(true)]
	public class DocumentLog : DocumentLogBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentLog"/> class.
		/// </summary>
		public DocumentLog()
		{
		}
	}
}
