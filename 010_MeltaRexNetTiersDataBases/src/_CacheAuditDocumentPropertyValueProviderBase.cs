using System;
using System.Data.SqlClient;
using System.Security.Permissions;
using Microsoft.Practices.EnterpriseLibrary.Data;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using TransactionManager = MeltaRex.NetTiers.Data.TransactionManager;
namespace MeltaRex.NetTiers.Data.Bases
{
	#region CacheAuditDocumentPropertyValueProviderBase
	///<summary>
	/// This class is the base class for any <see cref="CacheAuditDocumentPropertyValue"/> provider implementation.
	///</summary>
	public abstract class CacheAuditDocumentPropertyValueProviderBase : CacheAuditDocumentPropertyValueProviderBaseCore
	{
		/// <summary>
		/// Initializes a new instance of the CacheAuditDocumentPropertyValueProviderBase class.
		/// </summary>
		protected CacheAuditDocumentPropertyValueProviderBase() {}
	}
	#endregion
}//End namespace
