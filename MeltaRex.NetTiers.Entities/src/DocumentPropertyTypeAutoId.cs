using System;
using System.Xml.Serialization;
using System.Data.SqlClient;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents a DocumentPropertyTypeAutoId object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentPropertyTypeAutoId : DocumentPropertyTypeAutoIdBase
	{	
		#region Constructors

		/// <summary>	
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeAutoId"/> class.
		/// </summary>
		public DocumentPropertyTypeAutoId():base(){}

		#endregion
	}
}
