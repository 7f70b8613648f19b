#region NetTiers using directives

using System;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Defines an interface for object UserLogObjectTypeEnum
	///</summary>
	public interface IUserLogObjectTypeEnum
	{
		#region Properties
	
		/// <summary>
		/// 
		/// <remarks>Data Type: TINYINT.</remarks>
		/// </summary>
		byte Id {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string Name {get; set;}
		
		/// <summary>
		/// 
		/// <remarks>Data Type: VARCHAR.</remarks>
		/// </summary>
		string Description {get; set;}
	
		#endregion
	
		#region Methods
		
		/// <summary>
		/// Returns an object copy that callers must cast. The operation types allowed for this
		/// object type come through the link table UserLogObjectTypeEnumXoperationTypeEnum.
		/// UserLogCollection holds the log rows whose ObjectTypeEnumId points here, so changing Id
		/// affects those rows.
		/// </summary>
		object Clone();
		/// <summary>
		/// Gets the TList&lt; UserLogObjectTypeEnumXoperationTypeEnum &gt; collection of properties related to this type.
		/// </summary>
		TList<UserLogObjectTypeEnumXoperationTypeEnum> UserLogObjectTypeEnumXoperationTypeEnumCollection {get; set;}
		/// <summary>
		/// Gets the TList&lt; UserLogOperationTypeEnum &gt; collection of try 1 properties related to this type.
		/// </summary>
		TList<UserLogOperationTypeEnum> OperationTypeEnumIdUserLogOperationTypeEnumCollection_From_UserLogObjectTypeEnumXoperationTypeEnum {get; set;}
		/// <summary>
		/// Gets the TList&lt; UserLog &gt; collection of properties related to this type.
		/// </summary>
		TList<UserLog> UserLogCollection {get; set;}

 		#endregion
	}
}
