#region Using directives
using System;
using System.Xml.Serialization;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Microsoft.Practices.EnterpriseLibrary.Caching;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// The type safe Entity for your DocumentPropertyTypeDetailRecord
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public partial class DocumentPropertyTypeDetailRecord : DocumentPropertyTypeDetailRecordBase
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeDetailRecord"/> class.
		/// </summary>
				public DocumentPropertyTypeDetailRecord():base()
		{
		}
        /// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeDetailRecord"/> class.
        /// </summary>
		/// <param name="_parentPropertyValueId">The _parent property value id.</param>	
		/// <param name="_propertyValueId">The _property value id.</param>	
		public DocumentPropertyTypeDetailRecord(System.Int32 _parentPropertyValueId,System.Int32 _propertyValueId)
		:base(_parentPropertyValueId, _propertyValueId)
		{
		}


		#endregion Constructors
		
	} // end class
} // end namespace
