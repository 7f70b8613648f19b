using System;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
using MeltaRex.NetTiers.Data;


namespace MeltaRex.NetTiers.Services
{
	#region DocumentPropertyTypeCategoryService class
	/// <summary>
	/// Represents the Service class for the <see cref="DocumentPropertyTypeCategory"/> entity.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentPropertyTypeCategoryService : DocumentPropertyTypeCategoryServiceBase
	{
	}
	#endregion
} // end namespace
