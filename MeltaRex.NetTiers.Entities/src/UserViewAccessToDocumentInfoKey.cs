#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

using MeltaRex.NetTiers;

#endregion

namespace MeltaRex.NetTiers.Entities 
{
	/// <summary>
	///		Primary Key class for the UserViewAccessToDocumentInfo entity.
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class UserViewAccessToDocumentInfoKey : EntityKeyBase
	{
		private UserViewAccessToDocumentInfoBase _entity;
		public UserViewAccessToDocumentInfoKey()
		{
		}
		/// <summary>
		///		Initializes a new instance of the <see cref="UserViewAccessToDocumentInfoKey"/> class.
		/// </summary>
		public UserViewAccessToDocumentInfoKey(UserViewAccessToDocumentInfoBase entity)
		{
			// The entity is set first. The property setters then write the entity's own values
			// back to it, which the entity's equality check turns into no-ops.
			this.Entity = entity;
			if ( entity != null)
			{
			
				this.DocumentId = entity.DocumentId;
			
				this.UserId = entity.UserId;
			}
		}

		/// <summary>
		/// A key built this way is bound to no entity, so its setters change only the key.
		/// </summary>
		public UserViewAccessToDocumentInfoKey(int _documentId, short _userId)
		{
			#region Init Properties
	
			this.DocumentId = _documentId;
			this.UserId = _userId;
			#endregion
		}

		public UserViewAccessToDocumentInfoBase Entity
		{
			get
			{
				return this._entity;
			}
			set
			{
				this._entity = value;
			}
		}


		#region Properties.		
		#region DocumentId
		///<summary>
		/// Gets or sets the DocumentId property. 
		///</summary>
		public int DocumentId
		{
			get
			{
				return _documentId;
			}
			set
			{
				if(Entity != null)
				{
					// The entity is updated first, and that in turn sets this key's field through
					// the entity's own setter.
					Entity.DocumentId = value;
				}
				
				_documentId = value;
			}
		}
		#endregion
		
		#region UserId
		///<summary>
		/// Gets or sets the UserId property. 
		///</summary>
		public short UserId
		{
			get
			{
				return _userId;
			}
			set
			{
				if(Entity != null)
				{
					Entity.UserId = value;
				}
				
				_userId = value;
			}
		}
		#endregion
		#endregion Properties.

		public override void Load(IDictionary values)
		{
			#region Init Properties
			if(values != null)
			{
				// A missing or null entry becomes 0. A value that cannot convert to int throws. A
				// null dictionary leaves the key unchanged.
				DocumentId = values["DocumentId"] != null ? (int)EntityUtil.ChangeType(values["DocumentId"], typeof(int)) : (int)0;
				UserId = values["UserId"] != null ? (short)EntityUtil.ChangeType(values["UserId"], typeof(short)) : (short)0;
			}
			#endregion
		}

		#region ToDictionary Method

		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			// These names must match the ones Load reads, so that a dictionary round-trips.
			values.Add("DocumentId", DocumentId);
			values.Add("UserId", UserId);
			return values;
		}
		#endregion

		#region ToString Method

		public override string ToString()
		{
			return String.Format("DocumentId: {0}{2}UserId: {1}{2}", DocumentId, UserId, System.Environment.NewLine);
		}
		#endregion		
		#region Private members
		
		private int _documentId;
		private short _userId;
		#endregion
	} // end class UserViewAccessToDocumentInfoKey
	
	#region UserViewAccessToDocumentInfoComparer
	
	/// <summary>
	/// IComparer implementation for UserViewAccessToDocumentInfo
	/// </summary>
	public class UserViewAccessToDocumentInfoComparer : System.Collections.Generic.IComparer<UserViewAccessToDocumentInfo>
	{
		/// <summary>
		/// Without a column, this holds DocumentId and comparisons use that column.
		/// </summary>
		UserViewAccessToDocumentInfoColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UserViewAccessToDocumentInfoComparer"/> class.
		/// </summary>
		public UserViewAccessToDocumentInfoComparer()
		{
			this.whichComparison = UserViewAccessToDocumentInfoColumn.DocumentId;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UserViewAccessToDocumentInfoComparer"/> class.
		/// </summary>
		/// <param name="column">The column to compare by.</param>
		public UserViewAccessToDocumentInfoComparer(UserViewAccessToDocumentInfoColumn column)
		{
			this.whichComparison = column;
		}
		
		/// <summary>
		/// Determines whether two entities are equal
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		public bool Equals(UserViewAccessToDocumentInfo a, UserViewAccessToDocumentInfo b)
		{
			// Equality here means equal on the chosen column only, while GetHashCode below uses
			// both key values.
			return Compare(a, b) == 0;
		}
		
		/// <summary>
		/// Returns the hash code of the given entity.
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		public int GetHashCode(UserViewAccessToDocumentInfo entity)
		{
			return entity.GetHashCode();
		}
		
		
		/// <summary>
		/// Performs a comparison of two objects of the same type and returns a value indicating whether one 
		/// is less than, equal to, or greater than the other.
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		public int Compare(UserViewAccessToDocumentInfo a, UserViewAccessToDocumentInfo b)
		{
			// A new property comparer is built on each call, using the column name as the property
			// name.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		
		/// <summary>
		/// Gets or sets the column used for the comparison.
		/// </summary>
		public UserViewAccessToDocumentInfoColumn WhichComparison
		{
			get{return whichComparison;}
			set{whichComparison = value;}
		}
	} // end class UserViewAccessToDocumentInfoComparer
	#endregion

}
