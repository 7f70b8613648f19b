#region Using Directives
using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Xml.Serialization;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
#endregion
namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// The base class for all <see cref="WordFooterTemplate"/> entity objects in the object model.
	///</summary>
	[Serializable, CLSCompliant(true)]
	public partial class WordFooterTemplate : WordFooterTemplateBase
	{	
	}
}
