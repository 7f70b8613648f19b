#region using directives

using System;
using System.Data.SqlClient;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

using System.Web.Security;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Implementation of DocumentPropertyTypeAutoId data service.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DocumentPropertyTypeAutoIdService : DocumentPropertyTypeAutoIdServiceBase
	{
		/// <summary>
		/// Initializes a new instance of DocumentPropertyTypeAutoIdService class.
		/// </summary>
		public DocumentPropertyTypeAutoIdService() : base()
		{
		}
	} // end class
} // end namespace
