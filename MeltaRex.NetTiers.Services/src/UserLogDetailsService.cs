#region Using Directives
using System;
using System.Data.SqlTypes;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
#endregion

namespace MeltaRex.NetTiers.Services
{	
	///<summary>
	/// Service class for user log details, built on UserLogDetailsServiceBase as a layer on top of the DAL.
	/// </summary>
	[CLSCompliant(true)]
	public class UserLogDetailsService : UserLogDetailsServiceBase
	{
	}
} // end namespace
