using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Caching;
using System.ComponentModel.DataAnnotations;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	#region SavedViewEventArgs
	/// <summary>
	/// Event Argument class of SavedView
	/// </summary>		
	public class SavedViewEventArgs : EventArgs
	{
		SavedViewColumn column;
		object value;
		/// <summary>
		/// The value is optional; when the one-argument constructor is used it stays null.
		/// </summary>
		public SavedViewEventArgs(SavedViewColumn column)
		{
			this.column = column;
		}

		public SavedViewEventArgs(SavedViewColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		public SavedViewColumn Column
		{
			get {return column;}
		}
		
		public object Value
		{
			get {return value;}
		}
	}
	#endregion SavedViewEventArgs

	#region SavedViewComparer
	
	/// <summary>
	/// IComparer implementation for Management of <see cref="SavedView"/> instances
	/// </summary>		
	public class SavedViewComparer : System.Collections.Generic.IComparer<SavedView>
	{
		//compare based a single column, can be extended to add sortbuilders by subclassing this class
		SavedViewColumn whichComparison;
		
		/// <summary>
		/// Default Constructor
		/// </summary>
 		public SavedViewComparer()
		{
			whichComparison = SavedViewColumn.Id;
		}

		/// <summary>
		/// Parameterized Contructor
		///</summary>		
		public SavedViewComparer(SavedViewColumn column)
		{
			// The default constructor sets whichComparison to the first column, Id; this one
			// sets the given column.
			whichComparison = column;
		}
		
		///<summary>
		///  Determines whether two entities compare as equal
		///</summary>	
		public bool Equals(SavedView a, SavedView b)
		{
			return Compare(a, b) == 0;
		}
		
		///<summary>
		/// Returns the hash code of the entity
		///</summary>		
		public int GetHashCode(SavedView entity)
		{
		    // The hash code comes from the entity's own GetHashCode, not from the compared column,
		    // so two entities that are Equal here can hash differently.
		    return entity.GetHashCode();		
		}
		
		///<summary>
		/// IComparer implementation
		///</summary>		
		public int Compare(SavedView a, SavedView b) 
		{
			// The column name is the enum member's ToString(), so renaming an enum member changes
			// which property gets compared.
			EntityPropertyComparer e =  new EntityPropertyComparer(this.whichComparison.ToString());
			return e.Compare(a,b);
		}
		
		///<summary>
		///Which Column to Use when Comparing
		///</summary>		
		public SavedViewColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}
	#endregion
	
	#region SavedViewKey
	///<summary>		
	/// Wraps the unique identifier values for the <see cref="SavedView"/> object.
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public class SavedViewKey : EntityKeyBase
	{	
		#region Private Members

		// member variable for the Entity property
		SavedViewBase _entity;
		short _id;
		#endregion
		
		#region Constructors
		public SavedViewKey()
		{}
		
		/// <summary>
		/// With a null entity the key stays at Id 0 and has no owner to update.
		/// </summary>
		public SavedViewKey(SavedViewBase entity)
		{
			this.Entity = entity;
			if (entity != null)
			{
				this.Id = entity.Id;
			}
			
		}
		
		public SavedViewKey(short _id)
		{

			this.Id = _id;
		}
		#endregion Constructors
		
		///<summary>
		/// Get or sets the Entity
		///</summary>
		public SavedViewBase Entity
		{
			get
			{
				return _entity;
			}
			set
			{
				_entity = value;
			}
		}
			
		///<summary>
		/// Id property
		///</summary>
		public short Id
		{
			get
			{
				return _id;
			}
			set
			{
				// Setting the key writes through to the owning entity first, so the key and the
				// entity's Id stay the same.
				if (this.Entity != null)
					this.Entity.Id = value;
				_id = value;
				}
		}
		
		///<summary>
		/// Loads the key values from a dictionary.
		///</summary>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null "Id" entry loads as 0 instead of throwing; other values are
				// converted to Int16.
				this.Id = values["Id"] != null ? (short)EntityUtil.ChangeType(values["Id"], typeof(System.Int16)) : (short)0;
				}
		}

		///<summary>
		/// Returns values as a IDictionary object
		///</summary>
		public override System.Collections.IDictionary ToDictionary()
		{
			IDictionary values = new System.Collections.Hashtable();
			// The dictionary keys have to match the names that Load reads back.
			values.Add("Id", Id);
			return values;
		}
	
		///<summary>
		/// Creates a string that represents the current object.
		///</summary>
		public override string ToString()
		{
			return string.Format(
				"Id: {0}{1}",	
				this.Id,
				System.Environment.NewLine
				);	
		}
		
	}
	#endregion SavedViewKey
	
}
