using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.XPath;
using System.Xml.Xsl;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="WorkflowActionOptionEnumProviderBase"/> implementation.
	/// It exposes predefined extended functionalities for your data source function.
	/// You must provide the underlying database implementation for such function.	/// 
	/// This class is abstract.
	///</summary>
	public abstract class WorkflowActionOptionEnumProviderBase : WorkflowActionOptionEnumProviderBaseCore
	{
		#region Custom Methods
			
		#endregion
    } // End Class
	
} // end namespace
