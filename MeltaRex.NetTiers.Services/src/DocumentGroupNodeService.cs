namespace MeltaRex.NetTiers.Services
{
	#region using directives

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

using System;
using System.Data.Common;
using System.Runtime.CompilerServices;

	
	#endregion

	///<summary>
	/// This class is the Service layer implementation for the <see cref="DocumentGroupNode"/> entity.
	///</summary>
	[CLSCompliant(true)]
	public class DocumentGroupNodeService : DocumentGroupNodeServiceBase
	{
		/// <summary>
		/// Parameterless constructor so the service can be created with no arguments; all data
		/// access and operations come from DocumentGroupNodeServiceBase.
		/// </summary>
		public DocumentGroupNodeService() : base()
		{
		}
	} // End Class
} // End namespace
