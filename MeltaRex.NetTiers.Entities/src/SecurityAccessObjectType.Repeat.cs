using System;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.Data.Common;

namespace MeltaRex.NetTiers.Entities
{
	#region SecurityAccessObjectTypeBase class
	///<summary>
	/// An object representation of the 'Security_Access_Object_Type' table. [No description found]<br/>
	///</summary>
	[Serializable, CLSCompliant(true)]
	public partial class SecurityAccessObjectType : SecurityAccessObjectTypeBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityAccessObjectType"/> class.
		/// </summary>
		public SecurityAccessObjectType()
		{
		}
	} // End SecurityAccessObjectType class
	#endregion SecurityAccessObjectTypeBase class

} // end namespace
