#region Using Directives
using System;
using System.Data;
using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary> 
	///	WorkflowActionTypeEnum Service layer.
	/// This class is intended for Web Services usage, typed results are returned.
	/// When possible, use instead the Provider (Data layer) class, IEnumerable or DataSet results are returned.
	/// </summary> 
	/// <remarks>
	/// This class can be easily extended to integrate business rules or security mechanism
	/// since it inherits from the generated service class.
	/// </remarks>
	[CLSCompliant(true)]
	public class WorkflowActionTypeEnumService : WorkflowActionTypeEnumServiceBase
	{	
	}
}
