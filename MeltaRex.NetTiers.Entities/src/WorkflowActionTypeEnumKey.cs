#region Using Directives

using System;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Collections;

using MeltaRex.NetTiers.Entities;	

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents the entity key for the 'WorkflowActionTypeEnum' table.
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class WorkflowActionTypeEnumKey : EntityKeyBase
	{
		#region Variable Declarations
		private WorkflowActionTypeEnumBase _entity;
		private System.Int16 _actionTypeEnumId;
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionTypeEnumKey"/> class.
		/// </summary>
		public WorkflowActionTypeEnumKey()
		{}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionTypeEnumKey"/> class.
		/// </summary>
		public WorkflowActionTypeEnumKey(WorkflowActionTypeEnumBase entity)
		{
			// Entity is set before the id, so the id setter writes the same value back to the
			// entity. That write is a no-op because the value is equal.
			Entity = entity;
			
			if(entity != null)
			{
				this.ActionTypeEnumId = entity.ActionTypeEnumId;
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionTypeEnumKey"/> class.
		/// </summary>
		public WorkflowActionTypeEnumKey(System.Int16 _actionTypeEnumId)
		
		{
			this.ActionTypeEnumId = _actionTypeEnumId;
		}


		#endregion Constructors

		#region Properties
		
		/// <summary>
		/// Gets or sets the <see cref="WorkflowActionTypeEnumBase"/> object this key belongs to
		/// </summary>
		/// <value>The entity.</value>
		public WorkflowActionTypeEnumBase Entity
		{
			get{ return _entity; }
			set{ _entity = value; }
		}
		
		///<summary>
		/// SourceField: WorkflowActionTypeEnum.ActionTypeEnumId
		/// SourceFieldDataType: int2
		/// IsNullable: False
		/// MaxLength: 0
		///</summary>
		public System.Int16 ActionTypeEnumId
		{
			get{ return _actionTypeEnumId; }
			set
			{
				// Writing the key's id also changes the linked entity's id, which marks the entity
				// as Changed.
				if(Entity != null)
					Entity.ActionTypeEnumId = value;
				_actionTypeEnumId = value;
			}
		}
		
		#endregion Properties

		#region Methods
		/// <summary>
		/// Method called when the properties of this key is to be loaded from the provided dictionary.
		/// </summary>
		/// <param name="values">The dictionary object to use when loading.</param>
		/// <remarks>
		/// If a parameter in the dictionary does not have a matching property to be 
		/// set, the parameter is ignored.
		/// </remarks>
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				// A missing or null entry gives 0. A non-null value that cannot be converted to
				// Int16 throws.
				this.ActionTypeEnumId = values["ActionTypeEnumId"] != null ? (System.Int16)EntityUtil.ChangeType(values["ActionTypeEnumId"], typeof(System.Int16)) : (short)0;
			}
		}

		///<summary>
		/// Returns the key values as a dictionary.
		///</summary>
		public override System.Collections.IDictionary ToDictionary()
		{
			System.Collections.IDictionary values = new System.Collections.Hashtable();
			
			values.Add("ActionTypeEnumId", this.ActionTypeEnumId);

			return values;
		}
		
		/// <summary>
		/// Returns the property values of the current instance as text.
		/// </summary>
		/// <returns>A text representation of the key.</returns>
		public override string ToString()
		{
			// Ends with a newline so that several keys can be joined together.
			return string.Format("ActionTypeEnumId: {0}{1}", this.ActionTypeEnumId, Environment.NewLine);
		}
		
		#endregion Methods
	}
}
