using System;
using System.Data;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	#region CacheUpdateTypeEnumKey class
	/// <summary>
	/// Wraps the unique identifier values for the CacheUpdateTypeEnum object.
	/// The key wrapper is an alternative to using the primary key for
	/// some methods parameters. For typed DataSet objects, the key wrapper
	/// can refer to the DataRow value.
	/// </summary>
	[Serializable]
	[System.CLSCompliant(true)]
	public class CacheUpdateTypeEnumKey : EntityKeyBase
	{
		#region Private Members
		private CacheUpdateTypeEnumBase _entity = null;
		Byte _id;
		#endregion

		#region Constuctors
		/// <summary>
		/// Initializes a new instance of the <see cref="CacheUpdateTypeEnumKey"/> class.
		/// </summary>
		public CacheUpdateTypeEnumKey()
		{}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CacheUpdateTypeEnumKey"/> class.
		/// </summary>
		/// <param name="entity">CacheUpdateTypeEnumBase</param>
		public CacheUpdateTypeEnumKey(CacheUpdateTypeEnumBase entity)
		{
			// Entity is set before Id, so the Id setter writes the same value back into the
			// entity.
			this.Entity = entity;
			if (entity != null)
			{
				// The entity's setter returns early on an equal value, so this write-back raises
				// no change.
				this.Id = entity.Id;
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CacheUpdateTypeEnumKey"/> class.
		/// </summary>
		public CacheUpdateTypeEnumKey( Byte _id)
		{
			this.Id = _id;
		}
		#endregion Constructors
		
		#region Public Properties
			
		/// <summary>
		/// Gets or sets the entity this key belongs to.
		/// </summary>
		public CacheUpdateTypeEnumBase Entity
		{
			get { return _entity; }
			set { _entity = value;}
		}
				
		/// <summary>
		/// Gets or sets the Id.
		/// </summary>
		public Byte Id
		{
			get { return _id; }
			set
			{
				if (Entity != null)
				{
					// This changes the bound entity too, raising its change events and possibly
					// marking it Changed.
					Entity.Id = value;
				}
				_id = value;
			}
		}
		#endregion Properties
		
		#region Public Methods
		
		/// <summary>
		/// Loads values into the key wrapper from the supplied IDictionary list.
		/// </summary>
		/// <param name="values">An IDictionary that contains Column Names and values to set to this key wrapper.</param>
		public override void Load(System.Collections.IDictionary values)
		{
			if (values != null)
			{
				// A missing or null Id loads as 0, not as an error. A value that cannot be
				// converted to a byte throws from the conversion or the cast.
				Id = values["Id"]!=null?(System.Byte)EntityUtil.ChangeType(values["Id"], typeof(System.Byte)):(byte)0;
			}			
		}

		/// <summary>
		/// Creates an IDictionary with the Column Name/values pairs for constructing 
		/// this Key Wrapper. This can be passed to the <see cref="System.Activator.CreateInstance(System.Type, params object[])"/> methiod.
		/// </summary>
		public override System.Collections.IDictionary ToDictionary()
		{
			System.Collections.IDictionary values = new System.Collections.Hashtable();
			// The key is the enum member name "Id", which is what Load reads back.
			values.Add(CacheUpdateTypeEnumColumn.Id.ToString(), Id);
			return values;
		}

		#endregion
		
		#region Public Override Methods
		#region ToString Method
		/// <summary>
		/// ToString Method
		/// </summary>
		public override string ToString()
		{
			return String.Format
			(
				System.Globalization.CultureInfo.InvariantCulture,
				@"Id: {0}" + System.Environment.NewLine,
				Id			
			);
		}
		#endregion
		#endregion Public Override Methods
	}
	#endregion
}
