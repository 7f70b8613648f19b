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
	/// This class has accompanying <see cref="DbVersionConverter"/> and <see cref="TList&lt;DbVersion&gt;"/> classes.
	/// </remarks> 
	[Serializable()]
	[CLSCompliant(true)]
	public partial class DbVersion : DbVersionBase
	{
		#region Constructors
		///<summary>
		/// Creates a new <see cref="DbVersion"/> instance.
		///</summary>
		public DbVersion():base(){}
		
		#endregion
	}
}
