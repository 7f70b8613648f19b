using System.Data.SqlClient;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="WorkflowActionEnumProviderBase"/> implementation.
	/// It exposes methods that manipulate <see cref="MeltaRex.NetTiers.Entities.WorkflowActionEnum"/> objects.
	///</summary>
	public abstract class WorkflowActionEnumProviderBase : WorkflowActionEnumProviderBaseCore
	{
	} // end class
} // end namespace
