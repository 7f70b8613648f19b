#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object UserLog
	///</summary>
	public interface IUserLog
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: INT.</remarks>
		/// </summary>
		int LogId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: SMALLINT.</remarks>
		/// </summary>
		short UserId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: DATETIME.</remarks>
		/// </summary>
		Nullable<DateTime> LogDateTime {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: INT.</remarks>
		/// </summary>
		Nullable<int> ObjectId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string ObjectType {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string OperationType {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string ValueFrom {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string ValueTo {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: TINYINT.</remarks>
		/// </summary>
		Nullable<byte> OperationTypeEnumId {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: TINYINT.</remarks>
		/// </summary>
		Nullable<byte> ObjectTypeEnumId {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. ObjectType and OperationType are stored
		/// as free text, next to the nullable ObjectTypeEnumId and OperationTypeEnumId fields.
		/// ValueFrom and ValueTo record the value before and after the change. UserLogDetails and
		/// UserLogDetailsXml are single rows that share this LogId and hold the longer payloads.
		/// </summary>
		object Clone();
		/// <summary>
		/// Gets single derived property of type UserLogDetailsXml.
		/// </summary>
		UserLogDetailsXml UserLogDetailsXml {get; set;}
		/// <summary>
		/// Gets single derived property of type UserLogDetails.
		/// </summary>
		UserLogDetails UserLogDetails {get; set;}

 		#endregion
	}
}
