namespace MeltaRex.NetTiers.Services
{
	#region Using Directives

	using System;
	
	using SD = System.Data;
	using SqlClient = System.Data.SqlClient;
	
	using MeltaRex.NetTiers.Entities;
	using MeltaRex.NetTiers.Data;
	
	#endregion
	
	/// <summary>
	/// The service class for the <see cref="DocumentLock"/> entity.
	/// </summary>
	/// <remarks>
	/// Contains all the business logic related to the entity.
	/// </remarks>
	[CLSCompliant(true)]
	public partial class DocumentLockService : DocumentLockServiceBase
	{
		#region Constructor
		/// <summary>
		/// Creates a new <see cref="DocumentLockService"/> instance.
		/// </summary>
		public DocumentLockService() : base()
		{
		}
		#endregion
	}
} // end namespace
