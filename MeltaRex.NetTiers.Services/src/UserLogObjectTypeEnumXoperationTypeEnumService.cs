using System;
using System.Diagnostics.CodeAnalysis;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Concrete service over the generated base; it declares only a parameterless constructor, so
	/// every lookup operation comes from UserLogObjectTypeEnumXoperationTypeEnumServiceBase.
	/// </summary>
	[System.CLSCompliant(true)]
	[SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification="BaseClass constructors doesn't suport this.")]
	public class UserLogObjectTypeEnumXoperationTypeEnumService : UserLogObjectTypeEnumXoperationTypeEnumServiceBase
	{		
		/// <summary>
		/// Initializes a new instance of the <see cref="UserLogObjectTypeEnumXoperationTypeEnumService"/> class.
		/// </summary>
		public UserLogObjectTypeEnumXoperationTypeEnumService()
		{
		}
	} // End class.
} // End namespace
