#region Using Directives

using System;
using System.Xml.Serialization;

using MeltaRex.NetTiers;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
using System.ComponentModel.DataAnnotations;


#endregion

namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// An instance of this class that can be bound to a data grid on a webform or treeview on a winform.
	///</summary>
	/// <remarks>
	/// This class has accompanying <see cref="DocumentPropertyTypeCategoryConverter"/> and <see cref="TList&lt;DocumentPropertyTypeCategory&gt;"/> classes.
	/// </remarks> 
	[Serializable()]
	[CLSCompliant(true)]
	public partial class DocumentPropertyTypeCategory : DocumentPropertyTypeCategoryBase
	{
		#region Constructors
		///<summary>
		/// Creates a new <see cref="DocumentPropertyTypeCategory"/> instance.
		///</summary>
		public DocumentPropertyTypeCategory():base(){}
		
		#endregion
	}
}
