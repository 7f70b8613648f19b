using System.Data.SqlClient;
using System.Data.Common;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	/// This class is the base class for any implementation that
	/// use the R3_Document_Log table.
	/// (A derived class should be created where you can put your code)
	/// </summary>
	public abstract class DocumentLogProviderBase : DocumentLogProviderBaseCore
	{
	} // end class
} // end namespace
