using System;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.Data.Common;

namespace MeltaRex.NetTiers.Entities
{
	#region DocumentInfoEventArgs class

	/// <summary>
	/// Provides data for the e:DocumentId<DocumentInfoColumn,System.Object> event.
	/// </summary>
	public class DocumentInfoEventArgs : System.EventArgs
	{
		#region Variable Declarations

		private DocumentInfoColumn column;
		private object value;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentInfoEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column of the entity that changed.</param>
		public DocumentInfoEventArgs(DocumentInfoColumn column)
		{
			this.column = column;
		}

		/// <summary>
		///	The constructor.
		/// <param name="column">The column of the entity that changed.</param>
		/// <param name="value">The new value for the column in the entity that changed.</param>
		/// </summary>
		public DocumentInfoEventArgs(DocumentInfoColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		#region Properties
		/// <summary>
		/// Gets the column that changed.
		/// </summary>
		public DocumentInfoColumn Column
		{
			get { return this.column; }
		}
		/// <summary>
		/// Gets the new value for the column in the entity that changed.
		/// </summary>
		public object Value
		{
			get { return this.value; }
		}
		#endregion
	}//End DocumentInfoEventArgs
	#endregion

	/// <summary>
	/// Used to compare instances of type DocumentInfo.
	/// </summary>
	public class DocumentInfoComparer : IComparer<DocumentInfo>
	{
		#region Variable Declarations

		private DocumentInfoColumn whichComparison;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <c>DocumentInfoComparer</c> class.
		/// </summary>
		public DocumentInfoComparer()
		{
			this.whichComparison = DocumentInfoColumn.DocumentId;
		}
		/// <summary>
		/// Initializes a new instance of the <c>DocumentInfoComparer</c> class.
		/// </summary>
		/// <param name="column">Which column to compare.</param>
		public DocumentInfoComparer(DocumentInfoColumn column)
		{
			this.whichComparison = column;
		}
		/// <summary>
		/// Check if the two object are the same instance. If they are not, then check their value.
		/// </summary>
		/// <param name="a">Object to compare.</param>
		/// <param name="b">Object to compare.</param>
		/// <returns>Boolean value indicating whether the entities are the same.</returns>
		public bool Equals(DocumentInfo a, DocumentInfo b)
		{
			// Equality here means equal only on the chosen column, so two different records with
			// the same value in that column count as equal.
			return this.Compare(a, b) == 0;
		}
		/// <summary>
		/// Gets the hash code of an entity.
		/// </summary>
		/// <param name="entity">Entity to get the hash code for.</param>
		/// <returns>Hash code for type DocumentInfo.</returns>
		public int GetHashCode(DocumentInfo entity)
		{
			// The hash comes from the whole entity, not the compared column, so it may differ for
			// two entities this comparer calls equal.
			return entity.GetHashCode();
		}
		/// <summary>
		/// Performs a comparison of two objects of the same type and returns a value indicating whether one object is less than, equal to, or greater than the other.
		/// </summary>
		/// <param name="a">The first object to compare.</param>
		/// <param name="b">The second object to compare.</param>
		/// <returns>Signed number indicating the relative values of a and b.</returns>
		public int Compare(DocumentInfo a, DocumentInfo b)
		{
			// Compares on the property whose name matches the enum member's name, so every column
			// value must match a public property of DocumentInfo.
			EntityPropertyComparer c = new EntityPropertyComparer( this.whichComparison.ToString() );
			return c.Compare(a, b);
		}
		#region Properties
		/// <summary>
		/// Gets or sets the column to compare.
		/// </summary>
		public DocumentInfoColumn WhichComparison
		{
			get { return this.whichComparison; }
			set	{ this.whichComparison = value; }
		}

		#endregion
	}
	#region DocumentInfoKey Class

	/// <summary>
	/// Wraps the unique identifier values for the <see cref="DocumentInfo"/> object.
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class DocumentInfoKey : EntityKeyBase
	{
        #region Private Members

		/// <summary>
		/// The key can point back at its entity; when it does, setting DocumentId on the key also
		/// writes it into the entity.
		/// </summary>
		DocumentInfoBase _entity;

        int _documentId;

		#endregion

		#region Constructors
		///<summary>
		/// Creates a new <see cref="DocumentInfoKey"/> instance.
		///</summary>
		public DocumentInfoKey()
		{
		}

		///<summary>
		/// Creates a new <see cref="DocumentInfoKey"/> instance.
		///</summary>
		public DocumentInfoKey(DocumentInfoBase entity)
		{
		    Entity = entity;

			// A null entity leaves DocumentId at 0.
			if ( entity != null )
			{
			    this.DocumentId = entity.DocumentId;
			}
		}

		///<summary>
		/// Creates a new <see cref="DocumentInfoKey"/> instance.
		///</summary>
		public DocumentInfoKey(int _documentId)
		{

		    this.DocumentId = _documentId;
		}

		#endregion Constructors
		#region Properties

		///<summary>
		/// Gets or sets the related DocumentInfo instance 
		///</summary>
		public DocumentInfoBase Entity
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
		/// The DocumentId property. 
		///</summary>
		public int DocumentId
		{
			get
			{
				return _documentId;
			}
			set
			{
                // The entity is written before the key's own field, so both hold the new value
                // after every set.
                if ( this.Entity != null ) this.Entity.DocumentId = value;
				_documentId = value;
			}
		}
		#endregion Properties
		#region Methods
		///<summary>
		/// Provide a means to set and retrieve key values via column name.
		///</summary>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null "DocumentId" entry resets the key to 0 rather than leaving the
				// old value in place.
				this.DocumentId = values["DocumentId"] != null ? (int)EntityUtil.ChangeType(values["DocumentId"], typeof(int)) : (int)0;

			}
		}

		/// <summary>
		/// Provide a means to get key values via column name.
		/// </summary>
		/// <returns>An <see cref="System.Collections.IDictionary"/> instance containing the value and name pairs for this object.</returns>
		public override IDictionary ToDictionary()
		{
            IDictionary map = new Hashtable();

            // The dictionary key must match the name read back in Load, or a round trip loses the
            // value.
            map.Add("DocumentId", this.DocumentId);

			return map;
		}
		
		
		/// <summary>
		/// Produces a human-readable string that provides information about the <see cref="DocumentInfoKey"/>.
		/// </summary>
		/// <returns>A human-readable string that provides information about the <see cref="DocumentInfoKey"/>.</returns>
		public override string ToString()
		{
			return String.Format("DocumentId: {0}{1}",this.DocumentId, Environment.NewLine);
		} // End of ToString
		#endregion
	}
	#endregion

} // end namespace
