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
	/// Encapsulates the 'WorkflowLastProcesed' table
	/// Primary Key: WorkflowId
	/// </summary>
	/// <remarks>
	/// This class is serializable and will be usable in all kind of remoting scenarii.
	/// </remarks>
	[Serializable]
	[CLSCompliant(true)]
	public class WorkflowLastProcesedKey : EntityKeyBase
	{		
		#region Variable Declarations
		private WorkflowLastProcesedBase _entity;
		private System.Int16 _workflowId;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowLastProcesedKey"/> class.
		/// </summary>
		public WorkflowLastProcesedKey()
		{}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowLastProcesedKey"/> class.
		/// </summary>
		/// <param name="entity">The entity.</param>
		public WorkflowLastProcesedKey(WorkflowLastProcesedBase entity)
		{
			// Entity is set first so the WorkflowId setter writes the same value back into it,
			// keeping both in step.
			this.Entity = entity;
			
			if ( entity != null)
			{		
				// A null entity leaves WorkflowId at its default of 0.
				this.WorkflowId = entity.WorkflowId;
			}
		}
		
		/// <summary>
		/// 	Initializes a new instance of the <see cref="WorkflowLastProcesedKey"/> class.
		/// </summary>
		/// <param name="_workflowId">The _workflow id.</param>
		public WorkflowLastProcesedKey(System.Int16 _workflowId)
		{
			this.WorkflowId = _workflowId;
		}
		
		#endregion Constructors
		
		#region Public Properties
		/// <summary>
		/// 	Gets or sets the Entity property.
		/// </summary>
		public WorkflowLastProcesedBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
		
		/// <summary>
		/// 	Gets or sets the WorkflowId property.
		/// </summary>
		public System.Int16 WorkflowId
		{
			get
			{
				return _workflowId;
			}
			
			set
			{
				// This setter also changes the bound entity's WorkflowId, which in turn fires its
				// change events and may mark it Changed.
				if (Entity != null)  Entity.WorkflowId = value;
				_workflowId = value;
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
				
				// A missing or null "WorkflowId" entry becomes 0; any other value must convert to
				// Int16 or the conversion throws.
				this.WorkflowId = values["WorkflowId"] != null ? (System.Int16) EntityUtil.ChangeType(values["WorkflowId"], typeof(System.Int16)) : (short)0;

			}
		}
		
		/// <summary>
		/// Converts this instance to a dictionary.
		/// </summary>
		/// <returns>IDictionary</returns>
		public override System.Collections.IDictionary ToDictionary()
		{
			System.Collections.IDictionary values = new System.Collections.Hashtable();
			// The dictionary key name must match the one read by Load.
			values.Add("WorkflowId", this.WorkflowId);
			return values;
		}
		
		/// <summary>
		/// Converts this instance to a string representation.
		/// </summary>
		/// <returns>System.String</returns>
        public override string ToString()
        {
            return string.Format("WorkflowId: {0}{1}", this.WorkflowId, Environment.NewLine);
        }
		#endregion
	}
	

}
