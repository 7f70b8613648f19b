using System;
using System.Net.Mail;



using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// 	The Services class provides a simple interface to the data manipulation methods 
	/// 	defined in the associated Entity.
	/// 	It can (and should) be used by other application layers to access the data source.
	///		It enable tiered development and clear separation of concerns.
	/// </summary>
	[CLSCompliant(true)]
	public class ExternalDataSourceTypeEnumService : ExternalDataSourceTypeEnumServiceBase
	{
		#region Constructors
		///<summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceTypeEnumService"/> class.
		///</summary>
		public ExternalDataSourceTypeEnumService()
        {
        }
        #endregion
	}
}
