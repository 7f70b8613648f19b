using System;

using MeltaRex.NetTiers.Entities;


namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// An entity service representing records in the '<c>DocumentPropertyValueXuserInfo</c>' table.
	///</summary>
	///<remark>
	/// This type inherits from the base auto-generated type DocumentPropertyValueXuserInfoServiceBase 
	/// so that we can easily maintain regenerated code.
	///</remark>
	[CLSCompliant(true)]
	public class DocumentPropertyValueXuserInfoService : DocumentPropertyValueXuserInfoServiceBase
	{
	}
}
