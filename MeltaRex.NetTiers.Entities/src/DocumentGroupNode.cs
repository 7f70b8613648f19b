#region Using Directives

using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

using MeltaRex.NetTiers.Entities;
          
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents a Document_Group_Node object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentGroupNode : DocumentGroupNodeBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentGroupNode"/> class.
		/// </summary>
		public DocumentGroupNode():base()
		{
		}
		#endregion Constructors
	}	
}
