using System.Data.SqlClient;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Security.Permissions;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="DocumentPropertyTypeRelationshipProviderBase"/> implementation.
	/// </summary>
	public abstract class DocumentPropertyTypeRelationshipProviderBase : DocumentPropertyTypeRelationshipProviderBaseCore
	{
	} // end class
} // end namespace
