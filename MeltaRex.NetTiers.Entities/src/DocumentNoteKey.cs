using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	#region DocumentNoteKey
	/// <summary>
	/// Wraps the unique identifier values for the <see cref="DocumentNote"/> object.
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class DocumentNoteKey : EntityKeyBase
	{	
		#region Private Members
		/// <summary>
		/// When set, the key and the entity share one NoteId: setting either updates the other.
		/// </summary>
		DocumentNoteBase _entity;
		#endregion
		
		#region Constructors

		/// <summary>
		/// 
		/// </summary>
		public DocumentNoteKey()
		{}
		
		/// <summary>
		/// 
		/// </summary>
		public DocumentNoteKey(DocumentNoteBase entity)
		{
			// The entity is set first, so the NoteId assignment below also writes the same value
			// back to it.
			this.Entity = entity;  
			if(entity != null)
			{
				this.NoteId = entity.NoteId;
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public DocumentNoteKey(System.Int32 _noteId)
		{
			#region Init Properties
	
			this.NoteId = _noteId;
			
			#endregion
		}
	
		#endregion Constructors
		
		#region Properties
		
		/// <summary>
		/// 
		/// </summary>
		public DocumentNoteBase Entity
        {
			get { return _entity; }
			set { _entity = value; }
		}
		
		
		/// <summary>
		/// 
		/// </summary>
		public System.Int32 NoteId
		{
			get
			{
				return _noteId;
			}
			set
			{
				// Writing through to the entity raises its change events; the entity setter writes
				// back here in turn, and its equality check ends the loop.
				if(this.Entity != null)
				{
					this.Entity.NoteId = value;
				}
				_noteId = value;
			}
		}
		
		#endregion Properties
		
		#region Methods
		
		///<summary>
		/// Loads the key property values from a dictionary.
		///</summary>
		/// <param name="values"></param>
		public override void Load(System.Collections.IDictionary values)
		{
			if (values != null)
			{
				// A missing or null entry loads as 0 rather than leaving the current value in
				// place.
				this.NoteId = (values["NoteId"] != null) ? (System.Int32)EntityUtil.ChangeType(values["NoteId"], typeof(System.Int32)) : (int)0;
			}
		}
		
		
		/// <summary>
		/// Converts this instance into an IDictionary instance.
		/// </summary>
		/// <returns></returns>
		public override System.Collections.IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("NoteId", this.NoteId);
			return values;
		}
		
		/// <summary>
		/// Returns the values associated with this instance with the associated header titles.
		/// </summary>
		/// <returns>Returns the values associated with this instance with the associated header titles.</returns>  
		public override String ToString()
		{
			return string.Format("NoteId: {0}{1}",
				this.NoteId, System.Environment.NewLine);
		}
	
		#endregion Methods

		#region Private

		private int _noteId;
		#endregion Private
	}	
	#endregion
}
