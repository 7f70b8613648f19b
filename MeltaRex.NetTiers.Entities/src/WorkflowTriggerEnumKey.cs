using System;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowTriggerEnumKey
	
	///	<summary>
	///		Represents the unique key for the 'WorkflowTriggerEnum' table.
	///	</summary>
	///	<remarks>
	/// 	The default behavior is that properties will be created and added into this class
	///		for each PRIMARY KEY or UNIQUE INDEX defined on the <see cref="WorkflowTriggerEnumBase"/> class.	
	/// </remarks>
	[Serializable()]
	[CLSCompliant(true)]
	public class WorkflowTriggerEnumKey : EntityKeyBase
	{	
		#region Private members
		
		private WorkflowTriggerEnumBase _entity;
        private System.Int16 _triggerEnumId;
		#endregion

		#region Constructors

        /// <summary>
		///  Initialize a new instance of the <see cref="WorkflowTriggerEnumKey"/> class.
        /// </summary>
        public WorkflowTriggerEnumKey()
        {
        }
		
		///	<summary>
		///	Initializes a new instance of the <see cref="WorkflowTriggerEnumKey"/> class.
		///	</summary>
		public WorkflowTriggerEnumKey(WorkflowTriggerEnumBase entity)
		{
			// The entity is set first, but the id copied next comes from the entity itself, so
			// writing it back changes nothing.
			this.Entity = entity;
			
			// Only set the properties if the supplied entity isn't null
			if (entity != null)
			{
					this.TriggerEnumId = entity.TriggerEnumId;
			  	
			}
		}
		
        ///	<summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerEnumKey"/> class
		/// using instance key properties.
		///	</summary>
		///	<param name="_triggerEnumId"></param>
		public WorkflowTriggerEnumKey(System.Int16 _triggerEnumId)
		{
			// This key has no entity, so the value is stored only here.
			this.TriggerEnumId = _triggerEnumId;
		}
		#endregion Constructors
		
		#region Properties

			
		///	<summary>
		/// The parent <see cref="WorkflowTriggerEnum"/> entity object of the <see cref="WorkflowTriggerEnum">WorkflowTriggerEnum</see> type.
		///	</summary>
		public WorkflowTriggerEnumBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		/// <summary>
		/// 	The TriggerEnumId property.
		/// </summary>
		public System.Int16 TriggerEnumId
		{
			get { return _triggerEnumId; }
			set
			{ 
				// The value is written to the bound entity first. The entity setter then writes
				// back into this key, and the equality guard there ends the loop.
				if (this.Entity != null) this.Entity.TriggerEnumId = value;
		    	_triggerEnumId = value; 
		    }
		}		
		#endregion Properties

		#region Methods
		///	<summary>
		///	Loads values from a dictionary of key-value pairs that represent the Primary Key.
		///	</summary>
		///	<param name="values">Dictionary of property-values to set to individual fields.</param>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{				
				// A missing or null entry gives 0. A present value is converted to Int16 and
				// throws if it cannot be converted.
				this.TriggerEnumId = values["TriggerEnumId"] != null ? (System.Int16)EntityUtil.ChangeType(values["TriggerEnumId"], typeof(System.Int16)) : (short)0;
			}
		}
		
		///	<summary>
		///	Returns an <see cref="IDictionary"/> of the class properties
		///	and values for this key.
		///	</summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			// The dictionary key matches the one read by Load, so the two round-trip.
			values.Add("TriggerEnumId", TriggerEnumId);
			return values;
		}	

		/// <summary>
		/// Converts this instance to a string representation
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return string.Format("TriggerEnumId: {0}{1}", TriggerEnumId, Environment.NewLine);
		}

		#endregion
	} // End Class
	#endregion
	
} // End namespace
