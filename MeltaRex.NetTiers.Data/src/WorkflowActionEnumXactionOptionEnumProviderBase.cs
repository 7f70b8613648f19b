#region Using Directives

using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;


using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="WorkflowActionEnumXactionOptionEnumProviderBase"/> implementation.
	/// It exposes public methods to manage (Get, Insert, Update, Delete, Find...) items of type <see cref="WorkflowActionEnumXactionOptionEnum"/>.
	/// </summary>
	public abstract class WorkflowActionEnumXactionOptionEnumProviderBase : WorkflowActionEnumXactionOptionEnumProviderBaseCore	
	{
	} // end class
} // end namespace
