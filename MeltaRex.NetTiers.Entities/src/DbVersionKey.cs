#region Using directives

using System;
using System.Collections;
using MeltaRex.NetTiers.Entities;
#endregion Using Directives

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Encapsulates the 'DB_Version' table Key(s).
	///</summary>
	/// <remarks>
	/// Create an instance of DbVersionKey and pass it to the appropriate <see cref="DbVersionService"/> Method in order to perform CRUD operations.
	///</remarks>
	[Serializable()]
	[CLSCompliant(true)]
	public partial class DbVersionKey : EntityKeyBase
	{
		#region Private Members

		/// <summary>
		/// This is an optional back reference. When it is set, assigning VersionId also writes into
		/// the entity.
		/// </summary>
		private DbVersionBase _entity;
		private short _versionId;
		#endregion Private Members
		
		#region CTors

		/// <summary>
		/// Creates an instance of <see cref="DbVersionKey"/> class.
		/// </summary>
		public DbVersionKey(){}
		
		/// <summary>
		/// Creates an instance of <see cref="DbVersionKey"/> class.
		/// </summary>
		/// <param name="entity">A <see cref="DbVersion"/> instance.</param>
		public DbVersionKey(DbVersionBase entity)
		{
			// The entity is assigned first so that the VersionId setter writes back the same value
			// it just read.
			Entity = entity;
			if(entity != null)
			{
			this.VersionId = entity.VersionId;
			}
		}
		
		/// <summary>
		/// Creates an instance of <see cref="DbVersionKey"/> class.
		/// </summary>
		/// <param name="_versionId">A <see cref="System.Int16"/> instance.</param>
		public DbVersionKey(short _versionId)
		{
			this.VersionId = _versionId;
		}
		
		#endregion CTors

		#region Properties

		///<summary>
		/// Gets or sets an instance of entity for FK Resolution purposes.  Not used for DbVersionKey Equality.
		///</summary>
		public DbVersionBase Entity
		{
			get { return _entity;  }
			set { _entity = value; }
		}	
		
		///<summary>
		/// Gets or sets the 'VersionId' column value.
		///</summary>
		/// <value>The VersionId.</value>
		public short VersionId
		{																						
			get { return _versionId; }
			set 
			{ 
				// A change made through the key also changes the entity's VersionId, and its
				// EntityState when the value differs.
				if(Entity != null)
					 Entity.VersionId = value;
				
				_versionId = value;
			}
		} 

		#endregion Properties

	
   		#region Methods

   		///<summary>
        /// Sets the internal variables for the primary key.
        ///</summary>
        ///<param name="values">The key values to load.</param>
		public override void Load(IDictionary values)
		{
			// A null dictionary leaves the key unchanged. A missing or null "VersionId" entry sets
			// the id to 0.
			if (values != null)
			{
				// The value is converted to short, so 7 becomes (short)7. A value outside the
				// short range fails in the conversion.
				VersionId = values["VersionId"] != null ? (System.Int16)EntityUtil.ChangeType(values["VersionId"], typeof(short)) : (short)0;
			}
		}
	
		///<summary>
		/// Retrieves the internal variables for the primary key.
		///</summary>
		///<returns>
		///<para>A list of key/value pairs.</para>
		///<list type="table">
		///<listheader>
		///	<term>Keys</term>
		///	<description>Description</description>
		///</listheader>
		///<item><term>"VersionId"</term><description>VersionId</description></item>
		///</list>
		///</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			// The key name here must match the one Load reads, so that a round trip through
			// ToDictionary and Load keeps the id.
			values.Add("VersionId", VersionId);
			return values;
		}

		///<summary>
		/// Represents the values in the <see cref="DbVersionKey"/> object.
		///</summary>
		/// <returns>Returns a text string that describes the values in the <see cref="DbVersionKey"/> object.</returns>
		public override string ToString()
		{
			return String.Format("{0}: {1}{2}", "VersionId", VersionId, Environment.NewLine);

		}
		
		#endregion Methods	
	
	}
}
