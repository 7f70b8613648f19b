using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Web;
using Microsoft.Practices.EnterpriseLibrary.Data;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

	
	
namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// An component wrapper for underlying equivalent Dao methods.
	///</summary>
	[System.CLSCompliant(true)]
	public class DocumentPropertyTypeFormStormFieldService : DocumentPropertyTypeFormStormFieldServiceBase
	{	
	}
}
