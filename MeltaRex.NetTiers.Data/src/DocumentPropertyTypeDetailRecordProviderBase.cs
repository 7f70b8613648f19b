using System.Data.Common;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="DocumentPropertyTypeDetailRecordProviderBase"/> implementation.
	/// It exposes methods to retrieve entities. Use this class to customize the Provider class. For example, 
	/// you could intercept a call to the Save() and Load() methods and call a stored procedure instead of using
	/// the built-in generated code.
	///</summary>
	public abstract class DocumentPropertyTypeDetailRecordProviderBase : DocumentPropertyTypeDetailRecordProviderBaseCore
	{
	} // end class
} // end namespace
