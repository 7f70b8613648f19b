using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Caching;

namespace MeltaRex.NetTiers.Entities
{
	#region UserInfoEventArgs
	
	/// <summary>
	/// Provides data for the ColumnChanging and ColumnChanged events.
	/// </summary>
	public class UserInfoEventArgs : EventArgs
	{
		#region Variables

		private UserInfoColumn column;
		private object value;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the EventArgs class.
		/// </summary>
		/// <param name="column">The column to be set.</param>
		public UserInfoEventArgs(UserInfoColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes a new instance of the EventArgs class.
		/// </summary>
		/// <param name="column">The column to be set.</param>
		/// <param name="value">The value to be set.</param>
		public UserInfoEventArgs(UserInfoColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		#endregion
	
		#region Properties

		/// <summary>
		/// Gets the column to be set.
		/// </summary>
		/// <value>The column to be set.</value>
		public UserInfoColumn Column
		{
			get {return column;}
		}
		
		/// <summary>
		/// Gets the value to be set.
		/// </summary>
		/// <value>The value to be set.</value>
		public object Value
		{
			get {return value;}
		}
		#endregion
	}
	
	#endregion
	
	#region UserInfoComparer
	
	/// <summary>
	/// Compares two instances of <see cref="UserInfo"/> class.
	/// </summary>
	///	<remarks>
	///	The <see cref="UserInfoColumn"/> list enumerate the different ways two instances of <see cref="UserInfo"/> class could be compared.
	/// </remarks>
	public class UserInfoComparer : System.Collections.Generic.IComparer<UserInfo>
	{
		/// <summary>
		/// Without a column argument, users are ordered by UserId.
		/// </summary>
		private UserInfoColumn whichComparison = UserInfoColumn.UserId;
	
		/// <summary>
		/// Initializes a new instance of the UserInfoComparer.
		/// </summary>
		public UserInfoComparer()
		{
		}
	
		/// <summary>
		/// Initializes a new instance of the UserInfoComparer.
		/// </summary>
		/// <param name="column">The comparison mode to use.</param>
		public UserInfoComparer(UserInfoColumn column)
		{
			this.whichComparison = column;
		}
		
		/// <summary>
		/// Determines whether two instances are equal on the selected <see cref="UserInfoColumn"/>.
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		public bool Equals(UserInfo a, UserInfo b)
		{
			// Equality here holds only on the selected column, so two different users with the
			// same value in that column count as equal.
			return Compare(a,b) == 0;
		}
	
		/// <summary>
		/// Gets the hash code of the specified entity.
		/// </summary>
		/// <param name="entity">The table row as a UserInfo class.</param>
		/// <returns>The hash code of the entity.</returns>
		public int GetHashCode(UserInfo entity)
		{
			// The hash ignores the selected column, so entities equal under Equals may hash
			// differently; this pairing does not suit hashed collections.
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns>An Int32 value that indicates the relative order of the objects being compared.</returns>
		public int Compare(UserInfo a, UserInfo b)
		{
			// A new property comparer is built on every call, using the enum name as the property
			// name, so each enum member must match a property of UserInfo by name.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		
		/// <summary>
		/// Gets or sets the member as a <see cref="UserInfoColumn"/> to be performed on the comparison.
		/// </summary>
		/// <value>A value in the enumerator <see cref="UserInfoColumn"/>.</value>
		public UserInfoColumn WhichComparison
		{
			get {return whichComparison;}
			// Changing the column between sorts changes the ordering of later comparisons on the
			// same comparer.
			set {whichComparison = value;}
		}
	}
		
	#endregion

	#region UserInfoKey
	
	/// <summary>
	///		The Data Keys for the <c>UserInfo</c> Enterprise DataTier object.
	/// </summary>
	[Serializable()]
	[CLSCompliant(true)]
	public class UserInfoKey : EntityKeyBase
	{
		#region Private members
	
		UserInfoBase _entity;
		System.Int16 _userId;
		
		#endregion
		
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <see cref="UserInfoKey"/> class.
		/// </summary>
		public UserInfoKey()
		{
			// A key made this way is detached, and its UserId stays 0 until set or loaded.
			_entity = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UserInfoKey"/> class.
		/// </summary>
		/// <param name="entity">An instance of UserInfoBase a a UserInfo object.</param>
		public UserInfoKey(UserInfoBase entity)
		{
			this.Entity = entity;
			if ( entity != null )
			{
				// Assigning through the property after Entity is set writes the same value back to
				// the entity, which keeps the two equal from the start.
				this.UserId = entity.UserId;
			}
			
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UserInfoKey"/> class.
		/// </summary>
		public UserInfoKey(System.Int16 _userId)
		{
			this.UserId = _userId;
		}
		
		#endregion
		
		#region Public properties
	
		/// <summary>
		/// Get or Set the Entity property.
		/// </summary>
		public UserInfoBase Entity
		{
			get {return _entity;}
			set {_entity = value;}
		}
		
		/// <summary>
		///  Gets or sets the UserId property.
		/// </summary>
		public System.Int16 UserId
		{
			get
			{
				return _userId;
			}
			set
			{
				// The linked entity is updated first so the key and entity stay in step; with no
				// entity only the key field changes.
				if (Entity != null) Entity.UserId = value;
				_userId = value;
			}
		}
		#endregion
		
		#region Methods    
		
		/// <summary>
		/// Load data into the Key from the specified values.
		/// </summary>
		/// <param name="values">The key values.</param>
		public override void Load(System.Collections.IDictionary values)
		{
			if ( values != null )
			{
				// A missing or null "UserId" entry sets the key to 0 rather than leaving the
				// previous value; a null dictionary leaves the key unchanged. Non-null values are
				// converted, so a string such as "42" becomes 42.
				this.UserId = (values["UserId"] != null)? (System.Int16) EntityUtil.ChangeType(values["UserId"], typeof(System.Int16)): (short)0;
			}
		}
		
		/// <summary>
		/// Returns all the data of the key in a Dictionary.
		/// </summary>
		public override System.Collections.IDictionary ToDictionary()
		{
			System.Collections.IDictionary retVal = new System.Collections.Hashtable();
	
			// add the UserId property to the return values
			retVal.Add("UserId", this.UserId);
			return retVal;
		}
		
		/// <summary>
		/// Returns all the naming data of the key as a String.
		/// </summary>
		/// <returns>A description of the object.</returns>
		public override string ToString()
		{
			// The trailing newline lets several key descriptions be joined one per line.
			return String.Format("UserId: {0}{1}",
				this.UserId, Environment.NewLine);
		}
		#endregion
	}
	#endregion
}
