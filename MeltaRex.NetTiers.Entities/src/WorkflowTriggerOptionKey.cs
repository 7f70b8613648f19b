#region Using Directives
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	///		Represents the Primary Key for the <see cref="WorkflowTriggerOption"/> object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class WorkflowTriggerOptionKey : EntityKeyBase
	{			
		#region Private Members
		
        /// <summary>
		/// Holds reference to the parent <see cref="WorkflowTriggerOptionBase"/> instance.
        /// </summary>
		private WorkflowTriggerOptionBase _entity = null;
		private System.Int16 _triggerOptionId;
		#endregion
			
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerOptionKey"/> class.
		/// </summary>
		public WorkflowTriggerOptionKey()
		{
		}
		
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerOptionKey"/> class.
		/// </summary>
		/// <param name="entity">The entity.</param>
		public WorkflowTriggerOptionKey(WorkflowTriggerOptionBase entity)
		{
			// Entity is set before TriggerOptionId, so the id is written back to the same entity;
			// this is a no-op because the values are already equal.
			Entity = entity;
			if (entity != null)
			{
					this.TriggerOptionId = entity.TriggerOptionId;
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerOptionKey"/> class.
		/// </summary>
		public WorkflowTriggerOptionKey(System.Int16 _triggerOptionId)
		{
			this.TriggerOptionId = _triggerOptionId;
		}
		#endregion
		
		#region Properties
				
		/// <summary>
		///		Get or Set the Entity object.
		/// </summary>
		public WorkflowTriggerOptionBase Entity
		{
			get { return this._entity; }
			set { this._entity = value; }
		}
		

		/// <summary>
		///		TriggerOptionId.
		/// </summary>
		public System.Int16 TriggerOptionId
		{
			get 
			{ 
				return this._triggerOptionId;
			}
			
			set
			{
				// With an entity attached, this also sets the entity's TriggerOptionId, which
				// raises its change events and can move it to Changed.
				if (this.Entity != null)
				{
					this.Entity.TriggerOptionId = value;
				}
			
				this._triggerOptionId = value;
			}
		}
		#endregion Properties
	
			
		#region Comparison
		/// <summary>
		/// Set the Property value identified by the given <see cref="IDictionary" />.
		/// </summary>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null "TriggerOptionId" entry becomes 0; any other value is
				// converted to Int16, and a value that cannot be converted raises the converter's
				// error.
				this.TriggerOptionId = values["TriggerOptionId"] != null ? (System.Int16)EntityUtil.ChangeType(values["TriggerOptionId"], typeof(System.Int16)) : (short)0;
			}
		}

		/// <summary>
		///  Returns an <see cref="IDictionary"/> that represents the properties of this entity to use it in methods
		///  where type of parameter is <see cref="IDictionary"/>
		/// </summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("TriggerOptionId", TriggerOptionId);
			return values;
		}

		/// <summary>
		/// Returns the string represenation of the key
		/// </summary>
		public override string ToString()
		{
			return string.Format("TriggerOptionId: {0}{1}", 
				TriggerOptionId, 
				Environment.NewLine);
		}
		#endregion
	}
}
