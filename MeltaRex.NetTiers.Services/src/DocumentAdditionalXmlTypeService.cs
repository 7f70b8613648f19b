#region Using directives

using System;
using System.Data.SqlTypes;

using MeltaRex.NetTiers.Services;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

#endregion Using directives

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Represents the DAL Service for Entity 'DocumentAdditionalXmlType'
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentAdditionalXmlTypeService : DocumentAdditionalXmlTypeServiceBase
	{
		/// <summary>
		/// 	Initializes a new instance of the <see cref="DocumentAdditionalXmlTypeService"/> class.
		/// </summary>
		public DocumentAdditionalXmlTypeService()
		{
		}
	}
}
