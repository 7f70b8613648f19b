using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;


#region

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="BulkEmailTemplateProviderBase"/> implementation.
	/// It exposes methods that allows you to manipulate data source row(s) that are mapped to MeltaRex.NetTiers.Entities.BulkEmailTemplate objects.
	///</summary>
	public abstract class BulkEmailTemplateProviderBase : BulkEmailTemplateProviderBaseCore
	{
		#region Constructors
		#endregion Constructors
	}
} // end namespace

#endregion
