#region Using Directives

using System;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// This class is the service of WorkflowActionEnum.
	/// Use this class to execute additional logic in your application.
	/// </summary>
	[CLSCompliant(true)]
	public class WorkflowActionEnumService : WorkflowActionEnumServiceBase
	{
	} // End class
} // End namespace
