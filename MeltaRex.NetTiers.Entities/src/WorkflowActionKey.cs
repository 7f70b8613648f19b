#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Serialization;

using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowActionKey Class
	/// <summary>
	/// Wraps the unique identifier values for the <see cref="WorkflowAction"/> object.
	/// </summary>
	[Serializable()]
	[CLSCompliant(true)]
	public class WorkflowActionKey : EntityKeyBase
	{
		#region Private Members

		private WorkflowActionBase _entity;
		private System.Int16 _actionId;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionKey"/> class.
		/// </summary>
		public WorkflowActionKey()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionKey"/> class.
		/// </summary>
		public WorkflowActionKey(WorkflowActionBase entity)
		{
			this.Entity = entity;
			if ( entity != null )
			{
				// The entity is linked before ActionId is assigned, so the setter writes back to
				// the entity its own value, which its setter treats as no change.
				this.ActionId = entity.ActionId;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionKey"/> class.
		/// </summary>
		public WorkflowActionKey(System.Int16 _actionId)
		{
			this.ActionId = _actionId;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the Entity property reference.
		/// </summary>
		public WorkflowActionBase Entity
		{
			get { return this._entity; }
			set { this._entity = value; }
		}
		
		/// <summary>
		/// Gets or sets the ActionId .
		/// </summary>
		/// <value>The ActionId.</value>
		public System.Int16 ActionId
		{
			get { return this._actionId; }
			set
			{
				if (Entity != null)
				Entity.ActionId = value;
				this._actionId = value;
			}
		}
		
		#endregion
		
		#region Methods
		
		/// <summary>
		/// Loads values from the specified <see cref="IDictionary"/>.
		/// </summary>
		/// <param name="values">dictionary contaning the key values.</param>
		public override void Load(IDictionary values)
		{
			if (values == null)
				return;
				
			// A missing or null entry resets ActionId to 0, and through the bound entity raises
			// its change events.
			this.ActionId = (values["ActionId"] != null) ? (System.Int16) EntityUtil.ChangeType(values["ActionId"], typeof(System.Int16)) : (short)0;			
		}
		
		/// <summary>
		/// Creates and returns an <see cref="IDictionary"/> object 
		///  using the current property values of the class.
		/// </summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new System.Collections.Hashtable();
			values.Add("ActionId", this.ActionId);
			return values;
		}
	
				
		/// <summary>
		/// Overrides the base ToString()
		/// </summary>
		public override string ToString()
		{
			return String.Format("ActionId: {0}{1}",this.ActionId,System.Environment.NewLine);   
		}
		#endregion
	}
	#endregion
}
#region Reduced length of namespace
namespace MeltaRex.NetTiers.Entities
{
#if false // a repeat: DocumentData.cs is the copy built
	#region DocumentData
	/// <summary>
	/// Represents a Business Entity Row that maps to the database table <c>[Document]</c>.
	/// </summary>
	[Serializable()]
	[CLSCompliant(true)]
	public class DocumentData : DocumentDataBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentData"/> class.
		/// </summary>
		public DocumentData()
		{
		}
	}
	#endregion
#endif
}
#endregion
