using System;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Represents the Service class for the <see cref="DocumentPropertyType"/> domain entity.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentPropertyTypeService : DocumentPropertyTypeServiceBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeService"/> class.
		/// </summary>
		public DocumentPropertyTypeService()
		{
		}
	}
}
