#region Using Directives

using System;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using DataRepository = MeltaRex.NetTiers.Data.DataRepository;


using MeltaRex.NetTiers.Entities;


#endregion

namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// This class is the 'Service' class providing all application 'Service' methods for the 'DocumentGroupNodeIcon' table.
	///</summary>
	[CLSCompliant(true)]
	public partial class DocumentGroupNodeIconService : DocumentGroupNodeIconServiceBase
	{
	}//End Class

} // end namespace
