#region Using Directives

using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.EnterpriseLibrary.Data;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="DocumentGroupNodeDocumentRecordProviderBase"/> implementation.
	/// It exposes methods to manage <see cref="DocumentGroupNodeDocumentRecord"/> objects based on the underlying storage.
	///</summary>
	public abstract class DocumentGroupNodeDocumentRecordProviderBase : DocumentGroupNodeDocumentRecordProviderBaseCore
	{		
	}
} // end namespace
