#region Using Directives

using System;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Encapsulates the 'WorkflowActionOptionEnum' table
	/// </summary>
	/// <remarks>
	/// This class is serializable and will be usable in all kind of remoting scenarii.
	/// </remarks>
	[Serializable]
	[CLSCompliant(true)]
	public partial class WorkflowActionOptionEnum : WorkflowActionOptionEnumBase
	{
	}
}
