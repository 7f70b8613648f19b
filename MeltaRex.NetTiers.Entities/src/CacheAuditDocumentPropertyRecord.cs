using System;
using System.Data.Common;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;


namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// The core properties and methods for <see cref="CacheAuditDocumentPropertyRecord"/> have been moved to a new
	/// base class: <see cref="CacheAuditDocumentPropertyRecordBase"/> to better support your
	/// ability to customize <see cref="CacheAuditDocumentPropertyRecord"/>.<br/><br/>
	/// You'll find that may of the methods inside of this class simply call the
	/// base class (CacheAuditDocumentPropertyRecordBase) methods.  If you look further,
	/// you'll see that the implementation in those methods (or even the base class
	/// implementation in general) usually call methods on the Data Access Layer
	/// (completely encapsulated from you) to perform the 'real' functionality.<br/><br/>
	/// 
	/// For example, the <see cref="CacheAuditDocumentPropertyRecordBase.Save"/> method implements basic functionality to perform the save but
	/// you will find no reference to any stored procedures.  That's because the Save method eventually
	/// calls (after you do a few things like checking the validity of the data) an abstract
	/// method <see cref="CacheAuditDocumentPropertyRecordBase.Insert()"/> which must be (and is) implemented by this class.  
	/// You will find that each of the 'bubble-up' type methods (like Save, your stored procedure
	/// calls are eventually made (like <c>CacheAuditDocumentPropertyRecordProviderBase.Save</c>).
	/// <br/><br/>
	///
	/// Give these, you should find everything you need here.
	/// </summary>
	/// <remarks>The reason we use this is so that we do not ever have to worry about overwriting custom code.</remarks>
	/// <remarks>
	/// You should not use this object as the DataSource or ObjectDataSource for
	/// your ASP.NET control.<br/><br/>
	/// 
	/// Instead, custom partial class that implements the IDataSource interface.
	/// </remarks>
	[Serializable]
	[CLSCompliant(true)]
	public class CacheAuditDocumentPropertyRecord : CacheAuditDocumentPropertyRecordBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="CacheAuditDocumentPropertyRecord"/> class.
		/// </summary>
		public CacheAuditDocumentPropertyRecord(): base(){}
		#endregion Constructors
	}
}
