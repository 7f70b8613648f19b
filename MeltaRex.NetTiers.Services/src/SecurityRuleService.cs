#region Using Directives
using System;
using System.Security.Permissions;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// 	The <see cref="SecurityRuleService"/> class internal implementation.
	/// </summary>
	[System.CLSCompliant(true)]
	public class SecurityRuleService : SecurityRuleServiceBase
	{	
		#region Constructors
		
		/// <summary>
		/// 	Initializes a new instance of the <see cref="SecurityRuleService"/> class. 
		/// </summary>
		public SecurityRuleService() : base()
		{
		}
		
		#endregion Constructors
		
	}	
} // end namespace
