using System;

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// A record of the UserLogObjectTypeEnum table; its columns and behaviour are in <see cref="UserLogObjectTypeEnumBase"/>.
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public class UserLogObjectTypeEnum : UserLogObjectTypeEnumBase
	{
		///<summary>
		/// Creates a new record.
		///</summary>
		public UserLogObjectTypeEnum()
		{
		}
	}
}
