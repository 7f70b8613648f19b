using System;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Caching;

namespace MeltaRex.NetTiers.Entities
{
	#region DocumentInfo
	
	///<summary>
	///	The entity class which represents DocumentInfo.
	/// </summary>
	[Serializable()]
	[CLSCompliant(true)]
	public class DocumentInfo : DocumentInfoBase
	{
		#region Constructors
	
		///<summary>
		///	Initializes a new instance of the DocumentInfo class.
		///</summary>
		public DocumentInfo() : base() {}
		
		#endregion
	}
	#endregion
}
