/*
 * Declares a serializable, CLS-compliant subclass of DocumentPropertyTypeFormStormFieldBase that
 * adds nothing beyond a public parameterless constructor.
 */
#region Using Directives

using System;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Extends <see cref="DocumentPropertyTypeFormStormFieldBase"/> class.
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]
	public class DocumentPropertyTypeFormStormField : DocumentPropertyTypeFormStormFieldBase
	{
		#region Constructors
		
		/// <summary>
		/// All setup is left to the base parameterless constructor; this subclass adds no fields or
		/// state.
		/// </summary>
		public DocumentPropertyTypeFormStormField() : base() {}

		#endregion 
	}
}
