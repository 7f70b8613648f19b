#region Using directives

using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Caching;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	///		Represents the '<c>UserGroupProfile</c>' database table.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class UserGroupProfile : UserGroupProfileBase
	{
		/// <summary>
        /// Initializes a new instance of the <see cref="UserGroupProfile"/> class.
        /// </summary>
		public UserGroupProfile()
		{
		}
	}
}
