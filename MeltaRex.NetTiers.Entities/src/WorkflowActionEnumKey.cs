#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary> 
	/// Represents the key for the <see cref="MeltaRex.NetTiers.Entities.WorkflowActionEnum"/> class.
	/// </summary>	
	[Serializable]
	[CLSCompliant(true)]
	public class WorkflowActionEnumKey : EntityKeyBase
	{	
		#region Private Members
		
		/// <summary>
		/// WorkflowActionEnumBase Entity.
		/// </summary>
		private WorkflowActionEnumBase _entity;

        
	    /// <summary>
	    /// Holds current key value.
        /// <para>
	    /// This property is the mapping to table/view field: 'Action_Enum_ID'.
	    /// <br>
        /// No description in database.
        /// </para>
	    /// </summary>
        private System.Int16 _actionEnumId;
		#endregion
		
		#region Constructors
		/// <summary>
		/// 	  
		/// Initializes a new instance of the WorkflowActionEnumKey class.
		/// </summary>
		public WorkflowActionEnumKey()
		{
		}

		/// <summary>
		/// 	
		/// Initializes a new instance of the WorkflowActionEnumKey class.
		/// Using a strongly typed WorkflowActionEnumBase
		/// </summary>
		public WorkflowActionEnumKey(WorkflowActionEnumBase entity)
		{
			// Entity is assigned first, so the ActionEnumId setter below also writes the value
			// back to the entity it was just read from.
			Entity = entity;
			if (entity != null)
			{
	      	  	ActionEnumId = entity.ActionEnumId;
			}
		}

		/// <summary>
		/// Initializes a new instance of the WorkflowActionEnumKey class
		/// using the given key value.
		/// </summary>
		public WorkflowActionEnumKey(System.Int16 _actionEnumId)
		{
			// No entity is bound here, so only the key field is set.
			ActionEnumId = _actionEnumId;
		}

		#endregion	
		
		#region Properties
	
		/// <summary>
		/// Gets or sets the current entity.
		/// </summary>
		/// <value>The entity.</value>
		public WorkflowActionEnumBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}		
		
	    ///<summary>
	    /// Gets or sets the current key property: 'Action_Enum_ID'.
	    ///<para>
	    /// No description in database.
        /// </para>
		/// <remarks>This property is the mapping to table/view field: 'Action_Enum_ID'
        /// <br>
	    /// No description in database.
        /// </para>
		/// </remarks>
	    ///</summary>
		/// <value>The property value.</value>
		public System.Int16 ActionEnumId
		{
		    get
		    {
		        return _actionEnumId;
		    }
		    set
		    {
                // While the key is bound to an entity, the entity is written first, which keeps
                // the key and the entity in step.
                if(Entity != null)
                    Entity.ActionEnumId = value;

		        _actionEnumId = value;
		    }
		}
		#endregion

        #region Ilist<object> Members
        
        ///<summary>
        /// Loads the current key values using a IDictionary object
        /// </summary>
        /// <param name="values">A valid <see cref="IDictionary"/> object that contains the key values.</param> 
        public override void Load(IDictionary values)
        {
            if(values != null)
            {
                // A null dictionary leaves the key unchanged. A missing or null "ActionEnumId"
                // entry becomes 0. A value that cannot be converted to Int16 throws from the
                // conversion.
                ActionEnumId = (values["ActionEnumId"] != null) ? (System.Int16) EntityUtil.ChangeType(values["ActionEnumId"], typeof(System.Int16)) : (System.Int16) 0;

            }
        }
        
        ///<summary>
        ///  Creates an IDictionary instance holding the current key values.
        ///</summary>
        ///<returns>An <see cref="IDictionary"/> instance.</returns> 
        public override IDictionary ToDictionary()
        {
            // The entry name matches the one Load reads, so ToDictionary and Load round-trip the
            // key.
            IDictionary values = new Hashtable();
            values.Add("ActionEnumId", ActionEnumId);
            return values;
        }
        
        #endregion

        #region Object Overrides

        /// <summary>
        ///  Returns a string representation of the current key values.
        /// </summary>
        public override string ToString()
        {
            return string.Format("ActionEnumId: {0}{1}", ActionEnumId, Environment.NewLine);
        }

        #endregion	

	}
}
