using System.Data.Common;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="WorkflowActionOptionOrderingProviderBase"/> implementation.
	/// It exposes predefined SQL methods.
	/// </summary>
	public abstract class WorkflowActionOptionOrderingProviderBase : WorkflowActionOptionOrderingProviderBaseCore 
	{	
		#region Constructors
		///<summary>
		/// Creates a new <see cref="WorkflowActionOptionOrderingProviderBase"/> instance.
		///</summary>		
		protected WorkflowActionOptionOrderingProviderBase() : base() 
		{		
		}		
		#endregion
	} // end class
} // end namespace
