#region Using Directives

using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Services;

using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///	The base service class for the <see cref="DbVersion"/> domain.
	/// </summary>
	[DataObjectAttribute()]
	[CLSCompliant(true)]
	public partial class DbVersionServiceBase : ServiceBase<DbVersion, DbVersionKey>
	{		

		#region Factory Create Methods
		/// <summary>
		/// Creates a new instance of the <see cref="DbVersion"/> class.
		/// </summary>		
		public static DbVersion CreateDbVersion(System.String _versionName)
		{
			// Only VersionName is set here; the entity is not validated or saved, so callers still
			// pass it to Insert or Save to persist it.
			DbVersion newInstance = new DbVersion();
			newInstance.VersionName = _versionName;
			return newInstance;
		}
		#endregion Factory Create Methods
		
		#region Security Context
		/// <summary>
		/// One context is shared by every instance and thread, because the field is static; each
		/// method passes its own operation name to it before touching data.
		/// </summary>
		private static SecurityContext<DbVersion> securityContext = new SecurityContext<DbVersion>();

		/// <summary>
		/// Gets the <see cref="SecurityContext{T}"/> type instance.
		/// </summary>
		/// <value><see cref="SecurityContext{T}"/> type.</value>
		public static SecurityContext<DbVersion> SecurityContext
		{
			get
			{
				return securityContext;
			}
		}
		#endregion Security Context
				
		#region ExceptionPolicyName
		/// <summary>
		/// Exception Policy Name to be used on ExceptionManager.HandleException method.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		#endregion ExceptionPolicyName			
		
		#region Helper properties
		/// <summary>
		/// False is passed to ValidateOrCreateTransaction by most methods here; Delete by id and
		/// both full DeepSave overloads call the parameterless overload instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		#endregion		
	}
}
