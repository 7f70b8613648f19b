#region Using Directives

using System;
using System.Collections;		// IDictionary
using System.Collections.Generic;
using System.Text;				// StringBuilder
using System.Xml;				// XmlDocument & XmlNode
using System.Xml.XPath;			// XPathNodeIterator

using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Security.Principal;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents the DataRepository.DocumentGroupTreeStructure object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentGroupTreeStructureKey : EntityKeyBase
	{		
		#region Private member variables

		DocumentGroupTreeStructureBase _entity;

		private Int64 _treeStructureId;
		#endregion
	
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="DocumentGroupTreeStructureKey"/> instance.
		/// </summary>
		public DocumentGroupTreeStructureKey()
		{}

		/// <summary>
		/// Creates a new <see cref="DocumentGroupTreeStructureKey"/> instance.
		/// </summary>
		public DocumentGroupTreeStructureKey(DocumentGroupTreeStructureBase entity)
		{
			// Assigns the entity first, so the id copied next also writes back to it, which leaves
			// the entity's value unchanged.
			this.Entity = entity;
			if(entity != null)
			{
				this.TreeStructureId = entity.TreeStructureId;
			}
		}

		/// <summary>
		/// Creates a new <see cref="DocumentGroupTreeStructureKey"/> instance.
		/// </summary>
		/// <param name="_treeStructureId"></param>
		public DocumentGroupTreeStructureKey(Int64 _treeStructureId)
		{
			this.TreeStructureId = _treeStructureId;
		}
		#endregion 
		
		#region Properties

		/// <summary>
		/// 	The underlying entity object   
		/// </summary>
		public DocumentGroupTreeStructureBase Entity
		{
			get {return _entity; }
			set {_entity = value; }
		}
		#region TreeStructureId

		/// <summary>
		///  
		/// </summary>
		public Int64 TreeStructureId
		{
			get {return _treeStructureId; }
			set
			{
				// Writes through to the bound entity, whose setter updates this key again and
				// stops at the equality check.
				if(Entity != null) Entity.TreeStructureId = value;
				_treeStructureId = value;
			}
		}
		#endregion
		
		#endregion
		
		#region Base Method Overrides
		
		/// <summary>
		///		Fills the Key with the values of the specified <see cref="IDictionary"/> object.
		/// </summary>
		/// <param name="values">A <see cref="IDictionary"/> that contains the key properties</param> 
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				// A missing or null entry resets the id to 0; a value present is converted to a
				// long, for example 5 to 5L.
				this.TreeStructureId = (values["TreeStructureId"] != null) ? (Int64) EntityUtil.ChangeType(values["TreeStructureId"], typeof(Int64)) : (long)0;
			}
		}
		
		/// <summary>
		///		Fills a <see cref="IDictionary"/> object with the values of the current key.
		/// </summary>
		/// <returns>A <see cref="IDictionary"/> that contains the current key.</returns>		
		public override IDictionary ToDictionary()
		{
			// Uses the same "TreeStructureId" entry name that Load reads.
			IDictionary values = new Hashtable();
			values.Add("TreeStructureId", TreeStructureId );
			return values;
		}
		#endregion
		
		#region ToString() Method

		/// <summary>
		/// Returns a string that represents the current key.
		/// </summary>
		/// <returns>A string that represents the current key.</returns>		
		public override string ToString()
		{
			return String.Format("TreeStructureId: {0}{1}",
				TreeStructureId, Environment.NewLine);
		}
	

		#endregion
	}//End Class
} // end namespace
