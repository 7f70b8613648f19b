#region Using Directives

using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// An abstract class which implements the DataAccessLayer for the 'DocumentPropertyValueDataType' view.
	///</summary>
	public abstract class DocumentPropertyValueDataTypeProviderBase : DocumentPropertyValueDataTypeProviderBaseCore
	{
	} // end class
} // end namespace
