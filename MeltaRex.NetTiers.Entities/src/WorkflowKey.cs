#region using directives

using System;
using System.Collections;
using MeltaRex.NetTiers.Entities;
#endregion Using Directives

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Encapsulates the 'Workflow' table Key(s).
	///</summary>
	/// <remarks>
	/// Create an instance of WorkflowKey and pass it to the appropriate <see cref="WorkflowService"/> Method in order to perform CRUD operations.
	///</remarks>
	[Serializable()]
	[CLSCompliant(true)]
	public partial class WorkflowKey : EntityKeyBase
	{
		#region Private Members

		/// <summary>
		/// This is an optional back reference. When it is set, assigning WorkflowId also writes the
		/// id into the entity.
		/// </summary>
		private WorkflowBase _entity;
		private short _workflowId;
		#endregion Private Members
		
		#region CTors

		/// <summary>
		/// Creates an instance of <see cref="WorkflowKey"/> class.
		/// </summary>
		public WorkflowKey(){}
		
		/// <summary>
		/// Creates an instance of <see cref="WorkflowKey"/> class.
		/// </summary>
		/// <param name="entity">A <see cref="Workflow"/> instance.</param>
		public WorkflowKey(WorkflowBase entity)
		{
			// The entity is assigned first so that the WorkflowId setter below pushes the same
			// value back into it. That write is harmless because the value is unchanged.
			Entity = entity;
			if(entity != null)
			{
			this.WorkflowId = entity.WorkflowId;
			}
		}
		
		/// <summary>
		/// Creates an instance of <see cref="WorkflowKey"/> class.
		/// </summary>
		/// <param name="_workflowId">A <see cref="System.Int16"/> instance.</param>
		public WorkflowKey(short _workflowId)
		{
			this.WorkflowId = _workflowId;
		}
		
		#endregion CTors

		#region Properties

		///<summary>
		/// Gets or sets an instance of entity for FK Resolution purposes.  Not used for WorkflowKey Equality.
		///</summary>
		public WorkflowBase Entity
		{
			get { return _entity;  }
			set { _entity = value; }
		}	
		
		///<summary>
		/// Gets or sets the 'WorkflowId' column value.
		///</summary>
		/// <value>The WorkflowId.</value>
		public short WorkflowId
		{																						
			get { return _workflowId; }
			set 
			{ 
				// The key and its entity stay in step. A change made through the key also changes
				// the entity's WorkflowId.
				if(Entity != null)
					 Entity.WorkflowId = value;
				
				_workflowId = value;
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
			// A null dictionary leaves the key unchanged. A missing or null "WorkflowId" entry
			// sets the id to 0.
			if (values != null)
			{
				// The value is converted to short, so a stored int such as 5 becomes (short)5. A
				// value outside the short range fails in the conversion.
				WorkflowId = values["WorkflowId"] != null ? (System.Int16)EntityUtil.ChangeType(values["WorkflowId"], typeof(short)) : (short)0;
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
		///<item><term>"WorkflowId"</term><description>WorkflowId</description></item>
		///</list>
		///</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			// The key name here must match the one Load reads, so that a ToDictionary then Load
			// round trip keeps the id.
			values.Add("WorkflowId", WorkflowId);
			return values;
		}

		///<summary>
		/// Represents the values in the <see cref="WorkflowKey"/> object.
		///</summary>
		/// <returns>Returns a text string that describes the values in the <see cref="WorkflowKey"/> object.</returns>
		public override string ToString()
		{
			return String.Format("{0}: {1}{2}", "WorkflowId", WorkflowId, Environment.NewLine);

		}
		
		#endregion Methods	
	
	}
}
