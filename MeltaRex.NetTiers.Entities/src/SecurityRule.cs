using System;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Resources;
using System.ComponentModel.DataAnnotations;



namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// This type supports the nettiers framework and is not intended to be used directly from your code.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class SecurityRule : SecurityRuleBase
	{
		#region Constructors
		///<summary>
		/// Creates a new <see cref="SecurityRule"/> instance.
		///</summary>
		public SecurityRule() : base()
		{
		}
		#endregion
	}
}
