#region Using Directives

using System;
using System.Configuration;
using System.Collections;
using System.Xml.Serialization;

using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region UserLogKey
	
	/// <summary>
	/// Represents the primary, unique or business key of a <c>UserLog</c> object.
	/// </summary>
	///<remarks>
	///	This class is a key, as defined in most Object network data model (ODMG).
	/// In a relational data model, all it does is allows you to "point" to a record
	/// (a row of data) you want to retrieve from a datastore.  In an OO environment,
	/// the Key can be used to query for a specific object or set of objects from a
	/// data store, depending on which type of Key is being used.  The Key itself reads and
	/// writes from a data dictionary. Keys can be constructed from a data dictionary or 
	/// by passing a data dictionary which contains values which can be "mined" for the
	/// Properties of the Key itself.
	///</remarks>
	#endregion

	[Serializable]
	[CLSCompliant(true)]
	public class UserLogKey : EntityKeyBase
	{
		#region Instance members

		///<summary>
		/// <c>UserLogBase</c> instance property.
		///</summary>
		///<remarks>
		/// This can be used for strong type access to the associcated object.
		///</remarks>
		private UserLogBase _entity;
		
		
		#region PK - Primary Key Properties
		
		private System.Int32 _logId;
		#endregion
		
		#endregion

		#region Constructors

		///<summary>
		/// Initializes a new instance of the <c>UserLogKey</c> class.
		///</summary>
		public UserLogKey()
		{
		}

		///<summary>
		/// Initializes a new instance of the <c>UserLogKey</c> class.
		///</summary>
		public UserLogKey(UserLogBase entity)
		{
			// The entity is attached before LogId is set, so the setter below writes the entity's
			// own LogId back to it.
			this.Entity = entity;
			if (entity != null)
			{
				//primary key associated properties 
				this.LogId = entity.LogId;
			}
		}


		/// <summary>
		/// Initializes a new instance of the <c>UserLogKey</c> key.
		/// </summary>
		public UserLogKey(int _logId)
		{
			// No entity is attached yet, so only the key field is set.
			this.LogId = _logId;
		}

		#endregion
		
		#region Public Properties
		
		///<summary>
		/// The <c>UserLogBase</c> this Key is pointing to.
		///</summary>
		///<value>type: <see cref="Entity.UserLog"/></value>
		public UserLogBase Entity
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
		#region PK - Property LogId
		
		///<summary>
		/// Gets or sets the <c>LogId</c> property.
		///</summary>
		/// <value>Type: System.Int32</value>
		public System.Int32 LogId
		{
			get
			{
				return _logId;
			}
			
			set
			{
				// Keeps key and entity in step: setting the key's LogId also rewrites the attached
				// entity's LogId.
				if (this.Entity != null) this.Entity.LogId = value;
				_logId = value;
			}
		}
		#endregion
		#endregion

		#region Base Method Overrides

		#region Load
		///<summary>
		///	Loads a the values of an <see cref="System.Collections.IDictionary"/> into the properties of a <see cref="UserLogKey"/> instance.
		///</summary>
		///	<param name="values">The collection of fields and values.</param>
		///<remarks>
		///	If the <see cref="IDictionary"/> is <see langword="null"/>, the method does nothing.
		///</remarks>
		///<exception cref="InvalidCastException">
		///	One or more values is invalid for their respective key column.
		///</exception>
		///<example>
		///		<code>
		///			System.Collections.IDictionary values = System.Configuration.ConfigurationSettings.GetConfig("UserLog") as System.Collections.IDictionary;
		///			if (values != null)
		///			{
		///				UserLogKey entityKey = new UserLogKey();
		///				entityKey.Load(values);
		///				UserLog entity = dataRepository.UserLogProvider.GetByKey(entityKey);
		///			}
		///		</code>
		///</example>
		public override void Load(IDictionary values)
		{
			// check the values parameter
			if (values != null)
			{
				//primary key associated properties 
				this.LogId = values["LogId"] != null ? (System.Int32)EntityUtil.ChangeType(values["LogId"], typeof(int)) : (int)0; 
			}
		}
		#endregion

			#region ToDictionary
		///<summary>
		///	Converts the properties of a <see cref="UserLogKey"/> instance into a strongly-typed <see cref="IDictionary"/> of field names and values.
		///</summary>
		///<remarks>
		///<para>
		///	This method can be implemented to serialize the Key instance. Because the key has properties that 
		///	depend on the associated entity's state, only non-null properties are added.</para>
		///</remarks>
		public override IDictionary ToDictionary()
		{
			IDictionary values  = new Hashtable();

			// LogId is an int and is always added, so the dictionary always holds exactly one
			// entry.
			values.Add( "LogId", this.LogId );

			return values;
		}
		#endregion

		#region ToString
		///<summary>
		///	Retrurns a <see cref="String"/> that represents the <see cref="UserLogKey"/>.
		///</summary>
		///<returns>A <see cref="UserLog"/> instance properties displayed as a <see cref="String"/></returns>
		public override string ToString()
		{
			// For LogId 42 this gives "LogId: 42" followed by a newline.
			return
				String.Concat(
				"LogId: ", this.LogId, System.Environment.NewLine);
		}
		#endregion
		#endregion
	} // End Class
	
} // End Namespace
