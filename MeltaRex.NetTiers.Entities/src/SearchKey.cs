using System;

namespace MeltaRex.NetTiers.Entities
{	
	/// <summary>
	/// Entity primary key class.
	/// </summary>
	/// <remarks>Used for passing primary key values for Search objects.</remarks>
	[Serializable]
	[System.CLSCompliant(true)]
	public class SearchKey : EntityKeyBase
	{
		#region Instance members 
		
		SearchBase _entity;
		short _searchId;

		/// <summary>
		/// Initializes a new instance of the <see cref="SearchKey"/> class.
		/// </summary>
		public SearchKey()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SearchKey"/> class.
		/// </summary>
		/// <param name="entity">This entity will associated with primary key.</param>
		public SearchKey(SearchBase entity)
		{
			// Entity is set first so that the SearchId setter below also writes to it.
			Entity = entity;

			if (entity != null)
			{
				SearchId = entity.SearchId;
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SearchKey"/> class.
		/// </summary>
		public SearchKey(short _searchId)
		{
			this.SearchId = _searchId;
		}
		
		/// <summary>
		/// The instance of the Search class.
		/// </summary>
		public SearchBase Entity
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
		/// 	Gets or sets the SearchId property. 
		/// </summary>
		public short SearchId
		{
			get{ return _searchId; }
			set 
			{ 
				// The key and its entity are kept in step, so the entity always sees the same
				// SearchId as the key.
				if(Entity != null) Entity.SearchId = value;
				_searchId = value;
			}
		}
		
		#endregion
		
		/// <summary>
		/// Loads values from a dictionary typically obtained via the ToDictionary method.
		/// </summary>
		public override void Load(System.Collections.IDictionary values)
		{
			// A null dictionary leaves the key unchanged.
			if (values != null)
			{
				// A missing or null entry resets SearchId to 0 rather than leaving the old value.
				// Any other value is converted to short.
				SearchId = values["SearchId"] != null ? (short)EntityUtil.ChangeType(values["SearchId"], typeof(short)) : (short)0;
			}
		}
		
		/// <summary>
		/// Converts the primary key values into a dictionary.
		/// </summary>
		public override System.Collections.IDictionary ToDictionary()
		{
			System.Collections.IDictionary values = new System.Collections.Hashtable();
			// The "SearchId" name must match the one Load reads back.
			values.Add("SearchId", SearchId);
			return values;
		}
		
		/// <summary>
		/// Creates a pretty string representing this object.
		/// </summary>
		public override string ToString()
		{
			return String.Format("SearchId: {0}{1}", SearchId, Environment.NewLine);
		}
	} // end class
} // end namespace
