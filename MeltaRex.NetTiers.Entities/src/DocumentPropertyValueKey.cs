using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Carries the column and, when given, the value of a DocumentPropertyValue column change;
	/// Value stays null when only the column is passed.
	/// </summary>
	public class DocumentPropertyValueEventArgs : System.EventArgs
	{
		DocumentPropertyValueColumn column;
		Object value;
		
		public DocumentPropertyValueEventArgs(DocumentPropertyValueColumn column)
		{
			this.column = column;
		}
		public DocumentPropertyValueEventArgs(DocumentPropertyValueColumn column, Object value)
		{
			this.column = column;
			this.value = value;
		}
		public DocumentPropertyValueColumn Column
		{
			get{return column;}
		}

		public Object Value
		{
			get{return value;}
		}
	}
}
#region IComparer

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Used to support strong-typed sorting.
	/// </summary>
	/// <remarks>
	/// It uses the generic EntityPropertyComparer to sort a typed collection.
	/// </remarks>
	public class DocumentPropertyValueComparer : System.Collections.Generic.IComparer<DocumentPropertyValue>
	{
		/// <summary>
		/// Defaults to the first DocumentPropertyValueColumn member when the parameterless
		/// constructor is used.
		/// </summary>
		DocumentPropertyValueColumn whichComparison;

		public DocumentPropertyValueComparer()
		{
			this.whichComparison = DocumentPropertyValueColumn.PropertyValueId;
		}

		public DocumentPropertyValueComparer(DocumentPropertyValueColumn column)
		{
			this.whichComparison = column;
		}

		/// <summary>
		/// Equality here means equal on the chosen column only, so two different entities with the
		/// same value in that column count as equal.
		/// </summary>
		public bool Equals(DocumentPropertyValue a, DocumentPropertyValue b)
		{
			return (this.Compare(a, b) == 0);
		}

		/// <summary>
		/// Uses the entity's own hash code, not the compared column, so it can disagree with Equals
		/// above for entities that match only on that column.
		/// </summary>
		public int GetHashCode(DocumentPropertyValue entity)
		{
			return entity.GetHashCode();
		}
	
		/// <summary>
		/// This method provide strong-typed sorting.
		/// It uses the generic EntityPropertyComparer to sort a typed collection.
		/// </summary>
		/// <returns>Compare Result.(-1, 0, 1)</returns>
		public int Compare(DocumentPropertyValue a, DocumentPropertyValue b)
		{
			// use the generic property comparer by property name
			// this can be used in the ascending and descending
			// sort comparisions.
			EntityPropertyComparer propertyComparer = new EntityPropertyComparer(this.whichComparison.ToString());
			// A new property comparer is built on every call, keyed by the enum name, so each enum
			// member name must match a property name on the entity.
			return propertyComparer.Compare(a, b);
		}

		/// <summary>
		/// Property comparison. Use enum DocumentPropertyValueColumn to look up one property name. 
		/// </summary>
		public DocumentPropertyValueColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}
}
#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region DocumentPropertyValueKey

	/// <summary>
	///		Represents the unique identifier for a <see cref="DocumentPropertyValue"/> object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentPropertyValueKey : EntityKeyBase
	{		
		#region Variable Declarations
		
		/// <summary>
		/// When set, key changes are pushed back into this entity so the key and the entity never
		/// hold different ids.
		/// </summary>
		private DocumentPropertyValueBase _entity;
		
		private System.Int32 _propertyValueId;		

		#endregion Variable Declarations
		
		#region Constructors
		/// <summary>
		/// Creates a new instance of the <see cref="DocumentPropertyValueKey"/> class.
		/// </summary>	
		public DocumentPropertyValueKey()
		{}
		
		/// <summary>
		/// Creates a new instance of the <see cref="DocumentPropertyValueKey"/> class.
		/// </summary>	
		public DocumentPropertyValueKey(DocumentPropertyValueBase entity)
		{
			// Entity is assigned before PropertyValueId so the setter below writes the id back
			// into the same entity; for a null entity the id stays 0.
			this.Entity = entity;
			if(entity != null)
			{
						
				this.PropertyValueId = entity.PropertyValueId;
			}
		}
		

		/// <summary>
		/// Creates a new instance of the <see cref="DocumentPropertyValueKey"/> class.
		/// </summary>
		public DocumentPropertyValueKey(System.Int32 _propertyValueId)
		{			
			this.PropertyValueId = _propertyValueId;
		}				
		#endregion Constructors

		#region Public Properties


		/// <summary>
		/// Gets or sets the source entity (<see cref="DocumentPropertyValue"/>)
		/// </summary>
		public DocumentPropertyValueBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}		
		
		public System.Int32 PropertyValueId
		{
			get{ return _propertyValueId; }
			
			// Writes through to the owning entity first, then keeps its own copy, so both stay in
			// step.
			set
			{
				if( this.Entity != null)
                    this.Entity.PropertyValueId = value;
				
				_propertyValueId = value;
			}
		}
		
		#endregion

		#region Misc Methods
		
		/// <summary>
		/// Loads this instance of <see cref="DocumentPropertyValueKey"/> using a hashtable.
		/// </summary>
		/// <param name="values">The hashtable object to use to obtain the values of the key.</param>      
		public override void Load (System.Collections.IDictionary values)
		{
			if (values != null)
			{
				// A missing or null "PropertyValueId" entry resets the id to 0 rather than leaving
				// the current value; a null dictionary leaves the key unchanged.
				this.PropertyValueId = (values["PropertyValueId"] != null) ? (System.Int32) EntityUtil.ChangeType(values["PropertyValueId"], typeof(System.Int32)) : 0;
			}
		}
		
				
				
		/// <summary>
		/// Returns a collection of the key values.
		/// </summary>
		public override System.Collections.IDictionary ToDictionary()
		{
			System.Collections.IDictionary map = new System.Collections.Hashtable();
			
			
			
			map.Add("PropertyValueId", this.PropertyValueId);
			
			
			
			return map;
		}
		
		/// <summary>
		/// Returns a string that represents the key.
		/// </summary>
		public override string ToString()
		{
			// The trailing newline lets several keys be joined one per line.
			return string.Format("PropertyValueId: {0}{1}", this.PropertyValueId, Environment.NewLine);
		}
		
	
		#endregion
	}	
	
	#endregion
	
}
