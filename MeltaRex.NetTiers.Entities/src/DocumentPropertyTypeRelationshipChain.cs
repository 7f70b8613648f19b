using System;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Concrete entity class built on DocumentPropertyTypeRelationshipChainBase, and it adds no
	/// members of its own.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]	
	public class DocumentPropertyTypeRelationshipChain : DocumentPropertyTypeRelationshipChainBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeRelationshipChain"/> class.
		/// </summary>
		public DocumentPropertyTypeRelationshipChain()
        {
        }
		
    }
}
