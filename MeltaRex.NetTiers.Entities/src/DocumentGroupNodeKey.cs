using System;
using System.Collections;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents the Key for the DocumentGroupNode entity.
	/// </summary>
	[Serializable]
	[System.CLSCompliant(true)]
	public class DocumentGroupNodeKey : EntityKeyBase
	{
	#region Private Members
	
		/// <summary>
		/// This entity link is optional; when it is set, key changes are written back to the
		/// entity.
		/// </summary>
		DocumentGroupNodeBase _entity;
		int _nodeId;
		
	#endregion

	#region Constructors

		/// <summary>
		/// Creates a new <see cref="DocumentGroupNodeKey"/> instance.
		/// </summary>
		public DocumentGroupNodeKey()
		{}
		
		/// <summary>
		/// Creates a new <see cref="DocumentGroupNodeKey"/> instance.
		/// </summary>		
		/// <param name="entity">A DocumentGroupNodeBase instance</param>
		public DocumentGroupNodeKey(DocumentGroupNodeBase entity)
		{
			// The entity is assigned before NodeId, so the NodeId setter below also writes the
			// same value back into the entity.
			this.Entity = entity;
			if ( entity != null )
				this.NodeId = entity.NodeId;

		}
		
		/// <summary>
		/// Creates a new <see cref="DocumentGroupNodeKey"/> instance.
		/// </summary>
		/// <param name="_nodeId"></param>
		public DocumentGroupNodeKey
		(
			int _nodeId		)
		{
			this.NodeId = _nodeId;
		}
		
	#endregion
	
	#region Properties
	
		/// <summary>
		///		Gets or sets the DocumentGroupNodeBase instance.
		/// </summary>
		/// <value>The <see cref="DocumentGroupNodeBase"/> instance.</value>
		public DocumentGroupNodeBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
		

		/// <summary>
		/// 	Gets or sets the NodeId for this DocumentGroupNodeKey instance.
		///		
		/// </summary>
		/// <value>The NodeId for this DocumentGroupNodeKey instance.</value>
		public int NodeId
		{
			set
			{
				// Keeps the linked entity's NodeId in step with the key, so a key change also
				// changes the entity.
				if ( this.Entity != null )
					this.Entity.NodeId = value;
					
				_nodeId = value;
			}
			get
			{
				return _nodeId;
			}
		}
		
		#endregion

	#region Public Methods

		/// <summary>
		///		Loads the Key from provided values.
		/// </summary>
		/// <param name="values">A dictionary where Key is the field name and value is one of the <see cref="DocumentGroupNodeKey"/> property values to load the key.</param>
		/// <returns>Returns a DocumentGroupNodeKey instance with the id property set to the value of NodeId.</returns>
		public override void Load(IDictionary values)
		{
			if( values != null) 
			{
				// A missing or null "NodeId" entry loads as 0 and does not throw; a null
				// dictionary leaves the key unchanged.
				NodeId = values["NodeId"] != null ? ( int ) EntityUtil.ChangeType(values["NodeId"],typeof( int ) ) : (int)0;
			}
		}
		
		/// <summary>
		///		Returns a DocumentGroupNodeKey's properties and its respective values as key-value-pairs.
		/// </summary>
		/// <returns>A <see cref="System.Collections.IDictionary"/> object.</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary map = new Hashtable();

			// The "NodeId" name here matches the name that Load reads back.
			map.Add("NodeId", NodeId);

			return map;
		}
		#endregion


		#region ToString, Equals, and GetHashCode		
		/// <summary>
		/// Returns the value of the DocumentGroupNodeKey instance as a string.
		/// </summary>
		/// <returns>A string representation of the DocumentGroupNodeKey</returns>
		public override string ToString()
		{
			return String.Format("NodeId: {0}{1}", this.NodeId, Environment.NewLine);
		}
		
		#endregion

	} // End DocumentGroupNodeKey Class
} // End Namespace
