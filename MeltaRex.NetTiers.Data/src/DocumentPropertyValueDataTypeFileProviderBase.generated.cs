#region Using Directives


using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Data.Common;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	/// <summary>
	/// The base class for <see cref="DocumentPropertyValueDataTypeFileProviderBase"/>.
	/// </summary>
	public abstract class DocumentPropertyValueDataTypeFileProviderBase : DocumentPropertyValueDataTypeFileProviderBaseCore
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueDataTypeFileProviderBase"/> class.
		/// </summary>
		protected DocumentPropertyValueDataTypeFileProviderBase() : base()
		{
		}

		#endregion
	}
}
