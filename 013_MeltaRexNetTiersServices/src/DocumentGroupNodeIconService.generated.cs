#region Using Directives

using System;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using DataRepository = MeltaRex.NetTiers.Data.DataRepository;

using CslaGeneratorUnitSchema1DataTableAdapters = MeltaRex.NetTiers.Data.CslaGeneratorUnitSchema1DataTableAdapters;

using MeltaRex.NetTiers.Entities;


using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Logging;
using Microsoft.Practices.EnterpriseLibrary.Security;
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
