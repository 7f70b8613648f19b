#region Using Directives

using System;
using System.Xml.Serialization;


#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// This class is used to represent a row in the 'Procs.spGetHtmlTemplate' stored procedure.
	/// </summary>
	/// <remarks>
	/// This class is just a thin wrapper around <see cref="HtmlDocumentTemplateBase"/>
	/// You can override and extend the base class' functionalities here in this class.
	/// </remarks>
	/// <seealso cref="HtmlDocumentTemplateBase" />
	[Serializable, CLSCompliant(true)]
	public class HtmlDocumentTemplate : HtmlDocumentTemplateBase
	{
		/// <summary>
		/// Creates an empty template row with the base class defaults.
		/// </summary>
		public HtmlDocumentTemplate() : base() {}
	}
}
