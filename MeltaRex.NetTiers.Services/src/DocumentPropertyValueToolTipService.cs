using System;
using System.Data.SqlClient;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// This class is the 'Service' class for the DocumentPropertyValueToolTip entity.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentPropertyValueToolTipService : DocumentPropertyValueToolTipServiceBase
	{
		/// <summary>
		/// Initializes a new instance of the DocumentPropertyValueToolTipService class.
		/// </summary>
		public DocumentPropertyValueToolTipService(): base()
		{	
		}
	} // end class
} // end namespace
