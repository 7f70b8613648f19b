/*
 * Declares a serializable, CLS-compliant SystemInformation class that adds only a parameterless
 * constructor to what it inherits from SystemInformationBase.
 */
using System;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Summary description for SystemInformation.
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class SystemInformation : SystemInformationBase
	{
		public SystemInformation() : base()
		{
		}
		#region Helper methods
		#endregion // Helper methods
	}
}
