#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Resources;
using System.Security.Permissions;

using Microsoft.Practices.EnterpriseLibrary.Caching;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region SecurityRuleComparer
	
	/// <summary>
	///  This class is an implementation of the 'IComparer' interface.
	/// </summary>
	public class SecurityRuleComparer : IComparer<SecurityRule>
	{
		#region Declarations
		
		/// <summary>
		/// Defaults to the first SecurityRuleColumn member when the parameterless constructor is
		/// used and WhichComparison is never set.
		/// </summary>
		SecurityRuleColumn whichComparison;
		
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Create a new instance of a SecurityRuleComparer object.
		/// </summary>
		public SecurityRuleComparer()
		{
			whichComparison = SecurityRuleColumn.Id;
		}//End Constructor
		
		/// <summary>
		/// Create a new instance of a SecurityRuleComparer object, by using the specified SecurityRuleColumn
		/// </summary>
		/// <param name="column"> The column to use for the comparison logic..</param>
		public SecurityRuleComparer(SecurityRuleColumn column)
		{
			whichComparison = column;
		}//End Constructor
		#endregion
		
		#region IComparer<SecurityRule> Members
		
		/// <summary>
		/// Determines whether the specified objects are equal.
		/// </summary>
		/// <param name="a">The first object to compare.</param>
		/// <param name="b">The second object to compare.</param>
		/// <returns>True if the specified objects are equal, otherwise false.</returns>
		public bool Equals(SecurityRule a, SecurityRule b)
		{
			// Equality follows the chosen column only, so two different rules that share that
			// column's value count as equal.
			return Compare(a, b) == 0;
		}//End Method
		
		/// <summary>
		/// Returns a hash code for the specified object.
		/// </summary>
		/// <param name="entity">The object for which a hash code is to be returned.</param>
		/// <returns>A hash code for the specified object.</returns>
		public int GetHashCode(SecurityRule entity)
		{
			// The hash comes from the entity itself, not the chosen column, so it need not agree
			// with Equals; avoid using this comparer as a dictionary key comparer.
			return entity.GetHashCode();
		}//End Method
		
		/// <summary>
		/// Compares two SecurityRule objects according to their column properties
		/// </summary>
		/// <param name="a">The first SecurityRule to compare.</param>
		/// <param name="b">The second SecurityRule to compare.</param>
		/// <returns>A signed integer that indicates the relative values of the column property values of a and b.</returns>
		public int Compare(SecurityRule a, SecurityRule b)
		{
			// The column name is passed as text, so the enum member names must match the
			// SecurityRule property names exactly. A new comparer is built on every call, which a
			// large sort repeats once per comparison.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
		}//End Method
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets or sets the controller which comparison is used.
		/// </summary>
		/// <value>The which comparison.</value>
		public SecurityRuleColumn WhichComparison
		{
			get
			{
				return this.whichComparison;
			}
			set
			{
				this.whichComparison = value;
			}
		}//End Property
		#endregion
	}//End Class
	#endregion
}    
namespace MeltaRex.NetTiers.Entities
{
	#region SecurityRuleKey

	/// <summary>
	/// Represents the SecurityRule primary key. This class could be use in passing parameters.
	/// </summary>
	[Serializable]
	[System.CLSCompliant(true)]
	public class SecurityRuleKey : EntityKeyBase
	{	
		#region Constructors
		
		/// <summary>
		/// Create a new instance of <see cref="SecurityRuleKey"/> enclosed in this <see cref="SecurityRuleBase"/> entity.
		/// </summary>
		public SecurityRuleKey()
		{
		}//End Constructor

		/// <summary>
		/// Create a new instance of <see cref="SecurityRuleKey"/> enclosed in this <see cref="SecurityRule"/> entity.
		/// </summary>
		public SecurityRuleKey(SecurityRuleBase entity)
		{
			// The entity is stored before Id is copied, so setting Id writes the same value back
			// into the entity, which leaves it unchanged.
			this.Entity = entity;
			if (entity != null)
			{
				this.Id = entity.Id;
			}
		}//End Constructor

		/// <summary>
		/// Create a new instance of <see cref="SecurityRuleKey"/> class.
		/// </summary>
		public SecurityRuleKey(long _id)
		{
			this.Id = _id;
		}//End Constructor

		#endregion
		
		#region Properties

		/// <summary>
		/// Gets or sets the <see cref="SecurityRule"/> object enclosed in this instance.
		/// </summary>
		/// <value>The entity containing this instance as Key.</value>
		/// <remarks>You must instanciate your object this way : This.MyProperty = new MyPropertyKey();</remarks>
		public SecurityRuleBase Entity
		{
			set { _entity = value; }
			get { return _entity; }
		}//End Property

		/// <remarks>You must instanciate your object this way : This.MyProperty = new MyPropertyKey();</remarks>
		public long Id
		{
			set
			{
				// Writing the key also writes the enclosed entity's Id, so changing a key changes
				// the entity it wraps.
				if (this.Entity != null) this.Entity.Id = value;
				_id = value;
			}
			get { return _id; }
		}//End Property

		/// <summary>
		/// Converts SecurityRuleKey to a String equivalent value.
		/// </summary>
		/// <returns>A 'String' object.</returns>
		public override string ToString()
		{
			// The trailing newline lets several key strings be joined one per line.
			return "Id: " + this.Id + System.Environment.NewLine;
		}//End Method
		#endregion
		
		#region Methods
		/// <summary>
		/// Fill SecurityRuleKey from Values.
		/// </summary>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null "Id" entry loads as 0 rather than failing; a present value of
				// another type is converted to long, and a null dictionary leaves the key
				// untouched.
				this.Id = (values["Id"] == null) ? (long)0 : (long)EntityUtil.ChangeType(values["Id"], typeof(long));
			}
		}//End Method

		/// <summary>
		/// Returns SecurityRuleKey as a IDictionary object that can be easily transported across boundaries e.g. xml services or binary services.
		/// </summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			// The "Id" name must stay the same as the one Load reads, so a dictionary produced
			// here loads back into an equal key.
			values.Add("Id", this.Id);
			return values;
		}//End Method
		#endregion
		
		#region Local fields

		private SecurityRuleBase _entity;
		private long _id;
		#endregion
	}//End Class

	#endregion
}    
namespace MeltaRex.NetTiers.Entities
{
	#region UserInfo
	
	/// <summary>
	/// Represents a record from the 'UserInfo' table.
	/// </summary>
	[Serializable]
	[System.CLSCompliant(true)]
	public class UserInfo : UserInfoBase
	{		
		#region Constructors
	
		/// <summary>
		/// Creates a new instance of the <see cref="UserInfo"/> class for a new record, using all the default values.
		/// </summary>
		public UserInfo()
		{
		}//End Constructor
		
		#endregion
		
	}//End class
	#endregion
}
