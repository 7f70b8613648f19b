#region Using Directives

using System;
using System.ComponentModel;
using System.Xml.Serialization;


#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// This class is used to represent a row in the 'User_Log_Details_XML' table.
	/// </summary>
	/// <remarks>
	/// This class is just a thin wrapper around <see cref="UserLogDetailsXmlBase"/>
	/// You can override and extend the base class' functionalities here in this class.
	/// </remarks>
	/// <seealso cref="UserLogDetailsXmlBase" />
	[Serializable, DataObject, CLSCompliant(true)]
	public partial class UserLogDetailsXml : UserLogDetailsXmlBase
	{	
		/// <summary>
		/// Creates an empty row whose entity data starts in the Added state with LogId 0 and a null
		/// Xml.
		/// </summary>
		public UserLogDetailsXml() : base() {}
		
		/// <summary>
		/// Sets both columns through the property setters, so change events fire as for any other
		/// edit.
		/// </summary>
		public UserLogDetailsXml(int _logId, string _xml) : base(_logId, _xml){}		
		
	}
}
