#region NetTiers Default Using Directives
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="DocumentGroupNodeProviderBase"/> implementation.
	/// It exposes overridable  Find and Get methods which can operate in a Deep, DeepSave, DeepLoad fashion.
	/// It also implements base functionalities like Save, Update, Insert, Delete, DeleteByKey, and their transactional equivalents.
	///</summary>
	public abstract class DocumentGroupNodeProviderBase : DocumentGroupNodeProviderBaseCore
	{
	}
}
