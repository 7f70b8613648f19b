using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.OleDb;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{
#region DocumentPropertyValueGradeProviderBase
	
///<summary>
/// This class is the base class for any <see cref="DocumentPropertyValueGradeProviderBase"/> implementation.
/// It exposes predefined Select, Update, Insert, Delete Methods that can be overridden by subclassing.
///</summary>
public abstract class DocumentPropertyValueGradeProviderBase : DocumentPropertyValueGradeProviderBaseCore
{
}

#endregion DocumentPropertyValueGradeProviderBase
}
