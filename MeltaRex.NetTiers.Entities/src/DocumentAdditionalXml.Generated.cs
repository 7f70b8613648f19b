#region Using Directives

using System;
using System.CodeDom.Compiler;
using System.Data.SqlTypes;
using System.Xml.Serialization;

using System.Data.Common;

using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{	
	/// <summary>
	/// This class is the concrete instance of the DocumentAdditionalXml entity.
	/// </summary>
	/// <remarks>
	/// </remarks>
	/// <version>1.0.22.0</version>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentAdditionalXml : DocumentAdditionalXmlBase
	{	
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentAdditionalXml"/> class.
		/// </summary>
		public DocumentAdditionalXml()
		{
		}
		#endregion
	} // End of Class
}
