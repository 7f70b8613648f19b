#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Caching;

using MeltaRex.NetTiers.Entities;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
using System.Xml.Serialization;
using System.Data.Common;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region NotificationComparer

	/// <summary>
	/// Notification comparer class.
	/// </summary>
	public class NotificationComparer : System.Collections.Generic.IComparer<Notification>
	{
		/// <summary>
		/// Defaults to the first member of NotificationColumn when the parameterless constructor is
		/// used.
		/// </summary>
		NotificationColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the 
		/// <see cref="NotificationComparer"/> class.
		/// </summary>
		public NotificationComparer() : base()
		{		
			whichComparison = NotificationColumn.Id;
		}
		
		/// <summary>
		/// Initializes a new instance of the 
		/// <see cref="NotificationComparer"/> class.
		/// </summary>
        /// <param name="column">A <see cref="NotificationColumn"/> instance.</param>
		public NotificationComparer(NotificationColumn column) : base()
		{		
			whichComparison = column;
		}
		
		/// <summary>
		/// Determines whether the specified objects are equal.
		/// </summary>
		/// <param name="a">First object to compare.</param> 
		/// <param name="b">Second obejct to compare.</param>
		/// <returns>true if the specified objects are equal; otherwise, false.</returns>
		public bool Equals(Notification a, Notification b)
		{
			// Equality follows only the selected column, so two notifications with different ids
			// but the same value in that column count as equal.
			return Compare(a, b) == 0;
		}
		
		/// <summary>
		/// Returns a hash code for the specified <see cref="Notification"/> instance.
		/// </summary>
		/// <param name="entity">A <see cref="Notification"/> instance.</param>
		/// <returns>The hash code of the <see cref="Notification"/> instance.</returns>
		public int GetHashCode(Notification entity)
		{
			// This hash comes from the whole entity, not the selected column, so it can differ for
			// objects that Equals reports as equal.
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Compares two instances of <see cref="Notification"/> and 
		/// returns an indication of their relative values.
		/// </summary>
		/// <param name="a">A <see cref="Notification"/> instance to compare.</param>
		/// <param name="b">A <see cref="Notification"/> instance to compare with.</param>
		/// <returns>An integer that indicates the relative values of the two objects.</returns>
		public int Compare(Notification a, Notification b)
		{
			// The column enum's name is used as the property name to read, so each enum member
			// must match a property name exactly.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		
		/// <summary>
		/// Gets or sets the comparison type.
		/// </summary>
		/// <value>The comparison type.</value>
		public NotificationColumn WhichComparison
		{
			get{return whichComparison;}
			set{whichComparison = value;}
		}
	}
	
	#endregion Comparer	
	
	#region NotificationKey Class

	/// <summary>
	///		Represents the unique identifier or key for a particular <see cref="Notification"/>
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]
	public class NotificationKey : EntityKeyBase
	{
		#region Private Members
		
		/// <summary>
		/// Optional back-reference; while it is set, changing Id also writes the new value into the
		/// entity.
		/// </summary>
		private NotificationBase _entity;

		short _id;
		#endregion

		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="NotificationKey"/> class.
		/// </summary>
		public NotificationKey()
		{}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="NotificationKey"/> class.
		/// </summary>
		public NotificationKey(NotificationBase entity)
		{
			// The entity is set before Id, so the Id setter writes the entity's own id back into
			// it, which leaves it unchanged.
			this.Entity = entity;
			
			if (entity != null)
			{
				this.Id = entity.Id;
			}
			
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="NotificationKey"/> class.
		/// </summary>
	    public NotificationKey(short _id)
		{
			this.Id = _id;
		}
		
		#endregion Constructors
		
		#region Public Properties
		
		/// <summary>
		///		Gets or sets the associated <see cref="Notification"/> object.
		/// </summary>
		/// <value>
		///		A reference to the associated <see cref="Notification"/> object.
		///		The default is <c>null</c> (<c>Nothing</c> in Visual Basic).
		/// </value>
		public NotificationBase Entity
		{
			get
			{
				return _entity;
			}
			set
			{
				_entity = value;
			}
		}
		
		/// <summary>
		/// 	Gets or sets the underlying Id property within the Entity.
		/// </summary>
		public short Id
		{
			get
			{
				return _id;
			}
			set
			{
				// Keeps the key and its entity in step; a key created from an id alone has no
				// entity to update.
				if(Entity != null)
					Entity.Id = value;
				
				_id = value;
			}
		}

		#endregion
		
		#region Static Methods
		
		/// <summary>
		/// 	Gets the values from the specified data source.
		/// </summary>
		/// <param name="values">A dictionary that holds the values of this key.</param>
		public override void Load(IDictionary values )
		{
			if (values != null)
			{
				// A missing or null "Id" entry becomes 0 rather than raising an error; other
				// values are converted to short.
				this.Id = 
				    values["Id"] != null ? (short)EntityUtil.ChangeType(values["Id"], typeof(short)) : (short)0;
			}
		}
		
		/// <summary>
		/// 	Creates and fills a dictionary with the values that represent the entity key.
		/// </summary>
		/// <returns>A dictionary that represents the entity key.</returns>
		public override IDictionary ToDictionary()
		{
            // The key written here, "Id", must match the key that Load reads.
            IDictionary data = new Hashtable();

			data.Add("Id", this.Id);
			
			return data;
		}

		#endregion
		
		#region Display Handling Methods
		
		/// <summary>
		///		Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>
		///		A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			// Example: an Id of 7 gives "Id: 7" followed by a newline.
			return String.Format("Id: {0}{1}", this.Id, Environment.NewLine);
		}
		
		#endregion
	} // End NotificationKey Class

	#endregion	
}
