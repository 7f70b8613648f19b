using System;
namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents a single row of data in the '[UserLogObjectTypeEnumXoperationTypeEnum]' 
	/// view. 
	/// </summary>
	/// <remarks>
	/// To edit any of the items here, edit the corresponding table or column within the database itself
	/// then simply regenerate this file.
	/// </remarks>
	[Serializable()]
    [CLSCompliant(true)]
	public class UserLogObjectTypeEnumXoperationTypeEnum : UserLogObjectTypeEnumXoperationTypeEnumBase
	{
	} // End Class
} // End Namespace.
