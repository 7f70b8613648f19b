#region Using Directives
using System;

using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Entities
{	
	///<summary>
	/// An object representation of the '<c>DocumentPropertyTypeRelationship</c>' table. [No description found the the database table]
	///</summary>
[Serializable]
[CLSCompliant(true)]	
	public partial class DocumentPropertyTypeRelationship : DocumentPropertyTypeRelationshipBase
	{	
		#region Constructors
		///<summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyTypeRelationship"/> class.
		///</summary>
		public DocumentPropertyTypeRelationship() : base(){}
		#endregion
	}
}
