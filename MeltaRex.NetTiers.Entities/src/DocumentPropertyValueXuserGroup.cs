using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Data.SqlClient;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents a DocumentPropertyValueXuserGroup object.
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public partial class DocumentPropertyValueXuserGroup : DocumentPropertyValueXuserGroupBase
	{	
		#region Constructors

		/// <summary>	
		/// Initializes a new instance of the <see cref="DocumentPropertyValueXuserGroup"/> class.
		/// </summary>
		public DocumentPropertyValueXuserGroup():base(){}
	
		/// <summary>	
		/// Initializes a new instance of the <see cref="DocumentPropertyValueXuserGroup"/> class.
		/// </summary>
		public DocumentPropertyValueXuserGroup(System.Int32 _valueId, System.Int16 _groupId):base(_valueId, _groupId){}

		#endregion
	}
}
