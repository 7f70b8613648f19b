#region Using Directives

using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

using MeltaRex.NetTiers.Entities;
          
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents a Document Property Value XUserInfo object.
	/// </summary>
	[CLSCompliant(true)]
	public class DocumentPropertyValueXuserInfo : DocumentPropertyValueXuserInfoBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueXuserInfo"/> class.
		/// </summary>
		public DocumentPropertyValueXuserInfo():base()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueXuserInfo"/> class.
		/// </summary>
		/// <param name="_valueId"></param>
		/// <param name="_userId"></param>
		public DocumentPropertyValueXuserInfo(System.Int32 _valueId, System.Int16 _userId):base(_valueId, _userId)
		{
		}
		
		#endregion Constructors
		
	}
	
}
