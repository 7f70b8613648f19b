using System;

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// A record of the UserLogOperationTypeEnum table; its columns and behaviour are in <see cref="UserLogOperationTypeEnumBase"/>.
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public class UserLogOperationTypeEnum : UserLogOperationTypeEnumBase
	{
		///<summary>
		/// Creates a new record.
		///</summary>
		public UserLogOperationTypeEnum()
		{
		}
	}
}
