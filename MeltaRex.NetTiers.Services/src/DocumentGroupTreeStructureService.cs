/*
 * Exposes the document group tree structure service as a concrete class whose behavior all comes
 * from DocumentGroupTreeStructureServiceBase.
 */
using System;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.NetTiers.Services 
{
	/// <summary>
	/// The DocumentGroupTreeStructure business service.
	/// </summary>	
	[CLSCompliant(true)] 
	public class DocumentGroupTreeStructureService : DocumentGroupTreeStructureServiceBase
	{
		#region Constructors
		/// <summary>
		/// Does no setup of its own and defers entirely to the base parameterless constructor.
		/// </summary>
		public DocumentGroupTreeStructureService(): base()
		{
		}
		#endregion		
	}
}
