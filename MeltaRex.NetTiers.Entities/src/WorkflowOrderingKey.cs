using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Wraps the unique identifier values for the <see cref="WorkflowOrdering"/> object.
	/// </summary>
	[Serializable]
    [CLSCompliant(true)]
	public class WorkflowOrderingKey : EntityKeyBase
	{		
		#region Private Members
		/// <summary>
		/// The back reference lets setting WorkflowId on the key write through to the entity.
		/// </summary>
		WorkflowOrderingBase _entity;
		System.Int16 _workflowId;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowOrderingKey"/> class. Use this constructor for Dynamic types.
		/// </summary>
		public WorkflowOrderingKey()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowOrderingKey"/> class using the object instance
		/// from which you want to extract unique key values.
		/// </summary>
		/// <param name="entity">An object instance from which to extract unique key values.</param>
		public WorkflowOrderingKey(WorkflowOrderingBase entity)
		{
		    // The entity is linked before WorkflowId is set, so that assignment writes back to the
		    // entity. The value is the same, so the entity's setter returns early.
		    this.Entity = entity;		
			if(entity != null)
			{						
				this.WorkflowId = entity.WorkflowId;
									
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowOrderingKey"/> class using the specified unique primary key values.
		/// </summary>
		public WorkflowOrderingKey(System.Int16 _workflowId)
		{
			this.WorkflowId = _workflowId;
			
		}
		#endregion
		
		#region Properties		
		/// <summary>
		/// Provides access to the Entity that this key represents.
		/// </summary>
		public WorkflowOrderingBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
			
		/// <summary>
		/// Provides access to the property <c>WorkflowId</c> whose member data is represented by this key.
		/// </summary>
		public System.Int16 WorkflowId
		{
			get { return _workflowId; }
			set
			{	
				// The entity is updated first. Its setter then sets this key's WorkflowId again,
				// but only on the entity's own EntityId instance.
				if(this.Entity != null)
					this.Entity.WorkflowId = value;
				_workflowId = value;
			}
		}
		#endregion
		
		#region Methods
			
		#region Load
		
		/// <summary>
		/// Loads values into the unique key properties using the Hashtable containing values.
		/// </summary>
		/// <param name="values">A hash table of values to load into this key.</param>
		public override void Load(System.Collections.IDictionary values)
		{
			if (values != null)
			{
				// A missing or null "WorkflowId" entry gives 0 rather than throwing. A null
				// dictionary leaves the key unchanged.
				WorkflowId = values["WorkflowId"] != null ? (System.Int16)EntityUtil.ChangeType(values["WorkflowId"], typeof(System.Int16)) : (short)0;
			}
		}
		#endregion Load

		/// <summary>
		/// Returns a copy of the unique values contained in this key object and may be used in a Hashtable.
		/// </summary>
		/// <returns>A copy of the unique values.</returns>
		public override System.Collections.IDictionary ToDictionary()
		{
			System.Collections.IDictionary values = new Hashtable();
			
			// Only WorkflowId is part of this key, and Ordering is left out.
			values.Add("WorkflowId", WorkflowId);
			return values;
		}
		#endregion
		
		#region Misc
		/// <summary>
		/// Provides a string representation of the unique values.
		/// </summary>
		public override string ToString() 
		{
            return 
                 "WorkflowId: " + WorkflowId + Environment.NewLine;
		}
		#endregion
		
	}
}
