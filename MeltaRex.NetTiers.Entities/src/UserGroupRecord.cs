using System;
using System.Xml.Serialization;

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// An object representation of the 'User_Group_Record' table. [No description found]
	///</summary>
	[Serializable]
	public partial class UserGroupRecord : UserGroupRecordBase
	{
		#region Constructors

		/// <summary>
		/// Generated partial class; custom members for User_Group_Record go in another part of this
		/// class.
		/// </summary>
		public UserGroupRecord() : base() {}
		public UserGroupRecord(System.Int16 _userId, System.Int16 _groupId, System.DateTime _dateStart, System.DateTime? _dateEnd) : base(_userId, _groupId, _dateStart, _dateEnd) {}

		#endregion
	}
	
}
