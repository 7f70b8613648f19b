using System.Data.SqlClient;
using System.Data.Common;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="DocumentPropertyValueToolTipProviderBase"/> implementation.
	/// It exposes CRUD methods only, this class should not be used to query data.
	///</summary>
	public abstract class DocumentPropertyValueToolTipProviderBase : DocumentPropertyValueToolTipProviderBaseCore
	{	
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueToolTipProviderBase"/> class.
		/// </summary>
		protected DocumentPropertyValueToolTipProviderBase() : base()
		{		
		}
		
		#endregion 
	} // end class

} // end namespace
