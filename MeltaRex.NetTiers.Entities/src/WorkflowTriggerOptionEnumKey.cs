#region Using Directives

using System;
using System.Collections;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Configuration.Provider;
using System.Transactions;
using System.Web;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Encapsulates the 'WorkflowTriggerOptionEnum' table
	/// Primary Key: TriggerOptionEnumId
	/// </summary>
	/// <remarks>
	/// This class is serializable and will be usable in all kind of remoting scenarii.
	/// </remarks>
	[Serializable]
	[CLSCompliant(true)]
	public class WorkflowTriggerOptionEnumKey : EntityKeyBase
	{		
		#region Variable Declarations
		private WorkflowTriggerOptionEnumBase _entity;
		private System.Int16 _triggerOptionEnumId;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerOptionEnumKey"/> class.
		/// </summary>
		public WorkflowTriggerOptionEnumKey()
		{}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowTriggerOptionEnumKey"/> class.
		/// </summary>
		/// <param name="entity">The entity.</param>
		public WorkflowTriggerOptionEnumKey(WorkflowTriggerOptionEnumBase entity)
		{
			// Entity is assigned before the id so that the id setter below writes the value back
			// into the same entity; the copied value is unchanged, so the round trip is harmless.
			this.Entity = entity;
			
			if ( entity != null)
			{		
				// With a null entity the key keeps the default id of 0.
				this.TriggerOptionEnumId = entity.TriggerOptionEnumId;
			}
		}
		
		/// <summary>
		/// 	Initializes a new instance of the <see cref="WorkflowTriggerOptionEnumKey"/> class.
		/// </summary>
		/// <param name="_triggerOptionEnumId">The _trigger option enum id.</param>
		public WorkflowTriggerOptionEnumKey(System.Int16 _triggerOptionEnumId)
		{
			this.TriggerOptionEnumId = _triggerOptionEnumId;
		}
		
		#endregion Constructors
		
		#region Public Properties
		/// <summary>
		/// 	Gets or sets the Entity property.
		/// </summary>
		public WorkflowTriggerOptionEnumBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
		
		/// <summary>
		/// 	Gets or sets the TriggerOptionEnumId property.
		/// </summary>
		public System.Int16 TriggerOptionEnumId
		{
			get
			{
				return _triggerOptionEnumId;
			}
			
			set
			{
				// Setting the key id also rewrites the bound entity's id, so the key and its
				// entity stay in step in both directions.
				if (Entity != null)  Entity.TriggerOptionEnumId = value;
				_triggerOptionEnumId = value;
			}
		}
		#endregion Properties
		
	    #region Methods

		/// <summary>
		/// Loads the specified values.
		/// </summary>
		/// <param name="values">The values.</param>
		public override void Load(System.Collections.IDictionary values)
		{
			if (values != null)
			{
				
				// A missing or null "TriggerOptionEnumId" entry loads as 0 rather than failing;
				// any other value must convert to Int16 or the conversion throws.
				this.TriggerOptionEnumId = values["TriggerOptionEnumId"] != null ? (System.Int16) EntityUtil.ChangeType(values["TriggerOptionEnumId"], typeof(System.Int16)) : (short)0;

			}
		}
		
		/// <summary>
		/// Converts this instance to a dictionary.
		/// </summary>
		/// <returns>IDictionary</returns>
		public override System.Collections.IDictionary ToDictionary()
		{
			System.Collections.IDictionary values = new System.Collections.Hashtable();
			// The dictionary key must match the name read back in Load, so ToDictionary and Load
			// round-trip.
			values.Add("TriggerOptionEnumId", this.TriggerOptionEnumId);
			return values;
		}
		
		/// <summary>
		/// Converts this instance to a string representation.
		/// </summary>
		/// <returns>System.String</returns>
        public override string ToString()
        {
            return string.Format("TriggerOptionEnumId: {0}{1}", this.TriggerOptionEnumId, Environment.NewLine);
        }
		#endregion
	}
	

}
