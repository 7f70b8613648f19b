#region NetTiers Usings

using System;
using System.Data.SqlClient;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="WorkflowLastProcesedProviderBase"/> implementation.
	/// It exposes public methods to access the underlying data source and is a , 
	///  thus supports ORM (Object Relational Mapping).
	///</summary>
	public abstract class WorkflowLastProcesedProviderBase : WorkflowLastProcesedProviderBaseCore
	{		
        #region Constructors

		/// <summary>
		/// Creates a new <see cref="WorkflowLastProcesedProviderBase"/> instance.
		/// </summary>
		protected WorkflowLastProcesedProviderBase() : base() {}

        #endregion Constructors
	}
}
